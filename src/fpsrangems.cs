/*
 * Sets up another weapon variant with its own sight numbering and magazine table, and adds an
 * underbarrel grenade and shotgun. Start chooses bulletfull from the enabled magazine, resets
 * magazinecount, calls startbullet and then sends the reticle sprite for the current sight. reload
 * uses the parity of magazinecount to alternate the dual-magazine position. bombf and shotgunf
 * share the bottomrailstarted flag. Each one exits at once while the flag is set and clears it
 * after its timed animations, so only one underbarrel action runs at a time.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;
public class fpsrangems : fpsrangemain {
	public int shotgunbullet = 1;
	public AudioClip boltpull;

	/// <summary>
	/// Set while an underbarrel shot is animating, and cleared at the end of that coroutine.
	/// </summary>
	private bool bottomrailstarted;
	public void Start(){

		if (guncode.sightsmaterial [5].GetComponent<Renderer> ().enabled == true) {
			GameObject.Find ("thermal").SendMessage ("work", "green");
		}



		// Indices 0 and 1 give 30 rounds, 2 gives 15 and 3 gives 100. With no enabled magazine,
		// bulletfull is left unchanged.
		if (guncode.magazinematerial [0].GetComponent<Renderer> ().enabled == true){

			bulletfull = 30;

		}else if(guncode.magazinematerial [1].GetComponent<Renderer> ().enabled == true){

			bulletfull = 30;

		}else if(guncode.magazinematerial [2].GetComponent<Renderer> ().enabled == true){

			bulletfull = 15;

		}else if(guncode.magazinematerial [3].GetComponent<Renderer> ().enabled == true){

			bulletfull = 100;

		}
		// Starting at 0 makes the first dual-magazine reload take the even branch.
		magazinecount = 0;
		startbullet ();
		guntexture = PlayerPrefs.GetInt (""+PlayerPrefs.GetInt ("slotnumbering")+"sightsmaterial");
		// Variant a of each family uses an "aim_" sprite and variants b to e use "arx_" sprites;
		// for example, sight 1 with texture 3 loads "aim/arx_aim_aimpointsight_d". Textures
		// outside 0 to 4 still trigger the crosshair message.
		if (guncode.sightsnumber == 1) {//scope= aimpoint
			if(guntexture==0){
				GameObject.Find ("zoom image").SendMessage ("work",  Resources.Load<Sprite>("aim/aim_aimpointa")); 
			}if(guntexture==1){
				GameObject.Find ("zoom image").SendMessage ("work",  Resources.Load<Sprite>("aim/arx_aim_aimpointsight_b")); 
			}if(guntexture==2){
				GameObject.Find ("zoom image").SendMessage ("work",  Resources.Load<Sprite>("aim/arx_aim_aimpointsight_c")); 
			}if(guntexture==3){
				GameObject.Find ("zoom image").SendMessage ("work",  Resources.Load<Sprite>("aim/arx_aim_aimpointsight_d")); 
			}if(guntexture==4){
				GameObject.Find ("zoom image").SendMessage ("work",  Resources.Load<Sprite>("aim/arx_aim_aimpointsight_e")); 
			}
			GameObject.Find ("colored crosshair").SendMessage ("work");
		} else if (guncode.sightsnumber == 2) {//holographic =reflex
			
			if(guntexture==0){
				GameObject.Find ("zoom image").SendMessage ("work",  Resources.Load<Sprite>("aim/aim_holographica")); 
			}if(guntexture==1){
				GameObject.Find ("zoom image").SendMessage ("work",  Resources.Load<Sprite>("aim/arx_aim_holographic_b")); 
			}if(guntexture==2){
				GameObject.Find ("zoom image").SendMessage ("work",  Resources.Load<Sprite>("aim/arx_aim_holographic_c")); 
			}if(guntexture==3){
				GameObject.Find ("zoom image").SendMessage ("work",  Resources.Load<Sprite>("aim/arx_aim_holographic_d")); 
			}if(guntexture==4){
				GameObject.Find ("zoom image").SendMessage ("work",  Resources.Load<Sprite>("aim/arx_aim_holographic_e")); 
			}
			GameObject.Find ("colored crosshair").SendMessage ("work");
		} else if (guncode.sightsnumber == 3) {//reflex=holographic
			
			if(guntexture==0){
				GameObject.Find ("zoom image").SendMessage ("work",  Resources.Load<Sprite>("aim/aim_reflexa")); 
			}if(guntexture==1){
				GameObject.Find ("zoom image").SendMessage ("work",  Resources.Load<Sprite>("aim/arx_aim_reflex_b")); 
			}if(guntexture==2){
				GameObject.Find ("zoom image").SendMessage ("work",  Resources.Load<Sprite>("aim/arx_aim_reflex_c")); 
			}if(guntexture==3){
				GameObject.Find ("zoom image").SendMessage ("work",  Resources.Load<Sprite>("aim/arx_aim_reflex_d")); 
			}if(guntexture==4){
				GameObject.Find ("zoom image").SendMessage ("work",  Resources.Load<Sprite>("aim/arx_aim_reflex_e")); 
			}
			GameObject.Find ("colored crosshair").SendMessage ("work");
		} else if (guncode.sightsnumber == 4) {//acog=scope
			GameObject.Find ("zoom image").SendMessage ("work",  Resources.Load<Sprite>("aim/aim_acog")); 
		} else if (guncode.sightsnumber == 5) {
			GameObject.Find ("zoom image").SendMessage ("work",  Resources.Load<Sprite>("aim/nv_scope")); 
		}
	}


	public override void shootvoices(){
		activate ("gunshoot");
		activate ("boltback1");
	}

	public override IEnumerator reload(){

		GetComponent<AudioSource> ().PlayOneShot (magazine);
		//dualmagazine
		if (guncode.magazinematerial[1].GetComponent<Renderer> ().enabled == true) {
			// With an even count, the magazine drops to y -2 and slides to x 0.197; with an odd
			// count, it drops to -4 and slides back to 0. Counts 0 and 1 therefore alternate the
			// two positions.
			if (magazinecount%2==0) {
				yield return magazinepiece.transform.DOLocalMoveY (-2f, 0.45f).WaitForCompletion ();
				yield return magazinepiece.transform.DOLocalMoveX (0.197f, 0.3f).WaitForCompletion ();
			} else {
				yield return magazinepiece.transform.DOLocalMoveY (-4f, 0.45f).WaitForCompletion ();
				yield return magazinepiece.transform.DOLocalMoveX (0f, 0.3f).WaitForCompletion ();
			}
		}else{
			yield return magazinepiece.transform.DOLocalMoveY (-4f, 0.45f).WaitForCompletion ();
		}
		yield return magazinepiece.transform.DOLocalMoveY (0f, 0.45f).WaitForCompletion ();
		// Increments on every reload, whatever magazine is fitted, so parity flips each time.
		magazinecount++;
		GetComponent<AudioSource> ().PlayOneShot (boltpull);
		activate ("boltback1");
		activate ("boltback2");
		// Gives the bolt animations 0.2 s before the rounds are refilled.
		yield return new WaitForSeconds (0.2f);

		reloadbullet ();
	}

	public override void fieldofview(){
		// In this numbering sight 4 is the one that zooms to 10.
		if (guncode.sightsnumber == 4) {
			Camera.main.fieldOfView = 10;
		} 
	}

	public override IEnumerator bombf(){
		if (bottomrailstarted == true) {
			yield break;
		}
		// A false result leaves without setting the flag, so another attempt can start at once.
		if (checkgrenadeshooting () == false) {
			yield break;
		}
		// Set only after both guards pass, and held for 0.3 s plus 1.1 s, 1.4 s in all.
		bottomrailstarted = true;

		//animationswork
		activate("bottomrailtriggerdown");
		goback ();
		activate("bombthrow");
		GetComponent<AudioSource> ().PlayOneShot (m203s);
		yield return new WaitForSeconds (0.3f);
		activate("bottomrailtriggerup");
		activate("bottomrailreload");
		yield return new WaitForSeconds (1.1f);
		bottomrailstarted = false;




	}

	public override IEnumerator shotgunf(){
		if (bottomrailstarted == true) {
			yield break;
		}
		// All eight shotgunfire calls happen in the same frame, before the flag is set. No
		// checkgrenadeshooting guard applies here.
		for(int i=0;i<8;i++){
			shotgunfire ();
		}
		bottomrailstarted = true;

		//animationswork
		activate("bottomrailtriggerdown");
		goback ();
		GetComponent<AudioSource> ().PlayOneShot (shotguns);
		yield return new WaitForSeconds (0.3f);
		activate("bottomrailtriggerup");
		activate("bottomrailreload");
		yield return new WaitForSeconds(0.3f);
		activate ("throwshotgunbullet");
		yield return new WaitForSeconds (0.4f);
		// Cleared after 0.3 + 0.3 + 0.4 = 1.0 s of animation.
		bottomrailstarted = false;


	}



	public override bool checkpositioning(){
		// Returns true only when sightsnumber is 0.
		if (guncode.sightsnumber == 0) {
			return true;
		} else {
			return false;
		}
	}

	public override IEnumerator positionit(){
		// The rotation is not awaited. It runs alongside the 0.3 s move, and both finish together.
		gunnow.transform.DOLocalRotate (new Vector3 (0,  180 , 0), 0.3f);
		yield return gunnow.transform.DOLocalMove (new Vector3 (-0.0925f, -0.1209f, 0.4f), 0.3f).WaitForCompletion ();
	}
	public override IEnumerator unpositionit(){
		gunnow.transform.DOLocalRotate (new Vector3 (0,179f,0), 0.3f);
		yield return gunnow.transform.DOLocalMove (new Vector3 (0.01759236f,-0.1552364f,0.6776237f), 0.3f).WaitForCompletion ();
	}


}
