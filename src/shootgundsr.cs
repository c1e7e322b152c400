/*
 * Drives one gun model in Unity on top of shootgunmain. Start works out which attachments are
 * fitted by checking which pieces in guncode's rail, barrel and magazine arrays have a visible
 * Renderer. It enables the matching UI buttons, sets the m203 and shotgun flags, and sets the
 * magazine size. shoot, reload, backforward and stungunf are coroutines. Each one guards itself
 * with a shared flag (waited, reloading, shotgunwaited or stungunworking), so a repeated call
 * exits while an earlier run is still going. The visible piece decides which child objects get
 * moved, hidden or messaged.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;

public class shootgundsr : shootgunmain
{
    /// <summary>
    /// Moved down and back up along local Y by reload through DOTween; its rest height is taken to
    /// be local Y 0.
    /// </summary>
    public GameObject magazinepiece;

    /// <summary>
    /// Busy latch for stungunf: set at its start and cleared about 0.3 s later, so calls in between
    /// return at once.
    /// </summary>
    private bool stungunworking;

    /// <summary>
    /// Played by boltgo at the start of every bolt cycle, on top of the firing sound from shoot.
    /// </summary>
    public AudioClip shootgunbolt;

    /// <summary>
    /// Runs once before any shot or reload, and must, because bulletfull, bullet and bullettext are
    /// first given values here.
    /// </summary>
    public void Start()
    {

        // GameObject.Find matches by exact name, so the scene needs an active object called
        // "Bullet Text" with a UI Text, or the GetComponent call throws.
        bullettext = GameObject.Find("Bullet Text").GetComponent<UnityEngine.UI.Text>();
        // The topnow == null check keeps the first visible top-rail piece and ignores any later
        // ones; this only applies while topnow is still unset.
        for (int i = 0; i < guncode.toprailmaterial.Length; i++)
        {
            if (topnow == null && guncode.toprailmaterial[i].GetComponent<Renderer>().enabled == true)
            {
                topnow = guncode.toprailmaterial[i];
            }
        }
        for (int i = 0; i < guncode.siderailmaterial.Length; i++)
        {
            if (sidenow == null && guncode.siderailmaterial[i].GetComponent<Renderer>().enabled == true)
            {
                sidenow = guncode.siderailmaterial[i];
            }
        }
        // Only one side button is enabled, in the priority 2, 0, 1, so if several side pieces were
        // visible, piece 2 wins; the array needs at least three entries.
        if (guncode.siderailmaterial[2].GetComponent<Renderer>().enabled == true)
        {
            GameObject.Find("SideAnpeq Button").SendMessage("enablethis");
        }
        else if (guncode.siderailmaterial[0].GetComponent<Renderer>().enabled == true)
        {
            GameObject.Find("SideFlash Button").SendMessage("enablethis");
        }
        else if (guncode.siderailmaterial[1].GetComponent<Renderer>().enabled == true)
        {
            GameObject.Find("SideLaser Button").SendMessage("enablethis");
        }

        // Same priority scheme for the top rail (5, then 3, then 4), which needs at least six
        // entries.
        if (guncode.toprailmaterial[5].GetComponent<Renderer>().enabled == true)
        {
            GameObject.Find("TopAnpeq Button").SendMessage("enablethis");
        }
        else if (guncode.toprailmaterial[3].GetComponent<Renderer>().enabled == true)
        {
            GameObject.Find("TopFlash Button").SendMessage("enablethis");
        }
        else if (guncode.toprailmaterial[4].GetComponent<Renderer>().enabled == true)
        {
            GameObject.Find("TopLaser Button").SendMessage("enablethis");
        }

        // Bottom-rail pieces come in pairs of alternatives (5/19, 8/22, 12/26), and only the first
        // matching pair acts. The stungun pair sets no flag because stungunf checks the renderers
        // itself; backforward reads m203 and shotgun to choose its branch.
        if (guncode.bottomrailmaterial[5].GetComponent<Renderer>().enabled == true || guncode.bottomrailmaterial[19].GetComponent<Renderer>().enabled == true)
        {
            GameObject.Find("Bomb Button").SendMessage("enablethis");
            m203 = true;
        }
        else if (guncode.bottomrailmaterial[8].GetComponent<Renderer>().enabled == true || guncode.bottomrailmaterial[22].GetComponent<Renderer>().enabled == true)
        {
            GameObject.Find("Shotgun Button").SendMessage("enablethis");
            shotgun = true;
        }
        else if (guncode.bottomrailmaterial[12].GetComponent<Renderer>().enabled == true || guncode.bottomrailmaterial[26].GetComponent<Renderer>().enabled == true)
        {
            GameObject.Find("Stungun Button").SendMessage("enablethis");
        }

        // Capacity depends on the magazine piece: piece 0 visible gives 5 rounds, and any other
        // case gives 10.
        if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled == true)
        {
            bulletfull = 5;
        }
        else
        {
            bulletfull = 10;
        }
        // The magazine starts full; "" + bullet turns the count into the text shown.
        bullet = bulletfull;
        bullettext.text = "" + bullet;
    }

    /// <summary>
    /// Presses four bottom-rail parts in for 0.2 s: 11 and 25 to z -1, and 7 and 21 to z -0.8. It
    /// then puts them back at fixed rest depths. Both parts of each pair move whichever one is
    /// visible. backforward starts this without waiting on it.
    /// </summary>
    public IEnumerator triggers()
    {
        guncode.bottomrailmaterial[11].transform.localPosition = new Vector3(guncode.bottomrailmaterial[11].transform.localPosition.x, guncode.bottomrailmaterial[11].transform.localPosition.y, -1);
        guncode.bottomrailmaterial[25].transform.localPosition = new Vector3(guncode.bottomrailmaterial[25].transform.localPosition.x, guncode.bottomrailmaterial[25].transform.localPosition.y, -1);
        guncode.bottomrailmaterial[7].transform.localPosition = new Vector3(guncode.bottomrailmaterial[7].transform.localPosition.x, guncode.bottomrailmaterial[7].transform.localPosition.y, -.8f);
        guncode.bottomrailmaterial[21].transform.localPosition = new Vector3(guncode.bottomrailmaterial[21].transform.localPosition.x, guncode.bottomrailmaterial[21].transform.localPosition.y, -.8f);
        yield return new WaitForSeconds(.2f);
        guncode.bottomrailmaterial[11].transform.localPosition = new Vector3(guncode.bottomrailmaterial[11].transform.localPosition.x, guncode.bottomrailmaterial[11].transform.localPosition.y, -.9841576f);
        guncode.bottomrailmaterial[25].transform.localPosition = new Vector3(guncode.bottomrailmaterial[25].transform.localPosition.x, guncode.bottomrailmaterial[25].transform.localPosition.y, -.9841576f);
        guncode.bottomrailmaterial[7].transform.localPosition = new Vector3(guncode.bottomrailmaterial[7].transform.localPosition.x, guncode.bottomrailmaterial[7].transform.localPosition.y, -.7823348f);
        guncode.bottomrailmaterial[21].transform.localPosition = new Vector3(guncode.bottomrailmaterial[21].transform.localPosition.x, guncode.bottomrailmaterial[21].transform.localPosition.y, -.7823348f);
    }

    /// <summary>
    /// Starts backforward and returns after one frame, so the caller does not wait for the
    /// animation; backforward itself picks shotgun or bomb from the flags.
    /// </summary>
    public override IEnumerator bombf()
    {
        StartCoroutine(backforward());
        yield return null;
    }

    /// <summary>
    /// Same as bombf: the branch is chosen inside backforward, not by which entry point was called.
    /// </summary>
    public override IEnumerator shotgunf()
    {
        StartCoroutine(backforward());
        yield return null;
    }

    /// <summary>
    /// shotgunwaited is a busy latch: false means a cycle is running, so the call exits. It is
    /// cleared here and set true again only after the whole animation finishes.
    /// </summary>
    public IEnumerator backforward()
    {
        if (shotgunwaited == false)
        {
            yield break;
        }
        shotgunwaited = false;
        StartCoroutine(triggers());
        shotgunwaited = false;

        // shotgun is tested before m203, so the shotgun sound plays if both flags are set.
        if (shotgun == true)
        {
            gameObject.GetComponent<AudioSource>().PlayOneShot(shotguns);
        }
        else if (m203 == true)
        {
            gameObject.GetComponent<AudioSource>().PlayOneShot(m203s);
        }

        // Recoil kick in world X: the gun goes to -1.054 for one physics step, then comes back to
        // -0.754, a jolt of 0.3.
        gunnow.transform.position = new Vector3(-1.0541203F, gunnow.transform.position.y, gunnow.transform.position.z);
        yield return new WaitForFixedUpdate();
        gunnow.transform.position = new Vector3(-0.7541203f, gunnow.transform.position.y, gunnow.transform.position.z);

        // Pump stroke for the shotgun on piece 8. Part 10 moves 0.02 per fixed step until z is at
        // most 0.18: from a rest of 0.523209 that takes 18 steps. Then the shell is ejected, the
        // part slides back up past 0.483209, and it snaps to 0.523209 so the resting depth doesn't
        // drift.
        if (shotgun == true && guncode.bottomrailmaterial[8].GetComponent<Renderer>().enabled == true)
        {
            guncode.bottomrailmaterial[8].BroadcastMessage("Startbuild", "gotcha");
            while (guncode.bottomrailmaterial[10].transform.localPosition.z > 0.18f)
            {
                guncode.bottomrailmaterial[10].transform.localPosition = new Vector3(guncode.bottomrailmaterial[10].transform.localPosition.x, guncode.bottomrailmaterial[10].transform.localPosition.y, guncode.bottomrailmaterial[10].transform.localPosition.z - 0.0200f);
                yield return new WaitForFixedUpdate();
            }
            throwbullet();
            while (guncode.bottomrailmaterial[10].transform.localPosition.z < 0.483209f)
            {
                guncode.bottomrailmaterial[10].transform.localPosition = new Vector3(guncode.bottomrailmaterial[10].transform.localPosition.x, guncode.bottomrailmaterial[10].transform.localPosition.y, guncode.bottomrailmaterial[10].transform.localPosition.z + 0.0200f);
                yield return new WaitForFixedUpdate();
            }
            guncode.bottomrailmaterial[10].transform.localPosition = new Vector3(guncode.bottomrailmaterial[10].transform.localPosition.x, guncode.bottomrailmaterial[10].transform.localPosition.y, 0.523209f);
        }
        // This is a plain if, not else if, so the piece-22 stroke can run after the piece-8 one.
        // The bomb branches below chain onto this test, so they run only when the piece-22
        // condition is false.
        if (shotgun == true && guncode.bottomrailmaterial[22].GetComponent<Renderer>().enabled == true)
        {
            guncode.bottomrailmaterial[22].BroadcastMessage("Startbuild", "gotcha");
            while (guncode.bottomrailmaterial[24].transform.localPosition.z > 0.18f)
            {
                guncode.bottomrailmaterial[24].transform.localPosition = new Vector3(guncode.bottomrailmaterial[24].transform.localPosition.x, guncode.bottomrailmaterial[24].transform.localPosition.y, guncode.bottomrailmaterial[24].transform.localPosition.z - 0.0200f);
                yield return new WaitForFixedUpdate();
            }
            throwbullet();
            while (guncode.bottomrailmaterial[24].transform.localPosition.z < 0.483209f)
            {
                guncode.bottomrailmaterial[24].transform.localPosition = new Vector3(guncode.bottomrailmaterial[24].transform.localPosition.x, guncode.bottomrailmaterial[24].transform.localPosition.y, guncode.bottomrailmaterial[24].transform.localPosition.z + 0.0200f);
                yield return new WaitForFixedUpdate();
            }
            guncode.bottomrailmaterial[24].transform.localPosition = new Vector3(guncode.bottomrailmaterial[24].transform.localPosition.x, guncode.bottomrailmaterial[24].transform.localPosition.y, 0.523209f);
        }

        else if (m203 == true && guncode.bottomrailmaterial[5].GetComponent<Renderer>().enabled == true)
        {
            // Grenade load for piece 5. The shell is shown and stepped to z 1 and z 2 on
            // successive physics steps. Then z 3, z 0 and y -5 are written in the same frame, so
            // only the last values are ever drawn. Part 6 opens, the shell rises, part 6 closes,
            // and the shell is hidden again.
            shotgunwaited = false;
            bomb[0].GetComponent<Renderer>().enabled = true;
            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, 1);
            yield return new WaitForFixedUpdate();
            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, 2);
            yield return new WaitForFixedUpdate();
            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, 3);
            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, 0);
            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, -5, bomb[0].transform.localPosition.z);
            yield return new WaitForFixedUpdate();
            // Part 6 opens at 0.05 per fixed step until z reaches 0.8; from its rest of 0.04452525
            // that takes 16 steps.
            while (guncode.bottomrailmaterial[6].transform.localPosition.z < 0.8f)
            {
                guncode.bottomrailmaterial[6].transform.localPosition = new Vector3(guncode.bottomrailmaterial[6].transform.localPosition.x, guncode.bottomrailmaterial[6].transform.localPosition.y, guncode.bottomrailmaterial[6].transform.localPosition.z + 0.05f);
                yield return new WaitForFixedUpdate();
            }
            // This loop yields per rendered frame rather than per physics step. Rising 0.15 per
            // frame from -5 to 0.395 takes 36 frames, and the overshoot is clamped to 0.395 just
            // below.
            while (bomb[0].transform.localPosition.y < 0.395f)
            {
                bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y + 0.15f, bomb[0].transform.localPosition.z);
                yield return null;
            }
            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, 0);
            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, .395f, bomb[0].transform.localPosition.z);
            while (guncode.bottomrailmaterial[6].transform.localPosition.z > 0.1f)
            {
                guncode.bottomrailmaterial[6].transform.localPosition = new Vector3(guncode.bottomrailmaterial[6].transform.localPosition.x, guncode.bottomrailmaterial[6].transform.localPosition.y, guncode.bottomrailmaterial[6].transform.localPosition.z - 0.05f);
                yield return new WaitForFixedUpdate();
            }
            // Snaps part 6 back to its exact rest depth, because the 0.05 steps stop somewhere at
            // or below 0.1.
            guncode.bottomrailmaterial[6].transform.localPosition = new Vector3(guncode.bottomrailmaterial[6].transform.localPosition.x, guncode.bottomrailmaterial[6].transform.localPosition.y, 0.04452525F);
            bomb[0].GetComponent<Renderer>().enabled = false;
        }

        else if (m203 == true && guncode.bottomrailmaterial[19].GetComponent<Renderer>().enabled == true)
        {
            // Same grenade sequence as the piece-5 branch, using bomb[1] and part 20. It is
            // reached only when piece 19 is visible and the piece-22 test failed.
            shotgunwaited = false;
            bomb[1].GetComponent<Renderer>().enabled = true;
            bomb[1].transform.localPosition = new Vector3(bomb[1].transform.localPosition.x, bomb[1].transform.localPosition.y, 1);
            yield return new WaitForFixedUpdate();
            bomb[1].transform.localPosition = new Vector3(bomb[1].transform.localPosition.x, bomb[1].transform.localPosition.y, 2);
            yield return new WaitForFixedUpdate();
            bomb[1].transform.localPosition = new Vector3(bomb[1].transform.localPosition.x, bomb[1].transform.localPosition.y, 3);
            bomb[1].transform.localPosition = new Vector3(bomb[1].transform.localPosition.x, bomb[1].transform.localPosition.y, 0);
            bomb[1].transform.localPosition = new Vector3(bomb[1].transform.localPosition.x, -5, bomb[1].transform.localPosition.z);
            yield return new WaitForFixedUpdate();
            while (guncode.bottomrailmaterial[20].transform.localPosition.z < 0.8f)
            {
                guncode.bottomrailmaterial[20].transform.localPosition = new Vector3(guncode.bottomrailmaterial[20].transform.localPosition.x, guncode.bottomrailmaterial[20].transform.localPosition.y, guncode.bottomrailmaterial[20].transform.localPosition.z + 0.05f);
                yield return new WaitForFixedUpdate();
            }
            while (bomb[1].transform.localPosition.y < 0.395f)
            {
                bomb[1].transform.localPosition = new Vector3(bomb[1].transform.localPosition.x, bomb[1].transform.localPosition.y + 0.15f, bomb[1].transform.localPosition.z);
                yield return null;
            }
            bomb[1].transform.localPosition = new Vector3(bomb[1].transform.localPosition.x, bomb[1].transform.localPosition.y, 0);
            bomb[1].transform.localPosition = new Vector3(bomb[1].transform.localPosition.x, .395f, bomb[1].transform.localPosition.z);
            while (guncode.bottomrailmaterial[20].transform.localPosition.z > 0.1f)
            {
                guncode.bottomrailmaterial[20].transform.localPosition = new Vector3(guncode.bottomrailmaterial[20].transform.localPosition.x, guncode.bottomrailmaterial[20].transform.localPosition.y, guncode.bottomrailmaterial[20].transform.localPosition.z - 0.05f);
                yield return new WaitForFixedUpdate();
            }
            guncode.bottomrailmaterial[20].transform.localPosition = new Vector3(guncode.bottomrailmaterial[20].transform.localPosition.x, guncode.bottomrailmaterial[20].transform.localPosition.y, 0.04452525F);
            bomb[1].GetComponent<Renderer>().enabled = false;
        }
        // The latch is reopened only here, so any branch that is still looping keeps the next
        // bombf or shotgunf call out.
        shotgunwaited = true;
        stopit();
    }

    /// <summary>
    /// Unlike the other sounds, this assigns the AudioSource clip and calls Play. That replaces
    /// whatever clip was playing on it, while PlayOneShot sounds layer on top.
    /// </summary>
    public override IEnumerator stungunf()
    {
        if (stungunworking == true)
        {
            yield break;
        }
        stungunworking = true;
        gameObject.GetComponent<AudioSource>().clip = stunguns;
        gameObject.GetComponent<AudioSource>().Play();

        // Piece 12 takes priority over 26. The matching contact part is pushed to z -0.03, and the
        // visible piece gets Startbuild true.
        if (guncode.bottomrailmaterial[12].GetComponent<Renderer>().enabled == true)
        {
            guncode.bottomrailmaterial[13].transform.localPosition = new Vector3(guncode.bottomrailmaterial[13].transform.localPosition.x, guncode.bottomrailmaterial[13].transform.localPosition.y, -.03f);
            guncode.bottomrailmaterial[12].BroadcastMessage("Startbuild", true);
        }

        else if (guncode.bottomrailmaterial[26].GetComponent<Renderer>().enabled == true)
        {
            guncode.bottomrailmaterial[27].transform.localPosition = new Vector3(guncode.bottomrailmaterial[27].transform.localPosition.x, guncode.bottomrailmaterial[27].transform.localPosition.y, -.03f);
            guncode.bottomrailmaterial[26].BroadcastMessage("Startbuild", true);
        }

        yield return new WaitForSeconds(.25f);

        // Visibility is checked again after the wait, so the reset follows whichever piece is
        // visible now.
        if (guncode.bottomrailmaterial[12].GetComponent<Renderer>().enabled == true)
        {
            guncode.bottomrailmaterial[13].transform.localPosition = new Vector3(guncode.bottomrailmaterial[13].transform.localPosition.x, guncode.bottomrailmaterial[13].transform.localPosition.y, 0);
            guncode.bottomrailmaterial[12].BroadcastMessage("Startbuild", false);
        }

        else if (guncode.bottomrailmaterial[26].GetComponent<Renderer>().enabled == true)
        {
            guncode.bottomrailmaterial[27].transform.localPosition = new Vector3(guncode.bottomrailmaterial[27].transform.localPosition.x, guncode.bottomrailmaterial[27].transform.localPosition.y, 0);
            guncode.bottomrailmaterial[26].BroadcastMessage("Startbuild", false);
        }

        // The extra 0.05 s keeps the latch closed, limiting pulses to one per 0.3 s.
        yield return new WaitForSeconds(.05f);

        stungunworking = false;
    }

    /// <summary>
    /// Refuses to fire while a shot is still cycling, the magazine is empty, or a reload is
    /// running. The trigger is rotated to 340 degrees in X until the cooldown ends.
    /// </summary>
    public override IEnumerator shoot()
    {
        if (waited != true || bullet <= 0 || reloading == true)
        {
            yield break;
        }
        waited = false;
        trigger.transform.localEulerAngles = new Vector3(340, trigger.transform.localEulerAngles.y, trigger.transform.localEulerAngles.z);

        // The first visible barrel of 0 to 3 picks the sound and the muzzle effect: barrels 0 and
        // 3 use shootgun, and 1 and 2 use shootgunsl. If no barrel is visible, the shot still runs
        // and counts, only silently and with no effect.
        if (guncode.barrelmaterial[0].GetComponent<Renderer>().enabled == true)
        {
            gameObject.GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.barrelmaterial[0].BroadcastMessage("Startbuild", "1");
            guncode.barrelmaterial[0].BroadcastMessage("startemit", 1);
        }
        else if (guncode.barrelmaterial[1].GetComponent<Renderer>().enabled == true)
        {
            gameObject.GetComponent<AudioSource>().PlayOneShot(shootgunsl);
            guncode.barrelmaterial[1].BroadcastMessage("Startbuild", "1");
            guncode.barrelmaterial[1].BroadcastMessage("startemit", 1);
        }
        else if (guncode.barrelmaterial[2].GetComponent<Renderer>().enabled == true)
        {
            gameObject.GetComponent<AudioSource>().PlayOneShot(shootgunsl);
            guncode.barrelmaterial[2].BroadcastMessage("Startbuild", "1");
            guncode.barrelmaterial[2].BroadcastMessage("startemit", 1);
        }
        else if (guncode.barrelmaterial[3].GetComponent<Renderer>().enabled == true)
        {
            gameObject.GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.barrelmaterial[3].BroadcastMessage("Startbuild", "1");
            guncode.barrelmaterial[3].BroadcastMessage("startemit", 1);
        }
        // The gun is kicked 0.6 back in world X, then iTween eases its local X back to -0.7541203
        // over 0.25 s.
        gunnow.transform.position = new Vector3(gunnow.transform.position.x - .6f, gunnow.transform.position.y, gunnow.transform.position.z);
        iTween.MoveTo(gunnow, iTween.Hash("x", -.7541203f, "time", 0.25f, "easetype", "easeInOutCirc", "islocal", true));
        // The shot is counted only after the whole bolt cycle in boltgo completes.
        yield return StartCoroutine(boltgo());

        // bulletcount cycles instead of growing: after 11 it becomes 12 and is reset to 1, so it
        // runs 1 to 11 over and over.
        bulletcount++;
        if (bulletcount == 12)
        {
            bulletcount = 1;
        }
        bullet--;
        bullettext.text = "" + bullet;
        // The cooldown scales with accuracy: for example, 0.1 gives 0.3 s before the trigger
        // resets and waited lets the next shot through.
        yield return new WaitForSeconds(accuracy * 3);

        trigger.transform.localEulerAngles = new Vector3(0, trigger.transform.localEulerAngles.y, trigger.transform.localEulerAngles.z);
        waited = true;
   }

    /// <summary>
    /// Bolt cycle. The bolt is rotated -40 degrees about Z, then pulled back 0.03 per physics step
    /// until z is at least 0.1: from 0 that is 4 steps, ending at 0.12. The body piece gets "jump"
    /// at the back of the stroke, and the bolt returns forward in another 4 steps.
    /// </summary>
    public IEnumerator boltgo()
    {
        gameObject.GetComponent<AudioSource>().PlayOneShot(shootgunbolt);
        bolt.transform.localEulerAngles = new Vector3(bolt.transform.localEulerAngles.x, bolt.transform.localEulerAngles.y, bolt.transform.localEulerAngles.z - 40);
        while (bolt.transform.localPosition.z < .1f)
        {
            bolt.transform.localPosition = new Vector3(bolt.transform.localPosition.x, bolt.transform.localPosition.y, bolt.transform.localPosition.z + .03f);
            yield return new WaitForFixedUpdate();
        }
        guncode.bodymaterial[0].BroadcastMessage("jump", 1);
        yield return new WaitForFixedUpdate();
        while (bolt.transform.localPosition.z > .01f)
        {
            bolt.transform.localPosition = new Vector3(bolt.transform.localPosition.x, bolt.transform.localPosition.y, bolt.transform.localPosition.z - .03f);
            yield return new WaitForFixedUpdate();
        }
        // The rotation is undone by adding 40 rather than setting an absolute angle, and the depth
        // is snapped to 0 so the small leftover from the steps doesn't build up.
        bolt.transform.localEulerAngles = new Vector3(bolt.transform.localEulerAngles.x, bolt.transform.localEulerAngles.y, bolt.transform.localEulerAngles.z + 40);
        bolt.transform.localPosition = new Vector3(bolt.transform.localPosition.x, bolt.transform.localPosition.y, 0);
        // Muzzle effects stop once the bolt is home.
        stopit();
    }

    /// <summary>
    /// Skips when a reload is already running or the magazine is already full. While reloading is
    /// true, shoot refuses to fire.
    /// </summary>
    public override IEnumerator reload()
    {
        if (reloading == true || bullet == bulletfull)
        {
            yield break;
        }
        reloading = true;
        gameObject.GetComponent<AudioSource>().PlayOneShot(magazine);
        // WaitForCompletion holds the coroutine until each 0.6 s DOTween move ends: down to -0.8,
        // then back to 0, so the whole reload takes 1.2 s.
        yield return magazinepiece.transform.DOLocalMoveY(-.8f, .6f).WaitForCompletion();
        yield return magazinepiece.transform.DOLocalMoveY(0, .6f).WaitForCompletion();
        // The magazine refills to bulletfull in one step, with no count of spare ammunition.
        bullet = bulletfull;
        bullettext.text = "" + bullet;
        reloading = false;
    }

    /// <summary>
    /// Ejects a shell by sending "jump" to piece 8 if it is visible, and otherwise to piece 22. The
    /// choice depends on visibility, not on which stroke in backforward made the call.
    /// </summary>
    public void throwbullet()
    {
        if (guncode.bottomrailmaterial[8].GetComponent<Renderer>().enabled == true)
        {
            guncode.bottomrailmaterial[8].BroadcastMessage("jump", 1);
        }
        else
        {
            guncode.bottomrailmaterial[22].BroadcastMessage("jump", 1);
        }
    }

    /// <summary>
    /// Sends "stopemit" to every component under guncode's object. It is called at the end of both
    /// boltgo and backforward.
    /// </summary>
    public void stopit()
    {
        guncode.BroadcastMessage("stopemit", 1);
    }
}
