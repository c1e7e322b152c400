/*
 * Sets up the weapon at startup from whichever attachments on guncode have enabled renderers, and
 * fills in its own overrides of fpsrangemain: shot sound and muzzle flash, reload animation,
 * casing ejection, zoom field of view, and moving to and from the centre of the screen. Start
 * reads the saved skin index for the current slot, turns on a side-rail accessory button, sets a
 * 50-round magazine before calling startbullet, and sends the matching crosshair sprite to the
 * "zoom image" object. The overrides work on inherited members such as guncode, gunnow,
 * bulletcount and magazinepiece.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

using System.Collections.Generic;

public class fpsrangep90 : fpsrangemain
{

	public void Start ()			//finding and adding attachments
	{
		// The key is the slot number followed by "sightsmaterial", so slot 2 reads
		// "2sightsmaterial". guntexture chooses one of five crosshair skins (0 to 4). With any
		// other value, the red dot, holo and reflex sights get no sprite.
		guntexture = PlayerPrefs.GetInt(""+PlayerPrefs.GetInt("slotnumbering")+"sightsmaterial");
		
		// This check stands apart from the side-rail chain below, so the thermal setup and a side
		// accessory can both apply.
		if(guncode.sightsmaterial[0].GetComponent<Renderer>().enabled)		//thermal scope
		{
			GameObject.Find("thermal").SendMessage("work","green");			//send green string to thermal work funstion
		}
		// Only the first side-rail item with an enabled renderer is turned on, tested in the order
		// anpeq, flashlight, laser. If none is enabled, no button is sent a message.
		if(guncode.siderailmaterial[0].GetComponent<Renderer>().enabled)		//anpeq
		{
			GameObject.Find("SideAnpeq Button").SendMessage("enablethis");		// this activates the attachment
		}
		else if(guncode.siderailmaterial[1].GetComponent<Renderer>().enabled)	//flashlight
		{
			GameObject.Find("SideFlash Button").SendMessage("enablethis");
		}
		else if(guncode.siderailmaterial[2].GetComponent<Renderer>().enabled)	//lazersight
		{
			GameObject.Find("SideLaser Button").SendMessage("enablethis");
		}
			// The capacity is fixed no matter which magazine is fitted, and it is set before
			// startbullet runs.
			bulletfull = 50;		//the p90 had 50 bullets per clip 
		
		startbullet();
		// sightsnumber picks the crosshair. 2 is red dot, 3 is holo and 4 is reflex, each with
		// five skins. 1 is acog and 0 is night vision, each with a single sprite. Any other value
		// sends nothing to "zoom image".
		if(guncode.sightsnumber==2)		//red dot
		{
			if(guntexture==0)
			{	
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_aimpointa")); 
			}
												//different texture diferent aim picture
			if(guntexture==1)
			{
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_aimpointb")); 
			}
			if(guntexture==2)
			{
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_aimpointc")); 
			}
			if(guntexture==3)
			{
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_aimpointd")); 
			}	
			if(guntexture==4)
			{
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_aimpointe")); 
			}
			// Only the skinned sights (2, 3, 4) notify "colored crosshair". The acog and
			// night-vision branches do not.
			GameObject.Find("colored crosshair").SendMessage("work");		//is used for colour aim accesories

		}
		else if(guncode.sightsnumber==3)		//holo
		{
			if(guntexture==0)
			{	
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_holographica")); 
			}                      							//different skins
			if(guntexture==1)
			{
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_holographicb")); 
			}
			if(guntexture==2)
			{
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_holographicc")); 
			}
			if(guntexture==3)
			{
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_holographicd")); 
			}	
			if(guntexture==4)
			{
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_holographice")); 
			}
			GameObject.Find("colored crosshair").SendMessage("work");
		}
		else if(guncode.sightsnumber==4)		//reflex
		{
			if(guntexture==0)
			{	
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_reflexa")); 
			}
			if(guntexture==1)
			{
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_reflexb")); 
			}
			if(guntexture==2)
			{
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_reflexc")); 
			}
			if(guntexture==3)
			{
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_reflexd")); 
			}	
			if(guntexture==4)
			{
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_reflexe")); 
			}
			GameObject.Find("colored crosshair").SendMessage("work");
		}
		else if(guncode.sightsnumber==1)			//acog
		{	
			GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_acog")); 
		}
		else if(guncode.sightsnumber==0)			//nightvision scope
		{
			GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/nv_scope")); 
		}
	}

	public override void shootvoices()	// sounds and muzzles
	{
		// Attachments are tested in order, top rail 0 to 9 and then barrel 0 to 1. Only the first
		// one with an enabled renderer plays a sound and flash, and if none is enabled the shot is
		// silent. Only top-rail 2 and 7 use shootgunsl.
		if(guncode.toprailmaterial[0].GetComponent<Renderer>().enabled)			//intercept
		{
			GetComponent<AudioSource>().PlayOneShot(shootgun);					// playing shoot sound from audio component
			guncode.toprailmaterial[0].BroadcastMessage("Startbuild","1");		//playing animation on muzzle flare
		}
		else if(guncode.toprailmaterial[1].GetComponent<Renderer>().enabled)		//armament quetzal
		{
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.toprailmaterial[1].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.toprailmaterial[2].GetComponent<Renderer>().enabled)		//armament e22
		{
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.toprailmaterial[2].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.toprailmaterial[3].GetComponent<Renderer>().enabled)		//luxshaft short
		{
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.toprailmaterial[3].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.toprailmaterial[4].GetComponent<Renderer>().enabled)		//luxshaft tri
		{
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.toprailmaterial[4].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.toprailmaterial[5].GetComponent<Renderer>().enabled)		//luxshaft long
		{
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.toprailmaterial[5].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.toprailmaterial[6].GetComponent<Renderer>().enabled)		//luxshaft threespacer
		{
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.toprailmaterial[6].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.toprailmaterial[7].GetComponent<Renderer>().enabled)		//roseintercept
		{
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.toprailmaterial[7].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.toprailmaterial[8].GetComponent<Renderer>().enabled)		//turnt roseintercept
		{
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.toprailmaterial[8].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.toprailmaterial[9].GetComponent<Renderer>().enabled)		//centerv
		{
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.toprailmaterial[9].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.barrelmaterial[0].GetComponent<Renderer>().enabled)			//stock
		{
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.barrelmaterial[0].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.barrelmaterial[1].GetComponent<Renderer>().enabled)		//suppressed
		{
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.barrelmaterial[1].BroadcastMessage("Startbuild","1");
		}
	}
	
	public override IEnumerator reload()	// reload plays animation then script calls reload bullet which fades all bullets in
	{
		GetComponent<AudioSource>().PlayOneShot(magazine);
		
		// Each tween finishes before the next starts: tilt to 85, slide out to x -9, slide back to
		// 0, tilt to 75. That is four steps of 0.3 s, about 1.2 s, before reloadbullet refills the
		// rounds.
		yield return magazinepiece.transform.DOLocalRotate(new Vector3(85,90,90),0.3f).WaitForCompletion();
		yield return magazinepiece.transform.DOLocalMoveX(-9,0.3f).WaitForCompletion();
		yield return magazinepiece.transform.DOLocalMoveX(0,0.3f).WaitForCompletion();
		yield return magazinepiece.transform.DOLocalRotate(new Vector3(75,90,90),0.3f).WaitForCompletion();
		
		reloadbullet();
	}
	
	public override IEnumerator throwbullet()		//throws bullet out
	{
		
		// jump gets bulletcount before it is raised, so the count runs 0 to 11 and then wraps. For
		// example, after 11 it becomes 12 and is reset to 0.
		guncode.bodymaterial[0].BroadcastMessage("jump",bulletcount);
		bulletcount +=1;
		if(bulletcount==12)
		{
			bulletcount = 0;
		}

		yield return null;
	}
	
	public override void fieldofview()			//changes camera fov here
	{
		// Only the acog sets the field of view, to 10. Every other sight leaves the camera's
		// current value as it is.
		if(guncode.sightsnumber==1)		//acog magnifies zoom here
		{
			Camera.main.fieldOfView = 10;
		}
	}
	
	public override bool checkpositioning()			//special positioning made gun to go in the middle of the screen instead of hands
	{
		// Only sightsnumber 10 uses the centred position. Every other value keeps the hand-held
		// placement.
		if(guncode.sightsnumber==10)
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
		// The coroutine ends only when gunnow has finished its 0.3 s move to the centred local
		// position. unpositionit moves it back.
		yield return gunnow.transform.DOLocalMove(new Vector3(0,-0.22f,0.55f),0.3f).WaitForCompletion();
		
	}
	
	public override IEnumerator unpositionit()		//when gun comes back from middle of screen
	{
		// Moves gunnow back to the hand-held local position over 0.3 s, undoing positionit.
		yield return gunnow.transform.DOLocalMove(new Vector3(0.1353759f,-0.27f,0.7300007f),0.3f).WaitForCompletion();
	}
	
}
