/*
 * Sets up the Vector in the shooting range from its visible attachments, and handles its shot
 * sounds, reload, shell ejection and zoom through the fpsrangemain overrides. Start first loads
 * the saved reticle colour and finds the magazine object, because the sight and reload code depend
 * on them. It then maps sight, side-rail and magazine renderers to UI and ammo values. The sight
 * numbers here map to different sights than on other guns, so the values used for the Vector
 * cannot be copied from another weapon.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class fpsrangevector : fpsrangemain  {
	public void Start () {
		// The key is the current slot number followed by "sightsmaterial", so slot 2 reads
		// "2sightsmaterial". If the key is missing, guntexture is 0 and the first reticle is used.
		guntexture = PlayerPrefs.GetInt(""+PlayerPrefs.GetInt("slotnumbering")+"sightsmaterial");
		// reload moves this object, so it has to be found here before any reload can run.
		magazinepiece = GameObject.Find("vector_magazine");
		if(guncode.sightsmaterial[6].GetComponent<Renderer>().enabled == true){
			GameObject.Find("thermal").SendMessage("work","green");
		}
		// Only flash (1) or laser (2) can enable a side button on this gun, and flash wins if both
		// are visible.
		if(guncode.siderailmaterial[1].GetComponent<Renderer>().enabled == true){
			GameObject.Find("SideFlash Button").SendMessage("enablethis");
		}
		else if(guncode.siderailmaterial[2].GetComponent<Renderer>().enabled == true){
			GameObject.Find("SideLaser Button").SendMessage("enablethis");
		}
		// Capacity is 15, 30 or 100 for magazine entries 0, 1 and 2. With none visible, the value
		// already in bulletfull is kept, and startbullet then uses it.
		if(guncode.magazinematerial[0].GetComponent<Renderer>().enabled == true){
			bulletfull = 15;
		}
		else if(guncode.magazinematerial[1].GetComponent<Renderer>().enabled == true){
			bulletfull = 30;
		}
		else if(guncode.magazinematerial[2].GetComponent<Renderer>().enabled == true){
			bulletfull = 100;
		}
		startbullet();
		if(guncode.sightsnumber == 0){
			GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_acog"));
		}
		else if(guncode.sightsnumber == 3){
			if(guntexture == 0){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_vector_a"));
			}
			if(guntexture == 1){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_vector_b"));
			}
			if(guntexture == 2){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_vector_c"));
			}
			if(guntexture == 3){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_vector_d"));
			}
			if(guntexture == 4){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_vector_e"));
			}
		}
		else if(guncode.sightsnumber == 1){
			if(guntexture == 0){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointa"));
			}
			if(guntexture == 1){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointb"));
			}
			if(guntexture == 2){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointc"));
			}
			if(guntexture == 3){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointd"));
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
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographicb"));
			}
			if(guntexture == 2){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographicc"));
			}
			if(guntexture == 3){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographicd"));
			}
			if(guntexture == 4){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographice"));
			}
			GameObject.Find("colored crosshair").SendMessage("work");
		}
		else if(guncode.sightsnumber == 5){
			if(guntexture == 0){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexa"));
			}
			if(guntexture == 1){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexb"));
			}
			if(guntexture == 2){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexc"));
			}
			if(guntexture == 3){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexd"));
			}
			if(guntexture == 4){
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexe"));
			}
			GameObject.Find("colored crosshair").SendMessage("work");
		}
		else if(guncode.sightsnumber == 6){
			GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/nv_scope"));
		}
	}
	/// <summary>
	/// The muzzle device is read from barrelmaterial 0 to 3, and the first visible one is used.
	/// Every shot plays at half volume, with shootgunsl for index 3 and shootgun for the others.
	/// Nothing plays if no barrel entry is visible.
	/// </summary>
	public override void shootvoices () {
		if(guncode.barrelmaterial[0].GetComponent<Renderer>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot(shootgun,0.5f);
			guncode.barrelmaterial[0].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.barrelmaterial[1].GetComponent<Renderer>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot(shootgun,0.5f);
			guncode.barrelmaterial[1].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.barrelmaterial[2].GetComponent<Renderer>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot(shootgun,0.5f);
			guncode.barrelmaterial[2].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.barrelmaterial[3].GetComponent<Renderer>().enabled == true){
			GetComponent<AudioSource>().PlayOneShot(shootgunsl,0.5f);
			guncode.barrelmaterial[3].BroadcastMessage("Startbuild","1");
		}
	}
	/// <summary>
	/// The drop is only 1 unit on this model. Ammo is refilled after the 1.2 s down-and-up
	/// animation.
	/// </summary>
	public override IEnumerator reload(){
		GetComponent<AudioSource>().PlayOneShot(magazine);
		yield return magazinepiece.transform.DOLocalMoveY(-1, 0.6f).WaitForCompletion();
		yield return magazinepiece.transform.DOLocalMoveY(0, 0.6f).WaitForCompletion();
		reloadbullet();
	}
	/// <summary>
	/// Sends "jump" with the current shell index to the body's children, then steps the index. It
	/// cycles through 0 to 11, so after index 11 the counter wraps back to 0.
	/// </summary>
	public override IEnumerator throwbullet () {
		guncode.bodymaterial[0].gameObject.BroadcastMessage("jump",bulletcount);
		bulletcount++;
		if(bulletcount == 12){
			bulletcount = 0;
		}
		yield return null;
	}
	/// <summary>
	/// Only the ACOG (sight 0) sets the field of view, to 10.
	/// </summary>
	public override void fieldofview () {
		if(guncode.sightsnumber == 0){
			Camera.main.fieldOfView = 10;
		}
	}
}
