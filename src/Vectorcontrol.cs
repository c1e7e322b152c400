/*
 * Drives a part-by-part gun customization view: it animates the parts apart and back together,
 * swaps which variant of each part is visible, applies camo textures, and stores the result. A
 * part's variant is chosen by enabling one or more Renderers in the matching array on main and
 * disabling the rest. guntexture records the chosen texture index in main's *save fields. gunsave
 * then reads those fields plus the enabled state of every renderer, writes them to PlayerPrefs,
 * and calls register.ins.loadlevel(2). The seperated and seperateprocess flags are shared by
 * seperate and unseperate, so a call made while either animation is running exits at once, and
 * each one runs only from the opposite state.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;

public class Vectorcontrol : buildmain
{
	/// <summary>
	/// Coroutine that moves the parts outward into a separated layout. It returns at once if an
	/// animation is in progress or the parts are already separated. Otherwise it sets both flags
	/// before its first yield, so a second start in the same frame also exits. On each fixed step
	/// every part eases a fixed fraction of its remaining distance toward its offset, and only the
	/// magazine's height decides when the loop ends.
	/// </summary>
	public override IEnumerator seperate()
	{
		if (seperateprocess)
		{
			yield break;
		}
		if (seperated)
		{
			yield break;
		}
		seperated = true;
		seperateprocess = true;
		// The panel slide and the wheel drop are DOTween tweens that run on their own for 0.5 s
		// and are not awaited here. wheelarea stays disabled until unseperate turns it back on.
		ShortcutExtensions46.DOAnchorPos(panelseperator, new Vector2(700f, 0f), 0.5f);
		mainwheel.transform.DOLocalMoveY(-30f, 0.5f);
		wheelarea.enabled = false;
		GetComponent<AudioSource>().PlayOneShot(pinchout);
		// The magazine's Y moves 40% of the way to -0.05 on each step. Starting from 0, the gap
		// shrinks 0.05, 0.03, 0.018 and so on, and after 7 steps it is about 0.0014, which puts Y
		// near -0.0486 and ends the loop. Nothing is snapped afterwards, so slower parts stop
		// short. In those 7 steps the barrel (4% per step) covers only about 25% of its 0.01 move,
		// the 16% parts about 70%, and the side rail (32%) about 93%. If the magazine already
		// starts at or below -0.048, no part moves.
		while (magazinesep.transform.localPosition.y > -0.048f)
		{
			bottomrailsep.transform.localPosition = new Vector3(bottomrailsep.transform.localPosition.x, Mathf.Lerp(bottomrailsep.transform.localPosition.y, -0.02f, 0.16f), bottomrailsep.transform.localPosition.z);
			siderailsep.transform.localPosition = new Vector3(Mathf.Lerp(siderailsep.transform.localPosition.x, 0.04f, 0.32f), siderailsep.transform.localPosition.y, siderailsep.transform.localPosition.z);
			barrelsep.transform.localPosition = new Vector3(barrelsep.transform.localPosition.x, barrelsep.transform.localPosition.y, Mathf.Lerp(barrelsep.transform.localPosition.z, 0.01f, 0.04f));
			buttstocksep.transform.localPosition = new Vector3(buttstocksep.transform.localPosition.x, buttstocksep.transform.localPosition.y, Mathf.Lerp(buttstocksep.transform.localPosition.z, -0.02f, 0.16f));
			sightssep.transform.localPosition = new Vector3(sightssep.transform.localPosition.x, Mathf.Lerp(sightssep.transform.localPosition.y, 0.02f, 0.16f), sightssep.transform.localPosition.z);
			magazinesep.transform.localPosition = new Vector3(magazinesep.transform.localPosition.x, Mathf.Lerp(magazinesep.transform.localPosition.y, -0.05f, 0.4f), Mathf.Lerp(magazinesep.transform.localPosition.z, -0.02f, 0.16f));
			// WaitForFixedUpdate gives one step per physics tick, so the length of the motion in
			// seconds follows Time.fixedDeltaTime. Seven steps take about 0.14 s at the default of
			// 0.02 s.
			yield return new WaitForFixedUpdate();
		}
		// Cleared only after the loop finishes, which lets either coroutine start again.
		seperateprocess = false;
	}

	/// <summary>
	/// Reverse of seperate. It exits if an animation is running or the parts are not separated,
	/// re-enables wheelarea, and eases each part back toward local 0 on the axis seperate moved.
	/// This loop also watches only the magazine. When it ends, the sound plays and every part is
	/// snapped to exactly 0, because easing alone never lands on the target and the slow barrel
	/// would still be far from it.
	/// </summary>
	public override IEnumerator unseperate()
	{
		if (seperateprocess)
		{
			yield break;
		}
		if (!seperated)
		{
			yield break;
		}
		seperated = false;
		seperateprocess = true;
		ShortcutExtensions46.DOAnchorPos(panelseperator, new Vector2(0f, 0f), 0.5f);
		mainwheel.transform.DOLocalMoveY(0f, 0.5f);
		wheelarea.enabled = true;
		// Starting from the separated Y of about -0.0486, the 40% step leaves a gap of about
		// 0.00136 after 7 steps. That is inside the -0.002 threshold, so the loop ends.
		while (magazinesep.transform.localPosition.y < -0.002f)
		{
			bottomrailsep.transform.localPosition = new Vector3(bottomrailsep.transform.localPosition.x, Mathf.Lerp(bottomrailsep.transform.localPosition.y, 0f, 0.16f), bottomrailsep.transform.localPosition.z);
			siderailsep.transform.localPosition = new Vector3(Mathf.Lerp(siderailsep.transform.localPosition.x, 0f, 0.32f), siderailsep.transform.localPosition.y, siderailsep.transform.localPosition.z);
			barrelsep.transform.localPosition = new Vector3(barrelsep.transform.localPosition.x, barrelsep.transform.localPosition.y, Mathf.Lerp(barrelsep.transform.localPosition.z, 0f, 0.04f));
			buttstocksep.transform.localPosition = new Vector3(buttstocksep.transform.localPosition.x, buttstocksep.transform.localPosition.y, Mathf.Lerp(buttstocksep.transform.localPosition.z, 0f, 0.16f));
			sightssep.transform.localPosition = new Vector3(sightssep.transform.localPosition.x, Mathf.Lerp(sightssep.transform.localPosition.y, 0f, 0.16f), sightssep.transform.localPosition.z);
			magazinesep.transform.localPosition = new Vector3(magazinesep.transform.localPosition.x, Mathf.Lerp(magazinesep.transform.localPosition.y, 0f, 0.4f), Mathf.Lerp(magazinesep.transform.localPosition.z, 0f, 0.16f));
			yield return new WaitForFixedUpdate();
		}
		// The pinch-in sound plays after the motion ends, whereas seperate plays pinch-out when
		// its motion starts.
		GetComponent<AudioSource>().PlayOneShot(pinchin);
		// Each snap keeps the axes the loop did not touch and zeroes only the eased ones, both Y
		// and Z for the magazine. This leaves the assembled pose exact for the next seperate.
		magazinesep.transform.localPosition = new Vector3(magazinesep.transform.localPosition.x, 0f, 0f);
		bottomrailsep.transform.localPosition = new Vector3(bottomrailsep.transform.localPosition.x, 0f, bottomrailsep.transform.localPosition.z);
		siderailsep.transform.localPosition = new Vector3(0f, siderailsep.transform.localPosition.y, siderailsep.transform.localPosition.z);
		barrelsep.transform.localPosition = new Vector3(barrelsep.transform.localPosition.x, barrelsep.transform.localPosition.y, 0f);
		buttstocksep.transform.localPosition = new Vector3(buttstocksep.transform.localPosition.x, buttstocksep.transform.localPosition.y, 0f);
		sightssep.transform.localPosition = new Vector3(sightssep.transform.localPosition.x, 0f, sightssep.transform.localPosition.z);
		seperateprocess = false;
	}

	/// <summary>
	/// Writes the current build to PlayerPrefs and then calls register.ins.loadlevel(2). Each
	/// part's texture index goes in as an int. Each part's variant visibility goes in as a string
	/// of 1 and 0 digits, one per renderer in array order, covering at most the first 16 entries of
	/// each array.
	/// </summary>
	public override void gunsave()
	{
		// The strings start empty on every call because the loop below only appends to them.
		main.savingbuttstock = string.Empty;
		main.savingmagazine = string.Empty;
		main.savingbottomrail = string.Empty;
		main.savingsights = string.Empty;
		main.savingsiderail = string.Empty;
		main.savingbarrel = string.Empty;
		// One pass per renderer slot. An array adds a digit only while i is below its length, so a
		// 4-entry buttstock array gives a 4-digit string, and entries past index 15 are never
		// recorded.
		for (int i = 0; i < 16; i++)
		{
			// The ints stored are main's *save fields, each holding the last texture index
			// guntexture applied to that part, plus style and colornumber.
			if (i < 5)
			{
				PlayerPrefs.SetInt("bodymaterial", main.bodysave);
				PlayerPrefs.SetInt("buttstockmaterial", main.buttstocksave);
				PlayerPrefs.SetInt("magazinematerial", main.magazinesave);
				PlayerPrefs.SetInt("bottomrailmaterial", main.bottomrailsave);
				PlayerPrefs.SetInt("sightsmaterial", main.sightssave);
				PlayerPrefs.SetInt("siderailmaterial", main.siderailsave);
				PlayerPrefs.SetInt("barrelmaterial", main.barrelsave);
				PlayerPrefs.SetInt("style", style);
				PlayerPrefs.SetInt("color", colornumber);
			}
			// Example: if only buttstock renderer 1 is enabled, the four passes append 0, 1, 0, 0
			// and the saved string is "0100". savenumber only holds the digit being appended, and
			// concatenating it adds its decimal text. Entries of this array, and of the magazine,
			// bottom-rail and barrel arrays, are read with no null check, so each one must be
			// assigned.
			if (i < main.buttstockmaterial.Length)
			{
				if (main.buttstockmaterial[i].GetComponent<Renderer>().enabled)
				{
					main.savenumber = 1;
					main.savingbuttstock = string.Empty + main.savingbuttstock + main.savenumber;
				}
				else
				{
					main.savenumber = 0;
					main.savingbuttstock = string.Empty + main.savingbuttstock + main.savenumber;
				}
			}
			if (i < main.magazinematerial.Length)
			{
				if (main.magazinematerial[i].GetComponent<Renderer>().enabled)
				{
					main.savenumber = 1;
					main.savingmagazine = string.Empty + main.savingmagazine + main.savenumber;
				}
				else
				{
					main.savenumber = 0;
					main.savingmagazine = string.Empty + main.savingmagazine + main.savenumber;
				}
			}
			if (i < main.bottomrailmaterial.Length)
			{
				if (main.bottomrailmaterial[i].GetComponent<Renderer>().enabled)
				{
					main.savenumber = 1;
					main.savingbottomrail = string.Empty + main.savingbottomrail + main.savenumber;
				}
				else
				{
					main.savenumber = 0;
					main.savingbottomrail = string.Empty + main.savingbottomrail + main.savenumber;
				}
			}
			if (i < main.sightsmaterial.Length)
			{
				// Sights and side rail check for null first, so a null slot is recorded as 0
				// instead of throwing. changingpart and removingpart never touch sights slots 0
				// and 4 or side-rail slot 0.
				if (main.sightsmaterial[i] != null && main.sightsmaterial[i].GetComponent<Renderer>().enabled)
				{
					main.savenumber = 1;
					main.savingsights = string.Empty + main.savingsights + main.savenumber;
				}
				else
				{
					main.savenumber = 0;
					main.savingsights = string.Empty + main.savingsights + main.savenumber;
				}
			}
			if (i < main.siderailmaterial.Length)
			{
				if (main.siderailmaterial[i] != null && main.siderailmaterial[i].GetComponent<Renderer>().enabled)
				{
					main.savenumber = 1;
					main.savingsiderail = string.Empty + main.savingsiderail + main.savenumber;
				}
				else
				{
					main.savenumber = 0;
					main.savingsiderail = string.Empty + main.savingsiderail + main.savenumber;
				}
			}
			// Barrel is the last check in the loop body, so continue here has the same effect as
			// the length test used for the other parts.
			if (i >= main.barrelmaterial.Length)
			{
				continue;
			}
			if (main.barrelmaterial[i].GetComponent<Renderer>().enabled)
			{
				main.savenumber = 1;
				main.savingbarrel = string.Empty + main.savingbarrel + main.savenumber;
			}
			else
			{
				main.savenumber = 0;
				main.savingbarrel = string.Empty + main.savingbarrel + main.savenumber;
			}
		}
		// The strings are stored only after every slot has been visited, so a partial string is
		// never written.
		PlayerPrefs.SetString("buttstockmaterialon", main.savingbuttstock);
		PlayerPrefs.SetString("magazinematerialon", main.savingmagazine);
		PlayerPrefs.SetString("bottomrailmaterialon", main.savingbottomrail);
		PlayerPrefs.SetString("sightsmaterialon", main.savingsights);
		PlayerPrefs.SetString("siderailmaterialon", main.savingsiderail);
		PlayerPrefs.SetString("barrelmaterialon", main.savingbarrel);
		PlayerPrefs.SetString("gunnumber", main.gunname);
		// Runs last, after every PlayerPrefs value for the build has been set.
		register.ins.loadlevel(2);
	}

	/// <summary>
	/// Plays the remove sound and hides every variant renderer of the selected part, so gunsave
	/// then records that part as all zeros, for example "0000" for a 4-slot buttstock. For the side
	/// rail only slots 1 and 2 are hidden. For sights, barrel or any other piece, only the sound
	/// plays. The fixed indexes require at least 4 buttstock, 3 magazine, 7 bottom-rail and 3
	/// side-rail entries.
	/// </summary>
	public override void removingpart()
	{
		GetComponent<AudioSource>().PlayOneShot(remove);
		if (piece == buttstock)
		{
			main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
			main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
			main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
			main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
		}
		else if (piece == magazine)
		{
			main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
			main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
			main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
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
		}
		else if (piece == siderail)
		{
			main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
			main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
		}
	}

	/// <summary>
	/// Shows variant val of the selected part by enabling its renderer or renderers and disabling
	/// the part's others. A part-specific equip sound plays only when a case matches. A val with no
	/// matching case changes nothing except hiding the crosshair.
	/// </summary>
	public override void changingpart(int val)
	{
		// Hidden first, so any change to a part other than sights, and sights options 0 and 4,
		// leave the crosshair off. Only sights options 1 to 3 turn it back on.
		crosshairobj.SetActive(value: false);
		if (piece == buttstock)
		{
			// Buttstock, bottom rail, sights and side rail change only while touchable is true.
			// Each buttstock option shows exactly one of slots 0 to 3.
			if (val == 0 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = true;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
			}
			if (val == 1 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = true;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
			}
			if (val == 2 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = true;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
			}
			if (val == 3 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = true;
			}
		}
		if (piece == bottomrail)
		{
			if (val == 0 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
			}
			if (val == 2 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
			}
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
			}
			// Bottom-rail option 3 is the only case that enables several renderers together (slots
			// 3 to 6), so gunsave stores it as "0001111".
			if (val == 3 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
			}
		}
		// Sights values map to slots out of order: 0 shows slot 3, 1 shows slot 5, 2 shows slot 1,
		// 3 shows slot 2, and 4 shows slot 6. Slots 0 and 4 are never changed here.
		if (piece == sights)
		{
			if (val == 2 && touchable)
			{
				crosshairobj.SetActive(value: true);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
			}
			if (val == 1 && touchable)
			{
				crosshairobj.SetActive(value: true);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = true;
			}
			if (val == 3 && touchable)
			{
				crosshairobj.SetActive(value: true);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = true;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
			}
			if (val == 4 && touchable)
			{
				crosshairobj.SetActive(value: false);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = true;
			}
			if (val == 0 && touchable)
			{
				crosshairobj.SetActive(value: false);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = true;
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
			}
		}
		// Magazine and barrel options apply whatever the value of touchable. Each shows exactly
		// one slot, 0 to 2 for the magazine and 0 to 3 for the barrel.
		if (piece == magazine)
		{
			if (val == 0)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.magazinematerial[0].GetComponent<Renderer>().enabled = true;
				main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
			}
			if (val == 1)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[1].GetComponent<Renderer>().enabled = true;
				main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
			}
			if (val == 2)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[2].GetComponent<Renderer>().enabled = true;
			}
		}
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
		// The side rail uses only slots 1 and 2: val 0 shows slot 1 and val 1 shows slot 2.
		if (piece == siderail)
		{
			if (val == 0 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
				main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
			}
			if (val == 1 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
			}
		}
	}

	/// <summary>
	/// Applies camo texture i to every renderer of the selected part and stores i in main's
	/// matching *save field, which gunsave later writes to PlayerPrefs. Reading Renderer.material
	/// gives each renderer its own material instance, so the new texture does not reach other
	/// objects that shared the material. i must be a valid index into every texture array the
	/// chosen branch reads.
	/// </summary>
	public override void guntexture(int i)
	{
		// Body is handled only here; changingpart and removingpart have no body case.
		if (piece == body)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			main.bodymaterial[0].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			main.bodymaterial[1].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			main.bodysave = i;
		}
		else if (piece == buttstock)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			main.buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = main.buttstocktextures[i];
			main.buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = main.buttstocktextures[i];
			main.buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = main.buttstocktextures[i];
			main.buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = main.buttstocktextures[i];
			main.buttstocksave = i;
		}
		else if (piece == sights)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			main.sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
			main.sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
			// Sights slot 3 takes its texture from bodytextures and slot 6 from thermaltextures.
			// So for i = 2, those arrays need at least 3 entries, as sightstextures does.
			main.sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			main.sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
			main.sightsmaterial[6].GetComponent<Renderer>().material.mainTexture = main.thermaltextures[i];
			main.sightssave = i;
		}
		else if (piece == magazine)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			main.magazinematerial[0].GetComponent<Renderer>().material.mainTexture = main.magazinetextures[i];
			main.magazinematerial[1].GetComponent<Renderer>().material.mainTexture = main.magazinetextures[i];
			main.magazinematerial[2].GetComponent<Renderer>().material.mainTexture = main.magazinetextures[i];
			main.magazinesave = i;
		}
		else if (piece == bottomrail)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// Bottom-rail slots 0 and 1 use body textures, and slots 2 to 6 use bottom-rail
			// textures.
			main.bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			main.bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			main.bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailsave = i;
		}
		else if (piece == siderail)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			main.siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailsave = i;
		}
		else if (piece == barrel)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// Barrel slot 0 uses body textures, slot 3 uses oldbarreltextures, and slots 1 and 2
			// use barreltextures.
			main.barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			main.barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = main.barreltextures[i];
			main.barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = main.barreltextures[i];
			main.barrelmaterial[3].GetComponent<Renderer>().material.mainTexture = main.oldbarreltextures[i];
			main.barrelsave = i;
		}
	}
}
