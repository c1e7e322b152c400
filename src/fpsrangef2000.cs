/*
 * Sets up this rifle's HUD and attachment behaviour from which attachment renderers on guncode are
 * enabled, then overrides the base class hooks for firing sound, reload, shell ejection, zoom,
 * positioning and underbarrel fire. Start reads the enabled renderers once and records the
 * underbarrel choice in the m203 and shotgun flags, which backforward later reads to pick its
 * branch. Bomb and shotgun fire both end in the backforward coroutine, which uses shotgunwaited as
 * a busy flag so only one underbarrel shot runs at a time. Magazine, barrel and sight animations
 * are coroutines that step transforms per fixed update or wait on DOTween tweens.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class fpsrangef2000 : fpsrangemain
{

    public void Start ()
    {
        magazinepiece = GameObject.Find ("f_magazine");
        if (guncode.sightsmaterial [0].GetComponent<Renderer> ().enabled) {
			GameObject.Find ("thermal").SendMessage ("work", "green");
		}
		// The key joins the stored slot number with "sightsmaterial", so slot 2 reads
		// "2sightsmaterial"; the value picks one of five sight sprite variants below, and any
		// value outside 0 to 4 loads no sprite for sights 2, 3 and 4.
		guntexture = PlayerPrefs.GetInt ("" + PlayerPrefs.GetInt ("slotnumbering") + "sightsmaterial");
		// Checks run in priority order, so only the first matching side button is enabled even if
		// several rail pieces are visible.
		if (guncode.siderailmaterial [2].GetComponent<Renderer> ().enabled || guncode.siderailmaterial [5].GetComponent<Renderer> ().enabled) {
			GameObject.Find ("SideAnpeq Button").SendMessage ("enablethis");
		} else if (guncode.siderailmaterial [0].GetComponent<Renderer> ().enabled || guncode.siderailmaterial [3].GetComponent<Renderer> ().enabled) {
			GameObject.Find ("SideFlash Button").SendMessage ("enablethis");
		} else if (guncode.siderailmaterial [1].GetComponent<Renderer> ().enabled || guncode.siderailmaterial [4].GetComponent<Renderer> ().enabled) {
			GameObject.Find ("SideLaser Button").SendMessage ("enablethis");
		}
		if (guncode.bottomrailmaterial [3].GetComponent<Renderer> ().enabled) {
			GameObject.Find ("Bomb Button").SendMessage ("enablethis");
			m203 = true;
		} else if (guncode.bottomrailmaterial [7].GetComponent<Renderer> ().enabled && zombiemode == false) {
			GameObject.Find ("Shotgun Button").SendMessage ("enablethis");
			shotgun = true;
		}
		// If neither magazine renderer is enabled, bulletfull keeps whatever value it already had.
		if (guncode.magazinematerial [0].GetComponent<Renderer> ().enabled) {
			bulletfull = 30;
		} else if (guncode.magazinematerial [1].GetComponent<Renderer> ().enabled) {
			bulletfull = 100;
		}
		startbullet ();
		// Sights 2, 3 and 4 also start the colored crosshair; sights 0, 1 and 5 only set the zoom
		// image, and any other number sets nothing.
		if (guncode.sightsnumber == 1) {
			GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/aim_acog"));
		} else if (guncode.sightsnumber == 2) {
			if (guntexture == 0) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/aim_aimpointa"));
			}
			if (guntexture == 1) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/aim_aimpointb"));
			}
			if (guntexture == 2) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/aim_aimpointc"));
			}
			if (guntexture == 3) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/aim_aimpointd"));
			}
			if (guntexture == 4) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/aim_aimpointe"));
			}
			GameObject.Find ("colored crosshair").SendMessage ("work");
		} else if (guncode.sightsnumber == 3) {
			if (guntexture == 0) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/aim_holographica"));
			}
			if (guntexture == 1) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/aim_holographicb"));
			}
			if (guntexture == 2) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/aim_holographicc"));
			}
			if (guntexture == 3) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/aim_holographicd"));
			}
			if (guntexture == 4) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/aim_holographice"));
			}
			GameObject.Find ("colored crosshair").SendMessage ("work");
		} else if (guncode.sightsnumber == 4) {
			if (guntexture == 0) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/aim_reflexa"));
			}
			if (guntexture == 1) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/aim_reflexb"));
			}
			if (guntexture == 2) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/aim_reflexc"));
			}
			if (guntexture == 3) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/aim_reflexd"));
			}
			if (guntexture == 4) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/aim_reflexe"));
			}
			GameObject.Find ("colored crosshair").SendMessage ("work");
        } else if (guncode.sightsnumber == 5)
        {
            GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/f_scope_aim"));
        } else if (guncode.sightsnumber == 0)
        {
			GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/nv_scope"));
		}
    }

    /// <summary>
    /// Only the first enabled barrel among indexes 0 to 2 plays a sound and starts its effect;
    /// barrel 2 uses the shootgunsl clip, and with none enabled the shot is silent.
    /// </summary>
    public override void shootvoices()
    {
        if (guncode.barrelmaterial[0].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun, 0.5f);
            guncode.barrelmaterial[0].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.barrelmaterial[1].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun, 0.5f);
            guncode.barrelmaterial[1].BroadcastMessage("Startbuild", "1");
        } else if (guncode.barrelmaterial[2].GetComponent<Renderer>().enabled == true)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgunsl, 0.5f);
            guncode.barrelmaterial[2].BroadcastMessage("Startbuild", "1");
        }
    }

    /// <summary>
    /// The magazine drops to local Y -75 and returns to 0 over 0.6 s each, and reloadbullet runs
    /// only after both tweens finish, so ammo is refilled about 1.2 s after the call.
    /// </summary>
    public override IEnumerator reload()
    {
        GetComponent<AudioSource>().PlayOneShot(magazine);
        yield return magazinepiece.transform.DOLocalMoveY(-75, 0.6f).WaitForCompletion();
        yield return magazinepiece.transform.DOLocalMoveY(0, 0.6f).WaitForCompletion();
        reloadbullet();
    }

    /// <summary>
    /// The current bulletcount is sent before incrementing, so the index cycles 0 to 11; after 11
    /// is sent it wraps back to 0.
    /// </summary>
    public override IEnumerator throwbullet()
    {
        guncode.bodymaterial[0].BroadcastMessage("jump", bulletcount);
        bulletcount += 1;
        if (bulletcount == 12)
        {
            bulletcount = 0;
        }
        yield return null;
    }

    /// <summary>
    /// Only sights 1 and 5 narrow the field of view to 10; for other sights the camera's field of
    /// view is left as it is.
    /// </summary>
    public override void fieldofview()
    {
        if (guncode.sightsnumber == 1 || guncode.sightsnumber == 5)
        {
            Camera.main.fieldOfView = 10;
        }
    }

    /// <summary>
    /// Bomb and shotgun fire share backforward, which decides by the m203 and shotgun flags rather
    /// than by which entry point was called.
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
    /// shotgunwaited is cleared before any waiting and set back to true only at the end, so a call
    /// made while a shot is still animating leaves at the first check.
    /// </summary>
    public IEnumerator backforward()
    {
        if (shotgunwaited == false)
        {
            yield break;
        }
        // A false result exits before the busy flag is touched, so the next call can try again.
        if (checkgrenadeshooting() == false)
        {
            yield break;
        }
        shotgunwaited = false;
        if (shotgun == true)
        {
            guncode.bottomrailmaterial[7].BroadcastMessage("Startbuild", "1");
            GetComponent<AudioSource>().PlayOneShot(shotguns);
            int i = 0;
            // Each shotgun blast calls shotgunfire eight times.
            while (i < 8)
            {
                shotgunfire();
                i += 1;
            }
        }

        if (shotgun == true)
        {
            goback();
            yield return new WaitForSeconds(0.3f);
            // Pump animation: part 9 moves back 2.5 units per fixed step until z reaches 100, then
            // forward until 130; from 130 that is 12 steps each way, and each loop ends by
            // snapping z to the exact bound to remove any overshoot.
            while (guncode.bottomrailmaterial[9].transform.localPosition.z > 100)
            {
                guncode.bottomrailmaterial[9].transform.localPosition -= new Vector3(0, 0, 2.5f);
                yield return new WaitForFixedUpdate();
            }
            guncode.bottomrailmaterial[9].transform.localPosition = new Vector3(guncode.bottomrailmaterial[9].transform.localPosition.x,
             guncode.bottomrailmaterial[9].transform.localPosition.y, 100);
            while (guncode.bottomrailmaterial[9].transform.localPosition.z < 130)
            {
                guncode.bottomrailmaterial[9].transform.localPosition += new Vector3(0, 0, 2.5f);
                yield return new WaitForFixedUpdate();
            }
            guncode.bottomrailmaterial[9].transform.localPosition = new Vector3(guncode.bottomrailmaterial[9].transform.localPosition.x,
            guncode.bottomrailmaterial[9].transform.localPosition.y, 130);

        } else
        if (m203 == true)
        {
            // On the first grenade shot no round exists yet, so one is made under rail part 4
            // before bombthrow is sent to it.
            if (bomb[0] == null)
            {
                this.bomb[0] = (GameObject)Instantiate(instbomb, Vector3.zero, Quaternion.identity);
                this.bomb[0].transform.parent = guncode.bottomrailmaterial[4].transform;
                this.bomb[0].transform.localPosition = new Vector3(-0.423727f, 39.32144f, 35.16807f);
                this.bomb[0].transform.localEulerAngles = new Vector3(-1.5f, 179.5f, 0);
            }
            this.GetComponent<AudioSource>().PlayOneShot(m203s);
            this.bomb[0].SendMessage("bombthrow");
            goback();
            yield return new WaitForSeconds(0.3f);
            // The fired round is released and a fresh one is made under rail part 4, then pushed
            // out to local x 300 so it can slide into place.
            this.bomb[0] = null;
            this.bomb[0] = (GameObject)Instantiate(instbomb, new Vector3(0.08110933f, 0.8901829f, -9.24437f), Quaternion.identity);
            this.bomb[0].transform.parent = guncode.bottomrailmaterial[4].transform;
            this.bomb[0].transform.localPosition = new Vector3(-0.423727f, 39.32144f, 35.16807f);
            this.bomb[0].transform.localEulerAngles = new Vector3(-1.5f, 179.5f, 0);
            this.bomb[0].transform.localPosition = new Vector3(300, this.bomb[0].transform.localPosition.y, this.bomb[0].transform.localPosition.z);

            // Rail part 3 opens by moving 10 units per fixed step until z is -90 or less.
            while (guncode.bottomrailmaterial[3].transform.localPosition.z > -90)
            {
                guncode.bottomrailmaterial[3].transform.localPosition -= new Vector3(0, 0, 10f);
                yield return new WaitForFixedUpdate();
            }
            // The new round slides in 40 units per step, from 300 down to -20 after eight steps,
            // so x is snapped back to 0 afterwards.
            while (this.bomb[0].transform.localPosition.x > 0)
            {
                this.bomb[0].transform.localPosition -= new Vector3(40, 0, 0);
                yield return new WaitForFixedUpdate();
            }
            this.bomb[0].transform.localPosition = new Vector3(0, this.bomb[0].transform.localPosition.y, this.bomb[0].transform.localPosition.z);

            yield return new WaitForFixedUpdate();
            // Rail part 3 closes until z is at least -34 and is then set to its fixed closed
            // position.
            while (guncode.bottomrailmaterial[3].transform.localPosition.z < -34)
            {
                guncode.bottomrailmaterial[3].transform.localPosition += new Vector3(0, 0, 10f);
                yield return new WaitForFixedUpdate();
            }
            guncode.bottomrailmaterial[3].transform.localPosition = new Vector3(guncode.bottomrailmaterial[3].transform.localPosition.x, 
            guncode.bottomrailmaterial[3].transform.localPosition.y, -34.99048f);
            // The reloaded round is hidden, so no round is visible on the rail until the next
            // bombthrow.
            this.bomb[0].GetComponent<Renderer>().enabled = false;
        }
        // Reached by both branches, and also when neither flag is set, which clears and restores
        // the flag with no animation.
        shotgunwaited = true;
    }

    /// <summary>
    /// Returns true only when sightsnumber is 20.
    /// </summary>
    public override bool checkpositioning()
    {
        if (guncode.sightsnumber == 20)
        {
            return true;
        } else
        {
            return false;
        }
    }

    /// <summary>
    /// Tweens the held gun to its positioned local pose over 0.3 s and ends the coroutine when the
    /// tween completes.
    /// </summary>
    public override IEnumerator positionit()
    {
        yield return gunnow.transform.DOLocalMove(new Vector3(0, -0.158f, 0.25f), 0.3f).WaitForCompletion();
    }

    /// <summary>
    /// Tweens the gun back to its resting local pose over the same 0.3 s, reversing positionit.
    /// </summary>
    public override IEnumerator unpositionit()
    {
        yield return gunnow.transform.DOLocalMove(new Vector3(0.1013798f, -0.1778558f, 0.4337397f), 0.3f).WaitForCompletion();
    }
}
