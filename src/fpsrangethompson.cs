/*
 * Sets up the Thompson in the shooting range from the attachments that are currently visible on
 * the gun model, and drives its firing, reload and aiming animations. Each attachment slot is read
 * by checking which entry in a guncode array has its Renderer enabled. Start turns that into UI
 * buttons, a magazine size, the shotgun or M203 flags and a zoom reticle. The fire, reload and
 * positioning overrides are then called through the fpsrangemain base. The shotgun and grenade
 * actions share one coroutine that is guarded by the shotgunwaited flag, so the two cannot
 * overlap.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class fpsrangethompson : fpsrangemain  {
	/// <summary>
	/// Counter that backforward steps through 1, 2, 3 and back to 1 after each shotgun or grenade
	/// shot.
	/// </summary>
	public int shotgunbullet = 1;
	public void Start () {
		// The thermal overlay is switched on only when sights entry 4 is the one being rendered.
		if(guncode.sightsmaterial[4].GetComponent<Renderer>().enabled == true){
			GameObject.Find("thermal").SendMessage("work","green");
		}
		
		
		// The else-if chain enables at most one side-rail button: the first visible entry among 0,
		// 1 and 2 wins.
		if(guncode.siderailmaterial[0].GetComponent<Renderer>().enabled == true){
			GameObject.Find("SideAnpeq Button").SendMessage("enablethis");
		}
		else  if(guncode.siderailmaterial[1].GetComponent<Renderer>().enabled == true){
			GameObject.Find("SideFlash Button").SendMessage("enablethis");
		}
		else  if(guncode.siderailmaterial[2].GetComponent<Renderer>().enabled == true){
			GameObject.Find("SideLaser Button").SendMessage("enablethis");
		}
		// The M203 at index 3 takes priority over the shotgun at index 6, and the shotgun is never
		// armed in zombie mode. These flags decide which branch backforward runs.
		if(guncode.bottomrailmaterial[3].GetComponent<Renderer>().enabled == true){
			GameObject.Find("Bomb Button").SendMessage("enablethis");
			m203 = true;
		}
		else  if(guncode.bottomrailmaterial[6].GetComponent<Renderer>().enabled == true && zombiemode == false){
			GameObject.Find("Shotgun Button").SendMessage("enablethis");
			shotgun = true;
		}
		// If neither magazine entry is visible, bulletfull keeps whatever value it already had.
		if(guncode.magazinematerial[0].GetComponent<Renderer>().enabled == true){
			bulletfull = 30;
		}
		else  if(guncode.magazinematerial[1].GetComponent<Renderer>().enabled == true){
			bulletfull = 100;
		}
		// Runs after bulletfull is chosen, so the starting ammo uses this gun's magazine size.
		startbullet();
		// Sights 1 to 3 choose a reticle sprite by guntexture 0 to 4 and also enable the colored
		// crosshair. A guntexture outside 0 to 4 sends no sprite, but the crosshair is still
		// enabled.
		if(guncode.sightsnumber == 1){
			if(guntexture == 0){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointa"));
			}
			if(guntexture == 1){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/tom_aim_aimpointsight_b"));
			}
			if(guntexture == 2){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/tom_aim_aimpointsight_c"));
			}
			if(guntexture == 3){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/tom_aim_aimpointsight_d"));
			}
			if(guntexture == 4){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointe"));
			}
			GameObject.Find("colored crosshair").SendMessage("work");
		}
		else if(guncode.sightsnumber == 2){
			if(guntexture == 0){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographica"));
			}
			if(guntexture == 1){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/tom_aim_holographic_b"));
			}
			if(guntexture == 2){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/tom_aim_holographic_c"));
			}
			if(guntexture == 3){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/tom_aim_holographic_d"));
			}
			if(guntexture == 4){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographice"));
			}
			GameObject.Find("colored crosshair").SendMessage("work");
		}
		else if(guncode.sightsnumber == 3){
			if(guntexture == 0){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexa"));
			}
			if(guntexture == 1){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/tom_aim_reflex_b"));
			}
			if(guntexture == 2){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/tom_aim_reflex_c"));
			}
			if(guntexture == 3){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/tom_aim_reflex_d"));
			}
			if(guntexture == 4){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexe"));
			}
			GameObject.Find("colored crosshair").SendMessage("work");
		}
		else if(guncode.sightsnumber == 0){
			// The ACOG (0) and night-vision scope (4) get a fixed reticle and no colored
			// crosshair.
			GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_acog"));
		}
		else if(guncode.sightsnumber == 4){
			GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/nv_scope"));
		}
	}
	/// <summary>
	/// The first visible muzzle from 0 to 9 decides the shot. Indices 4 and 9 play shootgunsl and
	/// every other index plays shootgun. That muzzle then receives "Startbuild". If no muzzle is
	/// visible, nothing plays.
	/// </summary>
	public override void shootvoices () {
		if(guncode.muzzlematerial[0].GetComponent<Renderer>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[0].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.muzzlematerial[1].GetComponent<Renderer>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[1].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.muzzlematerial[2].GetComponent<Renderer>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[2].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.muzzlematerial[3].GetComponent<Renderer>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[3].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.muzzlematerial[4].GetComponent<Renderer>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.muzzlematerial[4].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.muzzlematerial[5].GetComponent<Renderer>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[5].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.muzzlematerial[6].GetComponent<Renderer>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[6].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.muzzlematerial[7].GetComponent<Renderer>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[7].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.muzzlematerial[8].GetComponent<Renderer>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[8].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.muzzlematerial[9].GetComponent<Renderer>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.muzzlematerial[9].BroadcastMessage("Startbuild","1");
		}
	}
	/// <summary>
	/// The magazine drops 12 units in 0.6 s and returns in 0.6 s. reloadbullet refills the ammo
	/// only after the full 1.2 s animation has finished.
	/// </summary>
	public override IEnumerator reload(){
		GetComponent<AudioSource>().PlayOneShot(magazine);
		yield return magazinepiece.transform.DOLocalMoveY(-12f, 0.6f).WaitForCompletion();
		yield return magazinepiece.transform.DOLocalMoveY(0, 0.6f).WaitForCompletion();
		reloadbullet();
	}
	/// <summary>
	/// Only the ACOG narrows the field of view, to 10. With any other sight, this override leaves
	/// the camera unchanged.
	/// </summary>
	public override void fieldofview () {
		if(guncode.sightsnumber == 0){
			Camera.main.fieldOfView = 10;
		}
	}
	/// <summary>
	/// Both bombf and shotgunf start the same coroutine. The shotgun and m203 flags set in Start
	/// decide what fires, not which entry point was called.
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
	/// shotgunwaited works as a lock. The coroutine exits at once if a previous shot is still
	/// running or if checkgrenadeshooting returns false. The flag is cleared only after both checks
	/// pass, and is set again at the very end.
	/// </summary>
	public IEnumerator backforward(){
		if(shotgunwaited == false){
			yield break;
		}
		if(checkgrenadeshooting() == false){
			yield break;
		}
		shotgunwaited = false;
		if(shotgun == true){
			GetComponent<AudioSource>().PlayOneShot(shotguns);
			// One blast calls shotgunfire eight times, once for each pellet.
			for (int i = 0; i < 8; i++) {
				shotgunfire();
			}
			goback();
			// Pump cycle: after 0.3 s, bottom-rail part 8 slides to local z 33.3, then a shell is
			// thrown, then it slides back to 44.2287. The whole shotgun branch takes about 0.9 s.
			yield return new WaitForSeconds(0.3f);
			iTween.MoveTo(guncode.bottomrailmaterial[8].gameObject, iTween.Hash("z",33.3f,"time",0.25f,"easetype", "easeInOutCirc", "islocal",true));
			yield return new WaitForSeconds(0.3f);
			StartCoroutine(throwbullet());
			iTween.MoveTo(guncode.bottomrailmaterial[8].gameObject, iTween.Hash("z",44.2287f,"time",0.25f,"easetype", "easeInOutCirc", "islocal",true));
			yield return new WaitForSeconds(0.3f);
		}
		else if(m203 == true){
			// Makes sure a grenade exists under bomb[1] before it is thrown. This covers the first
			// shot, when no round has been loaded yet.
			if(bomb[0] == null){
				bomb[0] = (GameObject)Instantiate(instbomb,Vector3.zero,Quaternion.identity);
				bomb[0].transform.parent = bomb[1].transform;
				bomb[0].transform.localScale = new Vector3(1,1,1);
				bomb[0].transform.localPosition = Vector3.zero;
				bomb[0].transform.localEulerAngles = Vector3.zero;
			}
			GetComponent<AudioSource>().PlayOneShot(m203s);
			bomb[0].SendMessage("bombthrow");
			// The thrown grenade is released from bomb[0], and a new round is created in the same
			// holder to serve as the next loaded grenade.
			bomb[0] = null;
			bomb[0] = (GameObject)Instantiate(instbomb,Vector3.zero,Quaternion.identity);
			bomb[0].transform.parent = bomb[1].transform;
			bomb[0].transform.localScale = new Vector3(1,1,1);
			bomb[0].transform.localPosition = Vector3.zero;
			bomb[0].transform.localEulerAngles = Vector3.zero;
			// The new round starts 2 units below the holder and is raised to y 0 while rail part 4
			// is open. Its renderer is then hidden, and the whole branch takes 1.0 s.
			bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x,-2,bomb[0].transform.localPosition.z);
			iTween.MoveTo(guncode.bottomrailmaterial[4].gameObject, iTween.Hash("z",25.098467f,"time",0.25f,"easetype", "easeInOutCirc", "islocal",true));
			yield return new WaitForSeconds(0.25f);
			iTween.MoveTo(bomb[0].gameObject, iTween.Hash("y",0,"time",0.5f,"easetype", "easeInOutCirc", "islocal",true));
			yield return new WaitForSeconds(0.5f);
			iTween.MoveTo(guncode.bottomrailmaterial[4].gameObject, iTween.Hash("z",5.098466f,"time",0.25f,"easetype", "easeInOutCirc", "islocal",true));
			yield return new WaitForSeconds(0.25f);
			bomb[0].GetComponent<Renderer>().enabled = false;
		}
		shotgunbullet++;
		if(shotgunbullet == 4){
			shotgunbullet = 1;
		}
		shotgunwaited = true;
	}
	/// <summary>
	/// Makes children of bottom-rail part 6 eject a shell, always with argument 1.
	/// </summary>
	public override IEnumerator throwbullet () {
		guncode.bottomrailmaterial[6].BroadcastMessage("jump",1);
		yield return null;
	}
	/// <summary>
	/// Returns true only when no sight is fitted (sightsnumber -1). Any mounted sight returns
	/// false.
	/// </summary>
	public override bool checkpositioning(){
		if(guncode.sightsnumber == -1){
			return true;
		}
		else{
			return false;
		}
	}
	/// <summary>
	/// Rotation and movement both last 0.3 s. The coroutine waits only on the move, and the
	/// rotation finishes at the same moment.
	/// </summary>
	public override IEnumerator positionit(){
		gunnow.transform.DOLocalRotate(new Vector3(0.7f,180f,0f),0.3f);
		yield return gunnow.transform.DOLocalMove(new Vector3(0,-0.1088f,0.38f),0.3f).WaitForCompletion();
	}
	public override IEnumerator unpositionit(){
		gunnow.transform.DOLocalRotate(new Vector3(0,179f,0),0.3f);
		yield return gunnow.transform.DOLocalMove(new Vector3(0.109745f,-0.1568442f,0.6494821f),0.3f).WaitForCompletion();
	}
}
