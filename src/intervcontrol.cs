/*
 * Drives the part customisation of one gun model: it chooses which variant renderers of each part
 * are shown, retextures them, animates the parts apart and back together, and saves the build.
 * changingpart and removingpart switch Renderer.enabled on the arrays held by main. A handguard
 * change also moves any shown top, side and bottom rail variant to the index set that matches the
 * new handguard. guntexture records a texture index per part in main, and gunsave writes those
 * indexes, plus one digit per renderer, to PlayerPrefs before calling register.ins.loadlevel(2).
 * seperate and unseperate share two flags, so only one animation runs at a time and each starts
 * only from the other's end state.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

/// <summary>
/// Overrides the buildmain hooks for this gun. Everything it reads or writes lives in inherited
/// fields and in the renderer and texture arrays of main, so every index used below must match the
/// order of those arrays.
/// </summary>
public class intervcontrol : buildmain
{
	/// <summary>
	/// Coroutine that spreads the parts outward. Once per physics step it eases each part's local
	/// position toward a fixed offset, while the side panel and the wheel slide out through
	/// DOTween. It has to be started with StartCoroutine; calling it directly only creates the
	/// enumerator.
	/// </summary>
	public override IEnumerator seperate ()
	{
		// If a run is already in progress in either direction, this call ends at once, so repeated
		// taps cannot start overlapping loops that fight over the same transforms.
		if (seperateprocess) {
			yield break;
		}
		// The parts are already spread, so there is nothing to do. Together with the check above,
		// the coroutine starts only from the assembled, idle state.
		if (seperated) {
			yield break;
		}
		// Both flags are set before the first yield. A second call made during the animation is
		// therefore rejected by the checks above, and unseperate is blocked until the loop ends.
		seperated = true;
		seperateprocess = true;
		// DOTween calls start their tweens and return at once. The panel slide to x 700 and the
		// wheel drop to y -30 each take 0.5 s and run alongside the loop below, not before it.
		panelseperator.DOAnchorPos (new Vector2 (700, 0), 0.5f);
		mainwheel.transform.DOLocalMoveY (-30, 0.5f);
		// The wheel area stays switched off while the parts are spread; unseperate switches it
		// back on.
		wheelarea.enabled = false;
		// The pinch-out clip plays at the start of the motion, whereas unseperate plays pinchin
		// only after its loop ends.
		GetComponent<AudioSource> ().PlayOneShot (pinchout);
		// Only the magazine's position decides when the loop ends. Its target, -0.11, lies past
		// the -0.1 threshold; an eased value only approaches its target, so a threshold equal to
		// the target would never be crossed. Starting from y = 0, the 0.11 gap shrinks by a factor
		// of 0.8 per step: y is about -0.0982 after 10 steps and about -0.1005 after 11, so the
		// loop runs 11 times.
		while (magazinesep.transform.localPosition.y > -0.1f) {
			// localPosition returns a Vector3 copy, so one axis is edited on a temporary and the
			// whole vector is written back; the other two axes keep their current values.
			Vector3 tempmagazineposen = magazinesep.transform.localPosition;
			// LerpAngle wraps the difference into -180..180 before scaling it. For offsets this
			// small no wrap happens, so the result equals a + (b - a) * t. First step from 0: 0 +
			// (-0.11 - 0) * 0.2 = -0.022.
			tempmagazineposen.y = Mathf.LerpAngle (magazinesep.transform.localPosition.y, -0.11f, 0.2f);
			magazinesep.transform.localPosition = tempmagazineposen;
			// The other parts do not drive the exit test, so they stop wherever they are when the
			// magazine crosses -0.1. After the 11 steps traced above, the bottom rail is near y
			// -0.091 and z 0.147, not exactly at -0.1 and 0.15.
			Vector3 tempbottomrailposen = bottomrailsep.transform.localPosition;
			tempbottomrailposen.y = Mathf.LerpAngle (bottomrailsep.transform.localPosition.y, -0.1f, 0.2f);
			// The z axis eases faster (rate 0.3) than y (rate 0.2). The bottom rail therefore
			// leads along z and covers about 98 percent of its z offset in 11 steps.
			tempbottomrailposen.z = Mathf.LerpAngle (bottomrailsep.transform.localPosition.z, 0.15f, 0.3f);
			bottomrailsep.transform.localPosition = tempbottomrailposen;
			Vector3 temphandguardposen = handguardsep.transform.localPosition;
			// The handguard rises toward 0.07 at rate 0.15. After 11 steps it has covered 1 -
			// 0.85^11, about 83 percent of the way, ending near 0.058.
			temphandguardposen.y = Mathf.LerpAngle (handguardsep.transform.localPosition.y, 0.07f, 0.15f);
			handguardsep.transform.localPosition = temphandguardposen;
			Vector3 templateralrailposen = siderailsep.transform.localPosition;
			// The side rail is the only part moved along x, at the slow rate 0.1. After 11 steps
			// it sits near 0.034 of its 0.05 target.
			templateralrailposen.x = Mathf.LerpAngle (siderailsep.transform.localPosition.x, 0.05f, 0.1f);
			siderailsep.transform.localPosition = templateralrailposen;
			Vector3 temptoprailposen = toprailsep.transform.localPosition;
			// The top rail and the sights below share target 0.1 and use the magazine's rate of
			// 0.2, so both end near 0.091.
			temptoprailposen.y = Mathf.LerpAngle (toprailsep.transform.localPosition.y, 0.1f, 0.2f);
			toprailsep.transform.localPosition = temptoprailposen;
			Vector3 tempbarrelposen = barrelsep.transform.localPosition;
			// The barrel and butt stock move along z in opposite directions (+0.04 and -0.05),
			// both at rate 0.1. After 11 steps they end near 0.027 and -0.034.
			tempbarrelposen.z = Mathf.LerpAngle (barrelsep.transform.localPosition.z, 0.04f, 0.1f);
			barrelsep.transform.localPosition = tempbarrelposen;
			Vector3 tempbuttstockposen = buttstocksep.transform.localPosition;
			tempbuttstockposen.z = Mathf.LerpAngle (buttstocksep.transform.localPosition.z, -0.05f, 0.1f);
			buttstocksep.transform.localPosition = tempbuttstockposen;
			Vector3 tempsightsposen = sightssep.transform.localPosition;
			tempsightsposen.y = Mathf.LerpAngle (sightssep.transform.localPosition.y, 0.1f, 0.2f);
			sightssep.transform.localPosition = tempsightsposen;
			// Yields until the next physics step, so the easing speed depends on the fixed
			// timestep rather than the frame rate. With a 0.02 s step, the 11 steps last about
			// 0.22 s, which is shorter than the 0.5 s tweens.
			yield return new WaitForFixedUpdate ();
		}
		// The busy flag is cleared only here, after the loop. The coroutine must run to its end
		// before either seperate or unseperate will start again.
		seperateprocess = false;
	}

	/// <summary>
	/// Coroutine that reverses seperate. It slides the panel and wheel back, re-enables the wheel
	/// area and eases each part back toward 0. It then snaps every moved axis to exactly 0 and
	/// plays the pinch-in clip.
	/// </summary>
	public override IEnumerator unseperate ()
	{
		// Same busy guard as seperate: a call made while either animation is running does nothing.
		if (seperateprocess) {
			yield break;
		}
		// Runs only from the spread state, so calling it on an assembled gun returns without sound
		// or tweens.
		if (!seperated) {
			yield break;
		}
		// seperated is cleared at the start. During this animation the parts count as assembled,
		// so a seperate call is held back only by the busy flag.
		seperated = false;
		seperateprocess = true;
		// Returns the panel to anchored (0,0) and the wheel to local y 0 over 0.5 s, undoing the
		// two tweens started by seperate.
		panelseperator.DOAnchorPos (new Vector2 (0, 0), 0.5f);
		mainwheel.transform.DOLocalMoveY (0, 0.5f);
		// The wheel area is switched back on immediately, before the parts have finished moving
		// back.
		wheelarea.enabled = true;
		// Loops while the magazine is below 0. Its easing target is 0.01, just above 0, so the
		// eased value crosses 0 and the loop ends; a target of exactly 0 would only approach the
		// threshold. If the magazine is already at or above 0, the loop is skipped and the snap
		// below runs at once.
		while (magazinesep.transform.localPosition.y < 0) {
			Vector3 tempmagazineposen = magazinesep.transform.localPosition;
			// Traced from y = -0.1005: the gap to 0.01 is 0.1105 and shrinks by a factor of 0.8
			// per step. After 11 steps y is about +0.0005 and the loop stops.
			tempmagazineposen.y = Mathf.LerpAngle (magazinesep.transform.localPosition.y, 0.01f, 0.2f);
			magazinesep.transform.localPosition = tempmagazineposen;
			Vector3 tempbottomrailposen = bottomrailsep.transform.localPosition;
			// The other parts ease toward 0 and never reach it exactly; the snap after the loop
			// puts them there.
			tempbottomrailposen.y = Mathf.LerpAngle (bottomrailsep.transform.localPosition.y, 0, 0.2f);
			// Each part eases back at the same rate it went out with; the bottom rail z axis again
			// uses 0.3.
			tempbottomrailposen.z = Mathf.LerpAngle (bottomrailsep.transform.localPosition.z, 0, 0.3f);
			bottomrailsep.transform.localPosition = tempbottomrailposen;
			Vector3 temphandguardposen = handguardsep.transform.localPosition;
			temphandguardposen.y = Mathf.LerpAngle (handguardsep.transform.localPosition.y, 0, 0.15f);
			handguardsep.transform.localPosition = temphandguardposen;
			Vector3 templateralrailposen = siderailsep.transform.localPosition;
			templateralrailposen.x = Mathf.LerpAngle (siderailsep.transform.localPosition.x, 0, 0.1f);
			siderailsep.transform.localPosition = templateralrailposen;
			Vector3 temptoprailposen = toprailsep.transform.localPosition;
			temptoprailposen.y = Mathf.LerpAngle (toprailsep.transform.localPosition.y, 0, 0.2f);
			toprailsep.transform.localPosition = temptoprailposen;
			Vector3 tempbarrelposen = barrelsep.transform.localPosition;
			tempbarrelposen.z = Mathf.LerpAngle (barrelsep.transform.localPosition.z, 0, 0.1f);
			barrelsep.transform.localPosition = tempbarrelposen;
			Vector3 tempbuttstockposen = buttstocksep.transform.localPosition;
			tempbuttstockposen.z = Mathf.LerpAngle (buttstocksep.transform.localPosition.z, 0, 0.1f);
			buttstocksep.transform.localPosition = tempbuttstockposen;
			Vector3 tempsightsposen = sightssep.transform.localPosition;
			tempsightsposen.y = Mathf.LerpAngle (sightssep.transform.localPosition.y, 0, 0.2f);
			sightssep.transform.localPosition = tempsightsposen;
			// As in seperate, one easing step per physics step.
			yield return new WaitForFixedUpdate ();
		}
		// The pinch-in clip plays only once the magazine has crossed back to 0, so it marks the
		// end of the motion.
		GetComponent<AudioSource> ().PlayOneShot (pinchin);
		// Sets every axis the loops moved to exactly 0. The eased values stop just short of 0, and
		// the magazine ends slightly above it. The step count traced in seperate starts from this
		// 0.
		Vector3 tempmagazinepos = magazinesep.transform.localPosition;
		tempmagazinepos.y = 0;
		magazinesep.transform.localPosition = tempmagazinepos;
		Vector3 tempbottomrailpos = bottomrailsep.transform.localPosition;
		tempbottomrailpos.y = 0;
		tempbottomrailpos.z = 0;
		bottomrailsep.transform.localPosition = tempbottomrailpos;
		Vector3 temphandguardpos = handguardsep.transform.localPosition;
		temphandguardpos.y = 0;
		handguardsep.transform.localPosition = temphandguardpos;
		Vector3 templateralrailpos = siderailsep.transform.localPosition;
		templateralrailpos.x = 0;
		siderailsep.transform.localPosition = templateralrailpos;
		Vector3 temptoprailpos = toprailsep.transform.localPosition;
		temptoprailpos.y = 0;
		toprailsep.transform.localPosition = temptoprailpos;
		Vector3 tempbarrelpos = barrelsep.transform.localPosition;
		tempbarrelpos.z = 0;
		barrelsep.transform.localPosition = tempbarrelpos;
		Vector3 tempbuttstockpos = buttstocksep.transform.localPosition;
		tempbuttstockpos.z = 0;
		buttstocksep.transform.localPosition = tempbuttstockpos;
		Vector3 tempsightspos = sightssep.transform.localPosition;
		tempsightspos.y = 0;
		sightssep.transform.localPosition = tempsightspos;
		// Cleared last; from here on, a new seperate call is accepted.
		seperateprocess = false;
	}

	/// <summary>
	/// Saves the current build to PlayerPrefs, then calls register.ins.loadlevel(2). Each part gets
	/// an int key holding the texture index last chosen in guntexture. It also gets a string key
	/// with one digit per renderer in that part's array, in array order: 1 if enabled, 0 if not.
	/// </summary>
	public override void gunsave ()
	{
		// The nine strings are appended to below, so they must be emptied first; otherwise a
		// second save would extend the strings left by the previous one.
		main.savingbuttstock = string.Empty;
		main.savinghandguard = string.Empty;
		main.savingmagazine = string.Empty;
		main.savingbottomrail = string.Empty;
		main.savingsights = string.Empty;
		main.savingsiderail = string.Empty;
		main.savingtoprail = string.Empty;
		main.savingbarrel = string.Empty;
		main.savingbody = string.Empty;

		// One pass per array position, with 40 as the bound. An array with more than 40 elements
		// would save only its first 40 digits, and shorter arrays are skipped once i reaches their
		// length.
		for (int i = 0; i < 40; i++) {
			// The int keys are written on each of the first five passes with unchanged values,
			// giving the same stored result as a single write.
			if (i < 5) {
				// bodysave and the matching fields for the other parts hold the index set by
				// guntexture. A part that was never retextured keeps whatever value main holds for
				// it.
				PlayerPrefs.SetInt ("bodymaterial", main.bodysave);
				PlayerPrefs.SetInt ("buttstockmaterial", main.buttstocksave);
				PlayerPrefs.SetInt ("handguardmaterial", main.handguardsave);
				PlayerPrefs.SetInt ("magazinematerial", main.magazinesave);
				PlayerPrefs.SetInt ("bottomrailmaterial", main.bottomrailsave);
				PlayerPrefs.SetInt ("sightsmaterial", main.sightssave);
				PlayerPrefs.SetInt ("siderailmaterial", main.siderailsave);
				PlayerPrefs.SetInt ("toprailmaterial", main.toprailsave);
				PlayerPrefs.SetInt ("barrelmaterial", main.barrelsave);
				// style and colornumber are fields of this class, not of main, and are saved
				// alongside the part indexes.
				PlayerPrefs.SetInt ("style", style);
				PlayerPrefs.SetInt ("color", colornumber);
			}
			// Builds the body string one digit per pass. Example: body has exactly ten renderers,
			// variant 1 is chosen in changingpart (renderers 3, 4 and 5 on) and the overlay at
			// index 9 is off. The string then ends as 0001110000.
			if (i < main.bodymaterial.Length) {
				if (main.bodymaterial [i].GetComponent<Renderer> ().enabled == true) {
					// main.savenumber only carries the digit just appended. string.Empty + string
					// + int concatenates, so the int is added as its decimal text.
					main.savenumber = 1;
					main.savingbody = string.Empty + main.savingbody + main.savenumber;
				} else {
					main.savenumber = 0;
					main.savingbody = string.Empty + main.savingbody + main.savenumber;
				}
			}
			// changingpart leaves one butt stock renderer of indexes 0 to 3 on. With four
			// renderers and variant 2 chosen, the string is 0010; after removingpart it is 0000.
			if (i < main.buttstockmaterial.Length) {
				if (main.buttstockmaterial [i].GetComponent<Renderer> ().enabled == true) {
					main.savenumber = 1;
					main.savingbuttstock = string.Empty + main.savingbuttstock + main.savenumber;
				} else {
					main.savenumber = 0;
					main.savingbuttstock = string.Empty + main.savingbuttstock + main.savenumber;
				}
			}
			// With five handguard renderers the string has five digits. After any handguard choice
			// exactly one of them is 1, because the handguard branch enables one index and
			// disables the other four.
			if (i < main.handguardmaterial.Length) {
				if (main.handguardmaterial [i].GetComponent<Renderer> ().enabled == true) {
					main.savenumber = 1;
					main.savinghandguard = string.Empty + main.savinghandguard + main.savenumber;
				} else {
					main.savenumber = 0;
					main.savinghandguard = string.Empty + main.savinghandguard + main.savenumber;
				}
			}
			// With two magazine renderers, variant 1 gives 01. After removingpart, only the first
			// digit is forced to 0.
			if (i < main.magazinematerial.Length) {
				if (main.magazinematerial [i].GetComponent<Renderer> ().enabled == true) {
					main.savenumber = 1;
					main.savingmagazine = string.Empty + main.savingmagazine + main.savenumber;
				} else {
					main.savenumber = 0;
					main.savingmagazine = string.Empty + main.savingmagazine + main.savenumber;
				}
			}
			// Bottom rail indexes up to 32 are used elsewhere in this class, so the array holds at
			// least 33 renderers and fits within the 40 passes. The string can contain several 1s,
			// because some variants use three or four renderers.
			if (i < main.bottomrailmaterial.Length) {
				if (main.bottomrailmaterial [i].GetComponent<Renderer> ().enabled == true) {
					main.savenumber = 1;
					main.savingbottomrail = string.Empty + main.savingbottomrail + main.savenumber;
				} else {
					main.savenumber = 0;
					main.savingbottomrail = string.Empty + main.savingbottomrail + main.savenumber;
				}
			}
			// With seven sights renderers, a sights choice leaves one 1 among seven digits.
			if (i < main.sightsmaterial.Length) {
				if (main.sightsmaterial [i].GetComponent<Renderer> ().enabled == true) {
					main.savenumber = 1;
					main.savingsights = string.Empty + main.savingsights + main.savenumber;
				} else {
					main.savenumber = 0;
					main.savingsights = string.Empty + main.savingsights + main.savenumber;
				}
			}
			// Side and top rail digits also encode the handguard, because each variant appears
			// once per handguard family in the same array.
			if (i < main.siderailmaterial.Length) {
				if (main.siderailmaterial [i].GetComponent<Renderer> ().enabled == true) {
					main.savenumber = 1;
					main.savingsiderail = string.Empty + main.savingsiderail + main.savenumber;
				} else {
					main.savenumber = 0;
					main.savingsiderail = string.Empty + main.savingsiderail + main.savenumber;
				}
			}

			if (i < main.toprailmaterial.Length) {
				if (main.toprailmaterial [i].GetComponent<Renderer> ().enabled == true) {
					main.savenumber = 1;
					main.savingtoprail = string.Empty + main.savingtoprail + main.savenumber;
				} else {
					main.savenumber = 0;
					main.savingtoprail = string.Empty + main.savingtoprail + main.savenumber;
				}
			}
			// With five barrel renderers, a barrel choice leaves one 1 among five digits.
			if (i < main.barrelmaterial.Length) {
				if (main.barrelmaterial [i].GetComponent<Renderer> ().enabled == true) {
					main.savenumber = 1;
					main.savingbarrel = string.Empty + main.savingbarrel + main.savenumber;
				} else {
					main.savenumber = 0;
					main.savingbarrel = string.Empty + main.savingbarrel + main.savenumber;
				}
			}
		}

		// Written only after the loop, so each key holds the complete string for its part.
		PlayerPrefs.SetString ("bodymaterialon", main.savingbody);
		PlayerPrefs.SetString ("buttstockmaterialon", main.savingbuttstock);
		PlayerPrefs.SetString ("handguardmaterialon", main.savinghandguard);
		PlayerPrefs.SetString ("magazinematerialon", main.savingmagazine);
		PlayerPrefs.SetString ("bottomrailmaterialon", main.savingbottomrail);
		PlayerPrefs.SetString ("sightsmaterialon", main.savingsights);
		PlayerPrefs.SetString ("siderailmaterialon", main.savingsiderail);
		PlayerPrefs.SetString ("toprailmaterialon", main.savingtoprail);
		PlayerPrefs.SetString ("barrelmaterialon", main.savingbarrel);
		// main.gunname is stored under gunnumber alongside the part data.
		PlayerPrefs.SetString ("gunnumber", main.gunname);
		// Called last, so every PlayerPrefs value above has been set before the level change is
		// requested.
		register.ins.loadlevel(2);
	}

	/// <summary>
	/// Hides a part by disabling the renderers of its variant array. Textures and the saved indexes
	/// stay unchanged, so gunsave then records that part's digits as zeros.
	/// </summary>
	public override void removingpart ()
	{
		// The clip plays before the piece is matched. It therefore also plays when piece matches
		// none of the branches below, such as sights, barrel or handguard, and then nothing is
		// hidden.
		GetComponent<AudioSource> ().PlayOneShot (remove);
		// piece is compared with == against each part field in turn, and the first match decides
		// which array is cleared.
		if (piece == buttstock) {
			// Four renderers, indexes 0 to 3: the same set changingpart chooses among.
			main.buttstockmaterial [0].GetComponent<Renderer> ().enabled = false;
			main.buttstockmaterial [1].GetComponent<Renderer> ().enabled = false;
			main.buttstockmaterial [2].GetComponent<Renderer> ().enabled = false;
			main.buttstockmaterial [3].GetComponent<Renderer> ().enabled = false;
		} else if (piece == magazine) {
			// Only index 0 is disabled. Magazine renderer 1, the other variant changingpart can
			// show, keeps its current state.
			main.magazinematerial [0].GetComponent<Renderer> ().enabled = false;
		} else if (piece == toprail) {
			// All thirteen top rail renderers, including index 12, which changingpart shows on its
			// own for val 3.
			main.toprailmaterial [0].GetComponent<Renderer> ().enabled = false;
			main.toprailmaterial [1].GetComponent<Renderer> ().enabled = false;
			main.toprailmaterial [2].GetComponent<Renderer> ().enabled = false;
			main.toprailmaterial [3].GetComponent<Renderer> ().enabled = false;
			main.toprailmaterial [4].GetComponent<Renderer> ().enabled = false;
			main.toprailmaterial [5].GetComponent<Renderer> ().enabled = false;
			main.toprailmaterial [6].GetComponent<Renderer> ().enabled = false;
			main.toprailmaterial [7].GetComponent<Renderer> ().enabled = false;
			main.toprailmaterial [8].GetComponent<Renderer> ().enabled = false;
			main.toprailmaterial [9].GetComponent<Renderer> ().enabled = false;
			main.toprailmaterial [10].GetComponent<Renderer> ().enabled = false;
			main.toprailmaterial [11].GetComponent<Renderer> ().enabled = false;
			main.toprailmaterial [12].GetComponent<Renderer> ().enabled = false;
		} else if (piece == bottomrail) {
			// All 33 bottom rail renderers, covering both the normal sets and the handguard 4
			// sets.
			main.bottomrailmaterial [0].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial [1].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial [2].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial [3].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial [4].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial [5].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial [6].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial [7].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial [8].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial [9].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial [10].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial [11].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial [12].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial [13].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial [14].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial [15].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial [16].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial [17].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial [18].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial [19].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial [20].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial [21].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial [22].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial [23].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial [24].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial [25].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial [26].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial [27].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial [28].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial [29].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial [30].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial [31].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial [32].GetComponent<Renderer> ().enabled = false;
		} else if (piece == siderail) {
			// All twelve side rail renderers, indexes 0 to 11.
			main.siderailmaterial [0].GetComponent<Renderer> ().enabled = false;
			main.siderailmaterial [1].GetComponent<Renderer> ().enabled = false;
			main.siderailmaterial [2].GetComponent<Renderer> ().enabled = false;
			main.siderailmaterial [3].GetComponent<Renderer> ().enabled = false;
			main.siderailmaterial [4].GetComponent<Renderer> ().enabled = false;
			main.siderailmaterial [5].GetComponent<Renderer> ().enabled = false;
			main.siderailmaterial [6].GetComponent<Renderer> ().enabled = false;
			main.siderailmaterial [7].GetComponent<Renderer> ().enabled = false;
			main.siderailmaterial [8].GetComponent<Renderer> ().enabled = false;
			main.siderailmaterial [9].GetComponent<Renderer> ().enabled = false;
			main.siderailmaterial [10].GetComponent<Renderer> ().enabled = false;
			main.siderailmaterial [11].GetComponent<Renderer> ().enabled = false;

		} else if (piece == body) {
			// For the body only index 9, the renderer that changingpart adds for val 3, is hidden.
			// The base body groups 0 to 8 stay as they are.
			if (main.bodymaterial [9].GetComponent<Renderer> ().enabled == true) {
				main.bodymaterial [9].GetComponent<Renderer> ().enabled = false;
			}
		}
	}

	/// <summary>
	/// Selects variant val of the current piece by enabling its renderers and disabling the rest of
	/// that piece's array, then plays that piece's equip clip. Except in the handguard branch, a
	/// change happens only while touchable is true. A val with no matching branch changes no
	/// renderer and plays no clip. Rail choices depend on which handguard is shown, and a handguard
	/// change moves any shown rail to the matching index.
	/// </summary>
	public override void changingpart (int val)
	{
		// The crosshair object is deactivated on every call, whatever the piece, val or touchable
		// state.
		crosshairobj.SetActive (false);
		// Body renderers form three groups of three: val 0 shows 0 to 2, val 1 shows 3 to 5 and
		// val 2 shows 6 to 8. That is, indexes 3 * val to 3 * val + 2 are shown and the other two
		// groups are hidden.
		if (piece == body) {
			if (val == 0 && touchable == true) {
				GetComponent<AudioSource> ().PlayOneShot (equip3);
				main.bodymaterial [0].GetComponent<Renderer> ().enabled = true;
				main.bodymaterial [1].GetComponent<Renderer> ().enabled = true;
				main.bodymaterial [2].GetComponent<Renderer> ().enabled = true;
				main.bodymaterial [3].GetComponent<Renderer> ().enabled = false;
				main.bodymaterial [4].GetComponent<Renderer> ().enabled = false;
				main.bodymaterial [5].GetComponent<Renderer> ().enabled = false;
				main.bodymaterial [6].GetComponent<Renderer> ().enabled = false;
				main.bodymaterial [7].GetComponent<Renderer> ().enabled = false;
				main.bodymaterial [8].GetComponent<Renderer> ().enabled = false;
			}
			// Example: val 1 enables 3, 4 and 5 and disables 0 to 2 and 6 to 8.
			if (val == 1 && touchable == true) {
				GetComponent<AudioSource> ().PlayOneShot (equip3);
				main.bodymaterial [0].GetComponent<Renderer> ().enabled = false;
				main.bodymaterial [1].GetComponent<Renderer> ().enabled = false;
				main.bodymaterial [2].GetComponent<Renderer> ().enabled = false;
				main.bodymaterial [3].GetComponent<Renderer> ().enabled = true;
				main.bodymaterial [4].GetComponent<Renderer> ().enabled = true;
				main.bodymaterial [5].GetComponent<Renderer> ().enabled = true;
				main.bodymaterial [6].GetComponent<Renderer> ().enabled = false;
				main.bodymaterial [7].GetComponent<Renderer> ().enabled = false;
				main.bodymaterial [8].GetComponent<Renderer> ().enabled = false;
			}
			if (val == 2 && touchable == true) {
				GetComponent<AudioSource> ().PlayOneShot (equip3);
				main.bodymaterial [0].GetComponent<Renderer> ().enabled = false;
				main.bodymaterial [1].GetComponent<Renderer> ().enabled = false;
				main.bodymaterial [2].GetComponent<Renderer> ().enabled = false;
				main.bodymaterial [3].GetComponent<Renderer> ().enabled = false;
				main.bodymaterial [4].GetComponent<Renderer> ().enabled = false;
				main.bodymaterial [5].GetComponent<Renderer> ().enabled = false;
				main.bodymaterial [6].GetComponent<Renderer> ().enabled = true;
				main.bodymaterial [7].GetComponent<Renderer> ().enabled = true;
				main.bodymaterial [8].GetComponent<Renderer> ().enabled = true;
			}
			// val 3 only enables index 9 and leaves 0 to 8 as they are, so it is added on top of
			// the current body group. removingpart is what turns index 9 off.
			if (val == 3 && touchable == true) {
				GetComponent<AudioSource> ().PlayOneShot (equip3);
				main.bodymaterial [9].GetComponent<Renderer> ().enabled = true;
			}
		}

		// The butt stock is a one-of-four choice: index val is enabled and the other three are
		// disabled.
		if (piece == buttstock) {
			if (val == 0 && touchable == true) {
				GetComponent<AudioSource> ().PlayOneShot (equip3);
				main.buttstockmaterial [0].GetComponent<Renderer> ().enabled = true;
				main.buttstockmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.buttstockmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.buttstockmaterial [3].GetComponent<Renderer> ().enabled = false;
			}
			if (val == 1 && touchable == true) {
				GetComponent<AudioSource> ().PlayOneShot (equip3);
				main.buttstockmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.buttstockmaterial [1].GetComponent<Renderer> ().enabled = true;
				main.buttstockmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.buttstockmaterial [3].GetComponent<Renderer> ().enabled = false;
			}
			if (val == 2 && touchable == true) {
				GetComponent<AudioSource> ().PlayOneShot (equip3);
				main.buttstockmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.buttstockmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.buttstockmaterial [2].GetComponent<Renderer> ().enabled = true;
				main.buttstockmaterial [3].GetComponent<Renderer> ().enabled = false;
			}
			if (val == 3 && touchable == true) {
				GetComponent<AudioSource> ().PlayOneShot (equip3);
				main.buttstockmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.buttstockmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.buttstockmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.buttstockmaterial [3].GetComponent<Renderer> ().enabled = true;
			}
		}

		// Bottom rail indexes come in pairs of sets, one used with handguards 0 to 3 and one with
		// handguard 4: 15/19, 1/17, 0 or 5/16, 2-4/20-22, 6-9/23-26, 10-13/27-28, 14/18, and
		// 29-31/32. Each val first disables the bottom rail array, then enables the set that
		// matches the handguard renderer currently on.
		if (piece == bottomrail) {
			// val 0 disables every index except 15. It then shows 19 when handguard 4 is on and 15
			// otherwise.
			if (val == 0 && touchable == true) {
				GetComponent<AudioSource> ().PlayOneShot (equip2);
				main.bottomrailmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [4].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [5].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [6].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [7].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [8].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [9].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [10].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [11].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [12].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [13].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [14].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [16].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [17].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [18].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [19].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [20].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [21].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [22].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [23].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [24].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [25].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [26].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [27].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [28].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [29].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [30].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [31].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [32].GetComponent<Renderer> ().enabled = false;
				// Handguard 4 is detected from its renderer, so this choice depends on the
				// handguard renderers already set. The handguard branch below keeps the two in
				// step afterwards.
				if (main.handguardmaterial [4].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [19].GetComponent<Renderer> ().enabled = true;
				} else {
					main.bottomrailmaterial [15].GetComponent<Renderer> ().enabled = true;
				}
			}
			// val 1 disables every index except 1. It then shows 17 with handguard 4 and 1
			// otherwise.
			if (val == 1 && touchable == true) {
				GetComponent<AudioSource> ().PlayOneShot (equip2);
				main.bottomrailmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [4].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [5].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [6].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [7].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [8].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [9].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [10].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [11].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [12].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [13].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [14].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [15].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [16].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [17].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [18].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [19].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [20].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [21].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [22].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [23].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [24].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [25].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [26].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [27].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [28].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [29].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [30].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [31].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [32].GetComponent<Renderer> ().enabled = false;
				if (main.handguardmaterial [4].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [17].GetComponent<Renderer> ().enabled = true;
				} else {
					main.bottomrailmaterial [1].GetComponent<Renderer> ().enabled = true;
				}
			}
			// val 2 is the only choice with a separate set for handguards 2 and 3: index 0 goes
			// with handguard 0 or 1, index 5 with 2 or 3, and index 16 with 4.
			if (val == 2 && touchable == true) {
				GetComponent<AudioSource> ().PlayOneShot (equip2);
				main.bottomrailmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [4].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [5].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [6].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [7].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [8].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [9].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [10].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [11].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [12].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [13].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [14].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [15].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [16].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [17].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [18].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [19].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [20].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [21].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [22].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [23].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [24].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [25].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [26].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [27].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [28].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [29].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [30].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [31].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [32].GetComponent<Renderer> ().enabled = false;
				// The tests run in the order 0/1, then 2/3, then 4. If no handguard renderer is
				// on, none of them passes and the bottom rail stays fully hidden after the
				// disables above.
				if (main.handguardmaterial [0].GetComponent<Renderer> ().enabled == true || main.handguardmaterial [1].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [0].GetComponent<Renderer> ().enabled = true;
				} else if (main.handguardmaterial [2].GetComponent<Renderer> ().enabled == true || main.handguardmaterial [3].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [5].GetComponent<Renderer> ().enabled = true;
				} else if (main.handguardmaterial [4].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [16].GetComponent<Renderer> ().enabled = true;
				}
			}
			// val 3 shows a three-renderer set: 20, 21 and 22 with handguard 4, otherwise 2, 3 and
			// 4.
			if (val == 3 && touchable == true) {
				GetComponent<AudioSource> ().PlayOneShot (equip2);
				main.bottomrailmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [4].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [5].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [6].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [7].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [8].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [9].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [10].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [11].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [12].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [13].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [14].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [15].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [16].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [17].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [18].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [19].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [20].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [21].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [22].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [23].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [24].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [25].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [26].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [27].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [28].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [29].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [30].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [31].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [32].GetComponent<Renderer> ().enabled = false;
				if (main.handguardmaterial [4].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [20].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [21].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [22].GetComponent<Renderer> ().enabled = true;
				} else {
					main.bottomrailmaterial [2].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [3].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [4].GetComponent<Renderer> ().enabled = true;
				}
			}
			// val 4 shows four renderers: 23 to 26 with handguard 4, otherwise 6 to 9.
			if (val == 4 && touchable == true) {
				GetComponent<AudioSource> ().PlayOneShot (equip2);
				main.bottomrailmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [4].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [5].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [6].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [7].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [8].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [9].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [10].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [11].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [12].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [13].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [14].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [15].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [16].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [17].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [18].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [19].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [20].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [21].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [22].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [23].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [24].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [25].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [26].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [27].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [28].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [29].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [30].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [31].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [32].GetComponent<Renderer> ().enabled = false;
				if (main.handguardmaterial [4].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [23].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [24].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [25].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [26].GetComponent<Renderer> ().enabled = true;
				} else {
					main.bottomrailmaterial [6].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [7].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [8].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [9].GetComponent<Renderer> ().enabled = true;
				}
			}
			// val 5 uses sets of different sizes: two renderers (27, 28) with handguard 4 against
			// four (10 to 13) otherwise.
			if (val == 5 && touchable == true) {
				GetComponent<AudioSource> ().PlayOneShot (equip2);
				main.bottomrailmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [4].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [5].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [6].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [7].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [8].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [9].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [10].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [11].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [12].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [13].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [14].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [15].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [16].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [17].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [18].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [19].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [20].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [21].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [22].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [23].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [24].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [25].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [26].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [27].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [28].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [29].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [30].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [31].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [32].GetComponent<Renderer> ().enabled = false;
				if (main.handguardmaterial [4].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [27].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [28].GetComponent<Renderer> ().enabled = true;
				} else {
					main.bottomrailmaterial [10].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [11].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [12].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [13].GetComponent<Renderer> ().enabled = true;
				}
			}
			// val 6 shows one renderer: 18 with handguard 4, otherwise 14.
			if (val == 6 && touchable == true) {
				GetComponent<AudioSource> ().PlayOneShot (equip2);
				main.bottomrailmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [4].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [5].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [6].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [7].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [8].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [9].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [10].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [11].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [12].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [13].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [14].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [15].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [16].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [17].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [18].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [19].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [20].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [21].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [22].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [23].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [24].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [25].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [26].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [27].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [28].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [29].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [30].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [31].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [32].GetComponent<Renderer> ().enabled = false;
				if (main.handguardmaterial [4].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [18].GetComponent<Renderer> ().enabled = true;
				} else {
					main.bottomrailmaterial [14].GetComponent<Renderer> ().enabled = true;
				}
			}
			// val 7 has one renderer per handguard: 29 for handguard 0 or 1, 30 for 2, 31 for 3
			// and 32 for 4.
			if (val == 7 && touchable == true) {
				GetComponent<AudioSource> ().PlayOneShot (equip2);
				main.bottomrailmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [4].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [5].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [6].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [7].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [8].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [9].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [10].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [11].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [12].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [13].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [14].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [15].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [16].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [17].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [18].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [19].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [20].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [21].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [22].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [23].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [24].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [25].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [26].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [27].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [28].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [29].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [30].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [31].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [32].GetComponent<Renderer> ().enabled = false;
				// Tested in order 0/1, 2, 3, 4; with no handguard shown, nothing is enabled and
				// the bottom rail stays hidden.
				if (main.handguardmaterial [0].GetComponent<Renderer> ().enabled == true || main.handguardmaterial [1].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [29].GetComponent<Renderer> ().enabled = true;
				} else if (main.handguardmaterial [2].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [30].GetComponent<Renderer> ().enabled = true;
				} else if (main.handguardmaterial [3].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [31].GetComponent<Renderer> ().enabled = true;
				} else if (main.handguardmaterial [4].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [32].GetComponent<Renderer> ().enabled = true;
				}
			}
		}

		// Sights are a one-of-seven choice: index val is enabled and the rest of 0 to 6 are
		// disabled. Sights do not depend on the handguard, and a handguard change leaves them
		// alone.
		if (piece == sights) {
			if (val == 0 && touchable == true) {
				// Each sights branch deactivates the crosshair again, leaving it inactive as the
				// call at the top of the method already did.
				crosshairobj.SetActive (false);
				GetComponent<AudioSource> ().PlayOneShot (equip1);
				main.sightsmaterial [0].GetComponent<Renderer> ().enabled = true;
				main.sightsmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [4].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [5].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [6].GetComponent<Renderer> ().enabled = false;
			}
			if (val == 1 && touchable == true) {
				crosshairobj.SetActive (false);
				GetComponent<AudioSource> ().PlayOneShot (equip1);
				main.sightsmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [1].GetComponent<Renderer> ().enabled = true;
				main.sightsmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [4].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [5].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [6].GetComponent<Renderer> ().enabled = false;
			}
			if (val == 2 && touchable == true) {
				crosshairobj.SetActive (false);
				GetComponent<AudioSource> ().PlayOneShot (equip1);
				main.sightsmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [2].GetComponent<Renderer> ().enabled = true;
				main.sightsmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [4].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [5].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [6].GetComponent<Renderer> ().enabled = false;
			}
			if (val == 3 && touchable == true) {
				crosshairobj.SetActive (false);
				GetComponent<AudioSource> ().PlayOneShot (equip1);
				main.sightsmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [3].GetComponent<Renderer> ().enabled = true;
				main.sightsmaterial [4].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [5].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [6].GetComponent<Renderer> ().enabled = false;
			}
			if (val == 4 && touchable == true) {
				crosshairobj.SetActive (false);
				GetComponent<AudioSource> ().PlayOneShot (equip1);
				main.sightsmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [4].GetComponent<Renderer> ().enabled = true;
				main.sightsmaterial [5].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [6].GetComponent<Renderer> ().enabled = false;
			}
			if (val == 5 && touchable == true) {
				crosshairobj.SetActive (false);
				GetComponent<AudioSource> ().PlayOneShot (equip1);
				main.sightsmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [4].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [5].GetComponent<Renderer> ().enabled = true;
				main.sightsmaterial [6].GetComponent<Renderer> ().enabled = false;
			}
			if (val == 6 && touchable == true) {
				crosshairobj.SetActive (false);
				GetComponent<AudioSource> ().PlayOneShot (equip1);
				main.sightsmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [4].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [5].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [6].GetComponent<Renderer> ().enabled = true;
			}
		}

		// The handguard branches run without the touchable test the other pieces use. Each enables
		// handguard renderer val and disables the other four. It then moves any shown top rail,
		// side rail and bottom rail set to the index set for the new handguard, so rails picked
		// earlier keep the same variant.
		if (piece == handguard) {
			// Handguards 0 and 1 share rail index sets, so val 0 and val 1 make the same rail
			// moves.
			if (val == 0) {
				GetComponent<AudioSource> ().PlayOneShot (equip5);
				main.handguardmaterial [0].GetComponent<Renderer> ().enabled = true;
				main.handguardmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.handguardmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.handguardmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.handguardmaterial [4].GetComponent<Renderer> ().enabled = false;
				// Top rail index = variant (0 to 2) + 3 * family. Family is 0 for handguard 0 or
				// 1, 1 for handguard 3, 2 for handguard 2 and 3 for handguard 4. This chain finds
				// a variant shown in another family and moves it to 0, 1 or 2. Index 12, shown
				// alone by top rail val 3, belongs to no family and is never touched here.
				if (main.toprailmaterial [3].GetComponent<Renderer> ().enabled == true || main.toprailmaterial [6].GetComponent<Renderer> ().enabled == true || main.toprailmaterial [9].GetComponent<Renderer> ().enabled == true) {
					main.toprailmaterial [0].GetComponent<Renderer> ().enabled = true;
					main.toprailmaterial [3].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [6].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [9].GetComponent<Renderer> ().enabled = false;
				} else if (main.toprailmaterial [4].GetComponent<Renderer> ().enabled == true || main.toprailmaterial [7].GetComponent<Renderer> ().enabled == true || main.toprailmaterial [10].GetComponent<Renderer> ().enabled == true) {
					main.toprailmaterial [1].GetComponent<Renderer> ().enabled = true;
					main.toprailmaterial [4].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [7].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [10].GetComponent<Renderer> ().enabled = false;
				} else if (main.toprailmaterial [5].GetComponent<Renderer> ().enabled == true || main.toprailmaterial [8].GetComponent<Renderer> ().enabled == true || main.toprailmaterial [11].GetComponent<Renderer> ().enabled == true) {
					main.toprailmaterial [2].GetComponent<Renderer> ().enabled = true;
					main.toprailmaterial [5].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [8].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [11].GetComponent<Renderer> ().enabled = false;
				}
				// Side rail indexes follow the same variant + 3 * family rule, but the family
				// order differs from the top rail: family 1 is handguard 2 (3 to 5) and family 2
				// is handguard 3 (6 to 8). Mixing up the two orders would show the wrong side
				// rail.
				if (main.siderailmaterial [3].GetComponent<Renderer> ().enabled == true || main.siderailmaterial [6].GetComponent<Renderer> ().enabled == true || main.siderailmaterial [9].GetComponent<Renderer> ().enabled == true) {
					main.siderailmaterial [0].GetComponent<Renderer> ().enabled = true;
					main.siderailmaterial [3].GetComponent<Renderer> ().enabled = false;
					main.siderailmaterial [6].GetComponent<Renderer> ().enabled = false;
					main.siderailmaterial [9].GetComponent<Renderer> ().enabled = false;
				} else if (main.siderailmaterial [4].GetComponent<Renderer> ().enabled == true || main.siderailmaterial [7].GetComponent<Renderer> ().enabled == true || main.siderailmaterial [10].GetComponent<Renderer> ().enabled == true) {
					main.siderailmaterial [1].GetComponent<Renderer> ().enabled = true;
					main.siderailmaterial [4].GetComponent<Renderer> ().enabled = false;
					main.siderailmaterial [7].GetComponent<Renderer> ().enabled = false;
					main.siderailmaterial [10].GetComponent<Renderer> ().enabled = false;
				} else if (main.siderailmaterial [5].GetComponent<Renderer> ().enabled == true || main.siderailmaterial [8].GetComponent<Renderer> ().enabled == true || main.siderailmaterial [11].GetComponent<Renderer> ().enabled == true) {
					main.siderailmaterial [2].GetComponent<Renderer> ().enabled = true;
					main.siderailmaterial [5].GetComponent<Renderer> ().enabled = false;
					main.siderailmaterial [8].GetComponent<Renderer> ().enabled = false;
					main.siderailmaterial [11].GetComponent<Renderer> ().enabled = false;
				}
				// Else-if chain: only the first shown set it finds is moved, so it relies on at
				// most one bottom rail set being on. Each test checks one index of a set, then
				// swaps the whole set to its handguard 0/1 counterpart.
				if (main.bottomrailmaterial [19].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [19].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [15].GetComponent<Renderer> ().enabled = true;
				} else if (main.bottomrailmaterial [5].GetComponent<Renderer> ().enabled == true || main.bottomrailmaterial [16].GetComponent<Renderer> ().enabled == true) {
					// Index 0 is the handguard 0/1 member of the val 2 trio, so 5 (handguard 2/3)
					// and 16 (handguard 4) are folded onto it.
					main.bottomrailmaterial [0].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [5].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [16].GetComponent<Renderer> ().enabled = false;
				} else if (main.bottomrailmaterial [17].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [17].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [1].GetComponent<Renderer> ().enabled = true;
				} else if (main.bottomrailmaterial [20].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [20].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [21].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [22].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [2].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [3].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [4].GetComponent<Renderer> ().enabled = true;
				} else if (main.bottomrailmaterial [23].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [23].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [24].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [25].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [26].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [6].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [7].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [8].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [9].GetComponent<Renderer> ().enabled = true;
				} else if (main.bottomrailmaterial [27].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [27].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [28].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [10].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [11].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [12].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [13].GetComponent<Renderer> ().enabled = true;
				} else if (main.bottomrailmaterial [18].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [18].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [14].GetComponent<Renderer> ().enabled = true;
				} else if (main.bottomrailmaterial [30].GetComponent<Renderer> ().enabled == true || main.bottomrailmaterial [31].GetComponent<Renderer> ().enabled == true || main.bottomrailmaterial [32].GetComponent<Renderer> ().enabled == true) {
					// The val 7 group, 29 to 32, moves to 29, the handguard 0/1 member.
					main.bottomrailmaterial [29].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [30].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [31].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [32].GetComponent<Renderer> ().enabled = false;
				}
			}
			// Same rail moves as handguard 0, since handguard 1 uses the same index sets.
			if (val == 1) {
				GetComponent<AudioSource> ().PlayOneShot (equip5);
				main.handguardmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.handguardmaterial [1].GetComponent<Renderer> ().enabled = true;
				main.handguardmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.handguardmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.handguardmaterial [4].GetComponent<Renderer> ().enabled = false;
				if (main.toprailmaterial [3].GetComponent<Renderer> ().enabled == true || main.toprailmaterial [6].GetComponent<Renderer> ().enabled == true || main.toprailmaterial [9].GetComponent<Renderer> ().enabled == true) {
					main.toprailmaterial [0].GetComponent<Renderer> ().enabled = true;
					main.toprailmaterial [3].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [6].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [9].GetComponent<Renderer> ().enabled = false;
				} else if (main.toprailmaterial [4].GetComponent<Renderer> ().enabled == true || main.toprailmaterial [7].GetComponent<Renderer> ().enabled == true || main.toprailmaterial [10].GetComponent<Renderer> ().enabled == true) {
					main.toprailmaterial [1].GetComponent<Renderer> ().enabled = true;
					main.toprailmaterial [4].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [7].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [10].GetComponent<Renderer> ().enabled = false;
				} else if (main.toprailmaterial [5].GetComponent<Renderer> ().enabled == true || main.toprailmaterial [8].GetComponent<Renderer> ().enabled == true || main.toprailmaterial [11].GetComponent<Renderer> ().enabled == true) {
					main.toprailmaterial [2].GetComponent<Renderer> ().enabled = true;
					main.toprailmaterial [5].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [8].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [11].GetComponent<Renderer> ().enabled = false;
				}
				if (main.siderailmaterial [3].GetComponent<Renderer> ().enabled == true || main.siderailmaterial [6].GetComponent<Renderer> ().enabled == true || main.siderailmaterial [9].GetComponent<Renderer> ().enabled == true) {
					main.siderailmaterial [0].GetComponent<Renderer> ().enabled = true;
					main.siderailmaterial [3].GetComponent<Renderer> ().enabled = false;
					main.siderailmaterial [6].GetComponent<Renderer> ().enabled = false;
					main.siderailmaterial [9].GetComponent<Renderer> ().enabled = false;
				} else if (main.siderailmaterial [4].GetComponent<Renderer> ().enabled == true || main.siderailmaterial [7].GetComponent<Renderer> ().enabled == true || main.siderailmaterial [10].GetComponent<Renderer> ().enabled == true) {
					main.siderailmaterial [1].GetComponent<Renderer> ().enabled = true;
					main.siderailmaterial [4].GetComponent<Renderer> ().enabled = false;
					main.siderailmaterial [7].GetComponent<Renderer> ().enabled = false;
					main.siderailmaterial [10].GetComponent<Renderer> ().enabled = false;
				} else if (main.siderailmaterial [5].GetComponent<Renderer> ().enabled == true || main.siderailmaterial [8].GetComponent<Renderer> ().enabled == true || main.siderailmaterial [11].GetComponent<Renderer> ().enabled == true) {
					main.siderailmaterial [2].GetComponent<Renderer> ().enabled = true;
					main.siderailmaterial [5].GetComponent<Renderer> ().enabled = false;
					main.siderailmaterial [8].GetComponent<Renderer> ().enabled = false;
					main.siderailmaterial [11].GetComponent<Renderer> ().enabled = false;
				}
				if (main.bottomrailmaterial [19].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [19].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [15].GetComponent<Renderer> ().enabled = true;
				} else if (main.bottomrailmaterial [5].GetComponent<Renderer> ().enabled == true || main.bottomrailmaterial [16].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [0].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [5].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [16].GetComponent<Renderer> ().enabled = false;
				} else if (main.bottomrailmaterial [17].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [17].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [1].GetComponent<Renderer> ().enabled = true;
				} else if (main.bottomrailmaterial [20].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [20].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [21].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [22].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [2].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [3].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [4].GetComponent<Renderer> ().enabled = true;
				} else if (main.bottomrailmaterial [23].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [23].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [24].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [25].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [26].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [6].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [7].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [8].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [9].GetComponent<Renderer> ().enabled = true;
				} else if (main.bottomrailmaterial [27].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [27].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [28].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [10].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [11].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [12].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [13].GetComponent<Renderer> ().enabled = true;
				} else if (main.bottomrailmaterial [18].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [18].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [14].GetComponent<Renderer> ().enabled = true;
				} else if (main.bottomrailmaterial [30].GetComponent<Renderer> ().enabled == true || main.bottomrailmaterial [31].GetComponent<Renderer> ().enabled == true || main.bottomrailmaterial [32].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [30].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [29].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [31].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [32].GetComponent<Renderer> ().enabled = false;
				}
			}
			// Handguard 2 moves the top rail to family 6 to 8 and the side rail to 3 to 5. It
			// moves the val 2 and val 7 bottom rail sets to 5 and 30.
			if (val == 2) {
				GetComponent<AudioSource> ().PlayOneShot (equip5);
				main.handguardmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.handguardmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.handguardmaterial [2].GetComponent<Renderer> ().enabled = true;
				main.handguardmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.handguardmaterial [4].GetComponent<Renderer> ().enabled = false;
				// Example: top rail variant 0 shown with handguard 4 is index 9. The first test
				// sees 9, so 6 is enabled and 3, 0 and 9 are disabled.
				if (main.toprailmaterial [3].GetComponent<Renderer> ().enabled == true || main.toprailmaterial [0].GetComponent<Renderer> ().enabled == true || main.toprailmaterial [9].GetComponent<Renderer> ().enabled == true) {
					main.toprailmaterial [6].GetComponent<Renderer> ().enabled = true;
					main.toprailmaterial [3].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [0].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [9].GetComponent<Renderer> ().enabled = false;
				} else if (main.toprailmaterial [4].GetComponent<Renderer> ().enabled == true || main.toprailmaterial [1].GetComponent<Renderer> ().enabled == true || main.toprailmaterial [10].GetComponent<Renderer> ().enabled == true) {
					main.toprailmaterial [7].GetComponent<Renderer> ().enabled = true;
					main.toprailmaterial [4].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [1].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [10].GetComponent<Renderer> ().enabled = false;
				} else if (main.toprailmaterial [5].GetComponent<Renderer> ().enabled == true || main.toprailmaterial [2].GetComponent<Renderer> ().enabled == true || main.toprailmaterial [11].GetComponent<Renderer> ().enabled == true) {
					main.toprailmaterial [8].GetComponent<Renderer> ().enabled = true;
					main.toprailmaterial [5].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [2].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [11].GetComponent<Renderer> ().enabled = false;
				}
				// The side rail moves to 3, 4 or 5 here, where the top rail above used 6, 7 or 8
				// for the same handguard.
				if (main.siderailmaterial [0].GetComponent<Renderer> ().enabled == true || main.siderailmaterial [6].GetComponent<Renderer> ().enabled == true || main.siderailmaterial [9].GetComponent<Renderer> ().enabled == true) {
					main.siderailmaterial [3].GetComponent<Renderer> ().enabled = true;
					main.siderailmaterial [0].GetComponent<Renderer> ().enabled = false;
					main.siderailmaterial [6].GetComponent<Renderer> ().enabled = false;
					main.siderailmaterial [9].GetComponent<Renderer> ().enabled = false;
				} else if (main.siderailmaterial [1].GetComponent<Renderer> ().enabled == true || main.siderailmaterial [7].GetComponent<Renderer> ().enabled == true || main.siderailmaterial [10].GetComponent<Renderer> ().enabled == true) {
					main.siderailmaterial [4].GetComponent<Renderer> ().enabled = true;
					main.siderailmaterial [1].GetComponent<Renderer> ().enabled = false;
					main.siderailmaterial [7].GetComponent<Renderer> ().enabled = false;
					main.siderailmaterial [10].GetComponent<Renderer> ().enabled = false;
				} else if (main.siderailmaterial [2].GetComponent<Renderer> ().enabled == true || main.siderailmaterial [8].GetComponent<Renderer> ().enabled == true || main.siderailmaterial [11].GetComponent<Renderer> ().enabled == true) {
					main.siderailmaterial [5].GetComponent<Renderer> ().enabled = true;
					main.siderailmaterial [2].GetComponent<Renderer> ().enabled = false;
					main.siderailmaterial [8].GetComponent<Renderer> ().enabled = false;
					main.siderailmaterial [11].GetComponent<Renderer> ().enabled = false;
				}
				// Sets already on their handguard 0 to 3 index, such as 15, 1 or 2 to 4, match no
				// test and stay as they are. Only handguard 4 sets and the per-handguard sets are
				// moved.
				if (main.bottomrailmaterial [19].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [19].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [15].GetComponent<Renderer> ().enabled = true;
				} else if (main.bottomrailmaterial [0].GetComponent<Renderer> ().enabled == true || main.bottomrailmaterial [16].GetComponent<Renderer> ().enabled == true) {
					// For handguard 2 the val 2 trio member is 5, so 0 (handguard 0/1) and 16
					// (handguard 4) are folded onto it.
					main.bottomrailmaterial [5].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [0].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [16].GetComponent<Renderer> ().enabled = false;
				} else if (main.bottomrailmaterial [17].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [17].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [1].GetComponent<Renderer> ().enabled = true;
				} else if (main.bottomrailmaterial [20].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [20].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [21].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [22].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [2].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [3].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [4].GetComponent<Renderer> ().enabled = true;
				} else if (main.bottomrailmaterial [23].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [23].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [24].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [25].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [26].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [6].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [7].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [8].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [9].GetComponent<Renderer> ().enabled = true;
				} else if (main.bottomrailmaterial [27].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [27].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [28].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [10].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [11].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [12].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [13].GetComponent<Renderer> ().enabled = true;
				} else if (main.bottomrailmaterial [18].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [18].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [14].GetComponent<Renderer> ().enabled = true;
				} else if (main.bottomrailmaterial [29].GetComponent<Renderer> ().enabled == true || main.bottomrailmaterial [31].GetComponent<Renderer> ().enabled == true || main.bottomrailmaterial [32].GetComponent<Renderer> ().enabled == true) {
					// The val 7 group moves to 30, the handguard 2 member.
					main.bottomrailmaterial [30].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [29].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [31].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [32].GetComponent<Renderer> ().enabled = false;
				}
			}
			// Handguard 3 moves the top rail to 3 to 5 and the side rail to 6 to 8. It moves the
			// val 2 bottom set to 5, shared with handguard 2, and the val 7 set to 31.
			if (val == 3) {
				GetComponent<AudioSource> ().PlayOneShot (equip5);
				main.handguardmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.handguardmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.handguardmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.handguardmaterial [3].GetComponent<Renderer> ().enabled = true;
				main.handguardmaterial [4].GetComponent<Renderer> ().enabled = false;
				// Example: top rail variant 2 shown with handguard 2 is index 8. The third test
				// matches 8, so 5 is enabled and 2, 8 and 11 are disabled.
				if (main.toprailmaterial [0].GetComponent<Renderer> ().enabled == true || main.toprailmaterial [6].GetComponent<Renderer> ().enabled == true || main.toprailmaterial [9].GetComponent<Renderer> ().enabled == true) {
					main.toprailmaterial [3].GetComponent<Renderer> ().enabled = true;
					main.toprailmaterial [0].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [6].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [9].GetComponent<Renderer> ().enabled = false;
				} else if (main.toprailmaterial [1].GetComponent<Renderer> ().enabled == true || main.toprailmaterial [7].GetComponent<Renderer> ().enabled == true || main.toprailmaterial [10].GetComponent<Renderer> ().enabled == true) {
					main.toprailmaterial [4].GetComponent<Renderer> ().enabled = true;
					main.toprailmaterial [1].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [7].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [10].GetComponent<Renderer> ().enabled = false;
				} else if (main.toprailmaterial [2].GetComponent<Renderer> ().enabled == true || main.toprailmaterial [8].GetComponent<Renderer> ().enabled == true || main.toprailmaterial [11].GetComponent<Renderer> ().enabled == true) {
					main.toprailmaterial [5].GetComponent<Renderer> ().enabled = true;
					main.toprailmaterial [2].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [8].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [11].GetComponent<Renderer> ().enabled = false;
				}
				// The side rail goes to 6, 7 or 8 for handguard 3, following its own family order.
				if (main.siderailmaterial [3].GetComponent<Renderer> ().enabled == true || main.siderailmaterial [0].GetComponent<Renderer> ().enabled == true || main.siderailmaterial [9].GetComponent<Renderer> ().enabled == true) {
					main.siderailmaterial [6].GetComponent<Renderer> ().enabled = true;
					main.siderailmaterial [3].GetComponent<Renderer> ().enabled = false;
					main.siderailmaterial [0].GetComponent<Renderer> ().enabled = false;
					main.siderailmaterial [9].GetComponent<Renderer> ().enabled = false;
				} else if (main.siderailmaterial [4].GetComponent<Renderer> ().enabled == true || main.siderailmaterial [1].GetComponent<Renderer> ().enabled == true || main.siderailmaterial [10].GetComponent<Renderer> ().enabled == true) {
					main.siderailmaterial [7].GetComponent<Renderer> ().enabled = true;
					main.siderailmaterial [4].GetComponent<Renderer> ().enabled = false;
					main.siderailmaterial [1].GetComponent<Renderer> ().enabled = false;
					main.siderailmaterial [10].GetComponent<Renderer> ().enabled = false;
				} else if (main.siderailmaterial [5].GetComponent<Renderer> ().enabled == true || main.siderailmaterial [2].GetComponent<Renderer> ().enabled == true || main.siderailmaterial [11].GetComponent<Renderer> ().enabled == true) {
					main.siderailmaterial [8].GetComponent<Renderer> ().enabled = true;
					main.siderailmaterial [5].GetComponent<Renderer> ().enabled = false;
					main.siderailmaterial [2].GetComponent<Renderer> ().enabled = false;
					main.siderailmaterial [11].GetComponent<Renderer> ().enabled = false;
				}
				if (main.bottomrailmaterial [19].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [19].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [15].GetComponent<Renderer> ().enabled = true;
				} else if (main.bottomrailmaterial [0].GetComponent<Renderer> ().enabled == true || main.bottomrailmaterial [16].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [5].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [0].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [16].GetComponent<Renderer> ().enabled = false;
				} else if (main.bottomrailmaterial [17].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [17].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [1].GetComponent<Renderer> ().enabled = true;
				} else if (main.bottomrailmaterial [20].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [20].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [21].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [22].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [2].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [3].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [4].GetComponent<Renderer> ().enabled = true;
				} else if (main.bottomrailmaterial [23].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [23].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [24].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [25].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [26].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [6].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [7].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [8].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [9].GetComponent<Renderer> ().enabled = true;
				} else if (main.bottomrailmaterial [27].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [27].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [28].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [10].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [11].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [12].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [13].GetComponent<Renderer> ().enabled = true;
				} else if (main.bottomrailmaterial [18].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [18].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [14].GetComponent<Renderer> ().enabled = true;
				} else if (main.bottomrailmaterial [30].GetComponent<Renderer> ().enabled == true || main.bottomrailmaterial [29].GetComponent<Renderer> ().enabled == true || main.bottomrailmaterial [32].GetComponent<Renderer> ().enabled == true) {
					// The val 7 group moves to 31, the handguard 3 member.
					main.bottomrailmaterial [31].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [30].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [29].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [32].GetComponent<Renderer> ().enabled = false;
				}
			}
			// Handguard 4 is the only family with its own bottom rail sets, so here the chain runs
			// the other way. Each test looks for a normal set and swaps it for its handguard 4
			// counterpart.
			if (val == 4) {
				GetComponent<AudioSource> ().PlayOneShot (equip5);
				main.handguardmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.handguardmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.handguardmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.handguardmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.handguardmaterial [4].GetComponent<Renderer> ().enabled = true;
				// The top rail moves to 9, 10 or 11. Example: variant 1 with handguard 0 is index
				// 1; the second test matches it, so 10 is enabled.
				if (main.toprailmaterial [3].GetComponent<Renderer> ().enabled == true || main.toprailmaterial [6].GetComponent<Renderer> ().enabled == true || main.toprailmaterial [0].GetComponent<Renderer> ().enabled == true) {
					main.toprailmaterial [9].GetComponent<Renderer> ().enabled = true;
					main.toprailmaterial [3].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [6].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [0].GetComponent<Renderer> ().enabled = false;
				} else if (main.toprailmaterial [4].GetComponent<Renderer> ().enabled == true || main.toprailmaterial [7].GetComponent<Renderer> ().enabled == true || main.toprailmaterial [1].GetComponent<Renderer> ().enabled == true) {
					main.toprailmaterial [10].GetComponent<Renderer> ().enabled = true;
					main.toprailmaterial [4].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [7].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [1].GetComponent<Renderer> ().enabled = false;
				} else if (main.toprailmaterial [5].GetComponent<Renderer> ().enabled == true || main.toprailmaterial [8].GetComponent<Renderer> ().enabled == true || main.toprailmaterial [2].GetComponent<Renderer> ().enabled == true) {
					main.toprailmaterial [11].GetComponent<Renderer> ().enabled = true;
					main.toprailmaterial [5].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [8].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [2].GetComponent<Renderer> ().enabled = false;
				}
				// The side rail also moves to 9, 10 or 11. Both rails use 9 to 11 for handguard 4,
				// so they differ only in families 1 and 2.
				if (main.siderailmaterial [3].GetComponent<Renderer> ().enabled == true || main.siderailmaterial [6].GetComponent<Renderer> ().enabled == true || main.siderailmaterial [0].GetComponent<Renderer> ().enabled == true) {
					main.siderailmaterial [9].GetComponent<Renderer> ().enabled = true;
					main.siderailmaterial [3].GetComponent<Renderer> ().enabled = false;
					main.siderailmaterial [6].GetComponent<Renderer> ().enabled = false;
					main.siderailmaterial [0].GetComponent<Renderer> ().enabled = false;
				} else if (main.siderailmaterial [4].GetComponent<Renderer> ().enabled == true || main.siderailmaterial [7].GetComponent<Renderer> ().enabled == true || main.siderailmaterial [1].GetComponent<Renderer> ().enabled == true) {
					main.siderailmaterial [10].GetComponent<Renderer> ().enabled = true;
					main.siderailmaterial [4].GetComponent<Renderer> ().enabled = false;
					main.siderailmaterial [7].GetComponent<Renderer> ().enabled = false;
					main.siderailmaterial [1].GetComponent<Renderer> ().enabled = false;
				} else if (main.siderailmaterial [5].GetComponent<Renderer> ().enabled == true || main.siderailmaterial [8].GetComponent<Renderer> ().enabled == true || main.siderailmaterial [2].GetComponent<Renderer> ().enabled == true) {
					main.siderailmaterial [11].GetComponent<Renderer> ().enabled = true;
					main.siderailmaterial [5].GetComponent<Renderer> ().enabled = false;
					main.siderailmaterial [8].GetComponent<Renderer> ().enabled = false;
					main.siderailmaterial [2].GetComponent<Renderer> ().enabled = false;
				}
				// 15 becomes 19, the val 0 pair, tested first as in the other handguard branches.
				if (main.bottomrailmaterial [15].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [15].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [19].GetComponent<Renderer> ().enabled = true;
				} else if (main.bottomrailmaterial [5].GetComponent<Renderer> ().enabled == true || main.bottomrailmaterial [0].GetComponent<Renderer> ().enabled == true) {
					// Either trio member, 0 or 5, becomes 16.
					main.bottomrailmaterial [16].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [5].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [0].GetComponent<Renderer> ().enabled = false;
				} else if (main.bottomrailmaterial [1].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [1].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [17].GetComponent<Renderer> ().enabled = true;
				} else if (main.bottomrailmaterial [2].GetComponent<Renderer> ().enabled == true) {
					// The three-renderer set is detected by its first index, 2, and all three are
					// swapped for 20 to 22.
					main.bottomrailmaterial [2].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [3].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [4].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [20].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [21].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [22].GetComponent<Renderer> ().enabled = true;
				} else if (main.bottomrailmaterial [6].GetComponent<Renderer> ().enabled == true) {
					// The four-renderer set 6 to 9 becomes 23 to 26.
					main.bottomrailmaterial [6].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [7].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [8].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [9].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [23].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [24].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [25].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [26].GetComponent<Renderer> ().enabled = true;
				} else if (main.bottomrailmaterial [10].GetComponent<Renderer> ().enabled == true) {
					// The four renderers 10 to 13 are replaced by the two renderers 27 and 28.
					main.bottomrailmaterial [27].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [28].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [10].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [11].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [12].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [13].GetComponent<Renderer> ().enabled = false;
				} else if (main.bottomrailmaterial [14].GetComponent<Renderer> ().enabled == true) {
					main.bottomrailmaterial [14].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [18].GetComponent<Renderer> ().enabled = true;
				} else if (main.bottomrailmaterial [30].GetComponent<Renderer> ().enabled == true || main.bottomrailmaterial [31].GetComponent<Renderer> ().enabled == true || main.bottomrailmaterial [29].GetComponent<Renderer> ().enabled == true) {
					// Whichever of 29, 30 or 31 is on, the val 7 group moves to 32.
					main.bottomrailmaterial [32].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial [30].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [31].GetComponent<Renderer> ().enabled = false;
					main.bottomrailmaterial [29].GetComponent<Renderer> ().enabled = false;
				}
			}
		}
		// Magazine: one of two renderers, index val, with the other disabled.
		if (piece == magazine) {
			if (val == 0 && touchable == true) {
				GetComponent<AudioSource> ().PlayOneShot (equip2);
				main.magazinematerial [0].GetComponent<Renderer> ().enabled = true;
				main.magazinematerial [1].GetComponent<Renderer> ().enabled = false;
			}
			if (val == 1 && touchable == true) {
				GetComponent<AudioSource> ().PlayOneShot (equip2);
				main.magazinematerial [0].GetComponent<Renderer> ().enabled = false;
				main.magazinematerial [1].GetComponent<Renderer> ().enabled = true;
			}
		}
		// Barrel: one of five renderers, index val, with the other four disabled. The barrel does
		// not depend on the handguard.
		if (piece == barrel) {
			if (val == 0 && touchable == true) {
				GetComponent<AudioSource> ().PlayOneShot (equip4);
				main.barrelmaterial [0].GetComponent<Renderer> ().enabled = true;
				main.barrelmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.barrelmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.barrelmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.barrelmaterial [4].GetComponent<Renderer> ().enabled = false;
			}
			if (val == 1 && touchable == true) {
				GetComponent<AudioSource> ().PlayOneShot (equip4);
				main.barrelmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.barrelmaterial [1].GetComponent<Renderer> ().enabled = true;
				main.barrelmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.barrelmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.barrelmaterial [4].GetComponent<Renderer> ().enabled = false;
			}
			if (val == 2 && touchable == true) {
				GetComponent<AudioSource> ().PlayOneShot (equip4);
				main.barrelmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.barrelmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.barrelmaterial [2].GetComponent<Renderer> ().enabled = true;
				main.barrelmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.barrelmaterial [4].GetComponent<Renderer> ().enabled = false;
			}
			if (val == 3 && touchable == true) {
				GetComponent<AudioSource> ().PlayOneShot (equip4);
				main.barrelmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.barrelmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.barrelmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.barrelmaterial [3].GetComponent<Renderer> ().enabled = true;
				main.barrelmaterial [4].GetComponent<Renderer> ().enabled = false;
			}
			if (val == 4 && touchable == true) {
				GetComponent<AudioSource> ().PlayOneShot (equip4);
				main.barrelmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.barrelmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.barrelmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.barrelmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.barrelmaterial [4].GetComponent<Renderer> ().enabled = true;
			}
		}

		// Top rail vals 0 to 2 pick a variant whose index also encodes the handguard shown. They
		// use the same family rule as the handguard branch, so both paths agree on where each
		// variant lives.
		if (piece == toprail) {
			if (val == 0 && touchable == true) {
				GetComponent<AudioSource> ().PlayOneShot (equip1);
				// All of indexes 0 to 12 are disabled before the new one is enabled, so only one
				// of them is on after the branch.
				main.toprailmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [4].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [5].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [6].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [7].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [8].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [9].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [10].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [11].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [12].GetComponent<Renderer> ().enabled = false;
				// Handguards are tested in the order 3, 2, 4, then the default. Example: variant 0
				// with handguard 2 gives index 6; with handguard 0 or 1, or no handguard shown, it
				// gives 0.
				if (main.handguardmaterial [3].GetComponent<Renderer> ().enabled == true) {
					main.toprailmaterial [3].GetComponent<Renderer> ().enabled = true;
				} else if (main.handguardmaterial [2].GetComponent<Renderer> ().enabled == true) {
					main.toprailmaterial [6].GetComponent<Renderer> ().enabled = true;
				} else if (main.handguardmaterial [4].GetComponent<Renderer> ().enabled == true) {
					main.toprailmaterial [9].GetComponent<Renderer> ().enabled = true;
				} else {
					main.toprailmaterial [0].GetComponent<Renderer> ().enabled = true;
				}
			}
			if (val == 1 && touchable == true) {
				GetComponent<AudioSource> ().PlayOneShot (equip1);
				main.toprailmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [4].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [5].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [6].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [7].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [8].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [9].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [10].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [11].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [12].GetComponent<Renderer> ().enabled = false;
				if (main.handguardmaterial [3].GetComponent<Renderer> ().enabled == true) {
					main.toprailmaterial [4].GetComponent<Renderer> ().enabled = true;
				} else if (main.handguardmaterial [2].GetComponent<Renderer> ().enabled == true) {
					main.toprailmaterial [7].GetComponent<Renderer> ().enabled = true;
				} else if (main.handguardmaterial [4].GetComponent<Renderer> ().enabled == true) {
					main.toprailmaterial [10].GetComponent<Renderer> ().enabled = true;
				} else {
					main.toprailmaterial [1].GetComponent<Renderer> ().enabled = true;
				}
			}
			if (val == 2 && touchable == true) {
				GetComponent<AudioSource> ().PlayOneShot (equip1);
				main.toprailmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [4].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [5].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [6].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [7].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [8].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [9].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [10].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [11].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [12].GetComponent<Renderer> ().enabled = false;
				if (main.handguardmaterial [3].GetComponent<Renderer> ().enabled == true) {
					main.toprailmaterial [5].GetComponent<Renderer> ().enabled = true;
				} else if (main.handguardmaterial [2].GetComponent<Renderer> ().enabled == true) {
					main.toprailmaterial [8].GetComponent<Renderer> ().enabled = true;
				} else if (main.handguardmaterial [4].GetComponent<Renderer> ().enabled == true) {
					main.toprailmaterial [11].GetComponent<Renderer> ().enabled = true;
				} else {
					main.toprailmaterial [2].GetComponent<Renderer> ().enabled = true;
				}
			}
			// val 3 shows index 12 alone, the same for every handguard, and handguard changes do
			// not move it.
			if (val == 3 && touchable == true) {
				GetComponent<AudioSource> ().PlayOneShot (equip1);
				main.toprailmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [4].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [5].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [6].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [7].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [8].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [9].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [10].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [11].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [12].GetComponent<Renderer> ().enabled = true;
			}
		}

		// Side rail vals 0 to 2 use the side rail family order: handguard 2 adds 3, handguard 3
		// adds 6 and handguard 4 adds 9.
		if (piece == siderail) {
			if (val == 0 && touchable == true) {
				GetComponent<AudioSource> ().PlayOneShot (equip1);
				// Indexes 0 to 11 are disabled first, so only one of them is on after the branch.
				main.siderailmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [4].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [5].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [6].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [7].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [8].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [9].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [10].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [11].GetComponent<Renderer> ().enabled = false;
				// Tests run 2, 3, 4. Example: variant 1 with handguard 3 gives 7, the same index
				// the handguard 3 branch moves side rail 1 to.
				if (main.handguardmaterial [2].GetComponent<Renderer> ().enabled == true) {
					main.siderailmaterial [3].GetComponent<Renderer> ().enabled = true;
				} else if (main.handguardmaterial [3].GetComponent<Renderer> ().enabled == true) {
					main.siderailmaterial [6].GetComponent<Renderer> ().enabled = true;
				} else if (main.handguardmaterial [4].GetComponent<Renderer> ().enabled == true) {
					main.siderailmaterial [9].GetComponent<Renderer> ().enabled = true;
				} else {
					main.siderailmaterial [0].GetComponent<Renderer> ().enabled = true;
				}
			}
			if (val == 1 && touchable == true) {
				GetComponent<AudioSource> ().PlayOneShot (equip1);
				main.siderailmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [4].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [5].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [6].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [7].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [8].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [9].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [10].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [11].GetComponent<Renderer> ().enabled = false;
				if (main.handguardmaterial [2].GetComponent<Renderer> ().enabled == true) {
					main.siderailmaterial [4].GetComponent<Renderer> ().enabled = true;
				} else if (main.handguardmaterial [3].GetComponent<Renderer> ().enabled == true) {
					main.siderailmaterial [7].GetComponent<Renderer> ().enabled = true;
				} else if (main.handguardmaterial [4].GetComponent<Renderer> ().enabled == true) {
					main.siderailmaterial [10].GetComponent<Renderer> ().enabled = true;
				} else {
					main.siderailmaterial [1].GetComponent<Renderer> ().enabled = true;
				}
			}
			if (val == 2 && touchable == true) {
				GetComponent<AudioSource> ().PlayOneShot (equip1);
				main.siderailmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [4].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [5].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [6].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [7].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [8].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [9].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [10].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [11].GetComponent<Renderer> ().enabled = false;
				if (main.handguardmaterial [2].GetComponent<Renderer> ().enabled == true) {
					main.siderailmaterial [5].GetComponent<Renderer> ().enabled = true;
				} else if (main.handguardmaterial [3].GetComponent<Renderer> ().enabled == true) {
					main.siderailmaterial [8].GetComponent<Renderer> ().enabled = true;
				} else if (main.handguardmaterial [4].GetComponent<Renderer> ().enabled == true) {
					main.siderailmaterial [11].GetComponent<Renderer> ().enabled = true;
				} else {
					main.siderailmaterial [2].GetComponent<Renderer> ().enabled = true;
				}
			}
		}
	}

	/// <summary>
	/// Applies texture i from the matching texture arrays to the listed renderers of the current
	/// piece, shown or hidden. It plays the camo clip and records i in main for gunsave, without
	/// testing touchable. i must be a valid index in every texture array the piece uses. An
	/// out-of-range index throws partway through, leaving earlier renderers retextured and the
	/// saved index unchanged.
	/// </summary>
	public override void guntexture (int i)
	{
		// The branches are else-if, so at most one piece is retextured per call; a piece with no
		// branch changes nothing and plays no clip.
		if (piece == body) {
			GetComponent<AudioSource> ().PlayOneShot (camo);
			// Renderer.material returns the renderer's own material instance, creating one on
			// first access. The change therefore affects only this renderer, not others that use
			// the same material asset.
			main.bodymaterial [0].GetComponent<Renderer> ().material.mainTexture = main.bodytextures [i];
			main.bodymaterial [1].GetComponent<Renderer> ().material.mainTexture = main.bodytextures [i];
			main.bodymaterial [2].GetComponent<Renderer> ().material.mainTexture = main.bodytextures [i];
			// Body groups 1 and 2 (indexes 3 to 8) take msrtextures. Group 0 takes bodytextures
			// and index 9 takes ghillietextures, all at the same index i.
			main.bodymaterial [3].GetComponent<Renderer> ().material.mainTexture = main.msrtextures [i];
			main.bodymaterial [4].GetComponent<Renderer> ().material.mainTexture = main.msrtextures [i];
			main.bodymaterial [5].GetComponent<Renderer> ().material.mainTexture = main.msrtextures [i];
			main.bodymaterial [6].GetComponent<Renderer> ().material.mainTexture = main.msrtextures [i];
			main.bodymaterial [7].GetComponent<Renderer> ().material.mainTexture = main.msrtextures [i];
			main.bodymaterial [8].GetComponent<Renderer> ().material.mainTexture = main.msrtextures [i];
			main.bodymaterial [9].GetComponent<Renderer> ().material.mainTexture = main.ghillietextures [i];
			// Set after all textures are assigned; gunsave writes it under bodymaterial.
			main.bodysave = i;
		} else if (piece == buttstock) {
			GetComponent<AudioSource> ().PlayOneShot (camo);
			// Each butt stock variant takes its texture from a different array, so i must be valid
			// in bodytextures, buttstocktextures, msrtextures and handguardtextures alike.
			main.buttstockmaterial [0].GetComponent<Renderer> ().material.mainTexture = main.bodytextures [i];
			main.buttstockmaterial [1].GetComponent<Renderer> ().material.mainTexture = main.buttstocktextures [i];
			main.buttstockmaterial [2].GetComponent<Renderer> ().material.mainTexture = main.msrtextures [i];
			main.buttstockmaterial [3].GetComponent<Renderer> ().material.mainTexture = main.handguardtextures [i];
			main.buttstocksave = i;
		} else if (piece == sights) {
			GetComponent<AudioSource> ().PlayOneShot (camo);
			// Sights 0 uses msrtextures, 1 to 3 share sightstextures, and 4, 5 and 6 each have
			// their own array.
			main.sightsmaterial [0].GetComponent<Renderer> ().material.mainTexture = main.msrtextures [i];
			main.sightsmaterial [1].GetComponent<Renderer> ().material.mainTexture = main.sightstextures [i];
			main.sightsmaterial [2].GetComponent<Renderer> ().material.mainTexture = main.sightstextures [i];
			main.sightsmaterial [3].GetComponent<Renderer> ().material.mainTexture = main.sightstextures [i];
			main.sightsmaterial [4].GetComponent<Renderer> ().material.mainTexture = main.oldsightstextures [i];
			main.sightsmaterial [5].GetComponent<Renderer> ().material.mainTexture = main.thermaltextures [i];
			main.sightsmaterial [6].GetComponent<Renderer> ().material.mainTexture = main.doublezoomtextures [i];
			main.sightssave = i;
		} else if (piece == magazine) {
			GetComponent<AudioSource> ().PlayOneShot (camo);
			// Magazine variant 1 reuses bodytextures.
			main.magazinematerial [0].GetComponent<Renderer> ().material.mainTexture = main.magazinetextures [i];
			main.magazinematerial [1].GetComponent<Renderer> ().material.mainTexture = main.bodytextures [i];
			main.magazinesave = i;
		} else if (piece == bottomrail) {
			GetComponent<AudioSource> ().PlayOneShot (camo);
			// Hidden bottom rail sets are retextured too, so a set swapped in later by
			// changingpart already shows the chosen texture.
			main.bottomrailmaterial [0].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial [1].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial [2].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial [3].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial [4].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial [5].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial [6].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial [7].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial [8].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial [9].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial [10].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial [11].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial [12].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial [13].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial [14].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			// Indexes 15 and 19, the val 0 pair, take handguardtextures instead of
			// bottomrailtextures.
			main.bottomrailmaterial [15].GetComponent<Renderer> ().material.mainTexture = main.handguardtextures [i];
			main.bottomrailmaterial [16].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial [17].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial [18].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial [19].GetComponent<Renderer> ().material.mainTexture = main.handguardtextures [i];
			main.bottomrailmaterial [20].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial [21].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial [22].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial [23].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial [24].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial [25].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial [26].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial [27].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial [28].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			// The val 7 group, 29 to 32, takes msrtextures.
			main.bottomrailmaterial [29].GetComponent<Renderer> ().material.mainTexture = main.msrtextures [i];
			main.bottomrailmaterial [30].GetComponent<Renderer> ().material.mainTexture = main.msrtextures [i];
			main.bottomrailmaterial [31].GetComponent<Renderer> ().material.mainTexture = main.msrtextures [i];
			main.bottomrailmaterial [32].GetComponent<Renderer> ().material.mainTexture = main.msrtextures [i];
			main.bottomrailsave = i;
		} else if (piece == handguard) {
			GetComponent<AudioSource> ().PlayOneShot (camo);
			// Handguard 2 takes msrtextures; the other four take handguardtextures.
			main.handguardmaterial [0].GetComponent<Renderer> ().material.mainTexture = main.handguardtextures [i];
			main.handguardmaterial [1].GetComponent<Renderer> ().material.mainTexture = main.handguardtextures [i];
			main.handguardmaterial [2].GetComponent<Renderer> ().material.mainTexture = main.msrtextures [i];
			main.handguardmaterial [3].GetComponent<Renderer> ().material.mainTexture = main.handguardtextures [i];
			main.handguardmaterial [4].GetComponent<Renderer> ().material.mainTexture = main.handguardtextures [i];
			main.handguardsave = i;
		} else if (piece == siderail) {
			GetComponent<AudioSource> ().PlayOneShot (camo);
			// All twelve side rail renderers share siderailtextures, so every handguard family
			// shows the same texture.
			main.siderailmaterial [0].GetComponent<Renderer> ().material.mainTexture = main.siderailtextures [i];
			main.siderailmaterial [1].GetComponent<Renderer> ().material.mainTexture = main.siderailtextures [i];
			main.siderailmaterial [2].GetComponent<Renderer> ().material.mainTexture = main.siderailtextures [i];
			main.siderailmaterial [3].GetComponent<Renderer> ().material.mainTexture = main.siderailtextures [i];
			main.siderailmaterial [4].GetComponent<Renderer> ().material.mainTexture = main.siderailtextures [i];
			main.siderailmaterial [5].GetComponent<Renderer> ().material.mainTexture = main.siderailtextures [i];
			main.siderailmaterial [6].GetComponent<Renderer> ().material.mainTexture = main.siderailtextures [i];
			main.siderailmaterial [7].GetComponent<Renderer> ().material.mainTexture = main.siderailtextures [i];
			main.siderailmaterial [8].GetComponent<Renderer> ().material.mainTexture = main.siderailtextures [i];
			main.siderailmaterial [9].GetComponent<Renderer> ().material.mainTexture = main.siderailtextures [i];
			main.siderailmaterial [10].GetComponent<Renderer> ().material.mainTexture = main.siderailtextures [i];
			main.siderailmaterial [11].GetComponent<Renderer> ().material.mainTexture = main.siderailtextures [i];
			main.siderailsave = i;
		} else if (piece == toprail) {
			GetComponent<AudioSource> ().PlayOneShot (camo);
			// Indexes 0 to 11 share toprailtextures; index 12, the val 3 top rail, takes
			// pvstextures.
			main.toprailmaterial [0].GetComponent<Renderer> ().material.mainTexture = main.toprailtextures [i];
			main.toprailmaterial [1].GetComponent<Renderer> ().material.mainTexture = main.toprailtextures [i];
			main.toprailmaterial [2].GetComponent<Renderer> ().material.mainTexture = main.toprailtextures [i];
			main.toprailmaterial [3].GetComponent<Renderer> ().material.mainTexture = main.toprailtextures [i];
			main.toprailmaterial [4].GetComponent<Renderer> ().material.mainTexture = main.toprailtextures [i];
			main.toprailmaterial [5].GetComponent<Renderer> ().material.mainTexture = main.toprailtextures [i];
			main.toprailmaterial [6].GetComponent<Renderer> ().material.mainTexture = main.toprailtextures [i];
			main.toprailmaterial [7].GetComponent<Renderer> ().material.mainTexture = main.toprailtextures [i];
			main.toprailmaterial [8].GetComponent<Renderer> ().material.mainTexture = main.toprailtextures [i];
			main.toprailmaterial [9].GetComponent<Renderer> ().material.mainTexture = main.toprailtextures [i];
			main.toprailmaterial [10].GetComponent<Renderer> ().material.mainTexture = main.toprailtextures [i];
			main.toprailmaterial [11].GetComponent<Renderer> ().material.mainTexture = main.toprailtextures [i];
			main.toprailmaterial [12].GetComponent<Renderer> ().material.mainTexture = main.pvstextures [i];
			main.toprailsave = i;
		} else if (piece == barrel) {
			GetComponent<AudioSource> ().PlayOneShot (camo);
			// Barrel variants alternate: 0, 2 and 4 take barreltextures, while 1 and 3 take
			// msrtextures.
			main.barrelmaterial [0].GetComponent<Renderer> ().material.mainTexture = main.barreltextures [i];
			main.barrelmaterial [1].GetComponent<Renderer> ().material.mainTexture = main.msrtextures [i];
			main.barrelmaterial [2].GetComponent<Renderer> ().material.mainTexture = main.barreltextures [i];
			main.barrelmaterial [3].GetComponent<Renderer> ().material.mainTexture = main.msrtextures [i];
			main.barrelmaterial [4].GetComponent<Renderer> ().material.mainTexture = main.barreltextures [i];
			// gunsave writes this under barrelmaterial.
			main.barrelsave = i;
		}
	}
}
