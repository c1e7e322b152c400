/*
 * Sets up a rifle variant with a built-in sight and an under-barrel launcher or shotgun, based on
 * which attachment renderers on guncode are enabled. Start enables the matching accessory buttons,
 * sets the thermal mode and magazine size, and loads the zoom reticle. It also sets the m203 or
 * shotgun flag, and those flags pick the branch later run by backforward. The fpsrangemain
 * overrides handle fire sound by barrel, the magazine-drop reload, shell ejection, zoom field of
 * view and recoil. bombf and shotgunf both route into backforward, where shotgunwaited acts as a
 * lock so only one under-barrel sequence runs at a time.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class fpsrangeinterv : fpsrangemain {

	public void Start () {
	
		// The key is the current slot number followed by "sightsmaterial", so slot 2 reads
		// "2sightsmaterial". A missing key yields PlayerPrefs' default of 0.
		guntexture = PlayerPrefs.GetInt(""+PlayerPrefs.GetInt("slotnumbering")+"sightsmaterial");

		// reload tweens this object, so it relies on a scene object named "Magazine" being found
		// here.
		magazinepiece = GameObject.Find("Magazine");

		// Top rail part 12 wins over sight part 5. If neither is enabled, thermal gets no message.
		if(guncode.toprailmaterial[12].GetComponent<Renderer>().enabled) GameObject.Find("thermal").SendMessage("work", "blue");
		else if(guncode.sightsmaterial[5].GetComponent<Renderer>().enabled) GameObject.Find("thermal").SendMessage("work", "green");

		// Side rail parts come in groups of three: indices 0,3,6,9 are Anpeq, 1,4,7,10 Flash and
		// 2,5,8,11 Laser. Because of the else-if chain, at most one button is enabled.
		if(guncode.siderailmaterial[0].GetComponent<Renderer>().enabled || guncode.siderailmaterial[3].GetComponent<Renderer>().enabled || 
			guncode.siderailmaterial[6].GetComponent<Renderer>().enabled || guncode.siderailmaterial[9].GetComponent<Renderer>().enabled){
			GameObject.Find("SideAnpeq Button").SendMessage("enablethis");
		} else if(guncode.siderailmaterial[1].GetComponent<Renderer>().enabled || guncode.siderailmaterial[4].GetComponent<Renderer>().enabled || 
			guncode.siderailmaterial[7].GetComponent<Renderer>().enabled || guncode.siderailmaterial[10].GetComponent<Renderer>().enabled){
			GameObject.Find("SideFlash Button").SendMessage("enablethis");
		} else if(guncode.siderailmaterial[2].GetComponent<Renderer>().enabled || guncode.siderailmaterial[5].GetComponent<Renderer>().enabled || 
			guncode.siderailmaterial[8].GetComponent<Renderer>().enabled || guncode.siderailmaterial[11].GetComponent<Renderer>().enabled){
			GameObject.Find("SideLaser Button").SendMessage("enablethis");
		}

		// Same three-way grouping as the side rail, applied to top rail indices 0 to 11.
		if(guncode.toprailmaterial[0].GetComponent<Renderer>().enabled || guncode.toprailmaterial[3].GetComponent<Renderer>().enabled || 
			guncode.toprailmaterial[6].GetComponent<Renderer>().enabled || guncode.toprailmaterial[9].GetComponent<Renderer>().enabled){
			GameObject.Find("TopAnpeq Button").SendMessage("enablethis");
		} else if(guncode.toprailmaterial[1].GetComponent<Renderer>().enabled || guncode.toprailmaterial[4].GetComponent<Renderer>().enabled || 
			guncode.toprailmaterial[7].GetComponent<Renderer>().enabled || guncode.toprailmaterial[10].GetComponent<Renderer>().enabled){
			GameObject.Find("TopFlash Button").SendMessage("enablethis");
		} else if(guncode.toprailmaterial[2].GetComponent<Renderer>().enabled || guncode.toprailmaterial[5].GetComponent<Renderer>().enabled || 
			guncode.toprailmaterial[8].GetComponent<Renderer>().enabled || guncode.toprailmaterial[11].GetComponent<Renderer>().enabled){
			GameObject.Find("TopLaser Button").SendMessage("enablethis");
		}

		// Parts 2 or 20 mean a grenade launcher and parts 6 or 23 mean a shotgun. The else-if
		// keeps Start from setting both flags; with neither, both keep whatever values they
		// already had.
		if(guncode.bottomrailmaterial[2].GetComponent<Renderer>().enabled || guncode.bottomrailmaterial[20].GetComponent<Renderer>().enabled) {
			GameObject.Find("Bomb Button").SendMessage("enablethis");
			m203 = true;
		} else if(guncode.bottomrailmaterial[6].GetComponent<Renderer>().enabled || guncode.bottomrailmaterial[23].GetComponent<Renderer>().enabled) {
			GameObject.Find("Shotgun Button").SendMessage("enablethis");
			shotgun = true;
		}

		// Magazine part 0 holds 5 rounds and any other holds 10. bulletfull is assigned before
		// startbullet runs.
		if(guncode.magazinematerial[0].GetComponent<Renderer>().enabled) bulletfull = 5; else bulletfull = 10;

		startbullet();

		// Sights 0 and 3 share one reticle; any number outside 0 to 6 sends nothing. Sight 6 also
		// enables zoomable on the zoom panel, which goes with the zoomplus term in fieldofview.
		if(guncode.sightsnumber == 0 || guncode.sightsnumber == 3) GameObject.Find("zoom image").SendMessage("work", 
			Resources.Load<Sprite>("aim/int_sight1_4_aim")); else if (guncode.sightsnumber == 1) 
			GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/int_sight2_aim")); else if(guncode.sightsnumber == 2) 
			GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/int_sight3_aim")); else if(guncode.sightsnumber == 4) 
			GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_acog")); else if(guncode.sightsnumber == 5) 
			GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/nv_scope")); else if(guncode.sightsnumber == 6) {
			GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/telescopic_scope"));
			GameObject.Find("zoom panel").GetComponent<zoomable>().enabled = true;
		}

	}
	
	/// <summary>
	/// Uses the first enabled barrel among 0 to 4. Barrels 2 and 3 play shootgunsl and the rest
	/// play shootgun, then the barrel's children receive Startbuild "1". With no barrel enabled the
	/// shot is silent.
	/// </summary>
	public override void shootvoices () {

		if(guncode.barrelmaterial[0].GetComponent<Renderer>().enabled) {
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.barrelmaterial[0].BroadcastMessage("Startbuild", "1");
		}
		else if(guncode.barrelmaterial[1].GetComponent<Renderer>().enabled) {
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.barrelmaterial[1].BroadcastMessage("Startbuild", "1");
		}
		else if(guncode.barrelmaterial[2].GetComponent<Renderer>().enabled) {
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.barrelmaterial[2].BroadcastMessage("Startbuild", "1");
		}
		else if(guncode.barrelmaterial[3].GetComponent<Renderer>().enabled) {
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.barrelmaterial[3].BroadcastMessage("Startbuild", "1");
		}
		else if(guncode.barrelmaterial[4].GetComponent<Renderer>().enabled) {
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.barrelmaterial[4].BroadcastMessage("Startbuild", "1");
		}

	}

	/// <summary>
	/// Each tween is awaited in turn: the magazine drops to local Y -0.5 in 0.6 s and returns to Y
	/// 0 in 0.6 s. reloadbullet therefore runs about 1.2 s after reload starts.
	/// </summary>
	public override IEnumerator reload () {

		yield return magazinepiece.transform.DOLocalMoveY(-0.5f, 0.6f).WaitForCompletion();
		yield return magazinepiece.transform.DOLocalMoveY(0, 0.6f).WaitForCompletion();

		reloadbullet();

	}
	
	/// <summary>
	/// Ejection happens halfway through the fire interval, for example 0.1 s after the shot when
	/// firerate is 0.2.
	/// </summary>
	public override IEnumerator throwbullet () {

		yield return new WaitForSeconds(firerate/2f);

		guncode.bodymaterial[0].BroadcastMessage("jump", 1);

	}

	/// <summary>
	/// Sight 4 gives 10, sight 6 gives 2.5 plus zoomplus, sight 5 gives 35, and every other sight
	/// gives 6.
	/// </summary>
	public override void fieldofview () {

		if(guncode.sightsnumber == 4) Camera.main.fieldOfView = 10;
		else if (guncode.sightsnumber == 6) Camera.main.fieldOfView = 2.5f + zoomplus;
		else if (guncode.sightsnumber == 5) Camera.main.fieldOfView = 35;
		else Camera.main.fieldOfView = 6;

	}
	
	/// <summary>
	/// Both triggers start backforward as its own coroutine and end after one frame; all gating
	/// happens inside backforward.
	/// </summary>
	public override IEnumerator bombf () {
		StartCoroutine(backforward());
		yield return null;
	}

	public override IEnumerator shotgunf () {
		StartCoroutine(backforward());
		yield return null;
	}
	
	/// <summary>
	/// shotgunwaited is false for the whole sequence, so triggers arriving meanwhile exit at once.
	/// checkgrenadeshooting must also pass. If both flags were set, the shotgun branch would run.
	/// </summary>
	public IEnumerator backforward () {

		if(!shotgunwaited) yield break;
		if(!checkgrenadeshooting()) yield break;

		shotgunwaited = false;

		if(shotgun) {
			guncode.bottomrailmaterial[6].BroadcastMessage("Startbuild", "1");
			GetComponent<AudioSource>().PlayOneShot(shotguns);
			// One trigger pull makes eight shotgunfire calls.
			for(int i = 0; i < 8; i++) shotgunfire();
		}

		if(shotgun) {
			goback();
			yield return new WaitForSeconds(0.3f);
			// Pump part 8 moves 0.025 per physics step until z is at or below -0.1, then forward
			// until z reaches 0.2. From 0.2 that is about 12 steps each way, and the end z is not
			// clamped.
			while(guncode.bottomrailmaterial[8].transform.localPosition.z > -0.1f) {
				guncode.bottomrailmaterial[8].transform.localPosition -= new Vector3(0, 0, 0.025f);
				yield return new WaitForFixedUpdate();
			}
			while(guncode.bottomrailmaterial[8].transform.localPosition.z < 0.2f) {
				guncode.bottomrailmaterial[8].transform.localPosition += new Vector3(0, 0, 0.025f);
				yield return new WaitForFixedUpdate();
			}
		}
		else if(m203) {
			
			// If no round is loaded, one is built at the fixed pose under bomb[2] so there is
			// something to fire.
			if(bomb[0] == null) {
				bomb[0] = (GameObject)(Instantiate(instbomb, new Vector3(0.08110933f, 0.8901829f, -9.24437f), Quaternion.identity));
				bomb[0].transform.parent = bomb[2].transform;
				bomb[0].transform.localPosition = new Vector3(-0.4506377f, 0.1130509f, 0);
				bomb[0].transform.localEulerAngles = new Vector3(0, 90, 0);
				bomb[0].transform.localScale = new Vector3(0.18f, 0.18f, 0.18f);
			}
			
			GetComponent<AudioSource>().PlayOneShot(m203s);
			// After bombthrow the fired round is no longer tracked: bomb[0] is overwritten with a
			// fresh round below.
			bomb[0].SendMessage ("bombthrow");
			
			goback();
			yield return new WaitForSeconds(0.3f);
			
			bomb[0] = null;
			bomb[0] = (GameObject)(Instantiate(instbomb, new Vector3(0.08110933f, 0.8901829f, -9.24437f), Quaternion.identity));
			bomb[0].transform.parent = bomb[2].transform;
			bomb[0].transform.localPosition = new Vector3(-0.4506377f, 0.1130509f, 0);
			bomb[0].transform.localEulerAngles = new Vector3(0, 90, 0);
			bomb[0].transform.localScale = new Vector3(0.18f, 0.18f, 0.18f);
			// The new round starts at local z 1 and slides to 0 further down, which animates the
			// reload.
			bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, 1);
			
			// Part 3 moves 0.07 per step to at least 0.7, about 10 steps from 0.044. The round
			// then moves 0.06 per step from 1 to at most 0, 17 steps, and is snapped to exactly 0.
			while(guncode.bottomrailmaterial[3].transform.localPosition.z < 0.7f) {
				guncode.bottomrailmaterial[3].transform.localPosition += new Vector3(0, 0, 0.07f);
				yield return new WaitForFixedUpdate();
			}
			while(bomb[0].transform.localPosition.z > 0) {
				bomb[0].transform.localPosition -= new Vector3(0, 0, 0.06f);
				yield return new WaitForFixedUpdate();
			}
			
			bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, 0);
			
			yield return new WaitForFixedUpdate();
			
			// The final snap back to z 0.044 keeps repeated cycles from drifting by the step
			// overshoot.
			while(guncode.bottomrailmaterial[3].transform.localPosition.z > 0.05f) {
				guncode.bottomrailmaterial[3].transform.localPosition -= new Vector3(0, 0, 0.07f);
				yield return new WaitForFixedUpdate();
			}
			
			guncode.bottomrailmaterial[3].transform.localPosition = new Vector3(guncode.bottomrailmaterial[3].transform.localPosition.x, guncode.bottomrailmaterial[3].transform.localPosition.y, 0.044f);
			
		}
		

		shotgunwaited = true;

	}

	/// <summary>
	/// Killing the running tweens makes each shot restart the kick from the fixed pose instead of
	/// blending with the last one. The parent is set to z -0.1 and pitch -3, then eased back to
	/// zero over firerate with OutBack overshoot.
	/// </summary>
	public override void goback () {
		backtween[0].Kill();
		backtween[1].Kill();

		gunnow.transform.parent.localPosition = new Vector3(gunnow.transform.parent.localPosition.x, gunnow.transform.parent.localPosition.y, -0.1f);
		gunnow.transform.parent.localEulerAngles = new Vector3(-3, 0, 0);

		backtween[0] = gunnow.transform.parent.DOLocalRotate(Vector3.zero, firerate, RotateMode.Fast).SetEase(Ease.OutBack);
		backtween[1] = gunnow.transform.parent.DOLocalMoveZ(0, firerate).SetEase(Ease.OutBack);
	}

}
