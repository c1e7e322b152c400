/*
 * Configures a SCAR-type weapon from the attachments the player has fitted, and plays its firing,
 * reload and underbarrel animations. Each attachment is tested by whether its renderer in a
 * guncode array is enabled, and that chooses which HUD buttons are turned on, the magazine
 * capacity, the sight sprite and the firing sound. The m203 and shotgun flags set in Start decide
 * what the shared backforward coroutine does later. The shotgunwaited flag works as a busy lock,
 * so only one underbarrel shot animates at a time.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;
/// <summary>
/// Weapon-specific overrides of the shooting, reloading and field-of-view hooks in fpsrangemain,
/// for the SCAR model.
/// </summary>
public class fpsrangescar : fpsrangemain
{
    public void Start()
    {
        // The preference key is the current slot number followed by "sightsmaterial", so slot 2
        // reads "2sightsmaterial". The value picks the sight sprite variant further down, where 0
        // to 4 map to the letters a to e.
        guntexture = PlayerPrefs.GetInt(string.Empty + PlayerPrefs.GetInt("slotnumbering") + "sightsmaterial");
        // Kept for reload, which moves this object down and back up.
        magazinepiece = GameObject.Find("scar_magazine");
        
        if (guncode.sightsmaterial[6].GetComponent<Renderer>().enabled)
            GameObject.Find("thermal").SendMessage("work", "green");

        // Two bottom-rail attachments set m203: index 2 through the Bomb button and index 17
        // through the Grenade button.
        if (guncode.bottomrailmaterial[2].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("Bomb Button").SendMessage("enablethis");
            m203 = true;
        }

        // The shotgun is only armed when attachment 17 is not fitted and zombie mode is off. If
        // index 2 and index 6 are both fitted, shotgun and m203 are both true, and backforward
        // then takes the shotgun path.
        if (guncode.bottomrailmaterial[17].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("Grenade Button").SendMessage("enablethis");
            m203 = true;
        }
        else if (guncode.bottomrailmaterial[17].GetComponent<Renderer>().enabled) { GameObject.Find("Grenade Button").SendMessage("enablethis"); m203 = true; }
        else if ((guncode.bottomrailmaterial[6].GetComponent<Renderer>().enabled) && (!zombiemode)) { GameObject.Find("Shotgun Button").SendMessage("enablethis"); shotgun = true; }

        // Side-rail indices come in groups of five. Index mod 5 gives the device type: 2 is laser,
        // 0 is ANPEQ and 1 is flashlight. Because the branches use else-if, only the first
        // matching type gets its button.
        if ((guncode.siderailmaterial[2].GetComponent<Renderer>().enabled) || (guncode.siderailmaterial[7].GetComponent<Renderer>().enabled) || (guncode.siderailmaterial[12].GetComponent<Renderer>().enabled) || (guncode.siderailmaterial[17].GetComponent<Renderer>().enabled)) { GameObject.Find("SideLaser Button").SendMessage("enablethis"); }
        else if ((guncode.siderailmaterial[0].GetComponent<Renderer>().enabled) || (guncode.siderailmaterial[5].GetComponent<Renderer>().enabled) || (guncode.siderailmaterial[10].GetComponent<Renderer>().enabled) || (guncode.siderailmaterial[15].GetComponent<Renderer>().enabled)) { GameObject.Find("SideAnpeq Button").SendMessage("enablethis"); }
        else if ((guncode.siderailmaterial[1].GetComponent<Renderer>().enabled) || (guncode.siderailmaterial[6].GetComponent<Renderer>().enabled) || (guncode.siderailmaterial[11].GetComponent<Renderer>().enabled) || (guncode.siderailmaterial[16].GetComponent<Renderer>().enabled)) { GameObject.Find("SideFlash Button").SendMessage("enablethis"); }

        // Top-rail indices follow the same idea in steps of three. Index mod 3 gives 2 for laser,
        // 0 for ANPEQ and 1 for flashlight.
        if ((guncode.toprailmaterial[2].GetComponent<Renderer>().enabled) || (guncode.toprailmaterial[5].GetComponent<Renderer>().enabled) || (guncode.toprailmaterial[8].GetComponent<Renderer>().enabled)) { GameObject.Find("TopLaser Button").SendMessage("enablethis"); }
        else if ((guncode.toprailmaterial[0].GetComponent<Renderer>().enabled) || (guncode.toprailmaterial[3].GetComponent<Renderer>().enabled) || (guncode.toprailmaterial[6].GetComponent<Renderer>().enabled)) { GameObject.Find("TopAnpeq Button").SendMessage("enablethis"); }
        else if ((guncode.toprailmaterial[1].GetComponent<Renderer>().enabled) || (guncode.toprailmaterial[4].GetComponent<Renderer>().enabled) || (guncode.toprailmaterial[7].GetComponent<Renderer>().enabled)) { GameObject.Find("TopFlash Button").SendMessage("enablethis"); }

        // Capacity comes from the first enabled magazine in index order: 30, 15, 30, 100 or 30. If
        // none is enabled, bulletfull keeps its inherited value.
        if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled) { bulletfull = 30; }
        else if (guncode.magazinematerial[1].GetComponent<Renderer>().enabled) { bulletfull = 15; }
        else if (guncode.magazinematerial[2].GetComponent<Renderer>().enabled) { bulletfull = 30; }
        else if (guncode.magazinematerial[3].GetComponent<Renderer>().enabled) { bulletfull = 100; }
        else if (guncode.magazinematerial[4].GetComponent<Renderer>().enabled) { bulletfull = 30; }

        // This is called only after bulletfull has been assigned above.
        startbullet();

        // sightsnumber selects the sprite family. Sights 0 and 6 use one fixed sprite. Families 1,
        // 2, 3 and 5 choose a variant from guntexture, and a value outside 0 to 4 loads no sprite.
        if (guncode.sightsnumber == 0) { GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_acog")); }
        else if (guncode.sightsnumber == 3)
        {
            if (guntexture == 0) { GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_scar_a")); }
            if (guntexture == 1) { GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_scar_b")); }
            if (guntexture == 2) { GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_scar_c")); }
            if (guntexture == 3) { GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_scar_d")); }
            if (guntexture == 4) { GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_scar_e")); }
        }
        else if (guncode.sightsnumber == 1)
        {
            if (guntexture == 0) { GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointa")); }
            if (guntexture == 1) { GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointb")); }
            if (guntexture == 2) { GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointc")); }
            if (guntexture == 3) { GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointd")); }
            if (guntexture == 4) { GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointe")); }
            // Aimpoint, holographic and reflex sights also turn on the coloured crosshair. ACOG,
            // sight 3 and the night-vision scope do not.
            GameObject.Find("colored crosshair").SendMessage("work");
        }
        else if (guncode.sightsnumber == 2)
        {
            if (guntexture == 0) { GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographica")); }
            if (guntexture == 1) { GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographicb")); }
            if (guntexture == 2) { GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographicc")); }
            if (guntexture == 3) { GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographicd")); }
            if (guntexture == 4) { GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographice")); }
            GameObject.Find("colored crosshair").SendMessage("work");
        }
        else if (guncode.sightsnumber == 5)
        {
            if (guntexture == 0) { GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexa")); }
            if (guntexture == 1) { GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexb")); }
            if (guntexture == 2) { GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexc")); }
            if (guntexture == 3) { GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexd")); }
            if (guntexture == 4) { GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexe")); }
            GameObject.Find("colored crosshair").SendMessage("work");
        }
        else if (guncode.sightsnumber == 6) { GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/nv_scope")); }
    }

    /// <summary>
    /// The first enabled barrel decides the sound, played at half volume. Barrels 2, 3 and 6 use
    /// shootgunsl and the rest use shootgun. Startbuild is then broadcast to that barrel and its
    /// children. With no barrel enabled, nothing plays.
    /// </summary>
    public override void shootvoices()
    {
        if (guncode.barrelmaterial[0].GetComponent<Renderer>().enabled) { GetComponent<AudioSource>().PlayOneShot(shootgun, 0.5f); guncode.barrelmaterial[0].BroadcastMessage("Startbuild", "1"); }
        else if (guncode.barrelmaterial[1].GetComponent<Renderer>().enabled) { GetComponent<AudioSource>().PlayOneShot(shootgun, 0.5f); guncode.barrelmaterial[1].BroadcastMessage("Startbuild", "1"); }
        else if (guncode.barrelmaterial[2].GetComponent<Renderer>().enabled) { GetComponent<AudioSource>().PlayOneShot(shootgunsl, 0.5f); guncode.barrelmaterial[2].BroadcastMessage("Startbuild", "1"); }
        else if (guncode.barrelmaterial[3].GetComponent<Renderer>().enabled) { GetComponent<AudioSource>().PlayOneShot(shootgunsl, 0.5f); guncode.barrelmaterial[3].BroadcastMessage("Startbuild", "1"); }
        else if (guncode.barrelmaterial[4].GetComponent<Renderer>().enabled) { GetComponent<AudioSource>().PlayOneShot(shootgun, 0.5f); guncode.barrelmaterial[4].BroadcastMessage("Startbuild", "1"); }
        else if (guncode.barrelmaterial[5].GetComponent<Renderer>().enabled) { GetComponent<AudioSource>().PlayOneShot(shootgun, 0.5f); guncode.barrelmaterial[5].BroadcastMessage("Startbuild", "1"); }
        else if (guncode.barrelmaterial[6].GetComponent<Renderer>().enabled) { GetComponent<AudioSource>().PlayOneShot(shootgunsl, 0.5f); guncode.barrelmaterial[6].BroadcastMessage("Startbuild", "1"); }
    }

    
    /// <summary>
    /// Plays a magazine-specific sound, lowers the magazine by 1.5 local units over 0.6 s, may
    /// shift it sideways, raises it over another 0.6 s, and only then calls reloadbullet. A full
    /// reload therefore lasts about 1.2 s.
    /// </summary>
    public override IEnumerator reload()
    {
        if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(magazine);
        }
        // This check is separate from the chain above, so magazine 0 plays its sound here and then
        // falls into the chain that starts with magazine 4.
        if (guncode.magazinematerial[4].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(magazine);
        }
        else if (guncode.magazinematerial[1].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(magazine);
        }
        else if (guncode.magazinematerial[3].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(drummagazine);
        }
        else if (guncode.magazinematerial[2].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(dualmag1);
        }
        // For magazine 2, magazinecount alternates 1, 0, 1, 0 over successive reloads.
        if (guncode.magazinematerial[2].GetComponent<Renderer>().enabled)
        {
            magazinecount++;
            if (magazinecount == 2) { magazinecount = 0; }
        }

        yield return magazinepiece.transform.DOLocalMoveY(-1.5f, 0.6f).WaitForCompletion();
        // The sideways shift happens while the magazine is lowered. On reloads where magazinecount
        // is 0 it sits at x -0.14, and otherwise at x 0. With magazine 2 the first reload leaves
        // it at 0 and the second at -0.14, so the position alternates.
        if ((guncode.magazinematerial[2].GetComponent<Renderer>().enabled) && (magazinecount == 0))
            magazinepiece.transform.localPosition = new Vector3(-0.14f, magazinepiece.transform.localPosition.y, magazinepiece.transform.localPosition.z);
        else
            magazinepiece.transform.localPosition = new Vector3(0f, magazinepiece.transform.localPosition.y, magazinepiece.transform.localPosition.z);

        yield return magazinepiece.transform.DOLocalMoveY(0, 0.6f).WaitForCompletion();
        reloadbullet();
    }
    
    
    /// <summary>
    /// Sends bulletcount to bodymaterial[0] and its children as the "jump" argument. The counter
    /// cycles through 0 to 11.
    /// </summary>
    public override IEnumerator throwbullet()
    {
        guncode.bodymaterial[0].BroadcastMessage("jump", bulletcount);
        bulletcount++;
        if (bulletcount == 12) { bulletcount = 0; }
        yield return null;
    }

    /// <summary>
    /// Only the ACOG, sight 0, narrows the camera to 10 degrees. Other sights leave fieldOfView
    /// unchanged here.
    /// </summary>
    public override void fieldofview()
    {
        if ((guncode.sightsnumber == 0)) { Camera.main.fieldOfView = 10f; }
    }

    /// <summary>
    /// The bomb and shotgun hooks both start the same coroutine. The m203 and shotgun flags, not
    /// the hook that was called, decide which action runs.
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

    /// <summary>
    /// shotgunwaited is the lock. A second call made while one is running exits at once, as does a
    /// call where checkgrenadeshooting returns false. The lock is released at the end of every
    /// path, including when neither flag is set.
    /// </summary>
    public IEnumerator backforward()
    {
        if (!shotgunwaited) { yield break; }
        if (!checkgrenadeshooting()) { yield break; }
        shotgunwaited = false;
        if (shotgun)
        {
            guncode.bottomrailmaterial[6].BroadcastMessage("Startbuild", "1");
            GetComponent<AudioSource>().PlayOneShot(shotguns);
            // Calls shotgunfire eight times within one frame.
            for (int i = 0; i < 8; i++)
            {
                shotgunfire();
            }
        }

        if (shotgun)
        {
            // After goback and a 0.3 s pause, part 8 moves back 0.04 per fixed step until z ≤ 1.2,
            // then forward until z ≥ 1.5. Starting from 1.5, each leg takes about 8 steps.
            goback();
            yield return new WaitForSeconds(0.3f);

            while (guncode.bottomrailmaterial[8].transform.localPosition.z > 1.2f)
            {
                guncode.bottomrailmaterial[8].transform.localPosition -= new Vector3(0, 0, 0.04f);
                yield return new WaitForFixedUpdate();
            }
            while (guncode.bottomrailmaterial[8].transform.localPosition.z < 1.5f)
            {
                guncode.bottomrailmaterial[8].transform.localPosition += new Vector3(0, 0, 0.04f);
                yield return new WaitForFixedUpdate();
            }
        }
        else if (m203)
        {
            // A round is created only when none is loaded, such as on the first shot. It is placed
            // at a world position, then parented to bomb[2] and given its local pose, scale 0.25
            // and a 90° yaw.
            if (bomb[0] == null)
            {
                bomb[0] = (GameObject)Instantiate(instbomb, new Vector3(0.08110933f, 0.8901829f, -9.24437f), Quaternion.identity);
                bomb[0].transform.parent = bomb[2].transform;
                bomb[0].transform.localPosition = new Vector3(-0.4506377f, 0.1130509f, 0);
                bomb[0].transform.localEulerAngles = new Vector3(0, 90f, 0);
                bomb[0].transform.localScale = new Vector3(.25f, .25f, .25f);
            }
            GetComponent<AudioSource>().PlayOneShot(m203s);
            // The loaded round gets bombthrow. Its reference is then overwritten, so the thrown
            // object carries on independently of this array.
            bomb[0].SendMessage("bombthrow");

            goback();

            yield return new WaitForSeconds(0.3f);


            bomb[0] = null;
            // The replacement round is built with the same pose. It is made visible and pushed to
            // local z 1, ahead of the launcher, so it can be slid in.
            bomb[0] = (GameObject)Instantiate(instbomb, new Vector3(0.08110933f, 0.8901829f, -9.24437f), Quaternion.identity);
            bomb[0].transform.parent = bomb[2].transform;
            bomb[0].transform.localPosition = new Vector3(-0.4506377f, 0.1130509f, 0);
            bomb[0].transform.localEulerAngles = new Vector3(0, 90f, 0);
            bomb[0].transform.localScale = new Vector3(.25f, .25f, .25f);
            bomb[0].GetComponent<Renderer>().enabled = true;
            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, 1);
            // Part 3 opens by 0.07 per fixed step until z ≥ 0.7. From its rest z of 0.044 that
            // takes 10 steps and ends near 0.744.
            while (guncode.bottomrailmaterial[3].transform.localPosition.z < 0.7f)
            {
                guncode.bottomrailmaterial[3].transform.localPosition += new Vector3(0, 0, 0.07f);
                yield return new WaitForFixedUpdate();
            }
            // The round slides back by 0.06 per step. From z 1 it passes below 0 after 17 steps,
            // at about -0.02, and the next line snaps it to exactly 0.
            while (bomb[0].transform.localPosition.z > 0)
            {
                bomb[0].transform.localPosition -= new Vector3(0, 0, 0.06f);
                yield return new WaitForFixedUpdate();
            }
            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, 0);
            yield return new WaitForFixedUpdate();
            // Part 3 closes until z ≤ 0.05. The next line then snaps it to its rest value of
            // 0.044, so small overshoots do not build up over repeated shots.
            while (guncode.bottomrailmaterial[3].transform.localPosition.z > 0.05f)
            {
                guncode.bottomrailmaterial[3].transform.localPosition -= new Vector3(0, 0, 0.07f);
                yield return new WaitForFixedUpdate();
            }

            guncode.bottomrailmaterial[3].transform.localPosition = new Vector3(guncode.bottomrailmaterial[3].transform.localPosition.x, guncode.bottomrailmaterial[3].transform.localPosition.y, 0.044f);
        }

        // This line runs after either branch or neither, so the next bombf or shotgunf call can
        // proceed.
        shotgunwaited = true;
    }
}
