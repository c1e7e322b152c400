/*
 * Configures and animates a gun from whichever attachment renderers are enabled on guncode. Start
 * reads the enabled side-rail, bottom-rail and magazine parts to set the magazine size, the UI
 * buttons to enable and the under-barrel mode (m203 or shotgun). The fire, burst, reload,
 * under-barrel and stun-gun coroutines each guard against re-entry with a flag: waited,
 * shotgunwaited, reloading or stungunworking. Each one clears its flag on entry and sets it again
 * only when its animation ends. Start must run before shoot or reload, because it sets bullettext
 * and magazinenow, which those methods use without a null check.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class shootgunm60 : shootgunmain
{
    /// <summary>
    /// Round count at or below which animationadd plays the clip named after the remaining count
    /// instead of the "loop" clip. Start overwrites this default for each magazine type.
    /// </summary>
    public int animstart = 30;

    /// <summary>
    /// Transform that reload slides down and back up as the visible magazine swap.
    /// </summary>
    public GameObject magazinepiece;

    /// <summary>
    /// Index sent with "jump" to the under-barrel shotgun by throwbullet; it cycles 1, 2, 3.
    /// </summary>
    public int shotgunbullet = 1;

    /// <summary>
    /// Set while stungunf runs, so a second call during the 0.3 s sequence returns at once.
    /// </summary>
    private bool stungunworking;

    /// <summary>
    /// Magazine object whose Animation clips show the remaining rounds; Start picks it from
    /// guncode.magazinematerial.
    /// </summary>
    public GameObject magazinenow;

    public void Start()
    {
        // Looked up by name, so an object called "Bullet Text" with a Text component must exist in
        // the scene, or this line throws.
        bullettext = GameObject.Find("Bullet Text").GetComponent<Text>();

        // side rail check
        {
            // Keeps only the first side-rail part whose renderer is enabled, because the null test
            // stops any later match from replacing it.
            for (var i = 0; i < guncode.siderailmaterial.Length; i++)
            {
                if (sidenow == null && guncode.siderailmaterial[i].GetComponent<Renderer>().enabled)
                    sidenow = guncode.siderailmaterial[i];
            }

            // Indices are checked in pairs (0/3, 1/4, 2/5), so either part of a pair enables the
            // same button. Only the first matching pair's button is enabled.
            if (guncode.siderailmaterial[0].GetComponent<Renderer>().enabled || guncode.siderailmaterial[3].GetComponent<Renderer>().enabled)
                GameObject.Find("SideAnpeq Button")
                    .SendMessage("enablethis");

            else if (guncode.siderailmaterial[1].GetComponent<Renderer>().enabled || guncode.siderailmaterial[4].GetComponent<Renderer>().enabled)
                GameObject.Find("SideFlash Button")
                    .SendMessage("enablethis");

            else if (guncode.siderailmaterial[2].GetComponent<Renderer>().enabled || guncode.siderailmaterial[5].GetComponent<Renderer>().enabled)
                GameObject.Find("SideLaser Button")
                    .SendMessage("enablethis");
        }

        // bottom rail check
        {
            // Pairs 2/16, 5/19 and 9/23 are the two mount variants of each under-barrel device.
            // The flags set here pick the branch that backforward takes later.
            if (guncode.bottomrailmaterial[2].GetComponent<Renderer>().enabled || guncode.bottomrailmaterial[16].GetComponent<Renderer>().enabled)
            {
                GameObject.Find("Bomb Button")
                    .SendMessage("enablethis");
                m203 = true;
            }
            else if (guncode.bottomrailmaterial[5].GetComponent<Renderer>().enabled || guncode.bottomrailmaterial[19].GetComponent<Renderer>().enabled)
            {
                GameObject.Find("Shotgun Button")
                    .SendMessage("enablethis");
                shotgun = true;
            }
            else if (guncode.bottomrailmaterial[9].GetComponent<Renderer>().enabled || guncode.bottomrailmaterial[23].GetComponent<Renderer>().enabled)
                GameObject.Find("Stungun Button")
                    .SendMessage("enablethis");
        }

        // magazine check
        {
            // Magazine 0 and magazine 2 both hold 100 rounds but switch to per-count clips at 3
            // and 4 rounds. The fallback is a 30-round magazine that uses per-count clips at every
            // count, since animstart equals the full count.
            if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled)
            {
                bulletfull = 100;
                animstart  = 3;
                magazinenow = guncode.magazinematerial[0];
            }
            else if (guncode.magazinematerial[2].GetComponent<Renderer>().enabled)
            {
                bulletfull = 100;
                animstart  = 4;
                magazinenow = guncode.magazinematerial[2];
            }
            else
            {
                bulletfull = 30;
                animstart  = 30;
                magazinenow = guncode.magazinematerial[1];
            }

            // The tested value comes straight from the array, so this check only skips the speed
            // setup when that array slot is empty.
            if (magazinenow != null)
            {
                foreach (AnimationState anim in magazinenow.GetComponent<Animation>())
                {
                    // Scales each clip to play in half of the fire interval. For example, a 1 s
                    // clip with accuracy 0.1 gets speed 1 / 0.1 * 0.5 = 5.
                    anim.speed = anim.length / accuracy * 0.5f;
                }
            }
        }

        // The gun starts full, and the label shows the count as plain digits.
        bullet = bulletfull;
        bullettext.text = string.Empty + bullet;
    }

    public System.Collections.IEnumerator triggers()
    {
        // Pulls the trigger parts of both mount variants (4/8 and 18/22) back, whichever one is
        // visible.
        var tmp = guncode.bottomrailmaterial[4].transform.localPosition;
        tmp.z = -0.81f;
        guncode.bottomrailmaterial[4].transform.localPosition = tmp;

        tmp = guncode.bottomrailmaterial[8].transform.localPosition;
        tmp.z = -1f;
        guncode.bottomrailmaterial[8].transform.localPosition = tmp;

        tmp = guncode.bottomrailmaterial[18].transform.localPosition;
        tmp.z = -0.81f;
        guncode.bottomrailmaterial[18].transform.localPosition = tmp;

        tmp = guncode.bottomrailmaterial[22].transform.localPosition;
        tmp.z = -1f;
        guncode.bottomrailmaterial[22].transform.localPosition = tmp;

        // After 0.2 s, each part is set to fixed rest values rather than the positions it had
        // before, so those constants must match the scene's rest pose.
        yield return new WaitForSeconds(0.2f);

        tmp = guncode.bottomrailmaterial[4].transform.localPosition;
        tmp.z = -0.7823348f;
        guncode.bottomrailmaterial[4].transform.localPosition = tmp;

        tmp = guncode.bottomrailmaterial[8].transform.localPosition;
        tmp.z = -0.9841576f;
        guncode.bottomrailmaterial[8].transform.localPosition = tmp;

        tmp = guncode.bottomrailmaterial[18].transform.localPosition;
        tmp.z = -0.7823348f;
        guncode.bottomrailmaterial[18].transform.localPosition = tmp;

        tmp = guncode.bottomrailmaterial[22].transform.localPosition;
        tmp.z = -0.9841576f;
        guncode.bottomrailmaterial[22].transform.localPosition = tmp;
    }

    public override System.Collections.IEnumerator bombf()
    {
        // Starts backforward as a separate coroutine and returns after one frame, so the caller
        // does not wait for the whole launch animation.
        StartCoroutine(backforward());
        yield return null;
    }

    public override System.Collections.IEnumerator shotgunf()
    {
        StartCoroutine(backforward());
        yield return null;
    }

    public System.Collections.IEnumerator backforward()
    {
        // Exits at once while a previous under-barrel shot is still animating; the flag is set
        // true again only at the end of this coroutine.
        if (!shotgunwaited) yield break;
        shotgunwaited = false;
        // The trigger animation runs alongside the rest of this coroutine instead of before it.
        StartCoroutine(triggers());
        shotgunwaited = false;

        // Shotgun takes precedence over m203, although Start sets at most one of the two flags.
        if (shotgun) GetComponent<AudioSource>().PlayOneShot(shotguns);
        else if (m203) GetComponent<AudioSource>().PlayOneShot(m203s);

        // Kicks the gun back 0.3 units along world x for a single physics step, then restores it.
        var tmp = gunnow.transform.position;
        tmp.x -= 0.3f;
        gunnow.transform.position = tmp;

        yield return new WaitForFixedUpdate();

        tmp = gunnow.transform.position;
        tmp.x += 0.3f;
        gunnow.transform.position = tmp;

        // Shotgun on mount 5: slides part 7 back 0.04 per physics step until z <= 0.18, ejects a
        // shell, then slides it forward again. Starting from 0.523209, the backward pass takes 9
        // steps (ending near 0.163).
        if (shotgun && guncode.bottomrailmaterial[5].GetComponent<Renderer>().enabled)
        {
            if (guncode.bottomrailmaterial[5].GetComponent<Renderer>().enabled) guncode.bottomrailmaterial[5].BroadcastMessage("Startbuild", "gotcha");
            
            while (guncode.bottomrailmaterial[7].transform.localPosition.z > 0.18f)
            {
                tmp = guncode.bottomrailmaterial[7].transform.localPosition;
                tmp.z -= 0.04f;
                guncode.bottomrailmaterial[7].transform.localPosition = tmp;
                yield return new WaitForFixedUpdate();
            }
            // The shell is thrown at the rearmost point of the pump stroke, between the two slide
            // loops.
            throwbullet();
            while (guncode.bottomrailmaterial[7].transform.localPosition.z < 0.523209f)
            {
                tmp = guncode.bottomrailmaterial[7].transform.localPosition;
                tmp.z += 0.04f;
                guncode.bottomrailmaterial[7].transform.localPosition = tmp;
                
                yield return new WaitForFixedUpdate();
            }

            // Snaps to the exact rest value, because the 0.04 steps overshoot 0.523209.
            tmp = guncode.bottomrailmaterial[7].transform.localPosition;
            tmp.z = 0.523209f;
            guncode.bottomrailmaterial[7].transform.localPosition = tmp;
        }
        else if (shotgun && guncode.bottomrailmaterial[19].GetComponent<Renderer>().enabled)
        {
            // Same pump sequence for the other mount, using parts 19 and 21.
            if (guncode.bottomrailmaterial[19].GetComponent<Renderer>().enabled) guncode.bottomrailmaterial[19].BroadcastMessage("Startbuild", "gotcha");

            while (guncode.bottomrailmaterial[21].transform.localPosition.z > 0.18f)
            {
                tmp = guncode.bottomrailmaterial[21].transform.localPosition;
                tmp.z -= 0.04f;
                guncode.bottomrailmaterial[21].transform.localPosition = tmp;
                yield return new WaitForFixedUpdate();
            }

            throwbullet();
            while (guncode.bottomrailmaterial[21].transform.localPosition.z < 0.523209f)
            {
                tmp = guncode.bottomrailmaterial[21].transform.localPosition;
                tmp.z += 0.04f;
                guncode.bottomrailmaterial[21].transform.localPosition = tmp;

                yield return new WaitForFixedUpdate();
            }

            tmp = guncode.bottomrailmaterial[21].transform.localPosition;
            tmp.z = 0.523209f;
            guncode.bottomrailmaterial[21].transform.localPosition = tmp;
        }
        else if (m203 && guncode.bottomrailmaterial[2].GetComponent<Renderer>().enabled)
        {
            shotgunwaited = false;
            // Grenade on mount 2: shows bomb[0] and moves it forward in three physics steps (0.8,
            // 1.5, 2.4). It then resets the grenade below the launcher at y = -1.5 to be reloaded.
            bomb[0].GetComponent<Renderer>().enabled = true;

            tmp = bomb[0].transform.localPosition;
            tmp.z = 0.8f;
            bomb[0].transform.localPosition = tmp;

            yield return new WaitForFixedUpdate();

            tmp = bomb[0].transform.localPosition;
            tmp.z = 1.5f;
            bomb[0].transform.localPosition = tmp;
                
            yield return new WaitForFixedUpdate();

            tmp = bomb[0].transform.localPosition;
            tmp.z = 2.4f;
            bomb[0].transform.localPosition = tmp;

            yield return new WaitForFixedUpdate();

            tmp = bomb[0].transform.localPosition;
            tmp.z = 0.06712818f;
            bomb[0].transform.localPosition = tmp;

            tmp = bomb[0].transform.localPosition;
            tmp.y = -1.5f;
            bomb[0].transform.localPosition = tmp;

            yield return new WaitForFixedUpdate();

            // Opens the launcher by moving part 3 forward 0.05 per physics step until z >= 0.7.
            while (guncode.bottomrailmaterial[3].transform.localPosition.z < 0.7f)
            {
                tmp = guncode.bottomrailmaterial[3].transform.localPosition;
                tmp.z += 0.05f;
                guncode.bottomrailmaterial[3].transform.localPosition = tmp;

                yield return new WaitForFixedUpdate();
            }
            // Raises the grenade by 0.1 per rendered frame rather than per physics step. From -1.5
            // this takes 19 frames to reach 0.3329071 or above.
            while (bomb[0].transform.localPosition.y < 0.3329071f)
            {
                tmp = bomb[0].transform.localPosition;
                tmp.y += 0.1f;
                bomb[0].transform.localPosition = tmp;
                
                yield return null;
            }

            // Snaps the grenade and, after the loop below, the launcher part to exact rest values,
            // because the step loops overshoot their targets.
            tmp = bomb[0].transform.localPosition;
            tmp.z = 0.06712818f;
            bomb[0].transform.localPosition = tmp;

            tmp = bomb[0].transform.localPosition;
            tmp.y = 0.3373665f;
            bomb[0].transform.localPosition = tmp;

            while (guncode.bottomrailmaterial[3].transform.localPosition.z > 0.04452525f)
            {
                tmp = guncode.bottomrailmaterial[3].transform.localPosition;
                tmp.z -= 0.05f;
                guncode.bottomrailmaterial[3].transform.localPosition = tmp;

                yield return new WaitForFixedUpdate();
            }

            tmp = guncode.bottomrailmaterial[3].transform.localPosition;
            tmp.z = 0.04452525f;
            guncode.bottomrailmaterial[3].transform.localPosition = tmp;
            // The grenade is hidden again once the launcher has closed.
            bomb[0].GetComponent<Renderer>().enabled = false;
        }
        else if (m203 && guncode.bottomrailmaterial[16].GetComponent<Renderer>().enabled)
        {
            shotgunwaited = false;

            bomb[1].GetComponent<Renderer>().enabled = true;

            tmp = bomb[1].transform.localPosition;
            tmp.z = 0.8f;
            bomb[1].transform.localPosition = tmp;
            
            yield return new WaitForFixedUpdate();

            tmp = bomb[1].transform.localPosition;
            tmp.z = 1.5f;
            bomb[1].transform.localPosition = tmp;
                
            yield return new WaitForFixedUpdate();

            tmp = bomb[1].transform.localPosition;
            tmp.z = 2.4f;
            bomb[1].transform.localPosition = tmp;

            yield return new WaitForFixedUpdate();

            tmp = bomb[1].transform.localPosition;
            tmp.z = 0.06712818f;
            bomb[1].transform.localPosition = tmp;

            tmp = bomb[1].transform.localPosition;
            tmp.y = -1.5f;
            bomb[1].transform.localPosition = tmp;

            yield return new WaitForFixedUpdate();

            while (guncode.bottomrailmaterial[17].transform.localPosition.z < 0.7f)
            {
                tmp = guncode.bottomrailmaterial[17].transform.localPosition;
                tmp.z += 0.05f;
                guncode.bottomrailmaterial[17].transform.localPosition = tmp;

                yield return new WaitForFixedUpdate();
            }
            // This mount moves bomb[1] back up, the same grenade shown and launched above.
            while (bomb[1].transform.localPosition.y < 0.3329071f)
            {
                tmp = bomb[1].transform.localPosition;
                tmp.y += 0.1f;
                bomb[1].transform.localPosition = tmp;

                yield return null;
            }

            tmp = bomb[1].transform.localPosition;
            tmp.z = 0.06712818f;
            bomb[1].transform.localPosition = tmp;

            tmp = bomb[1].transform.localPosition;
            tmp.y = 0.3373665f;
            bomb[1].transform.localPosition = tmp;

            while (guncode.bottomrailmaterial[17].transform.localPosition.z > 0.04452525f)
            {
                tmp = guncode.bottomrailmaterial[17].transform.localPosition;
                tmp.z -= 0.05f;
                guncode.bottomrailmaterial[17].transform.localPosition = tmp;
                
                yield return new WaitForFixedUpdate();
            }

            tmp = guncode.bottomrailmaterial[17].transform.localPosition;
            tmp.z = 0.04452525f;
            guncode.bottomrailmaterial[17].transform.localPosition = tmp;
            bomb[1].GetComponent<Renderer>().enabled = false;
        }

        // Reached on every path through this coroutine, including when no under-barrel branch
        // matched, so the next bombf or shotgunf call is accepted.
        shotgunwaited = true;
        stopit();
    }

    public override System.Collections.IEnumerator shoot3()
    {
        // Each shot is awaited in turn, so the burst takes about three fire intervals. Any shot
        // rejected by shoot's guard ends at once, so the burst can fire fewer than three rounds.
        yield return StartCoroutine(shoot());
        yield return StartCoroutine(shoot());
        yield return StartCoroutine(shoot());
    }

    public override System.Collections.IEnumerator stungunf()
    {
        // Only one stun-gun cycle runs at a time; the flag is cleared at the end, after both
        // waits.
        if (stungunworking) yield break;
        stungunworking = true;
        // Assigns the clip and calls Play instead of PlayOneShot, so the stun sound replaces any
        // clip already set on this AudioSource.
        GetComponent<AudioSource>().clip = stunguns;
        GetComponent<AudioSource>().Play();

        // The two mounts are tested separately rather than with else-if, so both animate if both
        // renderers are enabled.
        if (guncode.bottomrailmaterial[9].GetComponent<Renderer>().enabled)
        {
            var tmp = guncode.bottomrailmaterial[10].transform.localPosition;
            tmp.z = -0.03f;
            guncode.bottomrailmaterial[10].transform.localPosition = tmp;

            guncode.bottomrailmaterial[9].BroadcastMessage("Startbuild", true);
        }

        if (guncode.bottomrailmaterial[23].GetComponent<Renderer>().enabled)
        {
            var tmp = guncode.bottomrailmaterial[24].transform.localPosition;
            tmp.z = -0.03f;
            guncode.bottomrailmaterial[24].transform.localPosition = tmp;

            guncode.bottomrailmaterial[23].BroadcastMessage("Startbuild", true);
        }

        // Each visible prong stays pushed out, with its effect on, for 0.25 s before being
        // restored.
        yield return new WaitForSeconds(0.25f);

        if (guncode.bottomrailmaterial[9].GetComponent<Renderer>().enabled)
        {
            var tmp = guncode.bottomrailmaterial[10].transform.localPosition;
            tmp.z = 0f;
            guncode.bottomrailmaterial[10].transform.localPosition = tmp;

            guncode.bottomrailmaterial[9].BroadcastMessage("Startbuild", false);
        }

        if (guncode.bottomrailmaterial[23].GetComponent<Renderer>().enabled)
        {
            var tmp = guncode.bottomrailmaterial[24].transform.localPosition;
            tmp.z = 0f;
            guncode.bottomrailmaterial[24].transform.localPosition = tmp;

            guncode.bottomrailmaterial[23].BroadcastMessage("Startbuild", false);
        }

        // The extra 0.05 s makes each cycle last at least 0.3 s before the next one is accepted.
        yield return new WaitForSeconds(0.05f);
        stungunworking = false;
    }

    public override System.Collections.IEnumerator shoot()
    {
        // A shot is refused while the previous fire interval is running, when the magazine is
        // empty, or during a reload.
        if (!waited || bullet <= 0 || reloading) yield break;
        waited = false;

        // Only the first enabled muzzle device emits and plays a sound; indices 4 and 9 use
        // shootgunsl instead. If no muzzle renderer is enabled, the round is still spent, with no
        // sound or effect.
        if (guncode.muzzlematerial[0].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.muzzlematerial[0].BroadcastMessage("Startbuild", "1");
            guncode.muzzlematerial[0].BroadcastMessage("startemit", 1);
        }
        else if (guncode.muzzlematerial[1].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.muzzlematerial[1].BroadcastMessage("Startbuild", "1");
            guncode.muzzlematerial[1].BroadcastMessage("startemit", 1);
        }
        else if (guncode.muzzlematerial[2].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.muzzlematerial[2].BroadcastMessage("Startbuild", "1");
            guncode.muzzlematerial[2].BroadcastMessage("startemit", 1);
        }
        else if (guncode.muzzlematerial[3].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.muzzlematerial[3].BroadcastMessage("Startbuild", "1");
            guncode.muzzlematerial[3].BroadcastMessage("startemit", 1);
        }
        else if (guncode.muzzlematerial[4].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgunsl);
            guncode.muzzlematerial[4].BroadcastMessage("Startbuild", "1");
            guncode.muzzlematerial[4].BroadcastMessage("startemit", 1);
        }
        else if (guncode.muzzlematerial[5].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.muzzlematerial[5].BroadcastMessage("Startbuild", "1");
            guncode.muzzlematerial[5].BroadcastMessage("startemit", 1);
        }
        else if (guncode.muzzlematerial[6].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.muzzlematerial[6].BroadcastMessage("Startbuild", "1");
            guncode.muzzlematerial[6].BroadcastMessage("startemit", 1);
        }
        else if (guncode.muzzlematerial[7].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.muzzlematerial[7].BroadcastMessage("Startbuild", "1");
            guncode.muzzlematerial[7].BroadcastMessage("startemit", 1);
        }
        else if (guncode.muzzlematerial[8].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.muzzlematerial[8].BroadcastMessage("Startbuild", "1");
            guncode.muzzlematerial[8].BroadcastMessage("startemit", 1);
        }
        else if (guncode.muzzlematerial[9].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgunsl);
            guncode.muzzlematerial[9].BroadcastMessage("Startbuild", "1");
            guncode.muzzlematerial[9].BroadcastMessage("startemit", 1);
        }

        // bulletcount runs 1 to 9: reaching 10 wraps it to 1. It selects which object reacts to
        // the "jump" message.
        bulletcount++;
        if (bulletcount == 10) bulletcount = 1;
        bullet--;
        bullettext.text = string.Empty + bullet;
        guncode.bodymaterial[0].BroadcastMessage("jump", bulletcount);
        // Called after the decrement, so animationadd sees the count left after this shot.
        tweenstarted();
        // accuracy is the time between shots. waited stays false until it passes, which also sets
        // the fire rate for shoot3.
        yield return new WaitForSeconds(accuracy);
        // Returns the part that tweenstarted moved to z = -0.008 back to 0.
        guncode.bodymaterial[3].transform.localPosition = new Vector3(guncode.bodymaterial[3].transform.localPosition.x, guncode.bodymaterial[3].transform.localPosition.y, 0f);
        waited = true;
        // Sends stopemit to end the muzzle emission started above.
        stopit();
    }

    public void tweenstarted()
    {
        // Pushes body part 3 back slightly for the length of the fire interval.
        guncode.bodymaterial[3].transform.localPosition = new Vector3(
            guncode.bodymaterial[3].transform.localPosition.x,
            guncode.bodymaterial[3].transform.localPosition.y, -0.008f);
        animationadd();
        // Each recoil tween lasts 0.02 s; when the gun's move completes, iTween calls
        // tweenfinished on this object to return it forward.
        iTween.MoveTo(gunnow.gameObject,
            iTween.Hash("x", 0.269636f, "time", 0.02f, "easetype", "easeOutCirc", "islocal", true, "onComplete",
                "tweenfinished", "oncompletetarget", gameObject));
        iTween.RotateTo(gunnow.gameObject, iTween.Hash("x", 3f, "time", 0.02f, "easetype", "easeOutCirc", "islocal", true));
        iTween.MoveTo(guncode.bodymaterial[1].gameObject, iTween.Hash("z", -0.49f, "time", 0.02f, "easetype", "easeOutCirc", "islocal", true));
    }

    public void tweenfinished()
    {
        // Returns the gun to local x 0.469636 and zero pitch, and body part 1 to its rest z. These
        // are fixed values, so they must match the scene's rest pose.
        iTween.MoveTo(gunnow.gameObject, iTween.Hash("x", 0.469636f, "time", 0.02f, "easetype", "easeOutCirc", "islocal", true));
        iTween.RotateTo(gunnow.gameObject, iTween.Hash("x", 0f, "time", 0.02f, "easetype", "easeOutCirc", "islocal", true));
        iTween.MoveTo(guncode.bodymaterial[1].gameObject, iTween.Hash("z", -0.3545626f, "time", 0.02f, "easetype", "easeOutCirc", "islocal", true));
    }
    
    public void animationadd()
    {
        // Stops the previous clip so the new one starts from its beginning.
        magazinenow.GetComponent<Animation>().Stop();
        
        // With the 30-round magazine (animstart 30), every count after a shot is at or below 30,
        // so clips "29", "28" and so on play. With magazine 0 (animstart 3), counts 4 to 99 play
        // "loop", and only 3 or fewer play a numbered clip.
        if (bullet > animstart)
            magazinenow.GetComponent<Animation>().Play("loop");
        else
            magazinenow.GetComponent<Animation>().Play(string.Empty + bullet);
    }

    public override System.Collections.IEnumerator reload()
    {
        // Skips a reload that is already running, or one where the magazine is full.
        if (reloading || bullet == bulletfull) yield break;
        reloading = true;
        // Each WaitForCompletion step runs in order. The whole swap takes 0.2 + 4 × 0.3 + 0.2 =
        // 1.6 s, and shoot refuses to fire for that whole time.
        yield return guncode.bodymaterial[2].transform.DOLocalRotate(
            new Vector3(90f, 0f, 0f), 0.2f, RotateMode.Fast).WaitForCompletion();
        GetComponent<AudioSource>().PlayOneShot(magazine);
        yield return magazinepiece.transform.DOLocalMoveX(-0.15f, 0.3f).WaitForCompletion();
        yield return magazinepiece.transform.DOLocalMoveY(-6f, 0.3f).WaitForCompletion();
        // Switches the magazine clip to the full count, such as "30" or "100", while the magazine
        // is out of view.
        magazinenow.GetComponent<Animation>().Play(string.Empty + bulletfull);
        yield return magazinepiece.transform.DOLocalMoveY(0f, 0.3f).WaitForCompletion();
        yield return magazinepiece.transform.DOLocalMoveX(0f, 0.3f).WaitForCompletion();
        yield return guncode.bodymaterial[2].transform.DOLocalRotate(
            new Vector3(0f, 0f, 0f), 0.2f, RotateMode.Fast).WaitForCompletion();
        // The round count and label change only at the end, so the old count stays visible during
        // the animation.
        bullet = bulletfull;
        bullettext.text = string.Empty + bullet;
        reloading = false;
    }

    public void throwbullet()
    {
        // Sends the shell index to whichever shotgun mount is visible, checking mount 5 first.
        if (guncode.bottomrailmaterial[5].GetComponent<Renderer>().enabled)
            guncode.bottomrailmaterial[5].BroadcastMessage("jump", shotgunbullet);
        else if (guncode.bottomrailmaterial[19].GetComponent<Renderer>().enabled)
            guncode.bottomrailmaterial[19].BroadcastMessage("jump", shotgunbullet);
        
        // Advances the shell index 1 → 2 → 3 → 1.
        shotgunbullet++;
        if (shotgunbullet == 4)
            shotgunbullet = 1;
    }

    public void stopit()
    {
        // Sent to guncode and its children, so every part that handles stopemit stops emitting,
        // not only the muzzle that fired.
        guncode.BroadcastMessage("stopemit", 1);
    }
}
