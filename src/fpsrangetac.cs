/*
 * Sets up and runs a second rifle on top of fpsrangemain, using the same enabled-renderer checks
 * on guncode but with different index mappings. Start enables the thermal tint and HUD buttons,
 * fixes the magazine at 5 rounds, calls startbullet and picks the aiming sprite. The overrides
 * supply barrel-based firing sounds, a shallower magazine drop, a bolt cycle after each shot,
 * per-sight zoom levels and a recoil kick that restarts its tweens on every call.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using DG.Tweening.Plugins;

public class fpsrangetac : fpsrangemain
{
    public void Start()
    {
        // The blue tint from top-rail index 1 takes precedence over the green tint from sight
        // index 6.
        if (guncode.toprailmaterial[1].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("thermal").SendMessage("work", "blue");
        }
        else if (guncode.sightsmaterial[6].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("thermal").SendMessage("work", "green");
        }
        // Rail indices map to buttons differently than in fpsrangesvu; for example, side index 2
        // enables Anpeq here. Only the first match in each chain is used.
        if (guncode.siderailmaterial[2].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("SideAnpeq Button").SendMessage("enablethis");
        }
        else if (guncode.siderailmaterial[0].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("SideFlash Button").SendMessage("enablethis");
        }
        else if (guncode.siderailmaterial[1].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("SideLaser Button").SendMessage("enablethis");
        }
        if (guncode.toprailmaterial[4].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("TopAnpeq Button").SendMessage("enablethis");
        }
        else if (guncode.toprailmaterial[2].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("TopFlash Button").SendMessage("enablethis");
        }
        else if (guncode.toprailmaterial[3].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("TopLaser Button").SendMessage("enablethis");
        }
        bulletfull = 5;
        startbullet();
        if (guncode.sightsnumber == 0 || guncode.sightsnumber == 4)
        {
            GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/int_sight1_4_aim"));
        }
        else if (guncode.sightsnumber == 1)
        {
            GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/telescopic_scope"));
            // The telescopic sight is the only one that enables zoomable, and sight 1 is also the
            // only one whose field of view adds zoomplus.
            GameObject.Find("zoom panel").GetComponent<zoomable>().enabled = true;
        }
        else if (guncode.sightsnumber == 2)
        {
            GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/int_sight2_aim"));
        }
        else if (guncode.sightsnumber == 3)
        {
            GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/int_sight3_aim"));
        }
        else if (guncode.sightsnumber == 5)
        {
            GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_acog"));
        }
        else if (guncode.sightsnumber == 6)
        {
            GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/nv_scope"));
        }
    }

    public override void shootvoices()
    {
        // The first enabled barrel renderer in order 0 to 3 wins. Index 2 plays shootgunsl and the
        // others play shootgun; with none enabled, nothing plays.
        if (guncode.barrelmaterial[0].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.barrelmaterial[0].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.barrelmaterial[1].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.barrelmaterial[1].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.barrelmaterial[2].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgunsl);
            guncode.barrelmaterial[2].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.barrelmaterial[3].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.barrelmaterial[3].BroadcastMessage("Startbuild", "1");
        }
    }

    public override IEnumerator reload()
    {
        GetComponent<AudioSource>().PlayOneShot(magazine);

        // Uses the same two 0.6 s tweens as the other rifle but drops only 1 unit. Ammo is
        // refilled only after both tweens finish.
        yield return magazinepiece.transform.DOLocalMoveY(-1f, 0.6f).WaitForCompletion();
        yield return magazinepiece.transform.DOLocalMoveY(0, 0.6f).WaitForCompletion();

        reloadbullet();
    }

    public override IEnumerator throwbullet()
    {
        // Starts a quarter of firerate after the shot, tilts the bolt to -40 degrees and moves it
        // 0.04 per physics step until z reaches 0.15. Starting from 0, that takes four steps:
        // 0.04, 0.08, 0.12, 0.16.
        yield return new WaitForSeconds(firerate / 4f);

        GetComponent<AudioSource>().PlayOneShot(drummagazine);
        bolt.transform.localEulerAngles = new Vector3(bolt.transform.localEulerAngles.x, bolt.transform.localEulerAngles.y, -40);

        while (bolt.transform.localPosition.z < 0.15f)
        {
            bolt.transform.localPosition = new Vector3(bolt.transform.localPosition.x, bolt.transform.localPosition.y, bolt.transform.localPosition.z + 0.04f);
            yield return new WaitForFixedUpdate();
        }

        // The casing index is always 1 for this weapon, sent while the bolt is at its rear
        // position.
        guncode.bodymaterial[0].BroadcastMessage("jump", 1);

        yield return new WaitForFixedUpdate();

        // Returns in the same steps until z is at most 0.01, which takes four steps from 0.16 back
        // to about 0. Rotation and z are then set to exactly 0 so small float errors do not build
        // up.
        while (bolt.transform.localPosition.z > 0.01f)
        {
            bolt.transform.localPosition = new Vector3(bolt.transform.localPosition.x, bolt.transform.localPosition.y, bolt.transform.localPosition.z - 0.04f);
            yield return new WaitForFixedUpdate();
        }
        bolt.transform.localEulerAngles = new Vector3(bolt.transform.localEulerAngles.x, bolt.transform.localEulerAngles.y, 0);
        bolt.transform.localPosition = new Vector3(bolt.transform.localPosition.x, bolt.transform.localPosition.y, 0);
    }

    public override void fieldofview()
    {
        // Every sight sets a value: sight 5 gives 10, sight 1 gives 2.5 plus zoomplus, sight 6
        // gives 35, and all others give 6.
        if (guncode.sightsnumber == 5)
        {
            Camera.main.fieldOfView = 10;
        }
        else if (guncode.sightsnumber == 1)
        {
            Camera.main.fieldOfView = 2.5f + zoomplus;
        }
        else if (guncode.sightsnumber == 6)
        {
            Camera.main.fieldOfView = 35;
        }
        else
        {
            Camera.main.fieldOfView = 6;
        }
    }

    public override void goback()
    {
        // The previous kick tweens are killed first so rapid shots do not leave competing tweens
        // on the parent. The parent is then set to z -0.1 with a -3 degree pitch and eased back to
        // zero over firerate with an OutBack overshoot.
        backtween[0].Kill();
        backtween[1].Kill();
        gunnow.transform.parent.localPosition = new Vector3(gunnow.transform.parent.localPosition.x, gunnow.transform.parent.localPosition.y, -0.1f);
        gunnow.transform.parent.localEulerAngles = new Vector3(-3, 0, 0);
        backtween[0] = gunnow.transform.parent.DOLocalRotate(new Vector3(0, 0, 0), firerate).SetEase(Ease.OutBack);
        backtween[1] = gunnow.transform.parent.DOLocalMoveZ(0, firerate).SetEase(Ease.OutBack);
    }
}
