/*
 * Drives the customisation screen for one weapon model. It animates the model's parts apart and
 * back together, swaps which variant of each part is visible, retextures parts and saves the
 * build. Each part is a set of variant renderers held on the shared main object, and a variant
 * counts as equipped when its Renderer is enabled; changingpart, removingpart and guntexture act
 * on whichever part the inherited piece field points to. Barrel and top rail are coupled: top rail
 * renderers come in two sets of four, and the barrel decides which set is used. gunsave reads the
 * enabled flags and the texture indices stored by guntexture, writes them to PlayerPrefs, then
 * calls register.ins.loadlevel(2). seperate and unseperate share the seperated and seperateprocess
 * flags, so only one animation runs at a time and each does nothing in the wrong state.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// Overrides the hooks of buildmain for this model. Fields such as piece, main, the part
/// references, the audio clips, touchable and the two animation flags are not declared here and
/// come from the base class.
/// </summary>
public class mp7control : buildmain
{
    public GameObject toprailsep2;
    /// <summary>
    /// Coroutine that pulls the parts apart. It returns at once while any animation is running or
    /// when the model is already separated, so repeated requests are dropped rather than queued.
    /// Both flags are set before the first yield, so a second call made during the animation hits
    /// the first guard.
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
        // The panel and the wheel are tweened by DOTween over half a second, independently of the
        // loop below, so they may finish before or after the parts. wheelarea is switched off
        // while the wheel is moved away, and unseperate switches it back on.
        panelseperator.DOAnchorPos(new Vector2(700, 0), 0.5f);
        mainwheel.transform.DOLocalMoveY(-30, 0.5f);
        wheelarea.enabled = false;
        // The separation sound plays at the start, before any part moves, whereas unseperate plays
        // its sound only when the parts have arrived.
        GetComponent<AudioSource>().PlayOneShot(pinchout);
        // Only the magazine decides when the loop ends; every other part gets the same number of
        // steps. Its target of -0.13 lies past the -0.12 exit line because an exponential lerp
        // never reaches its target exactly. Starting from y = 0, each step removes 10% of the
        // remaining distance, so after n steps y = -0.13 × (1 - 0.9^n). That passes -0.12 once
        // 0.9^n ≤ 0.077, after 25 steps, about half a second at a 0.02 s fixed step.
        while (magazinesep.transform.localPosition.y > -0.12f)
        {
            // Each line rebuilds the local position, changing only the animated axis and keeping
            // the others. LerpAngle acts like a plain Lerp here because the values stay far below
            // 180, where no angle wrapping occurs. After 25 steps the parts lerped with 0.2 have
            // only about 0.4% of their distance left, while the 0.1 parts keep about 7%. All of
            // them stop short of their targets when the loop exits.
            magazinesep.transform.localPosition = new Vector3(magazinesep.transform.localPosition.x, Mathf.LerpAngle(magazinesep.transform.localPosition.y, -0.13f, 0.1f), magazinesep.transform.localPosition.z);
            // The bottom rail drops while the top rail rises, spreading the parts above and below
            // the body.
            bottomrailsep.transform.localPosition = new Vector3(bottomrailsep.transform.localPosition.x, Mathf.LerpAngle(bottomrailsep.transform.localPosition.y, -0.07f, 0.2f), bottomrailsep.transform.localPosition.z);
            toprailsep.transform.localPosition = new Vector3(toprailsep.transform.localPosition.x, Mathf.LerpAngle(toprailsep.transform.localPosition.y, 0.1f, 0.2f), toprailsep.transform.localPosition.z);
            // The barrel is the one part moved on two axes, up in y and back in z, both at the
            // same rate.
            barrelsep.transform.localPosition = new Vector3(barrelsep.transform.localPosition.x, Mathf.LerpAngle(barrelsep.transform.localPosition.y, 0.1f, 0.2f), Mathf.LerpAngle(barrelsep.transform.localPosition.z, -0.08f, 0.2f));
            // The buttstock slides back along z only.
            buttstocksep.transform.localPosition = new Vector3(buttstocksep.transform.localPosition.x, buttstocksep.transform.localPosition.y, Mathf.LerpAngle(buttstocksep.transform.localPosition.z, -0.21f, 0.1f));
            sightssep.transform.localPosition = new Vector3(sightssep.transform.localPosition.x, Mathf.LerpAngle(sightssep.transform.localPosition.y, 0.07f, 0.1f), sightssep.transform.localPosition.z);
            // Waiting for the fixed update ties the step count, and so the length of the
            // animation, to the physics timestep rather than the frame rate.
            yield return new WaitForFixedUpdate();
        }
        // Cleared only after the loop ends, so unseperate stays blocked until the parts have
        // stopped moving.
        seperateprocess = false;
    }

    /// <summary>
    /// Coroutine that reverses seperate. It does nothing while an animation is running or when the
    /// model is already assembled. seperated is cleared up front, so the state flips before the
    /// motion completes.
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
        // Returns the panel and wheel to their resting positions and re-enables wheelarea at the
        // start of reassembly, before the parts have arrived.
        panelseperator.DOAnchorPos(new Vector2(0, 0), 0.5f);
        mainwheel.transform.DOLocalMoveY(0, 0.5f);
        wheelarea.enabled = true;
        // Mirrors the separation loop: the magazine aims for 0.01, just above the 0 exit line, so
        // the lerp crosses 0 in a finite number of steps. From y = -0.12 the remaining 0.13
        // shrinks by 10% per step, so y = 0.01 - 0.13 × 0.9^n. It reaches 0 once 0.9^n ≤ 0.077,
        // again after 25 steps.
        while (magazinesep.transform.localPosition.y < 0)
        {
            // Targets of exactly 0 for the other parts do not stall the loop, because only the
            // magazine's position is tested.
            magazinesep.transform.localPosition = new Vector3(magazinesep.transform.localPosition.x, Mathf.LerpAngle(magazinesep.transform.localPosition.y, 0.01f, 0.1f), magazinesep.transform.localPosition.z);
            bottomrailsep.transform.localPosition = new Vector3(bottomrailsep.transform.localPosition.x, Mathf.LerpAngle(bottomrailsep.transform.localPosition.y, 0f, 0.2f), bottomrailsep.transform.localPosition.z);
            toprailsep.transform.localPosition = new Vector3(toprailsep.transform.localPosition.x, Mathf.LerpAngle(toprailsep.transform.localPosition.y, 0f, 0.2f), toprailsep.transform.localPosition.z);
            barrelsep.transform.localPosition = new Vector3(barrelsep.transform.localPosition.x, Mathf.LerpAngle(barrelsep.transform.localPosition.y, 0f, 0.2f), Mathf.LerpAngle(barrelsep.transform.localPosition.z, 0, 0.2f));
            buttstocksep.transform.localPosition = new Vector3(buttstocksep.transform.localPosition.x, buttstocksep.transform.localPosition.y, Mathf.LerpAngle(buttstocksep.transform.localPosition.z, 0, 0.1f));
            sightssep.transform.localPosition = new Vector3(sightssep.transform.localPosition.x, Mathf.LerpAngle(sightssep.transform.localPosition.y, 0, 0.1f), sightssep.transform.localPosition.z);
            yield return new WaitForFixedUpdate();
        }
        // The sound plays only once the loop has ended, at the moment the parts meet.
        GetComponent<AudioSource>().PlayOneShot(pinchin);
        // The lerp leaves every part slightly off its resting value (the magazine a little above
        // 0, the others just short of 0), so each animated axis is snapped to exactly 0 here.
        // Without this the model would rest slightly out of place, and the next separation would
        // start the magazine from that offset.
        magazinesep.transform.localPosition = new Vector3(magazinesep.transform.localPosition.x, 0f, magazinesep.transform.localPosition.z);
        bottomrailsep.transform.localPosition = new Vector3(bottomrailsep.transform.localPosition.x, 0f, bottomrailsep.transform.localPosition.z);
        toprailsep.transform.localPosition = new Vector3(toprailsep.transform.localPosition.x, 0f, toprailsep.transform.localPosition.z);
        barrelsep.transform.localPosition = new Vector3(barrelsep.transform.localPosition.x, 0f, 0f);
        buttstocksep.transform.localPosition = new Vector3(buttstocksep.transform.localPosition.x, buttstocksep.transform.localPosition.y, 0f);
        sightssep.transform.localPosition = new Vector3(sightssep.transform.localPosition.x, 0, sightssep.transform.localPosition.z);
        // Released last, after the snap, so a new separation cannot begin from unsnapped
        // positions.
        seperateprocess = false;
    }

    /// <summary>
    /// Records the current build and then leaves the screen. Each part's visibility is saved as a
    /// string of 0 and 1 digits, one per variant in array order, and the texture choices from
    /// guntexture are written as integers. The level load comes only after every PlayerPrefs write.
    /// </summary>
    public override void gunsave()
    {
        // The strings live on main and are appended to below, so they must start empty or a second
        // save would add its digits after the first one's.
        main.savingbuttstock = string.Empty;
        main.savinghandguard = string.Empty;
        main.savingmagazine = string.Empty;
        main.savingbottomrail = string.Empty;
        main.savingsights = string.Empty;
        main.savingsiderail = string.Empty;
        main.savingtoprail = string.Empty;
        main.savingbarrel = string.Empty;
        // The bound of 45 caps every visibility string at 45 characters; renderers past index 44
        // in any array would not be saved. Shorter arrays stop contributing once i reaches their
        // length, so for arrays up to 45 entries each string is exactly as long as its array.
        for (int i = 0; i < 45; i++)
        {
            // The integers written here do not depend on i, so the same values are stored on each
            // of the first five passes. They are the texture indices that guntexture keeps in the
            // main ...save fields, plus style and colornumber.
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
                PlayerPrefs.SetInt("style", style);
                PlayerPrefs.SetInt("color", colornumber);
            }
            // Appends 1 when renderer i is enabled and 0 when it is hidden; concatenation turns
            // the int savenumber into its digit. For example, a four-entry buttstock array with
            // only index 2 enabled saves as "0010". savenumber only holds the digit for the moment
            // it is appended.
            if (i < main.buttstockmaterial.Length)
            {
                if (main.buttstockmaterial[i].GetComponent<Renderer>().enabled)
                {
                    main.savenumber = 1;
                    main.savingbuttstock = string.Empty + main.savingbuttstock + (main.savenumber);
                }
                else
                {
                    main.savenumber = 0;
                    main.savingbuttstock = string.Empty + main.savingbuttstock + (main.savenumber);
                }
            }
            // Same encoding for the handguard. This class never toggles handguard renderers, so
            // the string records them as they are.
            if (i < main.handguardmaterial.Length)
            {
                if (main.handguardmaterial[i].GetComponent<Renderer>().enabled)
                {
                    main.savenumber = 1;
                    main.savinghandguard = string.Empty + main.savinghandguard + (main.savenumber);
                }
                else
                {
                    main.savenumber = 0;
                    main.savinghandguard = string.Empty + main.savinghandguard + (main.savenumber);
                }
            }
            // Same encoding for the magazine variants.
            if (i < main.magazinematerial.Length)
            {
                if (main.magazinematerial[i].GetComponent<Renderer>().enabled)
                {
                    main.savenumber = 1;
                    main.savingmagazine = string.Empty + main.savingmagazine + (main.savenumber);
                }
                else
                {
                    main.savenumber = 0;
                    main.savingmagazine = string.Empty + main.savingmagazine + (main.savenumber);
                }
            }
            // Same encoding for the bottom rail variants.
            if (i < main.bottomrailmaterial.Length)
            {
                if (main.bottomrailmaterial[i].GetComponent<Renderer>().enabled)
                {
                    main.savenumber = 1;
                    main.savingbottomrail = string.Empty + main.savingbottomrail + (main.savenumber);
                }
                else
                {
                    main.savenumber = 0;
                    main.savingbottomrail = string.Empty + main.savingbottomrail + (main.savenumber);
                }
            }
            // Same encoding for the sights; the crosshair state is not saved.
            if (i < main.sightsmaterial.Length)
            {
                if (main.sightsmaterial[i].GetComponent<Renderer>().enabled)
                {
                    main.savenumber = 1;
                    main.savingsights = string.Empty + main.savingsights + (main.savenumber);
                }
                else
                {
                    main.savenumber = 0;
                    main.savingsights = string.Empty + main.savingsights + (main.savenumber);
                }
            }
            // Same encoding for the side rail. The digits follow renderer index, not the val
            // passed to changingpart, which is offset for this part.
            if (i < main.siderailmaterial.Length)
            {
                if (main.siderailmaterial[i].GetComponent<Renderer>().enabled)
                {
                    main.savenumber = 1;
                    main.savingsiderail = string.Empty + main.savingsiderail + (main.savenumber);
                }
                else
                {
                    main.savenumber = 0;
                    main.savingsiderail = string.Empty + main.savingsiderail + (main.savenumber);
                }
            }
            // With eight entries the top rail string covers both sets, so it also records the
            // barrel set. A top rail at index 6 (variant 2 for barrels 1 and 2) saves as
            // "00000010".
            if (i < main.toprailmaterial.Length)
            {
                if (main.toprailmaterial[i].GetComponent<Renderer>().enabled)
                {
                    main.savenumber = 1;
                    main.savingtoprail = string.Empty + main.savingtoprail + (main.savenumber);
                }
                else
                {
                    main.savenumber = 0;
                    main.savingtoprail = string.Empty + main.savingtoprail + (main.savenumber);
                }
            }
            // Same encoding for the barrel variants.
            if (i < main.barrelmaterial.Length)
            {
                if (main.barrelmaterial[i].GetComponent<Renderer>().enabled)
                {
                    main.savenumber = 1;
                    main.savingbarrel = string.Empty + main.savingbarrel + (main.savenumber);
                }
                else
                {
                    main.savenumber = 0;
                    main.savingbarrel = string.Empty + main.savingbarrel + (main.savenumber);
                }
            }
        }
        // Visibility strings use keys ending in "materialon", kept apart from the "material"
        // integer keys above. The body has no visibility string, only its texture index.
        PlayerPrefs.SetString("buttstockmaterialon", main.savingbuttstock);
        PlayerPrefs.SetString("handguardmaterialon", main.savinghandguard);
        PlayerPrefs.SetString("magazinematerialon", main.savingmagazine);
        PlayerPrefs.SetString("bottomrailmaterialon", main.savingbottomrail);
        PlayerPrefs.SetString("sightsmaterialon", main.savingsights);
        PlayerPrefs.SetString("siderailmaterialon", main.savingsiderail);
        PlayerPrefs.SetString("toprailmaterialon", main.savingtoprail);
        PlayerPrefs.SetString("barrelmaterialon", main.savingbarrel);
        PlayerPrefs.SetString("gunnumber", main.gunname);
        // Called last, once every value above has been written.
        register.ins.loadlevel(2);
    }

    /// <summary>
    /// Hides every variant of the selected part, leaving none shown; the sound plays whatever the
    /// part is. Only the buttstock, bottom rail, top rail and side rail are handled, and for any
    /// other piece nothing is hidden. The fixed indices need those arrays to hold at least 4, 6, 8
    /// and 3 renderers respectively. After a removal, gunsave stores zeros for those entries.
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
        else if (piece == bottomrail)
        {
            main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
        }
        else if (piece == toprail)
        {
            // Both top rail sets are hidden, so removal works whichever barrel is fitted.
            main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
        }
        else if (piece == siderail)
        {
            main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
            main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
            main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
        }
    }

    /// <summary>
    /// Shows variant val of the selected part and hides the others, with a different equip sound
    /// per part. The crosshair is switched off first, so it stays hidden unless sights 2 to 4 are
    /// picked while touchable. Most parts change only while touchable is true; the magazine and
    /// barrel skip that check. A val with no matching branch changes no renderer and plays no
    /// sound, but the crosshair is still hidden.
    /// </summary>
    public override void changingpart(int val)
    {
        crosshairobj.SetActive(false);
        if (piece == buttstock)
        {
            // touchable is tested in each branch; when it is false this part ignores the request.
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
                // Bottom rail changes use equip2, the same clip as the magazine.
                GetComponent<AudioSource>().PlayOneShot(equip2);
                main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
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
            }
            if (val == 3 && touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
            }
            if (val == 4 && touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
            }
            if (val == 5 && touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
            }
        }
        // The crosshair object is shown only for sights 2, 3 and 4, and hidden for 0, 1 and 5.
        if (piece == sights)
        {
            if (val == 0 && touchable)
            {
                crosshairobj.SetActive(false);
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
            }
            if (val == 1 && touchable)
            {
                crosshairobj.SetActive(false);
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
            }
            if (val == 2 && touchable)
            {
                crosshairobj.SetActive(true);
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
            }
            if (val == 3 && touchable)
            {
                crosshairobj.SetActive(true);
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
            }
            if (val == 4 && touchable)
            {
                crosshairobj.SetActive(true);
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[4].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
            }
            if (val == 5 && touchable)
            {
                crosshairobj.SetActive(false);
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[5].GetComponent<Renderer>().enabled = true;
            }
        }
        // With no touchable check here, magazine changes go through even when the other parts
        // would refuse them.
        if (piece == magazine)
        {
            if (val == 0)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                main.magazinematerial[0].GetComponent<Renderer>().enabled = true;
                main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[4].GetComponent<Renderer>().enabled = false;
            }
            if (val == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[1].GetComponent<Renderer>().enabled = true;
                main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[4].GetComponent<Renderer>().enabled = false;
            }
            if (val == 2)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[2].GetComponent<Renderer>().enabled = true;
                main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[4].GetComponent<Renderer>().enabled = false;
            }
            if (val == 3)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[3].GetComponent<Renderer>().enabled = true;
                main.magazinematerial[4].GetComponent<Renderer>().enabled = false;
            }
            if (val == 4)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[4].GetComponent<Renderer>().enabled = true;
            }
        }
        // The barrel also decides which top rail set is in use: indices 0 to 3 go with barrel 0,
        // and indices 4 to 7 with barrels 1 and 2. Index k+4 stands for the same top rail variant
        // as index k. Changing the barrel moves a visible top rail to the matching index in the
        // other set. No touchable check applies here either.
        if (piece == barrel)
        {
            if (val == 0)
            {
                GetComponent<AudioSource>().PlayOneShot(equip4);
                main.barrelmaterial[0].GetComponent<Renderer>().enabled = true;
                main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
                // Moving to barrel 0 shifts a top rail at 4 to 7 down to 0 to 3, so index 6
                // becomes index 2. The first pair is an else-if, so if both 4 and 5 were on only 4
                // is moved; 6 and 7 are checked separately.
                if (main.toprailmaterial[4].GetComponent<Renderer>().enabled)
                {
                    main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[0].GetComponent<Renderer>().enabled = true;
                }
                else if (main.toprailmaterial[5].GetComponent<Renderer>().enabled)
                {
                    main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[1].GetComponent<Renderer>().enabled = true;
                }
                if (main.toprailmaterial[6].GetComponent<Renderer>().enabled)
                {
                    main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[2].GetComponent<Renderer>().enabled = true;
                }
                if (main.toprailmaterial[7].GetComponent<Renderer>().enabled)
                {
                    main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[3].GetComponent<Renderer>().enabled = true;
                }
            }
            if (val == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(equip4);
                main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[1].GetComponent<Renderer>().enabled = true;
                main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
                // Moving to barrel 1 does the reverse, so index 2 becomes index 6. When the barrel
                // was already 1 or 2, indices 0 to 3 are all off, so nothing moves and the top
                // rail stays in the 4 to 7 set.
                if (main.toprailmaterial[0].GetComponent<Renderer>().enabled)
                {
                    main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[4].GetComponent<Renderer>().enabled = true;
                }
                else if (main.toprailmaterial[1].GetComponent<Renderer>().enabled)
                {
                    main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[5].GetComponent<Renderer>().enabled = true;
                }
                if (main.toprailmaterial[2].GetComponent<Renderer>().enabled)
                {
                    main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[6].GetComponent<Renderer>().enabled = true;
                }
                if (main.toprailmaterial[3].GetComponent<Renderer>().enabled)
                {
                    main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[7].GetComponent<Renderer>().enabled = true;
                }
            }
            // Barrel 2 shares the 4 to 7 set with barrel 1, so it applies the same upward shift.
            if (val == 2)
            {
                GetComponent<AudioSource>().PlayOneShot(equip4);
                main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[2].GetComponent<Renderer>().enabled = true;
                if (main.toprailmaterial[0].GetComponent<Renderer>().enabled)
                {
                    main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[4].GetComponent<Renderer>().enabled = true;
                }
                else if (main.toprailmaterial[1].GetComponent<Renderer>().enabled)
                {
                    main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[5].GetComponent<Renderer>().enabled = true;
                }
                if (main.toprailmaterial[2].GetComponent<Renderer>().enabled)
                {
                    main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[6].GetComponent<Renderer>().enabled = true;
                }
                if (main.toprailmaterial[3].GetComponent<Renderer>().enabled)
                {
                    main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[7].GetComponent<Renderer>().enabled = true;
                }
            }
        }
        // Clears all eight top rail renderers, then enables val in the set that matches the
        // barrel: val itself when barrel variant 0 is shown, otherwise val + 4. For example, val 1
        // with barrel 2 fitted enables index 5.
        if (piece == toprail)
        {
            if (val == 0 && touchable)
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
                // Only barrel index 0 is checked, so any other barrel state, including no barrel
                // shown, picks the 4 to 7 set.
                if (main.barrelmaterial[0].GetComponent<Renderer>().enabled)
                {
                    main.toprailmaterial[0].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    main.toprailmaterial[4].GetComponent<Renderer>().enabled = true;
                }
            }
            if (val == 1 && touchable)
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
                if (main.barrelmaterial[0].GetComponent<Renderer>().enabled)
                {
                    main.toprailmaterial[1].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    main.toprailmaterial[5].GetComponent<Renderer>().enabled = true;
                }
            }
            if (val == 2 && touchable)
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
                if (main.barrelmaterial[0].GetComponent<Renderer>().enabled)
                {
                    main.toprailmaterial[2].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    main.toprailmaterial[6].GetComponent<Renderer>().enabled = true;
                }
            }
            if (val == 3 && touchable)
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
                if (main.barrelmaterial[0].GetComponent<Renderer>().enabled)
                {
                    main.toprailmaterial[3].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    main.toprailmaterial[7].GetComponent<Renderer>().enabled = true;
                }
            }
        }
        // Side rail choices are offset from the renderer indices: val 0 shows index 1, val 1 shows
        // index 2 and val 2 shows index 0.
        if (piece == siderail)
        {
            if (val == 0 && touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
            }
            if (val == 1 && touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
            }
            if (val == 2 && touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
            }
        }
    }

    /// <summary>
    /// Applies texture choice i to every variant of the selected part, hidden ones included, so a
    /// variant equipped later already has that texture. Several texture arrays are read at the same
    /// index, so each must hold an entry at i. Assigning through Renderer.material gives that
    /// renderer its own material instance, leaving other users of the shared material unchanged.
    /// The index is stored in the matching main ...save field for gunsave to write.
    /// </summary>
    public override void guntexture(int i)
    {
        if (piece == body)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            // The body has four renderers and is never shown or hidden by changingpart or
            // removingpart; only its texture is set.
            main.bodymaterial[0].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
            main.bodymaterial[1].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
            main.bodymaterial[2].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
            main.bodymaterial[3].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
            main.bodysave = i;
        }
        else if (piece == buttstock)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            // Variants of one part can draw on different texture arrays, here bodytextures for
            // indices 0 and 1 and mp5parts1textures for 2 and 3, all picked by the same i.
            main.buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
            main.buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
            main.buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = main.mp5parts1textures[i];
            main.buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = main.mp5parts1textures[i];
            main.buttstocksave = i;
        }
        else if (piece == sights)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
            main.sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
            main.sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
            main.sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
            main.sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
            // Sights index 5 takes its texture from thermaltextures, while index 0 uses the body
            // textures.
            main.sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = main.thermaltextures[i];
            main.sightssave = i;
        }
        else if (piece == magazine)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.magazinematerial[0].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
            main.magazinematerial[1].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
            // Magazine indices 2 and 3 read mp52textures and index 4 reads magazinetextures.
            main.magazinematerial[2].GetComponent<Renderer>().material.mainTexture = main.mp52textures[i];
            main.magazinematerial[3].GetComponent<Renderer>().material.mainTexture = main.mp52textures[i];
            main.magazinematerial[4].GetComponent<Renderer>().material.mainTexture = main.magazinetextures[i];
            main.magazinesave = i;
        }
        else if (piece == bottomrail)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
            main.bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
            main.bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.gforegriptextures[i];
            main.bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = main.gforegriptextures[i];
            // Bottom rail indices 4 and 5 read gflashtextures and glasertextures respectively.
            main.bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = main.gflashtextures[i];
            main.bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = main.glasertextures[i];
            main.bottomrailsave = i;
        }
        else if (piece == siderail)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            // All side rail variants share siderailtextures.
            main.siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
            main.siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
            main.siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
            main.siderailsave = i;
        }
        else if (piece == toprail)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            // Indices k and k+4 get the same texture array, so the look does not change when a
            // barrel swap moves the top rail between sets.
            main.toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.mp51textures[i];
            main.toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.mp5parts2textures[i];
            main.toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.aktextures[i];
            main.toprailmaterial[3].GetComponent<Renderer>().material.mainTexture = main.aktextures[i];
            main.toprailmaterial[4].GetComponent<Renderer>().material.mainTexture = main.mp51textures[i];
            main.toprailmaterial[5].GetComponent<Renderer>().material.mainTexture = main.mp5parts2textures[i];
            main.toprailmaterial[6].GetComponent<Renderer>().material.mainTexture = main.aktextures[i];
            main.toprailmaterial[7].GetComponent<Renderer>().material.mainTexture = main.aktextures[i];
            main.toprailsave = i;
        }
        else if (piece == barrel)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
            main.barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
            // Barrel index 2 reads vectorbarrel instead of bodytextures.
            main.barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = main.vectorbarrel[i];
            main.barrelsave = i;
        }
    }
}
