/*
 * Configures and drives one attachment-dependent weapon on top of fpsrangemain. Start reads which
 * attachment renderers under guncode are enabled and from that sets magazine size, the fire mode
 * flags, the HUD buttons and the scope sprite. Firing calls shootvoices, which plays the muzzle or
 * barrel sound and then moves the animated magazine to the round count through animationadd. bombf
 * and shotgunf both run backforward, which uses shotgunwaited as a busy flag so only one
 * under-barrel sequence runs at a time. reload and the aiming coroutines chain DOTween tweens,
 * waiting on each so the steps play in order.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// Every choice here is made by testing Renderer.enabled on fixed indices of guncode arrays, so the
/// indices must match how those arrays are filled.
/// </summary>
public class fpsrangerpd : fpsrangemain {

	/// <summary>
	/// Animated magazine model whose clips are named "loop", "30", "100" and by remaining round
	/// counts. It stays null when no animated magazine applies, and reload and animationadd then
	/// take their simple paths.
	/// </summary>
	public GameObject magazinenow;
	/// <summary>
	/// Cycles 1, 2, 3, 1 as backforward finishes, and is passed with the "jump" message to the
	/// shotgun attachment.
	/// </summary>
	public int shotgunbullet;

	/// <summary>
	/// Round count at or below which the magazine shows a per-count clip instead of "loop". For
	/// example, 3 for magazinematerial[0].
	/// </summary>
	public int animstart = 30;

	// Use this for initialization
	public new void Start () {
		// Declared with new, so it hides rather than overrides the base Start. The PlayerPrefs key
		// joins the saved slot number with "sightsmaterial". For example, slot 2 reads
		// "2sightsmaterial", and that value picks the a–e sprite variant below.
		guntexture = PlayerPrefs.GetInt (""+ PlayerPrefs.GetInt ("slotnumbering") +"sightsmaterial");

		if (guncode.sightsmaterial [5].GetComponent<Renderer> ().enabled) {
			GameObject.Find ("thermal").SendMessage ("work",  "green");
		} 

		// Side rail indices form three columns of three. Index 0, 3 or 6 enables Anpeq, 1, 4 or 7
		// Flash, and 2, 5 or 8 Laser. Only the first matching group gets its button.
		if (guncode.siderailmaterial [0].GetComponent<Renderer> ().enabled || guncode.siderailmaterial [3].GetComponent<Renderer> ().enabled || guncode.siderailmaterial [6].GetComponent<Renderer> ().enabled) {
			GameObject.Find ("SideAnpeq Button").SendMessage ("enablethis");
		} else if (guncode.siderailmaterial [1].GetComponent<Renderer> ().enabled || guncode.siderailmaterial [4].GetComponent<Renderer> ().enabled || guncode.siderailmaterial [7].GetComponent<Renderer> ().enabled) {
			GameObject.Find ("SideFlash Button").SendMessage ("enablethis");
		} else if (guncode.siderailmaterial [2].GetComponent<Renderer> ().enabled || guncode.siderailmaterial [5].GetComponent<Renderer> ().enabled || guncode.siderailmaterial [8].GetComponent<Renderer> ().enabled) {
			GameObject.Find ("SideLaser Button").SendMessage ("enablethis");
		}

		// Same column rule over six top rail slots. 0 or 3 is Anpeq, 1 or 4 Flash, and 2 or 5
		// Laser.
		if (guncode.toprailmaterial [0].GetComponent<Renderer> ().enabled || guncode.toprailmaterial [3].GetComponent<Renderer> ().enabled) {
			GameObject.Find ("TopAnpeq Button").SendMessage ("enablethis");
		} else if (guncode.toprailmaterial [1].GetComponent<Renderer> ().enabled || guncode.toprailmaterial [4].GetComponent<Renderer> ().enabled) {
			GameObject.Find ("TopFlash Button").SendMessage ("enablethis");
		} else if (guncode.toprailmaterial [2].GetComponent<Renderer> ().enabled || guncode.toprailmaterial [5].GetComponent<Renderer> ().enabled) {
			GameObject.Find ("TopLaser Button").SendMessage ("enablethis");
		}

		// Slots 3 and 6 are the grenade variants and 9 and 13 the shotgun variants. These are the
		// same indices backforward tests to pick its animation, so the flag set here and that
		// branch stay in step.
		if (guncode.bottomrailmaterial [3].GetComponent<Renderer> ().enabled || guncode.bottomrailmaterial [6].GetComponent<Renderer> ().enabled) {
			GameObject.Find ("Bomb Button").SendMessage ("enablethis");
			m203 = true;
		} else if (guncode.bottomrailmaterial [9].GetComponent<Renderer> ().enabled || guncode.bottomrailmaterial [13].GetComponent<Renderer> ().enabled) {
			GameObject.Find ("Shotgun Button").SendMessage ("enablethis");
			shotgun = true;
		}

		if (guncode.magazinematerial [0].GetComponent<Renderer> ().enabled) { 
			bulletfull = 100;
			animstart = 3;
			magazinenow = guncode.magazinematerial [0];
		} else if (guncode.magazinematerial [2].GetComponent<Renderer> ().enabled) {
			bulletfull = 100;
			animstart = 4;
			magazinenow = guncode.magazinematerial [2];
		} else if (guncode.magazinematerial [6].GetComponent<Renderer> ().enabled) {
			bulletfull = 100;
			animstart = 7;
			magazinenow = guncode.magazinematerial [6];
		} else if (guncode.magazinematerial [4].GetComponent<Renderer> ().enabled) {
			bulletfull = 30;
		} else if (guncode.magazinematerial [5].GetComponent<Renderer> ().enabled) {
			bulletfull = 100;
		} else {
			bulletfull = 30;
			animstart = 30;
			magazinenow = guncode.magazinematerial [1];	
		}

		if (magazinenow != null) {
			foreach (AnimationState animState in magazinenow.GetComponent<Animation>()) {
				// Scales each clip so it lasts twice firerate whatever its authored length. For
				// example, length 0.5 s and firerate 0.1 give speed 2.5, which plays in 0.2 s.
				animState.speed = animState.length / firerate * 0.5f;
			}
		}
		startbullet ();
		// Sights numbers pair up as 0/5, 1/6, 2/7, 3/8 and 4/9 for the same zoom sprite. Only the
		// three middle pairs vary by guntexture and also trigger the colored crosshair. A
		// guntexture outside 0–4 sends no sprite but still calls the crosshair.
		if (guncode.sightsnumber == 0 || guncode.sightsnumber == 5) {
			GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/aim_acog"));
		} else if (guncode.sightsnumber == 1 || guncode.sightsnumber == 6) {
			if (guntexture == 0) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/mm_aim_aimpointsight_a"));
			}
			if (guntexture == 1) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/m60_aim_aimpointsight_b"));
			}
			if (guntexture == 2) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/m60_aim_aimpointsight_c"));
			}
			if (guntexture == 3) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/m60_aim_aimpointsight_d"));
			}
			if (guntexture == 4) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/m60_aim_aimpointsight_e"));
			}
			GameObject.Find ("colored crosshair").SendMessage ("work");
		} else if (guncode.sightsnumber == 2 || guncode.sightsnumber == 7) {
			if (guntexture == 0) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/mm_aim_holographic_a"));
			}
			if (guntexture == 1) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/m60_aim_holographic_b"));
			}
			if (guntexture == 2) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/m60_aim_holographic_c"));
			}
			if (guntexture == 3) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/m60_aim_holographic_d"));
			}
			if (guntexture == 4) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/m60_aim_holographic_e"));
			}
			GameObject.Find ("colored crosshair").SendMessage ("work");
		} else if (guncode.sightsnumber == 3 || guncode.sightsnumber == 8) {
			if (guntexture == 0) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/mm_aim_reflex_a"));
			}
			if (guntexture == 1) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/m60_aim_reflex_b"));
			}
			if (guntexture == 2) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/m60_aim_reflex_c"));
			}
			if (guntexture == 3) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/m60_aim_reflex_d"));
			}
			if (guntexture == 4) {
				GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/m60_aim_reflex_e"));
			}
			GameObject.Find ("colored crosshair").SendMessage ("work");
		} else if (guncode.sightsnumber == 4 || guncode.sightsnumber == 9) {
			GameObject.Find ("zoom image").SendMessage ("work", Resources.Load<Sprite> ("aim/nv_scope"));
		}
	}
	//제자리재장전
	public override IEnumerator reload () {
		// Tips bodymaterial[2] to 90° on X, swaps the magazine and tips it back, then calls
		// reloadbullet. Each step waits for its tween, so the round count is only refilled after
		// the whole roughly 1.6 s motion.
		yield return guncode.bodymaterial [2].transform.DOLocalRotate (new Vector3 (90, 0, 0), 0.2f).WaitForCompletion ();
		GetComponent<AudioSource> ().PlayOneShot (magazine);
		if (magazinenow == null) {
			// Without an animated magazine, the piece simply drops 0.6 units and returns, 0.6 s
			// each way.
			yield return magazinepiece.transform.DOLocalMoveY (-0.6f, 0.6f).WaitForCompletion ();
			yield return magazinepiece.transform.DOLocalMoveY (0f, 0.6f).WaitForCompletion ();
		} else {
			yield return magazinepiece.transform.DOLocalMoveX (-0.15f, 0.3f).WaitForCompletion ();
			yield return magazinepiece.transform.DOLocalMoveY (-0.6f, 0.3f).WaitForCompletion ();
			// Plays the clip named by capacity, "30" or "100", while the magazine is out of view,
			// so it returns showing a full load.
			magazinenow.GetComponent<Animation> ().Play (""+bulletfull);
			yield return magazinepiece.transform.DOLocalMoveY (0f, 0.3f).WaitForCompletion ();
			yield return magazinepiece.transform.DOLocalMoveX (0, 0.3f).WaitForCompletion ();
		}
		yield return guncode.bodymaterial [2].transform.DOLocalRotate (new Vector3 (0, 0, 0), 0.2f).WaitForCompletion ();
		reloadbullet ();
	}

	/// <summary>
	/// Called after each shot. It stops the current clip, then plays "loop" while rounds exceed
	/// animstart, or the clip named by the count. For example, with animstart 3 and bullet 2 it
	/// plays "2", so a clip with that name must exist on magazinenow.
	/// </summary>
	public void animationadd (){
		if (magazinenow == null) {
			return;
		}
		magazinenow.GetComponent<Animation> ().Stop ();
		if (bullet > animstart) {
			magazinenow.GetComponent<Animation> ().Play ("loop");
		} else {
			magazinenow.GetComponent<Animation> ().Play ("" + bullet);	
		}
	}

	public override void fieldofview () {
		// Only sights 0 narrows the camera to 10°. Every other sight leaves the field of view
		// unchanged.
		if (guncode.sightsnumber == 0) {
			Camera.main.fieldOfView = 10;
		} 
	}

	/// <summary>
	/// Both entry points start the same coroutine and return after one frame. backforward itself
	/// chooses between the shotgun and grenade paths from the flags Start set.
	/// </summary>
	public override IEnumerator bombf () {
		StartCoroutine (backforward ());
		yield return null;
	}

	public override IEnumerator shotgunf () {
		StartCoroutine (backforward ());
		yield return null;
	}

	public override void shootvoices () {
		// Checks muzzle slots 0–5 and then barrel slots 0–1, and the first enabled one plays its
		// sound and gets "Startbuild". Only muzzle slot 5 uses shootgunsl. If none is enabled, no
		// sound plays but animationadd still runs.
		if (guncode.muzzlematerial [0].GetComponent<Renderer> ().enabled) {
			GetComponent<AudioSource> ().PlayOneShot (shootgun);
			guncode.muzzlematerial [0].BroadcastMessage ("Startbuild", "1");
		} else if (guncode.muzzlematerial [1].GetComponent<Renderer> ().enabled) {
			GetComponent<AudioSource> ().PlayOneShot (shootgun);
			guncode.muzzlematerial [1].BroadcastMessage ("Startbuild", "1");
		} else if (guncode.muzzlematerial [2].GetComponent<Renderer> ().enabled) {
			GetComponent<AudioSource> ().PlayOneShot (shootgun);
			guncode.muzzlematerial [2].BroadcastMessage ("Startbuild", "1");
		} else if (guncode.muzzlematerial [3].GetComponent<Renderer> ().enabled) {
			GetComponent<AudioSource> ().PlayOneShot (shootgun);
			guncode.muzzlematerial [3].BroadcastMessage ("Startbuild", "1");
		} else if (guncode.muzzlematerial [4].GetComponent<Renderer> ().enabled) {
			GetComponent<AudioSource> ().PlayOneShot (shootgun);
			guncode.muzzlematerial [4].BroadcastMessage ("Startbuild", "1");
		} else if (guncode.muzzlematerial [5].GetComponent<Renderer> ().enabled) {
			GetComponent<AudioSource> ().PlayOneShot (shootgunsl);
			guncode.muzzlematerial [5].BroadcastMessage ("Startbuild", "1");
		} else if (guncode.barrelmaterial [0].GetComponent<Renderer> ().enabled) {
			GetComponent<AudioSource> ().PlayOneShot (shootgun);
			guncode.barrelmaterial [0].BroadcastMessage ("Startbuild", "1");
		} else if (guncode.barrelmaterial [1].GetComponent<Renderer> ().enabled) {
			GetComponent<AudioSource> ().PlayOneShot (shootgun);
			guncode.barrelmaterial [1].BroadcastMessage ("Startbuild", "1");
		}
		animationadd ();
	}

	public IEnumerator backforward () {
		// A run already in progress has cleared shotgunwaited, so overlapping calls exit here. A
		// failed checkgrenadeshooting also exits without touching the flag.
		if (!shotgunwaited) {
			yield break;
		}
		if (!checkgrenadeshooting ()) {
			yield break;
		}
		shotgunwaited = false;
		// The shot sound plays once, and shotgunfire runs eight times in the same frame.
		if (shotgun) {
			GetComponent<AudioSource> ().PlayOneShot (shotguns);
			for(int i = 0; i<8; i++){
				shotgunfire ();
			}
		}
		// After goback and 0.3 s, the mounted variant's moving part at [11] or [15] slides to
		// local z 0.18 and back, with "jump" sent in between. The whole shotgun path takes about
		// 0.9 s.
		if (shotgun) {
			goback ();
			yield return new WaitForSeconds (0.3f);
			if (guncode.bottomrailmaterial [9].GetComponent<Renderer> ().enabled) {
				guncode.bottomrailmaterial [9].BroadcastMessage ("Startbuild", "1");
				iTween.MoveTo (guncode.bottomrailmaterial [11], iTween.Hash ("z", 0.18f, "time", 0.3f, "easetype", "easeInOutCirc", "islocal",true));
				yield return new WaitForSeconds (0.3f);
				guncode.bottomrailmaterial [9].BroadcastMessage ("jump", shotgunbullet);
				iTween.MoveTo (guncode.bottomrailmaterial [11], iTween.Hash ("z", 0.523209f, "time", 0.3f, "easetype", "easeInOutCirc", "islocal",true));
				yield return new WaitForSeconds (0.3f);
			} else if (guncode.bottomrailmaterial [13].GetComponent<Renderer> ().enabled) {
				guncode.bottomrailmaterial [13].BroadcastMessage ("Startbuild", "1");
				iTween.MoveTo (guncode.bottomrailmaterial [15], iTween.Hash ("z", 0.18f, "time", 0.3f, "easetype", "easeInOutCirc", "islocal",true));
				yield return new WaitForSeconds (0.3f);
				guncode.bottomrailmaterial [13].BroadcastMessage ("jump", shotgunbullet);
				iTween.MoveTo (guncode.bottomrailmaterial [15], iTween.Hash ("z", 0.523209f, "time", 0.3f, "easetype", "easeInOutCirc", "islocal",true));
				yield return new WaitForSeconds (0.3f);
			}
		} else if (m203) {
			if (guncode.bottomrailmaterial [3].GetComponent<Renderer> ().enabled) {
				// Makes sure a round exists under the launcher anchor bomb[2] before it is thrown.
				// A round kept from the previous run is reused.
				if (bomb [0] == null) {
					bomb [0] = (GameObject)Instantiate (instbomb, Vector3.zero, Quaternion.identity);
					bomb [0].transform.parent = bomb [2].transform;
					bomb [0].transform.localPosition = Vector3.zero;
					bomb [0].transform.localEulerAngles = Vector3.zero;
					bomb [0].transform.localScale = new Vector3 (1, 1, 1);
				}
				GetComponent<AudioSource> ().PlayOneShot (m203s);
				bomb [0].SendMessage ("bombthrow");

				goback ();
				yield return new WaitForSeconds (0.3f);
				bomb [0] = null;
				// A fresh round is spawned at local x -2, and part [4] opens to z 0.7 while the
				// round slides to x 0. The part then closes and the round's renderer is hidden,
				// for about 1.2 s in all.
				bomb [0] = (GameObject)Instantiate (instbomb, Vector3.zero, Quaternion.identity);
				bomb [0].transform.parent = bomb [2].transform;
				bomb [0].transform.localPosition = Vector3.zero;
				bomb [0].transform.localEulerAngles = Vector3.zero;
				bomb [0].transform.localScale = new Vector3 (1, 1, 1);
				Vector3 moveplz = bomb [0].transform.localPosition;
				moveplz.x = -2f;
				bomb [0].transform.localPosition = moveplz;




				iTween.MoveTo (guncode.bottomrailmaterial [4], iTween.Hash ("z", 0.7f, "time", 0.3f, "easetype", "easeInOutCirc", "islocal",true));
				yield return new WaitForSeconds (0.3f);
				iTween.MoveTo (bomb [0], iTween.Hash ("x", 0f, "time", 0.3f, "easetype", "easeInOutCirc", "islocal",true));
				yield return new WaitForSeconds (0.3f);
				iTween.MoveTo (guncode.bottomrailmaterial [4], iTween.Hash ("z", 0.04452525f, "time", 0.3f, "easetype", "easeInOutCirc", "islocal",true));
				yield return new WaitForSeconds (0.3f);
				bomb [0].GetComponent<Renderer> ().enabled = false;
			} else if (guncode.bottomrailmaterial [6].GetComponent<Renderer> ().enabled) {
				// Same sequence as the slot 3 variant, but anchored to bomb[3] with moving part
				// [7].
				if (bomb [0] == null) {
					bomb [0] = (GameObject)Instantiate (instbomb, Vector3.zero, Quaternion.identity);
					bomb [0].transform.parent = bomb [3].transform;
					bomb [0].transform.localPosition = Vector3.zero;
					bomb [0].transform.localEulerAngles = Vector3.zero;
					bomb [0].transform.localScale = new Vector3 (1, 1, 1);
				}
				GetComponent<AudioSource> ().PlayOneShot (m203s);
				bomb [0].SendMessage ("bombthrow");

				goback ();
				yield return new WaitForSeconds (0.3f);
				bomb [0] = null;
				bomb [0] = (GameObject)Instantiate (instbomb, Vector3.zero, Quaternion.identity);
				bomb [0].transform.parent = bomb [3].transform;
				bomb [0].transform.localPosition = Vector3.zero;
				bomb [0].transform.localEulerAngles = Vector3.zero;
				bomb [0].transform.localScale = new Vector3 (1, 1, 1);
				Vector3 moveplz = bomb [0].transform.localPosition;
				moveplz.x = -2f;
				bomb [0].transform.localPosition = moveplz;

				iTween.MoveTo (guncode.bottomrailmaterial [7], iTween.Hash ("z", 0.7f, "time", 0.3f, "easetype", "easeInOutCirc", "islocal",true));
				yield return new WaitForSeconds (0.3f);
				iTween.MoveTo (bomb [0], iTween.Hash ("x", 0f, "time", 0.3f, "easetype", "easeInOutCirc", "islocal",true));
				yield return new WaitForSeconds (0.3f);
				iTween.MoveTo (guncode.bottomrailmaterial [7], iTween.Hash ("z", 0.04452525f, "time", 0.3f, "easetype", "easeInOutCirc", "islocal",true));
				yield return new WaitForSeconds (0.3f);
				bomb [0].GetComponent<Renderer> ().enabled = false;
			}
		}




		// Runs after either path completes, wrapping 3 back to 1, so from the initial 0 the values
		// go 1, 2, 3, 1. Only then is shotgunwaited restored.
		shotgunbullet += 1;
		if (shotgunbullet == 4) {
			shotgunbullet = 1;
		}
		shotgunwaited = true;
	}
	//포지셔닝체크
	public override bool checkpositioning () {
		// Returns true only for sights number 10.
		if (guncode.sightsnumber == 10) {
			return true;
		}
		return false;
	}
	//정조준
	public override IEnumerator positionit () {
		// The aim pose depends on the body variant. Bodies other than 0 and 4 do not move, but the
		// coroutine still completes.
		if (guncode.bodymaterial [0].GetComponent<Renderer>().enabled) {
			yield return gunnow.transform.DOLocalMove (new Vector3 (0f, -0.173f, 0.7f), 0.3f).WaitForCompletion ();
		} else if (guncode.bodymaterial [4].GetComponent<Renderer>().enabled) {
			yield return gunnow.transform.DOLocalMove (new Vector3 (0f, -0.1585f, 0.82f), 0.3f).WaitForCompletion ();
		}
	}
	//정조준해제
	public override IEnumerator unpositionit () {
		// Returns to a single fixed hip position regardless of body or sight.
		yield return gunnow.transform.DOLocalMove (new Vector3 (0.1988009f, -0.2187769f, 1.096676f), 0.3f).WaitForCompletion ();
	}
}
