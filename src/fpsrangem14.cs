/*
 * Sets up and animates one weapon variant on top of fpsrangemain by checking which attachment
 * renderers on guncode are enabled. Start reads that loadout once: it enables the matching HUD
 * buttons, sets the m203 or shotgun flag, the magazine size and the sight sprite. The overrides
 * then use the same renderer checks on each call. backforward drives the under-barrel fire for
 * both bombf and shotgunf, and uses shotgunwaited so that only one run is active at a time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class fpsrangem14 : fpsrangemain
{
	public void Start(){
		
		// Sends the message by name, so every object looked up with GameObject.Find here needs a
		// component that handles it, and the object must be active in the scene to be found.
		GameObject.Find("Burst Button").SendMessage("enablethis");

		// The PlayerPrefs key is the slot number followed by the text, so slot 2 reads
		// "2sightsmaterial"; the stored value picks the a–e sprite variant below.
		guntexture=PlayerPrefs.GetInt(string.Empty + PlayerPrefs.GetInt("slotnumbering") + "sightsmaterial");

		if (guncode.sightsmaterial[5].GetComponent<Renderer>().enabled==true) {
			GameObject.Find ("thermal").SendMessage ("work","green");
		}

		// Each side attachment has two renderer indices (0/3, 1/4, 2/5). The checks run in order
		// and the first match wins, so only one side button is enabled.
		if (guncode.siderailmaterial[0].GetComponent<Renderer>().enabled==true|| guncode.siderailmaterial[3].GetComponent<Renderer>().enabled==true) {
			GameObject.Find ("SideAnpeq Button").SendMessage ("enablethis");
		} else if (guncode.siderailmaterial[1].GetComponent<Renderer>().enabled==true|| guncode.siderailmaterial[4].GetComponent<Renderer>().enabled==true) {
			GameObject.Find ("SideFlash Button").SendMessage ("enablethis");
		} else if (guncode.siderailmaterial[2].GetComponent<Renderer>().enabled==true || guncode.siderailmaterial[5].GetComponent<Renderer>().enabled==true) {
			GameObject.Find ("SideLaser Button").SendMessage ("enablethis");
		}

		if (guncode.toprailmaterial[0].GetComponent<Renderer>().enabled==true) {
			GameObject.Find ("TopAnpeq Button").SendMessage ("enablethis");
		} else if (guncode.toprailmaterial[1].GetComponent<Renderer>().enabled==true) {
			GameObject.Find ("TopFlash Button").SendMessage ("enablethis");
		} else if (guncode.toprailmaterial[2].GetComponent<Renderer>().enabled==true) {
			GameObject.Find ("TopLaser Button").SendMessage ("enablethis");
		}

		// Indices 6/19 and 9/22 are the two builds of each under-barrel attachment. Only one of
		// m203 or shotgun is set here; backforward chooses its branch from these flags.
		if (guncode.bottomrailmaterial[6].GetComponent<Renderer>().enabled==true || guncode.bottomrailmaterial[19].GetComponent<Renderer>().enabled==true) {
			GameObject.Find ("Bomb Button").SendMessage ("enablethis");
			m203=true;
		} else if (guncode.bottomrailmaterial[9].GetComponent<Renderer>().enabled==true || guncode.bottomrailmaterial[22].GetComponent<Renderer>().enabled==true) {
			GameObject.Find ("Shotgun Button").SendMessage ("enablethis");
			shotgun=true;
		}

		// A loadout with magazine renderer 0 enabled gets 20 rounds; any other gets 10. The value
		// must be set before startbullet runs.
		if (guncode.magazinematerial[0].GetComponent<Renderer> ().enabled == true) {
			bulletfull=20;
		} else {
			bulletfull=10;
		}

		startbullet ();
			
		if (guncode.sightsnumber==0) {
			GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite>("aim/aim_acog"));
		}

		if (guncode.sightsnumber==4) {
			GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite>("aim/m14_scope_aim"));
		}


		// Sights 1–3 pick one of five sprites from guntexture 0–4. With any other value no sprite
		// is sent, but the colored crosshair is still enabled.
		if(guncode.sightsnumber==1){
			if(guntexture==0){
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite>("aim/mm_aim_aimpointsight_a"));
			}if(guntexture==1){
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite>("aim/mm_aim_aimpointsight_b"));
			}if(guntexture==2){
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite>("aim/mm_aim_aimpointsight_c"));
			}if(guntexture==3){
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite>("aim/mm_aim_aimpointsight_d"));
			}if(guntexture==4){
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite>("aim/mm_aim_aimpointsight_e"));
			}
			GameObject.Find ("colored crosshair").SendMessage ("work");
		}
		else if(guncode.sightsnumber==2){
			if(guntexture==0){
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite>("aim/mm_aim_holographic_a"));
			}if(guntexture==1){
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite>("aim/mm_aim_holographic_b"));
			}if(guntexture==2){
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite>("aim/mm_aim_holographic_c"));
			}if(guntexture==3){
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite>("aim/mm_aim_holographic_d"));
			}if(guntexture==4){
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite>("aim/mm_aim_holographic_e"));
			}
			GameObject.Find ("colored crosshair").SendMessage ("work");
		}
		else if(guncode.sightsnumber==3){
			if(guntexture==0){
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite>("aim/mm_aim_reflex_a"));
			}if(guntexture==1){
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite>("aim/mm_aim_reflex_b"));
			}if(guntexture==2){
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite>("aim/mm_aim_reflex_c"));
			}if(guntexture==3){
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite>("aim/mm_aim_reflex_d"));
			}if(guntexture==4){
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite>("aim/mm_aim_reflex_e"));
			}
			GameObject.Find ("colored crosshair").SendMessage ("work");
		}

		// Sight 6 sends no sprite here; checkpositioning tests for it.
		if(guncode.sightsnumber==5){
			GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite>("aim/nv_scope"));
		}

	}

	/// <summary>
	/// Checks muzzle renderers 0–9 in order and acts only on the first enabled one. Indices 4 and 9
	/// play shootgunsl and the rest play shootgun. If none is enabled, no sound or effect runs.
	/// </summary>
	public override void shootvoices(){

		if (guncode.muzzlematerial[0].GetComponent<Renderer>().enabled==true) {
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[0].BroadcastMessage("Startbuild","1");
		} else if (guncode.muzzlematerial[1].GetComponent<Renderer>().enabled==true) {
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[1].BroadcastMessage("Startbuild","1");
		} else if (guncode.muzzlematerial[2].GetComponent<Renderer>().enabled==true) {
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[2].BroadcastMessage("Startbuild","1");
		} else if (guncode.muzzlematerial[3].GetComponent<Renderer>().enabled==true) {
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[3].BroadcastMessage("Startbuild","1");
		} else if (guncode.muzzlematerial[4].GetComponent<Renderer>().enabled==true) {
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.muzzlematerial[4].BroadcastMessage("Startbuild","1");
		} else if (guncode.muzzlematerial[5].GetComponent<Renderer>().enabled==true) {
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[5].BroadcastMessage("Startbuild","1");
		} else if (guncode.muzzlematerial[6].GetComponent<Renderer>().enabled==true) {
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[6].BroadcastMessage("Startbuild","1");
		} else if (guncode.muzzlematerial[7].GetComponent<Renderer>().enabled==true) {
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[7].BroadcastMessage("Startbuild","1");
		} else if (guncode.muzzlematerial[8].GetComponent<Renderer>().enabled==true) {
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[8].BroadcastMessage("Startbuild","1");
		} else if (guncode.muzzlematerial[9].GetComponent<Renderer>().enabled==true) {
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.muzzlematerial[9].BroadcastMessage("Startbuild","1");
		}
		
	}

	/// <summary>
	/// Takes 1.2 s in total: the magazine drops 5 units in local Y over 0.6 s and rises back over
	/// 0.6 s. Only then does reloadbullet run, so the count is not refilled until the animation
	/// ends.
	/// </summary>
	public override IEnumerator reload(){

		GetComponent<AudioSource>().PlayOneShot(magazine);

		yield return magazinepiece.transform.DOLocalMoveY(-5f, 0.6f).WaitForCompletion();
		yield return magazinepiece.transform.DOLocalMoveY(0f, 0.6f).WaitForCompletion();

		reloadbullet();

	}
	
	/// <summary>
	/// Sends the current bulletcount and then advances it. At 9 it goes to 10, which is reset to 1,
	/// so after the first call the values sent cycle through 1 to 9.
	/// </summary>
	public override IEnumerator throwbullet(){

		guncode.bodymaterial[0].BroadcastMessage("jump",bulletcount);
		bulletcount++;
		if(bulletcount==10){
			bulletcount=1;
		}

		yield return null;
		
	}

	/// <summary>
	/// Only sights 0 and 4 narrow the field of view to 10; with other sights it stays at its
	/// current value.
	/// </summary>
	public override void fieldofview(){
		if(guncode.sightsnumber==0 || guncode.sightsnumber==4){
			Camera.main.fieldOfView=10;
		}
	}

	/// <summary>
	/// Shares backforward with shotgunf. The m203 and shotgun flags set in Start decide what
	/// actually fires.
	/// </summary>
	public override IEnumerator bombf(){
		
		StartCoroutine(backforward());

		yield return null;

	}
	
	public override IEnumerator shotgunf(){
		
		StartCoroutine(backforward());
		
		yield return null;
		
	}

	/// <summary>
	/// True only for sight 6.
	/// </summary>
	public override bool checkpositioning(){
		if (guncode.sightsnumber == 6) {
			return true;
		} else {
			return false;
		}
	}
	
	/// <summary>
	/// Both moves last 0.3 s and return once the tween completes, so callers that yield on them
	/// wait for the gun to arrive.
	/// </summary>
	public override IEnumerator positionit(){
		
		yield return gunnow.transform.DOLocalMove(new Vector3(0,-0.037f,0.61f), 0.3f).WaitForCompletion();
		
	}
	
	public override IEnumerator unpositionit(){

		yield return gunnow.transform.DOLocalMove(new Vector3(0.09740879f,-0.07737231f,0.8752422f), 0.3f).WaitForCompletion();

	}

	/// <summary>
	/// Exits without changing anything while another run holds shotgunwaited false, or when
	/// checkgrenadeshooting returns false. The flag is cleared before the first yield and set again
	/// only at the end, so repeated presses are ignored until the whole animation finishes.
	/// </summary>
	public IEnumerator backforward(){
		
		if (!shotgunwaited) yield break;
		if (!checkgrenadeshooting()) yield break;
		
		shotgunwaited=false;
		
		if (shotgun) {
			GetComponent<AudioSource>().PlayOneShot(shotguns);
			// One shotgun shot calls shotgunfire eight times, so one blast fires eight times.
			for(int i=0;i<8;i++){
				shotgunfire();
			}
		}

		// After goback and a 0.3 s pause, the pump part (11 or 24) moves to local z 0.18 and back
		// to 5.23209, 0.3 s each. With the waits, the shotgun path holds the lock for about 0.9 s.
		if (shotgun) {
			goback ();
			yield return new WaitForSeconds (0.3f);
			if(guncode.bottomrailmaterial[9].GetComponent<Renderer>().enabled==true){
				guncode.bottomrailmaterial[9].BroadcastMessage("Startbuild","1");
				iTween.MoveTo(guncode.bottomrailmaterial[11], iTween.Hash("z", 0.18f, "time", 0.3f, "easetype", "easeInOutCirc", "islocal", true));
				yield return new WaitForSeconds (0.3f);
				guncode.bottomrailmaterial[9].BroadcastMessage("jump",1);
				iTween.MoveTo(guncode.bottomrailmaterial[11], iTween.Hash("z", 5.23209f, "time", 0.3f, "easetype", "easeInOutCirc", "islocal", true));
				yield return new WaitForSeconds (0.3f);
			}else if(guncode.bottomrailmaterial[22].GetComponent<Renderer>().enabled==true){
				guncode.bottomrailmaterial[22].BroadcastMessage("Startbuild","1");
				iTween.MoveTo(guncode.bottomrailmaterial[24], iTween.Hash("z", 0.18f, "time", 0.3f, "easetype", "easeInOutCirc", "islocal", true));
				yield return new WaitForSeconds (0.3f);
				guncode.bottomrailmaterial[22].BroadcastMessage("jump",1);
				iTween.MoveTo(guncode.bottomrailmaterial[24], iTween.Hash("z", 5.23209f, "time", 0.3f, "easetype", "easeInOutCirc", "islocal", true));
				yield return new WaitForSeconds (0.3f);
			}
		} else if (m203) {
			
			// bomb[0] holds the loaded round. bomb[2] is its parent for the build at index 6 and
			// bomb[3] for the build at index 19. A round is created here only if none is loaded.
			if (guncode.bottomrailmaterial[6].GetComponent<Renderer>().enabled==true) {
				if(bomb[0]==null){
					bomb[0] = (GameObject)Instantiate(instbomb, Vector3.zero,Quaternion.identity);
					bomb[0].transform.parent=bomb[2].transform;
					bomb[0].transform.localPosition=Vector3.zero;
					bomb[0].transform.localEulerAngles=Vector3.zero;
					bomb[0].transform.localScale=new Vector3(1,1,1);
				}
				GetComponent<AudioSource>().PlayOneShot(m203s);
				bomb[0].SendMessage("bombthrow");
				goback ();
				yield return new WaitForSeconds (0.3f);
				// The thrown round is dropped from bomb[0] without being destroyed here, and a
				// fresh round is created under the same parent for the reload animation.
				bomb[0]=null;
				bomb[0] = (GameObject)Instantiate(instbomb, Vector3.zero,Quaternion.identity);	
				bomb[0].transform.parent=bomb[2].transform;
				bomb[0].transform.localPosition=Vector3.zero;
				bomb[0].transform.localEulerAngles=Vector3.zero;
				bomb[0].transform.localScale=new Vector3(1,1,1);
				// The new round starts 2 units along local x. Part 7 then moves to z 5.23209, the
				// round slides to x 0, and the part returns to z 0.4452526, 0.3 s per step.
				// Together with the first wait this takes 1.2 s.
				Vector3 temmpjj=bomb[0].transform.localPosition;
				temmpjj.x=-2;
				bomb[0].transform.localPosition=temmpjj;
				iTween.MoveTo(guncode.bottomrailmaterial[7], iTween.Hash("z", 5.23209f, "time", 0.3f, "easetype", "easeInOutCirc", "islocal", true));
				yield return new WaitForSeconds (0.3f);
				iTween.MoveTo(bomb[0], iTween.Hash("x", 0f, "time", 0.3f, "easetype", "easeInOutCirc", "islocal", true));
				yield return new WaitForSeconds (0.3f);
				iTween.MoveTo(guncode.bottomrailmaterial[7], iTween.Hash("z", 0.4452526f, "time", 0.3f, "easetype", "easeInOutCirc", "islocal", true));
				yield return new WaitForSeconds (0.3f);
				// The loaded round stays in bomb[0] but is hidden, so the next call skips creating
				// one and reuses it.
				bomb[0].GetComponent<Renderer>().enabled=false;
			} else if (guncode.bottomrailmaterial[19].GetComponent<Renderer>().enabled==true) {
				if(bomb[0]==null){
					bomb[0] = (GameObject)Instantiate(instbomb, Vector3.zero,Quaternion.identity);
					bomb[0].transform.parent=bomb[3].transform;
					bomb[0].transform.localPosition=Vector3.zero;
					bomb[0].transform.localEulerAngles=Vector3.zero;
					bomb[0].transform.localScale=new Vector3(1,1,1);
				}
				GetComponent<AudioSource>().PlayOneShot(m203s);
				bomb[0].SendMessage("bombthrow");
				goback ();
				yield return new WaitForSeconds (0.3f);
				bomb[0]=null;
				bomb[0] = (GameObject)Instantiate(instbomb, Vector3.zero,Quaternion.identity);	
				bomb[0].transform.parent=bomb[3].transform;
				bomb[0].transform.localPosition=Vector3.zero;
				bomb[0].transform.localEulerAngles=Vector3.zero;
				bomb[0].transform.localScale=new Vector3(1,1,1);
				Vector3 temmpjj=bomb[0].transform.localPosition;
				temmpjj.x=-2;
				bomb[0].transform.localPosition=temmpjj;
				iTween.MoveTo(guncode.bottomrailmaterial[20], iTween.Hash("z", 5.23209f, "time", 0.3f, "easetype", "easeInOutCirc", "islocal", true));
				yield return new WaitForSeconds (0.3f);
				iTween.MoveTo(bomb[0], iTween.Hash("x", 0f, "time", 0.3f, "easetype", "easeInOutCirc", "islocal", true));
				yield return new WaitForSeconds (0.3f);
				iTween.MoveTo(guncode.bottomrailmaterial[20], iTween.Hash("z", 0.4452526f, "time", 0.3f, "easetype", "easeInOutCirc", "islocal", true));
				yield return new WaitForSeconds (0.3f);
				bomb[0].GetComponent<Renderer>().enabled=false;
			}
		}
		
		// Clears the lock so bombf or shotgunf can start a new run.
		shotgunwaited=true;

	}
	
}
