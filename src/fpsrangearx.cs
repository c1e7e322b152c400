/*
 * Sets up one rifle when the scene starts and supplies its own versions of the shared hooks for
 * shooting, reloading, grenades, shotgun and aim positioning. Start checks which magazine and
 * sight renderers on guncode are enabled to pick the magazine capacity and the zoom sprite. It
 * reads the sight material saved in PlayerPrefs for the current slot to choose a sprite variant.
 * The reload, grenade and shotgun coroutines chain DOTween animations and timed waits. The grenade
 * and shotgun routines share the bottomrailstarted flag, so while one runs, new calls to either
 * return at once.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class fpsrangearx : fpsrangemain
{
    /// <summary>
    /// Set while a grenade or shotgun sequence is running. Both coroutines return at once while it
    /// is true, and each clears it only after its last wait.
    /// </summary>
    private bool bottomrailstarted;
    public int shotgunbullet = 1;

    public void Start()
    {
        // When sight slot 10 is visible, the thermal object also gets a work message with "green".
        if (guncode.sightsmaterial[10].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("thermal").SendMessage("work", "green");
        }
        // Capacity comes from the first enabled magazine renderer, checked from index 0 to 3. If
        // none of the four is enabled, bulletfull keeps whatever value it already had.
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
            bulletfull = 100;
        }
        else if (guncode.magazinematerial[3].GetComponent<Renderer>().enabled)
        {
            bulletfull = 15;
        }
        // The counter restarts at zero before startbullet. Reload later uses its parity to
        // alternate the magazine animation.
        magazinecount = 0;
        startbullet();
        // The key is the slot number followed by "sightsmaterial", so slot 2 reads
        // "2sightsmaterial". A missing key gives 0, which selects the first sprite of each set.
        guntexture = PlayerPrefs.GetInt(string.Empty + PlayerPrefs.GetInt("slotnumbering") + "sightsmaterial");
        // Sights 8, 6 and 7 each have five sprite variants, chosen by guntexture 0 to 4, and also
        // send a message to the colored crosshair. A guntexture outside 0..4 sends no sprite, but
        // the crosshair message still goes out. Sights 9 and 10 use one fixed sprite each. Any
        // other sight number sends nothing.
        if (guncode.sightsnumber == 8)
        {
            if (guntexture == 0)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointa"));
            }
            if (guntexture == 1)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/arx_aim_aimpointsight_b"));
            }
            if (guntexture == 2)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/arx_aim_aimpointsight_c"));
            }
            if (guntexture == 3)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/arx_aim_aimpointsight_d"));
            }
            if (guntexture == 4)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/arx_aim_aimpointsight_e"));
            }
            GameObject.Find("colored crosshair").SendMessage("work");
        }
        else if (guncode.sightsnumber == 6)
        {
            if (guntexture == 0)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographica"));
            }
            if (guntexture == 1)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/arx_aim_holographic_b"));
            }
            if (guntexture == 2)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/arx_aim_holographic_c"));
            }
            if (guntexture == 3)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/arx_aim_holographic_d"));
            }
            if (guntexture == 4)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/arx_aim_holographic_e"));
            }
            GameObject.Find("colored crosshair").SendMessage("work");
        }
        else if (guncode.sightsnumber == 7)
        {
            if (guntexture == 0)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexa"));
            }
            if (guntexture == 1)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/arx_aim_reflex_b"));
            }
            if (guntexture == 2)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/arx_aim_reflex_c"));
            }
            if (guntexture == 3)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/arx_aim_reflex_d"));
            }
            if (guntexture == 4)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/arx_aim_reflex_e"));
            }
            GameObject.Find("colored crosshair").SendMessage("work");
        }
        else if (guncode.sightsnumber == 9)
        {
            GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_acog"));
        }
        else if (guncode.sightsnumber == 10)
        {
            GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/nv_scope"));
        }
    }

    /// <summary>
    /// Each shot triggers the gunshot and the bolt-back activation only; no separate bolt animation
    /// runs here.
    /// </summary>
    public override void shootvoices()
    {
        activate("gunshoot");
        activate("boltback1");
    }

    /// <summary>
    /// Plays the magazine sound, then moves the magazine piece out and back in, waiting for each
    /// leg before starting the next. Only after the whole animation finishes does it increment
    /// magazinecount and call reloadbullet.
    /// </summary>
    public override IEnumerator reload()
    {
        GetComponent<AudioSource>().PlayOneShot(magazine);
        // With magazine 1 the piece alternates between two places. On an even count it drops to Y
        // -4 and slides to X 0.3452. On an odd count it drops to Y -8 and slides back to X 0. So
        // count 0 shifts it over and count 1 returns it, and in both cases it then rises to Y 0.
        if (guncode.magazinematerial[1].GetComponent<Renderer>().enabled)
        {
            if (magazinecount % 2 == 0)
            {
                yield return magazinepiece.transform.DOLocalMoveY(-4f, 0.45f).WaitForCompletion();
                yield return magazinepiece.transform.DOLocalMoveX(0.3452f, 0.3f).WaitForCompletion();
            }
            else
            {
                yield return magazinepiece.transform.DOLocalMoveY(-8f, 0.45f).WaitForCompletion();
                yield return magazinepiece.transform.DOLocalMoveX(0f, 0.3f).WaitForCompletion();
            }
        }
        else
        {
            yield return magazinepiece.transform.DOLocalMoveY(-8f, 0.45f).WaitForCompletion();
        }
        yield return magazinepiece.transform.DOLocalMoveY(0f, 0.45f).WaitForCompletion();
        magazinecount = magazinecount + 1;
        reloadbullet();
    }

    /// <summary>
    /// Only sight 9 narrows the camera to 10 degrees; any other sight leaves the field of view
    /// unchanged here.
    /// </summary>
    public override void fieldofview()
    {
        if (guncode.sightsnumber == 9)
        {
            Camera.main.fieldOfView = 10f;
        }
    }

    /// <summary>
    /// Exits if another bottom-rail sequence is running or if checkgrenadeshooting returns false.
    /// It sets the flag before its first yield, so a second call in the same frame is blocked. The
    /// flag is released after 0.3 plus 1.1, or 1.4, seconds.
    /// </summary>
    public override IEnumerator bombf()
    {
        if (bottomrailstarted)
        {
            yield break;
        }
        if (!checkgrenadeshooting())
        {
            yield break;
        }
        bottomrailstarted = true;
        activate("bottomrailtriggerdown");
        goback();
        activate("bombthrow");
        GetComponent<AudioSource>().PlayOneShot(m203s);
        yield return new WaitForSeconds(0.3f);
        activate("bottomrailtriggerup");
        activate("bottomrailreload");
        yield return new WaitForSeconds(1.1f);
        bottomrailstarted = false;
    }

    /// <summary>
    /// The eight shotgunfire calls all run in the same frame, before the flag is set and before any
    /// animation or sound. The flag is then held for 0.3 plus 0.3 plus 0.4, or 1.0, seconds.
    /// </summary>
    public override IEnumerator shotgunf()
    {
        if (bottomrailstarted)
        {
            yield break;
        }
        int i = 0;
        while (i < 8)
        {
            shotgunfire();
            i++;
        }
        bottomrailstarted = true;
        activate("bottomrailtriggerdown");
        goback();
        GetComponent<AudioSource>().PlayOneShot(shotguns);
        yield return new WaitForSeconds(0.3f);
        activate("bottomrailtriggerup");
        activate("bottomrailreload");
        yield return new WaitForSeconds(0.3f);
        // The shell activation fires 0.6 seconds after the shot, and the flag clears 0.4 seconds
        // after that.
        activate("throwshotgunbullet");
        yield return new WaitForSeconds(0.4f);
        bottomrailstarted = false;
    }

    /// <summary>
    /// Returns true only for sight numbers below 6, which includes negative values.
    /// </summary>
    public override bool checkpositioning()
    {
        if (guncode.sightsnumber < 6)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Both tweens last 0.3 seconds, and the coroutine yields only on the move's completion.
    /// </summary>
    public override IEnumerator positionit()
    {
        TweenExtensions.WaitForCompletion(gunnow.transform.DOLocalRotate(new Vector3(0f, 180f, 0f), 0.3f));
        yield return gunnow.transform.DOLocalMove(new Vector3(0.001f, -0.1525f, 0.49f), 0.3f).WaitForCompletion();
    }

    /// <summary>
    /// Same timing as positionit, moving to the other stored pose with a Y rotation of 179.
    /// </summary>
    public override IEnumerator unpositionit()
    {
        TweenExtensions.WaitForCompletion(gunnow.transform.DOLocalRotate(new Vector3(0f, 179f, 0f), 0.3f));
        yield return gunnow.transform.DOLocalMove(new Vector3(0.110399f, -0.1872165f, 0.6838751f), 0.3f).WaitForCompletion();
    }
}
