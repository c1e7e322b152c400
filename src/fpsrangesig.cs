/*
 * Sets up one weapon from whichever attachment renderers in guncode are enabled, then serves as
 * the firing, reload and aiming hooks that override fpsrangemain. Start enables the matching HUD
 * buttons by name, picks the magazine capacity, sets the m203 or shotgun flag and loads the
 * reticle sprite. Firing and reload animate attachment parts with DOTween and iTween and signal
 * other objects through SendMessage and BroadcastMessage. Under-barrel fire runs in the
 * backforward coroutine, which clears shotgunwaited as it starts and sets it again when it ends,
 * so a trigger while one shot is still animating does nothing.
 */
using UnityEngine;
using System.Collections;
 
using DG.Tweening;

public class fpsrangesig :fpsrangemain {
	/// <summary>
	/// Passed as the "jump" argument to the under-barrel attachment on each shotgun shot, then
	/// advanced by backforward. Starting from 0 it runs 0, 1, 2, 3, 1, 2, 3, so after the first
	/// shot it stays within 1 to 3.
	/// </summary>
	public int shotgunbullet;

	public void Start () {
		// The burst button is enabled on every loadout, unlike the attachment buttons below, which
		// depend on what is fitted.
		GameObject.Find("Burst Button").SendMessage("enablethis");

		// The key is the slot number followed by "sightsmaterial", so slot 2 reads
		// "2sightsmaterial". PlayerPrefs.GetInt returns 0 for a missing key, which selects variant
		// "_a" below. Values outside 0 to 4 load no reticle for sights 1 to 3.
		guntexture = PlayerPrefs.GetInt(""+PlayerPrefs.GetInt("slotnumbering")+"sightsmaterial");


		if (guncode.sightsmaterial[5].GetComponent<Renderer>().enabled == true)
		{
			GameObject.Find("thermal").SendMessage("work","green");
		}

		// The side rail entries form four groups of three, so index mod 3 picks the device: 0 is
		// the AN/PEQ button, 1 the flash and 2 the laser. Index 4 gives 4 mod 3 = 1, so SideFlash.
		// Because of the else-if chain, only the first matching button is enabled.
		if (guncode.siderailmaterial[0].GetComponent<Renderer>().enabled == true || guncode.siderailmaterial[3].GetComponent<Renderer>().enabled == true || guncode.siderailmaterial[6].GetComponent<Renderer>().enabled == true || guncode.siderailmaterial[9].GetComponent<Renderer>().enabled == true )
		{
			GameObject.Find("SideAnpeq Button").SendMessage("enablethis");
		}
		else if (guncode.siderailmaterial[1].GetComponent<Renderer>().enabled == true || guncode.siderailmaterial[4].GetComponent<Renderer>().enabled == true || guncode.siderailmaterial[7].GetComponent<Renderer>().enabled == true || guncode.siderailmaterial[10].GetComponent<Renderer>().enabled == true )
		{
			GameObject.Find("SideFlash Button").SendMessage("enablethis");
		}
		else if (guncode.siderailmaterial[2].GetComponent<Renderer>().enabled == true || guncode.siderailmaterial[5].GetComponent<Renderer>().enabled == true || guncode.siderailmaterial[8].GetComponent<Renderer>().enabled == true || guncode.siderailmaterial[11].GetComponent<Renderer>().enabled == true )
		{
			GameObject.Find("SideLaser Button").SendMessage("enablethis");
		}


		// The same mod 3 pattern as the side rail, over three groups of three entries (indices 0
		// to 8).
		if (guncode.toprailmaterial[0].GetComponent<Renderer>().enabled == true || guncode.toprailmaterial[3].GetComponent<Renderer>().enabled == true || guncode.toprailmaterial[6].GetComponent<Renderer>().enabled == true )
		{
			GameObject.Find("TopAnpeq Button").SendMessage("enablethis");
		}
		else if (guncode.toprailmaterial[1].GetComponent<Renderer>().enabled == true || guncode.toprailmaterial[4].GetComponent<Renderer>().enabled == true || guncode.toprailmaterial[7].GetComponent<Renderer>().enabled == true )
		{
			GameObject.Find("TopFlash Button").SendMessage("enablethis");
		}
		else if (guncode.toprailmaterial[2].GetComponent<Renderer>().enabled == true || guncode.toprailmaterial[5].GetComponent<Renderer>().enabled == true || guncode.toprailmaterial[8].GetComponent<Renderer>().enabled == true )
		{
			GameObject.Find("TopLaser Button").SendMessage("enablethis");
		}

		// The bottom rail entries repeat every 13 indices: 4, 17, 30 and 43 are grenade launchers
		// and 7, 20, 33 and 46 are shotguns. The launcher is checked first, so shotgun stays false
		// whenever a launcher renderer is enabled.
		if (guncode.bottomrailmaterial[4].GetComponent<Renderer>().enabled == true || guncode.bottomrailmaterial[17].GetComponent<Renderer>().enabled == true || guncode.bottomrailmaterial[30].GetComponent<Renderer>().enabled == true || guncode.bottomrailmaterial[43].GetComponent<Renderer>().enabled == true )
		{
			GameObject.Find("Bomb Button").SendMessage("enablethis");
			// backforward reads this flag to choose the grenade branch.
			m203=true;
		}
		else if (guncode.bottomrailmaterial[7].GetComponent<Renderer>().enabled == true || guncode.bottomrailmaterial[20].GetComponent<Renderer>().enabled == true || guncode.bottomrailmaterial[33].GetComponent<Renderer>().enabled == true || guncode.bottomrailmaterial[46].GetComponent<Renderer>().enabled == true )
		{
			GameObject.Find("Shotgun Button").SendMessage("enablethis");
			shotgun=true;
		}

		// Indices 0 and 3 give 30 rounds, 1 and 4 give 20, and 2 and 5 give 10. If no magazine
		// renderer is enabled, bulletfull keeps whatever value it already had.
		if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled == true || guncode.magazinematerial[3].GetComponent<Renderer>().enabled == true)
		{
			bulletfull=30;
		}
		else if (guncode.magazinematerial[1].GetComponent<Renderer>().enabled == true || guncode.magazinematerial[4].GetComponent<Renderer>().enabled == true)
		{
			bulletfull=20;
		}
		else if (guncode.magazinematerial[2].GetComponent<Renderer>().enabled == true || guncode.magazinematerial[5].GetComponent<Renderer>().enabled == true)
		{
			bulletfull=10;
		}

		// This call comes after bulletfull is chosen, so any use of bulletfull inside it sees the
		// capacity set above.
		startbullet ();

		// Sights 0 and 4 load one fixed scope sprite, sights 1 to 3 pick one of five variants by
		// guntexture and also enable the colored crosshair, and sights 5 loads the night-vision
		// image. Any other value, including 6 (see checkpositioning), leaves the zoom image
		// untouched.
		if (guncode.sightsnumber == 0)
		{
			GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_acog"));
		}
		else if (guncode.sightsnumber == 4)
		{
			GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/sig_scope_aim"));
		}
		else if (guncode.sightsnumber == 1)
		{
			// These are separate ifs rather than else-ifs, but guntexture holds one value, so at
			// most one sprite is sent.
			if (guntexture == 0) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/mm_aim_aimpointsight_a"));
			}
			if (guntexture == 1) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/mm_aim_aimpointsight_b"));
			}
			if (guntexture == 2) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/mm_aim_aimpointsight_c"));
			}
			if (guntexture == 3) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/mm_aim_aimpointsight_d"));
			}
			if (guntexture == 4) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/mm_aim_aimpointsight_e"));
			}
			// The colored crosshair is enabled for the red-dot style sights (1 to 3) only,
			// whichever variant loaded.
			GameObject.Find("colored crosshair").SendMessage("work");
		}
		else if (guncode.sightsnumber == 2)
		{
			if (guntexture == 0) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/mm_aim_holographic_a"));
			}
			if (guntexture == 1) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/mm_aim_holographic_b"));
			}
			if (guntexture == 2) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/mm_aim_holographic_c"));
			}
			if (guntexture == 3) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/mm_aim_holographic_d"));
			}
			if (guntexture == 4) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/mm_aim_holographic_e"));
			}
			GameObject.Find("colored crosshair").SendMessage("work");
		}
		else if (guncode.sightsnumber == 3)
		{
			if (guntexture == 0) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/mm_aim_reflex_a"));
			}
			if (guntexture == 1) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/mm_aim_reflex_b"));
			}
			if (guntexture == 2) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/mm_aim_reflex_c"));
			}
			if (guntexture == 3) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/mm_aim_reflex_d"));
			}
			if (guntexture == 4) {
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/mm_aim_reflex_e"));
			}
			GameObject.Find("colored crosshair").SendMessage("work");
		}
		else if (guncode.sightsnumber == 5) {
			GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/nv_scope"));
		}
		
	}

	/// <summary>
	/// The chain walks the 15 muzzle slots in order and acts only on the first enabled renderer.
	/// Slots 4, 9 and 14 play shootgunsl and every other slot plays shootgun; for example, slot 9
	/// enabled plays shootgunsl. If no muzzle renderer is enabled, no shot sound plays and no
	/// muzzle gets "Startbuild".
	/// </summary>
	public override void shootvoices()
	{
		
		if(guncode.muzzlematerial[0].GetComponent<Renderer>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot (shootgun);
			guncode.muzzlematerial[0].BroadcastMessage("Startbuild","1");
		}
		else
		if(guncode.muzzlematerial[1].GetComponent<Renderer>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot (shootgun);
			guncode.muzzlematerial[1].BroadcastMessage("Startbuild","1");
		}
		else
		if(guncode.muzzlematerial[2].GetComponent<Renderer>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot (shootgun);
			guncode.muzzlematerial[2].BroadcastMessage("Startbuild","1");
		}
		else
		if(guncode.muzzlematerial[3].GetComponent<Renderer>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot (shootgun);
			guncode.muzzlematerial[3].BroadcastMessage("Startbuild","1");
		}
		else
		if(guncode.muzzlematerial[4].GetComponent<Renderer>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot (shootgunsl);
			guncode.muzzlematerial[4].BroadcastMessage("Startbuild","1");
		}
		else
		if(guncode.muzzlematerial[5].GetComponent<Renderer>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot (shootgun);
			guncode.muzzlematerial[5].BroadcastMessage("Startbuild","1");
		}
		else
		if(guncode.muzzlematerial[6].GetComponent<Renderer>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot (shootgun);
			guncode.muzzlematerial[6].BroadcastMessage("Startbuild","1");
		}
		else
		if(guncode.muzzlematerial[7].GetComponent<Renderer>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot (shootgun);
			guncode.muzzlematerial[7].BroadcastMessage("Startbuild","1");
		}
		else
		if(guncode.muzzlematerial[8].GetComponent<Renderer>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot (shootgun);
			guncode.muzzlematerial[8].BroadcastMessage("Startbuild","1");
		}
		else
		if(guncode.muzzlematerial[9].GetComponent<Renderer>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot (shootgunsl);
			guncode.muzzlematerial[9].BroadcastMessage("Startbuild","1");
		}
		else
		if(guncode.muzzlematerial[10].GetComponent<Renderer>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot (shootgun);
			guncode.muzzlematerial[10].BroadcastMessage("Startbuild","1");
		}
		else
		if(guncode.muzzlematerial[11].GetComponent<Renderer>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot (shootgun);
			guncode.muzzlematerial[11].BroadcastMessage("Startbuild","1");
		}
		else
		if(guncode.muzzlematerial[12].GetComponent<Renderer>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot (shootgun);
			guncode.muzzlematerial[12].BroadcastMessage("Startbuild","1");
		}
		else
		if(guncode.muzzlematerial[13].GetComponent<Renderer>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot (shootgun);
			guncode.muzzlematerial[13].BroadcastMessage("Startbuild","1");
		}
		else
		if(guncode.muzzlematerial[14].GetComponent<Renderer>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot (shootgunsl);
			guncode.muzzlematerial[14].BroadcastMessage("Startbuild","1");
		}


	
	}
	/// <summary>
	/// The magazine piece drops to local Y -5 over 0.6 s and returns to 0 over another 0.6 s.
	/// reloadbullet runs only after both tweens finish, about 1.2 s after the sound starts.
	/// </summary>
	public override IEnumerator reload() {
		GetComponent<AudioSource>().PlayOneShot (magazine);
		yield return magazinepiece.transform.DOLocalMoveY(-5, 0.6f).WaitForCompletion();
		yield return magazinepiece.transform.DOLocalMoveY(0, 0.6f).WaitForCompletion();
		reloadbullet ();

	}

	public override IEnumerator throwbullet() {
		// The current bulletcount is sent with "jump" to everything under body part 0. The
		// coroutine yields once and ends.
		guncode.bodymaterial[0].BroadcastMessage ("jump",bulletcount);
		yield return null;
	}
	public override void fieldofview()
	{
		// Only sights 0 and 4 narrow the view, to 10 degrees; every other sight leaves
		// Camera.main.fieldOfView as it was.
		if(guncode.sightsnumber==0|| guncode.sightsnumber == 4)
		{
			Camera.main.fieldOfView =10;
		}
	}

	/// <summary>
	/// bombf and shotgunf both start the same coroutine. Which attachment fires is decided by the
	/// shotgun and m203 flags set in Start, not by which entry point was called.
	/// </summary>
	public override IEnumerator bombf() {
		StartCoroutine(backforward());
		yield return null;
	}
	public override IEnumerator shotgunf() {

		StartCoroutine(backforward());
		yield return null;
	}
	public IEnumerator backforward() {
		// A shot that is still animating has shotgunwaited false, so a new call ends here with no
		// effect.
		if(shotgunwaited==false)
		{yield break;}
		// If checkgrenadeshooting refuses the shot, the coroutine exits before clearing the flag,
		// so later triggers are still accepted.
		if (checkgrenadeshooting ()==false) { yield break; }

		// The flag is cleared before the first yield, so calls made during the 0.9 s to 1.2 s
		// animation hit the guard above.
		shotgunwaited = false;
		if(shotgun==true)
		{
			// One sound plays for the whole blast, while shotgunfire is called eight times, once
			// per pellet.
			GetComponent<AudioSource>().PlayOneShot (shotguns);
			for (int i = 0; i < 8; i++) {
				shotgunfire ();
			}}
		// This is a second check of the same flag, so goback and the pump animation follow the
		// pellets. The branch waits 0.3 s three times, about 0.9 s per shot before shotgunwaited
		// is restored.
		if(shotgun==true)
		{goback ();
			yield return new WaitForSeconds (0.3f);

			// Each shotgun variant moves the part two indices above it: 7 moves 9, 20 moves 22, 33
			// moves 35 and 46 moves 48. That part goes to local z 0.18 and back to 5.23209, with
			// "jump" sent between the two moves using the current shotgunbullet.
			if (guncode.bottomrailmaterial[7].GetComponent<Renderer>().enabled == true ) {
				guncode.bottomrailmaterial [7].BroadcastMessage ("Startbuild", "1");
				iTween.MoveTo(guncode.bottomrailmaterial[9], iTween.Hash("z",0.18f,"time",0.3f,"easetype", "easeInOutCirc","islocal", true));

				yield return new WaitForSeconds (0.3f);
				guncode.bottomrailmaterial [7].BroadcastMessage ("jump",shotgunbullet);
				iTween.MoveTo(guncode.bottomrailmaterial[9], iTween.Hash("z",5.23209f,"time",0.3f,"easetype", "easeInOutCirc","islocal", true));
				yield return new WaitForSeconds (0.3f);

			} else if (guncode.bottomrailmaterial[20].GetComponent<Renderer>().enabled == true) { 
				guncode.bottomrailmaterial [20].BroadcastMessage ("Startbuild", "1");
				iTween.MoveTo(guncode.bottomrailmaterial[22], iTween.Hash("z",0.18f,"time",0.3f,"easetype", "easeInOutCirc","islocal", true));

				yield return new WaitForSeconds (0.3f);
				guncode.bottomrailmaterial [20].BroadcastMessage ("jump",shotgunbullet);
				iTween.MoveTo(guncode.bottomrailmaterial[22], iTween.Hash("z",5.23209f,"time",0.3f,"easetype", "easeInOutCirc","islocal", true));
				yield return new WaitForSeconds (0.3f);

			} else if (guncode.bottomrailmaterial[33].GetComponent<Renderer>().enabled == true) { 
				guncode.bottomrailmaterial [33].BroadcastMessage ("Startbuild", "1");
				iTween.MoveTo(guncode.bottomrailmaterial[35], iTween.Hash("z",0.18f,"time",0.3f,"easetype", "easeInOutCirc","islocal", true));

				yield return new WaitForSeconds (0.3f);
				guncode.bottomrailmaterial [33].BroadcastMessage ("jump",shotgunbullet);
				iTween.MoveTo(guncode.bottomrailmaterial[35], iTween.Hash("z",5.23209f,"time",0.3f,"easetype", "easeInOutCirc","islocal", true));
				yield return new WaitForSeconds (0.3f);

			} else if (guncode.bottomrailmaterial[46].GetComponent<Renderer>().enabled == true) { 
				guncode.bottomrailmaterial [46].BroadcastMessage ("Startbuild", "1");
				iTween.MoveTo(guncode.bottomrailmaterial[48], iTween.Hash("z",0.18f,"time",0.3f,"easetype", "easeInOutCirc","islocal", true));

				yield return new WaitForSeconds (0.3f);
				guncode.bottomrailmaterial [46].BroadcastMessage ("jump",shotgunbullet);
				iTween.MoveTo(guncode.bottomrailmaterial[48], iTween.Hash("z",5.23209f,"time",0.3f,"easetype", "easeInOutCirc","islocal", true));
				yield return new WaitForSeconds (0.3f);

			}

		}

		else if(m203==true)
		{
			// Each launcher variant uses its own parent and sliding part: 4 uses bomb[4] and rail
			// 5, 17 uses bomb[5] and rail 18, 30 uses bomb[6] and rail 31, and 43 uses bomb[7] and
			// rail 44. bomb[0] always holds the loaded round.
			if (guncode.bottomrailmaterial[4].GetComponent<Renderer>().enabled == true) { 
				// A round is created only when the slot is empty. It is parented under the
				// launcher holder and reset to local zero position and rotation and unit scale, so
				// it sits in the barrel.
				if(bomb[0]==null)
				{
					bomb[0]=(GameObject)Instantiate(instbomb,Vector3.zero, Quaternion.identity);
					bomb[0].transform.parent=bomb[4].transform;
					bomb[0].transform.localPosition=Vector3.zero;
					bomb[0].transform.localEulerAngles=Vector3.zero;
					bomb[0].transform.localScale=new Vector3(1,1,1);
				}
				GetComponent<AudioSource>().PlayOneShot (m203s);
				// The loaded round gets "bombthrow" before goback and the 0.3 s wait. After that,
				// the slot is refilled with a new instance.
				bomb[0].SendMessage ("bombthrow");
				goback();
				yield return new WaitForSeconds (0.3f);

				// Setting the slot to null and then assigning it again drops this script's
				// reference to the thrown round. The new round is placed at local x -2, so the x 0
				// tween below slides it into place.
				bomb[0]=null;
				bomb[0]=(GameObject)Instantiate(instbomb,Vector3.zero, Quaternion.identity);
				bomb[0].transform.parent=bomb[4].transform;
				bomb[0].transform.localPosition=Vector3.zero;
				bomb[0].transform.localEulerAngles=Vector3.zero;
				bomb[0].transform.localScale=new Vector3(1,1,1);
				bomb[0].transform.localPosition = new Vector3(-2f,bomb[0].transform.localPosition.y,bomb[0].transform.localPosition.z);



				// The sliding part opens to local z 5.23209, the new round slides in and the part
				// closes to 0.4452526, with each step taking 0.3 s. With the first wait, a grenade
				// shot takes about 1.2 s.
				iTween.MoveTo(guncode.bottomrailmaterial[5], iTween.Hash("z",5.23209f,"time",0.3f,"easetype", "easeInOutCirc","islocal", true));

				yield return new WaitForSeconds (0.3f);
				iTween.MoveTo(bomb[0], iTween.Hash("x",0f,"time",0.3f,"easetype", "easeInOutCirc","islocal", true));

				yield return new WaitForSeconds (0.3f);
				iTween.MoveTo(guncode.bottomrailmaterial[5], iTween.Hash("z",0.4452526f,"time",0.3f,"easetype", "easeInOutCirc","islocal", true));

				yield return new WaitForSeconds (0.3f);
				// The new round ends with its renderer disabled.
				bomb[0].GetComponent<Renderer>().enabled = false;
			} else if (guncode.bottomrailmaterial[17].GetComponent<Renderer>().enabled == true) {
				if(bomb[0]==null)
				{
					bomb[0]=(GameObject)Instantiate(instbomb,Vector3.zero, Quaternion.identity);
					bomb[0].transform.parent=bomb[5].transform;
					bomb[0].transform.localPosition=Vector3.zero;
					bomb[0].transform.localEulerAngles=Vector3.zero;
					bomb[0].transform.localScale=new Vector3(1,1,1);
				}
				GetComponent<AudioSource>().PlayOneShot (m203s);
				bomb[0].SendMessage ("bombthrow");
				goback();

				yield return new WaitForSeconds (0.3f);

				bomb[0]=null;
				bomb[0]=(GameObject)Instantiate(instbomb,Vector3.zero, Quaternion.identity);
				bomb[0].transform.parent=bomb[5].transform;
				bomb[0].transform.localPosition=Vector3.zero;
				bomb[0].transform.localEulerAngles=Vector3.zero;
				bomb[0].transform.localScale=new Vector3(1,1,1);
				bomb[0].transform.localPosition = new Vector3(-2f,bomb[0].transform.localPosition.y,bomb[0].transform.localPosition.z);

				iTween.MoveTo(guncode.bottomrailmaterial[18], iTween.Hash("z",5.23209f,"time",0.3f,"easetype", "easeInOutCirc","islocal", true));

				yield return new WaitForSeconds (0.3f);
				iTween.MoveTo(bomb[0], iTween.Hash("x",0f,"time",0.3f,"easetype", "easeInOutCirc","islocal", true));

				yield return new WaitForSeconds (0.3f);
				iTween.MoveTo(guncode.bottomrailmaterial[18], iTween.Hash("z",0.4452526f,"time",0.3f,"easetype", "easeInOutCirc","islocal", true));
				yield return new WaitForSeconds (0.3f);
				bomb[0].GetComponent<Renderer>().enabled = false;

			} else if (guncode.bottomrailmaterial[30].GetComponent<Renderer>().enabled == true) {
				if(bomb[0]==null)
				{
					bomb[0]=(GameObject)Instantiate(instbomb,Vector3.zero, Quaternion.identity);
					bomb[0].transform.parent=bomb[6].transform;
					bomb[0].transform.localPosition=Vector3.zero;
					bomb[0].transform.localEulerAngles=Vector3.zero;
					bomb[0].transform.localScale=new Vector3(1,1,1);
				}
				GetComponent<AudioSource>().PlayOneShot (m203s);
				bomb[0].SendMessage ("bombthrow");
				goback();
				yield return new WaitForSeconds (0.3f);

				bomb[0]=null;
				bomb[0]=(GameObject)Instantiate(instbomb,Vector3.zero, Quaternion.identity);
				bomb[0].transform.parent=bomb[6].transform;
				bomb[0].transform.localPosition=Vector3.zero;
				bomb[0].transform.localEulerAngles=Vector3.zero;
				bomb[0].transform.localScale=new Vector3(1,1,1);
				// The branches for indices 30 and 43 enable the renderer here before the slide.
				// The branches for 4 and 17 do not set it at this point.
				bomb[0].GetComponent<Renderer>().enabled = true;
				bomb[0].transform.localPosition = new Vector3(-2f,bomb[0].transform.localPosition.y,bomb[0].transform.localPosition.z);

				iTween.MoveTo(guncode.bottomrailmaterial[31], iTween.Hash("z",5.23209f,"time",0.3f,"easetype", "easeInOutCirc","islocal", true));

				yield return new WaitForSeconds (0.3f);
				iTween.MoveTo(bomb[0], iTween.Hash("x",0f,"time",0.3f,"easetype", "easeInOutCirc","islocal", true));

				yield return new WaitForSeconds (0.3f);
				iTween.MoveTo(guncode.bottomrailmaterial[31], iTween.Hash("z",0.4452526f,"time",0.3f,"easetype", "easeInOutCirc","islocal", true));
				yield return new WaitForSeconds (0.3f);
				bomb[0].GetComponent<Renderer>().enabled = false;

			} else if (guncode.bottomrailmaterial[43].GetComponent<Renderer>().enabled == true) {
				if(bomb[0]==null)
				{
					bomb[0]=(GameObject)Instantiate(instbomb,Vector3.zero, Quaternion.identity);
					bomb[0].transform.parent=bomb[7].transform;
					bomb[0].transform.localPosition=Vector3.zero;
					bomb[0].transform.localEulerAngles=Vector3.zero;
					bomb[0].transform.localScale=new Vector3(1,1,1);
				}
				GetComponent<AudioSource>().PlayOneShot (m203s);
				bomb[0].SendMessage ("bombthrow");
				goback();
				yield return new WaitForSeconds (0.3f);

				bomb[0]=null;
				bomb[0]=(GameObject)Instantiate(instbomb,Vector3.zero, Quaternion.identity);
				bomb[0].transform.parent=bomb[7].transform;
				bomb[0].transform.localPosition=Vector3.zero;
				bomb[0].transform.localEulerAngles=Vector3.zero;
				bomb[0].transform.localScale=new Vector3(1,1,1);
				bomb[0].GetComponent<Renderer>().enabled = true;
				bomb[0].transform.localPosition = new Vector3(-2f,bomb[0].transform.localPosition.y,bomb[0].transform.localPosition.z);

				iTween.MoveTo(guncode.bottomrailmaterial[44], iTween.Hash("z",5.23209f,"time",0.3f,"easetype", "easeInOutCirc","islocal", true));
				yield return new WaitForSeconds (0.3f);

				iTween.MoveTo(bomb[0], iTween.Hash("x",0f,"time",0.3f,"easetype", "easeInOutCirc","islocal", true));

				yield return new WaitForSeconds (0.3f);
				iTween.MoveTo(guncode.bottomrailmaterial[44], iTween.Hash("z",0.4452526f,"time",0.3f,"easetype", "easeInOutCirc","islocal", true));
				yield return new WaitForSeconds (0.3f);
				bomb[0].GetComponent<Renderer>().enabled = false;

			}
		}




		// This runs after either branch, or after neither if both flags are false, as long as the
		// two guards passed. A value of 3 becomes 4 and wraps to 1.
		shotgunbullet++;
		if (shotgunbullet==4)
		{
			shotgunbullet=1;
		}

		// Restoring the flag only here means the next shot waits for the whole animation above.
		shotgunwaited = true;



	}
	public override bool checkpositioning()
	{
		// Only sights 6 reports positioning; every other sight returns false.
		if (guncode.sightsnumber == 6) {
			return true;}
		return false;
	}
	public override IEnumerator positionit() {
		// This moves gunnow to the aiming pose over 0.3 s. unpositionit restores the resting pose
		// with the same z of 1.618418, so only x and y change between the two.
		yield return gunnow.transform.DOLocalMove(new Vector3(0f,-0.115f, 1.618418f), 0.3f).WaitForCompletion();
	}
	public override IEnumerator unpositionit() {
			yield return gunnow.transform.DOLocalMove(new Vector3(0.1254008f, -0.1723051f, 1.618418f), 0.3f).WaitForCompletion();
	}



}
