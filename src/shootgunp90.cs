/*
 * Runs a weapon that finds its visible barrel, top rail and side rail parts at start and fires
 * through them. Start keeps the first visible entry of each list, enables the button for the
 * visible side part and sets the capacity to 50. shoot plays the sound and starts the emit effect
 * on the muzzle part if one was found, and on the barrel otherwise. stopit then broadcasts the
 * stop once the shot's wait is over. reload rotates and slides the magazine out and back before
 * refilling.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class shootgunp90 : shootgunmain
{
    public GameObject muzzlenow;
    public GameObject barrelnow;
    public GameObject magazinepiece;


    bool stungunworking;

    // Use this for initialization
    public void Start()
    {
        bullettext = GameObject.Find("Bullet Text").GetComponent<Text>();
        // The null check keeps the first visible barrel in index order. If barrelnow was already
        // assigned, it is kept and the loop changes nothing.
        for (int i = 0; i < guncode.barrelmaterial.Length; i++)
        {
            if (barrelnow == null && guncode.barrelmaterial[i].GetComponent<Renderer>().enabled)
            {
                barrelnow = guncode.barrelmaterial[i];
            }
        }

        // muzzlenow and topnow use the same test on the same list, so both end up as the first
        // visible top rail part.
        for (int i = 0; i < guncode.toprailmaterial.Length; i++)
        {
            if (muzzlenow == null && guncode.toprailmaterial[i].GetComponent<Renderer>().enabled)
            {
                muzzlenow = guncode.toprailmaterial[i];
            }
        }

        for (int i = 0; i < guncode.toprailmaterial.Length; i++)
        {
            if (topnow == null && guncode.toprailmaterial[i].GetComponent<Renderer>().enabled)
            {
                topnow = guncode.toprailmaterial[i];
            }
        }

        for (int i = 0; i < guncode.siderailmaterial.Length; i++)
        {
            if (sidenow == null && guncode.siderailmaterial[i].GetComponent<Renderer>().enabled)
            {
                sidenow = guncode.siderailmaterial[i];
            }
        }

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

        bulletfull = 50;
        bullet = bulletfull;
        bullettext.text = string.Empty + bullet;
    }

    public override IEnumerator shoot()
    {
        if (waited && bullet > 0 && !reloading)
        {
            waited = false;

            trigger.transform.localPosition = new Vector3(trigger.transform.localPosition.x, trigger.transform.localPosition.y, 0.01f);

            if (muzzlenow != null)
            {
                // Top rail parts 2 and 7 play shootgunsl; any other found part plays shootgun.
                if (guncode.toprailmaterial[2].GetComponent<Renderer>().enabled || guncode.toprailmaterial[7].GetComponent<Renderer>().enabled)
                    GetComponent<AudioSource>().PlayOneShot(shootgunsl);
                else
                    GetComponent<AudioSource>().PlayOneShot(shootgun);
                muzzlenow.BroadcastMessage("Startbuild", "1");
                muzzlenow.BroadcastMessage("startemit", 1);
            }
            else
            {
                GetComponent<AudioSource>().PlayOneShot(shootgun);
                barrelnow.BroadcastMessage("Startbuild", "1");
                barrelnow.BroadcastMessage("startemit", 1);
            }

            guncode.bodymaterial[0].BroadcastMessage("jump", bulletcount);
            bulletcount++;
            // The counter wraps to 1, not 0, so after the first wrap jump receives 1 through 11
            // and is never sent 0 again.
            if (bulletcount == 12)
            {
                bulletcount = 1;
            }
            bullet--;
            bullettext.text = string.Empty + bullet;
            // The gun is set to world x -3.9 for the shot and to -3.7 after the wait. These are
            // fixed positions, not offsets from where it was.
            gunnow.transform.position = new Vector3(-3.9f, gunnow.transform.position.y, gunnow.transform.position.z);
            yield return new WaitForSeconds(accuracy);
            gunnow.transform.position = new Vector3(-3.7f, gunnow.transform.position.y, gunnow.transform.position.z);

            trigger.transform.localPosition = new Vector3(trigger.transform.localPosition.x, trigger.transform.localPosition.y, 0.02251399f);
            waited = true;
            // The stop is broadcast from guncode, so it reaches every receiver on its object and
            // children, not only the part that started emitting.
            stopit();
        }
    }

    public override IEnumerator reload()
    {
        if (!reloading && bullet != bulletfull)
        {
            reloading = true;
            GetComponent<AudioSource>().PlayOneShot(magazine);
            // Four tweens of 0.3 seconds each, 1.2 seconds in all. The magazine tilts to x 85,
            // slides out to X -9 and back to 0, then ends tilted at x 75.
            yield return magazinepiece.transform.DOLocalRotate(new Vector3(85, 90f, 90f), 0.3f).WaitForCompletion();
            yield return magazinepiece.transform.DOLocalMoveX(-9, 0.3f).WaitForCompletion();
            yield return magazinepiece.transform.DOLocalMoveX(0, 0.3f).WaitForCompletion();
            yield return magazinepiece.transform.DOLocalRotate(new Vector3(75, 90f, 90f), 0.3f).WaitForCompletion();
            bullet = bulletfull;
            bullettext.text = string.Empty + bullet;
            reloading = false;
        }
    }

    public void stopit()
    {
        guncode.BroadcastMessage("stopemit", 1);
    }
}
