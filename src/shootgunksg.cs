/*
 * Runs a pump-action weapon on top of shootgunmain. Start finds the first visible attachment on
 * each rail, enables the matching UI button, and fills an 18-round count shown in the bullet text.
 * shoot fires, kicks the gun back, pumps the handguard, ejects a shell and decrements the count.
 * reload waits on bulletsloading, which animates shells in one at a time until the count is full.
 * bombf and shotgunf both go to backforward, which plays the under-barrel launcher animation only
 * when Start set m203. The flags waited, reloading, shotgunwaited and stungunworking keep each
 * routine from running over a copy of itself.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class shootgunksg : shootgunmain {

	public GameObject magazinepiece;
	
	/// <summary>
	/// Set for the whole of stungunf, about 0.3 seconds, so repeated calls during that time return
	/// at once.
	/// </summary>
	private bool stungunworking;
	/// <summary>
	/// Shell model that bulletsloading raises into place once per loaded round; its renderer is
	/// switched on there.
	/// </summary>
	public Transform shotgunbullet;

	// Use this for initialization
	public void Start () {
		
		bullettext = GameObject.Find("Bullet Text").GetComponent<Text>();
		
		// Used twice in shoot as a wait, after the recoil and after the pump, so each shot takes
		// at least 0.05 + 0.15 + 0.15 = 0.35 seconds plus the handguard travel.
		accuracy = 0.15f;
		
		// Each loop keeps the first part whose renderer is enabled, because the null test stops
		// later matches from replacing it; if none is enabled, the field keeps the value it
		// already had.
		for(int i = 0; i< guncode.toprailmaterial.Length;i++)
		{
			if(topnow == null && guncode.toprailmaterial[i].GetComponent<Renderer>().enabled)
			{
				topnow = guncode.toprailmaterial[i];

			}
		}
		for(int i = 0; i< guncode.siderailmaterial.Length;i++)
		{
			if(sidenow == null && guncode.siderailmaterial[i].GetComponent<Renderer>().enabled)
			{
				sidenow = guncode.siderailmaterial[i];

			}
		}
		for(int i = 0; i< guncode.bottomrailmaterial.Length;i++)
		{
			if(bottomnow == null && guncode.bottomrailmaterial[i].GetComponent<Renderer>().enabled)
			{
				bottomnow = guncode.bottomrailmaterial[i];

			}
		}

		// Indices are tested in the order 2, 0, 1, so only one button per rail is enabled even
		// when several parts are visible.
		if(guncode.siderailmaterial[2].GetComponent<Renderer>().enabled)
		{
			GameObject.Find("SideAnpeq Button").SendMessage("enablethis");
		}else if(guncode.siderailmaterial[0].GetComponent<Renderer>().enabled)
		{
			GameObject.Find("SideFlash Button").SendMessage("enablethis");
		}else if(guncode.siderailmaterial[1].GetComponent<Renderer>().enabled)
		{
			GameObject.Find("SideLaser Button").SendMessage("enablethis");
		}
		
		if(guncode.toprailmaterial[2].GetComponent<Renderer>().enabled)
		{
			GameObject.Find("TopAnpeq Button").SendMessage("enablethis");
		}else if(guncode.toprailmaterial[0].GetComponent<Renderer>().enabled)
		{
			GameObject.Find("TopFlash Button").SendMessage("enablethis");
		}else if(guncode.toprailmaterial[1].GetComponent<Renderer>().enabled)
		{
			GameObject.Find("TopLaser Button").SendMessage("enablethis");
		}
		
		// Index 3 sets m203, which makes backforward run the grenade animation; index 7 is the
		// part that stungunf animates.
		if(guncode.bottomrailmaterial[3].GetComponent<Renderer>().enabled)
		{
			GameObject.Find("Bomb Button").SendMessage("enablethis");
			m203 = true;
		}else if(guncode.bottomrailmaterial[1].GetComponent<Renderer>().enabled)
		{
			GameObject.Find("BottomFlash Button").SendMessage("enablethis");
		}else if(guncode.bottomrailmaterial[2].GetComponent<Renderer>().enabled)
		{
			GameObject.Find("BottomLaser Button").SendMessage("enablethis");
		}else if(guncode.bottomrailmaterial[7].GetComponent<Renderer>().enabled)
		{
			GameObject.Find("Stungun Button").SendMessage("enablethis");
		}		
		// Both the capacity and the starting count are 18, and the text is refreshed to match.
		bulletfull = 18;
		bullet = bulletfull;
		bullettext.text = "" + bullet;

	}

	public IEnumerator triggers()
    {
		// Parts 5 and 8 move in opposite z directions for 0.2 seconds, then both return to z 0
		// whatever their starting z was.
		guncode.bottomrailmaterial[5].transform.localPosition = new Vector3(guncode.bottomrailmaterial[5].transform.localPosition.x, guncode.bottomrailmaterial[5].transform.localPosition.y, -0.015f);
		guncode.bottomrailmaterial[8].transform.localPosition = new Vector3(guncode.bottomrailmaterial[8].transform.localPosition.x, guncode.bottomrailmaterial[8].transform.localPosition.y, 0.015f);
		yield return new WaitForSeconds(0.2f);
		guncode.bottomrailmaterial[5].transform.localPosition = new Vector3(guncode.bottomrailmaterial[5].transform.localPosition.x, guncode.bottomrailmaterial[5].transform.localPosition.y, 0);
		guncode.bottomrailmaterial[8].transform.localPosition = new Vector3(guncode.bottomrailmaterial[8].transform.localPosition.x, guncode.bottomrailmaterial[8].transform.localPosition.y, 0);
    }
	
	public override IEnumerator bombf()
	{
		// bombf and shotgunf behave the same; each starts backforward and ends one frame later
		// without waiting for it.
		StartCoroutine(backforward());
		yield return null;
	}
	
	public override IEnumerator shotgunf()
	{
		StartCoroutine(backforward());
		yield return null;
	}
	
	public IEnumerator backforward()
    {
		// shotgunwaited acts as a lock; it is cleared here and set true again only at the end, so
		// calls made during the animation are dropped.
		if(!shotgunwaited)
			yield break;
		shotgunwaited = false;
		StartCoroutine(triggers());
		shotgunwaited = false;
		
		if(m203)
			GetComponent<AudioSource>().PlayOneShot(m203s);
		// The world x is snapped to -2.5, then iTween eases the local x back to -2 over 0.25
		// seconds.
		gunnow.transform.position = new Vector3(-2.5f, gunnow.transform.position.y, gunnow.transform.position.z);
		iTween.MoveTo(gunnow, iTween.Hash("x", -2f, "time", 0.25f, "easetype", "easeInOutCirc", "islocal", true));
		
		if(m203)
		{
		shotgunwaited = false;
		bomb[0].GetComponent<Renderer>().enabled = true;
		// The round is shown and pushed forward in two fixed-update steps, then dropped to y -1.4
		// and z -0.695 so it can rise back into the launcher.
		bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, 0.3f);
		yield return new WaitForFixedUpdate();
		bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, 1.6f);
		yield return new WaitForFixedUpdate();
		bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, -1.4f, bomb[0].transform.localPosition.z);
		bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y, -0.695f);

		// Part 4 slides forward 0.05 per frame until z reaches 0.65; from the 0.04 this routine
		// leaves it at, that takes 13 frames and ends at about 0.69.
		while(guncode.bottomrailmaterial[4].transform.localPosition.z<0.65f)
		{
			guncode.bottomrailmaterial[4].transform.localPosition = new Vector3(guncode.bottomrailmaterial[4].transform.localPosition.x, guncode.bottomrailmaterial[4].transform.localPosition.y, guncode.bottomrailmaterial[4].transform.localPosition.z+0.05f);
				yield return null;
		}
		
		// From y -1.4, the 0.1 steps overshoot to about 0.5 after 19 frames, so the next line
		// clamps the round to exactly 0.45.
		while(bomb[0].transform.localPosition.y<0.45f)
		{
			bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, bomb[0].transform.localPosition.y+0.1f, bomb[0].transform.localPosition.z);	
			yield return null;
		}
		
		bomb[0].transform.localPosition = new Vector3(bomb[0].transform.localPosition.x, 0.45f, bomb[0].transform.localPosition.z);
		
		// Part 4 slides back until z is at or below 0.1 and is then set to 0.04, the start point
		// for the next cycle.
		while(guncode.bottomrailmaterial[4].transform.localPosition.z>0.1f)
		{
			guncode.bottomrailmaterial[4].transform.localPosition = new Vector3(guncode.bottomrailmaterial[4].transform.localPosition.x, guncode.bottomrailmaterial[4].transform.localPosition.y, guncode.bottomrailmaterial[4].transform.localPosition.z-0.05f);
			yield return null;
		}
		guncode.bottomrailmaterial[4].transform.localPosition = new Vector3(guncode.bottomrailmaterial[4].transform.localPosition.x, guncode.bottomrailmaterial[4].transform.localPosition.y, 0.04f);
		yield return new WaitForFixedUpdate();	
		yield return new WaitForFixedUpdate();	
		// The round is hidden after two fixed updates, once the launcher has closed.
		bomb[0].GetComponent<Renderer>().enabled = false;
		
		}

		// This is the only place the lock is released.
		shotgunwaited = true;
	}


	public override IEnumerator stungunf()
	{
		if(stungunworking)
			yield break;
		stungunworking = true;
		
		GetComponent<AudioSource>().clip = stunguns;
		GetComponent<AudioSource>().Play();

		// Part 8 moves to z 0.080 while part 7 and its children receive Startbuild(true); after
		// 0.25 seconds part 8 moves to 0.085 and Startbuild(false) is sent.
		guncode.bottomrailmaterial[8].transform.localPosition = new Vector3(guncode.bottomrailmaterial[8].transform.localPosition.x, guncode.bottomrailmaterial[8].transform.localPosition.y, 0.080f);
		guncode.bottomrailmaterial[7].BroadcastMessage("Startbuild", true);
		yield return new WaitForSeconds(0.25f);
		guncode.bottomrailmaterial[8].transform.localPosition = new Vector3(guncode.bottomrailmaterial[8].transform.localPosition.x, guncode.bottomrailmaterial[8].transform.localPosition.y, 0.085f);
		guncode.bottomrailmaterial[7].BroadcastMessage("Startbuild", false);
		yield return new WaitForSeconds(0.05f);

		stungunworking = false;
		
	}
	
	
	//Shooting
	public override IEnumerator shoot()
	{
		//Check to fire the gun
		if(!waited || bullet <= 0 || reloading)
			yield break;
		// waited is restored only at the end of the routine, so one shot runs at a time; the count
		// drops after the pump, so the text still includes the fired round until then.
		waited = false;
		
		trigger.transform.localPosition = new Vector3(trigger.transform.localPosition.x, trigger.transform.localPosition.y, -0.005f);
		
        // Muzzle parts are checked in the order 0, 1, 2; index 1 plays shootgunsl instead of
        // shootgun, and with no visible muzzle the effect goes to body part 0.
        if (guncode.muzzlematerial[0].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.muzzlematerial[0].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.muzzlematerial[1].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgunsl);
            guncode.muzzlematerial[1].BroadcastMessage("Startbuild", "1");
        }
        else if (guncode.muzzlematerial[2].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.muzzlematerial[2].BroadcastMessage("Startbuild", "1");
        }
        else
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.bodymaterial[0].gameObject.BroadcastMessage("Startbuild", "1");
        }

		// A world x of -2.2 for 0.05 seconds, then -2, gives a short recoil jerk.
		gunnow.transform.position = new Vector3(-2.2f, gunnow.transform.position.y, gunnow.transform.position.z);
		yield return new WaitForSeconds(0.05f);
		gunnow.transform.position = new Vector3(-2f, gunnow.transform.position.y, gunnow.transform.position.z);
		yield return new WaitForSeconds(accuracy);
		
		GetComponent<AudioSource>().PlayOneShot(pump);
		
		// The handguard pumps back 0.04 per fixed update and is then clamped to -0.12, because
		// float steps may not land on it exactly; the shell is ejected at the rearmost point
		// before the handguard returns to 0.
		while(guncode.handguardmaterial[0].transform.localPosition.z > -0.12f)
		{
			guncode.handguardmaterial[0].transform.localPosition = new Vector3(guncode.handguardmaterial[0].transform.localPosition.x, guncode.handguardmaterial[0].transform.localPosition.y, guncode.handguardmaterial[0].transform.localPosition.z - 0.04f);
			yield return new WaitForFixedUpdate();	
		}
		
		guncode.handguardmaterial[0].transform.localPosition = new Vector3(guncode.handguardmaterial[0].transform.localPosition.x, guncode.handguardmaterial[0].transform.localPosition.y, -0.12f);
					
		// Sends jump with 1 to body part 0 and its children.
		throwbullet();
		
		while(guncode.handguardmaterial[0].transform.localPosition.z < 0)
		{
			guncode.handguardmaterial[0].transform.localPosition = new Vector3(guncode.handguardmaterial[0].transform.localPosition.x, guncode.handguardmaterial[0].transform.localPosition.y, guncode.handguardmaterial[0].transform.localPosition.z + 0.04f);
			yield return new WaitForFixedUpdate();
		}
		guncode.handguardmaterial[0].transform.localPosition = new Vector3(guncode.handguardmaterial[0].transform.localPosition.x, guncode.handguardmaterial[0].transform.localPosition.y, 0f);
		
		yield return new WaitForSeconds(accuracy);
		
		bullet--;
		bullettext.text = "" + bullet;
		
		trigger.transform.localPosition = new Vector3(trigger.transform.localPosition.x, trigger.transform.localPosition.y, 0.000f);
		waited = true;
	}
	
	public override IEnumerator reload()
	{
		// Reload is refused while a reload is running or the count is full; yield on
		// StartCoroutine holds this routine until bulletsloading ends.
		if(reloading || bullet == bulletfull)
			yield break;
		reloading = true;
		yield return StartCoroutine(bulletsloading());
		
		bullet = bulletfull;
		bullettext.text = "" + bullet;
		reloading = false;
		
	}
	
	public void throwbullet()
	{
		guncode.bodymaterial[0].gameObject.BroadcastMessage("jump", 1);
	}
	
	public IEnumerator bulletsloading()
    {
        shotgunbullet.gameObject.GetComponent<Renderer>().enabled = true;
		// One round per pass: the shell resets to y -0.6 and rises 0.04 per frame until it reaches
		// 0.02, which takes 16 frames and ends at about 0.04. It then plays shotguns and raises
		// the count, so an empty gun takes 18 passes.
		while(bullet != bulletfull)
		{
			shotgunbullet.localPosition = new Vector3(shotgunbullet.localPosition.x, -0.6f, shotgunbullet.localPosition.z);
			while(shotgunbullet.localPosition.y<0.02f)
			{
				shotgunbullet.transform.localPosition = new Vector3(shotgunbullet.transform.localPosition.x, shotgunbullet.transform.localPosition.y + 0.04f, shotgunbullet.transform.localPosition.z);
				yield return null;
			}
			
				GetComponent<AudioSource>().PlayOneShot(shotguns);				
			
			bullet++;
			bullettext.text = "" + bullet;
			yield return null;
		}
		
		// The shell is parked at y 0.055 with its renderer left on.
		shotgunbullet.transform.localPosition = new Vector3(shotgunbullet.transform.localPosition.x, 0.055f, shotgunbullet.transform.localPosition.z);
    }
}
