/*
 * Runs a weapon customization screen. It animates the weapon's parts apart and back together,
 * switches which variant of each part is drawn, applies camouflage textures and stores the build.
 * Each part is an array of renderers held by main, and a variant is shown by enabling the
 * renderers that make it up and disabling the rest of that array. The inherited piece field
 * chooses which array a call acts on. changingpart reads which handguard renderer is shown, so the
 * rails, barrel and lower parts switch to the copies made for that handguard. guntexture records
 * each chosen texture index in main's *save fields, and gunsave writes those indexes and every
 * renderer's enabled state to PlayerPrefs before calling register.ins.loadlevel(2).
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Overrides the part hooks of buildmain. Apart from the part transforms, all state it reads or
/// writes lives in inherited fields or in main. Renderer arrays are indexed by fixed positions
/// throughout, so every index used here must exist in the arrays set up for this weapon, or the
/// access throws before the rest of the call runs.
/// </summary>
public class scarcontrol : buildmain
{
	/// <summary>
	/// Coroutine that moves the parts apart. It must be started with StartCoroutine; a direct call
	/// only creates the iterator and nothing moves. The panel and the main wheel are tweened by
	/// DOTween on their own 0.5 second clock. This coroutine steps the nine part transforms once
	/// per physics step until the magazine passes its threshold. No other part is checked, so the
	/// others stop wherever they are when that loop ends.
	/// </summary>
	public override IEnumerator seperate()
	{
		// seperateprocess stays true while either coroutine is still stepping parts. A request in
		// either direction during an animation is therefore dropped, instead of starting a second
		// loop that would fight over the same transforms.
		if (seperateprocess)
		{
			yield break;
		}
		// Already apart, so a repeat call does nothing and the tweens and sound do not replay.
		if (seperated)
		{
			yield break;
		}
		// Both flags are set before the first yield, so a call on any later frame sees them at
		// once. seperated flips at the start, not the end, but unseperate still cannot begin
		// because it tests seperateprocess first.
		seperated = true;
		seperateprocess = true;
		// DOAnchorPos slides the panel's anchored position to x = 700 over 0.5 seconds, and
		// DOLocalMoveY lowers the wheel to local y = -30. unseperate tweens both back to 0. The
		// coroutine does not wait for these tweens, so they run alongside the part motion.
		panelseperator.DOAnchorPos(new Vector2(700f, 0f), 0.5f);
		mainwheel.transform.DOLocalMoveY(-30f, 0.5f);
		// The wheel area stays disabled while the parts are apart and is turned back on at the
		// start of unseperate.
		wheelarea.enabled = false;
		// The opening sound plays once, at the start of the motion. PlayOneShot does not stop
		// clips already playing on the source. The source must be on this same object, or
		// GetComponent returns null and the call throws.
		GetComponent<AudioSource>().PlayOneShot(pinchout);
		// Only the magazine's local y ends the loop. It is pulled toward -0.41, a little past the
		// -0.4 threshold, and the remaining gap shrinks to 80% each step, so the test passes after
		// a finite number of steps. From y = 0 the gap is 0.41, and 0.41 × 0.8^n ≤ 0.01 first
		// holds at n = 17, about 0.34 seconds at Unity's default 0.02 second fixed step. A target
		// of -0.4 or higher would not reliably end the loop. If the magazine already sits at or
		// below -0.4, the loop is skipped, but the flags and tweens still apply.
		while (magazinesep.transform.localPosition.y > -0.4f)
		{
			// Mathf.LerpAngle wraps differences around 360 and clamps t to 0..1. For coordinates
			// this close together it gives the same result as Mathf.Lerp, so each call moves the
			// value by fraction t of its remaining distance. Only y changes here. x and z are
			// copied back unchanged because localPosition is a struct and has to be reassigned
			// whole.
			magazinesep.transform.localPosition = new Vector3(magazinesep.transform.localPosition.x, Mathf.LerpAngle(magazinesep.transform.localPosition.y, -0.41f, 0.2f), magazinesep.transform.localPosition.z);
			// The bottom rail moves on two axes at once, down to y = -0.41 and along z to 0.51.
			// Both use the magazine's rate of 0.2, so this part arrives together with the exit
			// test.
			bottomrailsep.transform.localPosition = new Vector3(bottomrailsep.transform.localPosition.x, Mathf.LerpAngle(bottomrailsep.transform.localPosition.y, -0.41f, 0.2f), Mathf.LerpAngle(bottomrailsep.transform.localPosition.z, 0.51f, 0.2f));
			// The handguard uses t = 0.1, half the magazine's rate, so it does not finish. After
			// the 17 steps traced above it has covered 1 - 0.9^17 ≈ 83% of its way to z = 0.21,
			// which leaves it near 0.175.
			handguardsep.transform.localPosition = new Vector3(handguardsep.transform.localPosition.x, handguardsep.transform.localPosition.y, Mathf.LerpAngle(handguardsep.transform.localPosition.z, 0.21f, 0.1f));
			// The left and right side rails head toward x = 0.2785 and x = -0.3415, which have
			// opposite signs, and both rise toward y = 0.155. At t = 0.15 they cover 1 - 0.85^17 ≈
			// 94% of the way before the magazine ends the loop.
			sideraillsep.transform.localPosition = new Vector3(Mathf.LerpAngle(sideraillsep.transform.localPosition.x, 0.2785f, 0.15f), Mathf.LerpAngle(sideraillsep.transform.localPosition.y, 0.155f, 0.15f), sideraillsep.transform.localPosition.z);
			siderailrsep.transform.localPosition = new Vector3(Mathf.LerpAngle(siderailrsep.transform.localPosition.x, -0.3415f, 0.15f), Mathf.LerpAngle(siderailrsep.transform.localPosition.y, 0.155f, 0.15f), siderailrsep.transform.localPosition.z);
			// The top rail rises toward y = 0.675 at the magazine's rate of 0.2, so like the
			// bottom rail it ends within about 2% of its target.
			toprailsep.transform.localPosition = new Vector3(toprailsep.transform.localPosition.x, Mathf.LerpAngle(toprailsep.transform.localPosition.y, 0.675f, 0.2f), toprailsep.transform.localPosition.z);
			// The barrel slides along z toward 0.82 at rate 0.2.
			barrelsep.transform.localPosition = new Vector3(barrelsep.transform.localPosition.x, barrelsep.transform.localPosition.y, Mathf.LerpAngle(barrelsep.transform.localPosition.z, 0.82f, 0.2f));
			// The buttstock moves the other way along z, toward -0.21, at the slower rate 0.1, and
			// ends about 83% of the way there.
			buttstocksep.transform.localPosition = new Vector3(buttstocksep.transform.localPosition.x, buttstocksep.transform.localPosition.y, Mathf.LerpAngle(buttstocksep.transform.localPosition.z, -0.21f, 0.1f));
			// The sights rise toward y = 0.21 at rate 0.1. Like the handguard and buttstock, they
			// stop short of that target.
			sightssep.transform.localPosition = new Vector3(sightssep.transform.localPosition.x, Mathf.LerpAngle(sightssep.transform.localPosition.y, 0.21f, 0.1f), sightssep.transform.localPosition.z);
			// WaitForFixedUpdate resumes the coroutine after the next physics step. The motion
			// therefore follows the fixed timestep, not the frame rate, and each step applies the
			// same fractions whatever the frame time.
			yield return new WaitForFixedUpdate();
		}
		// Released only after the loop, so both coroutines stay locked out until the magazine
		// reaches -0.4. No snap follows here, and the parts stay at their partial lerp positions.
		seperateprocess = false;
	}

	/// <summary>
	/// Coroutine that undoes seperate. It tweens the panel and wheel back, turns the wheel area on,
	/// steps each part toward a point near its rest coordinate, then sets every animated axis to
	/// exactly 0. Like seperate, it must be started with StartCoroutine, and it does nothing while
	/// another animation is running.
	/// </summary>
	public override IEnumerator unseperate()
	{
		// Same lock as in seperate: dropped while either direction is still animating.
		if (seperateprocess)
		{
			yield break;
		}
		// Nothing to put back if the parts are not apart.
		if (!seperated)
		{
			yield break;
		}
		// seperated is cleared before the loop, so the state reads as assembled while the parts
		// are still moving. seperateprocess keeps seperate from starting until the final snap has
		// run.
		seperated = false;
		seperateprocess = true;
		// Returns the panel to anchored (0, 0) and the wheel to local y = 0 over 0.5 seconds,
		// undoing the offsets applied in seperate.
		panelseperator.DOAnchorPos(new Vector2(0f, 0f), 0.5f);
		mainwheel.transform.DOLocalMoveY(0f, 0.5f);
		// The wheel area is re-enabled at once, before the parts finish moving.
		wheelarea.enabled = true;
		// The magazine's y again decides the exit, now waiting for it to reach 0. Starting from
		// about -0.4008, where seperate leaves it, the gap to the 0.01 target is about 0.411, and
		// 0.411 × 0.8^n ≤ 0.01 first holds at n = 17. If the magazine is already at 0 or above,
		// the loop is skipped and only the snap below runs.
		while (magazinesep.transform.localPosition.y < 0f)
		{
			// Targets are 0.01 or -0.01, not 0, and only the magazine's test decides when the loop
			// ends. For the magazine the offset matters, because 0.01 lies past the exit threshold
			// of 0 and so lets the loop end. Whatever offset each other part is left with, the
			// snap after the loop sets its animated coordinates to exactly 0.
			magazinesep.transform.localPosition = new Vector3(magazinesep.transform.localPosition.x, Mathf.LerpAngle(magazinesep.transform.localPosition.y, 0.01f, 0.2f), magazinesep.transform.localPosition.z);
			bottomrailsep.transform.localPosition = new Vector3(bottomrailsep.transform.localPosition.x, Mathf.LerpAngle(bottomrailsep.transform.localPosition.y, 0.01f, 0.2f), Mathf.LerpAngle(bottomrailsep.transform.localPosition.z, 0.01f, 0.2f));
			// Handguard, buttstock and sights again use t = 0.1 and end the loop short of their
			// targets. Worked for the handguard: from about 0.175 toward -0.01, the gap of 0.185
			// shrinks to 0.185 × 0.9^17 ≈ 0.031, leaving it near 0.021 before the snap.
			handguardsep.transform.localPosition = new Vector3(handguardsep.transform.localPosition.x, handguardsep.transform.localPosition.y, Mathf.LerpAngle(handguardsep.transform.localPosition.z, -0.01f, 0.1f));
			// Both side rails are pulled toward 0.01 on x and y, whichever sign of x they moved
			// out to. The snap afterwards zeroes both axes of each.
			sideraillsep.transform.localPosition = new Vector3(Mathf.LerpAngle(sideraillsep.transform.localPosition.x, 0.01f, 0.15f), Mathf.LerpAngle(sideraillsep.transform.localPosition.y, 0.01f, 0.15f), sideraillsep.transform.localPosition.z);
			siderailrsep.transform.localPosition = new Vector3(Mathf.LerpAngle(siderailrsep.transform.localPosition.x, 0.01f, 0.15f), Mathf.LerpAngle(siderailrsep.transform.localPosition.y, 0.01f, 0.15f), siderailrsep.transform.localPosition.z);
			// The top rail descends toward 0.01 on y at rate 0.2 and, like the bottom rail, ends
			// close enough that the snap moves it only slightly.
			toprailsep.transform.localPosition = new Vector3(toprailsep.transform.localPosition.x, Mathf.LerpAngle(toprailsep.transform.localPosition.y, 0.01f, 0.2f), toprailsep.transform.localPosition.z);
			// The barrel returns along z toward -0.01 at the magazine's rate.
			barrelsep.transform.localPosition = new Vector3(barrelsep.transform.localPosition.x, barrelsep.transform.localPosition.y, Mathf.LerpAngle(barrelsep.transform.localPosition.z, -0.01f, 0.2f));
			// The buttstock returns along z toward 0.01 at rate 0.1, the opposite sign from the
			// barrel because it moved the other way.
			buttstocksep.transform.localPosition = new Vector3(buttstocksep.transform.localPosition.x, buttstocksep.transform.localPosition.y, Mathf.LerpAngle(buttstocksep.transform.localPosition.z, 0.01f, 0.1f));
			sightssep.transform.localPosition = new Vector3(sightssep.transform.localPosition.x, Mathf.LerpAngle(sightssep.transform.localPosition.y, -0.01f, 0.1f), sightssep.transform.localPosition.z);
			// One physics step per iteration, as in seperate, so both directions take the same
			// kind of time.
			yield return new WaitForFixedUpdate();
		}
		// Played after the loop, so the closing sound is heard when the parts are snapped home,
		// not when they start moving back.
		GetComponent<AudioSource>().PlayOneShot(pinchin);
		// The snap sets every coordinate either loop animated to exactly 0. This removes the 0.01
		// offsets and whatever distance the slower parts had left. Without it, each cycle would
		// start from slightly different positions. Coordinates the loops never touch, such as the
		// magazine's x and z, are kept.
		magazinesep.transform.localPosition = new Vector3(magazinesep.transform.localPosition.x, 0f, magazinesep.transform.localPosition.z);
		// The bottom rail is zeroed on both y and z, the two axes it moved on.
		bottomrailsep.transform.localPosition = new Vector3(bottomrailsep.transform.localPosition.x, 0f, 0f);
		handguardsep.transform.localPosition = new Vector3(handguardsep.transform.localPosition.x, handguardsep.transform.localPosition.y, 0f);
		// Each side rail is zeroed in two writes: x in this pair, y in the next. Both axes end at
		// 0.
		sideraillsep.transform.localPosition = new Vector3(0f, sideraillsep.transform.localPosition.y, sideraillsep.transform.localPosition.z);
		siderailrsep.transform.localPosition = new Vector3(0f, siderailrsep.transform.localPosition.y, siderailrsep.transform.localPosition.z);
		sideraillsep.transform.localPosition = new Vector3(sideraillsep.transform.localPosition.x, 0f, sideraillsep.transform.localPosition.z);
		siderailrsep.transform.localPosition = new Vector3(siderailrsep.transform.localPosition.x, 0f, siderailrsep.transform.localPosition.z);
		// Top rail y, barrel z, buttstock z and sights y follow, each zeroed only on the axis it
		// was animated along.
		toprailsep.transform.localPosition = new Vector3(toprailsep.transform.localPosition.x, 0f, toprailsep.transform.localPosition.z);
		barrelsep.transform.localPosition = new Vector3(barrelsep.transform.localPosition.x, barrelsep.transform.localPosition.y, 0f);
		buttstocksep.transform.localPosition = new Vector3(buttstocksep.transform.localPosition.x, buttstocksep.transform.localPosition.y, 0f);
		sightssep.transform.localPosition = new Vector3(sightssep.transform.localPosition.x, 0f, sightssep.transform.localPosition.z);
		// The lock is released only after the snap, so seperate cannot start from unsnapped
		// positions.
		seperateprocess = false;
	}

	/// <summary>
	/// Extra UI work for the selected piece. Only the barrel has any: it picks between two pairs of
	/// removal images by whether handguard renderer 1 is shown. changingpart uses the same
	/// condition to choose barrel entries 5 and 6.
	/// </summary>
	public override void extras()
	{
		// For any other piece this method does nothing.
		if (piece == barrel)
		{
			// With handguard 1 shown, the images named barrelremove3 and barrelremove4 are enabled
			// and 1 and 2 are hidden; otherwise the reverse. Either way, exactly one pair ends
			// enabled.
			if (main.handguardmaterial[1].GetComponent<Renderer>().enabled)
			{
				// GameObject.Find searches the scene by name on every call and only returns active
				// objects. Each named object must therefore exist and be active here, or
				// GetComponent is called on null and throws.
				GameObject.Find("barrelremove3").GetComponent<Image>().enabled = true;
				GameObject.Find("barrelremove4").GetComponent<Image>().enabled = true;
				GameObject.Find("barrelremove1").GetComponent<Image>().enabled = false;
				GameObject.Find("barrelremove2").GetComponent<Image>().enabled = false;
			}
			else
			{
				GameObject.Find("barrelremove3").GetComponent<Image>().enabled = false;
				GameObject.Find("barrelremove4").GetComponent<Image>().enabled = false;
				GameObject.Find("barrelremove1").GetComponent<Image>().enabled = true;
				GameObject.Find("barrelremove2").GetComponent<Image>().enabled = true;
			}
		}
	}

	/// <summary>
	/// Saves the current build to PlayerPrefs, then calls register.ins.loadlevel(2). Texture
	/// indexes come from the main.*save fields that guntexture fills. Each part's renderer states
	/// are written as a string of '1' and '0' characters, one per array entry in index order, built
	/// up in main's saving* fields.
	/// </summary>
	public override void gunsave()
	{
		// Cleared first because the loop only appends. Text left from an earlier save would
		// otherwise come first and shift every position.
		main.savingbuttstock = string.Empty;
		main.savinghandguard = string.Empty;
		main.savingmagazine = string.Empty;
		main.savingbottomrail = string.Empty;
		main.savingsights = string.Empty;
		main.savingsiderail = string.Empty;
		main.savingtoprail = string.Empty;
		main.savingbarrel = string.Empty;
		// One pass per array index. 22 is above the highest index this class uses, bottom rail
		// entry 20, so every part array of up to 22 entries is written in full. Entries past index
		// 21 would be left out.
		for (int i = 0; i < 22; i++)
		{
			// These integer keys do not depend on i. They are written with the same values on each
			// of the first five passes and keep those values. Each holds the texture index last
			// set through guntexture for that group, or main's existing value if guntexture was
			// never called for it.
			if (i < 5)
			{
				PlayerPrefs.SetInt("bodymaterial", main.bodysave);
				PlayerPrefs.SetInt("buttstockmaterial", main.buttstocksave);
				PlayerPrefs.SetInt("handguardmaterial", main.handguardsave);
				PlayerPrefs.SetInt("magazinematerial", main.magazinesave);
				PlayerPrefs.SetInt("bottomrailmaterial", main.bottomrailsave);
				PlayerPrefs.SetInt("sightsmaterial", main.sightssave);
				PlayerPrefs.SetInt("siderailmaterial", main.siderailsave);
				PlayerPrefs.SetInt("toprailmaterial", main.toprailsave);
				PlayerPrefs.SetInt("barrelmaterial", main.barrelsave);
				// style and colornumber are inherited fields; nothing in this class changes them.
				PlayerPrefs.SetInt("style", style);
				PlayerPrefs.SetInt("color", colornumber);
			}
			// Each part adds a digit only while i is inside its own array, so the strings can
			// differ in length. The position of each digit is the renderer index. A six-entry
			// buttstock array with entry 2 shown therefore gives "001000", and reordering an array
			// would change what a saved string means.
			if (i < main.buttstockmaterial.Length)
			{
				// Used as a bool, the entry gives Unity's null test, and && skips GetComponent when
				// it fails. A missing or destroyed entry therefore writes 0 instead of throwing.
				if (main.buttstockmaterial[i] && main.buttstockmaterial[i].GetComponent<Renderer>().enabled)
				{
					// main.savenumber is a shared scratch field, overwritten before every append.
					// After the loop it holds the digit written last.
					main.savenumber = 1;
					// string.Concat appends the text form of savenumber, a single '1' or '0'
					// character. The string.Empty + in front leaves the string unchanged.
					main.savingbuttstock = string.Concat(string.Empty + main.savingbuttstock, main.savenumber);
				}
				else
				{
					main.savenumber = 0;
					main.savingbuttstock = string.Concat(string.Empty + main.savingbuttstock, main.savenumber);
				}
			}
			// The handguard follows the same rule. With handguard option 0 from changingpart,
			// entries 0 and 4 are shown, so a nine-entry array is written as "100010000".
			if (i < main.handguardmaterial.Length)
			{
				if (main.handguardmaterial[i] && main.handguardmaterial[i].GetComponent<Renderer>().enabled)
				{
					main.savenumber = 1;
					main.savinghandguard = string.Concat(string.Empty + main.savinghandguard, main.savenumber);
				}
				else
				{
					main.savenumber = 0;
					main.savinghandguard = string.Concat(string.Empty + main.savinghandguard, main.savenumber);
				}
			}
			// Magazine options each show one of entries 0 to 4. After a change there, those five
			// positions hold at most one '1', and after removingpart they are all '0'.
			if (i < main.magazinematerial.Length)
			{
				if (main.magazinematerial[i] && main.magazinematerial[i].GetComponent<Renderer>().enabled)
				{
					main.savenumber = 1;
					main.savingmagazine = string.Concat(string.Empty + main.savingmagazine, main.savenumber);
				}
				else
				{
					main.savenumber = 0;
					main.savingmagazine = string.Concat(string.Empty + main.savingmagazine, main.savenumber);
				}
			}
			// Bottom rail options can show several entries at once. Option 3 shows entries 2, 3
			// and 4, so a 21-entry array is written as "00111" followed by sixteen '0' characters.
			if (i < main.bottomrailmaterial.Length)
			{
				if (main.bottomrailmaterial[i] && main.bottomrailmaterial[i].GetComponent<Renderer>().enabled)
				{
					main.savenumber = 1;
					main.savingbottomrail = string.Concat(string.Empty + main.savingbottomrail, main.savenumber);
				}
				else
				{
					main.savenumber = 0;
					main.savingbottomrail = string.Concat(string.Empty + main.savingbottomrail, main.savenumber);
				}
			}
			// Sights entry 4 is never switched in this class, so its digit records whatever state
			// the scene gave it.
			if (i < main.sightsmaterial.Length)
			{
				if (main.sightsmaterial[i] && main.sightsmaterial[i].GetComponent<Renderer>().enabled)
				{
					main.savenumber = 1;
					main.savingsights = string.Concat(string.Empty + main.savingsights, main.savenumber);
				}
				else
				{
					main.savenumber = 0;
					main.savingsights = string.Concat(string.Empty + main.savingsights, main.savenumber);
				}
			}
			// Side rail pair options show two entries together, such as 8 and 9, so two adjacent
			// '1' digits can appear.
			if (i < main.siderailmaterial.Length)
			{
				if (main.siderailmaterial[i] && main.siderailmaterial[i].GetComponent<Renderer>().enabled)
				{
					main.savenumber = 1;
					main.savingsiderail = string.Concat(string.Empty + main.savingsiderail, main.savenumber);
				}
				else
				{
					main.savenumber = 0;
					main.savingsiderail = string.Concat(string.Empty + main.savingsiderail, main.savenumber);
				}
			}
			// Top rail entries 9 to 15 are only ever hidden, by removingpart. Once that has run,
			// their digits stay '0'.
			if (i < main.toprailmaterial.Length)
			{
				if (main.toprailmaterial[i] && main.toprailmaterial[i].GetComponent<Renderer>().enabled)
				{
					main.savenumber = 1;
					main.savingtoprail = string.Concat(string.Empty + main.savingtoprail, main.savenumber);
				}
				else
				{
					main.savenumber = 0;
					main.savingtoprail = string.Concat(string.Empty + main.savingtoprail, main.savenumber);
				}
			}
			// The barrel is last in the loop body, so continue here simply ends the pass. The
			// result matches the if/else used for the other parts.
			if (i >= main.barrelmaterial.Length)
			{
				continue;
			}
			if (main.barrelmaterial[i] && main.barrelmaterial[i].GetComponent<Renderer>().enabled)
			{
				main.savenumber = 1;
				main.savingbarrel = string.Concat(string.Empty + main.savingbarrel, main.savenumber);
				continue;
			}
			main.savenumber = 0;
			main.savingbarrel = string.Concat(string.Empty + main.savingbarrel, main.savenumber);
		}
		// Each string is stored under its own key only after the loop ends, so a partly built
		// string is never written.
		PlayerPrefs.SetString("buttstockmaterialon", main.savingbuttstock);
		PlayerPrefs.SetString("handguardmaterialon", main.savinghandguard);
		PlayerPrefs.SetString("magazinematerialon", main.savingmagazine);
		PlayerPrefs.SetString("bottomrailmaterialon", main.savingbottomrail);
		PlayerPrefs.SetString("sightsmaterialon", main.savingsights);
		PlayerPrefs.SetString("siderailmaterialon", main.savingsiderail);
		PlayerPrefs.SetString("toprailmaterialon", main.savingtoprail);
		PlayerPrefs.SetString("barrelmaterialon", main.savingbarrel);
		// gunnumber is stored from main.gunname, which this class never sets.
		PlayerPrefs.SetString("gunnumber", main.gunname);
		// Called last, after every PlayerPrefs write, so all saved values are set before loadlevel
		// runs.
		register.ins.loadlevel(2);
	}

	/// <summary>
	/// Hides the selected piece's whole renderer group, so no variant of it is drawn and gunsave
	/// later writes only '0' digits for it. The removal sound plays for every piece. Only
	/// buttstock, magazine, top rail, bottom rail and side rail have a branch, so for body, sights,
	/// handguard or barrel nothing is hidden.
	/// </summary>
	public override void removingpart()
	{
		GetComponent<AudioSource>().PlayOneShot(remove);
		// Buttstock hides renderers 0 to 5, magazine 0 to 4.
		if (piece == buttstock)
		{
			main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
			main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
			main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
			main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
			main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
			main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
		}
		else if (piece == magazine)
		{
			// Magazine entries 0 to 4 cover both option blocks in changingpart, so no magazine
			// variant is left visible.
			main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
			main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
			main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
			main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
			main.magazinematerial[4].GetComponent<Renderer>().enabled = false;
		}
		else if (piece == toprail)
		{
			// The top rail branch hides entries 0 to 15, more than the 0 to 8 that changingpart
			// and guntexture switch. Every copy is cleared whichever handguard was in use.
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
			// All 21 bottom rail entries, 0 to 20, are hidden. This includes the handguard copies
			// 14, 15 and 16 and entry 20, which guntexture textures from griptextures.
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
			main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
		}
		else if (piece == siderail)
		{
			// All 20 side rail entries are hidden, covering the four groups of five used for the
			// different handguards.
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
			main.siderailmaterial[15].GetComponent<Renderer>().enabled = false;
			main.siderailmaterial[16].GetComponent<Renderer>().enabled = false;
			main.siderailmaterial[17].GetComponent<Renderer>().enabled = false;
			main.siderailmaterial[18].GetComponent<Renderer>().enabled = false;
			main.siderailmaterial[19].GetComponent<Renderer>().enabled = false;
		}
	}

	/// <summary>
	/// Shows variant val of the selected piece by enabling its renderers and disabling the rest of
	/// that piece's array. Buttstock, bottom rail, sights, barrel, top rail, side rail and magazine
	/// option 4 act only while touchable is true; handguard options and magazine options 0 to 3
	/// ignore it. A val with no matching branch changes nothing except hiding the crosshair.
	/// Several branches read which handguard is shown to choose the copy fitted to it, and choosing
	/// a handguard moves those parts onto its copies.
	/// </summary>
	public override void changingpart(int val)
	{
		// Every call hides the crosshair first. Only sights options 1, 2 and 3 turn it back on, so
		// a change to any other piece, or a sights call while touchable is false, leaves it
		// hidden.
		crosshairobj.SetActive(false);
		// Buttstock options 0 to 5 map directly to entries 0 to 5, one shown at a time, with the
		// equip3 sound. The buttstock has no handguard copies.
		if (piece == buttstock)
		{
			// touchable is tested inside every condition, so while it is false no branch runs and
			// no sound plays.
			if (val == 0 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = true;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
			}
			if (val == 1 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = true;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
			}
			if (val == 2 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = true;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
			}
			if (val == 3 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = true;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
			}
			if (val == 4 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = true;
				main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
			}
			if (val == 5 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[5].GetComponent<Renderer>().enabled = true;
			}
		}
		// Bottom rail options use the equip2 sound. Some options are made of several entries shown
		// together: 3 uses 2 to 4, 4 uses 6 to 9, 5 uses 10 to 13 and 6 uses 17 to 19. Options 0
		// and 2 have copies for particular handguards.
		if (piece == bottomrail)
		{
			// Option 0 hides every entry except 5 and 15, then shows exactly one of those two.
			if (val == 0 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
				// Entry 15 is the copy used with handguard 1, and entry 5 the copy for every other
				// handguard. The handguard branches in this method swap 5 and 15 the same way when
				// the handguard changes.
				if (main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
				}
				else
				{
					main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
				}
			}
			// Option 1 shows entry 1 alone, and all 21 entries are written.
			if (val == 1 && touchable)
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
				main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
			}
			// Option 2 first shows entry 0 and hides the rest except 14 and 16, then picks among
			// 0, 14 and 16 by handguard.
			if (val == 2 && touchable)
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
				main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
				// Entry 0 serves handguards 0 and 3, entry 14 handguard 1 and entry 16 handguard
				// 2. If none of handguard entries 0 to 3 is shown, as after handguard option 4, no
				// branch here runs: entry 0 stays shown from the first step, and 14 and 16 keep
				// their earlier state.
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[3].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
				}
				else if (main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
				}
				else if (main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 3 shows entries 2, 3 and 4 together as one part and hides the other 18.
			if (val == 3 && touchable)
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
				main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
			}
			// Option 4 shows the four entries 6 to 9 together.
			if (val == 4 && touchable)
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
				main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
			}
			// Option 5 shows entries 10 to 13 together.
			if (val == 5 && touchable)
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
				main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
			}
			// Option 6 shows entries 17 to 19. In guntexture these three, like 5 and 15, take
			// scar3atextures.
			if (val == 6 && touchable)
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
				main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
			}
			// Option 7 shows only entry 20. The handguard branches also move this entry's local
			// position for each handguard.
			if (val == 7 && touchable)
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
				main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = true;
			}
		}
		// Sights options map to entries out of order: option 0 shows entry 3, 1 shows 5, 2 shows
		// 1, 3 shows 2, 4 shows 0 and 5 shows 6. Entry 4 is never touched. Options 1, 2 and 3 turn
		// the crosshair back on; 0, 4 and 5 leave it off.
		if (piece == sights)
		{
			if (val == 2 && touchable)
			{
				crosshairobj.SetActive(true);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
			}
			if (val == 1 && touchable)
			{
				crosshairobj.SetActive(true);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = true;
			}
			// Option 0 shows entry 3, which guntexture textures from bodytextures rather than
			// sightstextures.
			if (val == 0 && touchable)
			{
				crosshairobj.SetActive(false);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = true;
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
			}
			if (val == 3 && touchable)
			{
				crosshairobj.SetActive(true);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = true;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
			}
			// Option 5 shows entry 6, the only sights entry textured from thermaltextures.
			if (val == 5 && touchable)
			{
				crosshairobj.SetActive(false);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = true;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
			}
			if (val == 4 && touchable)
			{
				crosshairobj.SetActive(false);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = true;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
			}
		}
		// Magazine option 4 is handled here, gated by touchable, and shows entry 3. Options 0 to 3
		// are handled in a later block without that test. Together they show one entry per option:
		// option 0 shows entry 4, 1 shows 0, 2 shows 1, 3 shows 2 and 4 shows 3.
		if (piece == magazine && val == 4 && touchable)
		{
			GetComponent<AudioSource>().PlayOneShot(equip2);
			main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
			main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
			main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
			main.magazinematerial[3].GetComponent<Renderer>().enabled = true;
			main.magazinematerial[4].GetComponent<Renderer>().enabled = false;
		}
		// Handguard options do not test touchable. Each shows two entries: 0 with 4, 1 with 5, 2
		// with 6, 3 with 7, or 4 with 8. It then moves the bottom rail, barrel, top rail and side
		// rail to the copies made for the new handguard, keeping the same option within each part.
		// Example: under handguard 1 with top rail entry 4 and side rail pair 8 and 9, choosing
		// handguard 2 moves the top rail to 7, the side rail to 18 and 19, bottom rail 14 to 16,
		// and barrel 5 back to 4.
		if (piece == handguard)
		{
			// Option 0 uses the base copies: bottom rail 0 and 5, barrel 3 and 4, top rail 0 to 2
			// and side rail group 0 to 4.
			if (val == 0)
			{
				GetComponent<AudioSource>().PlayOneShot(equip5);
				main.handguardmaterial[0].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[4].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[5].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[6].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[7].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[8].GetComponent<Renderer>().enabled = false;
				// A bottom rail showing a handguard copy, 14 or 16, goes back to entry 0. If the
				// rail already shows 0 or another option, nothing changes.
				if (main.bottomrailmaterial[14].GetComponent<Renderer>().enabled || main.bottomrailmaterial[16].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
				}
				// Entry 15, the handguard 1 copy of option 0, goes back to entry 5.
				if (main.bottomrailmaterial[15].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
				}
				// Entry 20 is moved rather than swapped. Handguards 0 and 4 put it at (0, -0.09,
				// 0.58), 1 and 2 at (0, -0.075, 0.56), and 3 at (0, -0.09, 0.62). It moves even
				// while hidden, so it is already in place if option 7 is chosen later.
				main.bottomrailmaterial[20].transform.localPosition = new Vector3(0f, -0.09f, 0.58f);
				// Barrel entries 5 and 6 are the handguard 1 copies of 4 and 3, so leaving
				// handguard 1 turns them back. Barrels 0 to 2 have no copies and are left alone.
				if (main.barrelmaterial[5].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[4].GetComponent<Renderer>().enabled = true;
					main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
				}
				else if (main.barrelmaterial[6].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[3].GetComponent<Renderer>().enabled = true;
					main.barrelmaterial[6].GetComponent<Renderer>().enabled = false;
				}
				// Top rail entries form three groups of three: 0 to 2 for handguards 0, 3 and 4, 3
				// to 5 for handguard 1, and 6 to 8 for handguard 2. The shown entry moves to the
				// same position in the target group. For example, 7, the second option under
				// handguard 2, becomes 1.
				if (main.toprailmaterial[3].GetComponent<Renderer>().enabled || main.toprailmaterial[6].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
				}
				else if (main.toprailmaterial[4].GetComponent<Renderer>().enabled || main.toprailmaterial[7].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
				}
				else if (main.toprailmaterial[5].GetComponent<Renderer>().enabled || main.toprailmaterial[8].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
				}
				// Side rail entries form four groups of five: 0 to 4 for handguards 0 and 4, 5 to
				// 9 for handguard 1, 10 to 14 for handguard 3, and 15 to 19 for handguard 2.
				// Offsets 0 to 2 are single entries; offsets 3 and 4 form one option shown as a
				// pair. The chain finds the offset shown in any other group and moves it into this
				// group.
				if (main.siderailmaterial[5].GetComponent<Renderer>().enabled || main.siderailmaterial[10].GetComponent<Renderer>().enabled || main.siderailmaterial[15].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[15].GetComponent<Renderer>().enabled = false;
				}
				else if (main.siderailmaterial[6].GetComponent<Renderer>().enabled || main.siderailmaterial[11].GetComponent<Renderer>().enabled || main.siderailmaterial[16].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[16].GetComponent<Renderer>().enabled = false;
				}
				else if (main.siderailmaterial[7].GetComponent<Renderer>().enabled || main.siderailmaterial[12].GetComponent<Renderer>().enabled || main.siderailmaterial[17].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[17].GetComponent<Renderer>().enabled = false;
				}
				else if (main.siderailmaterial[8].GetComponent<Renderer>().enabled || main.siderailmaterial[13].GetComponent<Renderer>().enabled || main.siderailmaterial[18].GetComponent<Renderer>().enabled)
				{
					// Offset 3 in another group means the pair option is shown. Both 3 and 4 are
					// enabled here, and both members of every other group's pair are hidden.
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[18].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[19].GetComponent<Renderer>().enabled = false;
				}
				else if (main.siderailmaterial[9].GetComponent<Renderer>().enabled || main.siderailmaterial[14].GetComponent<Renderer>().enabled || main.siderailmaterial[19].GetComponent<Renderer>().enabled)
				{
					// Reached when offset 4 is shown without offset 3. The result matches the
					// branch above.
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[18].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[19].GetComponent<Renderer>().enabled = false;
				}
			}
			// Option 1 moves every linked part to its handguard 1 copy: bottom rail 14 or 15,
			// barrel 5 or 6, top rail 3 to 5 and side rail group 5 to 9.
			if (val == 1)
			{
				GetComponent<AudioSource>().PlayOneShot(equip5);
				// Handguards 1 and 2 share the grip position (0, -0.075, 0.56).
				main.bottomrailmaterial[20].transform.localPosition = new Vector3(0f, -0.075f, 0.56f);
				main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[1].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[4].GetComponent<Renderer>().enabled = false;
				// Entry 5 of the handguard array is shown together with entry 1 for this option.
				main.handguardmaterial[5].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[6].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[7].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[8].GetComponent<Renderer>().enabled = false;
				// Entry 0 or 16 becomes 14, the handguard 1 copy of bottom rail option 2.
				if (main.bottomrailmaterial[0].GetComponent<Renderer>().enabled || main.bottomrailmaterial[16].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
				}
				// Entry 5 becomes 15, its handguard 1 copy.
				if (main.bottomrailmaterial[5].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = true;
				}
				// Barrel 4 becomes 5 and barrel 3 becomes 6, the reverse of what the other
				// handguard options do.
				if (main.barrelmaterial[4].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[5].GetComponent<Renderer>().enabled = true;
					main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
				}
				else if (main.barrelmaterial[3].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[6].GetComponent<Renderer>().enabled = true;
					main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
				}
				// Offset 1 from group 0 or 6 moves to 4, offset 0 to 3, and offset 2 to 5. These
				// tests come in a different order from the other branches, which does not change
				// the result while only one top rail entry is shown.
				if (main.toprailmaterial[1].GetComponent<Renderer>().enabled || main.toprailmaterial[7].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
				}
				else if (main.toprailmaterial[0].GetComponent<Renderer>().enabled || main.toprailmaterial[6].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
				}
				else if (main.toprailmaterial[2].GetComponent<Renderer>().enabled || main.toprailmaterial[8].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
				}
				// Side rail offsets move into group 5 to 9, so entry 0, 10 or 15 becomes 5.
				if (main.siderailmaterial[0].GetComponent<Renderer>().enabled || main.siderailmaterial[10].GetComponent<Renderer>().enabled || main.siderailmaterial[15].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[15].GetComponent<Renderer>().enabled = false;
				}
				else if (main.siderailmaterial[1].GetComponent<Renderer>().enabled || main.siderailmaterial[11].GetComponent<Renderer>().enabled || main.siderailmaterial[16].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[16].GetComponent<Renderer>().enabled = false;
				}
				else if (main.siderailmaterial[2].GetComponent<Renderer>().enabled || main.siderailmaterial[12].GetComponent<Renderer>().enabled || main.siderailmaterial[17].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[17].GetComponent<Renderer>().enabled = false;
				}
				else if (main.siderailmaterial[3].GetComponent<Renderer>().enabled || main.siderailmaterial[13].GetComponent<Renderer>().enabled || main.siderailmaterial[18].GetComponent<Renderer>().enabled)
				{
					// A pair in any other group becomes the pair 8 and 9, and both members of the
					// other pairs are hidden.
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[18].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[19].GetComponent<Renderer>().enabled = false;
				}
				else if (main.siderailmaterial[4].GetComponent<Renderer>().enabled || main.siderailmaterial[14].GetComponent<Renderer>().enabled || main.siderailmaterial[19].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[18].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[19].GetComponent<Renderer>().enabled = false;
				}
			}
			// Option 2 moves the rails to their handguard 2 copies: bottom rail 16, top rail 6 to
			// 8 and side rail group 15 to 19. The barrel and bottom rail option 0 have no
			// handguard 2 copy, so barrel 5 or 6 and bottom rail 15 go back to their base entries.
			if (val == 2)
			{
				GetComponent<AudioSource>().PlayOneShot(equip5);
				main.bottomrailmaterial[20].transform.localPosition = new Vector3(0f, -0.075f, 0.56f);
				main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[2].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[4].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[5].GetComponent<Renderer>().enabled = false;
				// Entry 6 of the handguard array is shown together with entry 2 for this option.
				main.handguardmaterial[6].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[7].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[8].GetComponent<Renderer>().enabled = false;
				// Entry 14 or 0 becomes 16, the handguard 2 copy of bottom rail option 2.
				if (main.bottomrailmaterial[14].GetComponent<Renderer>().enabled || main.bottomrailmaterial[0].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
				}
				if (main.bottomrailmaterial[15].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
				}
				if (main.barrelmaterial[5].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[4].GetComponent<Renderer>().enabled = true;
					main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
				}
				else if (main.barrelmaterial[6].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[3].GetComponent<Renderer>().enabled = true;
					main.barrelmaterial[6].GetComponent<Renderer>().enabled = false;
				}
				// Top rail entries in groups 0 to 2 or 3 to 5 move to the same position in 6 to 8.
				// For example, 4 becomes 7.
				if (main.toprailmaterial[0].GetComponent<Renderer>().enabled || main.toprailmaterial[3].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
				}
				else if (main.toprailmaterial[1].GetComponent<Renderer>().enabled || main.toprailmaterial[4].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
				}
				else if (main.toprailmaterial[2].GetComponent<Renderer>().enabled || main.toprailmaterial[5].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
				}
				// Side rail offsets move into group 15 to 19, so entry 0, 5 or 10 becomes 15.
				if (main.siderailmaterial[5].GetComponent<Renderer>().enabled || main.siderailmaterial[10].GetComponent<Renderer>().enabled || main.siderailmaterial[0].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[15].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
				}
				else if (main.siderailmaterial[6].GetComponent<Renderer>().enabled || main.siderailmaterial[11].GetComponent<Renderer>().enabled || main.siderailmaterial[1].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[16].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
				}
				else if (main.siderailmaterial[7].GetComponent<Renderer>().enabled || main.siderailmaterial[12].GetComponent<Renderer>().enabled || main.siderailmaterial[2].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[17].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
				}
				else if (main.siderailmaterial[8].GetComponent<Renderer>().enabled || main.siderailmaterial[13].GetComponent<Renderer>().enabled || main.siderailmaterial[3].GetComponent<Renderer>().enabled)
				{
					// A pair in any other group becomes 18 and 19.
					main.siderailmaterial[18].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[19].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
				}
				else if (main.siderailmaterial[9].GetComponent<Renderer>().enabled || main.siderailmaterial[14].GetComponent<Renderer>().enabled || main.siderailmaterial[4].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[18].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[19].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
				}
			}
			// Option 3 shares the base bottom rail, barrel and top rail copies with handguards 0
			// and 4, but has its own side rail group, 10 to 14. Its grip position (0, -0.09, 0.62)
			// differs from the other two.
			if (val == 3)
			{
				GetComponent<AudioSource>().PlayOneShot(equip5);
				main.bottomrailmaterial[20].transform.localPosition = new Vector3(0f, -0.09f, 0.62f);
				main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[3].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[4].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[5].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[6].GetComponent<Renderer>().enabled = false;
				// Entry 7 of the handguard array is shown together with entry 3 for this option.
				main.handguardmaterial[7].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[8].GetComponent<Renderer>().enabled = false;
				if (main.bottomrailmaterial[14].GetComponent<Renderer>().enabled || main.bottomrailmaterial[16].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
				}
				if (main.bottomrailmaterial[15].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
				}
				if (main.barrelmaterial[5].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[4].GetComponent<Renderer>().enabled = true;
					main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
				}
				else if (main.barrelmaterial[6].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[3].GetComponent<Renderer>().enabled = true;
					main.barrelmaterial[6].GetComponent<Renderer>().enabled = false;
				}
				// The top rail goes to the base group 0 to 2, the same as for handguards 0 and 4.
				if (main.toprailmaterial[3].GetComponent<Renderer>().enabled || main.toprailmaterial[6].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
				}
				else if (main.toprailmaterial[4].GetComponent<Renderer>().enabled || main.toprailmaterial[7].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
				}
				else if (main.toprailmaterial[5].GetComponent<Renderer>().enabled || main.toprailmaterial[8].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
				}
				// Side rail offsets move into group 10 to 14. For example, 16, offset 1 under
				// handguard 2, becomes 11.
				if (main.siderailmaterial[5].GetComponent<Renderer>().enabled || main.siderailmaterial[0].GetComponent<Renderer>().enabled || main.siderailmaterial[15].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[15].GetComponent<Renderer>().enabled = false;
				}
				else if (main.siderailmaterial[6].GetComponent<Renderer>().enabled || main.siderailmaterial[1].GetComponent<Renderer>().enabled || main.siderailmaterial[16].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[16].GetComponent<Renderer>().enabled = false;
				}
				else if (main.siderailmaterial[7].GetComponent<Renderer>().enabled || main.siderailmaterial[2].GetComponent<Renderer>().enabled || main.siderailmaterial[17].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[17].GetComponent<Renderer>().enabled = false;
				}
				else if (main.siderailmaterial[8].GetComponent<Renderer>().enabled || main.siderailmaterial[3].GetComponent<Renderer>().enabled || main.siderailmaterial[18].GetComponent<Renderer>().enabled)
				{
					// A pair in any other group becomes 13 and 14.
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[18].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[19].GetComponent<Renderer>().enabled = false;
				}
				else if (main.siderailmaterial[9].GetComponent<Renderer>().enabled || main.siderailmaterial[4].GetComponent<Renderer>().enabled || main.siderailmaterial[19].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[18].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[19].GetComponent<Renderer>().enabled = false;
				}
			}
			// Option 4 shows entries 8 and 4. It moves linked parts to the same base copies as
			// option 0 and uses the same grip position.
			if (val == 4)
			{
				GetComponent<AudioSource>().PlayOneShot(equip5);
				main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[4].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[5].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[6].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[7].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[8].GetComponent<Renderer>().enabled = true;
				// Entry 4 was hidden with the rest just above and is turned back on here, so it
				// ends shown next to 8. Handguard 0 also uses entry 4, which is why the top and
				// side rail blocks test entry 0 or 4 together.
				main.handguardmaterial[4].GetComponent<Renderer>().enabled = true;
				if (main.bottomrailmaterial[14].GetComponent<Renderer>().enabled || main.bottomrailmaterial[16].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
					main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
				}
				if (main.bottomrailmaterial[15].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
					main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
				}
				// The grip position matches option 0, (0, -0.09, 0.58).
				main.bottomrailmaterial[20].transform.localPosition = new Vector3(0f, -0.09f, 0.58f);
				if (main.barrelmaterial[5].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[4].GetComponent<Renderer>().enabled = true;
					main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
				}
				else if (main.barrelmaterial[6].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[3].GetComponent<Renderer>().enabled = true;
					main.barrelmaterial[6].GetComponent<Renderer>().enabled = false;
				}
				if (main.toprailmaterial[3].GetComponent<Renderer>().enabled || main.toprailmaterial[6].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
				}
				else if (main.toprailmaterial[4].GetComponent<Renderer>().enabled || main.toprailmaterial[7].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
				}
				else if (main.toprailmaterial[5].GetComponent<Renderer>().enabled || main.toprailmaterial[8].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
				}
				// Side rail offsets return to the base group 0 to 4, the group handguard option 0
				// also uses.
				if (main.siderailmaterial[5].GetComponent<Renderer>().enabled || main.siderailmaterial[10].GetComponent<Renderer>().enabled || main.siderailmaterial[15].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[15].GetComponent<Renderer>().enabled = false;
				}
				else if (main.siderailmaterial[6].GetComponent<Renderer>().enabled || main.siderailmaterial[11].GetComponent<Renderer>().enabled || main.siderailmaterial[16].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[16].GetComponent<Renderer>().enabled = false;
				}
				else if (main.siderailmaterial[7].GetComponent<Renderer>().enabled || main.siderailmaterial[12].GetComponent<Renderer>().enabled || main.siderailmaterial[17].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[17].GetComponent<Renderer>().enabled = false;
				}
				else if (main.siderailmaterial[8].GetComponent<Renderer>().enabled || main.siderailmaterial[13].GetComponent<Renderer>().enabled || main.siderailmaterial[18].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[18].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[19].GetComponent<Renderer>().enabled = false;
				}
				else if (main.siderailmaterial[9].GetComponent<Renderer>().enabled || main.siderailmaterial[14].GetComponent<Renderer>().enabled || main.siderailmaterial[19].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[18].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[19].GetComponent<Renderer>().enabled = false;
				}
			}
		}
		// Magazine options 0 to 3 run whenever the piece matches, without the touchable test that
		// option 4 has above.
		if (piece == magazine)
		{
			// Option 0 shows entry 4, which guntexture textures from bodytextures rather than
			// magazinetextures.
			if (val == 0)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[4].GetComponent<Renderer>().enabled = true;
			}
			if (val == 1)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.magazinematerial[0].GetComponent<Renderer>().enabled = true;
				main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[4].GetComponent<Renderer>().enabled = false;
			}
			if (val == 2)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[1].GetComponent<Renderer>().enabled = true;
				main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[4].GetComponent<Renderer>().enabled = false;
			}
			if (val == 3)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[2].GetComponent<Renderer>().enabled = true;
				main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[4].GetComponent<Renderer>().enabled = false;
			}
		}
		// Barrel options use the equip4 sound. Options 0 to 2 map to entries 0 to 2, which have no
		// handguard copies.
		if (piece == barrel)
		{
			if (val == 0 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.barrelmaterial[0].GetComponent<Renderer>().enabled = true;
				main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[6].GetComponent<Renderer>().enabled = false;
			}
			if (val == 1 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[1].GetComponent<Renderer>().enabled = true;
				main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[6].GetComponent<Renderer>().enabled = false;
			}
			if (val == 2 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[2].GetComponent<Renderer>().enabled = true;
				main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[6].GetComponent<Renderer>().enabled = false;
			}
			// Option 3 shows entry 6 under handguard 1 and entry 3 otherwise. The handguard
			// branches keep this pairing when the handguard changes later.
			if (val == 3 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
				if (main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
					main.barrelmaterial[6].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					main.barrelmaterial[3].GetComponent<Renderer>().enabled = true;
					main.barrelmaterial[6].GetComponent<Renderer>().enabled = false;
				}
			}
			// Option 4 likewise shows entry 5 under handguard 1 and entry 4 otherwise. All seven
			// barrel entries end written.
			if (val == 4 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[6].GetComponent<Renderer>().enabled = false;
				if (main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
					main.barrelmaterial[5].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					main.barrelmaterial[4].GetComponent<Renderer>().enabled = true;
					main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
				}
			}
		}
		// Top rail option val shows position val within the group for the shown handguard. The
		// four handguard tests are separate ifs, not an else chain. If none of handguard entries 0
		// to 4 is shown, nothing changes and no sound plays. Example: with handguard option 2
		// chosen, entries 2 and 6 are shown, so option 1 reaches the third test and shows entry 7.
		if (piece == toprail)
		{
			if (val == 0 && touchable)
			{
				// Entry 4 is tested with entry 0 because handguard option 4 shows 4 and 8 and
				// hides 0. Both handguards use the base group 0 to 2.
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[4].GetComponent<Renderer>().enabled)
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
				}
				// Under handguard 1 the option goes into group 3 to 5.
				if (main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
				}
				// Under handguard 2 the option goes into group 6 to 8. Entry 6 is enabled before
				// the others are hidden, which gives the same final state.
				if (main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = true;
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
				}
				// Handguard 3 shares the base group 0 to 2 with handguards 0 and 4.
				if (main.handguardmaterial[3].GetComponent<Renderer>().enabled)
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
				}
			}
			// Option 1 uses position 1 in each group: entry 1, 4, 7 or 1, in the order of the four
			// handguard tests.
			if (val == 1 && touchable)
			{
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[4].GetComponent<Renderer>().enabled)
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
				}
				if (main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
				}
				if (main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = true;
				}
				if (main.handguardmaterial[3].GetComponent<Renderer>().enabled)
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
				}
			}
			// Option 2 uses position 2 in each group: entry 2, 5, 8 or 2.
			if (val == 2 && touchable)
			{
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[4].GetComponent<Renderer>().enabled)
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
				}
				if (main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
				}
				if (main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = true;
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
				}
				if (main.handguardmaterial[3].GetComponent<Renderer>().enabled)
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
				}
			}
		}
		// Side rail option val picks an offset within the handguard's group of five: option 3
		// gives offset 0, 1 gives offset 1, 2 gives offset 2, and 0 gives the pair at offsets 3
		// and 4. As with the top rail, the four handguard tests are separate ifs, and nothing
		// changes if none of handguard entries 0 to 4 is shown. For example, with handguard 3
		// shown, option 0 shows 13 and 14.
		if (piece == siderail)
		{
			// Option 3 shows offset 0: entry 0, 5, 15 or 10, depending on the handguard.
			if (val == 3 && touchable)
			{
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[4].GetComponent<Renderer>().enabled)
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
					main.siderailmaterial[15].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[16].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[17].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[18].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[19].GetComponent<Renderer>().enabled = false;
				}
				// Under handguard 1 all 20 entries are written, in a different order from the
				// first block, and only 5 ends shown.
				if (main.handguardmaterial[1].GetComponent<Renderer>().enabled)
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
					main.siderailmaterial[15].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[16].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[17].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[18].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[19].GetComponent<Renderer>().enabled = false;
				}
				// Under handguard 2 only entry 15 ends shown.
				if (main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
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
					main.siderailmaterial[15].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[16].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[17].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[18].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[19].GetComponent<Renderer>().enabled = false;
				}
				// Under handguard 3, entry 10 is enabled first and the other 19 are hidden after
				// it, with the sound played partway through. Only 10 ends shown.
				if (main.handguardmaterial[3].GetComponent<Renderer>().enabled)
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
					main.siderailmaterial[15].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[16].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[17].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[18].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[19].GetComponent<Renderer>().enabled = false;
				}
			}
			// Option 1 shows offset 1: entry 1, 6, 16 or 11.
			if (val == 1 && touchable)
			{
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[4].GetComponent<Renderer>().enabled)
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
					main.siderailmaterial[15].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[16].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[17].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[18].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[19].GetComponent<Renderer>().enabled = false;
				}
				if (main.handguardmaterial[1].GetComponent<Renderer>().enabled)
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
					main.siderailmaterial[15].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[16].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[17].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[18].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[19].GetComponent<Renderer>().enabled = false;
				}
				if (main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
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
					main.siderailmaterial[15].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[16].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[17].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[18].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[19].GetComponent<Renderer>().enabled = false;
				}
				if (main.handguardmaterial[3].GetComponent<Renderer>().enabled)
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
					main.siderailmaterial[15].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[16].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[17].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[18].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[19].GetComponent<Renderer>().enabled = false;
				}
			}
			// Option 2 shows offset 2: entry 2, 7, 17 or 12.
			if (val == 2 && touchable)
			{
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[4].GetComponent<Renderer>().enabled)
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
					main.siderailmaterial[15].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[16].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[17].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[18].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[19].GetComponent<Renderer>().enabled = false;
				}
				if (main.handguardmaterial[1].GetComponent<Renderer>().enabled)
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
					main.siderailmaterial[15].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[16].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[17].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[18].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[19].GetComponent<Renderer>().enabled = false;
				}
				if (main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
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
					main.siderailmaterial[15].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[16].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[17].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[18].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[19].GetComponent<Renderer>().enabled = false;
				}
				if (main.handguardmaterial[3].GetComponent<Renderer>().enabled)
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
					main.siderailmaterial[15].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[16].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[17].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[18].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[19].GetComponent<Renderer>().enabled = false;
				}
			}
			// Option 0 shows the pair at offsets 3 and 4: entries 3 and 4, 8 and 9, 18 and 19, or
			// 13 and 14. These pairs are the entries guntexture textures from scar3atextures.
			if (val == 0 && touchable)
			{
				if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[4].GetComponent<Renderer>().enabled)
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
					main.siderailmaterial[15].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[16].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[17].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[18].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[19].GetComponent<Renderer>().enabled = false;
				}
				if (main.handguardmaterial[1].GetComponent<Renderer>().enabled)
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
					main.siderailmaterial[15].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[16].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[17].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[18].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[19].GetComponent<Renderer>().enabled = false;
				}
				// Under handguard 2 the pair 18 and 19 is shown and the other 18 entries are
				// hidden.
				if (main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[18].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[19].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[15].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[16].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[17].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
				}
				if (main.handguardmaterial[3].GetComponent<Renderer>().enabled)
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
					main.siderailmaterial[15].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[16].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[17].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[18].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[19].GetComponent<Renderer>().enabled = false;
				}
			}
		}
	}

	/// <summary>
	/// Applies texture index i to every renderer of the selected piece, plays the camo sound and
	/// stores i in that piece's *save field for gunsave. Every entry of the group gets the texture,
	/// shown or not, so a later variant switch keeps the same camouflage. Each group reads several
	/// texture arrays, and i must be a valid index into every one it uses. An out-of-range i throws
	/// partway through, after earlier renderers have changed but before the save field is set.
	/// </summary>
	public override void guntexture(int i)
	{
		if (piece == body)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// Renderer.material returns this renderer's own copy of the material, made on first
			// access. Setting mainTexture here therefore changes only this renderer, not other
			// objects sharing the material asset.
			main.bodymaterial[0].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			main.bodymaterial[1].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			main.bodysave = i;
		}
		else if (piece == buttstock)
		{
			// Buttstock entries mix arrays at the same index: 0 and 4 use bodytextures, 1, 2 and 5
			// use buttstocktextures, and 3 uses scar2atextures.
			GetComponent<AudioSource>().PlayOneShot(camo);
			main.buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			main.buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = main.buttstocktextures[i];
			main.buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = main.buttstocktextures[i];
			main.buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = main.scar2atextures[i];
			main.buttstockmaterial[4].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			main.buttstockmaterial[5].GetComponent<Renderer>().material.mainTexture = main.buttstocktextures[i];
			main.buttstocksave = i;
		}
		else if (piece == sights)
		{
			// Sights entries 0, 1, 2 and 5 use sightstextures, 3 uses bodytextures and 6 uses
			// thermaltextures. Entry 4 is not textured, just as changingpart never switches it.
			GetComponent<AudioSource>().PlayOneShot(camo);
			main.sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
			main.sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
			main.sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
			main.sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			main.sightsmaterial[6].GetComponent<Renderer>().material.mainTexture = main.thermaltextures[i];
			main.sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
			main.sightssave = i;
		}
		else if (piece == magazine)
		{
			// Magazine entries 0 to 3 use magazinetextures and entry 4 uses bodytextures.
			GetComponent<AudioSource>().PlayOneShot(camo);
			main.magazinematerial[0].GetComponent<Renderer>().material.mainTexture = main.magazinetextures[i];
			main.magazinematerial[1].GetComponent<Renderer>().material.mainTexture = main.magazinetextures[i];
			main.magazinematerial[2].GetComponent<Renderer>().material.mainTexture = main.magazinetextures[i];
			main.magazinematerial[3].GetComponent<Renderer>().material.mainTexture = main.magazinetextures[i];
			main.magazinematerial[4].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			main.magazinesave = i;
		}
		else if (piece == bottomrail)
		{
			// Bottom rail entries 5, 15 and 17 to 19 use scar3atextures, 20 uses griptextures, and
			// the rest use bottomrailtextures.
			GetComponent<AudioSource>().PlayOneShot(camo);
			main.bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = main.scar3atextures[i];
			main.bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture = main.scar3atextures[i];
			main.bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[17].GetComponent<Renderer>().material.mainTexture = main.scar3atextures[i];
			main.bottomrailmaterial[18].GetComponent<Renderer>().material.mainTexture = main.scar3atextures[i];
			main.bottomrailmaterial[19].GetComponent<Renderer>().material.mainTexture = main.scar3atextures[i];
			main.bottomrailmaterial[20].GetComponent<Renderer>().material.mainTexture = main.griptextures[i];
			main.bottomrailsave = i;
		}
		else if (piece == handguard)
		{
			// Handguard entries 0 and 4 use bodytextures, 8 uses buttstocktextures, and 1 to 3 and
			// 5 to 7 use scar2atextures.
			GetComponent<AudioSource>().PlayOneShot(camo);
			main.handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			main.handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = main.scar2atextures[i];
			main.handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = main.scar2atextures[i];
			main.handguardmaterial[3].GetComponent<Renderer>().material.mainTexture = main.scar2atextures[i];
			main.handguardmaterial[4].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			main.handguardmaterial[5].GetComponent<Renderer>().material.mainTexture = main.scar2atextures[i];
			main.handguardmaterial[6].GetComponent<Renderer>().material.mainTexture = main.scar2atextures[i];
			main.handguardmaterial[7].GetComponent<Renderer>().material.mainTexture = main.scar2atextures[i];
			main.handguardmaterial[8].GetComponent<Renderer>().material.mainTexture = main.buttstocktextures[i];
			main.handguardsave = i;
		}
		else if (piece == siderail)
		{
			// In each side rail group of five, the single entries at offsets 0 to 2 use
			// siderailtextures and the pair at offsets 3 and 4 uses scar3atextures.
			GetComponent<AudioSource>().PlayOneShot(camo);
			main.siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = main.scar3atextures[i];
			main.siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = main.scar3atextures[i];
			main.siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[6].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[7].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[8].GetComponent<Renderer>().material.mainTexture = main.scar3atextures[i];
			main.siderailmaterial[9].GetComponent<Renderer>().material.mainTexture = main.scar3atextures[i];
			main.siderailmaterial[10].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[11].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[12].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[13].GetComponent<Renderer>().material.mainTexture = main.scar3atextures[i];
			main.siderailmaterial[14].GetComponent<Renderer>().material.mainTexture = main.scar3atextures[i];
			main.siderailmaterial[15].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[16].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[17].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[18].GetComponent<Renderer>().material.mainTexture = main.scar3atextures[i];
			main.siderailmaterial[19].GetComponent<Renderer>().material.mainTexture = main.scar3atextures[i];
			main.siderailsave = i;
		}
		else if (piece == toprail)
		{
			// Top rail entries 0 to 8 all use toprailtextures. Entries 9 to 15, which only
			// removingpart touches, keep their existing texture.
			GetComponent<AudioSource>().PlayOneShot(camo);
			main.toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[3].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[4].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[5].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[6].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[7].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[8].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailsave = i;
		}
		else if (piece == barrel)
		{
			// Barrel entries 0 and 5 use bodytextures; 1 to 4 and 6 use scar3atextures.
			GetComponent<AudioSource>().PlayOneShot(camo);
			main.barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			main.barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = main.scar3atextures[i];
			main.barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = main.scar3atextures[i];
			main.barrelmaterial[3].GetComponent<Renderer>().material.mainTexture = main.scar3atextures[i];
			main.barrelmaterial[4].GetComponent<Renderer>().material.mainTexture = main.scar3atextures[i];
			main.barrelmaterial[5].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			main.barrelmaterial[6].GetComponent<Renderer>().material.mainTexture = main.scar3atextures[i];
			// As in every branch, the index is stored only after all assignments have succeeded.
			main.barrelsave = i;
		}
	}
}
