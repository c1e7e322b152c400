/*
 * Runs one weapon's firing, reload and stun-gun effects, and sets the weapon up from which
 * attachment renderers are enabled on the inherited guncode object. Start picks the side accessory
 * and lights its UI button, then sets the magazine capacity and fills the counter. Each shot plays
 * a muzzle effect, decrements the counter and then waits for tweenstarted, which runs the recoil
 * and bolt animation. Reload either drops and raises magazinepiece or feeds extramagazine into the
 * gun. The inherited flags waited and reloading keep shots and reloads from overlapping, and
 * stungunf keeps its own flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using DG.Tweening;
using DG.Tweening.Core;

public class shootgungarand : shootgunmain
{
    /// <summary>
    /// Lowered and raised during reload, but only when magazinematerial[0] is shown.
    /// </summary>
    public GameObject magazinepiece;
    /// <summary>
    /// Set while stungunf runs so that a second call returns at once instead of overlapping.
    /// </summary>
    private bool stungunworking;
    /// <summary>
    /// Kept hidden until a reload without magazinematerial[0]; it is then shown at local y 10,
    /// tweened into place and hidden again at the end.
    /// </summary>
    public GameObject extramagazine;
    /// <summary>
    /// Sent "jump" with the garandshell sound when the last round is fired with body 0 or 4 shown
    /// and magazinematerial[0] hidden.
    /// </summary>
    public GameObject magazinepart;
    /// <summary>
    /// The g1 clips go with the bodymaterial[2] slide and the g3 clips with the bodymaterial[10]
    /// rotate-and-slide animation; every extramagazine reload ends with g1bulletfront.
    /// </summary>
    public AudioClip bulletin;
    public AudioClip garandshell;
    public AudioClip g1bulletback;
    public AudioClip g1bulletfront;
    public AudioClip g3bulletback;
    public AudioClip g3bulletfront;

    public void Start()
    {
        // GameObject.Find returns null when no object has that name, so a scene without "Bullet
        // Text" throws here.
        bullettext = GameObject.Find("Bullet Text").GetComponent<Text>();
        // Keeps the first enabled side rail, since the null check stops later matches from
        // overwriting it; sidenow stays as it was if none is enabled.
        for (var i = 0; i < guncode.siderailmaterial.Length; i++)
        {
            if (sidenow == null && guncode.siderailmaterial[i].GetComponent<Renderer>().enabled == true)
            {
                sidenow = guncode.siderailmaterial[i];
            }
        }
        // Only the first enabled of side rails 0 to 2 lights a button, and siderailmaterial needs
        // at least three entries.
        if (guncode.siderailmaterial[0].GetComponent<Renderer>().enabled == true)
        {
            GameObject.Find("SideAnpeq Button").SendMessage("enablethis");
        }
        else if (guncode.siderailmaterial[1].GetComponent<Renderer>().enabled == true)
        {
            GameObject.Find("SideFlash Button").SendMessage("enablethis");
        }
        else if (guncode.siderailmaterial[2].GetComponent<Renderer>().enabled == true)
        {
            GameObject.Find("SideLaser Button").SendMessage("enablethis");
        }
        // Capacity is 4 with body 9 shown and 8 otherwise, and magazinematerial[0] overrides
        // either to 15; body 9 together with magazine 0 gives 15.
        if (guncode.bodymaterial[9].GetComponent<Renderer>().enabled == true)
        {
            bulletfull = 4;
        }
        else
        {
            bulletfull = 8;
        }
        if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled == true)
        {
            bulletfull = 15;
        }
        bullet = bulletfull;
        bullettext.text = "" + bullet;
    }

    /// <summary>
    /// Pushes bottom rail 6 in for 0.25 s while bottom rail 3 is told to build, then waits a
    /// further 0.05 s, so the flag blocks repeats for 0.3 s.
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
        // waited is cleared here and set again only on the last line, after tweenstarted
        // completes, so a new shot cannot start mid-animation.
        if (waited == false || bullet <= 0 || reloading == true)
        {
            yield break;
        }
        waited = false;
        // Tilts the parents of body parts 3, 8 and 11 to -20° on x for the length of the shot;
        // they return to 0 after tweenstarted.
        guncode.bodymaterial[3].transform.parent.localEulerAngles = new Vector3(-20f, guncode.bodymaterial[3].transform.parent.localEulerAngles.y, guncode.bodymaterial[3].transform.parent.localEulerAngles.z);
        guncode.bodymaterial[8].transform.parent.localEulerAngles = new Vector3(-20f, guncode.bodymaterial[8].transform.parent.localEulerAngles.y, guncode.bodymaterial[8].transform.parent.localEulerAngles.z);
        guncode.bodymaterial[11].transform.parent.localEulerAngles = new Vector3(-20f, guncode.bodymaterial[11].transform.parent.localEulerAngles.y, guncode.bodymaterial[11].transform.parent.localEulerAngles.z);
        // The first enabled part wins, checking muzzles 0 to 7 and then barrels 0 to 2. Muzzles 3
        // and 7 play shootgunsl. If none is enabled, no sound or effect plays, but the round is
        // still spent.
        if (guncode.muzzlematerial[0].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.muzzlematerial[0].BroadcastMessage("Startbuild", "1");
            guncode.muzzlematerial[0].BroadcastMessage("startemit", 1);
        }
        else if (guncode.muzzlematerial[1].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.muzzlematerial[1].BroadcastMessage("Startbuild", "1");
            guncode.muzzlematerial[1].BroadcastMessage("startemit", 1);
        }
        else if (guncode.muzzlematerial[2].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.muzzlematerial[2].BroadcastMessage("Startbuild", "1");
            guncode.muzzlematerial[2].BroadcastMessage("startemit", 1);
        }
        else if (guncode.muzzlematerial[3].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgunsl);
            guncode.muzzlematerial[3].BroadcastMessage("Startbuild", "1");
            guncode.muzzlematerial[3].BroadcastMessage("startemit", 1);
        }
        else if (guncode.muzzlematerial[4].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.muzzlematerial[4].BroadcastMessage("Startbuild", "1");
            guncode.muzzlematerial[4].BroadcastMessage("startemit", 1);
        }
        else if (guncode.muzzlematerial[5].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.muzzlematerial[5].BroadcastMessage("Startbuild", "1");
            guncode.muzzlematerial[5].BroadcastMessage("startemit", 1);
        }
        else if (guncode.muzzlematerial[6].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.muzzlematerial[6].BroadcastMessage("Startbuild", "1");
            guncode.muzzlematerial[6].BroadcastMessage("startemit", 1);
        }
        else if (guncode.muzzlematerial[7].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgunsl);
            guncode.muzzlematerial[7].BroadcastMessage("Startbuild", "1");
            guncode.muzzlematerial[7].BroadcastMessage("startemit", 1);
        }
        else if (guncode.barrelmaterial[0].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.barrelmaterial[0].BroadcastMessage("Startbuild", "1");
            guncode.barrelmaterial[0].BroadcastMessage("startemit", 1);
        }
        else if (guncode.barrelmaterial[1].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.barrelmaterial[1].BroadcastMessage("Startbuild", "1");
            guncode.barrelmaterial[1].BroadcastMessage("startemit", 1);
        }
        else if (guncode.barrelmaterial[2].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.barrelmaterial[2].BroadcastMessage("Startbuild", "1");
            guncode.barrelmaterial[2].BroadcastMessage("startemit", 1);
        }
        // Cycles 1 to 7: a count of 7 becomes 8 and wraps to 1. tweenstarted reads the value after
        // this increment.
        bulletcount++;
        if (bulletcount >= 8)
        {
            bulletcount = 1;
        }
        // Decremented before tweenstarted runs, so bullet == 0 inside it means this shot was the
        // last.
        bullet--;
        bullettext.text = "" + bullet;
        // Yielding on StartCoroutine makes shoot wait for the whole animation before untilting and
        // setting waited.
        yield return StartCoroutine(tweenstarted());
        guncode.bodymaterial[3].transform.parent.localEulerAngles = new Vector3(0f, guncode.bodymaterial[3].transform.parent.localEulerAngles.y, guncode.bodymaterial[3].transform.parent.localEulerAngles.z);
        guncode.bodymaterial[8].transform.parent.localEulerAngles = new Vector3(0f, guncode.bodymaterial[8].transform.parent.localEulerAngles.y, guncode.bodymaterial[8].transform.parent.localEulerAngles.z);
        guncode.bodymaterial[11].transform.parent.localEulerAngles = new Vector3(0f, guncode.bodymaterial[11].transform.parent.localEulerAngles.y, guncode.bodymaterial[11].transform.parent.localEulerAngles.z);
        waited = true;
    }

    /// <summary>
    /// Snaps the gun back to x -3.724 with a 5° tilt, then tweens it forward to -3.224 and 0° over
    /// 0.15 s. On completion iTween calls tweenfinished on this object.
    /// </summary>
    public IEnumerator tweenstarted()
    {
        gunnow.transform.localEulerAngles = new Vector3(5f, gunnow.transform.localEulerAngles.y, gunnow.transform.localEulerAngles.z);
        gunnow.transform.localPosition = new Vector3(-3.724f, gunnow.transform.localPosition.y, gunnow.transform.localPosition.z);
        iTween.MoveTo(gunnow.gameObject, iTween.Hash("x", -3.224f, "time", 0.15f, "easetype", "easeOutCirc", "islocal", true, "onComplete", "tweenfinished", "oncompletetarget", gameObject));
        iTween.RotateTo(gunnow.gameObject, iTween.Hash("x", 0f, "time", 0.15f, "easetype", "easeOutBack", "islocal", true));
        // With body 0 or 4 shown, bodymaterial[2] jumps to z 1 and slides home after 0.1 s. stopit
        // follows 0.1 s later, so this branch takes about 0.2 s.
        if (guncode.bodymaterial[0].GetComponent<Renderer>().enabled == true || guncode.bodymaterial[4].GetComponent<Renderer>().enabled == true)
        {
            guncode.bodymaterial[2].transform.localPosition = new Vector3(guncode.bodymaterial[2].transform.localPosition.x, guncode.bodymaterial[2].transform.localPosition.y, 1f);
            guncode.bodymaterial[0].BroadcastMessage("jump", bulletcount);
            if (bullet == 0)
            {
                if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled == false)
                {
                    magazinepart.SendMessage("jump", 1);
                    GetComponent<AudioSource>().PlayOneShot(garandshell);

                }
            }
            yield return new WaitForSeconds(0.1f);
            iTween.MoveTo(guncode.bodymaterial[2].gameObject, iTween.Hash("z", 0, "time", 0.075f, "easetype", "easeOutCirc", "islocal", true));
            yield return new WaitForSeconds(0.1f);
            stopit();
        }
        else
        {
            // Without body 0 or 4, bolt part 10 rotates to -90°, slides out to z 2.935 and back to
            // 1.935, then rotates back. The waits add up to 0.7 s, so shots are slower in this
            // branch.
            yield return new WaitForSeconds(0.1f);
            GetComponent<AudioSource>().PlayOneShot(g3bulletback);
            iTween.RotateTo(guncode.bodymaterial[10].gameObject, iTween.Hash("z", -90, "time", 0.1f, "easetype", "easeOutCirc", "islocal", true));
            yield return new WaitForSeconds(0.15f);
            stopit();
            guncode.bodymaterial[0].BroadcastMessage("jump", bulletcount);
            iTween.MoveTo(guncode.bodymaterial[10].gameObject, iTween.Hash("z", 2.935114f, "time", 0.1f, "easetype", "easeOutCirc", "islocal", true));
            yield return new WaitForSeconds(0.15f);
            iTween.MoveTo(guncode.bodymaterial[10].gameObject, iTween.Hash("z", 1.935114f, "time", 0.1f, "easetype", "easeOutCirc", "islocal", true));
            yield return new WaitForSeconds(0.15f);
            GetComponent<AudioSource>().PlayOneShot(g3bulletfront);
            iTween.RotateTo(guncode.bodymaterial[10].gameObject, iTween.Hash("z", 0, "time", 0.1f, "easetype", "easeOutCirc", "islocal", true));
            yield return new WaitForSeconds(0.15f);
        }
    }
    
    /// <summary>
    /// Refuses while a reload runs or when the counter is already full; any partial count is
    /// refilled to bulletfull.
    /// </summary>
    public override IEnumerator reload()
    {
        if (reloading == true || bullet == bulletfull)
        {
            yield break;
        }
        reloading = true;
        // Magazine 0 drops magazinepiece to y -12 over 0.5 s, waits 0.7 s and raises it again over
        // 0.5 s, about 1.2 s in total.
        if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(magazine);
            iTween.MoveTo(magazinepiece, iTween.Hash("x", 0.0f, "y", -12f, "z", 0.0f, "time", 0.5f, "easetype", "easeInOutCirc", "islocal", true));
            yield return new WaitForSeconds(0.7f);
            iTween.MoveTo(magazinepiece, iTween.Hash("x", 0.0f, "y", 0f, "z", 0.0f, "time", 0.5f, "easetype", "easeInOutCirc", "islocal", true));
            yield return new WaitForSeconds(0.5f);
        }
        else
        {
            extramagazine.transform.localPosition = new Vector3(extramagazine.transform.localPosition.x, 10f, extramagazine.transform.localPosition.z);
            extramagazine.GetComponent<Renderer>().enabled = true;
            // With body 9 shown, the reload reuses the bolt-part-10 rotate-and-slide used when
            // firing. Otherwise it pulls bodymaterial[2] back to z 1.4 and returns it to 0.
            if (guncode.bodymaterial[9].GetComponent<Renderer>().enabled == true)
            {
                GetComponent<AudioSource>().PlayOneShot(g3bulletback);
                iTween.RotateTo(guncode.bodymaterial[10].gameObject, iTween.Hash("z", -90, "time", 0.1f, "easetype", "easeOutCirc", "islocal", true));
                yield return new WaitForSeconds(0.1f);
                iTween.MoveTo(guncode.bodymaterial[10].gameObject, iTween.Hash("z", 2.935114f, "time", 0.1f, "easetype", "easeOutCirc", "islocal", true));
                yield return new WaitForSeconds(0.1f);
                iTween.MoveTo(extramagazine, iTween.Hash("x", 0.5331644f, "y", 0.0f, "z", -0.09f, "time", 0.5f, "easetype", "easeInOutCirc", "islocal", true));
                yield return new WaitForSeconds(0.25f);
                //sound
                GetComponent<AudioSource>().PlayOneShot(bulletin);
                yield return new WaitForSeconds(0.25f);
                iTween.MoveTo(guncode.bodymaterial[10].gameObject, iTween.Hash("z", 1.935114f, "time", 0.1f, "easetype", "easeOutCirc", "islocal", true));
                iTween.RotateTo(guncode.bodymaterial[10].gameObject, iTween.Hash("z", 0, "time", 0.1f, "easetype", "easeOutCirc", "islocal", true));
            }
            else
            {
                GetComponent<AudioSource>().PlayOneShot(g1bulletback);
                iTween.MoveTo(guncode.bodymaterial[2].gameObject, iTween.Hash("z", 1.4f, "time", 0.2f, "easetype", "easeOutCirc", "islocal", true));
                yield return new WaitForSeconds(0.1f);
                iTween.MoveTo(extramagazine, iTween.Hash("x", 0.5331644f, "y", 0.0f, "z", -0.09f, "time", 0.5f, "easetype", "easeInOutCirc", "islocal", true));
                yield return new WaitForSeconds(0.5f);
                //sound
                GetComponent<AudioSource>().PlayOneShot(bulletin);
                yield return new WaitForSeconds(0.3f);
                iTween.MoveTo(guncode.bodymaterial[2].gameObject, iTween.Hash("z", 0f, "time", 0.1f, "easetype", "easeOutCirc", "islocal", true));
            }
            GetComponent<AudioSource>().PlayOneShot(g1bulletfront);
            yield return new WaitForSeconds(0.15f);
            extramagazine.GetComponent<Renderer>().enabled = false;
        }
        // The counter is only refilled after the animation; until then the reloading flag makes
        // shoot reject input.
        bullet = bulletfull;
        bullettext.text = "" + bullet;
        reloading = false;
    }
    /// <summary>
    /// Broadcasts stopemit through the guncode hierarchy to end the startemit that shoot sent to
    /// the chosen muzzle or barrel.
    /// </summary>
    public void stopit()
    {
        guncode.BroadcastMessage("stopemit", 1);
    }
}
