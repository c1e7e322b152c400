/*
 * Runs a second gun model with side-rail and bottom-rail attachments, a secondary launcher, a stun
 * gun, firing and reloading. Start reads which attachment renderers are enabled. From that it
 * picks sidenow, enables the matching UI buttons, sets the m203 or shotgun flag and sizes the
 * magazine. bombf and shotgunf both just start backforward, which is guarded by shotgunwaited and
 * picks the pump cycle or the bomb[0] launch from those flags. shoot and reload share the
 * inherited bullet, waited and reloading state. shoot starts a barrel emission and its end calls
 * stopit to stop it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using DG;
using UnityEngine.Advertisements;

public class shootgunf2000 : shootgunmain
{

    /// <summary>
    /// Tweened to local y -75 and back during reload.
    /// </summary>
    public GameObject magazinepiece;
    /// <summary>
    /// Guard flag that makes overlapping stungunf calls return at once.
    /// </summary>
    bool stungunworking;

    public void Start()
    {
        bullettext = GameObject.Find("Bullet Text").GetComponent<Text>();
        for (int a = 0; a < guncode.siderailmaterial.Length; a++)
        {
            // The null test keeps the first enabled side rail, so later matches don't replace it.
            if (sidenow == null && guncode.siderailmaterial[a].GetComponent<Renderer>().enabled)
            {
                sidenow = guncode.siderailmaterial[a];
            }
        }
        // Renderers are checked in pairs: 2 or 5 enable Anpeq, 0 or 3 enable Flash, 1 or 4 enable
        // Laser. Only the first true branch runs.
        if (guncode.siderailmaterial[2].GetComponent<Renderer>().enabled || guncode.siderailmaterial[5].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("SideAnpeq Button").SendMessage("enablethis");
        }
        else if (guncode.siderailmaterial[0].GetComponent<Renderer>().enabled || guncode.siderailmaterial[3].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("SideFlash Button").SendMessage("enablethis");
        }
        else if (guncode.siderailmaterial[1].GetComponent<Renderer>().enabled || guncode.siderailmaterial[4].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("SideLaser Button").SendMessage("enablethis");
        }
        // Bottom-rail index 3 sets m203 and index 7 sets shotgun. Index 11 only enables the
        // Stungun button. At most one flag is set here, and backforward uses these flags.
        if (guncode.bottomrailmaterial[3].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("Bomb Button").SendMessage("enablethis");
            m203 = true;
        }else if (guncode.bottomrailmaterial[7].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("Shotgun Button").SendMessage("enablethis");
            shotgun = true;
        }
        else if (guncode.bottomrailmaterial[11].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("Stungun Button").SendMessage("enablethis");
        }
        // Index 0 gives 30 rounds and index 1 gives 100. If neither is enabled, bulletfull is left
        // unchanged.
        if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled)
        {
            bulletfull = 30;
        }
        else if (guncode.magazinematerial[1].GetComponent<Renderer>().enabled)
        {
            bulletfull = 100;
        }
        bullet = bulletfull;
        bullettext.text = "" + bullet;
    }

    /// <summary>
    /// Moves bottomrailmaterial[10] and [12] for 0.2 s, then writes fixed z values (0.3231396 and
    /// 0) rather than the earlier positions. backforward starts it without waiting on it.
    /// </summary>
    public IEnumerator triggers()
    {
        guncode.bottomrailmaterial[10].transform.localPosition = new Vector3(guncode.bottomrailmaterial[10].transform.localPosition.x, guncode.bottomrailmaterial[10].transform.localPosition.y, -0.03f);
        guncode.bottomrailmaterial[12].transform.localPosition = new Vector3(guncode.bottomrailmaterial[12].transform.localPosition.x, guncode.bottomrailmaterial[12].transform.localPosition.y, 0.015f);
        yield return new WaitForSeconds(0.2f);
        guncode.bottomrailmaterial[10].transform.localPosition = new Vector3(guncode.bottomrailmaterial[10].transform.localPosition.x, guncode.bottomrailmaterial[10].transform.localPosition.y, 0.3231396f);
        guncode.bottomrailmaterial[12].transform.localPosition = new Vector3(guncode.bottomrailmaterial[12].transform.localPosition.x, guncode.bottomrailmaterial[12].transform.localPosition.y, 0f);
    }

    /// <summary>
    /// The animation that runs depends on the m203 and shotgun flags, not on which of these two
    /// methods was called.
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
    public IEnumerator backforward()
    {
        // shotgunwaited is set back to true only at the very end, after the whole animation.
        if (!shotgunwaited) { yield break; }
        shotgunwaited = false;
        StartCoroutine(triggers());
        shotgunwaited = false;
        if (shotgun) { GetComponent<AudioSource>().PlayOneShot(shotguns); }
        else if (m203) { GetComponent<AudioSource>().PlayOneShot(m203s); }
        // The world-space x kick lasts one physics step.
        gunnow.transform.position = new Vector3(gunnow.transform.position.x - 0.2f, gunnow.transform.position.y, gunnow.transform.position.z);
        yield return new WaitForFixedUpdate();
        gunnow.transform.position = new Vector3(gunnow.transform.position.x + 0.2f, gunnow.transform.position.y, gunnow.transform.position.z);
        if (shotgun)
        {
            guncode.bottomrailmaterial[7].BroadcastMessage("Startbuild", ("gotcha"));
            // Pump cycle on bottomrailmaterial[9]. Starting at z = 130, it takes eight -4 steps to
            // 98, snaps to 100 and calls throwbullet. Then eight +4 steps reach 132, and it snaps
            // to 130.
            while (guncode.bottomrailmaterial[9].transform.localPosition.z > 100f)
            {
                guncode.bottomrailmaterial[9].transform.localPosition = new Vector3(guncode.bottomrailmaterial[9].transform.localPosition.x, guncode.bottomrailmaterial[9].transform.localPosition.y, guncode.bottomrailmaterial[9].transform.localPosition.z - 4);
                yield return new WaitForFixedUpdate();
            }
            guncode.bottomrailmaterial[9].transform.localPosition = new Vector3(guncode.bottomrailmaterial[9].transform.localPosition.x, guncode.bottomrailmaterial[9].transform.localPosition.y, 100f);
            throwbullet();
            while (guncode.bottomrailmaterial[9].transform.localPosition.z < 130f)
            {
                guncode.bottomrailmaterial[9].transform.localPosition = new Vector3(guncode.bottomrailmaterial[9].transform.localPosition.x, guncode.bottomrailmaterial[9].transform.localPosition.y, guncode.bottomrailmaterial[9].transform.localPosition.z + 4);
                yield return new WaitForFixedUpdate();
            }
            guncode.bottomrailmaterial[9].transform.localPosition = new Vector3(guncode.bottomrailmaterial[9].transform.localPosition.x, guncode.bottomrailmaterial[9].transform.localPosition.y, 130f);
        }
        else if (m203 && guncode.bottomrailmaterial[3].GetComponent<Renderer>().enabled)
        {
            // bomb[0] is shown and jumps to z -35, then -100, one physics step each. It is then
            // placed at z 35.16813 and y -150 to rise from there.
            bomb[0].GetComponent<Renderer>().enabled = true;
            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, -35f);
            yield return new WaitForFixedUpdate();
            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, -100f);
            yield return new WaitForFixedUpdate();
            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, 35.16813f);
            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, -150f, bomb[0].transform.localPosition.z);
            // From -34.99048, ten -5 steps take the rail to about -84.99, the first value not
            // above -80.
            while (guncode.bottomrailmaterial[3].transform.localPosition.z > -80f)
            {
                guncode.bottomrailmaterial[3].transform.localPosition = new Vector3(guncode.bottomrailmaterial[3].transform.localPosition.x, guncode.bottomrailmaterial[3].transform.localPosition.y, guncode.bottomrailmaterial[3].transform.localPosition.z - 5f);
                yield return new WaitForFixedUpdate();
            }
            // From y -150, nine +20 steps reach 30, which passes 25.32146. y is then set to
            // 39.32146.
            while (bomb[0].transform.localPosition.y < 25.32146f)
            {
                bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y + 20f, bomb[0].transform.localPosition.z);
                yield return new WaitForFixedUpdate();
            }
            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, 39.32146f, bomb[0].transform.localPosition.z);
            yield return new WaitForFixedUpdate();
            // Eleven +5 steps bring z from about -84.99 to -29.99. The next line then sets it to
            // -34.99048.
            while (guncode.bottomrailmaterial[3].transform.localPosition.z < -33f)
            {
                guncode.bottomrailmaterial[3].transform.localPosition = new Vector3(guncode.bottomrailmaterial[3].transform.localPosition.x, guncode.bottomrailmaterial[3].transform.localPosition.y, guncode.bottomrailmaterial[3].transform.localPosition.z + 5f);
                yield return new WaitForFixedUpdate();
            }
            guncode.bottomrailmaterial[3].transform.localPosition = new Vector3(guncode.bottomrailmaterial[3].transform.localPosition.x, guncode.bottomrailmaterial[3].transform.localPosition.y, -34.99048f);
            bomb[0].GetComponent<Renderer>().enabled = false;
        }
        // When neither branch ran, this comes right after the recoil step.
        shotgunwaited = true;
    }

    public override IEnumerator stungunf()
    {
        if (stungunworking) { yield break; }
        stungunworking = true;
        GetComponent<AudioSource>().clip = stunguns;
        GetComponent<AudioSource>().Play();
        //animations
        guncode.bottomrailmaterial[12].transform.localPosition = new Vector3(guncode.bottomrailmaterial[12].transform.localPosition.x, guncode.bottomrailmaterial[12].transform.localPosition.y, -2f);
        guncode.bottomrailmaterial[11].BroadcastMessage("Startbuild", (true));
        yield return new WaitForSeconds(0.25f);
        guncode.bottomrailmaterial[12].transform.localPosition = new Vector3(guncode.bottomrailmaterial[12].transform.localPosition.x, guncode.bottomrailmaterial[12].transform.localPosition.y, 0f);
        guncode.bottomrailmaterial[11].BroadcastMessage("Startbuild", (false));
        yield return new WaitForSeconds(0.05f);
        stungunworking = false;
    }

    public override IEnumerator shoot()
    {
        // Same gate as the other gun: no shot while one is still animating, while empty, or while
        // reloading.
        if (!waited || bullet <= 0 || reloading) { yield break; }
        waited = false;
        //animations
        trigger.transform.localPosition = new Vector3(trigger.transform.localPosition.x, trigger.transform.localPosition.y, 1f);
        // Uses the first enabled barrel among 0–2, and index 2 plays shootgunsl. Each barrel gets
        // both Startbuild and startemit.
        if (guncode.barrelmaterial[0].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.barrelmaterial[0].BroadcastMessage("Startbuild", ("1"));
            guncode.barrelmaterial[0].BroadcastMessage("startemit", (1));
        }
        else if (guncode.barrelmaterial[1].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.barrelmaterial[1].BroadcastMessage("Startbuild", ("1"));
            guncode.barrelmaterial[1].BroadcastMessage("startemit", (1));
        }
        else if (guncode.barrelmaterial[2].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgunsl);
            guncode.barrelmaterial[2].BroadcastMessage("Startbuild", ("1"));
            guncode.barrelmaterial[2].BroadcastMessage("startemit", (1));
        }
        guncode.bodymaterial[0].BroadcastMessage("jump", (bulletcount));
        bulletcount += 1;
        // Wraps to 1, not 0, so once the counter has reached 12 it cycles 1…11 and 0 is never sent
        // again.
        if (bulletcount == 12)
        {
            bulletcount = 1;
        }
        bullet -= 1;
        bullettext.text = string.Empty + bullet;
        gunnow.transform.position = new Vector3(gunnow.transform.position.x - 0.2f, gunnow.transform.position.y, gunnow.transform.position.z);
        // The x kick is held for the full accuracy interval before it is undone.
        yield return new WaitForSeconds(accuracy);
        gunnow.transform.position = new Vector3(gunnow.transform.position.x + 0.2f, gunnow.transform.position.y, gunnow.transform.position.z);
        trigger.transform.localPosition = new Vector3(trigger.transform.localPosition.x, trigger.transform.localPosition.y, 0f);
        waited = true;
        // Runs after waited is true again, so a new shot can start in the same frame as the
        // emission stop.
        stopit();
    }

    public override IEnumerator reload()
    {
        // Unlike shoot, this exits quietly with no other call when a reload is running or the
        // magazine is full.
        if (reloading || bullet == bulletfull) { yield break; }
        reloading = true;
        GetComponent<AudioSource>().PlayOneShot(magazine);
        // Two 0.6 s tweens, down to -75 and back, finish before the refill.
        yield return magazinepiece.transform.DOLocalMoveY(-75f, 0.6f).WaitForCompletion();
        yield return magazinepiece.transform.DOLocalMoveY(0f, 0.6f).WaitForCompletion();
        bullet = bulletfull;
        bullettext.text = string.Empty + bullet;
        reloading = false;
    }

    /// <summary>
    /// Called from backforward's pump cycle when bottomrailmaterial[9] sits at z = 100.
    /// </summary>
    public void throwbullet()
    {
        guncode.bottomrailmaterial[7].BroadcastMessage("jump", 1);
    }
    public void stopit()
    {
        // Checks the barrels in the same order as shoot, so stopemit reaches the barrel that got
        // startemit, as long as no renderer changed during the shot.
        if (guncode.barrelmaterial[0].GetComponent<Renderer>().enabled)
        {
            guncode.barrelmaterial[0].BroadcastMessage("stopemit", (1));
        }
        else if (guncode.barrelmaterial[1].GetComponent<Renderer>().enabled)
        {
            guncode.barrelmaterial[1].BroadcastMessage("stopemit", (1));
        }
        else if (guncode.barrelmaterial[2].GetComponent<Renderer>().enabled)
        {
            guncode.barrelmaterial[2].BroadcastMessage("stopemit", (1));
        }
    }
}
