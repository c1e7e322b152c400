/*
 * Runs firing, reloading and stun attachment effects for a second weapon, choosing behaviour from
 * the enabled renderers in guncode's part arrays. Start records the first enabled barrel, top
 * rail, bottom rail and side rail parts, enables at most one side button and one bottom button,
 * and sets capacity from the visible magazine. shoot, reload and stungunf are guarded by waited,
 * reloading and stungunworking so that overlapping calls exit at once. shoot ends by calling
 * stopit, which broadcasts stopemit across the gun.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;

public class shootgunmp7 : shootgunmain {

	public GameObject muzzlenow;
	public GameObject barrelnow;
	public GameObject magazinepiece;
	/// <summary>
	/// Keeps stungunf from restarting while its 0.3 s sequence is still running.
	/// </summary>
	private bool stungunworking;

	public void Start () {
		bullettext = GameObject.Find("Bullet Text").GetComponent<Text>();

		for (int i = 0; i < guncode.barrelmaterial.Length; i++) { if (barrelnow == null) { if (guncode.barrelmaterial[i].GetComponent<Renderer> ().enabled) { barrelnow = guncode.barrelmaterial [i]; } } }
		for (int i = 0; i < guncode.toprailmaterial.Length; i++) { if (muzzlenow == null) { if (guncode.toprailmaterial[i].GetComponent<Renderer> ().enabled) { muzzlenow = guncode.toprailmaterial [i]; } } }
		// Like the other loops, this keeps only the first enabled bottom rail part and leaves a
		// value already set on the component unchanged.
		for (int i = 0; i < guncode.bottomrailmaterial.Length; i++) { if (bottomnow == null) { if (guncode.bottomrailmaterial[i].GetComponent<Renderer> ().enabled) { bottomnow = guncode.bottomrailmaterial [i]; } } }
		for (int i = 0; i < guncode.siderailmaterial.Length; i++) { if (sidenow == null) { if (guncode.siderailmaterial[i].GetComponent<Renderer> ().enabled) { sidenow = guncode.siderailmaterial [i]; } } }

		// Single indices choose the buttons, and each else-if chain enables at most one button.
		if (guncode.siderailmaterial[0].GetComponent<Renderer> ().enabled) {
			GameObject.Find ("SideAnpeq Button").SendMessage ("enablethis");
		} else if (guncode.siderailmaterial[1].GetComponent<Renderer> ().enabled) {
			GameObject.Find ("SideFlash Button").SendMessage ("enablethis");
		} else if (guncode.siderailmaterial[2].GetComponent<Renderer> ().enabled) {
			GameObject.Find ("SideLaser Button").SendMessage ("enablethis");
		}

		if (guncode.bottomrailmaterial[4].GetComponent<Renderer> ().enabled) {
			GameObject.Find ("BottomFlash Button").SendMessage ("enablethis");
		} else if (guncode.bottomrailmaterial[5].GetComponent<Renderer> ().enabled) {
			GameObject.Find ("BottomLaser Button").SendMessage ("enablethis");
		}

		// Magazines 0 to 4 give 15, 30, 50, 30 and 100 rounds; with none visible, bulletfull keeps
		// its previous value.
		if (guncode.magazinematerial [0].GetComponent<Renderer> ().enabled) {
			bulletfull = 15;
		} else if (guncode.magazinematerial [1].GetComponent<Renderer> ().enabled) {
			bulletfull = 30;
		} else if (guncode.magazinematerial [2].GetComponent<Renderer> ().enabled) {
			bulletfull = 50;
		} else if (guncode.magazinematerial [3].GetComponent<Renderer> ().enabled) {
			bulletfull = 30;
		} else if (guncode.magazinematerial [4].GetComponent<Renderer> ().enabled) {
			bulletfull = 100;
		}
		bullet = bulletfull;
		bullettext.text = string.Empty + bullet;
	}

	public override IEnumerator stungunf () {
		if (stungunworking) {
			yield break;
		}
		stungunworking = true;
		GetComponent<AudioSource> ().clip = stunguns;
		GetComponent<AudioSource> ().Play ();
		// Always uses bottom rail part 3 and moves part 6 to z -0.02, whichever part is visible;
		// Component.BroadcastMessage reaches the part's own object and its children.
		guncode.bottomrailmaterial[3].GetComponent<Renderer> ().BroadcastMessage ("Startbuild", true);
		guncode.bottomrailmaterial [6].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [6].transform.localPosition.x,
			guncode.bottomrailmaterial [6].transform.localPosition.y, -0.02f);
		yield return new WaitForSeconds (0.25f);
		guncode.bottomrailmaterial [6].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [6].transform.localPosition.x,
			guncode.bottomrailmaterial [6].transform.localPosition.y, 0);
		guncode.bottomrailmaterial[3].GetComponent<Renderer> ().BroadcastMessage ("Startbuild", false);
		yield return new WaitForSeconds (0.05f);
		stungunworking = false;
	}

	public override IEnumerator shoot () {
		// Firing is blocked until the accuracy delay of the previous shot has passed, and also
		// while empty or reloading.
		if (!waited || bullet <= 0 || reloading) { yield break; }
		waited = false;
		trigger.transform.localPosition = new Vector3 (trigger.transform.localPosition.x,
			trigger.transform.localPosition.y, -0.005f);
		if (muzzlenow != null) {
			// Top rail parts 1 and 5 switch the shot sound to shootgunsl.
			if (guncode.toprailmaterial [1].GetComponent<Renderer> ().enabled ||
			    guncode.toprailmaterial [5].GetComponent<Renderer> ().enabled) {
				GetComponent<AudioSource> ().PlayOneShot (shootgunsl);
			}
			else {
				GetComponent<AudioSource> ().PlayOneShot (shootgun);
			}
			muzzlenow.BroadcastMessage ("Startbuild", "1");
			muzzlenow.BroadcastMessage ("startemit", 1);
		} else {
			GetComponent<AudioSource> ().PlayOneShot (shootgun);
			barrelnow.BroadcastMessage ("Startbuild", "1");
			barrelnow.BroadcastMessage ("startemit", 1);
		}
		StartCoroutine (boltgo ());
		// bulletcount cycles 1 to 11 after being sent, and this weapon always sends it to
		// bodymaterial[0].
		guncode.bodymaterial [0].BroadcastMessage ("jump", bulletcount);
		bulletcount++;
		if (bulletcount == 12) {
			bulletcount = 1;
		}
		bullet--;
		bullettext.text = string.Empty + bullet;
		// Recoil moves the gun 0.2 back in world x and restores it after the accuracy delay.
		gunnow.transform.position = new Vector3 (-6.539639f, gunnow.transform.position.y, gunnow.transform.position.z);
		yield return new WaitForSeconds (accuracy);
		gunnow.transform.position = new Vector3 (-6.339639f, gunnow.transform.position.y, gunnow.transform.position.z);
		trigger.transform.localPosition = new Vector3 (trigger.transform.localPosition.x,
			trigger.transform.localPosition.y, 0);
		waited = true;
		stopit ();
	}

	public IEnumerator boltgo () {
		// Bolt travel here is only 0.05, held for 0.05 s.
		reloadt.localPosition = new Vector3 (reloadt.localPosition.x, reloadt.localPosition.y, -0.05f);
		yield return new WaitForSeconds (0.05f);
		reloadt.localPosition = new Vector3 (reloadt.localPosition.x, reloadt.localPosition.y, 0);
	}

	public override IEnumerator reload () {
		if (reloading || bullet == bulletfull) {
			yield break;
		}
		reloading = true;
		GetComponent<AudioSource> ().PlayOneShot (magazine);
		// Only magazine 3 toggles magazinecount between 0 and 1.
		if (guncode.magazinematerial [3].GetComponent<Renderer> ().enabled) {
			magazinecount++;
			if (magazinecount == 2) {
				magazinecount = 0;
			}
		}
		// With magazine 3 the drop alternates: if the count is now 0 it goes to y -0.5 and x
		// 0.033, and if it is 1 it goes to -2.5 and x 0; every other magazine always drops to
		// -2.5.
		if (guncode.magazinematerial [3].GetComponent<Renderer> ().enabled && magazinecount == 0) {
			yield return magazinepiece.transform.DOLocalMoveY (-0.5f, 0.6f).WaitForCompletion ();
			magazinepiece.transform.localPosition = new Vector3 (0.033f, magazinepiece.transform.localPosition.y,
				magazinepiece.transform.localPosition.z);
		} else {
			yield return magazinepiece.transform.DOLocalMoveY (-2.5f, 0.6f).WaitForCompletion ();
			magazinepiece.transform.localPosition = new Vector3 (0, magazinepiece.transform.localPosition.y,
				magazinepiece.transform.localPosition.z);
		}
		// The count is refilled only after the magazine has risen back, so the reload blocks shoot
		// for about 1.2 s.
		yield return magazinepiece.transform.DOLocalMoveY (0, 0.6f).WaitForCompletion ();
		bullet = bulletfull;
		bullettext.text = string.Empty + bullet;
		reloading = false;
	}

	public void stopit () {
		guncode.BroadcastMessage ("stopemit", 1);
	}
}
