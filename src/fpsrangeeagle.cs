/*
 * Adapts the shared fpsrangemain weapon behaviour to a pistol-style gun. Start reads the saved
 * sight texture index for the current slot, enables one bottom-rail button, sets magazine size and
 * picks a reticle sprite from the sight number and texture. Firing plays a sound, then either
 * leaves the barrel object pulled back on the last round or runs a short back-and-forth animation,
 * and reload returns it to z 0 before refilling. throwbullet broadcasts a counter that cycles from
 * 0 to 11, and the positioning hooks move the gun for one sight.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class fpsrangeeagle : fpsrangemain {
	public GameObject barrel;
	public GameObject body;
	public void Start(){
		//텍스쳐 가져오기 다른 건들은 생성 할때 넣나(텍스쳐는 기존 생성시간보다 늦게 들어오므로)
		guntexture=PlayerPrefs.GetInt(""+PlayerPrefs.GetInt("slotnumbering")+"sightsmaterial");
		//밑에 레일
		if(guncode.bottomrailmaterial[2].GetComponent<Renderer>().enabled==true){
			GameObject.Find("BottomFlash Button").SendMessage("enablethis");
		}else if(guncode.bottomrailmaterial[1].GetComponent<Renderer>().enabled==true){
			GameObject.Find("BottomLaser Button").SendMessage("enablethis");
		}
		// A visible magazine 0 gives 7 rounds and magazine 1 gives 10. If neither is visible,
		// bulletfull keeps its earlier value when startbullet runs.
		if(guncode.magazinematerial[0].GetComponent<Renderer>().enabled==true){
			bulletfull=7;
		}else if(guncode.magazinematerial[1].GetComponent<Renderer>().enabled==true){
			bulletfull=10;
		}
		startbullet();
		// Sights 3 and 4 share one reticle with no texture variant. Sights 0 to 2 choose among
		// five sprites by guntexture 0 to 4 and also trigger "colored crosshair". A guntexture
		// outside 0 to 4 loads no sprite but still triggers the crosshair.
		if(guncode.sightsnumber==3 || guncode.sightsnumber==4){
			GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_acog"));
		}else if(guncode.sightsnumber==1){
			if(guntexture==0){
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_aimpointa"));
			}
			if(guntexture==1){
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/2aim_aimpointsightb"));
			}
			if(guntexture==2){
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/2aim_aimpointsightc"));
			}
			if(guntexture==3){
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/2aim_aimpointsightd"));
			}
			if(guntexture==4){
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/2aim_aimpointsighte"));
			}
			GameObject.Find("colored crosshair").SendMessage("work");
		}else if(guncode.sightsnumber==2){
			if(guntexture==0){
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_holographica"));
			}
			if(guntexture==1){
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_2holographicb"));
			}
			if(guntexture==2){
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_2holographicc"));
			}
			if(guntexture==3){
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_2holographicd"));
			}
			if(guntexture==4){
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_2holographice"));
			}
				GameObject.Find("colored crosshair").SendMessage("work");
		}else if(guncode.sightsnumber==0){
			if(guntexture==0){
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_pistolsighta"));
			}
			if(guntexture==1){
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_pistolsightb"));
			}
			if(guntexture==2){
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_pistolsightc"));
			}
			if(guntexture==3){
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_pistolsightd"));
			}
			if(guntexture==4){
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_pistolsighte"));
			}
				GameObject.Find("colored crosshair").SendMessage("work");
		}
	}
	public override void shootvoices(){
		//소음기 장착 하면 바뀜
		if(guncode.barrelmaterial[0].GetComponent<Renderer>().enabled==true){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.barrelmaterial[0].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.barrelmaterial[1].GetComponent<Renderer>().enabled==true){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.barrelmaterial[1].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.barrelmaterial[2].GetComponent<Renderer>().enabled==true){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.barrelmaterial[2].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.barrelmaterial[3].GetComponent<Renderer>().enabled==true){
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.barrelmaterial[3].BroadcastMessage("Startbuild","1");
		}
		// When bullet is 0, the barrel stays at z -0.5 and does not animate back, remaining open
		// until reload resets z to 0.
		if(bullet==0){
			Vector3 piut = barrel.transform.localPosition;
			piut.z= -0.5f;
			barrel.transform.localPosition=piut;
		}else{
			StartCoroutine(barrelmove());
		}
	}
	/// <summary>
	/// Moves the barrel back 0.7 units in five steps (-0.3, -0.2, -0.1, -0.07, -0.03), then forward
	/// 0.7 in steps of 0.1 and four times 0.15, pausing 0.01 s per step. The final snap to z 0
	/// removes floating-point drift.
	/// </summary>
	IEnumerator barrelmove(){
		barrel.transform.localPosition +=new Vector3(0,0,-0.3f);
		yield return new WaitForSeconds(.01f);
		barrel.transform.localPosition +=new Vector3(0,0,-.2f);
		yield return new WaitForSeconds(.01f);
		barrel.transform.localPosition +=new Vector3(0,0,-0.1f);
		yield return new WaitForSeconds(.01f);
		barrel.transform.localPosition +=new Vector3(0,0,-.07f);
		yield return new WaitForSeconds(.01f);
		barrel.transform.localPosition +=new Vector3(0,0,-0.03f);
		yield return new WaitForSeconds(.01f);
		barrel.transform.localPosition +=new Vector3(0,0,0.1f);
		yield return new WaitForSeconds(.01f);
		barrel.transform.localPosition +=new Vector3(0,0,.15f);
		yield return new WaitForSeconds(.01f);
		barrel.transform.localPosition +=new Vector3(0,0,.15f);
		yield return new WaitForSeconds(.01f);
		barrel.transform.localPosition +=new Vector3(0,0,.15f);
		yield return new WaitForSeconds(.01f);
		barrel.transform.localPosition +=new Vector3(0,0,.15f);
		yield return new WaitForSeconds(.01f);
		Vector3 piut = barrel.transform.localPosition;
		piut.z = 0;
		barrel.transform.localPosition = piut;
	}
		
	public override IEnumerator reload(){
		GetComponent<AudioSource>().PlayOneShot(magazine);
		// The magazine drops 4 units, well below the rifle's 0.8, then rises back, taking 0.6 s
		// each way.
		yield return magazinepiece.transform.DOLocalMoveY(-4f,.6f).WaitForCompletion();
		yield return magazinepiece.transform.DOLocalMoveY(0,.6f).WaitForCompletion();
		//총알 장착 마지막 파트에서 따로 뺌V2
		Vector3 piut=barrel.transform.localPosition;
		// Zeroing the barrel before reloadbullet undoes the pulled-back position left when the
		// last round was fired.
		piut.z=0;
		barrel.transform.localPosition=piut;
		reloadbullet();
	}
	//마지막 부분(총알을 내보내고, 다시 채우는 역할 분리)v2
	public override IEnumerator throwbullet(){
		// bulletcount is sent before it is incremented, so receivers see 0 through 11 and then it
		// wraps to 0.
		body.BroadcastMessage("jump", bulletcount);
		bulletcount++;
		if(bulletcount==12){
			bulletcount=0;
		}
		yield return null;
	}
	//줌V2
	public override void fieldofview(){
		// Only sights 3 and 4 set a field of view here, and any other sight leaves the camera's
		// current value unchanged.
		if(guncode.sightsnumber==3||guncode.sightsnumber==4){
			Camera.main.fieldOfView = 10;
		}
	}
	//플레이어 발포 후 뒤로 후퇴 V2
	public override void goback(){
		// Recoil is lighter than the rifle's: z -0.03 and pitch -0.5, eased back with OutSine over
		// three times firerate, so firerate 0.2 gives 0.6 s.
		backtween[0].Kill(false);
		backtween[1].Kill(false);
		gunnow.transform.parent.localPosition = new Vector3(gunnow.transform.parent.localPosition.x,gunnow.transform.parent.localPosition.y,-0.03f);
		gunnow.transform.parent.localEulerAngles = new Vector3(-0.5f,0,0);
		backtween[0]=gunnow.transform.parent.DOLocalRotate(Vector3.zero,firerate*3).SetEase(Ease.OutSine);
		backtween[1]=gunnow.transform.parent.DOLocalMoveZ(0,firerate*3).SetEase(Ease.OutSine);
	}
	//스코프
	public override bool checkpositioning(){
        // Only sight 6 reports true. positionit then moves gunnow to (0, -0.22, 0.6), and
        // unpositionit moves it back to its other pose, each waiting for a 0.3 s tween to finish.
        if(guncode.sightsnumber==6){//opticscope
			return true;
		}
		return false;
	}
	public override IEnumerator positionit(){
        yield return gunnow.transform.DOLocalMove(new Vector3(0,-0.22f,0.6f), 0.3f).WaitForCompletion();
    }
    public override IEnumerator unpositionit(){
		yield return gunnow.transform.DOLocalMove(new Vector3(0.2265983f,-0.2672487f,0.9874668f), 0.3f).WaitForCompletion();
    }
}
