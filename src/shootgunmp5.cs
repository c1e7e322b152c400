/*
 * Runs one weapon's firing, reloading and underbarrel attachment effects, choosing behaviour by
 * which part renderers are enabled in guncode's part arrays. Start finds the active side rail,
 * barrel and top rail parts, enables the matching UI buttons, sets magazine capacity and shows the
 * round count. shoot, reload, backforward and stungunf are coroutines guarded by the flags waited,
 * reloading, shotgunwaited and stungunworking, so a call made while the same action is running
 * returns at once. bombf and shotgunf both start backforward, and shoot and backforward end by
 * calling stopit, which broadcasts stopemit across the whole gun.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;

public class shootgunmp5 : shootgunmain {
	/// <summary>
	/// Lowered and raised again during reload; for some magazines its local x alternates between
	/// 0.3 and 0 on successive reloads.
	/// </summary>
	public GameObject magazinepiece;
	/// <summary>
	/// Set while stungunf runs so that repeated presses exit at once; it is cleared 0.05 s after
	/// the parts are reset.
	/// </summary>
	private bool stungunworking;
	/// <summary>
	/// First enabled top rail part, found in Start; when it is non-null, shoot plays the shot
	/// effects on it instead of on barrelnow.
	/// </summary>
	public GameObject muzzlenow;
	public GameObject barrelnow;
	/// <summary>
	/// Moved in Start when handguard variant 3 or 15 is shown.
	/// </summary>
	public Transform bulletholder;

	public void Start () {
		bullettext = GameObject.Find("Bullet Text").GetComponent<Text>();
		// The same handguard 3 or 15 check is used in shoot to send the jump message to
		// bodymaterial[2] instead of bodymaterial[0].
		if (guncode.handguardmaterial[3].GetComponent<Renderer>().enabled || guncode.handguardmaterial[15].GetComponent<Renderer>().enabled) {
			bulletholder.localPosition = new Vector3(0, 0.684f, 0.91f);
		}

		// Each loop stops assigning once its field is non-null, so it keeps the first enabled part
		// and leaves alone a value already set on the component; if no renderer is enabled, the
		// field stays null.
		for (int i = 0; i < guncode.siderailmaterial.Length; i++) { if (sidenow == null) { if (guncode.siderailmaterial[i].GetComponent<Renderer> ().enabled) { sidenow = guncode.siderailmaterial [i]; } } }
		for (int i = 0; i < guncode.barrelmaterial.Length; i++) { if (barrelnow == null) { if (guncode.barrelmaterial[i].GetComponent<Renderer> ().enabled) { barrelnow = guncode.barrelmaterial [i]; } } }
		for (int i = 0; i < guncode.toprailmaterial.Length; i++) { if (muzzlenow == null) { if (guncode.toprailmaterial[i].GetComponent<Renderer> ().enabled) { muzzlenow = guncode.toprailmaterial [i]; } } }

		// Each side rail group is three indices apart by five (2/7/12, 3/8/13, 4/9/14), and the
		// else-if chain enables at most one side button.
		if (guncode.siderailmaterial[2].GetComponent<Renderer> ().enabled || guncode.siderailmaterial[7].GetComponent<Renderer> ().enabled || 
			guncode.siderailmaterial[12].GetComponent<Renderer> ().enabled) {
			GameObject.Find ("SideAnpeq Button").SendMessage ("enablethis");
		} else if (guncode.siderailmaterial[3].GetComponent<Renderer> ().enabled || guncode.siderailmaterial[8].GetComponent<Renderer> ().enabled || 
			guncode.siderailmaterial[13].GetComponent<Renderer> ().enabled) {
			GameObject.Find ("SideFlash Button").SendMessage ("enablethis");
		} else if (guncode.siderailmaterial[4].GetComponent<Renderer> ().enabled || guncode.siderailmaterial[9].GetComponent<Renderer> ().enabled 
			|| guncode.siderailmaterial[14].GetComponent<Renderer> ().enabled) {
			GameObject.Find ("SideLaser Button").SendMessage ("enablethis");
		}

		// Only the first bottom rail group sets m203, which backforward reads to pick the launcher
		// sound and run the grenade animation; the second group only enables the stun button.
		if (guncode.bottomrailmaterial[7].GetComponent<Renderer> ().enabled || guncode.bottomrailmaterial[17].GetComponent<Renderer> ().enabled ||
			guncode.bottomrailmaterial[27].GetComponent<Renderer> ().enabled || guncode.bottomrailmaterial[36].GetComponent<Renderer> ().enabled) {
			GameObject.Find ("Bomb Button").SendMessage ("enablethis");
			m203 = true;
		} else if (guncode.bottomrailmaterial[10].GetComponent<Renderer> ().enabled || guncode.bottomrailmaterial[20].GetComponent<Renderer> ().enabled ||
			guncode.bottomrailmaterial[30].GetComponent<Renderer> ().enabled || guncode.bottomrailmaterial[39].GetComponent<Renderer> ().enabled) {
			GameObject.Find ("Stungun Button").SendMessage ("enablethis");
		}

		// The first four index pairs all give 30 rounds and pair 0/5 gives 100; if no magazine
		// renderer is enabled, bulletfull keeps whatever value it already had.
		if (guncode.magazinematerial[1].GetComponent<Renderer>().enabled || guncode.magazinematerial[6].GetComponent<Renderer>().enabled) {
			bulletfull = 30;
		} else if (guncode.magazinematerial[2].GetComponent<Renderer>().enabled || guncode.magazinematerial[7].GetComponent<Renderer>().enabled) {
			bulletfull = 30;
		} else if (guncode.magazinematerial[3].GetComponent<Renderer>().enabled || guncode.magazinematerial[8].GetComponent<Renderer>().enabled) {
			bulletfull = 30;
		} else if (guncode.magazinematerial[4].GetComponent<Renderer>().enabled || guncode.magazinematerial[9].GetComponent<Renderer>().enabled) {
			bulletfull = 30;
		} else if (guncode.magazinematerial [0].GetComponent<Renderer> ().enabled || guncode.magazinematerial[5].GetComponent<Renderer>().enabled) {
			bulletfull = 100;
		}
		// Concatenating with string.Empty turns the int count into the label text.
		bullet = bulletfull;
		bullettext.text = string.Empty + bullet;
	}

	/// <summary>
	/// Pulls the four bottom rail parts 9, 19, 29 and 38 back to local z -8 for 0.2 s, then returns
	/// them to -7.823349; all four move whether or not they are visible.
	/// </summary>
	public IEnumerator triggers () {
		guncode.bottomrailmaterial [9].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [9].transform.localPosition.x, 
			guncode.bottomrailmaterial [9].transform.localPosition.y, -8f);
		guncode.bottomrailmaterial [19].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [19].transform.localPosition.x,
			guncode.bottomrailmaterial [19].transform.localPosition.y, -8f);
		guncode.bottomrailmaterial [29].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [29].transform.localPosition.x,
			guncode.bottomrailmaterial [29].transform.localPosition.y, -8f);
		guncode.bottomrailmaterial [38].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [38].transform.localPosition.x,
			guncode.bottomrailmaterial [38].transform.localPosition.y, -8f);
		yield return new WaitForSeconds (0.2f);
		guncode.bottomrailmaterial [9].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [9].transform.localPosition.x, 
			guncode.bottomrailmaterial [9].transform.localPosition.y, -7.823349f);
		guncode.bottomrailmaterial [19].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [19].transform.localPosition.x,
			guncode.bottomrailmaterial [19].transform.localPosition.y, -7.823349f);
		guncode.bottomrailmaterial [29].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [29].transform.localPosition.x,
			guncode.bottomrailmaterial [29].transform.localPosition.y, -7.823349f);
		guncode.bottomrailmaterial [38].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [38].transform.localPosition.x,
			guncode.bottomrailmaterial [38].transform.localPosition.y, -7.823349f);
	}

	/// <summary>
	/// Returns after one frame while backforward keeps running as its own coroutine, so a caller
	/// waiting on this does not wait for the animation.
	/// </summary>
	public override IEnumerator bombf () {
		StartCoroutine (backforward ());
		yield return null;
	}

	public override IEnumerator shotgunf () {
		StartCoroutine (backforward ());
		yield return null;
	}

	/// <summary>
	/// shotgunwaited stays false from here until the end, so a second fire request is ignored until
	/// the whole sequence, including the grenade animation, has finished.
	/// </summary>
	public IEnumerator backforward () {
		if (!shotgunwaited) { yield break; }
		shotgunwaited = false;
		StartCoroutine (triggers ());
		shotgunwaited = false;
		// When both are true, the shotgun sound is played and the m203 sound is not.
		if (shotgun) {
			GetComponent<AudioSource> ().PlayOneShot (shotguns);
		} else if (m203) {
			GetComponent<AudioSource> ().PlayOneShot (m203s);
		}
		// Snaps the gun to world x -2.5 as a kick, then iTween eases it to local x -2 over 0.25 s.
		gunnow.transform.position = new Vector3 (-2.5f, gunnow.transform.position.y, gunnow.transform.position.z);
		iTween.MoveTo(gunnow, iTween.Hash("x",-2f, "time", 0.25f, "easetype", "easeInOutCirc","islocal",true));
		// Grenade sequence: bomb[0] is shown and stepped to z 1.48 and then 5.6 across two physics
		// steps, then dropped to y -8 and z -6.745274 before the loops below.
		if (m203) {
			shotgunwaited = false;
			bomb [0].GetComponent<Renderer> ().enabled = true;
			bomb [0].transform.localPosition = new Vector3 (bomb [0].transform.localPosition.x,
				bomb [0].transform.localPosition.y, 1.48f);
			yield return new WaitForFixedUpdate ();
			bomb [0].transform.localPosition = new Vector3 (bomb [0].transform.localPosition.x,
				bomb [0].transform.localPosition.y, 5.6f);
			yield return new WaitForFixedUpdate ();
			bomb [0].transform.localPosition = new Vector3 (bomb [0].transform.localPosition.x,
				-8f, bomb [0].transform.localPosition.z);
			bomb [0].transform.localPosition = new Vector3 (bomb [0].transform.localPosition.x,
				bomb [0].transform.localPosition.y, -6.745274f);
			// Moves 0.6 per frame until z reaches 5; starting from 0 that takes 9 frames and ends
			// at 5.4.
			while (bomb [1].transform.localPosition.z < 5f) {
				bomb [1].transform.localPosition = new Vector3 (bomb [1].transform.localPosition.x,
					bomb [1].transform.localPosition.y, bomb [1].transform.localPosition.z + 0.6f);
				yield return null;
			}
			// Rises 1.2 per frame; from y -8 it passes 4.8 on the 11th step, reaching 5.2, which
			// the next statement clamps back to 4.8.
			while (bomb [0].transform.localPosition.y < 4.8f) {
				bomb [0].transform.localPosition = new Vector3 (bomb [0].transform.localPosition.x,
					bomb [0].transform.localPosition.y + 1.2f, bomb [0].transform.localPosition.z);
				yield return null;
			}
			bomb [0].transform.localPosition = new Vector3 (bomb [0].transform.localPosition.x,
				4.8f, bomb [0].transform.localPosition.z);
			yield return new WaitForFixedUpdate ();
			yield return new WaitForFixedUpdate ();
			// Slides back 0.6 per frame, and the assignment after the loop sets z to exactly 0 to
			// remove any overshoot or float residue.
			while (bomb [1].transform.localPosition.z > 0) {
				bomb [1].transform.localPosition = new Vector3 (bomb [1].transform.localPosition.x,
					bomb [1].transform.localPosition.y, bomb [1].transform.localPosition.z - 0.6f);
				yield return null;
			}
			bomb [1].transform.localPosition = new Vector3 (bomb [1].transform.localPosition.x,
				bomb [1].transform.localPosition.y, 0);
			bomb [0].GetComponent<Renderer> ().enabled = false;
		}
		shotgunwaited = true;
		stopit ();
	}

	/// <summary>
	/// Replaces the AudioSource clip with stunguns and plays it, which stops any clip started
	/// through Play on that source.
	/// </summary>
	public override IEnumerator stungunf () {
		if (stungunworking) { yield break; }
		stungunworking = true;
		GetComponent<AudioSource> ().clip = stunguns;
		GetComponent<AudioSource> ().Play ();
		// Only the first visible stun part of 10, 20, 30 and 39 is used; its companion at the next
		// index (11, 21, 31, 40) is pushed to z -0.25 while Startbuild true is broadcast to the
		// part.
		if (guncode.bottomrailmaterial[10].GetComponent<Renderer> ().enabled) {
			guncode.bottomrailmaterial [11].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [11].transform.localPosition.x,
				guncode.bottomrailmaterial [11].transform.localPosition.y, -0.25f);
			guncode.bottomrailmaterial [10].BroadcastMessage ("Startbuild", true);
		} else if (guncode.bottomrailmaterial[20].GetComponent<Renderer> ().enabled) {
			guncode.bottomrailmaterial [21].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [21].transform.localPosition.x,
				guncode.bottomrailmaterial [21].transform.localPosition.y, -0.25f);
			guncode.bottomrailmaterial [20].BroadcastMessage ("Startbuild", true);
		} else if (guncode.bottomrailmaterial[30].GetComponent<Renderer> ().enabled) {
			guncode.bottomrailmaterial [31].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [31].transform.localPosition.x,
				guncode.bottomrailmaterial [31].transform.localPosition.y, -0.25f);
			guncode.bottomrailmaterial [30].BroadcastMessage ("Startbuild", true);
		} else if (guncode.bottomrailmaterial[39].GetComponent<Renderer> ().enabled) {
			guncode.bottomrailmaterial [40].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [40].transform.localPosition.x,
				guncode.bottomrailmaterial [40].transform.localPosition.y, -0.25f);
			guncode.bottomrailmaterial [39].BroadcastMessage ("Startbuild", true);
		}
		yield return new WaitForSeconds (0.25f);
		// The same visibility check is made again after 0.25 s to return the companion part to z 0
		// and broadcast Startbuild false.
		if (guncode.bottomrailmaterial[10].GetComponent<Renderer> ().enabled) {
			guncode.bottomrailmaterial [11].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [11].transform.localPosition.x,
				guncode.bottomrailmaterial [11].transform.localPosition.y, 0);
			guncode.bottomrailmaterial [10].BroadcastMessage ("Startbuild", false);
		} else if (guncode.bottomrailmaterial[20].GetComponent<Renderer> ().enabled) {
			guncode.bottomrailmaterial [21].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [21].transform.localPosition.x,
				guncode.bottomrailmaterial [21].transform.localPosition.y, 0);
			guncode.bottomrailmaterial [20].BroadcastMessage ("Startbuild", false);
		} else if (guncode.bottomrailmaterial[30].GetComponent<Renderer> ().enabled) {
			guncode.bottomrailmaterial [31].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [31].transform.localPosition.x,
				guncode.bottomrailmaterial [31].transform.localPosition.y, 0);
			guncode.bottomrailmaterial [30].BroadcastMessage ("Startbuild", false);
		} else if (guncode.bottomrailmaterial[39].GetComponent<Renderer> ().enabled) {
			guncode.bottomrailmaterial [40].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [40].transform.localPosition.x,
				guncode.bottomrailmaterial [40].transform.localPosition.y, 0);
			guncode.bottomrailmaterial [39].BroadcastMessage ("Startbuild", false);
		}

		yield return new WaitForSeconds (0.05f);
		stungunworking = false;
	}

	/// <summary>
	/// waited stays false until the accuracy delay has passed, so accuracy sets the minimum time
	/// between shots; an empty magazine or a reload in progress also blocks firing.
	/// </summary>
	public override IEnumerator shoot () {
		if (!waited || bullet <= 0 || reloading) { yield break; }
		waited = false;
		trigger.transform.localPosition = new Vector3 (trigger.transform.localPosition.x,
			trigger.transform.localPosition.y, -0.05f);
		if (muzzlenow != null) {
			// Top rail parts 3 to 6 switch the shot sound to shootgunsl.
			if (guncode.toprailmaterial [3].GetComponent<Renderer> ().enabled ||
			    guncode.toprailmaterial [4].GetComponent<Renderer> ().enabled ||
			    guncode.toprailmaterial [5].GetComponent<Renderer> ().enabled ||
			    guncode.toprailmaterial [6].GetComponent<Renderer> ().enabled) {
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
		// Started without waiting, so the bolt animation runs alongside the recoil below.
		StartCoroutine (boltgo ());
		if (guncode.handguardmaterial [3].GetComponent<Renderer> ().enabled || 
			guncode.handguardmaterial [15].GetComponent<Renderer> ().enabled) {
			// bulletcount is sent and then cycles through 1 to 11: at 11 it becomes 12 and is
			// reset to 1.
			guncode.bodymaterial [2].BroadcastMessage ("jump", bulletcount);
		} else {
			guncode.bodymaterial [0].BroadcastMessage ("jump", bulletcount);
		}
		bulletcount++;
		if (bulletcount == 12) {
			bulletcount = 1;
		}
		// The count drops before the recoil delay, so the label updates at the moment of firing.
		bullet--;
		bullettext.text = string.Empty + bullet;
		// Recoil kicks the gun to world x -2.2 and returns it to -2 after the accuracy delay.
		gunnow.transform.position = new Vector3 (-2.2f, gunnow.transform.position.y, gunnow.transform.position.z);
		yield return new WaitForSeconds (accuracy);
		gunnow.transform.position = new Vector3 (-2f, gunnow.transform.position.y, gunnow.transform.position.z);
		trigger.transform.localPosition = new Vector3 (trigger.transform.localPosition.x,
			trigger.transform.localPosition.y, 0);
		waited = true;
		// Broadcasts stopemit across the gun after each shot, ending the emission started by
		// startemit.
		stopit ();
	}

	/// <summary>
	/// Pulls reloadt back to local z -0.35 for 0.05 s.
	/// </summary>
	public IEnumerator boltgo () {
		reloadt.localPosition = new Vector3 (reloadt.localPosition.x, reloadt.localPosition.y, -0.35f);
		yield return new WaitForSeconds (0.05f);
		reloadt.localPosition = new Vector3 (reloadt.localPosition.x, reloadt.localPosition.y, 0);
	}

	/// <summary>
	/// Skips the reload if one is already running or the magazine is full.
	/// </summary>
	public override IEnumerator reload () {
		if (reloading || bullet == bulletfull) {
			yield break;
		}
		reloading = true;
		GetComponent<AudioSource> ().PlayOneShot (magazine);
		// For magazines 3, 4, 8 and 9, magazinecount toggles between 0 and 1 on each reload.
		if (guncode.magazinematerial [3].GetComponent<Renderer> ().enabled ||
			guncode.magazinematerial [8].GetComponent<Renderer> ().enabled || 
			guncode.magazinematerial [4].GetComponent<Renderer> ().enabled ||
			guncode.magazinematerial [9].GetComponent<Renderer> ().enabled) {
			magazinecount++;
			if (magazinecount == 2) {
				magazinecount = 0;
			}
		}
		if (guncode.magazinematerial [3].GetComponent<Renderer> ().enabled ||
			guncode.magazinematerial [4].GetComponent<Renderer> ().enabled || 
			guncode.magazinematerial [8].GetComponent<Renderer> ().enabled ||
			guncode.magazinematerial [9].GetComponent<Renderer> ().enabled) {
			// A count of 0 after the toggle means it was 1 before: the piece drops only to y -3.5
			// and shifts to x 0.3; otherwise it drops to -10.5 and x returns to 0.
			if (magazinecount == 0) {
				yield return magazinepiece.transform.DOLocalMoveY (-3.5f, 0.6f).WaitForCompletion ();
				magazinepiece.transform.localPosition = new Vector3 (0.3f, magazinepiece.transform.localPosition.y,
					magazinepiece.transform.localPosition.z);
			} else {
				yield return magazinepiece.transform.DOLocalMoveY (-10.5f, 0.6f).WaitForCompletion ();
				magazinepiece.transform.localPosition = new Vector3 (0, magazinepiece.transform.localPosition.y,
					magazinepiece.transform.localPosition.z);
			}
		} else {
			yield return magazinepiece.transform.DOLocalMoveY (-10.5f, 0.6f).WaitForCompletion ();
			magazinepiece.transform.localPosition = new Vector3 (0, magazinepiece.transform.localPosition.y,
				magazinepiece.transform.localPosition.z);
		}
		// The magazine rises back to y 0 over 0.6 s, and the rounds are refilled only after that,
		// so shoot stays blocked for about 1.2 s.
		yield return magazinepiece.transform.DOLocalMoveY (0, 0.6f).WaitForCompletion ();
		bullet = bulletfull;
		bullettext.text = string.Empty + bullet;
		reloading = false;
	}

	public void throwbullet () {
	}
	public void stopit () {
		guncode.BroadcastMessage ("stopemit", 1);
	}
}
