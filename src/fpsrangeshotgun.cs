/*
 * Runs the shotgun version of the shared firing-range weapon, reading which attachment renderers
 * on guncode are enabled to decide its behaviour. Start turns on the matching UI buttons, sets the
 * magazine size and sends a reticle sprite. Each shot casts spread rays, then shootvoices plays
 * the sound and starts pumpload, which slides the pump back, calls throwbullet at the rear and
 * returns it. Reload either tweens a box magazine or feeds shells one at a time. backforward fires
 * and re-arms the bomb launcher, and the shotgunwaited flag blocks overlapping cycles.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using DG.Tweening;

public class fpsrangeshotgun : fpsrangemain {
	public Transform shotgunbullet;
	/// <summary>
	/// Value broadcast with "jump". throwbullet flips it between 1 and 2.
	/// </summary>
	public int sgbul=1;

	public void Start () {
		// The key is the slot number followed by "sightsmaterial", so slot 3 reads
		// "3sightsmaterial". Values 0–4 pick reticle variants a–e below.
		guntexture = PlayerPrefs.GetInt(""+PlayerPrefs.GetInt("slotnumbering")+"sightsmaterial");
		if (guncode.sightsmaterial[4].GetComponent<Renderer>().enabled || guncode.sightsmaterial[9].GetComponent<Renderer>().enabled) {
			GameObject.Find("thermal").SendMessage("work", "green");
		}
		// The else-if chain lets only the first matching side-rail group enable a button. Flash
		// and laser are checked only if no group 13–15 part is shown.
		if (guncode.siderailmaterial[13].GetComponent<Renderer>().enabled || guncode.siderailmaterial[14].GetComponent<Renderer>().enabled || guncode.siderailmaterial[15].GetComponent<Renderer>().enabled) {
			GameObject.Find("SideAnpeq Button").SendMessage("enablethis");
		}else if (guncode.siderailmaterial[7].GetComponent<Renderer>().enabled || guncode.siderailmaterial[8].GetComponent<Renderer>().enabled || guncode.siderailmaterial[9].GetComponent<Renderer>().enabled) {
			GameObject.Find("SideFlash Button").SendMessage("enablethis");
		}else if (guncode.siderailmaterial[10].GetComponent<Renderer>().enabled || guncode.siderailmaterial[11].GetComponent<Renderer>().enabled || guncode.siderailmaterial[12].GetComponent<Renderer>().enabled) {
			GameObject.Find("SideLaser Button").SendMessage("enablethis");
		}
		 
		// Only bottom-rail part 10 sets m203. The flash and laser groups only enable their
		// buttons.
		if (guncode.bottomrailmaterial[10].GetComponent<Renderer>().enabled) {
			GameObject.Find("Bomb Button").SendMessage("enablethis");
			m203=true;
		}else if (guncode.bottomrailmaterial[5].GetComponent<Renderer>().enabled || guncode.bottomrailmaterial[6].GetComponent<Renderer>().enabled || guncode.bottomrailmaterial[7].GetComponent<Renderer>().enabled) {
			GameObject.Find("BottomFlash Button").SendMessage("enablethis");
		}else if (guncode.bottomrailmaterial[8].GetComponent<Renderer>().enabled || guncode.bottomrailmaterial[9].GetComponent<Renderer>().enabled) {
			GameObject.Find("BottomLaser Button").SendMessage("enablethis");
		}
		 
		// Magazine 0 gives 13 rounds and magazine 1 gives 20. Anything else gives 8, and reload
		// then feeds that case shell by shell. startbullet runs after this so it sees the final
		// bulletfull.
		if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled) {
			bulletfull=13;
		}else if (guncode.magazinematerial[1].GetComponent<Renderer>().enabled) {
			bulletfull=20;
		}else {
			bulletfull=8;
		}
		startbullet();

		// Sight numbers pair up (1/6, 2/7, 0/5) to choose a reticle family, and guntexture picks
		// its variant. A guntexture outside 0–4 sends no sprite, yet the colored crosshair is
		// still enabled. Sights 3/8 and 4/9 get one fixed sprite and no colored crosshair.
		if (guncode.sightsnumber==1 || guncode.sightsnumber==6) {
			if (guntexture==0) {
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointa") );
			}
			if (guntexture==1) {
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointb") );
			}
			if (guntexture==2) {
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointc") );
			}
			if (guntexture==3) {
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointd") );
			}
			if (guntexture==4) {
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointe") );
			}
			GameObject.Find("colored crosshair").SendMessage("work");
		}else if (guncode.sightsnumber==2 || guncode.sightsnumber==7) {
			if (guntexture==0) {
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographica") );
			}
			if (guntexture==1) {
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographicb") );
			}
			if (guntexture==2) {
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographicc") );
			}
			if (guntexture==3) {
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographicd") );
			}
			if (guntexture==4) {
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographice") );
			}
			GameObject.Find("colored crosshair").SendMessage("work");
		}else if (guncode.sightsnumber==0 || guncode.sightsnumber==5) {
			if (guntexture==0) {
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexa") );
			}
			if (guntexture==1) {
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexb") );
			}
			if (guntexture==2) {
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexc") );
			}
			if (guntexture==3) {
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexd") );
			}
			if (guntexture==4) {
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexe") );
			}
			GameObject.Find("colored crosshair").SendMessage("work");
		}else if (guncode.sightsnumber==3 || guncode.sightsnumber==8) {
			GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_acog") );
		}else if (guncode.sightsnumber==4 || guncode.sightsnumber==9) {
			GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/nv_scope") );
		}
	}

	/// <summary>
	/// Box magazines 0 and 1 drop 0.8 and rise back, 0.6 s each way, before reloadbullet. Otherwise
	/// the coroutine yields on bulletsloading, so reload completes only after the last shell.
	/// </summary>
	public override IEnumerator reload () {
		if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled || guncode.magazinematerial[1].GetComponent<Renderer>().enabled) {
			GetComponent<AudioSource>().PlayOneShot(magazine);
			yield return magazinepiece.transform.DOLocalMoveY(-0.8f,0.6f).WaitForCompletion();
			yield return magazinepiece.transform.DOLocalMoveY(0f,0.6f).WaitForCompletion();
			reloadbullet();
		}else {
			yield return StartCoroutine(bulletsloading());
		}
	}

	public override IEnumerator throwbullet () {
		// Since sgbul wraps from 3 back to 1, successive shells send 1, 2, 1, 2.
		guncode.handguardmaterial[0].BroadcastMessage ("jump",sgbul);
		sgbul++;
		if (sgbul==3) {
			sgbul=1;
		}
		yield return null;
	}


	/// <summary>
	/// Only sights 3 and 8 narrow the camera to 10 degrees. Other sights leave fieldOfView as it is
	/// here.
	/// </summary>
	public override void fieldofview() {
		if (guncode.sightsnumber==3 || guncode.sightsnumber==8) {
			Camera.main.fieldOfView= 10f;
		}
	}

	/// <summary>
	/// The first enabled renderer wins, checking muzzles 0–3 and then barrels 0–4. Muzzles 2 and 3
	/// play shootgunsl. If none is enabled, no sound or effect plays, but pumpload still starts.
	/// </summary>
	public override void shootvoices () {
		if (guncode.muzzlematerial[0].GetComponent<Renderer>().enabled) {
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[0].BroadcastMessage ("Startbuild", "1");
		}else if (guncode.muzzlematerial[1].GetComponent<Renderer>().enabled) {
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[1].BroadcastMessage ("Startbuild", "1");
		}else if (guncode.muzzlematerial[2].GetComponent<Renderer>().enabled) {
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.muzzlematerial[2].BroadcastMessage ("Startbuild", "1");
		}else if (guncode.muzzlematerial[3].GetComponent<Renderer>().enabled) {
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.muzzlematerial[3].BroadcastMessage ("Startbuild", "1");
		}else if (guncode.barrelmaterial[0].GetComponent<Renderer>().enabled) {
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.barrelmaterial[0].BroadcastMessage ("Startbuild", "1");
		}else if (guncode.barrelmaterial[1].GetComponent<Renderer>().enabled) {
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.barrelmaterial[1].BroadcastMessage ("Startbuild", "1");
		}else if (guncode.barrelmaterial[2].GetComponent<Renderer>().enabled) {
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.barrelmaterial[2].BroadcastMessage ("Startbuild", "1");
		}else if (guncode.barrelmaterial[3].GetComponent<Renderer>().enabled) {
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.barrelmaterial[3].BroadcastMessage ("Startbuild", "1");
		}else if (guncode.barrelmaterial[4].GetComponent<Renderer>().enabled) {
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.barrelmaterial[4].BroadcastMessage ("Startbuild", "1");
		}
		StartCoroutine(pumpload());
	}

	/// <summary>
	/// Starting at z 0, the pump reaches about -0.125 after five 0.025 steps, one per fixed update.
	/// It is then snapped to exactly -0.12 before the shell is thrown.
	/// </summary>
	public IEnumerator pumpload () {
		yield return new WaitForSeconds(0.1f);
		GetComponent<AudioSource>().PlayOneShot(shotguns);
		while (guncode.handguardmaterial[1].transform.localPosition.z>-0.12f) {
			guncode.handguardmaterial[1].transform.localPosition -= new Vector3(0f, 0f, 0.025f);
			yield return new WaitForFixedUpdate();
		}
		guncode.handguardmaterial[1].transform.localPosition = new Vector3(guncode.handguardmaterial[1].transform.localPosition.x, guncode.handguardmaterial[1].transform.localPosition.y, -0.12f);
		StartCoroutine(throwbullet());
		// The return stroke stops once z reaches 0. The snap removes float drift left by the 0.025
		// steps.
		while (guncode.handguardmaterial[1].transform.localPosition.z<0f) {
			guncode.handguardmaterial[1].transform.localPosition += new Vector3(0f, 0f, 0.025f);
			yield return new WaitForFixedUpdate();
		}
		guncode.handguardmaterial[1].transform.localPosition = new Vector3(guncode.handguardmaterial[1].transform.localPosition.x, guncode.handguardmaterial[1].transform.localPosition.y, 0f);
	}

	/// <summary>
	/// Each shell starts at y -0.6 and rises 0.06 per frame until it reaches 0.02. That takes 11
	/// frames and ends near 0.06. Each shell adds one round and refreshes the counter, and zombie
	/// mode also shows zombiebullet.
	/// </summary>
	public IEnumerator bulletsloading() {
		shotgunbullet.gameObject.GetComponent<Renderer>().enabled=true;
		while(bullet != bulletfull) {
			shotgunbullet.localPosition = new Vector3(shotgunbullet.localPosition.x, -0.6f, shotgunbullet.localPosition.z);
			while(shotgunbullet.localPosition.y<0.02f) {
				shotgunbullet.transform.localPosition += new Vector3(0f, 0.06f, 0f);
				yield return null;
			}
			GetComponent<AudioSource>().PlayOneShot(dualmag1);
			bullet ++;
			if (zombiemode) {
				bullettext.text= ""+bullet+"/"+ zombiebullet;
			}else {
				bullettext.text= ""+bullet;
			}
		}
		// After the last shell, reloadbullet runs and the shell model is parked at y 0.055.
		reloadbullet();
		shotgunbullet.transform.localPosition = new Vector3(shotgunbullet.transform.localPosition.x, 0.055f, shotgunbullet.transform.localPosition.z);
	}

	/// <summary>
	/// Both entry points only start backforward and return at once, so callers do not wait for the
	/// launcher cycle.
	/// </summary>
	public override IEnumerator bombf() {
		StartCoroutine(backforward());
		yield return null;
	}

	public override IEnumerator shotgunf() {
		StartCoroutine(backforward());
		yield return null;
	}

	public IEnumerator backforward () {
		// shotgunwaited stays false from here until the end of the cycle, so repeat presses during
		// firing or re-arming are ignored.
		if (!shotgunwaited) {
			yield break;
		}
		if (!checkgrenadeshooting()) {
			yield break;
		}
		shotgunwaited=false;
		// If no bomb is loaded, one is created at the ready position before it is thrown.
		if (bomb[0]==null) {
			bomb[0] = Instantiate(instbomb, Vector3.zero, Quaternion.identity) as GameObject;
			bomb[0].transform.parent = bomb[1].transform;
			bomb[0].transform.localPosition = new Vector3(-0.002907117f, 0.4499947f, -0.6784902f);
			bomb[0].transform.localEulerAngles = new Vector3(0f, 0f, 0f);
			bomb[0].transform.localScale = new Vector3(0.79f, 0.79f, 0.79f);
		}
		GetComponent<AudioSource>().PlayOneShot(m203s);
		bomb[0].SendMessage("bombthrow");
		goback();
		// After 0.3 s the reference is cleared and a fresh bomb is spawned below the launcher at y
		// -0.695.
		yield return new WaitForSeconds(0.3f);
		bomb[0] = null;
		bomb[0] = Instantiate(instbomb, Vector3.zero, Quaternion.identity) as GameObject;
		bomb[0].transform.parent = bomb[1].transform;
		bomb[0].transform.localPosition = new Vector3(-0.002894283f, -0.695f, -0.6784902f);
		bomb[0].transform.localEulerAngles = new Vector3(0f, 0f, 0f);
		bomb[0].transform.localScale = new Vector3(0.79f, 0.79f, 0.79f);
		// Rail part 11 moves 0.05 per frame. Starting from its rest z of 0.04, it passes 0.65
		// after 13 frames.
		while(guncode.bottomrailmaterial[11].transform.localPosition.z<0.65f) {
			 guncode.bottomrailmaterial[11].transform.localPosition += new Vector3(0f, 0f, 0.05f);
			yield return null;
		}
		// The bomb rises 0.1 per frame from -0.695 and passes 0.45 after 12 frames, at about
		// 0.505. The next line clamps it to 0.45.
		while(bomb[0].transform.localPosition.y<0.45f) {
			bomb[0].transform.localPosition +=  new Vector3(0f, 0.1f, 0f);
			yield return null;
		}
		bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, 0.45f, bomb[0].transform.localPosition.z);
		while(guncode.bottomrailmaterial[11].transform.localPosition.z>0.1f) {
			 guncode.bottomrailmaterial[11].transform.localPosition -= new Vector3(0f, 0f, 0.05f);
			yield return null;
		}
		// The rail is snapped to its rest z of 0.04, and two fixed updates pass before
		// shotgunwaited allows another shot.
		guncode.bottomrailmaterial[11].transform.localPosition = new Vector3(guncode.bottomrailmaterial[11].transform.localPosition.x, guncode.bottomrailmaterial[11].transform.localPosition.y, 0.04f);
		yield return new WaitForFixedUpdate();
		yield return new WaitForFixedUpdate();
		shotgunwaited=true;
	}

	public override IEnumerator shoot () {
		// stopshoot keeps shots from overlapping, and an empty gun does nothing.
		if (stopshoot || bullet <= 0) {
			yield break;
		}
		stopshoot= true;
		
		// processbullet is passed -1 before the rays are cast. goback starts the recoil tween.
		processbullet(-1);
		disablereload(false);
		goback();
		int i=0;
		// The loop casts up to 8 rays, each offset by plusdirection, with a range of 1000. Every
		// hit gets an incendiary effect and a bullet hole. Only objects tagged "aims" get makeshot
		// and "gotshot" with damage.
		while(i<8) {
			if (Physics.Raycast (transform.position, transform.TransformDirection (Vector3.forward) + plusdirection(), out hit, 1000f)) {
				fireincendiary(hit.point);
				bullethole(hit);
				if (hit.transform.tag=="aims") {
					makeshot(zombiemode);
					hit.collider.gameObject.SendMessage("gotshot",damage, SendMessageOptions.DontRequireReceiver);
				}
			}
			// With traceron, i jumps past 8, so only one ray is cast.
			if (traceron) {
				i=100;
			}
			i++;
		}
		shootvoices ();
		// The lock is held for firerate. If the last round is gone, nobullet plays before the lock
		// is released.
		yield return new WaitForSeconds(firerate);
		if (bullet <= 0) {
			GetComponent<AudioSource>().PlayOneShot(nobullet);
		}
		stopshoot= false;
	}

	/// <summary>
	/// The empty override makes firetracer do nothing for this weapon.
	/// </summary>
	public override void firetracer() {
	}

	/// <summary>
	/// Returns true only when sight number 10 is fitted.
	/// </summary>
	public override bool checkpositioning() {
		if (guncode.sightsnumber==10) {
			return true;
		}else {
			return false;
		}
	}

	/// <summary>
	/// Tweens gunnow to the aimed pose over 0.3 s and completes only when the tween finishes.
	/// </summary>
	public override IEnumerator positionit () {
		yield return gunnow.transform.DOLocalMove(new Vector3(0f, -0.15f, 0.69f),0.3f).WaitForCompletion();
	}

	/// <summary>
	/// Returns gunnow to the hip pose over 0.3 s, mirroring positionit.
	/// </summary>
	public override IEnumerator unpositionit () {
		yield return gunnow.transform.DOLocalMove(new Vector3(0.13f, -0.18f, 0.8f),0.3f).WaitForCompletion();
	}

	/// <summary>
	/// Killing both earlier tweens stops rapid shots from stacking recoil. The parent snaps to z
	/// -0.03 and pitch -0.5, then eases back to zero over firerate.
	/// </summary>
	public override void goback () {
		backtween[0].Kill();
		backtween[1].Kill();
		gunnow.transform.parent.localPosition = new Vector3(gunnow.transform.parent.localPosition.x, gunnow.transform.parent.localPosition.y, -0.03f);
		gunnow.transform.parent.localEulerAngles = new Vector3(-0.5f, 0f, 0f);
		backtween[0] = gunnow.transform.parent.DOLocalRotate(new Vector3(0f, 0f, 0f), firerate).SetEase(Ease.OutSine);
		backtween[1] = gunnow.transform.parent.DOLocalMoveZ(0f, firerate).SetEase(Ease.OutSine);
	}
}
