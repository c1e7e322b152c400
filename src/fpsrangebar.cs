/*
 * Sets up a first-person weapon when it starts, based on which attachment renderers are enabled in
 * guncode's part arrays. It turns on the matching UI buttons, sets the thermal tint, magazine size
 * and scope sprite, and sets the shotgun or m203 flag. Overrides of the base class hooks animate
 * reloading, bolt cycling, shot sounds, field of view and recoil, using DOTween tweens and
 * fixed-update steps. The bombf and shotgunf overrides both start backforward, which picks its
 * branch from the flags set in Start. The shotgunwaited flag makes later calls exit at once while
 * a run is in progress.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class fpsrangebar : fpsrangemain {
	public fpsrangebar(){}
	/// <summary>
	/// Each attachment group is an if/else-if chain, so when several parts in one group are
	/// enabled, only the first match in code order gets its button. For example, side-rail index 2,
	/// 5 or 8 wins over 0, 3 or 6.
	/// </summary>
	public void Start(){
		// Top-rail part 1 is checked before sight part 6, so if both are enabled the thermal tint
		// is blue.
		if(guncode.toprailmaterial[1].GetComponent<Renderer>().enabled){	
			GameObject.Find("thermal").SendMessage("work","blue");
		}else if(guncode.sightsmaterial[6].GetComponent<Renderer>().enabled){	
			GameObject.Find("thermal").SendMessage("work","green");
		}
			
		if(guncode.siderailmaterial[2].GetComponent<Renderer>().enabled || guncode.siderailmaterial[5].GetComponent<Renderer>().enabled || guncode.siderailmaterial[8].GetComponent<Renderer>().enabled){
			GameObject.Find("SideAnpeq Button").SendMessage("enablethis");
			
		}else if(guncode.siderailmaterial[0].GetComponent<Renderer>().enabled || guncode.siderailmaterial[3].GetComponent<Renderer>().enabled || guncode.siderailmaterial[6].GetComponent<Renderer>().enabled){
			GameObject.Find("SideFlash Button").SendMessage("enablethis");
			
		}else if(guncode.siderailmaterial[1].GetComponent<Renderer>().enabled || guncode.siderailmaterial[4].GetComponent<Renderer>().enabled || guncode.siderailmaterial[7].GetComponent<Renderer>().enabled){
			GameObject.Find("SideLaser Button").SendMessage("enablethis");
			
		}
		
		// On the top rail, part 4 takes priority over 2, and 2 over 3.
		if(guncode.toprailmaterial[4].GetComponent<Renderer>().enabled){
			GameObject.Find("TopAnpeq Button").SendMessage("enablethis");
			
		}else if(guncode.toprailmaterial[2].GetComponent<Renderer>().enabled){
			GameObject.Find("TopFlash Button").SendMessage("enablethis");
			
		}else if(guncode.toprailmaterial[3].GetComponent<Renderer>().enabled){
			GameObject.Find("TopLaser Button").SendMessage("enablethis");
		}
		
		// The two flags are set in an else-if, so Start sets at most one of them; if neither mount
		// is enabled, both keep whatever value the base class gives them.
		if(guncode.bottomrailmaterial[5].GetComponent<Renderer>().enabled || guncode.bottomrailmaterial[19].GetComponent<Renderer>().enabled || guncode.bottomrailmaterial[33].GetComponent<Renderer>().enabled){
			GameObject.Find("Bomb Button").SendMessage("enablethis");
			m203=true;
		}else if(guncode.bottomrailmaterial[8].GetComponent<Renderer>().enabled || guncode.bottomrailmaterial[22].GetComponent<Renderer>().enabled || guncode.bottomrailmaterial[36].GetComponent<Renderer>().enabled){
			GameObject.Find("Shotgun Button").SendMessage("enablethis");
			shotgun=true;
		}
		
		// Magazine part 2 gives a capacity of 5 rounds; any other magazine gives 10.
		if(guncode.magazinematerial[2].GetComponent<Renderer>().enabled){
			bulletfull = 5;
		}
		else{
			bulletfull = 10;
		}
		
		// startbullet runs only after bulletfull has been assigned above.
		startbullet();		
		
		// Sight numbers 0 and 4 share one sprite. Only number 1 also enables the zoomable
		// component on the zoom panel. A value outside 0 to 6 sends no sprite at all.
		if(guncode.sightsnumber == 0 || guncode.sightsnumber == 4){
			GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/int_sight1_4_aim"));
		}
		else if(guncode.sightsnumber == 1){
			GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/telescopic_scope"));
			GameObject.Find("zoom panel").GetComponent<zoomable>().enabled = true;
		}
		else if(guncode.sightsnumber == 2){
			GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/int_sight2_aim"));
		}
		else if(guncode.sightsnumber == 3){
			GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/int_sight3_aim"));
		}
		else if(guncode.sightsnumber == 5){
			GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_acog"));
		}
		else if(guncode.sightsnumber == 6){
			GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/nv_scope"));
		}
		
	}

	/// <summary>
	/// Drops the magazine piece 0.5 units down over 0.6 s, then raises it back to 0 over 0.6 s.
	/// Each tween is awaited, so reloadbullet refills the count only after about 1.2 s.
	/// </summary>
	public override IEnumerator reload (){
		GetComponent<AudioSource>().PlayOneShot(magazine);
		yield return magazinepiece.transform.DOLocalMoveY(-0.5f,0.6f).WaitForCompletion();
		yield return magazinepiece.transform.DOLocalMoveY(0f,0.6f).WaitForCompletion();		
		
		reloadbullet();
	}
	
	/// <summary>
	/// Pushes the bolt back 0.05 units of local z per fixed update until it reaches 0.3, about six
	/// steps from rest. It then broadcasts jump with the current bulletcount to body part 0, waits
	/// one more fixed step and steps the bolt forward again.
	/// </summary>
	public override IEnumerator throwbullet (){
		GetComponent<AudioSource>().PlayOneShot(drummagazine);
		while(bolt.transform.localPosition.z < 0.3f){
			bolt.transform.localPosition += new Vector3(0,0,0.05f);
			yield return new WaitForFixedUpdate();
		}
		guncode.bodymaterial[0].BroadcastMessage("jump",bulletcount);
		yield return new WaitForFixedUpdate();
		// The loop stops once z is 0.01 or less, so the last step can land slightly off zero. The
		// assignment after the loop snaps z back to exactly 0.
		while(bolt.transform.localPosition.z > 0.01f){
			bolt.transform.localPosition -= new Vector3(0,0,0.05f);
			yield return new WaitForFixedUpdate();
		}
		bolt.transform.localPosition = new Vector3(bolt.transform.localPosition.x,bolt.transform.localPosition.y,0);
		
	}

	/// <summary>
	/// Only the first enabled barrel in index order is used. Barrels 2 and 5 play shootgunsl and
	/// the rest play shootgun. If no barrel is enabled, neither a sound nor Startbuild happens.
	/// </summary>
	public override void shootvoices(){
		if(guncode.barrelmaterial[0].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.barrelmaterial[0].BroadcastMessage("Startbuild","1");
		}else if(guncode.barrelmaterial[1].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.barrelmaterial[1].BroadcastMessage("Startbuild","1");
		}else if(guncode.barrelmaterial[2].GetComponent<Renderer>().enabled){	
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.barrelmaterial[2].BroadcastMessage("Startbuild","1");
		}else if(guncode.barrelmaterial[3].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.barrelmaterial[3].BroadcastMessage("Startbuild","1");
		}else if(guncode.barrelmaterial[4].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.barrelmaterial[4].BroadcastMessage("Startbuild","1");
		}else if(guncode.barrelmaterial[5].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.barrelmaterial[5].BroadcastMessage("Startbuild","1");
		}
		
	}
	
	/// <summary>
	/// Sight 5 gives 10 degrees and sight 6 gives 35. Sight 1 adds zoomplus to 2.5, so a zoomplus
	/// of 5 gives 7.5 degrees. Every other sight falls back to 6 degrees.
	/// </summary>
	public override void fieldofview(){
		if(guncode.sightsnumber == 5){
			Camera.main.fieldOfView = 10f;
			
		}else if(guncode.sightsnumber == 1){
			Camera.main.fieldOfView = 2.5f+zoomplus;
	
		}else if(guncode.sightsnumber == 6){
			Camera.main.fieldOfView = 35f;
			
		}else{
			Camera.main.fieldOfView = 6f;
		}
	}
	
	/// <summary>
	/// Killing both earlier tweens first keeps a rapid second shot from leaving two tweens driving
	/// the same transform. The gun's parent is snapped to local z -0.1 and pitched -3 degrees, then
	/// eased back to zero over firerate seconds with an OutBack overshoot.
	/// </summary>
	public override void goback(){
		backtween[0].Kill();
		backtween[1].Kill();
		
		gunnow.transform.parent.localPosition = new Vector3(gunnow.transform.parent.localPosition.x, gunnow.transform.parent.localPosition.y, -0.1f);
		gunnow.transform.parent.localEulerAngles = new Vector3(-3f,0f,0f);
		backtween[0] = gunnow.transform.parent.DOLocalRotate(Vector3.zero,firerate).SetEase(Ease.OutBack);
		backtween[1] = gunnow.transform.parent.DOLocalMoveZ(0f,firerate).SetEase(Ease.OutBack);
	}
	
	/// <summary>
	/// Starts backforward as its own coroutine and returns after one frame, without waiting for the
	/// animation to finish.
	/// </summary>
	public override IEnumerator bombf(){
		StartCoroutine(backforward());		
		yield return null;
	}
	
	/// <summary>
	/// Runs the same routine as bombf; the branch taken depends on the shotgun and m203 flags, not
	/// on which hook was called.
	/// </summary>
	public override IEnumerator shotgunf(){
		StartCoroutine(backforward());
		yield return null;
	}
	
	/// <summary>
	/// Exits at once if a previous run has not finished, or if checkgrenadeshooting returns false.
	/// </summary>
	public IEnumerator backforward(){
	if(!shotgunwaited){
			yield break;
		}
		if(!checkgrenadeshooting()){
			yield break;
		}
		
		// Cleared here and set again only at the end of the routine, so any call during the waits
		// below exits at the first check.
		shotgunwaited = false;
		if(shotgun){
			guncode.bottomrailmaterial[9].BroadcastMessage("Startbuild","1");
			GetComponent<AudioSource>().PlayOneShot(shotguns);
			// Calls shotgunfire eight times for a single trigger pull.
			for(int i=0;i<8;i++){
				shotgunfire();
			}
		}
		// The shotgun test is repeated so the firing above and the recoil and pump animation below
		// stay in separate blocks.
		if(shotgun){
			goback();
			yield return new WaitForSeconds(0.3f);
			// The part moved is two indices past the enabled shotgun mount (8 to 10, 22 to 24, 36
			// to 38). It goes to local z 0.18 and back to 0.523209, 0.4 s each way, with a jump
			// broadcast in between. With the 0.3 s recoil wait, that is about 1.1 s before the
			// next shot can fire.
			if(guncode.bottomrailmaterial[8].GetComponent<Renderer>().enabled){
				guncode.bottomrailmaterial[8].BroadcastMessage("Startbuild","1");
				iTween.MoveTo(guncode.bottomrailmaterial[10],iTween.Hash("z",0.18f,"time",0.4f,"easetype",iTween.EaseType.easeInOutCirc,"islocal",true));
				yield return new WaitForSeconds(0.4f);
				
				guncode.bottomrailmaterial[8].BroadcastMessage("jump",1);
				iTween.MoveTo(guncode.bottomrailmaterial[10],iTween.Hash("z",0.523209f,"time",0.4f,"easetype",iTween.EaseType.easeInOutCirc,"islocal",true));
				yield return new WaitForSeconds(0.4f);
			}else if(guncode.bottomrailmaterial[22].GetComponent<Renderer>().enabled){
				guncode.bottomrailmaterial[22].BroadcastMessage("Startbuild","1");
				iTween.MoveTo(guncode.bottomrailmaterial[24],iTween.Hash("z",0.18f,"time",0.4f,"easetype",iTween.EaseType.easeInOutCirc,"islocal",true));
				yield return new WaitForSeconds(0.4f);
				
				guncode.bottomrailmaterial[22].BroadcastMessage("jump",1);
				iTween.MoveTo(guncode.bottomrailmaterial[24],iTween.Hash("z",0.523209f,"time",0.4f,"easetype",iTween.EaseType.easeInOutCirc,"islocal",true));
				yield return new WaitForSeconds(0.4f);
			}else if(guncode.bottomrailmaterial[36].GetComponent<Renderer>().enabled){
				guncode.bottomrailmaterial[36].BroadcastMessage("Startbuild","1");
				iTween.MoveTo(guncode.bottomrailmaterial[38],iTween.Hash("z",0.18f,"time",0.4f,"easetype",iTween.EaseType.easeInOutCirc,"islocal",true));
				yield return new WaitForSeconds(0.4f);
				
				guncode.bottomrailmaterial[36].BroadcastMessage("jump",1);
				iTween.MoveTo(guncode.bottomrailmaterial[38],iTween.Hash("z",0.523209f,"time",0.4f,"easetype",iTween.EaseType.easeInOutCirc,"islocal",true));
				yield return new WaitForSeconds(0.4f);
			}
		}else if(m203){
			if(guncode.bottomrailmaterial[5].GetComponent<Renderer>().enabled){
				// A round is created here if none is loaded yet, so the first shot has something
				// to throw.
				if(bomb[0] == null){
					bomb[0] = Instantiate(instbomb,Vector3.zero,Quaternion.identity) as GameObject;
					bomb[0].transform.parent = bomb[3].transform;
					bomb[0].transform.localPosition = Vector3.zero;
					bomb[0].transform.localEulerAngles = Vector3.zero;
					bomb[0].transform.localScale = new Vector3(1f,1f,1f);
				}
			
				GetComponent<AudioSource>().PlayOneShot(m203s);
				bomb[0].SendMessage("bombthrow");
			
				goback();
				yield return new WaitForSeconds(0.3f);
				// A fresh round is created under the same parent and placed at local x -2, ready
				// to slide into place.
				bomb[0] = null;
				bomb[0] = Instantiate(instbomb,Vector3.zero,Quaternion.identity) as GameObject;
				bomb[0].transform.parent = bomb[3].transform;
				bomb[0].transform.localPosition = Vector3.zero;
				bomb[0].transform.localEulerAngles = Vector3.zero;
				bomb[0].transform.localScale = new Vector3(1f,1f,1f);
				bomb[0].transform.localPosition = new Vector3(-2f,bomb[0].transform.localPosition.y,bomb[0].transform.localPosition.z);
			
				// Part 6, one index past the mount, opens to z 0.523209, then the round slides to
				// x 0, then the part closes to 0.04452525, 0.5 s each. With the 0.3 s recoil wait,
				// that is about 1.8 s before another launch.
				iTween.MoveTo(guncode.bottomrailmaterial[6],iTween.Hash("z",0.523209f,"time",0.5f,"easetype",iTween.EaseType.easeInOutCirc,"islocal",true));
				yield return new WaitForSeconds(0.5f);
			
				iTween.MoveTo(bomb[0],iTween.Hash("x",0f,"time",0.5f,"easetype",iTween.EaseType.easeInOutCirc,"islocal",true));
				yield return new WaitForSeconds(0.5f);
			
				iTween.MoveTo(guncode.bottomrailmaterial[6],iTween.Hash("z",0.04452525f,"time",0.5f,"easetype",iTween.EaseType.easeInOutCirc,"islocal",true));
				yield return new WaitForSeconds(0.5f);
			
				// The new round stays hidden after loading.
				bomb[0].GetComponent<Renderer>().enabled = false;
			}else if(guncode.bottomrailmaterial[19].GetComponent<Renderer>().enabled){
				if(bomb[0] == null){
					bomb[0] = Instantiate(instbomb,Vector3.zero,Quaternion.identity) as GameObject;
					bomb[0].transform.parent = bomb[4].transform;
					bomb[0].transform.localPosition = Vector3.zero;
					bomb[0].transform.localEulerAngles = Vector3.zero;
					bomb[0].transform.localScale = new Vector3(1f,1f,1f);
				}
			
				GetComponent<AudioSource>().PlayOneShot(m203s);
				bomb[0].SendMessage("bombthrow");
			
				goback();
				yield return new WaitForSeconds(0.3f);
				bomb[0] = null;
				bomb[0] = Instantiate(instbomb,Vector3.zero,Quaternion.identity) as GameObject;
				bomb[0].transform.parent = bomb[4].transform;
				bomb[0].transform.localPosition = Vector3.zero;
				bomb[0].transform.localEulerAngles = Vector3.zero;
				bomb[0].transform.localScale = new Vector3(1f,1f,1f);
				bomb[0].transform.localPosition = new Vector3(-2f,bomb[0].transform.localPosition.y,bomb[0].transform.localPosition.z);
			
				iTween.MoveTo(guncode.bottomrailmaterial[20],iTween.Hash("z",0.523209f,"time",0.5f,"easetype",iTween.EaseType.easeInOutCirc,"islocal",true));
				yield return new WaitForSeconds(0.5f);
			
				iTween.MoveTo(bomb[0],iTween.Hash("x",0f,"time",0.5f,"easetype",iTween.EaseType.easeInOutCirc,"islocal",true));
				yield return new WaitForSeconds(0.5f);
			
				iTween.MoveTo(guncode.bottomrailmaterial[20],iTween.Hash("z",0.04452525f,"time",0.5f,"easetype",iTween.EaseType.easeInOutCirc,"islocal",true));
				yield return new WaitForSeconds(0.5f);
			
				bomb[0].GetComponent<Renderer>().enabled = false;
			}else if(guncode.bottomrailmaterial[33].GetComponent<Renderer>().enabled){
				if(bomb[0] == null){
					bomb[0] = Instantiate(instbomb,Vector3.zero,Quaternion.identity) as GameObject;
					bomb[0].transform.parent = bomb[5].transform;
					bomb[0].transform.localPosition = Vector3.zero;
					bomb[0].transform.localEulerAngles = Vector3.zero;
					bomb[0].transform.localScale = new Vector3(1f,1f,1f);
				}
		
				GetComponent<AudioSource>().PlayOneShot(m203s);
				bomb[0].SendMessage("bombthrow");
			
				goback();
				yield return new WaitForSeconds(0.3f);
				bomb[0] = null;
				bomb[0] = Instantiate(instbomb,Vector3.zero,Quaternion.identity) as GameObject;
				bomb[0].transform.parent = bomb[5].transform;
				bomb[0].transform.localPosition = Vector3.zero;
				bomb[0].transform.localEulerAngles = Vector3.zero;
				bomb[0].transform.localScale = new Vector3(1f,1f,1f);
				bomb[0].GetComponent<Renderer>().enabled = true;
				bomb[0].transform.localPosition = new Vector3(-2f,bomb[0].transform.localPosition.y,bomb[0].transform.localPosition.z);
			
				iTween.MoveTo(guncode.bottomrailmaterial[34],iTween.Hash("z",0.523209f,"time",0.5f,"easetype",iTween.EaseType.easeInOutCirc,"islocal",true));
				yield return new WaitForSeconds(0.5f);
			
				iTween.MoveTo(bomb[0],iTween.Hash("x",0f,"time",0.5f,"easetype",iTween.EaseType.easeInOutCirc,"islocal",true));
				yield return new WaitForSeconds(0.5f);
			
				iTween.MoveTo(guncode.bottomrailmaterial[34],iTween.Hash("z",0.04452525f,"time",0.5f,"easetype",iTween.EaseType.easeInOutCirc,"islocal",true));
				yield return new WaitForSeconds(0.5f);
			
				bomb[0].GetComponent<Renderer>().enabled = false;
			}
		}
		// Reached only when the routine runs to the end; the two early exits above leave the flag
		// as it was.
		shotgunwaited = true;
	}
	
		
}
