/*
 * Animates a part-based model apart and back together, switches which variant renderer in each
 * part category is visible, applies texture indices per category, and writes the resulting setup
 * to PlayerPrefs before loading scene 2. The field piece picks the category each call acts on, and
 * main holds the renderer arrays, texture arrays and save fields the methods share. changingpart
 * and removingpart set Renderer.enabled flags that gunsave later reads back as digit strings.
 * guntexture records the chosen index in main's save fields, which gunsave stores as integers.
 * seperated and seperateprocess keep the two animation coroutines from overlapping.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Overrides the base hooks with slot indices, positions and texture arrays fixed to this one
/// model, so every hard-coded index and coordinate below must match how its renderers are arranged
/// in the scene.
/// </summary>
public class ksgcontrol : buildmain
{

    /// <summary>
    /// Coroutine that pulls the part holders outward. It returns at once while either animation is
    /// still running or when the model is already separated, so repeated calls have no effect.
    /// </summary>
    public override IEnumerator seperate()
    {
        if (seperateprocess) yield break;
        if (seperated) yield break;
        // seperated flips before any motion, so during the animation an unseperate call is blocked
        // by seperateprocess rather than by seperated.
        seperated = true;
        seperateprocess = true;
        // The DOTween moves of the panel and wheel each run on their own for 0.5 s, alongside the
        // loop below; the coroutine does not wait for them.
        panelseperator.DOAnchorPos(new Vector2(700, 0), 0.5f);
        mainwheel.transform.DOLocalMoveY(-30, 0.5f);
        // wheelarea stays disabled for as long as the model is separated; unseperate turns it back
        // on.
        wheelarea.enabled = false;
        GetComponent<AudioSource>().PlayOneShot(pinchout);
        // Only toprailsep decides when the loop ends. Each step closes 5% of its gap to 0.15, so
        // it can pass 0.13 but never reach 0.15. Starting from its rest y of 0.1045159, the gap is
        // 0.0455, and after n steps it is 0.0455·0.95^n. It falls below 0.02 (y above 0.13) at n =
        // 17. If the top rail already starts at or above 0.13, no part moves at all.
        while (toprailsep.transform.localPosition.y < 0.13f)
        {
            // Each part approaches its own target by a fixed fraction per step, with different
            // fractions, so parts settle at different speeds. They are not snapped when the loop
            // stops and stay wherever the last step left them.
            bottomrailsep.transform.localPosition = new Vector3(bottomrailsep.transform.localPosition.x, Mathf.Lerp(bottomrailsep.transform.localPosition.y, -0.1f, 0.1f), bottomrailsep.transform.localPosition.z);
            siderailsep.transform.localPosition = new Vector3(Mathf.Lerp(siderailsep.transform.localPosition.x, 0.1f, 0.1f), siderailsep.transform.localPosition.y, siderailsep.transform.localPosition.z);
            muzzlesep.transform.localPosition = new Vector3(muzzlesep.transform.localPosition.x, muzzlesep.transform.localPosition.y, Mathf.Lerp(muzzlesep.transform.localPosition.z, 0.08f, 0.08f));
            // The handguard moves on two axes at once, down on y and forward on z, with separate
            // rates.
            handguardsep.transform.localPosition = new Vector3(handguardsep.transform.localPosition.x, Mathf.Lerp(handguardsep.transform.localPosition.y, -0.08f, 0.08f), Mathf.Lerp(handguardsep.transform.localPosition.z, 0.19f, 0.19f));
            sightssep.transform.localPosition = new Vector3(sightssep.transform.localPosition.x, Mathf.Lerp(sightssep.transform.localPosition.y, 0.2247077f, 0.11f), sightssep.transform.localPosition.z);
            toprailsep.transform.localPosition = new Vector3(toprailsep.transform.localPosition.x, Mathf.Lerp(toprailsep.transform.localPosition.y, 0.15f, 0.05f), toprailsep.transform.localPosition.z);
            // One step per physics tick, so the speed of the motion follows the fixed timestep
            // rather than the frame rate; at 0.02 s per tick the 17 steps take about a third of a
            // second.
            yield return new WaitForFixedUpdate();
        }
        // The flag clears only once the loop has finished; until then both this coroutine and
        // unseperate return immediately.
        seperateprocess = false;
    }

    /// <summary>
    /// Coroutine that brings the parts back to their rest positions. It runs only when the model is
    /// separated and no animation is in progress.
    /// </summary>
    public override IEnumerator unseperate()
    {
        if (seperateprocess) yield break;
        if (!seperated) yield break;
        seperated = false;
        seperateprocess = true;
        panelseperator.DOAnchorPos(new Vector2(0, 0), 0.5f);
        mainwheel.transform.DOLocalMoveY(0, 0.5f);
        wheelarea.enabled = true;
        // The top rail closes 5% of its gap to 0.1045159 per step, and the loop exits once y drops
        // to 0.12 or below. From about 0.131 the gap is 0.0265, and it must shrink to 0.0155,
        // which takes 11 steps.
        while (toprailsep.transform.localPosition.y > 0.12f)
        {
            // These rates are roughly double those in seperate, so the parts close faster than
            // they opened.
            bottomrailsep.transform.localPosition = new Vector3(bottomrailsep.transform.localPosition.x, Mathf.Lerp(bottomrailsep.transform.localPosition.y, 0, 0.2f), bottomrailsep.transform.localPosition.z);
            siderailsep.transform.localPosition = new Vector3(Mathf.Lerp(siderailsep.transform.localPosition.x, 0, 0.2f), siderailsep.transform.localPosition.y, siderailsep.transform.localPosition.z);
            muzzlesep.transform.localPosition = new Vector3(muzzlesep.transform.localPosition.x, muzzlesep.transform.localPosition.y, Mathf.Lerp(muzzlesep.transform.localPosition.z, 0, 0.16f));
            handguardsep.transform.localPosition = new Vector3(handguardsep.transform.localPosition.x, Mathf.Lerp(handguardsep.transform.localPosition.y, 0, 0.16f), Mathf.Lerp(handguardsep.transform.localPosition.z, 0, 0.38f));
            sightssep.transform.localPosition = new Vector3(sightssep.transform.localPosition.x, Mathf.Lerp(sightssep.transform.localPosition.y, 0.1196567f, 0.22f), sightssep.transform.localPosition.z);
            toprailsep.transform.localPosition = new Vector3(toprailsep.transform.localPosition.x, Mathf.Lerp(toprailsep.transform.localPosition.y, 0.1045159f, 0.05f), toprailsep.transform.localPosition.z);
            yield return new WaitForFixedUpdate();
        }
        // The closing sound plays only after the loop ends, just before the parts are snapped into
        // place.
        GetComponent<AudioSource>().PlayOneShot(pinchin);
        // Lerp never lands exactly on its target, so every part is set to its exact rest value
        // here. These values must equal the starting positions that seperate moves away from, or
        // repeated open and close cycles would drift.
        toprailsep.transform.localPosition = new Vector3(toprailsep.transform.localPosition.x, 0.1045159f, toprailsep.transform.localPosition.z);
        bottomrailsep.transform.localPosition = new Vector3(bottomrailsep.transform.localPosition.x, 0, bottomrailsep.transform.localPosition.z);
        siderailsep.transform.localPosition = new Vector3(0, siderailsep.transform.localPosition.y, siderailsep.transform.localPosition.z);
        muzzlesep.transform.localPosition = new Vector3(muzzlesep.transform.localPosition.x, muzzlesep.transform.localPosition.y, 0);
        handguardsep.transform.localPosition = new Vector3(handguardsep.transform.localPosition.x, 0, 0);
        sightssep.transform.localPosition = new Vector3(sightssep.transform.localPosition.x, 0.1196567f, sightssep.transform.localPosition.z);
        seperateprocess = false;
    }

    /// <summary>
    /// Writes the current setup to PlayerPrefs and then loads scene 2. For each category it builds
    /// a string with one digit per renderer slot, 1 when the slot's renderer is enabled and 0 when
    /// it is not, in array order.
    /// </summary>
    public override void gunsave()
    {
        // The strings are built by appending to main's fields, so they are cleared first; without
        // this, a second save would append to the digits left over from the first.
        main.savinghandguard = string.Empty;
        main.savingtoprail = string.Empty;
        main.savingbottomrail = string.Empty;
        main.savingsights = string.Empty;
        main.savingsiderail = string.Empty;
        main.savingmuzzle = string.Empty;
        // Sixteen passes, one for each slot index. A category with fewer slots just stops adding
        // digits, and slots past index 15 are never recorded.
        for (int arraynumber = 0; arraynumber < 16; arraynumber++)
        {
            // The material indices come from the save fields that guntexture sets. style and
            // colornumber come from this object. They are written during the first five passes,
            // before the strings.
            if (arraynumber < 5)
            {
                PlayerPrefs.SetInt("bodymaterial", main.bodysave);
                PlayerPrefs.SetInt("handguardmaterial", main.handguardsave);
                PlayerPrefs.SetInt("toprailmaterial", main.toprailsave);
                PlayerPrefs.SetInt("bottomrailmaterial", main.bottomrailsave);
                PlayerPrefs.SetInt("sightsmaterial", main.sightssave);
                PlayerPrefs.SetInt("siderailmaterial", main.siderailsave);
                PlayerPrefs.SetInt("muzzlematerial", main.muzzlesave);
                PlayerPrefs.SetInt("style", style);
                PlayerPrefs.SetInt("color", colornumber);
            }
            // For example, a top rail with three slots where only slot 1 is enabled yields "010".
            // main.savenumber holds each digit only long enough to append it.
            if (arraynumber < main.handguardmaterial.Length)
            { if (main.handguardmaterial[arraynumber].GetComponent<Renderer>().enabled) { main.savenumber = 1; main.savinghandguard = string.Empty + main.savinghandguard + main.savenumber; } else { main.savenumber = 0; main.savinghandguard = string.Empty + main.savinghandguard + main.savenumber; } }
            if (arraynumber < main.toprailmaterial.Length)
            { if (main.toprailmaterial[arraynumber].GetComponent<Renderer>().enabled) { main.savenumber = 1; main.savingtoprail = string.Empty + main.savingtoprail + main.savenumber; } else { main.savenumber = 0; main.savingtoprail = string.Empty + main.savingtoprail + main.savenumber; } }
            if (arraynumber < main.bottomrailmaterial.Length)
            { if (main.bottomrailmaterial[arraynumber].GetComponent<Renderer>().enabled) { main.savenumber = 1; main.savingbottomrail = string.Empty + main.savingbottomrail + main.savenumber; } else { main.savenumber = 0; main.savingbottomrail = string.Empty + main.savingbottomrail + main.savenumber; } }
            // Only the sights and side-rail checks allow a null slot, recording it as 0. In the
            // other categories a null slot throws on its first pass, after the integer prefs have
            // been written but before any string is saved.
            if (arraynumber < main.sightsmaterial.Length)
                if (main.sightsmaterial[arraynumber] != null && main.sightsmaterial[arraynumber].GetComponent<Renderer>().enabled)
                {
                    main.savenumber = 1;
                    main.savingsights = string.Empty + main.savingsights + main.savenumber;
                }
                else
                {
                    main.savenumber = 0;
                    main.savingsights = string.Empty + main.savingsights + main.savenumber;
                }
            if (arraynumber < main.siderailmaterial.Length)
            { if (main.siderailmaterial[arraynumber] != null && main.siderailmaterial[arraynumber].GetComponent<Renderer>().enabled) { main.savenumber = 1; main.savingsiderail = string.Empty + main.savingsiderail + main.savenumber; } else { main.savenumber = 0; main.savingsiderail = string.Empty + main.savingsiderail + main.savenumber; } }
            if (arraynumber < main.muzzlematerial.Length)
            { if (main.muzzlematerial[arraynumber].GetComponent<Renderer>().enabled) { main.savenumber = 1; main.savingmuzzle = string.Empty + main.savingmuzzle + main.savenumber; } else { main.savenumber = 0; main.savingmuzzle = string.Empty + main.savingmuzzle + main.savenumber; } }
        }
        // Each string is stored under its category name plus "materialon", the key that pairs with
        // the "material" integer key holding the same category's texture index.
        PlayerPrefs.SetString("handguardmaterialon", main.savinghandguard);
        PlayerPrefs.SetString("toprailmaterialon", main.savingtoprail);
        PlayerPrefs.SetString("bottomrailmaterialon", main.savingbottomrail);
        PlayerPrefs.SetString("sightsmaterialon", main.savingsights);
        PlayerPrefs.SetString("siderailmaterialon", main.savingsiderail);
        PlayerPrefs.SetString("muzzlematerialon", main.savingmuzzle);
        // main.gunname is stored under the key "gunnumber".
        PlayerPrefs.SetString("gunnumber", main.gunname);
        // The scene load comes last, so every pref is set before the scene changes.
        register.ins.loadlevel(2);
    }

    /// <summary>
    /// Plays the remove sound and hides every variant slot of the current category, leaving that
    /// category with nothing shown.
    /// </summary>
    public override void removingpart()
    {
        GetComponent<AudioSource>().PlayOneShot(remove);
        // Only the top rail, bottom rail, side rail and muzzle categories are handled. For body,
        // handguard or sights, only the sound plays. The fixed indices need at least three slots
        // in each handled category, and ten for the bottom rail.
        if (piece == toprail)
        {
            main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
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
        }
        else if (piece == siderail)
        {
            main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
            main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
            main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
        }
        else if (piece == muzzle)
        {
            main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
            main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
            main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
        }
    }

    /// <summary>
    /// Shows variant val of the current category and hides that category's other slots. For the
    /// bottom rail, sights and side rail, nothing changes unless touchable is true. A val with no
    /// matching branch changes no renderer but still hides the crosshair.
    /// </summary>
    public override void changingpart(int val)
    {
        // The crosshair is hidden before any branch runs, and only sights options 1 to 3 turn it
        // back on. Choosing a variant in any other category therefore leaves it hidden.
        crosshairobj.SetActive(false);
        if (piece == bottomrail)
        {
            // For the bottom rail, option numbers do not map one to one onto slots. Options 0 to 2
            // show slots 0 to 2, option 3 shows slots 3 to 5, option 4 shows slot 6, option 5
            // shows slots 7 and 8, and option 6 shows slot 9.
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
                main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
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
                main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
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
                main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
            }
            // Option 3 turns on three slots together; the other seven are hidden.
            if (val == 3 && touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
            }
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
                main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
            }
            // Option 5 shows slots 7 and 8 together.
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
                main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
            }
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
                main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
            }
        }
        // The sights branches are listed out of numeric order, which makes no difference because
        // val matches at most one of them. Options 1, 2 and 3 also show the crosshair, while 0, 4
        // and 5 keep it hidden.
        if (piece == sights)
        {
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
            if (val == 1 && touchable)
            {
                crosshairobj.SetActive(true);
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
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
                crosshairobj.SetActive(false);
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
        }
        // The top rail and muzzle branches do not check touchable, so they apply whenever piece
        // matches.
        if (piece == toprail)
        {
            if (val == 0)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                main.toprailmaterial[0].GetComponent<Renderer>().enabled = true;
                main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
            }
            if (val == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[1].GetComponent<Renderer>().enabled = true;
                main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
            }
            if (val == 2)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[2].GetComponent<Renderer>().enabled = true;
            }
        }
        // The muzzle uses the equip4 sound; the bottom and top rails use equip2, and the sights
        // and side rail use equip1.
        if (piece == muzzle)
        {
            if (val == 0)
            {
                GetComponent<AudioSource>().PlayOneShot(equip4);
                main.muzzlematerial[0].GetComponent<Renderer>().enabled = true;
                main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
            }
            if (val == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(equip4);
                main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[1].GetComponent<Renderer>().enabled = true;
                main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
            }
            if (val == 2)
            {
                GetComponent<AudioSource>().PlayOneShot(equip4);
                main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[2].GetComponent<Renderer>().enabled = true;
            }
        }
        // A side-rail change requires touchable and picks exactly one of the three slots.
        if (piece == siderail)
        {
            if (val == 0 && touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
            }
            if (val == 1 && touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
            }
            if (val == 2 && touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
            }
        }
    }

    /// <summary>
    /// Applies texture index i to every slot of the current category and stores i in that
    /// category's save field, which gunsave later writes to PlayerPrefs. i must be a valid index
    /// into every texture array the chosen category reads. A piece that matches no branch gets no
    /// sound and no change.
    /// </summary>
    public override void guntexture(int i)
    {
        if (piece == body)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            // The body textures its two slots, and the handguard below textures only slot 0, both
            // from ksgtextures.
            main.bodymaterial[0].GetComponent<Renderer>().material.mainTexture = main.ksgtextures[i];
            main.bodymaterial[1].GetComponent<Renderer>().material.mainTexture = main.ksgtextures[i];
            main.bodysave = i;
        }
        else if (piece == handguard)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = main.ksgtextures[i];
            main.handguardsave = i;
        }
        else if (piece == sights)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            // The sights slots draw from three arrays: sg2textures for slot 0, sightstextures for
            // slots 1 to 4, and thermaltextures for slot 5. All three arrays must therefore have
            // more than i entries.
            main.sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = main.sg2textures[i];
            main.sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
            main.sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
            main.sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
            main.sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
            main.sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = main.thermaltextures[i];
            main.sightssave = i;
        }
        else if (piece == toprail)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
            main.toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
            main.toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
            main.toprailsave = i;
        }
        else if (piece == siderail)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
            main.siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
            main.siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
            main.siderailsave = i;
        }
        else if (piece == bottomrail)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            // Each bottom-rail slot takes its texture from its own array: slots 0, 1 and 2 from
            // separate arrays, slots 3 to 8 from bottomrailtextures, and slot 9 from sg2textures.
            // All of these arrays are indexed with the same i.
            main.bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.handgriptextures[i];
            main.bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.glockflashlighttextures[i];
            main.bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.glocklasertextures[i];
            main.bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = main.sg2textures[i];
            main.bottomrailsave = i;
        }
        else if (piece == muzzle)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            // The three muzzle slots each read a different array, all at the same index i.
            main.muzzlematerial[0].GetComponent<Renderer>().material.mainTexture = main.sg3textures[i];
            main.muzzlematerial[1].GetComponent<Renderer>().material.mainTexture = main.scar3textures[i];
            main.muzzlematerial[2].GetComponent<Renderer>().material.mainTexture = main.ksgtextures[i];
            main.muzzlesave = i;
        }
    }

}
