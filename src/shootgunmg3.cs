/*
 * Runs one weapon's firing, reload and under-barrel attachments, choosing its behaviour from which
 * attachment renderers in guncode are enabled. Start reads those renderers to pick the UI buttons
 * to enable, the magazine size and its animation, then fills the ammo counter. shoot fires one
 * round only when waited, ammo and reloading allow it, kicks the gun through tweenstarted and
 * tweenfinished, and re-arms after accuracy seconds. reload holds reloading true through a DOTween
 * sequence, which blocks shoot. bombf and shotgunf share backforward, gated by shotgunwaited;
 * stungunf has its own lock, and stopit ends the effects that shoot starts with startemit.
 */
using UnityEngine.SceneManagement;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.Advertisements;


public class shootgunmg3 : shootgunmain
{
    /// <summary>
    /// Part that slides down and back out during reload; its local X and Y are returned to 0 when
    /// the reload ends.
    /// </summary>
    public GameObject magazinepiece;
    /// <summary>
    /// Set while stungunf runs, so repeated calls during its 0.3 s cycle are ignored.
    /// </summary>
    bool stungunworking;
    public GameObject magazinenow;
    /// <summary>
    /// Ammo count at or below which animationadd plays a clip named by the remaining count instead
    /// of "loop"; Start overwrites this default.
    /// </summary>
    public int animstart = 30;
    /// <summary>
    /// Cycles 1, 2, 3 through throwbullet and is sent with "jump" to the shotgun attachment.
    /// </summary>
    public int shotgunbullet = 1;


    public void Start()
    {
        bullettext = GameObject.Find("Bullet Text").GetComponent<Text>();

        // Keeps the first side-rail piece whose renderer is enabled; later enabled pieces are
        // skipped once sidenow is set.
        for (int i = 0; i < guncode.siderailmaterial.Length; i++)
        {
            if (sidenow == null)
                if (guncode.siderailmaterial[i].GetComponent<Renderer>().enabled)
                    sidenow = guncode.siderailmaterial[i];
        }

        // Side-rail indices come in groups of three; indices 0/3/6, 1/4/7 and 2/5/8 each enable a
        // different button, and the first matching group wins.
        if (guncode.siderailmaterial[0].GetComponent<Renderer>().enabled || guncode.siderailmaterial[3].GetComponent<Renderer>().enabled || guncode.siderailmaterial[6].GetComponent<Renderer>().enabled)
            GameObject.Find("SideAnpeq Button").SendMessage("enablethis");
        else if (guncode.siderailmaterial[1].GetComponent<Renderer>().enabled || guncode.siderailmaterial[4].GetComponent<Renderer>().enabled || guncode.siderailmaterial[7].GetComponent<Renderer>().enabled)
            GameObject.Find("SideFlash Button").SendMessage("enablethis");
        else if (guncode.siderailmaterial[2].GetComponent<Renderer>().enabled || guncode.siderailmaterial[5].GetComponent<Renderer>().enabled || guncode.siderailmaterial[8].GetComponent<Renderer>().enabled)
            GameObject.Find("SideLaser Button").SendMessage("enablethis");
        // Only one under-barrel mode is taken, checked in the order 2, 5, 9; the stun gun sets no
        // flag because stungunf does not check one.
        if (guncode.bottomrailmaterial[2].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("Bomb Button").SendMessage("enablethis");
            m203 = true;
        }
        else if (guncode.bottomrailmaterial[5].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("Shotgun Button").SendMessage("enablethis");
            shotgun = true;
        }
        else if (guncode.bottomrailmaterial[9].GetComponent<Renderer>().enabled)
            GameObject.Find("Stungun Button").SendMessage("enablethis");

        // Magazine 0 or 2 gives 100 rounds with per-count clips only for the last 3 or 4 rounds;
        // any other case falls back to 30 rounds and magazine 1.
        if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled)
        {
            bulletfull = 100;
            animstart = 3;
            magazinenow = guncode.magazinematerial[0];
        }
        else if (guncode.magazinematerial[2].GetComponent<Renderer>().enabled)
        {
            bulletfull = 100;
            animstart = 4;
            magazinenow = guncode.magazinematerial[2];
        }
        else
        {
            bulletfull = 30;
            animstart = 30;
            magazinenow = guncode.magazinematerial[1];
        }
        if (magazinenow != null)
        {
            AnimationState state;
            foreach (AnimationState thisstate in magazinenow.GetComponent<Animation>())
            {
                state = thisstate;
                // Each clip then lasts 2 × accuracy seconds, whatever its length: a 0.4 s clip
                // with accuracy 0.1 gets speed 2, and 0.4 / 2 = 0.2 s.
                state.speed = state.length / accuracy * 0.5F;
            }
        }
        bullet = bulletfull;
        bullettext.text = "" + bullet;

    }
    /// <summary>
    /// Pushes bottom-rail parts 4 and 8 back for 0.2 s, then sets them to their rest Z values; it
    /// runs alongside backforward.
    /// </summary>
    public IEnumerator triggers()
    {
        guncode.bottomrailmaterial[4].transform.localPosition = new Vector3(guncode.bottomrailmaterial[4].transform.localPosition.x, guncode.bottomrailmaterial[4].transform.localPosition.y, -0.81F);
        guncode.bottomrailmaterial[8].transform.localPosition = new Vector3(guncode.bottomrailmaterial[8].transform.localPosition.x, guncode.bottomrailmaterial[8].transform.localPosition.y, -1F);
        yield return new WaitForSeconds(0.2f);
        guncode.bottomrailmaterial[4].transform.localPosition = new Vector3(guncode.bottomrailmaterial[4].transform.localPosition.x, guncode.bottomrailmaterial[4].transform.localPosition.y, -0.7823348f);
        guncode.bottomrailmaterial[8].transform.localPosition = new Vector3(guncode.bottomrailmaterial[8].transform.localPosition.x, guncode.bottomrailmaterial[8].transform.localPosition.y, -0.9841576f);
    }
    /// <summary>
    /// The grenade and shotgun share one routine; backforward reads the m203 and shotgun flags set
    /// in Start to tell them apart.
    /// </summary>
    override public IEnumerator bombf()
    {
        StartCoroutine(backforward());
        yield return null;
    }
    override public IEnumerator shotgunf()
    {
        StartCoroutine(backforward());
        yield return null;
    }
    public IEnumerator backforward()
    {
        // shotgunwaited is the lock for the whole under-barrel cycle; it is set true again only
        // after the last animation step, so calls made mid-cycle do nothing.
        if (!shotgunwaited)
        {
            yield break;
        }
        shotgunwaited = false;
        StartCoroutine(triggers());
        shotgunwaited = false;
        if (shotgun)
        {
            GetComponent<AudioSource>().PlayOneShot(shotguns);
        }
        else if (m203)
        {
            GetComponent<AudioSource>().PlayOneShot(m203s);
        }


        // One-step recoil: the gun moves 0.3 on X for a single fixed update, then moves back by
        // the same amount.
        gunnow.transform.position = new Vector3(gunnow.transform.position.x - 0.3F, gunnow.transform.position.y, gunnow.transform.position.z);
        yield return new WaitForFixedUpdate();
        gunnow.transform.position = new Vector3(gunnow.transform.position.x + 0.3F, gunnow.transform.position.y, gunnow.transform.position.z);

        if (shotgun && guncode.bottomrailmaterial[5].GetComponent<Renderer>().enabled)
        {
            guncode.bottomrailmaterial[5].BroadcastMessage("Startbuild", "gotcha");
            // Pump stroke: from the rest Z of 0.5232090, steps of 0.04 pass below 0.18 after 9
            // fixed updates, at about 0.1632; the shell is thrown at the back of the stroke.
            while (guncode.bottomrailmaterial[7].transform.localPosition.z > 0.18F)
            {
                guncode.bottomrailmaterial[7].transform.localPosition = new Vector3(guncode.bottomrailmaterial[7].transform.localPosition.x, guncode.bottomrailmaterial[7].transform.localPosition.y, guncode.bottomrailmaterial[7].transform.localPosition.z - 0.04F);
                yield return new WaitForFixedUpdate();
            }
            throwbullet();
            while (guncode.bottomrailmaterial[7].transform.localPosition.z < 0.5232090F)
            {
                guncode.bottomrailmaterial[7].transform.localPosition = new Vector3(guncode.bottomrailmaterial[7].transform.localPosition.x, guncode.bottomrailmaterial[7].transform.localPosition.y, guncode.bottomrailmaterial[7].transform.localPosition.z + 0.04F);
                yield return new WaitForFixedUpdate();
            }
            // Snaps the pump to its exact rest Z, because the float steps do not land on it
            // exactly.
            guncode.bottomrailmaterial[7].transform.localPosition = new Vector3(guncode.bottomrailmaterial[7].transform.localPosition.x, guncode.bottomrailmaterial[7].transform.localPosition.y, 0.5232090F);

        }

        else if (m203 && guncode.bottomrailmaterial[2].GetComponent<Renderer>().enabled)
        {
            shotgunwaited = false;
            // Shows the grenade flying forward in three fixed-update jumps, then hides it below
            // the launcher at y -1.5 so it can be seen reloading.
            bomb[0].GetComponent<Renderer>().enabled = true;
            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, 0.8F);
            yield return new WaitForFixedUpdate();
            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, 1.5F);
            yield return new WaitForFixedUpdate();
            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, 2.4F);
            yield return new WaitForFixedUpdate();
            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, 0.06712818F);
            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, -1.5F, bomb[0].transform.localPosition.z);
            yield return new WaitForFixedUpdate();
            while (guncode.bottomrailmaterial[3].transform.localPosition.z < 0.7F)
            {
                guncode.bottomrailmaterial[3].transform.localPosition = new Vector3(guncode.bottomrailmaterial[3].transform.localPosition.x, guncode.bottomrailmaterial[3].transform.localPosition.y, guncode.bottomrailmaterial[3].transform.localPosition.z + 0.05F);
                yield return new WaitForFixedUpdate();
            }
            // This loop yields per frame rather than per fixed update, so the grenade's rise speed
            // follows the frame rate.
            while (bomb[0].transform.localPosition.y < 0.3329071F)
            {
                bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y + 0.1F, bomb[0].transform.localPosition.z);
                yield return null;
            }
            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, 0.3373665F, 0.06712818F);
            while (guncode.bottomrailmaterial[3].transform.localPosition.z > 0.04452525F)
            {
                guncode.bottomrailmaterial[3].transform.localPosition = new Vector3(guncode.bottomrailmaterial[3].transform.localPosition.x, guncode.bottomrailmaterial[3].transform.localPosition.y, guncode.bottomrailmaterial[3].transform.localPosition.z - 0.05F);
                yield return new WaitForFixedUpdate();
            }
            guncode.bottomrailmaterial[3].transform.localPosition = new Vector3(guncode.bottomrailmaterial[3].transform.localPosition.x, guncode.bottomrailmaterial[3].transform.localPosition.y, 0.04452525F);
            bomb[0].GetComponent<Renderer>().enabled = false;
        }
        // Re-arms the under-barrel weapon and ends any emitters, even when neither branch ran
        // because the attachment renderer was disabled.
        shotgunwaited = true;
        stopit();
    }



    /// <summary>
    /// Burst of up to three shots; each shot that fires waits accuracy seconds before the next
    /// starts, and a shot refused by shoot's guard ends at once.
    /// </summary>
    override public IEnumerator shoot3()
    {
        yield return StartCoroutine(shoot());
        yield return StartCoroutine(shoot());
        yield return StartCoroutine(shoot());
    }


    override public IEnumerator stungunf()
    {
        // The 0.25 s active phase plus the 0.05 s wait form a 0.3 s lockout before the stun gun
        // can fire again.
        if (stungunworking) { yield break; }
        stungunworking = true;
        GetComponent<AudioSource>().clip = stunguns;
        GetComponent<AudioSource>().Play();
        guncode.bottomrailmaterial[10].transform.localPosition = new Vector3(guncode.bottomrailmaterial[10].transform.localPosition.x, guncode.bottomrailmaterial[10].transform.localPosition.y, -0.03F);
        guncode.bottomrailmaterial[9].BroadcastMessage("Startbuild", true);
        yield return new WaitForSeconds(0.25f);
        guncode.bottomrailmaterial[10].transform.localPosition = new Vector3(guncode.bottomrailmaterial[10].transform.localPosition.x, guncode.bottomrailmaterial[10].transform.localPosition.y, 0.0F);
        guncode.bottomrailmaterial[9].BroadcastMessage("Startbuild", false);
        yield return new WaitForSeconds(0.05f);
        stungunworking = false;
    }
    override public IEnumerator shoot()
    {
        // waited spaces out shots by accuracy seconds; reloading blocks firing for the whole
        // reload sequence.
        if (waited && bullet > 0 && !reloading)
        {
            waited = false;
            // The first enabled muzzle device gets the effect; devices 2 and 5 use the shootgunsl
            // sound, and with none enabled the effect goes to body part 0.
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
                GetComponent<AudioSource>().PlayOneShot(shootgunsl);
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
                GetComponent<AudioSource>().PlayOneShot(shootgun);
                guncode.muzzlematerial[4].BroadcastMessage("Startbuild", "1");
                guncode.muzzlematerial[4].BroadcastMessage("startemit", 1);
            }
            else if (guncode.muzzlematerial[5].GetComponent<Renderer>().enabled)
            {
                GetComponent<AudioSource>().PlayOneShot(shootgunsl);
                guncode.muzzlematerial[5].BroadcastMessage("Startbuild", "1");
                guncode.muzzlematerial[5].BroadcastMessage("startemit", 1);
            }
            else
            {
                GetComponent<AudioSource>().PlayOneShot(shootgun);
                guncode.bodymaterial[0].BroadcastMessage("Startbuild", "1");
                guncode.bodymaterial[0].BroadcastMessage("startemit", 1);
            }
            // bulletcount wraps from 10 to 1, so after 9 the value 10 becomes 1 and "jump" gets
            // values from 1 to 9.
            bulletcount++;
            if (bulletcount == 10)
            {
                bulletcount = 1;
            }
            // The count drops before animationadd runs, so the magazine animation uses the
            // remaining rounds: on a full 30-round magazine the first shot plays "29".
            bullet--;
            bullettext.text = "" + bullet;
            guncode.bodymaterial[0].BroadcastMessage("jump", bulletcount);
            tweenstarted();
            yield return new WaitForSeconds(accuracy);
            waited = true;
            // Returns the part that tweenstarted pushed to -0.008, once the fire interval has
            // passed.
            guncode.bodymaterial[2].transform.localPosition = new Vector3(guncode.bodymaterial[2].transform.localPosition.x, guncode.bodymaterial[2].transform.localPosition.y, 0F);
            stopit();
        }
    }
    public void tweenstarted()
    {
        // Starts the visual kick: a small push on body part 2, the magazine animation, and a 0.013
        // s move and tilt of the gun; the move's onComplete calls tweenfinished on this object.
        guncode.bodymaterial[2].transform.localPosition = new Vector3(guncode.bodymaterial[2].transform.localPosition.x, guncode.bodymaterial[2].transform.localPosition.y, -0.008F);
        animationadd();
        iTween.MoveTo(gunnow.gameObject, iTween.Hash("x", -2.1F, "time", 0.013f, "easetype", "easeOutCirc", "islocal", true, "onComplete", "tweenfinished", "oncompletetarget", gameObject));
        iTween.RotateTo(gunnow.gameObject, iTween.Hash("x", 3F, "time", 0.013f, "easetype", "easeOutCirc", "islocal", true));
    }

    public void tweenfinished()
    {
        // Brings the gun back to its rest X of -1.84 and zero tilt, undoing the kick from
        // tweenstarted.
        iTween.MoveTo(gunnow.gameObject, iTween.Hash("x", -1.84F, "time", 0.013f, "easetype", "easeOutCirc", "islocal", true));
        iTween.RotateTo(gunnow.gameObject, iTween.Hash("x", 0F, "time", 0.013f, "easetype", "easeOutCirc", "islocal", true));
    }

    public void animationadd()
    {
        // Stopping first lets the chosen clip restart even when the same one played on the last
        // shot. With a 100-round magazine and animstart 3, rounds 99 to 4 play "loop" and rounds 3
        // to 0 play clips named "3" to "0".
        magazinenow.GetComponent<Animation>().Stop();
        if (bullet > animstart)
            magazinenow.GetComponent<Animation>().Play("loop");
        else magazinenow.GetComponent<Animation>().Play("" + bullet);
    }
    override public IEnumerator reload()
    {
        // Nothing happens while a reload is running or the magazine is already full.
        if (reloading || bullet == bulletfull)
        {
            yield break;
        }
        reloading = true;
        // The sequence runs tilt, slide out, drop, clip for the full count, raise, slide in and
        // untilt, for 0.2 + 4 × 0.3 + 0.2 = 1.6 s; the ammo count stays unchanged until the end.
        yield return guncode.bodymaterial[1].transform.DOLocalRotate(new Vector3(90, 0, 0), 0.2F, RotateMode.Fast).WaitForCompletion();
        GetComponent<AudioSource>().PlayOneShot(magazine);
        yield return magazinepiece.transform.DOLocalMoveX(-0.15F, 0.3F).WaitForCompletion();
        yield return magazinepiece.transform.DOLocalMoveY(-6F, 0.3F).WaitForCompletion();
        magazinenow.GetComponent<Animation>().Play("" + bulletfull);
        yield return magazinepiece.transform.DOLocalMoveY(0F, 0.3F).WaitForCompletion();
        yield return magazinepiece.transform.DOLocalMoveX(0F, 0.3F).WaitForCompletion();
        yield return guncode.bodymaterial[1].transform.DOLocalRotate(new Vector3(0, 0, 0), 0.2F, RotateMode.Fast).WaitForCompletion();
        bullet = bulletfull;
        bullettext.text = "" + bullet;
        reloading = false;
    }
    public void throwbullet()
    {
        // The shell is ejected only if the shotgun renderer is enabled, but the counter advances
        // either way, wrapping from 4 back to 1.
        if (guncode.bottomrailmaterial[5].GetComponent<Renderer>().enabled)
        {
            guncode.bottomrailmaterial[5].BroadcastMessage("jump", shotgunbullet);
        }
        shotgunbullet++;
        if (shotgunbullet == 4)
        {
            shotgunbullet = 1;
        }
    }
    public void stopit()
    {
        // Sent to every object under guncode, ending the emitters that shoot starts with
        // "startemit".
        guncode.BroadcastMessage("stopemit", 1);
    }
}
