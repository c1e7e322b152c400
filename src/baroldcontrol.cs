/*
 * Customises a multi-part model by showing, hiding, tinting and retexturing renderers that main
 * keeps in one GameObject array per part. Most methods act on the part held in piece, which they
 * compare by reference against the inherited part fields; changecolors instead takes the part by
 * name. Some parts depend on others for their element index: muzzle and front follow the shown
 * barrel element, and bottom rail and side rail follow the shown handguard. When the barrel or
 * handguard changes, changingpart moves those dependent parts to the matching slot. The seperate
 * and unseperate coroutines tween the part groups apart and back, guarded by the seperated and
 * seperateprocess flags. gunsave reads visibility back from the renderers, writes it to
 * PlayerPrefs with the texture indices and colours, then calls register.ins.loadlevel.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// Overrides the buildmain hooks for one model and declares no fields of its own. The selected
/// part, the part references, the sounds, the flags and the separation targets are all inherited,
/// while the renderer arrays and the save fields live on main.
/// </summary>
public class baroldcontrol : buildmain
{
	/// <summary>
	/// Tints every element of the part named by piece, choosing the part by its string name instead
	/// of by the piece reference that changecolor uses. Each branch gives all elements of the part
	/// the same colour, hidden variants included. That way a later variant switch keeps the colour,
	/// and gunsave can read the colour back from element 0. A name that matches no branch changes
	/// nothing.
	/// </summary>
	public override void changecolors(Color col, string piece)
	{
		// Plain string equality, so the names are case-sensitive; the branches exclude each other
		// because each one returns after tinting.
		if (piece == "body")
		{
			// Renderer.material hands back this renderer's own material instance, so the colour
			// lands on this object only and not on other renderers sharing the asset. Indices are
			// fixed, so bodymaterial needs at least three entries or this throws
			// IndexOutOfRangeException.
			main.bodymaterial[0].GetComponent<Renderer>().material.color = col;
			main.bodymaterial[1].GetComponent<Renderer>().material.color = col;
			main.bodymaterial[2].GetComponent<Renderer>().material.color = col;
			return;
		}
		if (piece == "muzzle")
		{
			// All ten muzzle elements take the colour. Indices 0-4 are the variants shown with
			// barrel element 0, and 5-9 are the matching ones shown with barrel element 1. The
			// tint therefore survives a barrel swap that moves the muzzle from index n to n+5.
			main.muzzlematerial[0].GetComponent<Renderer>().material.color = col;
			main.muzzlematerial[1].GetComponent<Renderer>().material.color = col;
			main.muzzlematerial[2].GetComponent<Renderer>().material.color = col;
			main.muzzlematerial[3].GetComponent<Renderer>().material.color = col;
			main.muzzlematerial[4].GetComponent<Renderer>().material.color = col;
			main.muzzlematerial[5].GetComponent<Renderer>().material.color = col;
			main.muzzlematerial[6].GetComponent<Renderer>().material.color = col;
			main.muzzlematerial[7].GetComponent<Renderer>().material.color = col;
			main.muzzlematerial[8].GetComponent<Renderer>().material.color = col;
			main.muzzlematerial[9].GetComponent<Renderer>().material.color = col;
			return;
		}
		if (piece == "buttstock")
		{
			// The buttstock has one element; removingpart hides it rather than swapping it, and it
			// is tinted even while hidden.
			main.buttstockmaterial[0].GetComponent<Renderer>().material.color = col;
			return;
		}
		if (piece == "sights")
		{
			// Six sight variants, of which changingpart shows only one at a time; all are tinted
			// so whichever is picked next already matches.
			main.sightsmaterial[0].GetComponent<Renderer>().material.color = col;
			main.sightsmaterial[1].GetComponent<Renderer>().material.color = col;
			main.sightsmaterial[2].GetComponent<Renderer>().material.color = col;
			main.sightsmaterial[3].GetComponent<Renderer>().material.color = col;
			main.sightsmaterial[4].GetComponent<Renderer>().material.color = col;
			main.sightsmaterial[5].GetComponent<Renderer>().material.color = col;
			return;
		}
		if (piece == "magazine")
		{
			// Two magazine variants, element 0 and element 1, which changingpart toggles against
			// each other.
			main.magazinematerial[0].GetComponent<Renderer>().material.color = col;
			main.magazinematerial[1].GetComponent<Renderer>().material.color = col;
			return;
		}
		if (piece == "bottomrail")
		{
			// Twenty-two bottom-rail elements in two blocks. Elements 0-10 are shown with
			// handguard variants 2 and 3, and 11-21 hold the same options for handguard variants 0
			// and 1, each at index +11. An option can span several elements, so every element is
			// tinted.
			main.bottomrailmaterial[0].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[1].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[2].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[3].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[4].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[5].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[6].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[7].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[8].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[9].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[10].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[11].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[12].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[13].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[14].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[15].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[16].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[17].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[18].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[19].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[20].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[21].GetComponent<Renderer>().material.color = col;
			return;
		}
		if (piece == "handguard")
		{
			// Four handguard variants, with exactly one shown after any changingpart call for the
			// handguard.
			main.handguardmaterial[0].GetComponent<Renderer>().material.color = col;
			main.handguardmaterial[1].GetComponent<Renderer>().material.color = col;
			main.handguardmaterial[2].GetComponent<Renderer>().material.color = col;
			main.handguardmaterial[3].GetComponent<Renderer>().material.color = col;
			return;
		}
		if (piece == "front")
		{
			// Front elements come in pairs per option: 0/1 for option 0 and 2/3 for option 1. The
			// first of each pair is shown with barrel element 0 and the second with barrel element
			// 1.
			main.frontmaterial[0].GetComponent<Renderer>().material.color = col;
			main.frontmaterial[1].GetComponent<Renderer>().material.color = col;
			main.frontmaterial[2].GetComponent<Renderer>().material.color = col;
			main.frontmaterial[3].GetComponent<Renderer>().material.color = col;
			return;
		}
		if (piece == "handle")
		{
			// Handle and grip have two elements and one element respectively; both are tinted
			// whether shown or not.
			main.handlematerial[0].GetComponent<Renderer>().material.color = col;
			main.handlematerial[1].GetComponent<Renderer>().material.color = col;
			return;
		}
		if (piece == "grip")
		{
			main.gripmaterial[0].GetComponent<Renderer>().material.color = col;
			return;
		}
		if (piece == "siderail")
		{
			// Twelve side-rail slots, three options for each of the four handguard variants, at
			// index three times the handguard index plus the option.
			main.siderailmaterial[0].GetComponent<Renderer>().material.color = col;
			main.siderailmaterial[1].GetComponent<Renderer>().material.color = col;
			main.siderailmaterial[2].GetComponent<Renderer>().material.color = col;
			main.siderailmaterial[3].GetComponent<Renderer>().material.color = col;
			main.siderailmaterial[4].GetComponent<Renderer>().material.color = col;
			main.siderailmaterial[5].GetComponent<Renderer>().material.color = col;
			main.siderailmaterial[6].GetComponent<Renderer>().material.color = col;
			main.siderailmaterial[7].GetComponent<Renderer>().material.color = col;
			main.siderailmaterial[8].GetComponent<Renderer>().material.color = col;
			main.siderailmaterial[9].GetComponent<Renderer>().material.color = col;
			main.siderailmaterial[10].GetComponent<Renderer>().material.color = col;
			main.siderailmaterial[11].GetComponent<Renderer>().material.color = col;
			return;
		}
		if (piece == "barrel")
		{
			// Two barrel variants; which one is shown decides the muzzle and front indices that
			// changingpart uses.
			main.barrelmaterial[0].GetComponent<Renderer>().material.color = col;
			main.barrelmaterial[1].GetComponent<Renderer>().material.color = col;
			return;
		}
	}

	/// <summary>
	/// Tints the same elements as changecolors but picks the part by comparing the selected piece
	/// against the inherited part references, so the caller passes only the colour. If piece
	/// matches none of them, nothing is tinted. The part-to-array mapping repeats the one in
	/// changecolors, so an index added to one method and not the other leaves the two paths tinting
	/// different elements.
	/// </summary>
	public override void changecolor(Color col)
	{
		// The order of these tests has no effect, since each branch returns after tinting and
		// piece can equal only one reference at a time.
		if (piece == body)
		{
			main.bodymaterial[0].GetComponent<Renderer>().material.color = col;
			main.bodymaterial[1].GetComponent<Renderer>().material.color = col;
			main.bodymaterial[2].GetComponent<Renderer>().material.color = col;
			return;
		}
		// Indices 0-9 as in changecolors, covering the muzzle variants for both barrels.
		if (piece == muzzle)
		{
			main.muzzlematerial[0].GetComponent<Renderer>().material.color = col;
			main.muzzlematerial[1].GetComponent<Renderer>().material.color = col;
			main.muzzlematerial[2].GetComponent<Renderer>().material.color = col;
			main.muzzlematerial[3].GetComponent<Renderer>().material.color = col;
			main.muzzlematerial[4].GetComponent<Renderer>().material.color = col;
			main.muzzlematerial[5].GetComponent<Renderer>().material.color = col;
			main.muzzlematerial[6].GetComponent<Renderer>().material.color = col;
			main.muzzlematerial[7].GetComponent<Renderer>().material.color = col;
			main.muzzlematerial[8].GetComponent<Renderer>().material.color = col;
			main.muzzlematerial[9].GetComponent<Renderer>().material.color = col;
			return;
		}
		// Single buttstock element, tinted even if removingpart has hidden it.
		if (piece == buttstock)
		{
			main.buttstockmaterial[0].GetComponent<Renderer>().material.color = col;
			return;
		}
		// All six sights are tinted, not just the shown one, so changingpart can switch sight
		// without losing the colour.
		if (piece == sights)
		{
			main.sightsmaterial[0].GetComponent<Renderer>().material.color = col;
			main.sightsmaterial[1].GetComponent<Renderer>().material.color = col;
			main.sightsmaterial[2].GetComponent<Renderer>().material.color = col;
			main.sightsmaterial[3].GetComponent<Renderer>().material.color = col;
			main.sightsmaterial[4].GetComponent<Renderer>().material.color = col;
			main.sightsmaterial[5].GetComponent<Renderer>().material.color = col;
			return;
		}
		if (piece == magazine)
		{
			main.magazinematerial[0].GetComponent<Renderer>().material.color = col;
			main.magazinematerial[1].GetComponent<Renderer>().material.color = col;
			return;
		}
		// Same block layout as in changecolors: both the 0-10 and 11-21 blocks get the colour.
		if (piece == bottomrail)
		{
			main.bottomrailmaterial[0].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[1].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[2].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[3].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[4].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[5].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[6].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[7].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[8].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[9].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[10].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[11].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[12].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[13].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[14].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[15].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[16].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[17].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[18].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[19].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[20].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial[21].GetComponent<Renderer>().material.color = col;
			return;
		}
		// The four handguards are tinted together although only one is shown at a time.
		if (piece == handguard)
		{
			main.handguardmaterial[0].GetComponent<Renderer>().material.color = col;
			main.handguardmaterial[1].GetComponent<Renderer>().material.color = col;
			main.handguardmaterial[2].GetComponent<Renderer>().material.color = col;
			main.handguardmaterial[3].GetComponent<Renderer>().material.color = col;
			return;
		}
		if (piece == front)
		{
			main.frontmaterial[0].GetComponent<Renderer>().material.color = col;
			main.frontmaterial[1].GetComponent<Renderer>().material.color = col;
			main.frontmaterial[2].GetComponent<Renderer>().material.color = col;
			main.frontmaterial[3].GetComponent<Renderer>().material.color = col;
			return;
		}
		if (piece == handle)
		{
			main.handlematerial[0].GetComponent<Renderer>().material.color = col;
			main.handlematerial[1].GetComponent<Renderer>().material.color = col;
			return;
		}
		if (piece == grip)
		{
			main.gripmaterial[0].GetComponent<Renderer>().material.color = col;
			return;
		}
		// All twelve side-rail slots take the colour, covering every option on every handguard.
		if (piece == siderail)
		{
			main.siderailmaterial[0].GetComponent<Renderer>().material.color = col;
			main.siderailmaterial[1].GetComponent<Renderer>().material.color = col;
			main.siderailmaterial[2].GetComponent<Renderer>().material.color = col;
			main.siderailmaterial[3].GetComponent<Renderer>().material.color = col;
			main.siderailmaterial[4].GetComponent<Renderer>().material.color = col;
			main.siderailmaterial[5].GetComponent<Renderer>().material.color = col;
			main.siderailmaterial[6].GetComponent<Renderer>().material.color = col;
			main.siderailmaterial[7].GetComponent<Renderer>().material.color = col;
			main.siderailmaterial[8].GetComponent<Renderer>().material.color = col;
			main.siderailmaterial[9].GetComponent<Renderer>().material.color = col;
			main.siderailmaterial[10].GetComponent<Renderer>().material.color = col;
			main.siderailmaterial[11].GetComponent<Renderer>().material.color = col;
			return;
		}
		// Both barrel elements are tinted, so a barrel swap keeps the colour.
		if (piece == barrel)
		{
			main.barrelmaterial[0].GetComponent<Renderer>().material.color = col;
			main.barrelmaterial[1].GetComponent<Renderer>().material.color = col;
			return;
		}
	}

	/// <summary>
	/// Coroutine that moves the model's part groups apart. It does anything only when driven
	/// through StartCoroutine, because calling an iterator method on its own runs none of its body.
	/// It acts once per transition: a call made while already separated, or while a transition is
	/// still running, finishes at once without queuing.
	/// </summary>
	public override IEnumerator seperate()
	{
		// seperateprocess stays true for the whole 0.6 s transition, so calls made during a
		// separate or unseperate in progress are dropped, not delayed.
		if (!this.seperateprocess)
		{
			if (!this.seperated)
			{
				// seperated flips at the start, not the end, so the state already reads as
				// separated while the parts are still moving; unseperate checks this flag to
				// decide whether there is anything to undo.
				this.seperated = true;
				this.seperateprocess = true;
				// Slides the panel's anchored position to x = 700 over 0.5 s with DOTween;
				// unseperate returns it to (0, 0).
				this.panelseperator.DOAnchorPos(new Vector2(700f, 0f), 0.5f, false);
				// Lowers mainwheel to a local Y of -30 and disables wheelarea; unseperate undoes
				// both.
				this.mainwheel.transform.DOLocalMoveY(-30f, 0.5f, false);
				this.wheelarea.enabled = false;
				// Each separation object tweens with iTween to a fixed local position over 0.5 s
				// with easeInOutCirc. Because islocal is true, the targets are positions in the
				// parent's space, and unseperate sends every one of them back to local (0, 0, 0).
				// The buttstock group goes to z = -0.6.
				iTween.MoveTo(this.buttstocksep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					0f,
					"z",
					-0.6f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				// Magazine group drops to local y = -1; the bottom-rail group below uses the same
				// target.
				iTween.MoveTo(this.magazinesep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					-1f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				// Sights group rises to local y = 0.66.
				iTween.MoveTo(this.sightssep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					0.66f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				// Barrel group moves to local z = 0.3; the muzzle group, next, moves further along
				// the same axis to z = 1.
				iTween.MoveTo(this.barrelsep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					0f,
					"z",
					0.3f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				iTween.MoveTo(this.muzzlesep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					0f,
					"z",
					1f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				// Handguard group to local y = -0.67.
				iTween.MoveTo(this.handguardsep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					-0.67f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				iTween.MoveTo(this.bottomrailsep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					-1f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				// The side-rail group is the only one moved along x, to 0.66.
				iTween.MoveTo(this.siderailsep, iTween.Hash(new object[]
				{
					"x",
					0.66f,
					"y",
					0f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				// Grip group to local y = -0.6; the handle group, next, goes to y = 0.81.
				iTween.MoveTo(this.gripsep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					-0.6f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				iTween.MoveTo(this.handlesep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					0.81f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				// Front group to local z = 0.75, between the barrel's 0.3 and the muzzle's 1.
				iTween.MoveTo(this.frontsep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					0f,
					"z",
					0.75f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				// The pinchout clip starts together with the tweens, whereas unseperate plays
				// pinchin only after its wait. PlayOneShot here uses the AudioSource on this same
				// GameObject.
				base.GetComponent<AudioSource>().PlayOneShot(this.pinchout);
				// Waits 0.6 s, a little longer than the 0.5 s tweens, so the lock is released only
				// after every part has arrived.
				yield return new WaitForSeconds(0.6f);
				// Only this line clears seperateprocess after a separation, which lets both
				// seperate and unseperate run again.
				this.seperateprocess = false;
			}
		}
		// Reached straight away when either guard fails, ending the coroutine with no tween and no
		// sound.
		yield break;
	}

	/// <summary>
	/// Reverses seperate. It runs only when separated and idle, returns every group and the UI to
	/// their rest positions over 0.5 s, and holds the seperateprocess lock for 0.6 s.
	/// </summary>
	public override IEnumerator unseperate()
	{
		if (!this.seperateprocess)
		{
			if (this.seperated)
			{
				// Cleared at the start so another unseperate during the transition is refused; a
				// seperate is refused as well until seperateprocess drops after the wait.
				this.seperated = false;
				this.seperateprocess = true;
				// Restores the panel to anchored (0, 0), the wheel to local Y 0, and re-enables
				// wheelarea, undoing the three UI steps of seperate.
				this.panelseperator.DOAnchorPos(new Vector2(0f, 0f), 0.5f, false);
				this.mainwheel.transform.DOLocalMoveY(0f, 0.5f, false);
				this.wheelarea.enabled = true;
				// Every group returns to local (0, 0, 0), so that is the assembled position each
				// separation object must rest at for the two coroutines to undo each other
				// exactly.
				iTween.MoveTo(this.buttstocksep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					0f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				iTween.MoveTo(this.magazinesep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					0f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				iTween.MoveTo(this.sightssep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					0f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				iTween.MoveTo(this.barrelsep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					0f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				iTween.MoveTo(this.muzzlesep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					0f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				iTween.MoveTo(this.handguardsep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					0f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				iTween.MoveTo(this.bottomrailsep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					0f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				iTween.MoveTo(this.siderailsep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					0f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				iTween.MoveTo(this.gripsep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					0f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				iTween.MoveTo(this.handlesep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					0f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				iTween.MoveTo(this.frontsep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					0f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				// Waits past the 0.5 s tweens before playing pinchin, so this sound coincides with
				// the parts arriving rather than leaving.
				yield return new WaitForSeconds(0.6f);
				base.GetComponent<AudioSource>().PlayOneShot(this.pinchin);
				// Lock released last; from here seperate can run again.
				this.seperateprocess = false;
			}
		}
		yield break;
	}

	/// <summary>
	/// Writes the current build to PlayerPrefs, then calls register.ins.loadlevel(2). Texture
	/// choices come from the indices guntexture recorded on main. Part visibility is read back from
	/// each renderer's enabled flag as a string of 0 and 1 digits, and colours come from each
	/// part's element 0 material. The saving strings and savenumber on main serve as scratch
	/// storage, so after the call they hold the values just written.
	/// </summary>
	public override void gunsave()
	{
		// The strings cleared here are built one digit per pass below; starting empty keeps a
		// repeat save from appending onto the digits of an earlier one.
		this.main.savingmuzzle = string.Empty;
		this.main.savingbuttstock = string.Empty;
		this.main.savinghandguard = string.Empty;
		this.main.savingmagazine = string.Empty;
		this.main.savingbottomrail = string.Empty;
		this.main.savingsights = string.Empty;
		this.main.savingsiderail = string.Empty;
		this.main.savinggrip = string.Empty;
		this.main.savingbarrel = string.Empty;
		this.main.savingfront = string.Empty;
		this.main.savinghandle = string.Empty;
		// One pass per element index. A part adds a digit on each pass while i is below its array
		// length, so the bound of 37 caps how many elements per part get recorded; bottomrail is
		// indexed up to 21 elsewhere in this class.
		for (int i = 0; i < 37; i++)
		{
			// On the first five passes, stores the texture index guntexture last recorded for each
			// part under keys of the form partmaterial, plus style and colornumber under style and
			// color.
			if (i < 5)
			{
				PlayerPrefs.SetInt("muzzlematerial", this.main.muzzlesave);
				PlayerPrefs.SetInt("bodymaterial", this.main.bodysave);
				PlayerPrefs.SetInt("buttstockmaterial", this.main.buttstocksave);
				PlayerPrefs.SetInt("handguardmaterial", this.main.handguardsave);
				PlayerPrefs.SetInt("magazinematerial", this.main.magazinesave);
				PlayerPrefs.SetInt("bottomrailmaterial", this.main.bottomrailsave);
				PlayerPrefs.SetInt("sightsmaterial", this.main.sightssave);
				PlayerPrefs.SetInt("siderailmaterial", this.main.siderailsave);
				PlayerPrefs.SetInt("gripmaterial", this.main.gripsave);
				PlayerPrefs.SetInt("barrelmaterial", this.main.barrelsave);
				PlayerPrefs.SetInt("frontmaterial", this.main.frontsave);
				PlayerPrefs.SetInt("handlematerial", this.main.handlesave);
				PlayerPrefs.SetInt("style", this.style);
				PlayerPrefs.SetInt("color", this.colornumber);
			}
			if (i < this.main.bodymaterial.Length)
			{
				// Appends 1 for a shown element and 0 for a hidden one, so the finished string
				// lists the element states in index order, one character per element.
				if (this.main.bodymaterial[i].GetComponent<Renderer>().enabled)
				{
					this.main.savenumber = 1;
					// Concatenating the int appends its single decimal digit; savenumber is shared
					// scratch and is overwritten on every step.
					this.main.savingbody = string.Empty + this.main.savingbody + this.main.savenumber;
				}
				else
				{
					this.main.savenumber = 0;
					this.main.savingbody = string.Empty + this.main.savingbody + this.main.savenumber;
				}
			}
			if (i < this.main.muzzlematerial.Length)
			{
				// Example: with barrel element 1 shown and muzzle option 2 selected, only
				// muzzle[7] is enabled, so savingmuzzle becomes "0000000100".
				if (this.main.muzzlematerial[i].GetComponent<Renderer>().enabled)
				{
					this.main.savenumber = 1;
					this.main.savingmuzzle = string.Empty + this.main.savingmuzzle + this.main.savenumber;
				}
				else
				{
					this.main.savenumber = 0;
					this.main.savingmuzzle = string.Empty + this.main.savingmuzzle + this.main.savenumber;
				}
			}
			if (i < this.main.buttstockmaterial.Length)
			{
				// From here on each part tests for a null entry first; a missing element writes 0,
				// which keeps the string length equal to the array length.
				if (this.main.buttstockmaterial[i] != null && this.main.buttstockmaterial[i].GetComponent<Renderer>().enabled)
				{
					this.main.savenumber = 1;
					this.main.savingbuttstock = string.Empty + this.main.savingbuttstock + this.main.savenumber;
				}
				else
				{
					this.main.savenumber = 0;
					this.main.savingbuttstock = string.Empty + this.main.savingbuttstock + this.main.savenumber;
				}
			}
			if (i < this.main.handguardmaterial.Length)
			{
				if (this.main.handguardmaterial[i] != null && this.main.handguardmaterial[i].GetComponent<Renderer>().enabled)
				{
					this.main.savenumber = 1;
					this.main.savinghandguard = string.Empty + this.main.savinghandguard + this.main.savenumber;
				}
				else
				{
					this.main.savenumber = 0;
					this.main.savinghandguard = string.Empty + this.main.savinghandguard + this.main.savenumber;
				}
			}
			if (i < this.main.magazinematerial.Length)
			{
				// Example: a magazine with element 1 shown and element 0 hidden yields "01".
				if (this.main.magazinematerial[i] != null && this.main.magazinematerial[i].GetComponent<Renderer>().enabled)
				{
					this.main.savenumber = 1;
					this.main.savingmagazine = string.Empty + this.main.savingmagazine + this.main.savenumber;
				}
				else
				{
					this.main.savenumber = 0;
					this.main.savingmagazine = string.Empty + this.main.savingmagazine + this.main.savenumber;
				}
			}
			// The bottom-rail string holds one digit per element across both blocks, so it records
			// the option and also which handguard block the option sat in.
			if (i < this.main.bottomrailmaterial.Length)
			{
				if (this.main.bottomrailmaterial[i] != null && this.main.bottomrailmaterial[i].GetComponent<Renderer>().enabled)
				{
					this.main.savenumber = 1;
					this.main.savingbottomrail = string.Empty + this.main.savingbottomrail + this.main.savenumber;
				}
				else
				{
					this.main.savenumber = 0;
					this.main.savingbottomrail = string.Empty + this.main.savingbottomrail + this.main.savenumber;
				}
			}
			if (i < this.main.sightsmaterial.Length)
			{
				if (this.main.sightsmaterial[i] != null && this.main.sightsmaterial[i].GetComponent<Renderer>().enabled)
				{
					this.main.savenumber = 1;
					this.main.savingsights = string.Empty + this.main.savingsights + this.main.savenumber;
				}
				else
				{
					this.main.savenumber = 0;
					this.main.savingsights = string.Empty + this.main.savingsights + this.main.savenumber;
				}
			}
			// The twelve side-rail digits also encode the handguard the rail was on, since the
			// slot index is three times the handguard plus the option.
			if (i < this.main.siderailmaterial.Length)
			{
				if (this.main.siderailmaterial[i] != null && this.main.siderailmaterial[i].GetComponent<Renderer>().enabled)
				{
					this.main.savenumber = 1;
					this.main.savingsiderail = string.Empty + this.main.savingsiderail + this.main.savenumber;
				}
				else
				{
					this.main.savenumber = 0;
					this.main.savingsiderail = string.Empty + this.main.savingsiderail + this.main.savenumber;
				}
			}
			if (i < this.main.gripmaterial.Length)
			{
				if (this.main.gripmaterial[i] != null && this.main.gripmaterial[i].GetComponent<Renderer>().enabled)
				{
					this.main.savenumber = 1;
					this.main.savinggrip = string.Empty + this.main.savinggrip + this.main.savenumber;
				}
				else
				{
					this.main.savenumber = 0;
					this.main.savinggrip = string.Empty + this.main.savinggrip + this.main.savenumber;
				}
			}
			// Barrel digits record which barrel was shown, the same flag that the muzzle and front
			// indices depend on.
			if (i < this.main.barrelmaterial.Length)
			{
				if (this.main.barrelmaterial[i] != null && this.main.barrelmaterial[i].GetComponent<Renderer>().enabled)
				{
					this.main.savenumber = 1;
					this.main.savingbarrel = string.Empty + this.main.savingbarrel + this.main.savenumber;
				}
				else
				{
					this.main.savenumber = 0;
					this.main.savingbarrel = string.Empty + this.main.savingbarrel + this.main.savenumber;
				}
			}
			if (i < this.main.frontmaterial.Length)
			{
				if (this.main.frontmaterial[i] != null && this.main.frontmaterial[i].GetComponent<Renderer>().enabled)
				{
					this.main.savenumber = 1;
					this.main.savingfront = string.Empty + this.main.savingfront + this.main.savenumber;
				}
				else
				{
					this.main.savenumber = 0;
					this.main.savingfront = string.Empty + this.main.savingfront + this.main.savenumber;
				}
			}
			if (i < this.main.handlematerial.Length)
			{
				if (this.main.handlematerial[i] != null && this.main.handlematerial[i].GetComponent<Renderer>().enabled)
				{
					this.main.savenumber = 1;
					this.main.savinghandle = string.Empty + this.main.savinghandle + this.main.savenumber;
				}
				else
				{
					this.main.savenumber = 0;
					this.main.savinghandle = string.Empty + this.main.savinghandle + this.main.savenumber;
				}
			}
		}
		// Keys end in materialon; each value has one digit per element, so reading it back relies
		// on the arrays keeping the same order and length.
		PlayerPrefs.SetString("bodymaterialon", this.main.savingbody);
		PlayerPrefs.SetString("muzzlematerialon", this.main.savingmuzzle);
		PlayerPrefs.SetString("buttstockmaterialon", this.main.savingbuttstock);
		PlayerPrefs.SetString("handguardmaterialon", this.main.savinghandguard);
		PlayerPrefs.SetString("magazinematerialon", this.main.savingmagazine);
		PlayerPrefs.SetString("bottomrailmaterialon", this.main.savingbottomrail);
		PlayerPrefs.SetString("sightsmaterialon", this.main.savingsights);
		PlayerPrefs.SetString("siderailmaterialon", this.main.savingsiderail);
		PlayerPrefs.SetString("gripmaterialon", this.main.savinggrip);
		PlayerPrefs.SetString("barrelmaterialon", this.main.savingbarrel);
		PlayerPrefs.SetString("frontmaterialon", this.main.savingfront);
		PlayerPrefs.SetString("handlematerialon", this.main.savinghandle);
		// savecolor receives each part's name and the colour of its first element. changecolors
		// and changecolor always tint every element of a part together, so element 0 carries the
		// part's colour even when hidden, and removed parts such as the buttstock or grip are read
		// the same way.
		this.savecolor("body", this.main.bodymaterial[0].GetComponent<Renderer>().material.color);
		this.savecolor("muzzle", this.main.muzzlematerial[0].GetComponent<Renderer>().material.color);
		this.savecolor("handguard", this.main.handguardmaterial[0].GetComponent<Renderer>().material.color);
		this.savecolor("magazine", this.main.magazinematerial[0].GetComponent<Renderer>().material.color);
		this.savecolor("bottomrail", this.main.bottomrailmaterial[0].GetComponent<Renderer>().material.color);
		this.savecolor("sights", this.main.sightsmaterial[0].GetComponent<Renderer>().material.color);
		this.savecolor("siderail", this.main.siderailmaterial[0].GetComponent<Renderer>().material.color);
		this.savecolor("barrel", this.main.barrelmaterial[0].GetComponent<Renderer>().material.color);
		this.savecolor("grip", this.main.gripmaterial[0].GetComponent<Renderer>().material.color);
		this.savecolor("buttstock", this.main.buttstockmaterial[0].GetComponent<Renderer>().material.color);
		this.savecolor("front", this.main.frontmaterial[0].GetComponent<Renderer>().material.color);
		this.savecolor("handle", this.main.handlematerial[0].GetComponent<Renderer>().material.color);
		// Stores main.gunname under gunnumber alongside the part data.
		PlayerPrefs.SetString("gunnumber", this.main.gunname);
		// Called only after every PlayerPrefs write above, so the saved build is complete before
		// loadlevel runs.
		register.ins.loadlevel(2);
	}

	/// <summary>
	/// Hides every element of the selected part when it is one of the removable parts: sights,
	/// grip, handle, front, buttstock, bottom rail or side rail. The remove clip plays first for
	/// any part, so selecting the body, muzzle, magazine, handguard or barrel plays the sound and
	/// changes nothing. Showing a removed part again goes through changingpart.
	/// </summary>
	public override void removingpart()
	{
		base.GetComponent<AudioSource>().PlayOneShot(this.@remove);
		// Sights hide all six variants; changingpart brings one back with any val from 0 to 5.
		if (this.piece == this.sights)
		{
			this.main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
			this.main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
			this.main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
			this.main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
			this.main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
			this.main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
			return;
		}
		// Grip and buttstock each have one element; changingpart with val 0 re-enables it.
		if (this.piece == this.grip)
		{
			this.main.gripmaterial[0].GetComponent<Renderer>().enabled = false;
			return;
		}
		if (this.piece == this.handle)
		{
			this.main.handlematerial[0].GetComponent<Renderer>().enabled = false;
			this.main.handlematerial[1].GetComponent<Renderer>().enabled = false;
			return;
		}
		// All four front elements are hidden, covering both options for both barrels.
		if (this.piece == this.front)
		{
			this.main.frontmaterial[0].GetComponent<Renderer>().enabled = false;
			this.main.frontmaterial[1].GetComponent<Renderer>().enabled = false;
			this.main.frontmaterial[2].GetComponent<Renderer>().enabled = false;
			this.main.frontmaterial[3].GetComponent<Renderer>().enabled = false;
			return;
		}
		if (this.piece == this.buttstock)
		{
			this.main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
			return;
		}
		// Both bottom-rail blocks are hidden, so a later handguard change finds no shown rail to
		// carry over and leaves it hidden.
		if (this.piece == this.bottomrail)
		{
			this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
			this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
			this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
			this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
			this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
			this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
			this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
			this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
			this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
			this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
			this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
			this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
			this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
			this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
			this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
			this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
			this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
			this.main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
			this.main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
			this.main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
			this.main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
			this.main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
			return;
		}
		// All twelve side-rail slots are hidden; handguard switches then match none of their tests
		// and leave the side rail off until changingpart picks one again.
		if (this.piece == this.siderail)
		{
			this.main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
			this.main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
			this.main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
			this.main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
			this.main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
			this.main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
			this.main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
			this.main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
			this.main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
			this.main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
			this.main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
			this.main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
			return;
		}
	}

	/// <summary>
	/// Switches the selected part to variant val, hiding its other variants and re-mapping parts
	/// whose element index depends on another part. Muzzle and front follow the shown barrel
	/// element, and bottom rail and side rail follow the shown handguard. Changing the barrel or
	/// the handguard moves those dependent parts to the matching slot. Muzzle, sights, buttstock,
	/// bottom rail, barrel, grip and side rail respond only while touchable is true; handguard,
	/// magazine, handle and front ignore it. A val with no branch changes nothing except hiding the
	/// crosshair.
	/// </summary>
	public override void changingpart(int val)
	{
		// Every call hides crosshairobj first, whatever the part; only sight options 0, 1 and 2
		// turn it back on.
		this.crosshairobj.SetActive(false);
		// For muzzle options 0-4, all ten muzzle elements are hidden, then element val is shown
		// when barrel element 0 is shown, or val + 5 when barrel element 1 is. Example: val 2 with
		// barrel element 1 shown enables muzzle[7].
		if (this.piece == this.muzzle)
		{
			if (val == 0 && this.touchable)
			{
				base.GetComponent<AudioSource>().PlayOneShot(this.equip3);
				this.main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[6].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[7].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[8].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[9].GetComponent<Renderer>().enabled = false;
				// If neither barrel element is shown, neither test passes and the muzzle stays
				// hidden after the clear above.
				if (this.main.barrelmaterial[0].GetComponent<Renderer>().enabled)
				{
					this.main.muzzlematerial[0].GetComponent<Renderer>().enabled = true;
				}
				else if (this.main.barrelmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.muzzlematerial[5].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 1 picks muzzle[1] or muzzle[6]; the remaining options follow the same +5
			// pairing.
			if (val == 1 && this.touchable)
			{
				base.GetComponent<AudioSource>().PlayOneShot(this.equip3);
				this.main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[6].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[7].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[8].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[9].GetComponent<Renderer>().enabled = false;
				if (this.main.barrelmaterial[0].GetComponent<Renderer>().enabled)
				{
					this.main.muzzlematerial[1].GetComponent<Renderer>().enabled = true;
				}
				else if (this.main.barrelmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.muzzlematerial[6].GetComponent<Renderer>().enabled = true;
				}
			}
			if (val == 2 && this.touchable)
			{
				base.GetComponent<AudioSource>().PlayOneShot(this.equip3);
				this.main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[6].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[7].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[8].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[9].GetComponent<Renderer>().enabled = false;
				if (this.main.barrelmaterial[0].GetComponent<Renderer>().enabled)
				{
					this.main.muzzlematerial[2].GetComponent<Renderer>().enabled = true;
				}
				else if (this.main.barrelmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.muzzlematerial[7].GetComponent<Renderer>().enabled = true;
				}
			}
			if (val == 3 && this.touchable)
			{
				base.GetComponent<AudioSource>().PlayOneShot(this.equip3);
				this.main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[6].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[7].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[8].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[9].GetComponent<Renderer>().enabled = false;
				if (this.main.barrelmaterial[0].GetComponent<Renderer>().enabled)
				{
					this.main.muzzlematerial[3].GetComponent<Renderer>().enabled = true;
				}
				else if (this.main.barrelmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.muzzlematerial[8].GetComponent<Renderer>().enabled = true;
				}
			}
			if (val == 4 && this.touchable)
			{
				base.GetComponent<AudioSource>().PlayOneShot(this.equip3);
				this.main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[6].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[7].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[8].GetComponent<Renderer>().enabled = false;
				this.main.muzzlematerial[9].GetComponent<Renderer>().enabled = false;
				if (this.main.barrelmaterial[0].GetComponent<Renderer>().enabled)
				{
					this.main.muzzlematerial[4].GetComponent<Renderer>().enabled = true;
				}
				else if (this.main.barrelmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.muzzlematerial[9].GetComponent<Renderer>().enabled = true;
				}
			}
		}
		// Sight options map to elements out of order: val 0 to 1, 1 to 3, 2 to 2, 3 to 0, 4 to 4,
		// 5 to 5. Options 0-2 also show crosshairobj, while 3-5 keep it hidden. Each branch sets
		// all six flags, so exactly one sight remains shown.
		if (this.piece == this.sights)
		{
			if (val == 0 && this.touchable)
			{
				// Re-shows crosshairobj after the unconditional hide at the top of the method.
				this.crosshairobj.SetActive(true);
				base.GetComponent<AudioSource>().PlayOneShot(this.equip1);
				this.main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
				this.main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
				this.main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				this.main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
				this.main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
				this.main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
			}
			// Option 1 shows element 3 and keeps the crosshair.
			if (val == 1 && this.touchable)
			{
				this.crosshairobj.SetActive(true);
				base.GetComponent<AudioSource>().PlayOneShot(this.equip1);
				this.main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
				this.main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				this.main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				this.main.sightsmaterial[3].GetComponent<Renderer>().enabled = true;
				this.main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
				this.main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
			}
			// Option 2 shows element 2 and keeps the crosshair.
			if (val == 2 && this.touchable)
			{
				this.crosshairobj.SetActive(true);
				base.GetComponent<AudioSource>().PlayOneShot(this.equip1);
				this.main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
				this.main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				this.main.sightsmaterial[2].GetComponent<Renderer>().enabled = true;
				this.main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
				this.main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
				this.main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
			}
			// The branch for val 3 comes after 4 and 5; the order has no effect, because each
			// branch sets every flag and only one val can match.
			if (val == 4 && this.touchable)
			{
				this.crosshairobj.SetActive(false);
				base.GetComponent<AudioSource>().PlayOneShot(this.equip1);
				this.main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
				this.main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				this.main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				this.main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
				this.main.sightsmaterial[4].GetComponent<Renderer>().enabled = true;
				this.main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
			}
			if (val == 5 && this.touchable)
			{
				this.crosshairobj.SetActive(false);
				base.GetComponent<AudioSource>().PlayOneShot(this.equip1);
				this.main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
				this.main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				this.main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				this.main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
				this.main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
				this.main.sightsmaterial[5].GetComponent<Renderer>().enabled = true;
			}
			// Option 3 shows element 0, with the crosshair left off.
			if (val == 3 && this.touchable)
			{
				this.crosshairobj.SetActive(false);
				base.GetComponent<AudioSource>().PlayOneShot(this.equip1);
				this.main.sightsmaterial[0].GetComponent<Renderer>().enabled = true;
				this.main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				this.main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				this.main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
				this.main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
				this.main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
			}
		}
		// The buttstock has a single element, so option 0 simply re-shows it after removingpart;
		// other values do nothing.
		if (this.piece == this.buttstock && val == 0 && this.touchable)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.equip3);
			this.main.buttstockmaterial[0].GetComponent<Renderer>().enabled = true;
		}
		// A bottom-rail option is drawn by one or more elements. With handguard element 0 or 1
		// shown it uses the 11-21 block, and with element 2 or 3 the 0-10 block; the two blocks
		// line up at an offset of 11. In the lower block, option 0 uses {0}, option 1 uses {1},
		// option 2 uses {2,3,4}, option 3 uses {5..8} and option 4 uses {9,10}.
		if (this.piece == this.bottomrail)
		{
			if (val == 0 && this.touchable)
			{
				base.GetComponent<AudioSource>().PlayOneShot(this.equip2);
				// Clears every element in both blocks before showing the new option, so no earlier
				// option stays visible.
				for (int i = 0; i < this.main.bottomrailmaterial.Length; i++)
				{
					this.main.bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
				}
				// Handguard elements 0 and 1 are tested before 2 and 3; if no handguard is shown,
				// nothing is enabled and the rail stays hidden.
				if (this.main.handguardmaterial[0].GetComponent<Renderer>().enabled || this.main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
				}
				else if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled || this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 1 shows a single element: 12 with handguards 0-1, or 1 with handguards 2-3.
			if (val == 1 && this.touchable)
			{
				base.GetComponent<AudioSource>().PlayOneShot(this.equip2);
				for (int j = 0; j < this.main.bottomrailmaterial.Length; j++)
				{
					this.main.bottomrailmaterial[j].GetComponent<Renderer>().enabled = false;
				}
				if (this.main.handguardmaterial[0].GetComponent<Renderer>().enabled || this.main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
				}
				else if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled || this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
				}
			}
			if (val == 2 && this.touchable)
			{
				base.GetComponent<AudioSource>().PlayOneShot(this.equip2);
				for (int k = 0; k < this.main.bottomrailmaterial.Length; k++)
				{
					this.main.bottomrailmaterial[k].GetComponent<Renderer>().enabled = false;
				}
				if (this.main.handguardmaterial[0].GetComponent<Renderer>().enabled || this.main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					// Option 2 uses three elements, 13-15 here or 2-4 in the lower block.
					this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = true;
				}
				else if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled || this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
				}
			}
			if (val == 3 && this.touchable)
			{
				base.GetComponent<AudioSource>().PlayOneShot(this.equip2);
				for (int l = 0; l < this.main.bottomrailmaterial.Length; l++)
				{
					this.main.bottomrailmaterial[l].GetComponent<Renderer>().enabled = false;
				}
				if (this.main.handguardmaterial[0].GetComponent<Renderer>().enabled || this.main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					// Option 3 uses four elements, 16-19 here or 5-8 below.
					this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = true;
				}
				else if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled || this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
				}
			}
			if (val == 4 && this.touchable)
			{
				base.GetComponent<AudioSource>().PlayOneShot(this.equip2);
				for (int m = 0; m < this.main.bottomrailmaterial.Length; m++)
				{
					this.main.bottomrailmaterial[m].GetComponent<Renderer>().enabled = false;
				}
				if (this.main.handguardmaterial[0].GetComponent<Renderer>().enabled || this.main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					// Option 4 uses two elements, 20-21 or 9-10.
					this.main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = true;
				}
				else if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled || this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
				}
			}
		}
		// A handguard switch shows element val of four, then carries the side rail and bottom rail
		// over to the new handguard's slots, keeping the chosen option. No touchable check guards
		// these branches.
		if (this.piece == this.handguard)
		{
			if (val == 0)
			{
				base.GetComponent<AudioSource>().PlayOneShot(this.equip5);
				this.main.handguardmaterial[0].GetComponent<Renderer>().enabled = true;
				this.main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
				this.main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
				this.main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
				// The side-rail slot is 3 × handguard + option. On a move to handguard 0, an
				// option shown on handguards 1-3 (slot 3, 6 or 9 for option 0, and so on) becomes
				// slot 0, 1 or 2. If slots 0-2 already hold the rail, or the rail was removed, no
				// test matches and nothing changes.
				if (this.main.siderailmaterial[3].GetComponent<Renderer>().enabled || this.main.siderailmaterial[6].GetComponent<Renderer>().enabled || this.main.siderailmaterial[9].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
					this.main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					this.main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
					this.main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
				}
				else if (this.main.siderailmaterial[4].GetComponent<Renderer>().enabled || this.main.siderailmaterial[7].GetComponent<Renderer>().enabled || this.main.siderailmaterial[10].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
					this.main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
					this.main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
					this.main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
				}
				else if (this.main.siderailmaterial[5].GetComponent<Renderer>().enabled || this.main.siderailmaterial[8].GetComponent<Renderer>().enabled || this.main.siderailmaterial[11].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
					this.main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
					this.main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					this.main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
				}
				// Handguards 0 and 1 use the 11-21 bottom-rail block, so a rail shown in the 0-10
				// block moves up by 11. Only the first element of each option is tested, and all
				// elements of that option are swapped together.
				if (this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
				}
				else if (this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
				}
				else if (this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled)
				{
					// Example: option 2, shown as 2-4 under handguard 2 or 3, becomes 13-15 on
					// this handguard.
					this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = true;
				}
				else if (this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = true;
				}
				else if (this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = true;
				}
			}
			// Handguard 1 moves the side-rail option into slots 3-5; the bottom rail is mapped
			// exactly as for handguard 0, since both share the upper block.
			if (val == 1)
			{
				base.GetComponent<AudioSource>().PlayOneShot(this.equip5);
				this.main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
				this.main.handguardmaterial[1].GetComponent<Renderer>().enabled = true;
				this.main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
				this.main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
				// Option 0 sits at slot 0, 6 or 9 on the other handguards and moves to slot 3;
				// options 1 and 2 follow at 4 and 5.
				if (this.main.siderailmaterial[0].GetComponent<Renderer>().enabled || this.main.siderailmaterial[6].GetComponent<Renderer>().enabled || this.main.siderailmaterial[9].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
					this.main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
					this.main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
					this.main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
				}
				else if (this.main.siderailmaterial[1].GetComponent<Renderer>().enabled || this.main.siderailmaterial[7].GetComponent<Renderer>().enabled || this.main.siderailmaterial[10].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
					this.main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
					this.main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
					this.main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
				}
				else if (this.main.siderailmaterial[2].GetComponent<Renderer>().enabled || this.main.siderailmaterial[8].GetComponent<Renderer>().enabled || this.main.siderailmaterial[11].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[5].GetComponent<Renderer>().enabled = true;
					this.main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
					this.main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					this.main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
				}
				// Same block as handguard 0, so a switch between handguards 0 and 1 finds no
				// lower-block rail and leaves the bottom rail as it was.
				if (this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
				}
				else if (this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
				}
				else if (this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = true;
				}
				else if (this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = true;
				}
				else if (this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = true;
				}
			}
			// Handguard 2 moves the side-rail option into slots 6-8, and a rail in the upper
			// bottom-rail block moves down by 11.
			if (val == 2)
			{
				base.GetComponent<AudioSource>().PlayOneShot(this.equip5);
				this.main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
				this.main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
				this.main.handguardmaterial[2].GetComponent<Renderer>().enabled = true;
				this.main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
				if (this.main.siderailmaterial[3].GetComponent<Renderer>().enabled || this.main.siderailmaterial[0].GetComponent<Renderer>().enabled || this.main.siderailmaterial[9].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[6].GetComponent<Renderer>().enabled = true;
					this.main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					this.main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
					this.main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
				}
				else if (this.main.siderailmaterial[4].GetComponent<Renderer>().enabled || this.main.siderailmaterial[1].GetComponent<Renderer>().enabled || this.main.siderailmaterial[10].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[7].GetComponent<Renderer>().enabled = true;
					this.main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
					this.main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
					this.main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
				}
				else if (this.main.siderailmaterial[5].GetComponent<Renderer>().enabled || this.main.siderailmaterial[2].GetComponent<Renderer>().enabled || this.main.siderailmaterial[11].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[8].GetComponent<Renderer>().enabled = true;
					this.main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
					this.main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
					this.main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
				}
				// Example: option 3, shown as 16-19, becomes 5-8; if the rail is already in the
				// lower block, none of these tests match.
				if (this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
				}
				else if (this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
				}
				else if (this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
				}
				else if (this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
				}
				else if (this.main.bottomrailmaterial[20].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
				}
			}
			// Handguard 3 uses side-rail slots 9-11 and the same lower bottom-rail block as
			// handguard 2.
			if (val == 3)
			{
				base.GetComponent<AudioSource>().PlayOneShot(this.equip5);
				this.main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
				this.main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
				this.main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
				this.main.handguardmaterial[3].GetComponent<Renderer>().enabled = true;
				if (this.main.siderailmaterial[3].GetComponent<Renderer>().enabled || this.main.siderailmaterial[6].GetComponent<Renderer>().enabled || this.main.siderailmaterial[0].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[9].GetComponent<Renderer>().enabled = true;
					this.main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					this.main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
					this.main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
				}
				else if (this.main.siderailmaterial[4].GetComponent<Renderer>().enabled || this.main.siderailmaterial[7].GetComponent<Renderer>().enabled || this.main.siderailmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[10].GetComponent<Renderer>().enabled = true;
					this.main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
					this.main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
					this.main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
				}
				else if (this.main.siderailmaterial[5].GetComponent<Renderer>().enabled || this.main.siderailmaterial[8].GetComponent<Renderer>().enabled || this.main.siderailmaterial[2].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[11].GetComponent<Renderer>().enabled = true;
					this.main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
					this.main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					this.main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
				}
				if (this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
				}
				else if (this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
				}
				else if (this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
				}
				else if (this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
				}
				else if (this.main.bottomrailmaterial[20].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
				}
			}
		}
		// Magazine options 0 and 1 each show the matching element and hide the other; no touchable
		// check applies.
		if (this.piece == this.magazine)
		{
			if (val == 0)
			{
				base.GetComponent<AudioSource>().PlayOneShot(this.equip2);
				this.main.magazinematerial[0].GetComponent<Renderer>().enabled = true;
				this.main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
			}
			if (val == 1)
			{
				base.GetComponent<AudioSource>().PlayOneShot(this.equip2);
				this.main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
				this.main.magazinematerial[1].GetComponent<Renderer>().enabled = true;
			}
		}
		// The handle uses the same two-way toggle as the magazine.
		if (this.piece == this.handle)
		{
			if (val == 0)
			{
				base.GetComponent<AudioSource>().PlayOneShot(this.equip2);
				this.main.handlematerial[0].GetComponent<Renderer>().enabled = true;
				this.main.handlematerial[1].GetComponent<Renderer>().enabled = false;
			}
			if (val == 1)
			{
				base.GetComponent<AudioSource>().PlayOneShot(this.equip2);
				this.main.handlematerial[0].GetComponent<Renderer>().enabled = false;
				this.main.handlematerial[1].GetComponent<Renderer>().enabled = true;
			}
		}
		// The front element index is 2 × val + the shown barrel element: val 0 gives 0 or 1, and
		// val 1 gives 2 or 3. With no barrel shown, all four stay hidden.
		if (this.piece == this.front)
		{
			if (val == 0)
			{
				base.GetComponent<AudioSource>().PlayOneShot(this.equip2);
				this.main.frontmaterial[0].GetComponent<Renderer>().enabled = false;
				this.main.frontmaterial[1].GetComponent<Renderer>().enabled = false;
				this.main.frontmaterial[2].GetComponent<Renderer>().enabled = false;
				this.main.frontmaterial[3].GetComponent<Renderer>().enabled = false;
				if (this.main.barrelmaterial[0].GetComponent<Renderer>().enabled)
				{
					this.main.frontmaterial[0].GetComponent<Renderer>().enabled = true;
				}
				else if (this.main.barrelmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.frontmaterial[1].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 1 shows element 2 with barrel element 0, or element 3 with barrel element 1.
			if (val == 1)
			{
				base.GetComponent<AudioSource>().PlayOneShot(this.equip2);
				this.main.frontmaterial[0].GetComponent<Renderer>().enabled = false;
				this.main.frontmaterial[1].GetComponent<Renderer>().enabled = false;
				this.main.frontmaterial[2].GetComponent<Renderer>().enabled = false;
				this.main.frontmaterial[3].GetComponent<Renderer>().enabled = false;
				if (this.main.barrelmaterial[0].GetComponent<Renderer>().enabled)
				{
					this.main.frontmaterial[2].GetComponent<Renderer>().enabled = true;
				}
				else if (this.main.barrelmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.frontmaterial[3].GetComponent<Renderer>().enabled = true;
				}
			}
		}
		// A barrel switch toggles the two barrel elements and moves the muzzle and front to the
		// slots that go with the new barrel, keeping the chosen option. Only touchable calls act.
		if (this.piece == this.barrel)
		{
			if (val == 0 && this.touchable)
			{
				base.GetComponent<AudioSource>().PlayOneShot(this.equip4);
				this.main.barrelmaterial[0].GetComponent<Renderer>().enabled = true;
				this.main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
				// A muzzle on barrel element 1 sits at index +5; the else-if chain finds the shown
				// one and moves it back by 5. Example: muzzle[8] becomes muzzle[3]. If the muzzle
				// is already in 0-4, nothing changes.
				if (this.main.muzzlematerial[5].GetComponent<Renderer>().enabled)
				{
					this.main.muzzlematerial[0].GetComponent<Renderer>().enabled = true;
					this.main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
				}
				else if (this.main.muzzlematerial[6].GetComponent<Renderer>().enabled)
				{
					this.main.muzzlematerial[1].GetComponent<Renderer>().enabled = true;
					this.main.muzzlematerial[6].GetComponent<Renderer>().enabled = false;
				}
				else if (this.main.muzzlematerial[7].GetComponent<Renderer>().enabled)
				{
					this.main.muzzlematerial[2].GetComponent<Renderer>().enabled = true;
					this.main.muzzlematerial[7].GetComponent<Renderer>().enabled = false;
				}
				else if (this.main.muzzlematerial[8].GetComponent<Renderer>().enabled)
				{
					this.main.muzzlematerial[3].GetComponent<Renderer>().enabled = true;
					this.main.muzzlematerial[8].GetComponent<Renderer>().enabled = false;
				}
				else if (this.main.muzzlematerial[9].GetComponent<Renderer>().enabled)
				{
					this.main.muzzlematerial[4].GetComponent<Renderer>().enabled = true;
					this.main.muzzlematerial[9].GetComponent<Renderer>().enabled = false;
				}
				// Front pairs (0,1) and (2,3) are tested with separate ifs, so each pair is moved
				// on its own.
				if (this.main.frontmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.frontmaterial[0].GetComponent<Renderer>().enabled = true;
					this.main.frontmaterial[1].GetComponent<Renderer>().enabled = false;
				}
				if (this.main.frontmaterial[3].GetComponent<Renderer>().enabled)
				{
					this.main.frontmaterial[2].GetComponent<Renderer>().enabled = true;
					this.main.frontmaterial[3].GetComponent<Renderer>().enabled = false;
				}
			}
			// Barrel element 1 shown; the dependent parts move to their second-barrel slots.
			if (val == 1 && this.touchable)
			{
				base.GetComponent<AudioSource>().PlayOneShot(this.equip4);
				this.main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
				this.main.barrelmaterial[1].GetComponent<Renderer>().enabled = true;
				// The reverse move: a muzzle index in 0-4 goes up by 5 for barrel element 1.
				if (this.main.muzzlematerial[0].GetComponent<Renderer>().enabled)
				{
					this.main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
					this.main.muzzlematerial[5].GetComponent<Renderer>().enabled = true;
				}
				else if (this.main.muzzlematerial[1].GetComponent<Renderer>().enabled)
				{
					this.main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
					this.main.muzzlematerial[6].GetComponent<Renderer>().enabled = true;
				}
				else if (this.main.muzzlematerial[2].GetComponent<Renderer>().enabled)
				{
					this.main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
					this.main.muzzlematerial[7].GetComponent<Renderer>().enabled = true;
				}
				else if (this.main.muzzlematerial[3].GetComponent<Renderer>().enabled)
				{
					this.main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
					this.main.muzzlematerial[8].GetComponent<Renderer>().enabled = true;
				}
				else if (this.main.muzzlematerial[4].GetComponent<Renderer>().enabled)
				{
					this.main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
					this.main.muzzlematerial[9].GetComponent<Renderer>().enabled = true;
				}
				// Front element 0 or 2 moves to its partner, 1 or 3.
				if (this.main.frontmaterial[0].GetComponent<Renderer>().enabled)
				{
					this.main.frontmaterial[1].GetComponent<Renderer>().enabled = true;
					this.main.frontmaterial[0].GetComponent<Renderer>().enabled = false;
				}
				if (this.main.frontmaterial[2].GetComponent<Renderer>().enabled)
				{
					this.main.frontmaterial[3].GetComponent<Renderer>().enabled = true;
					this.main.frontmaterial[2].GetComponent<Renderer>().enabled = false;
				}
			}
		}
		// The grip has one element; option 0 re-shows it after removingpart.
		if (this.piece == this.grip && val == 0 && this.touchable)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.equip1);
			this.main.gripmaterial[0].GetComponent<Renderer>().enabled = true;
		}
		// Side-rail option val goes to slot 3 × h + val for each shown handguard element h.
		// Example: val 2 with handguard 1 shown enables slot 5. The tests are separate ifs, so one
		// slot is enabled per shown handguard element.
		if (this.piece == this.siderail)
		{
			if (val == 0 && this.touchable)
			{
				base.GetComponent<AudioSource>().PlayOneShot(this.equip1);
				// All twelve slots are cleared first, so the option on any handguard is replaced.
				for (int n = 0; n < this.main.siderailmaterial.Length; n++)
				{
					this.main.siderailmaterial[n].GetComponent<Renderer>().enabled = false;
				}
				// Handguard 0 takes slot val, which is slot 0 for this option.
				if (this.main.handguardmaterial[0].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[6].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[9].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 1 uses slots 1, 4, 7 and 10 for handguards 0-3.
			if (val == 1 && this.touchable)
			{
				base.GetComponent<AudioSource>().PlayOneShot(this.equip1);
				for (int p = 0; p < this.main.siderailmaterial.Length; p++)
				{
					this.main.siderailmaterial[p].GetComponent<Renderer>().enabled = false;
				}
				if (this.main.handguardmaterial[0].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[7].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[10].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 2 uses slots 2, 5, 8 and 11.
			if (val == 2 && this.touchable)
			{
				base.GetComponent<AudioSource>().PlayOneShot(this.equip1);
				for (int q = 0; q < this.main.siderailmaterial.Length; q++)
				{
					this.main.siderailmaterial[q].GetComponent<Renderer>().enabled = false;
				}
				if (this.main.handguardmaterial[0].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[5].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[8].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[11].GetComponent<Renderer>().enabled = true;
				}
			}
		}
	}

	/// <summary>
	/// Applies texture set i to every element of the selected part, hidden variants included, then
	/// records i in main's matching save field, which gunsave writes to PlayerPrefs. Variants with
	/// their own texture arrays read those arrays at the same index, so i must be in range for
	/// every array the part uses. A piece that matches no branch does nothing, not even the camo
	/// sound.
	/// </summary>
	public override void guntexture(int i)
	{
		if (this.piece == this.body)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.camo);
			// Body elements all use bartextures.
			this.main.bodymaterial[0].GetComponent<Renderer>().material.mainTexture = this.main.bartextures[i];
			this.main.bodymaterial[1].GetComponent<Renderer>().material.mainTexture = this.main.bartextures[i];
			this.main.bodymaterial[2].GetComponent<Renderer>().material.mainTexture = this.main.bartextures[i];
			this.main.bodysave = i;
			return;
		}
		if (this.piece == this.muzzle)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.camo);
			// Muzzle elements 0 and 5 take bartextures, 1-3 and 6-8 muzzletextures, and 4 and 9
			// silencertextures, matching the +5 pairing between the two barrel sets.
			this.main.muzzlematerial[0].GetComponent<Renderer>().material.mainTexture = this.main.bartextures[i];
			this.main.muzzlematerial[1].GetComponent<Renderer>().material.mainTexture = this.main.muzzletextures[i];
			this.main.muzzlematerial[2].GetComponent<Renderer>().material.mainTexture = this.main.muzzletextures[i];
			this.main.muzzlematerial[3].GetComponent<Renderer>().material.mainTexture = this.main.muzzletextures[i];
			this.main.muzzlematerial[4].GetComponent<Renderer>().material.mainTexture = this.main.silencertextures[i];
			this.main.muzzlematerial[5].GetComponent<Renderer>().material.mainTexture = this.main.bartextures[i];
			this.main.muzzlematerial[6].GetComponent<Renderer>().material.mainTexture = this.main.muzzletextures[i];
			this.main.muzzlematerial[7].GetComponent<Renderer>().material.mainTexture = this.main.muzzletextures[i];
			this.main.muzzlematerial[8].GetComponent<Renderer>().material.mainTexture = this.main.muzzletextures[i];
			this.main.muzzlematerial[9].GetComponent<Renderer>().material.mainTexture = this.main.silencertextures[i];
			// Only the index is saved, so the stored number has meaning only against these texture
			// arrays in this order.
			this.main.muzzlesave = i;
			return;
		}
		if (this.piece == this.buttstock)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.camo);
			this.main.buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = this.main.bartextures[i];
			this.main.buttstocksave = i;
			return;
		}
		if (this.piece == this.sights)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.camo);
			// Sight elements 0-3 share sightstextures; element 4 uses thermaltextures and element
			// 5 bartextures.
			this.main.sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = this.main.sightstextures[i];
			this.main.sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = this.main.sightstextures[i];
			this.main.sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = this.main.sightstextures[i];
			this.main.sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = this.main.sightstextures[i];
			this.main.sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = this.main.thermaltextures[i];
			this.main.sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = this.main.bartextures[i];
			this.main.sightssave = i;
			return;
		}
		if (this.piece == this.magazine)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.camo);
			this.main.magazinematerial[0].GetComponent<Renderer>().material.mainTexture = this.main.bartextures[i];
			// Element 1 reads from bardrumtextures and element 0 from bartextures.
			this.main.magazinematerial[1].GetComponent<Renderer>().material.mainTexture = this.main.bardrumtextures[i];
			this.main.magazinesave = i;
			return;
		}
		if (this.piece == this.bottomrail)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.camo);
			// Bottom-rail elements 0 and 11, the first option in each block, use handgriptextures;
			// all others use bottomrailtextures.
			this.main.bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = this.main.handgriptextures[i];
			this.main.bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
			this.main.bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
			this.main.bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
			this.main.bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
			this.main.bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
			this.main.bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
			this.main.bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
			this.main.bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
			this.main.bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
			this.main.bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
			this.main.bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = this.main.handgriptextures[i];
			this.main.bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
			this.main.bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
			this.main.bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
			this.main.bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
			this.main.bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
			this.main.bottomrailmaterial[17].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
			this.main.bottomrailmaterial[18].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
			this.main.bottomrailmaterial[19].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
			this.main.bottomrailmaterial[20].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
			this.main.bottomrailmaterial[21].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
			this.main.bottomrailsave = i;
			return;
		}
		if (this.piece == this.handguard)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.camo);
			// Handguard element 0 uses bartextures, and elements 1-3 use bar2textures.
			this.main.handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = this.main.bartextures[i];
			this.main.handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = this.main.bar2textures[i];
			this.main.handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = this.main.bar2textures[i];
			this.main.handguardmaterial[3].GetComponent<Renderer>().material.mainTexture = this.main.bar2textures[i];
			this.main.handguardsave = i;
			return;
		}
		if (this.piece == this.siderail)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.camo);
			// All twelve side-rail slots use topsiderailtextures.
			this.main.siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
			this.main.siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
			this.main.siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
			this.main.siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
			this.main.siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
			this.main.siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
			this.main.siderailmaterial[6].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
			this.main.siderailmaterial[7].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
			this.main.siderailmaterial[8].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
			this.main.siderailmaterial[9].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
			this.main.siderailmaterial[10].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
			this.main.siderailmaterial[11].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
			this.main.siderailsave = i;
			return;
		}
		if (this.piece == this.grip)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.camo);
			// The grip uses bar2textures.
			this.main.gripmaterial[0].GetComponent<Renderer>().material.mainTexture = this.main.bar2textures[i];
			this.main.gripsave = i;
			return;
		}
		if (this.piece == this.barrel)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.camo);
			// Both barrel elements use bartextures, as do all four front elements below.
			this.main.barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = this.main.bartextures[i];
			this.main.barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = this.main.bartextures[i];
			this.main.barrelsave = i;
			return;
		}
		if (this.piece == this.front)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.camo);
			this.main.frontmaterial[0].GetComponent<Renderer>().material.mainTexture = this.main.bartextures[i];
			this.main.frontmaterial[1].GetComponent<Renderer>().material.mainTexture = this.main.bartextures[i];
			this.main.frontmaterial[2].GetComponent<Renderer>().material.mainTexture = this.main.bartextures[i];
			this.main.frontmaterial[3].GetComponent<Renderer>().material.mainTexture = this.main.bartextures[i];
			this.main.frontsave = i;
			return;
		}
		if (this.piece == this.handle)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.camo);
			// Handle element 0 uses bartextures and element 1 bar2textures; as in every branch,
			// the return keeps later tests from running.
			this.main.handlematerial[0].GetComponent<Renderer>().material.mainTexture = this.main.bartextures[i];
			this.main.handlematerial[1].GetComponent<Renderer>().material.mainTexture = this.main.bar2textures[i];
			this.main.handlesave = i;
			return;
		}
	}
}
