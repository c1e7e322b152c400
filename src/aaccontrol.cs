/*
 * Customizes one gun model: each part variant is a prebuilt GameObject in an array on main, chosen
 * by enabling its Renderer and disabling its siblings, with tint, texture and an exploded view on
 * top. The inherited this.piece selects the part that changecolor, changingpart, removingpart and
 * guntexture act on, and bodypart, set by changingpart, splits the body into two groups. Changing
 * handguard or barrel moves the visible sights, rail or muzzle variant onto the copy matching the
 * new host. guntexture records texture indices that gunsave writes to PlayerPrefs with renderer
 * states before calling register.ins.loadlevel; seperate and unseperate share two flags.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Overrides the buildmain hooks for this model. All part GameObjects, texture arrays and save
/// fields live on main, and this class declares only the bodypart selector of its own.
/// </summary>
public class aaccontrol : buildmain
{
	/// <summary>
	/// Selects which body group the body branches of changecolor, changecolors and guntexture
	/// touch: 0 means bodymaterial 0, 1 and 3 (texture index saved in bodysave), any other value
	/// means bodymaterial 2 (saved in gripsave). In this class it is written by changingpart when
	/// the body is the current piece, with no range check.
	/// </summary>
	public int bodypart;

	/// <summary>
	/// Coroutine for the exploded view: as an iterator, none of its body runs until the caller
	/// starts it (for example with StartCoroutine). It then sets both flags, starts the tweens,
	/// plays pinchout and waits 0.6 s before clearing seperateprocess. A call while an animation is
	/// running, or while the parts are already apart, ends at once without queuing.
	/// </summary>
	public override IEnumerator seperate()
	{
		// seperateprocess stays true for the whole 0.6 s animation of either seperate or
		// unseperate, so a request made mid-animation is dropped rather than reversing the motion.
		if (this.seperateprocess)
		{
			yield break;
		}
		else
		{
			// Already spread apart, so there is nothing to do; only unseperate clears this flag in
			// this class.
			if (this.seperated)
			{
				yield break;
			}
			else
			{
				// Both flags are set before anything yields, so a call that arrives during the
				// animation is rejected by the seperateprocess check even though the parts have
				// not reached their targets yet.
				this.seperated = true;
				this.seperateprocess = true;
				// DOTween slides the panelseperator RectTransform to anchored x 700 over 0.5 s;
				// unseperate brings it back to (0, 0).
				this.panelseperator.DOAnchorPos(new Vector2(700f, 0f), 0.5f, false);
				// mainwheel drops to local y -30 over the same 0.5 s, and wheelarea stays disabled
				// until unseperate re-enables it.
				this.mainwheel.transform.DOLocalMoveY(-30f, 0.5f, false);
				this.wheelarea.enabled = false;
				// Each iTween.MoveTo with islocal true sends a part holder to an absolute local
				// position, not by a relative offset, all over 0.5 s with easeInOutCirc.
				// unseperate returns every holder to local (0, 0, 0), so the assembled layout
				// relies on each holder resting at its parent's origin; the handguard here shifts
				// 0.51 along x.
				iTween.MoveTo(this.handguardsep, iTween.Hash(new object[]
				{
					"x",
					0.51f,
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
				// The magazine drops straight down, to local y -0.75.
				iTween.MoveTo(this.magazinesep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					-0.75f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				// Barrel and muzzle share y -0.96; the muzzle target x of 1.18 is 0.63 beyond the
				// barrel's 0.55, so the two stay in line while separated.
				iTween.MoveTo(this.barrelsep, iTween.Hash(new object[]
				{
					"x",
					0.55f,
					"y",
					-0.96f,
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
					1.18f,
					"y",
					-0.96f,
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
					0.5f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				// The bottom rail goes lowest of all holders, to y -1.18, below the barrel's
				// -0.96.
				iTween.MoveTo(this.bottomrailsep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					-1.18f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				// The side rail is the only holder moved along z, to -1; every other target keeps
				// z at 0.
				iTween.MoveTo(this.siderailsep, iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					0f,
					"z",
					-1f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				// The top rail goes up and back to (-0.5, 1.25), the highest target, above the
				// sights at 0.5.
				iTween.MoveTo(this.toprailsep, iTween.Hash(new object[]
				{
					"x",
					-0.5f,
					"y",
					1.25f,
					"z",
					0f,
					"time",
					0.5f,
					"easetype",
					"easeInOutCirc",
					"islocal",
					true
				}));
				// The buttstock moves back to x -1.2, the opposite direction from the handguard's
				// +0.51 and the muzzle's +1.18.
				iTween.MoveTo(this.buttstocksep, iTween.Hash(new object[]
				{
					"x",
					-1.2f,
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
				// pinchout plays as the motion starts, whereas unseperate plays pinchin only after
				// its wait; both need an AudioSource on this GameObject.
				base.GetComponent<AudioSource>().PlayOneShot(this.pinchout);
				// 0.6 s outlasts the 0.5 s tweens by 0.1 s, so every holder has arrived before
				// seperateprocess is cleared and another call is accepted.
				yield return new WaitForSeconds(0.6f);
				// Clearing this flag re-opens both seperate and unseperate; seperated stays true
				// until unseperate runs.
				this.seperateprocess = false;
				yield break;
			}
		}
	}

	/// <summary>
	/// Tints a part chosen by name instead of by this.piece, applying col to each renderer of that
	/// part so every variant, shown or hidden, carries the color. The names match those gunsave
	/// passes to savecolor except grip, which has no branch here; the grip is reached through body
	/// with bodypart non-zero. A name matching no branch changes nothing.
	/// </summary>
	public override void changecolors(Color col, string piece)
	{
		// For the body the target comes from the bodypart field, not from the arguments, so
		// bodypart must already be set: 0 tints bodymaterial 0, 1 and 3, anything else tints
		// bodymaterial 2 only.
		if (piece == "body")
		{
			if (this.bodypart == 0)
			{
				// Renderer.material gives this renderer its own material instance, so the tint
				// does not spread to other objects that share the asset material.
				this.main.bodymaterial[0].GetComponent<Renderer>().material.color = col;
				this.main.bodymaterial[1].GetComponent<Renderer>().material.color = col;
				this.main.bodymaterial[3].GetComponent<Renderer>().material.color = col;
			}
			else
			{
				this.main.bodymaterial[2].GetComponent<Renderer>().material.color = col;
			}
		}
		else
		{
			if (piece == "handguard")
			{
				// Every element is tinted, hidden variants included, so a later variant swap
				// through changingpart keeps the chosen color.
				for (int i = 0; i < this.main.handguardmaterial.Length; i++)
				{
					this.main.handguardmaterial[i].GetComponent<Renderer>().material.color = col;
				}
			}
			else
			{
				if (piece == "magazine")
				{
					for (int j = 0; j < this.main.magazinematerial.Length; j++)
					{
						this.main.magazinematerial[j].GetComponent<Renderer>().material.color = col;
					}
				}
				else
				{
					if (piece == "barrel")
					{
						for (int k = 0; k < this.main.barrelmaterial.Length; k++)
						{
							this.main.barrelmaterial[k].GetComponent<Renderer>().material.color = col;
						}
					}
					else
					{
						if (piece == "muzzle")
						{
							for (int l = 0; l < this.main.muzzlematerial.Length; l++)
							{
								this.main.muzzlematerial[l].GetComponent<Renderer>().material.color = col;
							}
						}
						else
						{
							if (piece == "sights")
							{
								for (int m = 0; m < this.main.sightsmaterial.Length; m++)
								{
									this.main.sightsmaterial[m].GetComponent<Renderer>().material.color = col;
								}
							}
							else
							{
								if (piece == "bottomrail")
								{
									for (int n = 0; n < this.main.bottomrailmaterial.Length; n++)
									{
										this.main.bottomrailmaterial[n].GetComponent<Renderer>().material.color = col;
									}
								}
								else
								{
									if (piece == "toprail")
									{
										for (int i = 0; i < this.main.toprailmaterial.Length; i++)
										{
											this.main.toprailmaterial[i].GetComponent<Renderer>().material.color = col;
										}
									}
									else
									{
										if (piece == "siderail")
										{
											for (int i = 0; i < this.main.siderailmaterial.Length; i++)
											{
												this.main.siderailmaterial[i].GetComponent<Renderer>().material.color = col;
											}
										}
										else
										{
											// Last branch of the chain; a name matching none of
											// the branches falls through without any change or
											// error.
											if (piece == "buttstock")
											{
												for (int i = 0; i < this.main.buttstockmaterial.Length; i++)
												{
													this.main.buttstockmaterial[i].GetComponent<Renderer>().material.color = col;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Same tinting as changecolors, but the part comes from comparing this.piece with the
	/// inherited part fields (body, handguard and the rest). The else-if chain stops at the first
	/// match, and if this.piece matches none of them nothing is tinted.
	/// </summary>
	public override void changecolor(Color col)
	{
		// Body tint again follows bodypart; with bodypart 1 only bodymaterial 2 changes and
		// elements 0, 1 and 3 keep their colors.
		if (this.piece == this.body)
		{
			if (this.bodypart == 0)
			{
				this.main.bodymaterial[0].GetComponent<Renderer>().material.color = col;
				this.main.bodymaterial[1].GetComponent<Renderer>().material.color = col;
				this.main.bodymaterial[3].GetComponent<Renderer>().material.color = col;
			}
			else
			{
				this.main.bodymaterial[2].GetComponent<Renderer>().material.color = col;
			}
		}
		else
		{
			if (this.piece == this.handguard)
			{
				for (int i = 0; i < this.main.handguardmaterial.Length; i++)
				{
					this.main.handguardmaterial[i].GetComponent<Renderer>().material.color = col;
				}
			}
			else
			{
				if (this.piece == this.magazine)
				{
					for (int j = 0; j < this.main.magazinematerial.Length; j++)
					{
						this.main.magazinematerial[j].GetComponent<Renderer>().material.color = col;
					}
				}
				else
				{
					if (this.piece == this.barrel)
					{
						for (int k = 0; k < this.main.barrelmaterial.Length; k++)
						{
							this.main.barrelmaterial[k].GetComponent<Renderer>().material.color = col;
						}
					}
					else
					{
						if (this.piece == this.muzzle)
						{
							for (int l = 0; l < this.main.muzzlematerial.Length; l++)
							{
								this.main.muzzlematerial[l].GetComponent<Renderer>().material.color = col;
							}
						}
						else
						{
							if (this.piece == this.sights)
							{
								for (int m = 0; m < this.main.sightsmaterial.Length; m++)
								{
									this.main.sightsmaterial[m].GetComponent<Renderer>().material.color = col;
								}
							}
							else
							{
								if (this.piece == this.bottomrail)
								{
									for (int n = 0; n < this.main.bottomrailmaterial.Length; n++)
									{
										this.main.bottomrailmaterial[n].GetComponent<Renderer>().material.color = col;
									}
								}
								else
								{
									if (this.piece == this.toprail)
									{
										for (int i = 0; i < this.main.toprailmaterial.Length; i++)
										{
											this.main.toprailmaterial[i].GetComponent<Renderer>().material.color = col;
										}
									}
									else
									{
										if (this.piece == this.siderail)
										{
											for (int i = 0; i < this.main.siderailmaterial.Length; i++)
											{
												this.main.siderailmaterial[i].GetComponent<Renderer>().material.color = col;
											}
										}
										else
										{
											if (this.piece == this.buttstock)
											{
												for (int i = 0; i < this.main.buttstockmaterial.Length; i++)
												{
													this.main.buttstockmaterial[i].GetComponent<Renderer>().material.color = col;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Reverse of seperate: every holder tweens back to local (0, 0, 0), panelseperator to (0, 0),
	/// mainwheel to local y 0, and wheelarea is re-enabled. It shares seperateprocess with seperate
	/// and only acts while seperated is true; like seperate it must be started as a coroutine.
	/// </summary>
	public override IEnumerator unseperate()
	{
		// Dropped while either animation is still running; the caller must ask again after the 0.6
		// s wait has ended.
		if (this.seperateprocess)
		{
			yield break;
		}
		else
		{
			// Nothing to reassemble if the parts are not spread apart.
			if (!this.seperated)
			{
				yield break;
			}
			else
			{
				// seperated flips to false before the motion, but seperateprocess keeps seperate
				// from starting until this wait ends.
				this.seperated = false;
				this.seperateprocess = true;
				this.panelseperator.DOAnchorPos(new Vector2(0f, 0f), 0.5f, false);
				this.mainwheel.transform.DOLocalMoveY(0f, 0.5f, false);
				// wheelarea comes back on at the start of reassembly, while the holders are still
				// moving.
				this.wheelarea.enabled = true;
				// Every holder's target is its local origin, whatever position it was moved to
				// before.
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
				iTween.MoveTo(this.toprailsep, iTween.Hash(new object[]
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
				// The sound waits until the 0.6 s have passed, so pinchin plays as the parts
				// finish closing rather than when they start.
				yield return new WaitForSeconds(0.6f);
				base.GetComponent<AudioSource>().PlayOneShot(this.pinchin);
				// Clearing the flag last lets the next seperate or unseperate call through.
				this.seperateprocess = false;
				yield break;
			}
		}
	}

	/// <summary>
	/// Shows variant val of the current part: that part's renderers are all disabled and the chosen
	/// one enabled, with an equip sound per part. The part checks are separate ifs, not an else-if
	/// chain. Handguard and barrel choices also move visible dependent attachments onto the copies
	/// made for the new host, while sights, rails and muzzle pick their copy from the handguard or
	/// barrel visible now. A val with no branch leaves the part with nothing shown; for the body it
	/// is stored in bodypart.
	/// </summary>
	public override void changingpart(int val)
	{
		// The crosshair is hidden up front whatever the part; only the sights branch turns it back
		// on, for sight variants 1 to 3.
		this.crosshairobj.SetActive(false);
		// The body has no variants to toggle; val only selects the body group for later color and
		// texture calls.
		if (this.piece == this.body)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.equip5);
			// Stored as given, with nothing changed on screen here.
			this.bodypart = val;
		}
		// Handguard variants 0 to 3 sit in handguardmaterial. Sights variant 0, side rail, top
		// rail and bottom rail each have a separate copy per handguard shape, so after the swap
		// each block below turns a visible copy built for another handguard into the copy for this
		// one. When none of those copies is visible nothing is enabled, so a removed rail stays
		// removed.
		if (this.piece == this.handguard)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.equip5);
			// All handguard renderers go off first, so exactly one is on afterwards for val 0 to 3
			// and none for any other value, in which case no remapping runs either.
			for (int i = 0; i < this.main.handguardmaterial.Length; i++)
			{
				this.main.handguardmaterial[i].GetComponent<Renderer>().enabled = false;
			}
			// Handguard 0 owns sights copy 0, side rail group 0-2, top rail group 0-2 and bottom
			// rail block 0-13.
			if (val == 0)
			{
				this.main.handguardmaterial[0].GetComponent<Renderer>().enabled = true;
				// Sights variant 0 exists as four copies, index 0, 6, 7 and 8 for handguards 0 to
				// 3; if another copy is showing it is swapped for index 0. Sight variants 1 to 5
				// have a single copy each and are not touched by a handguard change.
				if (this.main.sightsmaterial[6].GetComponent<Renderer>().enabled || this.main.sightsmaterial[7].GetComponent<Renderer>().enabled || this.main.sightsmaterial[8].GetComponent<Renderer>().enabled)
				{
					this.main.sightsmaterial[0].GetComponent<Renderer>().enabled = true;
					this.main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
					this.main.sightsmaterial[7].GetComponent<Renderer>().enabled = false;
					this.main.sightsmaterial[8].GetComponent<Renderer>().enabled = false;
				}
				// siderailmaterial holds three rail choices in three groups: 0-2 for handguards 0
				// and 1, 3-5 for handguard 2, 6-8 for handguard 3. Choice 0 found at index 3 or 6
				// moves to 0; the next two blocks do the same for choices 1 and 2.
				if (this.main.siderailmaterial[3].GetComponent<Renderer>().enabled || this.main.siderailmaterial[6].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
					this.main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					this.main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
				}
				if (this.main.siderailmaterial[4].GetComponent<Renderer>().enabled || this.main.siderailmaterial[7].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
					this.main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
					this.main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
				}
				if (this.main.siderailmaterial[5].GetComponent<Renderer>().enabled || this.main.siderailmaterial[8].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
					this.main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
					this.main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
				}
				// toprailmaterial uses the same three-by-three layout but pairs the handguards
				// differently: 0-2 for handguards 0 and 2, 3-5 for handguard 1, 6-8 for handguard
				// 3.
				if (this.main.toprailmaterial[3].GetComponent<Renderer>().enabled || this.main.toprailmaterial[6].GetComponent<Renderer>().enabled)
				{
					this.main.toprailmaterial[0].GetComponent<Renderer>().enabled = true;
					this.main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					this.main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
				}
				if (this.main.toprailmaterial[4].GetComponent<Renderer>().enabled || this.main.toprailmaterial[7].GetComponent<Renderer>().enabled)
				{
					this.main.toprailmaterial[1].GetComponent<Renderer>().enabled = true;
					this.main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					this.main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
				}
				if (this.main.toprailmaterial[5].GetComponent<Renderer>().enabled || this.main.toprailmaterial[8].GetComponent<Renderer>().enabled)
				{
					this.main.toprailmaterial[2].GetComponent<Renderer>().enabled = true;
					this.main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					this.main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
				}
				// bottomrailmaterial has 42 entries in three blocks of 14: 0-13 for handguards 0
				// and 1, 14-27 for handguard 2, 28-41 for handguard 3. Each choice keeps the same
				// offset in every block, so offset 0 found at 14 or 28 becomes 0 here.
				if (this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[28].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = false;
				}
				if (this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[29].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = false;
				}
				// Offsets 2-4 form one choice (bottom rail val 5) made of three renderers; only
				// its first entry, 16 or 30, is tested, and the whole group of three is moved.
				if (this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[30].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = false;
				}
				// Offsets 5-8 are the four-renderer choice (bottom rail val 6), tested by its
				// first entry, 19 or 33.
				if (this.main.bottomrailmaterial[19].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[33].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = false;
				}
				// Offsets 9-10 are the two-renderer choice (val 7); offsets 11, 12 and 13 in the
				// blocks after it are the single-renderer choices for vals 3, 4 and 2.
				if (this.main.bottomrailmaterial[23].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[37].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = false;
				}
				if (this.main.bottomrailmaterial[25].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[39].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = false;
				}
				if (this.main.bottomrailmaterial[26].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[40].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = false;
				}
				if (this.main.bottomrailmaterial[27].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[41].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
					this.main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = false;
				}
			}
			else
			{
				// Handguard 1 shares the side rail and bottom rail copies of handguard 0, so those
				// blocks repeat the val 0 moves; only sights (to index 6) and top rail (to group
				// 3-5) differ.
				if (val == 1)
				{
					this.main.handguardmaterial[1].GetComponent<Renderer>().enabled = true;
					// Copies 0, 7 and 8 of sights variant 0 are replaced by copy 6.
					if (this.main.sightsmaterial[0].GetComponent<Renderer>().enabled || this.main.sightsmaterial[7].GetComponent<Renderer>().enabled || this.main.sightsmaterial[8].GetComponent<Renderer>().enabled)
					{
						this.main.sightsmaterial[6].GetComponent<Renderer>().enabled = true;
						this.main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
						this.main.sightsmaterial[7].GetComponent<Renderer>().enabled = false;
						this.main.sightsmaterial[8].GetComponent<Renderer>().enabled = false;
					}
					if (this.main.siderailmaterial[3].GetComponent<Renderer>().enabled || this.main.siderailmaterial[6].GetComponent<Renderer>().enabled)
					{
						this.main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
						this.main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
						this.main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
					}
					if (this.main.siderailmaterial[4].GetComponent<Renderer>().enabled || this.main.siderailmaterial[7].GetComponent<Renderer>().enabled)
					{
						this.main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
						this.main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
						this.main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
					}
					if (this.main.siderailmaterial[5].GetComponent<Renderer>().enabled || this.main.siderailmaterial[8].GetComponent<Renderer>().enabled)
					{
						this.main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
						this.main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
						this.main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					}
					// Top rail copies in group 0-2 or 6-8 move to group 3-5; for example choice 1
					// at index 1 or 7 becomes index 4.
					if (this.main.toprailmaterial[0].GetComponent<Renderer>().enabled || this.main.toprailmaterial[6].GetComponent<Renderer>().enabled)
					{
						this.main.toprailmaterial[3].GetComponent<Renderer>().enabled = true;
						this.main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
						this.main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
					}
					if (this.main.toprailmaterial[1].GetComponent<Renderer>().enabled || this.main.toprailmaterial[7].GetComponent<Renderer>().enabled)
					{
						this.main.toprailmaterial[4].GetComponent<Renderer>().enabled = true;
						this.main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
						this.main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
					}
					if (this.main.toprailmaterial[2].GetComponent<Renderer>().enabled || this.main.toprailmaterial[8].GetComponent<Renderer>().enabled)
					{
						this.main.toprailmaterial[5].GetComponent<Renderer>().enabled = true;
						this.main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
						this.main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
					}
					// Bottom rail targets block 0-13, the same as for handguard 0.
					if (this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[28].GetComponent<Renderer>().enabled)
					{
						this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
						this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = false;
					}
					if (this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[29].GetComponent<Renderer>().enabled)
					{
						this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
						this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = false;
					}
					if (this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[30].GetComponent<Renderer>().enabled)
					{
						this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
						this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
						this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
						this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = false;
					}
					if (this.main.bottomrailmaterial[19].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[33].GetComponent<Renderer>().enabled)
					{
						this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
						this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
						this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
						this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
						this.main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = false;
					}
					if (this.main.bottomrailmaterial[23].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[37].GetComponent<Renderer>().enabled)
					{
						this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
						this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
						this.main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = false;
					}
					if (this.main.bottomrailmaterial[25].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[39].GetComponent<Renderer>().enabled)
					{
						this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
						this.main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = false;
					}
					if (this.main.bottomrailmaterial[26].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[40].GetComponent<Renderer>().enabled)
					{
						this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
						this.main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = false;
					}
					if (this.main.bottomrailmaterial[27].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[41].GetComponent<Renderer>().enabled)
					{
						this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
						this.main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
						this.main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = false;
					}
				}
				else
				{
					// Handguard 2 owns sights copy 7, side rail group 3-5, top rail group 0-2
					// (shared with handguard 0) and bottom rail block 14-27.
					if (val == 2)
					{
						this.main.handguardmaterial[2].GetComponent<Renderer>().enabled = true;
						if (this.main.sightsmaterial[0].GetComponent<Renderer>().enabled || this.main.sightsmaterial[6].GetComponent<Renderer>().enabled || this.main.sightsmaterial[8].GetComponent<Renderer>().enabled)
						{
							this.main.sightsmaterial[7].GetComponent<Renderer>().enabled = true;
							this.main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
							this.main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
							this.main.sightsmaterial[8].GetComponent<Renderer>().enabled = false;
						}
						// Side rail choices from group 0-2 or 6-8 move to 3-5; for example choice
						// 2 at index 2 or 8 becomes 5.
						if (this.main.siderailmaterial[0].GetComponent<Renderer>().enabled || this.main.siderailmaterial[6].GetComponent<Renderer>().enabled)
						{
							this.main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
							this.main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
							this.main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
						}
						if (this.main.siderailmaterial[1].GetComponent<Renderer>().enabled || this.main.siderailmaterial[7].GetComponent<Renderer>().enabled)
						{
							this.main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
							this.main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
							this.main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
						}
						if (this.main.siderailmaterial[2].GetComponent<Renderer>().enabled || this.main.siderailmaterial[8].GetComponent<Renderer>().enabled)
						{
							this.main.siderailmaterial[5].GetComponent<Renderer>().enabled = true;
							this.main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
							this.main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
						}
						// The top rail returns to group 0-2 because handguard 2 shares it with
						// handguard 0.
						if (this.main.toprailmaterial[3].GetComponent<Renderer>().enabled || this.main.toprailmaterial[6].GetComponent<Renderer>().enabled)
						{
							this.main.toprailmaterial[0].GetComponent<Renderer>().enabled = true;
							this.main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
							this.main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
						}
						if (this.main.toprailmaterial[4].GetComponent<Renderer>().enabled || this.main.toprailmaterial[7].GetComponent<Renderer>().enabled)
						{
							this.main.toprailmaterial[1].GetComponent<Renderer>().enabled = true;
							this.main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
							this.main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
						}
						if (this.main.toprailmaterial[5].GetComponent<Renderer>().enabled || this.main.toprailmaterial[8].GetComponent<Renderer>().enabled)
						{
							this.main.toprailmaterial[2].GetComponent<Renderer>().enabled = true;
							this.main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
							this.main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
						}
						// Bottom rail choices move into block 14-27 by adding 14 to the offset:
						// offset 0 at index 0 or 28 becomes 14, and the three-part group at 2-4 or
						// 30-32 becomes 16-18.
						if (this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[28].GetComponent<Renderer>().enabled)
						{
							this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
							this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = false;
						}
						if (this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[29].GetComponent<Renderer>().enabled)
						{
							this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = true;
							this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = false;
						}
						if (this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[30].GetComponent<Renderer>().enabled)
						{
							this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
							this.main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
							this.main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = true;
							this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = false;
						}
						if (this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[33].GetComponent<Renderer>().enabled)
						{
							this.main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = true;
							this.main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = true;
							this.main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = true;
							this.main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = true;
							this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = false;
						}
						if (this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[37].GetComponent<Renderer>().enabled)
						{
							this.main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = true;
							this.main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = true;
							this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = false;
						}
						if (this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[39].GetComponent<Renderer>().enabled)
						{
							this.main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = true;
							this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = false;
						}
						if (this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[40].GetComponent<Renderer>().enabled)
						{
							this.main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = true;
							this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = false;
						}
						if (this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[41].GetComponent<Renderer>().enabled)
						{
							this.main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = true;
							this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
							this.main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = false;
						}
					}
					else
					{
						// Handguard 3 has a copy of everything to itself: sights copy 8, side and
						// top rail groups 6-8 and bottom rail block 28-41.
						if (val == 3)
						{
							this.main.handguardmaterial[3].GetComponent<Renderer>().enabled = true;
							if (this.main.sightsmaterial[0].GetComponent<Renderer>().enabled || this.main.sightsmaterial[6].GetComponent<Renderer>().enabled || this.main.sightsmaterial[7].GetComponent<Renderer>().enabled)
							{
								this.main.sightsmaterial[8].GetComponent<Renderer>().enabled = true;
								this.main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
								this.main.sightsmaterial[7].GetComponent<Renderer>().enabled = false;
								this.main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
							}
							// Side rail choice 0 at index 0 or 3 becomes 6; choices 1 and 2 follow
							// the same pattern into 7 and 8.
							if (this.main.siderailmaterial[3].GetComponent<Renderer>().enabled || this.main.siderailmaterial[0].GetComponent<Renderer>().enabled)
							{
								this.main.siderailmaterial[6].GetComponent<Renderer>().enabled = true;
								this.main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
								this.main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
							}
							if (this.main.siderailmaterial[4].GetComponent<Renderer>().enabled || this.main.siderailmaterial[1].GetComponent<Renderer>().enabled)
							{
								this.main.siderailmaterial[7].GetComponent<Renderer>().enabled = true;
								this.main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
								this.main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
							}
							if (this.main.siderailmaterial[5].GetComponent<Renderer>().enabled || this.main.siderailmaterial[2].GetComponent<Renderer>().enabled)
							{
								this.main.siderailmaterial[8].GetComponent<Renderer>().enabled = true;
								this.main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
								this.main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
							}
							if (this.main.toprailmaterial[3].GetComponent<Renderer>().enabled || this.main.toprailmaterial[0].GetComponent<Renderer>().enabled)
							{
								this.main.toprailmaterial[6].GetComponent<Renderer>().enabled = true;
								this.main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
								this.main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
							}
							if (this.main.toprailmaterial[4].GetComponent<Renderer>().enabled || this.main.toprailmaterial[1].GetComponent<Renderer>().enabled)
							{
								this.main.toprailmaterial[7].GetComponent<Renderer>().enabled = true;
								this.main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
								this.main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
							}
							if (this.main.toprailmaterial[5].GetComponent<Renderer>().enabled || this.main.toprailmaterial[2].GetComponent<Renderer>().enabled)
							{
								this.main.toprailmaterial[8].GetComponent<Renderer>().enabled = true;
								this.main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
								this.main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
							}
							// Bottom rail choices move into block 28-41; for example offsets 9-10,
							// found at 9-10 or 23-24, become 37-38.
							if (this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled)
							{
								this.main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = true;
								this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
							}
							if (this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled)
							{
								this.main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = true;
								this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
							}
							if (this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled)
							{
								this.main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = true;
								this.main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = true;
								this.main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = true;
								this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
							}
							if (this.main.bottomrailmaterial[19].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled)
							{
								this.main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = true;
								this.main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = true;
								this.main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = true;
								this.main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = true;
								this.main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
							}
							if (this.main.bottomrailmaterial[23].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled)
							{
								this.main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = true;
								this.main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = true;
								this.main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
							}
							if (this.main.bottomrailmaterial[25].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled)
							{
								this.main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = true;
								this.main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
							}
							if (this.main.bottomrailmaterial[26].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled)
							{
								this.main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = true;
								this.main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
							}
							if (this.main.bottomrailmaterial[27].GetComponent<Renderer>().enabled || this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled)
							{
								this.main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = true;
								this.main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
								this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
							}
						}
					}
				}
			}
		}
		// The magazine has four standalone variants with no dependants; val 0 to 3 shows one of
		// them and any other value shows none.
		if (this.piece == this.magazine)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.equip1);
			for (int j = 0; j < this.main.magazinematerial.Length; j++)
			{
				this.main.magazinematerial[j].GetComponent<Renderer>().enabled = false;
			}
			if (val == 0)
			{
				this.main.magazinematerial[0].GetComponent<Renderer>().enabled = true;
			}
			else
			{
				if (val == 1)
				{
					this.main.magazinematerial[1].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					if (val == 2)
					{
						this.main.magazinematerial[2].GetComponent<Renderer>().enabled = true;
					}
					else
					{
						if (val == 3)
						{
							this.main.magazinematerial[3].GetComponent<Renderer>().enabled = true;
						}
					}
				}
			}
		}
		// Barrel variants 0 to 2. The muzzle has two choices, each with a copy per barrel, so
		// muzzle index = choice * 3 + barrel; after the swap a visible muzzle is moved to the copy
		// for the new barrel.
		if (this.piece == this.barrel)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.equip4);
			// All barrels are hidden before one is shown; a val above 2 leaves none visible and
			// skips the muzzle remap.
			for (int k = 0; k < this.main.barrelmaterial.Length; k++)
			{
				this.main.barrelmaterial[k].GetComponent<Renderer>().enabled = false;
			}
			if (val == 0)
			{
				this.main.barrelmaterial[0].GetComponent<Renderer>().enabled = true;
				// Muzzle choice 0 sitting on barrel 1 or 2 (index 1 or 2) becomes index 0; choice
				// 1 (index 4 or 5) becomes 3.
				if (this.main.muzzlematerial[1].GetComponent<Renderer>().enabled || this.main.muzzlematerial[2].GetComponent<Renderer>().enabled)
				{
					this.main.muzzlematerial[0].GetComponent<Renderer>().enabled = true;
					this.main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
					this.main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
				}
				if (this.main.muzzlematerial[4].GetComponent<Renderer>().enabled || this.main.muzzlematerial[5].GetComponent<Renderer>().enabled)
				{
					this.main.muzzlematerial[3].GetComponent<Renderer>().enabled = true;
					this.main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
					this.main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
				}
			}
			else
			{
				// Barrel 1: muzzle index 0 or 2 becomes 1, and 3 or 5 becomes 4.
				if (val == 1)
				{
					this.main.barrelmaterial[1].GetComponent<Renderer>().enabled = true;
					if (this.main.muzzlematerial[0].GetComponent<Renderer>().enabled || this.main.muzzlematerial[2].GetComponent<Renderer>().enabled)
					{
						this.main.muzzlematerial[1].GetComponent<Renderer>().enabled = true;
						this.main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
						this.main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
					}
					if (this.main.muzzlematerial[3].GetComponent<Renderer>().enabled || this.main.muzzlematerial[5].GetComponent<Renderer>().enabled)
					{
						this.main.muzzlematerial[4].GetComponent<Renderer>().enabled = true;
						this.main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
						this.main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
					}
				}
				else
				{
					// Barrel 2: muzzle index 0 or 1 becomes 2, and 3 or 4 becomes 5. With no
					// muzzle visible, none is shown.
					if (val == 2)
					{
						this.main.barrelmaterial[2].GetComponent<Renderer>().enabled = true;
						if (this.main.muzzlematerial[1].GetComponent<Renderer>().enabled || this.main.muzzlematerial[0].GetComponent<Renderer>().enabled)
						{
							this.main.muzzlematerial[2].GetComponent<Renderer>().enabled = true;
							this.main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
							this.main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
						}
						if (this.main.muzzlematerial[4].GetComponent<Renderer>().enabled || this.main.muzzlematerial[3].GetComponent<Renderer>().enabled)
						{
							this.main.muzzlematerial[5].GetComponent<Renderer>().enabled = true;
							this.main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
							this.main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
						}
					}
				}
			}
		}
		// Muzzle choice val is shown on the copy for the barrel visible now; for example val 1
		// with barrel 2 enables index 5. Any val other than 0 or 1, or no visible barrel, leaves
		// every muzzle hidden.
		if (this.piece == this.muzzle)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.equip3);
			for (int l = 0; l < this.main.muzzlematerial.Length; l++)
			{
				this.main.muzzlematerial[l].GetComponent<Renderer>().enabled = false;
			}
			if (val == 0)
			{
				if (this.main.barrelmaterial[0].GetComponent<Renderer>().enabled)
				{
					this.main.muzzlematerial[0].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.barrelmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.muzzlematerial[1].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.barrelmaterial[2].GetComponent<Renderer>().enabled)
				{
					this.main.muzzlematerial[2].GetComponent<Renderer>().enabled = true;
				}
			}
			if (val == 1)
			{
				if (this.main.barrelmaterial[0].GetComponent<Renderer>().enabled)
				{
					this.main.muzzlematerial[3].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.barrelmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.muzzlematerial[4].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.barrelmaterial[2].GetComponent<Renderer>().enabled)
				{
					this.main.muzzlematerial[5].GetComponent<Renderer>().enabled = true;
				}
			}
		}
		// Sights 1 to 5 are single renderers, while sights 0 has a copy per handguard. The
		// crosshair object is enabled for sights 1, 2 and 3 and disabled for 0, 4 and 5.
		if (this.piece == this.sights)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.equip1);
			for (int m = 0; m < this.main.sightsmaterial.Length; m++)
			{
				this.main.sightsmaterial[m].GetComponent<Renderer>().enabled = false;
			}
			// Handguard 0, 1, 2, 3 maps to sights index 0, 6, 7, 8; each test is independent, so
			// several visible handguards would enable several copies.
			if (val == 0)
			{
				if (this.main.handguardmaterial[0].GetComponent<Renderer>().enabled)
				{
					this.main.sightsmaterial[0].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.sightsmaterial[6].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					this.main.sightsmaterial[7].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
				{
					this.main.sightsmaterial[8].GetComponent<Renderer>().enabled = true;
				}
				this.crosshairobj.SetActive(false);
			}
			else
			{
				// Sights 1 to 3 ignore the handguard and turn the crosshair on.
				if (val == 1)
				{
					this.main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
					this.crosshairobj.SetActive(true);
				}
				else
				{
					if (val == 2)
					{
						this.main.sightsmaterial[2].GetComponent<Renderer>().enabled = true;
						this.crosshairobj.SetActive(true);
					}
					else
					{
						if (val == 3)
						{
							this.main.sightsmaterial[3].GetComponent<Renderer>().enabled = true;
							this.crosshairobj.SetActive(true);
						}
						else
						{
							// Sights 4 and 5 keep the crosshair off, as sights 0 does.
							if (val == 4)
							{
								this.main.sightsmaterial[4].GetComponent<Renderer>().enabled = true;
								this.crosshairobj.SetActive(false);
							}
							else
							{
								if (val == 5)
								{
									this.main.sightsmaterial[5].GetComponent<Renderer>().enabled = true;
									this.crosshairobj.SetActive(false);
								}
							}
						}
					}
				}
			}
		}
		// Bottom rail choice val is shown in the block for the visible handguard: 0-13 for
		// handguard 0 or 1, 14-27 for 2, 28-41 for 3, at the offsets below. Only vals 0 to 7 have
		// a branch; any other value leaves the rail hidden.
		if (this.piece == this.bottomrail)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.equip2);
			for (int n = 0; n < this.main.bottomrailmaterial.Length; n++)
			{
				this.main.bottomrailmaterial[n].GetComponent<Renderer>().enabled = false;
			}
			// val 0 uses offset 0; with handguard 2 that is index 14.
			if (val == 0)
			{
				if (this.main.handguardmaterial[0].GetComponent<Renderer>().enabled || this.main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = true;
				}
			}
			// val 1 uses offset 1, e.g. index 29 on handguard 3.
			if (val == 1)
			{
				if (this.main.handguardmaterial[0].GetComponent<Renderer>().enabled || this.main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = true;
				}
			}
			// val 2 uses offset 13, the last of each block, so offset order does not follow val
			// order.
			if (val == 2)
			{
				if (this.main.handguardmaterial[0].GetComponent<Renderer>().enabled || this.main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = true;
				}
			}
			// val 3 uses offset 11 and val 4 below uses offset 12.
			if (val == 3)
			{
				if (this.main.handguardmaterial[0].GetComponent<Renderer>().enabled || this.main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = true;
				}
			}
			if (val == 4)
			{
				if (this.main.handguardmaterial[0].GetComponent<Renderer>().enabled || this.main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = true;
				}
			}
			// val 5 enables three renderers, offsets 2-4, e.g. 16, 17 and 18 on handguard 2.
			if (val == 5)
			{
				if (this.main.handguardmaterial[0].GetComponent<Renderer>().enabled || this.main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = true;
				}
			}
			// val 6 enables four renderers, offsets 5-8.
			if (val == 6)
			{
				if (this.main.handguardmaterial[0].GetComponent<Renderer>().enabled || this.main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = true;
				}
			}
			// val 7 enables two renderers, offsets 9-10, e.g. 37 and 38 on handguard 3.
			if (val == 7)
			{
				if (this.main.handguardmaterial[0].GetComponent<Renderer>().enabled || this.main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = true;
					this.main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = true;
				}
			}
		}
		// Side rail choices 0 to 2 land at val, val + 3 or val + 6 for handguards 0 or 1, 2 and 3;
		// for example val 1 on handguard 3 is index 7. Other vals leave the rail hidden.
		if (this.piece == this.siderail)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.equip1);
			for (int i = 0; i < this.main.siderailmaterial.Length; i++)
			{
				this.main.siderailmaterial[i].GetComponent<Renderer>().enabled = false;
			}
			if (val == 0)
			{
				if (this.main.handguardmaterial[0].GetComponent<Renderer>().enabled || this.main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[6].GetComponent<Renderer>().enabled = true;
				}
			}
			if (val == 1)
			{
				if (this.main.handguardmaterial[0].GetComponent<Renderer>().enabled || this.main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[7].GetComponent<Renderer>().enabled = true;
				}
			}
			if (val == 2)
			{
				if (this.main.handguardmaterial[0].GetComponent<Renderer>().enabled || this.main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[5].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[8].GetComponent<Renderer>().enabled = true;
				}
			}
		}
		// The top rail follows the same +0/+3/+6 scheme but groups differently; for example val 2
		// on handguard 1 is index 5.
		if (this.piece == this.toprail)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.equip1);
			for (int i = 0; i < this.main.toprailmaterial.Length; i++)
			{
				this.main.toprailmaterial[i].GetComponent<Renderer>().enabled = false;
			}
			if (val == 0)
			{
				// Handguards 0 and 2 share group 0-2 here, unlike the side rail, where handguards
				// 0 and 1 share it.
				if (this.main.handguardmaterial[0].GetComponent<Renderer>().enabled || this.main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					this.main.toprailmaterial[0].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.toprailmaterial[3].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
				{
					this.main.toprailmaterial[6].GetComponent<Renderer>().enabled = true;
				}
			}
			if (val == 1)
			{
				if (this.main.handguardmaterial[0].GetComponent<Renderer>().enabled || this.main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					this.main.toprailmaterial[1].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.toprailmaterial[4].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
				{
					this.main.toprailmaterial[7].GetComponent<Renderer>().enabled = true;
				}
			}
			if (val == 2)
			{
				if (this.main.handguardmaterial[0].GetComponent<Renderer>().enabled || this.main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					this.main.toprailmaterial[2].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.toprailmaterial[5].GetComponent<Renderer>().enabled = true;
				}
				if (this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
				{
					this.main.toprailmaterial[8].GetComponent<Renderer>().enabled = true;
				}
			}
		}
		// The buttstock has four standalone variants; val 0 to 3 shows one and any other val hides
		// them all.
		if (this.piece == this.buttstock)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.equip3);
			for (int i = 0; i < this.main.buttstockmaterial.Length; i++)
			{
				this.main.buttstockmaterial[i].GetComponent<Renderer>().enabled = false;
			}
			if (val == 0)
			{
				this.main.buttstockmaterial[0].GetComponent<Renderer>().enabled = true;
			}
			else
			{
				if (val == 1)
				{
					this.main.buttstockmaterial[1].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					if (val == 2)
					{
						this.main.buttstockmaterial[2].GetComponent<Renderer>().enabled = true;
					}
					else
					{
						if (val == 3)
						{
							this.main.buttstockmaterial[3].GetComponent<Renderer>().enabled = true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Hides every renderer of the current part when it is the bottom rail, side rail, top rail,
	/// buttstock or muzzle; for body, handguard, magazine, barrel and sights nothing is hidden.
	/// Adding a part back goes through changingpart, which picks the copy for the current host.
	/// </summary>
	public override void removingpart()
	{
		// The sound plays before the part check, so it is heard whatever the piece, even when
		// nothing is hidden.
		base.GetComponent<AudioSource>().PlayOneShot(this.remove);
		if (this.piece == this.bottomrail)
		{
			for (int i = 0; i < this.main.bottomrailmaterial.Length; i++)
			{
				this.main.bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
			}
		}
		else
		{
			if (this.piece == this.siderail)
			{
				for (int j = 0; j < this.main.siderailmaterial.Length; j++)
				{
					this.main.siderailmaterial[j].GetComponent<Renderer>().enabled = false;
				}
			}
			else
			{
				if (this.piece == this.toprail)
				{
					for (int k = 0; k < this.main.toprailmaterial.Length; k++)
					{
						this.main.toprailmaterial[k].GetComponent<Renderer>().enabled = false;
					}
				}
				else
				{
					if (this.piece == this.buttstock)
					{
						for (int l = 0; l < this.main.buttstockmaterial.Length; l++)
						{
							this.main.buttstockmaterial[l].GetComponent<Renderer>().enabled = false;
						}
					}
					else
					{
						// Removing the muzzle hides all six copies; a later barrel change keeps it
						// hidden because the barrel remap only moves a muzzle that is visible.
						if (this.piece == this.muzzle)
						{
							for (int m = 0; m < this.main.muzzlematerial.Length; m++)
							{
								this.main.muzzlematerial[m].GetComponent<Renderer>().enabled = false;
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Applies texture index i of main's texture arrays to every renderer of the current part,
	/// hidden variants included, so later variant swaps keep the chosen look, and records i in that
	/// part's save field for gunsave. i must be a valid index in every array the part uses; a piece
	/// matching no branch changes nothing.
	/// </summary>
	public override void guntexture(int i)
	{
		// Body textures follow bodypart as the colors do: group 0, 1, 3 stores i in bodysave,
		// bodymaterial 2 stores it in gripsave.
		if (this.piece == this.body)
		{
			if (this.bodypart == 0)
			{
				this.main.bodymaterial[0].GetComponent<Renderer>().material.mainTexture = this.main.aac1textures[i];
				this.main.bodymaterial[1].GetComponent<Renderer>().material.mainTexture = this.main.aac1textures[i];
				this.main.bodymaterial[3].GetComponent<Renderer>().material.mainTexture = this.main.aac1textures[i];
				this.main.bodysave = i;
			}
			else
			{
				this.main.bodymaterial[2].GetComponent<Renderer>().material.mainTexture = this.main.aac1textures[i];
				this.main.gripsave = i;
			}
		}
		else
		{
			// Handguard variant 0 takes aac1textures while variants 1 to 3 take aac2textures, all
			// at the same index.
			if (this.piece == this.handguard)
			{
				this.main.handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = this.main.aac1textures[i];
				this.main.handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = this.main.aac2textures[i];
				this.main.handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = this.main.aac2textures[i];
				this.main.handguardmaterial[3].GetComponent<Renderer>().material.mainTexture = this.main.aac2textures[i];
				this.main.handguardsave = i;
			}
			else
			{
				// Magazine variant 0 uses aac1textures, the other three magazinetextures.
				if (this.piece == this.magazine)
				{
					this.main.magazinematerial[0].GetComponent<Renderer>().material.mainTexture = this.main.aac1textures[i];
					this.main.magazinematerial[1].GetComponent<Renderer>().material.mainTexture = this.main.magazinetextures[i];
					this.main.magazinematerial[2].GetComponent<Renderer>().material.mainTexture = this.main.magazinetextures[i];
					this.main.magazinematerial[3].GetComponent<Renderer>().material.mainTexture = this.main.magazinetextures[i];
					this.main.magazinesave = i;
				}
				else
				{
					// All three barrels use aac1textures.
					if (this.piece == this.barrel)
					{
						this.main.barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = this.main.aac1textures[i];
						this.main.barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = this.main.aac1textures[i];
						this.main.barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = this.main.aac1textures[i];
						this.main.barrelsave = i;
					}
					else
					{
						// All six muzzle copies, both choices on every barrel, use aac2textures.
						if (this.piece == this.muzzle)
						{
							this.main.muzzlematerial[0].GetComponent<Renderer>().material.mainTexture = this.main.aac2textures[i];
							this.main.muzzlematerial[1].GetComponent<Renderer>().material.mainTexture = this.main.aac2textures[i];
							this.main.muzzlematerial[2].GetComponent<Renderer>().material.mainTexture = this.main.aac2textures[i];
							this.main.muzzlematerial[3].GetComponent<Renderer>().material.mainTexture = this.main.aac2textures[i];
							this.main.muzzlematerial[4].GetComponent<Renderer>().material.mainTexture = this.main.aac2textures[i];
							this.main.muzzlematerial[5].GetComponent<Renderer>().material.mainTexture = this.main.aac2textures[i];
							this.main.muzzlesave = i;
						}
						else
						{
							// Sights 0 and its handguard copies 6, 7 and 8 use aac1textures,
							// sights 1 to 4 use sightstextures and sights 5 uses thermaltextures.
							if (this.piece == this.sights)
							{
								this.main.sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = this.main.aac1textures[i];
								this.main.sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = this.main.sightstextures[i];
								this.main.sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = this.main.sightstextures[i];
								this.main.sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = this.main.sightstextures[i];
								this.main.sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = this.main.sightstextures[i];
								this.main.sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = this.main.thermaltextures[i];
								this.main.sightsmaterial[6].GetComponent<Renderer>().material.mainTexture = this.main.aac1textures[i];
								this.main.sightsmaterial[7].GetComponent<Renderer>().material.mainTexture = this.main.aac1textures[i];
								this.main.sightsmaterial[8].GetComponent<Renderer>().material.mainTexture = this.main.aac1textures[i];
								this.main.sightssave = i;
							}
							else
							{
								// Every one of the 42 bottom rail entries is set, block by block:
								// offset 0 (entries 0, 14, 28) takes handgriptextures, offset 12
								// (entries 12, 26, 40) takes aa2textures, and the rest take
								// bottomrailtextures.
								if (this.piece == this.bottomrail)
								{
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
									this.main.bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = this.main.aa2textures[i];
									this.main.bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = this.main.handgriptextures[i];
									this.main.bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[17].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[18].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[19].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[20].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[21].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[22].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[23].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[24].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[25].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[26].GetComponent<Renderer>().material.mainTexture = this.main.aa2textures[i];
									this.main.bottomrailmaterial[27].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[28].GetComponent<Renderer>().material.mainTexture = this.main.handgriptextures[i];
									this.main.bottomrailmaterial[29].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[30].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[31].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[32].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[33].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[34].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[35].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[36].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[37].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[38].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[39].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailmaterial[40].GetComponent<Renderer>().material.mainTexture = this.main.aa2textures[i];
									this.main.bottomrailmaterial[41].GetComponent<Renderer>().material.mainTexture = this.main.bottomrailtextures[i];
									this.main.bottomrailsave = i;
								}
								else
								{
									// Side and top rails use topsiderailtextures for all nine
									// entries.
									if (this.piece == this.siderail)
									{
										this.main.siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
										this.main.siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
										this.main.siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
										this.main.siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
										this.main.siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
										this.main.siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
										this.main.siderailmaterial[6].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
										this.main.siderailmaterial[7].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
										this.main.siderailmaterial[8].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
										this.main.siderailsave = i;
									}
									else
									{
										if (this.piece == this.toprail)
										{
											this.main.toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
											this.main.toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
											this.main.toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
											this.main.toprailmaterial[3].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
											this.main.toprailmaterial[4].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
											this.main.toprailmaterial[5].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
											this.main.toprailmaterial[6].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
											this.main.toprailmaterial[7].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
											this.main.toprailmaterial[8].GetComponent<Renderer>().material.mainTexture = this.main.topsiderailtextures[i];
											this.main.toprailsave = i;
										}
										else
										{
											// Buttstock variant 0 uses aac1textures, variants 1 to
											// 3 aac2textures.
											if (this.piece == this.buttstock)
											{
												this.main.buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = this.main.aac1textures[i];
												this.main.buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = this.main.aac2textures[i];
												this.main.buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = this.main.aac2textures[i];
												this.main.buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = this.main.aac2textures[i];
												this.main.buttstocksave = i;
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Writes the build to PlayerPrefs: texture indices plus style and colornumber as ints, a 0/1
	/// string per part recording which renderers are enabled, one color per part through savecolor,
	/// and gunname; register.ins.loadlevel(2) is the last call. The save fields must already hold
	/// current indices, which guntexture keeps up to date.
	/// </summary>
	public override void gunsave()
	{
		// These nine strings are emptied because the loop below appends to them.
		this.main.savingmuzzle = string.Empty;
		this.main.savingbuttstock = string.Empty;
		this.main.savinghandguard = string.Empty;
		this.main.savingmagazine = string.Empty;
		this.main.savingbottomrail = string.Empty;
		this.main.savingsights = string.Empty;
		this.main.savingsiderail = string.Empty;
		this.main.savingtoprail = string.Empty;
		this.main.savingbarrel = string.Empty;
		// One loop of i from 0 to 36 walks every part array at once; each part gets one character
		// per index below both 37 and its own length.
		for (int i = 0; i < 37; i++)
		{
			// During the first five passes the same integer keys are written with the same values,
			// so the stored ints are the save fields, style and colornumber as they stand now.
			if (i < 5)
			{
				PlayerPrefs.SetInt("muzzlematerial", this.main.muzzlesave);
				PlayerPrefs.SetInt("bodymaterial", this.main.bodysave);
				PlayerPrefs.SetInt("gripmaterial", this.main.gripsave);
				PlayerPrefs.SetInt("buttstockmaterial", this.main.buttstocksave);
				PlayerPrefs.SetInt("handguardmaterial", this.main.handguardsave);
				PlayerPrefs.SetInt("magazinematerial", this.main.magazinesave);
				PlayerPrefs.SetInt("bottomrailmaterial", this.main.bottomrailsave);
				PlayerPrefs.SetInt("sightsmaterial", this.main.sightssave);
				PlayerPrefs.SetInt("siderailmaterial", this.main.siderailsave);
				PlayerPrefs.SetInt("toprailmaterial", this.main.toprailsave);
				PlayerPrefs.SetInt("barrelmaterial", this.main.barrelsave);
				PlayerPrefs.SetInt("style", this.style);
				PlayerPrefs.SetInt("color", this.colornumber);
			}
			// Appends 1 for an enabled body renderer and 0 otherwise; savenumber is a scratch
			// field on main holding the digit, and string concatenation turns it into the
			// character.
			if (i < this.main.bodymaterial.Length)
			{
				if (this.main.bodymaterial[i].GetComponent<Renderer>().enabled)
				{
					this.main.savenumber = 1;
					this.main.savingbody = string.Empty + this.main.savingbody + this.main.savenumber;
				}
				else
				{
					this.main.savenumber = 0;
					this.main.savingbody = string.Empty + this.main.savingbody + this.main.savenumber;
				}
			}
			// Muzzle string example: choice 1 on barrel 1 (index 4) gives 000010.
			if (i < this.main.muzzlematerial.Length)
			{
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
			// From here on a null array entry is recorded as 0 instead of being read; the body and
			// muzzle checks above have no such test.
			if (i < this.main.buttstockmaterial.Length)
			{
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
			// Handguard example: variant 2 shown gives 0010.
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
			// Bottom rail example: val 5 on handguard 0 enables entries 2 to 4, so the string
			// starts 00111 and continues with zeros.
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
			// Sights example: variant 0 on handguard 3 sets the ninth character (index 8) to 1.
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
			if (i < this.main.toprailmaterial.Length)
			{
				if (this.main.toprailmaterial[i] != null && this.main.toprailmaterial[i].GetComponent<Renderer>().enabled)
				{
					this.main.savenumber = 1;
					this.main.savingtoprail = string.Empty + this.main.savingtoprail + this.main.savenumber;
				}
				else
				{
					this.main.savenumber = 0;
					this.main.savingtoprail = string.Empty + this.main.savingtoprail + this.main.savenumber;
				}
			}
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
		}
		// Each 0/1 string goes under the part name with the suffix materialon; the integer texture
		// indices used the same names with the suffix material.
		PlayerPrefs.SetString("bodymaterialon", this.main.savingbody);
		PlayerPrefs.SetString("muzzlematerialon", this.main.savingmuzzle);
		PlayerPrefs.SetString("buttstockmaterialon", this.main.savingbuttstock);
		PlayerPrefs.SetString("handguardmaterialon", this.main.savinghandguard);
		PlayerPrefs.SetString("magazinematerialon", this.main.savingmagazine);
		PlayerPrefs.SetString("bottomrailmaterialon", this.main.savingbottomrail);
		PlayerPrefs.SetString("sightsmaterialon", this.main.savingsights);
		PlayerPrefs.SetString("siderailmaterialon", this.main.savingsiderail);
		PlayerPrefs.SetString("toprailmaterialon", this.main.savingtoprail);
		PlayerPrefs.SetString("barrelmaterialon", this.main.savingbarrel);
		// Color is read from element 0 of each part, which stands for all of them because
		// changecolor tints every element alike; for the body, element 0 belongs to the bodypart 0
		// group.
		this.savecolor("body", this.main.bodymaterial[0].GetComponent<Renderer>().material.color);
		this.savecolor("muzzle", this.main.muzzlematerial[0].GetComponent<Renderer>().material.color);
		this.savecolor("handguard", this.main.handguardmaterial[0].GetComponent<Renderer>().material.color);
		this.savecolor("magazine", this.main.magazinematerial[0].GetComponent<Renderer>().material.color);
		this.savecolor("bottomrail", this.main.bottomrailmaterial[0].GetComponent<Renderer>().material.color);
		this.savecolor("sights", this.main.sightsmaterial[0].GetComponent<Renderer>().material.color);
		this.savecolor("siderail", this.main.siderailmaterial[0].GetComponent<Renderer>().material.color);
		this.savecolor("toprail", this.main.toprailmaterial[0].GetComponent<Renderer>().material.color);
		this.savecolor("barrel", this.main.barrelmaterial[0].GetComponent<Renderer>().material.color);
		this.savecolor("buttstock", this.main.buttstockmaterial[0].GetComponent<Renderer>().material.color);
		// The grip color is read from bodymaterial 2, the group that body tinting reaches when
		// bodypart is non-zero.
		this.savecolor("grip", this.main.bodymaterial[2].GetComponent<Renderer>().material.color);
		// gunname is stored under the key gunnumber.
		PlayerPrefs.SetString("gunnumber", this.main.gunname);
		// Called last, after every PlayerPrefs key and color has been written.
		register.ins.loadlevel(2);
	}
}
