/*
 * Overrides the base class's part-spread animation, attachment swapping, texture changes and save
 * step for one gun model, working on the part arrays held by main. changingpart and removingpart
 * switch Renderer.enabled inside those arrays, and guntexture swaps textures and records the
 * chosen index in main's *save fields. gunsave later turns both the enabled flags and those
 * indices into PlayerPrefs entries, then calls register.ins.loadlevel(2). seperate and unseperate
 * share the seperated and seperateprocess flags, so only one of them animates at a time and each
 * acts only from the opposite state. The top rail array holds two banks of five variants, 0–4 and
 * 5–9, and the visible barrel decides which bank is used.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class p90control : buildmain
{
    public GameObject toprailsep2;
    /// <summary>
    /// Coroutine that spreads the parts apart: it slides the panel off to x = 700, drops mainwheel
    /// by 30 and disables wheelarea, then eases each part away one fixed step at a time until the
    /// magazine rises past 0.5.
    /// </summary>
    public override IEnumerator seperate()
    {
        // An animation is already running (either direction), so a second start is ignored rather
        // than fighting over the same transforms.
        if (seperateprocess == true)
        {
            yield break;
        }
        // Already spread; spreading again would replay the sound and tweens for nothing.
        if (seperated == true)
        {
            yield break;
        }
        // Both flags are set before the first yield, so an unseperate call made during the
        // animation is stopped by the seperateprocess check, and one made afterwards passes the
        // seperated check.
        seperated = true;
        seperateprocess = true;
        // The DOTween calls run on their own for 0.5 s while the loop below moves the parts by
        // hand.
        panelseperator.DOAnchorPos(new Vector2(700, 0), 0.5f, false);
        mainwheel.transform.DOLocalMoveY(-30, 0.5f, false);
        wheelarea.enabled = false;
        GetComponent<AudioSource>().PlayOneShot(pinchout);
        // The magazine's y is the only exit test; the other parts stop wherever they are when it
        // passes 0.5, whether or not they have reached their own targets.
        while (magazinesep.transform.localPosition.y < 0.5f)
        {
            // LerpAngle acts like Lerp here because every gap is far below 180. Moving 10% toward
            // 0.51 leaves a gap of 0.51 × 0.9^n, which drops under 0.01 (y above 0.5) after 38
            // steps, about 0.76 s at a 0.02 s fixed step. Aiming past 0.5 is what lets the loop
            // end, since an eased value never quite reaches its target.
            magazinesep.transform.localPosition = new Vector3(magazinesep.transform.localPosition.x, Mathf.LerpAngle(magazinesep.transform.localPosition.y, 0.51f, 0.1f), magazinesep.transform.localPosition.z);
            // The magazine also slides sideways toward -1.72, faster at 30% per step, so it clears
            // the body early.
            magazinesep.transform.localPosition = new Vector3(Mathf.LerpAngle(magazinesep.transform.localPosition.x, -1.72f, 0.3f), magazinesep.transform.localPosition.y, magazinesep.transform.localPosition.z);
            toprailsep.transform.localPosition = new Vector3(Mathf.LerpAngle(toprailsep.transform.localPosition.x, 0.21f, 0.1f), toprailsep.transform.localPosition.y, toprailsep.transform.localPosition.z);
            // The barrel moves down toward -0.71 at 20% per step; after 38 steps its gap is 0.71 ×
            // 0.8^38, effectively zero.
            barrelsep.transform.localPosition = new Vector3(barrelsep.transform.localPosition.x, Mathf.LerpAngle(barrelsep.transform.localPosition.y, -0.71f, 0.2f), barrelsep.transform.localPosition.z);
            sightssep.transform.localPosition = new Vector3(sightssep.transform.localPosition.x, Mathf.LerpAngle(sightssep.transform.localPosition.y, 0.51f, 0.1f), sightssep.transform.localPosition.z);
            // One move per physics step keeps the speed tied to the fixed timestep rather than to
            // the frame rate.
            yield return new WaitForFixedUpdate();
        }
        // Cleared only after the loop ends, so both seperate and unseperate stay locked out for
        // the whole animation.
        seperateprocess = false;
    }
    /// <summary>
    /// Coroutine that reverses seperate: it slides the panel back, raises mainwheel, enables
    /// wheelarea again and eases the parts home, then plays the closing sound and snaps the
    /// positions to exact zeros.
    /// </summary>
    public override IEnumerator unseperate()
    {
        if (seperateprocess == true)
        {
            yield break;
        }
        // Nothing to close if the parts are not spread.
        if (seperated == false)
        {
            yield break;
        }
        // As in seperate, both flags change before the first yield, so overlapping calls are
        // refused.
        seperated = false;
        seperateprocess = true;
        panelseperator.DOAnchorPos(new Vector2(0, 0), 0.5f, false);
        mainwheel.transform.DOLocalMoveY(0, 0.5f, false);
        wheelarea.enabled = true;
        // Ends once the magazine's y drops to 0 or below.
        while (magazinesep.transform.localPosition.y > 0)
        {
            // The target of -0.01 lies just past zero so the eased value actually crosses 0 and
            // ends the loop; aiming exactly at 0 would keep approaching without ever passing it.
            magazinesep.transform.localPosition = new Vector3(magazinesep.transform.localPosition.x, Mathf.LerpAngle(magazinesep.transform.localPosition.y, -0.01f, 0.1f), magazinesep.transform.localPosition.z);
            magazinesep.transform.localPosition = new Vector3(Mathf.LerpAngle(magazinesep.transform.localPosition.x, -0.01f, 0.3f), magazinesep.transform.localPosition.y, magazinesep.transform.localPosition.z);
            toprailsep.transform.localPosition = new Vector3(Mathf.LerpAngle(toprailsep.transform.localPosition.x, -0.01f, 0.1f), toprailsep.transform.localPosition.y, toprailsep.transform.localPosition.z);
            barrelsep.transform.localPosition = new Vector3(barrelsep.transform.localPosition.x, Mathf.LerpAngle(barrelsep.transform.localPosition.y, 0.01f, 0.2f), barrelsep.transform.localPosition.z);
            sightssep.transform.localPosition = new Vector3(sightssep.transform.localPosition.x, Mathf.LerpAngle(sightssep.transform.localPosition.y, -0.01f, 0.1f), sightssep.transform.localPosition.z);
            yield return new WaitForFixedUpdate();
        }
        // Played after the loop, so the sound matches the moment the parts meet rather than the
        // start of the motion.
        GetComponent<AudioSource>().PlayOneShot(pinchin);
        // The loop leaves small overshoots toward the ±0.01 targets. These writes store exact
        // zeros on the listed axes, both x and y for the magazine, so repeated open and close
        // cycles do not drift.
        magazinesep.transform.localPosition = new Vector3(0, 0, magazinesep.transform.localPosition.z);
        toprailsep.transform.localPosition = new Vector3(toprailsep.transform.localPosition.x, 0, toprailsep.transform.localPosition.z);
        barrelsep.transform.localPosition = new Vector3(barrelsep.transform.localPosition.x, 0, barrelsep.transform.localPosition.z);
        sightssep.transform.localPosition = new Vector3(sightssep.transform.localPosition.x, 0, sightssep.transform.localPosition.z);
        seperateprocess = false;
    }
    /// <summary>
    /// Serialises the current build into PlayerPrefs: one int per part for the chosen texture
    /// index, style and colour, plus one string of 0/1 digits per part array recording which
    /// renderers are visible, then calls register.ins.loadlevel(2).
    /// </summary>
    public override void gunsave()
    {
        // The strings are built by appending, so they must start empty, or a second save would add
        // a new run of digits after the old one.
        main.savingbuttstock = string.Empty;
        main.savinghandguard = string.Empty;
        main.savingmagazine = string.Empty;
        main.savingbottomrail = string.Empty;
        main.savingsights = string.Empty;
        main.savingsiderail = string.Empty;
        main.savingtoprail = string.Empty;
        main.savingbarrel = string.Empty;
        // 45 caps how many renderers per array are encoded; an array longer than that would be
        // saved only up to its first 45 entries.
        for (int i = 0; i < 45; i++)
        {
            // These writes use the same values for i = 0 to 4 and do not depend on i, so the
            // stored result is the same as a single write.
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
            // Each array adds one digit per element in index order, 1 for an enabled renderer and
            // 0 otherwise. A ten-entry top rail array with only index 6 showing, for example,
            // gives "0000001000". The i < Length test lets arrays of different sizes share the one
            // loop.
            if (i < main.magazinematerial.Length)
            {
                if (main.magazinematerial[i].GetComponent<Renderer>().enabled == true)
                {
                    // savenumber on main is used only as a scratch digit here; concatenating the
                    // int onto the string writes it as "1" or "0".
                    main.savenumber = 1;
                    main.savingmagazine = string.Empty + main.savingmagazine + main.savenumber;
                }
                else
                {
                    main.savenumber = 0;
                    main.savingmagazine = string.Empty + main.savingmagazine + main.savenumber;
                }
            }
            if (i < main.sightsmaterial.Length)
            {
                if (main.sightsmaterial[i].GetComponent<Renderer>().enabled == true)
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
                if (main.siderailmaterial[i].GetComponent<Renderer>().enabled == true)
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
            if (i < main.toprailmaterial.Length)
            {
                if (main.toprailmaterial[i].GetComponent<Renderer>().enabled == true)
                {
                    main.savenumber = 1;
                    main.savingtoprail = string.Empty + main.savingtoprail + main.savenumber;
                }
                else
                {
                    main.savenumber = 0;
                    main.savingtoprail = string.Empty + main.savingtoprail + main.savenumber;
                }
            }
            if (i < main.barrelmaterial.Length)
            {
                if (main.barrelmaterial[i].GetComponent<Renderer>().enabled == true)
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
        // The buttstock, handguard and bottom rail strings are never appended to in this override,
        // so they are stored as empty strings.
        PlayerPrefs.SetString("buttstockmaterialon", main.savingbuttstock);
        PlayerPrefs.SetString("handguardmaterialon", main.savinghandguard);
        PlayerPrefs.SetString("magazinematerialon", main.savingmagazine);
        PlayerPrefs.SetString("bottomrailmaterialon", main.savingbottomrail);
        PlayerPrefs.SetString("sightsmaterialon", main.savingsights);
        PlayerPrefs.SetString("siderailmaterialon", main.savingsiderail);
        PlayerPrefs.SetString("toprailmaterialon", main.savingtoprail);
        PlayerPrefs.SetString("barrelmaterialon", main.savingbarrel);
        // Stores which gun these entries belong to, under the key gunnumber.
        PlayerPrefs.SetString("gunnumber", main.gunname);
        // Called last, after every PlayerPrefs write has been made.
        register.ins.loadlevel(2);
    }
    /// <summary>
    /// Hides every variant of the selected attachment, leaving the slot bare. Only the top rail (10
    /// entries), side rail (3) and sights (5) can be removed; for any other piece only the sound
    /// plays.
    /// </summary>
    public override void removingpart()
    {
        GetComponent<AudioSource>().PlayOneShot(remove);
        // Both top rail banks are cleared, so the rail disappears whichever barrel is fitted.
        if (piece == toprail)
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
            main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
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
            main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
        }
    }

    /// <summary>
    /// Shows attachment variant val for the selected piece by turning that renderer on and its
    /// siblings off. Sights, top rail and side rail need touchable to be true, while the barrel
    /// swap does not check it. A val that matches no branch changes nothing except hiding the
    /// crosshair.
    /// </summary>
    public override void changingpart(int val)
    {
        // Hidden first, so the crosshair stays off unless a sight choice below turns it back on;
        // picking any other piece, or a sight while touchable is false, leaves it hidden.
        crosshairobj.SetActive(false);
        if (piece == sights)
        {
            // The val to renderer mapping is not one to one by index: val 0 shows sight 4, val 4
            // shows sight 0, and 1 to 3 map to themselves. The crosshair comes on for val 0, 2 and
            // 3 and stays off for 1 and 4.
            if (val == 0 && touchable == true) { crosshairobj.SetActive(true); GetComponent<AudioSource>().PlayOneShot(equip1); main.sightsmaterial[0].GetComponent<Renderer>().enabled = false; main.sightsmaterial[1].GetComponent<Renderer>().enabled = false; main.sightsmaterial[2].GetComponent<Renderer>().enabled = false; main.sightsmaterial[3].GetComponent<Renderer>().enabled = false; main.sightsmaterial[4].GetComponent<Renderer>().enabled = true; }
            if (val == 1 && touchable == true) { crosshairobj.SetActive(false); GetComponent<AudioSource>().PlayOneShot(equip1); main.sightsmaterial[0].GetComponent<Renderer>().enabled = false; main.sightsmaterial[1].GetComponent<Renderer>().enabled = true; main.sightsmaterial[2].GetComponent<Renderer>().enabled = false; main.sightsmaterial[3].GetComponent<Renderer>().enabled = false; main.sightsmaterial[4].GetComponent<Renderer>().enabled = false; }
            if (val == 2 && touchable == true) { crosshairobj.SetActive(true); GetComponent<AudioSource>().PlayOneShot(equip1); main.sightsmaterial[0].GetComponent<Renderer>().enabled = false; main.sightsmaterial[1].GetComponent<Renderer>().enabled = false; main.sightsmaterial[2].GetComponent<Renderer>().enabled = true; main.sightsmaterial[3].GetComponent<Renderer>().enabled = false; main.sightsmaterial[4].GetComponent<Renderer>().enabled = false; }
            if (val == 3 && touchable == true) { crosshairobj.SetActive(true); GetComponent<AudioSource>().PlayOneShot(equip1); main.sightsmaterial[0].GetComponent<Renderer>().enabled = false; main.sightsmaterial[1].GetComponent<Renderer>().enabled = false; main.sightsmaterial[2].GetComponent<Renderer>().enabled = false; main.sightsmaterial[3].GetComponent<Renderer>().enabled = true; main.sightsmaterial[4].GetComponent<Renderer>().enabled = false; }
            if (val == 4 && touchable == true) { crosshairobj.SetActive(false); GetComponent<AudioSource>().PlayOneShot(equip1); main.sightsmaterial[0].GetComponent<Renderer>().enabled = true; main.sightsmaterial[1].GetComponent<Renderer>().enabled = false; main.sightsmaterial[2].GetComponent<Renderer>().enabled = false; main.sightsmaterial[3].GetComponent<Renderer>().enabled = false; main.sightsmaterial[4].GetComponent<Renderer>().enabled = false; }
        }
        if (piece == barrel)
        {

            // Fits barrel 0, then moves any visible top rail from the 5–9 bank to its 0–4
            // counterpart (index minus 5), so the rail still matches the barrel. For example, rail
            // 8 being visible becomes rail 3.
            if (val == 0) { GetComponent<AudioSource>().PlayOneShot(equip4); main.barrelmaterial[0].GetComponent<Renderer>().enabled = true; main.barrelmaterial[1].GetComponent<Renderer>().enabled = false; if (main.toprailmaterial[5].GetComponent<Renderer>().enabled == true) { main.toprailmaterial[5].GetComponent<Renderer>().enabled = false; main.toprailmaterial[0].GetComponent<Renderer>().enabled = true;   } else if (main.toprailmaterial[6].GetComponent<Renderer>().enabled == true) { main.toprailmaterial[6].GetComponent<Renderer>().enabled = false; main.toprailmaterial[1].GetComponent<Renderer>().enabled = true; } if (main.toprailmaterial[7].GetComponent<Renderer>().enabled == true) { main.toprailmaterial[7].GetComponent<Renderer>().enabled = false; main.toprailmaterial[2].GetComponent<Renderer>().enabled = true; } if (main.toprailmaterial[8].GetComponent<Renderer>().enabled == true) { main.toprailmaterial[8].GetComponent<Renderer>().enabled = false; main.toprailmaterial[3].GetComponent<Renderer>().enabled = true; }  if (main.toprailmaterial[9].GetComponent<Renderer>().enabled == true) { main.toprailmaterial[9].GetComponent<Renderer>().enabled = false; main.toprailmaterial[4].GetComponent<Renderer>().enabled = true; } }
            // The reverse of val 0: fits barrel 1 and moves a visible rail from 0–4 to 5–9. For
            // example, rail 2 becomes rail 7.
            if (val == 1) { GetComponent<AudioSource>().PlayOneShot(equip4); main.barrelmaterial[0].GetComponent<Renderer>().enabled = false; main.barrelmaterial[1].GetComponent<Renderer>().enabled = true; if (main.toprailmaterial[0].GetComponent<Renderer>().enabled == true) { main.toprailmaterial[0].GetComponent<Renderer>().enabled = false; main.toprailmaterial[5].GetComponent<Renderer>().enabled = true; } else if (main.toprailmaterial[1].GetComponent<Renderer>().enabled == true) { main.toprailmaterial[1].GetComponent<Renderer>().enabled = false; main.toprailmaterial[6].GetComponent<Renderer>().enabled = true; } if (main.toprailmaterial[2].GetComponent<Renderer>().enabled == true) { main.toprailmaterial[2].GetComponent<Renderer>().enabled = false; main.toprailmaterial[7].GetComponent<Renderer>().enabled = true; } if (main.toprailmaterial[3].GetComponent<Renderer>().enabled == true) { main.toprailmaterial[3].GetComponent<Renderer>().enabled = false; main.toprailmaterial[8].GetComponent<Renderer>().enabled = true; }  if (main.toprailmaterial[4].GetComponent<Renderer>().enabled == true) { main.toprailmaterial[4].GetComponent<Renderer>().enabled = false; main.toprailmaterial[9].GetComponent<Renderer>().enabled = true; } }
        }
        // Each choice first hides all ten rails, then shows the one matching both the choice and
        // the barrel.
        if (piece == toprail)
        {
            // The bank is picked by barrel 0's renderer: if it is visible the rail index is val,
            // otherwise val + 5. For example, val 2 with barrel 1 fitted shows rail 7.
            if (val == 0 && touchable == true) { GetComponent<AudioSource>().PlayOneShot(equip1); main.toprailmaterial[0].GetComponent<Renderer>().enabled = false; main.toprailmaterial[1].GetComponent<Renderer>().enabled = false; main.toprailmaterial[2].GetComponent<Renderer>().enabled = false; main.toprailmaterial[3].GetComponent<Renderer>().enabled = false; main.toprailmaterial[4].GetComponent<Renderer>().enabled = false; main.toprailmaterial[5].GetComponent<Renderer>().enabled = false; main.toprailmaterial[6].GetComponent<Renderer>().enabled = false; main.toprailmaterial[7].GetComponent<Renderer>().enabled = false; main.toprailmaterial[8].GetComponent<Renderer>().enabled = false; main.toprailmaterial[9].GetComponent<Renderer>().enabled = false; if (main.barrelmaterial[0].GetComponent<Renderer>().enabled == true) { main.toprailmaterial[0].GetComponent<Renderer>().enabled = true; } else { main.toprailmaterial[5].GetComponent<Renderer>().enabled = true; } }
            if (val == 1 && touchable == true) { GetComponent<AudioSource>().PlayOneShot(equip1); main.toprailmaterial[0].GetComponent<Renderer>().enabled = false; main.toprailmaterial[1].GetComponent<Renderer>().enabled = false; main.toprailmaterial[2].GetComponent<Renderer>().enabled = false; main.toprailmaterial[3].GetComponent<Renderer>().enabled = false; main.toprailmaterial[4].GetComponent<Renderer>().enabled = false; main.toprailmaterial[5].GetComponent<Renderer>().enabled = false; main.toprailmaterial[6].GetComponent<Renderer>().enabled = false; main.toprailmaterial[7].GetComponent<Renderer>().enabled = false; main.toprailmaterial[8].GetComponent<Renderer>().enabled = false; main.toprailmaterial[9].GetComponent<Renderer>().enabled = false; if (main.barrelmaterial[0].GetComponent<Renderer>().enabled == true) { main.toprailmaterial[1].GetComponent<Renderer>().enabled = true; } else { main.toprailmaterial[6].GetComponent<Renderer>().enabled = true; } }
            if (val == 2 && touchable == true) { GetComponent<AudioSource>().PlayOneShot(equip1); main.toprailmaterial[0].GetComponent<Renderer>().enabled = false; main.toprailmaterial[1].GetComponent<Renderer>().enabled = false; main.toprailmaterial[2].GetComponent<Renderer>().enabled = false; main.toprailmaterial[3].GetComponent<Renderer>().enabled = false; main.toprailmaterial[4].GetComponent<Renderer>().enabled = false; main.toprailmaterial[5].GetComponent<Renderer>().enabled = false; main.toprailmaterial[6].GetComponent<Renderer>().enabled = false; main.toprailmaterial[7].GetComponent<Renderer>().enabled = false; main.toprailmaterial[8].GetComponent<Renderer>().enabled = false; main.toprailmaterial[9].GetComponent<Renderer>().enabled = false; if (main.barrelmaterial[0].GetComponent<Renderer>().enabled == true) { main.toprailmaterial[2].GetComponent<Renderer>().enabled = true; } else { main.toprailmaterial[7].GetComponent<Renderer>().enabled = true; } }
            if (val == 3 && touchable == true) { GetComponent<AudioSource>().PlayOneShot(equip1); main.toprailmaterial[0].GetComponent<Renderer>().enabled = false; main.toprailmaterial[1].GetComponent<Renderer>().enabled = false; main.toprailmaterial[2].GetComponent<Renderer>().enabled = false; main.toprailmaterial[3].GetComponent<Renderer>().enabled = false; main.toprailmaterial[4].GetComponent<Renderer>().enabled = false; main.toprailmaterial[5].GetComponent<Renderer>().enabled = false; main.toprailmaterial[6].GetComponent<Renderer>().enabled = false; main.toprailmaterial[7].GetComponent<Renderer>().enabled = false; main.toprailmaterial[8].GetComponent<Renderer>().enabled = false; main.toprailmaterial[9].GetComponent<Renderer>().enabled = false; if (main.barrelmaterial[0].GetComponent<Renderer>().enabled == true) { main.toprailmaterial[3].GetComponent<Renderer>().enabled = true; } else { main.toprailmaterial[8].GetComponent<Renderer>().enabled = true; } }
            if (val == 4 && touchable == true) { GetComponent<AudioSource>().PlayOneShot(equip1); main.toprailmaterial[0].GetComponent<Renderer>().enabled = false; main.toprailmaterial[1].GetComponent<Renderer>().enabled = false; main.toprailmaterial[2].GetComponent<Renderer>().enabled = false; main.toprailmaterial[3].GetComponent<Renderer>().enabled = false; main.toprailmaterial[4].GetComponent<Renderer>().enabled = false; main.toprailmaterial[5].GetComponent<Renderer>().enabled = false; main.toprailmaterial[6].GetComponent<Renderer>().enabled = false; main.toprailmaterial[7].GetComponent<Renderer>().enabled = false; main.toprailmaterial[8].GetComponent<Renderer>().enabled = false; main.toprailmaterial[9].GetComponent<Renderer>().enabled = false; if (main.barrelmaterial[0].GetComponent<Renderer>().enabled == true) { main.toprailmaterial[4].GetComponent<Renderer>().enabled = true; } else { main.toprailmaterial[9].GetComponent<Renderer>().enabled = true; } }
        }
        if (piece == siderail)
        {
            // As with the sights, the mapping is rotated: val 0 shows rail 1, val 1 shows rail 2,
            // and val 2 shows rail 0.
            if (val == 0 && touchable == true) { GetComponent<AudioSource>().PlayOneShot(equip1); main.siderailmaterial[0].GetComponent<Renderer>().enabled = false; main.siderailmaterial[1].GetComponent<Renderer>().enabled = true; main.siderailmaterial[2].GetComponent<Renderer>().enabled = false; }
            if (val == 1 && touchable == true) { GetComponent<AudioSource>().PlayOneShot(equip1); main.siderailmaterial[0].GetComponent<Renderer>().enabled = false; main.siderailmaterial[1].GetComponent<Renderer>().enabled = false; main.siderailmaterial[2].GetComponent<Renderer>().enabled = true; }
            if (val == 2 && touchable == true) { GetComponent<AudioSource>().PlayOneShot(equip1); main.siderailmaterial[0].GetComponent<Renderer>().enabled = true; main.siderailmaterial[1].GetComponent<Renderer>().enabled = false; main.siderailmaterial[2].GetComponent<Renderer>().enabled = false; }
        }
    }

    /// <summary>
    /// Applies texture index i to every renderer of the selected piece, plays the camo sound and
    /// stores i in main's matching *save field for gunsave to persist. i must be a valid index into
    /// each texture array used by that branch. Pieces outside this if/else chain get no sound and
    /// no change.
    /// </summary>
    public override void guntexture(int i)
    {
        if (piece == body)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            // All three body renderers take the same texture, so the body always looks uniform.
            main.bodymaterial[0].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
            main.bodymaterial[1].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
            main.bodymaterial[2].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
            main.bodysave = i;
        }
        else if (piece == sights)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            // Sight 0 draws from thermaltextures while sights 1 to 4 use sightstextures, so one
            // index picks a matching entry from two arrays.
            main.sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = main.thermaltextures[i];
            main.sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
            main.sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
            main.sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
            main.sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
            main.sightssave = i;
        }
        else if (piece == magazine)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            // The magazine shares bodytextures with the body, so the same index gives both the
            // same pattern.
            main.magazinematerial[0].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
            main.magazinesave = i;
        }
        else if (piece == siderail)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
            main.siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
            main.siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
            main.siderailsave = i;
        }
        else if (piece == toprail)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            // Each rail and its counterpart in the other bank (0 and 5, 1 and 6, and so on) take
            // the same texture source. That keeps the look unchanged when the barrel swap moves a
            // rail between banks.
            main.toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
            main.toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.vectorbarrel[i];
            main.toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.mp5parts2textures[i];
            main.toprailmaterial[3].GetComponent<Renderer>().material.mainTexture = main.aktextures[i];
            main.toprailmaterial[4].GetComponent<Renderer>().material.mainTexture = main.aktextures[i];
            main.toprailmaterial[5].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
            main.toprailmaterial[6].GetComponent<Renderer>().material.mainTexture = main.vectorbarrel[i];
            main.toprailmaterial[7].GetComponent<Renderer>().material.mainTexture = main.mp5parts2textures[i];
            main.toprailmaterial[8].GetComponent<Renderer>().material.mainTexture = main.aktextures[i];
            main.toprailmaterial[9].GetComponent<Renderer>().material.mainTexture = main.aktextures[i];
            main.toprailsave = i;
        }
        else if (piece == barrel)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            // Both barrel variants are textured together, so swapping barrels later keeps the
            // chosen camo.
            main.barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = main.vectorbarrel[i];
            main.barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = main.vectorbarrel[i];
            main.barrelsave = i;
        }
    }

}
