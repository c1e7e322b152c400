/*
 * Runs one weapon-builder screen. It animates the model apart and back together, shows or hides
 * mesh variants of each part, applies textures, and saves the result. changingpart and
 * removingpart switch Renderer.enabled on entries of main's per-part arrays. Several parts choose
 * their block of variants from whichever handguard or body renderer is visible, so those two
 * choices steer barrel, side rail, bottom rail, buttstock and magazine. guntexture stores a
 * texture index per part on main; gunsave reads those indices and the visible renderers, writes
 * them to PlayerPrefs and loads level 2. seperate and unseperate share two flags so only one
 * animation runs at a time.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using DG.Tweening;

/// <summary>
/// Builder for one gun model that overrides the buildmain hooks for separation, part changes,
/// removal, texturing and saving. It declares only two fields of its own. Renderers, texture arrays
/// and save fields are reached through main. piece names the part the current action applies to and
/// is compared against members such as buttstock, toprail or body. Each part's variants are array
/// slots on main, and a variant counts as chosen when its Renderer is enabled.
/// </summary>
public class barcontrol : buildmain
{
    /// <summary>
    /// Gates top-rail options 1 to 4 in changingpart, which apply only while this is false. Every
    /// handguard selection in changingpart sets it to false. It is public, so code outside this
    /// class can also set it, and that would lock those top-rail options until a handguard is
    /// picked again.
    /// </summary>
    public bool handguardremoved;
    /// <summary>
    /// Whether the buttstock-remove icon should show. It starts true, body variant 1 clears it and
    /// body variant 0 sets it again. Only extras reads it, so the icon changes the next time extras
    /// runs, not at the moment the body changes.
    /// </summary>
    private bool buttstockshow = true;

    /// <summary>
    /// Coroutine that moves the model apart. Calling an iterator method runs none of its body, so
    /// it must be driven, for example by StartCoroutine. It exits at once if an animation is
    /// running or the model is already apart. Otherwise it slides the UI panel and wheel away,
    /// plays the pinch-out clip and moves nine part groups along local axes over waitTime. It holds
    /// seperateprocess true until those moves have had time to finish.
    /// </summary>
    public override IEnumerator seperate()
    {
        // Both guards end the coroutine with yield break before any state changes, so a tap during
        // either animation is dropped rather than queued. A second tap while the model is apart is
        // ignored here and must go to unseperate instead.
        if (seperateprocess == true) yield break;
        if (seperated == true) yield break;
        // The flags are set before the first tween so that a second call in the same frame, or any
        // call during the wait below, meets a guard. seperateprocess also blocks unseperate until
        // this run clears it.
        seperated = true;
        seperateprocess = true;
        // DOTween moves the panel's anchored position to x 700 and the wheel's local y to -30 over
        // a fixed half second. These durations do not follow waitTime, so if waitTime is above 0.5
        // the UI settles before the parts do.
        panelseperator.DOAnchorPos(new Vector2(700,0), 0.5f);
        mainwheel.transform.DOLocalMoveY(-30, 0.5f);
        // wheelarea is disabled while the model is apart, and unseperate enables it again. In
        // these two coroutines it is therefore enabled only in the assembled state.
        wheelarea.enabled = false;
        // The pinch-out clip plays at the start of separation. unseperate plays pinch-in near the
        // end instead, when the parts are about to meet.
        GetComponent<AudioSource>().PlayOneShot(pinchout);
        // iTween.MoveTo with islocal true animates the group's local position, and only the named
        // axes change: here the buttstock drops to local y -0.08 while x and z stay where they
        // are. All nine calls share waitTime and easeInQuad, so the groups start slowly and arrive
        // together.
        iTween.MoveTo(buttstocksep, iTween.Hash("y", -0.08f, "time", waitTime, "easetype", "easeInQuad", "islocal", true));
        // The barrel group is the only one moved on two axes: to local y 0.07 and z -0.10.
        // unseperate sends both y and z back to 0, so an offset added here needs a matching reset
        // there or the barrel will not return home.
        iTween.MoveTo(barrelsep, iTween.Hash("y", 0.07f, "z", -0.10f, "time", waitTime, "easetype", "easeInQuad", "islocal", true));
        // The handguard target is z -0.15, the largest offset in this set. The matching return is
        // in unseperate.
        iTween.MoveTo(handguardsep, iTween.Hash("z", -0.15f, "time", waitTime, "easetype", "easeInQuad", "islocal", true));
        iTween.MoveTo(toprailsep, iTween.Hash("y", 0.08f, "time", waitTime, "easetype", "easeInQuad", "islocal", true));
        iTween.MoveTo(sightssep, iTween.Hash("y", 0.06f, "time", waitTime, "easetype", "easeInQuad", "islocal", true));
        iTween.MoveTo(magazinesep, iTween.Hash("y", -0.12f, "time", waitTime, "easetype", "easeInQuad", "islocal", true));
        iTween.MoveTo(bottomrailsep, iTween.Hash("y", -0.06f, "time", waitTime, "easetype", "easeInQuad", "islocal", true));
        // The front and side-rail groups are the two moved along x, in opposite directions (+0.08
        // and -0.10), so they spread apart on that axis while the others move on y or z.
        iTween.MoveTo(frontsep, iTween.Hash("x", 0.08f, "time", waitTime, "easetype", "easeInQuad", "islocal", true));
        iTween.MoveTo(sideraillsep, iTween.Hash("x", -0.10f, "time", waitTime, "easetype", "easeInQuad", "islocal", true));
        // The wait is waitTime plus 0.1 s, a margin so the iTween moves have completed before the
        // flag clears. With waitTime 0.5 the lock lasts 0.6 s. The 0.5 s DOTween moves are not
        // tracked by this wait.
        yield return new WaitForSeconds(waitTime + 0.1f);
        // Clearing seperateprocess opens both coroutines again. seperated stays true, so the next
        // call that gets past the guards is unseperate.
        seperateprocess = false;
    }

    /// <summary>
    /// Mirror of seperate. It is accepted only when nothing is animating and the model is apart. It
    /// returns the panel, wheel and all nine groups to zero, plays pinch-in shortly before the
    /// groups arrive, and clears seperateprocess after the same total time as seperate. Like
    /// seperate, it does nothing unless driven as a coroutine.
    /// </summary>
    public override IEnumerator unseperate()
    {
        // Same guard pair as seperate, but it requires seperated to be true. Together the two
        // coroutines switch seperated back and forth, and only when seperateprocess is false.
        if (seperateprocess == true) yield break;
        if (seperated == false) yield break;
        seperated = false;
        seperateprocess = true;
        // The panel goes back to anchored (0,0) and the wheel to local y 0. These are the
        // assembled positions, so if the scene lays them out elsewhere, the targets here and in
        // seperate must change together.
        panelseperator.DOAnchorPos(new Vector2(0,0), 0.5f);
        mainwheel.transform.DOLocalMoveY(0, 0.5f);
        // Re-enables wheelarea, which seperate disabled, so the wheel input area is back once the
        // model starts to reassemble.
        wheelarea.enabled = true;
        // Each target is 0 on the same axes seperate moved. This returns each group to its
        // assembled pose only if its assembled local position is 0 on those axes; the other axes
        // were never changed.
        iTween.MoveTo(buttstocksep, iTween.Hash("y", 0f, "time", waitTime, "easetype", "easeInQuad", "islocal", true));
        iTween.MoveTo(barrelsep, iTween.Hash("y", 0f, "z", 0.0f, "time", waitTime, "easetype", "easeInQuad", "islocal", true));
        iTween.MoveTo(handguardsep, iTween.Hash("z", 0f, "time", waitTime, "easetype", "easeInQuad", "islocal", true));
        iTween.MoveTo(toprailsep, iTween.Hash("y", 0f, "time", waitTime, "easetype", "easeInQuad", "islocal", true));
        iTween.MoveTo(sightssep, iTween.Hash("y", 0f, "time", waitTime, "easetype", "easeInQuad", "islocal", true));
        iTween.MoveTo(magazinesep, iTween.Hash("y", 0f, "time", waitTime, "easetype", "easeInQuad", "islocal", true));
        iTween.MoveTo(bottomrailsep, iTween.Hash("y", 0f, "time", waitTime, "easetype", "easeInQuad", "islocal", true));
        iTween.MoveTo(frontsep, iTween.Hash("x", 0f, "time", waitTime, "easetype", "easeInQuad", "islocal", true));
        iTween.MoveTo(sideraillsep, iTween.Hash("x", 0f, "time", waitTime, "easetype", "easeInQuad", "islocal", true));
        // Worked timing with waitTime 0.5: the groups start moving at once, the pinch-in clip
        // plays at 0.4 s, and the flag clears at 0.6 s. That equals the 0.6 s lock in seperate, so
        // both directions block input for the same time.
        yield return new WaitForSeconds(waitTime - 0.1f);
        // The clip is timed to play just before the parts meet, which is why it comes after the
        // first wait and not before the tweens.
        GetComponent<AudioSource>().PlayOneShot(pinchin);
        yield return new WaitForSeconds(0.2f);
        // The flag is released only after the extra 0.2 s, so a tap at the moment the clip plays
        // is still ignored.
        seperateprocess = false;
    }

    /// <summary>
    /// Acts only when piece is buttstock. It sets the Image on the scene object named
    /// buttstockremove to visible or hidden according to buttstockshow. GameObject.Find looks up
    /// active objects by name at each call, so that object must exist and be active, or Find
    /// returns null and GetComponent cannot be reached.
    /// </summary>
    public override void extras()
    {
        if (piece == buttstock)
        {
            // buttstockshow is false after body variant 1 is chosen and true after body variant 0.
            // The remove icon is hidden while the second body is fitted, because body 1 also hides
            // buttstock slot 0.
            GameObject.Find("buttstockremove").GetComponent<Image>().enabled = buttstockshow;
        }
    }

    /// <summary>
    /// Saves the current build and leaves the screen. It writes the texture indices that guntexture
    /// recorded as integer prefs. It encodes each part's renderer visibility as a string of 0 and 1
    /// characters, one per array slot in index order. It stores the gun name, then calls
    /// register.ins.loadlevel(2). It does not change which renderers are visible, so changingpart
    /// and guntexture must have run first for their choices to be saved.
    /// </summary>
    public override void gunsave()
    {  
        // The loop below only appends digits, so each string it builds has to start empty.
        // Otherwise a repeat save in the same session would put the earlier digits in front of the
        // new ones.
        main.savingfront = "";
        main.savingbuttstock = "";
        main.savinghandguard = "";
        main.savingmagazine = "";
        main.savingbottomrail = "";
        main.savingsights = "";
        main.savingsiderail = "";
        main.savingtoprail = "";
        main.savingbarrel = "";
        // One pass per array index, up to 43 passes. Each block checks its own array's length, so
        // a shorter array stops contributing once its last slot is done. A slot at index 43 or
        // higher would not be encoded. The bottom-rail array, used up to index 41 in this class,
        // fits within this bound.
        for (int i = 0; i < 43; i++)
        {
            // The twelve integer prefs are written on each of the first five passes with the same
            // values, so the stored result is the same as one write. They hold the per-part
            // texture indices from guntexture plus style and colornumber, saved under the keys
            // style and color.
            if (i < 5)
            {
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
                PlayerPrefs.SetInt("style", style);
                PlayerPrefs.SetInt("color", colornumber);
            }
            // Body and front slots are used without a null check, so every slot of those two
            // arrays must hold an object with a Renderer. The other eight parts below treat a null
            // slot as hidden and write 0.
            if (i < main.bodymaterial.Length)
            {
                if (main.bodymaterial[i].GetComponent<Renderer>().enabled == true)
                {
                    // main.savenumber is a shared scratch field holding the digit just appended;
                    // after the loop it holds whatever the last block wrote. Joining a string with
                    // an int appends its decimal text, so 1 adds the character 1 and 0 adds 0.
                    main.savenumber = 1;
                    main.savingbody = "" + main.savingbody + main.savenumber;
                }
                else
                {
                    main.savenumber = 0;
                    main.savingbody = "" + main.savingbody + main.savenumber;
                }
            }
         
            if (i < main.frontmaterial.Length)
            {
                if (main.frontmaterial[i].GetComponent<Renderer>().enabled == true)
                {        
                    main.savenumber = 1;
                    main.savingfront = "" + main.savingfront + main.savenumber;
                }
                else
                {
                    main.savenumber = 0;
                    main.savingfront = "" + main.savingfront + main.savenumber;
                } 
            }

            // Example: a buttstock array of four with only slot 2 visible gives 0010. A null slot
            // at index 1 still adds 0 at that position, so later digits stay aligned with their
            // slot indices.
            if (i < main.buttstockmaterial.Length)
            {
                if (main.buttstockmaterial[i] != null && main.buttstockmaterial[i].GetComponent<Renderer>().enabled == true)
                {
                    main.savenumber = 1;
                    main.savingbuttstock = "" + main.savingbuttstock + main.savenumber;
                }
                else
                {
                    main.savenumber = 0;
                    main.savingbuttstock = "" + main.savingbuttstock + main.savenumber;
                }
            }
       
            if (i < main.handguardmaterial.Length)
            {
                if (main.handguardmaterial[i] != null && main.handguardmaterial[i].GetComponent<Renderer>().enabled == true)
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
        
            if (i < main.magazinematerial.Length)
            {
                if (main.magazinematerial[i] != null && main.magazinematerial[i].GetComponent<Renderer>().enabled == true)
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
  
            // The bottom-rail string has one digit per slot, at least 42 because changingpart
            // indexes up to 41. The position of the 1s shows both the option and the handguard
            // block. For example, a lone 1 at zero-based position 19, with 20 and 21 also 1, means
            // option 5 in the second block (14 + 5).
            if (i < main.bottomrailmaterial.Length)
            {
                if (main.bottomrailmaterial[i] != null && main.bottomrailmaterial[i].GetComponent<Renderer>().enabled == true)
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
      
            if (i < main.sightsmaterial.Length)
            {
                if (main.sightsmaterial[i] != null && main.sightsmaterial[i].GetComponent<Renderer>().enabled == true)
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
       
            // Side-rail digits follow the nine-slot layout of three options times three handguard
            // blocks that changingpart uses. A loader has to read them in the same order to
            // restore the right variant.
            if (i < main.siderailmaterial.Length)
            {
                if (main.siderailmaterial[i] != null && main.siderailmaterial[i].GetComponent<Renderer>().enabled == true)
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
        
            if (i < main.toprailmaterial.Length)
            {
                if (main.toprailmaterial[i] != null && main.toprailmaterial[i].GetComponent<Renderer>().enabled == true)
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
        
            // The barrel string has one digit per slot of its two three-slot blocks. A 1 in the
            // first three positions goes with handguard 0 or 1 and a 1 in the last three with
            // handguard 2 or 3.
            if (i < main.barrelmaterial.Length)
            {
                if (main.barrelmaterial[i] != null && main.barrelmaterial[i].GetComponent<Renderer>().enabled == true)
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
        // Each visibility string is stored under the part name plus materialon, beside the integer
        // stored above under the part name plus material. A loader needs both keys to rebuild a
        // part: which slots show and which texture index they use.
        PlayerPrefs.SetString("bodymaterialon", main.savingbody);
        PlayerPrefs.SetString("frontmaterialon", main.savingfront);
        PlayerPrefs.SetString("buttstockmaterialon", main.savingbuttstock);
        PlayerPrefs.SetString("handguardmaterialon", main.savinghandguard);
        PlayerPrefs.SetString("magazinematerialon", main.savingmagazine);
        PlayerPrefs.SetString("bottomrailmaterialon", main.savingbottomrail);
        PlayerPrefs.SetString("sightsmaterialon", main.savingsights);
        PlayerPrefs.SetString("siderailmaterialon", main.savingsiderail);
        PlayerPrefs.SetString("toprailmaterialon", main.savingtoprail);
        PlayerPrefs.SetString("barrelmaterialon", main.savingbarrel);
        // gunnumber is written with SetString because main.gunname is passed as a string here.
        PlayerPrefs.SetString("gunnumber", main.gunname);
        // Level 2 loads right after the writes. Any new save data has to be written above this
        // call.
        register.ins.loadlevel(2);
    }

    /// <summary>
    /// Hides the renderers of the current piece for the buttstock, front, top rail, bottom rail and
    /// side rail. The remove clip plays for any piece. For pieces with no branch here, such as
    /// sights, magazine, barrel, handguard or body, nothing is hidden. gunsave records hidden slots
    /// as 0.
    /// </summary>
    public override void removingpart()
    {
        // The sound plays before the piece checks, so it is heard even when the piece has no
        // removal branch below.
        GetComponent<AudioSource>().PlayOneShot(remove);
        // All four buttstock slots are hidden, including both body-dependent meshes of option 2. A
        // later buttstock choice in changingpart then shows one slot from a clean state.
        if (piece == buttstock)
        {
            main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
            main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
            main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
            main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
        }
        else if (piece == front)
        {
            // The front part has a single slot. changingpart with val 0 shows it again.
            main.frontmaterial[0].GetComponent<Renderer>().enabled = false;
        }
        else if (piece == toprail)
        {
            // All five top-rail slots are hidden; these are the same five that changingpart
            // switches between.
            main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
        }
        else if (piece == bottomrail)
        {
            // All 42 bottom-rail slots are hidden across the three handguard blocks, so the rail
            // disappears whichever handguard is fitted. changingpart clears the same range before
            // showing a new option.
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
            main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = false;
        }
        else if (piece == siderail)
        {
            // All nine side-rail slots, three options in each of three handguard blocks, are
            // hidden.
            main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
            main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
            main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
            main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
            main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
            main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
            main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
            main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
            main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
        }
    }

    /// <summary>
    /// Applies option val to the current piece by switching Renderer.enabled on main's slot arrays.
    /// Most parts turn on one slot, or a fixed group of slots, for the chosen option. Where a
    /// part's mesh depends on another part, the visible handguard or body renderer picks which
    /// block of slots is used. Most branches also need touchable to be true; the handguard, body
    /// and magazine branches do not check it. Each part plays its own equip clip.
    /// </summary>
    public override void changingpart(int val)
    {
        // The crosshair object is deactivated on every call, before any piece or touchable check.
        // Even a call that changes nothing hides it.
        crosshairobj.SetActive(false);
        // The front has one slot, so val 0 only shows slot 0 again after a removal. Nothing is
        // hidden here.
        if (piece == front && val == 0 && touchable)
        {
            GetComponent<AudioSource>().PlayOneShot(equip3);
            main.frontmaterial[0].GetComponent<Renderer>().enabled = true;
        }

        // Sights options are exclusive. Each val from 0 to 6 enables slot val and disables the
        // other six, so one sight is visible after any accepted call. A val outside 0 to 6 leaves
        // the sights unchanged and plays no clip.
        if (piece == sights)
        {
            if (val == 0 && touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
            }
            // Same pattern as val 0, shifted one slot. The cases below repeat it so that the
            // enabled index always equals val.
            if (val == 1 && touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
            }
            if (val == 2 && touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
            }
            if (val == 3 && touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
            }
            if (val == 4 && touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[4].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
            }
            if (val == 5 && touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[5].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
            }
            if (val == 6 && touchable)
            {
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

        // Buttstock options only turn a slot on and never turn another off. Slots already visible
        // stay visible beside the new one until removingpart hides all four or body variant 1
        // hides slot 0.
        if (piece == buttstock)
        {
            if (val == 0 && touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.buttstockmaterial[0].GetComponent<Renderer>().enabled = true;
            }
            if (val == 1 && touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.buttstockmaterial[1].GetComponent<Renderer>().enabled = true;
            }
            // Option 2 has one mesh per body: slot 2 when body slot 0 is visible (body variant 0),
            // otherwise slot 3. The body branch below makes the same 2-to-3 swap when the body
            // changes later.
            if (val == 2 && touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip3);
                if (main.bodymaterial[0].GetComponent<Renderer>().enabled == true)
                {
                    main.buttstockmaterial[2].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    main.buttstockmaterial[3].GetComponent<Renderer>().enabled = true;
                }
            }
        }

        // Bottom-rail slots form three blocks of 14: 0–13 go with handguard 0 or 1, 14–27 with
        // handguard 2, and 28–41 with handguard 3. Within a block, options 0 to 4 use offsets 0 to
        // 4, option 5 uses offsets 5–7, option 6 uses 8–11 and option 7 uses 12–13. Every case
        // first hides all 42 slots, so one option in one block is left visible.
        if (piece == bottomrail)
        {
            // Hiding all 42 slots first removes the previous option in whichever block it was
            // shown, so switching options never leaves two rails showing.
            if (val == 0 && touchable)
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
                main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = false;

                // The block is chosen by the visible handguard: handguard 0 or 1 gives slot 0,
                // handguard 2 gives 14 and handguard 3 gives 28, that is val plus 0, 14 or 28. If
                // no handguard renderer is visible, all three tests fail and the rail stays hidden
                // for options 0 to 4.
                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled == true || main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[3].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = true;
                }
            }
            // Option 1 uses slot 1, 15 or 29. Trace: with handguard 3 visible, the first two tests
            // fail and slot 29 is shown.
            if (val == 1 && touchable)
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
                main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = false;

                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled == true || main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[3].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = true;
                }
            }
            // Option 2 uses slot 2, 16 or 30.
            if (val == 2 && touchable)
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
                main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = false;

                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled == true || main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[3].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = true;
                }
            }
            // Option 3 uses slot 3, 17 or 31.
            if (val == 3 && touchable)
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
                main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = false;

                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled == true || main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[3].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = true;
                }
            }
            // Option 4 uses slot 4, 18 or 32, the last of the single-slot options.
            if (val == 4 && touchable)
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
                main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = false;

                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled == true || main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[3].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = true;
                }
            }
            // Option 5 is a three-slot option at offsets 5–7, so each block turns on three
            // renderers.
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
                main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = false;

                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled == true || main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    // Unlike options 0 to 4, the last branch for options 5, 6 and 7 is a plain
                    // else. If neither handguard 0, 1 nor 2 is visible, it falls to the third
                    // block (33–35 here), even when no handguard is shown at all.
                    main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = true;
                }
            }
            // Option 6 spans four slots: 8–11, 22–25 or 36–39. Example: with handguard 2 visible,
            // slots 22, 23, 24 and 25 are turned on.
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
                main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = false;

                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled == true || main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = true;
                }
            }
            // Option 7 spans two slots: 12–13, 26–27 or 40–41. The else falls back to the third
            // block in the same way as options 5 and 6.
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
                main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = false;

                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled == true || main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = true;
                }
                else 
                {
                    main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = true;
                }
            }
        }

        // Handguards 0 and 1 share the first block of every dependent part, handguard 2 uses the
        // second and handguard 3 the third. Choosing one shows that handguard alone. It then moves
        // whichever side-rail, barrel and bottom-rail option is visible into the matching block,
        // so the same option stays shown. None of these cases check touchable.
        if (piece == handguard)
        {
            if (val == 0)
            {
                GetComponent<AudioSource>().PlayOneShot(equip5);
                // Every handguard choice clears handguardremoved, which allows top-rail options 1
                // to 4 again.
                handguardremoved = false;
                main.handguardmaterial[0].GetComponent<Renderer>().enabled = true;
                main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
                // Side-rail remap into the first block. Option k (0 to 2) sits at slot k, k+3 or
                // k+6, so a visible slot 3 or 6 becomes 0, 4 or 7 becomes 1, and 5 or 8 becomes 2.
                // If the side rail is already in the first block, or hidden, nothing changes.
                if (main.siderailmaterial[3].GetComponent<Renderer>().enabled == true || main.siderailmaterial[6].GetComponent<Renderer>().enabled == true)
                {
                    main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
                }
                else if (main.siderailmaterial[4].GetComponent<Renderer>().enabled == true || main.siderailmaterial[7].GetComponent<Renderer>().enabled == true)
                {
                    main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
                }
                else if (main.siderailmaterial[5].GetComponent<Renderer>().enabled == true || main.siderailmaterial[8].GetComponent<Renderer>().enabled == true)
                {
                    main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
                }
                // The barrel has two blocks of three: slots 0–2 go with handguard 0 or 1 and slots
                // 3–5 with any other. A visible slot 3, 4 or 5 moves down by 3, and a barrel
                // already in 0–2 is left alone.
                if (main.barrelmaterial[3].GetComponent<Renderer>().enabled == true)
                {
                    main.barrelmaterial[0].GetComponent<Renderer>().enabled = true;
                    main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
                }
                else if (main.barrelmaterial[4].GetComponent<Renderer>().enabled == true)
                {
                    main.barrelmaterial[1].GetComponent<Renderer>().enabled = true;
                    main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
                }
                else if (main.barrelmaterial[5].GetComponent<Renderer>().enabled == true)
                {
                    main.barrelmaterial[2].GetComponent<Renderer>().enabled = true;
                    main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
                }
                // Bottom-rail remap into the first block. The else-if chain checks each option's
                // slot in the second and third blocks (offset +14 and +28) and moves the first
                // match to offset 0–13. A single-slot option moves one renderer.
                if (main.bottomrailmaterial[14].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[28].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[15].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[29].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[16].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[30].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[17].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[31].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[18].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[32].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[19].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[33].GetComponent<Renderer>().enabled == true)
                {
                    // Multi-slot options are found by their first slot only (19 or 33 for option
                    // 5). All three slots are then hidden in both other blocks and shown in the
                    // first block.
                    main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[22].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[36].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[26].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[40].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = false;
                }
            }
            // Handguard 1 repeats the remapping for handguard 0 because both use the first block.
            // Only the visible handguard renderer differs.
            if (val == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(equip5);
                handguardremoved = false;
                main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[1].GetComponent<Renderer>().enabled = true;
                main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
                if (main.siderailmaterial[3].GetComponent<Renderer>().enabled == true || main.siderailmaterial[6].GetComponent<Renderer>().enabled == true)
                {
                    main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
                }
                else if (main.siderailmaterial[4].GetComponent<Renderer>().enabled == true || main.siderailmaterial[7].GetComponent<Renderer>().enabled == true)
                {
                    main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
                }
                else if (main.siderailmaterial[5].GetComponent<Renderer>().enabled == true || main.siderailmaterial[8].GetComponent<Renderer>().enabled == true)
                {
                    main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
                }
                if (main.barrelmaterial[3].GetComponent<Renderer>().enabled == true)
                {
                    main.barrelmaterial[0].GetComponent<Renderer>().enabled = true;
                    main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
                }
                else if (main.barrelmaterial[4].GetComponent<Renderer>().enabled == true)
                {
                    main.barrelmaterial[1].GetComponent<Renderer>().enabled = true;
                    main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
                }
                else if (main.barrelmaterial[5].GetComponent<Renderer>().enabled == true)
                {
                    main.barrelmaterial[2].GetComponent<Renderer>().enabled = true;
                    main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
                }
                if (main.bottomrailmaterial[14].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[28].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[15].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[29].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[16].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[30].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[17].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[31].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[18].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[32].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[19].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[33].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[22].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[36].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[26].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[40].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = false;
                }
            }
            // Handguard 2 moves everything into the second block: side rail to 3–5, barrel to 3–5
            // and bottom rail to 14–27.
            if (val == 2)
            {
                GetComponent<AudioSource>().PlayOneShot(equip5);
                handguardremoved = false;
                main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[2].GetComponent<Renderer>().enabled = true;
                main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
                // Here the sources are the first and third blocks (slots k and k+6) and the target
                // is k+3. For example, a visible slot 7 becomes 4.
                if (main.siderailmaterial[0].GetComponent<Renderer>().enabled == true || main.siderailmaterial[6].GetComponent<Renderer>().enabled == true)
                {
                    main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
                }
                else if (main.siderailmaterial[1].GetComponent<Renderer>().enabled == true || main.siderailmaterial[7].GetComponent<Renderer>().enabled == true)
                {
                    main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
                }
                else if (main.siderailmaterial[2].GetComponent<Renderer>().enabled == true || main.siderailmaterial[8].GetComponent<Renderer>().enabled == true)
                {
                    main.siderailmaterial[5].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
                }
                // Barrel slots 0–2 move up to 3–5. Handguards 2 and 3 share slots 3–5, so
                // switching between those two leaves the barrel unchanged.
                if (main.barrelmaterial[0].GetComponent<Renderer>().enabled == true)
                {
                    main.barrelmaterial[3].GetComponent<Renderer>().enabled = true;
                    main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
                }
                else if (main.barrelmaterial[1].GetComponent<Renderer>().enabled == true)
                {
                    main.barrelmaterial[4].GetComponent<Renderer>().enabled = true;
                    main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
                }
                else if (main.barrelmaterial[2].GetComponent<Renderer>().enabled == true)
                {
                    main.barrelmaterial[5].GetComponent<Renderer>().enabled = true;
                    main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
                }
                // The bottom-rail target is offset +14, with sources at the same option's +0 and
                // +28 slots. Example: handguard 3 with option 2 showing slot 30 becomes slot 16.
                if (main.bottomrailmaterial[0].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[28].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[1].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[29].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[2].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[30].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[3].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[31].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[4].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[32].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[5].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[33].GetComponent<Renderer>().enabled == true)
                {
                    // This case disables 5–7 before it enables 19–21, the reverse of the order
                    // used elsewhere. The result is the same because the two sets do not overlap.
                    main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[8].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[36].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[12].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[40].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = false;
                }
            }
            // Handguard 3 uses the third block: side rail 6–8, barrel 3–5 (shared with handguard
            // 2) and bottom rail 28–41.
            if (val == 3)
            {
                GetComponent<AudioSource>().PlayOneShot(equip5);
                handguardremoved = false;
                main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[3].GetComponent<Renderer>().enabled = true;
                // The sources are slots k and k+3 and the target is k+6. For example, a visible
                // slot 1 becomes 7.
                if (main.siderailmaterial[3].GetComponent<Renderer>().enabled == true || main.siderailmaterial[0].GetComponent<Renderer>().enabled == true)
                {
                    main.siderailmaterial[6].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
                }
                else if (main.siderailmaterial[4].GetComponent<Renderer>().enabled == true || main.siderailmaterial[1].GetComponent<Renderer>().enabled == true)
                {
                    main.siderailmaterial[7].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
                }
                else if (main.siderailmaterial[5].GetComponent<Renderer>().enabled == true || main.siderailmaterial[2].GetComponent<Renderer>().enabled == true)
                {
                    main.siderailmaterial[8].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
                }
                // Same barrel step as handguard 2: slots 0–2 move to 3–5, and a barrel already in
                // 3–5 stays where it is.
                if (main.barrelmaterial[0].GetComponent<Renderer>().enabled == true)
                {
                    main.barrelmaterial[3].GetComponent<Renderer>().enabled = true;
                    main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
                }
                else if (main.barrelmaterial[1].GetComponent<Renderer>().enabled == true)
                {
                    main.barrelmaterial[4].GetComponent<Renderer>().enabled = true;
                    main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
                }
                else if (main.barrelmaterial[2].GetComponent<Renderer>().enabled == true)
                {
                    main.barrelmaterial[5].GetComponent<Renderer>().enabled = true;
                    main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
                }
                // The bottom-rail target is offset +28, with sources at +0 and +14. Example:
                // option 7 showing slots 26 and 27 becomes slots 40 and 41.
                if (main.bottomrailmaterial[14].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[0].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[15].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[1].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[16].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[2].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[17].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[3].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[18].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[4].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[19].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[5].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[22].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[8].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[26].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[12].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
                }
            }
        }
        
        // The body has two variants, each made of several renderers: val 0 shows slots 0–2 and val
        // 1 shows slots 3–9, with the rest hidden. Buttstock option 2 (slot 2 or 3) and magazine
        // option 0 (slot 0 or 1) follow the body. buttstockshow records whether the buttstock icon
        // is offered. Neither case checks touchable.
        if (piece == body)
        {
            if (val == 0)
            {
                GetComponent<AudioSource>().PlayOneShot(equip5);
                main.bodymaterial[0].GetComponent<Renderer>().enabled = true;
                main.bodymaterial[1].GetComponent<Renderer>().enabled = true;
                main.bodymaterial[2].GetComponent<Renderer>().enabled = true;
                main.bodymaterial[3].GetComponent<Renderer>().enabled = false;
                main.bodymaterial[4].GetComponent<Renderer>().enabled = false;
                main.bodymaterial[5].GetComponent<Renderer>().enabled = false;
                main.bodymaterial[6].GetComponent<Renderer>().enabled = false;
                main.bodymaterial[7].GetComponent<Renderer>().enabled = false;
                main.bodymaterial[8].GetComponent<Renderer>().enabled = false;
                main.bodymaterial[9].GetComponent<Renderer>().enabled = false;
                // With body 0, buttstock option 2 must use slot 2, so a visible slot 3 is swapped
                // back. Buttstock slot 0, hidden by body 1, is not shown again here.
                if (main.buttstockmaterial[3].GetComponent<Renderer>().enabled == true)
                {
                    main.buttstockmaterial[2].GetComponent<Renderer>().enabled = true;
                    main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
                }
                // Magazine option 0 has a body-0 mesh at slot 0 and a body-1 mesh at slot 1, so a
                // visible slot 1 becomes slot 0. Magazine option 1 (slot 2) does not depend on the
                // body and is left alone.
                if (main.magazinematerial[1].GetComponent<Renderer>().enabled == true)
                {
                    main.magazinematerial[0].GetComponent<Renderer>().enabled = true;
                    main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
                }
                // Lets extras show the buttstock-remove icon again the next time it runs with the
                // buttstock as the current piece.
                buttstockshow = true;
            }
            // Body 1 turns on seven renderers, slots 3 to 9, after hiding slots 0–2.
            if (val == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(equip5);
                main.bodymaterial[0].GetComponent<Renderer>().enabled = false;
                main.bodymaterial[1].GetComponent<Renderer>().enabled = false;
                main.bodymaterial[2].GetComponent<Renderer>().enabled = false;
                main.bodymaterial[3].GetComponent<Renderer>().enabled = true;
                main.bodymaterial[4].GetComponent<Renderer>().enabled = true;
                main.bodymaterial[5].GetComponent<Renderer>().enabled = true;
                main.bodymaterial[6].GetComponent<Renderer>().enabled = true;
                main.bodymaterial[7].GetComponent<Renderer>().enabled = true;
                main.bodymaterial[8].GetComponent<Renderer>().enabled = true;
                main.bodymaterial[9].GetComponent<Renderer>().enabled = true;
                // Body 1 hides buttstock slot 0 without swapping it for another slot, so that
                // stock option is not shown with this body.
                if (main.buttstockmaterial[0].GetComponent<Renderer>().enabled == true)
                {
                    main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
                }
                // Buttstock option 2 moves from its body-0 mesh (slot 2) to its body-1 mesh (slot
                // 3).
                if (main.buttstockmaterial[2].GetComponent<Renderer>().enabled == true)
                {
                    main.buttstockmaterial[3].GetComponent<Renderer>().enabled = true;
                    main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
                }
                // Magazine option 0 moves from slot 0 to its body-1 mesh at slot 1.
                if (main.magazinematerial[0].GetComponent<Renderer>().enabled == true)
                {
                    main.magazinematerial[1].GetComponent<Renderer>().enabled = true;
                    main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
                }
                // Clearing this makes extras hide the buttstock-remove icon while body 1 is
                // fitted.
                buttstockshow = false;
            }
        }

        // Magazine val 0 chooses slot 0 or 1 according to the body, and val 1 shows slot 2. Both
        // hide the other slots first. Neither checks touchable.
        if (piece == magazine)
        {
            if (val == 0)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
                // The body variant is read from body slot 0 alone. If it is visible the body is
                // variant 0 and the magazine uses slot 0; otherwise slot 1 is used.
                if (main.bodymaterial[0].GetComponent<Renderer>().enabled == true)
                {
                    main.magazinematerial[0].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    main.magazinematerial[1].GetComponent<Renderer>().enabled = true;
                }
            }
            // Option 1 has a single mesh for both bodies, so no body check is needed.
            if (val == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[2].GetComponent<Renderer>().enabled = true;
            }
        }

        // Barrel option val uses slot val when handguard 0 or 1 is visible, otherwise slot val +
        // 3. Trace: val 2 with handguard 3 shows slot 5. All six slots are hidden first.
        if (piece == barrel)
        {
            if (val == 0 && touchable )
            {
                GetComponent<AudioSource>().PlayOneShot(equip4);
                main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
                // The else also covers the case where no handguard renderer is visible, so the
                // barrel then goes to the second block.
                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled == true || main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
                {
                    main.barrelmaterial[0].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    main.barrelmaterial[3].GetComponent<Renderer>().enabled = true;
                }  
            }
            // Option 1 uses slot 1 or 4.
            if (val == 1 && touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip4);
                main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled == true || main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
                {
                    main.barrelmaterial[1].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    main.barrelmaterial[4].GetComponent<Renderer>().enabled = true;
                }
            }
            // Option 2 uses slot 2 or 5.
            if (val == 2 && touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip4);
                main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[5].GetComponent<Renderer>().enabled = false;
                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled == true || main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
                {
                    main.barrelmaterial[2].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    main.barrelmaterial[5].GetComponent<Renderer>().enabled = true;
                }
            }
        }

        // Top-rail options are exclusive across five slots. Val 0 applies whenever touchable is
        // true. Vals 1 to 4 also need handguardremoved to be false; otherwise the call only hides
        // the crosshair.
        if (piece == toprail)
        {
            // Option 0 turns on slot 0 and hides slots 1–4, in the same exclusive pattern as the
            // sights.
            if (val == 0 && touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.toprailmaterial[0].GetComponent<Renderer>().enabled = true;
                main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
            }
            // This check covers only vals 1 to 4; val 0 above runs whatever handguardremoved
            // holds.
            if (handguardremoved == false)
            {
                if (val == 1 && touchable)
                {
                    GetComponent<AudioSource>().PlayOneShot(equip1);
                    main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[1].GetComponent<Renderer>().enabled = true;
                    main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
                }
                if (val == 2 && touchable)
                {
                    GetComponent<AudioSource>().PlayOneShot(equip1);
                    main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[2].GetComponent<Renderer>().enabled = true;
                    main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
                }
                if (val == 3 && touchable)
                {
                    GetComponent<AudioSource>().PlayOneShot(equip1);
                    main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[3].GetComponent<Renderer>().enabled = true;
                    main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
                }
                if (val == 4 && touchable)
                {
                    GetComponent<AudioSource>().PlayOneShot(equip1);
                    main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.toprailmaterial[4].GetComponent<Renderer>().enabled = true;
                }
            }
        }

        // Side-rail option val uses slot val, val+3 or val+6 for handguard 0/1, 2 or 3. All nine
        // slots are hidden first. If no handguard is visible, the rail stays hidden.
        if (piece == siderail)
        {
            if (val == 0 && touchable)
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
                // These are separate ifs rather than an else chain. When exactly one handguard is
                // visible, as the handguard branch leaves it, only one of them fires.
                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled == true || main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
                {
                    main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
                }
                if (main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)
                {
                    main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
                }
                if (main.handguardmaterial[3].GetComponent<Renderer>().enabled == true)
                {
                    main.siderailmaterial[6].GetComponent<Renderer>().enabled = true;
                }
            }
            // Option 1 uses slot 1, 4 or 7.
            if (val == 1 && touchable)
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
                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled == true || main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
                {
                    main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
                }
                if (main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)
                {
                    main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
                }
                if (main.handguardmaterial[3].GetComponent<Renderer>().enabled == true)
                {
                    main.siderailmaterial[7].GetComponent<Renderer>().enabled = true;
                }
            }
            // Option 2 uses slot 2, 5 or 8.
            if (val == 2 && touchable)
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
                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled == true || main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
                {
                    main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
                }
                if (main.handguardmaterial[2].GetComponent<Renderer>().enabled == true)
                {
                    main.siderailmaterial[5].GetComponent<Renderer>().enabled = true;
                }
                if (main.handguardmaterial[3].GetComponent<Renderer>().enabled == true)
                {
                    main.siderailmaterial[8].GetComponent<Renderer>().enabled = true;
                }
            }
        }
    }

    /// <summary>
    /// Applies texture index i to every renderer of the current piece, whether visible or not, so a
    /// later variant or handguard switch keeps the chosen finish. It also stores i in main's save
    /// field for that part, which gunsave writes out. Each slot takes its texture from its own
    /// array at the same index, so every array used needs more than i entries. The camo clip plays
    /// for each handled piece.
    /// </summary>
    public override void guntexture(int i)
    {
        // Body slots 0–2 (variant 0) use bar1textures and slots 3–9 (variant 1) use bar2textures,
        // so both bodies take the same index from different sets.
        if (piece == body)
        {
            GetComponent<AudioSource>().PlayOneShot(camo);
            // Renderer.material returns this renderer's own material instance, so setting
            // mainTexture changes only this renderer, not other objects that share the asset
            // material.
            main.bodymaterial[0].GetComponent<Renderer>().material.mainTexture = main.bar1textures[i];
            main.bodymaterial[1].GetComponent<Renderer>().material.mainTexture = main.bar1textures[i];
            main.bodymaterial[2].GetComponent<Renderer>().material.mainTexture = main.bar1textures[i];
            main.bodymaterial[3].GetComponent<Renderer>().material.mainTexture = main.bar2textures[i];
            main.bodymaterial[4].GetComponent<Renderer>().material.mainTexture = main.bar2textures[i];
            main.bodymaterial[5].GetComponent<Renderer>().material.mainTexture = main.bar2textures[i];
            main.bodymaterial[6].GetComponent<Renderer>().material.mainTexture = main.bar2textures[i];
            main.bodymaterial[7].GetComponent<Renderer>().material.mainTexture = main.bar2textures[i];
            main.bodymaterial[8].GetComponent<Renderer>().material.mainTexture = main.bar2textures[i];
            main.bodymaterial[9].GetComponent<Renderer>().material.mainTexture = main.bar2textures[i];
            // bodysave is the value gunsave writes under the bodymaterial key, one index for all
            // body slots.
            main.bodysave = i;
        } 
        else if (piece == front)
        {
            // The single front slot uses bar1textures, and frontsave stores the index for the
            // frontmaterial key.
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.frontmaterial[0].GetComponent<Renderer>().material.mainTexture = main.bar1textures[i];
            main.frontsave = i;
        } 
        else if (piece == buttstock)
        {
            // Buttstock slots 0–2 use bar1textures. Slot 3, the body-1 mesh of option 2, uses
            // bar2textures like the body-1 renderers.
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = main.bar1textures[i];
            main.buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = main.bar1textures[i];
            main.buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = main.bar1textures[i];
            main.buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = main.bar2textures[i];
            main.buttstocksave = i;
        } 
        else if (piece == sights)
        {
            // Sights use five texture sets: slots 0 and 1 use the bar2 and bar1 sets, slots 2–4
            // share intsightstextures, slot 5 uses sightstextures and slot 6 thermaltextures.
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = main.bar2textures[i];
            main.sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = main.bar1textures[i];
            main.sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = main.intsightstextures[i];
            main.sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = main.intsightstextures[i];
            main.sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = main.intsightstextures[i];
            main.sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
            main.sightsmaterial[6].GetComponent<Renderer>().material.mainTexture = main.thermaltextures[i];
            main.sightssave = i;
        } 
        else if (piece == magazine)
        {
            // Magazine slots 0 and 1, the two body meshes of option 0, share bar1textures, and
            // slot 2 uses bar2textures.
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.magazinematerial[0].GetComponent<Renderer>().material.mainTexture = main.bar1textures[i];
            main.magazinematerial[1].GetComponent<Renderer>().material.mainTexture = main.bar1textures[i];
            main.magazinematerial[2].GetComponent<Renderer>().material.mainTexture = main.bar2textures[i];
            main.magazinesave = i;
        } 
        else if (piece == bottomrail)
        {
            // The bottom-rail texture sets repeat per handguard block. Offset 2 uses
            // tripodtextures, offset 3 handgriptextures and offsets 4–13 bottomrailtextures in
            // every block.
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.bar1textures[i];
            main.bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.bar1textures[i];
            main.bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.tripodtextures[i];
            main.bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = main.handgriptextures[i];
            main.bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            // Offsets 0 and 1 differ by block: bar1textures in the first block but
            // sniperbipodtextures in the second and third (slots 14, 15, 28, 29).
            main.bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = main.sniperbipodtextures[i];
            main.bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture = main.sniperbipodtextures[i];
            main.bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture = main.tripodtextures[i];
            main.bottomrailmaterial[17].GetComponent<Renderer>().material.mainTexture = main.handgriptextures[i];
            main.bottomrailmaterial[18].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[19].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[20].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[21].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[22].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[23].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[24].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[25].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[26].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[27].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[28].GetComponent<Renderer>().material.mainTexture = main.sniperbipodtextures[i];
            main.bottomrailmaterial[29].GetComponent<Renderer>().material.mainTexture = main.sniperbipodtextures[i];
            main.bottomrailmaterial[30].GetComponent<Renderer>().material.mainTexture = main.tripodtextures[i];
            main.bottomrailmaterial[31].GetComponent<Renderer>().material.mainTexture = main.handgriptextures[i];
            main.bottomrailmaterial[32].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[33].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[34].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[35].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[36].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[37].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[38].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[39].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[40].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[41].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            // bottomrailsave is one index for all 42 slots, written by gunsave under
            // bottomrailmaterial.
            main.bottomrailsave = i;
        } 
        else if (piece == handguard)
        {
            // Handguards 1 and 3 both use bar3textures, handguard 0 uses bar1 and handguard 2 uses
            // bar2.
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = main.bar1textures[i];
            main.handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = main.bar3textures[i];
            main.handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = main.bar2textures[i];
            main.handguardmaterial[3].GetComponent<Renderer>().material.mainTexture = main.bar3textures[i];
            main.handguardsave = i;
        } 
        else if (piece == siderail)
        {
            // All nine side-rail slots share siderailtextures, so the finish is the same in every
            // handguard block.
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
            main.siderailsave = i;
        } 
        else if (piece == toprail)
        {
            // Top-rail slot 0 uses dsrtextures, slot 1 pvstextures and slots 2–4 toprailtextures.
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.dsrtextures[i];
            main.toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.pvstextures[i];
            main.toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
            main.toprailmaterial[3].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
            main.toprailmaterial[4].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
            main.toprailsave = i;
        } 
        else if (piece == barrel)
        {
            // Barrel textures match across the two handguard blocks: slots k and k+3 get the same
            // set (bar2, bar1, dsr). A handguard-driven barrel remap in changingpart therefore
            // keeps the same finish.
            GetComponent<AudioSource>().PlayOneShot(camo);
            main.barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = main.bar2textures[i];
            main.barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = main.bar1textures[i];
            main.barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = main.dsrtextures[i];
            main.barrelmaterial[3].GetComponent<Renderer>().material.mainTexture = main.bar2textures[i];
            main.barrelmaterial[4].GetComponent<Renderer>().material.mainTexture = main.bar1textures[i];
            main.barrelmaterial[5].GetComponent<Renderer>().material.mainTexture = main.dsrtextures[i];
            // barrelsave is written by gunsave under the barrelmaterial key.
            main.barrelsave = i;
        } 
    }

}
