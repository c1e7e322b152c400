/*
 * Drives a configurable weapon's firing, reloading and under-barrel attachments. Start reads which
 * renderers are enabled in the shared guncode arrays, then enables matching UI buttons, sets the
 * shotgun and m203 flags and sets the magazine size. The overrides shoot, reload, bombf, shotgunf
 * and stungunf each run as coroutines guarded by a flag (waited, reloading, shotgunwaited,
 * stungunworking), so a call made while one is running returns at once. Animations move attachment
 * transforms directly or with iTween, and the next step waits on a timer or on iTween.Count
 * reaching zero.
 */
using UnityEngine;
using System.Collections;

public class shootgunbarold : shootgunmain {
	/// <summary>
	/// Moved down and back in local space during reload.
	/// </summary>
	public GameObject magazinepiece;
	/// <summary>
	/// Busy lock for stungunf: set before the first yield and cleared 0.05 s after the return
	/// stroke, so overlapping presses are ignored.
	/// </summary>
	bool stungunworking = false;

	// Use this for initialization
	public void Start () {
		bullettext = GameObject.Find ("Bullet Text").GetComponent<UnityEngine.UI.Text> ();
		// Assigns only while sidenow is still null, so the lowest enabled index wins rather than
		// the last one.
		for(int m=0;m<guncode.siderailmaterial.Length;m++){
			if(sidenow == null && guncode.siderailmaterial[m].GetComponent<Renderer>().enabled){
				sidenow = guncode.siderailmaterial[m];
			}
		}
		// Side-rail entries repeat in groups of three: indices 0, 3, 6 and 9 map to the Anpeq
		// button, 1, 4, 7 and 10 to Flash, and 2, 5, 8 and 11 to Laser. For example, with only
		// index 4 enabled, 4 mod 3 is 1, so the Flash button is enabled. The else-if order means
		// at most one button is enabled.
		if (guncode.siderailmaterial [0].GetComponent<Renderer> ().enabled || guncode.siderailmaterial [3].GetComponent<Renderer> ().enabled || guncode.siderailmaterial [6].GetComponent<Renderer> ().enabled || guncode.siderailmaterial [9].GetComponent<Renderer> ().enabled) {
			GameObject.Find ("SideAnpeq Button").SendMessage ("enablethis");
		} else if (guncode.siderailmaterial [1].GetComponent<Renderer> ().enabled || guncode.siderailmaterial [4].GetComponent<Renderer> ().enabled || guncode.siderailmaterial [7].GetComponent<Renderer> ().enabled || guncode.siderailmaterial [10].GetComponent<Renderer> ().enabled) {
			GameObject.Find ("SideFlash Button").SendMessage ("enablethis");
		} else if (guncode.siderailmaterial [2].GetComponent<Renderer> ().enabled || guncode.siderailmaterial [5].GetComponent<Renderer> ().enabled || guncode.siderailmaterial [8].GetComponent<Renderer> ().enabled || guncode.siderailmaterial [11].GetComponent<Renderer> ().enabled) {
			GameObject.Find ("SideLaser Button").SendMessage ("enablethis");
		}
		// Each under-barrel attachment appears at two indices eleven apart (2/13, 5/16, 9/20), and
		// either copy being visible counts. The stun gun sets no flag here because stungunf checks
		// renderer 9 itself.
		if (guncode.bottomrailmaterial [2].GetComponent<Renderer> ().enabled || guncode.bottomrailmaterial [13].GetComponent<Renderer> ().enabled) {
			GameObject.Find ("Bomb Button").SendMessage ("enablethis");
			m203 = true;
		} else if (guncode.bottomrailmaterial [5].GetComponent<Renderer> ().enabled || guncode.bottomrailmaterial [16].GetComponent<Renderer> ().enabled) {
			GameObject.Find ("Shotgun Button").SendMessage ("enablethis");
			shotgun = true;
		} else if (guncode.bottomrailmaterial [9].GetComponent<Renderer> ().enabled || guncode.bottomrailmaterial [20].GetComponent<Renderer> ().enabled) {
			GameObject.Find ("Stungun Button").SendMessage ("enablethis");
		}
		// If neither magazine renderer is enabled, bulletfull keeps the value it already had.
		if (guncode.magazinematerial [0].GetComponent<Renderer> ().enabled) {
			bulletfull = 30;
		} else if (guncode.magazinematerial [1].GetComponent<Renderer> ().enabled) {
			bulletfull = 100;
		}
		bullet = bulletfull;
		bullettext.text = "" + bullet;
	}

	/// <summary>
	/// Pushes two pairs of bottom-rail parts (8/19 and 4/15, again eleven apart) to a pressed z for
	/// 0.2 s, then sets new z values. backforward starts this without waiting for it.
	/// </summary>
	public IEnumerator triggers(){
		guncode.bottomrailmaterial [8].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [8].transform.localPosition.x, guncode.bottomrailmaterial [8].transform.localPosition.y, -0.14f);
		guncode.bottomrailmaterial [4].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [4].transform.localPosition.x, guncode.bottomrailmaterial [4].transform.localPosition.y, -7.03f);
		guncode.bottomrailmaterial [19].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [19].transform.localPosition.x, guncode.bottomrailmaterial [19].transform.localPosition.y, -0.14f);
		guncode.bottomrailmaterial [15].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [15].transform.localPosition.x, guncode.bottomrailmaterial [15].transform.localPosition.y, -7.03f);
		yield return new WaitForSeconds(0.2f);
		guncode.bottomrailmaterial [8].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [8].transform.localPosition.x, guncode.bottomrailmaterial [8].transform.localPosition.y, 0.03231413f);
		guncode.bottomrailmaterial [4].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [4].transform.localPosition.x, guncode.bottomrailmaterial [4].transform.localPosition.y, -6.71f);
		guncode.bottomrailmaterial [19].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [19].transform.localPosition.x, guncode.bottomrailmaterial [19].transform.localPosition.y, 0.03231413f);
		guncode.bottomrailmaterial [15].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [15].transform.localPosition.x, guncode.bottomrailmaterial [15].transform.localPosition.y, -6.71f);
	}

	public override IEnumerator bombf(){
		// The launcher that fires is chosen by the shotgun and m203 flags set in Start, not by
		// which entry point was called.
		StartCoroutine(backforward());
		yield return null;
	}

	public override IEnumerator shotgunf(){
		// Identical to bombf; both hand off to backforward and finish after one frame.
		StartCoroutine(backforward());
		yield return null;
	}

	public IEnumerator backforward(){
		// shotgunwaited works as a busy lock. It is cleared before the first yield and set again
		// only at the end, so a second trigger during a cycle exits here.
		if (!shotgunwaited) {
			yield break;
		}
		shotgunwaited = false;
		StartCoroutine (triggers ());
		shotgunwaited = false;
		// If both flags were set, the shotgun sound would win. Start sets at most one of them.
		if (shotgun) {
			GetComponent<AudioSource> ().PlayOneShot (shotguns);
		} else if (m203) {
			GetComponent<AudioSource> ().PlayOneShot (m203s);
		}
		// Recoil kick: the gun snaps back to x -0.8695 and eases to -0.0695 over 0.25 s.
		gunnow.transform.position = new Vector3 (-0.8695f, gunnow.transform.position.y, gunnow.transform.position.z);
		iTween.MoveTo (gunnow, iTween.Hash ("x", -0.0695f, "time", 0.25f, "easetype", iTween.EaseType.easeInOutCirc, "islocal", true));
		if (shotgun) {
			// Bottom-rail renderer 7 selects the first copy of the shotgun parts (5 and 7).
			// Otherwise the second copy (16 and 18) is used. The part slides to z 9.8, then a
			// shell is ejected, then it returns to z 13.00844.
			if (guncode.bottomrailmaterial[7].GetComponent<Renderer>().enabled) {
				guncode.bottomrailmaterial[5].BroadcastMessage("Startbuild","gotcha");
				iTween.MoveTo (guncode.bottomrailmaterial[7].gameObject, iTween.Hash ("z", 9.8f, "time", 0.25f, "easetype", iTween.EaseType.easeInOutCirc, "islocal", true));
				// Polls every fixed update until iTween has no tween left on the object, so the
				// shell is thrown only after the forward stroke ends.
				while (iTween.Count (guncode.bottomrailmaterial[7].gameObject) > 0) {
					yield return new WaitForFixedUpdate ();
				}
				throwbullet ();
				iTween.MoveTo (guncode.bottomrailmaterial[7].gameObject, iTween.Hash ("z", 13.00844f, "time", 0.25f, "easetype", iTween.EaseType.easeInOutCirc, "islocal", true));
				while (iTween.Count (guncode.bottomrailmaterial[7].gameObject) > 0) {
					yield return new WaitForFixedUpdate ();
				}
			} else {
				guncode.bottomrailmaterial[16].BroadcastMessage("Startbuild","gotcha");
				iTween.MoveTo (guncode.bottomrailmaterial[18].gameObject, iTween.Hash ("z", 9.8f, "time", 0.25f, "easetype", iTween.EaseType.easeInOutCirc, "islocal", true));
				while (iTween.Count (guncode.bottomrailmaterial[18].gameObject) > 0) {
					yield return new WaitForFixedUpdate ();
				}
				throwbullet ();
				iTween.MoveTo (guncode.bottomrailmaterial[18].gameObject, iTween.Hash ("z", 13.00844f, "time", 0.25f, "easetype", iTween.EaseType.easeInOutCirc, "islocal", true));
				while (iTween.Count (guncode.bottomrailmaterial[18].gameObject) > 0) {
					yield return new WaitForFixedUpdate ();
				}
			}
		} else if (m203) {
			// Renderer 3 selects bomb[0] with rail part 3. Otherwise bomb[1] is used with part 14,
			// which is 3 plus eleven.
			shotgunwaited = false;
			if(guncode.bottomrailmaterial[3].GetComponent<Renderer>().enabled){
				bomb[0].GetComponent<Renderer>().enabled = true;
				// Shows the grenade and flies it linearly to local z 250 in 0.25 s.
				iTween.MoveTo(bomb[0], iTween.Hash ("z", 250, "time", 0.25f, "easetype", iTween.EaseType.linear, "islocal", true));
				while (iTween.Count (bomb[0]) > 0) {
					yield return new WaitForFixedUpdate ();
				}
				// Puts the grenade back behind the launcher and 50 units below, out of sight, so
				// it can rise into place.
				bomb[0].transform.localPosition = new Vector3 (bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, -6.243068f);
				bomb[0].transform.localPosition = new Vector3 (bomb[0].transform.localPosition.x, -50, bomb[0].transform.localPosition.z);
				// The launcher part opens to z 8.49955. After 0.25 s the grenade rises to y
				// 3.592686, then the part closes to 1.49955 and the grenade is hidden.
				iTween.MoveTo (guncode.bottomrailmaterial[3].gameObject, iTween.Hash ("z", 8.49955f, "time", 0.25f, "easetype", iTween.EaseType.easeInOutCirc, "islocal", true));
				yield return new WaitForSeconds(0.25f);
				iTween.MoveTo (bomb[0], iTween.Hash ("y", 3.592686f, "time", 0.25f, "easetype", iTween.EaseType.easeInOutCirc, "islocal", true));
				while (iTween.Count (bomb[0]) > 0) {
					yield return new WaitForFixedUpdate ();
				}
				iTween.MoveTo (guncode.bottomrailmaterial[3].gameObject, iTween.Hash ("z", 1.49955f, "time", 0.25f, "easetype", iTween.EaseType.easeInOutCirc, "islocal", true));
				yield return new WaitForSeconds(0.25f);
				bomb[0].GetComponent<Renderer>().enabled = false;
			}else{
				bomb[1].GetComponent<Renderer>().enabled = true;
				iTween.MoveTo(bomb[1], iTween.Hash ("z", 250, "time", 0.25f, "easetype", iTween.EaseType.linear, "islocal", true));
				while (iTween.Count (bomb[1]) > 0) {
					yield return new WaitForFixedUpdate ();
				}
				bomb[1].transform.localPosition = new Vector3 (bomb[1].transform.localPosition.x, bomb[1].transform.localPosition.y, -6.243068f);
				bomb[1].transform.localPosition = new Vector3 (bomb[1].transform.localPosition.x, -50, bomb[1].transform.localPosition.z);
				iTween.MoveTo (guncode.bottomrailmaterial[14].gameObject, iTween.Hash ("z", 8.49955f, "time", 0.25f, "easetype", iTween.EaseType.easeInOutCirc, "islocal", true));
				yield return new WaitForSeconds(0.25f);
				iTween.MoveTo (bomb[1], iTween.Hash ("y", 3.592686f, "time", 0.25f, "easetype", iTween.EaseType.easeInOutCirc, "islocal", true));
				while (iTween.Count (bomb[1]) > 0) {
					yield return new WaitForFixedUpdate ();
				}
				iTween.MoveTo (guncode.bottomrailmaterial[14].gameObject, iTween.Hash ("z", 1.49955f, "time", 0.25f, "easetype", iTween.EaseType.easeInOutCirc, "islocal", true));
				yield return new WaitForSeconds(0.25f);
				bomb[1].GetComponent<Renderer>().enabled = false;
			}
		}
		// Released only after the full sequence. That is about 0.5 s of tweens for the shotgun and
		// about 1.25 s for the grenade path.
		shotgunwaited = true;
		stopit ();
	}

	public override IEnumerator stungunf(){
		if (stungunworking) {
			yield break;
		}
		stungunworking = true;
		// Uses the AudioSource clip with Play rather than PlayOneShot, so this replaces whatever
		// clip was set on that source.
		GetComponent<AudioSource> ().clip = stunguns;
		GetComponent<AudioSource> ().Play ();
		// Renderer 9 selects the first copy (part 10). Otherwise the eleven-offset copy (part 21)
		// is used. The part moves to z 0.77 with Startbuild true, and after 0.25 s moves to
		// 0.8541192 with Startbuild false.
		if (guncode.bottomrailmaterial [9].GetComponent<Renderer> ().enabled) {
			guncode.bottomrailmaterial [10].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [10].transform.localPosition.x, guncode.bottomrailmaterial [10].transform.localPosition.y, 0.77f);
			guncode.bottomrailmaterial [9].BroadcastMessage ("Startbuild", true);
		} else {
			guncode.bottomrailmaterial [21].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [21].transform.localPosition.x, guncode.bottomrailmaterial [21].transform.localPosition.y, 0.77f);
			guncode.bottomrailmaterial [20].BroadcastMessage ("Startbuild", true);
		}
		yield return new WaitForSeconds(0.25f);
		if (guncode.bottomrailmaterial [9].GetComponent<Renderer> ().enabled) {
			guncode.bottomrailmaterial [10].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [10].transform.localPosition.x, guncode.bottomrailmaterial [10].transform.localPosition.y, 0.8541192f);
			guncode.bottomrailmaterial [9].BroadcastMessage ("Startbuild", false);
		} else {
			guncode.bottomrailmaterial [21].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [21].transform.localPosition.x, guncode.bottomrailmaterial [21].transform.localPosition.y, 0.8541192f);
			guncode.bottomrailmaterial [20].BroadcastMessage ("Startbuild", false);
		}
		yield return new WaitForSeconds(0.05f);
		stungunworking = false;
	}

	public override IEnumerator shoot(){
		// Fires only when the previous shot has finished, ammo remains and no reload is running.
		if (!waited || bullet <= 0 || reloading) {
			yield break;
		}
		// Cleared before any yield, so repeated calls in the same frame cannot fire twice.
		waited = false;
		// Body part 2 is pushed back to z -0.07 and restored to 0 after the shot delay.
		guncode.bodymaterial [2].transform.localPosition = new Vector3 (guncode.bodymaterial [2].transform.localPosition.x, guncode.bodymaterial [2].transform.localPosition.y, -0.07f);
		// Only the first enabled muzzle in index order 0 to 9 plays its sound and effect. Indices
		// 4 and 9 use shootgunsl and the rest use shootgun. If none is enabled, the shot still
		// spends a bullet, just silently.
		if (guncode.muzzlematerial [0].GetComponent<Renderer> ().enabled) {
			GetComponent<AudioSource> ().PlayOneShot (shootgun);
			guncode.muzzlematerial [0].BroadcastMessage ("Startbuild", "1");
			guncode.muzzlematerial [0].BroadcastMessage ("startemit", 1);
		} else if (guncode.muzzlematerial [1].GetComponent<Renderer> ().enabled) {
			GetComponent<AudioSource> ().PlayOneShot (shootgun);
			guncode.muzzlematerial [1].BroadcastMessage ("Startbuild", "1");
			guncode.muzzlematerial [1].BroadcastMessage ("startemit", 1);
		} else if (guncode.muzzlematerial [2].GetComponent<Renderer> ().enabled) {
			GetComponent<AudioSource> ().PlayOneShot (shootgun);
			guncode.muzzlematerial [2].BroadcastMessage ("Startbuild", "1");
			guncode.muzzlematerial [2].BroadcastMessage ("startemit", 1);
		} else if (guncode.muzzlematerial [3].GetComponent<Renderer> ().enabled) {
			GetComponent<AudioSource> ().PlayOneShot (shootgun);
			guncode.muzzlematerial [3].BroadcastMessage ("Startbuild", "1");
			guncode.muzzlematerial [3].BroadcastMessage ("startemit", 1);
		} else if (guncode.muzzlematerial [4].GetComponent<Renderer> ().enabled) {
			GetComponent<AudioSource> ().PlayOneShot (shootgunsl);
			guncode.muzzlematerial [4].BroadcastMessage ("Startbuild", "1");
			guncode.muzzlematerial [4].BroadcastMessage ("startemit", 1);
		} else if (guncode.muzzlematerial [5].GetComponent<Renderer> ().enabled) {
			GetComponent<AudioSource> ().PlayOneShot (shootgun);
			guncode.muzzlematerial [5].BroadcastMessage ("Startbuild", "1");
			guncode.muzzlematerial [5].BroadcastMessage ("startemit", 1);
		} else if (guncode.muzzlematerial [6].GetComponent<Renderer> ().enabled) {
			GetComponent<AudioSource> ().PlayOneShot (shootgun);
			guncode.muzzlematerial [6].BroadcastMessage ("Startbuild", "1");
			guncode.muzzlematerial [6].BroadcastMessage ("startemit", 1);
		} else if (guncode.muzzlematerial [7].GetComponent<Renderer> ().enabled) {
			GetComponent<AudioSource> ().PlayOneShot (shootgun);
			guncode.muzzlematerial [7].BroadcastMessage ("Startbuild", "1");
			guncode.muzzlematerial [7].BroadcastMessage ("startemit", 1);
		} else if (guncode.muzzlematerial [8].GetComponent<Renderer> ().enabled) {
			GetComponent<AudioSource> ().PlayOneShot (shootgun);
			guncode.muzzlematerial [8].BroadcastMessage ("Startbuild", "1");
			guncode.muzzlematerial [8].BroadcastMessage ("startemit", 1);
		} else if (guncode.muzzlematerial [9].GetComponent<Renderer> ().enabled) {
			GetComponent<AudioSource> ().PlayOneShot (shootgunsl);
			guncode.muzzlematerial [9].BroadcastMessage ("Startbuild", "1");
			guncode.muzzlematerial [9].BroadcastMessage ("startemit", 1);
		}
		StartCoroutine (boltgo ());
		// Sends the current count with jump, then cycles it through 1 to 11. For example, 11 is
		// sent, incremented to 12, then reset to 1.
		guncode.bodymaterial [0].BroadcastMessage ("jump", bulletcount);
		bulletcount++;
		if (bulletcount == 12) {
			bulletcount = 1;
		}
		bullet--;
		bullettext.text = "" + bullet;
		// Holds a recoil offset of x -0.2695 for accuracy seconds. That same wait gates the next
		// shot, so accuracy is effectively the time between shots.
		gunnow.transform.position = new Vector3 (-0.2695f, gunnow.transform.position.y, gunnow.transform.position.z);
		yield return new WaitForSeconds (accuracy);
		gunnow.transform.position = new Vector3 (-0.0695f, gunnow.transform.position.y, gunnow.transform.position.z);
		guncode.bodymaterial [2].transform.localPosition = new Vector3 (guncode.bodymaterial [2].transform.localPosition.x, guncode.bodymaterial [2].transform.localPosition.y, 0f);
		// Re-opens firing and stops the muzzle effect started by startemit.
		waited = true;
		stopit ();
	}

	/// <summary>
	/// Bolt kick that runs alongside shoot: reloadt goes to z -0.7 for 0.05 s, then back to 0.
	/// </summary>
	public IEnumerator boltgo(){
		reloadt.localPosition = new Vector3 (reloadt.localPosition.x, reloadt.localPosition.y, -0.7f);
		yield return new WaitForSeconds(0.05f);
		reloadt.localPosition = new Vector3 (reloadt.localPosition.x, reloadt.localPosition.y, 0f);
	}

	public override IEnumerator reload(){
		// Skipped while already reloading or when the magazine is full.
		if (reloading || bullet == bulletfull) {
			yield break;
		}
		reloading = true;
		GetComponent<AudioSource> ().PlayOneShot (magazine);
		// The magazine drops to local y -6 over 0.5 s. A 0.7 s pause leaves 0.2 s at the bottom
		// before it returns over 0.5 s.
		iTween.MoveTo (magazinepiece, iTween.Hash ("x", 0f, "y", -6f, "z", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutCirc, "islocal", true));
		yield return new WaitForSeconds (0.7f);
		iTween.MoveTo (magazinepiece, iTween.Hash ("x", 0f, "y", 0f, "z", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutCirc, "islocal", true));
		yield return new WaitForSeconds (0.5f);
		// Ammo refills only after the full 1.2 s animation. Because shoot checks reloading, firing
		// is blocked for that whole time.
		bullet = bulletfull;
		bullettext.text = "" + bullet;
		reloading = false;
	}

	public void throwbullet(){
		// The shell is thrown from part 5 when its renderer is visible, otherwise from its copy at
		// 16.
		if (guncode.bottomrailmaterial [5].GetComponent<Renderer> ().enabled) {
			guncode.bottomrailmaterial [5].BroadcastMessage ("jump", 1);
		} else {
			guncode.bottomrailmaterial [16].BroadcastMessage ("jump", 1);
		}
	}

	public void stopit(){
		// Broadcasts to guncode and all its children, ending any emitter started through startemit
		// on muzzle parts.
		guncode.BroadcastMessage ("stopemit", 1);
	}
}
