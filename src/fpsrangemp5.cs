/*
 * Runs the MP5 version of the range weapon behaviour on top of fpsrangemain. Start reads which
 * attachment pieces are installed by checking which renderers in the guncode arrays are enabled,
 * and which colour variant is chosen by reading PlayerPrefs. From these it sets the magazine size,
 * enables the side-rail and grenade buttons and sends the aiming overlay sprite. The overrides
 * then use the same renderer checks for firing sound, reload animation, shell ejection, field of
 * view and the grenade-launcher cycle. They share magazinepiece, guntexture, bulletfull, m203,
 * magazinecount, bulletcount, shotgunwaited and the bomb array, and reload relies on magazinepiece
 * having been found in Start.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;

public class fpsrangemp5 : fpsrangemain
{
    /// <summary>
    /// Attachment state is never stored as an id here; every check asks whether a given slot's
    /// Renderer is enabled, so the visible model is the source of truth.
    /// </summary>
    public void Start()
    {
        // GameObject.Find returns null when no active object has this name, and reload later moves
        // this object without checking.
        magazinepiece = GameObject.Find("mp5_magazine");

        // The PlayerPrefs key is the slot number joined to a suffix, e.g. slot 3 reads
        // "3bodymaterial". With sightsnumber 10 the colour index comes from the body setting,
        // otherwise from the sights setting. A missing key gives 0, which selects the "a" sprites
        // below.
        if (guncode.sightsnumber == 10)
        {
            guntexture = PlayerPrefs.GetInt(PlayerPrefs.GetInt("slotnumbering")
                + "bodymaterial");
        }
        else
        {
            guntexture = PlayerPrefs.GetInt(PlayerPrefs.GetInt("slotnumbering")
                + "sightsmaterial");
        }
        // The side-rail indices come in groups spaced five apart (2/7/12, 3/8/13, 4/9/14), each
        // group mapping to one button. Because this is an else-if chain, only the first matching
        // button is enabled even if pieces from several groups are visible.
        if (guncode.siderailmaterial[2].GetComponent<Renderer>().enabled
            || guncode.siderailmaterial[7].GetComponent<Renderer>().enabled
            || guncode.siderailmaterial[12].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("SideAnpeq Button").SendMessage("enablethis");
        }
        else if (guncode.siderailmaterial[3].GetComponent<Renderer>().enabled
            || guncode.siderailmaterial[8].GetComponent<Renderer>().enabled
            || guncode.siderailmaterial[13].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("SideFlash Button").SendMessage("enablethis");
        }
        else if (guncode.siderailmaterial[4].GetComponent<Renderer>().enabled
            || guncode.siderailmaterial[9].GetComponent<Renderer>().enabled
            || guncode.siderailmaterial[14].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("SideLaser Button").SendMessage("enablethis");
        }

        // Sights indices 4 and 9 both start the thermal object, passing "green" as the argument.
        if (guncode.sightsmaterial[4].GetComponent<Renderer>().enabled
            || guncode.sightsmaterial[9].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("thermal").SendMessage("work", "green");
        }

        // Any of these four bottom-rail pieces sets m203, which backforward checks before running
        // the grenade sequence.
        if (guncode.bottomrailmaterial[7].GetComponent<Renderer>().enabled
            || guncode.bottomrailmaterial[17].GetComponent<Renderer>().enabled
            || guncode.bottomrailmaterial[27].GetComponent<Renderer>().enabled
            || guncode.bottomrailmaterial[36].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("Bomb Button").SendMessage("enablethis");
            m203 = true;
        }

        // Magazine indices pair up as i and i+5. Pairs 1 through 4 all give 30 rounds and pair 0/5
        // gives 100. If no magazine renderer is enabled, bulletfull keeps whatever value it
        // already had.
        if (guncode.magazinematerial[1].GetComponent<Renderer>().enabled
            || guncode.magazinematerial[6].GetComponent<Renderer>().enabled)
        {
            bulletfull = 30;
        }
        else if (guncode.magazinematerial[2].GetComponent<Renderer>().enabled
            || guncode.magazinematerial[7].GetComponent<Renderer>().enabled)
        {
            bulletfull = 30;
        }
        else if (guncode.magazinematerial[3].GetComponent<Renderer>().enabled
            || guncode.magazinematerial[8].GetComponent<Renderer>().enabled)
        {
            bulletfull = 30;
        }
        else if (guncode.magazinematerial[4].GetComponent<Renderer>().enabled
            || guncode.magazinematerial[9].GetComponent<Renderer>().enabled)
        {
            bulletfull = 30;
        }
        else if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled
            || guncode.magazinematerial[5].GetComponent<Renderer>().enabled)
        {
            bulletfull = 100;
        }
        // startbullet is called only after the chain above has had its chance to set bulletfull.
        startbullet();

        //sight
        if (guncode.sightsnumber == 1 || guncode.sightsnumber == 6)
        {
            if (guntexture == 0)
            {
                GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/aim_aimpointa"));
            }
            if (guntexture == 1)
            {
                GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/aim_aimpointb"));
            }
            if (guntexture == 2)
            {
                GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/aim_aimpointc"));
            }
            if (guntexture == 3)
            {
                GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/aim_aimpointd"));
            }
            if (guntexture == 4)
            {
                GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/aim_aimpointe"));
            }
            GameObject.Find("colored crosshair").SendMessage("work");
        }
        else if (guncode.sightsnumber == 2 || guncode.sightsnumber == 7)
        {
            if (guntexture == 0)
            {
                GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/aim_holographica"));
            }
            if (guntexture == 1)
            {
                GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/aim_holographicb"));
            }
            if (guntexture == 2)
            {
                GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/aim_holographicc"));
            }
            if (guntexture == 3)
            {
                GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/aim_holographicd"));
            }
            if (guntexture == 4)
            {
                GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/aim_holographice"));
            }
            GameObject.Find("colored crosshair").SendMessage("work");
        }
        else if (guncode.sightsnumber == 3 || guncode.sightsnumber == 8)
        {
            if (guntexture == 0)
            {
                GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/aim_reflexa"));
            }
            if (guntexture == 1)
            {
                GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/aim_reflexb"));
            }
            if (guntexture == 2)
            {
                GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/aim_reflexc"));
            }
            if (guntexture == 3)
            {
                GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/aim_reflexd"));
            }
            if (guntexture == 4)
            {
                GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/aim_reflexe"));
            }
            GameObject.Find("colored crosshair").SendMessage("work");
        }
        else if (guncode.sightsnumber == 4 || guncode.sightsnumber == 9)
        {
            GameObject.Find("zoom image").SendMessage("work",
                Resources.Load<Sprite>("aim/nv_scope"));
        }
        else if (guncode.sightsnumber == 10)
        {
            if (guncode.handguardmaterial[0].GetComponent<Renderer>().enabled
            || guncode.handguardmaterial[6].GetComponent<Renderer>().enabled
            || guncode.handguardmaterial[12].GetComponent<Renderer>().enabled)
            {
                if (guntexture == 0)
                {
                    GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/mp5_sighta"));
                }
                if (guntexture == 1)
                {
                    GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/mp5_sightb"));
                }
                if (guntexture == 2)
                {
                    GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/mp5_sightc"));
                }
                if (guntexture == 3)
                {
                    GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/mp5_sightd"));
                }
                if (guntexture == 4)
                {
                    GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/mp5_sighte"));
                }
            }
            if (guncode.handguardmaterial[3].GetComponent<Renderer>().enabled)
            {
                if (guntexture == 0)
                {
                    GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/mp5h2_sighta"));
                }
                if (guntexture == 1)
                {
                    GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/mp5h2_sightb"));
                }
                if (guntexture == 2)
                {
                    GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/mp5h2_sightc"));
                }
                if (guntexture == 3)
                {
                    GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/mp5h2_sightd"));
                }
                if (guntexture == 4)
                {
                    GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/mp5h2_sighte"));
                }
            }
            if (guncode.handguardmaterial[9].GetComponent<Renderer>().enabled)
            {
                if (guntexture == 0)
                {
                    GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/mp5h4_sighta"));
                }
                if (guntexture == 1)
                {
                    GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/mp5h4_sightb"));
                }
                if (guntexture == 2)
                {
                    GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/mp5h4_sightc"));
                }
                if (guntexture == 3)
                {
                    GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/mp5h4_sightd"));
                }
                if (guntexture == 4)
                {
                    GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/mp5h4_sighte"));
                }
            }
            if (guncode.handguardmaterial[15].GetComponent<Renderer>().enabled)
            {
                if (guntexture == 0)
                {
                    GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/mp5h6_sighta"));
                }
                if (guntexture == 1)
                {
                    GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/mp5h6_sightb"));
                }
                if (guntexture == 2)
                {
                    GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/mp5h6_sightc"));
                }
                if (guntexture == 3)
                {
                    GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/mp5h6_sightd"));
                }
                if (guntexture == 4)
                {
                    GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/mp5h6_sighte"));
                }
            }
        }
        // Sights 0 and 5 are not part of the else-if chain above, so they are handled here.
        // Resources.Load returns null if the path does not exist.
        if (guncode.sightsnumber == 0 || guncode.sightsnumber == 5)
        {
            GameObject.Find("zoom image").SendMessage("work",
                    Resources.Load<Sprite>("aim/aim_acog"));
        }

    }

    /// <summary>
    /// The first enabled renderer, checking top rail 0 to 12 and then barrel 0 to 4, decides the
    /// sound and which piece gets Startbuild. Top rail 3 to 6 play shootgunsl and all others play
    /// shootgun. If nothing in these lists is enabled, no sound plays and no Startbuild is sent.
    /// </summary>
    public override void shootvoices()
    {
        if (guncode.toprailmaterial[0].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            // BroadcastMessage reaches this piece's GameObject and all its children, passing the
            // string "1".
            guncode.toprailmaterial[0].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.toprailmaterial[1].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.toprailmaterial[1].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.toprailmaterial[2].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.toprailmaterial[2].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.toprailmaterial[3].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgunsl);
            guncode.toprailmaterial[3].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.toprailmaterial[4].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgunsl);
            guncode.toprailmaterial[4].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.toprailmaterial[5].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgunsl);
            guncode.toprailmaterial[5].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.toprailmaterial[6].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgunsl);
            guncode.toprailmaterial[6].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.toprailmaterial[7].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.toprailmaterial[7].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.toprailmaterial[8].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.toprailmaterial[8].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.toprailmaterial[9].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.toprailmaterial[9].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.toprailmaterial[10].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.toprailmaterial[10].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.toprailmaterial[11].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.toprailmaterial[11].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.toprailmaterial[12].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.toprailmaterial[12].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.barrelmaterial[0].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.barrelmaterial[0].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.barrelmaterial[1].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.barrelmaterial[1].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.barrelmaterial[2].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.barrelmaterial[2].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.barrelmaterial[3].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.barrelmaterial[3].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.barrelmaterial[4].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.barrelmaterial[4].BroadcastMessage("Startbuild", "1");
        }
    }

    /// <summary>
    /// The magazine sounds use independent ifs, unlike the else-if chain in Start, so two sounds
    /// can play together if pieces from two pairs are enabled at once.
    /// </summary>
    public override IEnumerator reload()
    {
        //play magazine sound
        if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled
            || guncode.magazinematerial[5].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(drummagazine);
        }
        if (guncode.magazinematerial[1].GetComponent<Renderer>().enabled
            || guncode.magazinematerial[6].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(magazine);
        }
        if (guncode.magazinematerial[2].GetComponent<Renderer>().enabled
            || guncode.magazinematerial[7].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(magazine);
        }
        if (guncode.magazinematerial[3].GetComponent<Renderer>().enabled
            || guncode.magazinematerial[8].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(dualmag1);
        }
        if (guncode.magazinematerial[4].GetComponent<Renderer>().enabled
            || guncode.magazinematerial[9].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(dualmag1);
        }

        //change the bullet position
        if (guncode.magazinematerial[3].GetComponent<Renderer>().enabled
            || guncode.magazinematerial[4].GetComponent<Renderer>().enabled
            || guncode.magazinematerial[8].GetComponent<Renderer>().enabled
            || guncode.magazinematerial[9].GetComponent<Renderer>().enabled)
        {
            magazinecount++;
            if (magazinecount == 2)
            {
                magazinecount = 0;
            }
        }

        // WaitForCompletion suspends the coroutine until the 0.6 s drop to local y -3.5 finishes,
        // so the sideways shift below happens while the magazine is lowered.
        yield return magazinepiece.transform.DOLocalMoveY(-3.5f, 0.6f).WaitForCompletion();

        // For the four magazine indices above, a count of 0 puts the magazine at x 0.3 and a count
        // of 1 puts it at x 0. Every other magazine is always put back at x 0, so a leftover 0.3
        // offset is cleared.
        if ((guncode.magazinematerial[3].GetComponent<Renderer>().enabled
            || guncode.magazinematerial[4].GetComponent<Renderer>().enabled
            || guncode.magazinematerial[8].GetComponent<Renderer>().enabled
            || guncode.magazinematerial[9].GetComponent<Renderer>().enabled)
            && magazinecount == 0)
        {
            magazinepiece.transform.localPosition =
                new Vector3(0.3f, magazinepiece.transform.localPosition.y,
                magazinepiece.transform.localPosition.z);
        }
        else
        {
            magazinepiece.transform.localPosition =
                    new Vector3(0, magazinepiece.transform.localPosition.y,
                    magazinepiece.transform.localPosition.z);
        }
            
        // The magazine rises back to local y 0 over 0.6 s, and reloadbullet runs only after this
        // second tween completes.
        yield return magazinepiece.transform.DOLocalMoveY(0, 0.6f).
            WaitForCompletion();

        reloadbullet();
    }

    /// <summary>
    /// The current index is broadcast with "jump" to body piece 0 and its children, then advanced
    /// so it cycles 0 to 11. For example, after index 11 it wraps to 0.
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
    /// Only sightsnumber 0 changes the main camera FOV, to 10. Every other sight leaves the FOV as
    /// it already is.
    /// </summary>
    public override void fieldofview()
    {
        if (guncode.sightsnumber == 0)
        {
            Camera.main.fieldOfView = 10;
        }
    }

    /// <summary>
    /// Both bombf and shotgunf start backforward as a separate coroutine and then finish after one
    /// frame, so the caller does not wait for the grenade cycle.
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
    /// shotgunwaited works as a busy flag. Both early exits leave before it is cleared, and it is
    /// set back to true at the end, so a second call during the cycle does nothing. When m203 is
    /// false the flag is cleared and restored straight away.
    /// </summary>
    public IEnumerator backforward()
    {
        if (!shotgunwaited) yield break;
        if (!checkgrenadeshooting()) yield break;
        shotgunwaited = false;
        if (m203)
        {
            // If no loaded grenade exists yet, one is created under bomb[2] at local (0, 0, 0.08)
            // with no rotation and unit scale.
            if (bomb[0] == null)
            {
                bomb[0] = (GameObject)Instantiate(instbomb,
                Vector3.zero, Quaternion.identity);
                bomb[0].transform.parent = bomb[2].transform;
                bomb[0].transform.localPosition = new Vector3(0, 0, 0.08f);
                bomb[0].transform.localEulerAngles = new Vector3(0, 0, 0);
                bomb[0].transform.localScale = new Vector3(1, 1, 1);
            }
            // The sound, bombthrow and the inherited goback all fire in the same frame before the
            // 0.3 s wait.
            GetComponent<AudioSource>().PlayOneShot(m203s);
            bomb[0].SendMessage("bombthrow");
            goback();
            yield return new WaitForSeconds(0.3f);
            // Only the reference is cleared here; the thrown object itself is left to whatever
            // bombthrow does with it.
            bomb[0] = null;
            //setting the bomb position.
            bomb[0] = (GameObject)Instantiate(instbomb,
                new Vector3(0.08110933f, 0.8901829f, -9.24437f), Quaternion.identity);
            bomb[0].transform.parent = bomb[2].transform;
            bomb[0].transform.localPosition = new Vector3(-3, 0, 0.08f);
            bomb[0].transform.localEulerAngles = new Vector3(0, 0, 0);
            bomb[0].transform.localScale = new Vector3(1, 1, 1);
            // bomb[3] moves forward 0.5 per physics step until its z is at least 3, e.g. 6 steps
            // starting from 0.
            while (bomb[3].transform.localPosition.z < 3)
            {
                bomb[3].transform.localPosition += new Vector3(0, 0, 0.5f);
                yield return new WaitForFixedUpdate();
            }
            // The grenade slides 0.2 per physics step from x -3, about 15 steps. Float rounding
            // can stop the loop just past 0, so the next line snaps x to exactly 0.
            while (bomb[0].transform.localPosition.x < 0)
            {
                bomb[0].transform.localPosition += new Vector3(0.2f, 0, 0);
                yield return new WaitForFixedUpdate();
            }
            bomb[0].transform.localPosition = new Vector3(0, bomb[0].
                transform.localPosition.y, bomb[0].transform.localPosition.z);
            // The reloaded grenade is hidden once it reaches its rest position.
            bomb[0].GetComponent<Renderer>().enabled = false;
            yield return new WaitForFixedUpdate();
            // bomb[3] moves back 0.5 per step until its z is no longer above 0, then is set to
            // exactly 0 so any float drift does not build up over repeated cycles.
            while (bomb[3].transform.localPosition.z > 0)
            {
                bomb[3].transform.localPosition -= new Vector3(0, 0, 0.5f);
                yield return new WaitForFixedUpdate();
            }
            bomb[3].transform.localPosition = new Vector3(
                bomb[3].transform.localPosition.x,
                bomb[3].transform.localPosition.y, 0);
        }
        // Clears the busy state so the next bombf or shotgunf call can start a new cycle.
        shotgunwaited = true;
    }
}
