/*
 * Sets up one rifle variant on top of fpsrangemain and overrides its hooks for shooting,
 * reloading, scoping, the under-barrel grenade and shotgun, and moving into the aiming pose. On
 * start it reads which magazine and sight renderers are enabled on guncode to set the round
 * capacity and send the matching reticle sprite to the scene's "zoom image" object. Reload,
 * grenade and shotgun are coroutines that chain DOTween tweens and timed waits. bottomrailstarted
 * is shared by the two under-barrel routines, so neither can start while a cycle of either one is
 * running.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class fpsrangeacr : fpsrangemain {

	public AudioClip boltpull;

	/// <summary>
	/// Set when a grenade or shotgun shot starts and cleared after its cooldown: 0.3 + 1.1 = 1.4 s
	/// for the grenade, 0.3 + 0.3 + 0.4 = 1.0 s for the shotgun.
	/// </summary>
	private bool bottomrailstarted;
	public int shotgunbullet = 1;

	// Use this for initialization
	public void Start () {
		if (guncode.sightsmaterial [6].GetComponent<Renderer>().enabled) {
			GameObject.Find ("thermal").SendMessage ("work", "green");
		}
		// The first enabled magazine renderer wins: index 0 or 1 gives 30 rounds, 2 gives 15 and 3
		// gives 100. If none is enabled, bulletfull keeps its current value.
		if (guncode.magazinematerial [0].GetComponent<Renderer>().enabled) {
			bulletfull = 30;
		}
		else if (guncode.magazinematerial [1].GetComponent<Renderer>().enabled) {
			bulletfull = 30;
		}
		else if (guncode.magazinematerial [2].GetComponent<Renderer>().enabled) {
			bulletfull = 15;
		}
		else if (guncode.magazinematerial [3].GetComponent<Renderer>().enabled) {
			bulletfull = 100;
		}
		// Resetting the count before startbullet makes the first reload take the even branch of
		// the alternating magazine path.
		magazinecount = 0;
		startbullet ();
		// The sight skin is stored per loadout slot under the slot number followed by
		// "sightsmaterial", so slot 2 reads the key "2sightsmaterial". Values 0 to 4 select
		// reticle variants a to e, and any other value sends no sprite.
		guntexture = PlayerPrefs.GetInt ("" + PlayerPrefs.GetInt ("slotnumbering") + "sightsmaterial");
		// Sights 2, 3 and 4 use skinned reticles and also enable the colored crosshair. Sights 5
		// and 6 send one fixed sprite whatever the skin.
		if (guncode.sightsnumber == 2) {
			if (guntexture == 0) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/aim_aimpointa"));
			}
			if (guntexture == 1) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/arx_aim_aimpointsight_b"));
			}
			if (guntexture == 2) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/arx_aim_aimpointsight_c"));
			}
			if (guntexture == 3) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/arx_aim_aimpointsight_d"));
			}
			if (guntexture == 4) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/arx_aim_aimpointsight_e"));
			}
			GameObject.Find ("colored crosshair").SendMessage ("work");
		}
		else if (guncode.sightsnumber == 3) {
			if (guntexture == 0) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/aim_holographica"));
			}
			if (guntexture == 1) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/arx_aim_holographic_b"));
			}
			if (guntexture == 2) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/arx_aim_holographic_c"));
			}
			if (guntexture == 3) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/arx_aim_holographic_d"));
			}
			if (guntexture == 4) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/arx_aim_holographic_e"));
			}
			GameObject.Find ("colored crosshair").SendMessage ("work");
		}
		else if (guncode.sightsnumber == 4) {
			if (guntexture == 0) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/aim_reflexa"));
			}
			if (guntexture == 1) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/arx_aim_reflex_b"));
			}
			if (guntexture == 2) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/arx_aim_reflex_c"));
			}
			if (guntexture == 3) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/arx_aim_reflex_d"));
			}
			if (guntexture == 4) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/arx_aim_reflex_e"));
			}
			GameObject.Find ("colored crosshair").SendMessage ("work");
		}
		else if (guncode.sightsnumber == 5) {
			GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/aim_acog"));
		}
		else if (guncode.sightsnumber == 6) {
			GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/nv_scope"));
		}
	}

	public override void shootvoices(){
		activate("gunshoot");
		activate("boltback1");
	}

	public override IEnumerator reload(){
		GetComponent<AudioSource>().PlayOneShot(magazine);
		// With magazine 1 the piece alternates between reloads. At an even count it drops to Y -2
		// and shifts to X 0.197, and at an odd count it drops to -4 and returns to X 0. For
		// example, the first reload (count 0) takes the even branch and the second (count 1) the
		// odd one.
		if (guncode.magazinematerial [1].GetComponent<Renderer>().enabled) {
			if (magazinecount % 2 == 0) {
				yield return magazinepiece.transform.DOLocalMoveY(-2,0.45f).WaitForCompletion();
				yield return magazinepiece.transform.DOLocalMoveX(0.197f,0.3f).WaitForCompletion();
			} else {
				yield return magazinepiece.transform.DOLocalMoveY(-4,0.45f).WaitForCompletion();
				yield return magazinepiece.transform.DOLocalMoveX(0,0.3f).WaitForCompletion();
			}
		} 
		else {
			yield return magazinepiece.transform.DOLocalMoveY(-4,0.45f).WaitForCompletion();
		}
		// Every path raises the piece back to Y 0 before the count advances.
		yield return magazinepiece.transform.DOLocalMoveY(0,0.45f).WaitForCompletion();
		magazinecount = magazinecount + 1;
		GetComponent<AudioSource>().PlayOneShot(boltpull);
		activate("boltback1");
		activate("boltback2");
		// reloadbullet runs last, so if the coroutine is stopped early the ammo is never refilled.
		yield return new WaitForSeconds (0.2f);
		reloadbullet ();
	}

	public override void fieldofview(){
		// Only sight 5 changes the field of view; other sights leave the camera as it is.
		if (guncode.sightsnumber == 5) {
			Camera.main.fieldOfView = 10;
		}
	}

	public override IEnumerator bombf(){
		if (bottomrailstarted == true) {
			yield break;
		}
		// If the check fails, no grenade fires and the lockout flag stays clear.
		if (checkgrenadeshooting () == false) {
			yield break;
		}
		bottomrailstarted = true;
		activate ("bottomrailtriggerdown");
		goback ();
		activate ("bombthrow");
		GetComponent<AudioSource>().PlayOneShot(m203s);
		yield return new WaitForSeconds (0.3f);
		activate ("bottomrailtriggerup");
		activate ("bottomrailreload");
		yield return new WaitForSeconds (1.1f);
		bottomrailstarted = false;
	}

	public override IEnumerator shotgunf(){
		if (bottomrailstarted == true) {
			yield break;
		}
		// Eight pellets are fired in one frame, before the lockout flag is set.
		for (int i = 0; i < 8; i++) {
			shotgunfire ();
		}
		bottomrailstarted = true;
		activate ("bottomrailtriggerdown");
		goback ();
		GetComponent<AudioSource>().PlayOneShot(shotguns);
		yield return new WaitForSeconds (0.3f);
		activate ("bottomrailtriggerup");
		activate ("bottomrailreload");
		yield return new WaitForSeconds (0.3f);
		activate ("throwshotgunbullet");
		yield return new WaitForSeconds (0.4f);
		bottomrailstarted = false;
	}

	public override bool checkpositioning(){
		// Returns true only for sights 0 and 1.
		if(guncode.sightsnumber==1 || guncode.sightsnumber==0) {
			return true;
		}
		return false;
	}

	public override IEnumerator positionit(){
		// The rotation tween is not awaited and runs alongside the 0.3 s move; the coroutine waits
		// only on the move.
		gunnow.transform.DOLocalRotate (new Vector3(0,180,0),0.3f).WaitForCompletion();
		yield return gunnow.transform.DOLocalMove(new Vector3 (-0.0386f, -0.0966f, 0.25f), 0.3f).WaitForCompletion();
	}

	public override IEnumerator unpositionit(){
		// Uses the same pattern in reverse, returning the gun to its rest position.
		gunnow.transform.DOLocalRotate (new Vector3(0,179,0),0.3f).WaitForCompletion();
		yield return gunnow.transform.DOLocalMove (new Vector3 (0.07485826f, -0.1307809f, 0.4647141f), 0.3f).WaitForCompletion();
	}
}
