/*
 * Drives the firing, reloading and under-barrel attachment animations of one configured rifle,
 * reading which attachment pieces are fitted from whether their Renderers in guncode's arrays are
 * enabled. Start enables the matching UI buttons, sets the m203 or shotgun flag and sizes the
 * magazine. shoot, reload, bombf, shotgunf and stungunf are coroutines overriding the base class.
 * Each is guarded by a flag (waited, reloading, shotgunwaited, stungunworking) that turns a repeat
 * call into a no-op until the previous run finishes. Firing paths start muzzle effects by message
 * to the active barrel and end by calling stopit, which stops them on that same barrel.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;

/// <summary>
/// The fields used here but not declared here (guncode, bullet, bulletfull, the flags and the audio
/// clips) come from shootgunmain.
/// </summary>
public class shootgunl85a2 : shootgunmain {
	/// <summary>
	/// Moved down and back up during reload; its x is also set according to the magazine type.
	/// </summary>
	public GameObject magazinepiece;
	/// <summary>
	/// True while stungunf runs, so a second activation returns at once.
	/// </summary>
	bool stungunworking;
	// Use this for initialization
	public new void Start () {
		// The label found here is rewritten with the round count after every shot and reload.
		bullettext = GameObject.Find ("Bullet Text").GetComponent<Text> ();
		// Keeps the first side rail piece with an enabled Renderer. The null test stops later
		// pieces from replacing it and leaves an already set sidenow untouched.
		for(int i=0;i<guncode.siderailmaterial.Length;i++)
		if (sidenow==null&&guncode.siderailmaterial[i].GetComponent<Renderer>().enabled==true)
			sidenow=guncode.siderailmaterial[i];
		// Only one side button is enabled: pieces 2 or 5 take precedence over 0 or 3, which take
		// precedence over 1 or 4.
		if (guncode.siderailmaterial [2].GetComponent<Renderer> ().enabled == true || 
			guncode.siderailmaterial [5].GetComponent<Renderer> ().enabled == true)
			GameObject.Find ("SideAnpeq Button").SendMessage ("enablethis");
		else if(guncode.siderailmaterial [0].GetComponent<Renderer> ().enabled == true || 
			guncode.siderailmaterial [3].GetComponent<Renderer> ().enabled == true)
			GameObject.Find ("SideFlash Button").SendMessage ("enablethis");
		else if(guncode.siderailmaterial [1].GetComponent<Renderer> ().enabled == true || 
			guncode.siderailmaterial [4].GetComponent<Renderer> ().enabled == true)
			GameObject.Find ("SideLaser Button").SendMessage ("enablethis");
		// Pieces 9 or 12 set m203, piece 5 sets shotgun, and piece 15 only enables the stungun
		// button. The else chain keeps m203 and shotgun from both being set here.
		if (guncode.bottomrailmaterial [9].GetComponent<Renderer> ().enabled == true || 
			guncode.bottomrailmaterial [12].GetComponent<Renderer> ().enabled == true) {
			GameObject.Find ("Bomb Button").SendMessage ("enablethis");
			m203 = true;
		} else if (guncode.bottomrailmaterial [5].GetComponent<Renderer> ().enabled == true) {
			GameObject.Find ("Shotgun Button").SendMessage ("enablethis");
			shotgun = true;
		} else if (guncode.bottomrailmaterial [15].GetComponent<Renderer> ().enabled == true)
			GameObject.Find ("Stungun Button").SendMessage ("enablethis");
		// Capacity comes from the first enabled magazine piece, checked from 0 to 3. If none is
		// enabled, bulletfull keeps its inherited value.
		if (guncode.magazinematerial [0].GetComponent<Renderer> ().enabled == true) {
			bulletfull = 30;
		} else if (guncode.magazinematerial [1].GetComponent<Renderer> ().enabled == true) {
			bulletfull = 15;
		} else if (guncode.magazinematerial [2].GetComponent<Renderer> ().enabled == true) {
			bulletfull = 30;
		} else if (guncode.magazinematerial [3].GetComponent<Renderer> ().enabled == true) {
			bulletfull = 100;
		}
		bullet = bulletfull;
		bullettext.text = "" + bullet;
		}
	/// <summary>
	/// Sets pieces 8 and 11 to one pair of fixed local z values, then after 0.2 seconds to a second
	/// pair. Both values are absolute, so overlapping runs still end in the same place.
	/// </summary>
	public IEnumerator triggers(){
		guncode.bottomrailmaterial [8].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [8].transform.localPosition.x, guncode.bottomrailmaterial [8].transform.localPosition.y, -10.12f);
		guncode.bottomrailmaterial [11].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [11].transform.localPosition.x, guncode.bottomrailmaterial [11].transform.localPosition.y, 0.85f);
		yield return new WaitForSeconds (0.2f);
		guncode.bottomrailmaterial [8].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [8].transform.localPosition.x, guncode.bottomrailmaterial [8].transform.localPosition.y, -9.841576f);
		guncode.bottomrailmaterial [11].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [11].transform.localPosition.x, guncode.bottomrailmaterial [11].transform.localPosition.y, 0.6816505f);
	}
	/// <summary>
	/// Both attachment fire actions run backforward, which picks the shotgun or launcher path from
	/// the flags set in Start.
	/// </summary>
	public override IEnumerator bombf() {
		StartCoroutine (backforward ());
		yield return null;
	}
	public override IEnumerator shotgunf() {
		StartCoroutine (backforward ());
		yield return null;
	}
	public IEnumerator backforward () {
		// shotgunwaited is the lock. It stays false for the whole run and is set again only at the
		// end, so presses during a cycle do nothing.
		if (!shotgunwaited)
			yield break;
		shotgunwaited = false;
		StartCoroutine (triggers ());
		shotgunwaited = false;
		if (shotgun)
			GetComponent<AudioSource> ().PlayOneShot (shotguns);
		else if(m203)
			GetComponent<AudioSource> ().PlayOneShot (m203s);
		// Shifts the gun 0.2 along world x for one physics step and back. The restore is relative,
		// so it cancels only if nothing else moves x in between.
		gunnow.transform.position =new Vector3(gunnow.transform.position.x -0.2f,gunnow.transform.position.y,gunnow.transform.position.z);
		yield return new WaitForFixedUpdate ();
		gunnow.transform.position =new Vector3(gunnow.transform.position.x +0.2f,gunnow.transform.position.y,gunnow.transform.position.z);
		if (shotgun) {
			guncode.bottomrailmaterial [5].BroadcastMessage ("Startbuild", "gotcha");
			// Pump stroke at 0.25 per physics step. From the resting z of 5.23209, the loop runs
			// 15 times to 1.48209, the first value not above 1.5. The return loop also takes 15
			// steps, back to 5.23209.
			while (guncode.bottomrailmaterial [7].transform.localPosition.z > 1.5f) {
				guncode.bottomrailmaterial [7].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [7].transform.localPosition.x, guncode.bottomrailmaterial [7].transform.localPosition.y, guncode.bottomrailmaterial [7].transform.localPosition.z - 0.25f);
				yield return new WaitForFixedUpdate ();
			}
			// The shell is ejected at the back of the stroke, between the two loops.
			throwbullet ();
			while (guncode.bottomrailmaterial [7].transform.localPosition.z < 5.23f) {
				guncode.bottomrailmaterial [7].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [7].transform.localPosition.x, guncode.bottomrailmaterial [7].transform.localPosition.y, guncode.bottomrailmaterial [7].transform.localPosition.z + 0.25f);
				yield return new WaitForFixedUpdate ();
			}
			// Snaps to the exact resting z so repeated float additions cannot drift.
			guncode.bottomrailmaterial [7].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [7].transform.localPosition.x, guncode.bottomrailmaterial [7].transform.localPosition.y, 5.23209f);
		} else if (m203 && guncode.bottomrailmaterial [10].GetComponent<Renderer> ().enabled == true) {
			shotgunwaited = false;
			// The round is shown at x 0 and then at x 3 for one physics step each. It is then
			// hidden and parked at x -20 for the reload motion.
			bomb [0].GetComponent<Renderer> ().enabled = true;
			bomb [0].transform.localPosition = new Vector3 (0, bomb [0].transform.localPosition.y, bomb [0].transform.localPosition.z);
			yield return new WaitForFixedUpdate ();
			bomb [0].transform.localPosition = new Vector3 (3, bomb [0].transform.localPosition.y, bomb [0].transform.localPosition.z);
			yield return new WaitForFixedUpdate ();
			bomb [0].GetComponent<Renderer> ().enabled = false;
			bomb [0].transform.localPosition = new Vector3 (-20, bomb [0].transform.localPosition.y, bomb [0].transform.localPosition.z);
			// Opens piece 10 by 2 degrees per physics step until y reaches 120, which is 15 steps
			// from the resting 90. localEulerAngles reads back in the range 0 to 360.
			while (guncode.bottomrailmaterial [10].transform.localEulerAngles.y < 120) {
				guncode.bottomrailmaterial [10].transform.localEulerAngles = new Vector3 (guncode.bottomrailmaterial [10].transform.localEulerAngles.x, guncode.bottomrailmaterial [10].transform.localEulerAngles.y + 2, guncode.bottomrailmaterial [10].transform.localEulerAngles.z);
				yield return new WaitForFixedUpdate ();
			}
			bomb [0].GetComponent<Renderer> ().enabled = true;
			// Slides the new round in by 2 per step from -20. Nine steps reach -2, past -3.075609,
			// so the next line clamps it back to that seat.
			while (bomb [0].transform.localPosition.x < -3.075609f) {
				bomb [0].transform.localPosition = new Vector3 (bomb [0].transform.localPosition.x + 2, bomb [0].transform.localPosition.y, bomb [0].transform.localPosition.z);
				yield return new WaitForFixedUpdate ();
			}
			bomb [0].transform.localPosition = new Vector3 (-3.075609f, bomb [0].transform.localPosition.y, bomb [0].transform.localPosition.z);
			yield return new WaitForFixedUpdate ();
			// Closes by 2 degrees per step until y is at most 92, then snaps to 90 and hides the
			// round.
			while (guncode.bottomrailmaterial [10].transform.localEulerAngles.y > 92.0) {
				guncode.bottomrailmaterial [10].transform.localEulerAngles = new Vector3 (guncode.bottomrailmaterial [10].transform.localEulerAngles.x, guncode.bottomrailmaterial [10].transform.localEulerAngles.y - 2, guncode.bottomrailmaterial [10].transform.localEulerAngles.z);
				yield return new WaitForFixedUpdate ();
			}
			guncode.bottomrailmaterial [10].transform.localEulerAngles = new Vector3 (guncode.bottomrailmaterial [10].transform.localEulerAngles.x, 90, guncode.bottomrailmaterial [10].transform.localEulerAngles.z);
			bomb [0].GetComponent<Renderer> ().enabled = false;
		} else if (m203 && guncode.bottomrailmaterial [13].GetComponent<Renderer> ().enabled == true) {
			shotgunwaited = false;
			bomb [1].GetComponent<Renderer> ().enabled = true;
			bomb [1].transform.localPosition = new Vector3 (0, bomb [1].transform.localPosition.y, bomb [1].transform.localPosition.z);
			yield return new WaitForFixedUpdate ();
			bomb [1].transform.localPosition = new Vector3 (3, bomb [1].transform.localPosition.y, bomb [1].transform.localPosition.z);
			yield return new WaitForFixedUpdate ();
			bomb [1].GetComponent<Renderer> ().enabled = false;
			bomb [1].transform.localPosition = new Vector3 (-20, bomb [1].transform.localPosition.y, bomb [1].transform.localPosition.z);
			while (guncode.bottomrailmaterial [13].transform.localEulerAngles.y < 120) {
				guncode.bottomrailmaterial [13].transform.localEulerAngles = new Vector3 (guncode.bottomrailmaterial [13].transform.localEulerAngles.x, guncode.bottomrailmaterial [13].transform.localEulerAngles.y + 2, guncode.bottomrailmaterial [13].transform.localEulerAngles.z);
				yield return new WaitForFixedUpdate ();
			}
			bomb [1].GetComponent<Renderer> ().enabled = true;
			while (bomb [1].transform.localPosition.x < -3.075609f) {
				bomb [1].transform.localPosition = new Vector3 (bomb [1].transform.localPosition.x + 2, bomb [1].transform.localPosition.y, bomb [1].transform.localPosition.z);
				yield return new WaitForFixedUpdate ();
			}
			bomb [1].transform.localPosition = new Vector3 (-3.075609f, bomb [1].transform.localPosition.y, bomb [1].transform.localPosition.z);
			yield return new WaitForFixedUpdate ();
			while (guncode.bottomrailmaterial [13].transform.localEulerAngles.y > 92.0) {
				guncode.bottomrailmaterial [13].transform.localEulerAngles = new Vector3 (guncode.bottomrailmaterial [13].transform.localEulerAngles.x, guncode.bottomrailmaterial [13].transform.localEulerAngles.y - 2, guncode.bottomrailmaterial [13].transform.localEulerAngles.z);
				yield return new WaitForFixedUpdate ();
			}
			guncode.bottomrailmaterial [13].transform.localEulerAngles = new Vector3 (guncode.bottomrailmaterial [13].transform.localEulerAngles.x, 90, guncode.bottomrailmaterial [13].transform.localEulerAngles.z);
			bomb [1].GetComponent<Renderer> ().enabled = false;
		}
		// Releases the lock whichever path ran, and stops the muzzle effects on the active barrel.
		shotgunwaited = true;
		stopit ();
	}
	public override IEnumerator stungunf() {
		if (stungunworking)
			yield break;
		
		stungunworking = true;
		// Assigns clip and calls Play rather than PlayOneShot, so this replaces any clip the
		// shared AudioSource was playing through Play.
		GetComponent<AudioSource> ().clip = stunguns;
		GetComponent<AudioSource> ().Play();
		// Startbuild true and the later false bracket the 0.25 second discharge, during which
		// piece 16 sits at z -0.02.
		guncode.bottomrailmaterial [15].GetComponent<Renderer> ().BroadcastMessage ("Startbuild", true);
		guncode.bottomrailmaterial [16].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [16].transform.localPosition.x, guncode.bottomrailmaterial [16].transform.localPosition.y, -0.02f);
		yield return new WaitForSeconds (0.25f);
		guncode.bottomrailmaterial [16].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [16].transform.localPosition.x, guncode.bottomrailmaterial [16].transform.localPosition.y, 0);
		guncode.bottomrailmaterial [15].GetComponent<Renderer> ().BroadcastMessage ("Startbuild", false);
		yield return new WaitForSeconds (0.05f);
		
		// The flag clears 0.3 seconds after the start, which is the shortest interval between
		// activations.
		stungunworking = false;
	}
	public override IEnumerator shoot() {
		// No shot while the previous one is still cycling, the magazine is empty, or a reload
		// runs.
		if (!waited || bullet <= 0 || reloading)
			yield break;
		waited = false;
		trigger.transform.localEulerAngles = new Vector3 (20, trigger.transform.localEulerAngles.y, trigger.transform.localEulerAngles.z);
		// Only the first enabled barrel, checked from 0 to 5, gets sound and effects. Barrels 3
		// and 4 use shootgunsl; the others use shootgun. With none enabled, the round is still
		// spent.
		if (guncode.barrelmaterial [0].GetComponent<Renderer> ().enabled == true) {
			GetComponent<AudioSource>().PlayOneShot (shootgun);
			guncode.barrelmaterial [0].BroadcastMessage ("Startbuild", "1");
			guncode.barrelmaterial [0].BroadcastMessage ("startemit", 1);
		} else if (guncode.barrelmaterial [1].GetComponent<Renderer> ().enabled == true) {
			GetComponent<AudioSource>().PlayOneShot (shootgun);
			guncode.barrelmaterial [1].BroadcastMessage ("Startbuild", "1");
			guncode.barrelmaterial [1].BroadcastMessage ("startemit", 1);
		} else if (guncode.barrelmaterial [2].GetComponent<Renderer> ().enabled == true) {
			GetComponent<AudioSource>().PlayOneShot (shootgun);
			guncode.barrelmaterial [2].BroadcastMessage ("Startbuild", "1");
			guncode.barrelmaterial [2].BroadcastMessage ("startemit", 1);
		} else if (guncode.barrelmaterial [3].GetComponent<Renderer> ().enabled == true) {
			GetComponent<AudioSource>().PlayOneShot (shootgunsl);
			guncode.barrelmaterial [3].BroadcastMessage ("Startbuild", "1");
			guncode.barrelmaterial [3].BroadcastMessage ("startemit", 1);
		} else if (guncode.barrelmaterial [4].GetComponent<Renderer> ().enabled == true) {
			GetComponent<AudioSource>().PlayOneShot (shootgunsl);
			guncode.barrelmaterial [4].BroadcastMessage ("Startbuild", "1");
			guncode.barrelmaterial [4].BroadcastMessage ("startemit", 1);
		} else if (guncode.barrelmaterial [5].GetComponent<Renderer> ().enabled == true) {
			GetComponent<AudioSource>().PlayOneShot (shootgun);
			guncode.barrelmaterial [5].BroadcastMessage ("Startbuild", "1");
			guncode.barrelmaterial [5].BroadcastMessage ("startemit", 1);
		}
		StartCoroutine (boltgo ());
		// bulletcount is sent before advancing and wraps from 12 to 1, so after 11 it cycles
		// through 1 to 11.
		guncode.bodymaterial [0].BroadcastMessage ("jump", bulletcount);
		bulletcount++;
		if (bulletcount == 12) {
			bulletcount = 1;
		}
			bullet--;
			bullettext.text = "" + bullet;
		
		// The gun stays shifted for accuracy seconds while waited stays false, so accuracy also
		// sets the fastest fire rate.
		gunnow.transform.position =new Vector3(gunnow.transform.position.x -0.2f,gunnow.transform.position.y,gunnow.transform.position.z);
		yield return new WaitForSeconds (accuracy);
		gunnow.transform.position =new Vector3(gunnow.transform.position.x +0.2f,gunnow.transform.position.y,gunnow.transform.position.z);
		trigger.transform.localEulerAngles = new Vector3 (0, trigger.transform.localEulerAngles.y, trigger.transform.localEulerAngles.z);
		waited = true;
		// Pairs with the startemit sent above, using the same barrel order.
		stopit ();
	}
	/// <summary>
	/// Pulls reloadt back 0.4 along local z for 0.05 seconds. Both moves are relative.
	/// </summary>
	public IEnumerator boltgo() {
		reloadt.localPosition = new Vector3 (reloadt.localPosition.x, reloadt.localPosition.y, reloadt.localPosition.z - 0.4f);
		yield return new WaitForSeconds (0.05f);
		reloadt.localPosition = new Vector3 (reloadt.localPosition.x, reloadt.localPosition.y, reloadt.localPosition.z + 0.4f);
	}
	public override IEnumerator reload() {
		// Skips when a reload is already running or the magazine is full. While reloading is set,
		// shoot also refuses to fire.
		if (reloading || bullet == bulletfull)
			yield break;
		reloading = true;
		if (guncode.magazinematerial [0].GetComponent<Renderer> ().enabled == true) {
			GetComponent<AudioSource>().PlayOneShot (magazine);
		}
		if (guncode.magazinematerial [2].GetComponent<Renderer> ().enabled == true) {
			GetComponent<AudioSource> ().PlayOneShot (drummagazine);
		} else if (guncode.magazinematerial [1].GetComponent<Renderer> ().enabled == true) {
			GetComponent<AudioSource>().PlayOneShot (magazine);
		} else if (guncode.magazinematerial [3].GetComponent<Renderer> ().enabled == true) {
			GetComponent<AudioSource> ().PlayOneShot (drummagazine);
		} else if (guncode.magazinematerial [2].GetComponent<Renderer> ().enabled == true) {
			GetComponent<AudioSource>().PlayOneShot (dualmag1);
		}
		// For magazine piece 2, magazinecount alternates between 1 and 0. From 0, the first reload
		// gives 1 and takes the deep drop; the second gives 0 and takes the shallow one.
		if (guncode.magazinematerial [2].GetComponent<Renderer> ().enabled == true) {
			magazinecount++;
			if (magazinecount == 2) {
				magazinecount = 0;
			}
		}
		if (guncode.magazinematerial [2].GetComponent<Renderer> ().enabled == true && magazinecount == 0) {
			// DOLocalMoveY tweens local y over 0.6 seconds, and WaitForCompletion holds the
			// coroutine until it ends. The x change that follows happens while the piece is
			// lowered.
			yield return magazinepiece.transform.DOLocalMoveY (-4.5f, 0.6f).WaitForCompletion ();
			magazinepiece.transform.localPosition = new Vector3 (0.36f, magazinepiece.transform.localPosition.y, magazinepiece.transform.localPosition.z);
		} else {
			yield return magazinepiece.transform.DOLocalMoveY (-13.5f, 0.6f).WaitForCompletion (); 
			magazinepiece.transform.localPosition = new Vector3 (0, magazinepiece.transform.localPosition.y, magazinepiece.transform.localPosition.z);
		}
		// Raises the piece back to y 0. The count is refilled only after this, so a full reload
		// takes 1.2 seconds.
		yield return magazinepiece.transform.DOLocalMoveY (0, 0.6f).WaitForCompletion (); 
			
		bullet = bulletfull;
		bullettext.text = "" + bullet;
		reloading = false;
	}
	/// <summary>
	/// Called mid-stroke by backforward to send jump to the shotgun attachment and its children.
	/// </summary>
	public void throwbullet() {
		guncode.bottomrailmaterial [5].BroadcastMessage ("jump", 1);
	}
	/// <summary>
	/// Checks the barrels in the same order as shoot, so stopemit reaches the barrel that got
	/// startemit, as long as the enabled barrel has not changed.
	/// </summary>
	public void stopit() {
		if (guncode.barrelmaterial [0].GetComponent<Renderer> ().enabled == true) {
			guncode.barrelmaterial [0].BroadcastMessage ("stopemit", 1);
		} else if (guncode.barrelmaterial [1].GetComponent<Renderer> ().enabled == true) {
			guncode.barrelmaterial [1].BroadcastMessage ("stopemit", 1);
		} else if (guncode.barrelmaterial [2].GetComponent<Renderer> ().enabled == true) {
			guncode.barrelmaterial [2].BroadcastMessage ("stopemit", 1);
		} else if (guncode.barrelmaterial [3].GetComponent<Renderer> ().enabled == true) {
			guncode.barrelmaterial [3].BroadcastMessage ("stopemit", 1);
		} else if (guncode.barrelmaterial [4].GetComponent<Renderer> ().enabled == true) {
			guncode.barrelmaterial [4].BroadcastMessage ("stopemit", 1);
		} else if (guncode.barrelmaterial [5].GetComponent<Renderer> ().enabled == true) {
			guncode.barrelmaterial [5].BroadcastMessage ("stopemit", 1);
		}
	}
}
