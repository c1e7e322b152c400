/*
 * Drives a shotgun built from interchangeable parts: Start reads which part renderers are visible
 * to pick the trigger, side and bottom rail attachments, their UI buttons and the magazine size,
 * then shows the full round count. shoot, reload, stungunf, bombf and shotgunf are coroutines that
 * each guard themselves with a bool flag (waited, reloading, stungunworking, shotgunwaited) so a
 * second call while one is running does nothing. Animation is done mostly by stepping
 * localPosition once per frame or fixed step, with DOTween used for magazine swaps and iTween for
 * the under-barrel recoil. The bullet count and its text are changed only when a shot cycle or a
 * reload finishes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

using DG.Tweening;



public class shootgunshotgun : shootgunmain {
	/// <summary>
	/// Moved down and back up by DOTween during a magazine reload; used only when magazine 0 or 1
	/// is visible.
	/// </summary>
	public GameObject magazinepiece;
	/// <summary>
	/// Stays true for the 0.3 s a stun shot lasts, so calls made in that time are ignored.
	/// </summary>
	bool stungunworking;
	/// <summary>
	/// A single shell model, shown and raised once for each round loaded by bulletsloading.
	/// </summary>
	public Transform shotgunbullet;
	/// <summary>
	/// Passed to "jump" on each ejection; throwbullet makes it alternate 1, 2, 1, 2.
	/// </summary>
	public int sgbul=1;
	
	
	// Use this for initialization
	public void Start () {
		bullettext = GameObject.Find("Bullet Text").GetComponent<Text>();
		// Used as both pauses around the pump in shoot, so it sets how fast the gun can fire
		// again.
		accuracy = 0.15f;
		// Each of the three branches takes bodymaterial[2] as the trigger; if none of the three
		// renderers is visible, trigger is left as it was.
		if(guncode.bodymaterial[2].GetComponent<Renderer>().enabled==true){
			trigger=guncode.bodymaterial[2].transform;	
		}else if(guncode.bodymaterial[5].GetComponent<Renderer>().enabled==true){
			trigger=guncode.bodymaterial[2].transform;
		}else if(guncode.bodymaterial[8].GetComponent<Renderer>().enabled==true){
			trigger=guncode.bodymaterial[2].transform;
		}
		for(int s=0; s<guncode.siderailmaterial.Length; s++){			
			// The null check keeps the first visible side rail part; later visible ones are
			// ignored.
			if(sidenow==null && guncode.siderailmaterial[s].GetComponent<Renderer>().enabled==true){
				sidenow=guncode.siderailmaterial[s];
			}
		}
		for(int b=0; b<guncode.bottomrailmaterial.Length; b++){			
			if(bottomnow==null && guncode.bottomrailmaterial[b].GetComponent<Renderer>().enabled==true){
				bottomnow=guncode.bottomrailmaterial[b];
			}
		}
		// The else-if chain enables at most one side button, in the order anpeq (13–15), flash
		// (7–9), laser (10–12).
		if(guncode.siderailmaterial[13].GetComponent<Renderer>().enabled==true || guncode.siderailmaterial[14].GetComponent<Renderer>().enabled==true || guncode.siderailmaterial[15].GetComponent<Renderer>().enabled==true){
			GameObject.Find("SideAnpeq Button").SendMessage("enablethis");
		}else if(guncode.siderailmaterial[7].GetComponent<Renderer>().enabled==true || guncode.siderailmaterial[8].GetComponent<Renderer>().enabled==true || guncode.siderailmaterial[9].GetComponent<Renderer>().enabled==true){
			GameObject.Find("SideFlash Button").SendMessage("enablethis");
		}else if(guncode.siderailmaterial[10].GetComponent<Renderer>().enabled==true || guncode.siderailmaterial[11].GetComponent<Renderer>().enabled==true || guncode.siderailmaterial[12].GetComponent<Renderer>().enabled==true){
			GameObject.Find("SideLaser Button").SendMessage("enablethis");
		}
		// Only one bottom button is enabled; the launcher on part 10 wins and also sets m203,
		// which makes backforward play the bomb sequence.
		if(guncode.bottomrailmaterial[10].GetComponent<Renderer>().enabled==true){
			GameObject.Find("Bomb Button").SendMessage("enablethis");
			m203=true;
		}else if(guncode.bottomrailmaterial[16].GetComponent<Renderer>().enabled==true || guncode.bottomrailmaterial[18].GetComponent<Renderer>().enabled==true){
			GameObject.Find("Stungun Button").SendMessage("enablethis");
		}else if(guncode.bottomrailmaterial[5].GetComponent<Renderer>().enabled==true || guncode.bottomrailmaterial[6].GetComponent<Renderer>().enabled==true || guncode.bottomrailmaterial[7].GetComponent<Renderer>().enabled==true){
			GameObject.Find("BottomFlash Button").SendMessage("enablethis");
		}else if(guncode.bottomrailmaterial[8].GetComponent<Renderer>().enabled==true || guncode.bottomrailmaterial[9].GetComponent<Renderer>().enabled==true){
			GameObject.Find("BottomLaser Button").SendMessage("enablethis");
		}
		// Magazine 0 holds 13 and magazine 1 holds 20; with neither visible the gun is fed by hand
		// and holds 8, which also picks the loading path in reload.
		if(guncode.magazinematerial[0].GetComponent<Renderer>().enabled==true){
			bulletfull=13;
		}else if(guncode.magazinematerial[1].GetComponent<Renderer>().enabled==true){
			bulletfull=20;
		}else{
			bulletfull=8;
		}
		bullet = bulletfull;
		bullettext.text = ""+bullet;
	}
	
	/// <summary>
	/// Pushes the under-rail trigger parts (12 back, 17 and 19 forward) for 0.2 s, then sets z back
	/// to 0; started without waiting, so it runs beside the rest of backforward.
	/// </summary>
	public IEnumerator triggers(){
		guncode.bottomrailmaterial[12].transform.localPosition = new Vector3(guncode.bottomrailmaterial[12].transform.localPosition.x, guncode.bottomrailmaterial[12].transform.localPosition.y, -0.015f);
		guncode.bottomrailmaterial[17].transform.localPosition = new Vector3(guncode.bottomrailmaterial[17].transform.localPosition.x, guncode.bottomrailmaterial[17].transform.localPosition.y, 0.015f);
		guncode.bottomrailmaterial[19].transform.localPosition = new Vector3(guncode.bottomrailmaterial[19].transform.localPosition.x, guncode.bottomrailmaterial[19].transform.localPosition.y, 0.015f);
		yield return new WaitForSeconds (0.2f);
		guncode.bottomrailmaterial[12].transform.localPosition = new Vector3(guncode.bottomrailmaterial[12].transform.localPosition.x, guncode.bottomrailmaterial[12].transform.localPosition.y, 0f);
		guncode.bottomrailmaterial[17].transform.localPosition = new Vector3(guncode.bottomrailmaterial[17].transform.localPosition.x, guncode.bottomrailmaterial[17].transform.localPosition.y, 0f);
		guncode.bottomrailmaterial[19].transform.localPosition = new Vector3(guncode.bottomrailmaterial[19].transform.localPosition.x, guncode.bottomrailmaterial[19].transform.localPosition.y, 0f);
		
	}
	
	public override IEnumerator bombf(){
		StartCoroutine(backforward());
		yield return null;
	}
	
	public override IEnumerator shotgunf(){
		StartCoroutine(backforward());
		yield return null;
	}
	
	/// <summary>
	/// shotgunwaited acts as the busy flag; the caller must have it true for anything to happen,
	/// and it is set true again only at the end of this routine.
	/// </summary>
	public IEnumerator backforward(){
		if(shotgunwaited==true){
			shotgunwaited=false;
			StartCoroutine(triggers());
			shotgunwaited=false;
			if(m203==true){
				GetComponent<AudioSource>().PlayOneShot(m203s);
			}
			// The gun is snapped back to x = -2.5 and iTween eases it to -2 over 0.25 s as recoil;
			// that tween is not waited on.
			gunnow.transform.position=new Vector3(-2.5f, gunnow.transform.position.y, gunnow.transform.position.z);
			iTween.MoveTo(gunnow, iTween.Hash("x", -2f, "time", .25f, "easetype", "easeInOutCirc", "islocal", true));
			if(m203==true){
				shotgunwaited=false;
				bomb[0].GetComponent<Renderer>().enabled=true;
				// The round is pushed to z 0.3 and then 1.6 over two fixed steps to show it
				// leaving, then dropped to y -1.4, z -0.695 below the launcher so the reload can
				// start.
				bomb[0].transform.localPosition=new Vector3(bomb[0].transform.localPosition.x,bomb[0].transform.localPosition.y,0.3f);
				yield return new WaitForFixedUpdate();
				bomb[0].transform.localPosition=new Vector3(bomb[0].transform.localPosition.x,bomb[0].transform.localPosition.y,1.6f);
				yield return new WaitForFixedUpdate();
				bomb[0].transform.localPosition=new Vector3(bomb[0].transform.localPosition.x, -1.4f, bomb[0].transform.localPosition.z);
				bomb[0].transform.localPosition=new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, -0.695f);
				// Part 11 slides forward 0.05 per frame until z reaches 0.65; starting at 0.04
				// that takes 13 frames (0.04 + 13 × 0.05 = 0.69).
				while(guncode.bottomrailmaterial[11].transform.localPosition.z<0.65f){
					guncode.bottomrailmaterial[11].transform.localPosition=new Vector3(guncode.bottomrailmaterial[11].transform.localPosition.x, guncode.bottomrailmaterial[11].transform.localPosition.y, guncode.bottomrailmaterial[11].transform.localPosition.z+0.05f);
					yield return null;
				}
				// The round rises 0.1 per frame from -1.4 until it passes 0.45, which takes 19
				// frames, and is then set to exactly 0.45.
				while(bomb[0].transform.localPosition.y<0.45f){
					bomb[0].transform.localPosition=new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y+(0.1f), bomb[0].transform.localPosition.z);
					yield return null;
				}
				bomb[0].transform.localPosition=new Vector3(bomb[0].transform.localPosition.x, 0.45f, bomb[0].transform.localPosition.z);
				// Part 11 slides back until z is 0.1 or less, then is set to 0.04 so each cycle
				// starts from the same place.
				while(guncode.bottomrailmaterial[11].transform.localPosition.z>0.1f){
					guncode.bottomrailmaterial[11].transform.localPosition=new Vector3(guncode.bottomrailmaterial[11].transform.localPosition.x, guncode.bottomrailmaterial[11].transform.localPosition.y, guncode.bottomrailmaterial[11].transform.localPosition.z-0.05f);
					yield return null;
				}
				guncode.bottomrailmaterial[11].transform.localPosition=new Vector3(guncode.bottomrailmaterial[11].transform.localPosition.x, guncode.bottomrailmaterial[11].transform.localPosition.y, 0.04f);
				yield return new WaitForFixedUpdate();
				yield return new WaitForFixedUpdate();
				bomb[0].GetComponent<Renderer>().enabled=false;
			}
			shotgunwaited=true;
		}
	}
	
	/// <summary>
	/// Only the first visible stun part, 16 or else 18, is animated; if neither is visible, only
	/// the sound plays and the 0.3 s lockout still applies.
	/// </summary>
	public override IEnumerator stungunf(){
		if(stungunworking==false){
			stungunworking=true;
			// Setting clip and calling Play replaces anything else playing on that clip, unlike
			// the PlayOneShot calls used elsewhere.
			GetComponent<AudioSource>().clip=stunguns;
			GetComponent<AudioSource>().Play();
			if(guncode.bottomrailmaterial[16].GetComponent<Renderer>().enabled==true){
				guncode.bottomrailmaterial[17].transform.localPosition=new Vector3(guncode.bottomrailmaterial[17].transform.localPosition.x, guncode.bottomrailmaterial[17].transform.localPosition.y, 0.08f);
				guncode.bottomrailmaterial[16].BroadcastMessage("Startbuild", true); 
			}else if(guncode.bottomrailmaterial[18].GetComponent<Renderer>().enabled==true){
				guncode.bottomrailmaterial[19].transform.localPosition=new Vector3(guncode.bottomrailmaterial[19].transform.localPosition.x, guncode.bottomrailmaterial[19].transform.localPosition.y, 0.08f);
				guncode.bottomrailmaterial[18].BroadcastMessage("Startbuild", true);
			}
			yield return new WaitForSeconds(0.25f);
			if(guncode.bottomrailmaterial[16].GetComponent<Renderer>().enabled==true){
				guncode.bottomrailmaterial[17].transform.localPosition=new Vector3(guncode.bottomrailmaterial[17].transform.localPosition.x, guncode.bottomrailmaterial[17].transform.localPosition.y, 0.085f);
				guncode.bottomrailmaterial[16].BroadcastMessage("Startbuild", false);
			}else if(guncode.bottomrailmaterial[18].GetComponent<Renderer>().enabled==true){
				guncode.bottomrailmaterial[19].transform.localPosition=new Vector3(guncode.bottomrailmaterial[19].transform.localPosition.x, guncode.bottomrailmaterial[19].transform.localPosition.y, 0.085f);
				guncode.bottomrailmaterial[18].BroadcastMessage("Startbuild", false);
			}
			yield return new WaitForSeconds(0.05f);
			stungunworking=false;
		}
	}
	
	/// <summary>
	/// Fires only when the last cycle is finished, a round is loaded and no reload is running;
	/// otherwise it ends at once without firing.
	/// </summary>
	public override IEnumerator shoot(){		
		if(waited==true){			
			if(bullet>0){
				if(reloading==false){
					// Cleared first so that calls made during the whole shot and pump sequence are
					// ignored until it is set true at the end.
					waited=false;
					trigger.transform.localPosition=new Vector3(trigger.transform.localPosition.x, trigger.transform.localPosition.y, -0.005f);
					// The first visible muzzle part, or else the first visible barrel, gets the
					// flash and picks the sound: muzzles 2 and 3 use shootgunsl, every other part
					// shootgun. With none visible, nothing plays.
					if(guncode.muzzlematerial[0].GetComponent<Renderer>().enabled){
						GetComponent<AudioSource>().PlayOneShot(shootgun);
						guncode.muzzlematerial[0].BroadcastMessage("Startbuild", "1"); 
					}else if(guncode.muzzlematerial[1].GetComponent<Renderer>().enabled){
						GetComponent<AudioSource>().PlayOneShot(shootgun);
						guncode.muzzlematerial[1].BroadcastMessage("Startbuild", "1"); 
					}else if(guncode.muzzlematerial[2].GetComponent<Renderer>().enabled){
						GetComponent<AudioSource>().PlayOneShot(shootgunsl);
						guncode.muzzlematerial[2].BroadcastMessage("Startbuild", "1"); 
					}else if(guncode.muzzlematerial[3].GetComponent<Renderer>().enabled){
						GetComponent<AudioSource>().PlayOneShot(shootgunsl);
						guncode.muzzlematerial[3].BroadcastMessage("Startbuild", "1"); 
					}else if(guncode.barrelmaterial[0].GetComponent<Renderer>().enabled){
						GetComponent<AudioSource>().PlayOneShot(shootgun);
						guncode.barrelmaterial[0].BroadcastMessage("Startbuild", "1"); 
					}else if(guncode.barrelmaterial[1].GetComponent<Renderer>().enabled){
						GetComponent<AudioSource>().PlayOneShot(shootgun);
						guncode.barrelmaterial[1].BroadcastMessage("Startbuild", "1"); 
					}else if(guncode.barrelmaterial[2].GetComponent<Renderer>().enabled){
						GetComponent<AudioSource>().PlayOneShot(shootgun);
						guncode.barrelmaterial[2].BroadcastMessage("Startbuild", "1"); 
					}else if(guncode.barrelmaterial[3].GetComponent<Renderer>().enabled){
						GetComponent<AudioSource>().PlayOneShot(shootgun);
						guncode.barrelmaterial[3].BroadcastMessage("Startbuild", "1"); 
					}else if(guncode.barrelmaterial[4].GetComponent<Renderer>().enabled){
						GetComponent<AudioSource>().PlayOneShot(shootgun);
						guncode.barrelmaterial[4].BroadcastMessage("Startbuild", "1"); 
					}
					// Kick: the gun jumps to x = -2.2 and returns to -2 after 0.05 s.
					gunnow.transform.position=new Vector3(-2.2f, gunnow.transform.position.y, gunnow.transform.position.z);
					yield return new WaitForSeconds(0.05f);
					gunnow.transform.position=new Vector3(-2f, gunnow.transform.position.y, gunnow.transform.position.z);
					yield return new WaitForSeconds(accuracy);
					GetComponent<AudioSource>().PlayOneShot(pump);
					// The pump (handguard 1) moves back 0.018 per fixed step to -0.072, then
					// forward to 0 in the same steps.
					guncode.handguardmaterial[1].transform.localPosition=new Vector3(guncode.handguardmaterial[1].transform.localPosition.x, guncode.handguardmaterial[1].transform.localPosition.y, -0.018f);
					yield return new WaitForFixedUpdate();
					guncode.handguardmaterial[1].transform.localPosition=new Vector3(guncode.handguardmaterial[1].transform.localPosition.x, guncode.handguardmaterial[1].transform.localPosition.y, -0.036f);
					yield return new WaitForFixedUpdate();
					guncode.handguardmaterial[1].transform.localPosition=new Vector3(guncode.handguardmaterial[1].transform.localPosition.x, guncode.handguardmaterial[1].transform.localPosition.y, -0.054f);
					yield return new WaitForFixedUpdate();
					guncode.handguardmaterial[1].transform.localPosition=new Vector3(guncode.handguardmaterial[1].transform.localPosition.x, guncode.handguardmaterial[1].transform.localPosition.y, -0.072f);
					// The shell is ejected at the rearmost point of the pump stroke.
					throwbullet();
					yield return new WaitForFixedUpdate();
					guncode.handguardmaterial[1].transform.localPosition=new Vector3(guncode.handguardmaterial[1].transform.localPosition.x, guncode.handguardmaterial[1].transform.localPosition.y, -0.054f);
					yield return new WaitForFixedUpdate();
					guncode.handguardmaterial[1].transform.localPosition=new Vector3(guncode.handguardmaterial[1].transform.localPosition.x, guncode.handguardmaterial[1].transform.localPosition.y, -0.036f);
					yield return new WaitForFixedUpdate();
					guncode.handguardmaterial[1].transform.localPosition=new Vector3(guncode.handguardmaterial[1].transform.localPosition.x, guncode.handguardmaterial[1].transform.localPosition.y, -0.018f);
					yield return new WaitForFixedUpdate();
					guncode.handguardmaterial[1].transform.localPosition=new Vector3(guncode.handguardmaterial[1].transform.localPosition.x, guncode.handguardmaterial[1].transform.localPosition.y, 0f);
					yield return new WaitForSeconds(accuracy);
					// The round is taken off only after the pump and the second pause, so the
					// counter still shows the old number while the gun cycles.
					bullet=bullet-1;
					bullettext.text = ""+bullet;
					trigger.transform.localPosition=new Vector3(trigger.transform.localPosition.x, trigger.transform.localPosition.y, 0f);
					waited=true;
				}
			}
		}
	}
	
	public override IEnumerator reload(){
		// Does nothing while a reload is running or when the gun is already full.
		if(reloading==false && bullet!=bulletfull){
			reloading=true;
			if(guncode.magazinematerial[0].GetComponent<Renderer>().enabled==true || guncode.magazinematerial[1].GetComponent<Renderer>().enabled==true){
				GetComponent<AudioSource>().PlayOneShot(magazine);
				// Magazine swap: 0.6 s down to y -0.8, then 0.6 s back to 0, with each tween
				// waited on before the next.
				yield return magazinepiece.transform.DOLocalMoveY(-0.8f,0.6f).WaitForCompletion();
				yield return magazinepiece.transform.DOLocalMoveY(0f,0.6f).WaitForCompletion();
			}else{
				yield return StartCoroutine (bulletsloading());
			}
			// Set to full in both cases; after bulletsloading the count is already full, so this
			// only repeats it.
			bullet = bulletfull;
			bullettext.text = ""+bullet;
			reloading=false;
		}
	}
	
	/// <summary>
	/// Sends the current shell number and advances it: 1 → 2, and 2 → 3, which is reset to 1.
	/// </summary>
	public void throwbullet(){
		guncode.handguardmaterial[0].BroadcastMessage("jump",sgbul); 
		sgbul=sgbul+1;
		if(sgbul==3) sgbul=1;
	}		
	
	public IEnumerator bulletsloading(){
		shotgunbullet.gameObject.GetComponent<Renderer>().enabled=true;
		// One round per pass until the count reaches bulletfull; this works only while bullet is
		// below bulletfull, which reload checks before starting.
		while(bullet!=bulletfull){
			shotgunbullet.localPosition=new Vector3(shotgunbullet.localPosition.x, -0.6f, shotgunbullet.localPosition.z);
			// The shell rises 0.04 per frame from -0.6 and stops once y is 0.02 or more: 16
			// frames, ending at 0.04.
			while(shotgunbullet.localPosition.y<0.02f){
				shotgunbullet.localPosition=new Vector3(shotgunbullet.localPosition.x, shotgunbullet.localPosition.y+0.04f, shotgunbullet.localPosition.z);
				yield return null;
			}
			GetComponent<AudioSource>().PlayOneShot(shotguns);
			bullet=bullet+1;
			bullettext.text = ""+bullet;
			yield return null;
		}
		// Parks the shell at y 0.055 and hides it once loading ends.
		shotgunbullet.localPosition=new Vector3(shotgunbullet.localPosition.x, 0.055f, shotgunbullet.localPosition.z);
		shotgunbullet.gameObject.GetComponent<Renderer>().enabled=false;
	}
}
