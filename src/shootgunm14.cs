/*
 * Runs one weapon on top of the shootgunmain base class, driven by which attachment renderers are
 * enabled in the guncode part arrays. Start reads those renderers to pick the current top and side
 * parts, enable the matching UI buttons, set the shotgun or m203 flag and size the magazine. shoot
 * fires one round behind the waited, bullet and reloading gates, and shoot3 chains three of them.
 * bombf and shotgunf both start backforward, which plays the under-barrel animation behind the
 * shotgunwaited gate. reload refills ammo after a DOTween magazine animation, and stopit sends
 * "stopemit" to the whole guncode hierarchy after shots and under-barrel cycles.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening ;

public class shootgunm14 : shootgunmain {
	/// <summary>
	/// Moved down to local y -5 and back to 0 by reload, so it must be assigned before any reload
	/// runs.
	/// </summary>
	public GameObject magazinepiece;
	/// <summary>
	/// True from the start of a stungunf run until 0.05 s after the plate has returned; any run
	/// started meanwhile exits at once.
	/// </summary>
	bool stungunworking;
	/// <summary>
	/// Sent with "jump" by throwbullet and cycled 1, 2, 3, then back to 1.
	/// </summary>
	public int shotgunbullet=1;
	public void Start(){
		// GameObject.Find matches the exact scene object name and returns null when none exists,
		// so a renamed UI object makes these calls throw.
		bullettext = GameObject.Find("Bullet Text").GetComponent<Text>();
		GameObject.Find("Burst Button").SendMessage("enablethis");
		// The topnow == null check keeps the first enabled renderer: if elements 1 and 4 are both
		// enabled, topnow becomes element 1. A topnow already set before Start is left unchanged.
		for( int i=0; i < guncode.toprailmaterial.Length; i++){
			if(topnow == null){
			if(guncode.toprailmaterial[i].GetComponent<Renderer>().enabled){
				topnow = guncode.toprailmaterial[i];
				}
			}
		}
		
		// Same first-match rule as the top rail, filling sidenow.
		for( int i=0; i < guncode.siderailmaterial.Length; i++){
			if(sidenow == null){
			if(guncode.siderailmaterial[i].GetComponent<Renderer>().enabled){
				sidenow = guncode.siderailmaterial[i];
				}
			}
		}
		
		
		// Side indexes come in pairs, i and i+3, that share one button, so the array needs at
		// least six entries. Only the first matching pair enables a button, and no match enables
		// none.
		if(guncode.siderailmaterial[0].GetComponent<Renderer>().enabled||guncode.siderailmaterial[3].GetComponent<Renderer>().enabled){
			GameObject.Find("SideAnpeq Button").SendMessage("enablethis");
		}else if(guncode.siderailmaterial[1].GetComponent<Renderer>().enabled||guncode.siderailmaterial[4].GetComponent<Renderer>().enabled){
			GameObject.Find("SideFlash Button").SendMessage("enablethis");
		}else if(guncode.siderailmaterial[2].GetComponent<Renderer>().enabled||guncode.siderailmaterial[5].GetComponent<Renderer>().enabled){
			GameObject.Find("SideLaser Button").SendMessage("enablethis");
		}
				
		// The button depends only on indexes 0 to 2, not on which part the loop stored in topnow.
		if(guncode.toprailmaterial[0].GetComponent<Renderer>().enabled){
			GameObject.Find("TopAnpeq Button").SendMessage("enablethis");
		}else if(guncode.toprailmaterial[1].GetComponent<Renderer>().enabled){
			GameObject.Find("TopFlash Button").SendMessage("enablethis");
		}else if(guncode.toprailmaterial[2].GetComponent<Renderer>().enabled){
			GameObject.Find("TopLaser Button").SendMessage("enablethis");
		}

		// Bottom-rail pairs 6/19, 9/22 and 13/26 each select the same button. m203 and shotgun are
		// read later by backforward; the stun option sets no flag because stungunf checks
		// renderers 13 and 26 itself.
		if( guncode.bottomrailmaterial[6].GetComponent<Renderer>().enabled||guncode.bottomrailmaterial[19].GetComponent<Renderer>().enabled){
			GameObject.Find("Bomb Button").SendMessage("enablethis");
			m203 = true;
		}else if(guncode.bottomrailmaterial[9].GetComponent<Renderer>().enabled||guncode.bottomrailmaterial[22].GetComponent<Renderer>().enabled){
			GameObject.Find("Shotgun Button").SendMessage("enablethis");
			shotgun = true;
		}else if(guncode.bottomrailmaterial[13].GetComponent<Renderer>().enabled||guncode.bottomrailmaterial[26].GetComponent<Renderer>().enabled){
			GameObject.Find("Stungun Button").SendMessage("enablethis");
		}

		// Magazine variant 0 holds 20 rounds and every other variant 10; reload refills to this
		// same bulletfull.
		if(guncode.magazinematerial[0].GetComponent<Renderer>().enabled){
			bulletfull=20;
		}else{
			bulletfull=10;
		}

		// The weapon starts with a full magazine, and the label shows it right away.
		bullet=bulletfull;
		bullettext.text = ""+bullet;
	}

	/// <summary>
	/// Pushes parts 12 and 25 to z -10 and parts 8 and 21 to z -8 for 0.2 s, then sets fixed rest
	/// values. Both mount variants are moved whichever one is shown.
	/// </summary>
	public IEnumerator triggers(){
		guncode.bottomrailmaterial[12].transform.localPosition = new Vector3(guncode.bottomrailmaterial[12].transform.localPosition.x, guncode.bottomrailmaterial[12].transform.localPosition.y, -10);
		guncode.bottomrailmaterial[25].transform.localPosition = new Vector3(guncode.bottomrailmaterial[25].transform.localPosition.x, guncode.bottomrailmaterial[25].transform.localPosition.y, -10);
		guncode.bottomrailmaterial[8].transform.localPosition = new Vector3(guncode.bottomrailmaterial[8].transform.localPosition.x, guncode.bottomrailmaterial[8].transform.localPosition.y, -8);
		guncode.bottomrailmaterial[21].transform.localPosition = new Vector3(guncode.bottomrailmaterial[21].transform.localPosition.x, guncode.bottomrailmaterial[21].transform.localPosition.y, -8);
		yield return new WaitForSeconds(0.2f);
		guncode.bottomrailmaterial[8].transform.localPosition = new Vector3(guncode.bottomrailmaterial[8].transform.localPosition.x, guncode.bottomrailmaterial[8].transform.localPosition.y, -7.823349f);
		guncode.bottomrailmaterial[25].transform.localPosition = new Vector3(guncode.bottomrailmaterial[25].transform.localPosition.x, guncode.bottomrailmaterial[25].transform.localPosition.y, -9.841576f);
		guncode.bottomrailmaterial[12].transform.localPosition = new Vector3(guncode.bottomrailmaterial[12].transform.localPosition.x, guncode.bottomrailmaterial[12].transform.localPosition.y, -9.841576f);
		guncode.bottomrailmaterial[21].transform.localPosition = new Vector3(guncode.bottomrailmaterial[21].transform.localPosition.x, guncode.bottomrailmaterial[21].transform.localPosition.y, -7.823349f);
	
	}
	/// <summary>
	/// bombf and shotgunf have the same body and the flags in backforward choose the branch.
	/// backforward runs as its own coroutine, so anything waiting on these returns after one frame,
	/// not after the animation.
	/// </summary>
	public override IEnumerator bombf(){
		StartCoroutine(backforward());
		yield return null;
	}
	public override IEnumerator shotgunf(){
		StartCoroutine(backforward());
		yield return null;
	}
	/// <summary>
	/// shotgunwaited stays false for the whole animation and is set true only at the end, so
	/// presses made during a cycle are dropped.
	/// </summary>
	public IEnumerator backforward(){
		if(!shotgunwaited){
			yield break;
		}
		shotgunwaited=false;
		StartCoroutine(triggers());
		shotgunwaited=false;
		if(shotgun){
			GetComponent<AudioSource>().PlayOneShot(shotguns); 
		}else if(m203){
			GetComponent<AudioSource>().PlayOneShot(m203s);
		}
		// Recoil shifts world x by -0.3 for one physics step and then adds 0.3 back, a relative
		// move that keeps any other change made to gunnow in between.
		gunnow.transform.position = new Vector3(gunnow.transform.position.x-0.3f, gunnow.transform.position.y, gunnow.transform.position.z); 
		yield return new WaitForFixedUpdate();
		gunnow.transform.position = new Vector3(gunnow.transform.position.x+0.3f, gunnow.transform.position.y, gunnow.transform.position.z);
		// Part 11 slides down 0.2 per physics step until z is at most 2, throwbullet runs at the
		// far point, then it slides back until z is at least 5 and snaps to 5.23209. From 5.23209
		// that takes 17 steps down to about 1.832, then 16 steps up to about 5.032.
		if(shotgun && guncode.bottomrailmaterial[9].GetComponent<Renderer>().enabled){
			guncode.bottomrailmaterial[9].BroadcastMessage("Startbuild","gotcha");
			while(guncode.bottomrailmaterial[11].transform.localPosition.z>2){
				guncode.bottomrailmaterial[11].transform.localPosition = new Vector3(guncode.bottomrailmaterial[11].transform.localPosition.x, guncode.bottomrailmaterial[11].transform.localPosition.y, guncode.bottomrailmaterial[11].transform.localPosition.z-0.2f);
				yield return new WaitForFixedUpdate();
			}
			throwbullet();
			while(guncode.bottomrailmaterial[11].transform.localPosition.z<5){
				guncode.bottomrailmaterial[11].transform.localPosition = new Vector3(guncode.bottomrailmaterial[11].transform.localPosition.x, guncode.bottomrailmaterial[11].transform.localPosition.y, guncode.bottomrailmaterial[11].transform.localPosition.z+0.2f);
				yield return new WaitForFixedUpdate();
			}
			guncode.bottomrailmaterial[11].transform.localPosition = new Vector3(guncode.bottomrailmaterial[11].transform.localPosition.x, guncode.bottomrailmaterial[11].transform.localPosition.y, 5.23209f);
		}else if(shotgun && guncode.bottomrailmaterial[22].GetComponent<Renderer>().enabled){
			guncode.bottomrailmaterial[22].BroadcastMessage("Startbuild","gotcha");
			while(guncode.bottomrailmaterial[24].transform.localPosition.z>2){
				guncode.bottomrailmaterial[24].transform.localPosition = new Vector3(guncode.bottomrailmaterial[24].transform.localPosition.x, guncode.bottomrailmaterial[24].transform.localPosition.y, guncode.bottomrailmaterial[24].transform.localPosition.z-0.2f);
				yield return new WaitForFixedUpdate();
			}
			throwbullet();
			while(guncode.bottomrailmaterial[24].transform.localPosition.z<5){
				guncode.bottomrailmaterial[24].transform.localPosition = new Vector3(guncode.bottomrailmaterial[24].transform.localPosition.x, guncode.bottomrailmaterial[24].transform.localPosition.y, guncode.bottomrailmaterial[24].transform.localPosition.z+0.2f);
				yield return new WaitForFixedUpdate();
			}
			guncode.bottomrailmaterial[24].transform.localPosition = new Vector3(guncode.bottomrailmaterial[24].transform.localPosition.x, guncode.bottomrailmaterial[24].transform.localPosition.y, 5.23209f);
		}else if(m203 && guncode.bottomrailmaterial[6].GetComponent<Renderer>().enabled){
			shotgunwaited=false;
			bomb[0].GetComponent<Renderer>().enabled = true;
			bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, 8f);
			yield return new WaitForFixedUpdate();
			bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, 16f);
			yield return new WaitForFixedUpdate();
			bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, 24f);
			yield return new WaitForFixedUpdate();
			bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, 0.6675625f);
			bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, -15, bomb[0].transform.localPosition.z);
			yield return new WaitForFixedUpdate();
			// Part 7 moves 0.5 per physics step: starting from its rest z of 0.4452526 it needs 10
			// steps to reach 5.4452526, and later 10 steps back to 0.4452526.
			while(guncode.bottomrailmaterial[7].transform.localPosition.z<5){
				guncode.bottomrailmaterial[7].transform.localPosition = new Vector3(guncode.bottomrailmaterial[7].transform.localPosition.x, guncode.bottomrailmaterial[7].transform.localPosition.y, guncode.bottomrailmaterial[7].transform.localPosition.z+0.5f);
				yield return new WaitForFixedUpdate();  
			}
			// The bomb rises 1 per rendered frame, not per physics step: from y -15 it needs 19
			// frames to reach 4, then it is snapped to 3.440094.
			while(bomb[0].transform.localPosition.y<3.440094f){
				bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y+1, bomb[0].transform.localPosition.z);
				yield return null;
			}
			bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, 0.6675625f);
			bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, 3.440094f, bomb[0].transform.localPosition.z);
			// Closing mirrors the opening loop, then the snap pins part 7 to its exact rest z
			// despite float drift. The bomb is hidden again afterwards.
			while(guncode.bottomrailmaterial[7].transform.localPosition.z>0.5){
				guncode.bottomrailmaterial[7].transform.localPosition = new Vector3(guncode.bottomrailmaterial[7].transform.localPosition.x, guncode.bottomrailmaterial[7].transform.localPosition.y, guncode.bottomrailmaterial[7].transform.localPosition.z-0.5f);
				yield return new WaitForFixedUpdate(); 
			}
			guncode.bottomrailmaterial[7].transform.localPosition = new Vector3(guncode.bottomrailmaterial[7].transform.localPosition.x, guncode.bottomrailmaterial[7].transform.localPosition.y, 0.4452526f);
			bomb[0].GetComponent<Renderer>().enabled = false;
		}else if(m203 && guncode.bottomrailmaterial[19].GetComponent<Renderer>().enabled){
			shotgunwaited=false;
			bomb[1].GetComponent<Renderer>().enabled = true;
			bomb[1].transform.localPosition = new Vector3(bomb[1].transform.localPosition.x, bomb[1].transform.localPosition.y, 8f);
			yield return new WaitForFixedUpdate();
			bomb[1].transform.localPosition = new Vector3(bomb[1].transform.localPosition.x, bomb[1].transform.localPosition.y, 16f);
			yield return new WaitForFixedUpdate();
			bomb[1].transform.localPosition = new Vector3(bomb[1].transform.localPosition.x, bomb[1].transform.localPosition.y, 24f);
			yield return new WaitForFixedUpdate();
			bomb[1].transform.localPosition = new Vector3(bomb[1].transform.localPosition.x, bomb[1].transform.localPosition.y, 0.6675625f);
			bomb[1].transform.localPosition = new Vector3(bomb[1].transform.localPosition.x, -15, bomb[1].transform.localPosition.z);
			yield return new WaitForFixedUpdate();
			while(guncode.bottomrailmaterial[20].transform.localPosition.z<5){
				guncode.bottomrailmaterial[20].transform.localPosition = new Vector3(guncode.bottomrailmaterial[20].transform.localPosition.x, guncode.bottomrailmaterial[20].transform.localPosition.y, guncode.bottomrailmaterial[20].transform.localPosition.z+0.5f);
				yield return new WaitForFixedUpdate();  
			}
			while(bomb[1].transform.localPosition.y<3.440094f){
				bomb[1].transform.localPosition = new Vector3(bomb[1].transform.localPosition.x, bomb[1].transform.localPosition.y+1, bomb[1].transform.localPosition.z);
				yield return null;
			}
			bomb[1].transform.localPosition = new Vector3(bomb[1].transform.localPosition.x, bomb[1].transform.localPosition.y, 0.6675625f);
			bomb[1].transform.localPosition = new Vector3(bomb[1].transform.localPosition.x, 3.440094f, bomb[1].transform.localPosition.z);
			while(guncode.bottomrailmaterial[20].transform.localPosition.z>0.5){
				guncode.bottomrailmaterial[20].transform.localPosition = new Vector3(guncode.bottomrailmaterial[20].transform.localPosition.x, guncode.bottomrailmaterial[20].transform.localPosition.y, guncode.bottomrailmaterial[20].transform.localPosition.z-0.5f);
				yield return new WaitForFixedUpdate(); 
			}
			guncode.bottomrailmaterial[20].transform.localPosition = new Vector3(guncode.bottomrailmaterial[20].transform.localPosition.x, guncode.bottomrailmaterial[20].transform.localPosition.y, 0.4452526f);
			bomb[1].GetComponent<Renderer>().enabled = false;
		}
		// Reached on every path past the entry gate, including when neither flag matched, so the
		// gate always reopens and emitters stop.
		shotgunwaited=true;
		stopit();
	}
	/// <summary>
	/// Each shoot returns only after its accuracy wait, so the three rounds are spaced by accuracy
	/// seconds. A refused shot returns at once, so an empty magazine ends the burst early.
	/// </summary>
	public override IEnumerator shoot3(){
		yield return StartCoroutine(shoot());
		yield return StartCoroutine(shoot());
		yield return StartCoroutine(shoot());
	}

	/// <summary>
	/// stungunworking blocks overlapping activations. The plate moves to -6.6 for 0.25 s and then
	/// back to -6.324913; the flag clears 0.05 s later. On the mount-13 side the start message goes
	/// to index 13, as does the stop message.
	/// </summary>
	public override IEnumerator stungunf(){
		if(stungunworking){
			yield break;
		}
		stungunworking=true;
		// Assigns the stun clip as the source's main clip and starts it with Play, unlike the
		// PlayOneShot sounds used elsewhere.
		GetComponent<AudioSource>().clip = stunguns;
		GetComponent<AudioSource>().Play();
		// Mount 13 is checked before mount 26; with neither shown, only the sound and the timing
		// run.
		if(guncode.bottomrailmaterial[13].GetComponent<Renderer>().enabled){
			guncode.bottomrailmaterial[14].transform.localPosition = new Vector3(guncode.bottomrailmaterial[14].transform.localPosition.x, guncode.bottomrailmaterial[14].transform.localPosition.y, -6.6f);
			guncode.bottomrailmaterial[13].BroadcastMessage("Startbuild",true);
		}else if(guncode.bottomrailmaterial[26].GetComponent<Renderer>().enabled){
			guncode.bottomrailmaterial[27].transform.localPosition = new Vector3(guncode.bottomrailmaterial[27].transform.localPosition.x, guncode.bottomrailmaterial[27].transform.localPosition.y, -6.6f);
			guncode.bottomrailmaterial[26].BroadcastMessage("Startbuild",true);
		}
		yield return new WaitForSeconds(0.25f);
		// Renderers are checked again after the wait rather than reusing the branch taken above.
		if(guncode.bottomrailmaterial[13].GetComponent<Renderer>().enabled){
			guncode.bottomrailmaterial[14].transform.localPosition = new Vector3(guncode.bottomrailmaterial[14].transform.localPosition.x, guncode.bottomrailmaterial[14].transform.localPosition.y, -6.324913f);
			guncode.bottomrailmaterial[13].BroadcastMessage("Startbuild",false);
		}else if(guncode.bottomrailmaterial[26].GetComponent<Renderer>().enabled){
			guncode.bottomrailmaterial[27].transform.localPosition = new Vector3(guncode.bottomrailmaterial[27].transform.localPosition.x, guncode.bottomrailmaterial[27].transform.localPosition.y, -6.324913f);
			guncode.bottomrailmaterial[26].BroadcastMessage("Startbuild",false);
		}
		yield return new WaitForSeconds(0.05f);
		stungunworking=false;

	}

	public override IEnumerator shoot(){
		// waited is the fire-rate cooldown; the bullet check keeps bullet from going below zero,
		// and reloading blocks firing during the whole magazine animation.
		if(!waited || bullet <=0 || reloading){
			yield break;
		}
		waited=false;
			// Body part 2 sits 0.1 further back on z during the cooldown and returns to -0.5918177
			// after it.
			guncode.bodymaterial[2].transform.localPosition = new Vector3(guncode.bodymaterial[2].transform.localPosition.x,guncode.bodymaterial[2].transform.localPosition.y, -0.6918177f);

			// The first enabled muzzle among 0 to 9 is used; muzzles 4 and 9 play shootgunsl and
			// the rest shootgun. With none enabled, no sound or effect plays but a round is still
			// spent.
			if(guncode.muzzlematerial[0].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[0].BroadcastMessage("Startbuild","1");
			guncode.muzzlematerial[0].BroadcastMessage("startemit",1);
		}else if(guncode.muzzlematerial[1].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[1].BroadcastMessage("Startbuild","1");
			guncode.muzzlematerial[1].BroadcastMessage("startemit",1);
		}else if(guncode.muzzlematerial[2].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[2].BroadcastMessage("Startbuild","1");
			guncode.muzzlematerial[2].BroadcastMessage("startemit",1);
		}else if(guncode.muzzlematerial[3].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[3].BroadcastMessage("Startbuild","1");
			guncode.muzzlematerial[3].BroadcastMessage("startemit",1);
		}else if(guncode.muzzlematerial[4].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.muzzlematerial[4].BroadcastMessage("Startbuild","1");
			guncode.muzzlematerial[4].BroadcastMessage("startemit",1);
		}else if(guncode.muzzlematerial[5].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[5].BroadcastMessage("Startbuild","1");
			guncode.muzzlematerial[5].BroadcastMessage("startemit",1);
		}else if(guncode.muzzlematerial[6].GetComponent<Renderer>().enabled){
						GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[6].BroadcastMessage("Startbuild","1");
			guncode.muzzlematerial[6].BroadcastMessage("startemit",1);
		}else if(guncode.muzzlematerial[7].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[7].BroadcastMessage("Startbuild","1");
			guncode.muzzlematerial[7].BroadcastMessage("startemit",1);
		}else if(guncode.muzzlematerial[8].GetComponent<Renderer>().enabled){
						GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[8].BroadcastMessage("Startbuild","1");
			guncode.muzzlematerial[8].BroadcastMessage("startemit",1);
		}else if(guncode.muzzlematerial[9].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.muzzlematerial[9].BroadcastMessage("Startbuild","1");
			guncode.muzzlematerial[9].BroadcastMessage("startemit",1);
		}
		
		// Increments and then wraps 10 to 1, so after the first shot the value runs 1 to 9: 9
		// becomes 10, which is reset to 1.
		bulletcount++;
		if(bulletcount==10){
			bulletcount=1;
		}
		bullet--;
		bullettext.text = ""+bullet;
				
		// The cycling count goes with "jump" to body part 0's hierarchy.
		guncode.bodymaterial[0].BroadcastMessage("jump",bulletcount);
		tweenstarted();
		// waited stays false for accuracy seconds, which sets the time between shots.
		yield return new WaitForSeconds(accuracy);
		waited=true;
		guncode.bodymaterial[2].transform.localPosition = new Vector3(guncode.bodymaterial[2].transform.localPosition.x,guncode.bodymaterial[2].transform.localPosition.y, -0.5918177f);
		stopit();
	}
	/// <summary>
	/// Targets are absolute local values, so rapid shots all settle at the same pose. The gunnow
	/// move names tweenfinished on this gameObject as its completion callback, which tweens back to
	/// x -1.5, rotation 0 and body part 1 z 1.303974.
	/// </summary>
	public void tweenstarted(){
		iTween.MoveTo(gunnow.gameObject,iTween.Hash ("x",-1.7f, "time",0.05f, "easetype", "easeOutCirc","islocal",true,"onComplete","tweenfinished","oncompletetarget", gameObject));
		iTween.RotateTo(gunnow.gameObject,iTween.Hash ("x", 3f, "time", 0.05f, "easetype", "easeOutCirc", "islocal", true));
		iTween.MoveTo(guncode.bodymaterial[1].gameObject,iTween.Hash ("z",0.6f, "time",0.05f, "easetype", "easeOutCirc","islocal",true));
	}
	public void tweenfinished(){
		iTween.MoveTo(gunnow.gameObject,iTween.Hash ("x",-1.5f, "time",0.05f, "easetype", "easeOutCirc","islocal",true));	
		iTween.RotateTo(gunnow.gameObject,iTween.Hash ("x", 0f, "time", 0.05f, "easetype", "easeOutCirc", "islocal", true));
		iTween.MoveTo(guncode.bodymaterial[1].gameObject,iTween.Hash ("z",1.303974f, "time",0.05f, "easetype", "easeOutCirc","islocal",true));
	}

	/// <summary>
	/// Refused while a reload runs or when already full. The two 0.6 s moves run one after the
	/// other, so ammo returns only after 1.2 s.
	/// </summary>
	public override IEnumerator reload(){
		if(reloading){
			yield break;
		}
		
		if(bullet == bulletfull){
			yield break;
		}
		reloading=true;
		GetComponent<AudioSource>().PlayOneShot(magazine);
		yield return magazinepiece.transform.DOLocalMoveY(-5f,0.6f).WaitForCompletion();
		yield return magazinepiece.transform.DOLocalMoveY(0f,0.6f).WaitForCompletion();
		// Any rounds left are replaced, not added to: 3 of 20 becomes 20.
		bullet = bulletfull;
		bullettext.text = ""+bullet;
		reloading=false;
	}
	/// <summary>
	/// Sends the current shell index to whichever shotgun mount is shown; the index advances even
	/// when neither is.
	/// </summary>
	public void throwbullet(){
		if(guncode.bottomrailmaterial[9].GetComponent<Renderer>().enabled){
			guncode.bottomrailmaterial[9].BroadcastMessage("jump",shotgunbullet);
		}else if(guncode.bottomrailmaterial[22].GetComponent<Renderer>().enabled){
			guncode.bottomrailmaterial[22].BroadcastMessage("jump",shotgunbullet);
		}
		// Wraps at 4, so the sequence is 1, 2, 3, 1.
		shotgunbullet ++;
		if(shotgunbullet==4){
			shotgunbullet=1;
		}
	}
	/// <summary>
	/// Broadcasts to guncode and all its children, so every emitter in the weapon hierarchy
	/// receives "stopemit".
	/// </summary>
	public void stopit(){
		guncode.BroadcastMessage("stopemit",1);
	}
}
