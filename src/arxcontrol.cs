/*
 * Drives a weapon-customisation view by switching which variant meshes are rendered, recolouring
 * and retexturing them, animating an exploded view, and writing the current build to PlayerPrefs.
 * Every part category is a renderer array on main, and most arrays hold several copies of each
 * option, one per handguard or barrel variant. changingpart therefore picks the option from val,
 * then picks the copy by checking which handguard or barrel renderer is enabled. The only record
 * of what is fitted is Renderer.enabled, so a handguard or barrel change moves every dependent
 * part already shown onto its matching copy, and gunsave later reads those same flags back as
 * strings of 0 and 1 digits. The inherited piece field decides which group each call affects, and
 * seperate and unseperate share the seperated and seperateprocess flags so only one exploded-view
 * animation runs at a time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;


/// <summary>
/// Members read here but not declared here, such as piece, the group objects body, muzzle and
/// barrel, the sep transforms, the sound clips and main, come from buildmain or its bases. Each
/// override below fills in behaviour for one build of renderer arrays on main and hard-codes that
/// build's array sizes and index layout, so those arrays must hold at least the indices used below.
/// </summary>
public class arxcontrol : buildmain
{
	/// <summary>
	/// Picks which pair of body renderers colour and texture calls affect. 0 targets
	/// bodymaterial[0] and [1], and any other value targets [2] and [3], the pair gunsave records
	/// as the grip. changingpart stores the chosen body option here, so the body option must be
	/// picked before the body is recoloured or retextured.
	/// </summary>
	public int activebody;


	public arxcontrol()
	{
	}


	/// <summary>
	/// Sets the look of the barrel-removal button, but only while the barrel group is the current
	/// piece. The button is drawn at half alpha while handguard copy 0 is rendered, which is the
	/// same condition under which changingpart refuses barrel option 2, and at full alpha
	/// otherwise. For any other piece nothing happens.
	/// </summary>
	public override void extras()
	{
		if (piece == barrel)
		{
			// GameObject.Find searches active objects by name on every call, so an active object
			// named barrelremove carrying an Image must be in the scene whenever this runs with
			// the barrel selected.
			if (main.handguardmaterial[0].GetComponent<Renderer>().enabled)
			{
				GameObject.Find("barrelremove").GetComponent<Image>().color = new Color(1, 1, 1, .5f);
			}
			else
			{
				GameObject.Find("barrelremove").GetComponent<Image>().color = new Color(1, 1, 1, 1);
			}
		}
	}


	/// <summary>
	/// Coroutine that opens the exploded view. It slides the UI panel and wheel aside, disables
	/// wheelarea, tweens every part group to a local offset and plays pinchout. It has to be run
	/// through StartCoroutine: calling it directly only builds an iterator and executes none of its
	/// body.
	/// </summary>
	public override IEnumerator seperate() 
	{
		// While an open or close is still inside its 0.6 s window, further requests are dropped,
		// not queued, so rapid taps cannot start overlapping tweens on the same transforms.
		if (seperateprocess)
		{
			yield break;
		}
		// Opening a view that is already open does nothing. Together with the matching check in
		// unseperate, this keeps opens and closes strictly alternating.
		if (seperated)
		{
			yield break;
		}
		//Run when seperate menu opens on start
		seperated = true;
		// Set before any tween starts and cleared only after the wait at the end, so the busy flag
		// covers the whole animation.
		seperateprocess = true;
		

		// DOTween eases the panel's anchoredPosition to (700, 0) over 0.5 s, and unseperate eases
		// it back to (0, 0). Moving the parent carries its children with it.
		panelseperator.DOAnchorPos (new Vector2(700,0),.5f);//move the top UI, will move all children together
		// Lowers the wheel to local Y -30 over the same 0.5 s; unseperate returns it to local Y 0.
		mainwheel.transform.DOLocalMoveY (-30, .5f);
		// The wheel area component stays disabled for as long as the exploded view is open and is
		// re-enabled when the view starts closing.
		wheelarea.enabled = false;
		// iTween.MoveTo with islocal true moves each group to an absolute local position, not by a
		// relative amount. Here the buttstock goes to 0.66 on local Z. All ten groups share the
		// 0.5 s duration and the easeInOutCirc curve, so they start and arrive together.
		iTween.MoveTo (buttstocksep, iTween.Hash ("x", 0f, "y", 0f, "z", .66f, "time", .5f, "easetype", "easeInOutCirc", "islocal", true));
		// The magazine drops to local Y -1.04 while the sights and barrel rise to 1.21, spreading
		// them vertically apart from the body.
		iTween.MoveTo (magazinesep, iTween.Hash ("x", 0f, "y", -1.04f, "z", 0f, "time", .5f, "easetype", "easeInOutCirc", "islocal", true));
		iTween.MoveTo (sightssep, iTween.Hash ("x", 0f, "y", 1.21f, "z", 0f, "time", .5f, "easetype", "easeInOutCirc", "islocal", true));
		iTween.MoveTo (barrelsep, iTween.Hash ("x", 0f, "y", 1.21f, "z", 0f, "time", .5f, "easetype", "easeInOutCirc", "islocal", true));
		// The muzzle gets the barrel's 1.21 lift plus -0.45 on Z, so it also separates from the
		// barrel along Z.
		iTween.MoveTo (muzzlesep, iTween.Hash ("x", 0f, "y", 1.21f, "z", -.45f, "time", .5f, "easetype", "easeInOutCirc", "islocal", true));
		iTween.MoveTo (handguardsep, iTween.Hash ("x", 0f, "y", .47f, "z", 0f, "time", .5f, "easetype", "easeInOutCirc", "islocal", true));
		// The bottom rail moves to -0.5 on both Y and Z. The two side-rail groups below go to +0.5
		// and -0.5 on X, in opposite directions.
		iTween.MoveTo (bottomrailsep, iTween.Hash ("x", 0f, "y", -.5f, "z", -.5f, "time", .5f, "easetype", "easeInOutCirc", "islocal", true));
		iTween.MoveTo (siderailsep, iTween.Hash ("x", 0.5f, "y", 0f, "z", 0f, "time", .5f, "easetype", "easeInOutCirc", "islocal", true));
		iTween.MoveTo (sideraillsep, iTween.Hash ("x", -.5f, "y", 0f, "z", 0f, "time", .5f, "easetype", "easeInOutCirc", "islocal", true));
		// The top rail gets the largest lift, 1.64, which puts it above the sights and barrel at
		// 1.21.
		iTween.MoveTo (toprailsep, iTween.Hash ("x", 0f, "y", 1.64f, "z", 0f, "time", .5f, "easetype", "easeInOutCirc", "islocal", true));
		// The opening sound plays as the tweens begin, whereas unseperate plays its sound only
		// after its wait. PlayOneShot uses the AudioSource on this same GameObject.
		GetComponent<AudioSource>().PlayOneShot (pinchout);
		//This is just making the coroutine finish at a fine spot

		yield return new WaitForSeconds (.6f);
		// The 0.6 s wait outlasts the 0.5 s tweens by 0.1 s, so the busy flag clears only after
		// every group has settled. If the wait were shorter than the tween time, a close could
		// start while parts were still moving out.
		seperateprocess = false;
	}
	/// <summary>
	/// Recolours a group named by a string rather than by the current selection; inside this method
	/// the string parameter hides the inherited piece field. Every renderer in the group gets the
	/// colour, hidden variant copies included, so a copy shown later by a handguard or barrel
	/// change already matches. Reading Renderer.material gives each renderer its own material
	/// instance, so only these renderers change. A name outside the listed ones changes nothing.
	/// </summary>
	public override void changecolors(Color col, string piece)
	{
		if(piece == "body")
		{
			// For "body" the target pair depends on activebody: 0 colours only [0] and [1]; 1, or
			// any nonzero value, colours only [2] and [3]. One call never colours both pairs.
			if(activebody == 0)
			{
				main.bodymaterial [0].GetComponent<Renderer> ().material.color = col;
				main.bodymaterial [1].GetComponent<Renderer> ().material.color = col;
			}
			else
			{
				main.bodymaterial [2].GetComponent<Renderer> ().material.color = col;
				main.bodymaterial [3].GetComponent<Renderer> ().material.color = col;
			}
		}
		else if(piece == "muzzle")
		{
			// All fifteen muzzle entries, indices 0 to 14, get the colour. That is five muzzle
			// options times three barrel copies, the layout changingpart uses.
			main.muzzlematerial [0].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [1].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [2].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [3].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [4].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [5].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [6].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [7].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [8].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [9].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [10].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [11].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [12].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [13].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [14].GetComponent<Renderer> ().material.color = col;
		}
		else if(piece == "buttstock")
		{
			// Buttstock indices 0 to 6 hold one renderer per stock option.
			main.buttstockmaterial [0].GetComponent<Renderer> ().material.color = col;
			main.buttstockmaterial [1].GetComponent<Renderer> ().material.color = col;
			main.buttstockmaterial [2].GetComponent<Renderer> ().material.color = col;
			main.buttstockmaterial [3].GetComponent<Renderer> ().material.color = col;
			main.buttstockmaterial [4].GetComponent<Renderer> ().material.color = col;
			main.buttstockmaterial [5].GetComponent<Renderer> ().material.color = col;
			main.buttstockmaterial [6].GetComponent<Renderer> ().material.color = col;
		}
		else if(piece == "sights")
		{
			// Sights indices 0 to 10 cover both the handguard-specific mounts (0 to 5) and the
			// optics (6 to 10).
			main.sightsmaterial [0].GetComponent<Renderer> ().material.color = col;
			main.sightsmaterial [1].GetComponent<Renderer> ().material.color = col;
			main.sightsmaterial [2].GetComponent<Renderer> ().material.color = col;
			main.sightsmaterial [3].GetComponent<Renderer> ().material.color = col;
			main.sightsmaterial [4].GetComponent<Renderer> ().material.color = col;
			main.sightsmaterial [5].GetComponent<Renderer> ().material.color = col;
			main.sightsmaterial [6].GetComponent<Renderer> ().material.color = col;
			main.sightsmaterial [7].GetComponent<Renderer> ().material.color = col;
			main.sightsmaterial [8].GetComponent<Renderer> ().material.color = col;
			main.sightsmaterial [9].GetComponent<Renderer> ().material.color = col;
			main.sightsmaterial [10].GetComponent<Renderer> ().material.color = col;
		}
		else if(piece == "magazine")
		{
			main.magazinematerial[0].GetComponent<Renderer> ().material.color = col;
			main.magazinematerial[1].GetComponent<Renderer> ().material.color = col;
			main.magazinematerial[2].GetComponent<Renderer> ().material.color = col;
			main.magazinematerial[3].GetComponent<Renderer> ().material.color = col;
		}
		else if(piece == "bottomrail")
		{
			// All eighteen bottom-rail entries, indices 0 to 17, are coloured alike, whatever
			// their option or handguard copy.
			main.bottomrailmaterial[0].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial[1].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial[2].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial[3].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial[4].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial[5].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial[6].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial[7].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial[8].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial[9].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial[10].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial[11].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial[12].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial[13].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial[14].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial[15].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial[16].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial[17].GetComponent<Renderer> ().material.color = col;
		}
		else if(piece == "handguard")
		{
			main.handguardmaterial[0].GetComponent<Renderer> ().material.color = col;
			main.handguardmaterial[1].GetComponent<Renderer> ().material.color = col;
			main.handguardmaterial[2].GetComponent<Renderer> ().material.color = col;
		}
		else if(piece == "siderail")
		{
			// Side rail indices 0 to 14 and, below, top rail indices 0 to 8 follow the same
			// all-copies rule.
			main.siderailmaterial [0].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [1].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [2].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [3].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [4].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [5].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [6].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [7].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [8].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [9].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [10].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [11].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [12].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [13].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [14].GetComponent<Renderer> ().material.color = col;
		}
		else if(piece == "toprail")
		{
			main.toprailmaterial [0].GetComponent<Renderer> ().material.color = col;
			main.toprailmaterial [1].GetComponent<Renderer> ().material.color = col;
			main.toprailmaterial [2].GetComponent<Renderer> ().material.color = col;
			main.toprailmaterial [3].GetComponent<Renderer> ().material.color = col;
			main.toprailmaterial [4].GetComponent<Renderer> ().material.color = col;
			main.toprailmaterial [5].GetComponent<Renderer> ().material.color = col;
			main.toprailmaterial [6].GetComponent<Renderer> ().material.color = col;
			main.toprailmaterial [7].GetComponent<Renderer> ().material.color = col;
			main.toprailmaterial [8].GetComponent<Renderer> ().material.color = col;
		}
		else if(piece == "barrel")
		{
			// Barrel copies 0 to 2 are coloured together, so switching barrels keeps the colour.
			main.barrelmaterial[0].GetComponent<Renderer> ().material.color = col;
			main.barrelmaterial[1].GetComponent<Renderer> ().material.color = col;
			main.barrelmaterial[2].GetComponent<Renderer> ().material.color = col;
		}
	}
	/// <summary>
	/// Does the same colouring as changecolors, but picks the group by comparing the inherited
	/// piece field against the group objects instead of a name, so it recolours whatever group is
	/// currently selected. If piece matches none of them, nothing changes.
	/// </summary>
	public override void changecolor(Color col)
	{
		// The body again follows activebody: after body option 1 is chosen, this paints [2] and
		// [3]. gunsave samples [0] as the "body" colour and [2] as the "grip" colour.
		if(piece == body)
		{
			if(activebody == 0)
			{
				main.bodymaterial [0].GetComponent<Renderer> ().material.color = col;
				main.bodymaterial [1].GetComponent<Renderer> ().material.color = col;
			}
			else
			{
				main.bodymaterial [2].GetComponent<Renderer> ().material.color = col;
				main.bodymaterial [3].GetComponent<Renderer> ().material.color = col;
			}
		}
		else if(piece == muzzle)
		{
			main.muzzlematerial [0].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [1].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [2].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [3].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [4].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [5].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [6].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [7].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [8].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [9].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [10].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [11].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [12].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [13].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [14].GetComponent<Renderer> ().material.color = col;
		}
		else if(piece == buttstock)
		{
			main.buttstockmaterial [0].GetComponent<Renderer> ().material.color = col;
			main.buttstockmaterial [1].GetComponent<Renderer> ().material.color = col;
			main.buttstockmaterial [2].GetComponent<Renderer> ().material.color = col;
			main.buttstockmaterial [3].GetComponent<Renderer> ().material.color = col;
			main.buttstockmaterial [4].GetComponent<Renderer> ().material.color = col;
			main.buttstockmaterial [5].GetComponent<Renderer> ().material.color = col;
			main.buttstockmaterial [6].GetComponent<Renderer> ().material.color = col;
		}
		else if(piece == sights)
		{
			main.sightsmaterial [0].GetComponent<Renderer> ().material.color = col;
			main.sightsmaterial [1].GetComponent<Renderer> ().material.color = col;
			main.sightsmaterial [2].GetComponent<Renderer> ().material.color = col;
			main.sightsmaterial [3].GetComponent<Renderer> ().material.color = col;
			main.sightsmaterial [4].GetComponent<Renderer> ().material.color = col;
			main.sightsmaterial [5].GetComponent<Renderer> ().material.color = col;
			main.sightsmaterial [6].GetComponent<Renderer> ().material.color = col;
			main.sightsmaterial [7].GetComponent<Renderer> ().material.color = col;
			main.sightsmaterial [8].GetComponent<Renderer> ().material.color = col;
			main.sightsmaterial [9].GetComponent<Renderer> ().material.color = col;
			main.sightsmaterial [10].GetComponent<Renderer> ().material.color = col;
		}
		else if(piece == magazine)
		{
			main.magazinematerial[0].GetComponent<Renderer> ().material.color = col;
			main.magazinematerial[1].GetComponent<Renderer> ().material.color = col;
			main.magazinematerial[2].GetComponent<Renderer> ().material.color = col;
			main.magazinematerial[3].GetComponent<Renderer> ().material.color = col;
		}
		else if(piece == bottomrail)
		{
			main.bottomrailmaterial[0].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial[1].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial[2].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial[3].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial[4].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial[5].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial[6].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial[7].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial[8].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial[9].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial[10].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial[11].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial[12].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial[13].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial[14].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial[15].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial[16].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial[17].GetComponent<Renderer> ().material.color = col;
		}
		else if(piece == handguard)
		{
			main.handguardmaterial[0].GetComponent<Renderer> ().material.color = col;
			main.handguardmaterial[1].GetComponent<Renderer> ().material.color = col;
			main.handguardmaterial[2].GetComponent<Renderer> ().material.color = col;
		}
		else if(piece == siderail)
		{
			main.siderailmaterial [0].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [1].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [2].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [3].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [4].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [5].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [6].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [7].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [8].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [9].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [10].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [11].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [12].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [13].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [14].GetComponent<Renderer> ().material.color = col;
		}
		else if(piece == toprail)
		{
			main.toprailmaterial [0].GetComponent<Renderer> ().material.color = col;
			main.toprailmaterial [1].GetComponent<Renderer> ().material.color = col;
			main.toprailmaterial [2].GetComponent<Renderer> ().material.color = col;
			main.toprailmaterial [3].GetComponent<Renderer> ().material.color = col;
			main.toprailmaterial [4].GetComponent<Renderer> ().material.color = col;
			main.toprailmaterial [5].GetComponent<Renderer> ().material.color = col;
			main.toprailmaterial [6].GetComponent<Renderer> ().material.color = col;
			main.toprailmaterial [7].GetComponent<Renderer> ().material.color = col;
			main.toprailmaterial [8].GetComponent<Renderer> ().material.color = col;
		}
		else if(piece == barrel)
		{
			main.barrelmaterial[0].GetComponent<Renderer> ().material.color = col;
			main.barrelmaterial[1].GetComponent<Renderer> ().material.color = col;
			main.barrelmaterial[2].GetComponent<Renderer> ().material.color = col;
		}
	}

	/// <summary>
	/// Coroutine that closes the exploded view by undoing seperate: the panel returns to anchored
	/// (0, 0), the wheel to local Y 0, wheelarea is re-enabled, and every group tweens back to
	/// local (0, 0, 0). Like seperate, it does nothing unless run through StartCoroutine.
	/// </summary>
	public override IEnumerator unseperate()
	{
		// Ignored while an open or close is still animating.
		if (seperateprocess)
		{
			yield break;
		}
		// Closing a view that is not open does nothing, so seperate must have set seperated first.
		if (!seperated)
		{
			yield break;
		}
		//Called when closing menu
		seperated = false;
		// Marked busy before the tweens start so that an open requested during the close is
		// dropped.
		seperateprocess = true;
		// Same 0.5 s timing as the opening tween, so the panel and the parts move back together.
		panelseperator.DOAnchorPos (new Vector2(0,0),.5f);//move the top UI, will move all children together
		mainwheel.transform.DOLocalMoveY (0, .5f);
		// Re-enabled at the start of closing, before the wait, so the wheel area is active again
		// while the parts are still travelling back.
		wheelarea.enabled = true;
		// Every group returns to local origin whatever its open offset was, so the closed layout
		// is the zero local position of each sep transform.
		iTween.MoveTo (buttstocksep, iTween.Hash ("x", 0f, "y", 0f, "z", 0f, "time", .5f, "easetype", "easeInOutCirc", "islocal", true));
		iTween.MoveTo (magazinesep, iTween.Hash ("x", 0f, "y", 0f, "z", 0f, "time", .5f, "easetype", "easeInOutCirc", "islocal", true));
		iTween.MoveTo (sightssep, iTween.Hash ("x", 0f, "y", 0f, "z", 0f, "time", .5f, "easetype", "easeInOutCirc", "islocal", true));
		iTween.MoveTo (barrelsep, iTween.Hash ("x", 0f, "y", 0f, "z", 0f, "time", .5f, "easetype", "easeInOutCirc", "islocal", true));
		iTween.MoveTo (muzzlesep, iTween.Hash ("x", 0f, "y", 0f, "z", 0f, "time", .5f, "easetype", "easeInOutCirc", "islocal", true));
		iTween.MoveTo (handguardsep, iTween.Hash ("x", 0f, "y", 0f, "z", 0f, "time", .5f, "easetype", "easeInOutCirc", "islocal", true));
		iTween.MoveTo (bottomrailsep, iTween.Hash ("x", 0f, "y", 0f, "z", 0f, "time", .5f, "easetype", "easeInOutCirc", "islocal", true));
		iTween.MoveTo (siderailsep, iTween.Hash ("x", 0f, "y", 0f, "z", 0f, "time", .5f, "easetype", "easeInOutCirc", "islocal", true));
		iTween.MoveTo (sideraillsep, iTween.Hash ("x", 0f, "y", 0f, "z", 0f, "time", .5f, "easetype", "easeInOutCirc", "islocal", true));
		iTween.MoveTo (toprailsep, iTween.Hash ("x", 0f, "y", 0f, "z", 0f, "time", .5f, "easetype", "easeInOutCirc", "islocal", true));
		//This is just making the coroutine finish at a fine spot, happens at end of animation
		yield return new WaitForSeconds(.6f);
		// Unlike opening, the sound plays after the 0.6 s wait, once the parts have come back
		// together, and only then is the busy flag cleared.
		GetComponent<AudioSource>().PlayOneShot (pinchin);
		seperateprocess = false;
	}
	/// <summary>
	/// Applies option val to the selected group by switching Renderer.enabled on main's arrays;
	/// those flags are the only record of what is fitted. Options that depend on the handguard or
	/// barrel read which copy of that group is enabled and show the matching copy of the new part.
	/// Each group plays its own clip. A val with no branch plays nothing and leaves the group
	/// unchanged, although the crosshair is still hidden first.
	/// </summary>
	public override void changingpart(int val) 
	{
		// The crosshair is hidden on every call, for any group and any val; only sight options 2,
		// 3 and 4 set it active again afterwards.
		crosshairobj.SetActive (false);
		if (piece == body) 
		{
			GetComponent<AudioSource>().PlayOneShot(equip3);
			// For the body no renderer is toggled. The option only decides which body pair later
			// colour and texture calls affect.
			activebody = val;
		}

		// Muzzle renderers are laid out in three blocks of five, one block per barrel copy, at
		// index = barrel copy * 5 + val. Every option first hides all fifteen and then shows the
		// one entry for the enabled barrel. If no barrel renderer is enabled, all muzzles stay
		// hidden.
		if (piece == muzzle) 
		{
			//Natural
			if (val == 0) 
			{
				// The five branches differ only in their target indices. The offsets 5 and 10 used
				// here recur in the barrel and handguard branches and in guntexture, so all of
				// these must stay in step.
				GetComponent<AudioSource>().PlayOneShot(equip3);
				//This will shut off all the muzzles
				main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[6].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[7].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[8].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[9].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[10].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[11].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[12].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[13].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[14].GetComponent<Renderer>().enabled = false;
				//And turn the corresponding one on
				if (main.barrelmaterial [0].GetComponent<Renderer>().enabled == true) 
				{
					// Barrel copy 0 with option 0 gives 0 * 5 + 0 = 0. Barrel copies are tested in
					// order 0, 1, 2, so the first enabled one decides.
					main.muzzlematerial[0].GetComponent<Renderer>().enabled = true;
				}
				else if (main.barrelmaterial [1].GetComponent<Renderer>().enabled == true) 
				{
					// Barrel copy 1: 1 * 5 + 0 = 5.
					main.muzzlematerial[5].GetComponent<Renderer>().enabled = true;
				}
				else if (main.barrelmaterial [2].GetComponent<Renderer>().enabled == true) 
				{
					// Barrel copy 2: 2 * 5 + 0 = 10.
					main.muzzlematerial[10].GetComponent<Renderer>().enabled = true;
				}
			}
			//Single
			if (val == 1) 
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				//This will shut off all the muzzles
				main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[6].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[7].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[8].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[9].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[10].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[11].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[12].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[13].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[14].GetComponent<Renderer>().enabled = false;
				//And turn the corresponding one on
				if (main.barrelmaterial [0].GetComponent<Renderer>().enabled == true) 
				{
					// Option 1 on barrel copy 0 lands on index 1; barrels 1 and 2 give 6 and 11.
					main.muzzlematerial[1].GetComponent<Renderer>().enabled = true;
				}
				else if (main.barrelmaterial [1].GetComponent<Renderer>().enabled == true) 
				{
					main.muzzlematerial[6].GetComponent<Renderer>().enabled = true;
				}
				else if (main.barrelmaterial [2].GetComponent<Renderer>().enabled == true) 
				{
					main.muzzlematerial[11].GetComponent<Renderer>().enabled = true;
				}
			}
			//SF
			if (val == 2) 
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				//This will shut off all the muzzles
				main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[6].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[7].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[8].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[9].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[10].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[11].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[12].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[13].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[14].GetComponent<Renderer>().enabled = false;
				//And turn the corresponding one on
				if (main.barrelmaterial [0].GetComponent<Renderer>().enabled == true) 
				{
					// Option 2 traced: 0 * 5 + 2 = 2 for barrel copy 0, 7 for copy 1, 12 for copy
					// 2.
					main.muzzlematerial[2].GetComponent<Renderer>().enabled = true;
				}
				else if (main.barrelmaterial [1].GetComponent<Renderer>().enabled == true) 
				{
					main.muzzlematerial[7].GetComponent<Renderer>().enabled = true;
				}
				else if (main.barrelmaterial [2].GetComponent<Renderer>().enabled == true) 
				{
					main.muzzlematerial[12].GetComponent<Renderer>().enabled = true;
				}
			}
			//Retarded Fat
			if (val == 3) 
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				//This will shut off all the muzzles
				main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[6].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[7].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[8].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[9].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[10].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[11].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[12].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[13].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[14].GetComponent<Renderer>().enabled = false;
				//And turn the corresponding one on
				if (main.barrelmaterial [0].GetComponent<Renderer>().enabled == true) 
				{
					// Option 3 gives 3, 8 or 13.
					main.muzzlematerial[3].GetComponent<Renderer>().enabled = true;
				}
				else if (main.barrelmaterial [1].GetComponent<Renderer>().enabled == true) 
				{
					main.muzzlematerial[8].GetComponent<Renderer>().enabled = true;
				}
				else if (main.barrelmaterial [2].GetComponent<Renderer>().enabled == true) 
				{
					main.muzzlematerial[13].GetComponent<Renderer>().enabled = true;
				}
			}
			//Suppressor
			if (val == 4) 
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				//This will shut off all the muzzles
				main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[6].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[7].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[8].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[9].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[10].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[11].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[12].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[13].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[14].GetComponent<Renderer>().enabled = false;
				//And turn the corresponding one on
				if (main.barrelmaterial [0].GetComponent<Renderer>().enabled == true) 
				{
					// Option 4 is the last slot of each block (4, 9, 14). guntexture gives these
					// slots silencertextures, while the other slots use arx1 or muzzle textures.
					main.muzzlematerial[4].GetComponent<Renderer>().enabled = true;
				}
				else if (main.barrelmaterial [1].GetComponent<Renderer>().enabled == true) 
				{
					main.muzzlematerial[9].GetComponent<Renderer>().enabled = true;
				}
				else if (main.barrelmaterial [2].GetComponent<Renderer>().enabled == true) 
				{
					main.muzzlematerial[14].GetComponent<Renderer>().enabled = true;
				}
			}

		}
		// Sight renderers form three ranges. Entries 0 to 2 are a mount per handguard copy, used
		// by options 2 to 6. Entries 3 to 5 are a mount per handguard copy, used only by option 1.
		// Entries 6 to 10 are the optics for options 2 to 6, at index val + 4, shared by all
		// handguards. Option 0 has no branch, so picking it changes no sight renderer.
		if (piece == sights) 
		{
			// Option 1 shows only a mount, with no optic, and leaves the crosshair hidden.
			if (val == 1) 
			{
				crosshairobj.SetActive(false);
				// Sights, top rail and side rail all use equip1.
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [4].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [5].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [6].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [7].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [8].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [9].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [10].GetComponent<Renderer> ().enabled = false;
				//First Turn On the Mount Sights
				if (main.handguardmaterial [0].GetComponent<Renderer> ().enabled == true) 
				{
					// The option-1 mount is at 3 + handguard copy: handguard 0 gives 3, 1 gives 4
					// and 2 gives 5. If no handguard renderer is enabled, no mount is shown.
					main.sightsmaterial [3].GetComponent<Renderer> ().enabled = true;
				} 
				else if (main.handguardmaterial [1].GetComponent<Renderer> ().enabled == true) 
				{
					main.sightsmaterial [4].GetComponent<Renderer> ().enabled = true;
				} 
				else if (main.handguardmaterial [2].GetComponent<Renderer> ().enabled == true) 
				{
					main.sightsmaterial [5].GetComponent<Renderer> ().enabled = true;
				}
			}
			// Option 2 shows optic 6 (2 + 4) and turns the crosshair back on.
			if (val == 2) 
			{
				crosshairobj.SetActive(true);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [4].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [5].GetComponent<Renderer> ().enabled = false;
				// The optic is set directly by index in the block of writes, so exactly one of 6
				// to 10 is left on.
				main.sightsmaterial [6].GetComponent<Renderer> ().enabled = true;
				main.sightsmaterial [7].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [8].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [9].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [10].GetComponent<Renderer> ().enabled = false;
				//First Turn On the Mount Sights
				if (main.handguardmaterial [0].GetComponent<Renderer> ().enabled == true) 
				{
					// Options 2 to 6 share mounts 0 to 2, one per handguard copy; for example,
					// handguard copy 1 enabled shows sightsmaterial[1].
					main.sightsmaterial [0].GetComponent<Renderer> ().enabled = true;
				} 
				else if (main.handguardmaterial [1].GetComponent<Renderer> ().enabled == true) 
				{
					main.sightsmaterial [1].GetComponent<Renderer> ().enabled = true;
				} 
				else if(main.handguardmaterial [2].GetComponent<Renderer> ().enabled == true)
				{
					main.sightsmaterial [2].GetComponent<Renderer> ().enabled = true;
				}
			}
			if (val == 3) 
			{
				crosshairobj.SetActive(true);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [4].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [5].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [6].GetComponent<Renderer> ().enabled = false;
				// Option 3 maps to optic 7 (3 + 4).
				main.sightsmaterial [7].GetComponent<Renderer> ().enabled = true;
				main.sightsmaterial [8].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [9].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [10].GetComponent<Renderer> ().enabled = false;
				//First Turn On the Mount Sights
				if (main.handguardmaterial [0].GetComponent<Renderer> ().enabled == true) 
				{
					main.sightsmaterial [0].GetComponent<Renderer> ().enabled = true;
				} 
				else if (main.handguardmaterial [1].GetComponent<Renderer> ().enabled == true) 
				{
					main.sightsmaterial [1].GetComponent<Renderer> ().enabled = true;
				} 
				else if (main.handguardmaterial [2].GetComponent<Renderer> ().enabled == true) 
				{
					main.sightsmaterial [2].GetComponent<Renderer> ().enabled = true;
				}
			}
			if (val == 4) 
			{
				crosshairobj.SetActive(true);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [4].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [5].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [6].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [7].GetComponent<Renderer> ().enabled = false;
				// Option 4 maps to optic 8 (4 + 4), still with the crosshair on.
				main.sightsmaterial [8].GetComponent<Renderer> ().enabled = true;
				main.sightsmaterial [9].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [10].GetComponent<Renderer> ().enabled = false;
				//First Turn On the Mount Sights
				if (main.handguardmaterial [0].GetComponent<Renderer> ().enabled == true) 
				{
					main.sightsmaterial [0].GetComponent<Renderer> ().enabled = true;
				} 
				else if (main.handguardmaterial [1].GetComponent<Renderer> ().enabled == true) 
				{
					main.sightsmaterial [1].GetComponent<Renderer> ().enabled = true;
				} 
				else if (main.handguardmaterial [2].GetComponent<Renderer> ().enabled == true) 
				{
					main.sightsmaterial [2].GetComponent<Renderer> ().enabled = true;
				}
			}
			if (val == 5) 
			{
				// Options 5 and 6 show optics 9 and 10 but leave the crosshair hidden, unlike
				// options 2 to 4.
				crosshairobj.SetActive(false);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [4].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [5].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [6].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [7].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [8].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [9].GetComponent<Renderer> ().enabled = true;
				main.sightsmaterial [10].GetComponent<Renderer> ().enabled = false;
				//First Turn On the Mount Sights
				if (main.handguardmaterial [0].GetComponent<Renderer> ().enabled == true) 
				{
					main.sightsmaterial [0].GetComponent<Renderer> ().enabled = true;
				} 
				else if (main.handguardmaterial [1].GetComponent<Renderer> ().enabled == true) 
				{
					main.sightsmaterial [1].GetComponent<Renderer> ().enabled = true;
				} 
				else if (main.handguardmaterial [2].GetComponent<Renderer> ().enabled == true) 
				{
					main.sightsmaterial [2].GetComponent<Renderer> ().enabled = true;
				}
			}
			if (val == 6) 
			{
				crosshairobj.SetActive(false);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [4].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [5].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [6].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [7].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [8].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [9].GetComponent<Renderer> ().enabled = false;
				// Optic 10 is the one entry that guntexture textures from thermaltextures instead
				// of sightstextures.
				main.sightsmaterial [10].GetComponent<Renderer> ().enabled = true;
				//First Turn On the Mount Sights
				if (main.handguardmaterial [0].GetComponent<Renderer> ().enabled == true) 
				{
					main.sightsmaterial [0].GetComponent<Renderer> ().enabled = true;
				} 
				else if (main.handguardmaterial [1].GetComponent<Renderer> ().enabled == true) 
				{
					main.sightsmaterial [1].GetComponent<Renderer> ().enabled = true;
				} 
				else if (main.handguardmaterial [2].GetComponent<Renderer> ().enabled == true) 
				{
					main.sightsmaterial [2].GetComponent<Renderer> ().enabled = true;
				}
			}
		}
		// Buttstock options map one-to-one onto indices 0 to 6 and do not depend on any other
		// group. Each branch writes all seven flags, so exactly one stock is visible afterwards.
		if (piece == buttstock) 
		{
			//Full Stock
			if (val == 0) 
			{
				// Stock changes use equip3, the same clip as body and muzzle changes.
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = true;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
			}
			//Half Stock
			if (val == 1) 
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = true;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
			}
			//Squish
			if (val == 2)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = true;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
			}
			//Retard
			if (val == 3) 
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = true;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
			}
			//Thin
			if (val == 4) 
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = true;
				main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
			}
			//Flat
			if (val == 5) 
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[5].GetComponent<Renderer>().enabled = true;
				main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
			}
			//Super Tactical
			if (val == 6) 
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[6].GetComponent<Renderer>().enabled = true;
			}
		}
		// Bottom rail options fall into three kinds. Options 0 and 1 have one copy per handguard,
		// at index val * 3 + handguard copy (0 to 2 and 3 to 5). Options 2 to 5 use fixed sets
		// shared by all handguards. Option 6 has one copy shared by handguards 0 and 1 (16) and
		// one for handguard 2 (17). Here the hide step loops over the array's actual Length
		// instead of listing indices.
		if (piece == bottomrail) 
		{
			//Natural
			if (val == 0) 
			{
				// Every bottom rail option plays equip2, the same clip as magazine changes.
				GetComponent<AudioSource>().PlayOneShot(equip2);
				//This will shut off all the splints
				for (int i = 0; i < main.bottomrailmaterial.Length; i++) 
				{
					//This will shut off all the splints
					main.bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
				}
				//And turn the corresponding one on
				
				if (main.handguardmaterial [0].GetComponent<Renderer> ().enabled) 
				{
					// Handguard copies are tested in order 0, 1, 2, so option 0 shows index 0, 1
					// or 2. With no handguard enabled, the rail stays hidden.
					main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
				}
			}
			//SPP
			if (val == 1) 
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				//This will shut off all the splints
				for (int i = 0; i < main.bottomrailmaterial.Length; i++) 
				{
					//This will shut off all the splints
					main.bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
				}
				//And turn the corresponding one on
				
				if (main.handguardmaterial [0].GetComponent<Renderer> ().enabled) 
				{
					// Option 1 with handguard copy 0 gives 1 * 3 + 0 = 3; copy 2 would give 5.
					main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
				}
			}
			//Split
			if (val == 2) 
			{
				// Options 2 to 5 do not check the handguard at all; the same renderers appear
				// whichever handguard is fitted.
				GetComponent<AudioSource>().PlayOneShot(equip2);
				//This will shut off all the splints
				for (int i = 0; i < main.bottomrailmaterial.Length; i++) 
				{
					//This will shut off all the splints
					main.bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
				}
				//And turn the corresponding one on
				main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
				// Option 2 is made of three renderers, 6 to 8, switched on together.
				main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
			}
			//Slim
			if (val == 3) 
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				//This will shut off all the splints
				for (int i = 0; i < main.bottomrailmaterial.Length; i++) 
				{
					//This will shut off all the splints
					main.bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
				}
				//And turn the corresponding one on
				main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
				// Option 3 is made of four renderers, 9 to 12.
				main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
			}
			//Fore
			if (val == 4) 
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				//This will shut off all the splints
				for (int i = 0; i < main.bottomrailmaterial.Length; i++) 
				{
					main.bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
				}
				//And turn the corresponding one on
				
				main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
				// Option 4 is made of the two renderers 13 and 14.
				main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
			}
			//M203
			if (val == 5) 
			{
				// Option 5 is the single renderer 15, which guntexture textures from
				// handgriptextures.
				GetComponent<AudioSource>().PlayOneShot(equip2);
				//This will shut off all the splints
				for (int i = 0; i < main.bottomrailmaterial.Length; i++) 
				{
					main.bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
				}
				//And turn the corresponding one on
				main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = true;
			}
			//SARX
			if (val == 6) 
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				//This will shut off all the splints
				for (int i = 0; i < main.bottomrailmaterial.Length; i++) 
				{
					//This will shut off all the splints
					main.bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
				}
				//And turn the corresponding one on
				if (main.handguardmaterial [0].GetComponent<Renderer> ().enabled ||main.handguardmaterial [1].GetComponent<Renderer> ().enabled) 
				{
					// Handguard copies 0 and 1 share index 16, and only copy 2 uses 17. This is
					// why handguard changes move 16 and 17 as a pair.
					main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)
				{
					// If no handguard is enabled, option 6 leaves the whole bottom rail hidden.
					main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
				}
			}
		}
		// A handguard switch affects other groups too. After showing the chosen handguard copy, it
		// moves each handguard-dependent part that is currently shown (bottom rail, sight mounts,
		// side rail, top rail) to the copy for the new handguard, keeping the same option. Parts
		// with no per-handguard copy, namely optics 6 to 10 and bottom rail 6 to 15, are left
		// alone. Only option 0 also changes the barrel.
		if (piece == handguard) 
		{
			//Flat
			if (val == 0) 
			{
				// All three handguard options play equip5.
				GetComponent<AudioSource>().PlayOneShot(equip5);
				main.handguardmaterial[0].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
				//Bottom Rail
				if (main.bottomrailmaterial[2].GetComponent<Renderer>().enabled ==true || main.bottomrailmaterial[1].GetComponent<Renderer>().enabled ==true) 
				{
					// Each remap tests the other two copies of one option. If either is shown, the
					// new copy is shown and both others are hidden; for example, bottom rail 1
					// shown and handguard 0 picked gives 0 on, 1 and 2 off. If no copy of that
					// option is shown, nothing is turned on, so a removed rail stays removed.
					main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
				} 
				if (main.bottomrailmaterial[5].GetComponent<Renderer>().enabled ==true || main.bottomrailmaterial[4].GetComponent<Renderer>().enabled ==true) 
				{
					// Bottom rail option 1: copies 4 or 5 collapse onto 3 for handguard 0.
					main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
				} 
				if (main.bottomrailmaterial[17].GetComponent<Renderer>().enabled ==true) 
				{
					// Index 16 already serves handguards 0 and 1, so only 17 has to move here.
					main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
				}
				//Sight Rail
				if (main.sightsmaterial[2].GetComponent<Renderer>().enabled ==true || main.sightsmaterial[1].GetComponent<Renderer>().enabled ==true) 
				{
					// Both mount ranges are remapped the same way: 1 or 2 go to 0, and 4 or 5 go
					// to 3. The optic itself is not touched.
					main.sightsmaterial[0].GetComponent<Renderer>().enabled = true;
					main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
					main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				} 
				if (main.sightsmaterial[4].GetComponent<Renderer>().enabled ==true || main.sightsmaterial[5].GetComponent<Renderer>().enabled ==true) 
				{
					main.sightsmaterial[3].GetComponent<Renderer>().enabled = true;
					main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
					main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
				} 
				//Left Rail
				if (main.siderailmaterial[10].GetComponent<Renderer>().enabled ==true || main.siderailmaterial[5].GetComponent<Renderer>().enabled ==true) 
				{
					// Side rail copies sit five apart: option n uses n for handguard 0, n + 5 for
					// handguard 1 and n + 10 for handguard 2. So 5 or 10 shown becomes 0.
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
				} 
				if (main.siderailmaterial[11].GetComponent<Renderer>().enabled ==true || main.siderailmaterial[6].GetComponent<Renderer>().enabled ==true) 
				{
					// Side rail option 1: 6 or 11 becomes 1.
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
				} 
				if (main.siderailmaterial[12].GetComponent<Renderer>().enabled ==true || main.siderailmaterial[7].GetComponent<Renderer>().enabled ==true) 
				{
					// Side rail option 2: 7 or 12 becomes 2.
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
				} 
				if (main.siderailmaterial[13].GetComponent<Renderer>().enabled ==true || main.siderailmaterial[8].GetComponent<Renderer>().enabled ==true) 
				{
					// Side rail option 3 uses two renderers per copy, so 3 and 4 are shown and all
					// of 8, 9, 13 and 14 are hidden. Only 8 or 13 is tested to detect it.
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
				} 
				//Top Rail
				if (main.toprailmaterial[3].GetComponent<Renderer>().enabled ==true || main.toprailmaterial[6].GetComponent<Renderer>().enabled ==true) 
				{
					// Top rail copies sit three apart: option n uses n, n + 3 and n + 6 for
					// handguards 0, 1 and 2. So 3 or 6 shown becomes 0.
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
				} 
				if (main.toprailmaterial[4].GetComponent<Renderer>().enabled ==true || main.toprailmaterial[7].GetComponent<Renderer>().enabled ==true) 
				{
					// Top rail option 1: 4 or 7 becomes 1.
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
				} 
				if (main.toprailmaterial[5].GetComponent<Renderer>().enabled ==true || main.toprailmaterial[8].GetComponent<Renderer>().enabled ==true) 
				{
					// Top rail option 2: 5 or 8 becomes 2.
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
				} 
				// This branch does not leave barrel copy 2 shown with handguard 0: a fitted barrel
				// 2 is swapped for barrel 0. The same pairing is refused when barrel option 2 is
				// picked, and extras dims the barrel button in that state.
				if (main.barrelmaterial [2].GetComponent<Renderer>().enabled == true) 
				{
					main.barrelmaterial [2].GetComponent<Renderer>().enabled = false;
					main.barrelmaterial [0].GetComponent<Renderer>().enabled = true;
					//Muzzle Positioning
					if (main.muzzlematerial[10].GetComponent<Renderer>().enabled == true) 
					{
						// Going from barrel copy 2 to copy 0 shifts the muzzle block down by 10
						// (10 to 0, 11 to 1, up to 14 to 4), keeping the same muzzle option.
						main.muzzlematerial[0].GetComponent<Renderer>().enabled = true;
						main.muzzlematerial[10].GetComponent<Renderer>().enabled = false;
					} 
					// The five muzzle checks are independent ifs. Their targets (0 to 4) never
					// overlap their sources (10 to 14), so a muzzle that has just been moved
					// cannot trigger a later check.
					if (main.muzzlematerial[11].GetComponent<Renderer>().enabled == true) 
					{
						main.muzzlematerial[1].GetComponent<Renderer>().enabled = true;
						main.muzzlematerial[11].GetComponent<Renderer>().enabled = false;
					} 
					if (main.muzzlematerial[12].GetComponent<Renderer>().enabled == true) 
					{
						main.muzzlematerial[2].GetComponent<Renderer>().enabled = true;
						main.muzzlematerial[12].GetComponent<Renderer>().enabled = false;
					} 
					if (main.muzzlematerial[13].GetComponent<Renderer>().enabled == true) 
					{
						main.muzzlematerial[3].GetComponent<Renderer>().enabled = true;
						main.muzzlematerial[13].GetComponent<Renderer>().enabled = false;
					} 
					if (main.muzzlematerial[14].GetComponent<Renderer>().enabled == true) 
					{
						main.muzzlematerial[4].GetComponent<Renderer>().enabled = true;
						main.muzzlematerial[14].GetComponent<Renderer>().enabled = false;
					} 
				} 
			}
			//Round Hand
			if (val == 1) 
			{
				// Option 1 applies the same remapping toward the middle copies: bottom rail 1 and
				// 4, mounts 1 and 4, side rail 5 to 9, top rail 3 to 5. The barrel and muzzle are
				// left alone.
				GetComponent<AudioSource>().PlayOneShot(equip5);
				main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[1].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
				//Bottom Rail
				if (main.bottomrailmaterial[2].GetComponent<Renderer>().enabled ==true || main.bottomrailmaterial[0].GetComponent<Renderer>().enabled ==true) 
				{
					// For example, bottom rail 2 shown (handguard 2's copy) becomes 1, with 0 and
					// 2 hidden.
					main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
				} 
				if (main.bottomrailmaterial[5].GetComponent<Renderer>().enabled ==true || main.bottomrailmaterial[3].GetComponent<Renderer>().enabled ==true) 
				{
					main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
				} 
				if (main.bottomrailmaterial[17].GetComponent<Renderer>().enabled ==true) 
				{
					// 17 collapses back onto the shared 16 for handguard 1 as well.
					main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
				}
				//Sight Rail
				if (main.sightsmaterial[2].GetComponent<Renderer>().enabled ==true || main.sightsmaterial[0].GetComponent<Renderer>().enabled ==true) 
				{
					main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
					main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
					main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				} 
				if (main.sightsmaterial[3].GetComponent<Renderer>().enabled ==true || main.sightsmaterial[5].GetComponent<Renderer>().enabled ==true) 
				{
					// The option-1 mount collapses onto 4 from 3 or 5.
					main.sightsmaterial[4].GetComponent<Renderer>().enabled = true;
					main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
					main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
				} 
				//Left Rail
				if (main.siderailmaterial[10].GetComponent<Renderer>().enabled ==true || main.siderailmaterial[0].GetComponent<Renderer>().enabled ==true) 
				{
					// Side rail 0 or 10 becomes 5, the handguard-1 copy of option 0.
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
				} 
				if (main.siderailmaterial[11].GetComponent<Renderer>().enabled ==true || main.siderailmaterial[1].GetComponent<Renderer>().enabled ==true) 
				{
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
				} 
				if (main.siderailmaterial[12].GetComponent<Renderer>().enabled ==true || main.siderailmaterial[2].GetComponent<Renderer>().enabled ==true) 
				{
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
				} 
				if (main.siderailmaterial[13].GetComponent<Renderer>().enabled ==true || main.siderailmaterial[3].GetComponent<Renderer>().enabled ==true) 
				{
					// For the paired side rail option, 3 or 13 detects it, and 8 and 9 are shown
					// together.
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
				} 
				//Top Rail
				if (main.toprailmaterial[0].GetComponent<Renderer>().enabled ==true || main.toprailmaterial[6].GetComponent<Renderer>().enabled ==true) 
				{
					// Top rail 0 or 6 becomes 3.
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
				} 
				if (main.toprailmaterial[1].GetComponent<Renderer>().enabled ==true || main.toprailmaterial[7].GetComponent<Renderer>().enabled ==true) 
				{
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
				} 
				if (main.toprailmaterial[2].GetComponent<Renderer>().enabled ==true || main.toprailmaterial[8].GetComponent<Renderer>().enabled ==true) 
				{
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
				} 
			}
			//Round Hand
			if (val == 2) 
			{
				// Option 2 remaps toward the third copies: bottom rail 2, 5 and 17, mounts 2 and
				// 5, side rail 10 to 14, top rail 6 to 8. The barrel is not touched, and barrel
				// copy 2 is allowed with this handguard.
				GetComponent<AudioSource>().PlayOneShot(equip5);
				main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[2].GetComponent<Renderer>().enabled = true;
				//Bottom Rail
				if (main.bottomrailmaterial[0].GetComponent<Renderer>().enabled ==true || main.bottomrailmaterial[1].GetComponent<Renderer>().enabled ==true) 
				{
					// Bottom rail 0 or 1 becomes 2.
					main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
				} 
				if (main.bottomrailmaterial[3].GetComponent<Renderer>().enabled ==true || main.bottomrailmaterial[4].GetComponent<Renderer>().enabled ==true) 
				{
					main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
				}
				if (main.bottomrailmaterial[16].GetComponent<Renderer>().enabled ==true) 
				{
					// 16 is split off to 17 because handguard 2 has its own copy of option 6.
					main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
				}
				//Sight Rail
				if (main.sightsmaterial[0].GetComponent<Renderer>().enabled ==true || main.sightsmaterial[1].GetComponent<Renderer>().enabled ==true) 
				{
					main.sightsmaterial[2].GetComponent<Renderer>().enabled = true;
					main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
					main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
				} 
				if (main.sightsmaterial[4].GetComponent<Renderer>().enabled ==true || main.sightsmaterial[3].GetComponent<Renderer>().enabled ==true) 
				{
					main.sightsmaterial[5].GetComponent<Renderer>().enabled = true;
					main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
					main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
				} 
				//Left Rail
				if (main.siderailmaterial[0].GetComponent<Renderer>().enabled ==true || main.siderailmaterial[5].GetComponent<Renderer>().enabled ==true) 
				{
					// For example, side rail 0 or 5 shown becomes 10.
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
				} 
				if (main.siderailmaterial[1].GetComponent<Renderer>().enabled ==true || main.siderailmaterial[6].GetComponent<Renderer>().enabled ==true) 
				{
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
				} 
				if (main.siderailmaterial[2].GetComponent<Renderer>().enabled ==true || main.siderailmaterial[7].GetComponent<Renderer>().enabled ==true) 
				{
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
				} 
				if (main.siderailmaterial[3].GetComponent<Renderer>().enabled ==true || main.siderailmaterial[8].GetComponent<Renderer>().enabled ==true) 
				{
					// The paired side rail option becomes 13 and 14 here.
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
				} 
				//Top Rail
				if (main.toprailmaterial[3].GetComponent<Renderer>().enabled ==true || main.toprailmaterial[0].GetComponent<Renderer>().enabled ==true) 
				{
					// Top rail 3 or 0 becomes 6.
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
				} 
				if (main.toprailmaterial[4].GetComponent<Renderer>().enabled ==true || main.toprailmaterial[1].GetComponent<Renderer>().enabled ==true) 
				{
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
				} 
				if (main.toprailmaterial[5].GetComponent<Renderer>().enabled ==true || main.toprailmaterial[2].GetComponent<Renderer>().enabled ==true) 
				{
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
				} 
			}
		}
		// Magazine options 0 to 3 map one-to-one onto indices 0 to 3 and do not depend on other
		// groups.
		if (piece == magazine) 
		{ 
			//Natural
			if (val == 0) 
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				// All four flags are written, so exactly one magazine is shown afterwards.
				main.magazinematerial[0].GetComponent<Renderer>().enabled = true;
				main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
			}
			//SPP
			if (val == 1) 
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);	
				main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[1].GetComponent<Renderer>().enabled = true;
				main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
			}
			//SARX
			if (val == 2) 
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);				
				main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[2].GetComponent<Renderer>().enabled = true;
				main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
			}
			//PMAG 
			if (val == 3) 
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);				
				main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[3].GetComponent<Renderer>().enabled = true;
			}
		}
		// Barrel options 0 to 2 map onto barrel copies 0 to 2. Each then moves the shown muzzle
		// into that barrel's block of five while keeping its option, which is the index modulo 5.
		if (piece == barrel) 
		{			
			//Threaded
			if (val == 0) 
			{
				// Barrel changes play equip4.
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.barrelmaterial[0].GetComponent<Renderer>().enabled = true;
				main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
				//First Set Muzzle Positioning
				if (main.muzzlematerial[5].GetComponent<Renderer>().enabled == true || main.muzzlematerial[10].GetComponent<Renderer>().enabled == true) 
				{
					// Muzzle 5 or 10 (option 0 on barrel 1 or 2) becomes 0. The five checks map 5
					// to 9 and 10 to 14 onto 0 to 4, and no target is also a source.
					main.muzzlematerial[0].GetComponent<Renderer>().enabled = true;
					main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
					main.muzzlematerial[10].GetComponent<Renderer>().enabled = false;
				} 
				if (main.muzzlematerial[6].GetComponent<Renderer>().enabled == true || main.muzzlematerial[11].GetComponent<Renderer>().enabled == true) 
				{
					main.muzzlematerial[1].GetComponent<Renderer>().enabled = true;
					main.muzzlematerial[6].GetComponent<Renderer>().enabled = false;
					main.muzzlematerial[11].GetComponent<Renderer>().enabled = false;
				} 
				if (main.muzzlematerial[7].GetComponent<Renderer>().enabled == true || main.muzzlematerial[12].GetComponent<Renderer>().enabled == true) 
				{
					// Example: muzzle 12 shown (option 2 on barrel 2), barrel option 0 picked.
					// This check fires, so 2 is shown and 7 and 12 are hidden.
					main.muzzlematerial[2].GetComponent<Renderer>().enabled = true;
					main.muzzlematerial[7].GetComponent<Renderer>().enabled = false;
					main.muzzlematerial[12].GetComponent<Renderer>().enabled = false;
				} 
				if (main.muzzlematerial[8].GetComponent<Renderer>().enabled == true || main.muzzlematerial[13].GetComponent<Renderer>().enabled == true) 
				{
					main.muzzlematerial[3].GetComponent<Renderer>().enabled = true;
					main.muzzlematerial[8].GetComponent<Renderer>().enabled = false;
					main.muzzlematerial[13].GetComponent<Renderer>().enabled = false;
				} 
				if (main.muzzlematerial[9].GetComponent<Renderer>().enabled == true || main.muzzlematerial[14].GetComponent<Renderer>().enabled == true) 
				{
					main.muzzlematerial[4].GetComponent<Renderer>().enabled = true;
					main.muzzlematerial[9].GetComponent<Renderer>().enabled = false;
					main.muzzlematerial[14].GetComponent<Renderer>().enabled = false;
				}
			}
			//Shim
			if (val == 1) 
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);				
				main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[1].GetComponent<Renderer>().enabled = true;
				main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
				//First Set Muzzle Positioning
				if (main.muzzlematerial[0].GetComponent<Renderer>().enabled == true || main.muzzlematerial[10].GetComponent<Renderer>().enabled == true) 
				{
					// Barrel copy 1's block starts at 5: muzzle 0 or 10 becomes 5, and each other
					// option likewise lands in 5 to 9.
					main.muzzlematerial[5].GetComponent<Renderer>().enabled = true;
					main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
					main.muzzlematerial[10].GetComponent<Renderer>().enabled = false;
				} 
				if (main.muzzlematerial[1].GetComponent<Renderer>().enabled == true || main.muzzlematerial[11].GetComponent<Renderer>().enabled == true) 
				{
					main.muzzlematerial[6].GetComponent<Renderer>().enabled = true;
					main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
					main.muzzlematerial[11].GetComponent<Renderer>().enabled = false;
				} 
				if (main.muzzlematerial[2].GetComponent<Renderer>().enabled == true || main.muzzlematerial[12].GetComponent<Renderer>().enabled == true) 
				{
					main.muzzlematerial[7].GetComponent<Renderer>().enabled = true;
					main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
					main.muzzlematerial[12].GetComponent<Renderer>().enabled = false;
				} 
				if (main.muzzlematerial[3].GetComponent<Renderer>().enabled == true || main.muzzlematerial[13].GetComponent<Renderer>().enabled == true) 
				{
					main.muzzlematerial[8].GetComponent<Renderer>().enabled = true;
					main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
					main.muzzlematerial[13].GetComponent<Renderer>().enabled = false;
				} 
				if (main.muzzlematerial[4].GetComponent<Renderer>().enabled == true || main.muzzlematerial[14].GetComponent<Renderer>().enabled == true) 
				{
					main.muzzlematerial[9].GetComponent<Renderer>().enabled = true;
					main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
					main.muzzlematerial[14].GetComponent<Renderer>().enabled = false;
				}
			}
			//Lawnmower
			if (val == 2) 
			{
				// Barrel option 2 is refused while handguard copy 0 is shown. The method returns
				// before the sound and before any renderer change, so the only effect is the
				// crosshair hidden at the start.
				if (main.handguardmaterial[0].GetComponent<Renderer> ().enabled == true) 
				{
					return;
				}
				// Reached only when handguard 1 or 2 is shown, or no handguard at all.
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[2].GetComponent<Renderer>().enabled = true;
				//First Set Muzzle Positioning
				if (main.muzzlematerial[5].GetComponent<Renderer>().enabled == true || main.muzzlematerial[0].GetComponent<Renderer>().enabled == true) 
				{
					// Barrel copy 2's block is 10 to 14: muzzle 0 or 5 becomes 10, 1 or 6 becomes
					// 11, and so on.
					main.muzzlematerial[10].GetComponent<Renderer>().enabled = true;
					main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
					main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
				} 
				if (main.muzzlematerial[6].GetComponent<Renderer>().enabled == true || main.muzzlematerial[1].GetComponent<Renderer>().enabled == true) 
				{
					main.muzzlematerial[11].GetComponent<Renderer>().enabled = true;
					main.muzzlematerial[6].GetComponent<Renderer>().enabled = false;
					main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
				} 
				if (main.muzzlematerial[7].GetComponent<Renderer>().enabled == true || main.muzzlematerial[2].GetComponent<Renderer>().enabled == true) 
				{
					main.muzzlematerial[12].GetComponent<Renderer>().enabled = true;
					main.muzzlematerial[7].GetComponent<Renderer>().enabled = false;
					main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
				} 
				if (main.muzzlematerial[8].GetComponent<Renderer>().enabled == true || main.muzzlematerial[3].GetComponent<Renderer>().enabled == true) 
				{
					main.muzzlematerial[13].GetComponent<Renderer>().enabled = true;
					main.muzzlematerial[8].GetComponent<Renderer>().enabled = false;
					main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
				} 
				if (main.muzzlematerial[9].GetComponent<Renderer>().enabled == true || main.muzzlematerial[4].GetComponent<Renderer>().enabled == true) 
				{
					main.muzzlematerial[14].GetComponent<Renderer>().enabled = true;
					main.muzzlematerial[9].GetComponent<Renderer>().enabled = false;
					main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
				}
			}
		}
		// Top rail index = handguard copy * 3 + val for options 0 to 2. For example, option 1 with
		// handguard 2 gives 2 * 3 + 1 = 7. All nine entries are hidden first, so exactly one is
		// left shown, or none if no handguard renderer is enabled.
		if (piece == toprail) 
		{			
			//Flat
			if (val == 0) 
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
				if (main.handguardmaterial [0].GetComponent<Renderer> ().enabled == true) 
				{
					// Option 0 shows 0, 3 or 6, depending on the handguard.
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial [1].GetComponent<Renderer> ().enabled == true) 
				{
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial [2].GetComponent<Renderer> ().enabled == true) 
				{
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = true;
				}
			}
			//SPP
			if (val == 1) 
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
				if (main.handguardmaterial [0].GetComponent<Renderer> ().enabled == true) 
				{
					// Option 1 shows 1, 4 or 7.
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial [1].GetComponent<Renderer> ().enabled == true) 
				{
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial [2].GetComponent<Renderer> ().enabled == true) 
				{
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = true;
				}
			}
			//SARX
			if (val == 2) 
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
				if (main.handguardmaterial [0].GetComponent<Renderer> ().enabled == true) 
				{
					// Option 2 shows 2, 5 or 8. The top rail has no option 3.
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial [1].GetComponent<Renderer> ().enabled == true) 
				{
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial [2].GetComponent<Renderer> ().enabled == true) 
				{
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = true;
				}
			}
		}
		// Side rail index = handguard copy * 5 + val for options 0 to 2, while option 3 shows two
		// renderers, at +3 and +4 in that handguard's block. For example, option 2 with handguard
		// 1 gives 1 * 5 + 2 = 7. All fifteen are hidden first.
		if (piece == siderail) 
		{
			//Flat
			if (val == 0) 
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
				if (main.handguardmaterial [0].GetComponent<Renderer> ().enabled == true) 
				{
					// Option 0 shows 0, 5 or 10.
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial [1].GetComponent<Renderer> ().enabled == true) 
				{
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial [2].GetComponent<Renderer> ().enabled == true) 
				{
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = true;
				}
			}
			//SPP
			if (val == 1) 
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
				if (main.handguardmaterial [0].GetComponent<Renderer> ().enabled == true) 
				{
					// Option 1 shows 1, 6 or 11.
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial [1].GetComponent<Renderer> ().enabled == true) 
				{
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial [2].GetComponent<Renderer> ().enabled == true) 
				{
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = true;
				}
			}
			//Split
			if (val == 2) 
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
				if (main.handguardmaterial [0].GetComponent<Renderer> ().enabled == true) 
				{
					// Option 2 shows 2, 7 or 12.
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial [1].GetComponent<Renderer> ().enabled == true) 
				{
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial [2].GetComponent<Renderer> ().enabled == true) 
				{
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = true;
				}
			}
			//Slim
			if (val == 3) 
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
				if (main.handguardmaterial [0].GetComponent<Renderer> ().enabled == true) 
				{
					// Option 3 with handguard 0 shows the pair 3 and 4.
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial [1].GetComponent<Renderer> ().enabled == true) 
				{
					// Handguard 1 gives the pair 8 and 9.
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = true;
				}
				else if (main.handguardmaterial [2].GetComponent<Renderer> ().enabled == true) 
				{
					// Handguard 2 gives the pair 13 and 14.
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = true;
				}
			}
		}
	}
	/// <summary>
	/// For the buttstock, top rail, bottom rail and side rail, this hides every renderer of the
	/// group. For the body, muzzle, sights, magazine, handguard or barrel it only plays the sound.
	/// Nothing is destroyed, so a later changingpart call brings a part back, and until then
	/// handguard or barrel remapping finds no shown copy of that group to move.
	/// </summary>
	public override void removingpart()
	{
		// The remove clip plays before the group check, so it is heard even when the group has
		// nothing to hide.
		GetComponent<AudioSource>().PlayOneShot(remove);
		if (piece == buttstock) 
		{
			main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
			main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
			main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
			main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
			main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
			main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
			main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
		}
		else if (piece == toprail) 
		{
			main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
			main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
			main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
			main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
			main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
			main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
			main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
			main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
			main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
		}
		else if (piece == bottomrail) 
		{
			main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
		}
		else if (piece == siderail) 
		{
			main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
			main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
			main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
			main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
			main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
			main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
			main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
			main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
			main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
			main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
			main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
			main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
			main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
			main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
			main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
		}
	}
	/// <summary>
	/// Applies texture i to every renderer of the selected group, hidden copies included, and
	/// stores i in the matching save field on main for gunsave. Different renderers read different
	/// texture arrays at the same index, so each array involved needs at least i + 1 entries; an
	/// out-of-range i stops the method with an exception before the save field is written.
	/// </summary>
	public override void guntexture(int i) 
	{
		if (piece == body) 
		{
			if (activebody == 0)
			{
				// The body pair [0] and [1] records its index in bodysave.
				main.bodymaterial[0].GetComponent<Renderer> ().material.mainTexture = main.arx1textures[i];
				main.bodymaterial[1].GetComponent<Renderer> ().material.mainTexture = main.arx1textures[i];
				main.bodysave = i;
			} else 
			{
				// The pair [2] and [3] records into gripsave, which gunsave writes under
				// "gripmaterial".
				main.bodymaterial[2].GetComponent<Renderer> ().material.mainTexture = main.arx1textures[i];
				main.bodymaterial[3].GetComponent<Renderer> ().material.mainTexture = main.arx1textures[i];
				main.gripsave = i;
			}
		}
		else if (piece == muzzle) 
		{
			// In each block of five muzzle slots, slot 0 takes arx1textures, slots 1 to 3 take
			// muzzletextures and slot 4 takes silencertextures. The pattern repeats at 5 and 10
			// for the other barrel copies.
			main.muzzlematerial[0].GetComponent<Renderer> ().material.mainTexture = main.arx1textures[i];
			main.muzzlematerial[1].GetComponent<Renderer> ().material.mainTexture = main.muzzletextures[i];
			main.muzzlematerial[2].GetComponent<Renderer> ().material.mainTexture = main.muzzletextures[i];
			main.muzzlematerial[3].GetComponent<Renderer> ().material.mainTexture = main.muzzletextures[i];
			main.muzzlematerial[4].GetComponent<Renderer> ().material.mainTexture = main.silencertextures[i];

			main.muzzlematerial[5].GetComponent<Renderer> ().material.mainTexture = main.arx1textures[i];
			main.muzzlematerial[6].GetComponent<Renderer> ().material.mainTexture = main.muzzletextures[i];
			main.muzzlematerial[7].GetComponent<Renderer> ().material.mainTexture = main.muzzletextures[i];
			main.muzzlematerial[8].GetComponent<Renderer> ().material.mainTexture = main.muzzletextures[i];
			main.muzzlematerial[9].GetComponent<Renderer> ().material.mainTexture = main.silencertextures[i];

			main.muzzlematerial[10].GetComponent<Renderer> ().material.mainTexture = main.arx1textures[i];
			main.muzzlematerial[11].GetComponent<Renderer> ().material.mainTexture = main.muzzletextures[i];
			main.muzzlematerial[12].GetComponent<Renderer> ().material.mainTexture = main.muzzletextures[i];
			main.muzzlematerial[13].GetComponent<Renderer> ().material.mainTexture = main.muzzletextures[i];
			main.muzzlematerial[14].GetComponent<Renderer> ().material.mainTexture = main.silencertextures[i];
			// One index is stored for the whole muzzle group, whichever copy is shown.
			main.muzzlesave = i;

		}

		else if (piece == buttstock) 
		{
			// Stock renderers 0 to 2 use arx1textures, 3 uses arx2textures and 4 to 6 use
			// arx3textures, all at the same i.
			main.buttstockmaterial[0].GetComponent<Renderer> ().material.mainTexture = main.arx1textures[i];
			main.buttstockmaterial[1].GetComponent<Renderer> ().material.mainTexture = main.arx1textures[i];
			main.buttstockmaterial[2].GetComponent<Renderer> ().material.mainTexture = main.arx1textures[i];
			main.buttstockmaterial[3].GetComponent<Renderer> ().material.mainTexture = main.arx2textures[i];
			main.buttstockmaterial[4].GetComponent<Renderer> ().material.mainTexture = main.arx3textures[i];
			main.buttstockmaterial[5].GetComponent<Renderer> ().material.mainTexture = main.arx3textures[i];
			main.buttstockmaterial[6].GetComponent<Renderer> ().material.mainTexture = main.arx3textures[i];
			main.buttstocksave = i;
		}
		else if (piece == sights) 
		{
			// Mounts 0 to 5 use arx1textures, optics 6 to 9 use sightstextures and optic 10 uses
			// thermaltextures.
			main.sightsmaterial[0].GetComponent<Renderer> ().material.mainTexture = main.arx1textures[i];
			main.sightsmaterial[1].GetComponent<Renderer> ().material.mainTexture = main.arx1textures[i];
			main.sightsmaterial[2].GetComponent<Renderer> ().material.mainTexture = main.arx1textures[i];
			main.sightsmaterial[3].GetComponent<Renderer> ().material.mainTexture = main.arx1textures[i];
			main.sightsmaterial[4].GetComponent<Renderer> ().material.mainTexture = main.arx1textures[i];
			main.sightsmaterial[5].GetComponent<Renderer> ().material.mainTexture = main.arx1textures[i];
			main.sightsmaterial[6].GetComponent<Renderer> ().material.mainTexture = main.sightstextures[i];
			main.sightsmaterial[7].GetComponent<Renderer> ().material.mainTexture = main.sightstextures[i];
			main.sightsmaterial[8].GetComponent<Renderer> ().material.mainTexture = main.sightstextures[i];
			main.sightsmaterial[9].GetComponent<Renderer> ().material.mainTexture = main.sightstextures[i];
			main.sightsmaterial[10].GetComponent<Renderer> ().material.mainTexture = main.thermaltextures[i];
			main.sightssave = i;
		}
		else if (piece == magazine) 
		{
			// Magazine 0 uses arx1textures; 1 to 3 use magazinetextures.
			main.magazinematerial[0].GetComponent<Renderer> ().material.mainTexture = main.arx1textures[i];
			main.magazinematerial[1].GetComponent<Renderer> ().material.mainTexture = main.magazinetextures[i];
			main.magazinematerial[2].GetComponent<Renderer> ().material.mainTexture = main.magazinetextures[i];
			main.magazinematerial[3].GetComponent<Renderer> ().material.mainTexture = main.magazinetextures[i];
			main.magazinesave = i;
		}
		else if (piece == bottomrail) 
		{
			// The bottom rail mostly uses bottomrailtextures, but 6 to 8 take arx2textures and 15
			// takes handgriptextures.
			main.bottomrailmaterial[0].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[1].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[2].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[3].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[4].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[5].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[6].GetComponent<Renderer> ().material.mainTexture = main.arx2textures[i];
			main.bottomrailmaterial[7].GetComponent<Renderer> ().material.mainTexture = main.arx2textures[i];
			main.bottomrailmaterial[8].GetComponent<Renderer> ().material.mainTexture = main.arx2textures[i];
			main.bottomrailmaterial[9].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[10].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[11].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[12].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[13].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[14].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[15].GetComponent<Renderer> ().material.mainTexture = main.handgriptextures[i];
			main.bottomrailmaterial[16].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[17].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailsave = i;
		}
		else if (piece == handguard) 
		{
			// Handguard copy 0 uses arx1textures; copies 1 and 2 use arx2textures.
			main.handguardmaterial[0].GetComponent<Renderer> ().material.mainTexture = main.arx1textures[i];
			main.handguardmaterial[1].GetComponent<Renderer> ().material.mainTexture = main.arx2textures[i];
			main.handguardmaterial[2].GetComponent<Renderer> ().material.mainTexture = main.arx2textures[i];
			main.handguardsave = i;
		}
		else if (piece == siderail) 
		{
			// The side rail and top rail both draw from topsiderailtextures.
			main.siderailmaterial[0].GetComponent<Renderer> ().material.mainTexture = main.topsiderailtextures[i];
			main.siderailmaterial[1].GetComponent<Renderer> ().material.mainTexture = main.topsiderailtextures[i];
			main.siderailmaterial[2].GetComponent<Renderer> ().material.mainTexture = main.topsiderailtextures[i];
			main.siderailmaterial[3].GetComponent<Renderer> ().material.mainTexture = main.topsiderailtextures[i];
			main.siderailmaterial[4].GetComponent<Renderer> ().material.mainTexture = main.topsiderailtextures[i];
			main.siderailmaterial[5].GetComponent<Renderer> ().material.mainTexture = main.topsiderailtextures[i];
			main.siderailmaterial[6].GetComponent<Renderer> ().material.mainTexture = main.topsiderailtextures[i];
			main.siderailmaterial[7].GetComponent<Renderer> ().material.mainTexture = main.topsiderailtextures[i];
			main.siderailmaterial[8].GetComponent<Renderer> ().material.mainTexture = main.topsiderailtextures[i];
			main.siderailmaterial[9].GetComponent<Renderer> ().material.mainTexture = main.topsiderailtextures[i];
			main.siderailmaterial[10].GetComponent<Renderer> ().material.mainTexture = main.topsiderailtextures[i];
			main.siderailmaterial[11].GetComponent<Renderer> ().material.mainTexture = main.topsiderailtextures[i];
			main.siderailmaterial[12].GetComponent<Renderer> ().material.mainTexture = main.topsiderailtextures[i];
			main.siderailmaterial[13].GetComponent<Renderer> ().material.mainTexture = main.topsiderailtextures[i];
			main.siderailmaterial[14].GetComponent<Renderer> ().material.mainTexture = main.topsiderailtextures[i];
			main.siderailsave = i;
		}
		else if (piece == toprail) 
		{
			main.toprailmaterial[0].GetComponent<Renderer> ().material.mainTexture = main.topsiderailtextures[i];
			main.toprailmaterial[1].GetComponent<Renderer> ().material.mainTexture = main.topsiderailtextures[i];
			main.toprailmaterial[2].GetComponent<Renderer> ().material.mainTexture = main.topsiderailtextures[i];
			main.toprailmaterial[3].GetComponent<Renderer> ().material.mainTexture = main.topsiderailtextures[i];
			main.toprailmaterial[4].GetComponent<Renderer> ().material.mainTexture = main.topsiderailtextures[i];
			main.toprailmaterial[5].GetComponent<Renderer> ().material.mainTexture = main.topsiderailtextures[i];
			main.toprailmaterial[6].GetComponent<Renderer> ().material.mainTexture = main.topsiderailtextures[i];
			main.toprailmaterial[7].GetComponent<Renderer> ().material.mainTexture = main.topsiderailtextures[i];
			main.toprailmaterial[8].GetComponent<Renderer> ().material.mainTexture = main.topsiderailtextures[i];
			main.toprailsave = i;
		}
		else if (piece == barrel) 
		{
			// All three barrel copies use arx1textures.
			main.barrelmaterial[0].GetComponent<Renderer> ().material.mainTexture = main.arx1textures[i];
			main.barrelmaterial[1].GetComponent<Renderer> ().material.mainTexture = main.arx1textures[i];
			main.barrelmaterial[2].GetComponent<Renderer> ().material.mainTexture = main.arx1textures[i];
			main.barrelsave = i;
		}
	}
	/// <summary>
	/// Writes the build to PlayerPrefs. Texture indices, style and colour are stored as ints, each
	/// group's shown and hidden state as a string of 0 and 1 digits in array order, and one sample
	/// colour per group through savecolor. It then stores gunname and, last of all, calls
	/// register.ins.loadlevel(2).
	/// </summary>
	public override void gunsave()
	{
		//Clear Strings to be filled for saving
		main.savingmuzzle = "";
		// These per-group strings are emptied first because the loop only appends to them.
		main.savingbuttstock = "";
		main.savinghandguard = "";
		main.savingmagazine = "";
		main.savingbottomrail = "";
		main.savingsights = "";
		main.savingsiderail = "";
		main.savingtoprail = "";
		main.savingbarrel = "";

		//Iterates through bool shorthand for saving
		for (int i = 0; i < 37; i++) 
		{
			//Save Texture Ints
			if (i < 5) 
			{
				// The texture indices come from the save fields set in guntexture. They are
				// written inside the i < 5 test, so they are set on each of the first five passes,
				// with the same values each time.
				PlayerPrefs.SetInt ("muzzlematerial", main.muzzlesave);
				PlayerPrefs.SetInt ("bodymaterial", main.bodysave);
				PlayerPrefs.SetInt ("buttstockmaterial", main.buttstocksave);
				PlayerPrefs.SetInt ("handguardmaterial", main.handguardsave);
				PlayerPrefs.SetInt ("magazinematerial", main.magazinesave);
				PlayerPrefs.SetInt ("bottomrailmaterial", main.bottomrailsave);
				PlayerPrefs.SetInt ("sightsmaterial", main.sightssave);
				PlayerPrefs.SetInt ("siderailmaterial", main.siderailsave);
				PlayerPrefs.SetInt ("toprailmaterial", main.toprailsave);
				PlayerPrefs.SetInt ("barrelmaterial", main.barrelsave);
				PlayerPrefs.SetInt ("gripmaterial", main.gripsave);
				// style and colornumber are stored alongside the texture indices under the keys
				// "style" and "color".
				PlayerPrefs.SetInt ("style", style);
				PlayerPrefs.SetInt ("color", colornumber);
			}
			// One loop over i from 0 to 36 walks every group together. A group is handled only
			// while i is below its own Length, so groups of different sizes share the loop, and
			// entries past index 36 are not recorded.
			if (i < main.bodymaterial.Length) 
			{
				//Save Body
				if (main.bodymaterial [i].GetComponent<Renderer> ().enabled) 
				{
					// A visible renderer appends 1 and a hidden one appends 0, through the shared
					// savenumber field.
					main.savenumber = 1;
					main.savingbody = "" + main.savingbody + main.savenumber;
				} 
				else 
				{
					main.savenumber = 0;
					main.savingbody = "" + main.savingbody + main.savenumber;
				}
			}
			if (i < main.muzzlematerial.Length) 
			{
				//Save Muzzle
				if (main.muzzlematerial [i].GetComponent<Renderer> ().enabled) 
				{
					main.savenumber = 1;
					main.savingmuzzle = "" + main.savingmuzzle + main.savenumber;
				} 
				else 
				{
					main.savenumber = 0;
					main.savingmuzzle = "" + main.savingmuzzle + main.savenumber;
				}
			}
			if (i < main.buttstockmaterial.Length) 
			{
				//Save buttstock
				if (main.buttstockmaterial[i] != null && main.buttstockmaterial [i].GetComponent<Renderer> ().enabled)
				{
					// From this group on, a null slot is treated as hidden and written as 0.
					main.savenumber = 1;
					main.savingbuttstock = "" + main.savingbuttstock + main.savenumber;
				} 
				else 
				{
					main.savenumber = 0;
					main.savingbuttstock = "" + main.savingbuttstock + main.savenumber;
				}

			}
			if (i < main.handguardmaterial.Length) 
			{
				//Save handguard
				if (main.handguardmaterial[i] != null && main.handguardmaterial [i].GetComponent<Renderer> ().enabled)
				{
					// The handguard string has one digit per copy; for example, copy 1 shown gives
					// "010", which is how the chosen handguard is recorded.
					main.savenumber = 1;
					main.savinghandguard = "" + main.savinghandguard + main.savenumber;
				} 
				else 
				{
					main.savenumber = 0;
					main.savinghandguard = "" + main.savinghandguard + main.savenumber;
				}
			}
			if (i < main.magazinematerial.Length) 
			{
				//Save magazine
				if (main.magazinematerial[i] != null && main.magazinematerial [i].GetComponent<Renderer> ().enabled) 
				{
					// For example, a magazine with only [3] shown gives "0001".
					main.savenumber = 1;
					main.savingmagazine = "" + main.savingmagazine + main.savenumber;
				} 
				else 
				{
					main.savenumber = 0;
					main.savingmagazine = "" + main.savingmagazine + main.savenumber;
				}
			}
			if (i < main.bottomrailmaterial.Length) 
			{
				//Save bottomrail
				if (main.bottomrailmaterial[i] != null && main.bottomrailmaterial [i].GetComponent<Renderer> ().enabled) 
				{
					// The bottom rail string has one digit per entry in array order; for example,
					// option 6 on handguard 2 ends in "01" for entries 16 and 17.
					main.savenumber = 1;
					main.savingbottomrail = "" + main.savingbottomrail + main.savenumber;
				} 
				else 
				{
					main.savenumber = 0;
					main.savingbottomrail = "" + main.savingbottomrail + main.savenumber;
				}
			}
			if (i < main.sightsmaterial.Length) 
			{
				//Save sights
				if (main.sightsmaterial[i] != null && main.sightsmaterial [i].GetComponent<Renderer> ().enabled) 
				{
					main.savenumber = 1;
					main.savingsights = "" + main.savingsights + main.savenumber;
				} 
				else 
				{
					main.savenumber = 0;
					main.savingsights = "" + main.savingsights + main.savenumber;
				}
			}
			if (i < main.siderailmaterial.Length) 
			{
				//Save siderail
				if (main.siderailmaterial[i] != null && main.siderailmaterial [i].GetComponent<Renderer> ().enabled) 
				{
					// Side rail option 3 shows up as two adjacent 1 digits, because it uses two
					// renderers.
					main.savenumber = 1;
					main.savingsiderail = "" + main.savingsiderail + main.savenumber;
				} 
				else 
				{
					main.savenumber = 0;
					main.savingsiderail = "" + main.savingsiderail + main.savenumber;
				}
			}
			if (i < main.toprailmaterial.Length) 
			{
				//Save toprail
				if (main.toprailmaterial[i] != null && main.toprailmaterial [i].GetComponent<Renderer> ().enabled) 
				{
					main.savenumber = 1;
					main.savingtoprail = "" + main.savingtoprail + main.savenumber;
				} 
				else 
				{
					main.savenumber = 0;
					main.savingtoprail = "" + main.savingtoprail + main.savenumber;
				}
			}
			if (i < main.barrelmaterial.Length) 
			{
				//Save barrel
				if (main.barrelmaterial[i] != null && main.barrelmaterial [i].GetComponent<Renderer> ().enabled) 
				{
					main.savenumber = 1;
					main.savingbarrel = "" + main.savingbarrel + main.savenumber;
				} 
				else 
				{
					main.savenumber = 0;
					main.savingbarrel = "" + main.savingbarrel + main.savenumber;
				}
			}
		}
		//Saves all the bools in a string
		PlayerPrefs.SetString("bodymaterialon", main.savingbody);
		// The digit strings go under keys ending in "materialon", separate from the "material" int
		// keys that hold texture indices.
		PlayerPrefs.SetString("muzzlematerialon", main.savingmuzzle);
		PlayerPrefs.SetString("buttstockmaterialon", main.savingbuttstock);
		PlayerPrefs.SetString("handguardmaterialon", main.savinghandguard);
		PlayerPrefs.SetString("magazinematerialon", main.savingmagazine);
		PlayerPrefs.SetString("bottomrailmaterialon", main.savingbottomrail);
		PlayerPrefs.SetString("sightsmaterialon", main.savingsights);
		PlayerPrefs.SetString("siderailmaterialon", main.savingsiderail);
		PlayerPrefs.SetString("toprailmaterialon", main.savingtoprail);
		PlayerPrefs.SetString("barrelmaterialon", main.savingbarrel);

        // Each group's colour is sampled from its entry 0. One sample is enough because
        // changecolor and changecolors paint every entry of a group alike.
        savecolor ("body", main.bodymaterial [0].GetComponent<Renderer> ().material.color);
        savecolor ("muzzle", main.muzzlematerial [0].GetComponent<Renderer> ().material.color);
        savecolor ("handguard", main.handguardmaterial [0].GetComponent<Renderer> ().material.color);
        savecolor ("magazine", main.magazinematerial [0].GetComponent<Renderer> ().material.color);
        savecolor ("bottomrail", main.bottomrailmaterial [0].GetComponent<Renderer> ().material.color);
        savecolor ("sights", main.sightsmaterial [0].GetComponent<Renderer> ().material.color);
        savecolor ("siderail", main.siderailmaterial [0].GetComponent<Renderer> ().material.color);
        savecolor ("toprail", main.toprailmaterial [0].GetComponent<Renderer> ().material.color);
        savecolor ("barrel", main.barrelmaterial [0].GetComponent<Renderer> ().material.color);
        // The body is the exception: [0] is saved as "body" and [2] as "grip", matching the two
        // pairs chosen by activebody.
        savecolor ("grip", main.bodymaterial [2].GetComponent<Renderer> ().material.color);
        savecolor ("buttstock", main.buttstockmaterial[0].GetComponent<Renderer>().material.color);

        // gunname is stored under the key "gunnumber".
        PlayerPrefs.SetString("gunnumber", main.gunname);
		// Runs only after every PlayerPrefs write above, so all values are set before control
		// passes on.
		register.ins.loadlevel (2);
	}
}
