/*
 * Sets up and drives one weapon from which attachment meshes on the shared guncode object have
 * their Renderer enabled. Start reads those flags once: it enables the matching UI buttons, sets
 * the m203 or shotgun flag and the magazine size, calls startbullet, and sends a zoom sprite
 * chosen by sightsnumber and the saved sight colour. The overrides of fpsrangemain then react to
 * each shot, reload, aim and under-barrel action. Each time, they read the renderer flags again
 * rather than keeping their own record of the loadout. bombf and shotgunf both start backforward,
 * which uses shotgunwaited as a ready flag so a second press during a cycle returns at once.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

/// <summary>
/// Every attachment test here reads GetComponent&lt;Renderer&gt;().enabled on guncode's arrays, so
/// the visible mesh decides what counts as fitted.
/// </summary>
public class fpsrangeballpup : fpsrangemain {

    /// <summary>
    /// Start sets this to the first barrel object whose Renderer is enabled, and shootvoices
    /// broadcasts to it on every shot. If no barrel is visible and nothing was assigned in the
    /// inspector, it stays null.
    /// </summary>
    public GameObject barrelnow;
    public GameObject topnow;

	// Use this for initialization
	public void Start () {

        // reload moves this object. If no object named b_magazine exists, GameObject.Find returns
        // null and the first reload throws when it touches its transform.
        magazinepiece = GameObject.Find("b_magazine");

        // Sight mesh indices 5, 11 and 17 are six apart. That is the same stride used by the
        // sightsnumber groups below, where 5, 11 and 17 pick the nv_scope sprite.
        if (guncode.sightsmaterial[5].GetComponent<Renderer>().enabled == true || guncode.sightsmaterial[11].GetComponent<Renderer>().enabled == true || guncode.sightsmaterial[17].GetComponent<Renderer>().enabled == true)
        {
            GameObject.Find("thermal").SendMessage("work", "green");
        }


        // The key joins the current slot number with the text sightsmaterial, so slotnumbering 2
        // reads the key "2sightsmaterial". GetInt returns 0 for a missing key, which selects the
        // first sprite variant below.
        guntexture = PlayerPrefs.GetInt("" + PlayerPrefs.GetInt("slotnumbering") + "sightsmaterial");

        // The loop walks the whole array, but the null test keeps the first visible barrel. A
        // barrel assigned in the inspector is never replaced.
        for (int i = 0; i < guncode.barrelmaterial.Length; i++)
        {
            if (barrelnow == null && guncode.barrelmaterial[i].GetComponent<Renderer>().enabled == true) {
                barrelnow = guncode.barrelmaterial[i];
            }
        }

        // Top rail indices form three interleaved groups, and the index mod 3 picks the button: 1
        // for flash, 2 for laser, 0 for anpeq. Because of the else-if order, only one button is
        // enabled even if meshes from several groups are visible.
        if (guncode.toprailmaterial[1].GetComponent<Renderer>().enabled == true || guncode.toprailmaterial[4].GetComponent<Renderer>().enabled == true || guncode.toprailmaterial[7].GetComponent<Renderer>().enabled == true || guncode.toprailmaterial[10].GetComponent<Renderer>().enabled == true)
        {
            GameObject.Find("TopFlash Button").SendMessage("enablethis");
        }
        else if (guncode.toprailmaterial[2].GetComponent<Renderer>().enabled == true || guncode.toprailmaterial[5].GetComponent<Renderer>().enabled == true || guncode.toprailmaterial[8].GetComponent<Renderer>().enabled == true || guncode.toprailmaterial[11].GetComponent<Renderer>().enabled == true)
        {
            GameObject.Find("TopLaser Button").SendMessage("enablethis");
        }
        else if (guncode.toprailmaterial[0].GetComponent<Renderer>().enabled == true || guncode.toprailmaterial[3].GetComponent<Renderer>().enabled == true || guncode.toprailmaterial[6].GetComponent<Renderer>().enabled == true || guncode.toprailmaterial[9].GetComponent<Renderer>().enabled == true)
        {
            GameObject.Find("TopAnpeq Button").SendMessage("enablethis");
        }

        // Under-barrel meshes 0 and 12 mean the grenade launcher and 6 and 18 mean the shotgun.
        // The else-if makes the two flags exclusive here, and if none of the four is visible
        // neither button nor flag is touched.
        if (guncode.bottomrailmaterial[0].GetComponent<Renderer>().enabled == true || guncode.bottomrailmaterial[12].GetComponent<Renderer>().enabled == true)
        {
            GameObject.Find("Bomb Button").SendMessage("enablethis");
            m203 = true;
        }
        else if (guncode.bottomrailmaterial[6].GetComponent<Renderer>().enabled == true || guncode.bottomrailmaterial[18].GetComponent<Renderer>().enabled == true)
        {
            GameObject.Find("Shotgun Button").SendMessage("enablethis");
            shotgun = true;
        }

        // The first visible magazine wins: indices 0, 1 and 3 give 30 rounds, 2 gives 15 and 4
        // gives 100. If none is visible, bulletfull keeps whatever value it already had.
        if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled == true)
        {
            bulletfull = 30;
        }
        else if (guncode.magazinematerial[1].GetComponent<Renderer>().enabled == true)
        {
            bulletfull = 30;
        }
        else if (guncode.magazinematerial[2].GetComponent<Renderer>().enabled == true)
        {
            bulletfull = 15;
        }
        else if (guncode.magazinematerial[3].GetComponent<Renderer>().enabled == true)
        {
            bulletfull = 30;
        }
        else if (guncode.magazinematerial[4].GetComponent<Renderer>().enabled == true)
        {
            bulletfull = 100;
        }

        // Runs after bulletfull is chosen, so anything startbullet reads from bulletfull sees this
        // magazine's capacity.
        startbullet();

        // Each sight type owns three sightsnumber values six apart. The 4, 10 and 16 group also
        // narrows the camera in fieldofview, and any value outside 0 to 17, such as the 20 tested
        // in checkpositioning, sends no sprite at all.
        if (guncode.sightsnumber == 4 || guncode.sightsnumber == 10 || guncode.sightsnumber == 16)
        {
            GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_acog"));
        }
        else if (guncode.sightsnumber == 2 || guncode.sightsnumber == 8 || guncode.sightsnumber == 14)
        {
            // guntexture 0 to 4 picks sprite variant a to e. Any other stored value sends no
            // sprite, but the colored crosshair still receives work below.
            if (guntexture == 0)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointa"));
            }
            if (guntexture == 1)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointb"));
            }
            if (guntexture == 2)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointc"));
            }
            if (guntexture == 3)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointd"));
            }
            if (guntexture == 4)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointe"));
            }
            // work goes to the colored crosshair for the aimpoint, holographic, reflex and
            // marssight groups, but not for the ACOG or nv_scope groups.
            GameObject.Find("colored crosshair").SendMessage("work");
        }
        else if (guncode.sightsnumber == 3 || guncode.sightsnumber == 9 || guncode.sightsnumber == 15)
        {
            if (guntexture == 0)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographica"));
            }
            if (guntexture == 1)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographicb"));
            }
            if (guntexture == 2)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographicc"));
            }
            if (guntexture == 3)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographicd"));
            }
            if (guntexture == 4)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographice"));
            }
            GameObject.Find("colored crosshair").SendMessage("work");
        }
        else if (guncode.sightsnumber == 1 || guncode.sightsnumber == 7 || guncode.sightsnumber == 13)
        {
            if (guntexture == 0)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexa"));
            }
            if (guntexture == 1)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexb"));
            }
            if (guntexture == 2)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexc"));
            }
            if (guntexture == 3)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexd"));
            }
            if (guntexture == 4)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexe"));
            }
            GameObject.Find("colored crosshair").SendMessage("work");
        }
        else if (guncode.sightsnumber == 0 || guncode.sightsnumber == 6 || guncode.sightsnumber == 12)
        {
            GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_marssight"));
            GameObject.Find("colored crosshair").SendMessage("work");
        }
        else if (guncode.sightsnumber == 5 || guncode.sightsnumber == 11 || guncode.sightsnumber == 17)
        {
            GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/nv_scope"));
        }
    }

    /// <summary>
    /// Barrel meshes 4, 9 and 14, which are five apart, play the shootgunsl clip, and every other
    /// barrel plays shootgun. The Startbuild broadcast then needs barrelnow to be set, or it throws
    /// on the first shot.
    /// </summary>
    public override void shootvoices()
    {
        if (guncode.barrelmaterial[4].GetComponent<Renderer>().enabled == true || guncode.barrelmaterial[9].GetComponent<Renderer>().enabled == true || guncode.barrelmaterial[14].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgunsl);
        }
        else
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
        }
        barrelnow.BroadcastMessage("Startbuild", "1");
    }

    /// <summary>
    /// Sound comes first, then the magazine animation, and reloadbullet is called only after both
    /// DOTween moves finish. So the ammo refill lands at the end of the roughly 1.2 second
    /// animation, not at its start.
    /// </summary>
    public override IEnumerator reload()
    {
        // The first visible magazine among 0, 2, 1 and 4 picks the clip, with the drum sound for
        // 4. Magazine 3 is not in this chain and is handled by the separate check below.
        if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(magazine);
        }
        else if (guncode.magazinematerial[2].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(magazine);
        }
        else if (guncode.magazinematerial[1].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(magazine);
        }
        else if (guncode.magazinematerial[4].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(drummagazine);
        }

        // For magazine 3, magazinecount flips each reload. Starting at 0, it becomes 1 and the
        // magazine returns at x 0; on the next reload it wraps to 0 and the magazine returns at x
        // -0.035. The two positions alternate from then on.
        if (guncode.magazinematerial[3].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(dualmag1);
            magazinecount++;
            if (magazinecount == 2)
            {
                magazinecount = 0;
            }
        }
        // WaitForCompletion holds the coroutine until the 0.5 unit drop ends, so the sideways x
        // change happens while the magazine is lowered.
        yield return magazinepiece.transform.DOLocalMoveY(-0.5f, 0.6f).WaitForCompletion();
        // The x offset is chosen only after the drop, using the count already updated above. Every
        // other magazine always comes back at x 0.
        if (guncode.magazinematerial[3].GetComponent<Renderer>().enabled == true && magazinecount == 0)
        {
            magazinepiece.transform.localPosition = new Vector3(-0.035f, magazinepiece.transform.localPosition.y, magazinepiece.transform.localPosition.z);
        }
        else
        {
            magazinepiece.transform.localPosition = new Vector3(0, magazinepiece.transform.localPosition.y, magazinepiece.transform.localPosition.z);
        }
        // The rise back to local y 0 also takes 0.6 seconds, and reloadbullet waits for it to
        // complete.
        yield return magazinepiece.transform.DOLocalMoveY(0f, 0.6f).WaitForCompletion();
        reloadbullet();
    }

    /// <summary>
    /// The index is sent before it advances, and bulletcount cycles 0 to 11. After the call that
    /// sends 11, the next call sends 0 again.
    /// </summary>
    public override IEnumerator throwbullet()
    {
        guncode.bodymaterial[0].BroadcastMessage("jump", bulletcount);
        bulletcount++;
        if (bulletcount == 12)
        {
            bulletcount = 0;
        }
        yield return null;
    }

    /// <summary>
    /// Only sights 4, 10 and 16 set the main camera's fieldOfView to 10. For any other sight this
    /// method leaves the camera as it is.
    /// </summary>
    public override void fieldofview()
    {
        if (guncode.sightsnumber == 4 || guncode.sightsnumber == 10 || guncode.sightsnumber == 16)
        {
            Camera.main.fieldOfView = 10.0f;
        }
    }

    /// <summary>
    /// bombf and shotgunf do the same thing. Which action runs depends on the shotgun and m203
    /// flags set in Start, not on which override was called.
    /// </summary>
    public override IEnumerator bombf()
    {
        StartCoroutine(backforward());
        yield return null;
    }

    /// <summary>
    /// This yields one frame after starting backforward, so it returns well before the shot and its
    /// animation are done.
    /// </summary>
    public override IEnumerator shotgunf()
    {
        StartCoroutine(backforward());
        yield return null;
    }

    public IEnumerator backforward()
    {
        // A false shotgunwaited means a cycle is in progress. It is cleared before the first yield
        // in this coroutine, so a second start in the same or a later frame returns here until the
        // end of the method sets it back to true.
        if (shotgunwaited == false)
        {
            yield break;
        }
        // If checkgrenadeshooting refuses, the coroutine exits before clearing the flag, so the
        // ready state is left as it was.
        if (checkgrenadeshooting() == false)
        {
            yield break;
        }
        shotgunwaited = false;
        // shotgunfire runs eight times within a single frame, after the under-barrel mesh 18
        // hierarchy gets Startbuild and the shotgun sound plays.
        if (shotgun == true)
        {
            guncode.bottomrailmaterial[18].BroadcastMessage("Startbuild", "1");
            GetComponent<AudioSource>().PlayOneShot(shotguns);
            for (int i = 0; i < 8; i++)
            {
                shotgunfire();
            }
        }
        // After goback, a 0.3 second pause comes before the pump motion. The pump mesh is tested
        // as 8 first, then 20.
        if (shotgun == true)
        {
            goback();
            yield return new WaitForSeconds(0.3f);
            if (guncode.bottomrailmaterial[8].GetComponent<Renderer>().enabled == true)
            {
                // z steps 0.04 per fixed update while it is above 1, then back up while it is
                // below 1.3. Starting at 1.3, it takes eight steps down to about 0.98 and about
                // eight steps back, and the end value is not snapped.
                while (guncode.bottomrailmaterial[8].transform.localPosition.z > 1f)
                {
                    guncode.bottomrailmaterial[8].transform.localPosition = new Vector3(guncode.bottomrailmaterial[8].transform.localPosition.x, guncode.bottomrailmaterial[8].transform.localPosition.y, guncode.bottomrailmaterial[8].transform.localPosition.z - 0.04f);
                    yield return new WaitForFixedUpdate();
                }
                while (guncode.bottomrailmaterial[8].transform.localPosition.z < 1.3f)
                {
                    guncode.bottomrailmaterial[8].transform.localPosition = new Vector3(guncode.bottomrailmaterial[8].transform.localPosition.x, guncode.bottomrailmaterial[8].transform.localPosition.y, guncode.bottomrailmaterial[8].transform.localPosition.z + 0.04f);
                    yield return new WaitForFixedUpdate();
                }
            }
            else if (guncode.bottomrailmaterial[20].GetComponent<Renderer>().enabled == true)
            {
                while (guncode.bottomrailmaterial[20].transform.localPosition.z > 1f)
                {
                    guncode.bottomrailmaterial[20].transform.localPosition = new Vector3(guncode.bottomrailmaterial[20].transform.localPosition.x, guncode.bottomrailmaterial[20].transform.localPosition.y, guncode.bottomrailmaterial[20].transform.localPosition.z - 0.04f);
                    yield return new WaitForFixedUpdate();
                }
                while (guncode.bottomrailmaterial[20].transform.localPosition.z < 1.3f)
                {
                    guncode.bottomrailmaterial[20].transform.localPosition = new Vector3(guncode.bottomrailmaterial[20].transform.localPosition.x, guncode.bottomrailmaterial[20].transform.localPosition.y, guncode.bottomrailmaterial[20].transform.localPosition.z + 0.04f);
                    yield return new WaitForFixedUpdate();
                }
            }
        }
        else if (m203 == true && guncode.bottomrailmaterial[1].GetComponent<Renderer>().enabled == true)
        {
            if (bomb[0] == null)
            {
                bomb[0] = (GameObject)Instantiate(instbomb, Vector3.zero, Quaternion.identity);
                bomb[0].transform.parent = guncode.bottomrailmaterial[1].transform;
                bomb[0].transform.localPosition = new Vector3(-0.3188775f, 0.09360138f, 0.02300084f);
                bomb[0].transform.localEulerAngles = new Vector3(-1f, 90f, 0f);
                bomb[0].transform.localScale = new Vector3(0.22f, 0.25f, 0.22f);
                bomb[0].GetComponent<Renderer>().enabled = true;
            }


            GetComponent<AudioSource>().PlayOneShot(m203s);
            goback();
            // bombthrow goes to the current round. After 0.3 seconds, bomb[0] is pointed at a
            // fresh instance, so the fired object is no longer referenced here.
            bomb[0].SendMessage("bombthrow");
            yield return new WaitForSeconds(0.3f);
            bomb[0] = null;
            bomb[0] = (GameObject)Instantiate(instbomb, new Vector3(0.08110933f, 0.8901829f, -9.24437f), Quaternion.identity);
            bomb[0].transform.parent = guncode.bottomrailmaterial[1].transform;
            bomb[0].transform.localPosition = new Vector3(-0.3188775f, 0.09360138f, 0.02300084f);
            bomb[0].transform.localEulerAngles = new Vector3(-1f, 90f, 0f);
            bomb[0].transform.localScale = new Vector3(0.22f, 0.25f, 0.22f);
            bomb[0].GetComponent<Renderer>().enabled = true;
            // The new round starts at local x -3, outside the breech. The launcher then opens from
            // 90 to 120 degrees in 2 degree steps, which takes 15 fixed updates.
            bomb[0].transform.localPosition = new Vector3(-3f, bomb[0].transform.localPosition.y, bomb[0].transform.localPosition.z);
            while (guncode.bottomrailmaterial[1].transform.localEulerAngles.y < 120f)
            {
                guncode.bottomrailmaterial[1].transform.localEulerAngles = new Vector3(guncode.bottomrailmaterial[1].transform.localEulerAngles.x, guncode.bottomrailmaterial[1].transform.localEulerAngles.y + 2, guncode.bottomrailmaterial[1].transform.localEulerAngles.z);
                yield return new WaitForFixedUpdate();
            }
            bomb[0].GetComponent<Renderer>().enabled = true;
            // The round slides in by 0.2 per fixed update while x is below -0.32. From -3 that
            // takes 14 steps and ends near -0.2, so the next line snaps it back to the seated
            // position.
            while (bomb[0].transform.localPosition.x < -0.32f)
            {
                bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x + 0.2f, bomb[0].transform.localPosition.y, bomb[0].transform.localPosition.z);
                yield return new WaitForFixedUpdate();
            }
            bomb[0].transform.localPosition = new Vector3(-0.3188775f, bomb[0].transform.localPosition.y, bomb[0].transform.localPosition.z);
            yield return new WaitForFixedUpdate();
            // Closing stops once the angle is no longer above 92. The angle is then set to exactly
            // 90, so the open-close loops always start from the same value, and the loaded round's
            // renderer is hidden.
            while (guncode.bottomrailmaterial[1].transform.localEulerAngles.y > 92f)
            {
                guncode.bottomrailmaterial[1].transform.localEulerAngles = new Vector3(guncode.bottomrailmaterial[1].transform.localEulerAngles.x, guncode.bottomrailmaterial[1].transform.localEulerAngles.y - 2, guncode.bottomrailmaterial[1].transform.localEulerAngles.z);
                yield return new WaitForFixedUpdate();
            }
            guncode.bottomrailmaterial[1].transform.localEulerAngles = new Vector3(guncode.bottomrailmaterial[1].transform.localEulerAngles.x, 90f, guncode.bottomrailmaterial[1].transform.localEulerAngles.z);
            bomb[0].GetComponent<Renderer>().enabled = false;
        }
        else if (m203 == true && guncode.bottomrailmaterial[13].GetComponent<Renderer>().enabled == true)
        {
            if (bomb[0] == null)
            {
                bomb[0] = (GameObject)Instantiate(instbomb, Vector3.zero, Quaternion.identity);
                bomb[0].transform.parent = guncode.bottomrailmaterial[13].transform;
                bomb[0].transform.localPosition = new Vector3(-0.318878f, 0.09360142f, 0.02300079f);
                bomb[0].transform.localEulerAngles = new Vector3(-1f, 90f, 0f);
                bomb[0].transform.localScale = new Vector3(0.22f, 0.25f, 0.22f);
                bomb[0].GetComponent<Renderer>().enabled = true;
            }
            bomb[0].SendMessage("bombthrow");

            GetComponent<AudioSource>().PlayOneShot(m203s);
            goback();
            yield return new WaitForSeconds(0.3f);
            bomb[0] = null;
            bomb[0] = (GameObject)Instantiate(instbomb, new Vector3(0.08110933f, 0.8901829f, -9.24437f), Quaternion.identity);
            bomb[0].transform.parent = guncode.bottomrailmaterial[13].transform;
            bomb[0].transform.localPosition = new Vector3(-0.318878f, 0.09360142f, 0.02300079f);
            bomb[0].transform.localEulerAngles = new Vector3(-1f, 90f, 0f);
            bomb[0].transform.localScale = new Vector3(0.22f, 0.25f, 0.22f);
            bomb[0].GetComponent<Renderer>().enabled = true;
            bomb[0].transform.localPosition = new Vector3(-3f, bomb[0].transform.localPosition.y, bomb[0].transform.localPosition.z);
            while (guncode.bottomrailmaterial[13].transform.localEulerAngles.y < 120f)
            {
                guncode.bottomrailmaterial[13].transform.localEulerAngles = new Vector3(guncode.bottomrailmaterial[13].transform.localEulerAngles.x, guncode.bottomrailmaterial[13].transform.localEulerAngles.y + 2, guncode.bottomrailmaterial[13].transform.localEulerAngles.z);
                yield return new WaitForFixedUpdate();
            }
            bomb[0].GetComponent<Renderer>().enabled = true;
            while (bomb[0].transform.localPosition.x < -0.32f)
            {
                bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x + 0.2f, bomb[0].transform.localPosition.y, bomb[0].transform.localPosition.z);
                yield return new WaitForFixedUpdate();
            }
            bomb[0].transform.localPosition = new Vector3(-0.318878f, bomb[0].transform.localPosition.y, bomb[0].transform.localPosition.z);
            yield return new WaitForFixedUpdate();
            while (guncode.bottomrailmaterial[13].transform.localEulerAngles.y > 92f)
            {
                guncode.bottomrailmaterial[13].transform.localEulerAngles = new Vector3(guncode.bottomrailmaterial[13].transform.localEulerAngles.x, guncode.bottomrailmaterial[13].transform.localEulerAngles.y - 2, guncode.bottomrailmaterial[13].transform.localEulerAngles.z);
                yield return new WaitForFixedUpdate();
            }
            guncode.bottomrailmaterial[13].transform.localEulerAngles = new Vector3(guncode.bottomrailmaterial[13].transform.localEulerAngles.x, 90f, guncode.bottomrailmaterial[13].transform.localEulerAngles.z);
            bomb[0].GetComponent<Renderer>().enabled = false;
        }

        // The flag is restored only when the coroutine reaches this line. If the coroutine is
        // stopped mid-cycle, for example by disabling the object, shotgunwaited stays false and
        // later presses are ignored.
        shotgunwaited = true;
    }

    /// <summary>
    /// Returns true only when sightsnumber is 20; every other sight returns false.
    /// </summary>
    public override bool checkpositioning()
    {
        if (guncode.sightsnumber == 20)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Moves gunnow over 0.3 seconds to a local position that depends on the visible handguard.
    /// Handguard 2, for example, goes to y -0.137, z 0.2. If none of handguards 0 to 3 is visible,
    /// nothing moves and the coroutine ends at once.
    /// </summary>
    public override IEnumerator positionit()
    {
        if (guncode.handguardmaterial[0].GetComponent<Renderer>().enabled == true)
        {
            yield return gunnow.transform.DOLocalMove(new Vector3(0f, -0.097f, 0.16f), 0.3f).WaitForCompletion();
        }
        else if (guncode.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
        {
            yield return gunnow.transform.DOLocalMove(new Vector3(0f, -0.122f, 0.16f), 0.3f).WaitForCompletion();
        }
        else if (guncode.handguardmaterial[2].GetComponent<Renderer>().enabled == true)
        {
            yield return gunnow.transform.DOLocalMove(new Vector3(0f, -0.137f, 0.2f), 0.3f).WaitForCompletion();
        }
        else if (guncode.handguardmaterial[3].GetComponent<Renderer>().enabled == true)
        {
            yield return gunnow.transform.DOLocalMove(new Vector3(0f, -0.109f, 0.15f), 0.3f).WaitForCompletion();
        }
    }

    /// <summary>
    /// Returns gunnow to one fixed local position over 0.3 seconds, whatever handguard positionit
    /// used.
    /// </summary>
    public override IEnumerator unpositionit()
    {
        yield return gunnow.transform.DOLocalMove(new Vector3(0.07570163f, -0.1266929f, 0.3280449f), 0.3f).WaitForCompletion();
    }
}
