/*
 * Runs one modular rifle model in an editor-style scene. Each attachment variant is a renderer in
 * one of main's slot arrays, and a variant counts as fitted only while its Renderer is enabled.
 * changingpart and removingpart switch those renderers for the selected piece. While doing so they
 * keep dependent parts (handle, barrel, rails) on the variant that matches the fitted handguard or
 * barrel. guntexture swaps textures and records the chosen index, and gunsave reads the enabled
 * flags back as 0/1 strings, writes them and the indices to PlayerPrefs, then loads another level.
 * Two coroutines slide the parts apart and back, sharing two flags that stop them from
 * overlapping.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;

/// <summary>
/// Every override reads the inherited piece field to learn which part the player is editing, and
/// compares it by equality with inherited references such as front, barrel, sights or handguard. A
/// piece that matches none of the branches leaves most overrides doing nothing beyond a sound,
/// except changingpart, which always hides the crosshair first.
/// </summary>
public class ak47control : buildmain
{
    /// <summary>
    /// Coroutine for the exploded view, so it has to be run through StartCoroutine. The parts
    /// advance one step per WaitForFixedUpdate until the magazine has dropped far enough, and the
    /// UI panel and wheel move at the same time through DOTween.
    /// </summary>
    public override IEnumerator seperate()
    {
        // seperateprocess is true while either coroutine is still animating. A second start in
        // either direction therefore exits at once instead of fighting the running loop for the
        // same transforms.
        if (seperateprocess)
            yield break;
        // Already apart, so there is nothing to do. This makes repeated presses of the separate
        // control harmless.
        if (seperated)
            yield break;
        // Both flags flip before any motion starts. From here on, unseperate sees seperated as
        // true but still refuses to run until seperateprocess is cleared after the loop.
        seperated = true;
        seperateprocess = true;
        // The panel is moved by DOTween's DOAnchorPos and the wheel by DOLocalMoveY. Each tween
        // lasts 0.5 seconds and runs alongside the loop below; neither is waited on, so the
        // coroutine's own duration depends only on the magazine loop.
        DG.Tweening.ShortcutExtensions46.DOAnchorPos(panelseperator, new Vector2(700, 0), 0.5f);
        mainwheel.transform.DOLocalMoveY(-30f, 0.5f);
        // wheelarea stays disabled while the parts are apart; unseperate enables it again at the
        // start of the return.
        wheelarea.enabled = false;
        // pinchout plays once, at the start of separation. The matching pinchin sound plays in
        // unseperate only after the parts have come back together.
        GetComponent<AudioSource>().PlayOneShot(pinchout);
        // Only the magazine's y decides when the loop ends. Its lerp target is -0.11, just beyond
        // the -0.1 threshold, so the shrinking steps are sure to cross the threshold; a target of
        // exactly -0.1 would only be approached and never passed. The other parts use their own
        // rates and may stop short of their targets.
        while (magazinesep.transform.localPosition.y > -0.1f)
        {
            // Each step moves y 15% of the remaining way to -0.11. From 0 the first step gives
            // -0.0165, and the gap then shrinks by 0.85 per step; 0.11 × 0.85^n drops below 0.01
            // at n = 15, so about fifteen fixed steps run. LerpAngle treats values as degrees and
            // wraps to the shorter direction, which for numbers this small is the same as Lerp.
            magazinesep.transform.localPosition = new Vector3(magazinesep.transform.localPosition.x, Mathf.LerpAngle(magazinesep.transform.localPosition.y, -0.11f, 0.15f), magazinesep.transform.localPosition.z);
            // The lower rail uses the same 15% rate but heads for -0.21. Because the loop stops
            // when the magazine finishes, a rail starting at rest covers about 1 - 0.85^15,
            // roughly 91% of its way, and ends near -0.19.
            bottomrailsep.transform.localPosition = new Vector3(bottomrailsep.transform.localPosition.x, Mathf.LerpAngle(bottomrailsep.transform.localPosition.y, -0.21f, 0.15f), bottomrailsep.transform.localPosition.z);
            // The handguard rises instead of dropping, at 16% per step, so it gets slightly closer
            // to its 0.11 target than the 15% parts get to theirs.
            handguardsep.transform.localPosition = new Vector3(handguardsep.transform.localPosition.x, Mathf.LerpAngle(handguardsep.transform.localPosition.y, 0.11f, 0.16f), handguardsep.transform.localPosition.z);
            // The handle slides along z rather than y, easing toward -0.03, while its x and y are
            // copied back unchanged.
            handlesep.transform.localPosition = new Vector3(handlesep.transform.localPosition.x, handlesep.transform.localPosition.y, Mathf.LerpAngle(handlesep.transform.localPosition.z, -0.03f, 0.15f));
            // The two side rails spread sideways in opposite directions, the left one toward +0.04
            // on x and the right one toward -0.05.
            sideraillsep.transform.localPosition = new Vector3(Mathf.LerpAngle(sideraillsep.transform.localPosition.x, 0.04f, 0.16f), sideraillsep.transform.localPosition.y, sideraillsep.transform.localPosition.z);
            siderailrsep.transform.localPosition = new Vector3(Mathf.LerpAngle(siderailrsep.transform.localPosition.x, -0.05f, 0.16f), siderailrsep.transform.localPosition.y, siderailrsep.transform.localPosition.z);
            // A second write to the same left rail eases its y toward -0.15. Splitting x and y
            // into two assignments works because this line reads back the x that the earlier line
            // has just written.
            sideraillsep.transform.localPosition = new Vector3(sideraillsep.transform.localPosition.x, Mathf.LerpAngle(sideraillsep.transform.localPosition.y, -0.15f, 0.16f), sideraillsep.transform.localPosition.z);
            siderailrsep.transform.localPosition = new Vector3(siderailrsep.transform.localPosition.x, Mathf.LerpAngle(siderailrsep.transform.localPosition.y, -0.15f, 0.16f), siderailrsep.transform.localPosition.z);
            // The top rail lifts toward 0.21 at 16% per step, the farthest upward move of any
            // part.
            toprailsep.transform.localPosition = new Vector3(toprailsep.transform.localPosition.x, Mathf.LerpAngle(toprailsep.transform.localPosition.y, 0.21f, 0.16f), toprailsep.transform.localPosition.z);
            // The barrel and, below, the sights use a 20% rate, so they get nearer their offsets
            // than the 15% and 16% parts in the same number of steps.
            barrelsep.transform.localPosition = new Vector3(barrelsep.transform.localPosition.x, Mathf.LerpAngle(barrelsep.transform.localPosition.y, -0.04f, 0.2f), barrelsep.transform.localPosition.z);
            // The buttstock slides back along z toward 0.06.
            buttstocksep.transform.localPosition = new Vector3(buttstocksep.transform.localPosition.x, buttstocksep.transform.localPosition.y, Mathf.LerpAngle(buttstocksep.transform.localPosition.z, 0.06f, 0.16f));
            sightssep.transform.localPosition = new Vector3(sightssep.transform.localPosition.x, Mathf.LerpAngle(sightssep.transform.localPosition.y, 0.21f, 0.2f), sightssep.transform.localPosition.z);
            // Waiting for the next physics step ties the speed to the fixed timestep rather than
            // the render frame rate. The same number of steps therefore takes the same time
            // regardless of frame rate.
            yield return new WaitForFixedUpdate();
        }
        // Clearing the busy flag only after the loop is what lets unseperate start. The parts keep
        // wherever the last step left them; this coroutine does not snap them to exact values.
        seperateprocess = false;
    }
    /// <summary>
    /// Reverse coroutine. It eases each part back toward its rest offset, then assigns exact rest
    /// values to all of them, so repeated open and close cycles start from the same positions.
    /// </summary>
    public override IEnumerator unseperate()
    {
        // Blocked while any separation or reassembly loop is still running, for the same reason as
        // in seperate.
        if (seperateprocess)
            yield break;
        // Runs only from the separated state, so a closed model is left untouched.
        if (!seperated)
            yield break;
        // seperated becomes false before the motion, so a seperate call made during reassembly is
        // stopped by seperateprocess, not by seperated.
        seperated = false;
        seperateprocess = true;
        // The panel and wheel tween back to their zero positions over 0.5 seconds, independently
        // of the loop.
        DG.Tweening.ShortcutExtensions46.DOAnchorPos(panelseperator, new Vector2(0, 0), 0.5f);
        mainwheel.transform.DOLocalMoveY(0f, 0.5f);
        // wheelarea is re-enabled at the start of the return, not at its end, so it can take input
        // while the parts are still moving.
        wheelarea.enabled = true;
        // The loop runs while the magazine's y is below 0. The lerp target of 0.01 overshoots
        // zero, so the loop is sure to end. If separation left y at about -0.1, the gap to 0.01 is
        // 0.11 and shrinks by 0.85 per step, so it again takes about fifteen steps.
        while (magazinesep.transform.localPosition.y < 0.00f)
        {
            // The magazine heads for 0.01 rather than 0 only so that the loop condition can be
            // passed; the snap after the loop sets it to exactly 0.
            magazinesep.transform.localPosition = new Vector3(magazinesep.transform.localPosition.x, Mathf.LerpAngle(magazinesep.transform.localPosition.y, 0.01f, 0.15f), magazinesep.transform.localPosition.z);
            bottomrailsep.transform.localPosition = new Vector3(bottomrailsep.transform.localPosition.x, Mathf.LerpAngle(bottomrailsep.transform.localPosition.y, 0.01f, 0.15f), bottomrailsep.transform.localPosition.z);
            // The handguard, handle, barrel and buttstock head for 0. Their final values are fixed
            // by the assignments after the loop, not by where the lerp stops.
            handguardsep.transform.localPosition = new Vector3(handguardsep.transform.localPosition.x, Mathf.LerpAngle(handguardsep.transform.localPosition.y, 0.00f, 0.16f), handguardsep.transform.localPosition.z);
            handlesep.transform.localPosition = new Vector3(handlesep.transform.localPosition.x, handlesep.transform.localPosition.y, Mathf.LerpAngle(handlesep.transform.localPosition.z, 0.00f, 0.15f));
            // Both side rails ease back to the same x of 0.00516364, although they left in
            // opposite directions.
            sideraillsep.transform.localPosition = new Vector3(Mathf.LerpAngle(sideraillsep.transform.localPosition.x, 0.00516364f, 0.16f), sideraillsep.transform.localPosition.y, sideraillsep.transform.localPosition.z);
            siderailrsep.transform.localPosition = new Vector3(Mathf.LerpAngle(siderailrsep.transform.localPosition.x, 0.00516364f, 0.16f), siderailrsep.transform.localPosition.y, siderailrsep.transform.localPosition.z);
            // Both side rails also return to the shared y of 0.003099661. As in seperate, the y
            // write reads the x just set by the line above.
            sideraillsep.transform.localPosition = new Vector3(sideraillsep.transform.localPosition.x, Mathf.LerpAngle(sideraillsep.transform.localPosition.y, 0.003099661f, 0.16f), sideraillsep.transform.localPosition.z);
            siderailrsep.transform.localPosition = new Vector3(siderailrsep.transform.localPosition.x, Mathf.LerpAngle(siderailrsep.transform.localPosition.y, 0.003099661f, 0.16f), siderailrsep.transform.localPosition.z);
            // The top rail and sights return to nonzero rest heights. The loop only brings them
            // close, and the snap block sets the exact rest values.
            toprailsep.transform.localPosition = new Vector3(toprailsep.transform.localPosition.x, Mathf.LerpAngle(toprailsep.transform.localPosition.y, 0.076f, 0.16f), toprailsep.transform.localPosition.z);
            barrelsep.transform.localPosition = new Vector3(barrelsep.transform.localPosition.x, Mathf.LerpAngle(barrelsep.transform.localPosition.y, 0.00f, 0.2f), barrelsep.transform.localPosition.z);
            buttstocksep.transform.localPosition = new Vector3(buttstocksep.transform.localPosition.x, buttstocksep.transform.localPosition.y, Mathf.LerpAngle(buttstocksep.transform.localPosition.z, 0.00f, 0.16f));
            sightssep.transform.localPosition = new Vector3(sightssep.transform.localPosition.x, Mathf.LerpAngle(sightssep.transform.localPosition.y, 0.1217144f, 0.2f), sightssep.transform.localPosition.z);
            // One movement step per physics tick, mirroring the separation loop.
            yield return new WaitForFixedUpdate();
        }
        // pinchin plays once the magazine has crossed back above zero, just before the exact
        // positions are assigned.
        GetComponent<AudioSource>().PlayOneShot(pinchin);
        // From here every axis that was moved gets its exact rest value. The loop ends on the
        // magazine alone, so other parts may still be short of rest or, like the magazine at 0.01,
        // slightly past it.
        magazinesep.transform.localPosition = new Vector3(magazinesep.transform.localPosition.x, 0.00f, magazinesep.transform.localPosition.z);
        handlesep.transform.localPosition = new Vector3(handlesep.transform.localPosition.x, handlesep.transform.localPosition.y, 0.00f);
        bottomrailsep.transform.localPosition = new Vector3(bottomrailsep.transform.localPosition.x, 0f, bottomrailsep.transform.localPosition.z);
        handguardsep.transform.localPosition = new Vector3(handguardsep.transform.localPosition.x, 0.00f, handguardsep.transform.localPosition.z);
        // Each side rail's x and y are reset in two separate assignments. The second assignment
        // keeps the x set by the first.
        sideraillsep.transform.localPosition = new Vector3(0.00516364f, sideraillsep.transform.localPosition.y, sideraillsep.transform.localPosition.z);
        siderailrsep.transform.localPosition = new Vector3(0.00516364f, siderailrsep.transform.localPosition.y, siderailrsep.transform.localPosition.z);
        // Both side rails end at y 0.003099661, the same value the loop was easing toward.
        sideraillsep.transform.localPosition = new Vector3(sideraillsep.transform.localPosition.x, 0.003099661f, sideraillsep.transform.localPosition.z);
        siderailrsep.transform.localPosition = new Vector3(siderailrsep.transform.localPosition.x, 0.003099661f, siderailrsep.transform.localPosition.z);
        // The top rail ends at 0.07649907, whatever height the loop reached.
        toprailsep.transform.localPosition = new Vector3(toprailsep.transform.localPosition.x, 0.07649907f, toprailsep.transform.localPosition.z);
        barrelsep.transform.localPosition = new Vector3(barrelsep.transform.localPosition.x, 0.00f, barrelsep.transform.localPosition.z);
        buttstocksep.transform.localPosition = new Vector3(buttstocksep.transform.localPosition.x, buttstocksep.transform.localPosition.y, 0.00f);
        sightssep.transform.localPosition = new Vector3(sightssep.transform.localPosition.x, 0.1217144f, sightssep.transform.localPosition.z);
        // The busy flag is released only after the exact positions are set, so a new seperate
        // cannot begin on half-placed parts.
        seperateprocess = false;
    }
    /// <summary>
    /// Extra UI step for the selected piece; only the barrel has one here, and other pieces do
    /// nothing.
    /// </summary>
    public override void extras()
    {
        // The barrel-removal image depends on the handguard, so it is re-evaluated only while the
        // barrel is the selected piece.
        if (piece == barrel)
        {
            // The image is shown only while handguard slot 2 or slot 3 is fitted, and hidden for
            // any other handguard or none.
            if (main.handguardmaterial[2].GetComponent<Renderer>().enabled || main.handguardmaterial[3].GetComponent<Renderer>().enabled)
            {
                // GameObject.Find runs on every call and returns null for a missing or inactive
                // object. An active object named "barrelremove" with an Image must exist, or
                // GetComponent is called on null.
                GameObject.Find("barrelremove").GetComponent<Image>().enabled = true;
            }
            else
            {

                GameObject.Find("barrelremove").GetComponent<Image>().enabled = false;
            }
        }
    }
    /// <summary>
    /// Turns the current build into PlayerPrefs entries and changes level. Each slot array becomes
    /// a string with one character per slot: '1' when that slot's Renderer is enabled, '0'
    /// otherwise, so a character's position is its slot index. The texture indices recorded by
    /// guntexture are stored as ints, and level 2 is loaded through register.ins at the very end.
    /// </summary>
    public override void gunsave()
    {
        // The strings are built by appending inside the loop, so they are emptied first; otherwise
        // a second save would extend the previous string.
        main.savingfront = string.Empty;
        main.savingbuttstock = string.Empty;
        main.savinghandguard = string.Empty;
        main.savingmagazine = string.Empty;
        main.savingbottomrail = string.Empty;
        main.savingsights = string.Empty;
        main.savingsiderail = string.Empty;
        main.savingtoprail = string.Empty;
        main.savingbarrel = string.Empty;

        // k walks slot indices 0 to 36 across every array at once. Each array stops contributing
        // once k reaches its Length, so an array of 6 yields a 6-character string, and slots
        // beyond index 36 would not be encoded.
        for (int k = 0; k < 37; k++)
        {
            // These integer prefs hold the per-part texture indices set by guntexture, plus the
            // inherited style and colornumber. They do not depend on k, and each of the first five
            // passes stores the same values.
            if (k < 5)
            {
                // Each key pairs with the main field of the same part, for example "bodymaterial"
                // with bodysave, which only guntexture's body branch assigns here.
                PlayerPrefs.SetInt("frontmaterial", main.frontsave);
                PlayerPrefs.SetInt("bodymaterial", main.bodysave);
                PlayerPrefs.SetInt("buttstockmaterial", main.buttstocksave);
                PlayerPrefs.SetInt("handguardmaterial", main.handguardsave);
                PlayerPrefs.SetInt("magazinematerial", main.magazinesave);
                PlayerPrefs.SetInt("bottomrailmaterial", main.bottomrailsave);
                PlayerPrefs.SetInt("sightsmaterial", main.sightssave);
                PlayerPrefs.SetInt("siderailmaterial", main.siderailsave);
                PlayerPrefs.SetInt("toprailmaterial", main.toprailsave);
                PlayerPrefs.SetInt("barrelmaterial", main.barrelsave);
                // style and colornumber are inherited values that nothing in this class changes;
                // they are only copied out here.
                PlayerPrefs.SetInt("style", style);
                PlayerPrefs.SetInt("color", colornumber);
                
            }
            // handlematerial is read without a null check, unlike the arrays below, so every entry
            // up to its Length must hold an object with a Renderer.
            if (k < main.handlematerial.Length)
            {
                // Fitted means the Renderer is enabled, the same flag that changingpart and
                // removingpart switch.
                if (main.handlematerial[k].GetComponent<Renderer>().enabled)
                {
                    // savenumber serves only as scratch space for the digit. string.Empty + string
                    // + int converts the int with ToString, so this appends the character '1'.
                    main.savenumber = 1;
                    main.savingfront = string.Empty + main.savingfront + main.savenumber;
                }
                else
                {
                    main.savenumber = 0;
                    main.savingfront = string.Empty + main.savingfront + main.savenumber;
                }
            }
            // The buttstock string has one character per buttstock slot. The other methods use
            // slots 0 to 6, so the array holds at least seven entries.
            if (k < main.buttstockmaterial.Length)
            {
                // A null slot is written as '0' rather than skipped, so every later character
                // stays at its own slot index.
                if (main.buttstockmaterial[k] != null && main.buttstockmaterial[k].GetComponent<Renderer>().enabled)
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
            // Example: with handguard slot 2 fitted among six slots, the string grows 0, 00, 001,
            // 0010, 00100 and finally 001000, which is then saved.
            if (k < main.handguardmaterial.Length)
            {
                // The same enabled test as for the other arrays, guarded against null entries.
                if (main.handguardmaterial[k] != null && main.handguardmaterial[k].GetComponent<Renderer>().enabled)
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
            // The magazine string records which of the magazine slots is fitted; changingpart
            // keeps exactly one of slots 0 to 4 on.
            if (k < main.magazinematerial.Length)
            {
                if (main.magazinematerial[k] != null && main.magazinematerial[k].GetComponent<Renderer>().enabled)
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
            // The bottom rail can have several characters set at once, because its pair and
            // four-slot variants enable 2 to 4 renderers together.
            if (k < main.bottomrailmaterial.Length)
            {
                if (main.bottomrailmaterial[k] != null && main.bottomrailmaterial[k].GetComponent<Renderer>().enabled)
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
            // The sights string; the crosshair state is not saved, only which sight renderer is
            // enabled.
            if (k < main.sightsmaterial.Length)
            {
                if (main.sightsmaterial[k] != null && main.sightsmaterial[k].GetComponent<Renderer>().enabled)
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
            // Side rail pairs such as 9/10 show up as two adjacent '1' characters.
            if (k < main.siderailmaterial.Length)
            {
                if (main.siderailmaterial[k] != null && main.siderailmaterial[k].GetComponent<Renderer>().enabled)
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
            // The top rail string has one character per slot; the slots form groups {0,1}, {2,3,4}
            // and {5,6,7}.
            if (k < main.toprailmaterial.Length)
            {
                if (main.toprailmaterial[k] != null && main.toprailmaterial[k].GetComponent<Renderer>().enabled)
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
            // The barrel string covers both the main barrel slots 0 to 2 and the attachment slots
            // 3 to 5, so up to two characters can be '1'.
            if (k < main.barrelmaterial.Length)
            {
                if (main.barrelmaterial[k] != null && main.barrelmaterial[k].GetComponent<Renderer>().enabled)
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
        // The strings are written under keys ending in "on", next to the integer keys ending in
        // "material" written in the loop.
        PlayerPrefs.SetString("frontmaterialon", main.savingfront);
        PlayerPrefs.SetString("buttstockmaterialon", main.savingbuttstock);
        PlayerPrefs.SetString("handguardmaterialon", main.savinghandguard);
        PlayerPrefs.SetString("magazinematerialon", main.savingmagazine);
        PlayerPrefs.SetString("bottomrailmaterialon", main.savingbottomrail);
        PlayerPrefs.SetString("sightsmaterialon", main.savingsights);
        PlayerPrefs.SetString("siderailmaterialon", main.savingsiderail);
        PlayerPrefs.SetString("toprailmaterialon", main.savingtoprail);
        PlayerPrefs.SetString("barrelmaterialon", main.savingbarrel);
        // gunnumber receives main.gunname, which is a string, since it is stored with SetString.
        PlayerPrefs.SetString("gunnumber", main.gunname);
        // The level change comes last, so every key above is set before register.ins.loadlevel(2)
        // runs.
        register.ins.loadlevel(2);
    }
    /// <summary>
    /// Strips the selected piece. It plays the remove sound, then disables the renderers of that
    /// piece's slot array, so gunsave records zeros for them. Handguard, magazine and body have no
    /// branch here, so for those pieces only the sound plays.
    /// </summary>
    public override void removingpart()
    {
        // The sound plays before the piece test, even when no branch matches.
        GetComponent<AudioSource>().PlayOneShot(remove);
        // Buttstock: all seven slots, 0 to 6, are hidden, so no stock is fitted afterwards.
        if (piece == buttstock)
        {
            // The indices are fixed, so the buttstock array must have at least seven entries or
            // this throws.
            main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
            main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
            main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
            main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
            main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
            main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
            main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
        }
        else if (piece == barrel)
        {
            // Only the barrel attachment slots 3 to 5 are hidden; this branch leaves the main
            // barrel slots 0 to 2 as they are.
            main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
            main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
            main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
        }
        else if (piece == front)
        {
            // All twelve handle slots, four groups of three, are disabled.
            main.handlematerial[0].GetComponent<Renderer>().enabled = false;
            main.handlematerial[1].GetComponent<Renderer>().enabled = false;
            main.handlematerial[2].GetComponent<Renderer>().enabled = false;
            main.handlematerial[3].GetComponent<Renderer>().enabled = false;
            main.handlematerial[4].GetComponent<Renderer>().enabled = false;
            main.handlematerial[5].GetComponent<Renderer>().enabled = false;
            main.handlematerial[6].GetComponent<Renderer>().enabled = false;
            main.handlematerial[7].GetComponent<Renderer>().enabled = false;
            main.handlematerial[8].GetComponent<Renderer>().enabled = false;
            main.handlematerial[9].GetComponent<Renderer>().enabled = false;
            main.handlematerial[10].GetComponent<Renderer>().enabled = false;
            main.handlematerial[11].GetComponent<Renderer>().enabled = false;
        }
        else if (piece == sights)
        {
            // All five sight slots are hidden. The crosshair is not changed here; only
            // changingpart sets it.
            main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
            main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
            main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
            main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
            main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
        }
        else if (piece == toprail)
        {
            // All eight top rail slots across the three groups are hidden.
            main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
        }
        else if (piece == bottomrail)
        {
            // All fifteen bottom rail slots are hidden, including the pair and four-slot variants.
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
            // All fifteen side rail slots, including the pairs 9/10, 11/12 and 13/14, are hidden.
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
    /// Fits variant val of the selected piece. Each case first clears the piece's slots, then
    /// enables the slot or slots chosen from val and from the fitted handguard or barrel. Changing
    /// the handguard or barrel also moves already fitted dependent parts to matching shapes. Most
    /// cases act only while touchable is true; the handguard and magazine cases do not test it.
    /// </summary>
    public override void changingpart(int val)
    {
        // The crosshair is hidden on every call, and only sights val 0 to 2 turn it back on.
        // Changing any other piece, or choosing sights 3 or 4, leaves it off.
        crosshairobj.SetActive(false);
        // Handle slots form four groups of three, one group per val, and within a group the slot
        // matches the fitted main barrel 0, 1 or 2. So slot = val × 3 + barrel index: val 2 with
        // barrel 1 fitted gives slot 7.
        if (piece == front)
        {
            // Every front case is guarded by touchable, so when it is false the call changes
            // nothing but the crosshair.
            if (val == 0)
            {
                // equip3 plays only when the change actually happens, inside the touchable check.
                if (touchable)
                {
                    GetComponent<AudioSource>().PlayOneShot(equip3);
                    // All twelve slots are cleared first. If none of barrel slots 0 to 2 is
                    // enabled, no handle slot is turned on and the front ends up empty.
                    main.handlematerial[0].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[1].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[2].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[3].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[4].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[5].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[6].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[7].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[8].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[9].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[10].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[11].GetComponent<Renderer>().enabled = false;
                    // The barrel tests are ordered, so if more than one main barrel renderer were
                    // on, the lowest index would win.
                    if (main.barrelmaterial[0].GetComponent<Renderer>().enabled)
                    {
                        main.handlematerial[0].GetComponent<Renderer>().enabled = true;
                    }
                    else if (main.barrelmaterial[1].GetComponent<Renderer>().enabled)
                    {
                        main.handlematerial[1].GetComponent<Renderer>().enabled = true;
                    }
                    else if (main.barrelmaterial[2].GetComponent<Renderer>().enabled)
                    {
                        main.handlematerial[2].GetComponent<Renderer>().enabled = true;
                    }
                }
            }
            // val 1 uses the second group: slot 3, 4 or 5 for barrel 0, 1 or 2.
            if (val == 1)
            {
                if (touchable)
                {
                    GetComponent<AudioSource>().PlayOneShot(equip3);
                    main.handlematerial[0].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[1].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[2].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[3].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[4].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[5].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[6].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[7].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[8].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[9].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[10].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[11].GetComponent<Renderer>().enabled = false;
                    // Same barrel lookup as val 0, offset by three slots.
                    if (main.barrelmaterial[0].GetComponent<Renderer>().enabled)
                    {
                        main.handlematerial[3].GetComponent<Renderer>().enabled = true;
                    }
                    else if (main.barrelmaterial[1].GetComponent<Renderer>().enabled)
                    {
                        main.handlematerial[4].GetComponent<Renderer>().enabled = true;
                    }
                    else if (main.barrelmaterial[2].GetComponent<Renderer>().enabled)
                    {
                        main.handlematerial[5].GetComponent<Renderer>().enabled = true;
                    }
                }
            }
            // val 2 uses the third group: slot 6, 7 or 8.
            if (val == 2)
            {
                if (touchable)
                {
                    GetComponent<AudioSource>().PlayOneShot(equip3);
                    main.handlematerial[0].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[1].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[2].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[3].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[4].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[5].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[6].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[7].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[8].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[9].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[10].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[11].GetComponent<Renderer>().enabled = false;
                    if (main.barrelmaterial[0].GetComponent<Renderer>().enabled)
                    {
                        main.handlematerial[6].GetComponent<Renderer>().enabled = true;
                    }
                    else if (main.barrelmaterial[1].GetComponent<Renderer>().enabled)
                    {
                        main.handlematerial[7].GetComponent<Renderer>().enabled = true;
                    }
                    else if (main.barrelmaterial[2].GetComponent<Renderer>().enabled)
                    {
                        main.handlematerial[8].GetComponent<Renderer>().enabled = true;
                    }
                }
            }
            // val 3 uses the last group: slot 9, 10 or 11. guntexture gives this group a different
            // texture array from slots 0 to 8.
            if (val == 3)
            {
                if (touchable)
                {
                    GetComponent<AudioSource>().PlayOneShot(equip3);
                    main.handlematerial[0].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[1].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[2].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[3].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[4].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[5].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[6].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[7].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[8].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[9].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[10].GetComponent<Renderer>().enabled = false;
                    main.handlematerial[11].GetComponent<Renderer>().enabled = false;
                    if (main.barrelmaterial[0].GetComponent<Renderer>().enabled)
                    {
                        main.handlematerial[9].GetComponent<Renderer>().enabled = true;
                    }
                    else if (main.barrelmaterial[1].GetComponent<Renderer>().enabled)
                    {
                        main.handlematerial[10].GetComponent<Renderer>().enabled = true;
                    }
                    else if (main.barrelmaterial[2].GetComponent<Renderer>().enabled)
                    {
                        main.handlematerial[11].GetComponent<Renderer>().enabled = true;
                    }
                }
            }
        }
        // Sights map val to slots out of order: 0→1, 1→3, 2→2, 3→0, 4→4. In each case exactly one
        // of the five sight renderers stays enabled.
        if (piece == sights)
        {
            // Like the front, every sights case requires touchable.
            if (val == 0)
            {
                if (touchable)
                {
                    // These first three choices show the crosshair; val 3 and 4 keep it hidden.
                    crosshairobj.SetActive(true);
                    GetComponent<AudioSource>().PlayOneShot(equip1);
                    // All five slots are written explicitly, so the previous choice is cleared
                    // without a separate clearing pass.
                    main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
                    main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
                }
            }
            if (val == 1)
            {
                if (touchable)
                {
                    crosshairobj.SetActive(true);
                    GetComponent<AudioSource>().PlayOneShot(equip1);
                    main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.sightsmaterial[3].GetComponent<Renderer>().enabled = true;
                    main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
                }
            }
            if (val == 2)
            {
                if (touchable)
                {
                    crosshairobj.SetActive(true);
                    GetComponent<AudioSource>().PlayOneShot(equip1);
                    main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.sightsmaterial[2].GetComponent<Renderer>().enabled = true;
                    main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
                }
            }
            // val 3 enables slot 0, the first slot in the array but the fourth choice in val
            // order.
            if (val == 3)
            {
                if (touchable)
                {
                    // Hidden again for val 3, even though the call already hid it at the start.
                    crosshairobj.SetActive(false);
                    GetComponent<AudioSource>().PlayOneShot(equip1);
                    main.sightsmaterial[0].GetComponent<Renderer>().enabled = true;
                    main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
                }
            }
            // val 4 selects slot 4, which guntexture paints from thermaltextures instead of
            // sightstextures.
            if (val == 4)
            {
                if (touchable)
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
        }
        // Buttstock val n enables slot n alone among seven, with no dependence on other parts.
        if (piece == buttstock)
        {
            // Each case sets every slot explicitly, so exactly one stock stays on.
            if (val == 0)
            {
                if (touchable)
                {
                    // equip3 is the same sound used for the front.
                    GetComponent<AudioSource>().PlayOneShot(equip3);
                    main.buttstockmaterial[0].GetComponent<Renderer>().enabled = true;
                    main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
                }
            }
            if (val == 1)
            {
                if (touchable)
                {
                    GetComponent<AudioSource>().PlayOneShot(equip3);
                    main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[1].GetComponent<Renderer>().enabled = true;
                    main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
                }
            }
            if (val == 2)
            {
                if (touchable)
                {
                    GetComponent<AudioSource>().PlayOneShot(equip3);
                    main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[2].GetComponent<Renderer>().enabled = true;
                    main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
                }
            }
            if (val == 3)
            {
                if (touchable)
                {
                    GetComponent<AudioSource>().PlayOneShot(equip3);
                    main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[3].GetComponent<Renderer>().enabled = true;
                    main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
                }
            }
            if (val == 4)
            {
                if (touchable)
                {
                    GetComponent<AudioSource>().PlayOneShot(equip3);
                    main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[4].GetComponent<Renderer>().enabled = true;
                    main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
                }
            }
            if (val == 5)
            {
                if (touchable)
                {
                    GetComponent<AudioSource>().PlayOneShot(equip3);
                    main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[5].GetComponent<Renderer>().enabled = true;
                    main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
                }
            }
            if (val == 6)
            {
                if (touchable)
                {
                    GetComponent<AudioSource>().PlayOneShot(equip3);
                    main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.buttstockmaterial[6].GetComponent<Renderer>().enabled = true;
                }
            }
        }

        // Bottom rail variants depend on the handguard. val 0 and val 2 each have two single-slot
        // forms, val 3 has two pairs, and val 1, 4 and 5 are the same under every handguard. The
        // handguard cases further down keep these choices in step when the handguard changes
        // later.
        if (piece == bottomrail)
        {
            // All fifteen slots are cleared before the new form is enabled, so pair and four-slot
            // variants from an earlier choice do not linger.
            if (val == 0)
            {
                if (touchable)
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
                    // Slot 1 is the form used with handguard 1; every other handguard, or none,
                    // gets slot 0.
                    if (!main.handguardmaterial[1].GetComponent<Renderer>().enabled)
                    {
                        main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
                    }
                    else
                    {
                        main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
                    }
                }
            }
            // val 1 has no handguard test.
            if (val == 1)
            {
                if (touchable)
                {
                    GetComponent<AudioSource>().PlayOneShot(equip2);
                    main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
                    // Slot 2 is the only renderer left on for val 1.
                    main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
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
            }
            // val 2 chooses between slots 3 and 4 by handguard.
            if (val == 2)
            {
                if (touchable)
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
                    // Handguard 0, 2 or 3 takes slot 3; handguard 1, 4, 5 or none takes slot 4.
                    if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[2].GetComponent<Renderer>().enabled || main.handguardmaterial[3].GetComponent<Renderer>().enabled)
                    {
                        main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
                    }
                    else
                    {
                        main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
                    }
                }
            }
            // val 3 fits a pair of renderers rather than one.
            if (val == 3)
            {
                if (touchable)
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
                    // The pair is 7 and 8 with handguard 2 or 3, otherwise 5 and 6.
                    if (main.handguardmaterial[2].GetComponent<Renderer>().enabled || main.handguardmaterial[3].GetComponent<Renderer>().enabled)
                    {
                        main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
                        main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
                    }
                    else
                    {
                        main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
                        main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
                    }
                }
            }
            // val 4 enables four renderers at once.
            if (val == 4)
            {
                if (touchable)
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

                    // Slots 9 to 12 form a four-piece set that is the same under every handguard.
                    main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
                }
            }
            // val 5 is the pair 13/14, also independent of the handguard.
            if (val == 5)
            {
                if (touchable)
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
                    // Only 13 and 14 stay on; the fifteen slots above are written explicitly.
                    main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
                }
            }
        }
        // Handguard val n enables slot n of six, and none of these cases tests touchable. Each
        // case then moves already fitted handle, barrel, bottom rail, top rail and side rail
        // variants to the forms that those parts' own branches would pick for this handguard. The
        // else-if chains change at most one variant group per part.
        if (piece == handguard)
        {
            // Cases 0, 1, 4 and 5 also adjust the handle and barrel; cases 2 and 3 leave them
            // alone.
            if (val == 0)
            {
                // equip5 is used only for handguard changes.
                GetComponent<AudioSource>().PlayOneShot(equip5);
                main.handguardmaterial[0].GetComponent<Renderer>().enabled = true;
                main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[4].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[5].GetComponent<Renderer>().enabled = false;
                // For handguard 0, 1, 4 and 5, the third variant of each handle group (slots 2, 5,
                // 8, 11) becomes the first (0, 3, 6, 9). Barrel 2 becomes barrel 0, and its
                // attachment 5 becomes 3. Cases 2 and 3 skip this step, so barrel 2 forms are kept
                // only when changing to those handguards.
                if (main.handlematerial[2].GetComponent<Renderer>().enabled)
                {
                    main.handlematerial[0].GetComponent<Renderer>().enabled = true;
                    main.handlematerial[2].GetComponent<Renderer>().enabled = false;
                }
                if (main.handlematerial[5].GetComponent<Renderer>().enabled)
                {
                    main.handlematerial[3].GetComponent<Renderer>().enabled = true;
                    main.handlematerial[5].GetComponent<Renderer>().enabled = false;
                }
                if (main.handlematerial[8].GetComponent<Renderer>().enabled)
                {
                    main.handlematerial[6].GetComponent<Renderer>().enabled = true;
                    main.handlematerial[8].GetComponent<Renderer>().enabled = false;
                }
                if (main.handlematerial[11].GetComponent<Renderer>().enabled)
                {
                    main.handlematerial[9].GetComponent<Renderer>().enabled = true;
                    main.handlematerial[11].GetComponent<Renderer>().enabled = false;
                }
                // Example: with barrel 2, attachment 5 and handle 8 fitted, choosing handguard 0
                // leaves barrel 0, attachment 3 and handle 6.
                if (main.barrelmaterial[2].GetComponent<Renderer>().enabled)
                {
                    main.barrelmaterial[0].GetComponent<Renderer>().enabled = true;
                    main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
                }
                // The attachment is tested on its own, so it moves from 5 to 3 even when the main
                // barrel was not slot 2.
                if (main.barrelmaterial[5].GetComponent<Renderer>().enabled)
                {
                    main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[3].GetComponent<Renderer>().enabled = true;
                }
                // The bottom rail moves to its handguard-0 forms: 1→0, 4→3, and the pair 7/8 to
                // 5/6, matching the rules in the bottomrail branch.
                if (main.bottomrailmaterial[1].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
                }
                else if (main.bottomrailmaterial[4].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
                }
                else if (main.bottomrailmaterial[7].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
                }
                // Top rail groups are {0,1}, {2,3,4} and {5,6,7}. With handguard 0 the first form
                // of the fitted group is chosen: 0, 2 or 5.
                if (main.toprailmaterial[1].GetComponent<Renderer>().enabled)
                {
                    main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[0].GetComponent<Renderer>().enabled = true;
                }
                else if (main.toprailmaterial[3].GetComponent<Renderer>().enabled || main.toprailmaterial[4].GetComponent<Renderer>().enabled)
                {
                    main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[2].GetComponent<Renderer>().enabled = true;
                }
                else if (main.toprailmaterial[6].GetComponent<Renderer>().enabled || main.toprailmaterial[7].GetComponent<Renderer>().enabled)
                {
                    main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[5].GetComponent<Renderer>().enabled = true;
                }
                // Side rail groups are {0,1,2}, {3,4,5} and {6,7,8}, plus the pairs 9/10, 11/12
                // and 13/14. Handguard 0 takes the first of each, so slot 4 or 5 becomes 3.
                if (main.siderailmaterial[1].GetComponent<Renderer>().enabled || main.siderailmaterial[2].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
                }
                else if (main.siderailmaterial[4].GetComponent<Renderer>().enabled || main.siderailmaterial[5].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
                }
                else if (main.siderailmaterial[7].GetComponent<Renderer>().enabled || main.siderailmaterial[8].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[6].GetComponent<Renderer>().enabled = true;
                }
                else if (main.siderailmaterial[11].GetComponent<Renderer>().enabled || main.siderailmaterial[13].GetComponent<Renderer>().enabled)
                {
                    // The pair test checks slots 11 and 13, then clears both of those pairs before
                    // fitting 9/10, the pair that siderail val 3 picks for handguards other than 2
                    // and 3.
                    main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[9].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[10].GetComponent<Renderer>().enabled = true;

                }
            }
            // Handguard 1 repeats handguard 0's handle and barrel step, but its rail moves differ.
            if (val == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(equip5);
                main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[1].GetComponent<Renderer>().enabled = true;
                main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[4].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[5].GetComponent<Renderer>().enabled = false;
                if (main.handlematerial[2].GetComponent<Renderer>().enabled)
                {
                    main.handlematerial[0].GetComponent<Renderer>().enabled = true;
                    main.handlematerial[2].GetComponent<Renderer>().enabled = false;
                }
                if (main.handlematerial[5].GetComponent<Renderer>().enabled)
                {
                    main.handlematerial[3].GetComponent<Renderer>().enabled = true;
                    main.handlematerial[5].GetComponent<Renderer>().enabled = false;
                }
                if (main.handlematerial[8].GetComponent<Renderer>().enabled)
                {
                    main.handlematerial[6].GetComponent<Renderer>().enabled = true;
                    main.handlematerial[8].GetComponent<Renderer>().enabled = false;
                }
                if (main.handlematerial[11].GetComponent<Renderer>().enabled)
                {
                    main.handlematerial[9].GetComponent<Renderer>().enabled = true;
                    main.handlematerial[11].GetComponent<Renderer>().enabled = false;
                }
                // Barrel 2 becomes barrel 0 here as well, so handguard 1 never keeps the third
                // main barrel after this call.
                if (main.barrelmaterial[2].GetComponent<Renderer>().enabled)
                {
                    main.barrelmaterial[0].GetComponent<Renderer>().enabled = true;
                    main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
                }
                if (main.barrelmaterial[5].GetComponent<Renderer>().enabled)
                {
                    main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[3].GetComponent<Renderer>().enabled = true;
                }
                // Bottom rail forms for handguard 1: 0→1 and 3→4, matching bottomrail val 0 and
                // val 2. The pair 7/8 still goes to 5/6.
                if (main.bottomrailmaterial[0].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
                }
                else if (main.bottomrailmaterial[3].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
                }
                else if (main.bottomrailmaterial[7].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
                }
                // Top rail: 1→0, the second group to 4 and the third to 7, the slots toprail val 1
                // and val 2 pick for handguard 1.
                if (main.toprailmaterial[1].GetComponent<Renderer>().enabled)
                {
                    main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[0].GetComponent<Renderer>().enabled = true;
                }
                else if (main.toprailmaterial[3].GetComponent<Renderer>().enabled || main.toprailmaterial[2].GetComponent<Renderer>().enabled)
                {
                    main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[4].GetComponent<Renderer>().enabled = true;
                }
                else if (main.toprailmaterial[6].GetComponent<Renderer>().enabled || main.toprailmaterial[5].GetComponent<Renderer>().enabled)
                {
                    main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[7].GetComponent<Renderer>().enabled = true;
                }
                // Side rails move to the middle form of each group (1, 4, 7); the pairs 11/12 or
                // 13/14 go to 9/10.
                if (main.siderailmaterial[0].GetComponent<Renderer>().enabled || main.siderailmaterial[2].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
                }
                else if (main.siderailmaterial[3].GetComponent<Renderer>().enabled || main.siderailmaterial[5].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
                }
                else if (main.siderailmaterial[6].GetComponent<Renderer>().enabled || main.siderailmaterial[8].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[7].GetComponent<Renderer>().enabled = true;
                }
                else if (main.siderailmaterial[11].GetComponent<Renderer>().enabled || main.siderailmaterial[13].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[9].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[10].GetComponent<Renderer>().enabled = true;

                }
            }
            // Handguard 2 changes neither the handle nor the barrel; only rails are migrated,
            // starting with the bottom rail.
            if (val == 2)
            {
                GetComponent<AudioSource>().PlayOneShot(equip5);
                main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[2].GetComponent<Renderer>().enabled = true;
                main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[4].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[5].GetComponent<Renderer>().enabled = false;
                // Bottom rail for handguard 2: slot 1 becomes 0, slot 4 becomes 3, and the pair
                // 5/6 becomes 7/8.
                if (main.bottomrailmaterial[1].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
                }
                else if (main.bottomrailmaterial[4].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
                }
                else if (main.bottomrailmaterial[5].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
                }
                // The top rail follows the same moves as for handguard 0: 1→0, second group to 2,
                // third to 5.
                if (main.toprailmaterial[1].GetComponent<Renderer>().enabled)
                {
                    main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[0].GetComponent<Renderer>().enabled = true;
                }
                else if (main.toprailmaterial[3].GetComponent<Renderer>().enabled || main.toprailmaterial[4].GetComponent<Renderer>().enabled)
                {
                    main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[2].GetComponent<Renderer>().enabled = true;
                }
                else if (main.toprailmaterial[6].GetComponent<Renderer>().enabled || main.toprailmaterial[7].GetComponent<Renderer>().enabled)
                {
                    main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[5].GetComponent<Renderer>().enabled = true;
                }
                // Side rails go to the first form of each group. For the pairs the target is
                // 11/12, which siderail val 3 uses with handguard 2.
                if (main.siderailmaterial[1].GetComponent<Renderer>().enabled || main.siderailmaterial[2].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
                }
                else if (main.siderailmaterial[4].GetComponent<Renderer>().enabled || main.siderailmaterial[5].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
                }
                else if (main.siderailmaterial[7].GetComponent<Renderer>().enabled || main.siderailmaterial[8].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[6].GetComponent<Renderer>().enabled = true;
                }
                else if (main.siderailmaterial[9].GetComponent<Renderer>().enabled || main.siderailmaterial[13].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[11].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[12].GetComponent<Renderer>().enabled = true;
                }
            }
            // Handguard 3 also leaves the handle and barrel alone.
            if (val == 3)
            {
                GetComponent<AudioSource>().PlayOneShot(equip5);
                main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[3].GetComponent<Renderer>().enabled = true;
                main.handguardmaterial[4].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[5].GetComponent<Renderer>().enabled = false;
                // The bottom rail gets the same moves as for handguard 2: 1→0, 4→3, and 5/6 to
                // 7/8.
                if (main.bottomrailmaterial[1].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
                }
                else if (main.bottomrailmaterial[4].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
                }
                else if (main.bottomrailmaterial[5].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
                }
                // Top rail to 0, 4 or 7, as for handguard 1, because toprail val 1 and 2 pick 4
                // and 7 for handguard 1 or 3.
                if (main.toprailmaterial[1].GetComponent<Renderer>().enabled)
                {
                    main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[0].GetComponent<Renderer>().enabled = true;
                }
                else if (main.toprailmaterial[3].GetComponent<Renderer>().enabled || main.toprailmaterial[2].GetComponent<Renderer>().enabled)
                {
                    main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[4].GetComponent<Renderer>().enabled = true;
                }
                else if (main.toprailmaterial[6].GetComponent<Renderer>().enabled || main.toprailmaterial[5].GetComponent<Renderer>().enabled)
                {
                    main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[7].GetComponent<Renderer>().enabled = true;
                }
                // Side rails go to the last form of each group (2, 5, 8), as siderail val 0 to 2
                // pick for handguard 3.
                if (main.siderailmaterial[0].GetComponent<Renderer>().enabled || main.siderailmaterial[1].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
                }
                else if (main.siderailmaterial[3].GetComponent<Renderer>().enabled || main.siderailmaterial[4].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[5].GetComponent<Renderer>().enabled = true;
                }
                else if (main.siderailmaterial[6].GetComponent<Renderer>().enabled || main.siderailmaterial[7].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[8].GetComponent<Renderer>().enabled = true;
                }
                else if (main.siderailmaterial[9].GetComponent<Renderer>().enabled || main.siderailmaterial[11].GetComponent<Renderer>().enabled)
                {
                    // Pairs 9/10 and 11/12 give way to 13/14, the pair chosen for handguard 3.
                    main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[13].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[14].GetComponent<Renderer>().enabled = true;

                }
            }
            // Handguard 4 repeats handguard 0's handle and barrel step.
            if (val == 4)
            {
                GetComponent<AudioSource>().PlayOneShot(equip5);
                main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[4].GetComponent<Renderer>().enabled = true;
                main.handguardmaterial[5].GetComponent<Renderer>().enabled = false;
                // Same handle migration as in cases 0, 1 and 5: the third variant in each group
                // becomes the first.
                if (main.handlematerial[2].GetComponent<Renderer>().enabled)
                {
                    main.handlematerial[0].GetComponent<Renderer>().enabled = true;
                    main.handlematerial[2].GetComponent<Renderer>().enabled = false;
                }
                if (main.handlematerial[5].GetComponent<Renderer>().enabled)
                {
                    main.handlematerial[3].GetComponent<Renderer>().enabled = true;
                    main.handlematerial[5].GetComponent<Renderer>().enabled = false;
                }
                if (main.handlematerial[8].GetComponent<Renderer>().enabled)
                {
                    main.handlematerial[6].GetComponent<Renderer>().enabled = true;
                    main.handlematerial[8].GetComponent<Renderer>().enabled = false;
                }
                if (main.handlematerial[11].GetComponent<Renderer>().enabled)
                {
                    main.handlematerial[9].GetComponent<Renderer>().enabled = true;
                    main.handlematerial[11].GetComponent<Renderer>().enabled = false;
                }
                if (main.barrelmaterial[2].GetComponent<Renderer>().enabled)
                {
                    main.barrelmaterial[0].GetComponent<Renderer>().enabled = true;
                    main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
                }
                if (main.barrelmaterial[5].GetComponent<Renderer>().enabled)
                {
                    main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[3].GetComponent<Renderer>().enabled = true;
                }
                // Bottom rail: 1→0, 3→4, and 7/8 to 5/6, so handguard 4 gets slot 4 like handguard
                // 1.
                if (main.bottomrailmaterial[1].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
                }
                else if (main.bottomrailmaterial[3].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
                }
                else if (main.bottomrailmaterial[7].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
                }
                // Handguard 4 is the only case that picks the second top rail form in each group:
                // 0→1, 2 or 4→3, 5 or 7→6. This matches toprail val 0 to 2, which test handguard 4
                // first.
                if (main.toprailmaterial[0].GetComponent<Renderer>().enabled)
                {
                    main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[1].GetComponent<Renderer>().enabled = true;
                }
                else if (main.toprailmaterial[4].GetComponent<Renderer>().enabled || main.toprailmaterial[2].GetComponent<Renderer>().enabled)
                {
                    main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[3].GetComponent<Renderer>().enabled = true;
                }
                else if (main.toprailmaterial[7].GetComponent<Renderer>().enabled || main.toprailmaterial[5].GetComponent<Renderer>().enabled)
                {
                    main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[6].GetComponent<Renderer>().enabled = true;
                }
                // Side rails move as for handguard 0, since siderail only gives special forms to
                // handguards 1, 2 and 3.
                if (main.siderailmaterial[1].GetComponent<Renderer>().enabled || main.siderailmaterial[2].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
                }
                else if (main.siderailmaterial[4].GetComponent<Renderer>().enabled || main.siderailmaterial[5].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
                }
                else if (main.siderailmaterial[7].GetComponent<Renderer>().enabled || main.siderailmaterial[8].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[6].GetComponent<Renderer>().enabled = true;
                }
                else if (main.siderailmaterial[11].GetComponent<Renderer>().enabled || main.siderailmaterial[13].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[9].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[10].GetComponent<Renderer>().enabled = true;

                }
            }
            // Handguard 5 repeats handguard 0's moves for every dependent part; only the handguard
            // slot differs.
            if (val == 5)
            {
                GetComponent<AudioSource>().PlayOneShot(equip5);
                main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[4].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[5].GetComponent<Renderer>().enabled = true;
                // Handle and barrel migration identical to case 0.
                if (main.handlematerial[2].GetComponent<Renderer>().enabled)
                {
                    main.handlematerial[0].GetComponent<Renderer>().enabled = true;
                    main.handlematerial[2].GetComponent<Renderer>().enabled = false;
                }
                if (main.handlematerial[5].GetComponent<Renderer>().enabled)
                {
                    main.handlematerial[3].GetComponent<Renderer>().enabled = true;
                    main.handlematerial[5].GetComponent<Renderer>().enabled = false;
                }
                if (main.handlematerial[8].GetComponent<Renderer>().enabled)
                {
                    main.handlematerial[6].GetComponent<Renderer>().enabled = true;
                    main.handlematerial[8].GetComponent<Renderer>().enabled = false;
                }
                if (main.handlematerial[11].GetComponent<Renderer>().enabled)
                {
                    main.handlematerial[9].GetComponent<Renderer>().enabled = true;
                    main.handlematerial[11].GetComponent<Renderer>().enabled = false;
                }
                if (main.barrelmaterial[2].GetComponent<Renderer>().enabled)
                {
                    main.barrelmaterial[0].GetComponent<Renderer>().enabled = true;
                    main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
                }
                if (main.barrelmaterial[5].GetComponent<Renderer>().enabled)
                {
                    main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[3].GetComponent<Renderer>().enabled = true;
                }
                // Bottom rail: 1→0, 3→4, and 7/8 to 5/6, the same as handguard 4.
                if (main.bottomrailmaterial[1].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
                }
                else if (main.bottomrailmaterial[3].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
                }
                else if (main.bottomrailmaterial[7].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
                }
                if (main.toprailmaterial[1].GetComponent<Renderer>().enabled)
                {
                    main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[0].GetComponent<Renderer>().enabled = true;
                }
                else if (main.toprailmaterial[3].GetComponent<Renderer>().enabled || main.toprailmaterial[4].GetComponent<Renderer>().enabled)
                {
                    main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[2].GetComponent<Renderer>().enabled = true;
                }
                else if (main.toprailmaterial[6].GetComponent<Renderer>().enabled || main.toprailmaterial[7].GetComponent<Renderer>().enabled)
                {
                    main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[5].GetComponent<Renderer>().enabled = true;
                }
                if (main.siderailmaterial[1].GetComponent<Renderer>().enabled || main.siderailmaterial[2].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
                }
                else if (main.siderailmaterial[4].GetComponent<Renderer>().enabled || main.siderailmaterial[5].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
                }
                else if (main.siderailmaterial[7].GetComponent<Renderer>().enabled || main.siderailmaterial[8].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[6].GetComponent<Renderer>().enabled = true;
                }
                else if (main.siderailmaterial[11].GetComponent<Renderer>().enabled || main.siderailmaterial[13].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[9].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[10].GetComponent<Renderer>().enabled = true;

                }
            }
        }
        // Magazine val n fits slot n among five, with no touchable check and no effect on other
        // parts.
        if (piece == magazine)
        {
            // Each case writes all five slots, so exactly one magazine stays on.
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
        // val 0 to 2 pick main barrel slot n. If any attachment slot 3 to 5 is on, it moves to
        // slot 3+n, and each fitted handle moves to variant n of its group, as in the front
        // branch. val 3 adds the attachment instead.
        if (piece == barrel)
        {
            // All barrel cases require touchable.
            if (val == 0)
            {
                if (touchable)
                {
                    GetComponent<AudioSource>().PlayOneShot(equip4);
                    main.barrelmaterial[0].GetComponent<Renderer>().enabled = true;
                    main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
                    // The attachment is kept only if one was already fitted; a bare barrel stays
                    // bare.
                    if (main.barrelmaterial[3].GetComponent<Renderer>().enabled || main.barrelmaterial[4].GetComponent<Renderer>().enabled || main.barrelmaterial[5].GetComponent<Renderer>().enabled)
                    {
                        main.barrelmaterial[3].GetComponent<Renderer>().enabled = true;
                        main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
                        main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
                    }
                    // Each handle group is checked separately. Example with val 0: handle 7 (group
                    // 2, variant 1) becomes 6.
                    if (main.handlematerial[1].GetComponent<Renderer>().enabled || main.handlematerial[2].GetComponent<Renderer>().enabled)
                    {
                        main.handlematerial[0].GetComponent<Renderer>().enabled = true;
                        main.handlematerial[1].GetComponent<Renderer>().enabled = false;
                        main.handlematerial[2].GetComponent<Renderer>().enabled = false;
                    }
                    if (main.handlematerial[4].GetComponent<Renderer>().enabled || main.handlematerial[5].GetComponent<Renderer>().enabled)
                    {
                        main.handlematerial[3].GetComponent<Renderer>().enabled = true;
                        main.handlematerial[4].GetComponent<Renderer>().enabled = false;
                        main.handlematerial[5].GetComponent<Renderer>().enabled = false;
                    }
                    if (main.handlematerial[7].GetComponent<Renderer>().enabled || main.handlematerial[8].GetComponent<Renderer>().enabled)
                    {
                        main.handlematerial[6].GetComponent<Renderer>().enabled = true;
                        main.handlematerial[7].GetComponent<Renderer>().enabled = false;
                        main.handlematerial[8].GetComponent<Renderer>().enabled = false;
                    }
                    if (main.handlematerial[10].GetComponent<Renderer>().enabled || main.handlematerial[11].GetComponent<Renderer>().enabled)
                    {
                        main.handlematerial[9].GetComponent<Renderer>().enabled = true;
                        main.handlematerial[10].GetComponent<Renderer>().enabled = false;
                        main.handlematerial[11].GetComponent<Renderer>().enabled = false;
                    }
                }
            }
            // val 1 moves everything to the second variant: barrel 1, attachment 4, and handle
            // slots 1, 4, 7 or 10.
            if (val == 1)
            {
                if (touchable)
                {
                    GetComponent<AudioSource>().PlayOneShot(equip4);
                    main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[1].GetComponent<Renderer>().enabled = true;
                    main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
                    if (main.barrelmaterial[3].GetComponent<Renderer>().enabled || main.barrelmaterial[4].GetComponent<Renderer>().enabled || main.barrelmaterial[5].GetComponent<Renderer>().enabled)
                    {
                        main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
                        main.barrelmaterial[4].GetComponent<Renderer>().enabled = true;
                        main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
                    }
                    // Any other variant in the group, 0 or 2, becomes 1.
                    if (main.handlematerial[0].GetComponent<Renderer>().enabled || main.handlematerial[2].GetComponent<Renderer>().enabled)
                    {
                        main.handlematerial[1].GetComponent<Renderer>().enabled = true;
                        main.handlematerial[0].GetComponent<Renderer>().enabled = false;
                        main.handlematerial[2].GetComponent<Renderer>().enabled = false;
                    }
                    if (main.handlematerial[3].GetComponent<Renderer>().enabled || main.handlematerial[5].GetComponent<Renderer>().enabled)
                    {
                        main.handlematerial[4].GetComponent<Renderer>().enabled = true;
                        main.handlematerial[3].GetComponent<Renderer>().enabled = false;
                        main.handlematerial[5].GetComponent<Renderer>().enabled = false;
                    }
                    if (main.handlematerial[6].GetComponent<Renderer>().enabled || main.handlematerial[8].GetComponent<Renderer>().enabled)
                    {
                        main.handlematerial[7].GetComponent<Renderer>().enabled = true;
                        main.handlematerial[6].GetComponent<Renderer>().enabled = false;
                        main.handlematerial[8].GetComponent<Renderer>().enabled = false;
                    }
                    if (main.handlematerial[9].GetComponent<Renderer>().enabled || main.handlematerial[11].GetComponent<Renderer>().enabled)
                    {
                        main.handlematerial[10].GetComponent<Renderer>().enabled = true;
                        main.handlematerial[9].GetComponent<Renderer>().enabled = false;
                        main.handlematerial[11].GetComponent<Renderer>().enabled = false;
                    }
                }
            }
            // val 2 selects the third variant: barrel 2, attachment 5, and handle slots 2, 5, 8 or
            // 11.
            if (val == 2)
            {
                if (touchable)
                {
                    GetComponent<AudioSource>().PlayOneShot(equip4);
                    main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.barrelmaterial[2].GetComponent<Renderer>().enabled = true;
                    if (main.barrelmaterial[3].GetComponent<Renderer>().enabled || main.barrelmaterial[4].GetComponent<Renderer>().enabled || main.barrelmaterial[5].GetComponent<Renderer>().enabled)
                    {
                        main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
                        main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
                        main.barrelmaterial[5].GetComponent<Renderer>().enabled = true;
                    }
                    // Handles move to the last slot of their group. A later change to handguard 0,
                    // 1, 4 or 5 moves them back to the first.
                    if (main.handlematerial[1].GetComponent<Renderer>().enabled || main.handlematerial[0].GetComponent<Renderer>().enabled)
                    {
                        main.handlematerial[2].GetComponent<Renderer>().enabled = true;
                        main.handlematerial[1].GetComponent<Renderer>().enabled = false;
                        main.handlematerial[0].GetComponent<Renderer>().enabled = false;
                    }
                    if (main.handlematerial[4].GetComponent<Renderer>().enabled || main.handlematerial[3].GetComponent<Renderer>().enabled)
                    {
                        main.handlematerial[5].GetComponent<Renderer>().enabled = true;
                        main.handlematerial[4].GetComponent<Renderer>().enabled = false;
                        main.handlematerial[3].GetComponent<Renderer>().enabled = false;
                    }
                    if (main.handlematerial[7].GetComponent<Renderer>().enabled || main.handlematerial[6].GetComponent<Renderer>().enabled)
                    {
                        main.handlematerial[8].GetComponent<Renderer>().enabled = true;
                        main.handlematerial[7].GetComponent<Renderer>().enabled = false;
                        main.handlematerial[6].GetComponent<Renderer>().enabled = false;
                    }
                    if (main.handlematerial[10].GetComponent<Renderer>().enabled || main.handlematerial[9].GetComponent<Renderer>().enabled)
                    {
                        main.handlematerial[11].GetComponent<Renderer>().enabled = true;
                        main.handlematerial[10].GetComponent<Renderer>().enabled = false;
                        main.handlematerial[9].GetComponent<Renderer>().enabled = false;
                    }
                }
            }
            // val 3 adds the attachment matching the fitted main barrel: 0→3, 1→4, 2→5. If no main
            // barrel is enabled, only the sound plays.
            if (val == 3)
            {
                if (touchable)
                {
                    GetComponent<AudioSource>().PlayOneShot(equip4);
                    // The tests are ordered, so the lowest enabled main barrel decides the
                    // attachment.
                    if (main.barrelmaterial[0].GetComponent<Renderer>().enabled)
                    {
                        main.barrelmaterial[3].GetComponent<Renderer>().enabled = true;
                        main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
                        main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
                    }
                    else if (main.barrelmaterial[1].GetComponent<Renderer>().enabled)
                    {
                        main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
                        main.barrelmaterial[4].GetComponent<Renderer>().enabled = true;
                        main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
                    }
                    else if (main.barrelmaterial[2].GetComponent<Renderer>().enabled)
                    {
                        main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
                        main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
                        main.barrelmaterial[5].GetComponent<Renderer>().enabled = true;
                    }
                }
            }
        }
        // Top rail groups are {0,1} for val 0, {2,3,4} for val 1 and {5,6,7} for val 2. The slot
        // within the group depends on the handguard.
        if (piece == toprail)
        {
            // All eight slots are cleared before the chosen one is enabled.
            if (val == 0)
            {
                if (touchable)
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
                    // Handguard 4 gets slot 1; anything else gets slot 0.
                    if (main.handguardmaterial[4].GetComponent<Renderer>().enabled)
                    {
                        main.toprailmaterial[1].GetComponent<Renderer>().enabled = true;
                    }
                    else
                    {
                        main.toprailmaterial[0].GetComponent<Renderer>().enabled = true;
                    }
                }
            }
            // val 1 has three forms, one more than val 0.
            if (val == 1)
            {
                if (touchable)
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
                    // Handguard 4 → 3; handguard 1 or 3 → 4; anything else → 2. Handguard 4 is
                    // tested first, so it wins if more than one handguard renderer were on.
                    if (main.handguardmaterial[4].GetComponent<Renderer>().enabled)
                    {
                        main.toprailmaterial[3].GetComponent<Renderer>().enabled = true;
                    }
                    else if (main.handguardmaterial[1].GetComponent<Renderer>().enabled || main.handguardmaterial[3].GetComponent<Renderer>().enabled)
                    {
                        main.toprailmaterial[4].GetComponent<Renderer>().enabled = true;
                    }
                    else
                    {
                        main.toprailmaterial[2].GetComponent<Renderer>().enabled = true;
                    }
                }
            }
            // val 2 uses the same handguard rules as val 1, shifted to slots 5 to 7.
            if (val == 2)
            {
                if (touchable)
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
                    // Handguard 4 → 6, handguard 1 or 3 → 7, otherwise 5.
                    if (main.handguardmaterial[4].GetComponent<Renderer>().enabled)
                    {
                        main.toprailmaterial[6].GetComponent<Renderer>().enabled = true;
                    }
                    else if (main.handguardmaterial[1].GetComponent<Renderer>().enabled || main.handguardmaterial[3].GetComponent<Renderer>().enabled)
                    {
                        main.toprailmaterial[7].GetComponent<Renderer>().enabled = true;
                    }
                    else
                    {
                        main.toprailmaterial[5].GetComponent<Renderer>().enabled = true;
                    }
                }
            }
        }
        // Side rail val 0 to 2 choose within groups of three by handguard, and val 3 chooses among
        // three pairs. All fifteen slots are cleared first in every case.
        if (piece == siderail)
        {
            // Side rail cases require touchable.
            if (val == 0)
            {
                if (touchable)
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
                    main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
                    // Handguard 1 → slot 1, handguard 3 → slot 2, anything else → slot 0.
                    if (main.handguardmaterial[1].GetComponent<Renderer>().enabled)
                    {
                        main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;

                    }
                    else if (main.handguardmaterial[3].GetComponent<Renderer>().enabled)
                    {
                        main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
                    }
                    else
                    {
                        main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
                    }
                }
            }
            // val 1 uses the second group, slots 3 to 5.
            if (val == 1)
            {
                if (touchable)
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
                    main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
                    // Handguard 1 → 4, handguard 3 → 5, otherwise 3.
                    if (main.handguardmaterial[1].GetComponent<Renderer>().enabled)
                    {
                        main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
                    }
                    else if (main.handguardmaterial[3].GetComponent<Renderer>().enabled)
                    {
                        main.siderailmaterial[5].GetComponent<Renderer>().enabled = true;
                    }
                    else
                    {
                        main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
                    }
                }
            }
            // val 2 uses the third group, slots 6 to 8.
            if (val == 2)
            {
                if (touchable)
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
                    main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
                    // Handguard 1 → 7, handguard 3 → 8, otherwise 6.
                    if (main.handguardmaterial[1].GetComponent<Renderer>().enabled)
                    {
                        main.siderailmaterial[7].GetComponent<Renderer>().enabled = true;
                    }
                    else if (main.handguardmaterial[3].GetComponent<Renderer>().enabled)
                    {
                        main.siderailmaterial[8].GetComponent<Renderer>().enabled = true;
                    }
                    else
                    {
                        main.siderailmaterial[6].GetComponent<Renderer>().enabled = true;
                    }
                }
            }
            // val 3 enables a pair of side rail renderers.
            if (val == 3)
            {
                if (touchable)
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
                    main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
                    // This case tests handguard 2 rather than 1: handguard 2 → 11/12, handguard 3
                    // → 13/14, otherwise 9/10.
                    if (main.handguardmaterial[2].GetComponent<Renderer>().enabled)
                    {
                        main.siderailmaterial[11].GetComponent<Renderer>().enabled = true;
                        main.siderailmaterial[12].GetComponent<Renderer>().enabled = true;
                    }
                    else if (main.handguardmaterial[3].GetComponent<Renderer>().enabled)
                    {
                        main.siderailmaterial[13].GetComponent<Renderer>().enabled = true;
                        main.siderailmaterial[14].GetComponent<Renderer>().enabled = true;
                    }
                    else
                    {
                        main.siderailmaterial[9].GetComponent<Renderer>().enabled = true;
                        main.siderailmaterial[10].GetComponent<Renderer>().enabled = true;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Applies texture i to every slot of the selected piece, including hidden ones, so a variant
    /// fitted later already shows the chosen finish. Slots draw from different texture arrays, and
    /// i must be a valid index in each array used. The index is stored in the matching save field
    /// that gunsave writes out.
    /// </summary>
    public override void guntexture(int i)
    {
        // Body has no branch in changingpart or removingpart; this is its only handler.
        if (piece == body)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            // Reading Renderer.material gives each renderer its own material instance, so only
            // these renderers change and the shared material asset is left as it was.
            main.bodymaterial[0].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
            main.bodymaterial[1].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
            main.bodymaterial[2].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
            main.bodysave = i;
        }
        else if (piece == front)
        {
            // The camo sound plays for every recognised piece, before the textures change.
            GetComponent<AudioSource>().PlayOneShot(camo);
            // Handle slots 0 to 8 take ak4textures and the last group, 9 to 11, takes
            // scarbarreltextures. Both arrays need at least i+1 entries.
            main.handlematerial[0].GetComponent<Renderer>().material.mainTexture = main.ak4textures[i];
            main.handlematerial[1].GetComponent<Renderer>().material.mainTexture = main.ak4textures[i];
            main.handlematerial[2].GetComponent<Renderer>().material.mainTexture = main.ak4textures[i];
            main.handlematerial[3].GetComponent<Renderer>().material.mainTexture = main.ak4textures[i];
            main.handlematerial[4].GetComponent<Renderer>().material.mainTexture = main.ak4textures[i];
            main.handlematerial[5].GetComponent<Renderer>().material.mainTexture = main.ak4textures[i];
            main.handlematerial[6].GetComponent<Renderer>().material.mainTexture = main.ak4textures[i];
            main.handlematerial[7].GetComponent<Renderer>().material.mainTexture = main.ak4textures[i];
            main.handlematerial[8].GetComponent<Renderer>().material.mainTexture = main.ak4textures[i];
            // The fourth handle group, the one front val 3 selects, is painted from a separate
            // texture array.
            main.handlematerial[9].GetComponent<Renderer>().material.mainTexture = main.scarbarreltextures[i];
            main.handlematerial[10].GetComponent<Renderer>().material.mainTexture = main.scarbarreltextures[i];
            main.handlematerial[11].GetComponent<Renderer>().material.mainTexture = main.scarbarreltextures[i];
            main.frontsave = i;
        }
        else if (piece == buttstock)
        {
            // Buttstock slots draw on four arrays: ak1 for 0 to 2, ak2 for 3 and 4, m4a1 for 5,
            // and buttstocktextures for 6.
            GetComponent<AudioSource>().PlayOneShot(camo);
            // All seven slots are written whichever one is fitted, so switching stock later keeps
            // index i.
            main.buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = main.ak1textures[i];
            main.buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = main.ak1textures[i];
            main.buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = main.ak1textures[i];
            main.buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = main.ak2textures[i];
            main.buttstockmaterial[4].GetComponent<Renderer>().material.mainTexture = main.ak2textures[i];
            main.buttstockmaterial[5].GetComponent<Renderer>().material.mainTexture = main.m4a1textures[i];
            main.buttstockmaterial[6].GetComponent<Renderer>().material.mainTexture = main.buttstocktextures[i];
            main.buttstocksave = i;
        }
        else if (piece == sights)
        {
            // Sight slots 0 to 3 share sightstextures.
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
            main.sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
            main.sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
            main.sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
            // Slot 4, shown by sights val 4, uses thermaltextures.
            main.sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = main.thermaltextures[i];
            main.sightssave = i;
        }
        else if (piece == magazine)
        {
            // Magazine slots 0 and 1 use bodytextures, 2 and 3 magazinetextures, and the slot-4
            // magazine drumtextures.
            GetComponent<AudioSource>().PlayOneShot(camo);
            // Because the first two magazine slots read bodytextures, the same index i means the
            // same texture for them as for the body.
            main.magazinematerial[0].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
            main.magazinematerial[1].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
            main.magazinematerial[2].GetComponent<Renderer>().material.mainTexture = main.magazinetextures[i];
            main.magazinematerial[3].GetComponent<Renderer>().material.mainTexture = main.magazinetextures[i];
            main.magazinematerial[4].GetComponent<Renderer>().material.mainTexture = main.drumtextures[i];
            main.magazinesave = i;
        }
        else if (piece == bottomrail)
        {
            // Bottom rail slots 0 and 1 use handgriptextures, the pairs 5 to 8 ak3textures, and
            // the rest bottomrailtextures.
            GetComponent<AudioSource>().PlayOneShot(camo);
            // All fifteen slots are written, so i must be valid for handgriptextures,
            // bottomrailtextures and ak3textures.
            main.bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.handgriptextures[i];
            main.bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.handgriptextures[i];
            main.bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = main.ak3textures[i];
            main.bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = main.ak3textures[i];
            main.bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = main.ak3textures[i];
            main.bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = main.ak3textures[i];
            main.bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailsave = i;
        }
        else if (piece == handguard)
        {
            // Handguard slot 0 uses ak1, slots 1 and 2 ak2, and slots 3 to 5 ak3 textures.
            GetComponent<AudioSource>().PlayOneShot(camo);
            // handguardsave records i for every slot, though the arrays differ by slot.
            main.handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = main.ak1textures[i];
            main.handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = main.ak2textures[i];
            main.handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = main.ak2textures[i];
            main.handguardmaterial[3].GetComponent<Renderer>().material.mainTexture = main.ak3textures[i];
            main.handguardmaterial[4].GetComponent<Renderer>().material.mainTexture = main.ak3textures[i];
            main.handguardmaterial[5].GetComponent<Renderer>().material.mainTexture = main.ak3textures[i];
            main.handguardsave = i;
        }
        else if (piece == siderail)
        {
            // Side rail slots 0 to 8 use siderailtextures.
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
            main.siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
            main.siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
            main.siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
            main.siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
            main.siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
            main.siderailmaterial[6].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
            main.siderailmaterial[7].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
            main.siderailmaterial[8].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
            // The pair slots 9 to 14 use scarbarreltextures, the same array as the last handle
            // group.
            main.siderailmaterial[9].GetComponent<Renderer>().material.mainTexture = main.scarbarreltextures[i];
            main.siderailmaterial[10].GetComponent<Renderer>().material.mainTexture = main.scarbarreltextures[i];
            main.siderailmaterial[11].GetComponent<Renderer>().material.mainTexture = main.scarbarreltextures[i];
            main.siderailmaterial[12].GetComponent<Renderer>().material.mainTexture = main.scarbarreltextures[i];
            main.siderailmaterial[13].GetComponent<Renderer>().material.mainTexture = main.scarbarreltextures[i];
            main.siderailmaterial[14].GetComponent<Renderer>().material.mainTexture = main.scarbarreltextures[i];
            main.siderailsave = i;
        }
        else if (piece == toprail)
        {
            // All eight top rail slots share toprailtextures.
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
            main.toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
            main.toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
            main.toprailmaterial[3].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
            main.toprailmaterial[4].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
            main.toprailmaterial[5].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
            main.toprailmaterial[6].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
            main.toprailmaterial[7].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
            main.toprailsave = i;
        }
        else if (piece == barrel)
        {
            // Barrel slots 0 to 2 use bodytextures, and the attachments 3 to 5 use ak4textures.
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
            main.barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
            main.barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
            // The attachments share ak4textures with handle slots 0 to 8, so the same i paints
            // them alike.
            main.barrelmaterial[3].GetComponent<Renderer>().material.mainTexture = main.ak4textures[i];
            main.barrelmaterial[4].GetComponent<Renderer>().material.mainTexture = main.ak4textures[i];
            main.barrelmaterial[5].GetComponent<Renderer>().material.mainTexture = main.ak4textures[i];
            // barrelsave is written whichever barrel slots are fitted, and gunsave stores it under
            // "barrelmaterial".
            main.barrelsave = i;
        }
    }
}
