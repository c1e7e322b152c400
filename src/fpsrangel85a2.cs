/*
 * Sets up one weapon from the attachments fitted on `guncode`, where a part counts as fitted when
 * its Renderer is enabled. `Start` reads those flags once to enable UI buttons, pick the magazine
 * size and choose the zoom sprite. The overrides then use the same flags during play for shot
 * sounds, the reload animation, the ejection counter, the field of view and aim positioning.
 * `bombf` and `shotgunf` both start `backforward`, which fires the underbarrel shotgun or grenade
 * launcher and animates it. The `shotgunwaited` flag makes sure only one such animation runs at a
 * time.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using DG.Tweening.Plugins.Options;

public class fpsrangel85a2 : fpsrangemain {
	/// <summary>
	/// Runs once on start. Each check is a first-match chain, so when several parts in one group
	/// are visible, the lowest-listed one decides.
	/// </summary>
	public void Start(){
		if(guncode.sightsmaterial[6].GetComponent<Renderer>().enabled){
			GameObject.Find("thermal").SendMessage("work","green");
		}
		// The grenade launcher (rail parts 9 or 12) and the shotgun (rail part 5) exclude each
		// other, and the shotgun is skipped in zombie mode. `backforward` later tells 9 and 12
		// apart again to choose which pivot it animates.
		if(guncode.bottomrailmaterial[9].GetComponent<Renderer>().enabled || guncode.bottomrailmaterial[12].GetComponent<Renderer>().enabled){
			GameObject.Find("Bomb Button").SendMessage("enablethis");
			m203=true;
		}else if(guncode.bottomrailmaterial[5].GetComponent<Renderer>().enabled && !zombiemode){
			GameObject.Find("Shotgun Button").SendMessage("enablethis");
			shotgun=true;
		}
		// Magazine size comes from the first visible magazine part, e.g. part 1 gives 15 and part
		// 3 gives 100. If none is visible, `bulletfull` keeps whatever value it already had.
		if(guncode.magazinematerial[0].GetComponent<Renderer>().enabled){
			bulletfull=30;
		}else if(guncode.magazinematerial[1].GetComponent<Renderer>().enabled){
			bulletfull=15;
		}else if(guncode.magazinematerial[2].GetComponent<Renderer>().enabled){
			bulletfull=30;
		}else if(guncode.magazinematerial[3].GetComponent<Renderer>().enabled){
			bulletfull=100;
		}
		// Called only after `bulletfull` is set, so it sees the chosen magazine size.
		startbullet();
		// At most one side-rail button is enabled, checked in the order anpeq, flash, laser. Each
		// pair of parts (2/5, 0/3, 1/4) maps to the same button.
		if(guncode.siderailmaterial[2].GetComponent<Renderer>().enabled || guncode.siderailmaterial[5].GetComponent<Renderer>().enabled){
			GameObject.Find("SideAnpeq Button").SendMessage("enablethis");
		}else if(guncode.siderailmaterial[0].GetComponent<Renderer>().enabled || guncode.siderailmaterial[3].GetComponent<Renderer>().enabled){
			GameObject.Find("SideFlash Button").SendMessage("enablethis");
		}else if(guncode.siderailmaterial[1].GetComponent<Renderer>().enabled || guncode.siderailmaterial[4].GetComponent<Renderer>().enabled){
			GameObject.Find("SideLaser Button").SendMessage("enablethis");
		}
		if(guncode.sightsnumber!=0 || guncode.sightsnumber!=1){
			// Sights 2, 3 and 4 choose one of five sprite variants by `guntexture` (0 to 4) and
			// also start the colored crosshair. Sights 5 and 6 use a single sprite. Any other
			// sight number sends nothing.
			if(guncode.sightsnumber==5){
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_acog"));
			}else if(guncode.sightsnumber==3){
				// If `guntexture` is outside 0 to 4, no sprite is sent, but the crosshair below is
				// still started.
				if(guntexture==0){
					GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_aimpointa"));
				}
				if(guntexture==1){
					GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_aimpointb"));
				}
				if(guntexture==2){
					GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_aimpointc"));
				}
				if(guntexture==3){
					GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_aimpointd"));
				}
				if(guntexture==4){
					GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_aimpointe"));
				}
				GameObject.Find("colored crosshair").SendMessage("work");
			}else if(guncode.sightsnumber==4){
				if(guntexture==0){
					GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_holographica"));
				}
				if(guntexture==1){
					GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_holographicb"));
				}
				if(guntexture==2){
					GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_holographicc"));
				}
				if(guntexture==3){
					GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_holographicd"));
				}
				if(guntexture==4){
					GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_holographice"));
				}
				GameObject.Find("colored crosshair").SendMessage("work");
			}else if(guncode.sightsnumber==2){
				if(guntexture==0){
					GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_reflexa"));
				}
				if(guntexture==1){
					GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_reflexb"));
				}
				if(guntexture==2){
					GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_reflexc"));
				}
				if(guntexture==3){
					GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_reflexd"));
				}
				if(guntexture==4){
					GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_reflexe"));
				}
				GameObject.Find("colored crosshair").SendMessage("work");
			}else if(guncode.sightsnumber==6){
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/nv_scope"));
			}
		}
	}
	/// <summary>
	/// The first visible barrel part from 0 to 5 decides the shot. Parts 3 and 4 play `shootgunsl`
	/// and the others play `shootgun`, always at half volume. That barrel's hierarchy then gets
	/// `Startbuild` with "1". If no barrel is visible, nothing plays.
	/// </summary>
	public override void shootvoices(){
		if(guncode.barrelmaterial[0].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgun,0.5f);
			guncode.barrelmaterial[0].BroadcastMessage("Startbuild","1");
		}else if(guncode.barrelmaterial[1].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgun,0.5f);
			guncode.barrelmaterial[1].BroadcastMessage("Startbuild","1");
		}else if(guncode.barrelmaterial[2].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgun,0.5f);
			guncode.barrelmaterial[2].BroadcastMessage("Startbuild","1");
		}else if(guncode.barrelmaterial[3].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgunsl,0.5f);
			guncode.barrelmaterial[3].BroadcastMessage("Startbuild","1");
		}else if(guncode.barrelmaterial[4].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgunsl,0.5f);
			guncode.barrelmaterial[4].BroadcastMessage("Startbuild","1");
		}else if(guncode.barrelmaterial[5].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgun,0.5f);
			guncode.barrelmaterial[5].BroadcastMessage("Startbuild","1");
		}
	}
	/// <summary>
	/// Plays the magazine sound, then lowers the magazine piece over 0.6 s and raises it back over
	/// 0.6 s. `reloadbullet` is only reached after both tweens complete, about 1.2 s later.
	/// </summary>
	public override IEnumerator reload(){
		if(guncode.magazinematerial[0].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(magazine);
		}
		if(guncode.magazinematerial[2].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(drummagazine);
		}else if(guncode.magazinematerial[1].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(magazine);
		}else if(guncode.magazinematerial[3].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(drummagazine);
		}else if(guncode.magazinematerial[2].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(dualmag1);
		}
		// With magazine part 2, `magazinecount` flips between 0 and 1 on each reload. Starting at
		// 0, the first reload sets it to 1 (x = 0) and the second sets it to 0 (x = 0.36).
		if(guncode.magazinematerial[2].GetComponent<Renderer>().enabled){
			magazinecount++;
			if(magazinecount==2){
				magazinecount=0;
			}
		}
		yield return magazinepiece.transform.DOLocalMoveY(-4.5f,0.6f).WaitForCompletion();
		// The sideways x shift is applied between the two tweens, while the piece sits at the
		// lowered y of -4.5.
		if(guncode.magazinematerial[2].GetComponent<Renderer>().enabled && magazinecount==0){
			magazinepiece.transform.localPosition=new Vector3(0.36f,magazinepiece.transform.localPosition.y,magazinepiece.transform.localPosition.z);
		}else{
			magazinepiece.transform.localPosition=new Vector3(0f,magazinepiece.transform.localPosition.y,magazinepiece.transform.localPosition.z);
		}
		yield return magazinepiece.transform.DOLocalMoveY(0f,0.6f).WaitForCompletion();
		reloadbullet();
	}
	/// <summary>
	/// Sends the current index before advancing it, so the values run 0 to 11 and then wrap: after
	/// 11 the next call sends 0.
	/// </summary>
	public override IEnumerator throwbullet(){
		guncode.bodymaterial[0].BroadcastMessage("jump",bulletcount);
		bulletcount++;
		if(bulletcount==12){
			bulletcount=0;
		}
		yield return null;
	}
	/// <summary>
	/// Only sight 5 changes the camera, narrowing it to 10 degrees. Other sights leave the field of
	/// view as it is.
	/// </summary>
	public override void fieldofview(){
		if(guncode.sightsnumber==5){
			Camera.main.fieldOfView=10f;
		}
	}
	/// <summary>
	/// Starts `backforward` as its own coroutine and returns after one frame, without waiting for
	/// the firing animation to finish.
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
	/// `shotgunwaited` acts as a lock. It is cleared before the first yield and set again at the
	/// end, so presses during an animation return at once. If `checkgrenadeshooting` returns false,
	/// the method exits with the lock untouched.
	/// </summary>
	public IEnumerator backforward(){
		if(shotgunwaited){
		if(!checkgrenadeshooting()){
		yield break;
		}
		shotgunwaited=false;
		if(shotgun){
			guncode.bottomrailmaterial[5].BroadcastMessage("Startbuild","1");
			GetComponent<AudioSource>().PlayOneShot(shotguns);
			// One shotgun shot calls `shotgunfire` eight times.
			for(int i=0;i<8;i++){
				shotgunfire();
			}
		}
		if(shotgun){
			goback();
			yield return new WaitForSeconds(0.3f);
			// The pump part 7 moves back 0.4 per physics step until z is at most 1.5, then forward
			// until z is at least 5.23. From 5.23209 it takes 10 steps back to 1.23209 and 10
			// steps forward again. The snap then removes any float drift.
			while(guncode.bottomrailmaterial[7].transform.localPosition.z>1.5f){
				guncode.bottomrailmaterial[7].transform.localPosition-=new Vector3(0f,0f,0.4f);
				yield return new WaitForFixedUpdate();
			}
			while(guncode.bottomrailmaterial[7].transform.localPosition.z<5.23f){
				guncode.bottomrailmaterial[7].transform.localPosition+=new Vector3(0f,0f,0.4f);
				yield return new WaitForFixedUpdate();
			}
			guncode.bottomrailmaterial[7].transform.localPosition=new Vector3(guncode.bottomrailmaterial[7].transform.localPosition.x,guncode.bottomrailmaterial[7].transform.localPosition.y,5.23209f);
		}else if(m203 && guncode.bottomrailmaterial[9].GetComponent<Renderer>().enabled){
			// Creates a round on first use, parented to the pivot with a fixed local pose, so
			// `bombthrow` always has a target.
			if(bomb[0]==null){
				bomb[0] = (GameObject)Instantiate(instbomb, new Vector3(0.08110933f,0.8901829f,-9.24437f), Quaternion.identity);
				bomb[0].transform.parent=guncode.bottomrailmaterial[10].transform;
				bomb[0].transform.localPosition=new Vector3(-3.075608f,0.9147974f,0.2028878f);
				bomb[0].transform.localEulerAngles=new Vector3(358.5f,89.5f,0f);
				bomb[0].transform.localScale=new Vector3(1.82f,2.42f,1.82f);
			}
			GetComponent<AudioSource>().PlayOneShot(m203s);
			// After the 0.3 s wait, the thrown round is only released from `bomb[0]`, not
			// destroyed, and a fresh round is created in its place.
			bomb[0].SendMessage("bombthrow");
			goback();
			yield return new WaitForSeconds(0.3f);
			bomb[0]=null;
			bomb[0] = (GameObject)Instantiate(instbomb, new Vector3(0.08110933f,0.8901829f,-9.24437f), Quaternion.identity);
			bomb[0].transform.parent=guncode.bottomrailmaterial[10].transform;
			bomb[0].transform.localPosition=new Vector3(-3.075608f,0.9147974f,0.2028878f);
			bomb[0].transform.localEulerAngles=new Vector3(358.5f,89.5f,0f);
			bomb[0].transform.localScale=new Vector3(1.82f,2.42f,1.82f);
			// The new round starts at x = -20 and slides in by 2 per step. From -20 this takes 9
			// steps, ending at -2, and the snap below puts it back at -3.075608.
			bomb[0].transform.localPosition=new Vector3(-20f,bomb[0].transform.localPosition.y,bomb[0].transform.localPosition.z);
			// The pivot opens by 2 degrees per step until y reaches 120 (15 steps from 90), waits
			// while the round slides in, then closes until y is at most 92 (14 steps) and is
			// snapped to 90.
			while(guncode.bottomrailmaterial[10].transform.localEulerAngles.y<120f){
				guncode.bottomrailmaterial[10].transform.localEulerAngles+=new Vector3(0f,2f,0f);
				yield return new WaitForFixedUpdate();
			}
			while(bomb[0].transform.localPosition.x<-3.075608f){
				bomb[0].transform.localPosition+=new Vector3(2f,0f,0f);
				yield return new WaitForFixedUpdate();
			}
			bomb[0].transform.localPosition=new Vector3(-3.075608f,bomb[0].transform.localPosition.y,bomb[0].transform.localPosition.z);
			yield return new WaitForFixedUpdate();
			while(guncode.bottomrailmaterial[10].transform.localEulerAngles.y>92f){
				guncode.bottomrailmaterial[10].transform.localEulerAngles-=new Vector3(0f,2f,0f);
				yield return new WaitForFixedUpdate();
			}
			guncode.bottomrailmaterial[10].transform.localEulerAngles=new Vector3(guncode.bottomrailmaterial[10].transform.localEulerAngles.x,90f,guncode.bottomrailmaterial[10].transform.localEulerAngles.z);
			// The reloaded round is hidden but kept in `bomb[0]`. Because it is not null, the next
			// shot reuses it instead of creating another.
			bomb[0].GetComponent<Renderer>().enabled=false;
		}else if(m203 && guncode.bottomrailmaterial[12].GetComponent<Renderer>().enabled){
			if(bomb[0]==null){
				bomb[0] = (GameObject)Instantiate(instbomb, new Vector3(0.08110933f,0.8901829f,-9.24437f), Quaternion.identity);
				bomb[0].transform.parent=guncode.bottomrailmaterial[13].transform;
				bomb[0].transform.localPosition=new Vector3(-3.075608f,0.9147974f,0.2028878f);
				bomb[0].transform.localEulerAngles=new Vector3(358.5f,89.5f,0f);
				bomb[0].transform.localScale=new Vector3(1.82f,2.42f,1.82f);
			}
			GetComponent<AudioSource>().PlayOneShot(m203s);
			bomb[0].SendMessage("bombthrow");
			goback();
			yield return new WaitForSeconds(0.3f);
			bomb[0]=null;
			bomb[0] = (GameObject)Instantiate(instbomb, new Vector3(0.08110933f,0.8901829f,-9.24437f), Quaternion.identity);
			bomb[0].transform.parent=guncode.bottomrailmaterial[13].transform;
			bomb[0].transform.localPosition=new Vector3(-3.075608f,0.9147974f,0.2028878f);
			bomb[0].transform.localEulerAngles=new Vector3(358.5f,89.5f,0f);
			bomb[0].transform.localScale=new Vector3(1.82f,2.42f,1.82f);
			bomb[0].transform.localPosition=new Vector3(-20f,bomb[0].transform.localPosition.y,bomb[0].transform.localPosition.z);
			while(guncode.bottomrailmaterial[13].transform.localEulerAngles.y<120f){
				guncode.bottomrailmaterial[13].transform.localEulerAngles+=new Vector3(0f,2f,0f);
				yield return new WaitForFixedUpdate();
			}
			while(bomb[0].transform.localPosition.x<-3.075608f){
				bomb[0].transform.localPosition+=new Vector3(2f,0f,0f);
				yield return new WaitForFixedUpdate();
			}
			bomb[0].transform.localPosition=new Vector3(-3.075608f,bomb[0].transform.localPosition.y,bomb[0].transform.localPosition.z);
			yield return new WaitForFixedUpdate();
			while(guncode.bottomrailmaterial[13].transform.localEulerAngles.y>92f){
				guncode.bottomrailmaterial[13].transform.localEulerAngles-=new Vector3(0f,2f,0f);
				yield return new WaitForFixedUpdate();
			}
			guncode.bottomrailmaterial[13].transform.localEulerAngles=new Vector3(guncode.bottomrailmaterial[13].transform.localEulerAngles.x,90f,guncode.bottomrailmaterial[13].transform.localEulerAngles.z);
			bomb[0].GetComponent<Renderer>().enabled=false;
		}
		// Releases the lock so the next `bombf` or `shotgunf` call can fire.
		shotgunwaited=true;
		}
	}
	/// <summary>
	/// True for sights 0, 1 and 7, which are the only sights `positionit` moves the gun for.
	/// </summary>
	public override bool checkpositioning(){
		if(guncode.sightsnumber==0 || guncode.sightsnumber==1 || guncode.sightsnumber==7){
			return true;
		}
		return false;
	}
	/// <summary>
	/// Tweens the gun to its aim position in 0.3 s. Sight 7 sits higher (y -0.122 instead of
	/// -0.163). For any other sight, the coroutine ends without moving the gun.
	/// </summary>
	public override IEnumerator positionit(){
		if(guncode.sightsnumber==0 || guncode.sightsnumber==1){
			yield return gunnow.transform.DOLocalMove(new Vector3(0f,-0.163f,0.18f),0.3f).WaitForCompletion();
		}else if(guncode.sightsnumber==7){
			yield return gunnow.transform.DOLocalMove(new Vector3(0f,-0.122f,0.18f),0.3f).WaitForCompletion();
		}
	}
	/// <summary>
	/// Returns the gun to one fixed rest position in 0.3 s, whatever sight is fitted.
	/// </summary>
	public override IEnumerator unpositionit(){
		yield return gunnow.transform.DOLocalMove(new Vector3(0.09589676f,-0.1722827f,0.3431669f),0.3f).WaitForCompletion();
	}
}
