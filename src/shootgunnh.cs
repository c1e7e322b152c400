/*
 * Runs a weapon whose recoil, slide and barrel motion come from moving child transforms held on
 * guncode. Start picks the active under-rail part, enables its on-screen button and sets the
 * capacity from the visible magazine. shoot plays the sound and effect for the first visible
 * muzzle or slide part and sends the shell counter. It then applies recoil offsets, starts
 * slidemove and undoes the offsets after accuracy seconds. reload moves the magazine down and back
 * up and releases the barrel, which shoot holds back once the clip is empty.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class shootgunnh : shootgunmain
{
    public GameObject magazinepiece;

    /// <summary>
    /// Set for the 0.3 seconds a stun burst takes. Calls made during that time do nothing.
    /// </summary>
    bool stungunworking;

    public GameObject barrel;

    // Use this for initialization
    public void Start()
    {
        bullettext = GameObject.Find("Bullet Text").GetComponent<Text>();
        // Only bottom rail parts 0 and 2 get a button. If neither is visible, bottomnow is left
        // unchanged.
        if (guncode.bottomrailmaterial[0].GetComponent<Renderer>().enabled)
        {
            bottomnow = guncode.bottomrailmaterial[0];
            GameObject.Find("BottomFlash Button").SendMessage("enablethis");
        }
        else if (guncode.bottomrailmaterial[2].GetComponent<Renderer>().enabled)
        {
            bottomnow = guncode.bottomrailmaterial[2];
            GameObject.Find("BottomLaser Button").SendMessage("enablethis");
        }

        // Magazines 0 and 1 both hold 7 and magazine 2 holds 10. If none is visible, bulletfull is
        // not changed here.
        if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled || guncode.magazinematerial[1].GetComponent<Renderer>().enabled)
        {
            bulletfull = 7;
        }
        else if (guncode.magazinematerial[2].GetComponent<Renderer>().enabled)
        {
            bulletfull = 10;
        }
        bullet = bulletfull;
        bullettext.text = string.Empty + bullet;
    }

    public override IEnumerator stungunf()
    {
        if (!stungunworking)
        {
            stungunworking = true;
            GetComponent<AudioSource>().clip = stunguns;
            GetComponent<AudioSource>().Play();
            // Part 3 gets true here and false after the wait, so its receivers see a start and a
            // stop around the 0.25 second burst.
            guncode.bottomrailmaterial[3].GetComponent<Renderer>().BroadcastMessage("Startbuild", true);

            // Part 6 is pushed to z -0.02 for the burst and then set to exactly 0, not back to its
            // previous z.
            guncode.bottomrailmaterial[6].transform.localPosition = new Vector3(guncode.bottomrailmaterial[6].transform.localPosition.x, guncode.bottomrailmaterial[6].transform.localPosition.y, -0.02f);

            yield return new WaitForSeconds(0.25f);
            guncode.bottomrailmaterial[6].transform.localPosition = new Vector3(guncode.bottomrailmaterial[6].transform.localPosition.x, guncode.bottomrailmaterial[6].transform.localPosition.y, 0f);

            guncode.bottomrailmaterial[3].GetComponent<Renderer>().BroadcastMessage("Startbuild", false);
            // This pause before the flag clears keeps bursts at least 0.3 seconds apart.
            yield return new WaitForSeconds(0.05f);
            stungunworking = false;
        }
    }

    public override IEnumerator shoot()
    {
        if (waited && bullet > 0 && !reloading)
        {
            waited = false;

            // Body part 2 is pulled to z -0.023 for the whole shot and set to -0.01539697 at the
            // end, just before waited is set.
            guncode.bodymaterial[2].transform.localPosition = new Vector3(guncode.bodymaterial[2].transform.localPosition.x, guncode.bodymaterial[2].transform.localPosition.y, -0.023f);
            // The chain stops at the first visible part. Muzzle parts 1, 3, 5 and 7 play
            // shootgunsl and muzzle parts 0, 2, 4 and 6 play shootgun. Slide parts are checked
            // only when no muzzle part is visible. If nothing matches, no sound or effect plays,
            // but the bullet is still used.
            if (guncode.muzzlematerial[0].GetComponent<Renderer>().enabled)
                {
                    GetComponent<AudioSource>().PlayOneShot(shootgun);
                    guncode.muzzlematerial[0].BroadcastMessage("Startbuild", "1");
                }
            else if (guncode.muzzlematerial[1].GetComponent<Renderer>().enabled)
                {
                    GetComponent<AudioSource>().PlayOneShot(shootgunsl);
                    guncode.muzzlematerial[1].BroadcastMessage("Startbuild", "1");
                }
            else if (guncode.muzzlematerial[2].GetComponent<Renderer>().enabled)
                {
                    GetComponent<AudioSource>().PlayOneShot(shootgun);
                    guncode.muzzlematerial[2].BroadcastMessage("Startbuild", "1");
                }
            else if (guncode.muzzlematerial[3].GetComponent<Renderer>().enabled)
                {
                    GetComponent<AudioSource>().PlayOneShot(shootgunsl);
                    guncode.muzzlematerial[3].BroadcastMessage("Startbuild", "1");
                }
            else if (guncode.muzzlematerial[4].GetComponent<Renderer>().enabled)
                {
                    GetComponent<AudioSource>().PlayOneShot(shootgun);
                    guncode.muzzlematerial[4].BroadcastMessage("Startbuild", "1");
                }
            else if (guncode.muzzlematerial[5].GetComponent<Renderer>().enabled)
                {
                    GetComponent<AudioSource>().PlayOneShot(shootgunsl);
                    guncode.muzzlematerial[5].BroadcastMessage("Startbuild", "1");
                }
            else if (guncode.muzzlematerial[6].GetComponent<Renderer>().enabled)
                {
                    GetComponent<AudioSource>().PlayOneShot(shootgun);
                    guncode.muzzlematerial[6].BroadcastMessage("Startbuild", "1");
                }
            else if (guncode.muzzlematerial[7].GetComponent<Renderer>().enabled)
                {
                    GetComponent<AudioSource>().PlayOneShot(shootgunsl);
                    guncode.muzzlematerial[7].BroadcastMessage("Startbuild", "1");
                }
            else if (guncode.slidematerial[1].GetComponent<Renderer>().enabled)
                {
                    GetComponent<AudioSource>().PlayOneShot(shootgun);
                    guncode.slidematerial[1].BroadcastMessage("Startbuild", "1");
                }
            else if (guncode.slidematerial[3].GetComponent<Renderer>().enabled)
                {
                    GetComponent<AudioSource>().PlayOneShot(shootgun);
                    guncode.slidematerial[3].BroadcastMessage("Startbuild", "1");
                }
            else if (guncode.slidematerial[5].GetComponent<Renderer>().enabled)
                {
                    GetComponent<AudioSource>().PlayOneShot(shootgun);
                    guncode.slidematerial[5].BroadcastMessage("Startbuild", "1");
                }
            else if (guncode.slidematerial[7].GetComponent<Renderer>().enabled)
                {
                    GetComponent<AudioSource>().PlayOneShot(shootgun);
                    guncode.slidematerial[7].BroadcastMessage("Startbuild", "1");
                }

            // jump receives bulletcount before it is increased, and the counter wraps from 12 to
            // 0. Once it is in range, jump receives 0 through 11 in turn.
            guncode.bodymaterial[0].BroadcastMessage("jump", bulletcount);
            bulletcount++;
            if (bulletcount == 12)
            {
                bulletcount = 0;
            }
            bullet--;
            bullettext.text = string.Empty + bullet;

            // Each recoil offset is computed from the current transform and applied after a 0.01
            // second wait. The gun tilts -5 degrees on x and moves -1 on x, and body part 1 moves
            // -0.5 on z.
            Vector3 gunangles = new Vector3(gunnow.transform.localEulerAngles.x - 5, gunnow.transform.localEulerAngles.y, gunnow.transform.localEulerAngles.z);
            yield return new WaitForSeconds(0.01f);
            gunnow.transform.localEulerAngles = gunangles;
            Vector3 gunposition = new Vector3(gunnow.transform.localPosition.x - 1, gunnow.transform.localPosition.y, gunnow.transform.localPosition.z);
            yield return new WaitForSeconds(0.01f);
            gunnow.transform.localPosition = gunposition;
            Vector3 bodyposition = new Vector3(guncode.bodymaterial[1].transform.localPosition.x, guncode.bodymaterial[1].transform.localPosition.y, guncode.bodymaterial[1].transform.localPosition.z - 0.5f);
            yield return new WaitForSeconds(0.01f);
            guncode.bodymaterial[1].transform.localPosition = bodyposition;

            // slidemove runs alongside this coroutine and is not waited on.
            StartCoroutine(slidemove());
            yield return new WaitForSeconds(accuracy);
            // These steps undo the three offsets by the same amounts, so the gun ends where it
            // started if nothing else moved it in between.
            gunangles = new Vector3(gunnow.transform.localEulerAngles.x + 5, gunnow.transform.localEulerAngles.y, gunnow.transform.localEulerAngles.z);
            yield return new WaitForSeconds(0.01f);
            gunnow.transform.localEulerAngles = gunangles;
            gunposition = new Vector3(gunnow.transform.localPosition.x + 1, gunnow.transform.localPosition.y, gunnow.transform.localPosition.z);
            yield return new WaitForSeconds(0.01f);
            gunnow.transform.localPosition = gunposition;
            bodyposition = new Vector3(guncode.bodymaterial[1].transform.localPosition.x, guncode.bodymaterial[1].transform.localPosition.y, guncode.bodymaterial[1].transform.localPosition.z + 0.5f);
            yield return new WaitForSeconds(0.01f);
            guncode.bodymaterial[1].transform.localPosition = bodyposition;
            // An empty clip leaves the barrel held at z -0.03 until reload sets it back to 0.
            if (bullet == 0)
            {
                barrel.transform.localPosition = new Vector3(barrel.transform.localPosition.x, barrel.transform.localPosition.y, -0.03f);
            }
            else
            {
                barrel.transform.localPosition = new Vector3(barrel.transform.localPosition.x, barrel.transform.localPosition.y, 0f);
            }


            guncode.bodymaterial[2].transform.localPosition = new Vector3(guncode.bodymaterial[2].transform.localPosition.x, guncode.bodymaterial[2].transform.localPosition.y, -0.01539697f);
            // waited is set last, so the next shot waits for the whole sequence: accuracy plus six
            // waits of 0.01 seconds.
            waited = true;
        }
    }

    /// <summary>
    /// Moves slide part 0 back 0.015 on each of two fixed steps and forward on the next two. Its z
    /// offset goes -0.015, -0.03, -0.015 and then 0, where it began.
    /// </summary>
    public IEnumerator slidemove()
    {
        guncode.slidematerial[0].transform.localPosition = new Vector3(guncode.slidematerial[0].transform.localPosition.x, guncode.slidematerial[0].transform.localPosition.y, guncode.slidematerial[0].transform.localPosition.z - 0.015f);
        yield return new WaitForFixedUpdate();
        guncode.slidematerial[0].transform.localPosition = new Vector3(guncode.slidematerial[0].transform.localPosition.x, guncode.slidematerial[0].transform.localPosition.y, guncode.slidematerial[0].transform.localPosition.z - 0.015f);
        yield return new WaitForFixedUpdate();
        guncode.slidematerial[0].transform.localPosition = new Vector3(guncode.slidematerial[0].transform.localPosition.x, guncode.slidematerial[0].transform.localPosition.y, guncode.slidematerial[0].transform.localPosition.z + 0.015f);
        yield return new WaitForFixedUpdate();
        guncode.slidematerial[0].transform.localPosition = new Vector3(guncode.slidematerial[0].transform.localPosition.x, guncode.slidematerial[0].transform.localPosition.y, guncode.slidematerial[0].transform.localPosition.z + 0.015f);
    }


    public override IEnumerator reload()
    {
        if (!reloading && bullet != bulletfull)
        {
            reloading = true;
            GetComponent<AudioSource>().PlayOneShot(magazine);

            // The two tweens take 1.2 seconds together. The barrel is released and the clip
            // refilled only after both finish, and reloading keeps shoot blocked until then.
            yield return magazinepiece.transform.DOLocalMoveY(-4, 0.6f).WaitForCompletion();
            yield return magazinepiece.transform.DOLocalMoveY(0, 0.6f).WaitForCompletion();
            barrel.transform.localPosition = new Vector3(barrel.transform.localPosition.x, barrel.transform.localPosition.y, 0f);
            bullet = bulletfull;
            bullettext.text = string.Empty + bullet;
            reloading = false;
        }
    }
}
