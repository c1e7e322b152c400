/*
 * Adapts the shared fpsrangemain weapon behaviour to one rifle setup by reading which attachment
 * renderers on guncode are visible. Start uses those renderers to enable the matching UI buttons
 * and thermal mode, set magazine capacity and choose a zoom sprite. The overridden hooks then
 * supply this setup's fire sound, reload, bolt cycle, field of view and recoil. Under-barrel fire
 * goes through bombf or shotgunf, which both start backforward. The m203 and shotgun flags set in
 * Start pick its branch, and shotgunwaited stops a second cycle from starting while one is still
 * animating.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class fpsrangedsr : fpsrangemain {
	public void Start(){
		// The top-rail check runs first, and the sight check runs only when that renderer is
		// hidden, so blue wins if both are visible. The colour string is the argument passed to
		// "work" on the object named "thermal".
		if(guncode.toprailmaterial[2].GetComponent<Renderer>().enabled==true){
			GameObject.Find("thermal").SendMessage("work","blue");
		}else if(guncode.sightsmaterial[6].GetComponent<Renderer>().enabled==true){
			GameObject.Find("thermal").SendMessage("work","green");
		}
		//옆레일
		if(guncode.siderailmaterial[2].GetComponent<Renderer>().enabled==true){
			GameObject.Find("SideAnpeq Button").SendMessage("enablethis");
		}else if(guncode.siderailmaterial[0].GetComponent<Renderer>().enabled==true){
			GameObject.Find("SideFlash Button").SendMessage("enablethis");
		}else if(guncode.siderailmaterial[1].GetComponent<Renderer>().enabled==true){
			GameObject.Find("SideLaser Button").SendMessage("enablethis");
		}
		
		if(guncode.toprailmaterial[5].GetComponent<Renderer>().enabled==true){
			GameObject.Find("TopAnpeq Button").SendMessage("enablethis");
		}else if(guncode.toprailmaterial[3].GetComponent<Renderer>().enabled==true){
			GameObject.Find("TopFlash Button").SendMessage("enablethis");
		}else if(guncode.toprailmaterial[4].GetComponent<Renderer>().enabled==true){
			GameObject.Find("TopLaser Button").SendMessage("enablethis");
		}
		
		// Two bottom-rail indices count as the grenade launcher and two others as the shotgun, and
		// the flag set here later decides backforward's branch. If none is visible, both flags
		// keep whatever value they already had.
		if(guncode.bottomrailmaterial[5].GetComponent<Renderer>().enabled==true || guncode.bottomrailmaterial[19].GetComponent<Renderer>().enabled==true){
			GameObject.Find("Bomb Button").SendMessage("enablethis");
			m203=true;
		}else if(guncode.bottomrailmaterial[8].GetComponent<Renderer>().enabled==true || guncode.bottomrailmaterial[22].GetComponent<Renderer>().enabled==true){
			GameObject.Find("Shotgun Button").SendMessage("enablethis");
			shotgun=true;
		}
		// A visible magazine 0 gives 5 rounds and anything else gives 10. bulletfull must be set
		// before startbullet runs on the next line.
		if(guncode.magazinematerial[0].GetComponent<Renderer>().enabled==true){
			bulletfull=5;
		}else{
			bulletfull=10;
		}
		startbullet();
		// Sights 0 and 4 share one reticle, and only sight 1 also enables the zoomable component
		// on "zoom panel". A sight number outside 0 to 6 leaves the zoom image unchanged.
		if(guncode.sightsnumber==0 || guncode.sightsnumber==4){
			GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/int_sight1_4_aim"));
		}else if(guncode.sightsnumber==1){
			GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/telescopic_scope"));
			GameObject.Find("zoom panel").GetComponent<zoomable>().enabled=true;
		}else if(guncode.sightsnumber==2){
			GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/int_sight2_aim"));
		}else if(guncode.sightsnumber==3){
			GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/int_sight3_aim"));
		}else if(guncode.sightsnumber==5){
			GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_acog"));
		}else if(guncode.sightsnumber==6){
			GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/nv_scope"));
		}
	}
	//총알 발사
	public override void shootvoices(){
		// The first visible barrel in index order wins. Barrels 1 and 2 play shootgunsl, barrels 0
		// and 3 play shootgun, and nothing plays if no barrel is visible.
		if(guncode.barrelmaterial[0].GetComponent<Renderer>().enabled==true){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.barrelmaterial[0].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.barrelmaterial[1].GetComponent<Renderer>().enabled==true){
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.barrelmaterial[1].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.barrelmaterial[2].GetComponent<Renderer>().enabled==true){
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.barrelmaterial[2].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.barrelmaterial[3].GetComponent<Renderer>().enabled==true){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.barrelmaterial[3].BroadcastMessage("Startbuild","1");
		}
	}
	//재장전 마지막 부분에만 따로	
	public override IEnumerator reload(){
		GetComponent<AudioSource>().PlayOneShot(magazine);
		// Each yield waits for its DOTween tween to finish. The magazine drops 0.8 units in 0.6 s
		// and rises back in 0.6 s, so reloadbullet runs after about 1.2 s.
		yield return magazinepiece.transform.DOLocalMoveY(-.8f,.6f).WaitForCompletion();
		yield return magazinepiece.transform.DOLocalMoveY(0,.6f).WaitForCompletion();
		reloadbullet();
	}
	//마지막 부분(총알을 내보내고, 다시 채우는 역할 분리)V2
	public override IEnumerator throwbullet(){
		// The bolt cycle starts a quarter of firerate after the shot, so a firerate of 0.4 gives a
		// 0.1 s delay.
		yield return new WaitForSeconds(firerate/4);
		GetComponent<AudioSource>().PlayOneShot(drummagazine);
		// The -80 degree twist here is undone by the +80 at the end, which restores the bolt's
		// rotation once the coroutine completes.
		bolt.transform.localEulerAngles += new Vector3(0,0,-80);
		//볼트를 뒤로
		while(bolt.transform.localPosition.z<0.1f){
			bolt.transform.localPosition += new Vector3(0,0,0.02f);
			yield return new WaitForFixedUpdate();
		}
		// "jump" is broadcast on the body while the bolt is fully back, one physics step before it
		// starts forward.
		guncode.bodymaterial[0].BroadcastMessage("jump",1);
		yield return new WaitForFixedUpdate();
		while(bolt.transform.localPosition.z>0.01f){
			bolt.transform.localPosition -= new Vector3(0,0,0.02f);
			yield return new WaitForFixedUpdate();
		}
		bolt.transform.localEulerAngles += new Vector3(0,0,80);
		Vector3 piut = bolt.transform.localPosition;
		piut.z = 0;
		bolt.transform.localPosition = piut;
	}
	//줌
	public override void fieldofview(){
		// Sight 1 adds zoomplus to a 2.5 base so its magnification can vary. Sight 5 uses 10,
		// sight 6 uses 35, and every other sight uses 6.
		if(guncode.sightsnumber==5){
			Camera.main.fieldOfView = 10;
		}else if(guncode.sightsnumber==1){
			Camera.main.fieldOfView = 2.5f+ zoomplus;
		}else if(guncode.sightsnumber==6){
			Camera.main.fieldOfView = 35;
		}else{
			Camera.main.fieldOfView = 6;
		}
	}
	//폭탄 발사
	public override IEnumerator bombf(){
		// Both under-barrel hooks start the same coroutine and finish one frame later, so callers
		// do not wait for the full firing animation.
		StartCoroutine(backforward());
		yield return null;
	}
	//샷건 발사
	public override IEnumerator shotgunf(){
		StartCoroutine(backforward());
		yield return null;
	}
	//발사 체크
	public IEnumerator backforward(){
		if(!shotgunwaited){
			yield break;
		}
		if(!checkgrenadeshooting()){
			yield break;
		}
		shotgunwaited=false;
		if(shotgun==true){
			GetComponent<AudioSource>().PlayOneShot(shotguns);
			// Eight shotgunfire calls in the same frame make one shot of eight pellets.
			for(int i=0;i<8;i++){
				shotgunfire();
			}
			goback();
			yield return new WaitForSeconds(0.3f);
		}
	
		if(shotgun==true){
			// The visible shotgun model decides which part (index 10 or 24) slides to local z 0.18
			// and back to 0.523209, taking 0.4 s each way, with "jump" broadcast in between. Each
			// wait matches its iTween duration, so the two moves never overlap.
			if(guncode.bottomrailmaterial[8].GetComponent<Renderer>().enabled==true){
				guncode.bottomrailmaterial[8].BroadcastMessage("Startbuild","1");
				iTween.MoveTo(guncode.bottomrailmaterial[10], iTween.Hash("z", 0.18f, "time",0.4f,"easetype",iTween.EaseType.easeInOutCirc,"islocal",true));
				yield return new WaitForSeconds(0.4f);
				guncode.bottomrailmaterial[8].BroadcastMessage("jump",1);
				iTween.MoveTo(guncode.bottomrailmaterial[10], iTween.Hash("z", 0.523209f, "time",0.4f,"easetype",iTween.EaseType.easeInOutCirc,"islocal",true));
				yield return new WaitForSeconds(0.4f);
			}else if(guncode.bottomrailmaterial[22].GetComponent<Renderer>().enabled==true){
				guncode.bottomrailmaterial[22].BroadcastMessage("Startbuild","1");
				iTween.MoveTo(guncode.bottomrailmaterial[24], iTween.Hash("z", 0.18f, "time",0.4f,"easetype",iTween.EaseType.easeInOutCirc,"islocal",true));
				yield return new WaitForSeconds(0.4f);
				guncode.bottomrailmaterial[22].BroadcastMessage("jump",1);
				iTween.MoveTo(guncode.bottomrailmaterial[24], iTween.Hash("z", 0.523209f, "time",0.4f,"easetype",iTween.EaseType.easeInOutCirc,"islocal",true));
				yield return new WaitForSeconds(0.4f);
			}
			}
		else if(m203==true){
			if(guncode.bottomrailmaterial[5].GetComponent<Renderer>().enabled==true){
				// If no launcher round exists yet, one is created under bomb[3] so the first shot
				// has something to fire.
				if(bomb[0]==null){
					bomb[0]=(GameObject)Instantiate(instbomb,Vector3.zero,Quaternion.identity);
					bomb[0].transform.parent=bomb[3].transform;
					bomb[0].transform.localPosition=Vector3.zero;
					bomb[0].transform.localEulerAngles=Vector3.zero;
					bomb[0].transform.localScale=new Vector3(1,1,1);
					}
				GetComponent<AudioSource>().PlayOneShot(m203s);
				bomb[0].SendMessage("bombthrow");
					goback();
					yield return new WaitForSeconds(0.3f);
				// After the throw, a fresh round is made 2 units along local x. It slides to 0
				// while bottomrailmaterial[6] opens and closes, taking 0.5 s per step, and is then
				// hidden until the next shot.
				bomb[0]=null;
				bomb[0]=(GameObject)Instantiate(instbomb,Vector3.zero,Quaternion.identity);
				bomb[0].transform.parent=bomb[3].transform;
				bomb[0].transform.localPosition=Vector3.zero;
				bomb[0].transform.localEulerAngles=Vector3.zero;
				bomb[0].transform.localScale=new Vector3(1,1,1);
				bomb[0].transform.localPosition = new Vector3(-2,0,0);
				iTween.MoveTo(guncode.bottomrailmaterial[6], iTween.Hash("z", 0.523209f ,"time",0.5f,"easetype",iTween.EaseType.easeInOutCirc,"islocal",true));
				yield return new WaitForSeconds(0.5f);
				iTween.MoveTo(bomb[0], iTween.Hash("x", 0 ,"time",0.5f,"easetype",iTween.EaseType.easeInOutCirc,"islocal",true));
				yield return new WaitForSeconds(0.5f);
				iTween.MoveTo(guncode.bottomrailmaterial[6], iTween.Hash("z", 0.04452525f, "time",0.5f,"easetype",iTween.EaseType.easeInOutCirc,"islocal",true));
				yield return new WaitForSeconds(0.5f);
				
				bomb[0].GetComponent<Renderer>().enabled=false;
			}else if(guncode.bottomrailmaterial[19].GetComponent<Renderer>().enabled==true){
				if(bomb[0]==null){
					bomb[0]=(GameObject)Instantiate(instbomb,Vector3.zero,Quaternion.identity);
					bomb[0].transform.parent=bomb[4].transform;
					bomb[0].transform.localPosition=Vector3.zero;
					bomb[0].transform.localEulerAngles=Vector3.zero;
					bomb[0].transform.localScale=new Vector3(1,1,1);
					}
				GetComponent<AudioSource>().PlayOneShot(m203s);
				bomb[0].SendMessage("bombthrow");
					goback();
					yield return new WaitForSeconds(0.3f);
				bomb[0]=null;
				bomb[0]=(GameObject)Instantiate(instbomb,Vector3.zero,Quaternion.identity);
				bomb[0].transform.parent=bomb[4].transform;
				bomb[0].transform.localPosition=Vector3.zero;
				bomb[0].transform.localEulerAngles=Vector3.zero;
				bomb[0].transform.localScale=new Vector3(1,1,1);
				bomb[0].transform.localPosition = new Vector3(-2,0,0);
				iTween.MoveTo(guncode.bottomrailmaterial[20], iTween.Hash("z", 0.523209f ,"time",0.5f,"easetype",iTween.EaseType.easeInOutCirc,"islocal",true));
				yield return new WaitForSeconds(0.5f);
				iTween.MoveTo(bomb[0], iTween.Hash("x", 0 ,"time",0.5f,"easetype",iTween.EaseType.easeInOutCirc,"islocal",true));
				yield return new WaitForSeconds(0.5f);
				iTween.MoveTo(guncode.bottomrailmaterial[20], iTween.Hash("z", 0.04452525f, "time",0.5f,"easetype",iTween.EaseType.easeInOutCirc,"islocal",true));
				yield return new WaitForSeconds(0.5f);
				
				bomb[0].GetComponent<Renderer>().enabled=false;
		}
	}
		// Re-arms backforward, and is reached only when the coroutine runs to its end.
		shotgunwaited=true;
	}
	//플레이어 발포 후 뒤로 후퇴 V2
	public override void goback(){
		// Killing both tweens first keeps an earlier recoil from fighting the new one when shots
		// come faster than firerate.
		backtween[0].Kill(false);
		backtween[1].Kill(false);
		// The gun's parent jumps to z -0.1 and pitch -3, then eases back to zero over firerate.
		// Ease.OutBack makes it overshoot slightly before settling.
		gunnow.transform.parent.localPosition = new Vector3(gunnow.transform.parent.localPosition.x,gunnow.transform.parent.localPosition.y,-0.1f);
		gunnow.transform.parent.localEulerAngles = new Vector3(-3,0,0);
		backtween[0]=gunnow.transform.parent.DOLocalRotate(Vector3.zero,firerate).SetEase(Ease.OutBack);
		backtween[1]=gunnow.transform.parent.DOLocalMoveZ(0,firerate).SetEase(Ease.OutBack);
	}
}
