/*
 * Runs a bolt-action weapon variant. Start picks the visible rail pieces, enables the matching UI
 * buttons and loads a fixed five-round magazine. shoot spends a round only after boltgo has cycled
 * the bolt, then holds the waited gate closed for three times the accuracy delay. stungunf
 * animates the stun attachment, and reload tweens the magazine out and back before refilling.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class shootguntac : shootgunmain {
	public GameObject magazinepiece;
	private bool stungunworking = false;
	public AudioClip shootgunbolt;

	public void Start () {  
        bullettext = GameObject.Find("Bullet Text").GetComponent<Text>();
		// Same first-visible scan as the other variant; a value already set is kept.
		for (int i = 0; i < guncode.toprailmaterial.Length; i++) {
			if (topnow == null) {
				if (guncode.toprailmaterial [i].GetComponent<Renderer> ().enabled == true) {
					topnow = guncode.toprailmaterial [i] ;
				}
			}
		}
		for (int i = 0; i < guncode.siderailmaterial.Length; i++) {
			if (sidenow == null) {
				if (guncode.siderailmaterial [i].GetComponent<Renderer> ().enabled == true) {
					sidenow = guncode.siderailmaterial [i] ;
				}
			}
		}
		// This variant maps side indexes 2, 0, 1 and top indexes 4, 2, 3 to the Anpeq, Flash and
		// Laser buttons. No bottom-rail buttons or attachment flags are set here.
		if (guncode.siderailmaterial [2].GetComponent<Renderer>().enabled == true) {
			GameObject.Find ("SideAnpeq Button").SendMessage ("enablethis");
		} else if (guncode.siderailmaterial [0].GetComponent<Renderer>().enabled == true) {
			GameObject.Find ("SideFlash Button").SendMessage ("enablethis");
		} else if (guncode.siderailmaterial [1].GetComponent<Renderer>().enabled == true) {
			GameObject.Find ("SideLaser Button").SendMessage ("enablethis");
		}	

		if (guncode.toprailmaterial [4].GetComponent<Renderer>().enabled == true) {
			GameObject.Find ("TopAnpeq Button").SendMessage ("enablethis");
		} else if (guncode.toprailmaterial [2].GetComponent<Renderer>().enabled == true) {
			GameObject.Find ("TopFlash Button").SendMessage ("enablethis");
		} else if (guncode.toprailmaterial [3].GetComponent<Renderer>().enabled == true) {
			GameObject.Find ("TopLaser Button").SendMessage ("enablethis");
		}	

		// Capacity is always 5, whatever magazine is shown.
		bulletfull = 5;

		bullet = bulletfull;
        bullettext.text = "" + bullet;
	}
	public override IEnumerator stungunf() {
		if (stungunworking == true) {
			yield break;
		}
		stungunworking = true;
		GetComponent<AudioSource> ().clip = stunguns;
		GetComponent<AudioSource> ().Play ();
		// BroadcastMessage on the Renderer component reaches its GameObject and children, the same
		// as calling it on the object.
		guncode.bottomrailmaterial [3].GetComponent<Renderer> ().BroadcastMessage ("Startbuild",true);
		guncode.bottomrailmaterial [6].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [6].transform.localPosition.x, guncode.bottomrailmaterial [6].transform.localPosition.y, -0.02f);
		yield return new WaitForSeconds (0.25f);
		guncode.bottomrailmaterial [6].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [6].transform.localPosition.x, guncode.bottomrailmaterial [6].transform.localPosition.y, 0);
		guncode.bottomrailmaterial [3].GetComponent<Renderer> ().BroadcastMessage ("Startbuild",false);
		yield return new WaitForSeconds (0.05f);
		stungunworking = false;
	}

	/// <summary>
	/// Refuses to fire while the previous shot is still cycling, when empty, or while reloading.
	/// </summary>
	public override IEnumerator shoot() {
		if (waited == false || bullet <= 0 || reloading == true) {
			yield break;
		}
		waited = false;
		trigger.transform.localPosition = new Vector3 (trigger.transform.localPosition.x, trigger.transform.localPosition.y, 0.005f);
		// Only the first visible barrel among indexes 0 to 3 fires; index 2 uses the shootgunsl
		// clip.
		if (guncode.barrelmaterial [0].GetComponent<Renderer>().enabled == true) {
			GetComponent<AudioSource>().PlayOneShot (shootgun);
			guncode.barrelmaterial [0].BroadcastMessage ("Startbuild", "1");
			guncode.barrelmaterial [0].BroadcastMessage ("startemit", 1);
		} else if (guncode.barrelmaterial [1].GetComponent<Renderer>().enabled == true) {
			GetComponent<AudioSource>().PlayOneShot (shootgun);
			guncode.barrelmaterial [1].BroadcastMessage ("Startbuild", "1");
			guncode.barrelmaterial [1].BroadcastMessage ("startemit", 1);
		} else if (guncode.barrelmaterial [2].GetComponent<Renderer>().enabled == true) {
			GetComponent<AudioSource>().PlayOneShot (shootgunsl);
			guncode.barrelmaterial [2].BroadcastMessage ("Startbuild", "1");
			guncode.barrelmaterial [2].BroadcastMessage ("startemit", 1);
		} else if (guncode.barrelmaterial [3].GetComponent<Renderer>().enabled == true) {
			GetComponent<AudioSource>().PlayOneShot (shootgun);
			guncode.barrelmaterial [3].BroadcastMessage ("Startbuild", "1");
			guncode.barrelmaterial [3].BroadcastMessage ("startemit", 1);
		}
		// The jump is 0.6 units in world x, while the tween then eases to a local x of -2.396042
		// over 0.25 seconds.
		gunnow.transform.position = new Vector3 (gunnow.transform.position.x - 0.6f, gunnow.transform.position.y, gunnow.transform.position.z);
		iTween.MoveTo(gunnow,iTween.Hash("x",-2.396042f,"time",0.25f,"easetype","easeInOutCirc","islocal",true));
		// The round is counted only after the full bolt cycle, so the ammo text drops after the
		// bolt returns. bulletcount cycles 1 to 11.
		yield return StartCoroutine (boltgo());
		bulletcount++;
		if (bulletcount == 12) {
			bulletcount = 1;
		}
		bullet--;
        bullettext.text = "" + bullet;
		// Total time between shots is the bolt cycle plus three times the accuracy delay.
		yield return new WaitForSeconds (accuracy*3);
		trigger.transform.localPosition = new Vector3 (trigger.transform.localPosition.x, trigger.transform.localPosition.y, 0);
		waited = true;
	}
	/// <summary>
	/// Stops the muzzle emission as soon as the bolt opens. The bolt is turned to -40 degrees and
	/// moved 0.04 per physics step: from z 0 it passes 0.15 after 4 steps, at 0.16, and returns in
	/// 4 more.
	/// </summary>
	public IEnumerator boltgo() {
		GetComponent<AudioSource>().PlayOneShot (shootgunbolt);
		stopit ();
		bolt.transform.localEulerAngles = new Vector3 (bolt.transform.localEulerAngles.x, bolt.transform.localEulerAngles.y, -40);
		while (bolt.transform.localPosition.z < 0.15f) {
			bolt.transform.localPosition = new Vector3(bolt.transform.localPosition.x,bolt.transform.localPosition.y,bolt.transform.localPosition.z+0.04f);
			yield return new WaitForFixedUpdate ();
		}
		// The body jump fires once, with the bolt fully open.
		guncode.bodymaterial [0].BroadcastMessage ("jump", 1);
		yield return new WaitForFixedUpdate ();
		while (bolt.transform.localPosition.z > 0.01f) {
			bolt.transform.localPosition = new Vector3(bolt.transform.localPosition.x,bolt.transform.localPosition.y,bolt.transform.localPosition.z-0.04f);
			yield return new WaitForFixedUpdate ();
		}
		// Snapping the angle and z to 0 removes any rounding error left from the 0.04 steps.
		bolt.transform.localEulerAngles = new Vector3 (bolt.transform.localEulerAngles.x, bolt.transform.localEulerAngles.y, 0);
		bolt.transform.localPosition = new Vector3(bolt.transform.localPosition.x,bolt.transform.localPosition.y,0);
	}
	/// <summary>
	/// Same guard and refill order as the other variant, with a shorter magazine drop to y -1.
	/// </summary>
	public override IEnumerator reload() {
		if (reloading == true || bullet == bulletfull) {
			yield break;
		}
		reloading = true;
		GetComponent<AudioSource>().PlayOneShot (magazine);
		yield return magazinepiece.transform.DOLocalMoveY (-1, 0.6f).WaitForCompletion ();
		yield return magazinepiece.transform.DOLocalMoveY (0, 0.6f).WaitForCompletion ();
		bullet = bulletfull;
        bullettext.text = "" + bullet;
		reloading = false;
	}
	/// <summary>
	/// Stops emission on guncode and every child that listens for stopemit.
	/// </summary>
	public void stopit() {
		guncode.BroadcastMessage ("stopemit", 1);
	}

} 
