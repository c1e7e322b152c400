/*
 * Drives a second rifle build: Start sets the magazine size from the shown magazine piece, and
 * every action plays a timed sequence by calling activate with step names. The grenade, shotgun
 * and stun routines share one flag, bottomrailstarted, so only one under-barrel sequence runs at a
 * time. waited and reloading gate the main trigger.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;

public class shootgunarx : shootgunmain
{
	public GameObject magazinepiece;
	/// <summary>
	/// The under-barrel lock; timer holds the stun time still left.
	/// </summary>
	bool bottomrailstarted = false;
	float timer;
	
	public void Start ()
	{
		bullettext = GameObject.Find ("Bullet Text").GetComponent<Text> ();
		// Magazine pieces 0 and 1 give 30 rounds, piece 2 gives 100 and piece 3 gives 15. If none
		// is shown, bulletfull stays unchanged.
		if (guncode.magazinematerial [0].GetComponent<Renderer> ().enabled) {
			bulletfull = 30;
		} else {
			if (guncode.magazinematerial [1].GetComponent<Renderer> ().enabled) {
				bulletfull = 30;
			} else {
				if (guncode.magazinematerial [2].GetComponent<Renderer> ().enabled) {
					bulletfull = 100;
				} else {
					if (guncode.magazinematerial [3].GetComponent<Renderer> ().enabled) {
						bulletfull = 15;
					}
				}
			}
		}
		bullet = bulletfull;
		bullettext.text = "" + bullet;
	}

	public override IEnumerator bombf ()
	{
		// The lock is held 1.4 s in all, 0.3 s to trigger release plus 1.1 s after the reload
		// step, so presses in that window are dropped.
		if (bottomrailstarted)
			yield break;
		bottomrailstarted = true;
		activate ("bottomrailtriggerdown");
		activate ("gunbackfire");
		activate ("bombthrow");
		GetComponent<AudioSource> ().PlayOneShot (m203s);
		yield return new WaitForSeconds (0.3f);
		activate ("bottomrailtriggerup");
		activate ("bottomrailreload");
		yield return new WaitForSeconds (1.1f);
		bottomrailstarted = false;
	}
	
	public override IEnumerator shotgunf ()
	{
		if (bottomrailstarted)
			yield break;
		// Same lock pattern: 0.3 s to release, 0.3 s more until the shell is thrown, then 0.4 s,
		// 1.0 s in all.
		bottomrailstarted = true;
		activate ("bottomrailtriggerdown");
		activate ("gunbackfire");
		GetComponent<AudioSource> ().PlayOneShot (shotguns);
		yield return new WaitForSeconds (0.3f);
		activate ("bottomrailtriggerup");
		activate ("bottomrailreload");
		yield return new WaitForSeconds (0.3f);
		activate ("throwshotgunbullet");
		yield return new WaitForSeconds (0.4f);
		bottomrailstarted = false;
	}
	
	public override IEnumerator stungunf ()
	{
		// Each call resets timer to 0.2 s, so repeated calls keep the trigger held. A new
		// countdown starts only when no under-barrel sequence is running.
		timer = 0.2f;
		if (!bottomrailstarted)
			StartCoroutine ("startstungun");
		yield return null;
	}
	
	IEnumerator startstungun ()
	{
		bottomrailstarted = true;
		activate ("bottomrailtriggerdown");
		// Counts down in fixed-step time; at a 0.02 s fixed step that is about 10 steps after the
		// last call.
		while (timer > 0f) {
			timer -= Time.fixedDeltaTime;
			yield return new WaitForFixedUpdate ();
		}
		activate ("bottomrailtriggerup");
		bottomrailstarted = false;
	}

	public override IEnumerator shoot ()
	{
		if (waited == true && bullet > 0 && reloading == false) {
			waited = false;
			activate ("gunshoot");
			activate ("gunbackfire");
			bullet--;
			bullettext.text = "" + bullet;
			// accuracy sets the shortest gap between shots.
			yield return new WaitForSeconds (accuracy);
			activate ("guntriggerup");
			waited = true;
		}
	}
	
	public override IEnumerator reload ()
	{
		if (reloading == false && bullet != bulletfull) {
			reloading = true;
			GetComponent<AudioSource> ().PlayOneShot (magazine);
			if (guncode.magazinematerial [1].GetComponent<Renderer> ().enabled) {
				// Even counts drop the magazine to y -4 and slide it to x 0.3452; odd counts drop
				// it to -8 and slide it back to x 0. Other magazines only drop to -8.
				if (magazinecount % 2 == 0) {
					yield return magazinepiece.transform.DOLocalMoveY (-4f, 0.45f).WaitForCompletion ();
					yield return magazinepiece.transform.DOLocalMoveX (0.3452f, 0.3f).WaitForCompletion ();
				} else {
					yield return magazinepiece.transform.DOLocalMoveY (-8f, 0.45f).WaitForCompletion ();
					yield return magazinepiece.transform.DOLocalMoveX (0f, 0.3f).WaitForCompletion ();
				}
			} else {
				yield return magazinepiece.transform.DOLocalMoveY (-8f, 0.45f).WaitForCompletion ();
			}
			yield return magazinepiece.transform.DOLocalMoveY (0f, 0.45f).WaitForCompletion ();
			// The count rises on every reload, so with piece 1 the two paths alternate, starting
			// with the even one at 0.
			magazinecount++;
			bullet = bulletfull;
			bullettext.text = "" + bullet;
			reloading = false;
		}
	}

	/// <summary>
	/// These overrides map the base class's rail calls to named activate steps.
	/// </summary>
	public override void bottomactivator ()
	{
		activate ("bottomrailrailactivate");
	}

	public override void sideactivator ()
	{
		activate ("siderailactivate");
	}

	public override void topactivator ()
	{
		activate ("toprailactivate");
	}
}
