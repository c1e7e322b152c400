/*
 * Sets up and runs an SVU-style rifle on top of fpsrangemain, treating the enabled attachment
 * renderers on guncode as the record of what is fitted. Start reads those renderers once. It
 * enables the matching HUD buttons, sets the m203 or shotgun flag and the magazine size, calls
 * startbullet and picks the aiming sprite. The overrides supply this weapon's firing sound,
 * magazine animation, casing index, zoom and aiming pose. bombf and shotgunf both start
 * backforward, which uses shotgunwaited as a busy flag so only one underbarrel sequence runs at a
 * time.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using DG.Tweening.Plugins;

public class fpsrangesvu : fpsrangemain
{
    /// <summary>
    /// Index sent with "jump" to the underbarrel shotgun part after each shot. backforward advances
    /// it through 1, 2, 3 and back to 1, so unless it is set in the inspector the first shot sends
    /// 0.
    /// </summary>
    public int shotgunbullet;

    public void Start()
    {
        // GameObject.Find only returns active objects and gives null otherwise, so each named HUD
        // object here and below must exist and be active when Start runs, or SendMessage throws.
        GameObject.Find("Burst Button").SendMessage("enablethis");
        // The key is built from the current slot number, so slot 2 reads "2sightsmaterial". A
        // missing key gives 0, which selects the "_a" sprite variants below.
        guntexture = PlayerPrefs.GetInt("" + PlayerPrefs.GetInt("slotnumbering") + "sightsmaterial");

        if (guncode.sightsmaterial[5].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("thermal").SendMessage("work", "green");
        }
        // Only the first enabled renderer in index order 0, 1, 2 gets its button. The top rail
        // below uses the same first-match rule.
        if (guncode.siderailmaterial[0].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("SideAnpeq Button").SendMessage("enablethis");
        }
        else if (guncode.siderailmaterial[1].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("SideFlash Button").SendMessage("enablethis");
        }
        else if (guncode.siderailmaterial[2].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("SideLaser Button").SendMessage("enablethis");
        }
        if (guncode.toprailmaterial[0].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("TopAnpeq Button").SendMessage("enablethis");
        }
        else if (guncode.toprailmaterial[1].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("TopFlash Button").SendMessage("enablethis");
        }
        else if (guncode.toprailmaterial[2].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("TopLaser Button").SendMessage("enablethis");
        }
        // backforward later tests these flags. If both index 4 and index 7 are enabled, index 4
        // wins and shotgun is left unchanged.
        if (guncode.bottomrailmaterial[4].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("Bomb Button").SendMessage("enablethis");
            m203 = true;
        }
        else if (guncode.bottomrailmaterial[7].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("Shotgun Button").SendMessage("enablethis");
            shotgun = true;
        }
        // Either of the first two magazines gives 10 rounds. With neither enabled, bulletfull
        // keeps its existing value when startbullet runs.
        if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled)
        {
            bulletfull = 10;
        }
        else if (guncode.magazinematerial[1].GetComponent<Renderer>().enabled)
        {
            bulletfull = 10;
        }
        startbullet();
        // Sights 0, 4 and 5 use one fixed sprite. Sights 1, 2 and 3 pick one of five variants (a
        // to e) by guntexture and also enable the coloured crosshair. Any other sightsnumber, such
        // as 6, sends no sprite.
        if (guncode.sightsnumber == 0)
        {
            GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_acog"));
        }
        else if (guncode.sightsnumber == 4)
        {
            GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/svu_scope_aim"));
        }
        else if (guncode.sightsnumber == 1)
        {
            // A guntexture outside 0 to 4 matches none of these branches, so no sprite is sent,
            // but the crosshair is still enabled.
            if (guntexture == 0)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/mm_aim_aimpointsight_a"));
            }
            if (guntexture == 1)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/mm_aim_aimpointsight_b"));
            }
            if (guntexture == 2)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/mm_aim_aimpointsight_c"));
            }
            if (guntexture == 3)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/mm_aim_aimpointsight_d"));
            }
            if (guntexture == 4)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/mm_aim_aimpointsight_e"));
            }
            GameObject.Find("colored crosshair").SendMessage("work");
        }
        else if (guncode.sightsnumber == 2)
        {
            if (guntexture == 0)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/mm_aim_holographic_a"));
            }
            if (guntexture == 1)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/mm_aim_holographic_b"));
            }
            if (guntexture == 2)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/mm_aim_holographic_c"));
            }
            if (guntexture == 3)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/mm_aim_holographic_d"));
            }
            if (guntexture == 4)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/mm_aim_holographic_e"));
            }
            GameObject.Find("colored crosshair").SendMessage("work");
        }
        else if (guncode.sightsnumber == 3)
        {
            if (guntexture == 0)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/mm_aim_reflex_a"));
            }
            if (guntexture == 1)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/mm_aim_reflex_b"));
            }
            if (guntexture == 2)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/mm_aim_reflex_c"));
            }
            if (guntexture == 3)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/mm_aim_reflex_d"));
            }
            if (guntexture == 4)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/mm_aim_reflex_e"));
            }
            GameObject.Find("colored crosshair").SendMessage("work");
        }
        else if (guncode.sightsnumber == 5)
        {
            GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/nv_scope"));
        }
    }

    public override void shootvoices()
    {
        // The first enabled muzzle renderer in index order chooses the sound and receives
        // "Startbuild". Indices 4 and 9 play shootgunsl and the others play shootgun. With none
        // enabled, nothing plays.
        if (guncode.muzzlematerial[0].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.muzzlematerial[0].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.muzzlematerial[1].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.muzzlematerial[1].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.muzzlematerial[2].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.muzzlematerial[2].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.muzzlematerial[3].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.muzzlematerial[3].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.muzzlematerial[4].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgunsl);
            guncode.muzzlematerial[4].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.muzzlematerial[5].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.muzzlematerial[5].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.muzzlematerial[6].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.muzzlematerial[6].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.muzzlematerial[7].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.muzzlematerial[7].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.muzzlematerial[8].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.muzzlematerial[8].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.muzzlematerial[9].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgunsl);
            guncode.muzzlematerial[9].BroadcastMessage("Startbuild", "1");
        }
    }

    public override IEnumerator reload()
    {
        GetComponent<AudioSource>().PlayOneShot(magazine);

        // Lowers the magazine 2.5 local units and raises it again, 0.6 s each, waiting on both
        // tweens. reloadbullet runs only after the full 1.2 s.
        yield return magazinepiece.transform.DOLocalMoveY(-2.5f, 0.6f).WaitForCompletion();
        yield return magazinepiece.transform.DOLocalMoveY(0, 0.6f).WaitForCompletion();

        reloadbullet();
    }

    public override void fieldofview()
    {
        // Only sights 0 and 4 change the field of view. For any other sight the camera keeps its
        // current value.
        if (guncode.sightsnumber == 0 || guncode.sightsnumber == 4)
        {
            Camera.main.fieldOfView = 10;
        }
    }

    public override IEnumerator throwbullet()
    {
        // Sends the current casing index and then advances it, so it cycles 1 to 11. At 11 it
        // sends 11, becomes 12 and is reset to 1.
        guncode.bodymaterial[0].BroadcastMessage("jump", bulletcount);
        bulletcount = bulletcount + 1;
        if (bulletcount == 12)
        {
            bulletcount = 1;
        }
        yield return null;
    }

    public override IEnumerator bombf()
    {
        // bombf and shotgunf start the same coroutine and finish after one yield without waiting
        // for it. backforward chooses between shotgun and grenade from the flags set in Start.
        StartCoroutine(backforward());
        yield return null;
    }

    public override IEnumerator shotgunf()
    {
        StartCoroutine(backforward());

        yield return null;
    }

    public IEnumerator backforward()
    {
        // If a previous sequence is still running or checkgrenadeshooting returns false, the call
        // exits without firing or advancing the counter. The flag is cleared before the first
        // yield, so overlapping calls are turned away until it is set again at the end.
        if (!shotgunwaited)
            yield break;
        if (!checkgrenadeshooting())
            yield break;
        shotgunwaited = false;

        if (shotgun)
        {
            GetComponent<AudioSource>().PlayOneShot(shotguns);
            // Calls shotgunfire eight times in one frame, after a single sound.
            for (int i = 0; i < 8; i++)
            {
                shotgunfire();
            }
        }

        if (shotgun)
        {
            goback();
            yield return new WaitForSeconds(0.3f);

            // bottomrailmaterial[9] slides to z 0.18 and back to z 5.23209, 0.3 s each, with the
            // "jump" broadcast in between. Counting the wait after goback, the shotgun sequence
            // takes about 0.9 s.
            if (guncode.bottomrailmaterial[7].GetComponent<Renderer>().enabled)
            {
                guncode.bottomrailmaterial[7].BroadcastMessage("Startbuild", "1");
                iTween.MoveTo(guncode.bottomrailmaterial[9], iTween.Hash("z", 0.18f, "time", 0.3f, "easetype", "easeInOutCirc", "islocal", true));
                yield return new WaitForSeconds(0.3f);
                guncode.bottomrailmaterial[7].BroadcastMessage("jump", shotgunbullet);
                iTween.MoveTo(guncode.bottomrailmaterial[9], iTween.Hash("z", 5.23209f, "time", 0.3f, "easetype", "easeInOutCirc", "islocal", true));
                yield return new WaitForSeconds(0.3f);
            }
        }
        else if (m203 && guncode.bottomrailmaterial[4].GetComponent<Renderer>().enabled)
        {
            // Builds the round on first use, parented to bomb[1] with zero local position and
            // rotation and unit scale, so it sits on that anchor.
            if (bomb[0] == null)
            {
                bomb[0] = (GameObject)Instantiate(instbomb, Vector3.zero, Quaternion.identity);
                bomb[0].transform.parent = bomb[1].transform;
                bomb[0].transform.localPosition = Vector3.zero;
                bomb[0].transform.localEulerAngles = Vector3.zero;
                bomb[0].transform.localScale = new Vector3(1, 1, 1);
            }
            GetComponent<AudioSource>().PlayOneShot(m203s);
            bomb[0].SendMessage("bombthrow");
            goback();
            yield return new WaitForSeconds(0.3f);
            bomb[0] = null;
            bomb[0] = (GameObject)Instantiate(instbomb, Vector3.zero, Quaternion.identity);
            bomb[0].transform.parent = bomb[1].transform;
            bomb[0].transform.localPosition = Vector3.zero;
            bomb[0].transform.localEulerAngles = Vector3.zero;
            bomb[0].transform.localScale = new Vector3(1, 1, 1);
            // The fresh round starts at local x -2. bottomrailmaterial[5] opens to z 5.23209, the
            // round slides to x 0 and the part closes to z 0.4452526, 0.3 s per step.
            bomb[0].transform.localPosition = new Vector3(-2, bomb[0].transform.localPosition.y, bomb[0].transform.localPosition.z);
            iTween.MoveTo(guncode.bottomrailmaterial[5], iTween.Hash("z", 5.23209f, "time", 0.3f, "easetype", "easeInOutCirc", "islocal", true));
            yield return new WaitForSeconds(0.3f);
            iTween.MoveTo(bomb[0], iTween.Hash("x", 0f, "time", 0.3f, "easetype", "easeInOutCirc", "islocal", true));
            yield return new WaitForSeconds(0.3f);
            iTween.MoveTo(guncode.bottomrailmaterial[5], iTween.Hash("z", 0.4452526f, "time", 0.3f, "easetype", "easeInOutCirc", "islocal", true));
            yield return new WaitForSeconds(0.3f);
            // Only the Renderer is disabled, so the loaded round stays under bomb[1] for the next
            // bombthrow.
            bomb[0].GetComponent<Renderer>().enabled = false;
        }

        // Advances whenever both guards passed, even if neither the shotgun nor the m203 branch
        // ran.
        shotgunbullet = shotgunbullet + 1;
        if (shotgunbullet == 4)
        {
            shotgunbullet = 1;
        }

        shotgunwaited = true;
    }

    public override bool checkpositioning()
    {
        // Only sight 6 asks for repositioning, which moves gunnow between the poses set by
        // positionit and unpositionit.
        if (guncode.sightsnumber == 6)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public override IEnumerator positionit()
    {
        // Over 0.3 s, moves gunnow to x 0, y -0.09. unpositionit returns it to x 0.11, y -0.11 at
        // the same depth.
        yield return gunnow.transform.DOLocalMove(new Vector3(0, -0.09f, 0.6000004f), 0.3f).WaitForCompletion();
    }

    public override IEnumerator unpositionit()
    {
        yield return gunnow.transform.DOLocalMove(new Vector3(0.11f, -0.11f, 0.6000004f), 0.3f).WaitForCompletion();
    }
}
