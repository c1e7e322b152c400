/*
 * Sets up an AK-style weapon at scene start from whichever attachment renderers are enabled on
 * guncode, then handles the weapon's fire sound, reload animation, shell ejection and under-barrel
 * shotgun or grenade attachment. Start reads those renderers and PlayerPrefs to enable UI buttons
 * through SendMessage, set the m203 and shotgun flags, pick a sight sprite and set bulletfull, and
 * it calls startbullet only after the capacity is known. The overrides reuse that state when they
 * run later. bombf and shotgunf both start backforward, which uses shotgunwaited as a lock so only
 * one under-barrel action runs at a time on this component.
 */
using System.Collections;

using System.Collections.Generic;

using UnityEngine;

using UnityEngine.UI;

using UnityEngine.Advertisements;

using DG.Tweening;



public class fpsrangeak47 : fpsrangemain
{

    public void Start()
    {


        // GameObject.Find returns null when no object has that name, so each Find plus SendMessage
        // in this method needs the named scene object to exist or it throws.
        if (guncode.sightsmaterial[4].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("thermal").SendMessage("work", "green");
        }

        if (guncode.sightsnumber == 5)
        {
            // The key joins the saved slot number and a suffix. For example, slot 2 reads
            // "2bodymaterial". GetInt yields 0 for a missing key, which selects the "a" sprite
            // variant below.
            guntexture = PlayerPrefs.GetInt("" + PlayerPrefs.GetInt("slotnumbering") + "bodymaterial");
        }
        else
        {
            guntexture = PlayerPrefs.GetInt("" + PlayerPrefs.GetInt("slotnumbering") + "sightsmaterial");
        }

        // Because this is an else-if, bottom rail indices 5 or 7 take precedence over index 9, so
        // this method sets at most one of m203 and shotgun. The shotgun is also never enabled when
        // zombiemode is true.
        if (guncode.bottomrailmaterial[5].GetComponent<Renderer>().enabled || guncode.bottomrailmaterial[7].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("Bomb Button").SendMessage("enablethis");
            m203 = true;
        }
        else if (guncode.bottomrailmaterial[9].GetComponent<Renderer>().enabled && !zombiemode)
        {
            GameObject.Find("Shotgun Button").SendMessage("enablethis");
            shotgun = true;
        }


        // Only the first matching group enables a button: side rail indices 6–8 enable SideFlash,
        // 0–2 enable SideAnpeq and 3–5 enable SideLaser.
        if (guncode.siderailmaterial[6].GetComponent<Renderer>().enabled || guncode.siderailmaterial[7].GetComponent<Renderer>().enabled || guncode.siderailmaterial[8].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("SideFlash Button").SendMessage("enablethis");
        }
        else if (guncode.siderailmaterial[0].GetComponent<Renderer>().enabled || guncode.siderailmaterial[1].GetComponent<Renderer>().enabled || guncode.siderailmaterial[2].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("SideAnpeq Button").SendMessage("enablethis");
        }
        else if (guncode.siderailmaterial[3].GetComponent<Renderer>().enabled || guncode.siderailmaterial[4].GetComponent<Renderer>().enabled || guncode.siderailmaterial[5].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("SideLaser Button").SendMessage("enablethis");
        }

        // Top rail indices 5–7 and 2–4 both enable TopLaser and 0–1 enable TopAnpeq, with the
        // first matching group winning.
        if (guncode.toprailmaterial[5].GetComponent<Renderer>().enabled || guncode.toprailmaterial[6].GetComponent<Renderer>().enabled || guncode.toprailmaterial[7].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("TopLaser Button").SendMessage("enablethis");
        }
        else if (guncode.toprailmaterial[0].GetComponent<Renderer>().enabled || guncode.toprailmaterial[1].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("TopAnpeq Button").SendMessage("enablethis");
        }
        else if (guncode.toprailmaterial[2].GetComponent<Renderer>().enabled || guncode.toprailmaterial[3].GetComponent<Renderer>().enabled || guncode.toprailmaterial[4].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("TopLaser Button").SendMessage("enablethis");
        }






        // sightsnumber picks the sprite family and guntexture 0–4 picks the suffix a–e. For
        // example, sightsnumber 2 with guntexture 3 loads "aim/aim_holographicd". A guntexture
        // outside 0–4 sends no sprite, but sights 1–3 still trigger the colored crosshair.
        if (guncode.sightsnumber == 1) //aim
        {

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


            GameObject.Find("colored crosshair").SendMessage("work");
        }
        else if (guncode.sightsnumber == 2) //hologram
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
        else if (guncode.sightsnumber == 3) //reflex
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
        else if (guncode.sightsnumber == 5) //AK sight
        {

            if (guntexture == 0)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aksight_a"));
            }
            if (guntexture == 1)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aksight_b"));
            }
            if (guntexture == 2)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aksight_c"));
            }
            if (guntexture == 3)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aksight_d"));
            }
            if (guntexture == 4)
            {
                GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aksight_e"));
            }


        }
        else if (guncode.sightsnumber == 0 ) //ACOG
        {


            GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_acog"));
        }

        else if (guncode.sightsnumber == 4 ) //Nightvision
        {


            GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/nv_scope"));
        }






        // Capacity comes from the first enabled magazine renderer in index order: 0 and 1 give 30,
        // 2 gives 15, and 3 and 4 give 100. If none is enabled, bulletfull keeps whatever value it
        // already had.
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
        else if (guncode.magazinematerial[4].GetComponent<Renderer>().enabled)
        {
            bulletfull = 100;
        }




        // This runs after bulletfull is assigned so that startbullet sees the chosen capacity.
        startbullet();
























    }




    /// <summary>
    /// The first enabled handle renderer among indices 0–11 decides the shot: 0–8 play shootgun and
    /// 9–11 play shootgunsl, all at volume scale 0.3, and "Startbuild" is broadcast to that handle
    /// and its children. The barrel checks are reached only when no handle renderer is enabled, and
    /// they broadcast on the handle object with the matching index.
    /// </summary>
    public override void shootvoices()
    {
        if (guncode.handlematerial[0].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun, 0.3f);
            guncode.handlematerial[0].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.handlematerial[1].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun, 0.3f);
            guncode.handlematerial[1].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.handlematerial[2].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun, 0.3f);
            guncode.handlematerial[2].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.handlematerial[3].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun, 0.3f);
            guncode.handlematerial[3].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.handlematerial[4].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun, 0.3f);
            guncode.handlematerial[4].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.handlematerial[5].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun, 0.3f);
            guncode.handlematerial[5].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.handlematerial[6].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun, 0.3f);
            guncode.handlematerial[6].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.handlematerial[7].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun, 0.3f);
            guncode.handlematerial[7].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.handlematerial[8].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun, 0.3f);
            guncode.handlematerial[8].BroadcastMessage("Startbuild", "1");
        }

        else if (guncode.handlematerial[9].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgunsl, 0.3f);
            guncode.handlematerial[9].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.handlematerial[10].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgunsl, 0.3f);
            guncode.handlematerial[10].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.handlematerial[11].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgunsl, 0.3f);
            guncode.handlematerial[11].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.barrelmaterial[0].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun, 0.3f);
            guncode.handlematerial[0].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.barrelmaterial[1].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun, 0.3f);
            guncode.handlematerial[1].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.barrelmaterial[2].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun, 0.3f);
            guncode.handlematerial[2].BroadcastMessage("Startbuild", "1");
        }
    }



    /// <summary>
    /// Index 0 is tested on its own ahead of the else-if chain over indices 4, 2, 3 and 1, which
    /// picks the drum, plain or dual magazine sound.
    /// </summary>
    public override IEnumerator reload()
    {
        if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(magazine);
        }
        if (guncode.magazinematerial[4].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(drummagazine);
        }
        else if (guncode.magazinematerial[2].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(magazine);
        }
        else if (guncode.magazinematerial[3].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(drummagazine);
        }
        else if (guncode.magazinematerial[1].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(dualmag);
        }
        if (guncode.magazinematerial[1].GetComponent<Renderer>().enabled == true)
        {
            // The counter alternates for the dual magazine. From 0, one reload makes it 1, which
            // leaves the magazine at x = 0. The next reload reaches 2 and wraps to 0, which shifts
            // it to x = 0.035, so successive reloads swap between the two positions.
            magazinecount++; if (magazinecount == 2) { magazinecount = 0; }
        }
        // WaitForCompletion makes the coroutine wait for the 0.6 s DOTween move down to y = -0.5.
        // The x shift is applied while the magazine is out of view, and the move back up takes
        // another 0.6 s.
        yield return magazinepiece.transform.DOLocalMoveY(-0.5f, 0.6f).WaitForCompletion();

        if (guncode.magazinematerial[1].GetComponent<Renderer>().enabled == true && magazinecount == 0)
        {
            magazinepiece.transform.localPosition = new Vector3(0.035f, magazinepiece.transform.localPosition.y, magazinepiece.transform.localPosition.z);
        }
        else
        {
            magazinepiece.transform.localPosition = new Vector3(0f, magazinepiece.transform.localPosition.y, magazinepiece.transform.localPosition.z);
        }
        yield return magazinepiece.transform.DOLocalMoveY(0, 0.6f).WaitForCompletion();

        // Ammo is refilled only after both tweens finish, about 1.2 s after the reload starts.
        reloadbullet();

    }
    public override IEnumerator throwbullet()
    {
        // "jump" is broadcast with the current count before the increment, so receivers see 0
        // through 11 in turn and then 0 again.
        guncode.bodymaterial[0].BroadcastMessage("jump", bulletcount);
        bulletcount++;
        if (bulletcount == 12) { bulletcount = 0; }




        // The single yield exists only so the override can satisfy the IEnumerator signature; the
        // work above runs immediately when the coroutine starts.
        yield return null;

    }

    public override void fieldofview()
    {




        // Only the ACOG sight (0) narrows the main camera to 10 degrees; other sights leave
        // fieldOfView unchanged here.
        if (guncode.sightsnumber == 0) //acog
        {
            Camera.main.fieldOfView = 10;
        }
    }

    public override IEnumerator bombf()
    {
        // bombf and shotgunf start the same coroutine, and backforward chooses the action from the
        // shotgun and m203 flags and the enabled bottom rail renderer.
        StartCoroutine(backforward());

        yield return null;
    }
    public override IEnumerator shotgunf()
    {
        StartCoroutine(backforward());
        yield return null;
    }
    public IEnumerator backforward()
    {
        // Both early exits happen before shotgunwaited is cleared, so a rejected
        // checkgrenadeshooting leaves the lock free for the next attempt.
        if (shotgunwaited == false) { yield break; }
        if (checkgrenadeshooting() == false) { yield break; }
        shotgunwaited = false;
        if (shotgun)
        {
            guncode.bottomrailmaterial[9].BroadcastMessage("Startbuild", "1");
            GetComponent<AudioSource>().PlayOneShot(shotguns);


            // Each shotgun shot calls shotgunfire eight times in one frame after a single sound.
            for (int i = 0; i < 8; i++)
            {
                shotgunfire();
            }
        }




        if (shotgun)
        {

            goback();

            yield return new WaitForSeconds(0.3f);


            // Bottom rail piece 11 moves 0.04 along local z per physics step. From z = 1.3 it
            // needs about 8 steps to reach 1.0, and "jump" is sent to piece 9 at the bottom of the
            // stroke before the piece returns to 1.3 the same way.
            while (guncode.bottomrailmaterial[11].transform.localPosition.z > 1.0f)
            {
                guncode.bottomrailmaterial[11].transform.localPosition -= new Vector3(0, 0, 0.04f);

                yield return new WaitForFixedUpdate();

            }
            guncode.bottomrailmaterial[9].BroadcastMessage("jump", 1);

            while (guncode.bottomrailmaterial[11].transform.localPosition.z < 1.3f)
            {
                guncode.bottomrailmaterial[11].transform.localPosition += new Vector3(0, 0, 0.04f);

                yield return new WaitForFixedUpdate();

            }
        }
        else if (m203 && guncode.bottomrailmaterial[5].GetComponent<Renderer>().enabled)
        {
            // Slot 0 of bomb holds the loaded round, while slots 2 and 3 serve as parent
            // transforms for the index 5 and index 7 launchers. A round is created here only when
            // none is loaded.
            if (bomb[0] == null)
            {
                bomb[0] = (GameObject)Instantiate(instbomb, Vector3.zero, Quaternion.identity);
                bomb[0].transform.parent = bomb[2].transform;
                bomb[0].transform.localPosition = new Vector3(0, 0.08f, -0.12f);
                bomb[0].transform.localEulerAngles = new Vector3(0, 180f, 0);
            }
            GetComponent<AudioSource>().PlayOneShot(m203s);
            // goback runs in the same frame as "bombthrow", and the 0.3 s wait follows before
            // reloading.
            bomb[0].SendMessage("bombthrow");
            goback();

            yield return new WaitForSeconds(0.3f);

            // Only the reference is dropped; the fired object is not destroyed by this code.
            bomb[0] = null;


            bomb[0] = (GameObject)Instantiate(instbomb, Vector3.zero, Quaternion.identity);
            bomb[0].transform.parent = bomb[2].transform;
            bomb[0].transform.localPosition = new Vector3(0, 0.08f, bomb[0].transform.localPosition.z);
            bomb[0].transform.localEulerAngles = new Vector3(0, 180f, 0);

            // The new round starts below the mount at y = -0.5 and z = -0.275 and rises 0.03 per
            // frame. That takes 19 frames to pass 0.05 (-0.5 + 19 × 0.03 = 0.07), and it then
            // snaps to 0.08.
            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, -0.5f, bomb[0].transform.localPosition.z);

            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, -0.275f);
            while (bomb[0].transform.localPosition.y < 0.05f)
            {
                bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y + 0.03f, bomb[0].transform.localPosition.z);
                yield return null;
            }
            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, 0.08f, bomb[0].transform.localPosition.z);
            yield return new WaitForFixedUpdate();
            yield return new WaitForFixedUpdate();
            // The round then slides 0.015 per frame from z = -0.275, which takes about 5 frames to
            // pass -0.21, before snapping to -0.18.
            while (bomb[0].transform.localPosition.z < -0.21f)
            {
                bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, bomb[0].transform.localPosition.z + 0.015f);
                yield return null;
            }

            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, -0.18f);
            // The reloaded round stays in bomb[0] but is hidden, so the next fire skips the
            // creation step and sends "bombthrow" to this object.
            bomb[0].GetComponent<Renderer>().enabled = false;


        }
        else if (m203 && guncode.bottomrailmaterial[7].GetComponent<Renderer>().enabled)
        {
            if (bomb[0] == null)
            {
                bomb[0] = (GameObject)Instantiate(instbomb, Vector3.zero, Quaternion.identity);
                // This launcher uses the bomb[3] mount and shorter z values: loading starts at
                // -0.21, slides until past -0.15 and snaps to -0.12, with the same 19-frame rise.
                bomb[0].transform.parent = bomb[3].transform;
                bomb[0].transform.localPosition = new Vector3(0, 0.08f, -0.12f);
                bomb[0].transform.localEulerAngles = new Vector3(0, 180f, 0);
            }
            GetComponent<AudioSource>().PlayOneShot(m203s);
            bomb[0].SendMessage("bombthrow");
            goback();

            yield return new WaitForSeconds(0.3f);

            bomb[0] = null;

            bomb[0] = (GameObject)Instantiate(instbomb, Vector3.zero, Quaternion.identity);
            bomb[0].transform.parent = bomb[3].transform;
            bomb[0].transform.localPosition = new Vector3(0, 0.08f, bomb[0].transform.localPosition.z);
            bomb[0].transform.localEulerAngles = new Vector3(0, 180f, 0);
            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, -0.5f, bomb[0].transform.localPosition.z);
            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, -0.21f);
            while (bomb[0].transform.localPosition.y < 0.05f)
            {
                bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y + 0.03f, bomb[0].transform.localPosition.z);
                yield return null;
            }
            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, 0.08f, bomb[0].transform.localPosition.z);
            yield return new WaitForFixedUpdate();
            yield return new WaitForFixedUpdate();
            while (bomb[0].transform.localPosition.z < -0.15f)
            {
                bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, bomb[0].transform.localPosition.z + 0.015f);
                yield return null;
            }

            bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, -0.12f);
            bomb[0].GetComponent<Renderer>().enabled = false;

        }


        // The lock is released only after the chosen animation completes. When neither the shotgun
        // nor an m203 branch applies, it is released at once.
        shotgunwaited = true;
    }
}
