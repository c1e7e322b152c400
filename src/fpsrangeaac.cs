/*
 * Configures and animates a rifle on fpsrangemain. Start sizes the magazine from the visible
 * magazine mesh and sends the chosen sight to the zoom image. reload alternates two magazine
 * positions for the double stack, and a scope sight narrows the camera's field of view. bombf and
 * shotgunf share the bottomrailstarted lock.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class fpsrangeaac : fpsrangemain {

	bool bottomrailstarted;
	public int shotgunbullet = 1;

	public void Start () {
		// Meshes 0 and 1 both give 30 rounds, 2 gives 15 and 3 gives 100; the first visible one
		// wins.
		if(guncode.magazinematerial[0].GetComponent<Renderer>().enabled == true){
			bulletfull = 30;
		}
		else if(guncode.magazinematerial[1].GetComponent<Renderer>().enabled == true){
			bulletfull = 30;
		}
		else if(guncode.magazinematerial[2].GetComponent<Renderer>().enabled == true){
			bulletfull = 15;
		}
		else if(guncode.magazinematerial[3].GetComponent<Renderer>().enabled == true){
			bulletfull = 100;
		}
		magazinecount = 0;
		startbullet();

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

			GameObject.Find("colored crosshair").SendMessage("work");

		}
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

		} // if its the aim point one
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
		else if(guncode.sightsnumber == 4) {
			// Sight 4 sends only the scope sprite and never activates the colored crosshair;
			// fieldofview narrows the view for it.
			GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_acog"));	
		}

		else if(guncode.sightsnumber == 5) {
			GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/nv_scope"));	
			// The night vision sight also starts the thermal object with the argument green.
			GameObject.Find("thermal").SendMessage("work","green");
		}


		
	}

	public override void shootvoices () {

		// Only the shot sound plays; no bolt tween runs for this gun.
		activate("gunshoot");

	}

	public override IEnumerator reload () {

		// With magazine mesh 1 visible, magazinecount alternates the two stacks. Count 0 drops 4
		// units and moves the mag to z 0.5, count 1 drops 8 and returns it to z 0, and so on.
		// Other magazines just drop 8 units.
		GetComponent<AudioSource>().PlayOneShot(magazine);
		
		// if its the arctic warfare double stack 
		if(guncode.magazinematerial[1].GetComponent<Renderer>().enabled == true){
			// if its even numbers
			if(magazinecount % 2 == 0){
				
				// if its a even number, its gonna be a regular mag
				yield return magazinepiece.transform.DOLocalMoveY(-4f,0.45f).WaitForCompletion();
				// then it stays
				yield return magazinepiece.transform.DOLocalMoveZ(0.5f,0.3f).WaitForCompletion();
			}
			else {
				yield return magazinepiece.transform.DOLocalMoveY(-8f,0.45f).WaitForCompletion();
				// then it stays
				yield return magazinepiece.transform.DOLocalMoveZ(0f,0.3f).WaitForCompletion();
			}
		}
		else {
			yield return magazinepiece.transform.DOLocalMoveY(-8f,0.45f).WaitForCompletion();
		}

		// Every path ends by raising the magazine to y 0 before counting it and refilling.
		yield return magazinepiece.transform.DOLocalMoveY(0f,0.45f).WaitForCompletion();
		magazinecount++;
		reloadbullet();

	}

	public override void fieldofview () {

		// if its a scope type
		if(guncode.sightsnumber == 4) {
			// Other sights leave the field of view as it is; 10 degrees applies only to sight 4.
			Camera.main.fieldOfView = 10f;
		}
		
	}

	public override IEnumerator bombf () {

		if(bottomrailstarted) { yield break; }

		if(!checkgrenadeshooting()) { yield break; }


		bottomrailstarted = true;
		activate("bottomrailtriggerdown");
		goback();
		activate("bombthrow");
				GetComponent<AudioSource>().PlayOneShot(m203s);
						yield return new WaitForSeconds(0.3f);
		activate("bottomrailtriggerup");
		activate("bottomrailreload");
		// The rail lock lasts 0.3s plus 1.1s after a grenade.
		yield return new WaitForSeconds(1.1f);
		bottomrailstarted = false;
	}

	public override IEnumerator shotgunf () {

		if(bottomrailstarted) { yield break; }
		int i = 0;

		while (i < 8){

		shotgunfire();
			i++;
		}
		// The lock is set only after the pellets, but with no wait in between a second call cannot
		// run in the gap.
		bottomrailstarted = true;
		activate("bottomrailtriggerdown");
		goback();
		GetComponent<AudioSource>().PlayOneShot(shotguns);
		yield return new WaitForSeconds(0.3f);
		activate("bottomrailtriggerup");
		activate("bottomrailreload");
		yield return new WaitForSeconds(0.3f);
		activate("throwshotgunbullet");
		// The shotgun keeps the rail locked for 1.0s in total: 0.3, 0.3 and 0.4.
		yield return new WaitForSeconds(0.4f);
		bottomrailstarted = false;
	}

	public override bool checkpositioning () {

		// Positioning applies to sights 0, 6, 7 and 8; all others return false.
		if(guncode.sightsnumber == 0 || guncode.sightsnumber == 6 || guncode.sightsnumber == 7 || guncode.sightsnumber == 8) { return true; }

		return false;
	}

	// has positioning, neither has the iron sights, the rest doesn't
	public override IEnumerator positionit () {

		// The aim pose uses 270 degrees of yaw; unpositionit returns with 269 and the hip offset.
		gunnow.transform.DOLocalRotate(new Vector3(0f,270f,0f),0.3f);
		yield return gunnow.transform.DOLocalMove(new Vector3(0f,-0.1185f,0.37f),0.3f).WaitForCompletion();
	}

	public override IEnumerator unpositionit () {
		gunnow.transform.DOLocalRotate(new Vector3(0f,269f,0f),0.3f);
		yield return gunnow.transform.DOLocalMove(new Vector3(0.0954457f,-0.119f,0.4189997f),0.3f).WaitForCompletion();
	}

}
