/*
 * Drives one weapon in a Unity scene. At start it reads which attachment pieces in the inherited
 * guncode arrays have visible renderers, enables the matching UI buttons, sets the m203 or shotgun
 * flag and picks the magazine capacity. Firing runs as coroutines: shoot plays a muzzle sound and
 * effect, spends one round and starts an iTween recoil whose completion callback, tweenfinished,
 * returns the gun, while shoot3 chains three shots. Under-barrel actions go through bombf or
 * shotgunf into backforward, and stungunf runs its own short pulse. Flags keep each action from
 * overlapping itself: the inherited waited, reloading and shotgunwaited, plus the local
 * stungunworking. reload uses DOTween to move the magazine before refilling bullet from
 * bulletfull.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;

/// <summary>
/// Extends shootgunmain, from which it takes guncode, the ammo counters, the state flags, the audio
/// clips, bomb and the recoil target gunnow. The override methods are the coroutines the base type
/// lets each fire mode replace.
/// </summary>
public class shootgunsig : shootgunmain {

    /// <summary>
    /// Object that reload slides down on local Y and back to 0. Nothing in this class assigns it,
    /// so it has to be linked from outside, for example in the Inspector.
    /// </summary>
    public GameObject magazinepiece;
    /// <summary>
    /// True from the start of stungunf until about 0.3 s later. While it is set, further stungunf
    /// calls return at once, so overlapping presses are dropped rather than queued.
    /// </summary>
    bool stungunworking;
    /// <summary>
    /// Shell number passed with each jump message in throwbullet, cycling 1, 2, 3, 1. Being public,
    /// an Inspector value replaces the initial 1, and only the exact value 4 resets it.
    /// </summary>
    public int shotgunbullet = 1;

   

    /// <summary>
    /// Unity calls Start once before the first frame update. Every check here reads renderer
    /// enabled flags at that moment, so attachments changed later do not update the buttons, flags
    /// or capacity set here.
    /// </summary>
    public void Start()
    {
        
        // GameObject.Find returns only active objects, so the ammo label and each button looked up
        // below must be active in the scene when Start runs.
        bullettext = GameObject.Find("Bullet Text").GetComponent<Text>();
        // Burst is enabled unconditionally, unlike the other buttons, which depend on the
        // attachment checks. SendMessage with default options expects a component on the button
        // with an enablethis method.
        GameObject.Find("Burst Button").SendMessage("enablethis");
        // Stores the first top-rail entry whose renderer is enabled. The topnow == null test makes
        // later matches ignored, and a topnow already set before Start is kept.
        for (int count = 0; count < guncode.toprailmaterial.Length; count++)
            if ((topnow == null) && (guncode.toprailmaterial[count].GetComponent<Renderer>().enabled == true))
            {
                topnow = guncode.toprailmaterial[count];
            }

        // Same first-match rule for the side rail, into sidenow.
        for (int count = 0; count < guncode.siderailmaterial.Length; count++)
            if ((sidenow == null) && (guncode.siderailmaterial[count].GetComponent<Renderer>().enabled == true))
            {
                sidenow = guncode.siderailmaterial[count];
            }

        // Side rail entries fall into three groups by index mod 3 (0, 3, 6, 9 / 1, 4, 7, 10 / 2,
        // 5, 8, 11). The first group with any visible entry enables its button and the else-if
        // chain stops, so at most one side button is enabled. Example: if entry 7 is the visible
        // one, the first test fails and the second enables SideFlash.
        if (guncode.siderailmaterial[0].GetComponent<Renderer>().enabled == true || guncode.siderailmaterial[3].GetComponent<Renderer>().enabled == true || guncode.siderailmaterial[6].GetComponent<Renderer>().enabled == true || guncode.siderailmaterial[9].GetComponent<Renderer>().enabled == true)
        {
            GameObject.Find("SideAnpeq Button").SendMessage("enablethis");
        }
        else if (guncode.siderailmaterial[1].GetComponent<Renderer>().enabled == true || guncode.siderailmaterial[4].GetComponent<Renderer>().enabled == true || guncode.siderailmaterial[7].GetComponent<Renderer>().enabled == true || guncode.siderailmaterial[10].GetComponent<Renderer>().enabled == true)
        {
            GameObject.Find("SideFlash Button").SendMessage("enablethis");
        }
        else if (guncode.siderailmaterial[2].GetComponent<Renderer>().enabled == true || guncode.siderailmaterial[5].GetComponent<Renderer>().enabled == true || guncode.siderailmaterial[8].GetComponent<Renderer>().enabled == true || guncode.siderailmaterial[11].GetComponent<Renderer>().enabled == true)
        {
            GameObject.Find("SideLaser Button").SendMessage("enablethis");
        }

        // Top rail uses the same mod-3 grouping over entries 0 to 8 and likewise enables at most
        // one button.
        if (guncode.toprailmaterial[0].GetComponent<Renderer>().enabled == true || guncode.toprailmaterial[3].GetComponent<Renderer>().enabled == true || guncode.toprailmaterial[6].GetComponent<Renderer>().enabled == true)
        {
            GameObject.Find("TopAnpeq Button").SendMessage("enablethis");
        }
        else if (guncode.toprailmaterial[1].GetComponent<Renderer>().enabled == true || guncode.toprailmaterial[4].GetComponent<Renderer>().enabled == true || guncode.toprailmaterial[7].GetComponent<Renderer>().enabled == true)
        {
            GameObject.Find("TopFlash Button").SendMessage("enablethis");
        }
        else if (guncode.toprailmaterial[2].GetComponent<Renderer>().enabled == true || guncode.toprailmaterial[5].GetComponent<Renderer>().enabled == true || guncode.toprailmaterial[8].GetComponent<Renderer>().enabled == true)
        {
            GameObject.Find("TopLaser Button").SendMessage("enablethis");
        }

        // Bottom rail entries come in four copies spaced 13 apart (4, 17, 30, 43 and so on). The
        // first group sets m203 and the second sets shotgun. The third only enables its button,
        // because stungunf checks the renderers itself. This chain sets at most one of m203 and
        // shotgun.
        if (guncode.bottomrailmaterial[4].GetComponent<Renderer>().enabled == true || guncode.bottomrailmaterial[17].GetComponent<Renderer>().enabled == true || guncode.bottomrailmaterial[30].GetComponent<Renderer>().enabled == true || guncode.bottomrailmaterial[43].GetComponent<Renderer>().enabled == true)        
        {
            GameObject.Find("Bomb Button").SendMessage("enablethis");
            m203 = true;
        }
        else if (guncode.bottomrailmaterial[7].GetComponent<Renderer>().enabled == true || guncode.bottomrailmaterial[20].GetComponent<Renderer>().enabled == true || guncode.bottomrailmaterial[33].GetComponent<Renderer>().enabled == true || guncode.bottomrailmaterial[46].GetComponent<Renderer>().enabled == true)
        {
            GameObject.Find("Shotgun Button").SendMessage("enablethis");
            shotgun = true;
        }
        else if (guncode.bottomrailmaterial[11].GetComponent<Renderer>().enabled == true || guncode.bottomrailmaterial[24].GetComponent<Renderer>().enabled == true || guncode.bottomrailmaterial[37].GetComponent<Renderer>().enabled == true || guncode.bottomrailmaterial[50].GetComponent<Renderer>().enabled == true)
        {
            GameObject.Find("Stungun Button").SendMessage("enablethis");
        }

        // Capacity by magazine index mod 3 over entries 0 to 5 gives 30, 20 or 10 rounds. If no
        // magazine entry is visible, bulletfull keeps whatever value it already had.
        if(guncode.magazinematerial[0].GetComponent<Renderer>().enabled == true || guncode.magazinematerial[3].GetComponent<Renderer>().enabled == true)
        {
            bulletfull = 30;
        }
        else if (guncode.magazinematerial[1].GetComponent<Renderer>().enabled == true || guncode.magazinematerial[4].GetComponent<Renderer>().enabled == true)
        {
            bulletfull = 20;
        }
        else if (guncode.magazinematerial[2].GetComponent<Renderer>().enabled == true || guncode.magazinematerial[5].GetComponent<Renderer>().enabled == true)
        {
            bulletfull = 10;
        }

        // Starts on a full magazine. The label gets the number as text by concatenating it with an
        // empty string.
        bullet = bulletfull;
        bullettext.text = "" + bullet;
        
    }

    /// <summary>
    /// Pulses eight bottom-rail pieces along local Z for 0.2 s: entries 10, 23, 36, 49 and 6, 19,
    /// 32, 45, two per bottom-rail copy, moved whether visible or not. backforward starts it
    /// without waiting, so it runs alongside the rest of that sequence.
    /// </summary>
    public IEnumerator triggers()
    {
        guncode.bottomrailmaterial[10].transform.localPosition = new Vector3(guncode.bottomrailmaterial[10].transform.localPosition.x,guncode.bottomrailmaterial[10].transform.localPosition.y,-10);
        guncode.bottomrailmaterial[23].transform.localPosition = new Vector3(guncode.bottomrailmaterial[23].transform.localPosition.x,guncode.bottomrailmaterial[23].transform.localPosition.y,-10);
        guncode.bottomrailmaterial[36].transform.localPosition = new Vector3(guncode.bottomrailmaterial[36].transform.localPosition.x,guncode.bottomrailmaterial[36].transform.localPosition.y,-10);
        guncode.bottomrailmaterial[49].transform.localPosition = new Vector3(guncode.bottomrailmaterial[49].transform.localPosition.x,guncode.bottomrailmaterial[49].transform.localPosition.y,-10);

        guncode.bottomrailmaterial[6].transform.localPosition = new Vector3(guncode.bottomrailmaterial[6].transform.localPosition.x, guncode.bottomrailmaterial[6].transform.localPosition.y, -8.1f);
        guncode.bottomrailmaterial[19].transform.localPosition = new Vector3(guncode.bottomrailmaterial[19].transform.localPosition.x, guncode.bottomrailmaterial[19].transform.localPosition.y, -8.1f);
        guncode.bottomrailmaterial[32].transform.localPosition = new Vector3(guncode.bottomrailmaterial[32].transform.localPosition.x, guncode.bottomrailmaterial[32].transform.localPosition.y, -8.1f);
        guncode.bottomrailmaterial[45].transform.localPosition = new Vector3(guncode.bottomrailmaterial[45].transform.localPosition.x, guncode.bottomrailmaterial[45].transform.localPosition.y, -8.1f);
        // Holding time of the pulse before the pieces return.
        yield return new WaitForSeconds(0.2f);

        // Rest positions are fixed constants, not values saved before the pulse, so each piece
        // ends at -9.841576 or -7.823349 whatever Z it had before triggers ran.
        guncode.bottomrailmaterial[10].transform.localPosition = new Vector3(guncode.bottomrailmaterial[10].transform.localPosition.x, guncode.bottomrailmaterial[10].transform.localPosition.y, -9.841576f);
        guncode.bottomrailmaterial[23].transform.localPosition = new Vector3(guncode.bottomrailmaterial[23].transform.localPosition.x, guncode.bottomrailmaterial[23].transform.localPosition.y, -9.841576f);
        guncode.bottomrailmaterial[36].transform.localPosition = new Vector3(guncode.bottomrailmaterial[36].transform.localPosition.x, guncode.bottomrailmaterial[36].transform.localPosition.y, -9.841576f);
        guncode.bottomrailmaterial[49].transform.localPosition = new Vector3(guncode.bottomrailmaterial[49].transform.localPosition.x, guncode.bottomrailmaterial[49].transform.localPosition.y, -9.841576f);

        guncode.bottomrailmaterial[6].transform.localPosition = new Vector3(guncode.bottomrailmaterial[6].transform.localPosition.x, guncode.bottomrailmaterial[6].transform.localPosition.y, -7.823349f);
        guncode.bottomrailmaterial[19].transform.localPosition = new Vector3(guncode.bottomrailmaterial[19].transform.localPosition.x, guncode.bottomrailmaterial[19].transform.localPosition.y, -7.823349f);
        guncode.bottomrailmaterial[32].transform.localPosition = new Vector3(guncode.bottomrailmaterial[32].transform.localPosition.x, guncode.bottomrailmaterial[32].transform.localPosition.y, -7.823349f);
        guncode.bottomrailmaterial[45].transform.localPosition = new Vector3(guncode.bottomrailmaterial[45].transform.localPosition.x, guncode.bottomrailmaterial[45].transform.localPosition.y, -7.823349f);

    }

    /// <summary>
    /// Starts backforward and finishes after one frame without waiting for it. A caller that yields
    /// on bombf therefore resumes while the launcher animation is still running; the re-entry guard
    /// lives in backforward.
    /// </summary>
    public override IEnumerator bombf()
    {
        StartCoroutine(backforward());
        yield return null;
    }
    /// <summary>
    /// Same entry as bombf. Which animation runs is decided inside backforward by the shotgun and
    /// m203 flags, not by which of the two is called.
    /// </summary>
    public override IEnumerator shotgunf()
    {        
            StartCoroutine(backforward());
            yield return null;
    }

    /// <summary>
    /// Shared under-barrel action. shotgunwaited works as a lock: it must be true to start, stays
    /// false for the whole run, and is set true again only at the end, so calls made while it runs
    /// do nothing. If the coroutine is stopped partway, for example by deactivating the object, the
    /// flag stays false and later calls keep returning at the guard.
    /// </summary>
    public IEnumerator backforward()
    {
        if(shotgunwaited == false)
        {
            yield break;
        }
        shotgunwaited = false;
        // triggers runs in parallel, so its 0.2 s pulse overlaps the recoil and the pump or
        // launcher motion below.
        StartCoroutine(triggers());
        shotgunwaited = false;

        // shotgun is tested first, so if both flags are set the shotgun sound plays. With neither
        // set there is no sound, but the recoil nudge still runs.
        if (shotgun)
        {
            GetComponent<AudioSource>().PlayOneShot(shotguns);
        }
        else if (m203)
        {
            GetComponent<AudioSource>().PlayOneShot(m203s);
        }
        // Recoil nudge in world space: 0.3 back on X, then after one physics step 0.3 forward from
        // wherever gunnow is then.
        gunnow.transform.position = new Vector3(gunnow.transform.position.x - 0.3f, gunnow.transform.position.y, gunnow.transform.position.z);
        yield return new WaitForFixedUpdate();
        gunnow.transform.position = new Vector3(gunnow.transform.position.x + 0.3f, gunnow.transform.position.y, gunnow.transform.position.z);

        // Shotgun branch: uses the first visible copy among entries 7, 20, 33, 46 and pumps the
        // piece two entries later (9, 22, 35, 48). The pump slides Z down by 0.2 per physics step
        // until it is at most 2, ejects a shell, slides up until Z is at least 5, then snaps to
        // 5.23209. From 5.23209 it takes 17 steps down to 1.83209 and 16 up to 5.03209 before the
        // snap, about 33 fixed updates.
        if (shotgun & (guncode.bottomrailmaterial[7].GetComponent<Renderer>().enabled == true))
        {
            guncode.bottomrailmaterial[7].BroadcastMessage("Startbuild", "gotcha");
            // The condition is checked before each step, so a piece already at Z 2 or lower goes
            // straight to the eject.
            while (guncode.bottomrailmaterial[9].transform.localPosition.z > 2)
            {
                guncode.bottomrailmaterial[9].transform.localPosition = new Vector3(guncode.bottomrailmaterial[9].transform.localPosition.x, guncode.bottomrailmaterial[9].transform.localPosition.y, guncode.bottomrailmaterial[9].transform.localPosition.z - 0.2f);

                yield return new WaitForFixedUpdate();
            }
            // The shell is ejected at the bottom of the stroke, between the down loop and the up
            // loop.
            throwbullet();
            while (guncode.bottomrailmaterial[9].transform.localPosition.z < 5)
            {

                guncode.bottomrailmaterial[9].transform.localPosition = new Vector3(guncode.bottomrailmaterial[9].transform.localPosition.x, guncode.bottomrailmaterial[9].transform.localPosition.y, guncode.bottomrailmaterial[9].transform.localPosition.z + 0.2f);

                yield return new WaitForFixedUpdate();
            }
            // Snapping removes drift from the 0.2 steps, so the next pump starts from the same Z
            // and takes the same number of steps.
            guncode.bottomrailmaterial[9].transform.localPosition = new Vector3(guncode.bottomrailmaterial[9].transform.localPosition.x, guncode.bottomrailmaterial[9].transform.localPosition.y, 5.23209f);
        }
        else if (shotgun & (guncode.bottomrailmaterial[20].GetComponent<Renderer>().enabled == true))
        {
            // Same pump sequence for the second copy, entries 20 and 22.
            guncode.bottomrailmaterial[20].BroadcastMessage("Startbuild", "gotcha");
            while (guncode.bottomrailmaterial[22].transform.localPosition.z > 2)
            {

                guncode.bottomrailmaterial[22].transform.localPosition = new Vector3(guncode.bottomrailmaterial[22].transform.localPosition.x, guncode.bottomrailmaterial[22].transform.localPosition.y, guncode.bottomrailmaterial[22].transform.localPosition.z - 0.2f);

                yield return new WaitForFixedUpdate();
            }
            throwbullet();
            while (guncode.bottomrailmaterial[22].transform.localPosition.z < 5)
            {
                guncode.bottomrailmaterial[22].transform.localPosition = new Vector3(guncode.bottomrailmaterial[22].transform.localPosition.x, guncode.bottomrailmaterial[22].transform.localPosition.y, guncode.bottomrailmaterial[22].transform.localPosition.z + 0.2f);

                yield return new WaitForFixedUpdate();
            }
            guncode.bottomrailmaterial[22].transform.localPosition = new Vector3(guncode.bottomrailmaterial[22].transform.localPosition.x, guncode.bottomrailmaterial[22].transform.localPosition.y, 5.23209f);
        }
        else if (shotgun & (guncode.bottomrailmaterial[33].GetComponent<Renderer>().enabled == true))
        {
            // Same pump sequence for the third copy, entries 33 and 35.
            guncode.bottomrailmaterial[33].BroadcastMessage("Startbuild", "gotcha");
            while (guncode.bottomrailmaterial[35].transform.localPosition.z > 2)
            {

                guncode.bottomrailmaterial[35].transform.localPosition = new Vector3(guncode.bottomrailmaterial[35].transform.localPosition.x, guncode.bottomrailmaterial[35].transform.localPosition.y, guncode.bottomrailmaterial[35].transform.localPosition.z - 0.2f);

                yield return new WaitForFixedUpdate();
            }
            throwbullet();
            while (guncode.bottomrailmaterial[35].transform.localPosition.z < 5)
            {
                guncode.bottomrailmaterial[35].transform.localPosition = new Vector3(guncode.bottomrailmaterial[35].transform.localPosition.x, guncode.bottomrailmaterial[35].transform.localPosition.y, guncode.bottomrailmaterial[35].transform.localPosition.z + 0.2f);

                yield return new WaitForFixedUpdate();
            }
            guncode.bottomrailmaterial[35].transform.localPosition = new Vector3(guncode.bottomrailmaterial[35].transform.localPosition.x, guncode.bottomrailmaterial[35].transform.localPosition.y, 5.23209f);
        }
        else if (shotgun & (guncode.bottomrailmaterial[46].GetComponent<Renderer>().enabled == true))
        {
            // Same pump sequence for the fourth copy, entries 46 and 48.
            guncode.bottomrailmaterial[46].BroadcastMessage("Startbuild", "gotcha");
            while (guncode.bottomrailmaterial[48].transform.localPosition.z > 2)
            {
                guncode.bottomrailmaterial[48].transform.localPosition = new Vector3(guncode.bottomrailmaterial[48].transform.localPosition.x, guncode.bottomrailmaterial[48].transform.localPosition.y, guncode.bottomrailmaterial[48].transform.localPosition.z - 0.2f);

                yield return new WaitForFixedUpdate();
            }
            throwbullet();
            while (guncode.bottomrailmaterial[48].transform.localPosition.z < 5)
            {
                guncode.bottomrailmaterial[48].transform.localPosition = new Vector3(guncode.bottomrailmaterial[48].transform.localPosition.x, guncode.bottomrailmaterial[48].transform.localPosition.y, guncode.bottomrailmaterial[48].transform.localPosition.z + 0.2f);
                yield return new WaitForFixedUpdate();
            }
            guncode.bottomrailmaterial[48].transform.localPosition = new Vector3(guncode.bottomrailmaterial[48].transform.localPosition.x, guncode.bottomrailmaterial[48].transform.localPosition.y, 5.23209f);
        }
        else if (m203 & (guncode.bottomrailmaterial[4].GetComponent<Renderer>().enabled == true))
        {
            // Launcher branch: uses the first visible copy among entries 4, 17, 30, 43 with
            // bomb[0] to bomb[3] in the same order, and the rail piece one entry later (5, 18, 31,
            // 44). The lock is already false from the top of backforward and is released only
            // after this branch finishes.
            shotgunwaited = false;
            bomb[0].GetComponent<Renderer>().enabled = true;

            // Z 0, 6 and 12 are written one physics step apart, so the round jumps forward rather
            // than slides.
            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, 0);

            yield return new WaitForFixedUpdate();
            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, 6);

            yield return new WaitForFixedUpdate();
            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, 12);

            yield return new WaitForFixedUpdate();
            // Z and Y are set in two assignments, and the second reads the Z the first wrote, so
            // the round is parked at Y -15, Z -6.02 before being raised back.
            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, -6.02f);
            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, -15, bomb[0].transform.localPosition.z);

            yield return new WaitForFixedUpdate();

            // Opens rail piece 5 by 0.5 per physics step until Z is at least 5. From its rest Z of
            // 0.4452526 that is 10 steps, reaching 5.4452526.
            while (guncode.bottomrailmaterial[5].transform.localPosition.z < 5)
            {
                guncode.bottomrailmaterial[5].transform.localPosition = new Vector3(guncode.bottomrailmaterial[5].transform.localPosition.x, guncode.bottomrailmaterial[5].transform.localPosition.y, guncode.bottomrailmaterial[5].transform.localPosition.z + 0.5f);
                yield return new WaitForFixedUpdate();
            }


            // Raises the round 1 unit per rendered frame (yield null, not a physics step) while Y
            // is below 3.329071. From -15 that is 19 frames, ending at Y 4, which the next lines
            // snap back to 3.329071.
            while (bomb[0].transform.localPosition.y < 3.329071f)
            {
                bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y + 1, bomb[0].transform.localPosition.z);
                yield return null;
            }
            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, -6.02f);
            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, 3.329071f, bomb[0].transform.localPosition.z);
            // Closes the piece by 0.5 per physics step while Z is above 0.5. From 5.4452526, ten
            // steps bring it to about 0.4452526.
            while (guncode.bottomrailmaterial[5].transform.localPosition.z > 0.5f)
            {
                guncode.bottomrailmaterial[5].transform.localPosition = new Vector3(guncode.bottomrailmaterial[5].transform.localPosition.x, guncode.bottomrailmaterial[5].transform.localPosition.y, guncode.bottomrailmaterial[5].transform.localPosition.z - 0.5f);
                yield return new WaitForFixedUpdate();
            }

            // The exact rest Z is restored, which keeps the 10-step counts above the same for
            // every shot.
            guncode.bottomrailmaterial[5].transform.localPosition = new Vector3(guncode.bottomrailmaterial[5].transform.localPosition.x, guncode.bottomrailmaterial[5].transform.localPosition.y, 0.4452526f);
            // Hiding the round ends the shot; the same bomb entry is shown again on the next one.
            bomb[0].GetComponent<Renderer>().enabled = false;
        }
        
        else if (m203 & (guncode.bottomrailmaterial[17].GetComponent<Renderer>().enabled == true))
        {
            // Second copy: same sequence with bomb[1] and rail piece 18.
            shotgunwaited = false;
            bomb[1].GetComponent<Renderer>().enabled = true;

            bomb[1].transform.localPosition = new Vector3(bomb[1].transform.localPosition.x, bomb[1].transform.localPosition.y, 0);

            yield return new WaitForFixedUpdate();
            bomb[1].transform.localPosition = new Vector3(bomb[1].transform.localPosition.x, bomb[1].transform.localPosition.y, 6);

            yield return new WaitForFixedUpdate();
            bomb[1].transform.localPosition = new Vector3(bomb[1].transform.localPosition.x, bomb[1].transform.localPosition.y, 12);

            yield return new WaitForFixedUpdate();
            bomb[1].transform.localPosition = new Vector3(bomb[1].transform.localPosition.x, bomb[1].transform.localPosition.y, -6.02f);
            bomb[1].transform.localPosition = new Vector3(bomb[1].transform.localPosition.x, -15, bomb[1].transform.localPosition.z);

            yield return new WaitForFixedUpdate();

            while (guncode.bottomrailmaterial[18].transform.localPosition.z < 5)
            {
                guncode.bottomrailmaterial[18].transform.localPosition = new Vector3(guncode.bottomrailmaterial[18].transform.localPosition.x, guncode.bottomrailmaterial[18].transform.localPosition.y, guncode.bottomrailmaterial[18].transform.localPosition.z + 0.5f);
                yield return new WaitForFixedUpdate();
            }           

            while (bomb[1].transform.localPosition.y < 3.329071f)
            {
                bomb[1].transform.localPosition = new Vector3(bomb[1].transform.localPosition.x, bomb[1].transform.localPosition.y + 1, bomb[1].transform.localPosition.z);
                yield return null;
            }
            bomb[1].transform.localPosition = new Vector3(bomb[1].transform.localPosition.x, bomb[1].transform.localPosition.y, -6.02f);
            bomb[1].transform.localPosition = new Vector3(bomb[1].transform.localPosition.x, 3.329071f, bomb[1].transform.localPosition.z);




            while (guncode.bottomrailmaterial[18].transform.localPosition.z > 0.5f)
            {
                guncode.bottomrailmaterial[18].transform.localPosition = new Vector3(guncode.bottomrailmaterial[18].transform.localPosition.x, guncode.bottomrailmaterial[18].transform.localPosition.y, guncode.bottomrailmaterial[18].transform.localPosition.z - 0.5f);
                yield return new WaitForFixedUpdate();
            }

            guncode.bottomrailmaterial[18].transform.localPosition = new Vector3(guncode.bottomrailmaterial[18].transform.localPosition.x, guncode.bottomrailmaterial[18].transform.localPosition.y, 0.4452526f);
            bomb[1].GetComponent<Renderer>().enabled = false;
        }
        else if (m203 & (guncode.bottomrailmaterial[30].GetComponent<Renderer>().enabled == true))
        {
            // Third copy: same sequence with bomb[2] and rail piece 31.
            shotgunwaited = false;
            bomb[2].GetComponent<Renderer>().enabled = true;

            bomb[2].transform.localPosition = new Vector3(bomb[2].transform.localPosition.x, bomb[2].transform.localPosition.y, 0);

            yield return new WaitForFixedUpdate();
            bomb[2].transform.localPosition = new Vector3(bomb[2].transform.localPosition.x, bomb[2].transform.localPosition.y, 6);

            yield return new WaitForFixedUpdate();
            bomb[2].transform.localPosition = new Vector3(bomb[2].transform.localPosition.x, bomb[2].transform.localPosition.y, 12);

            yield return new WaitForFixedUpdate();
            bomb[2].transform.localPosition = new Vector3(bomb[2].transform.localPosition.x, bomb[2].transform.localPosition.y, -6.02f);
            bomb[2].transform.localPosition = new Vector3(bomb[2].transform.localPosition.x, -15, bomb[2].transform.localPosition.z);

            yield return new WaitForFixedUpdate();

            while (guncode.bottomrailmaterial[31].transform.localPosition.z < 5)
            {
                guncode.bottomrailmaterial[31].transform.localPosition = new Vector3(guncode.bottomrailmaterial[31].transform.localPosition.x, guncode.bottomrailmaterial[31].transform.localPosition.y, guncode.bottomrailmaterial[31].transform.localPosition.z + 0.5f);
                yield return new WaitForFixedUpdate();
            }

            while (bomb[2].transform.localPosition.y < 3.329071f)
            {
                bomb[2].transform.localPosition = new Vector3(bomb[2].transform.localPosition.x, bomb[2].transform.localPosition.y + 1, bomb[2].transform.localPosition.z);
                yield return null;
            }
            bomb[2].transform.localPosition = new Vector3(bomb[2].transform.localPosition.x, bomb[2].transform.localPosition.y, -6.02f);
            bomb[2].transform.localPosition = new Vector3(bomb[2].transform.localPosition.x, 3.329071f, bomb[2].transform.localPosition.z);



            while (guncode.bottomrailmaterial[31].transform.localPosition.z > 0.5f)
            {
                guncode.bottomrailmaterial[31].transform.localPosition = new Vector3(guncode.bottomrailmaterial[31].transform.localPosition.x, guncode.bottomrailmaterial[31].transform.localPosition.y, guncode.bottomrailmaterial[31].transform.localPosition.z - 0.5f);
                yield return new WaitForFixedUpdate();
            }

            guncode.bottomrailmaterial[31].transform.localPosition = new Vector3(guncode.bottomrailmaterial[31].transform.localPosition.x, guncode.bottomrailmaterial[31].transform.localPosition.y, 0.4452526f);
            bomb[2].GetComponent<Renderer>().enabled = false;

        }
        else if (m203 & (guncode.bottomrailmaterial[43].GetComponent<Renderer>().enabled == true))
        {
            // Fourth copy: same sequence with bomb[3] and rail piece 44.
            shotgunwaited = false;
            bomb[3].GetComponent<Renderer>().enabled = true;

            bomb[3].transform.localPosition = new Vector3(bomb[3].transform.localPosition.x, bomb[3].transform.localPosition.y, 0);

            yield return new WaitForFixedUpdate();
            bomb[3].transform.localPosition = new Vector3(bomb[3].transform.localPosition.x, bomb[3].transform.localPosition.y, 6);

            yield return new WaitForFixedUpdate();
            bomb[3].transform.localPosition = new Vector3(bomb[3].transform.localPosition.x, bomb[3].transform.localPosition.y, 12);

            yield return new WaitForFixedUpdate();
            bomb[3].transform.localPosition = new Vector3(bomb[3].transform.localPosition.x, bomb[3].transform.localPosition.y, -6.02f);
            bomb[3].transform.localPosition = new Vector3(bomb[3].transform.localPosition.x, -15, bomb[3].transform.localPosition.z);

            yield return new WaitForFixedUpdate();

            while (guncode.bottomrailmaterial[44].transform.localPosition.z < 5)
            {
                guncode.bottomrailmaterial[44].transform.localPosition = new Vector3(guncode.bottomrailmaterial[44].transform.localPosition.x, guncode.bottomrailmaterial[44].transform.localPosition.y, guncode.bottomrailmaterial[44].transform.localPosition.z + 0.5f);
                yield return new WaitForFixedUpdate();
            }

            while (bomb[3].transform.localPosition.y < 3.329071f)
            {
                bomb[3].transform.localPosition = new Vector3(bomb[3].transform.localPosition.x, bomb[3].transform.localPosition.y + 1, bomb[3].transform.localPosition.z);
            yield return null;
        }

            bomb[3].transform.localPosition = new Vector3(bomb[3].transform.localPosition.x, bomb[3].transform.localPosition.y, -6.02f);
            bomb[3].transform.localPosition = new Vector3(bomb[3].transform.localPosition.x, 3.329071f, bomb[3].transform.localPosition.z);



            while (guncode.bottomrailmaterial[44].transform.localPosition.z > 0.5f)
            {
                guncode.bottomrailmaterial[44].transform.localPosition = new Vector3(guncode.bottomrailmaterial[44].transform.localPosition.x, guncode.bottomrailmaterial[44].transform.localPosition.y, guncode.bottomrailmaterial[44].transform.localPosition.z - 0.5f);
                yield return new WaitForFixedUpdate();
            }

            guncode.bottomrailmaterial[44].transform.localPosition = new Vector3(guncode.bottomrailmaterial[44].transform.localPosition.x, guncode.bottomrailmaterial[44].transform.localPosition.y, 0.4452526f);
            bomb[3].GetComponent<Renderer>().enabled = false;
        }

        // If no branch matched, this is reached right after the recoil nudge. Either way the lock
        // is released and emission on the gun is stopped.
        shotgunwaited = true;
        stopit();

    }

    /// <summary>
    /// Burst: each shoot call is awaited before the next, so the shots are spaced by accuracy
    /// seconds. A call that finds waited false, no ammo or a reload running returns at once, so a
    /// burst can fire fewer than three rounds, or none.
    /// </summary>
    public override IEnumerator shoot3()
    {
        yield return StartCoroutine(shoot());
        yield return StartCoroutine(shoot());
        yield return StartCoroutine(shoot());
    }

    /// <summary>
    /// Plays the stun sound and pulses one piece of the first visible stun copy (entries 11, 24,
    /// 37, 50, moving the entry after it). The piece goes to Z -0.2 with Startbuild true, then
    /// after 0.25 s back to Z 0 with Startbuild false.
    /// </summary>
    public override IEnumerator stungunf()
    {
        if(stungunworking)
        {
            yield break;
        }
        // The lock is held for 0.25 + 0.05 s. Nothing else clears it, so stopping this coroutine
        // partway leaves stungunf refusing every later call.
        stungunworking = true;
        // Setting clip and calling Play replaces whatever the AudioSource was playing, unlike the
        // PlayOneShot calls elsewhere, which layer sounds.
        GetComponent<AudioSource>().clip = stunguns;
        GetComponent<AudioSource>().Play();
        // If no stun copy is visible, only the sound plays, and the lock is still held for the
        // full time.
        if (guncode.bottomrailmaterial[11].GetComponent<Renderer>().enabled == true)
        {
            guncode.bottomrailmaterial[12].transform.localPosition = new Vector3(guncode.bottomrailmaterial[12].transform.localPosition.x, guncode.bottomrailmaterial[12].transform.localPosition.y, -0.2f);
            guncode.bottomrailmaterial[11].BroadcastMessage("Startbuild", true);
        }
        else if (guncode.bottomrailmaterial[24].GetComponent<Renderer>().enabled == true)
        {
            guncode.bottomrailmaterial[25].transform.localPosition = new Vector3(guncode.bottomrailmaterial[25].transform.localPosition.x, guncode.bottomrailmaterial[25].transform.localPosition.y, -0.2f);
            guncode.bottomrailmaterial[24].BroadcastMessage("Startbuild", true);

        }
        else if (guncode.bottomrailmaterial[37].GetComponent<Renderer>().enabled == true)
        {
            guncode.bottomrailmaterial[38].transform.localPosition = new Vector3(guncode.bottomrailmaterial[38].transform.localPosition.x, guncode.bottomrailmaterial[38].transform.localPosition.y, -0.2f);
            guncode.bottomrailmaterial[37].BroadcastMessage("Startbuild", true);

        }
        else if (guncode.bottomrailmaterial[50].GetComponent<Renderer>().enabled == true)
        {
            guncode.bottomrailmaterial[51].transform.localPosition = new Vector3(guncode.bottomrailmaterial[51].transform.localPosition.x, guncode.bottomrailmaterial[51].transform.localPosition.y, -0.2f);
            guncode.bottomrailmaterial[50].BroadcastMessage("Startbuild", true);
        }

        yield return new WaitForSeconds(0.25f);

        // Visibility is checked again rather than remembered, so the piece reset here is whichever
        // copy is visible now.
        if (guncode.bottomrailmaterial[11].GetComponent<Renderer>().enabled == true)
        {
            guncode.bottomrailmaterial[12].transform.localPosition = new Vector3(guncode.bottomrailmaterial[12].transform.localPosition.x, guncode.bottomrailmaterial[12].transform.localPosition.y, 0f);
            guncode.bottomrailmaterial[11].BroadcastMessage("Startbuild", false);
        }
        else if (guncode.bottomrailmaterial[24].GetComponent<Renderer>().enabled == true)
        {
            guncode.bottomrailmaterial[25].transform.localPosition = new Vector3(guncode.bottomrailmaterial[25].transform.localPosition.x, guncode.bottomrailmaterial[25].transform.localPosition.y, 0f);
            guncode.bottomrailmaterial[24].BroadcastMessage("Startbuild", false);
        }
        else if (guncode.bottomrailmaterial[37].GetComponent<Renderer>().enabled == true)
        {
            guncode.bottomrailmaterial[38].transform.localPosition = new Vector3(guncode.bottomrailmaterial[38].transform.localPosition.x, guncode.bottomrailmaterial[38].transform.localPosition.y, 0f);
            guncode.bottomrailmaterial[37].BroadcastMessage("Startbuild", false);
        }
        else if (guncode.bottomrailmaterial[50].GetComponent<Renderer>().enabled == true)
        {
            guncode.bottomrailmaterial[51].transform.localPosition = new Vector3(guncode.bottomrailmaterial[51].transform.localPosition.x, guncode.bottomrailmaterial[51].transform.localPosition.y, 0f);
            guncode.bottomrailmaterial[50].BroadcastMessage("Startbuild", false);
        }

        // Short pause before releasing the lock, so a new pulse cannot start in the same moment as
        // the reset.
        yield return new WaitForSeconds(0.05f);

        stungunworking = false;
    }

   

    /// <summary>
    /// Single shot. It fires only when waited is true, at least one round remains and no reload is
    /// running; otherwise it ends doing nothing, and an empty magazine does not start a reload.
    /// waited stays false for accuracy seconds, which sets the fire rate.
    /// </summary>
    public override IEnumerator shoot()
    {
        if (waited & bullet > 0&&!reloading)
        {
            waited = false;
            // Grip piece 1 is pulled to Z 0.2671566 for the shot and returned to 0.3671566, 0.1
            // further, once the delay ends.
            guncode.gripmaterial[1].transform.localPosition = new Vector3(guncode.gripmaterial[1].transform.localPosition.x, guncode.gripmaterial[1].transform.localPosition.y, 0.2671566f);

            // The first visible muzzle among entries 0 to 14 picks the effect. Entries 4, 9 and 14
            // use the shootgunsl clip and all others use shootgun. Each branch sends Startbuild
            // and startemit to that muzzle and its children. If no muzzle is visible, no sound or
            // effect plays but the round is still spent.
            if (guncode.muzzlematerial[0].GetComponent<Renderer>().enabled == true)
            {
                GetComponent<AudioSource>().PlayOneShot(shootgun);
                guncode.muzzlematerial[0].BroadcastMessage("Startbuild", "1");
                guncode.muzzlematerial[0].BroadcastMessage("startemit",1);
            }
            else if (guncode.muzzlematerial[1].GetComponent<Renderer>().enabled == true)
            {
                GetComponent<AudioSource>().PlayOneShot(shootgun);
                guncode.muzzlematerial[1].BroadcastMessage("Startbuild", "1");
                guncode.muzzlematerial[1].BroadcastMessage("startemit", 1);
            }
            else if (guncode.muzzlematerial[2].GetComponent<Renderer>().enabled == true)
            {
                GetComponent<AudioSource>().PlayOneShot(shootgun);
                guncode.muzzlematerial[2].BroadcastMessage("Startbuild", "1");
                guncode.muzzlematerial[2].BroadcastMessage("startemit", 1);
            }
            else if (guncode.muzzlematerial[3].GetComponent<Renderer>().enabled == true)
            {
                GetComponent<AudioSource>().PlayOneShot(shootgun);
                guncode.muzzlematerial[3].BroadcastMessage("Startbuild", "1");
                guncode.muzzlematerial[3].BroadcastMessage("startemit", 1);
            }
            else if (guncode.muzzlematerial[4].GetComponent<Renderer>().enabled == true)
            {
                GetComponent<AudioSource>().PlayOneShot(shootgunsl);
                guncode.muzzlematerial[4].BroadcastMessage("Startbuild", "1");
                guncode.muzzlematerial[4].BroadcastMessage("startemit", 1);
            }
            else if (guncode.muzzlematerial[5].GetComponent<Renderer>().enabled == true)
            {
                GetComponent<AudioSource>().PlayOneShot(shootgun);
                guncode.muzzlematerial[5].BroadcastMessage("Startbuild", "1");
                guncode.muzzlematerial[5].BroadcastMessage("startemit", 1);
            }
            else if (guncode.muzzlematerial[6].GetComponent<Renderer>().enabled == true)
            {
                GetComponent<AudioSource>().PlayOneShot(shootgun);
                guncode.muzzlematerial[6].BroadcastMessage("Startbuild", "1");
                guncode.muzzlematerial[6].BroadcastMessage("startemit", 1);
            }
            else if (guncode.muzzlematerial[7].GetComponent<Renderer>().enabled == true)
            {
                GetComponent<AudioSource>().PlayOneShot(shootgun);
                guncode.muzzlematerial[7].BroadcastMessage("Startbuild", "1");
                guncode.muzzlematerial[7].BroadcastMessage("startemit", 1);
            }
            else if (guncode.muzzlematerial[8].GetComponent<Renderer>().enabled == true)
            {
                GetComponent<AudioSource>().PlayOneShot(shootgun);
                guncode.muzzlematerial[8].BroadcastMessage("Startbuild", "1");
                guncode.muzzlematerial[8].BroadcastMessage("startemit", 1);
            }
            else if (guncode.muzzlematerial[9].GetComponent<Renderer>().enabled == true)
            {
                GetComponent<AudioSource>().PlayOneShot(shootgunsl);
                guncode.muzzlematerial[9].BroadcastMessage("Startbuild", "1");
                guncode.muzzlematerial[9].BroadcastMessage("startemit", 1);
            }
            else if (guncode.muzzlematerial[10].GetComponent<Renderer>().enabled == true)
            {
                GetComponent<AudioSource>().PlayOneShot(shootgun);
                guncode.muzzlematerial[10].BroadcastMessage("Startbuild", "1");
                guncode.muzzlematerial[10].BroadcastMessage("startemit", 1);
            }
            else if (guncode.muzzlematerial[11].GetComponent<Renderer>().enabled == true)
            {
                GetComponent<AudioSource>().PlayOneShot(shootgun);
                guncode.muzzlematerial[11].BroadcastMessage("Startbuild", "1");
                guncode.muzzlematerial[11].BroadcastMessage("startemit", 1);
            }
            else if (guncode.muzzlematerial[12].GetComponent<Renderer>().enabled == true)
            {
                GetComponent<AudioSource>().PlayOneShot(shootgun);
                guncode.muzzlematerial[12].BroadcastMessage("Startbuild", "1");
                guncode.muzzlematerial[12].BroadcastMessage("startemit", 1);
            }
            else if (guncode.muzzlematerial[13].GetComponent<Renderer>().enabled == true)
            {
                GetComponent<AudioSource>().PlayOneShot(shootgun);
                guncode.muzzlematerial[13].BroadcastMessage("Startbuild", "1");
                guncode.muzzlematerial[13].BroadcastMessage("startemit", 1);
            }
            else if (guncode.muzzlematerial[14].GetComponent<Renderer>().enabled == true)
            {
                GetComponent<AudioSource>().PlayOneShot(shootgunsl);
                guncode.muzzlematerial[14].BroadcastMessage("Startbuild", "1");
                guncode.muzzlematerial[14].BroadcastMessage("startemit", 1);
            }
            // bulletcount cycles 1 to 9, because 9 + 1 = 10 resets it to 1. Starting from 0,
            // successive shots send 1, 2, ..., 9, 1, 2 in the jump message.
            bulletcount++;
            if (bulletcount == 10)
            {
                bulletcount = 1;
            }
            // bullet cannot go below 0 here, because the entry check requires it to be above 0.
            bullet--;
            bullettext.text = "" + bullet;
            guncode.bodymaterial[0].BroadcastMessage("jump", bulletcount);
            // Starts the recoil tween. Its completion callback, not this coroutine, moves the gun
            // back.
            tweenstarted();
            // accuracy is read on each shot, so changing it affects the next shot's delay.
            yield return new WaitForSeconds(accuracy);
            waited = true;
            guncode.gripmaterial[1].transform.localPosition = new Vector3(guncode.gripmaterial[1].transform.localPosition.x, guncode.gripmaterial[1].transform.localPosition.y, 0.3671566f);
            // Emission started by startemit is stopped at the end of every fired shot.
            stopit();

        }
    }

    /// <summary>
    /// Kicks gunnow to local X -2.158025 and tilts it to 3 degrees on X, and pulls body piece 1 to
    /// local Z 0.2, all over 0.027 s. iTween invokes the onComplete method by name on the
    /// oncompletetarget object, so tweenfinished must keep that exact name and stay on this object.
    /// </summary>
    public void tweenstarted()
    {
        iTween.MoveTo(gunnow.gameObject, iTween.Hash("x", -2.158025f, "time", .027f, "easetype", "easeOutCirc", "islocal", true, "onComplete", "tweenfinished", "oncompletetarget", this.gameObject));
        iTween.RotateTo(gunnow.gameObject, iTween.Hash("x", 3f, "time", .027f, "easetype", "easeOutCirc", "islocal", true));
        iTween.MoveTo(guncode.bodymaterial[1].gameObject, iTween.Hash("z", .2f, "time", .027f, "easetype", "easeOutCirc", "islocal", true));

    }
    /// <summary>
    /// Return half of the recoil: gunnow moves 0.2 forward to local X -1.958025 with its rotation
    /// back to 0, and body piece 1 returns to Z 0.7265804. The targets are absolute, so the gun
    /// settles there even if it did not start there.
    /// </summary>
    public void tweenfinished()
    {
        iTween.MoveTo(gunnow.gameObject, iTween.Hash("x", -1.958025f, "time", .027f, "easetype", "easeOutCirc", "islocal", true));
        iTween.RotateTo(gunnow.gameObject, iTween.Hash("x", 0f, "time", .027f, "easetype", "easeOutCirc", "islocal", true));
        iTween.MoveTo(guncode.bodymaterial[1].gameObject, iTween.Hash("z", .7265804f, "time", .027f, "easetype", "easeOutCirc", "islocal", true));

    }



    /// <summary>
    /// Runs only when no reload is in progress and the magazine is not full. reloading stays true
    /// for the whole 1.2 s (0.6 s down, 0.6 s up), which blocks shoot, and bullet is refilled only
    /// after both DOTween moves complete.
    /// </summary>
    public override IEnumerator reload()
    {
        if (!reloading && bullet != bulletfull)
        {
            reloading = true;

            GetComponent<AudioSource>().PlayOneShot(magazine);
            // WaitForCompletion lets the coroutine yield until each tween ends. The magazine
            // finishes at local Y 0 whatever Y it started at.
            yield return magazinepiece.transform.DOLocalMoveY(-5f, 0.6f).WaitForCompletion();
            yield return magazinepiece.transform.DOLocalMoveY(0f, 0.6f).WaitForCompletion();
            // Refills to the capacity chosen in Start, however many rounds were left.
            bullet = bulletfull;
            bullettext.text = "" + bullet;
            reloading = false;
        }
    }

    /// <summary>
    /// Sends jump with the current shell number to the first visible shotgun copy (entries 7, 20,
    /// 33, 46) and its children, then advances the counter. The counter advances even when no copy
    /// is visible. Example: 3 is sent, the counter becomes 4 and resets to 1.
    /// </summary>
    public void throwbullet()
    {
        if (guncode.bottomrailmaterial[7].GetComponent<Renderer>().enabled == true)
        {
            guncode.bottomrailmaterial[7].BroadcastMessage("jump", shotgunbullet);
        }
        else if (guncode.bottomrailmaterial[20].GetComponent<Renderer>().enabled == true)
        {
            guncode.bottomrailmaterial[20].BroadcastMessage("jump", shotgunbullet);
        }
        else if (guncode.bottomrailmaterial[33].GetComponent<Renderer>().enabled == true)
        {
            guncode.bottomrailmaterial[33].BroadcastMessage("jump", shotgunbullet);
        }
        else if (guncode.bottomrailmaterial[46].GetComponent<Renderer>().enabled == true)
        {
            guncode.bottomrailmaterial[46].BroadcastMessage("jump", shotgunbullet);
        }

        shotgunbullet++;
        if(shotgunbullet == 4)
        {
            shotgunbullet = 1;
        }
    }

    /// <summary>
    /// Broadcasts stopemit to guncode and all its children, matching the startemit sent to muzzle
    /// pieces in shoot. It is called after every fired shot and at the end of backforward.
    /// </summary>
    public void stopit()
    {
        guncode.BroadcastMessage("stopemit", 1);
    }
}
