using UnityEngine;
using System.Collections;
using DG.Tweening;

using System.Collections.Generic;

public class fpsrangenh : fpsrangemain
{
	public GameObject	sidenow;
	

	public GameObject barrel;
	public GameObject body;


	public void Start ()		//finding and adding attachments
	{
		// The key is the slot number from the saved "slotnumbering" value joined with
		// "sightsmaterial", so each saved slot keeps its own sight skin; a missing key reads as 0,
		// the first skin.
		guntexture = PlayerPrefs.GetInt(""+PlayerPrefs.GetInt("slotnumbering")+"sightsmaterial");
		
		// Laser is tested before flashlight, so when both renderers are enabled only the laser
		// button is activated.
		if(guncode.bottomrailmaterial[2].GetComponent<Renderer>().enabled)		//lasersight
		{
			GameObject.Find("BottomLaser Button").SendMessage("enablethis");		// this activates the attachment
		}
		else if(guncode.bottomrailmaterial[0].GetComponent<Renderer>().enabled)	//flashlight
		{
			GameObject.Find("BottomFlash Button").SendMessage("enablethis");
		}
		// Elements 0 and 1 both count as the small clip; if no magazine renderer is enabled,
		// bulletfull keeps the value it had before.
		if(guncode.magazinematerial[0].GetComponent<Renderer>().enabled||guncode.magazinematerial[1].GetComponent<Renderer>().enabled)		//small clip
		{
			bulletfull = 7;
		}
		else if(guncode.magazinematerial[2].GetComponent<Renderer>().enabled)	//medium clip
		{
			bulletfull = 10;
		}
		
		// Must run after bulletfull is set so the starting ammo uses this gun's magazine size.
		startbullet();
		// Sights 3 and 4 share the acog overlay and are never checked for a skin, unlike sights 0
		// to 2.
		if(guncode.sightsnumber==3||guncode.sightsnumber==4)		//if acog or holo
		{
			GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_acog"));		//send this image to zoom image work function
		}
		else if(guncode.sightsnumber==0)		//red dot
		{
			// These are separate ifs, so a guntexture outside 0 to 4 sends no overlay at all,
			// while the colored crosshair is still activated.
			if(guntexture==0)
			{	
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_aimpointa")); 
			}
												//different texture diferent aim picture
			if(guntexture==1)
			{
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/2aim_aimpointsightb")); 
			}
			if(guntexture==2)
			{
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/2aim_aimpointsightc")); 
			}
			if(guntexture==3)
			{
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/2aim_aimpointsightd")); 
			}	
			if(guntexture==4)
			{
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/2aim_aimpointsighte")); 
			}
			GameObject.Find("colored crosshair").SendMessage("work");				//is used for colour aim accesories
		}
		else if(guncode.sightsnumber==1)		//holo
		{
			if(guntexture==0)
			{	
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_holographica")); 
			}												//different skins
			if(guntexture==1)
			{
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_2holographicb")); 
			}
			if(guntexture==2)
			{
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_2holographicc")); 
			}
			if(guntexture==3)
			{
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_2holographicd")); 
			}	
			if(guntexture==4)
			{
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_2holographice")); 
			}
			GameObject.Find("colored crosshair").SendMessage("work");
		}
		else if(guncode.sightsnumber==2)		//ironsight
		{
			if(guntexture==0)
			{	
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_pistolsighta")); 
			}
			if(guntexture==1)
			{
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_pistolsightb")); 
			}
			if(guntexture==2)
			{
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_pistolsightc")); 
			}
			if(guntexture==3)
			{
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_pistolsightd")); 
			}	
			if(guntexture==4)
			{
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_pistolsighte")); 
			}
			GameObject.Find("colored crosshair").SendMessage("work");
		}
		
		
	}

	/// <summary>
	/// Only the first enabled part in this order picks the sound and flash; a muzzle device always
	/// wins over the slide, and if none is enabled no shot sound plays.
	/// </summary>
	public override void shootvoices()
	{
		if(guncode.muzzlematerial[0].GetComponent<Renderer>().enabled)			//stock
		{
			GetComponent<AudioSource>().PlayOneShot(shootgun);					//muzzle sounds
			guncode.muzzlematerial[0].BroadcastMessage("Startbuild","1");		//muzzle flare play animation
		}
		else if(guncode.muzzlematerial[1].GetComponent<Renderer>().enabled)			//suppresser
		{
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.muzzlematerial[1].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.muzzlematerial[2].GetComponent<Renderer>().enabled)			//flash hider
		{
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[2].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.muzzlematerial[3].GetComponent<Renderer>().enabled)			//brake muzzle
		{
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.muzzlematerial[3].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.muzzlematerial[4].GetComponent<Renderer>().enabled)			//dummy muzzle
		{
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[4].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.muzzlematerial[5].GetComponent<Renderer>().enabled)		//ducktail suppresser
		{
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.muzzlematerial[5].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.muzzlematerial[6].GetComponent<Renderer>().enabled)		//small suppresser
		{
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[6].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.muzzlematerial[7].GetComponent<Renderer>().enabled)		//tri compensator
		{
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.muzzlematerial[7].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.slidematerial[1].GetComponent<Renderer>().enabled)			//stock short slide
		{
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.slidematerial[1].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.slidematerial[3].GetComponent<Renderer>().enabled)			//long slide
		{
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.slidematerial[3].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.slidematerial[5].GetComponent<Renderer>().enabled)		//notched slide
		{
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.slidematerial[5].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.slidematerial[7].GetComponent<Renderer>().enabled)		//notched suppresser slide
		{
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.slidematerial[7].BroadcastMessage("Startbuild","1");
		}
		
		// Ejects a spent case from the body using the current bulletcount slot.
		guncode.bodymaterial[0].BroadcastMessage("jump",bulletcount);			//fly out bullet
		
		// With no rounds left the barrel is held at z = -0.035 instead of returning; reload puts
		// it back at 0.
		if(bullet==0)		//last shot barrel stays pushed
		{
			Vector3 tmp = barrel.transform.localPosition; tmp.z = -0.035f; barrel.transform.localPosition = tmp;
		}
		else
		{
			StartCoroutine(barrelmove());		//starting the coroutine barrel function
		}
		
	}
	
	/// <summary>
	/// Pulls back 0.035 in total over five steps, then comes forward 0.035 over five steps, about
	/// 0.1 s in all; the last step snaps z to exactly 0 so rounding cannot make it drift.
	/// </summary>
	IEnumerator barrelmove()		// barrel animation (pushing)
	{
		barrel.transform.localPosition -= new Vector3(0,0,0.015f);
		yield return new WaitForSeconds(0.01f);
		barrel.transform.localPosition -= new Vector3(0,0,0.01f);
		yield return new WaitForSeconds(0.01f);
		barrel.transform.localPosition -= new Vector3(0,0,0.005f);
		yield return new WaitForSeconds(0.01f);
		barrel.transform.localPosition -= new Vector3(0,0,0.0035f);
		yield return new WaitForSeconds(0.01f);
		barrel.transform.localPosition -= new Vector3(0,0,0.0015f);
		yield return new WaitForSeconds(0.01f);
		barrel.transform.localPosition += new Vector3(0,0,0.005f);
		yield return new WaitForSeconds(0.01f);
		barrel.transform.localPosition += new Vector3(0,0,0.0075f);
		yield return new WaitForSeconds(0.01f);
		barrel.transform.localPosition += new Vector3(0,0,0.0075f);
		yield return new WaitForSeconds(0.01f);
		barrel.transform.localPosition += new Vector3(0,0,0.0075f);
		yield return new WaitForSeconds(0.01f);
		barrel.transform.localPosition += new Vector3(0,0,0.0075f);
		yield return new WaitForSeconds(0.01f);
		Vector3 tmp2 = barrel.transform.localPosition; tmp2.z = 0; barrel.transform.localPosition = tmp2;		//reset barrel now
	}
	
	

	/// <summary>
	/// Magazine drops 4 units in 0.6 s and rises back in 0.6 s, so the reload takes about 1.2 s
	/// before ammo is refilled.
	/// </summary>
	public override IEnumerator reload()		//reload plays animation then script calls reload bullet which fades all bullets in
	{
		GetComponent<AudioSource>().PlayOneShot(magazine);
		
		yield return magazinepiece.transform.DOLocalMoveY(-4f,0.6f).WaitForCompletion();
		yield return magazinepiece.transform.DOLocalMoveY(0f,0.6f).WaitForCompletion();
		
		// Runs after the magazine is back, so the barrel held back after the last shot returns
		// only once the animation ends.
		Vector3 tmp = barrel.transform.localPosition;	//sets barrel back just in case reloaded while last bullet barrel stayed pushed
		tmp.z = 0; barrel.transform.localPosition = tmp;
		
		reloadbullet();
	}
	
	public override IEnumerator throwbullet()		//throws bullet out
	{
		
		guncode.bodymaterial[0].BroadcastMessage("jump",bulletcount);
		bulletcount +=1;
		// Cycles bulletcount through 0 to 11, so ejected cases reuse twelve slots.
		if(bulletcount==12)
		{
			bulletcount = 0;
		}

		yield return null;
	}
	
	public override void goback()		//this is the function that does gun kickback by lifting gun up and then lowering it animation
	{
		// Killing the running tweens first stops a fast follow-up shot from fighting an unfinished
		// recovery.
		backtween[0].Kill();backtween[1].Kill();
	
		// Each shot snaps the gun back to z = -0.03 and tilts it -0.5 degrees, then both ease back
		// to zero over three times the fire rate; for example a firerate of 0.1 gives a 0.3 s
		// recovery.
		gunnow.transform.parent.localPosition = new Vector3(gunnow.transform.parent.localPosition.x,gunnow.transform.parent.localPosition.y,-0.03f);	// set its back
		gunnow.transform.parent.localEulerAngles = new Vector3(-0.5f,0,0);		// rotate back
	
		backtween[0] = gunnow.transform.parent.DOLocalRotate(Vector3.zero,firerate*3f).SetEase(Ease.OutSine);		// make it appear like its hit
		backtween[1] = gunnow.transform.parent.DOLocalMoveZ(0f,firerate*3f).SetEase(Ease.OutSine);
	}
	
	/// <summary>
	/// This gun leaves the camera field of view unchanged.
	/// </summary>
	public override void fieldofview()		//functon for camera fov
	{
	}
	
	public override bool checkpositioning()		//this checks if gun is for special positioning function with middle of screen instead of using hands
	{
		// Only sight 6 puts this gun in the middle of the screen.
		if(guncode.sightsnumber==6)
		{
			return true;
		}
		else
		{
			return false;
		}
		
	}
	
	public override IEnumerator positionit()		//this is when gun is in middle of screen
	{
		yield return gunnow.transform.DOLocalMove(new Vector3(0,-0.22f,0.6f),0.3f).WaitForCompletion();
		
	}
	
	public override IEnumerator unpositionit()		//when gun comes back from middle of screen
	{
		// Resting hand position the gun returns to from centre, in 0.3 s.
		yield return gunnow.transform.DOLocalMove(new Vector3(0.2265983f,-0.264987f,0.9529164f),0.3f).WaitForCompletion();
	}
	
}
