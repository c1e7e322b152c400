/*
 * Drives one gun's firing, recoil, reload and under-barrel attachment animations, choosing each
 * behaviour from which attachment renderers on guncode are currently enabled. Start reads those
 * renderers once to enable the matching UI buttons, set the shotgun or m203 flag and size the
 * magazine. shoot gates on the base-class waited, reloading and bullet fields, then plays a barrel
 * sound, recoils the gun and starts boltgo. bombf and shotgunf both route into backforward, which
 * is serialized by shotgunwaited, while stungunf uses its own stungunworking flag. reload refills
 * bullet from bulletfull after a DOTween magazine drop and return.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.Advertisements;
public class shootgunbar : shootgunmain {

	/// <summary>
	/// Moved by reload to local y -0.5 and back to 0, each leg taking 0.6 s.
	/// </summary>
	public GameObject magazinepiece;
	/// <summary>
	/// Set for the whole stun cycle (0.25 s + 0.05 s); stungunf calls that arrive while it is true
	/// return at once.
	/// </summary>
	bool stungunworking;
	/// <summary>
	/// Played once at the start of every boltgo run.
	/// </summary>
	public AudioClip shootgunbolt;

	/// <summary>
	/// Must run before shoot or reload, because bullettext, bulletfull and bullet are first
	/// assigned here; GetComponent on a failed Find of "Bullet Text" throws.
	/// </summary>
	public void Start () {

		bullettext = GameObject.Find("Bullet Text").GetComponent<Text>();

		// The topnow == null check makes the first enabled renderer win; if none is enabled,
		// topnow is left as it was.
		for(int i = 0; i < guncode.toprailmaterial.Length; i++) {
			if(topnow == null && guncode.toprailmaterial[i].GetComponent<Renderer>().enabled) {
				topnow = guncode.toprailmaterial[i];
			}
		}
		for(int i = 0; i < guncode.siderailmaterial.Length; i++) {
			if(sidenow == null && guncode.siderailmaterial[i].GetComponent<Renderer>().enabled) {
				sidenow = guncode.siderailmaterial[i];
			}
		}

		// Side rail indices come in three groups ({2,5,8}, {0,3,6}, {1,4,7}), checked in that
		// priority order, so at most one side button is enabled even if renderers from several
		// groups are visible; the array needs at least nine entries.
		if(guncode.siderailmaterial[2].GetComponent<Renderer>().enabled || 
		   guncode.siderailmaterial[5].GetComponent<Renderer>().enabled || 
		   guncode.siderailmaterial[8].GetComponent<Renderer>().enabled) {
			GameObject.Find("SideAnpeq Button").SendMessage("enablethis");
		}
		else if(guncode.siderailmaterial[0].GetComponent<Renderer>().enabled || 
		        guncode.siderailmaterial[3].GetComponent<Renderer>().enabled || 
		        guncode.siderailmaterial[6].GetComponent<Renderer>().enabled) {
			GameObject.Find("SideFlash Button").SendMessage("enablethis");
		}
		else if(guncode.siderailmaterial[1].GetComponent<Renderer>().enabled || 
		        guncode.siderailmaterial[4].GetComponent<Renderer>().enabled || 
		        guncode.siderailmaterial[7].GetComponent<Renderer>().enabled) {
			GameObject.Find("SideLaser Button").SendMessage("enablethis");
		}

		// Top rail priority is index 4, then 2, then 3; only the first enabled one enables its
		// button.
		if(guncode.toprailmaterial[4].GetComponent<Renderer>().enabled) {
			GameObject.Find("TopAnpeq Button").SendMessage("enablethis");
		}
		else if(guncode.toprailmaterial[2].GetComponent<Renderer>().enabled) {
			GameObject.Find("TopFlash Button").SendMessage("enablethis");
		}
		else if(guncode.toprailmaterial[3].GetComponent<Renderer>().enabled) {
			GameObject.Find("TopLaser Button").SendMessage("enablethis");
		}

		// Each under-barrel attachment occupies three bottom-rail slots spaced 14 apart (5/19/33,
		// 8/22/36, 12/26/40). Only the launcher and shotgun groups set a flag for backforward; the
		// stun group sets none, and stungunf checks renderers directly. Neither flag is cleared in
		// this class.
		if(guncode.bottomrailmaterial[5].GetComponent<Renderer>().enabled || 
		   guncode.bottomrailmaterial[19].GetComponent<Renderer>().enabled || 
		   guncode.bottomrailmaterial[33].GetComponent<Renderer>().enabled) {
			GameObject.Find("Bomb Button").SendMessage("enablethis");
			m203 = true;
		}
		else if(guncode.bottomrailmaterial[8].GetComponent<Renderer>().enabled || 
		        guncode.bottomrailmaterial[22].GetComponent<Renderer>().enabled || 
		        guncode.bottomrailmaterial[36].GetComponent<Renderer>().enabled) {
			GameObject.Find("Shotgun Button").SendMessage("enablethis");
			shotgun = true;
		}
		else if(guncode.bottomrailmaterial[12].GetComponent<Renderer>().enabled || 
		        guncode.bottomrailmaterial[26].GetComponent<Renderer>().enabled || 
		        guncode.bottomrailmaterial[40].GetComponent<Renderer>().enabled) {
			GameObject.Find("Stungun Button").SendMessage("enablethis");
		}

		// A visible magazine at index 2 gives 5 rounds; any other magazine gives 10.
		if(guncode.magazinematerial[2].GetComponent<Renderer>().enabled) {
			bulletfull = 5;
		}
		else {
			bulletfull = 10;
		}
		// Starting full means reload does nothing until the first shot.
		bullet = bulletfull;
		bullettext.text = string.Empty + bullet;
	}

	/// <summary>
	/// Pulls the trigger parts of all three bottom-rail slot sets back at once, whichever is
	/// visible: indices 11/25/39 to z -1 and 7/21/35 to z -0.8. After 0.2 s it sets them to
	/// -0.9841576 and -0.7823348. Only z is written; x and y are copied from the current position.
	/// </summary>
	public IEnumerator triggers() {
		guncode.bottomrailmaterial[11].transform.localPosition = 
			new Vector3(guncode.bottomrailmaterial[11].transform.localPosition.x, 
		            guncode.bottomrailmaterial[11].transform.localPosition.y, -1f);
		guncode.bottomrailmaterial[25].transform.localPosition = 
			new Vector3(guncode.bottomrailmaterial[25].transform.localPosition.x, 
		            guncode.bottomrailmaterial[25].transform.localPosition.y, -1f);
		guncode.bottomrailmaterial[39].transform.localPosition = 
			new Vector3(guncode.bottomrailmaterial[39].transform.localPosition.x, 
		            guncode.bottomrailmaterial[39].transform.localPosition.y, -1f);
		guncode.bottomrailmaterial[7].transform.localPosition = 
			new Vector3(guncode.bottomrailmaterial[7].transform.localPosition.x, 
		            guncode.bottomrailmaterial[7].transform.localPosition.y, -0.8f);
		guncode.bottomrailmaterial[21].transform.localPosition = 
			new Vector3(guncode.bottomrailmaterial[21].transform.localPosition.x, 
		            guncode.bottomrailmaterial[21].transform.localPosition.y, -0.8f);
		guncode.bottomrailmaterial[35].transform.localPosition = 
			new Vector3(guncode.bottomrailmaterial[35].transform.localPosition.x, 
		            guncode.bottomrailmaterial[35].transform.localPosition.y, -0.8f);
		yield return new WaitForSeconds(0.2f);
		guncode.bottomrailmaterial[11].transform.localPosition = 
			new Vector3(guncode.bottomrailmaterial[11].transform.localPosition.x, 
		            guncode.bottomrailmaterial[11].transform.localPosition.y, -0.9841576f);
		guncode.bottomrailmaterial[25].transform.localPosition = 
			new Vector3(guncode.bottomrailmaterial[25].transform.localPosition.x, 
		            guncode.bottomrailmaterial[25].transform.localPosition.y, -0.9841576f);
		guncode.bottomrailmaterial[39].transform.localPosition = 
			new Vector3(guncode.bottomrailmaterial[39].transform.localPosition.x, 
		            guncode.bottomrailmaterial[39].transform.localPosition.y, -0.9841576f);
		guncode.bottomrailmaterial[7].transform.localPosition = 
			new Vector3(guncode.bottomrailmaterial[7].transform.localPosition.x, 
		            guncode.bottomrailmaterial[7].transform.localPosition.y, -0.7823348f);
		guncode.bottomrailmaterial[21].transform.localPosition = 
			new Vector3(guncode.bottomrailmaterial[21].transform.localPosition.x, 
		            guncode.bottomrailmaterial[21].transform.localPosition.y, -0.7823348f);
		guncode.bottomrailmaterial[35].transform.localPosition = 
			new Vector3(guncode.bottomrailmaterial[35].transform.localPosition.x, 
		            guncode.bottomrailmaterial[35].transform.localPosition.y, -0.7823348f);
	}

	/// <summary>
	/// Returns after one frame while backforward keeps running as its own coroutine, so stopping
	/// this one does not cut the animation short.
	/// </summary>
	public override IEnumerator bombf () {
		StartCoroutine(backforward());
		yield return null;
	}

	/// <summary>
	/// Shares backforward with bombf; the shotgun and m203 flags from Start decide which animation
	/// plays.
	/// </summary>
	public override IEnumerator shotgunf () {
		StartCoroutine(backforward());
		yield return null;
	}

	/// <summary>
	/// shotgunwaited acts as a lock: any call made while it is false returns at once, and only the
	/// end of this method sets it back to true. The gun snaps to world x -1.0541203 and after one
	/// physics step returns to -0.7541203, a 0.3-unit kick.
	/// </summary>
	public IEnumerator backforward() {
		if(!shotgunwaited) {
			yield break;
		}
		shotgunwaited = false;
		StartCoroutine(triggers());
		shotgunwaited = false;

		// shotgun is checked before m203; with neither flag set, no sound plays and none of the
		// later branches match, so only the kick and stopit run.
		if(shotgun) {
			GetComponent<AudioSource>().PlayOneShot(shotguns);
		}
		else if(m203) {
			GetComponent<AudioSource>().PlayOneShot(m203s);
		}
		gunnow.transform.position = new Vector3(-1.0541203f, gunnow.transform.position.y, gunnow.transform.position.z);
		yield return new WaitForFixedUpdate();
		gunnow.transform.position = new Vector3(-0.7541203f, gunnow.transform.position.y, gunnow.transform.position.z);
		// The pump for a shotgun slot is the part two indices up (8→10, 22→24, 36→38). It moves
		// down 0.04 z per physics step until z ≤ 0.18, fires throwbullet, then moves back up until
		// z ≥ 0.483209. From 0.523209 that takes 9 steps down to about 0.163209, then about 8
		// steps up. The final snap to 0.523209 gives every cycle the same end position despite
		// float drift.
		if(shotgun && guncode.bottomrailmaterial[8].GetComponent<Renderer>().enabled) {
			guncode.bottomrailmaterial[8].BroadcastMessage("Startbuild", "gotcha");
			while(guncode.bottomrailmaterial[10].transform.localPosition.z > .18f) {
				guncode.bottomrailmaterial[10].transform.localPosition = 
					new Vector3(guncode.bottomrailmaterial[10].transform.localPosition.x, 
				            guncode.bottomrailmaterial[10].transform.localPosition.y, 
				            guncode.bottomrailmaterial[10].transform.localPosition.z - .04f);
				yield return new WaitForFixedUpdate();
			}
			throwbullet();
			while(guncode.bottomrailmaterial[10].transform.localPosition.z < .483209f) {
				guncode.bottomrailmaterial[10].transform.localPosition = 
					new Vector3(guncode.bottomrailmaterial[10].transform.localPosition.x, 
				            guncode.bottomrailmaterial[10].transform.localPosition.y, 
				            guncode.bottomrailmaterial[10].transform.localPosition.z + .04f);
				yield return new WaitForFixedUpdate();
			}
			guncode.bottomrailmaterial[10].transform.localPosition = 
				new Vector3(guncode.bottomrailmaterial[10].transform.localPosition.x, 
			            guncode.bottomrailmaterial[10].transform.localPosition.y, .523209f);
		}
		else if(shotgun && guncode.bottomrailmaterial[22].GetComponent<Renderer>().enabled) {
			guncode.bottomrailmaterial[22].BroadcastMessage("Startbuild", "gotcha");
			while(guncode.bottomrailmaterial[24].transform.localPosition.z > .18f) {
				guncode.bottomrailmaterial[24].transform.localPosition = 
					new Vector3(guncode.bottomrailmaterial[24].transform.localPosition.x, 
				            guncode.bottomrailmaterial[24].transform.localPosition.y, 
				            guncode.bottomrailmaterial[24].transform.localPosition.z - .04f);
				yield return new WaitForFixedUpdate();
			}
			throwbullet();
			while(guncode.bottomrailmaterial[24].transform.localPosition.z < .483209f) {
				guncode.bottomrailmaterial[24].transform.localPosition = 
					new Vector3(guncode.bottomrailmaterial[24].transform.localPosition.x, 
				            guncode.bottomrailmaterial[24].transform.localPosition.y, 
				            guncode.bottomrailmaterial[24].transform.localPosition.z + .04f);
				yield return new WaitForFixedUpdate();
			}
			guncode.bottomrailmaterial[24].transform.localPosition = 
				new Vector3(guncode.bottomrailmaterial[24].transform.localPosition.x, 
			            guncode.bottomrailmaterial[24].transform.localPosition.y, .523209f);
		}
		else if(shotgun && guncode.bottomrailmaterial[36].GetComponent<Renderer>().enabled) {
			guncode.bottomrailmaterial[36].BroadcastMessage("Startbuild", "gotcha");
			while(guncode.bottomrailmaterial[38].transform.localPosition.z > .18f) {
				guncode.bottomrailmaterial[38].transform.localPosition = 
					new Vector3(guncode.bottomrailmaterial[38].transform.localPosition.x, 
				            guncode.bottomrailmaterial[38].transform.localPosition.y, 
				            guncode.bottomrailmaterial[38].transform.localPosition.z - .04f);
				yield return new WaitForFixedUpdate();
			}
			throwbullet();
			while(guncode.bottomrailmaterial[38].transform.localPosition.z < .483209f) {
				guncode.bottomrailmaterial[38].transform.localPosition = 
					new Vector3(guncode.bottomrailmaterial[38].transform.localPosition.x, 
				            guncode.bottomrailmaterial[38].transform.localPosition.y, 
				            guncode.bottomrailmaterial[38].transform.localPosition.z + .04f);
				yield return new WaitForFixedUpdate();
			}
			guncode.bottomrailmaterial[38].transform.localPosition = 
				new Vector3(guncode.bottomrailmaterial[38].transform.localPosition.x, 
			            guncode.bottomrailmaterial[38].transform.localPosition.y, .523209f);
		}
		else if(m203 && guncode.bottomrailmaterial[5].GetComponent<Renderer>().enabled) {
			shotgunwaited = false;
			bomb[0].GetComponent<Renderer>().enabled = true;
			bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, 1);
			yield return new WaitForFixedUpdate();
			bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, 2);
			yield return new WaitForFixedUpdate();
			bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, 3);
			bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, 0);
			bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, -5, bomb[0].transform.localPosition.z);
			yield return new WaitForFixedUpdate();
			while(guncode.bottomrailmaterial[6].transform.localPosition.z < .8f) {
				guncode.bottomrailmaterial[6].transform.localPosition = new Vector3(guncode.bottomrailmaterial[6].transform.localPosition.x,
				                                                            guncode.bottomrailmaterial[6].transform.localPosition.y, 
				                                                            guncode.bottomrailmaterial[6].transform.localPosition.z + .05f);
				yield return new WaitForFixedUpdate();
			}
			// The round rises 0.25 per rendered frame rather than per physics step. From y -5 it
			// takes 22 frames (reaching 0.5) before y is clamped to 0.395.
			while(bomb[0].transform.localPosition.y < .395f) {
				bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y + 0.25f, bomb[0].transform.localPosition.z);
				yield return null;
			}
			bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, 0.395f, 0);
			// The slider closes until z ≤ 0.1, snaps to 0.04452525 and the round is hidden, so the
			// next shot starts from the same layout.
			while(guncode.bottomrailmaterial[6].transform.localPosition.z > .1f) {
				guncode.bottomrailmaterial[6].transform.localPosition = new Vector3(guncode.bottomrailmaterial[6].transform.localPosition.x,
				                                                                    guncode.bottomrailmaterial[6].transform.localPosition.y, 
				                                                                    guncode.bottomrailmaterial[6].transform.localPosition.z - .05f);
				yield return new WaitForFixedUpdate();
			}
			guncode.bottomrailmaterial[6].transform.localPosition = new Vector3(guncode.bottomrailmaterial[6].transform.localPosition.x,
			                                                                    guncode.bottomrailmaterial[6].transform.localPosition.y, 
			                                                                    0.04452525f);
			bomb[0].GetComponent<Renderer>().enabled = false;
		}
		else if(m203 && guncode.bottomrailmaterial[19].GetComponent<Renderer>().enabled) {
			shotgunwaited = false;
			bomb[1].GetComponent<Renderer>().enabled = true;
			bomb[1].transform.localPosition = new Vector3(bomb[1].transform.localPosition.x, bomb[1].transform.localPosition.y, 1);
			yield return new WaitForFixedUpdate();
			bomb[1].transform.localPosition = new Vector3(bomb[1].transform.localPosition.x, bomb[1].transform.localPosition.y, 2);
			yield return new WaitForFixedUpdate();
			bomb[1].transform.localPosition = new Vector3(bomb[1].transform.localPosition.x, bomb[1].transform.localPosition.y, 3);
			bomb[1].transform.localPosition = new Vector3(bomb[1].transform.localPosition.x, bomb[1].transform.localPosition.y, 0);
			bomb[1].transform.localPosition = new Vector3(bomb[1].transform.localPosition.x, -5, bomb[1].transform.localPosition.z);
			yield return new WaitForFixedUpdate();
			while(guncode.bottomrailmaterial[20].transform.localPosition.z < .8f) {
				guncode.bottomrailmaterial[20].transform.localPosition = new Vector3(guncode.bottomrailmaterial[20].transform.localPosition.x,
				                                                                    guncode.bottomrailmaterial[20].transform.localPosition.y, 
				                                                                    guncode.bottomrailmaterial[20].transform.localPosition.z + .05f);
				yield return new WaitForFixedUpdate();
			}
			while(bomb[1].transform.localPosition.y < .395f) {
				bomb[1].transform.localPosition = new Vector3(bomb[1].transform.localPosition.x, bomb[1].transform.localPosition.y + 0.25f, bomb[1].transform.localPosition.z);
				yield return null;
			}
			bomb[1].transform.localPosition = new Vector3(bomb[1].transform.localPosition.x, 0.395f, 0);
			while(guncode.bottomrailmaterial[20].transform.localPosition.z > .1f) {
				guncode.bottomrailmaterial[20].transform.localPosition = new Vector3(guncode.bottomrailmaterial[20].transform.localPosition.x,
				                                                                    guncode.bottomrailmaterial[20].transform.localPosition.y, 
				                                                                    guncode.bottomrailmaterial[20].transform.localPosition.z - .05f);
				yield return new WaitForFixedUpdate();
			}
			guncode.bottomrailmaterial[20].transform.localPosition = new Vector3(guncode.bottomrailmaterial[20].transform.localPosition.x,
			                                                                     guncode.bottomrailmaterial[20].transform.localPosition.y, 
			                                                                     0.04452525f);
			bomb[1].GetComponent<Renderer>().enabled = false;
		}
		else if(m203 && guncode.bottomrailmaterial[33].GetComponent<Renderer>().enabled) {
			shotgunwaited = false;
			bomb[2].GetComponent<Renderer>().enabled = true;
			bomb[2].transform.localPosition = new Vector3(bomb[2].transform.localPosition.x, bomb[2].transform.localPosition.y, 1);
			yield return new WaitForFixedUpdate();
			bomb[2].transform.localPosition = new Vector3(bomb[2].transform.localPosition.x, bomb[2].transform.localPosition.y, 2);
			yield return new WaitForFixedUpdate();
			bomb[2].transform.localPosition = new Vector3(bomb[2].transform.localPosition.x, bomb[2].transform.localPosition.y, 3);
			bomb[2].transform.localPosition = new Vector3(bomb[2].transform.localPosition.x, bomb[2].transform.localPosition.y, 0);
			bomb[2].transform.localPosition = new Vector3(bomb[2].transform.localPosition.x, -5, bomb[2].transform.localPosition.z);
			yield return new WaitForFixedUpdate();
			while(guncode.bottomrailmaterial[34].transform.localPosition.z < .8f) {
				guncode.bottomrailmaterial[34].transform.localPosition = new Vector3(guncode.bottomrailmaterial[34].transform.localPosition.x,
				                                                                    guncode.bottomrailmaterial[34].transform.localPosition.y, 
				                                                                    guncode.bottomrailmaterial[34].transform.localPosition.z + .05f);
				yield return new WaitForFixedUpdate();
			}
			while(bomb[2].transform.localPosition.y < .395f) {
				bomb[2].transform.localPosition = new Vector3(bomb[2].transform.localPosition.x, bomb[2].transform.localPosition.y + 0.25f, bomb[2].transform.localPosition.z);
				yield return null;
			}
			bomb[2].transform.localPosition = new Vector3(bomb[2].transform.localPosition.x, 0.395f, 0);
			while(guncode.bottomrailmaterial[34].transform.localPosition.z > .1f) {
				guncode.bottomrailmaterial[34].transform.localPosition = new Vector3(guncode.bottomrailmaterial[34].transform.localPosition.x,
				                                                                    guncode.bottomrailmaterial[34].transform.localPosition.y, 
				                                                                    guncode.bottomrailmaterial[34].transform.localPosition.z - .05f);
				yield return new WaitForFixedUpdate();
			}
			guncode.bottomrailmaterial[34].transform.localPosition = new Vector3(guncode.bottomrailmaterial[34].transform.localPosition.x,
			                                                                     guncode.bottomrailmaterial[34].transform.localPosition.y, 
			                                                                     0.04452525f);
			bomb[2].GetComponent<Renderer>().enabled = false;
		}
		// Re-arms backforward only after the whole branch has finished, so a pump or launch cycle
		// cannot overlap itself.
		shotgunwaited = true;
		stopit();
	}

	/// <summary>
	/// Setting clip and calling Play replaces whatever this AudioSource was playing through Play,
	/// unlike the PlayOneShot calls elsewhere. Visibility is checked again after the 0.25 s wait,
	/// so the first visible stun slot is used for both the start and the stop step.
	/// </summary>
	public override IEnumerator stungunf () {
		if(stungunworking) {
			yield break;
		}
		stungunworking = true;
		GetComponent<AudioSource>().clip = stunguns;
		GetComponent<AudioSource>().Play();
		// The moving part is one index above the visible slot (12→13, 26→27, 40→41): it goes to z
		// -0.03 with Startbuild true, then back to 0 with Startbuild false.
		if(guncode.bottomrailmaterial[12].GetComponent<Renderer>().enabled) {
			guncode.bottomrailmaterial[13].transform.localPosition = 
				new Vector3(guncode.bottomrailmaterial[13].transform.localPosition.x, 
			            guncode.bottomrailmaterial[13].transform.localPosition.y, -0.03f);
			guncode.bottomrailmaterial[12].BroadcastMessage("Startbuild", true);
		}
		else if(guncode.bottomrailmaterial[26].GetComponent<Renderer>().enabled) {
			guncode.bottomrailmaterial[27].transform.localPosition = 
				new Vector3(guncode.bottomrailmaterial[27].transform.localPosition.x, 
			            guncode.bottomrailmaterial[27].transform.localPosition.y, -0.03f);
			guncode.bottomrailmaterial[26].BroadcastMessage("Startbuild", true);
		}
		else if(guncode.bottomrailmaterial[40].GetComponent<Renderer>().enabled) {
			guncode.bottomrailmaterial[41].transform.localPosition = 
				new Vector3(guncode.bottomrailmaterial[41].transform.localPosition.x, 
			            guncode.bottomrailmaterial[41].transform.localPosition.y, -0.03f);
			guncode.bottomrailmaterial[40].BroadcastMessage("Startbuild", true);
		}
		yield return new WaitForSeconds(0.25f);
		if(guncode.bottomrailmaterial[12].GetComponent<Renderer>().enabled) {
			guncode.bottomrailmaterial[13].transform.localPosition = 
				new Vector3(guncode.bottomrailmaterial[13].transform.localPosition.x, 
			            guncode.bottomrailmaterial[13].transform.localPosition.y, 0f);
			guncode.bottomrailmaterial[12].BroadcastMessage("Startbuild", false);
		}
		else if(guncode.bottomrailmaterial[26].GetComponent<Renderer>().enabled) {
			guncode.bottomrailmaterial[27].transform.localPosition = 
				new Vector3(guncode.bottomrailmaterial[27].transform.localPosition.x, 
			            guncode.bottomrailmaterial[27].transform.localPosition.y, 0f);
			guncode.bottomrailmaterial[26].BroadcastMessage("Startbuild", false);
		}
		else if(guncode.bottomrailmaterial[40].GetComponent<Renderer>().enabled) {
			guncode.bottomrailmaterial[41].transform.localPosition = 
				new Vector3(guncode.bottomrailmaterial[41].transform.localPosition.x, 
			            guncode.bottomrailmaterial[41].transform.localPosition.y, 0f);
			guncode.bottomrailmaterial[40].BroadcastMessage("Startbuild", false);
		}
		// The extra 0.05 s keeps the lock held briefly after the reset, so the next stun cycle
		// starts at least 0.3 s after this one.
		yield return new WaitForSeconds(0.05f);
		stungunworking = false;
	}

	/// <summary>
	/// Rejected while the previous shot's delay runs, while reloading, or when empty; because of
	/// this check, bullet never drops below 0 here.
	/// </summary>
	public override IEnumerator shoot () {
		if(!waited || bullet <= 0 || reloading) {
			yield break;
		}
		waited = false;
		// The trigger is tilted to x 355° for the same accuracy * 3 seconds that block the next
		// shot, then set back to 0.
		trigger.transform.localEulerAngles = new Vector3(355f, trigger.transform.localEulerAngles.y, trigger.transform.localEulerAngles.z);
		// The first visible barrel among indices 0-6 wins; barrels 2 and 6 use shootgunsl, the
		// others shootgun. If none is visible, no sound or broadcast is sent, but recoil, the bolt
		// cycle and ammo use still happen.
		if(guncode.barrelmaterial[0].GetComponent<Renderer>().enabled) {
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.barrelmaterial[0].BroadcastMessage("Startbuild", "1");
			guncode.barrelmaterial[0].BroadcastMessage("startemit", 1);
		}
		else if(guncode.barrelmaterial[1].GetComponent<Renderer>().enabled) {
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.barrelmaterial[1].BroadcastMessage("Startbuild", "1");
			guncode.barrelmaterial[1].BroadcastMessage("startemit", 1);
		}
		else if(guncode.barrelmaterial[2].GetComponent<Renderer>().enabled) {
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.barrelmaterial[2].BroadcastMessage("Startbuild", "1");
			guncode.barrelmaterial[2].BroadcastMessage("startemit", 1);
		}
		else if(guncode.barrelmaterial[3].GetComponent<Renderer>().enabled) {
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.barrelmaterial[3].BroadcastMessage("Startbuild", "1");
			guncode.barrelmaterial[3].BroadcastMessage("startemit", 1);
		}
		else if(guncode.barrelmaterial[4].GetComponent<Renderer>().enabled) {
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.barrelmaterial[4].BroadcastMessage("Startbuild", "1");
			guncode.barrelmaterial[4].BroadcastMessage("startemit", 1);
		}
		else if(guncode.barrelmaterial[5].GetComponent<Renderer>().enabled) {
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.barrelmaterial[5].BroadcastMessage("Startbuild", "1");
			guncode.barrelmaterial[5].BroadcastMessage("startemit", 1);
		}
		else if(guncode.barrelmaterial[6].GetComponent<Renderer>().enabled) {
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.barrelmaterial[6].BroadcastMessage("Startbuild", "1");
			guncode.barrelmaterial[6].BroadcastMessage("startemit", 1);
		}
		// Recoil is an instant 0.6 step on world x, eased back by iTween to local x -0.7541203
		// over 0.25 s; boltgo runs in parallel with the tween.
		gunnow.transform.position = new Vector3(gunnow.transform.position.x - 0.6f, gunnow.transform.position.y, gunnow.transform.position.z);
		StartCoroutine(boltgo());
		iTween.MoveTo(gunnow, iTween.Hash("x", -0.7541203f, "time", .25f, "easetype", "easeInOutCirc", "islocal", true));
		// Counts 1, 2, 1, 2… once it has reached 1; the value is passed to the body's jump
		// broadcast in boltgo.
		bulletcount++;
		if(bulletcount == 3) {
			bulletcount = 1;
		}
		bullet--;
		bullettext.text = string.Empty + bullet;
		// Example: accuracy 0.1 gives a 0.3 s gap before the trigger resets and waited allows
		// another shot.
		yield return new WaitForSeconds(accuracy * 3);
		trigger.transform.localEulerAngles = new Vector3(0f, trigger.transform.localEulerAngles.y, trigger.transform.localEulerAngles.z);
		waited = true;
	}

	/// <summary>
	/// The bolt moves +0.03 z per physics step until z ≥ 0.1; from 0 that is 4 steps to about 0.12.
	/// It waits one step after the jump broadcast, then moves -0.03 per step until z ≤ 0.01 (about
	/// 4 steps back) and snaps to 0.
	/// </summary>
	public IEnumerator boltgo() {
		GetComponent<AudioSource>().PlayOneShot(shootgunbolt);
		while(bolt.transform.localPosition.z < .1f) {
			bolt.transform.localPosition = new Vector3(bolt.transform.localPosition.x, 
			                                           bolt.transform.localPosition.y, bolt.transform.localPosition.z + .03f);
			yield return new WaitForFixedUpdate();
		}
		// Reads bulletcount after the forward travel, so it uses the value shoot set before
		// starting this coroutine.
		guncode.bodymaterial[0].BroadcastMessage("jump", bulletcount);
		yield return new WaitForFixedUpdate();
		while(bolt.transform.localPosition.z > .01f) {
			bolt.transform.localPosition = new Vector3(bolt.transform.localPosition.x, 
			                                           bolt.transform.localPosition.y, bolt.transform.localPosition.z - .03f);
			yield return new WaitForFixedUpdate();
		}
		bolt.transform.localPosition = new Vector3(bolt.transform.localPosition.x, 
		                                                   bolt.transform.localPosition.y, 0f);
		// The shot's emission stops once the bolt is home, before the next shot starts its own.
		stopit();
	}

	/// <summary>
	/// Ignored while a reload is running or when the magazine is already full. The reloading flag
	/// also blocks shoot for the full 1.2 s of the two 0.6 s tweens.
	/// </summary>
	public override IEnumerator reload () {
		if(reloading || bullet == bulletfull) {
			yield break;
		}
		reloading = true;
		GetComponent<AudioSource>().PlayOneShot(magazine);
		// Each yield waits for its DOTween tween to finish, so the magazine goes fully down before
		// it comes back up.
		yield return magazinepiece.transform.DOLocalMoveY(-0.5f, 0.6f).WaitForCompletion();
		yield return magazinepiece.transform.DOLocalMoveY(0, 0.6f).WaitForCompletion();
		// bullet is reset to bulletfull (not increased), and the text is updated only after the
		// magazine is back in place.
		bullet = bulletfull;
		bullettext.text = string.Empty + bullet;
		reloading = false;
	}

	/// <summary>
	/// Called by backforward at the bottom of the pump stroke; it sends jump 1 to the first visible
	/// shotgun slot in the order 8, 22, 36.
	/// </summary>
	public void throwbullet() {
		if(guncode.bottomrailmaterial[8].GetComponent<Renderer>().enabled) {
			guncode.bottomrailmaterial[8].BroadcastMessage("jump", 1);
		}
		else if(guncode.bottomrailmaterial[22].GetComponent<Renderer>().enabled) {
			guncode.bottomrailmaterial[22].BroadcastMessage("jump", 1);
		}
		else if(guncode.bottomrailmaterial[36].GetComponent<Renderer>().enabled) {
			guncode.bottomrailmaterial[36].BroadcastMessage("jump", 1);
		}
	}

	/// <summary>
	/// Broadcasts to guncode's GameObject and all its children; both backforward and boltgo call it
	/// when they finish.
	/// </summary>
	public void stopit() {
		guncode.BroadcastMessage("stopemit", 1);
	}
}
