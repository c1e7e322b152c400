/*
 * Sets up one weapon variant when the scene starts, based on which attachment renderers on guncode
 * are enabled. It also supplies this weapon's versions of the base-class hooks for firing sound,
 * reload animation, casing ejection, zoom field of view and aim positioning. Start reads the saved
 * sight texture index, picks the magazine capacity before calling startbullet, enables the
 * matching rail buttons and sends the chosen reticle sprite to the "zoom image" object. Most
 * attachment checks are else-if chains, so the first enabled renderer in index order wins. reload
 * and throwbullet keep rolling counters that persist between calls.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;
public class fpsrangemp7 : fpsrangemain {
	public void Start(){

		// The key is the slot number joined to "sightsmaterial", so slot 2 reads
		// "2sightsmaterial". A missing key makes PlayerPrefs.GetInt return 0, which selects the
		// first reticle variant below.
		guntexture = PlayerPrefs.GetInt (""+PlayerPrefs.GetInt ("slotnumbering")+"sightsmaterial");

		if (guncode.sightsmaterial [5].GetComponent<Renderer> ().enabled == true) {
			GameObject.Find ("thermal").SendMessage ("work", "green");
		}

		// Only the first enabled side-rail attachment gets its button enabled. If none is enabled,
		// no button is touched.
		if (guncode.siderailmaterial [0].GetComponent<Renderer> ().enabled == true) {
			
			GameObject.Find ("SideAnpeq Button").SendMessage ("enablethis");
		} else if (guncode.siderailmaterial [1].GetComponent<Renderer> ().enabled == true) {

			GameObject.Find ("SideFlash Button").SendMessage ("enablethis");
		} else if (guncode.siderailmaterial [2].GetComponent<Renderer> ().enabled == true) {

			GameObject.Find ("SideLaser Button").SendMessage ("enablethis");

		}

		if (guncode.bottomrailmaterial [4].GetComponent<Renderer> ().enabled == true) {

			GameObject.Find ("TopFlash Button").SendMessage ("enablethis");
		} else if (guncode.bottomrailmaterial [5].GetComponent<Renderer> ().enabled == true) {

			GameObject.Find ("TopLaser Button").SendMessage ("enablethis");

		}



		// Index 0 gives 15 rounds, 1 to 3 give 30 and 4 gives 100. If no magazine renderer is
		// enabled, bulletfull keeps whatever value it already had.
		if (guncode.magazinematerial [0].GetComponent<Renderer> ().enabled == true){

			bulletfull = 15;

		}else if(guncode.magazinematerial [1].GetComponent<Renderer> ().enabled == true){

			bulletfull = 30;

		}else if(guncode.magazinematerial [2].GetComponent<Renderer> ().enabled == true){

			bulletfull = 30;

		}else if(guncode.magazinematerial [3].GetComponent<Renderer> ().enabled == true){

			bulletfull = 30;

		}else if(guncode.magazinematerial [4].GetComponent<Renderer> ().enabled == true){

			bulletfull = 100;

		}
		// Runs after bulletfull is set, so it works with the capacity chosen above.
		startbullet ();



		// For sightsnumber 2, 3 and 4, guntexture 0 to 4 picks sprite suffix a to e; for example,
		// sight 3 with texture 2 loads "aim/aim_holographicc". A texture outside 0 to 4 sends no
		// sprite, but the crosshair still gets "work". Sights 1 and 5 use one fixed sprite with no
		// crosshair message, and 0 sends nothing.
		if (guncode.sightsnumber == 2) {
			if(guntexture==0){
				GameObject.Find ("zoom image").SendMessage ("work",  Resources.Load<Sprite>("aim/aim_aimpointa")); 
			}if(guntexture==1){
				GameObject.Find ("zoom image").SendMessage ("work",  Resources.Load<Sprite>("aim/aim_aimpointb")); 
			}if(guntexture==2){
				GameObject.Find ("zoom image").SendMessage ("work",  Resources.Load<Sprite>("aim/aim_aimpointc")); 
			}if(guntexture==3){
				GameObject.Find ("zoom image").SendMessage ("work",  Resources.Load<Sprite>("aim/aim_aimpointd")); 
			}if(guntexture==4){
				GameObject.Find ("zoom image").SendMessage ("work",  Resources.Load<Sprite>("aim/aim_aimpointe")); 
			}
			GameObject.Find ("colored crosshair").SendMessage ("work");
		} else if (guncode.sightsnumber == 3) {
			if(guntexture==0){
				GameObject.Find ("zoom image").SendMessage ("work",  Resources.Load<Sprite>("aim/aim_holographica")); 
			}if(guntexture==1){
				GameObject.Find ("zoom image").SendMessage ("work",  Resources.Load<Sprite>("aim/aim_holographicb")); 
			}if(guntexture==2){
				GameObject.Find ("zoom image").SendMessage ("work",  Resources.Load<Sprite>("aim/aim_holographicc")); 
			}if(guntexture==3){
				GameObject.Find ("zoom image").SendMessage ("work",  Resources.Load<Sprite>("aim/aim_holographicd")); 
			}if(guntexture==4){
				GameObject.Find ("zoom image").SendMessage ("work",  Resources.Load<Sprite>("aim/aim_holographice")); 
			}
			GameObject.Find ("colored crosshair").SendMessage ("work");
		} else if (guncode.sightsnumber == 4) {
			if(guntexture==0){
				GameObject.Find ("zoom image").SendMessage ("work",  Resources.Load<Sprite>("aim/aim_reflexa")); 
			}if(guntexture==1){
				GameObject.Find ("zoom image").SendMessage ("work",  Resources.Load<Sprite>("aim/aim_reflexb")); 
			}if(guntexture==2){
				GameObject.Find ("zoom image").SendMessage ("work",  Resources.Load<Sprite>("aim/aim_reflexc")); 
			}if(guntexture==3){
				GameObject.Find ("zoom image").SendMessage ("work",  Resources.Load<Sprite>("aim/aim_reflexd")); 
			}if(guntexture==4){
				GameObject.Find ("zoom image").SendMessage ("work",  Resources.Load<Sprite>("aim/aim_reflexe")); 
			}
			GameObject.Find ("colored crosshair").SendMessage ("work");
		} else if (guncode.sightsnumber == 1) {
			GameObject.Find ("zoom image").SendMessage ("work",  Resources.Load<Sprite>("aim/aim_acog")); 
		} else if (guncode.sightsnumber == 5) {
			GameObject.Find ("zoom image").SendMessage ("work",  Resources.Load<Sprite>("aim/nv_scope")); 
		}

	}

	/// <summary>
	/// Checks top-rail slots 0 to 7 first, then barrel slots 0 to 2. Top-rail 1 and 5 play
	/// shootgunsl, and every other match plays shootgun. The matched attachment gets "Startbuild"
	/// with "1". If nothing is enabled, no sound plays.
	/// </summary>
	public override void shootvoices(){

		if (guncode.toprailmaterial [0].GetComponent<Renderer> ().enabled == true) {
			GetComponent<AudioSource> ().PlayOneShot (shootgun);
			guncode.toprailmaterial [0].BroadcastMessage ("Startbuild", "1");
		} else if (guncode.toprailmaterial [1].GetComponent<Renderer> ().enabled == true) {
			GetComponent<AudioSource> ().PlayOneShot (shootgunsl);
			guncode.toprailmaterial [1].BroadcastMessage ("Startbuild", "1");
		} else if (guncode.toprailmaterial [2].GetComponent<Renderer> ().enabled == true) {
			GetComponent<AudioSource> ().PlayOneShot (shootgun);
			guncode.toprailmaterial [2].BroadcastMessage ("Startbuild", "1");
		} else if (guncode.toprailmaterial [3].GetComponent<Renderer> ().enabled == true) {
			GetComponent<AudioSource> ().PlayOneShot (shootgun);
			guncode.toprailmaterial [3].BroadcastMessage ("Startbuild", "1");
		} else if (guncode.toprailmaterial [4].GetComponent<Renderer> ().enabled == true) {
			GetComponent<AudioSource> ().PlayOneShot (shootgun);
			guncode.toprailmaterial [4].BroadcastMessage ("Startbuild", "1");
		} else if (guncode.toprailmaterial [5].GetComponent<Renderer> ().enabled == true) {
			GetComponent<AudioSource> ().PlayOneShot (shootgunsl);
			guncode.toprailmaterial [5].BroadcastMessage ("Startbuild", "1");
		} else if (guncode.toprailmaterial [6].GetComponent<Renderer> ().enabled == true) {
			GetComponent<AudioSource> ().PlayOneShot (shootgun);
			guncode.toprailmaterial [6].BroadcastMessage ("Startbuild", "1");
		} else if (guncode.toprailmaterial [7].GetComponent<Renderer> ().enabled == true) {
			GetComponent<AudioSource> ().PlayOneShot (shootgun);
			guncode.toprailmaterial [7].BroadcastMessage ("Startbuild", "1");
		} else if (guncode.barrelmaterial [0].GetComponent<Renderer> ().enabled == true) {
			GetComponent<AudioSource> ().PlayOneShot (shootgun);
			guncode.barrelmaterial [0].BroadcastMessage ("Startbuild", "1");
		} else if (guncode.barrelmaterial [1].GetComponent<Renderer> ().enabled == true) {
			GetComponent<AudioSource> ().PlayOneShot (shootgun);
			guncode.barrelmaterial [1].BroadcastMessage ("Startbuild", "1");
		} else if (guncode.barrelmaterial [2].GetComponent<Renderer> ().enabled == true) {
			GetComponent<AudioSource> ().PlayOneShot (shootgun);
			guncode.barrelmaterial [2].BroadcastMessage ("Startbuild", "1");
		} 

	}

	public override IEnumerator reload(){


		// This is a separate if, not part of the chain below, so magazine 0 plays its sound in
		// addition to any match that follows. The chain tests index 4 before index 3.
		if (guncode.magazinematerial[0].GetComponent<Renderer> ().enabled == true){
			GetComponent<AudioSource> ().PlayOneShot (magazine); 
		}
		if (guncode.magazinematerial[1].GetComponent<Renderer> ().enabled == true){
			GetComponent<AudioSource> ().PlayOneShot (magazine);
		}else if(guncode.magazinematerial [2].GetComponent<Renderer> ().enabled == true){
			GetComponent<AudioSource> ().PlayOneShot (magazine);
		}else if(guncode.magazinematerial [4].GetComponent<Renderer> ().enabled == true){
			GetComponent<AudioSource> ().PlayOneShot (drummagazine);
		}else if(guncode.magazinematerial [3].GetComponent<Renderer> ().enabled == true){
			GetComponent<AudioSource> ().PlayOneShot (dualmag1);
		}
		// Only with magazine 3 does the counter toggle 0, 1, 0, and so on. Starting from 0, the
		// first such reload makes it 1 and the second makes it 0.
		if(guncode.magazinematerial [3].GetComponent<Renderer> ().enabled == true){
			magazinecount++;
			if (magazinecount == 2) {
				magazinecount = 0;
			}
		}
		// Drops the magazine 0.5 units over 0.6 s, and the coroutine waits for the tween to finish
		// before shifting it sideways.
		yield return magazinepiece.transform.DOLocalMoveY (-0.5f, 0.6f).WaitForCompletion ();

		// The sideways shift happens while the magazine is lowered. With magazine 3, a counter of
		// 1 puts it at x 0 and a counter of 0 puts it at x 0.033, so alternate reloads show the
		// other side.
		if (guncode.magazinematerial [3].GetComponent<Renderer> ().enabled == true&&magazinecount==0) {
			magazinepiece.transform.localPosition = new Vector3 (0.033f, magazinepiece.transform.localPosition.y, magazinepiece.transform.localPosition.z);
		} else {
			magazinepiece.transform.localPosition = new Vector3 (0f, magazinepiece.transform.localPosition.y, magazinepiece.transform.localPosition.z);
		}

		yield return magazinepiece.transform.DOLocalMoveY (0f, 0.6f).WaitForCompletion ();
		// Called only after both tweens have completed, about 1.2 s after the reload starts.
		reloadbullet ();
	}

	public override IEnumerator throwbullet(){
		// Sends the current count and then advances it, wrapping at 12, so values 0 to 11 go out
		// in turn.
		guncode.bodymaterial [0].BroadcastMessage ("jump", bulletcount);
		bulletcount++;
		if(bulletcount==12){
			bulletcount = 0;
		}
		yield return null;
	}

	public override void fieldofview(){
		// Only sight 1 narrows the view to 10; with any other sight the camera's field of view is
		// left as it is.
		if (guncode.sightsnumber == 1) {
			Camera.main.fieldOfView = 10;
		} 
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
		// Moves gunnow to the aiming pose over 0.3 s and finishes when the move completes.
		// unpositionit below returns it to the resting offset over the same time.
		yield return gunnow.transform.DOLocalMove (new Vector3 (0f, -0.22f, 0.55f), 0.3f).WaitForCompletion ();
	}
	public override IEnumerator unpositionit(){
		yield return gunnow.transform.DOLocalMove (new Vector3 (0.1353757f,-0.26f,0.55f), 0.3f).WaitForCompletion ();
	}



}
