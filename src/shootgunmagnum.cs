/*
 * Drives a six-round weapon on top of shootgunmain. Start fills the round count and shows it on
 * the "Bullet Text" UI element. shoot spends one round per call and plays a timed recoil and
 * cylinder animation, and reload refills to full while playing a longer tilt animation. Both are
 * coroutines that step transforms by small relative angles between WaitForSeconds pauses, so each
 * animation must sum back to zero or the pose drifts over repeated use. The flags waited and
 * reloading are the only coordination between them: shoot needs waited true and reloading false,
 * and reload needs reloading false.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The round count, its full value, the waited and reloading flags, accuracy, gunnow and the sound
/// clips used below are not declared here and come through the shootgunmain base; the part arrays
/// are reached through guncode.
/// </summary>
public class shootgunmagnum : shootgunmain {

	public GameObject magazinepiece;
	bool stungunworking;
	/// <summary>
	/// Only entries 0 and 1 are used, so the array needs at least two. shoot turns both by 20
	/// degrees about z three times per shot, which is 60 per round and exactly 360 after all six
	/// rounds of a full count.
	/// </summary>
	public GameObject[] chamberturner;

	/// <summary>
	/// Sets the capacity before filling the count, so bullet starts equal to bulletfull; reload
	/// later compares against the same value to decide whether there is anything to refill.
	/// GameObject.Find returns null when no active object has that exact name, and the GetComponent
	/// call on it then throws, so the scene must contain "Bullet Text" with a Text component.
	/// </summary>
	public void Start(){
		bullettext = GameObject.Find ("Bullet Text").GetComponent<Text> ();
		bulletfull = 6;
		bullet = bulletfull;
		// Concatenating with an empty string turns the int into the label's text, for example 6
		// becomes "6".
		bullettext.text = ""+ bullet;
	}

	public override IEnumerator shoot(){
		// Returns at once, with no round spent and nothing animated, when an earlier shot is still
		// running (waited false), the count is zero or a reload is active. An empty weapon is not
		// reloaded here; reload has to be called separately.
		if (waited && bullet > 0 && !reloading) {
			// Cleared before the first yield, so every further call made during this shot's
			// animation fails the guard; only the end of this coroutine sets it back to true.
			waited = false;
			--bullet;
			bullettext.text = ""+ bullet;				

			// These are absolute, not relative: body part 1 is snapped to x 0 and part 3 to x 30
			// at the start of every shot. Later steps turn part 1 by -15 three times, leaving it
			// at -45, the same angle reload sets at its end, so each shot starts from a known pose
			// whatever happened before.
			guncode.bodymaterial[1].transform.localEulerAngles = new Vector3 (0,
				guncode.bodymaterial[1].transform.localEulerAngles.y, 
				guncode.bodymaterial[1].transform.localEulerAngles.z);
			guncode.bodymaterial[3].transform.localEulerAngles = new Vector3 (30,
				guncode.bodymaterial[3].transform.localEulerAngles.y, 
				guncode.bodymaterial[3].transform.localEulerAngles.z);

			// Only the first barrel piece whose Renderer is enabled, checked from index 0 up to
			// 17, plays the shot sound and gets Startbuild with the string argument "1" through
			// BroadcastMessage, which reaches that object and its children. If none of the 18 is
			// enabled, the round is still spent and the animation still runs, but silently.
			// Entries after the first enabled one are never read.
			if (guncode.barrelmaterial [0].GetComponent<Renderer> ().enabled) {
				GetComponent<AudioSource> ().PlayOneShot (shootgun);
				guncode.barrelmaterial [0].BroadcastMessage ("Startbuild", "1");
			}
			else if (guncode.barrelmaterial [1].GetComponent<Renderer> ().enabled) {
				GetComponent<AudioSource> ().PlayOneShot (shootgun);
				guncode.barrelmaterial [1].BroadcastMessage ("Startbuild", "1");
		    }
			else if (guncode.barrelmaterial [2].GetComponent<Renderer> ().enabled) {
				GetComponent<AudioSource> ().PlayOneShot (shootgun);
				guncode.barrelmaterial [2].BroadcastMessage ("Startbuild", "1");
            }
			else if (guncode.barrelmaterial [3].GetComponent<Renderer> ().enabled) {
				GetComponent<AudioSource> ().PlayOneShot (shootgun);
				guncode.barrelmaterial [3].BroadcastMessage ("Startbuild", "1");
            }
			else if (guncode.barrelmaterial [4].GetComponent<Renderer> ().enabled) {
				GetComponent<AudioSource> ().PlayOneShot (shootgun);
				guncode.barrelmaterial [4].BroadcastMessage ("Startbuild", "1");
            }
			else if (guncode.barrelmaterial [5].GetComponent<Renderer> ().enabled) {
				GetComponent<AudioSource> ().PlayOneShot (shootgun);
				guncode.barrelmaterial [5].BroadcastMessage ("Startbuild", "1");
            }
			else if (guncode.barrelmaterial [6].GetComponent<Renderer> ().enabled) {
				GetComponent<AudioSource> ().PlayOneShot (shootgun);
				guncode.barrelmaterial [6].BroadcastMessage ("Startbuild", "1");
            }
			else if (guncode.barrelmaterial [7].GetComponent<Renderer> ().enabled) {
				GetComponent<AudioSource> ().PlayOneShot (shootgun);
				guncode.barrelmaterial [7].BroadcastMessage ("Startbuild", "1");
            }
			else if (guncode.barrelmaterial [8].GetComponent<Renderer> ().enabled) {
				GetComponent<AudioSource> ().PlayOneShot (shootgun);
				guncode.barrelmaterial [8].BroadcastMessage ("Startbuild", "1");
            }
			else if (guncode.barrelmaterial [9].GetComponent<Renderer> ().enabled) {
				GetComponent<AudioSource> ().PlayOneShot (shootgun);
				guncode.barrelmaterial [9].BroadcastMessage ("Startbuild", "1");
            }
			else if (guncode.barrelmaterial [10].GetComponent<Renderer> ().enabled) {
				GetComponent<AudioSource> ().PlayOneShot (shootgun);
				guncode.barrelmaterial [10].BroadcastMessage ("Startbuild", "1");
            }
			else if (guncode.barrelmaterial [11].GetComponent<Renderer> ().enabled) {
				GetComponent<AudioSource> ().PlayOneShot (shootgun);
				guncode.barrelmaterial [11].BroadcastMessage ("Startbuild", "1");
            }
			else if (guncode.barrelmaterial [12].GetComponent<Renderer> ().enabled) {
				GetComponent<AudioSource> ().PlayOneShot (shootgun);
				guncode.barrelmaterial [12].BroadcastMessage ("Startbuild", "1");
            }
			else if (guncode.barrelmaterial [13].GetComponent<Renderer> ().enabled) {
				GetComponent<AudioSource> ().PlayOneShot (shootgun);
				guncode.barrelmaterial [13].BroadcastMessage ("Startbuild", "1");
            }
			else if (guncode.barrelmaterial [14].GetComponent<Renderer> ().enabled) {
				GetComponent<AudioSource> ().PlayOneShot (shootgun);
				guncode.barrelmaterial [14].BroadcastMessage ("Startbuild", "1");
            }
			else if (guncode.barrelmaterial [15].GetComponent<Renderer> ().enabled) {
				GetComponent<AudioSource> ().PlayOneShot (shootgun);
				guncode.barrelmaterial [15].BroadcastMessage ("Startbuild", "1");
            }
			else if (guncode.barrelmaterial [16].GetComponent<Renderer> ().enabled) {
				GetComponent<AudioSource> ().PlayOneShot (shootgun);
				guncode.barrelmaterial [16].BroadcastMessage ("Startbuild", "1");
            }
			else if (guncode.barrelmaterial [17].GetComponent<Renderer> ().enabled) {
				GetComponent<AudioSource> ().PlayOneShot (shootgun);
				guncode.barrelmaterial [17].BroadcastMessage ("Startbuild", "1");
			}

			// Recoil on gunnow's x: -5, -3, -1 then +3, +2, +1.7, +1.3, +0.5, +0.5, which sums to
			// -9 and then +9 and so returns to the starting angle. Changing one step needs a
			// matching change elsewhere, or each shot leaves the gun tilted a little more. The
			// pauses in this block add up to 0.09 s.
			gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x - 5,
				gunnow.transform.localEulerAngles.y, gunnow.transform.localEulerAngles.z);
			yield return new WaitForSeconds (0.02f);
			gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x - 3, 
				gunnow.transform.localEulerAngles.y, gunnow.transform.localEulerAngles.z);
			yield return new WaitForSeconds (0.01f);
			gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x - 1, 
				gunnow.transform.localEulerAngles.y, gunnow.transform.localEulerAngles.z);
			yield return new WaitForSeconds (0.02f);
			gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x + 3, 
				gunnow.transform.localEulerAngles.y, gunnow.transform.localEulerAngles.z);
			yield return new WaitForSeconds (0.01f);
			gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x + 2, 
				gunnow.transform.localEulerAngles.y, gunnow.transform.localEulerAngles.z);
			yield return new WaitForSeconds (0.01f);
			gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x + 1.7f, 
				gunnow.transform.localEulerAngles.y, gunnow.transform.localEulerAngles.z);
			yield return new WaitForSeconds (0.01f);
			gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x + 1.3f, 
				gunnow.transform.localEulerAngles.y, gunnow.transform.localEulerAngles.z);
			yield return new WaitForSeconds (0.01f);
			gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x + 0.5f, 
				gunnow.transform.localEulerAngles.y, gunnow.transform.localEulerAngles.z);
			yield return new WaitForSeconds (0.01f);
			gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x + 0.5f, 
				gunnow.transform.localEulerAngles.y, gunnow.transform.localEulerAngles.z);

			// Returns body part 3 to x 0, undoing the 30 set at the start of the shot.
			guncode.bodymaterial[3].transform.localEulerAngles = new Vector3 (0,
				guncode.bodymaterial[3].transform.localEulerAngles.y, 
				guncode.bodymaterial[3].transform.localEulerAngles.z);
			yield return new WaitForSeconds (0.02f);

			// Three identical steps 0.02 s apart: both chamber parts turn +20 on z and body part 1
			// turns -15 on x, giving +60 and -45 per shot.
			chamberturner [0].transform.localEulerAngles = new Vector3 (chamberturner [0].transform.localEulerAngles.x,
				chamberturner [0].transform.localEulerAngles.y,
				chamberturner [0].transform.localEulerAngles.z + 20);
			chamberturner [1].transform.localEulerAngles = new Vector3 (chamberturner [1].transform.localEulerAngles.x,
				chamberturner [1].transform.localEulerAngles.y,
				chamberturner [1].transform.localEulerAngles.z + 20);
			guncode.bodymaterial[1].transform.localEulerAngles = new Vector3 (guncode.bodymaterial[1].transform.localEulerAngles.x - 15, 
				guncode.bodymaterial[1].transform.localEulerAngles.y, 
				guncode.bodymaterial[1].transform.localEulerAngles.z);
			yield return new WaitForSeconds (0.02f);
			chamberturner [0].transform.localEulerAngles = new Vector3 (chamberturner [0].transform.localEulerAngles.x, 
				chamberturner [0].transform.localEulerAngles.y, 
				chamberturner [0].transform.localEulerAngles.z + 20);
			chamberturner [1].transform.localEulerAngles = new Vector3 (chamberturner [1].transform.localEulerAngles.x,
				chamberturner [1].transform.localEulerAngles.y,
				chamberturner [1].transform.localEulerAngles.z + 20);
			guncode.bodymaterial[1].transform.localEulerAngles = new Vector3 (guncode.bodymaterial[1].transform.localEulerAngles.x - 15, 
				guncode.bodymaterial[1].transform.localEulerAngles.y, 
				guncode.bodymaterial[1].transform.localEulerAngles.z);
			yield return new WaitForSeconds (0.02f);
			chamberturner [0].transform.localEulerAngles = new Vector3 (chamberturner [0].transform.localEulerAngles.x, 
				chamberturner [0].transform.localEulerAngles.y, 
				chamberturner [0].transform.localEulerAngles.z + 20);
			chamberturner [1].transform.localEulerAngles = new Vector3 (chamberturner [1].transform.localEulerAngles.x,
				chamberturner [1].transform.localEulerAngles.y,
				chamberturner [1].transform.localEulerAngles.z + 20);
			guncode.bodymaterial[1].transform.localEulerAngles = new Vector3 (guncode.bodymaterial[1].transform.localEulerAngles.x - 15, 
				guncode.bodymaterial[1].transform.localEulerAngles.y, 
				guncode.bodymaterial[1].transform.localEulerAngles.z);
			// This last pause makes the whole shot last accuracy plus 0.03 s of scheduled waits:
			// 0.09 for recoil, 0.02 after part 3, 0.04 between the chamber steps, then accuracy -
			// 0.12. With accuracy 0.5 this waits 0.38 s and the gate reopens about 0.53 s after
			// firing, plus frame time.
			yield return new WaitForSeconds (accuracy - 0.12f);

			// Part 3 is already at x 0 from above; this sets it again just before the gate
			// reopens.
			guncode.bodymaterial[3].transform.localEulerAngles = new Vector3 (0,
				guncode.bodymaterial[3].transform.localEulerAngles.y, 
				guncode.bodymaterial[3].transform.localEulerAngles.z);
			// Reopens the gate so the next shoot call can fire.
			waited = true;

		}
	}

	/// <summary>
	/// Runs only when no reload is active and the count is not already full; a partly used count is
	/// refilled the same way as an empty one. waited is not checked, so a reload can begin while a
	/// shot coroutine is still stepping gunnow, and both then add their relative steps to the same
	/// transform.
	/// </summary>
	public override IEnumerator reload(){
		if (!reloading && bullet != bulletfull) {
			// Set before the first yield, so shoot and further reload calls are refused for the
			// whole animation, which has about 0.99 s of scheduled waits.
			reloading = true;
			GetComponent<AudioSource> ().PlayOneShot (magazine);

			// Opening phase: body part 2 turns +10 on z in nine steps, +90 in total. From the
			// fifth step on, gunnow also turns -6 on x and -5 on y in five steps, -30 and -25 in
			// total. Eight of these steps are followed by a 0.02 s pause.
			guncode.bodymaterial[2].transform.localEulerAngles = new Vector3 (guncode.bodymaterial[2].transform.localEulerAngles.x, 
				guncode.bodymaterial[2].transform.localEulerAngles.y, 
				guncode.bodymaterial[2].transform.localEulerAngles.z + 10);
			yield return new WaitForSeconds (0.02f);		
			guncode.bodymaterial[2].transform.localEulerAngles = new Vector3 (guncode.bodymaterial[2].transform.localEulerAngles.x, 
				guncode.bodymaterial[2].transform.localEulerAngles.y, 
				guncode.bodymaterial[2].transform.localEulerAngles.z + 10);
			yield return new WaitForSeconds (0.02f);
			guncode.bodymaterial[2].transform.localEulerAngles = new Vector3 (guncode.bodymaterial[2].transform.localEulerAngles.x, 
				guncode.bodymaterial[2].transform.localEulerAngles.y, 
				guncode.bodymaterial[2].transform.localEulerAngles.z + 10);
			yield return new WaitForSeconds (0.02f);
			guncode.bodymaterial[2].transform.localEulerAngles = new Vector3 (guncode.bodymaterial[2].transform.localEulerAngles.x, 
				guncode.bodymaterial[2].transform.localEulerAngles.y, 
				guncode.bodymaterial[2].transform.localEulerAngles.z + 10);
			yield return new WaitForSeconds (0.02f);
			guncode.bodymaterial[2].transform.localEulerAngles = new Vector3 (guncode.bodymaterial[2].transform.localEulerAngles.x, 
				guncode.bodymaterial[2].transform.localEulerAngles.y, 
				guncode.bodymaterial[2].transform.localEulerAngles.z + 10);
			gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x - 6, 
				gunnow.transform.localEulerAngles.y - 5, 
				gunnow.transform.localEulerAngles.z);
			yield return new WaitForSeconds (0.02f);
			guncode.bodymaterial[2].transform.localEulerAngles = new Vector3 (guncode.bodymaterial[2].transform.localEulerAngles.x,
				guncode.bodymaterial[2].transform.localEulerAngles.y, 
				guncode.bodymaterial[2].transform.localEulerAngles.z + 10);
			gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x-6,
				gunnow.transform.localEulerAngles.y-5,
				gunnow.transform.localEulerAngles.z);
			yield return new WaitForSeconds (0.02f);
			guncode.bodymaterial[2].transform.localEulerAngles = new Vector3 (guncode.bodymaterial[2].transform.localEulerAngles.x,
				guncode.bodymaterial[2].transform.localEulerAngles.y,
				guncode.bodymaterial[2].transform.localEulerAngles.z + 10);
			gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x-6,
				gunnow.transform.localEulerAngles.y-5,
				gunnow.transform.localEulerAngles.z);
			yield return new WaitForSeconds (0.02f);
			guncode.bodymaterial[2].transform.localEulerAngles = new Vector3 (guncode.bodymaterial[2].transform.localEulerAngles.x,
				guncode.bodymaterial[2].transform.localEulerAngles.y,
				guncode.bodymaterial[2].transform.localEulerAngles.z + 10);
			gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x-6,
				gunnow.transform.localEulerAngles.y-5,
				gunnow.transform.localEulerAngles.z);
			yield return new WaitForSeconds (0.02f);
			guncode.bodymaterial[2].transform.localEulerAngles = new Vector3 (guncode.bodymaterial[2].transform.localEulerAngles.x,
				guncode.bodymaterial[2].transform.localEulerAngles.y,
				guncode.bodymaterial[2].transform.localEulerAngles.z + 10);
			gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x-6,
				gunnow.transform.localEulerAngles.y-5,
				gunnow.transform.localEulerAngles.z);

			// Only chamber pieces 0, 7, 14 and 21 are checked, in that order. The first with an
			// enabled Renderer gets falldown by BroadcastMessage; if none is enabled, nothing is
			// sent and the reload continues unchanged.
			if (guncode.chambermaterial [0].GetComponent<Renderer> ().enabled) {
				guncode.chambermaterial [0].BroadcastMessage ("falldown");
            } else if (guncode.chambermaterial [7].GetComponent<Renderer> ().enabled) {
				guncode.chambermaterial [7].BroadcastMessage ("falldown");
            } else if (guncode.chambermaterial [14].GetComponent<Renderer> ().enabled) {
				guncode.chambermaterial [14].BroadcastMessage ("falldown");
            } else if (guncode.chambermaterial [21].GetComponent<Renderer> ().enabled) {
				guncode.chambermaterial [21].BroadcastMessage ("falldown");
			}
			 
			// Holds the tilted pose before the gun swings back up.
			yield return new WaitForSeconds (0.2f);

			// Six +9 steps on x, +54 in total, with 0.02 s between them, then a 0.35 s hold.
			gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x + 9, 
				gunnow.transform.localEulerAngles.y, 
				gunnow.transform.localEulerAngles.z);
			yield return new WaitForSeconds (0.02f);
			gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x + 9, 
				gunnow.transform.localEulerAngles.y, 
				gunnow.transform.localEulerAngles.z);
			yield return new WaitForSeconds (0.02f);
			gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x + 9, 
				gunnow.transform.localEulerAngles.y, 
				gunnow.transform.localEulerAngles.z);
			yield return new WaitForSeconds (0.02f);
			gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x + 9, 
				gunnow.transform.localEulerAngles.y, 
				gunnow.transform.localEulerAngles.z);
			yield return new WaitForSeconds (0.02f);
			gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x + 9, 
				gunnow.transform.localEulerAngles.y, 
				gunnow.transform.localEulerAngles.z);
			yield return new WaitForSeconds (0.02f);
			gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x + 9, 
				gunnow.transform.localEulerAngles.y, 
				gunnow.transform.localEulerAngles.z);
			yield return new WaitForSeconds (0.35f);

			// Return phase: ten steps, each turning gunnow by x -2.4 and y +2.5 and body part 2 by
			// z -9, giving -24, +25 and -90. Traced over the whole reload, x goes -30 + 54 - 24 =
			// 0, y goes -25 + 25 = 0 and part 2's z goes +90 - 90 = 0, so the pose ends where it
			// began; editing any step must keep these sums.
			gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x - 2.4f, 
				gunnow.transform.localEulerAngles.y + 2.5f, 
				gunnow.transform.localEulerAngles.z);
			guncode.bodymaterial[2].transform.localEulerAngles = new Vector3 (guncode.bodymaterial[2].transform.localEulerAngles.x, 
				guncode.bodymaterial[2].transform.localEulerAngles.y, 
				guncode.bodymaterial[2].transform.localEulerAngles.z - 9);
			yield return new WaitForSeconds (0.02f);
			gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x - 2.4f, 
				gunnow.transform.localEulerAngles.y + 2.5f, 
				gunnow.transform.localEulerAngles.z);
			guncode.bodymaterial[2].transform.localEulerAngles = new Vector3 (guncode.bodymaterial[2].transform.localEulerAngles.x, 
				guncode.bodymaterial[2].transform.localEulerAngles.y, 
				guncode.bodymaterial[2].transform.localEulerAngles.z - 9);
			yield return new WaitForSeconds (0.02f);
			gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x - 2.4f, 
				gunnow.transform.localEulerAngles.y + 2.5f, 
				gunnow.transform.localEulerAngles.z);
			guncode.bodymaterial[2].transform.localEulerAngles = new Vector3 (guncode.bodymaterial[2].transform.localEulerAngles.x, 
				guncode.bodymaterial[2].transform.localEulerAngles.y, 
				guncode.bodymaterial[2].transform.localEulerAngles.z - 9);
			yield return new WaitForSeconds (0.02f);
			gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x - 2.4f, 
				gunnow.transform.localEulerAngles.y + 2.5f, 
				gunnow.transform.localEulerAngles.z);
			guncode.bodymaterial[2].transform.localEulerAngles = new Vector3 (guncode.bodymaterial[2].transform.localEulerAngles.x, 
				guncode.bodymaterial[2].transform.localEulerAngles.y, 
				guncode.bodymaterial[2].transform.localEulerAngles.z - 9);
			yield return new WaitForSeconds (0.02f);
			// In this step the x change is applied after part 2 turns rather than together with y;
			// the totals are the same as in the other steps.
			gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x,
				gunnow.transform.localEulerAngles.y + 2.5f, 
				gunnow.transform.localEulerAngles.z);
			guncode.bodymaterial[2].transform.localEulerAngles = new Vector3 (guncode.bodymaterial[2].transform.localEulerAngles.x, 
				guncode.bodymaterial[2].transform.localEulerAngles.y, 
				guncode.bodymaterial[2].transform.localEulerAngles.z - 9);
			gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x - 2.4f, 
				gunnow.transform.localEulerAngles.y, 
				gunnow.transform.localEulerAngles.z);
			yield return new WaitForSeconds (0.02f);
			gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x - 2.4f, 
				gunnow.transform.localEulerAngles.y + 2.5f, 
				gunnow.transform.localEulerAngles.z);
			guncode.bodymaterial[2].transform.localEulerAngles = new Vector3 (guncode.bodymaterial[2].transform.localEulerAngles.x, 
				guncode.bodymaterial[2].transform.localEulerAngles.y, 
				guncode.bodymaterial[2].transform.localEulerAngles.z - 9);
			yield return new WaitForSeconds (0.02f);
			gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x - 2.4f, 
				gunnow.transform.localEulerAngles.y + 2.5f, 
				gunnow.transform.localEulerAngles.z);
			guncode.bodymaterial[2].transform.localEulerAngles = new Vector3 (guncode.bodymaterial[2].transform.localEulerAngles.x, 
				guncode.bodymaterial[2].transform.localEulerAngles.y, 
				guncode.bodymaterial[2].transform.localEulerAngles.z - 9);
			yield return new WaitForSeconds (0.02f);
			gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x - 2.4f, 
				gunnow.transform.localEulerAngles.y + 2.5f, 
				gunnow.transform.localEulerAngles.z);
			guncode.bodymaterial[2].transform.localEulerAngles = new Vector3 (guncode.bodymaterial[2].transform.localEulerAngles.x, 
				guncode.bodymaterial[2].transform.localEulerAngles.y, 
				guncode.bodymaterial[2].transform.localEulerAngles.z - 9);
			yield return new WaitForSeconds (0.02f);
			gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x - 2.4f, 
				gunnow.transform.localEulerAngles.y + 2.5f, 
				gunnow.transform.localEulerAngles.z);
			guncode.bodymaterial[2].transform.localEulerAngles = new Vector3 (guncode.bodymaterial[2].transform.localEulerAngles.x, 
				guncode.bodymaterial[2].transform.localEulerAngles.y, 
				guncode.bodymaterial[2].transform.localEulerAngles.z - 9);
			yield return new WaitForSeconds (0.02f);
			// The tenth return step has no pause after it, so the refill below happens in the same
			// frame as the final turn.
			gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x,
				gunnow.transform.localEulerAngles.y+2.5f,
				gunnow.transform.localEulerAngles.z);
			guncode.bodymaterial[2].transform.localEulerAngles = new Vector3 (guncode.bodymaterial[2].transform.localEulerAngles.x,
				guncode.bodymaterial[2].transform.localEulerAngles.y,
				guncode.bodymaterial[2].transform.localEulerAngles.z-9);
			gunnow.transform.localEulerAngles = new Vector3 (gunnow.transform.localEulerAngles.x -2.4f,
				gunnow.transform.localEulerAngles.y,
				gunnow.transform.localEulerAngles.z);



            // The refill happens only after the full animation, so the label keeps the old count
            // for the whole reload.
            bullet = bulletfull;
            bullettext.text = "" + bullet;

            // Clearing the flag here reopens both shoot and reload. Body part 1 is then set to x
            // -45, the same angle a completed shot leaves it at.
            reloading = false;
			guncode.bodymaterial[1].transform.localEulerAngles = new Vector3 (-45,
				guncode.bodymaterial[1].transform.localEulerAngles.y,
				guncode.bodymaterial[1].transform.localEulerAngles.z);
		}
	}

}
