/*
 * Drives one gun built on fpsrangemain. Start sizes the magazine from whichever magazine mesh is
 * visible and hands the chosen sight's sprite to the zoom image. After that, shoot, reload, the
 * bottom-rail grenade and shotgun coroutines, recoil and aim positioning all work on the shared
 * base state. stopshoot and bottomrailstarted act as locks that a coroutine sets before its first
 * wait and clears at its end, so calls made in between return at once.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class fpsrangeaa : fpsrangemain {

	/// <summary>
	/// Shared by bombf and shotgunf so neither fires while the other is cycling.
	/// </summary>
	bool bottomrailstarted;
	public int shotgunbullet = 1;

	public void Start () {
		// Only the first visible magazine counts: mesh 0 gives 8 rounds and mesh 1 gives 32. If
		// neither is visible, bulletfull keeps its prior value before startbullet uses it.
		if(guncode.magazinematerial[0].GetComponent<Renderer>().enabled == true){
			bulletfull = 8;
		}
		else if(guncode.magazinematerial[1].GetComponent<Renderer>().enabled == true){
			bulletfull = 32;
		}
		magazinecount = 0;
		startbullet();
		// The sight texture index, 0 to 4, is read from the current slot's sightsmaterial key. Any
		// other value sends no sprite but still activates the colored crosshair.
		guntexture = PlayerPrefs.GetInt(string.Empty + PlayerPrefs.GetInt("slotnumbering") +"sightsmaterial");

		if(guncode.sightsnumber == 1) {
			
			if(guntexture == 0) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_reflexa"));	
			}
			if(guntexture == 1) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aac_aim_reflex_b"));	
			}
			if(guntexture == 2) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aac_aim_reflex_c"));	
			}
			if(guntexture == 3) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aac_aim_reflex_d"));	
			}
			if(guntexture == 4) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aac_aim_reflex_e"));	
			}

			// The colored crosshair only starts reacting to zoom and reload events once this work
			// call sets its sprite.
			GameObject.Find("colored crosshair").SendMessage("work");

		} // (2) cmore systems holosight
		else if(guncode.sightsnumber == 2) {
			
			if(guntexture == 0) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_holographica"));	
			}
			if(guntexture == 1) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aac_aim_holographic_b"));	
			}
			if(guntexture == 2) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aac_aim_holographic_c"));	
			}
			if(guntexture == 3) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aac_aim_holographic_d"));	
			}
			if(guntexture == 4) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aac_aim_holographic_e"));	
			}

			GameObject.Find("colored crosshair").SendMessage("work");

		} // aimpoint sight
		else if(guncode.sightsnumber == 3) {
			
			if(guntexture == 0) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_aimpointa"));	
			}
			if(guntexture == 1) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aac_aim_aimpointsight_b"));	
			}
			if(guntexture == 2) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aac_aim_aimpointsight_c"));	
			}
			if(guntexture == 3) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aac_aim_aimpointsight_d"));	
			}
			if(guntexture == 4) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aac_aim_aimpointsight_e"));	
			}

			GameObject.Find("colored crosshair").SendMessage("work");

		}
	}

	public override void shootvoices () {

		activate("gunshoot");
		StartCoroutine("boltmovement");

	}

	/// <summary>
	/// Waits 0.05s, slides the bolt mesh out to 0.53 over 0.1s and ejects a casing. It then returns
	/// the bolt to its rest x over another 0.1s.
	/// </summary>
	IEnumerator boltmovement () {
		
		yield return new WaitForSeconds(0.05f);
		yield return guncode.bodymaterial[1].transform.DOLocalMoveX(0.53f,0.1f).WaitForCompletion();
		activate("bulletthrow");
		yield return guncode.bodymaterial[1].transform.DOLocalMoveX(-0.565989f,0.1f).WaitForCompletion();

	}

	public override IEnumerator shoot () {

		// stopshoot is held through the firerate wait, so calls made before it clears fire
		// nothing.
		if(stopshoot) { yield break; }

		if(bullet <= 0) { yield break; }

		stopshoot = true;
		processbullet(-1);
		// One round is taken before the rays are cast, so the empty check after the wait sees the
		// count left by this shot.
		StartCoroutine(throwbullet());
		// make it go back
		disablereload(false);
		goback();
		int i = 0;

		// Casts eight rays, each offset by plusdirection. With traceron set, i jumps to 100 and
		// only one ray is cast.
		while (i < 8){

		if(Physics.Raycast (transform.position,transform.TransformDirection(Vector3.forward)+ plusdirection(), out hit, 1000)){

			fireincendiary (hit.point);
			bullethole(hit);
			// raise the score
			if(hit.transform.tag == "aims"){
				makeshot(zombiemode);
				// DontRequireReceiver lets hits on tagged objects that have no gotshot handler
				// pass without error.
				hit.collider.gameObject.SendMessage("gotshot",damage, SendMessageOptions.DontRequireReceiver);
			}
		}
				if(traceron){ i = 100; }
			i++;
		}

		shootvoices();
		yield return new WaitForSeconds(firerate);
		if(bullet <= 0) {
			GetComponent<AudioSource>().PlayOneShot(nobullet);
		}

		stopshoot = false;
	}

	/// <summary>
	/// Drops the magazine 8 units and raises it back, 0.45s each way, before counting the magazine
	/// and refilling.
	/// </summary>
	public override IEnumerator reload () {

		GetComponent<AudioSource>().PlayOneShot(magazine);
		yield return magazinepiece.transform.DOLocalMoveY(-8f,0.45f).WaitForCompletion();
		yield return magazinepiece.transform.DOLocalMoveY(0f,0.45f).WaitForCompletion();
		magazinecount++;
		reloadbullet();

	}

	/// <summary>
	/// Killing the running recoil tweens first stops an old ease from fighting the new kick.
	/// </summary>
	public override void goback () {

		// Go back to this position
		backtween[0].Kill(false);
		backtween[1].Kill(false);
		// assault back code
		gunnow.transform.parent.localPosition = new Vector3(gunnow.transform.parent.localPosition.x,gunnow.transform.parent.localPosition.y,-0.045f);
		gunnow.transform.parent.localEulerAngles = new Vector3(-0.75f,0f,0f);
		// Both recovery eases last twice the fire rate, so a firerate of 0.1 returns the gun over
		// 0.2s.
		backtween[0] = gunnow.transform.parent.DOLocalRotate(Vector3.zero,firerate*2f).SetEase(Ease.OutSine);
		backtween[1] = gunnow.transform.parent.DOLocalMoveZ(0f,firerate*2f).SetEase(Ease.OutSine);

	}

	/// <summary>
	/// Left empty, so aiming with this gun never changes the camera field of view.
	/// </summary>
	public override void fieldofview () {}

	public override IEnumerator bombf () {

		if(bottomrailstarted) { yield break; }

		if(!checkgrenadeshooting()) { yield break; }


		bottomrailstarted = true;
		activate("bottomrailtriggerdown");
		goback();
		activate("bombthrow");
		GetComponent<AudioSource>().PlayOneShot(m203s);
		// The rail stays locked 0.3s plus 1.1s, 1.4s in all, after a grenade.
		yield return new WaitForSeconds(0.3f);
		activate("bottomrailtriggerup");
		activate("bottomrailreload");
		yield return new WaitForSeconds(1.1f);
		bottomrailstarted = false;
	}

	public override IEnumerator shotgunf () {

		if(bottomrailstarted) { yield break; }
		int i = 0;

		// All eight shotgunfire calls run before the first wait, within the same call.
		while (i < 8){

		shotgunfire();
			i++;
		}
		bottomrailstarted = true;
		activate("bottomrailtriggerdown");
		goback();
		GetComponent<AudioSource>().PlayOneShot(shotguns);
		yield return new WaitForSeconds(0.3f);
		activate("bottomrailtriggerup");
		activate("bottomrailreload");
		yield return new WaitForSeconds(0.3f);
		activate("throwshotgunbullet");
		yield return new WaitForSeconds(0.4f);
		bottomrailstarted = false;
	}

	public override bool checkpositioning () {

		// Only iron sights, number 0, use the positioning moves below.
		if(guncode.sightsnumber == 0) { return true; }

		return false;
	}

	// has positioning, neither has the iron sights, the rest doesn't
	public override IEnumerator positionit () {

		gunnow.transform.DOLocalRotate(new Vector3(0f,90f,0f),0.3f);
		yield return gunnow.transform.DOLocalMove(new Vector3(0f,-0.08f,0.26f),0.3f).WaitForCompletion();
	}

	public override IEnumerator unpositionit () {
		// Returning uses 89 rather than 90 degrees of yaw along with the hip position.
		gunnow.transform.DOLocalRotate(new Vector3(0f,89f,0f),0.3f);
		yield return gunnow.transform.DOLocalMove(new Vector3(0.1008304f,-0.09527136f,0.4061623f),0.3f).WaitForCompletion();
	}

}
