/*
 * Configures one weapon from whichever attachment renderers are enabled on guncode, then supplies
 * that weapon's overrides for firing sound, reload, zoom, underbarrel firing and aiming pose.
 * Start runs once: it enables the matching HUD buttons, sets the m203 or shotgun flag, sets
 * magazine capacity and sends the scope sprite. Those flags later decide which branch backforward
 * takes. bombf and shotgunf both lead into backforward, which uses shotgunwaited as a busy flag so
 * only one underbarrel shot sequence runs at a time.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
public class fpsrangebarold : fpsrangemain {

	/// <summary>
	/// Counts underbarrel shots. backforward increments it after each sequence and wraps it from 4
	/// back to 1, so it cycles through 1, 2 and 3.
	/// </summary>
	public int shotgunbullet=1;
	// Use this for initialization
	void Start () {
        // Sight slot 4 being visible switches the "thermal" object on with the "green" argument.
        if (guncode.sightsmaterial[4].GetComponent<Renderer>().enabled == true)
        {
            GameObject.Find("thermal").SendMessage("work", "green");
        }
		// Side rail parts are grouped by index modulo 3: 0/3/6/9, 1/4/7/10 and 2/5/8/11. Because
		// of the else-if chain, only the first matching group's button is enabled.
		if (guncode.siderailmaterial[0].GetComponent<Renderer>().enabled==true || guncode.siderailmaterial[3].GetComponent<Renderer>().enabled==true || guncode.siderailmaterial[6].GetComponent<Renderer>().enabled==true || guncode.siderailmaterial[9].GetComponent<Renderer>().enabled==true){
			GameObject.Find("SideAnpeq Button").SendMessage("enablethis");
		}
		else if (guncode.siderailmaterial[1].GetComponent<Renderer>().enabled==true || guncode.siderailmaterial[4].GetComponent<Renderer>().enabled==true || guncode.siderailmaterial[7].GetComponent<Renderer>().enabled==true || guncode.siderailmaterial[10].GetComponent<Renderer>().enabled==true){
			GameObject.Find("SideFlash Button").SendMessage("enablethis");
		}
		else if (guncode.siderailmaterial[2].GetComponent<Renderer>().enabled==true || guncode.siderailmaterial[5].GetComponent<Renderer>().enabled==true || guncode.siderailmaterial[8].GetComponent<Renderer>().enabled==true || guncode.siderailmaterial[11].GetComponent<Renderer>().enabled==true){
			GameObject.Find("SideLaser Button").SendMessage("enablethis");
		}
		// The else-if makes m203 and shotgun exclusive, so backforward runs at most one of its two
		// branches. Indices 5 and 16 here match the parts throwbullet(7) and throwbullet(18)
		// target later.
		if (guncode.bottomrailmaterial[2].GetComponent<Renderer>().enabled==true || guncode.bottomrailmaterial[13].GetComponent<Renderer>().enabled==true){
			GameObject.Find("Bomb Button").SendMessage("enablethis");
			m203=true;
		}
		else if (guncode.bottomrailmaterial[5].GetComponent<Renderer>().enabled==true || guncode.bottomrailmaterial[16].GetComponent<Renderer>().enabled==true){
			GameObject.Find("Shotgun Button").SendMessage("enablethis");
			shotgun=true;
		}
		// If neither magazine part is visible, bulletfull keeps whatever value it already had.
		if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled==true){
			bulletfull=30;
		}
		else if (guncode.magazinematerial[1].GetComponent<Renderer>().enabled==true){
			bulletfull=100;
		}
		// Called only after bulletfull has been chosen, so any use of bulletfull inside it sees
		// this magazine's capacity.
		startbullet();
		// sightsnumber picks the sprite family and guntexture (0 to 4) picks variant a to e. A
		// guntexture outside 0 to 4 sends no sprite, but the crosshair still gets "work". Sights 0
		// and 4 send one fixed sprite and no crosshair message. Sight 5 sends nothing here.
		if (guncode.sightsnumber==1){
			if (guntexture==0){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointa"));
			}
			if (guntexture==1){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointb"));
			}
			if (guntexture==2){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointc"));
			}
			if (guntexture==3){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointd"));
			}
			if (guntexture==4){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointe"));
			}
			GameObject.Find("colored crosshair").SendMessage("work");
		}
		else if (guncode.sightsnumber==2){
			if (guntexture==0){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographica"));
			}
			if (guntexture==1){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographicb"));
			}
			if (guntexture==2){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographicc"));
			}
			if (guntexture==3){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographicd"));
			}
			if (guntexture==4){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographice"));
			}
			GameObject.Find("colored crosshair").SendMessage("work");
		}
			else if (guncode.sightsnumber==3){
				if (guntexture==0){
					GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexa"));
				}
				if (guntexture==1){
					GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexb"));
				}
				if (guntexture==2){
					GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexc"));
				}
				if (guntexture==3){
					GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexd"));
				}
				if (guntexture==4){
					GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexe"));
				}
			GameObject.Find("colored crosshair").SendMessage("work");
		}
		else if (guncode.sightsnumber==0){
			GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_acog"));
		}
		else if (guncode.sightsnumber==4){
			GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/nv_scope"));
		}
		
	}
	
	/// <summary>
	/// Only the first visible muzzle part, checked from index 0 to 9, gets a sound and a
	/// "Startbuild" broadcast. Indices 4 and 9 play shootgunsl and the rest play shootgun. With no
	/// muzzle part visible, the shot makes no sound.
	/// </summary>
	public override void shootvoices(){
		if (guncode.muzzlematerial[0].GetComponent<Renderer>().enabled==true){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[0].BroadcastMessage("Startbuild","1");
		}
		else if (guncode.muzzlematerial[1].GetComponent<Renderer>().enabled==true){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[1].BroadcastMessage("Startbuild","1");
		}
		else if (guncode.muzzlematerial[2].GetComponent<Renderer>().enabled==true){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[2].BroadcastMessage("Startbuild","1");
		}
		else if (guncode.muzzlematerial[3].GetComponent<Renderer>().enabled==true){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[3].BroadcastMessage("Startbuild","1");
		}
		else if (guncode.muzzlematerial[4].GetComponent<Renderer>().enabled==true){
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.muzzlematerial[4].BroadcastMessage("Startbuild","1");
		}
		else if (guncode.muzzlematerial[5].GetComponent<Renderer>().enabled==true){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[5].BroadcastMessage("Startbuild","1");
		}
		else if (guncode.muzzlematerial[6].GetComponent<Renderer>().enabled==true){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[6].BroadcastMessage("Startbuild","1");
		}
		else if (guncode.muzzlematerial[7].GetComponent<Renderer>().enabled==true){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[7].BroadcastMessage("Startbuild","1");
		}
		else if (guncode.muzzlematerial[8].GetComponent<Renderer>().enabled==true){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[8].BroadcastMessage("Startbuild","1");
		}
		else if (guncode.muzzlematerial[9].GetComponent<Renderer>().enabled==true){
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.muzzlematerial[9].BroadcastMessage("Startbuild","1");
		}
	}
	
	/// <summary>
	/// Timeline: the magazine slides to local y -12 in 0.5 s, then sits for 0.2 s because the wait
	/// is 0.7 s. It slides back in 0.5 s, and only then does reloadbullet run, about 1.2 s after
	/// the reload starts.
	/// </summary>
	public override IEnumerator reload(){
		GetComponent<AudioSource>().PlayOneShot(magazine);
		iTween.MoveTo(magazinepiece,iTween.Hash("x",0.0f,"y",-12.0f,"z",0.0f,"time",0.5f,"easetype","easeInOutCirc","islocal",true));
		yield return new WaitForSeconds(0.7f);
		iTween.MoveTo(magazinepiece,iTween.Hash("x",0.0f,"y",0.0f,"z",0.0f,"time",0.5f,"easetype","easeInOutCirc","islocal",true));
		yield return new WaitForSeconds(0.5f);
		reloadbullet();
	}
	
	/// <summary>
	/// Only sight 0 narrows the camera to 10 degrees. Other sights leave the field of view as it
	/// is.
	/// </summary>
	public override void fieldofview(){
		if (guncode.sightsnumber==0){
			Camera.main.fieldOfView=10;
		}
	}
	
		
	/// <summary>
	/// backforward runs as its own coroutine, so this one ends after one frame however long the
	/// shot sequence takes. shotgunf below works the same way.
	/// </summary>
	public override IEnumerator bombf(){
		StartCoroutine(backforward());
		yield return null;
	}
	
		public override IEnumerator shotgunf(){
			StartCoroutine(backforward());
		yield return null;
	}
	
	public IEnumerator backforward(){
		// Both early exits happen before shotgunwaited is cleared, so a rejected call never leaves
		// the weapon locked. If neither flag is set, the method drops straight to the counter and
		// re-opens the lock.
		if (shotgunwaited==false){yield break;}
		if (checkgrenadeshooting()==false){yield break;}
		shotgunwaited=false;
		if (shotgun==true){
			GetComponent<AudioSource>().PlayOneShot(shotguns);
			// One sound plays, then shotgunfire runs eight times in the same frame.
			for (int i=0;i<8;i++){
				shotgunfire();
			}
			goback();
			yield return new WaitForSeconds(0.3f);
			// Pump cycle on part 7, or on part 18 if part 7 is hidden: it moves to local z 9.8 in
			// 0.25 s, ejects a shell, and returns to z 13.00844. Counting the 0.3 s after goback,
			// the lock stays closed for 0.9 s.
			if (guncode.bottomrailmaterial[7].GetComponent<Renderer>().enabled==true){
				iTween.MoveTo(guncode.bottomrailmaterial[7].gameObject,iTween.Hash("z",9.8f,"time",0.25f,"easetype","easeInOutCirc","islocal",true));
				yield return new WaitForSeconds(0.3f);
				throwbullet(7);
				iTween.MoveTo(guncode.bottomrailmaterial[7].gameObject,iTween.Hash("z",13.00844f,"time",0.25f,"easetype","easeInOutCirc","islocal",true));
				yield return new WaitForSeconds(0.3f);
			}
			else{
				iTween.MoveTo(guncode.bottomrailmaterial[18].gameObject,iTween.Hash("z",9.8f,"time",0.25f,"easetype","easeInOutCirc","islocal",true));
				yield return new WaitForSeconds(0.3f);
				throwbullet(18);
				iTween.MoveTo(guncode.bottomrailmaterial[18].gameObject,iTween.Hash("z",13.00844f,"time",0.25f,"easetype","easeInOutCirc","islocal",true));
				yield return new WaitForSeconds(0.3f);
			}
		}
		else if (m203==true){
			// Launcher part 3 uses round bomb[0] under holder bomb[2]. Part 14 uses bomb[1] under
			// bomb[3]. If the slot is empty, a round is created in place first so there is always
			// something to send "bombthrow" to.
			if (guncode.bottomrailmaterial[3].GetComponent<Renderer>().enabled==true){
				if (bomb[0]==null){
					bomb[0]=Instantiate(instbomb,Vector3.zero,Quaternion.identity) as GameObject;
					bomb[0].transform.parent=bomb[2].transform;
					bomb[0].transform.localScale=new Vector3(1,1,1);
					bomb[0].transform.localPosition=Vector3.zero;
					bomb[0].transform.localEulerAngles=Vector3.zero;
				}
				GetComponent<AudioSource>().PlayOneShot(m203s);
				bomb[0].SendMessage("bombthrow");
				goback();
				yield return new WaitForSeconds(0.3f);
				// This drops the script's reference to the fired round. The old object is not
				// destroyed here.
				bomb[0]=null;
				bomb[0]=Instantiate(instbomb,Vector3.zero,Quaternion.identity) as GameObject;
				bomb[0].transform.parent=bomb[2].transform;
				bomb[0].transform.localScale=new Vector3(1,1,1);
				bomb[0].transform.localPosition=Vector3.zero;
				bomb[0].transform.localEulerAngles=Vector3.zero;
				// The new round starts 2 units below its holder and, after the rail part has moved
				// to z 8.49955, slides up to the origin in 0.5 s. The part then returns to z
				// 1.49955. The waits total 1.3 s before the lock reopens.
				bomb[0].transform.localPosition=new Vector3(bomb[0].transform.localPosition.x,-2.0f,bomb[0].transform.localPosition.z);
				iTween.MoveTo(guncode.bottomrailmaterial[3].gameObject,iTween.Hash("z",8.49955f,"time",0.25f,"easetype","easeInOutCirc","islocal",true));
				yield return new WaitForSeconds(0.25f);
				iTween.MoveTo(bomb[0].gameObject,iTween.Hash("x",0.0f,"y",0.0f,"z",0.0f,"time",0.5f,"easetype","easeInOutCirc","islocal",true));
				yield return new WaitForSeconds(0.5f);
				iTween.MoveTo(guncode.bottomrailmaterial[3].gameObject,iTween.Hash("z",1.49955f,"time",0.25f,"easetype","easeInOutCirc","islocal",true));
				yield return new WaitForSeconds(0.25f);
				// The reloaded round is hidden once it reaches its place.
				bomb[0].GetComponent<Renderer>().enabled=false;
			}
			else if (guncode.bottomrailmaterial[14].GetComponent<Renderer>().enabled==true){
				// Same sequence as the part 3 branch above, using bomb[1] and holder bomb[3].
				if (bomb[1]==null){
					bomb[1]=Instantiate(instbomb,Vector3.zero,Quaternion.identity) as GameObject;
					bomb[1].transform.parent=bomb[3].transform;
					bomb[1].transform.localScale=new Vector3(1,1,1);
					bomb[1].transform.localPosition=Vector3.zero;
					bomb[1].transform.localEulerAngles=Vector3.zero;
				}
				GetComponent<AudioSource>().PlayOneShot(m203s);
				bomb[1].SendMessage("bombthrow");
				goback();
				yield return new WaitForSeconds(0.3f);
				bomb[1]=null;
				bomb[1]=Instantiate(instbomb,Vector3.zero,Quaternion.identity) as GameObject;
				bomb[1].transform.parent=bomb[3].transform;
				bomb[1].transform.localScale=new Vector3(1,1,1);
				bomb[1].transform.localPosition=Vector3.zero;
				bomb[1].transform.localEulerAngles=Vector3.zero;
				bomb[1].transform.localPosition=new Vector3(bomb[1].transform.localPosition.x,-2.0f,bomb[1].transform.localPosition.z);
				iTween.MoveTo(guncode.bottomrailmaterial[14].gameObject,iTween.Hash("z",8.49955f,"time",0.25f,"easetype","easeInOutCirc","islocal",true));
				yield return new WaitForSeconds(0.25f);
				iTween.MoveTo(bomb[1].gameObject,iTween.Hash("x",0.0f,"y",0.0f,"z",0.0f,"time",0.5f,"easetype","easeInOutCirc","islocal",true));
				yield return new WaitForSeconds(0.5f);
				iTween.MoveTo(guncode.bottomrailmaterial[14].gameObject,iTween.Hash("z",1.49955f,"time",0.25f,"easetype","easeInOutCirc","islocal",true));
				yield return new WaitForSeconds(0.25f);
				bomb[1].GetComponent<Renderer>().enabled=false;
			}
		}
		// Runs at the end of every sequence that got past the lock, including ones where neither
		// branch fired.
		shotgunbullet++;
		if (shotgunbullet==4){
			shotgunbullet=1;
		}
		// The lock re-opens only after all the waits above, so calls made during the animation
		// exit at the first check.
		shotgunwaited=true;
	}
	
	/// <summary>
	/// The index is val - 2: throwbullet(7) broadcasts "jump" to part 5, and throwbullet(18) to
	/// part 16. A val below 2 gives a negative index and throws.
	/// </summary>
	public void throwbullet(int val){
		guncode.bottomrailmaterial[val-2].BroadcastMessage("jump",1);
	}
	
	/// <summary>
	/// Only sight 5 uses the positioning pose.
	/// </summary>
	public override bool checkpositioning(){
			if (guncode.sightsnumber==5){
				return true;
			}
			else{
				return false;
			}
	}
	
	public override IEnumerator positionit(){
		// The rotation tween is started but not awaited. Both tweens last 0.3 s, so waiting only
		// for the move also covers the rotation.
		gunnow.transform.DOLocalRotate(new Vector3(1.299884f,180,7.684422e-07f),0.3f).WaitForCompletion();
		yield return gunnow.transform.DOLocalMove(new Vector3(0.001439735f,-0.1058456f,0.4359607f),0.3f,false).WaitForCompletion();
	}
	
	public override IEnumerator unpositionit(){
		// Returns the gun to its resting pose, with the same timing as positionit: the rotation
		// runs alongside the awaited 0.3 s move.
		gunnow.transform.DOLocalRotate(new Vector3(0,179.0f,0.0f),0.3f).WaitForCompletion();
		yield return gunnow.transform.DOLocalMove(new Vector3(0.1100397f,-0.1552364f,0.6326019f),0.3f,false).WaitForCompletion();
	}
	
}
