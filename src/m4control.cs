/*
 * Lets a user customise one weapon: it shows one variant (or one group of elements) in each part's
 * object array, retextures every variant of a part, slides the parts apart and back with two
 * coroutines, and writes the build to PlayerPrefs. Every override works on state shared through
 * main (object arrays, texture arrays, save indices and save strings) and on base fields such as
 * piece, touchable, seperated and seperateprocess. changingpart keeps top and side rail choices
 * matched to the visible handguard, so a handguard change moves any visible rail into that
 * handguard's slot. gunsave records whatever visibility and indices the other calls have left.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

/// <summary>
/// Overrides buildmain's hooks using this weapon's fixed layout. Array positions are hard-coded
/// throughout: 3 body, 5 buttstock, 4 magazine, 4 handguard, 4 barrel, 7 sights, 15 bottom rail, 15
/// side rail and 16 top rail elements. The arrays in main must be at least that long and must stay
/// in the order the indices below expect, or indexing throws or the wrong element is shown.
/// </summary>
public class m4control : buildmain
{
	/// <summary>
	/// Coroutine that moves each part outward along fixed local axes while the UI panel slides
	/// away. It advances one step per physics tick. Each step moves a part a fixed fraction of its
	/// remaining gap, so the motion starts fast and slows near the end. unseperate reverses it, and
	/// the two share the flags checked below.
	/// </summary>
	public override IEnumerator seperate()//seperateparts
	{
		// Refuses to start while either coroutine is still animating. The flag is shared with
		// unseperate, so a tap during the animation is ignored and the two loops never write to
		// the same transforms at once.
		if (seperateprocess == true)
		{
			yield break;
		}
		
		// The parts are already apart, so a repeat call returns before the tweens, the sound or
		// the flags are touched.
		if (seperated == true)
		{
			yield break;
		}
		
		// Both flags are set before the first yield. A call made on the next frame therefore
		// already sees the new state and stops at the guards above.
		seperated = true;
		seperateprocess = true;
		
		// These DOTween calls start the tweens and return at once. The tweens run on their own 0.5
		// s timeline beside the loop below. The panel heads for anchored position (700, 0), and
		// the wheel heads for local y -30.
		panelseperator.DOAnchorPos (new Vector2 (700, 0), 0.5f); 
		mainwheel.transform.DOLocalMoveY (-30f, 0.5f);
		// The wheel area stays disabled for as long as the parts are apart. Only unseperate turns
		// it back on.
		wheelarea.enabled = false;
		
		// The split sound plays once, at the start. The join sound in unseperate plays only after
		// its loop ends. An AudioSource must be on this same object for either call to work.
		GetComponent<AudioSource>().PlayOneShot(pinchout);
		
		// Only the magazine decides when the loop ends. Its target, -0.41, lies past the -0.4
		// cut-off, so the easing is sure to cross the cut-off. A target equal to the cut-off would
		// only be approached and never reached. Worked from y = 0: the 0.41 gap shrinks by 0.8 per
		// tick. 0.41 × 0.8^16 ≈ 0.0115 is still above 0.01, but 0.41 × 0.8^17 ≈ 0.0092 is not, so
		// the loop runs 17 ticks and stops near y = -0.4008. If the magazine already sits at or
		// below -0.4, no part moves, though the flags, tweens and sound still take effect.
		while (magazinesep.transform.localPosition.y > -0.4f)
		{
			// Mathf.LerpAngle wraps the difference between its inputs into -180 to 180 degrees.
			// With gaps far under one unit, as here, the wrap never applies, so each call equals
			// Mathf.Lerp and moves the value 20% of the way to -0.41.
			magazinesep.transform.localPosition = new Vector3(magazinesep.transform.localPosition.x, Mathf.LerpAngle (magazinesep.transform.localPosition.y, -0.41f, 0.2f), magazinesep.transform.localPosition.z);
			
			// The bottom rail moves down in y and outward in z at the same 0.2 rate. Both gaps
			// shrink by the same factor each tick, so the rail travels in a straight line toward
			// its target.
			bottomrailsep.transform.localPosition = new Vector3(bottomrailsep.transform.localPosition.x, Mathf.LerpAngle (bottomrailsep.transform.localPosition.y, -0.41f, 0.2f), Mathf.LerpAngle (bottomrailsep.transform.localPosition.z, 0.51f, 0.2f));
			
			// Parts eased at 0.1 do not finish before the magazine ends the loop. After 17 ticks
			// they cover only 1 − 0.9^17 ≈ 83% of their gap. Starting from rest at 0, the
			// handguard ends near z = 0.175 instead of 0.21. The buttstock and sights stop at
			// about the same fraction of their ±0.21 targets.
			handguardsep.transform.localPosition = new Vector3(handguardsep.transform.localPosition.x, handguardsep.transform.localPosition.y, Mathf.LerpAngle (handguardsep.transform.localPosition.z, 0.21f, 0.1f));
			
			// Side rails move at 0.15 and cover about 1 − 0.85^17 ≈ 94% of their gap in 17 ticks.
			// Starting from y = 0, this rail ends near -0.29 rather than -0.31.
			siderailsep.transform.localPosition = new Vector3 (siderailsep.transform.localPosition.x, Mathf.LerpAngle (siderailsep.transform.localPosition.y, -0.31f, 0.15f), siderailsep.transform.localPosition.z);
			
			// The left and right rails are moved in x here and in y a few statements below. Each
			// statement reads the position the previous one wrote, so the two writes combine into
			// one diagonal step per tick and neither overwrites the other's axis.
			sideraillsep.transform.localPosition = new Vector3 (Mathf.LerpAngle (sideraillsep.transform.localPosition.x, -0.2785f, 0.15f), sideraillsep.transform.localPosition.y, sideraillsep.transform.localPosition.z);
			
			// From the 0.0315 rest x that unseperate sets, this rail heads 0.31 outward to 0.3415.
			// That mirrors the left rail's 0.31 move to -0.2785. At the 94% reached in 17 ticks,
			// it ends near x = 0.32 and the left rail ends near -0.26.
			siderailrsep.transform.localPosition = new Vector3 (Mathf.LerpAngle (siderailrsep.transform.localPosition.x, 0.3415f, 0.15f), siderailrsep.transform.localPosition.y, siderailrsep.transform.localPosition.z);
			
			// Both side rails drop 0.31 in y, from the 0.465 rest toward 0.155. When the loop
			// stops they sit near 0.175.
			sideraillsep.transform.localPosition = new Vector3 (sideraillsep.transform.localPosition.x, Mathf.LerpAngle (sideraillsep.transform.localPosition.y, 0.155f, 0.15f), sideraillsep.transform.localPosition.z);
			
			siderailrsep.transform.localPosition = new Vector3 (siderailrsep.transform.localPosition.x, Mathf.LerpAngle (siderailrsep.transform.localPosition.y, 0.155f, 0.15f), siderailrsep.transform.localPosition.z);
			
			// The top rail rises 0.21 above its 0.465 rest at the faster 0.2 rate. Like the
			// magazine, it gets within about 0.005 of its target, ending near 0.670.
			toprailsep.transform.localPosition = new Vector3 (toprailsep.transform.localPosition.x, Mathf.LerpAngle (toprailsep.transform.localPosition.y, 0.675f, 0.2f), toprailsep.transform.localPosition.z);
			
			// The barrel moves only in z, at 0.2, and ends near 0.40 of its 0.41 target when the
			// loop stops.
			barrelsep.transform.localPosition = new Vector3(barrelsep.transform.localPosition.x, barrelsep.transform.localPosition.y, Mathf.LerpAngle (barrelsep.transform.localPosition.z, 0.41f, 0.2f));
			
			// The buttstock moves the opposite way in z to the barrel and handguard, so the parts
			// spread both ways along that axis.
			buttstocksep.transform.localPosition = new Vector3(buttstocksep.transform.localPosition.x, buttstocksep.transform.localPosition.y, Mathf.LerpAngle (buttstocksep.transform.localPosition.z, -0.21f, 0.1f));
			
			// The sights rise in y at the slow 0.1 rate and, like the handguard, stop about 83% of
			// the way to 0.21.
			sightssep.transform.localPosition = new Vector3(sightssep.transform.localPosition.x, Mathf.LerpAngle (sightssep.transform.localPosition.y, 0.21f, 0.1f),sightssep.transform.localPosition.z);
			
			// Waiting for each fixed update ties the animation to a count of physics ticks, not to
			// the frame rate. With Unity's default 0.02 s fixed timestep, the 17 ticks last about
			// 0.34 s. A different timestep changes the duration but not the final pose.
			yield return new WaitForFixedUpdate();
		}
		// The flag is cleared only after the loop ends. Until then, both coroutines refuse to
		// start, so unseperate can run only from this point on.
		seperateprocess = false;
	}
	
	/// <summary>
	/// Coroutine that reverses seperate. It returns the panel and wheel, eases every part toward a
	/// target just past its rest value, and then snaps each one exactly onto rest. It acts only
	/// when the parts are apart and no animation is running.
	/// </summary>
	public override IEnumerator unseperate()//unseperatepart
	{
		// Same in-progress guard as seperate, so a join cannot start while a split is still moving
		// the transforms.
		if (seperateprocess == true)
		{
			yield break;
		}
		
		// The parts are already together, so there is nothing to reverse and none of the tweens,
		// flags or sounds change.
		if (seperated == false)
		{
			yield break;
		}
		
		// seperated is cleared before the loop, so the parts already count as together during the
		// join. A new seperate call is held off only by seperateprocess until the loop below
		// finishes.
		seperated = false;
		seperateprocess = true;
		
		// Sends the panel back to anchored position (0, 0) and the wheel back to local y 0 over
		// 0.5 s. These undo the offsets set in seperate.
		panelseperator.DOAnchorPos (new Vector2 (0, 0), 0.5f);
		mainwheel.transform.DOLocalMoveY (0, 0.5f);
		// The wheel area is re-enabled at the start of the join, before the parts have arrived.
		wheelarea.enabled = true;
		
		// The loop ends once the magazine crosses y = 0, so its 0.01 target again lies past the
		// cut-off to make sure it is crossed. From about -0.4008, left by seperate, the 0.4108 gap
		// shrinks by 0.8 per tick and falls below 0.01 after 17 ticks. That leaves y near 0.00075
		// before the snap below sets it to 0.
		while (magazinesep.transform.localPosition.y < 0)
		{
			magazinesep.transform.localPosition = new Vector3(magazinesep.transform.localPosition.x, Mathf.LerpAngle (magazinesep.transform.localPosition.y, 0.01f, 0.2f), magazinesep.transform.localPosition.z);
			
			// The bottom rail aims for 0.01 on both axes, past its rest of 0, the same small
			// overshoot the magazine uses.
			bottomrailsep.transform.localPosition = new Vector3(bottomrailsep.transform.localPosition.x, Mathf.LerpAngle (bottomrailsep.transform.localPosition.y, 0.01f, 0.2f), Mathf.LerpAngle (bottomrailsep.transform.localPosition.z, 0.01f, 0.2f));
			
			// At 0.1 the handguard again covers only about 83% of its gap. Starting near z =
			// 0.175, it is at about 0.021 when the loop ends, and the snap below closes that
			// remainder in one step.
			handguardsep.transform.localPosition = new Vector3(handguardsep.transform.localPosition.x, handguardsep.transform.localPosition.y, Mathf.LerpAngle (handguardsep.transform.localPosition.z, -0.01f, 0.1f));
			
			// This rail aims 0.01 below its rest y of 0 and ends about 0.001 short of 0 when the
			// loop stops. The snap then puts it exactly on 0.
			siderailsep.transform.localPosition = new Vector3 (siderailsep.transform.localPosition.x, Mathf.LerpAngle (siderailsep.transform.localPosition.y, -0.01f, 0.15f), siderailsep.transform.localPosition.z);
			
			// The eased x targets, 0.0325 here and 0.0305 for the right rail, differ from the
			// 0.0315 that both rails are snapped to afterwards. Only the snapped value is the
			// resting pose.
			sideraillsep.transform.localPosition = new Vector3 (Mathf.LerpAngle (sideraillsep.transform.localPosition.x, 0.0325f, 0.15f), sideraillsep.transform.localPosition.y, sideraillsep.transform.localPosition.z);
			
			siderailrsep.transform.localPosition = new Vector3 (Mathf.LerpAngle (siderailrsep.transform.localPosition.x, 0.0305f, 0.15f), siderailrsep.transform.localPosition.y, siderailrsep.transform.localPosition.z);
			
			// The side rails head for y = 0.475 but are snapped to 0.465. Covering 94% of the gap
			// from about 0.175, they end near 0.456, so the snap lifts them by about 0.009.
			sideraillsep.transform.localPosition = new Vector3 (sideraillsep.transform.localPosition.x, Mathf.LerpAngle (sideraillsep.transform.localPosition.y, 0.475f, 0.15f), sideraillsep.transform.localPosition.z);
			
			siderailrsep.transform.localPosition = new Vector3 (siderailrsep.transform.localPosition.x, Mathf.LerpAngle (siderailrsep.transform.localPosition.y, 0.475f, 0.15f), siderailrsep.transform.localPosition.z);
			
			// The top rail's target, 0.455, is below its 0.465 rest, so it comes down past rest.
			// Starting near 0.670, it ends near 0.460, and the snap raises it about 0.005.
			toprailsep.transform.localPosition = new Vector3 (toprailsep.transform.localPosition.x, Mathf.LerpAngle (toprailsep.transform.localPosition.y, 0.455f, 0.2f), toprailsep.transform.localPosition.z);
			
			// The barrel aims 0.01 behind its rest z of 0. From about 0.40, it ends within about
			// 0.01 of that target and is then snapped to 0.
			barrelsep.transform.localPosition = new Vector3(barrelsep.transform.localPosition.x, barrelsep.transform.localPosition.y, Mathf.LerpAngle (barrelsep.transform.localPosition.z, -0.01f, 0.2f));
			
			// The buttstock returns toward a target just past 0 at the slow 0.1 rate. From about
			// -0.175 it ends near -0.02 before the snap.
			buttstocksep.transform.localPosition = new Vector3(buttstocksep.transform.localPosition.x, buttstocksep.transform.localPosition.y, Mathf.LerpAngle (buttstocksep.transform.localPosition.z, 0.01f, 0.1f));
			
			sightssep.transform.localPosition = new Vector3(sightssep.transform.localPosition.x, Mathf.LerpAngle (sightssep.transform.localPosition.y, -0.01f, 0.1f),sightssep.transform.localPosition.z);
			
			// One step per physics tick, as in seperate. The join and the split therefore take the
			// same 17 ticks from the poses they leave each other.
			yield return new WaitForFixedUpdate();
		}
		
		// The join sound waits until the loop has finished, so it plays as the parts are snapped
		// into place below.
		GetComponent<AudioSource>().PlayOneShot(pinchin);
		
		// From here on, every coordinate the loop moved is overwritten with its exact rest value,
		// so the final pose does not depend on how far the easing got. Coordinates that neither
		// coroutine animates are left as they are.
		magazinesep.transform.localPosition = new Vector3(magazinesep.transform.localPosition.x, 0f, magazinesep.transform.localPosition.z);
		
		// The bottom rail is reset in y and z together because seperate moved it on both axes.
		bottomrailsep.transform.localPosition = new Vector3(bottomrailsep.transform.localPosition.x, 0f, 0f);
		
		handguardsep.transform.localPosition = new Vector3(handguardsep.transform.localPosition.x, handguardsep.transform.localPosition.y, 0f);
		
		siderailsep.transform.localPosition = new Vector3 (siderailsep.transform.localPosition.x, 0f, siderailsep.transform.localPosition.z);
		
		// Both side rails share a rest x of 0.0315 and, two statements below, a rest y of 0.465.
		// seperate's fixed targets lie 0.31 away from these values.
		sideraillsep.transform.localPosition = new Vector3 (0.0315f, sideraillsep.transform.localPosition.y, sideraillsep.transform.localPosition.z);
		
		siderailrsep.transform.localPosition = new Vector3 (0.0315f, siderailrsep.transform.localPosition.y, siderailrsep.transform.localPosition.z);
		
		sideraillsep.transform.localPosition = new Vector3 (sideraillsep.transform.localPosition.x, 0.465f, sideraillsep.transform.localPosition.z);
		
		siderailrsep.transform.localPosition = new Vector3 (siderailrsep.transform.localPosition.x, 0.465f, siderailrsep.transform.localPosition.z);
		
		// The top rail rests at the same y, 0.465, as the side rails. seperate raises it 0.21
		// above that.
		toprailsep.transform.localPosition = new Vector3 (toprailsep.transform.localPosition.x, 0.465f, toprailsep.transform.localPosition.z);
		
		barrelsep.transform.localPosition = new Vector3(barrelsep.transform.localPosition.x, barrelsep.transform.localPosition.y, 0f);
		
		buttstocksep.transform.localPosition = new Vector3(buttstocksep.transform.localPosition.x, buttstocksep.transform.localPosition.y, 0f);
		
		sightssep.transform.localPosition = new Vector3(sightssep.transform.localPosition.x, 0f,sightssep.transform.localPosition.z);
		
		// Only now can either coroutine start again.
		seperateprocess = false;
}
	
	/// <summary>
	/// Writes the current build to PlayerPrefs and then calls register.ins.loadlevel with 2.
	/// Texture choices are stored as integer keys ending in material, taken from the save indices
	/// that guntexture keeps. Visibility is stored as strings ending in materialon, holding one 0
	/// or 1 per array element. The gun name is stored under gunnumber.
	/// </summary>
	public override void gunsave()
	{
		// The strings are cleared first because the loop below only appends. Without this, a
		// second save in the same session would extend the previous strings instead of replacing
		// them.
		main.savingbuttstock = string.Empty;
		main.savinghandguard = string.Empty;
		main.savingmagazine = string.Empty;
		main.savingbottomrail = string.Empty;
		main.savingsights = string.Empty;
		main.savingsiderail = string.Empty;
		main.savingtoprail = string.Empty;
		main.savingbarrel = string.Empty;
		
		// One index walks every part array side by side. The bound of 17 caps each string at 17
		// characters, which covers the largest array used here, the 16 top rail elements. Each
		// array has its own length check, so shorter arrays stop adding digits once i passes their
		// end.
		for (int i = 0; i < 17; i++)
		{
			// None of these integer keys depends on i. They are written on the first pass and
			// rewritten with the same values on the next four, so what ends up stored matches a
			// single write. body gets an integer key here but has no visibility string below.
			if (i < 5) {
				PlayerPrefs.SetInt("bodymaterial",main.bodysave);
				PlayerPrefs.SetInt("buttstockmaterial",main.buttstocksave);
				PlayerPrefs.SetInt("handguardmaterial",main.handguardsave);	
				PlayerPrefs.SetInt("magazinematerial",main.magazinesave);
				PlayerPrefs.SetInt("bottomrailmaterial",main.bottomrailsave);
				PlayerPrefs.SetInt("sightsmaterial",main.sightssave);
				PlayerPrefs.SetInt("siderailmaterial",main.siderailsave);
				PlayerPrefs.SetInt("toprailmaterial",main.toprailsave);
				PlayerPrefs.SetInt("barrelmaterial",main.barrelsave);
				// style and colornumber are stored as they stand; this class only reads them.
				PlayerPrefs.SetInt ("style", style);
				PlayerPrefs.SetInt ("color", colornumber);
			}
			
			// The length check keeps i inside the array. For the 5-element buttstock array, passes
			// 0 to 4 append a digit and passes 5 to 16 skip it, giving a 5-character string.
			if (i < main.buttstockmaterial.Length)
			{
				if (main.buttstockmaterial[i].GetComponent<Renderer>().enabled == true)
				{
					// main.savenumber only carries the digit into the concatenation. After the
					// loop it holds whichever digit was appended last.
					main.savenumber = 1;
					// String concatenation turns the int into its decimal digit, so the string
					// grows by one character per element in array order. If buttstock element 2 is
					// the one visible, the result is "00100".
					main.savingbuttstock = "" + main.savingbuttstock + main.savenumber;
				}
				else
				{
					main.savenumber = 0;
					main.savingbuttstock = "" + main.savingbuttstock + main.savenumber;
				}
			}
			
			// When changingpart runs for the handguard it leaves exactly one of its four elements
			// visible. In that case this string is four characters with a single 1, such as "0100"
			// for element 1.
			if (i < main.handguardmaterial.Length)
			{
				if (main.handguardmaterial[i].GetComponent<Renderer>().enabled == true)
				{
					main.savenumber = 1;
					main.savinghandguard = "" + main.savinghandguard + main.savenumber;
				}
				else
				{
					main.savenumber = 0;
					main.savinghandguard = "" + main.savinghandguard + main.savenumber;
				}
			}
			
			// The magazine string has four characters. After removingpart has hidden the magazine,
			// it reads "0000", which records the part as removed rather than as a choice.
			if (i < main.magazinematerial.Length)
			{
				if (main.magazinematerial[i].GetComponent<Renderer>().enabled == true)
				{
					main.savenumber = 1;
					main.savingmagazine = "" + main.savingmagazine + main.savenumber;
				}
				else
				{
					main.savenumber = 0;
					main.savingmagazine = "" + main.savingmagazine + main.savenumber;
				}
			}
			
			// A bottom rail choice can show several elements, so this string may contain more than
			// one 1. The group that changingpart shows for val 4, elements 6 to 9, is saved as
			// "000000111100000".
			if (i < main.bottomrailmaterial.Length)
			{
				if (main.bottomrailmaterial[i].GetComponent<Renderer>().enabled == true)
				{
					main.savenumber = 1;
					main.savingbottomrail = "" + main.savingbottomrail + main.savenumber;
				}
				else
				{
					main.savenumber = 0;
					main.savingbottomrail = "" + main.savingbottomrail + main.savenumber;
				}
			}
			
			// The sights string has seven characters. Sights choice val 0 shows element 3, for
			// example, and is saved as "0001000".
			if (i < main.sightsmaterial.Length)
			{
				if (main.sightsmaterial[i].GetComponent<Renderer>().enabled == true)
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
				// Only the side rail check tests the element itself first. Unity's bool conversion
				// treats a null or destroyed object as false, so such an element records 0 instead
				// of throwing. The other arrays have no such test, so every slot they index must
				// hold a live object with a Renderer.
				if (main.siderailmaterial[i] && main.siderailmaterial[i].GetComponent<Renderer>().enabled == true)
				{
					main.savenumber = 1;
					main.savingsiderail = "" + main.savingsiderail + main.savenumber;
				}
				else
				{
					main.savenumber = 0;
					main.savingsiderail = "" + main.savingsiderail + main.savenumber;
				}
			}
			
			// A top rail index encodes both the visible handguard and the rail choice (see
			// changingpart), so the position of the single 1 carries both. Rail choice 2 under
			// handguard element 1 is index 4 × 1 + 2 = 6 and is saved as "0000001000000000".
			if (i < main.toprailmaterial.Length)
			{
				if (main.toprailmaterial[i].GetComponent<Renderer>().enabled == true)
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
			
			// The barrel string has four characters, one per barrel variant.
			if (i < main.barrelmaterial.Length)
			{
				if (main.barrelmaterial[i].GetComponent<Renderer>().enabled == true)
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
		
		// The strings are stored only after the loop has built every one of them in full.
		PlayerPrefs.SetString("buttstockmaterialon",main.savingbuttstock);
		PlayerPrefs.SetString("handguardmaterialon",main.savinghandguard);			
		PlayerPrefs.SetString("magazinematerialon",main.savingmagazine);
		PlayerPrefs.SetString("bottomrailmaterialon",main.savingbottomrail);
		PlayerPrefs.SetString("sightsmaterialon",main.savingsights);
		PlayerPrefs.SetString("siderailmaterialon",main.savingsiderail);
		PlayerPrefs.SetString("toprailmaterialon",main.savingtoprail);
		PlayerPrefs.SetString("barrelmaterialon",main.savingbarrel);
		// main.gunname is stored under gunnumber exactly as given.
		PlayerPrefs.SetString ("gunnumber", main.gunname);
		// loadlevel is called last, after every key has been set, so all the values above are
		// already in PlayerPrefs when it runs.
		register.ins.loadlevel (2);
	}
	
	/// <summary>
	/// Hides every element of the part selected in piece, so no variant of it is shown. The remove
	/// sound plays even when piece matches none of the branches, and then nothing is hidden.
	/// Sights, handguard, barrel and body have no branch here.
	/// </summary>
	public override void removingpart()
	{
		GetComponent<AudioSource>().PlayOneShot(remove);
		
		// Hiding all five buttstock elements makes gunsave record "00000". The part reappears only
		// when changingpart turns one element back on.
		if (piece == buttstock)
		{
			main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
			main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
			main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
			main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
			main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
		}
		else if (piece == magazine)
		{
			// The magazine has four elements, indices 0 to 3, and all of them are hidden.
			main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
			main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
			main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
			main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
		}
		else if (piece == toprail)
		{
			// All 16 top rail elements are hidden, across every handguard block. A later handguard
			// change in changingpart then finds no visible rail to carry over and leaves the rail
			// off.
			main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
			main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
			main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
			main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
			main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
			main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
			main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
			main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
			main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
			main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
			main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
			main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
			main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
			main.toprailmaterial[13].GetComponent<Renderer>().enabled = false;
			main.toprailmaterial[14].GetComponent<Renderer>().enabled = false;
			main.toprailmaterial[15].GetComponent<Renderer>().enabled = false;
		}
		else if (piece == bottomrail)
		{
			// All 15 bottom rail elements are hidden, including the members of multi-element
			// groups.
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
		}
		else if (piece == siderail)
		{
			// All 15 side rail elements are hidden, across all three handguard blocks, with the
			// same effect on the carry-over as for the top rail.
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
	/// Applies variant choice val to the part selected in piece: it shows the matching element or
	/// group, hides the rest, and plays that part's equip sound. Sights, buttstock, bottom rail,
	/// top rail and side rail respond only while touchable is true; handguard, magazine and barrel
	/// ignore it. A val with no branch changes nothing except hiding the crosshair. Top and side
	/// rail choices land in the block of whichever handguard is visible, and a handguard change
	/// carries any visible rail into its own block.
	/// </summary>
	public override void changingpart(int val)
	{
		// The crosshair is hidden on every call, whatever the part, even when touchable is false
		// or val matches nothing. Only sights choices 2, 3 and 4 turn it back on.
		crosshairobj.SetActive (false);
		
		// There are seven sights elements, and each val from 0 to 6 shows exactly one of them. The
		// element is not the same number as val: 0 shows 3, 1 shows 4, 2 shows 5, 3 shows 1, 4
		// shows 2, 5 shows 0 and 6 shows 6.
		if (piece == sights)
		{
			// val 1 shows element 4 with no crosshair. guntexture gives element 4 a body texture
			// rather than a sights texture.
			if (val == 1 && touchable == true)
			{
				crosshairobj.SetActive (false);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[4].GetComponent<Renderer>().enabled = true;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
			}
			
			// val 3 shows element 1 and turns the crosshair on.
			if (val == 3 && touchable == true)
			{
				crosshairobj.SetActive (true);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
			}
			
			// val 2 shows element 5 and turns the crosshair on.
			if (val == 2 && touchable == true)
			{
				crosshairobj.SetActive (true);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = true;
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
			}
			
			// val 0 shows element 3, which, like element 4, gets a body texture in guntexture. The
			// crosshair stays off.
			if (val == 0 && touchable == true)
			{
				crosshairobj.SetActive (false);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = true;
				main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
			}
			
			// val 4 shows element 2 and turns the crosshair on; it is the last of the three
			// choices that do.
			if (val == 4 && touchable == true)
			{
				crosshairobj.SetActive (true);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = true;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
			}
			
			// val 5 shows element 0 with no crosshair.
			if (val == 5 && touchable == true)
			{
				crosshairobj.SetActive (false);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = true;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
			}

			
			// val 6 shows element 6, the one guntexture paints from thermaltextures. The crosshair
			// stays off.
			if (val == 6 && touchable == true)
			{
				crosshairobj.SetActive (false);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = true;
			}
		}
		
		// Buttstock val 0 to 4 shows the element with the same index and hides the other four.
		// Every choice plays equip3.
		if (piece == buttstock)
		{
			if (val == 0 && touchable == true)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = true;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
			}
				
			if (val == 1 && touchable == true)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = true;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
			}
				
			if (val == 2 && touchable == true)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = true;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
			}
				
			if (val == 3 && touchable == true)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = true;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
			}
				
			if (val == 4 && touchable == true)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = true;
			}
		}
		
		// Bottom rail choices map to single elements or to groups: val 0 shows 5, val 1 shows 1,
		// val 2 shows 0, val 3 shows 2 to 4, val 4 shows 6 to 9, val 5 shows 10 to 13 and val 6
		// shows 14. Every branch writes all 15 elements, so whatever was shown before is cleared.
		if (piece == bottomrail)
		{
			// Element 5, shown for val 0, is the one guntexture paints from siderailtextures
			// instead of bottomrailtextures.
			if (val == 0 && touchable == true)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
			}
				
			// val 2 shows element 0, even though val 1 shows element 1. The choice number and the
			// array position are independent here.
			if (val == 2 && touchable == true)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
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
			}
				
			if (val == 1 && touchable == true)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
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
			}
				
			// Elements 2, 3 and 4 are shown together as one choice, so gunsave records three 1s
			// for it.
			if (val == 3 && touchable == true)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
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
			}
				
			// Elements 6 to 9 form the four-element group for val 4.
			if (val == 4 && touchable == true)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
			}
				
			// Elements 10 to 13 form the four-element group for val 5.
			if (val == 5 && touchable == true)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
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
				main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
			}
				
			// val 6 shows element 14, which guntexture paints from griptextures.
			if (val == 6 && touchable == true)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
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
				main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
			}
		}

		// Handguard val 0 to 3 shows the element with that index and then carries the rails
		// across. Top rail elements form four blocks of four, with index = 4 × handguard + rail
		// choice: handguard 0 owns 0 to 3, 1 owns 4 to 7, 2 owns 8 to 11 and 3 owns 12 to 15. Side
		// rail elements form three blocks of five: 0 to 4 for handguards 0 and 2, 5 to 9 for
		// handguard 1 and 10 to 14 for handguard 3. The last position in each side rail block is a
		// pair of elements.
		if (piece == handguard)
		{
			// There is no touchable check, so a handguard change, along with the rail carry-over
			// it triggers, happens even while the other parts are locked.
			if (val == 0)
			{
				GetComponent<AudioSource>().PlayOneShot(equip5);
				main.handguardmaterial[0].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
				
				// Carries the top rail into handguard 0's block. A rail visible in another block
				// is moved to the same position in block 0: for example, element 9 (handguard 2,
				// choice 1) becomes element 1. A rail already in block 0 matches no test and is
				// left alone. With no visible rail, nothing is turned on. Because of the else-if
				// chain, only the first matching choice is moved.
				if (main.toprailmaterial[4].GetComponent<Renderer>().enabled == true || main.toprailmaterial[8].GetComponent<Renderer>().enabled == true || main.toprailmaterial[12].GetComponent<Renderer>().enabled == true)//A B C
				{
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
				}

				else if (main.toprailmaterial[5].GetComponent<Renderer>().enabled == true || main.toprailmaterial[9].GetComponent<Renderer>().enabled == true || main.toprailmaterial[13].GetComponent<Renderer>().enabled == true)//A B C
				{
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[13].GetComponent<Renderer>().enabled = false;
				}

				else if (main.toprailmaterial[6].GetComponent<Renderer>().enabled == true || main.toprailmaterial[10].GetComponent<Renderer>().enabled == true || main.toprailmaterial[14].GetComponent<Renderer>().enabled == true)//A B C
				{
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[14].GetComponent<Renderer>().enabled = false;
				}

				else if (main.toprailmaterial[7].GetComponent<Renderer>().enabled == true || main.toprailmaterial[11].GetComponent<Renderer>().enabled == true || main.toprailmaterial[15].GetComponent<Renderer>().enabled == true)//A B C
				{
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[15].GetComponent<Renderer>().enabled = false;
				}
				
				
				
				
				
				// Carries the side rail into block 0 to 4. A choice visible in block 5 to 9 or 10
				// to 14 moves to the same position in block 0; for example, element 11 (handguard
				// 3, position 1) becomes element 1.
				if (main.siderailmaterial[5].GetComponent<Renderer>().enabled == true || main.siderailmaterial[10].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
				}
				
				else if (main.siderailmaterial[6].GetComponent<Renderer>().enabled == true || main.siderailmaterial[11].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
				}
				
				else if (main.siderailmaterial[7].GetComponent<Renderer>().enabled == true || main.siderailmaterial[12].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
				}
				
				else if (main.siderailmaterial[8].GetComponent<Renderer>().enabled == true || main.siderailmaterial[13].GetComponent<Renderer>().enabled == true)//A B C
				{
					// The last position in each side rail block is a pair. So 3 and 4 are both
					// turned on, and both members of the other blocks' pairs, 8 and 9 and 13 and
					// 14, are turned off.
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
				}
				
			}
			
			// Handguard 1 moves any visible rail into top rail block 4 to 7 and side rail block 5
			// to 9.
			if (val == 1)
			{
				GetComponent<AudioSource>().PlayOneShot(equip5);
				main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[1].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
				
				// For example, with top rail element 12 visible (handguard 3, choice 0), element 4
				// × 1 + 0 = 4 is shown and element 12 is hidden.
				if (main.toprailmaterial[0].GetComponent<Renderer>().enabled == true || main.toprailmaterial[8].GetComponent<Renderer>().enabled == true || main.toprailmaterial[12].GetComponent<Renderer>().enabled == true)//A B C
				{
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
				}
				
				else if (main.toprailmaterial[1].GetComponent<Renderer>().enabled == true || main.toprailmaterial[9].GetComponent<Renderer>().enabled == true || main.toprailmaterial[13].GetComponent<Renderer>().enabled == true)//A B C
				{
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[13].GetComponent<Renderer>().enabled = false;
				}
				
				else if (main.toprailmaterial[2].GetComponent<Renderer>().enabled == true || main.toprailmaterial[10].GetComponent<Renderer>().enabled == true || main.toprailmaterial[14].GetComponent<Renderer>().enabled == true)//A B C
				{
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[14].GetComponent<Renderer>().enabled = false;
				}
				
				else if (main.toprailmaterial[3].GetComponent<Renderer>().enabled == true || main.toprailmaterial[11].GetComponent<Renderer>().enabled == true || main.toprailmaterial[15].GetComponent<Renderer>().enabled == true)//A B C
				{
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[15].GetComponent<Renderer>().enabled = false;
				}
				
				
				
				
				
				// The side rail sources for block 5 to 9 are blocks 0 to 4 and 10 to 14.
				// Handguards 0 and 2 share the first block, so a rail chosen under either of them
				// arrives here the same way.
				if (main.siderailmaterial[0].GetComponent<Renderer>().enabled == true || main.siderailmaterial[10].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
				}
				
				else if (main.siderailmaterial[1].GetComponent<Renderer>().enabled == true || main.siderailmaterial[11].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
				}
				
				else if (main.siderailmaterial[2].GetComponent<Renderer>().enabled == true || main.siderailmaterial[12].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
				}
				
				else if (main.siderailmaterial[3].GetComponent<Renderer>().enabled == true || main.siderailmaterial[13].GetComponent<Renderer>().enabled == true)
				{
					// The pair 8 and 9 replaces the pair 3 and 4 or the pair 13 and 14 as a whole.
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
				}

			}
			
			// Handguard 2 has its own top rail block, 8 to 11, but no side rail block of its own.
			if (val == 2)
			{
				GetComponent<AudioSource>().PlayOneShot(equip5);
				main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[2].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
				
				// For example, top rail element 6 (handguard 1, choice 2) becomes element 4 × 2 +
				// 2 = 10.
				if (main.toprailmaterial[4].GetComponent<Renderer>().enabled == true || main.toprailmaterial[0].GetComponent<Renderer>().enabled == true || main.toprailmaterial[12].GetComponent<Renderer>().enabled == true)//A B C
				{
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
				}
				
				else if (main.toprailmaterial[5].GetComponent<Renderer>().enabled == true || main.toprailmaterial[1].GetComponent<Renderer>().enabled == true || main.toprailmaterial[13].GetComponent<Renderer>().enabled == true)//A B C
				{
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[13].GetComponent<Renderer>().enabled = false;
				}
				
				else if (main.toprailmaterial[6].GetComponent<Renderer>().enabled == true || main.toprailmaterial[2].GetComponent<Renderer>().enabled == true || main.toprailmaterial[14].GetComponent<Renderer>().enabled == true)//A B C
				{
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[14].GetComponent<Renderer>().enabled = false;
				}
				
				else if (main.toprailmaterial[7].GetComponent<Renderer>().enabled == true || main.toprailmaterial[3].GetComponent<Renderer>().enabled == true || main.toprailmaterial[15].GetComponent<Renderer>().enabled == true)//A B C
				{
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[15].GetComponent<Renderer>().enabled = false;
				}
				
				
				
				
				
				// This side rail step is identical to the one for handguard 0: rails move into
				// block 0 to 4, which handguards 0 and 2 share. A rail already there from
				// handguard 0 stays put.
				if (main.siderailmaterial[5].GetComponent<Renderer>().enabled == true || main.siderailmaterial[10].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
				}
				
				else if (main.siderailmaterial[6].GetComponent<Renderer>().enabled == true || main.siderailmaterial[11].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
				}
				
				else if (main.siderailmaterial[7].GetComponent<Renderer>().enabled == true || main.siderailmaterial[12].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
				}
				
				else if (main.siderailmaterial[8].GetComponent<Renderer>().enabled == true || main.siderailmaterial[13].GetComponent<Renderer>().enabled == true)//A B C
				{
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
				}
			}
			
			// Handguard 3 moves any visible rail into top rail block 12 to 15 and side rail block
			// 10 to 14.
			if (val == 3)
			{
				GetComponent<AudioSource>().PlayOneShot(equip5);
				main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[3].GetComponent<Renderer>().enabled = true;
				
				// For example, top rail element 3 (handguard 0, choice 3) becomes element 4 × 3 +
				// 3 = 15 in the last branch below.
				if (main.toprailmaterial[4].GetComponent<Renderer>().enabled == true || main.toprailmaterial[8].GetComponent<Renderer>().enabled == true || main.toprailmaterial[0].GetComponent<Renderer>().enabled == true)//A B C
				{
					main.toprailmaterial[12].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
				}
				
				else if (main.toprailmaterial[5].GetComponent<Renderer>().enabled == true || main.toprailmaterial[9].GetComponent<Renderer>().enabled == true || main.toprailmaterial[1].GetComponent<Renderer>().enabled == true)//A B C
				{
					main.toprailmaterial[13].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
				}
				
				else if (main.toprailmaterial[6].GetComponent<Renderer>().enabled == true || main.toprailmaterial[10].GetComponent<Renderer>().enabled == true || main.toprailmaterial[2].GetComponent<Renderer>().enabled == true)//A B C
				{
					main.toprailmaterial[14].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
				}
				
				else if (main.toprailmaterial[7].GetComponent<Renderer>().enabled == true || main.toprailmaterial[11].GetComponent<Renderer>().enabled == true || main.toprailmaterial[3].GetComponent<Renderer>().enabled == true)//A B C
				{
					main.toprailmaterial[15].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
				}
				
				
				// The sources are blocks 5 to 9 and 0 to 4; for example, element 7 (handguard 1,
				// position 2) becomes element 12.
				if (main.siderailmaterial[5].GetComponent<Renderer>().enabled == true || main.siderailmaterial[0].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
				}
				
				else if (main.siderailmaterial[6].GetComponent<Renderer>().enabled == true || main.siderailmaterial[1].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
				}
				
				else if (main.siderailmaterial[7].GetComponent<Renderer>().enabled == true || main.siderailmaterial[2].GetComponent<Renderer>().enabled == true)
				{
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
				}
				
				else if (main.siderailmaterial[8].GetComponent<Renderer>().enabled == true || main.siderailmaterial[3].GetComponent<Renderer>().enabled == true)//A B C
				{
					// The pair 13 and 14 replaces the pair 8 and 9 or the pair 3 and 4 together.
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
				}
			}
		}
		
		// Magazine val 0 to 3 shows the element with that index. Unlike the rail and sights
		// choices, there is no touchable check. Each choice plays equip2, the same clip the bottom
		// rail uses.
		if (piece == magazine)
		{
			if (val == 0)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.magazinematerial[0].GetComponent<Renderer>().enabled = true;
				main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
			}
			
			if (val == 1)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[1].GetComponent<Renderer>().enabled = true;
				main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
			}
			
			if (val == 2)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[2].GetComponent<Renderer>().enabled = true;
				main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
			}
			
			if (val == 3)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[3].GetComponent<Renderer>().enabled = true;
			}
		}
		
		// Barrel val 0 to 3 shows the element with that index and plays equip4. Like the magazine,
		// it has no touchable check.
		if (piece == barrel)
		{
			if (val == 0)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.barrelmaterial[0].GetComponent<Renderer>().enabled = true;
				main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
			}
			
			if (val == 1)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[1].GetComponent<Renderer>().enabled = true;
				main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
			}
			
			if (val == 2)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[2].GetComponent<Renderer>().enabled = true;
				main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
			}
			if (val == 3)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[3].GetComponent<Renderer>().enabled = true;
			}
		}
		
		// Top rail choice val 0 to 3 is placed in the block of the visible handguard: element = 4
		// × handguard index + val. Every branch writes all 16 elements, so a rail left in another
		// block is cleared.
		if (piece == toprail)
		{

			// For example, val 0 with handguard element 2 visible shows top rail element 4 × 2 + 0
			// = 8.
			if (val == 0 && touchable == true)
			{
				// Each handguard test is a separate if, not an else-if. If no handguard element is
				// visible, nothing changes and no sound plays. If several were visible, later
				// tests would overwrite earlier ones and the sound would play once per match.
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled == true)//A Top
				{
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[15].GetComponent<Renderer>().enabled = false;
				}
				
				if (main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)//A Left
				{
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[15].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
				}
				
				// Here the sound call sits in the middle of the block. It only starts a one-shot
				// clip, so its position does not change which elements end up visible.
				if (main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)//A Bottom
				{
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[15].GetComponent<Renderer>().enabled = false;
				}
				
				if (main.handguardmaterial[3].GetComponent<Renderer>().enabled == true)//A Right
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
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[12].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[15].GetComponent<Renderer>().enabled = false;
				}
			}
			
			// For example, val 1 with handguard element 1 visible shows element 4 × 1 + 1 = 5.
			if (val == 1 && touchable == true)
			{
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled == true)//B Top
				{
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[15].GetComponent<Renderer>().enabled = false;
				}
				
				if (main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)//B Left
				{
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[15].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
				}
				
				if (main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)//B Bottom
				{
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[15].GetComponent<Renderer>().enabled = false;
				}
				
				if (main.handguardmaterial[3].GetComponent<Renderer>().enabled == true)//B Right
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
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[13].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[15].GetComponent<Renderer>().enabled = false;
				}
			}
			
			// For example, val 2 with handguard element 3 visible shows element 4 × 3 + 2 = 14.
			if (val == 2 && touchable == true)
			{
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled == true)//C Top
				{
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[15].GetComponent<Renderer>().enabled = false;
				}
				
				if (main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)//C Left
				{
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[15].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
				}
				
				if (main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)//C Bottom
				{
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[15].GetComponent<Renderer>().enabled = false;
				}
				
				if (main.handguardmaterial[3].GetComponent<Renderer>().enabled == true)//C Right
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
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[14].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[15].GetComponent<Renderer>().enabled = false;
				}
			}
			 
			// val 3 shows element 3, 7, 11 or 15 for handguards 0 to 3.
			if (val == 3 && touchable == true)
			{
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled == true)//D Top
				{
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[15].GetComponent<Renderer>().enabled = false;
				}
				
				if (main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)//D Left
				{
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[15].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = true;
				}
				
				if (main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)//D Bottom
				{
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = true;
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[15].GetComponent<Renderer>().enabled = false;
				}
				
				if (main.handguardmaterial[3].GetComponent<Renderer>().enabled == true)//D Right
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
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[15].GetComponent<Renderer>().enabled = true;
				}
			}
		}
		
		// Side rail choices map to positions within the visible handguard's five-element block:
		// val 3 to position 0, val 1 to 1, val 2 to 2, and val 0 to the pair at 3 and 4. Blocks
		// start at 0 for handguards 0 and 2, at 5 for handguard 1 and at 10 for handguard 3. Every
		// branch writes all 15 elements.
		if (piece == siderail)
		{
			// For example, val 3 with handguard element 1 visible shows element 5 + 0 = 5.
			if (val == 3 && touchable == true)
			{
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled == true)//D Top
				{
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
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
				
				if (main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)//D Left
				{
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
				}
				
				// Handguard 2 uses element 0, the same as handguard 0, because the two share the
				// first block.
				if (main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)//D Bottom
				{
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
				}
				
				// Handguard 3 shows element 10 + 0 = 10. The sound call in the middle of the block
				// does not affect the result.
				if (main.handguardmaterial[3].GetComponent<Renderer>().enabled == true)//D Right
				{
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
				}
			}
			
			// val 1 is position 1, so it shows element 1, 6, 1 or 11 for handguards 0 to 3.
			if (val == 1 && touchable == true)
			{
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled == true)//B Top
				{
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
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
				
				if (main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)//B Left
				{
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
				}
				
				if (main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)//B Bottom
				{
					// Element 1 is set visible here and again a few statements later. Both writes
					// set the same value, so the result is element 1 alone.
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
				}
				
				if (main.handguardmaterial[3].GetComponent<Renderer>().enabled == true)//B Right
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
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
				}
			}
			
			// val 2 is position 2, so it shows element 2, 7, 2 or 12 for handguards 0 to 3.
			if (val == 2 && touchable == true)
			{
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled == true)//C Top
				{
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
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
				
				if (main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)//C Left
				{
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = true;
				}
				
				if (main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)//C Bottom
				{
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
				}
				
				if (main.handguardmaterial[3].GetComponent<Renderer>().enabled == true)//C Right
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
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
				}
			}
			
			// val 0 uses the two-element position: 3 and 4, 8 and 9, 3 and 4, or 13 and 14 for
			// handguards 0 to 3. gunsave records two 1s for it.
			if (val == 0 && touchable == true)
			{
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled == true)//A Top
				{
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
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
				
				if (main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)//A Left
				{
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
				}
				
				if (main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)//A Bottom
				{
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
				}
				
				if (main.handguardmaterial[3].GetComponent<Renderer>().enabled == true)//A Right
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
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = true;
				}
			}
		}
	}
	
	/// <summary>
	/// Applies texture index i to every element of the part selected in piece, visible or not, so a
	/// later variant change keeps the chosen finish. It then stores i in that part's save index for
	/// gunsave. Each element draws from a fixed texture array, which is not always the part's own,
	/// so i must be a valid index into every array its branch uses. Only the first matching branch
	/// runs, and it plays the camo clip.
	/// </summary>
	public override void guntexture(int i)
	{
		// The body has three elements and uses only body textures. No other override in this class
		// shows or hides body elements.
		if (piece == body)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// Renderer.material gives each renderer its own material instance. Setting mainTexture
			// here therefore changes only this renderer, not other objects that share the same
			// material asset.
			main.bodymaterial[0].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];  
			main.bodymaterial[1].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			main.bodymaterial[2].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			// gunsave writes bodysave under the bodymaterial key.
			main.bodysave = i;
			
		}
		
		else if (piece == buttstock)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// Buttstock element 0 takes bodytextures, while elements 1 to 4 take
			// buttstocktextures, so i must be valid in both arrays.
			main.buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];  
			main.buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = main.buttstocktextures[i];
			main.buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = main.buttstocktextures[i];
			main.buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = main.buttstocktextures[i];
			main.buttstockmaterial[4].GetComponent<Renderer>().material.mainTexture = main.buttstocktextures[i];
			main.buttstocksave = i;
		}
		else if (piece == sights)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// Sights elements 0, 1, 2 and 5 use sightstextures, elements 3 and 4 use bodytextures,
			// and element 6 uses thermaltextures. i must exist in all three arrays.
			main.sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
			main.sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
			main.sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
			main.sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			main.sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			main.sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
			main.sightsmaterial[6].GetComponent<Renderer>().material.mainTexture = main.thermaltextures[i];
			main.sightssave = i;
			
		}
		
		else if (piece == magazine)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// All four magazine elements come from magazinetextures, so i must only be valid
			// there.
			main.magazinematerial[0].GetComponent<Renderer>().material.mainTexture = main.magazinetextures[i];
			main.magazinematerial[1].GetComponent<Renderer>().material.mainTexture = main.magazinetextures[i];
			main.magazinematerial[2].GetComponent<Renderer>().material.mainTexture = main.magazinetextures[i];
			main.magazinematerial[3].GetComponent<Renderer>().material.mainTexture = main.magazinetextures[i];
			main.magazinesave = i;
		}
		
		else if (piece == bottomrail)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			main.bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			// Element 5 is painted from siderailtextures and element 14 below from griptextures.
			// The other 13 bottom rail elements use bottomrailtextures.
			main.bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = main.griptextures[i];
			main.bottomrailsave = i;
		}
		
		else if (piece == handguard)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// Handguard element 0 follows the body textures; elements 1 to 3 use
			// handguardtextures.
			main.handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			main.handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = main.handguardtextures[i];
			main.handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = main.handguardtextures[i];
			main.handguardmaterial[3].GetComponent<Renderer>().material.mainTexture = main.handguardtextures[i];
			main.handguardsave = i;
		}
		
		else if (piece == siderail)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// All 15 side rail elements, across every handguard block, get the same texture. A
			// rail moved between blocks by a handguard change therefore keeps its look.
			main.siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[6].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[7].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[8].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[9].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[10].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[11].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[12].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[13].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[14].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailsave = i;
		}
		
		else if (piece == toprail)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// All 16 top rail elements share the chosen texture, for the same reason as the side
			// rails: the handguard carry-over moves rails between blocks.
			main.toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[3].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[4].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[5].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[6].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[7].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[8].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[9].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[10].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[11].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[12].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[13].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[14].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[15].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailsave = i;
		}
		
		else if (piece == barrel)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// Barrel elements 0 and 1 use bodytextures, and elements 2 and 3 use barreltextures.
			main.barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			main.barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			main.barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = main.barreltextures[i];
			main.barrelmaterial[3].GetComponent<Renderer>().material.mainTexture = main.barreltextures[i];
			// gunsave writes barrelsave under the barrelmaterial key.
			main.barrelsave = i;
		}
	}
}
