/*
 * Runs the customization screen for one gun model: it animates the model apart and back together,
 * switches which variant of each part is shown, applies camouflage textures, and saves the result
 * before loading another level. Each part's variants are renderers in an array on main, and a
 * variant counts as chosen when its Renderer is enabled. changingpart and removingpart only toggle
 * those flags, while guntexture stores the chosen texture index per part on main. gunsave later
 * reads both the indices and the flags, turning the flags into strings of 0s and 1s for
 * PlayerPrefs. seperate and unseperate share the seperated and seperateprocess flags, so a new
 * animation cannot start while one is running.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

/// <summary>
/// Overrides buildmain's per-gun hooks for this model; each hook compares piece against body,
/// slide, muzzle, sights, bottomrail, magazine and grip to decide which part's renderers it
/// changes.
/// </summary>
public class nhcontrol : buildmain {


	/// <summary>
	/// Coroutine that pulls the parts away from each other so they can be picked out; it ends about
	/// 0.6 s after starting.
	/// </summary>
	public override IEnumerator seperate()
	{
		// Refuses to run while a move is in progress or the gun is already apart, so repeated taps
		// cannot stack tweens.
		if(seperateprocess || seperated)
			yield break;
		else
		{
			// Both flags are set before any tween starts, so a call to seperate or unseperate
			// during the wait below exits at its guard.
			seperated = true;
			seperateprocess = true;
			// The panel tween and the wheel drop both take 0.5 s, matching the part tweens, so
			// everything arrives together.
			panelseperator.DOAnchorPos(new Vector2(700, 0), 0.5f);
			mainwheel.transform.DOLocalMoveY(-30, 0.5f);
			// Stays disabled until unseperate turns it back on.
			wheelarea.enabled = false;
			// Each part moves to a fixed local offset from its rest position in unseperate. Sights
			// and bottom rail keep the z they have at rest and only change y, for example sights
			// go from y -0.036 to y 0.01.
			iTween.MoveTo(magazinesep,iTween.Hash("x", 0, "y", -0.115f, "z", -0.04f, "time", 0.5f, "easetype", "easeInOutCirc", "islocal", true));
			iTween.MoveTo(slidesep, iTween.Hash("x",0,"y", 0.03f, "z",0, "time", 0.5f, "easetype", "easeInOutCirc", "islocal", true));
			iTween.MoveTo(muzzlesep, iTween.Hash("x",0,"y", 0.03f, "z",0.02f, "time", 0.5f, "easetype", "easeInOutCirc", "islocal", true));
			iTween.MoveTo(sightssep, iTween.Hash("x",0,"y", 0.01f, "z",-0.02039458f, "time", 0.5f, "easetype", "easeInOutCirc", "islocal", true));
			iTween.MoveTo(bottomrailsep, iTween.Hash("x",0,"y", -0.12f, "z",-0.07150497f, "time", 0.5f, "easetype", "easeInOutCirc", "islocal", true));
			iTween.MoveTo(gripsep, iTween.Hash("x",0,"y", 0f, "z",-0.1f, "time", 0.5f, "easetype", "easeInOutCirc", "islocal", true));
			// Plays the pull-apart sound; unseperate plays pinchin instead.
			GetComponent<AudioSource>().PlayOneShot(pinchout);
			// Waits 0.6 s, a little longer than the 0.5 s tweens, so the busy flag clears only
			// after the motion has finished.
			yield return new WaitForSeconds(0.6f);
			seperateprocess = false;
		}
	}

	/// <summary>
	/// Reverse of seperate: puts the parts back together, slides the panel back to x 0 and raises
	/// the wheel to y 0.
	/// </summary>
	public override IEnumerator unseperate()
	{
		// Only runs when the gun is apart and no move is under way; otherwise the call does
		// nothing.
		if(seperateprocess || !seperated)
			yield break;
		else
		{
			seperated = false;
			seperateprocess = true;
			panelseperator.DOAnchorPos(new Vector2(0, 0), 0.5f);
			mainwheel.transform.DOLocalMoveY(0, 0.5f);
			// Re-enables the area that seperate disabled.
			wheelarea.enabled = true;
			// Magazine, slide, muzzle and grip rest at the local origin.
			iTween.MoveTo(magazinesep, iTween.Hash("x", 0, "y", 0, "z", 0, "time", 0.5f, "easetype", "easeInOutCirc", "islocal", true));
			iTween.MoveTo(slidesep, iTween.Hash("x",0,"y", 0, "z", 0, "time", 0.5f, "easetype", "easeInOutCirc", "islocal", true));
			iTween.MoveTo(muzzlesep, iTween.Hash("x",0,"y", 0, "z",0, "time", 0.5f, "easetype", "easeInOutCirc", "islocal", true));
			// Sights and bottom rail rest away from the origin. Their z here equals the z used in
			// seperate, so these values must change together with the ones there.
			iTween.MoveTo(sightssep, iTween.Hash("x",0,"y", -0.03603011f, "z",-0.02039458f, "time", 0.5f, "easetype", "easeInOutCirc", "islocal", true));
			iTween.MoveTo(bottomrailsep, iTween.Hash("x",0,"y", -0.06891678f, "z",-0.07150497f, "time", 0.5f, "easetype", "easeInOutCirc", "islocal", true));
			iTween.MoveTo(gripsep, iTween.Hash("x",0,"y", 0f, "z",0, "time", 0.5f, "easetype", "easeInOutCirc", "islocal", true));
			GetComponent<AudioSource>().PlayOneShot(pinchin);
			yield return new WaitForSeconds(0.6f);
			seperateprocess = false;
		}
	}

	/// <summary>
	/// Saves the finished build to PlayerPrefs and then loads level 2. It stores each part's
	/// camouflage index from guntexture, the style and colornumber, one visibility string per part,
	/// and main.gunname.
	/// </summary>
	public override void gunsave()
	{
		// The saving strings are built by appending, so they must be emptied first. Otherwise a
		// second save would append to the old digits.
		main.savingbody = string.Empty;
		main.savingmagazine = string.Empty;
		main.savingbottomrail = string.Empty;
		main.savingsights = string.Empty;
		main.savingslide = string.Empty;
		main.savinggrip = string.Empty;
		main.savingmuzzle = string.Empty;
		
		// Walks indices 0 to 16. A part array longer than 17 contributes only its first 17 flags,
		// and a shorter one stops adding digits once i reaches its Length.
		for(int i=0; i<17; i++)
		{
			// The integer keys hold the texture index last applied to each part, so guntexture
			// must have set main.*save before this point for the saved camouflage to be current.
			if(i<5)
			{
				PlayerPrefs.SetInt("bodymaterial", main.bodysave);
				PlayerPrefs.SetInt("slidematerial", main.slidesave);
				PlayerPrefs.SetInt("muzzlematerial", main.muzzlesave);
				PlayerPrefs.SetInt("sightsmaterial", main.sightssave);
				PlayerPrefs.SetInt("bottomrailmaterial", main.bottomrailsave);
				PlayerPrefs.SetInt("magazinematerial", main.magazinesave);
				PlayerPrefs.SetInt("gripmaterial", main.gripsave);
				PlayerPrefs.SetInt("style", style);
				PlayerPrefs.SetInt("color", colornumber);
			}
			// Appends '1' for an enabled renderer and '0' for a disabled one, in array order. For
			// example, body variant 0 shows renderers 0 to 2 and hides 3 to 5, which gives
			// "111000".
			if(i < main.bodymaterial.Length)
			{
				if(main.bodymaterial[i].GetComponent<Renderer>().enabled)
				{
					// savenumber is only a temporary digit; concatenating it with the string turns
					// the int into its text form.
					main.savenumber = 1;
					main.savingbody = string.Empty+main.savingbody+main.savenumber;
				}
				else
				{
					main.savenumber = 0;
					main.savingbody = string.Empty+main.savingbody+main.savenumber;
				}
			}
			
			// The same digit encoding is used for slide; with eight renderers and slide variant 1
			// shown, the string is "00110000".
			if(i < main.slidematerial.Length)
			{
				if(main.slidematerial[i].GetComponent<Renderer>().enabled)
				{
					main.savenumber = 1;
					main.savingslide = string.Empty+main.savingslide+main.savenumber;
				}
				else
				{
					main.savenumber = 0;
					main.savingslide = string.Empty+main.savingslide+main.savenumber;
				}
			}
			// Muzzle has eight renderers, so its string has eight digits, and at most one of them
			// is set by the muzzle logic in changingpart.
			if(i < main.muzzlematerial.Length)
			{
				if(main.muzzlematerial[i].GetComponent<Renderer>().enabled)
				{
					main.savenumber = 1;
					main.savingmuzzle = string.Empty+main.savingmuzzle+main.savenumber;
				}
				else
				{
					main.savenumber = 0;
					main.savingmuzzle = string.Empty+main.savingmuzzle+main.savenumber;
				}
			}
			// Sights, bottom rail, magazine and grip follow the same pattern, one digit per
			// renderer.
			if(i < main.sightsmaterial.Length)
			{
				if(main.sightsmaterial[i].GetComponent<Renderer>().enabled)
				{
					main.savenumber = 1;
					main.savingsights = string.Empty+main.savingsights+main.savenumber;
				}
				else
				{
					main.savenumber = 0;
					main.savingsights = string.Empty+main.savingsights+main.savenumber;
				}
			}
			if(i < main.bottomrailmaterial.Length)
			{
				if(main.bottomrailmaterial[i].GetComponent<Renderer>().enabled)
				{
					main.savenumber = 1;
					main.savingbottomrail = string.Empty+main.savingbottomrail+main.savenumber;
				}
				else
				{
					main.savenumber = 0;
					main.savingbottomrail = string.Empty+main.savingbottomrail+main.savenumber;
				}
			}
			if(i < main.magazinematerial.Length)
			{
				if(main.magazinematerial[i].GetComponent<Renderer>().enabled)
				{
					main.savenumber = 1;
					main.savingmagazine = string.Empty+main.savingmagazine+main.savenumber;
				}
				else
				{
					main.savenumber = 0;
					main.savingmagazine = string.Empty+main.savingmagazine+main.savenumber;
				}
			}
			if(i < main.gripmaterial.Length)
			{
				if(main.gripmaterial[i].GetComponent<Renderer>().enabled)
				{
					main.savenumber = 1;
					main.savinggrip = string.Empty+main.savinggrip+main.savenumber;
				}
				else
				{
					main.savenumber = 0;
					main.savinggrip = string.Empty+main.savinggrip+main.savenumber;
				}
			}	
		}
		
		
		// Each part's string goes under its own "...materialon" key, next to the "...material"
		// index key written in the loop.
		PlayerPrefs.SetString("bodymaterialon", main.savingbody);
		PlayerPrefs.SetString("slidematerialon", main.savingslide);
		PlayerPrefs.SetString("muzzlematerialon", main.savingmuzzle);
		PlayerPrefs.SetString("sightsmaterialon", main.savingsights);
		PlayerPrefs.SetString("bottomrailmaterialon", main.savingbottomrail);
		PlayerPrefs.SetString("magazinematerialon", main.savingmagazine);
		PlayerPrefs.SetString("gripmaterialon", main.savinggrip);
		// Stores which gun this build belongs to, taken from main.gunname.
		PlayerPrefs.SetString("gunnumber", main.gunname);
		// Called last, after every key has been written, so the next level can read the complete
		// build.
		register.ins.loadlevel(2);		
	}

	/// <summary>
	/// Hides every variant of the selected part. The part then counts as removed, and gunsave
	/// stores it as all zeros.
	/// </summary>
	public override void removingpart()
	{
		GetComponent<AudioSource>().PlayOneShot(remove);
		// Only sights, bottom rail, grip and muzzle have a branch; for body, slide or magazine the
		// method just plays the sound.
		if(piece==sights)
		{
			main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
			main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
			main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
		}
		else if(piece==bottomrail)
		{
			main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
			main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
		}
		else if(piece==grip)
		{
			main.gripmaterial[0].GetComponent<Renderer>().enabled = false;
			main.gripmaterial[1].GetComponent<Renderer>().enabled = false;
			main.gripmaterial[2].GetComponent<Renderer>().enabled = false;
		}
		else if(piece==muzzle)
		{
			// Muzzle clears all eight renderers, covering both muzzle kinds for all four slide
			// variants.
			main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
			main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
			main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
			main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
			main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
			main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
			main.muzzlematerial[6].GetComponent<Renderer>().enabled = false;
			main.muzzlematerial[7].GetComponent<Renderer>().enabled = false;
		}
	}

	/// <summary>
	/// Shows the variant numbered val for the selected part and keeps linked parts consistent. A
	/// new body changes which grip renderer is used, and a new slide moves the muzzle to the
	/// matching renderer.
	/// </summary>
	public override void changingpart(int val)
	{
		// The crosshair is hidden on every part change; only a sights change made while touchable
		// turns it back on.
		crosshairobj.SetActive(false);
		// Body variant 0 is renderers 0 to 2 and variant 1 is renderers 3 to 5.
		if(piece==body)
		{
			if(val==0)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.bodymaterial[0].GetComponent<Renderer>().enabled = true;
				main.bodymaterial[1].GetComponent<Renderer>().enabled = true;
				main.bodymaterial[2].GetComponent<Renderer>().enabled = true;
				main.bodymaterial[3].GetComponent<Renderer>().enabled = false;
				main.bodymaterial[4].GetComponent<Renderer>().enabled = false;
				main.bodymaterial[5].GetComponent<Renderer>().enabled = false;

				// Grip renderer 0 fits body variant 0 and grip renderer 1 fits body variant 1. A
				// grip already in the other body's form is swapped across, while grip 2 and a
				// removed grip are left as they are.
				if(main.gripmaterial[1].GetComponent<Renderer>().enabled)
				{
					main.gripmaterial[0].GetComponent<Renderer>().enabled = true;
					main.gripmaterial[1].GetComponent<Renderer>().enabled = false;
				}
				
			}
			
			if(val==1)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.bodymaterial[0].GetComponent<Renderer>().enabled = false;
				main.bodymaterial[1].GetComponent<Renderer>().enabled = false;
				main.bodymaterial[2].GetComponent<Renderer>().enabled = false;
				main.bodymaterial[3].GetComponent<Renderer>().enabled = true;
				main.bodymaterial[4].GetComponent<Renderer>().enabled = true;
				main.bodymaterial[5].GetComponent<Renderer>().enabled = true;

				if(main.gripmaterial[0].GetComponent<Renderer>().enabled)
				{
					main.gripmaterial[1].GetComponent<Renderer>().enabled = true;
					main.gripmaterial[0].GetComponent<Renderer>().enabled = false;
				}
			}
		}
		
		
		
		// Slide variant k is the pair slide[2k] and slide[2k+1], so val 0 to 3 covers all eight
		// renderers.
		if(piece==slide)
		{
			if(val==0)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.slidematerial[0].GetComponent<Renderer>().enabled = true;
				main.slidematerial[1].GetComponent<Renderer>().enabled = true;
				main.slidematerial[2].GetComponent<Renderer>().enabled = false;
				main.slidematerial[3].GetComponent<Renderer>().enabled = false;
				main.slidematerial[4].GetComponent<Renderer>().enabled = false;
				main.slidematerial[5].GetComponent<Renderer>().enabled = false;
				main.slidematerial[6].GetComponent<Renderer>().enabled = false;
				main.slidematerial[7].GetComponent<Renderer>().enabled = false;
				
				// Muzzle renderers also come in pairs per slide variant: the even index 2k is the
				// nh1-textured muzzle and the odd index 2k+1 is the silencer. This moves the
				// current muzzle kind onto slide 0. If no muzzle is shown, nothing is turned on.
				if(main.muzzlematerial[2].GetComponent<Renderer>().enabled || main.muzzlematerial[4].GetComponent<Renderer>().enabled || main.muzzlematerial[6].GetComponent<Renderer>().enabled)
				{
					main.muzzlematerial[0].GetComponent<Renderer>().enabled = true;
					main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
					main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
					main.muzzlematerial[6].GetComponent<Renderer>().enabled = false;
				}
				else if(main.muzzlematerial[3].GetComponent<Renderer>().enabled || main.muzzlematerial[5].GetComponent<Renderer>().enabled || main.muzzlematerial[7].GetComponent<Renderer>().enabled)
				{
					main.muzzlematerial[1].GetComponent<Renderer>().enabled = true;
					main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
					main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
					main.muzzlematerial[7].GetComponent<Renderer>().enabled = false;
				}
			}
			
			// Same pattern for slide variant 1, which uses slide renderers 2 and 3.
			if(val==1)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.slidematerial[0].GetComponent<Renderer>().enabled = false;
				main.slidematerial[1].GetComponent<Renderer>().enabled = false;
				main.slidematerial[2].GetComponent<Renderer>().enabled = true;
				main.slidematerial[3].GetComponent<Renderer>().enabled = true;
				main.slidematerial[4].GetComponent<Renderer>().enabled = false;
				main.slidematerial[5].GetComponent<Renderer>().enabled = false;
				main.slidematerial[6].GetComponent<Renderer>().enabled = false;
				main.slidematerial[7].GetComponent<Renderer>().enabled = false;

				// An even muzzle on any other slide becomes muzzle[2], and an odd one becomes
				// muzzle[3]. The even check runs first.
				if(main.muzzlematerial[0].GetComponent<Renderer>().enabled || main.muzzlematerial[4].GetComponent<Renderer>().enabled || main.muzzlematerial[6].GetComponent<Renderer>().enabled)
				{
					main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
					main.muzzlematerial[2].GetComponent<Renderer>().enabled = true;
					main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
					main.muzzlematerial[6].GetComponent<Renderer>().enabled = false;
				}
				else if(main.muzzlematerial[1].GetComponent<Renderer>().enabled || main.muzzlematerial[5].GetComponent<Renderer>().enabled || main.muzzlematerial[7].GetComponent<Renderer>().enabled)
				{
					main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
					main.muzzlematerial[3].GetComponent<Renderer>().enabled = true;
					main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
					main.muzzlematerial[7].GetComponent<Renderer>().enabled = false;	
				}
			}
			if(val==2)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.slidematerial[0].GetComponent<Renderer>().enabled = false;
				main.slidematerial[1].GetComponent<Renderer>().enabled = false;
				main.slidematerial[2].GetComponent<Renderer>().enabled = false;
				main.slidematerial[3].GetComponent<Renderer>().enabled = false;
				main.slidematerial[4].GetComponent<Renderer>().enabled = true;
				main.slidematerial[5].GetComponent<Renderer>().enabled = true;
				main.slidematerial[6].GetComponent<Renderer>().enabled = false;
				main.slidematerial[7].GetComponent<Renderer>().enabled = false;
				
				// Example: with muzzle[1] (silencer on slide 0) shown, switching to slide 2 fails
				// the even check, hides muzzle[1] and shows muzzle[5].
				if(main.muzzlematerial[2].GetComponent<Renderer>().enabled || main.muzzlematerial[0].GetComponent<Renderer>().enabled || main.muzzlematerial[6].GetComponent<Renderer>().enabled)
				{
					main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
					main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
					main.muzzlematerial[4].GetComponent<Renderer>().enabled = true;
					main.muzzlematerial[6].GetComponent<Renderer>().enabled = false;
				}
				else if(main.muzzlematerial[3].GetComponent<Renderer>().enabled || main.muzzlematerial[1].GetComponent<Renderer>().enabled || main.muzzlematerial[7].GetComponent<Renderer>().enabled)
				{
					main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
					main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
					main.muzzlematerial[5].GetComponent<Renderer>().enabled = true;
					main.muzzlematerial[7].GetComponent<Renderer>().enabled = false;	
				}
			}
			if(val==3)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.slidematerial[0].GetComponent<Renderer>().enabled = false;
				main.slidematerial[1].GetComponent<Renderer>().enabled = false;
				main.slidematerial[2].GetComponent<Renderer>().enabled = false;
				main.slidematerial[3].GetComponent<Renderer>().enabled = false;
				main.slidematerial[4].GetComponent<Renderer>().enabled = false;
				main.slidematerial[5].GetComponent<Renderer>().enabled = false;
				main.slidematerial[6].GetComponent<Renderer>().enabled = true;
				main.slidematerial[7].GetComponent<Renderer>().enabled = true;

				// Slide variant 3 maps the even muzzle to index 6 and the silencer to index 7.
				if(main.muzzlematerial[2].GetComponent<Renderer>().enabled || main.muzzlematerial[4].GetComponent<Renderer>().enabled || main.muzzlematerial[0].GetComponent<Renderer>().enabled)
				{
					main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
					main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
					main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
					main.muzzlematerial[6].GetComponent<Renderer>().enabled = true;
				}
				else if(main.muzzlematerial[3].GetComponent<Renderer>().enabled || main.muzzlematerial[5].GetComponent<Renderer>().enabled || main.muzzlematerial[1].GetComponent<Renderer>().enabled)
				{
					main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
					main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
					main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
					main.muzzlematerial[7].GetComponent<Renderer>().enabled = true;	
				}
			}
		}


		// Muzzle val 0 picks the even (nh1) muzzle and val 1 picks the odd (silencer) muzzle, at
		// the index of whichever slide renderer is enabled.
		if(piece==muzzle)
		{
			if(val==0)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[6].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[7].GetComponent<Renderer>().enabled = false;

				// Because slide variant k enables slide[2k], checking slide[j] for even j and
				// showing muzzle[j] puts the muzzle on the current slide. With slide variant 2
				// this shows muzzle[4].
				if(main.slidematerial[0].GetComponent<Renderer>().enabled)
				{
					main.muzzlematerial[0].GetComponent<Renderer>().enabled = true;
				}
				if(main.slidematerial[2].GetComponent<Renderer>().enabled)
				{
					main.muzzlematerial[2].GetComponent<Renderer>().enabled = true;
				}
				if(main.slidematerial[4].GetComponent<Renderer>().enabled)
				{
					main.muzzlematerial[4].GetComponent<Renderer>().enabled = true;
				}
				if(main.slidematerial[6].GetComponent<Renderer>().enabled)
				{
					main.muzzlematerial[6].GetComponent<Renderer>().enabled = true;
				}
			}
			if(val==1)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[6].GetComponent<Renderer>().enabled = false;
				main.muzzlematerial[7].GetComponent<Renderer>().enabled = false;

				// Odd slide indices select the silencer. For example, slide variant 3 enables
				// slide[7], so muzzle[7] is shown.
				if(main.slidematerial[1].GetComponent<Renderer>().enabled)
				{
					main.muzzlematerial[1].GetComponent<Renderer>().enabled = true;
				}
				if(main.slidematerial[3].GetComponent<Renderer>().enabled)
				{
					main.muzzlematerial[3].GetComponent<Renderer>().enabled = true;
				}
				if(main.slidematerial[5].GetComponent<Renderer>().enabled)
				{
					main.muzzlematerial[5].GetComponent<Renderer>().enabled = true;
				}
				if(main.slidematerial[7].GetComponent<Renderer>().enabled)
				{
					main.muzzlematerial[7].GetComponent<Renderer>().enabled = true;
				}
			}
		}

		
		
		
		// Sights changes only apply when touchable is true; otherwise the call shows nothing new
		// and the crosshair stays hidden.
		if(piece==sights)
		{
			if(val==0 && touchable)
			{
				crosshairobj.SetActive(true);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = true;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
			}
			if(val==1 && touchable)
			{
				crosshairobj.SetActive(true);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
			}
			if(val==2 && touchable)
			{
				crosshairobj.SetActive(true);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = true;
			}
		}
		
		// Bottom rail values map to renderers in rotated order: val 0 shows renderer 1, val 1
		// shows renderer 2 and val 2 shows renderer 0.
		if(piece==bottomrail)
		{
			if(val==0)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
			}
			if(val==1)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
			}
			if(val==2)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
			}
		}
		
		
		// Magazine val k shows magazine renderer k for k from 0 to 2.
		if(piece==magazine)
		{
			if(val==0)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.magazinematerial[0].GetComponent<Renderer>().enabled = true;
				main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
			}
			if(val==1)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[1].GetComponent<Renderer>().enabled = true;
				main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
			}
			if(val==2)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[2].GetComponent<Renderer>().enabled = true;
			}
		}
		
		
		
		// Grip val 0 uses the body-specific grip: renderer 0 when body variant 0 is shown,
		// renderer 1 when body variant 1 is shown. If neither body[0] nor body[3] is enabled, val
		// 0 changes nothing.
		if(piece==grip)
		{
			if(main.bodymaterial[0].GetComponent<Renderer>().enabled && val == 0)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.gripmaterial[0].GetComponent<Renderer>().enabled = true;
				main.gripmaterial[1].GetComponent<Renderer>().enabled = false;
				main.gripmaterial[2].GetComponent<Renderer>().enabled = false;
			}
			
			// Both body checks run in turn, so if body[0] and body[3] were both enabled, this
			// later branch would win.
			if(main.bodymaterial[3].GetComponent<Renderer>().enabled && val == 0)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.gripmaterial[0].GetComponent<Renderer>().enabled = false;
				main.gripmaterial[1].GetComponent<Renderer>().enabled = true;
				main.gripmaterial[2].GetComponent<Renderer>().enabled = false;
			}
			
			// Grip val 1 is renderer 2, the same for either body.
			if(val==1)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.gripmaterial[0].GetComponent<Renderer>().enabled = false;
				main.gripmaterial[1].GetComponent<Renderer>().enabled = false;
				main.gripmaterial[2].GetComponent<Renderer>().enabled = true;
			}
		}
	}

	/// <summary>
	/// Tells the object named "camochooserswitch" whether the grip is the selected part, by sending
	/// changeswitch true for the grip and false for every other part.
	/// </summary>
	public override void extras()
	{
		if(piece ==  grip )
			{
				GameObject.Find("camochooserswitch").SendMessage("changeswitch",true);
			}
		else
		{
			GameObject.Find("camochooserswitch").SendMessage("changeswitch",false);
		}
	}


	/// <summary>
	/// Applies camouflage texture i to every renderer of the selected part, including hidden
	/// variants, so a variant chosen later already carries it. The index is then stored in the
	/// part's save field for gunsave.
	/// </summary>
	public override void guntexture(int i)
	{
		// i must be a valid index into every texture array the branch reads; here those are
		// nh1textures and nh2textures.
		if(piece==body)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// The diffuse shader is set before the texture on each renderer's material.
			main.bodymaterial[0].GetComponent<Renderer>().material.shader = diffuse;
			main.bodymaterial[1].GetComponent<Renderer>().material.shader = diffuse;
			main.bodymaterial[2].GetComponent<Renderer>().material.shader = diffuse;
			main.bodymaterial[3].GetComponent<Renderer>().material.shader = diffuse;
			main.bodymaterial[4].GetComponent<Renderer>().material.shader = diffuse;
			main.bodymaterial[5].GetComponent<Renderer>().material.shader = diffuse;
			// Body renderers 0 to 2 take nh1 textures and renderers 3 to 5 take nh2 textures,
			// following the two body variants.
			main.bodymaterial[0].GetComponent<Renderer>().material.mainTexture = main.nh1textures[i];
			main.bodymaterial[1].GetComponent<Renderer>().material.mainTexture = main.nh1textures[i];
			main.bodymaterial[2].GetComponent<Renderer>().material.mainTexture = main.nh1textures[i];
			main.bodymaterial[3].GetComponent<Renderer>().material.mainTexture = main.nh2textures[i];
			main.bodymaterial[4].GetComponent<Renderer>().material.mainTexture = main.nh2textures[i];
			main.bodymaterial[5].GetComponent<Renderer>().material.mainTexture = main.nh2textures[i];
			main.bodysave = i;
		}
		else if(piece==slide)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			main.slidematerial[0].GetComponent<Renderer>().material.shader = diffuse;
			main.slidematerial[1].GetComponent<Renderer>().material.shader = diffuse;
			main.slidematerial[2].GetComponent<Renderer>().material.shader = diffuse;
			main.slidematerial[3].GetComponent<Renderer>().material.shader = diffuse;
			main.slidematerial[4].GetComponent<Renderer>().material.shader = diffuse;
			main.slidematerial[5].GetComponent<Renderer>().material.shader = diffuse;
			main.slidematerial[6].GetComponent<Renderer>().material.shader = diffuse;
			main.slidematerial[7].GetComponent<Renderer>().material.shader = diffuse;

			// Slide pairs follow the variants: variant 0 uses nh1, variant 1 uses nh2, and
			// variants 2 and 3 both use nh3.
			main.slidematerial[0].GetComponent<Renderer>().material.mainTexture = main.nh1textures[i];
			main.slidematerial[1].GetComponent<Renderer>().material.mainTexture = main.nh1textures[i];
			main.slidematerial[2].GetComponent<Renderer>().material.mainTexture = main.nh2textures[i];
			main.slidematerial[3].GetComponent<Renderer>().material.mainTexture = main.nh2textures[i];
			main.slidematerial[4].GetComponent<Renderer>().material.mainTexture = main.nh3textures[i];
			main.slidematerial[5].GetComponent<Renderer>().material.mainTexture = main.nh3textures[i];
			main.slidematerial[6].GetComponent<Renderer>().material.mainTexture = main.nh3textures[i];
			main.slidematerial[7].GetComponent<Renderer>().material.mainTexture = main.nh3textures[i];
			// Records the index for gunsave's "slidematerial" key.
			main.slidesave = i;
		}
		else if(piece==grip)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			main.gripmaterial[0].GetComponent<Renderer>().material.shader = diffuse;
			main.gripmaterial[1].GetComponent<Renderer>().material.shader = diffuse;
			main.gripmaterial[2].GetComponent<Renderer>().material.shader = diffuse;			
			// Grip renderers 0 and 1, the body-specific forms, share nh1; grip 2 uses nh2.
			main.gripmaterial[0].GetComponent<Renderer>().material.mainTexture = main.nh1textures[i];
			main.gripmaterial[1].GetComponent<Renderer>().material.mainTexture = main.nh1textures[i];
			main.gripmaterial[2].GetComponent<Renderer>().material.mainTexture = main.nh2textures[i];
			main.gripsave = i;
		}
		else if(piece==magazine)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			main.magazinematerial[0].GetComponent<Renderer>().material.shader = diffuse;
			main.magazinematerial[1].GetComponent<Renderer>().material.shader = diffuse;
			main.magazinematerial[2].GetComponent<Renderer>().material.shader = diffuse;
			// Each magazine variant reads its own texture array at the same index i.
			main.magazinematerial[0].GetComponent<Renderer>().material.mainTexture = main.nh1textures[i];
			main.magazinematerial[1].GetComponent<Renderer>().material.mainTexture = main.nh2textures[i];
			main.magazinematerial[2].GetComponent<Renderer>().material.mainTexture = main.deagle2textures[i];
			main.magazinesave = i;
		}
		else if(piece==sights)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			main.sightsmaterial[0].GetComponent<Renderer>().material.shader = diffuse;
			main.sightsmaterial[1].GetComponent<Renderer>().material.shader = diffuse;
			main.sightsmaterial[2].GetComponent<Renderer>().material.shader = diffuse;
			// Sights 0 and 1 share sights2 textures, and sights 2 uses the reflex array.
			main.sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = main.sights2textures[i];
			main.sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = main.sights2textures[i];
			main.sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = main.pistolreflextextures[i];
			main.sightssave = i;
		}
		else if(piece==bottomrail)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			main.bottomrailmaterial[0].GetComponent<Renderer>().material.shader = diffuse;
			main.bottomrailmaterial[1].GetComponent<Renderer>().material.shader = diffuse;
			main.bottomrailmaterial[2].GetComponent<Renderer>().material.shader = diffuse;
			// Each bottom rail renderer has its own texture array: renderer 0 uses flash, 1 uses
			// foregrip and 2 uses laser.
			main.bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.pistolflashtextures[i];
			main.bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.pistolforegriptextures[i];
			main.bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.pistollasertextures[i];
			main.bottomrailsave = i;
		}
		else if(piece==muzzle)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			main.muzzlematerial[0].GetComponent<Renderer>().material.shader = diffuse;
			main.muzzlematerial[1].GetComponent<Renderer>().material.shader = diffuse;
			main.muzzlematerial[2].GetComponent<Renderer>().material.shader = diffuse;
			main.muzzlematerial[3].GetComponent<Renderer>().material.shader = diffuse;
			main.muzzlematerial[4].GetComponent<Renderer>().material.shader = diffuse;
			main.muzzlematerial[5].GetComponent<Renderer>().material.shader = diffuse;
			main.muzzlematerial[6].GetComponent<Renderer>().material.shader = diffuse;
			main.muzzlematerial[7].GetComponent<Renderer>().material.shader = diffuse;
			// Even muzzle renderers use nh1 textures and odd renderers use silencer textures,
			// matching the even and odd muzzle kinds used by changingpart.
			main.muzzlematerial[0].GetComponent<Renderer>().material.mainTexture = main.nh1textures[i];
			main.muzzlematerial[1].GetComponent<Renderer>().material.mainTexture = main.nhsilencertextures[i];
			main.muzzlematerial[2].GetComponent<Renderer>().material.mainTexture = main.nh1textures[i];
			main.muzzlematerial[3].GetComponent<Renderer>().material.mainTexture = main.nhsilencertextures[i];
			main.muzzlematerial[4].GetComponent<Renderer>().material.mainTexture = main.nh1textures[i];
			main.muzzlematerial[5].GetComponent<Renderer>().material.mainTexture = main.nhsilencertextures[i];
			main.muzzlematerial[6].GetComponent<Renderer>().material.mainTexture = main.nh1textures[i];
			main.muzzlematerial[7].GetComponent<Renderer>().material.mainTexture = main.nhsilencertextures[i];
			// Stored like the other parts so gunsave writes it under "muzzlematerial".
			main.muzzlesave = i;
		}
	}
}
