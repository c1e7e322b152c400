/*
 * Runs one gun model's attachment setup, firing, reloading and stun-gun animation. Start checks
 * which attachment renderers are enabled to pick the active bottom-rail part, turn on its UI
 * button and set the magazine size. shoot, reload and stungunf are coroutines that share the
 * inherited bullet, waited and reloading state. shoot only fires while waited is true and
 * reloading is false, and reload blocks shoot until the magazine tween finishes. stungunf uses its
 * own guard flag, so it runs apart from those two.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using DG;
using UnityEngine.Advertisements;

public class shootguneagle : shootgunmain {

	/// <summary>
	/// Tweened down and back up in reload to animate the magazine change.
	/// </summary>
	public GameObject magazinepiece;
	/// <summary>
	/// Set while stungunf runs, so a second call in that window returns at once instead of
	/// overlapping the animation.
	/// </summary>
	bool stungunworking;
	/// <summary>
	/// Slides back along local z during shoot's recoil, and reload puts it back at z = 0.
	/// </summary>
	public GameObject barrel;

	public void Start () {		
		bullettext = GameObject.Find ("Bullet Text").GetComponent<Text>();
		// Index 2 is tested before index 1, so if both renderers are enabled only the BottomFlash
		// button is enabled. If neither magazine renderer is enabled, bulletfull keeps whatever
		// value it already had.
		if (guncode.bottomrailmaterial[2].GetComponent<Renderer>().enabled) {
			bottomnow = guncode.bottomrailmaterial [2];
			GameObject.Find ("BottomFlash Button").SendMessage ("enablethis");
		} else if (guncode.bottomrailmaterial[1].GetComponent<Renderer>().enabled) {
			bottomnow = guncode.bottomrailmaterial [1];
			GameObject.Find ("BottomLaser Button").SendMessage ("enablethis");
		}
		if (guncode.magazinematerial[0].GetComponent<Renderer> ().enabled) {
			bulletfull = 7;
		} else if (guncode.magazinematerial[1].GetComponent<Renderer> ().enabled) {
			bulletfull = 10;
		}
		bullet = bulletfull;
		bullettext.text = "" + bullet;
	}

	public override IEnumerator stungunf() {
		if (stungunworking) {yield break;}
		stungunworking = true;
		GetComponent<AudioSource>().clip = stunguns;
		GetComponent<AudioSource>().Play();
		//animations
		guncode.bottomrailmaterial [3].GetComponent<Renderer> ().BroadcastMessage (("Startbuild"), (true));
		// Moves bottomrailmaterial[6] to z = -0.02 for 0.25 s, then back to z = 0.
		guncode.bottomrailmaterial [6].transform.localPosition = new Vector3(guncode.bottomrailmaterial [6].transform.localPosition.x,guncode.bottomrailmaterial [6].transform.localPosition.y,-0.02f);

		yield return new WaitForSeconds (0.25f);

		guncode.bottomrailmaterial [6].transform.localPosition = new Vector3(guncode.bottomrailmaterial [6].transform.localPosition.x,guncode.bottomrailmaterial [6].transform.localPosition.y,0f);
		guncode.bottomrailmaterial [3].GetComponent<Renderer> ().BroadcastMessage (("Startbuild"), (false));
		// The extra 0.05 s keeps the guard set, so calls start at least 0.3 s apart.
		yield return new WaitForSeconds (0.05f);
		stungunworking = false;
	}

	public override IEnumerator shoot(){
		// waited stays false until the last line, so a call made mid-animation does nothing. An
		// empty magazine or a running reload also blocks firing.
		if (!waited || bullet <= 0 || reloading) {yield break;}
		waited = false;
		//animations
		guncode.bodymaterial [1].transform.localEulerAngles = new Vector3 (30f, guncode.bodymaterial [1].transform.localEulerAngles.y, guncode.bodymaterial [1].transform.localEulerAngles.z);
		// Uses the first enabled barrel among indices 0–3, and only index 3 plays shootgunsl. If
		// none is enabled, no sound plays but a round is still spent.
		if (guncode.barrelmaterial [0].GetComponent<Renderer> ().enabled) {
			GetComponent<AudioSource>().PlayOneShot (shootgun);
			guncode.barrelmaterial [0].BroadcastMessage (("Startbuild"), ("1"));
		} else if (guncode.barrelmaterial [1].GetComponent<Renderer> ().enabled) {
			GetComponent<AudioSource>().PlayOneShot (shootgun);
			guncode.barrelmaterial [1].BroadcastMessage (("Startbuild"), ("1"));
		} else if (guncode.barrelmaterial [2].GetComponent<Renderer> ().enabled) {
			GetComponent<AudioSource>().PlayOneShot (shootgun);
			guncode.barrelmaterial [2].BroadcastMessage (("Startbuild"), ("1"));
		} else if (guncode.barrelmaterial [3].GetComponent<Renderer> ().enabled) {
			GetComponent<AudioSource>().PlayOneShot (shootgunsl);
			guncode.barrelmaterial [3].BroadcastMessage (("Startbuild"), ("1"));
		}
		// The value sent comes before the increment, so bulletcount cycles 0,1,…,11,0.
		guncode.bodymaterial [2].BroadcastMessage (("jump"), (bulletcount));
		bulletcount += 1;
		if (bulletcount == 12) {
			bulletcount = 0;
		}
		bullet -= 1;
		bullettext.text = string.Empty + bullet;
		// The recoil steps cancel out. Rotation goes -5, -3, -1 then +3, +2, +1.7, +1.3, +0.5,
		// +0.5, for a net of 0. Barrel z goes -0.3, -0.2, -0.1, -0.07, -0.03 then +0.1 and four
		// times +0.15, so -0.7 and +0.7.
		gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x - 5f, gunnow.transform.localEulerAngles.y + 0f, gunnow.transform.localEulerAngles.z + 0f);
		barrel.transform.localPosition = new Vector3 (barrel.transform.localPosition.x, barrel.transform.localPosition.y, barrel.transform.localPosition.z - 0.3f);
		yield return new WaitForSeconds (0.01f);
		gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x - 3f, gunnow.transform.localEulerAngles.y + 0f, gunnow.transform.localEulerAngles.z + 0f);
		barrel.transform.localPosition = new Vector3 (barrel.transform.localPosition.x, barrel.transform.localPosition.y, barrel.transform.localPosition.z - 0.2f);
		yield return new WaitForSeconds (0.01f);
		gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x - 1f, gunnow.transform.localEulerAngles.y + 0f, gunnow.transform.localEulerAngles.z + 0f);
		barrel.transform.localPosition = new Vector3 (barrel.transform.localPosition.x, barrel.transform.localPosition.y, barrel.transform.localPosition.z - 0.1f);
		yield return new WaitForSeconds (0.01f);
		barrel.transform.localPosition = new Vector3 (barrel.transform.localPosition.x, barrel.transform.localPosition.y, barrel.transform.localPosition.z - 0.07f);
		yield return new WaitForSeconds (0.01f);
		gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x + 3f, gunnow.transform.localEulerAngles.y + 0f, gunnow.transform.localEulerAngles.z + 0f);
		barrel.transform.localPosition = new Vector3 (barrel.transform.localPosition.x, barrel.transform.localPosition.y, barrel.transform.localPosition.z - 0.03f);
		yield return new WaitForSeconds (0.01f);
		gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x + 2f, gunnow.transform.localEulerAngles.y + 0f, gunnow.transform.localEulerAngles.z + 0f);
		barrel.transform.localPosition = new Vector3 (barrel.transform.localPosition.x, barrel.transform.localPosition.y, barrel.transform.localPosition.z + 0.1f);
		yield return new WaitForSeconds (0.01f);
		gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x + 1.7f, gunnow.transform.localEulerAngles.y + 0f, gunnow.transform.localEulerAngles.z + 0f);
		barrel.transform.localPosition = new Vector3 (barrel.transform.localPosition.x, barrel.transform.localPosition.y, barrel.transform.localPosition.z + 0.15f);
		yield return new WaitForSeconds (0.01f);
		gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x + 1.3f, gunnow.transform.localEulerAngles.y + 0f, gunnow.transform.localEulerAngles.z + 0f);
		barrel.transform.localPosition = new Vector3 (barrel.transform.localPosition.x, barrel.transform.localPosition.y, barrel.transform.localPosition.z + 0.15f);
		yield return new WaitForSeconds (0.01f);
		gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x + 0.5f, gunnow.transform.localEulerAngles.y + 0f, gunnow.transform.localEulerAngles.z + 0f);
		barrel.transform.localPosition = new Vector3 (barrel.transform.localPosition.x, barrel.transform.localPosition.y, barrel.transform.localPosition.z + 0.15f);
		yield return new WaitForSeconds (0.01f);
		gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x + 0.5f, gunnow.transform.localEulerAngles.y + 0f, gunnow.transform.localEulerAngles.z + 0f);
		barrel.transform.localPosition = new Vector3 (barrel.transform.localPosition.x, barrel.transform.localPosition.y, barrel.transform.localPosition.z + 0.15f);
		// After the last round the barrel is held back at z = -0.5 until reload resets it.
		if (bullet == 0) {barrel.transform.localPosition = new Vector3 (barrel.transform.localPosition.x, barrel.transform.localPosition.y, -0.5f); }
		// Nine 0.01 s waits have already passed, so subtracting 0.09 makes the whole shot last
		// about accuracy seconds.
		yield return new WaitForSeconds (accuracy-0.09f);
		guncode.bodymaterial [1].transform.localEulerAngles = new Vector3 (0f, guncode.bodymaterial [1].transform.localEulerAngles.y, guncode.bodymaterial [1].transform.localEulerAngles.z);
		waited = true;
	}

	public override IEnumerator reload(){
		// When a reload is running or the magazine is full, it calls disablingreload(false) and
		// exits without refilling.
		if (reloading || bullet == bulletfull) {disablingreload (false); yield break;}
		reloading = true;
		GetComponent<AudioSource>().PlayOneShot (magazine);
		// WaitForCompletion suspends until each 0.6 s tween ends: down to local y -4, then back to
		// 0. The refill therefore comes 1.2 s after the start.
		yield return magazinepiece.transform.DOLocalMoveY(-4f,0.6f).WaitForCompletion();
		yield return magazinepiece.transform.DOLocalMoveY(0f,0.6f).WaitForCompletion();
		bullet = bulletfull;
		bullettext.text = "" + bullet;
		reloading = false;
		barrel.transform.localPosition = new Vector3 (barrel.transform.localPosition.x, barrel.transform.localPosition.y, 0f);
	}
}
