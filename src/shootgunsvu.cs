/*
 * Runs one weapon's firing, reload and under-barrel attachment animations by moving parts directly
 * in coroutines and tweens. Start works out which attachment pieces are visible, enables the
 * matching UI buttons, sets the magazine size and shows the ammo count. shoot spends a round when
 * the waited gate is open, plays the sound and muzzle effects of the first visible muzzle, and
 * starts a recoil tween that tweenfinished reverses. bombf and shotgunf both start backforward,
 * which runs either a pump-shotgun or a grenade-launcher sequence depending on the m203 and
 * shotgun flags that Start set. The waited, reloading, shotgunwaited and stungunworking flags stop
 * overlapping runs of the same action.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class shootgunsvu : shootgunmain {
	public GameObject magazinepiece;
	bool stungunworking = false;
	public int shotgunbullet = 1;

	/// <summary>
	/// Each rail scan keeps the lowest-index piece whose renderer is enabled, because the null
	/// check stops later matches from replacing it; a value already set before Start is kept.
	/// </summary>
	public void Start () {    
        bullettext = GameObject.Find("Bullet Text").GetComponent<Text>();
		GameObject.Find("Burst Button").SendMessage ("enablethis");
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
		// Only one side button is enabled, picked from indexes 0 to 2 in that order; a visible
		// side piece at a higher index enables no button.
		if (guncode.siderailmaterial[0].GetComponent<Renderer>().enabled == true) {
			GameObject.Find ("SideAnpeq Button").SendMessage ("enablethis");
		} else if (guncode.siderailmaterial [1].GetComponent<Renderer>().enabled == true) {
			GameObject.Find ("SideFlash Button").SendMessage ("enablethis");
		} else if (guncode.siderailmaterial [2].GetComponent<Renderer>().enabled == true) {
			GameObject.Find ("SideLaser Button").SendMessage ("enablethis");
		}	

		if (guncode.toprailmaterial [0].GetComponent<Renderer>().enabled == true) {
			GameObject.Find ("TopAnpeq Button").SendMessage ("enablethis");
		} else if (guncode.toprailmaterial [1].GetComponent<Renderer>().enabled == true) {
			GameObject.Find ("TopFlash Button").SendMessage ("enablethis");
		} else if (guncode.toprailmaterial [2].GetComponent<Renderer>().enabled == true) {
			GameObject.Find ("TopLaser Button").SendMessage ("enablethis");
		}

		// Bottom-rail index 4 selects grenade mode and index 7 shotgun mode, and these flags
		// decide which branch backforward runs; index 11 enables only the stun button, so
		// backforward then does just the recoil.
		if (guncode.bottomrailmaterial [4].GetComponent<Renderer> ().enabled == true) {
			GameObject.Find ("Bomb Button").SendMessage ("enablethis");
			m203 = true;
		} else if (guncode.bottomrailmaterial [7].GetComponent<Renderer>().enabled == true) {
			GameObject.Find ("Shotgun Button").SendMessage ("enablethis");
			shotgun = true;
		} else if (guncode.bottomrailmaterial [11].GetComponent<Renderer>().enabled == true) {
			GameObject.Find ("Stungun Button").SendMessage ("enablethis");
		}	

		// If neither magazine piece is visible, bulletfull keeps whatever value it already held.
		if (guncode.magazinematerial [0].GetComponent<Renderer> ().enabled == true) {
			bulletfull = 10;
		}
		else if (guncode.magazinematerial [1].GetComponent<Renderer> ().enabled == true) {
			bulletfull = 10;
		}
		bullet = bulletfull;
		bullettext.text = "" + bullet;
	}
	/// <summary>
	/// Pushes two bottom-rail pieces to a pulled-back z for 0.2 seconds, then sets them to fixed
	/// rest values; backforward starts it without waiting, so it runs alongside the rest of the
	/// sequence.
	/// </summary>
	public IEnumerator triggers() {
		guncode.bottomrailmaterial [10].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [10].transform.localPosition.x, guncode.bottomrailmaterial [10].transform.localPosition.y, -10);
		guncode.bottomrailmaterial [6].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [6].transform.localPosition.x, guncode.bottomrailmaterial [6].transform.localPosition.y, -8.1f);
		yield return new WaitForSeconds (0.2f);
		guncode.bottomrailmaterial [10].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [10].transform.localPosition.x, guncode.bottomrailmaterial [10].transform.localPosition.y, -9.841576f);
		guncode.bottomrailmaterial [6].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [6].transform.localPosition.x, guncode.bottomrailmaterial [6].transform.localPosition.y, -7.823349f);
	}
	/// <summary>
	/// Both entry points only start backforward and yield one frame; the flags set in Start decide
	/// what actually happens.
	/// </summary>
	public override IEnumerator bombf() {
		StartCoroutine (backforward());
		yield return null;
	}
	public override IEnumerator shotgunf() {
		StartCoroutine (backforward());
		yield return null;
	}
	/// <summary>
	/// Does nothing unless shotgunwaited is already true; it stays false for the whole sequence and
	/// is set back to true only at the end, so a second press mid-sequence is ignored.
	/// </summary>
	public IEnumerator backforward() {
		if (shotgunwaited == false) {
			yield break;
		}
		shotgunwaited = false;
		StartCoroutine (triggers());

		shotgunwaited = false;
		if (shotgun == true) {
			GetComponent<AudioSource>().PlayOneShot (shotguns);
		} else if (m203 == true) {
			GetComponent<AudioSource>().PlayOneShot (m203s);
		}
		// Kicks the gun 0.3 units back along world x for one physics step, then adds the same
		// amount back.
		gunnow.transform.position = new Vector3 (gunnow.transform.position.x - 0.3f, gunnow.transform.position.y, gunnow.transform.position.z);
		yield return new WaitForFixedUpdate ();
		gunnow.transform.position = new Vector3 (gunnow.transform.position.x + 0.3f, gunnow.transform.position.y, gunnow.transform.position.z);

		// The pump piece moves back 0.4 per physics step until z is 2 or less. From the rest value
		// 5.23209 that takes 9 steps, to 1.63209. The return takes another 9 steps, and the final
		// line snaps it to exactly 5.23209 so rounding error does not build up over repeated
		// shots.
		if (shotgun == true && guncode.bottomrailmaterial [7].GetComponent<Renderer> ().enabled == true) {
			guncode.bottomrailmaterial [7].BroadcastMessage ("Startbuild", "gotcha");
			while (guncode.bottomrailmaterial [9].transform.localPosition.z > 2) {
				guncode.bottomrailmaterial [9].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [9].transform.localPosition.x, guncode.bottomrailmaterial [9].transform.localPosition.y, guncode.bottomrailmaterial [9].transform.localPosition.z - 0.4f);
				yield return new WaitForFixedUpdate ();
			}
			// The spent shell is sent out at the far point of the pump stroke, between the two
			// loops.
			throwbullet ();
			while (guncode.bottomrailmaterial [9].transform.localPosition.z < 5) {
				guncode.bottomrailmaterial [9].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [9].transform.localPosition.x, guncode.bottomrailmaterial [9].transform.localPosition.y, guncode.bottomrailmaterial [9].transform.localPosition.z + 0.4f);
				yield return new WaitForFixedUpdate ();
			}
			guncode.bottomrailmaterial [9].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [9].transform.localPosition.x, guncode.bottomrailmaterial [9].transform.localPosition.y, 5.23209f);
		} else if (m203 == true && guncode.bottomrailmaterial [4].GetComponent<Renderer> ().enabled == true) {
			shotgunwaited = false;
			bomb [0].GetComponent<Renderer> ().enabled = true;
			bomb [0].transform.localPosition = new Vector3 (bomb [0].transform.localPosition.x, bomb [0].transform.localPosition.y, 2);
			yield return new WaitForFixedUpdate ();
			bomb [0].transform.localPosition = new Vector3 (bomb [0].transform.localPosition.x, bomb [0].transform.localPosition.y, 8);
			yield return new WaitForFixedUpdate ();
			bomb [0].transform.localPosition = new Vector3 (bomb [0].transform.localPosition.x, bomb [0].transform.localPosition.y, 14);
			yield return new WaitForFixedUpdate ();
			bomb [0].transform.localPosition = new Vector3 (bomb [0].transform.localPosition.x, bomb [0].transform.localPosition.y, 0.8204985f);
			bomb [0].transform.localPosition = new Vector3 (bomb [0].transform.localPosition.x, -15, bomb [0].transform.localPosition.z);
			yield return new WaitForFixedUpdate ();
			// The launcher piece opens by 0.5 per physics step until its z reaches 5.
			while (guncode.bottomrailmaterial [5].transform.localPosition.z < 5) {
				guncode.bottomrailmaterial [5].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [5].transform.localPosition.x, guncode.bottomrailmaterial [5].transform.localPosition.y, guncode.bottomrailmaterial [5].transform.localPosition.z + 0.5f);
				yield return new WaitForFixedUpdate ();
			}

			// Rises by 1 per rendered frame from y -15. It passes 3.329071 after 19 frames, at y
			// 4, so the next lines snap it to the exact rest height.
			while (bomb [0].transform.localPosition.y < 3.329071f) {
				bomb [0].transform.localPosition = new Vector3 (bomb [0].transform.localPosition.x, bomb [0].transform.localPosition.y + 1, bomb [0].transform.localPosition.z);
				yield return null;
			}
			bomb [0].transform.localPosition = new Vector3 (bomb [0].transform.localPosition.x, bomb [0].transform.localPosition.y , 0.8204985f);
			bomb [0].transform.localPosition = new Vector3 (bomb [0].transform.localPosition.x, 3.329071f, bomb [0].transform.localPosition.z);
			// The launcher piece closes by 0.5 per step until z is 0.5 or less, then snaps to its
			// rest value, and the grenade is hidden again.
			while (guncode.bottomrailmaterial [5].transform.localPosition.z > 0.5f) {
				guncode.bottomrailmaterial [5].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [5].transform.localPosition.x, guncode.bottomrailmaterial [5].transform.localPosition.y, guncode.bottomrailmaterial [5].transform.localPosition.z - 0.5f);
				yield return new WaitForFixedUpdate ();
			}
			guncode.bottomrailmaterial [5].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [5].transform.localPosition.x, guncode.bottomrailmaterial [5].transform.localPosition.y, 0.4452526f);
			bomb [0].GetComponent<Renderer> ().enabled = false;
		}
		// Opening the gate here, after either branch or neither, lets the next attachment shot
		// run; stopit ends any particle emission still going.
		shotgunwaited = true;
		stopit ();
	}

	/// <summary>
	/// Fires three times in sequence. Each shoot returns at once if the gate is closed, ammo is out
	/// or a reload is running, so a burst can fire fewer than three rounds.
	/// </summary>
	public override IEnumerator shoot3() {
		yield return StartCoroutine (shoot());
		yield return StartCoroutine (shoot());
		yield return StartCoroutine (shoot());	
	}

	/// <summary>
	/// stungunworking blocks a restart while the sequence runs. Assigning the clip and calling Play
	/// replaces whatever the AudioSource was playing. The prong piece is forward for 0.25 seconds,
	/// and a further 0.05 seconds passes before the stun gun can fire again.
	/// </summary>
	public override IEnumerator stungunf() {
		if (stungunworking == true) {
			yield break;
		}
		stungunworking = true;
		GetComponent<AudioSource> ().clip = stunguns;
		GetComponent<AudioSource> ().Play ();
		guncode.bottomrailmaterial [12].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [12].transform.localPosition.x, guncode.bottomrailmaterial [12].transform.localPosition.y, -6.56f);
		guncode.bottomrailmaterial [11].BroadcastMessage ("Startbuild",true);
		yield return new WaitForSeconds (0.25f);
		guncode.bottomrailmaterial [12].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [12].transform.localPosition.x, guncode.bottomrailmaterial [12].transform.localPosition.y, -6.324913f);
		guncode.bottomrailmaterial [11].BroadcastMessage ("Startbuild",false);
		yield return new WaitForSeconds (0.05f);
		stungunworking = false;
	}

	/// <summary>
	/// Refuses to fire while the previous shot's accuracy delay is running, when no rounds are
	/// left, or during a reload; waited stays false until the delay ends.
	/// </summary>
	public override IEnumerator shoot() {
		if (waited == false || bullet <= 0 || reloading == true) {
			yield break;
		}
		waited = false;
		guncode.gripmaterial [1].transform.localPosition = new Vector3 (guncode.gripmaterial [1].transform.localPosition.x,guncode.gripmaterial [1].transform.localPosition.y , 0.2971566f);
		// Only the first visible muzzle among indexes 0 to 9 plays a sound and effect; indexes 4
		// and 9 use the shootgunsl clip. If none is visible, no sound plays but a round is still
		// spent.
		if (guncode.muzzlematerial [0].GetComponent<Renderer>().enabled == true) {
			GetComponent<AudioSource>().PlayOneShot (shootgun);
			guncode.muzzlematerial [0].BroadcastMessage ("Startbuild", "1");
			guncode.muzzlematerial [0].BroadcastMessage ("startemit", 1);
		} else if (guncode.muzzlematerial [1].GetComponent<Renderer>().enabled == true) {
			GetComponent<AudioSource>().PlayOneShot (shootgun);
			guncode.muzzlematerial [1].BroadcastMessage ("Startbuild", "1");
			guncode.muzzlematerial [1].BroadcastMessage ("startemit", 1);
		} else if (guncode.muzzlematerial [2].GetComponent<Renderer>().enabled == true) {
			GetComponent<AudioSource>().PlayOneShot (shootgun);
			guncode.muzzlematerial [2].BroadcastMessage ("Startbuild", "1");
			guncode.muzzlematerial [2].BroadcastMessage ("startemit", 1);
		} else if (guncode.muzzlematerial [3].GetComponent<Renderer>().enabled == true) {
			GetComponent<AudioSource>().PlayOneShot (shootgun);
			guncode.muzzlematerial [3].BroadcastMessage ("Startbuild", "1");
			guncode.muzzlematerial [3].BroadcastMessage ("startemit", 1);
		} else if (guncode.muzzlematerial [4].GetComponent<Renderer>().enabled == true) {
			GetComponent<AudioSource>().PlayOneShot (shootgunsl);
			guncode.muzzlematerial [4].BroadcastMessage ("Startbuild", "1");
			guncode.muzzlematerial [4].BroadcastMessage ("startemit", 1);
		} else if (guncode.muzzlematerial [5].GetComponent<Renderer>().enabled == true) {
			GetComponent<AudioSource>().PlayOneShot (shootgun);
			guncode.muzzlematerial [5].BroadcastMessage ("Startbuild", "1");
			guncode.muzzlematerial [5].BroadcastMessage ("startemit", 1);
		} else if (guncode.muzzlematerial [6].GetComponent<Renderer>().enabled == true) {
			GetComponent<AudioSource>().PlayOneShot (shootgun);
			guncode.muzzlematerial [6].BroadcastMessage ("Startbuild", "1");
			guncode.muzzlematerial [6].BroadcastMessage ("startemit", 1);
		} else if (guncode.muzzlematerial [7].GetComponent<Renderer>().enabled == true) {
			GetComponent<AudioSource>().PlayOneShot (shootgun);
			guncode.muzzlematerial [7].BroadcastMessage ("Startbuild", "1");
			guncode.muzzlematerial [7].BroadcastMessage ("startemit", 1);
		} else if (guncode.muzzlematerial [8].GetComponent<Renderer>().enabled == true) {
			GetComponent<AudioSource>().PlayOneShot (shootgun);
			guncode.muzzlematerial [8].BroadcastMessage ("Startbuild", "1");
			guncode.muzzlematerial [8].BroadcastMessage ("startemit", 1);
		} else if (guncode.muzzlematerial [9].GetComponent<Renderer>().enabled == true) {
			GetComponent<AudioSource>().PlayOneShot (shootgunsl);
			guncode.muzzlematerial [9].BroadcastMessage ("Startbuild", "1");
			guncode.muzzlematerial [9].BroadcastMessage ("startemit", 1);
		}
		// bulletcount cycles 1 to 9: after 9 it reaches 10 and is reset to 1, and that value is
		// passed to the body's jump message.
		bulletcount++;
		if (bulletcount == 10) {
			bulletcount = 1;
		}
		bullet--;
        bullettext.text = "" + bullet;

		guncode.bodymaterial [0].BroadcastMessage ("jump", bulletcount);

		// Starts the recoil tween; its onComplete callback runs tweenfinished to bring the gun
		// back.
		tweenstarted ();
		yield return new WaitForSeconds (accuracy);
		waited = true;
		// The grip piece returns to rest only after the delay, and stopit ends the muzzle emission
		// started above.
		guncode.gripmaterial [1].transform.localPosition = new Vector3 (guncode.gripmaterial [1].transform.localPosition.x,guncode.gripmaterial [1].transform.localPosition.y , 0.3944978f);
		stopit ();
	}
	/// <summary>
	/// Over 0.05 seconds, moves the gun to local x -1.722957, tilts it 3 degrees on x and pulls
	/// body piece 1 back to local z -0.5; only the move carries the onComplete that calls
	/// tweenfinished on this object.
	/// </summary>
	public void tweenstarted() {
		iTween.MoveTo(gunnow.gameObject,iTween.Hash("x",-1.722957f,"time",0.05f,"easetype","easeOutCirc","islocal",true,"onComplete","tweenfinished","oncompletetarget",this.gameObject));
		iTween.RotateTo(gunnow.gameObject,iTween.Hash("x",3.0f,"time",0.05f,"easetype","easeOutCirc","islocal",true));
		iTween.MoveTo(guncode.bodymaterial[1].gameObject,iTween.Hash("z",-0.5f,"time",0.05f,"easetype","easeOutCirc","islocal",true));
	}
	/// <summary>
	/// Restores the rest values: x -1.522957, which is 0.2 from the recoil position, no tilt, and a
	/// body z of 0.5145669.
	/// </summary>
	public void tweenfinished() {
		iTween.MoveTo(gunnow.gameObject,iTween.Hash("x",-1.522957f,"time",0.05f,"easetype","easeOutCirc","islocal",true));
		iTween.RotateTo(gunnow.gameObject,iTween.Hash("x",0f,"time",0.05f,"easetype","easeOutCirc","islocal",true));
		iTween.MoveTo(guncode.bodymaterial[1].gameObject,iTween.Hash("z",0.5145669f,"time",0.05f,"easetype","easeOutCirc","islocal",true));
	}

	/// <summary>
	/// Skips the reload if one is running or the magazine is full. The magazine drops to y -5 and
	/// comes back, 0.6 seconds each way, so shoot refuses to fire for about 1.2 seconds. Ammo is
	/// refilled only after both tweens finish.
	/// </summary>
	public override IEnumerator reload() {
		if (reloading == true || bullet == bulletfull) {
			yield break;
		}
		reloading = true;
		GetComponent<AudioSource>().PlayOneShot (magazine);
		yield return magazinepiece.transform.DOLocalMoveY (-5, 0.6f).WaitForCompletion ();
		yield return magazinepiece.transform.DOLocalMoveY (0, 0.6f).WaitForCompletion ();
		bullet = bulletfull;
        bullettext.text = "" + bullet;
		reloading = false;
	}
	/// <summary>
	/// Sends the current shell number, then advances it through 1, 2, 3: at 3 it is reset to 0 and
	/// then incremented to 1. A value set above 3 from outside keeps growing.
	/// </summary>
	public void throwbullet() {
		if (guncode.bottomrailmaterial [7].GetComponent<Renderer> ().enabled == true) {
			guncode.bottomrailmaterial [7].BroadcastMessage ("jump",shotgunbullet);
		}

		if (shotgunbullet == 3) {
			shotgunbullet = 0;
		}
		shotgunbullet++;
	}
	/// <summary>
	/// BroadcastMessage reaches the guncode object and all its children, so every listener there
	/// stops emitting.
	/// </summary>
	public void stopit() {
		guncode.BroadcastMessage ("stopemit", 1);
	}
} 
