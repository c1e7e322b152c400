/*
 * Drives a pump-action shotgun with an under-barrel grenade launcher, on top of fpsrangemain.
 * Start reads which attachments on guncode have visible renderers, enables the matching UI
 * buttons, sets an 18-shell capacity and picks a sight sprite. A shot casts up to eight spread
 * rays, then shootvoices plays the sound and starts pumpload, which works the pump and calls
 * throwbullet partway through. Reload feeds shells one at a time through bulletsloading. Both
 * bombf and shotgunf start backforward, which uses the shotgunwaited flag so only one grenade
 * launch and reload runs at a time.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.UI;

using DG.Tweening;



public class fpsrangeksg : fpsrangemain {
	public bool normalbullet;
	/// <summary>
	/// Shell model that is animated during reload; bulletsloading turns its renderer on.
	/// </summary>
	public Transform shotgunbullet;
	void Start () {
		// The saved key joins the slot number with "sightsmaterial", so slot 2 reads
		// "2sightsmaterial"; the value picks sight variant 0–4.
		guntexture = PlayerPrefs.GetInt(""+PlayerPrefs.GetInt("slotnumbering")+"sightsmaterial");
		if (guncode.sightsmaterial[5].GetComponent<Renderer>().enabled == true) {
			GameObject.Find("thermal").SendMessage("work","green");		
		} 
		// Each rail is an else-if chain, so at most one button per rail is enabled, with priority
		// index 2, then 0, then 1.
		if (guncode.siderailmaterial[2].GetComponent<Renderer>().enabled == true) {
			GameObject.Find("SideAnpeq Button").SendMessage("enablethis");		
		} else if (guncode.siderailmaterial[0].GetComponent<Renderer>().enabled == true) {
			GameObject.Find("SideFlash Button").SendMessage("enablethis");		
		} else if (guncode.siderailmaterial[1].GetComponent<Renderer>().enabled == true) {
			GameObject.Find("SideLaser Button").SendMessage("enablethis");		
		} 
		if (guncode.toprailmaterial[2].GetComponent<Renderer>().enabled == true) {
			GameObject.Find("TopAnpeq Button").SendMessage("enablethis");		
		} else if (guncode.toprailmaterial[0].GetComponent<Renderer>().enabled == true) {
			GameObject.Find("TopFlash Button").SendMessage("enablethis");		
		} else if (guncode.toprailmaterial[1].GetComponent<Renderer>().enabled == true) {
			GameObject.Find("TopLaser Button").SendMessage("enablethis");		
		} 
		// Only bottom-rail index 3 sets m203; the flash and laser options just enable their
		// buttons.
		if (guncode.bottomrailmaterial[3].GetComponent<Renderer>().enabled == true) {
			GameObject.Find("Bomb Button").SendMessage("enablethis");		
			m203 = true;
		} else if (guncode.bottomrailmaterial[1].GetComponent<Renderer>().enabled == true) {
			GameObject.Find("BottomFlash Button").SendMessage("enablethis");		
		} else if (guncode.bottomrailmaterial[2].GetComponent<Renderer>().enabled == true) {
			GameObject.Find("BottomLaser Button").SendMessage("enablethis");		
		} 
		// bulletsloading also uses this value as its stopping point.
		bulletfull = 18;
		startbullet();
		// Sights 1–3 map guntexture 0–4 to one of five sprites, and a value outside that range
		// loads no zoom sprite, though the colored crosshair is still enabled. Sights 4 and 5 use
		// one fixed sprite and no colored crosshair. Sight 0 sets nothing.
		if (guncode.sightsnumber == 2) {
			if (guntexture == 0) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_aimpointa"));
			}
			if (guntexture == 1) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_aimpointb"));
			}
			if (guntexture == 2) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_aimpointc"));
			}
			if (guntexture == 3) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_aimpointd"));
			}
			if (guntexture == 4) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_aimpointe"));
			}
			GameObject.Find("colored crosshair").SendMessage("work");
		} else if (guncode.sightsnumber == 3) {
			if (guntexture == 0) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_holographica"));
			}
			if (guntexture == 1) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_holographicb"));
			}
			if (guntexture == 2) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_holographicc"));
			}
			if (guntexture == 3) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_holographicd"));
			}
			if (guntexture == 4) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_holographice"));
			}
			GameObject.Find("colored crosshair").SendMessage("work");
		} else if (guncode.sightsnumber == 1) {
			if (guntexture == 0) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_reflexa"));
			}
			if (guntexture == 1) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_reflexb"));
			}
			if (guntexture == 2) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_reflexc"));
			}
			if (guntexture == 3) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_reflexd"));
			}
			if (guntexture == 4) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_reflexe"));
			}
			GameObject.Find("colored crosshair").SendMessage("work");
		} else if (guncode.sightsnumber == 4) {
			GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_acog"));
		} else if (guncode.sightsnumber == 5) {
			GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/nv_scope"));
		} 
	}
	public override IEnumerator reload () {
		// The reload coroutine finishes only after every shell has been loaded.
		yield return StartCoroutine(bulletsloading());
	}
	public override IEnumerator throwbullet () {
		// pumpload calls this when the pump is fully back.
		guncode.bodymaterial[0].gameObject.BroadcastMessage("jump",1);
		yield return null;
	}
	public override void fieldofview () {
		// Only sight 4 narrows the view to 10 degrees; other sights leave fieldOfView unchanged.
		if (guncode.sightsnumber == 4) {
			Camera.main.fieldOfView = 10;
		}
	}
	public override void shootvoices () {
		// Only muzzle index 1 plays the suppressed clip. Start effects go to the visible muzzle,
		// or to the body if no muzzle is visible. pumpload starts after every shot.
		if (guncode.muzzlematerial[0].GetComponent<Renderer>().enabled == true) {
			GetComponent<AudioSource>().PlayOneShot(shootgun);			
			guncode.muzzlematerial[0].BroadcastMessage("Startbuild","1");
		} else if (guncode.muzzlematerial[1].GetComponent<Renderer>().enabled == true) {
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.muzzlematerial[1].BroadcastMessage("Startbuild","1");
		} else if (guncode.muzzlematerial[2].GetComponent<Renderer>().enabled == true) {
			GetComponent<AudioSource>().PlayOneShot(shootgun);		
			guncode.muzzlematerial[2].BroadcastMessage("Startbuild","1");
		} else {
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.bodymaterial[0].gameObject.BroadcastMessage("Startbuild","1");
		}
		StartCoroutine(pumpload());
	}
	/// <summary>
	/// Waits 0.1 s, then moves the handguard back 0.04 per physics step from z 0 to -0.12, which
	/// takes about three steps, and then forward again.
	/// </summary>
	public IEnumerator pumpload () {
		yield return new WaitForSeconds(0.1f);
		GetComponent<AudioSource>().PlayOneShot(dualmag1);
		while (guncode.handguardmaterial[0].transform.localPosition.z > -0.12f) {
			guncode.handguardmaterial[0].transform.localPosition -= new Vector3(0,0,0.04f);
			yield return new WaitForFixedUpdate();
		}
		// Snaps to exactly -0.12, because the float steps can stop slightly past or short of it.
		guncode.handguardmaterial[0].transform.localPosition = new Vector3(guncode.handguardmaterial[0].transform.localPosition.x,guncode.handguardmaterial[0].transform.localPosition.y,-0.12f);
		StartCoroutine(throwbullet());
		while (guncode.handguardmaterial[0].transform.localPosition.z < 0f) {
			guncode.handguardmaterial[0].transform.localPosition += new Vector3(0,0,0.04f);
			yield return new WaitForFixedUpdate();
		}
		// Snaps to exactly 0 for the same reason before the final sound.
		guncode.handguardmaterial[0].transform.localPosition = new Vector3(guncode.handguardmaterial[0].transform.localPosition.x,guncode.handguardmaterial[0].transform.localPosition.y,0f);
		GetComponent<AudioSource>().PlayOneShot(drummagazine);
	}
	public IEnumerator bulletsloading () {
		// Each pass drops the shell to y -0.6 and raises it 0.06 per frame until y reaches 0.02,
		// which takes about 11 frames per shell, and then adds one round.
		shotgunbullet.gameObject.GetComponent<Renderer>().enabled = true;
		while (bullet != bulletfull) {
			shotgunbullet.localPosition = new Vector3(shotgunbullet.localPosition.x,-0.6f,shotgunbullet.localPosition.z);
			while (shotgunbullet.localPosition.y < 0.02f) {
				shotgunbullet.transform.localPosition += new Vector3(0,0.06f,0);
				yield return null;
			}
			GetComponent<AudioSource>().PlayOneShot(magazine);
			bullet ++;
            // In zombie mode the text also shows the reserve, as in "5/30".
            if (zombiemode) {
				bullettext.text = ""+bullet+"/"+zombiebullet;
			} else {
				bullettext.text = ""+bullet;
			}
		}
		// Runs even if the magazine was already full and no shell was loaded. Afterwards the shell
		// rests at y 0.055 with its renderer still on.
		reloadbullet();
		shotgunbullet.transform.localPosition = new Vector3(shotgunbullet.transform.localPosition.x,0.055f,shotgunbullet.transform.localPosition.z);
	}
	public override IEnumerator shoot() {
		// stopshoot stays true for firerate seconds, so further calls return at once until the
		// delay ends.
		if (stopshoot || bullet <= 0) yield break;
		stopshoot = true;
		processbullet(-1);
		disablereload(false);
		goback();
		for (int i = 0; i < 8; i++) {
			// Each pellet adds its own plusdirection offset to forward, which gives the spread.
			// The ray reaches 1000 units.
			if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward) + plusdirection(), out hit, 1000f)) {
				fireincendiary(hit.point);
				bullethole(hit);
				// Only colliders tagged "aims" take damage; every hit still gets an incendiary
				// effect and a bullet hole.
				if (hit.transform.tag == "aims") {
					makeshot(zombiemode);
					hit.collider.gameObject.SendMessage("gotshot",damage,SendMessageOptions.DontRequireReceiver);
				}
			}
			// With traceron, setting i to 100 ends the loop after the first ray, so only one
			// pellet is cast.
			if (traceron) {
				i = 100;
			}
		}
		shootvoices();
		yield return new WaitForSeconds(firerate);
		// Plays the empty click when the shot just fired used the last shell.
		if (bullet <= 0) {
			GetComponent<AudioSource>().PlayOneShot(nobullet);
		}
		stopshoot = false;
	}
	public override IEnumerator bombf() {
		// Starts backforward separately, so this coroutine ends after one frame while the launch
		// continues.
		StartCoroutine(backforward());
		yield return null;
	}
	public override IEnumerator shotgunf() {
		StartCoroutine(backforward());
		yield return null;
	}
	public IEnumerator backforward () {
		// shotgunwaited is cleared for the whole launch and reload and set again only at the end,
		// so calls made in between return.
		if (!shotgunwaited) yield break;
		if (!checkgrenadeshooting()) yield break;
		shotgunwaited = false;
		// If no grenade is loaded yet, one is created, parented under bomb[1] and placed at the
		// loaded height, y 0.5.
		if (bomb[0] == null) {
			bomb[0] = Instantiate(instbomb,new Vector3(0.08110933f,0.8901829f,-9.24437f),Quaternion.identity) as GameObject;	
			bomb[0].transform.parent = bomb[1].transform;
			bomb[0].transform.localPosition = new Vector3(-0.002903048f,0.499999f,-0.6784902f);
			bomb[0].transform.localEulerAngles = new Vector3(0,0.5f,0);
			bomb[0].transform.localScale = new Vector3(1,1,1);
		}
		GetComponent<AudioSource>().PlayOneShot(m203s);
		bomb[0].SendMessage("bombthrow");
		goback();
		yield return new WaitForSeconds(0.3f);
		// Clears the reference so the thrown grenade is no longer used here; this code does not
		// destroy it.
		bomb[0] = null;
		bomb[0] = Instantiate(instbomb,new Vector3(0.08110933f,0.8901829f,-9.24437f),Quaternion.identity) as GameObject;	
		bomb[0].transform.parent = bomb[1].transform;
		// The new grenade starts below the launcher at y -0.695 and rises 0.1 per frame to 0.5,
		// about 12 frames, with an overshoot snapped back afterward.
		bomb[0].transform.localPosition = new Vector3(-0.002894283f,-0.695f,-0.6784902f);
		bomb[0].transform.localEulerAngles = new Vector3(0,0.5f,0);
		bomb[0].transform.localScale = new Vector3(1,1,1);
		// The launcher part moves forward to z 0.65 before loading and back afterward, and then
		// rests at z 0.04.
		while (guncode.bottomrailmaterial[4].transform.localPosition.z < 0.65f) {
			guncode.bottomrailmaterial[4].transform.localPosition += new Vector3(0,0,0.05f);
			yield return null;
		}
		while (bomb[0].transform.localPosition.y < 0.5f) {
			bomb[0].transform.localPosition += new Vector3(0,0.1f,0);
			yield return null;
		}
		bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x,0.5f,bomb[0].transform.localPosition.z);
		while (guncode.bottomrailmaterial[4].transform.localPosition.z > 0.1f) {
			guncode.bottomrailmaterial[4].transform.localPosition -= new Vector3(0,0,0.05f);
			yield return null;
		}
		guncode.bottomrailmaterial[4].transform.localPosition = new Vector3(guncode.bottomrailmaterial[4].transform.localPosition.x,guncode.bottomrailmaterial[4].transform.localPosition.y,0.04f);
		// Waits two physics steps before allowing the next launch.
		yield return new WaitForFixedUpdate();
		yield return new WaitForFixedUpdate();
		shotgunwaited = true;
	}
	/// <summary>
	/// Left empty, so tracer calls do nothing for this weapon.
	/// </summary>
	public override void firetracer () {
		
	}
	public override bool checkpositioning () { 
		// Returns true only when no sight is fitted.
		if (guncode.sightsnumber == 0) {
			return true;	
		}
		return false;
	}
	public override IEnumerator positionit () { 
		// Moves to the centred aim pose over 0.3 s; unpositionit returns to the offset hip pose, x
		// 0.07 and z 0.245.
		yield return gunnow.transform.DOLocalMove (new Vector3 (0f, -0.103f, 0.16f), 0.3f).WaitForCompletion ();
	}
	public override IEnumerator unpositionit () { 
		yield return gunnow.transform.DOLocalMove (new Vector3 (0.07f, -0.103f, 0.245f), 0.3f).WaitForCompletion ();
	}
	public override void goback () {
		// Kills the previous recoil tweens without completing them, so a new shot restarts the
		// kick from the current pose.
		backtween[0].Kill (false);
		backtween[1].Kill (false);
		gunnow.transform.parent.localPosition = new Vector3 (gunnow.transform.parent.localPosition.x, gunnow.transform.parent.localPosition.y, -0.03f);
		gunnow.transform.parent.localEulerAngles = new Vector3 (-0.5f, 0f, 0f);
		// Tweens the pitch and z back to zero over firerate with OutSine, so recovery ends when
		// the next shot is allowed.
		backtween [0] = gunnow.transform.parent.DOLocalRotate (Vector3.zero, firerate).SetEase (Ease.OutSine);
		backtween [1] = gunnow.transform.parent.DOLocalMoveZ (0f, firerate).SetEase (Ease.OutSine);
	}
}
