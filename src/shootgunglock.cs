/*
 * Runs a handgun-style weapon's firing, reload and stun-gun effects, and sets it up from which
 * attachment renderers on guncode are enabled. Start enables the Auto button, picks the bottom and
 * side accessories with their buttons, and sets capacity from the first shown magazine. Each shot
 * holds the trigger, plays a barrel or top-rail effect, decrements the counter and kicks the gun
 * and barrel back. Its total time equals the inherited accuracy value. Reload drops and raises
 * magazinepiece with DOTween, resets the barrel and refills the counter, and the inherited waited
 * and reloading flags keep actions from overlapping.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using DG.Tweening;

public class shootgunglock : shootgunmain
{
    public GameObject magazinepiece;
    private bool stungunworking;
    /// <summary>
    /// Slid back 0.05 on each shot and returned only while rounds remain, so it stays back on empty
    /// until reload sets its x to 0.
    /// </summary>
    public GameObject barrel;
    public void Start()
    {
        bullettext = GameObject.Find("Bullet Text").GetComponent<Text>();
        GameObject.Find("Auto Button").SendMessage("enablethis");
        // Bottom rail 0 takes precedence over 2; if neither is shown, bottomnow keeps its previous
        // value.
        if (guncode.bottomrailmaterial[0].GetComponent<Renderer>().enabled == true)
        {
            bottomnow = guncode.bottomrailmaterial[0];
            GameObject.Find("BottomFlash Button").SendMessage("enablethis");
        } else if (guncode.bottomrailmaterial[2].GetComponent<Renderer>().enabled == true)
        {
            bottomnow = guncode.bottomrailmaterial[2];
            GameObject.Find("BottomLaser Button").SendMessage("enablethis");
        }
        if (guncode.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
        {
            GameObject.Find("SideLaser Button").SendMessage("enablethis");
            sidenow = guncode.handguardmaterial[1];
        }
        // The first shown magazine decides: indices 0, 1, 2 and 5 give 13, 3 gives 30 and 4 gives
        // 100. With none shown, bulletfull keeps its inherited value.
        if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled == true)
        {
            //glock mag
            bulletfull = 13;
        }
        else if (guncode.magazinematerial[1].GetComponent<Renderer>().enabled == true)
        {
            //glock mag
            bulletfull = 13;
        } else if (guncode.magazinematerial[2].GetComponent<Renderer>().enabled == true)
        {
            //umr mag
            bulletfull = 13;
        } else if (guncode.magazinematerial[3].GetComponent<Renderer>().enabled == true)
        {
            //km mag
            bulletfull = 30;
        }
        else if (guncode.magazinematerial[4].GetComponent<Renderer>().enabled == true)
        {
            //snail mag
            bulletfull = 100;
        }
        else if (guncode.magazinematerial[5].GetComponent<Renderer>().enabled == true)
        {
            //magpul mag
            bulletfull = 13;
        }
        bullet = bulletfull;
        bullettext.text = "" + bullet;
    }

    /// <summary>
    /// Same 0.25 s push and 0.05 s cooldown sequence on bottom rails 3 and 6 as the stun gun in
    /// shootgungarand.
    /// </summary>
    public override IEnumerator stungunf()
    {
        if (stungunworking == true)
        {
            yield break;
        }
        stungunworking = true;
        GetComponent<AudioSource>().clip = stunguns;
        GetComponent<AudioSource>().Play();
        guncode.bottomrailmaterial[3].GetComponent<Renderer>().BroadcastMessage("Startbuild", true);
        guncode.bottomrailmaterial[6].transform.localPosition = new Vector3(guncode.bottomrailmaterial[6].transform.localPosition.x, guncode.bottomrailmaterial[6].transform.localPosition.y, -0.02f);
        yield return new WaitForSeconds(0.25f);
        guncode.bottomrailmaterial[6].transform.localPosition = new Vector3(guncode.bottomrailmaterial[6].transform.localPosition.x, guncode.bottomrailmaterial[6].transform.localPosition.y, 0);
        guncode.bottomrailmaterial[3].GetComponent<Renderer>().BroadcastMessage("Startbuild", false);
        yield return new WaitForSeconds(0.05f);
        stungunworking = false;
    }

    public override IEnumerator shoot()
    {
        if (waited == false || bullet <= 0 || reloading == true)
        {
            yield break;
        }
        waited = false;
        // The trigger stays rotated to 330° until the shot's full interval has passed.
        trigger.transform.localEulerAngles = new Vector3(trigger.transform.localEulerAngles.x, trigger.transform.localEulerAngles.y, 330f);
        // Barrels 0 to 7 are checked in order, then top rail 2; if nothing matches, top rail 0
        // gets the effect, so every shot plays a sound. Barrels 4 to 7 play shootgunsl.
        if (guncode.barrelmaterial[0].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.barrelmaterial[0].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.barrelmaterial[1].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.barrelmaterial[1].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.barrelmaterial[2].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.barrelmaterial[2].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.barrelmaterial[3].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.barrelmaterial[3].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.barrelmaterial[4].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgunsl);
            guncode.barrelmaterial[4].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.barrelmaterial[5].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgunsl);
            guncode.barrelmaterial[5].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.barrelmaterial[6].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgunsl);
            guncode.barrelmaterial[6].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.barrelmaterial[7].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgunsl);
            guncode.barrelmaterial[6].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.toprailmaterial[2].GetComponent<Renderer>().enabled == true)
        {
            //glock exclusive
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.barrelmaterial[2].BroadcastMessage("Startbuild", "1");
        }
        else
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.toprailmaterial[0].BroadcastMessage("Startbuild", "1");
        }
        // Sends the count before incrementing, cycling 1 to 11: a count of 11 becomes 12 and wraps
        // to 1.
        guncode.bodymaterial[0].BroadcastMessage("jump", bulletcount);
        bulletcount++;
        if (bulletcount == 12)
        {
            bulletcount = 1;
        }
        bullet--;
        bullettext.text = "" + bullet;
        // Kicks the gun 0.3 back in world x for 0.06 s, then restores it.
        gunnow.transform.position = new Vector3(gunnow.transform.position.x - 0.3f, gunnow.transform.position.y, gunnow.transform.position.z);
        barrel.transform.localPosition = new Vector3(barrel.transform.localPosition.x - 0.05f, barrel.transform.localPosition.y, barrel.transform.localPosition.z);
        yield return new WaitForSeconds(0.06f);
        gunnow.transform.position = new Vector3(gunnow.transform.position.x + 0.3f, gunnow.transform.position.y, gunnow.transform.position.z);
        if (bullet != 0)
        {
            barrel.transform.localPosition = new Vector3(barrel.transform.localPosition.x + 0.05f, barrel.transform.localPosition.y, barrel.transform.localPosition.z);
        }
        // The two waits sum to accuracy, so an accuracy of 0.2 gives 0.06 + 0.14 = 0.2 s between
        // shots.
        yield return new WaitForSeconds(accuracy - 0.06f);
        trigger.transform.localEulerAngles = new Vector3(trigger.transform.localEulerAngles.x, trigger.transform.localEulerAngles.y, 0f);
        waited = true;
    }
        
    public override IEnumerator reload()
    {
        if (reloading == true || bullet == bulletfull)
        {
            yield break;
        }
        reloading = true;
        GetComponent<AudioSource>().PlayOneShot(magazine);
        // WaitForCompletion holds the coroutine until each DOTween move ends: 0.6 s down to y
        // -0.25 and 0.6 s back.
        yield return magazinepiece.transform.DOLocalMoveY(-0.25f, 0.6f).WaitForCompletion();
        yield return magazinepiece.transform.DOLocalMoveY(0f, 0.6f).WaitForCompletion();
        // Returns the barrel to x 0, which also clears the locked-back position left by the last
        // round.
        barrel.transform.localPosition = new Vector3(0f, barrel.transform.localPosition.y, barrel.transform.localPosition.z);
        bullet = bulletfull;
        bullettext.text = "" + bullet;
        reloading = false;
    }
}
