/*
 * Drives one pistol model in a gun-building screen by overriding buildmain's hooks: it animates
 * the part groups apart and back together, picks which variant of a part is shown, hides removable
 * parts, applies camouflage textures, and saves the finished setup. The part choice is kept purely
 * as Renderer.enabled flags on the arrays held by main. changingpart and removingpart write those
 * flags, and gunsave later reads them back into digit strings. guntexture records the chosen
 * texture index in main's save fields, which gunsave also persists. Every editing method branches
 * on piece, the currently selected part. The seperated and seperateprocess flags let only one
 * explode or reassemble animation run at a time.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
/// <summary>
/// Part references, audio clips, flags and UI objects come from buildmain, and the per-part
/// renderer arrays and texture arrays come through main.
/// </summary>
public class  eaglecontrol : buildmain {
	
	

    /// <summary>
    /// Coroutine that spreads the part groups apart. It exits at once if an animation is still
    /// running or the parts are already apart, so repeated taps are ignored.
    /// </summary>
    public override IEnumerator seperate()
	{
	
		if(seperateprocess == true)
		{
		yield break;
		}
		if(seperated == true)
		{
		yield break;
		}
		// Both flags are set before any tween starts, so a second call made during the 0.5 second
		// motion hits the guards above and stops.
		seperated = true;
		seperateprocess = true;
        // Slides the panel to x = 700 and lowers the wheel by 30 units, then disables wheelarea so
        // variants can't be chosen while the gun is spread out.
        panelseperator.DOAnchorPos(new Vector2(700, 0f), 0.5f);
        mainwheel.transform.DOLocalMoveY(-30f, 0.5f);
        wheelarea.enabled = false;
		// Each group moves in local space, relative to its parent, to a fixed offset over 0.5
		// seconds; reassembly moves it back from this offset.
		iTween.MoveTo(magazinesep, iTween.Hash("x", 0f,"y", -1.4f,"z", -0.3f,"time", 0.5f,"easetype", "easeInOutCirc","islocal", true));
		iTween.MoveTo(slidesep, iTween.Hash("x", 0f,"y", 0.4f,"z", -1f,"time", 0.5f,"easetype", "easeInOutCirc","islocal", true));
		iTween.MoveTo(barrelsep, iTween.Hash("x", 0f,"y", 0.35f,"z", 0.8f,"time", 0.5f,"easetype", "easeInOutCirc","islocal", true));
		iTween.MoveTo(sightssep, iTween.Hash("x", 0f,"y", 0.85f,"z", 0.7547805f,"time", 0.5f,"easetype", "easeInOutCirc","islocal", true));
		iTween.MoveTo(bottomrailsep, iTween.Hash("x", 0f,"y", -0.6f,"z", -0.9008948f,"time", 0.5f,"easetype", "easeInOutCirc","islocal", true));
		iTween.MoveTo(gripsep, iTween.Hash("x", 0f,"y", 0f,"z", -0.7f,"time", 0.5f,"easetype", "easeInOutCirc","islocal", true));
		GetComponent<AudioSource>().PlayOneShot(pinchout); 
		// Waits 0.6 seconds, a little longer than the 0.5 second tweens, so seperateprocess is
		// cleared only after the motion has finished.
		yield return  new WaitForSeconds(0.6f);
		seperateprocess = false;
		yield break;}
	

    /// <summary>
    /// Reverse of seperate: it runs only when the parts are apart and no animation is running, and
    /// it restores the panel, the wheel and wheelarea.
    /// </summary>
    public override IEnumerator unseperate()
	{
		if(seperateprocess == true)
		{
		yield break;
		}
		if(seperated == false)
		{
		yield break;
		}
		seperated = false;
		seperateprocess = true;
        panelseperator.DOAnchorPos(new Vector2(0f, 0f), 0.5f);
        mainwheel.transform.DOLocalMoveY(0f, 0.5f);
        wheelarea.enabled = true;
		// Magazine, slide, barrel and grip return to their local origin. Sights and bottom rail
		// return to non-zero resting points whose z equals their spread-out z, so they move only
		// along y, for example sights from 0.85 down to 0.3555181.
		iTween.MoveTo(magazinesep, iTween.Hash("x", 0f,"y", 0f,"z", 0f,"time", 0.5f,"easetype", "easeInOutCirc","islocal", true));
		iTween.MoveTo(slidesep, iTween.Hash("x", 0f,"y", 0f,"z", 0f,"time", 0.5f,"easetype", "easeInOutCirc","islocal", true));
		iTween.MoveTo(barrelsep, iTween.Hash("x", 0f,"y", 0f,"z", 0f,"time", 0.5f,"easetype", "easeInOutCirc","islocal", true));
		iTween.MoveTo(sightssep, iTween.Hash("x", 0f,"y", 0.3555181f,"z", 0.7547805f,"time", 0.5f,"easetype", "easeInOutCirc","islocal", true));
		iTween.MoveTo(bottomrailsep, iTween.Hash("x", 0f,"y", -0.06781477f,"z", -0.9008948f,"time", 0.5f,"easetype", "easeInOutCirc","islocal", true));
		iTween.MoveTo(gripsep, iTween.Hash("x", 0f,"y", 0f,"z", 0f,"time", 0.5f,"easetype", "easeInOutCirc","islocal", true));
		yield return  new WaitForSeconds(0.6f);
		// The sound plays after the wait, when the parts have settled; seperate plays its sound as
		// the motion starts.
		GetComponent<AudioSource>().PlayOneShot(pinchin); 
		seperateprocess = false;
		yield break;}
	

    /// <summary>
    /// Encodes the visible variant of each part group as a string with one digit per array element
    /// in index order: 1 if its renderer is enabled, 0 if not. For example, a four-element barrel
    /// array with only index 2 shown gives "0010". It then writes everything to PlayerPrefs and
    /// loads scene 2.
    /// </summary>
    public override void gunsave()
	{
		// The strings live on main and are built by appending, so they have to be emptied first or
		// the digits from an earlier save would stay in front.
		main.savingslide = string.Empty;
		main.savinggrip = string.Empty;
		main.savingmagazine = string.Empty;
		main.savingbottomrail = string.Empty;
		main.savingsights = string.Empty;
		main.savingslide = string.Empty;
		main.savinggrip = string.Empty;
		main.savingbarrel = string.Empty;
		// Each array is checked against its own Length, so a shorter array simply stops adding
		// digits once i reaches its size; at most the first 17 elements of any array are encoded.
		for(int i = 0; i < 17; i++) 
		{
			// Stores the texture indexes recorded by guntexture, plus style and colornumber, as
			// ints under fixed keys.
			if(i < 5)
			{
				PlayerPrefs.SetInt("bodymaterial", main.bodysave);
				PlayerPrefs.SetInt("slidematerial", main.slidesave);
				PlayerPrefs.SetInt("barrelmaterial", main.barrelsave);
				PlayerPrefs.SetInt("sightsmaterial", main.sightssave);
				PlayerPrefs.SetInt("bottomrailmaterial", main.bottomrailsave);
				PlayerPrefs.SetInt("magazinematerial", main.magazinesave);
				PlayerPrefs.SetInt("gripmaterial", main.gripsave);
				PlayerPrefs.SetInt("style", style);
				PlayerPrefs.SetInt("color", colornumber);
			}
			if(i < main.slidematerial.Length)
			{
				if(main.slidematerial [i].GetComponent<Renderer>().enabled == true)
				{
					// string.Empty + string + int is string concatenation, so the int 1 or 0 is
					// added as a single digit character.
					main.savenumber = 1;
					main.savingslide = string.Empty + main.savingslide + main.savenumber;
				}
				else
				{
					main.savenumber = 0;
					main.savingslide = string.Empty + main.savingslide + main.savenumber;
				}
			}
			if(i < main.barrelmaterial.Length)
			{
				if(main.barrelmaterial [i].GetComponent<Renderer>().enabled == true)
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
			if(i < main.sightsmaterial.Length)
			{
				if(main.sightsmaterial [i].GetComponent<Renderer>().enabled == true)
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
			if(i < main.bottomrailmaterial.Length)
			{
				if(main.bottomrailmaterial [i].GetComponent<Renderer>().enabled == true)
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
			if(i < main.magazinematerial.Length)
			{
				if(main.magazinematerial [i].GetComponent<Renderer>().enabled == true)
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
			if(i < main.gripmaterial.Length)
			{
				if(main.gripmaterial [i].GetComponent<Renderer>().enabled == true)
				{
					main.savenumber = 1;
					main.savinggrip = string.Empty + main.savinggrip + main.savenumber;
				}
				else
				{
					main.savenumber = 0;
					main.savinggrip = string.Empty + main.savinggrip + main.savenumber;
				}
			}
		}

		// The keys ending in "materialon" hold the visibility strings. Loading code must read them
		// back with the same array order to restore which variant is shown.
		PlayerPrefs.SetString("slidematerialon", main.savingslide);
		PlayerPrefs.SetString("barrelmaterialon", main.savingbarrel);
		PlayerPrefs.SetString("sightsmaterialon", main.savingsights);
		PlayerPrefs.SetString("bottomrailmaterialon", main.savingbottomrail);
		PlayerPrefs.SetString("magazinematerialon", main.savingmagazine);
		PlayerPrefs.SetString("gripmaterialon", main.savinggrip);
		PlayerPrefs.SetString("gunnumber", main.gunname);
        // The scene change comes last, after every PlayerPrefs value has been written.
        register.ins.loadlevel(2);
	}

    /// <summary>
    /// Hides every variant of the selected part so that none is shown, which gunsave then stores as
    /// all zeros. Only sights, bottom rail and grip react; any other piece just plays the sound.
    /// </summary>
    public override void removingpart()
    {
        GetComponent<AudioSource>().PlayOneShot(remove);
        if (piece == sights)
        {
            // The indexes are fixed, so sightsmaterial needs at least five elements here and
            // bottomrailmaterial at least three.
            main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
            main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
            main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
            main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
            main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
        }
        else if (piece == bottomrail)
        {
            main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
        }
        else if (piece == grip)
        {
            main.gripmaterial[0].GetComponent<Renderer>().enabled = false;

        }

    }

    /// <summary>
    /// Shows only variant val of the selected part and hides the others in that group, playing that
    /// group's equip sound. A val with no matching branch changes nothing, except that the
    /// crosshair stays hidden.
    /// </summary>
    public override void changingpart(int val)
    {
        // The crosshair is hidden first and turned back on only when sights variant 0, 1 or 2 is
        // chosen.
        crosshairobj.SetActive(false);

        // Barrel choices 0 to 3 each show one of four renderers; the array must have at least four
        // elements.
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
			if(val == 1)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
                main.barrelmaterial [0].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial [1].GetComponent<Renderer>().enabled = true;
                main.barrelmaterial [2].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial [3].GetComponent<Renderer>().enabled = false;
			}
			if(val == 2)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.barrelmaterial [0].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial [1].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial [2].GetComponent<Renderer>().enabled = true;
                main.barrelmaterial [3].GetComponent<Renderer>().enabled = false;
			}
			if(val == 3)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.barrelmaterial [0].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial [1].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial [2].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial [3].GetComponent<Renderer>().enabled = true;
			}
        }
		if(piece == sights)
		{
            // Sights change only while touchable is true; otherwise nothing is shown or hidden and
            // the crosshair stays off.
            if (val == 0 && touchable == true)
            {
                crosshairobj.SetActive(true);
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = true;
				main.sightsmaterial [1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial [2].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial [3].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial [4].GetComponent<Renderer>().enabled = false;
			}
            if (val == 1 && touchable == true)
            {
                crosshairobj.SetActive(true);
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
            }
            if (val == 2 && touchable == true)
            {
                crosshairobj.SetActive(true);
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
            }
            // Variants 3 and 4 are shown with the crosshair left off, unlike variants 0 to 2.
            if (val == 3 && touchable == true)
            {
                crosshairobj.SetActive(false);
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
            }
            if (val == 4 && touchable == true)
            {
                crosshairobj.SetActive(false);
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[4].GetComponent<Renderer>().enabled = true;
            }

		}
        // Bottom rail has three variants, 0 to 2, and uses equip2, the same sound as the magazine.
        if(piece == bottomrail)
		{
			if(val == 0)
			{

				GetComponent<AudioSource>().PlayOneShot(equip2);
                main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
			}
			if(val == 1)
			{

				GetComponent<AudioSource>().PlayOneShot(equip2);
                main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
				
			}
			if(val == 2)
			{
				
				GetComponent<AudioSource>().PlayOneShot(equip2);
                main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
			}
		}
        // Magazine has two variants, 0 and 1.
        if (piece == magazine)
		{
			if(val == 0)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
                main.magazinematerial[0].GetComponent<Renderer>().enabled = true;
                main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
			}
			if(val == 1)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
                main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[1].GetComponent<Renderer>().enabled = true;
			}
		}
        // Grip has a single variant, so val 0 just turns it back on after removingpart has hidden
        // it.
        if (piece == grip)
		{
			if(val == 0)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
                main.gripmaterial[0].GetComponent<Renderer>().enabled = true;
			}
		}
    }

    /// <summary>
    /// Tells the object named "camochooserswitch" to call changeswitch with true when grip is
    /// selected and false for any other part. GameObject.Find looks the object up by exact name,
    /// and it must be active in the scene or the call fails.
    /// </summary>
    public override void extras()
    {
        if (piece == grip)
        {
            GameObject.Find("camochooserswitch").SendMessage("changeswitch", true);
        }else
        {
            GameObject.Find("camochooserswitch").SendMessage("changeswitch", false);
        }
    }

    /// <summary>
    /// Sets a diffuse shader and the texture at index i on every renderer of the selected part,
    /// then stores i in main's save field for that part so gunsave can persist it. Because of
    /// Renderer.material, each renderer gets its own material instance instead of changing a shared
    /// one.
    /// </summary>
    public override void guntexture(int i)
    {
        if (piece == body)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.bodymaterial[0].GetComponent<Renderer>().material.shader = diffuse;
            main.bodymaterial[1].GetComponent<Renderer>().material.shader = diffuse;
            main.bodymaterial[2].GetComponent<Renderer>().material.shader = diffuse;
            // The three body renderers all take the same entry from deagletextures.
            main.bodymaterial[0].GetComponent<Renderer>().material.mainTexture = main.deagletextures[i];
            main.bodymaterial[1].GetComponent<Renderer>().material.mainTexture = main.deagletextures[i];
            main.bodymaterial[2].GetComponent<Renderer>().material.mainTexture = main.deagletextures[i];
            main.bodysave = i;
            
        }
        else if (piece == slide)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.slidematerial[0].GetComponent<Renderer>().material.shader = diffuse;
            main.slidematerial[0].GetComponent<Renderer>().material.mainTexture = main.deagletextures[i];
            // Only the first slide renderer is textured, and slidesave records i.
            main.slidesave = i;
        }
        else if (piece == grip)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.gripmaterial[0].GetComponent<Renderer>().material.shader = diffuse;
            main.gripmaterial[0].GetComponent<Renderer>().material.mainTexture = main.deagletextures[i];
            main.gripsave = i;
        }
        else if (piece == magazine)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.magazinematerial[0].GetComponent<Renderer>().material.shader = diffuse;
            main.magazinematerial[1].GetComponent<Renderer>().material.shader = diffuse;
            main.magazinematerial[0].GetComponent<Renderer>().material.mainTexture = main.deagletextures[i];
            // The second magazine renderer reads deagle2textures at the same index, so both arrays
            // need at least i + 1 entries.
            main.magazinematerial[1].GetComponent<Renderer>().material.mainTexture = main.deagle2textures[i];
            main.magazinesave = i;
        }
        else if (piece == sights)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.sightsmaterial[0].GetComponent<Renderer>().material.shader = diffuse;
            main.sightsmaterial[1].GetComponent<Renderer>().material.shader = diffuse;
            main.sightsmaterial[2].GetComponent<Renderer>().material.shader = diffuse;
            main.sightsmaterial[3].GetComponent<Renderer>().material.shader = diffuse;
            main.sightsmaterial[4].GetComponent<Renderer>().material.shader = diffuse;
            // Sights variants 1 to 3 share sights2textures, while variants 0 and 4 each use their
            // own array, all at index i.
            main.sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = main.pistolreflextextures[i];
            main.sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = main.sights2textures[i];
            main.sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = main.sights2textures[i];
            main.sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = main.sights2textures[i];
            main.sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = main.pistolscopetextures[i];
            main.sightssave = i;
        }
        else if (piece == bottomrail)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.bottomrailmaterial[0].GetComponent<Renderer>().material.shader = diffuse;
            main.bottomrailmaterial[1].GetComponent<Renderer>().material.shader = diffuse;
            main.bottomrailmaterial[2].GetComponent<Renderer>().material.shader = diffuse;
            // Each bottom rail variant has its own texture array: index 2 uses
            // pistolflashtextures, 0 pistolforegriptextures and 1 pistollasertextures.
            main.bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.pistolflashtextures[i];
            main.bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.pistolforegriptextures[i];
            main.bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.pistollasertextures[i];
            main.bottomrailsave = i;
        }
        else if (piece == barrel)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.barrelmaterial[0].GetComponent<Renderer>().material.shader = diffuse;
            main.barrelmaterial[1].GetComponent<Renderer>().material.shader = diffuse;
            main.barrelmaterial[2].GetComponent<Renderer>().material.shader = diffuse;
            main.barrelmaterial[3].GetComponent<Renderer>().material.shader = diffuse;
            // Barrel variant 0 uses deagletextures and variants 1 to 3 use deagle2textures, so a
            // single i has to be valid in both arrays.
            main.barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = main.deagletextures[i];
            main.barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = main.deagle2textures[i];
            main.barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = main.deagle2textures[i];
            main.barrelmaterial[3].GetComponent<Renderer>().material.mainTexture = main.deagle2textures[i];
            main.barrelsave = i;
        }
    }
}
