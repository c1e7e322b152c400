/*
 * Configures the attachment-driven behaviour of one gun model and runs its firing, reload, shell
 * and underbarrel animations. Start reads which attachment renderers in the shared guncode arrays
 * are enabled, plus saved PlayerPrefs values. From them it sets the magazine size, the m203 or
 * shotgun mode, the sight texture and the handle number, and enables matching UI objects by name.
 * The overrides then use those fields when the inherited code calls them. bombf and shotgunf both
 * launch backforward, which uses shotgunwaited as a busy flag so that only one underbarrel shot
 * animates at a time.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;

public class fpsrangeg36 : fpsrangemain
{
    public void Start()
    {
        // Cached for reload, which tweens this object's local position, so the named object must
        // exist when Start runs.
        magazinepiece = GameObject.Find("g36_magazine");

        // Only the thermal object is told to work, with the argument "green", when sight 8 or 9 is
        // enabled; otherwise nothing is sent to it.
        if (guncode.sightsmaterial[8].GetComponent<Renderer>().enabled || guncode.sightsmaterial[9].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("thermal").SendMessage("work", "green");
        }

        // The key is the saved slot number followed by a suffix; string.Empty forces string
        // concatenation, so slot 2 with sight 8 reads "2frontmaterial". The value picks one of
        // five reticle variants below.
        if (guncode.sightsnumber == 8)
        {
            guntexture = PlayerPrefs.GetInt(string.Empty + PlayerPrefs.GetInt("slotnumbering") + "frontmaterial");
        }
        else
        {
            guntexture = PlayerPrefs.GetInt(string.Empty + PlayerPrefs.GetInt("slotnumbering") + "sightsmaterial");
        }

        // handlenumber is only ever raised to 1 here; if handle 1 is not shown it keeps its
        // inherited value, which selects the sight-10 branch further down.
        if (guncode.handlematerial[1].GetComponent<Renderer>().enabled)
        {
            handlenumber = 1;
        }

        // The else-if makes m203 and shotgun mutually exclusive, and m203 wins when both rails are
        // fitted. The shotgun is also refused in zombiemode, leaving both flags unset.
        if (guncode.bottomrailmaterial[23].GetComponent<Renderer>().enabled || guncode.bottomrailmaterial[24].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("Bomb Button").SendMessage("enablethis");
            m203 = true;
        }
        else if (guncode.bottomrailmaterial[25].GetComponent<Renderer>().enabled && !zombiemode)
        {
            GameObject.Find("Shotgun Button").SendMessage("enablethis");
            shotgun = true;
        }

        // The first enabled magazine decides capacity: indices 0 and 1 give 30, 2 gives 15, 3 and
        // 4 give 100. If none is enabled, bulletfull keeps its prior value.
        if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled)
        {
            bulletfull = 30;
        }
        else if (guncode.magazinematerial[1].GetComponent<Renderer>().enabled)
        {
            bulletfull = 30;
        }
        else if (guncode.magazinematerial[2].GetComponent<Renderer>().enabled)
        {
            bulletfull = 15;
        }
        else if (guncode.magazinematerial[3].GetComponent<Renderer>().enabled)
        {
            bulletfull = 100;
        }
        else if (guncode.magazinematerial[4].GetComponent<Renderer>().enabled)
        {
            bulletfull = 100;
        }
        // Runs only after bulletfull is chosen, so the inherited call sees this gun's capacity.
        startbullet();

        // Side rail indices come in groups that step by five (for example 2, 7, 12, 17). The chain
        // stops at the first match, so at most one side button is enabled, and laser outranks
        // anpeq, which outranks flash.
        if (guncode.siderailmaterial[2].GetComponent<Renderer>().enabled || guncode.siderailmaterial[7].GetComponent<Renderer>().enabled || guncode.siderailmaterial[12].GetComponent<Renderer>().enabled || guncode.siderailmaterial[17].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("SideLaser Button").SendMessage("enablethis");
        }
        else if (guncode.siderailmaterial[0].GetComponent<Renderer>().enabled || guncode.siderailmaterial[5].GetComponent<Renderer>().enabled || guncode.siderailmaterial[10].GetComponent<Renderer>().enabled || guncode.siderailmaterial[15].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("SideAnpeq Button").SendMessage("enablethis");
        }
        else if (guncode.siderailmaterial[1].GetComponent<Renderer>().enabled || guncode.siderailmaterial[6].GetComponent<Renderer>().enabled || guncode.siderailmaterial[11].GetComponent<Renderer>().enabled || guncode.siderailmaterial[16].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("SideFlash Button").SendMessage("enablethis");
        }

        // Top rail works the same way with groups stepping by three, so at most one top button is
        // enabled.
        if (guncode.toprailmaterial[2].GetComponent<Renderer>().enabled || guncode.toprailmaterial[5].GetComponent<Renderer>().enabled || guncode.toprailmaterial[8].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("TopLaser Button").SendMessage("enablethis");
        }
        else if (guncode.toprailmaterial[0].GetComponent<Renderer>().enabled || guncode.toprailmaterial[3].GetComponent<Renderer>().enabled || guncode.toprailmaterial[6].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("TopAnpeq Button").SendMessage("enablethis");
        }
        else if (guncode.toprailmaterial[1].GetComponent<Renderer>().enabled || guncode.toprailmaterial[4].GetComponent<Renderer>().enabled || guncode.toprailmaterial[7].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("TopFlash Button").SendMessage("enablethis");
        }

        // Sight numbers are handled in pairs that share a reticle family. Those paired with the
        // crosshair object also use guntexture 0 to 4 to pick a variant from a to e. A guntexture
        // outside 0 to 4 sends no sprite at all.
        if (guncode.sightsnumber == 0 || guncode.sightsnumber == 4)
        {
            GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_acog"));
        }
        else if (guncode.sightsnumber == 1 || guncode.sightsnumber == 5)
        {
            if (guntexture == 0)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointa"));
            }

            if (guntexture == 1)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointb"));
            }

            if (guntexture == 2)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointc"));
            }

            if (guntexture == 3)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointd"));
            }

            if (guntexture == 4)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointe"));
            }

            // Only the three texture-driven reticle families (1/5, 2/6, 3/7) turn on the colored
            // crosshair; every other sight leaves it untouched.
            GameObject.Find("colored crosshair").SendMessage("work");
        }
        else if (guncode.sightsnumber == 2 || guncode.sightsnumber == 6)
        {
            if (guntexture == 0)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographica"));
            }

            if (guntexture == 1)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographicb"));
            }

            if (guntexture == 2)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographicc"));
            }

            if (guntexture == 3)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographicd"));
            }

            if (guntexture == 4)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographice"));
            }

            GameObject.Find("colored crosshair").SendMessage("work");
        }
        else if (guncode.sightsnumber == 3 || guncode.sightsnumber == 7)
        {
            if (guntexture == 0)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexa"));
            }

            if (guntexture == 1)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexb"));
            }

            if (guntexture == 2)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexc"));
            }

            if (guntexture == 3)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexd"));
            }

            if (guntexture == 4)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexe"));
            }

            GameObject.Find("colored crosshair").SendMessage("work");
        }
        else if (guncode.sightsnumber == 10 && handlenumber == 0)
        {
            // Sight 10 depends on handlenumber from Start: handle 0 uses the five lettered
            // variants, and handle 1 uses one fixed sprite with no texture choice.
            if (guntexture == 0)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/handle1_sight_a"));
            }

            if (guntexture == 1)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/handle1_sight_b"));
            }

            if (guntexture == 2)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/handle1_sight_c"));
            }

            if (guntexture == 3)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/handle1_sight_d"));
            }

            if (guntexture == 4)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/handle1_sight_e"));
            }
        }
        else if (guncode.sightsnumber == 10 && handlenumber == 1)
        {
            GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/g36_handle2_sight"));
        }
        else if (guncode.sightsnumber == 8 || guncode.sightsnumber == 9)
        {
            // Sights 8 and 9 share one sprite regardless of guntexture, though they also trigger
            // the thermal object above.
            GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/nv_scope"));
        }
    }

    /// <summary>
    /// Plays a sound and starts the muzzle effect on the first enabled barrel, checked in index
    /// order. Even indices use shootgun and odd indices use shootgunsl, both at half volume. With
    /// no barrel enabled the shot is silent.
    /// </summary>
    public override void shootvoices()
    {
        if (guncode.barrelmaterial[0].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun, 0.5f);
            guncode.barrelmaterial[0].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.barrelmaterial[1].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgunsl, 0.5f);
            guncode.barrelmaterial[1].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.barrelmaterial[2].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun, 0.5f);
            guncode.barrelmaterial[2].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.barrelmaterial[3].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgunsl, 0.5f);
            guncode.barrelmaterial[3].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.barrelmaterial[4].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun, 0.5f);
            guncode.barrelmaterial[4].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.barrelmaterial[5].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgunsl, 0.5f);
            guncode.barrelmaterial[5].BroadcastMessage("Startbuild", "1");
        }
    }

    public override IEnumerator reload()
    {
        // This check is separate from the chain below, so magazine 0 gets its sound here and the
        // chain then adds at most one more for indices 4, 2, 3 or 1.
        if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(magazine);
        }

        if (guncode.magazinematerial[4].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(drummagazine);
        }
        else if (guncode.magazinematerial[2].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(magazine);
        }
        else if (guncode.magazinematerial[3].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(drummagazine);
        }
        else if (guncode.magazinematerial[1].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(dualmag1);
        }

        // magazinecount alternates for magazine 1: each reload adds one and wraps 2 back to 0, so
        // successive reloads produce 1, 0, 1, 0.
        if (guncode.magazinematerial[1].GetComponent<Renderer>().enabled)
        {
            magazinecount++;
            if (magazinecount == 2)
            {
                magazinecount = 0;
            }
        }

        // The magazine drops for 0.6 s and the coroutine waits for the tween, so the depth offset
        // below is changed while the piece is out of place.
        yield return magazinepiece.transform.DOLocalMoveY(-0.5f, 0.6f).WaitForCompletion();
        if (guncode.magazinematerial[1].GetComponent<Renderer>().enabled && magazinecount == 0)
        {
            // With magazine 1, every second reload shifts the piece to z 0.04, and the other
            // reloads return it to 0, giving two alternating positions.
            magazinepiece.transform.localPosition = new Vector3(magazinepiece.transform.localPosition.x, magazinepiece.transform.localPosition.y, 0.04f);
        }
        else
        { 
            magazinepiece.transform.localPosition = new Vector3(magazinepiece.transform.localPosition.x, magazinepiece.transform.localPosition.y,0f);
        }
        yield return magazinepiece.transform.DOLocalMoveY(0f, 0.6f).WaitForCompletion();
        // Bullets are refilled only after the rise tween finishes, about 1.2 s after reload began.
        reloadbullet();
    }
    public override IEnumerator throwbullet()
    {
        // Sends the index before incrementing, so the first call sends 0. The index cycles through
        // 0 to 11 and wraps at 12.
        guncode.bodymaterial[0].BroadcastMessage("jump", bulletcount);
        bulletcount++;
        if (bulletcount == 12)
        {
            bulletcount = 0;
        }
        yield return null;
    }
    /// <summary>
    /// Narrows the view to 10 only for sights 0/4 and for sight 10 with handle 1. Other sights
    /// leave the camera's current value unchanged here.
    /// </summary>
    public override void fieldofview()
    {
        if (guncode.sightsnumber == 0 || guncode.sightsnumber == 4)
        {
            Camera.main.fieldOfView = 10;
        }
        if (guncode.sightsnumber == 10 && handlenumber == 1)
        {
            Camera.main.fieldOfView = 10;
        }
    }

    /// <summary>
    /// Returns after one frame, while backforward keeps running as a separate coroutine on this
    /// component.
    /// </summary>
    public override IEnumerator bombf()
    {
        StartCoroutine(backforward());

        yield return null;
    }

    public override IEnumerator shotgunf()
    {
        StartCoroutine(backforward());

        yield return null;
    }

    /// <summary>
    /// Plays one underbarrel shot for whichever mode Start enabled; if neither mode is set, it only
    /// toggles the flag.
    /// </summary>
    public IEnumerator backforward()
    {
        // A shot already in progress has cleared shotgunwaited, so overlapping requests exit here.
        // The early exits leave the flag as it was.
        if (!shotgunwaited)
        {
            yield break;
        }

        if (!checkgrenadeshooting())
        {
            yield break;
        }

        // Cleared only after both checks pass, and set again at the very end once every animation
        // step has finished.
        shotgunwaited = false;

        if (shotgun)
        {
            guncode.bottomrailmaterial[25].BroadcastMessage("Startbuild", "1");

            GetComponent<AudioSource>().PlayOneShot(shotguns);
            // One shotgun blast calls shotgunfire eight times.
            for (int i = 0; i < 8; i++)
            {
                shotgunfire();
            }
        }

        if (shotgun)
        {
            goback();
            yield return new WaitForSeconds(0.3f);
            // Part 19 steps by 0.04 per fixed update down to z 1, then back up to 1.3. From 1.3
            // that is roughly eight steps each way, so the loop returns the part to its rest
            // depth.
            while (guncode.bottomrailmaterial[19].transform.localPosition.z > 1)
            {
                guncode.bottomrailmaterial[19].transform.localPosition -= new Vector3(0, 0, 0.04f);
                yield return new WaitForFixedUpdate();
            }
            while (guncode.bottomrailmaterial[19].transform.localPosition.z < 1.3f)
            {
                guncode.bottomrailmaterial[19].transform.localPosition += new Vector3(0, 0, 0.04f);
                yield return new WaitForFixedUpdate();
            }
        }

        else if (m203 && guncode.bottomrailmaterial[23].GetComponent<Renderer>().enabled)
        {
            // Creates a round on first use, or after a previous one has been cleared, at a fixed
            // local pose under bomb[3].
            if (bomb[0] == null)
            {
                bomb[0] = (GameObject)Instantiate(instbomb, Vector3.zero, Quaternion.identity);
                bomb[0].transform.parent = bomb[3].transform;
                bomb[0].transform.localPosition = new Vector3(-0.423727f, 0.09145629f, -0.001f);
                bomb[0].transform.localEulerAngles = new Vector3(0, 90, 0);
                bomb[0].transform.localScale = new Vector3(0.22f, 0.22f, 0.22f);
            }

            GetComponent<AudioSource>().PlayOneShot(m203s);
            // The current round is launched, and after the 0.3 s wait its reference is replaced.
            // That object is not destroyed here, and a fresh round is made for the loading
            // animation.
            bomb[0].SendMessage("bombthrow");

            goback();
            yield return new WaitForSeconds(0.3f);

            bomb[0] = null;
            bomb[0] = (GameObject)Instantiate(instbomb, new Vector3(0.08110933f, 0.8901829f, -9.24437f), Quaternion.identity);
            bomb[0].transform.parent = bomb[3].transform;
            bomb[0].transform.localPosition = new Vector3(-0.423727f, 0.09145629f, -0.001f);
            bomb[0].transform.localEulerAngles = new Vector3(0, 90, 0);
            bomb[0].transform.localScale = new Vector3(0.22f, 0.22f, 0.22f);
            bomb[0].GetComponent<Renderer>().enabled = true;
            // The new round starts visible at x -3 so that it can slide back into the launcher.
            bomb[0].transform.localPosition = new Vector3(-3, bomb[0].transform.localPosition.y, bomb[0].transform.localPosition.z);

            // Part 14 opens in 2-degree steps until its y angle reaches 30, which takes 15 fixed
            // updates starting from 0.
            while (guncode.bottomrailmaterial[14].transform.localEulerAngles.y < 30)
            {
                guncode.bottomrailmaterial[14].transform.localEulerAngles += new Vector3(0, 2, 0);
                yield return new WaitForFixedUpdate();
            }

            // The round moves 0.2 per fixed update: from -3 it needs 12 steps to pass -0.7, ending
            // at -0.6. It is then snapped to its resting x.
            while (bomb[0].transform.localPosition.x < -0.7f)
            {
                bomb[0].transform.localPosition += new Vector3(0.2f, 0, 0);
                yield return new WaitForFixedUpdate();
            }
            bomb[0].transform.localPosition = new Vector3(-0.423727f, bomb[0].transform.localPosition.y, bomb[0].transform.localPosition.z);

            yield return new WaitForFixedUpdate();

            // Part 14 closes from 30 in 13 steps to 4, is snapped to exactly 0, and the loaded
            // round is hidden again.
            while (guncode.bottomrailmaterial[14].transform.localEulerAngles.y > 4)
            {
                guncode.bottomrailmaterial[14].transform.localEulerAngles -= new Vector3(0, 2, 0);
                yield return new WaitForFixedUpdate();
            }
            guncode.bottomrailmaterial[14].transform.localEulerAngles = new Vector3(guncode.bottomrailmaterial[14].transform.localEulerAngles.x, 0, guncode.bottomrailmaterial[14].transform.localEulerAngles.z);
            bomb[0].GetComponent<Renderer>().enabled = false;
        }

        else if (m203 && guncode.bottomrailmaterial[24].GetComponent<Renderer>().enabled)
        {
            // Same sequence for rail 24, using bomb[4] as parent and part 16 as the moving piece.
            if (bomb[0] == null)
            {
                bomb[0] = (GameObject)Instantiate(instbomb, Vector3.zero, Quaternion.identity);
                bomb[0].transform.parent = bomb[4].transform;
                bomb[0].transform.localPosition = new Vector3(-0.3195496f, 0.086f, 0f);
                bomb[0].transform.localEulerAngles = new Vector3(0, 90, 0);
                bomb[0].transform.localScale = new Vector3(0.22f, 0.22f, 0.22f);
            }

            GetComponent<AudioSource>().PlayOneShot(m203s);
            bomb[0].SendMessage("bombthrow");

            goback();
            yield return new WaitForSeconds(0.3f);

            bomb[0] = null;
            bomb[0] = (GameObject)Instantiate(instbomb, new Vector3(0.08110933f, 0.8901829f, -9.24437f), Quaternion.identity);
            bomb[0].transform.parent = bomb[4].transform;
            bomb[0].transform.localPosition = new Vector3(-0.3195496f, 0.086f, 0f);
            bomb[0].transform.localEulerAngles = new Vector3(0, 90, 0);
            bomb[0].transform.localScale = new Vector3(0.22f, 0.22f, 0.22f);
            bomb[0].GetComponent<Renderer>().enabled = true;
            bomb[0].transform.localPosition = new Vector3(-3, bomb[0].transform.localPosition.y, bomb[0].transform.localPosition.z);

            while (guncode.bottomrailmaterial[16].transform.localEulerAngles.y < 30)
            {
                guncode.bottomrailmaterial[16].transform.localEulerAngles += new Vector3(0, 2, 0);
                yield return new WaitForFixedUpdate();
            }

            // From -3 it takes 14 steps to reach -0.32 (ending at -0.2). The snap then sets x to
            // -0.32, slightly off the -0.3195496 used when the round is first created.
            while (bomb[0].transform.localPosition.x < -0.32f)
            {
                bomb[0].transform.localPosition += new Vector3(0.2f, 0, 0);
                yield return new WaitForFixedUpdate();
            }
            bomb[0].transform.localPosition = new Vector3(-0.32f, bomb[0].transform.localPosition.y, bomb[0].transform.localPosition.z);

            yield return new WaitForFixedUpdate();

            while (guncode.bottomrailmaterial[16].transform.localEulerAngles.y > 4)
            {
                guncode.bottomrailmaterial[16].transform.localEulerAngles -= new Vector3(0, 2, 0);
                yield return new WaitForFixedUpdate();
            }
            guncode.bottomrailmaterial[16].transform.localEulerAngles = new Vector3(guncode.bottomrailmaterial[16].transform.localEulerAngles.x, 0, guncode.bottomrailmaterial[16].transform.localEulerAngles.z);
            bomb[0].GetComponent<Renderer>().enabled = false;
        }

        // Re-arms the next shot; reached only by runs that passed both checks at the top.
        shotgunwaited = true;
    }
}
