/*
 * Drives a customizable gun model on top of buildmain. Two coroutines spread the attachment pieces
 * apart and bring them back together, with tweens and sounds. The other overrides act on whichever
 * part the inherited piece field currently matches: changingpart shows one variant by toggling
 * renderers in the arrays held by main, removingpart hides them, and guntexture swaps textures and
 * records the chosen texture index in main. gunsave reads those indexes and the renderers' enabled
 * flags, writes them to PlayerPrefs as integers and 0/1 strings, saves colors and loads another
 * level. The seperated and seperateprocess flags, shared by both coroutines, keep their animations
 * from overlapping.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// Every override reads the selected piece and the part renderers through inherited state. If piece
/// matches none of the compared fields, changingpart only hides the crosshair, removingpart only
/// plays its sound, and guntexture does nothing.
/// </summary>
public class aacontrol : buildmain {

    /// <summary>
    /// Coroutine that spreads the pieces out. It must be started with StartCoroutine, because
    /// calling it directly only builds the iterator and none of the body runs.
    /// </summary>
    public override IEnumerator seperate()
    {
        // A call made while either animation is still running returns at once, so repeated taps
        // during the 0.6 second window are ignored rather than queued.
        if (seperateprocess)
        {
            yield break;
        }
        // Pieces that are already apart are left alone, which makes repeated calls harmless.
        if (seperated)
        {
            yield break;
        }
        // Both flags are set before any tween starts, so unseperate, which checks the same flags,
        // refuses to run until this pass ends and then sees the new state.
        seperated = true;
        seperateprocess = true;
        // The panel slides to x 700 and the wheel drops to local y -30, both over 0.5 seconds
        // through DOTween.
        panelseperator.DOAnchorPos(new Vector2(700, 0), 0.5f);
        mainwheel.transform.DOLocalMoveY(-30f, 0.5f);
        // wheelarea stays disabled while the pieces are spread and is only enabled again by
        // unseperate.
        wheelarea.enabled = false;
        // Each piece moves in its parent's local space to a fixed offset, along one axis except
        // for the magazine, which moves on both x and y. All of them use the same 0.5 second
        // easeInOutCirc curve, so they arrive together.
        iTween.MoveTo(muzzlesep, iTween.Hash("x", -2.88f, "y", 0f, "z", 0f, "time", 0.5f, "easetype", "easeInOutCirc", "islocal", true));
        iTween.MoveTo(buttstocksep, iTween.Hash("x", 0f, "y", 1.76f, "z", 0f, "time", 0.5f, "easetype", "easeInOutCirc", "islocal", true));
        iTween.MoveTo(sightssep, iTween.Hash("x", 0f, "y", 0.85f, "z", 0f, "time", 0.5f, "easetype", "easeInOutCirc", "islocal", true));
        iTween.MoveTo(magazinesep, iTween.Hash("x", -0.48f, "y", -1.10f, "z", 0f, "time", 0.5f, "easetype", "easeInOutCirc", "islocal", true));
        iTween.MoveTo(bottomrailsep, iTween.Hash("x", 0f, "y", -0.65f, "z", 0f, "time", 0.5f, "easetype", "easeInOutCirc", "islocal", true));
        iTween.MoveTo(handguardsep, iTween.Hash("x", 0f, "y", 0f, "z", -1f, "time", 0.5f, "easetype", "easeInOutCirc", "islocal", true));
        iTween.MoveTo(siderailsep, iTween.Hash("x", 0f, "y", 0f, "z", 1f, "time", 0.5f, "easetype", "easeInOutCirc", "islocal", true));
        iTween.MoveTo(barrelsep, iTween.Hash("x", -0.63f, "y", 0f, "z", 0f, "time", 0.5f, "easetype", "easeInOutCirc", "islocal", true));
        // The pinch-out sound plays as the motion starts, whereas unseperate plays its sound only
        // after the pieces have returned.
        GetComponent<AudioSource>().PlayOneShot(pinchout);
        // 0.6 seconds outlasts the 0.5 second tweens, so the busy flag clears only after every
        // piece has reached its offset.
        yield return new WaitForSeconds(0.6f);
        seperateprocess = false;
    }

    /// <summary>
    /// Mirror of seperate, also run as a coroutine: it returns the panel, the wheel and every piece
    /// to zero, and it enables wheelarea again.
    /// </summary>
    public override IEnumerator unseperate()
    {
        // Same guard order as seperate. A running animation wins over the state check, and a model
        // that is already together returns without moving or playing anything.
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
        // Every target is the origin, so after this call the panel and each piece rest at zero,
        // whatever position they started from.
        panelseperator.DOAnchorPos(new Vector2(0, 0), 0.5f);
        mainwheel.transform.DOLocalMoveY(0f, 0.5f);
        wheelarea.enabled = true;
        iTween.MoveTo(muzzlesep, iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time", 0.5f, "easetype", "easeInOutCirc", "islocal", true));
        iTween.MoveTo(buttstocksep, iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time", 0.5f, "easetype", "easeInOutCirc", "islocal", true));
        iTween.MoveTo(sightssep, iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time", 0.5f, "easetype", "easeInOutCirc", "islocal", true));
        iTween.MoveTo(magazinesep, iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time", 0.5f, "easetype", "easeInOutCirc", "islocal", true));
        iTween.MoveTo(bottomrailsep, iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time", 0.5f, "easetype", "easeInOutCirc", "islocal", true));
        iTween.MoveTo(handguardsep, iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time", 0.5f, "easetype", "easeInOutCirc", "islocal", true));
        iTween.MoveTo(siderailsep, iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time", 0.5f, "easetype", "easeInOutCirc", "islocal", true));
        iTween.MoveTo(barrelsep, iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time", 0.5f, "easetype", "easeInOutCirc", "islocal", true));
        // Waiting before the sound ties the pinch-in cue to the moment the pieces meet rather than
        // to the start of the motion.
        yield return new WaitForSeconds(0.6f);
        GetComponent<AudioSource>().PlayOneShot(pinchin);
        seperateprocess = false;
    }

    /// <summary>
    /// Shows variant val of the selected piece by enabling renderers in main's arrays, and plays
    /// that piece's equip sound. A val with no matching branch still plays the sound but changes no
    /// renderer. An index past the end of an array throws IndexOutOfRangeException.
    /// </summary>
    public override void changingpart(int val)
    {
        // The crosshair is hidden on every call, and only the sights branch with val 1 to 3 turns
        // it back on. Changing any other piece therefore clears it.
        crosshairobj.SetActive(false);

        // The muzzle has a single variant: val 0 shows it, and any other value leaves its renderer
        // as it was.
        if (piece == muzzle)
        {
            GetComponent<AudioSource>().PlayOneShot(equip3);
            if (val == 0)
            {
                main.muzzlematerial[0].GetComponent<Renderer>().enabled = true;
            }
        }
        // Exactly one of the four sights renderers ends up visible, the one at index val.
        if (piece == sights)
        {
            GetComponent<AudioSource>().PlayOneShot(equip1);
            if (val == 0)
            {
                // val 0 is the only sights choice that leaves the crosshair hidden.
                crosshairobj.SetActive(false);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
            }
            // Values 1 to 3 show the crosshair together with the matching sight renderer.
            if (val == 1)
            {
                crosshairobj.SetActive(true);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
            }
            if (val == 2)
            {
                crosshairobj.SetActive(true);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
            }
            if (val == 3)
            {
                crosshairobj.SetActive(true);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = true;
            }
        }
        // The buttstock has two variants, toggled so that only the chosen one shows.
        if (piece == buttstock)
        {
            GetComponent<AudioSource>().PlayOneShot(equip3);
            if (val == 0)
            {
                main.buttstockmaterial[0].GetComponent<Renderer>().enabled = true;
                main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
            }
            if (val == 1)
            {
                main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[1].GetComponent<Renderer>().enabled = true;
            }
        }
        // Bottom-rail variants use different numbers of renderers. Instead of pairing each enable
        // with explicit disables, every renderer is hidden first and then the chosen group is
        // turned on.
        if (piece == bottomrail)
        {
            GetComponent<AudioSource>().PlayOneShot(equip2);
            // The loop runs over the whole array, so a variant enabled by an earlier call is
            // always cleared, even one at an index this method never names.
            for (int a = 0; a < main.bottomrailmaterial.Length; a++)
            {
                main.bottomrailmaterial[a].GetComponent<Renderer>().enabled = false;
            }
            if (val == 0)
            {
                main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
            }
            if (val == 1)
            {
                main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
            }
            if (val == 2)
            {
                main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
            }
            // Example: val 3 hides all entries and then enables indices 5, 6, 7 and 8, leaving the
            // rest off. val 2 uses 2 to 4 and val 4 uses 9 and 10. For val 6 to work, the array
            // needs at least 13 entries.
            if (val == 3)
            {
                main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
            }
            if (val == 4)
            {
                main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
            }
            if (val == 5)
            {
                main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
            }
            if (val == 6)
            {
                main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
            }
        }
        // The handguard, like the muzzle, has one variant. val 0 shows it, and other values only
        // play equip5.
        if (piece == handguard)
        {
            GetComponent<AudioSource>().PlayOneShot(equip5);
            if (val == 0)
            {
                main.handguardmaterial[0].GetComponent<Renderer>().enabled = true;
            }
        }
        // The barrel has two variants and plays equip4. Only the chosen index stays enabled.
        if (piece == barrel)
        {
            GetComponent<AudioSource>().PlayOneShot(equip4);
            if (val == 0)
            {
                main.barrelmaterial[0].GetComponent<Renderer>().enabled = true;
                main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
            }
            if (val == 1)
            {
                main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[1].GetComponent<Renderer>().enabled = true;
            }
        }
        // The magazine follows the barrel pattern but plays equip1.
        if (piece == magazine)
        {
            GetComponent<AudioSource>().PlayOneShot(equip1);
            if (val == 0)
            {
                main.magazinematerial[0].GetComponent<Renderer>().enabled = true;
                main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
            }
            if (val == 1)
            {
                main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[1].GetComponent<Renderer>().enabled = true;
            }
        }
        // The side rail has three variants. The chosen index is enabled and the other two are
        // disabled.
        if (piece == siderail)
        {
            GetComponent<AudioSource>().PlayOneShot(equip1);
            if (val == 0)
            {
                main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
            }
            if (val == 1)
            {
                main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
            }
            if (val == 2)
            {
                main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
            }
        }
    }
    /// <summary>
    /// Hides every renderer of the selected piece after playing the remove sound. Branches exist
    /// only for handguard, bottom rail, side rail, sights, buttstock and muzzle, so for any other
    /// piece the call only plays the sound.
    /// </summary>
    public override void removingpart()
    {
        // The sound plays before the piece check, so it is heard whichever piece is selected.
        GetComponent<AudioSource>().PlayOneShot(remove);
        if (piece == handguard)
        {
            main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
        }
        else if (piece == bottomrail)
        {
            // All thirteen bottom-rail entries are hidden. That covers every index changingpart
            // can enable, so whatever variant was shown disappears.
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
        }
        else if (piece == siderail)
        {
            main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
            main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
            main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
        }
        else if (piece == sights)
        {
            main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
            main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
            main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
            main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
        }
        else if (piece == buttstock)
        {
            main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
            main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
        }
        else if (piece == muzzle)
        {
            main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
        }
    }


    /// <summary>
    /// Applies texture i to every renderer of the selected piece and stores i in main's save field
    /// for that piece, which gunsave later writes to PlayerPrefs. The same i indexes several
    /// texture arrays, so it must be within bounds for every array the chosen branch reads.
    /// </summary>
    public override void guntexture(int i)
    {
        if (piece == body)
        {
            // Reading material rather than sharedMaterial gives each renderer its own material
            // instance in Unity, so the texture change stays on these renderers.
            main.bodymaterial[0].GetComponent<Renderer>().material.mainTexture = main.aa1textures[i];
            main.bodymaterial[1].GetComponent<Renderer>().material.mainTexture = main.aa1textures[i];
            main.bodymaterial[2].GetComponent<Renderer>().material.mainTexture = main.aa1textures[i];
            main.bodymaterial[3].GetComponent<Renderer>().material.mainTexture = main.aa1textures[i];
            main.bodysave = i;
        }
        else if (piece == muzzle)
        {
            main.muzzlematerial[0].GetComponent<Renderer>().material.mainTexture = main.silencertextures[i];
            main.muzzlesave = i;
        }
        else if (piece == buttstock)
        {
            main.buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = main.aa2textures[i];
            main.buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = main.aa2textures[i];
            main.buttstocksave = i;
        }
        else if (piece == sights)
        {
            // The first sights renderer takes its texture from aa1textures. The other three take
            // sightstextures at the same index.
            main.sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = main.aa1textures[i];
            main.sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
            main.sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
            main.sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
            main.sightssave = i;
        }
        else if (piece == magazine)
        {
            // The two magazine renderers read different arrays with the same index: aa2textures
            // for the first, aa1textures for the second.
            main.magazinematerial[0].GetComponent<Renderer>().material.mainTexture = main.aa2textures[i];
            main.magazinematerial[1].GetComponent<Renderer>().material.mainTexture = main.aa1textures[i];
            main.magazinesave = i;
        }
        else if (piece == bottomrail)
        {
            // Bottom-rail renderers draw on three arrays, all at index i. Index 0 reads
            // handgriptextures, indices 1 and 12 read aa2textures, and indices 2 to 11 read
            // bottomrailtextures.
            main.bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.handgriptextures[i];
            main.bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.aa2textures[i];
            main.bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = main.aa2textures[i];
            main.bottomrailsave = i;
        }
        else if (piece == handguard)
        {
            // Both the handguard and the barrel use aa1textures, so the same i gives them the same
            // source texture as the body.
            main.handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = main.aa1textures[i];
            main.handguardsave = i;
        }
        else if (piece == siderail)
        {
            main.siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.topsiderailtextures[i];
            main.siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.topsiderailtextures[i];
            main.siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.topsiderailtextures[i];
            main.siderailsave = i;
        }
        else if (piece == barrel)
        {
            main.barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = main.aa1textures[i];
            main.barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = main.aa1textures[i];
            main.barrelsave = i;
        }
    }

    /// <summary>
    /// Saves the current build and then leaves the scene. It stores the integer texture indexes,
    /// style and color, a 0/1 visibility string per part, each part's first material color and
    /// main.gunname, and only then calls register.ins.loadlevel(2).
    /// </summary>
    public override void gunsave()
    {
        // These strings are rebuilt by appending one digit per renderer. They must start empty, or
        // the new digits would follow the last save's.
        main.savingmuzzle = string.Empty;
        main.savingbuttstock = string.Empty;
        main.savinghandguard = string.Empty;
        main.savingmagazine = string.Empty;
        main.savingbottomrail = string.Empty;
        main.savingsights = string.Empty;
        main.savingsiderail = string.Empty;
        main.savingbarrel = string.Empty;

        // Each pass visits index a of every part array at once, and each array is read only while
        // a is below its Length. 37 is the largest array size that can be fully recorded.
        for (int a = 0; a < 37; a++)
        {
            // The integer keys do not depend on a, so the first five passes write the same values
            // each time.
            if (a < 5)
            {
                PlayerPrefs.SetInt("muzzlematerial", main.muzzlesave);
                PlayerPrefs.SetInt("bodymaterial", main.bodysave);
                PlayerPrefs.SetInt("buttstockmaterial", main.buttstocksave);
                PlayerPrefs.SetInt("handguardmaterial", main.handguardsave);
                PlayerPrefs.SetInt("magazinematerial", main.magazinesave);
                PlayerPrefs.SetInt("bottomrailmaterial", main.bottomrailsave);
                PlayerPrefs.SetInt("sightsmaterial", main.sightssave);
                PlayerPrefs.SetInt("siderailmaterial", main.siderailsave);
                PlayerPrefs.SetInt("barrelmaterial", main.barrelsave);

                // style and colornumber are inherited fields, stored alongside the per-part
                // texture indexes.
                PlayerPrefs.SetInt("style", style);
                PlayerPrefs.SetInt("color", colornumber);
            }
            // savenumber only holds the digit just appended, and each string gains one character
            // per renderer in array order. Body and muzzle entries are read without a null check,
            // so every slot in those arrays must be assigned.
            if (a < main.bodymaterial.Length)
            {
                if (main.bodymaterial[a].GetComponent<Renderer>().enabled)
                {
                    main.savenumber = 1;
                    main.savingbody = string.Empty + main.savingbody + main.savenumber;
                }
                else
                {
                    main.savenumber = 0;
                    main.savingbody = string.Empty + main.savingbody + main.savenumber;
                }
            }
            if (a < main.muzzlematerial.Length)
            {
                if (main.muzzlematerial[a].GetComponent<Renderer>().enabled)
                {
                    main.savenumber = 1;
                    main.savingmuzzle = string.Empty + main.savingmuzzle + main.savenumber;
                }
                else
                {
                    main.savenumber = 0;
                    main.savingmuzzle = string.Empty + main.savingmuzzle + main.savenumber;
                }

            }
            // Example: a buttstock whose first renderer is shown and second hidden produces "10".
            // From this part on, a null slot counts as hidden and appends 0.
            if (a < main.buttstockmaterial.Length)
            {
                if (main.buttstockmaterial[a] != null && main.buttstockmaterial[a].GetComponent<Renderer>().enabled)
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
            if (a < main.handguardmaterial.Length)
            {
                if (main.handguardmaterial[a] != null && main.handguardmaterial[a].GetComponent<Renderer>().enabled)
                {
                    main.savenumber = 1;
                    main.savinghandguard = string.Empty + main.savinghandguard + main.savenumber;
                }
                else
                {
                    main.savenumber = 0;
                    main.savinghandguard = string.Empty + main.savinghandguard + main.savenumber;
                }

            }
            if (a < main.magazinematerial.Length)
            {
                if (main.magazinematerial[a] != null && main.magazinematerial[a].GetComponent<Renderer>().enabled)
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
            if (a < main.bottomrailmaterial.Length)
            {
                if (main.bottomrailmaterial[a] != null && main.bottomrailmaterial[a].GetComponent<Renderer>().enabled)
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
            if (a < main.sightsmaterial.Length)
            {
                if (main.sightsmaterial[a] != null && main.sightsmaterial[a].GetComponent<Renderer>().enabled)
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
            if (a < main.siderailmaterial.Length)
            {
                if (main.siderailmaterial[a] != null && main.siderailmaterial[a].GetComponent<Renderer>().enabled)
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
            if (a < main.barrelmaterial.Length)
            {
                if (main.barrelmaterial[a] != null && main.barrelmaterial[a].GetComponent<Renderer>().enabled)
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
        }
        // These keys end in "on" and hold the visibility strings. They are separate from the
        // integer texture-index keys written above under the same part names.
        PlayerPrefs.SetString("bodymaterialon", main.savingbody);
        PlayerPrefs.SetString("muzzlematerialon", main.savingmuzzle);
        PlayerPrefs.SetString("buttstockmaterialon", main.savingbuttstock);
        PlayerPrefs.SetString("handguardmaterialon", main.savinghandguard);
        PlayerPrefs.SetString("magazinematerialon", main.savingmagazine);
        PlayerPrefs.SetString("bottomrailmaterialon", main.savingbottomrail);
        PlayerPrefs.SetString("sightsmaterialon", main.savingsights);
        PlayerPrefs.SetString("siderailmaterialon", main.savingsiderail);
        PlayerPrefs.SetString("barrelmaterialon", main.savingbarrel);

        // Each part's color comes from the material on its first renderer, and the other
        // renderers' colors are not read. Every array must therefore have a non-null entry at
        // index 0.
        savecolor("body", main.bodymaterial[0].GetComponent<Renderer>().material.color);
        savecolor("muzzle", main.muzzlematerial[0].GetComponent<Renderer>().material.color);
        savecolor("handguard", main.handguardmaterial[0].GetComponent<Renderer>().material.color);
        savecolor("magazine", main.magazinematerial[0].GetComponent<Renderer>().material.color);
        savecolor("bottomrail", main.bottomrailmaterial[0].GetComponent<Renderer>().material.color);
        savecolor("sights", main.sightsmaterial[0].GetComponent<Renderer>().material.color);
        savecolor("siderail", main.siderailmaterial[0].GetComponent<Renderer>().material.color);
        savecolor("barrel", main.barrelmaterial[0].GetComponent<Renderer>().material.color);
        savecolor("buttstock", main.buttstockmaterial[0].GetComponent<Renderer>().material.color);

        // All PlayerPrefs keys are set before register.ins.loadlevel(2) is called, so the scene
        // change starts only after the whole build has been written.
        PlayerPrefs.SetString("gunnumber", main.gunname);
        register.ins.loadlevel(2);
    }
}
