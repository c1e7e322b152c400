/*
 * Sets up a ten-round rifle that runs a bolt cycle after every shot, along with its versions of
 * the shared reload, recoil, grenade, shotgun and aim hooks. Start picks the zoom sprite from the
 * sight number and the saved sight material. For sight 6 it also sends the thermal object "green".
 * shootvoices adds a camera kick when zoom is set and starts boltmovement, which animates
 * bodymaterial[1] through a rotate-slide-return cycle. goback and gobackzoom share the backtween
 * array and kill both entries before starting new tweens. The grenade and shotgun routines share
 * the bottomrailstarted flag, so while one runs, new calls to either return at once.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class fpsrangeawp : fpsrangemain
{
    private bool bottomrailstarted;
    public int shotgunbullet = 1;

    public void Start()
    {
        // Capacity is fixed at 10, whatever the magazine renderers show.
        bulletfull = 10;
        magazinecount = 0;
        startbullet();
        // The key is the slot number followed by "sightsmaterial". A missing key gives 0, which
        // selects the first reflex variant.
        guntexture = PlayerPrefs.GetInt(string.Empty + PlayerPrefs.GetInt("slotnumbering") + "sightsmaterial");
        // Only sight 2 has variants (guntexture 0 to 4) and also notifies the colored crosshair.
        // Sights 0, 1, 3, 4, 5 and 6 use one sprite each. Numbers outside 0..6 send nothing.
        if (guncode.sightsnumber == 0)
        {
            GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/telescopic_scope"));
        }
        else if (guncode.sightsnumber == 1)
        {
            GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/int_sight2_aim"));
        }
        else if (guncode.sightsnumber == 2)
        {
            if (guntexture == 0)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexa"));
            }
            if (guntexture == 1)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aac_aim_reflex_b"));
            }
            if (guntexture == 2)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aac_aim_reflex_c"));
            }
            if (guntexture == 3)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aac_aim_reflex_d"));
            }
            if (guntexture == 4)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aac_aim_reflex_e"));
            }
            GameObject.Find("colored crosshair").SendMessage("work");
        }
        else if (guncode.sightsnumber == 3)
        {
            GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/int_sight3_aim"));
        }
        else if (guncode.sightsnumber == 4)
        {
            GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/int_sight1_4_aim"));
        }
        else if (guncode.sightsnumber == 5)
        {
            GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_acog"));
        }
        else if (guncode.sightsnumber == 6)
        {
            GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/nv_scope"));
            GameObject.Find("thermal").SendMessage("work", "green");
        }
    }

    /// <summary>
    /// Kills both recoil tweens, snaps the camera parent's pitch to 358 degrees, then eases it to 0
    /// over firerate seconds. The OutBack ease overshoots slightly before settling. Only
    /// backtween[0] is reassigned.
    /// </summary>
    public void gobackzoom()
    {
        TweenExtensions.Kill(backtween[0], false);
        TweenExtensions.Kill(backtween[1], false);
        Camera.main.transform.parent.localEulerAngles = new Vector3(358f, 0f, 0f);
        backtween[0] = Camera.main.transform.parent.DOLocalRotate(new Vector3(0f, 0f, 0f), firerate).SetEase(Ease.OutBack);
    }

    /// <summary>
    /// Killing both entries first keeps an earlier kick that is still easing back from fighting the
    /// new one. The gun parent jumps to Z -0.03 and pitch -0.5, then eases both back to zero over
    /// 1.5 times firerate. For example, a firerate of 0.2 gives a 0.3-second recovery.
    /// </summary>
    public override void goback()
    {
        TweenExtensions.Kill(backtween[0], false);
        TweenExtensions.Kill(backtween[1], false);
        gunnow.transform.parent.localPosition = new Vector3(gunnow.transform.parent.localPosition.x, gunnow.transform.parent.localPosition.y, -0.03f);
        gunnow.transform.parent.localEulerAngles = new Vector3(-0.5f, 0f, 0f);
        backtween[0] = gunnow.transform.parent.DOLocalRotate(Vector3.zero, firerate * 1.5f).SetEase(Ease.OutSine);
        backtween[1] = gunnow.transform.parent.DOLocalMoveZ(0f, firerate * 1.5f).SetEase(Ease.OutSine);
    }

    /// <summary>
    /// When zoom is set, the camera parent also gets a kick. The bolt cycle is started by name as
    /// its own coroutine, so this method returns without waiting for it.
    /// </summary>
    public override void shootvoices()
    {
        if (zoom)
        {
            gobackzoom();
        }
        activate("gunshoot");
        StartCoroutine("boltmovement");
    }

    /// <summary>
    /// Waits 0.1 seconds and plays the dualmag clip. It then runs four awaited 0.1-second tweens on
    /// bodymaterial[1]: rotate Z to -70, slide Z to 0.75, slide back to 0, and rotate back to 0.
    /// The casing activation falls between the two slides, and the whole cycle takes about 0.5
    /// seconds.
    /// </summary>
    private IEnumerator boltmovement()
    {
        yield return new WaitForSeconds(0.1f);
        GetComponent<AudioSource>().PlayOneShot(dualmag);
        yield return guncode.bodymaterial[1].transform.DOLocalRotate(new Vector3(0f, 0f, -70f), 0.1f).WaitForCompletion();
        yield return guncode.bodymaterial[1].transform.DOLocalMoveZ(0.75f, 0.1f).WaitForCompletion();
        activate("bulletthrow");
        yield return guncode.bodymaterial[1].transform.DOLocalMoveZ(0f, 0.1f).WaitForCompletion();
        yield return guncode.bodymaterial[1].transform.DOLocalRotate(new Vector3(0f, 0f, 0f), 0.1f).WaitForCompletion();
    }

    /// <summary>
    /// Drops the magazine piece to Y -8 and raises it back to 0, each move taking 0.45 seconds. The
    /// counter increment and reloadbullet run only after those 0.9 seconds.
    /// </summary>
    public override IEnumerator reload()
    {
        GetComponent<AudioSource>().PlayOneShot(magazine);
        yield return magazinepiece.transform.DOLocalMoveY(-8f, 0.45f).WaitForCompletion();
        yield return magazinepiece.transform.DOLocalMoveY(0f, 0.45f).WaitForCompletion();
        magazinecount = magazinecount + 1;
        reloadbullet();
    }

    /// <summary>
    /// Sights 0, 1, 3, 4 and 5 narrow the field of view to 10 degrees; sights 2 and 6 leave it as
    /// it is.
    /// </summary>
    public override void fieldofview()
    {
        if (guncode.sightsnumber == 0 || guncode.sightsnumber == 1 || guncode.sightsnumber == 3 || guncode.sightsnumber == 4 || guncode.sightsnumber == 5)
        {
            Camera.main.fieldOfView = 10f;
        }
    }

    /// <summary>
    /// Exits if a bottom-rail sequence is running or if checkgrenadeshooting returns false. It sets
    /// the flag before yielding and releases it 1.4 seconds after the launch.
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
    /// All eight shotgunfire calls run in one frame before the flag is set. The flag is released
    /// 1.0 seconds later, with the shell activation at 0.6 seconds.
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
        activate("throwshotgunbullet");
        yield return new WaitForSeconds(0.4f);
        bottomrailstarted = false;
    }

    /// <summary>
    /// Returns false for every sight number.
    /// </summary>
    public override bool checkpositioning()
    {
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
