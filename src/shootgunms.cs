/*
 * Runs this weapon's shots, reloads and under-rail actions as coroutines over state held by
 * shootgunmain. Start sets the capacity from whichever magazine renderer on guncode is visible,
 * fills the clip and shows the count. shoot and reload share bullet, waited and reloading, so a
 * shot is refused while a reload runs and a reload is refused when the clip is full. The three
 * under-rail actions share bottomrailstarted, so a second one cannot start while one is still
 * running.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class shootgunms : shootgunmain
{
    public GameObject  magazinepiece;

    /// <summary>
    /// Set while any under-rail action runs. bombf and shotgunf return at once while it is true,
    /// and startstungun holds it for as long as its loop lasts.
    /// </summary>
    bool bottomrailstarted;

    /// <summary>
    /// Remaining stun time in seconds. Every call to stungunf refills it to 0.2, so repeated calls
    /// keep startstungun's loop running.
    /// </summary>
    float timer;

    public AudioClip boltpull;

    // Use this for initialization
    public void Start()
    {
        bullettext = GameObject.Find("Bullet Text").GetComponent<Text>();
        // Only the first visible magazine in index order sets the capacity. If none of the four is
        // visible, bulletfull keeps the value it already had.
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
        bullet = bulletfull;
        bullettext.text = string.Empty + bullet;
    }

    /// <summary>
    /// Holds the rail lock for 0.3 + 1.1 = 1.4 seconds from the first trigger step.
    /// </summary>
    public override IEnumerator bombf()
    {
        if (bottomrailstarted)
        {
            yield break;
        }
        bottomrailstarted = true;
        activate("bottomrailtriggerdown");
        activate("gunbackfire");
        activate("bombthrow");

        GetComponent<AudioSource>().PlayOneShot(m203s);
        yield return new WaitForSeconds(0.3f);
        activate("bottomrailtriggerup");
        activate("bottomrailreload");

        yield return new WaitForSeconds(1.1f);
        bottomrailstarted = false;
    }

    /// <summary>
    /// Uses the same lock as bombf, but for 0.3 + 0.3 + 0.4 = 1.0 seconds, with the shell throw
    /// after the rail reload.
    /// </summary>
    public override IEnumerator shotgunf()
    {
        if (bottomrailstarted)
        {
            yield break;
        }
        bottomrailstarted = true;
        activate("bottomrailtriggerdown");
        activate("gunbackfire");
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
    /// Starts the loop only when no under-rail action is running. Otherwise the call only refills
    /// timer, which lengthens a stun already in progress.
    /// </summary>
    public override IEnumerator stungunf()
    {
        timer = 0.2f;

        if (!bottomrailstarted)
        {
            StartCoroutine("startstungun");
        }
        yield return null;
    }

    IEnumerator startstungun()
    {
        bottomrailstarted = true;
        activate("bottomrailtriggerdown");
        while (timer > 0)
        {
            timer -= Time.fixedDeltaTime;
            yield return new WaitForFixedUpdate();
        }
        activate("bottomrailtriggerup");
        bottomrailstarted = false;
    }

    public override IEnumerator shoot()
    {

        // waited is cleared here and set again only after accuracy seconds, so accuracy is the
        // shortest time between shots.
        if (waited && bullet > 0 && !reloading)
        {
            waited = false;
            {
                activate("gunshoot");
                activate("gunbackfire");
                activate("boltback1");
                bullet--;
                bullettext.text = string.Empty + bullet;

                yield return new WaitForSeconds(accuracy);
                activate("guntriggerup");
                waited = true;
            }
        }
    }

    public override IEnumerator reload()
    {
        if (!reloading && bullet != bulletfull)
        {
            reloading = true;
            GetComponent<AudioSource>().PlayOneShot(magazine);

            // With magazine 1 visible, the piece moves sideways on every reload. On an even count
            // it drops to -2 and moves to X 0.197. On an odd count it drops to -4 and moves back
            // to X 0. So counts 0, 1, 2 give X values of 0.197, 0, 0.197.
            if (guncode.magazinematerial[1].GetComponent<Renderer>().enabled)
            {
                if (magazinecount % 2 == 0)
                {
                    yield return magazinepiece.transform.DOLocalMoveY(-2f, 0.45f).WaitForCompletion();
                    yield return magazinepiece.transform.DOLocalMoveX(0.197f, 0.3f).WaitForCompletion();
                }
                else
                {
                    yield return magazinepiece.transform.DOLocalMoveY(-4f,0.45f).WaitForCompletion();
                    yield return magazinepiece.transform.DOLocalMoveX(0f, 0.3f).WaitForCompletion();
                }
            }
            else
            {
                yield return magazinepiece.transform.DOLocalMoveY(-4f, 0.45f).WaitForCompletion();
            }
            
            yield return magazinepiece.transform.DOLocalMoveY(0f, 0.45f).WaitForCompletion();
            magazinecount++;
            GetComponent<AudioSource>().PlayOneShot(boltpull);
            activate("boltback1");
            activate("boltback2");

            yield return new WaitForSeconds(0.2f);
            // The clip refills only after the bolt steps and the short wait. reloading stays true
            // until then, so shoot stays blocked for the whole sequence.
            bullet = bulletfull;
            bullettext.text = string.Empty + bullet;
            reloading = false;
        }
    }

    public override void bottomactivator()
    {
        activate("bottomrailrailactivate");
    }

    public override void sideactivator()
    {
        activate("siderailactivate");
    }

    public override void topactivator()
    {
        activate("toprailactivate");
    }
}
