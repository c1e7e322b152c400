/*
 * Drives one rifle build in Unity. At start it checks which attachment pieces under guncode have
 * visible renderers, enables the matching on-screen buttons and sets the magazine size and the
 * under-barrel flags. Firing, the under-barrel weapon, the stun attachment and reloading each run
 * as coroutines that animate pieces by stepping local positions or by DOTween and iTween tweens.
 * They reach the pieces through SendMessage or BroadcastMessage. Shared base-class flags act as
 * locks: waited gates the trigger, reloading blocks firing during a reload, and shotgunwaited
 * drops a second under-barrel shot while one is animating.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;

public class shootgunak47 : shootgunmain
{
	/// <summary>
	/// Magazine object that reload drops and raises with DOTween; when magazine piece 1 is shown,
	/// its local x also alternates between two offsets.
	/// </summary>
	public GameObject magazinepiece;
	/// <summary>
	/// Held for the whole stun cycle, so presses during that 0.3 s sequence are ignored.
	/// </summary>
	bool stungunworking = false;

	public void Start ()
	{
		// Keeps the first shown top and side rail pieces: the null check stops later indices from
		// replacing one already found, and a value already in topnow or sidenow is kept.
		for (var i = 0; i < guncode.toprailmaterial.Length; i++) {
			if (topnow == null && guncode.toprailmaterial [i].GetComponent<Renderer> ().enabled) {
				topnow = guncode.toprailmaterial [i];
			}
		}
		for (var i = 0; i < guncode.siderailmaterial.Length; i++) {
			if (sidenow == null && guncode.siderailmaterial [i].GetComponent<Renderer> ().enabled) {
				sidenow = guncode.siderailmaterial [i];
			}
		}
		// Side rail indices form groups 0–2, 3–5 and 6–8, each enabling its own button, and only
		// the first matching group counts, so the lower group wins if two are shown.
		// GameObject.Find returns null when no object has that name, so these buttons must exist
		// in the scene.
		if (guncode.siderailmaterial [0].GetComponent<Renderer> ().enabled || guncode.siderailmaterial [1].GetComponent<Renderer> ().enabled || guncode.siderailmaterial [2].GetComponent<Renderer> ().enabled) {
			GameObject.Find ("SideAnpeq Button").SendMessage ("enablethis");
		} else {
			if (guncode.siderailmaterial [3].GetComponent<Renderer> ().enabled || guncode.siderailmaterial [4].GetComponent<Renderer> ().enabled || guncode.siderailmaterial [5].GetComponent<Renderer> ().enabled) {
				GameObject.Find ("SideFlash Button").SendMessage ("enablethis");
			} else {
				if (guncode.siderailmaterial [6].GetComponent<Renderer> ().enabled || guncode.siderailmaterial [7].GetComponent<Renderer> ().enabled || guncode.siderailmaterial [8].GetComponent<Renderer> ().enabled) {
					GameObject.Find ("SideLaser Button").SendMessage ("enablethis");
				}
			}
		}
		// Top rail groups are 0–1, 2–4 and 5–7, checked in the same first-match order.
		if (guncode.toprailmaterial [0].GetComponent<Renderer> ().enabled || guncode.toprailmaterial [1].GetComponent<Renderer> ().enabled) {
			GameObject.Find ("TopAnpeq Button").SendMessage ("enablethis");
		} else {
			if (guncode.toprailmaterial [2].GetComponent<Renderer> ().enabled || guncode.toprailmaterial [3].GetComponent<Renderer> ().enabled || guncode.toprailmaterial [4].GetComponent<Renderer> ().enabled) {
				GameObject.Find ("TopFlash Button").SendMessage ("enablethis");
			} else {
				if (guncode.toprailmaterial [5].GetComponent<Renderer> ().enabled || guncode.toprailmaterial [6].GetComponent<Renderer> ().enabled || guncode.toprailmaterial [7].GetComponent<Renderer> ().enabled) {
					GameObject.Find ("TopLaser Button").SendMessage ("enablethis");
				}
			}
		}
		// Pieces 5 and 7 both set m203, piece 9 sets shotgun, and piece 13 only enables its
		// button. The stun path sets no flag, and this chain sets at most one of m203 and shotgun.
		if (guncode.bottomrailmaterial [5].GetComponent<Renderer> ().enabled || guncode.bottomrailmaterial [7].GetComponent<Renderer> ().enabled) {
			GameObject.Find ("Bomb Button").SendMessage ("enablethis");
			m203 = true;
		} else {
			if (guncode.bottomrailmaterial [9].GetComponent<Renderer> ().enabled) {
				GameObject.Find ("Shotgun Button").SendMessage ("enablethis");
				shotgun = true;
			} else {
				if (guncode.bottomrailmaterial [13].GetComponent<Renderer> ().enabled) {
					GameObject.Find ("Stungun Button").SendMessage ("enablethis");
				}
			}
		}
		// Magazine pieces 0 and 1 give 30 rounds, piece 2 gives 15, and pieces 3 and 4 give 100.
		// If none is shown, bulletfull keeps the value it already had.
		if (guncode.magazinematerial [0].GetComponent<Renderer> ().enabled) {
			bulletfull = 30;
		} else {
			if (guncode.magazinematerial [1].GetComponent<Renderer> ().enabled) {
				bulletfull = 30;
			} else {
				if (guncode.magazinematerial [2].GetComponent<Renderer> ().enabled) {
					bulletfull = 15;
				} else {
					if (guncode.magazinematerial [3].GetComponent<Renderer> ().enabled) {
						bulletfull = 100;
					} else {
						if (guncode.magazinematerial [4].GetComponent<Renderer> ().enabled) {
							bulletfull = 100;
						}
					}
				}
			}
		}
		// Starting full means reload's bullet != bulletfull check skips every call until the first
		// shot.
		bullet = bulletfull;
		bullettext.text = "" + bullet;
	}

	public IEnumerator triggers ()
	{
		// Moves bottom rail pieces 12, 6 and 8 to set z offsets for 0.2 s, then back to z 0, as a
		// press and release. backforward starts this coroutine without waiting on it.
		guncode.bottomrailmaterial [12].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [12].transform.localPosition.x, guncode.bottomrailmaterial [12].transform.localPosition.y, -0.03f);
		guncode.bottomrailmaterial [6].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [6].transform.localPosition.x, guncode.bottomrailmaterial [6].transform.localPosition.y, 0.015f);
		guncode.bottomrailmaterial [8].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [8].transform.localPosition.x, guncode.bottomrailmaterial [8].transform.localPosition.y, 0.015f);
		yield return new WaitForSeconds (0.2f);
		guncode.bottomrailmaterial [12].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [12].transform.localPosition.x, guncode.bottomrailmaterial [12].transform.localPosition.y, 0f);
		guncode.bottomrailmaterial [6].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [6].transform.localPosition.x, guncode.bottomrailmaterial [6].transform.localPosition.y, 0f);
		guncode.bottomrailmaterial [8].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [8].transform.localPosition.x, guncode.bottomrailmaterial [8].transform.localPosition.y, 0f);
	}

	/// <summary>
	/// Both under-barrel entry points hand off to backforward, which picks the shotgun or grenade
	/// path from the flags set in Start.
	/// </summary>
	public override IEnumerator bombf ()
	{
		StartCoroutine (backforward ());
		yield return null;
	}

	public override IEnumerator shotgunf ()
	{
		StartCoroutine (backforward ());
		yield return null;
	}
	
	public IEnumerator backforward ()
	{
		// shotgunwaited is a lock: it must be true to start, is cleared here, and is set true
		// again only at the end, so calls made during the animation are dropped.
		if (!shotgunwaited)
			yield break;
		shotgunwaited = false;
		StartCoroutine (triggers ());
		shotgunwaited = false;
		// shotgun is checked before m203, the same order as the animation branches below.
		if (shotgun) {
			GetComponent<AudioSource> ().PlayOneShot (shotguns);
		} else {
			if (m203) {
				GetComponent<AudioSource> ().PlayOneShot (m203s);
			}
		}
		// Recoil: x is snapped to -2.5, then iTween eases the gun to local x -2.0 over 0.25 s.
		gunnow.transform.position = new Vector3 (-2.5f, gunnow.transform.position.y, gunnow.transform.position.z);
		iTween.MoveTo (gunnow, iTween.Hash ("x", -2.0f, "time", .25f, "easetype", "easeInOutCirc", "islocal", true));
		if (shotgun) {
			guncode.bottomrailmaterial [9].BroadcastMessage ("Startbuild", "gotcha");
			// Pump cycle: piece 11 moves back 0.025 per physics step until z reaches 1.0, the
			// shell is thrown, then it moves forward to 1.3. Each loop ends with an exact snap
			// that removes overshoot. Going from 1.3 to 1.0 takes about 12 steps each way.
			while (guncode.bottomrailmaterial [11].transform.localPosition.z > 1.0f) {
				guncode.bottomrailmaterial [11].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [11].transform.localPosition.x, guncode.bottomrailmaterial [11].transform.localPosition.y, guncode.bottomrailmaterial [11].transform.localPosition.z - 0.025f);
				yield return new WaitForFixedUpdate ();
			}
			guncode.bottomrailmaterial [11].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [11].transform.localPosition.x, guncode.bottomrailmaterial [11].transform.localPosition.y, 1.0f);
			throwbullet ();
			while (guncode.bottomrailmaterial [11].transform.localPosition.z < 1.3f) {
				guncode.bottomrailmaterial [11].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [11].transform.localPosition.x, guncode.bottomrailmaterial [11].transform.localPosition.y, guncode.bottomrailmaterial [11].transform.localPosition.z + 0.025f);
				yield return new WaitForFixedUpdate ();
			}
			guncode.bottomrailmaterial [11].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [11].transform.localPosition.x, guncode.bottomrailmaterial [11].transform.localPosition.y, 1.3f);
		} else {
			// Piece 5 selects bomb 0. The grenade is shown and pulled to z -0.5 over two physics
			// steps. It then rises from y -0.5 by 0.03 per frame until it passes 0.06, about 19
			// frames, and is snapped to 0.09.
			if (m203 && guncode.bottomrailmaterial [5].GetComponent<Renderer> ().enabled) {
				shotgunwaited = false;
				bomb [0].GetComponent<Renderer> ().enabled = true;
				bomb [0].transform.localPosition = new Vector3 (bomb [0].transform.localPosition.x, bomb [0].transform.localPosition.y, -0.3f);
				yield return new WaitForFixedUpdate ();
				bomb [0].transform.localPosition = new Vector3 (bomb [0].transform.localPosition.x, bomb [0].transform.localPosition.y, -0.5f);
				yield return new WaitForFixedUpdate ();
				bomb [0].transform.localPosition = new Vector3 (bomb [0].transform.localPosition.x, -0.5f, -0.275f);
				while (bomb [0].transform.localPosition.y < 0.06f) {
					bomb [0].transform.localPosition = new Vector3 (bomb [0].transform.localPosition.x, bomb [0].transform.localPosition.y + 0.03f, bomb [0].transform.localPosition.z);
					yield return null;
				}
				bomb [0].transform.localPosition = new Vector3 (bomb [0].transform.localPosition.x, 0.09f, bomb [0].transform.localPosition.z);
				yield return new WaitForFixedUpdate ();
				yield return new WaitForFixedUpdate ();
				// Pushes the grenade forward 0.015 per frame until z passes -0.21, about 5 frames
				// from -0.275, then parks it at -0.18 and hides it. These loops step once per
				// rendered frame, so their speed follows the frame rate.
				while (bomb [0].transform.localPosition.z < -0.21f) {
					bomb [0].transform.localPosition = new Vector3 (bomb [0].transform.localPosition.x, bomb [0].transform.localPosition.y, bomb [0].transform.localPosition.z + 0.015f);
					yield return null;
				}
				bomb [0].transform.localPosition = new Vector3 (bomb [0].transform.localPosition.x, bomb [0].transform.localPosition.y, -0.18f);
				bomb [0].GetComponent<Renderer> ().enabled = false;
			} else {
				// Piece 7 runs the same sequence on bomb 1 with its own end points. Its forward
				// move from z -0.5 to past -0.15 takes about 24 frames before it is parked at
				// -0.12 and hidden.
				if (m203 && guncode.bottomrailmaterial [7].GetComponent<Renderer> ().enabled) {
					shotgunwaited = false;
					bomb [1].GetComponent<Renderer> ().enabled = true;
					bomb [1].transform.localPosition = new Vector3 (bomb [1].transform.localPosition.x, bomb [1].transform.localPosition.y, -0.3f);
					yield return new WaitForFixedUpdate ();
					bomb [1].transform.localPosition = new Vector3 (bomb [1].transform.localPosition.x, bomb [1].transform.localPosition.y, -0.5f);
					yield return new WaitForFixedUpdate ();
					bomb [1].transform.localPosition = new Vector3 (bomb [1].transform.localPosition.x, -0.5f, bomb [1].transform.localPosition.z);
					bomb [0].transform.localPosition = new Vector3 (bomb [0].transform.localPosition.x, bomb [0].transform.localPosition.y, -0.21f);
					while (bomb [1].transform.localPosition.y < 0.06f) {
						bomb [1].transform.localPosition = new Vector3 (bomb [1].transform.localPosition.x, bomb [1].transform.localPosition.y + 0.03f, bomb [1].transform.localPosition.z);
						yield return null;
					}
					bomb [1].transform.localPosition = new Vector3 (bomb [1].transform.localPosition.x, 0.09f, bomb [1].transform.localPosition.z);
					yield return new WaitForFixedUpdate ();
					yield return new WaitForFixedUpdate ();
					while (bomb [1].transform.localPosition.z < -0.15f) {
						bomb [1].transform.localPosition = new Vector3 (bomb [1].transform.localPosition.x, bomb [1].transform.localPosition.y, bomb [1].transform.localPosition.z + 0.015f);
						yield return null;
					}
					bomb [1].transform.localPosition = new Vector3 (bomb [1].transform.localPosition.x, bomb [1].transform.localPosition.y, -0.12f);
					bomb [1].GetComponent<Renderer> ().enabled = false;
				}
			}
		}
		// Reopens the lock and stops emitters. If neither flag is set, the call still plays the
		// recoil and the trigger press before reaching this point.
		shotgunwaited = true;
		stopit ();
	}
	
	public override IEnumerator stungunf ()
	{
		// Presses are ignored while a cycle runs. The lock clears 0.05 s after the pieces return,
		// so each cycle lasts 0.3 s.
		if (stungunworking)
			yield break;
		stungunworking = true;
		GetComponent<AudioSource> ().clip = stunguns;
		GetComponent<AudioSource> ().Play ();
		// Piece 14 moves to z 0.05 and piece 13 gets Startbuild true for 0.25 s, then both are
		// reversed.
		guncode.bottomrailmaterial [14].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [14].transform.localPosition.x, guncode.bottomrailmaterial [14].transform.localPosition.y, 0.05f);
		guncode.bottomrailmaterial [13].BroadcastMessage ("Startbuild", true);
		yield return new WaitForSeconds (0.25f);
		guncode.bottomrailmaterial [14].transform.localPosition = new Vector3 (guncode.bottomrailmaterial [14].transform.localPosition.x, guncode.bottomrailmaterial [14].transform.localPosition.y, 0f);
		guncode.bottomrailmaterial [13].BroadcastMessage ("Startbuild", false);
		yield return new WaitForSeconds (0.05f);
		stungunworking = false;
	}
	

	
	public override IEnumerator shoot ()
	{
		// Fires only when the previous shot's delay has ended, a round is left and no reload is
		// running. Any other call ends at once with no effect.
		if (waited == true && bullet > 0 && reloading == false) {
			waited = false;
			// Pushes the trigger piece in; it is released after the accuracy delay below.
			trigger.transform.localPosition = new Vector3 (trigger.transform.localPosition.x, trigger.transform.localPosition.y, 0.005f);
			// Uses the first shown handle piece from index 0 to 11. Pieces 0–8 play shootgun and
			// 9–11 play shootgunsl, and only the chosen piece receives Startbuild and startemit.
			if (guncode.handlematerial [0].GetComponent<Renderer> ().enabled) {
				GetComponent<AudioSource> ().PlayOneShot (shootgun);
				guncode.handlematerial [0].BroadcastMessage ("Startbuild", "1");	
				guncode.handlematerial [0].BroadcastMessage ("startemit", 1);
			} else {
				if (guncode.handlematerial [1].GetComponent<Renderer> ().enabled) {
					GetComponent<AudioSource> ().PlayOneShot (shootgun);
					guncode.handlematerial [1].BroadcastMessage ("Startbuild", "1");	
					guncode.handlematerial [1].BroadcastMessage ("startemit", 1);
				} else {
					if (guncode.handlematerial [2].GetComponent<Renderer> ().enabled) {
						GetComponent<AudioSource> ().PlayOneShot (shootgun);
						guncode.handlematerial [2].BroadcastMessage ("Startbuild", "1");	
						guncode.handlematerial [2].BroadcastMessage ("startemit", 1);
					} else {
						if (guncode.handlematerial [3].GetComponent<Renderer> ().enabled) {
							GetComponent<AudioSource> ().PlayOneShot (shootgun);
							guncode.handlematerial [3].BroadcastMessage ("Startbuild", "1");	
							guncode.handlematerial [3].BroadcastMessage ("startemit", 1);
						} else {
							if (guncode.handlematerial [4].GetComponent<Renderer> ().enabled) {
								GetComponent<AudioSource> ().PlayOneShot (shootgun);
								guncode.handlematerial [4].BroadcastMessage ("Startbuild", "1");	
								guncode.handlematerial [4].BroadcastMessage ("startemit", 1);
							} else {
								if (guncode.handlematerial [5].GetComponent<Renderer> ().enabled) {
									GetComponent<AudioSource> ().PlayOneShot (shootgun);
									guncode.handlematerial [5].BroadcastMessage ("Startbuild", "1");	
									guncode.handlematerial [5].BroadcastMessage ("startemit", 1);
								} else {
									if (guncode.handlematerial [6].GetComponent<Renderer> ().enabled) {
										GetComponent<AudioSource> ().PlayOneShot (shootgun);
										guncode.handlematerial [6].BroadcastMessage ("Startbuild", "1");	
										guncode.handlematerial [6].BroadcastMessage ("startemit", 1);
									} else {
										if (guncode.handlematerial [7].GetComponent<Renderer> ().enabled) {
											GetComponent<AudioSource> ().PlayOneShot (shootgun);
											guncode.handlematerial [7].BroadcastMessage ("Startbuild", "1");	
											guncode.handlematerial [7].BroadcastMessage ("startemit", 1);
										} else {
											if (guncode.handlematerial [8].GetComponent<Renderer> ().enabled) {
												GetComponent<AudioSource> ().PlayOneShot (shootgun);
												guncode.handlematerial [8].BroadcastMessage ("Startbuild", "1");	
												guncode.handlematerial [8].BroadcastMessage ("startemit", 1);
											} else {
												if (guncode.handlematerial [9].GetComponent<Renderer> ().enabled) {
													GetComponent<AudioSource> ().PlayOneShot (shootgunsl);
													guncode.handlematerial [9].BroadcastMessage ("Startbuild", "1");	
													guncode.handlematerial [9].BroadcastMessage ("startemit", 1);
												} else {
													if (guncode.handlematerial [10].GetComponent<Renderer> ().enabled) {
														GetComponent<AudioSource> ().PlayOneShot (shootgunsl);
														guncode.handlematerial [10].BroadcastMessage ("Startbuild", "1");	
														guncode.handlematerial [10].BroadcastMessage ("startemit", 1);
													} else {
														if (guncode.handlematerial [11].GetComponent<Renderer> ().enabled) {
															GetComponent<AudioSource> ().PlayOneShot (shootgunsl);
															guncode.handlematerial [11].BroadcastMessage ("Startbuild", "1");	
															guncode.handlematerial [11].BroadcastMessage ("startemit", 1);
														} else {
															// When no handle piece is shown, barrel pieces 0–2
															// are checked, and their messages go to the handle
															// piece with the same index. If nothing matches, the
															// round is still spent below.
															if (guncode.barrelmaterial [0].GetComponent<Renderer> ().enabled) {
																GetComponent<AudioSource> ().PlayOneShot (shootgun);
																guncode.handlematerial [0].BroadcastMessage ("Startbuild", "1");	
																guncode.handlematerial [0].BroadcastMessage ("startemit", 1);
															} else {
																if (guncode.barrelmaterial [1].GetComponent<Renderer> ().enabled) {
																	GetComponent<AudioSource> ().PlayOneShot (shootgun);
																	guncode.handlematerial [1].BroadcastMessage ("Startbuild", "1");	
																	guncode.handlematerial [1].BroadcastMessage ("startemit", 1);
																} else {
																	if (guncode.barrelmaterial [2].GetComponent<Renderer> ().enabled) {
																		GetComponent<AudioSource> ().PlayOneShot (shootgun);
																		guncode.handlematerial [2].BroadcastMessage ("Startbuild", "1");	
																		guncode.handlematerial [2].BroadcastMessage ("startemit", 1);
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			// Cycles the bolt and sends jump with bulletcount to the body piece. The count wraps
			// from 12 back to 1, so after the first wrap the values sent cycle through 1 to 11.
			StartCoroutine (boltgo ());
			guncode.bodymaterial [0].BroadcastMessage ("jump", bulletcount);
			bulletcount++;
			if (bulletcount == 12)
				bulletcount = 1;
			bullet--;
			bullettext.text = "" + bullet;
			// Recoil kick to world x -2.2. After accuracy seconds the gun returns to -2 and the
			// trigger resets, so accuracy sets the shortest gap between shots.
			gunnow.transform.position = new Vector3 (-2.2f, gunnow.transform.position.y, gunnow.transform.position.z);
			yield return new WaitForSeconds (accuracy);
			gunnow.transform.position = new Vector3 (-2f, gunnow.transform.position.y, gunnow.transform.position.z);
			trigger.transform.localPosition = new Vector3 (trigger.transform.localPosition.x, trigger.transform.localPosition.y, 0f);
			waited = true;
			stopit ();
		}
	}
	

	
	public IEnumerator boltgo ()
	{
		// Kicks the bolt piece to local z 0.08 for 0.05 s, then returns it to 0.
		reloadt.localPosition = new Vector3 (reloadt.localPosition.x, reloadt.localPosition.y, 0.08f);
		yield return new WaitForSeconds (0.05f);
		reloadt.localPosition = new Vector3 (reloadt.localPosition.x, reloadt.localPosition.y, 0f);
	}
	
	public override IEnumerator reload ()
	{
		// Skips when a reload is already running or the magazine is full, so reloads never
		// overlap.
		if (reloading == false && bullet != bulletfull) {
			reloading = true;
			GetComponent<AudioSource> ().PlayOneShot (magazine);
			// With magazine piece 1 shown, magazinecount toggles 0, 1, 0 on each reload. At 0 the
			// magazine drops to y -0.5 and shifts to x 0.035; at 1 it drops to -2.5 and returns to
			// x 0. Starting from 0, the first reload makes the count 1 and takes the deeper drop,
			// which is the only path for other magazines.
			if (guncode.magazinematerial [1].GetComponent<Renderer> ().enabled == true) {
				magazinecount++;
				if (magazinecount == 2)
					magazinecount = 0;
			}
			if (guncode.magazinematerial [1].GetComponent<Renderer> ().enabled == true && magazinecount == 0) {
				yield return magazinepiece.transform.DOLocalMoveY (-0.5f, 0.6f).WaitForCompletion ();
				magazinepiece.transform.localPosition = new Vector3 (0.035f, magazinepiece.transform.localPosition.y, magazinepiece.transform.localPosition.z);
			} else {
				yield return magazinepiece.transform.DOLocalMoveY (-2.5f, 0.6f).WaitForCompletion ();
				magazinepiece.transform.localPosition = new Vector3 (0f, magazinepiece.transform.localPosition.y, magazinepiece.transform.localPosition.z);
			}
			// Ammo is refilled and the lock cleared only after both 0.6 s tweens finish, so firing
			// stays blocked for about 1.2 s.
			yield return magazinepiece.transform.DOLocalMoveY (0f, 0.6f).WaitForCompletion ();
			bullet = bulletfull;
			bullettext.text = "" + bullet;
			reloading = false;
		}
	}
	
	public void throwbullet ()
	{
		// Called mid-pump, once piece 11 has reached its rear position.
		guncode.bottomrailmaterial [9].BroadcastMessage ("jump", 1);
	}
	
	public void stopit ()
	{
		// Pairs with the startemit calls in shoot; BroadcastMessage delivers it to guncode and
		// every object under it.
		guncode.BroadcastMessage ("stopemit", 1);
	}
}
