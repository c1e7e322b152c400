/*
 * Drives one gun model: it reads which attachment and magazine renderers are enabled in guncode's
 * part arrays, then fires, reloads and runs the under-barrel attachment by moving those parts and
 * playing sounds. Start runs first; it picks the current top and side parts, enables the matching
 * UI buttons, sets the m203 or shotgun mode flag and sets the magazine size. shoot and reload
 * share the waited, reloading and bullet state, so neither can start while the other is busy.
 * bombf and shotgunf both run backforward, which the shotgunwaited flag guards, and stungunf has
 * its own stungunworking guard. shoot and backforward both end by calling stopit to switch off the
 * barrel emitters.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class shootgung36 : shootgunmain
{
	/// <summary>
	/// Part that drops and rises again during the reload animation.
	/// </summary>
	public GameObject magazinepiece;
	/// <summary>
	/// True while a stungun burst is running, so a second call returns at once until the first
	/// one's 0.3 seconds are over.
	/// </summary>
	bool stungunworking;
	
	// Use this for initialization
	public void Start ()
	{
		// GameObject.Find returns null when no object has this name, so the scene must contain
		// "Bullet Text" or GetComponent throws here.
		bullettext=GameObject.Find("Bullet Text").GetComponent<Text>();
		// Takes the first top-rail entry whose renderer is enabled. The topnow==null test keeps
		// the first match, but only if topnow was still unset when Start began.
		for(int i=0;i<guncode.toprailmaterial.Length;i++)
		{
			if(topnow==null&&guncode.toprailmaterial[i].GetComponent<Renderer>().enabled==true)
			{
				topnow=guncode.toprailmaterial[i];
			}
		}
		// Same first-match search for the side rail.
		for(int i=0;i<guncode.siderailmaterial.Length;i++)
		{
			if(sidenow==null&&guncode.siderailmaterial[i].GetComponent<Renderer>().enabled==true)
			{
				sidenow=guncode.siderailmaterial[i];
			}
		}
		//siderail
		if(guncode.siderailmaterial[0].GetComponent<Renderer>().enabled==true||guncode.siderailmaterial[5].GetComponent<Renderer>().enabled==true||guncode.siderailmaterial[10].GetComponent<Renderer>().enabled==true||guncode.siderailmaterial[15].GetComponent<Renderer>().enabled==true)
		{
			// Side-rail indices come in groups spaced five apart: 0/5/10/15 mean the peq unit,
			// 1/6/11/16 the flashlight and 2/7/12/17 the laser. Because the checks are an else-if
			// chain, only the first matching group's button is enabled. The array needs at least
			// 18 entries.
			GameObject.Find("SideAnpeq Button").SendMessage("enablethis");
		}
		else if(guncode.siderailmaterial[1].GetComponent<Renderer>().enabled==true||guncode.siderailmaterial[6].GetComponent<Renderer>().enabled==true||guncode.siderailmaterial[11].GetComponent<Renderer>().enabled==true||guncode.siderailmaterial[16].GetComponent<Renderer>().enabled==true)
		{
			GameObject.Find("SideFlash Button").SendMessage("enablethis");
		}
		else if(guncode.siderailmaterial[2].GetComponent<Renderer>().enabled==true||guncode.siderailmaterial[7].GetComponent<Renderer>().enabled==true||guncode.siderailmaterial[12].GetComponent<Renderer>().enabled==true||guncode.siderailmaterial[17].GetComponent<Renderer>().enabled==true)
		{
			GameObject.Find("SideLaser Button").SendMessage("enablethis");
		}
		//topparts
		if(guncode.toprailmaterial[0].GetComponent<Renderer>().enabled==true||guncode.toprailmaterial[3].GetComponent<Renderer>().enabled==true||guncode.toprailmaterial[6].GetComponent<Renderer>().enabled==true)
		{
			// Top-rail groups are spaced three apart (0/3/6, 1/4/7, 2/5/8), so this array needs at
			// least 9 entries. As with the side rail, at most one button is enabled.
			GameObject.Find("TopAnpeq Button").SendMessage("enablethis");
		}
		else if(guncode.toprailmaterial[1].GetComponent<Renderer>().enabled==true||guncode.toprailmaterial[4].GetComponent<Renderer>().enabled==true||guncode.toprailmaterial[7].GetComponent<Renderer>().enabled==true)
		{
			GameObject.Find("TopFlash Button").SendMessage("enablethis");
		}
		else if(guncode.toprailmaterial[2].GetComponent<Renderer>().enabled==true||guncode.toprailmaterial[5].GetComponent<Renderer>().enabled==true||guncode.toprailmaterial[8].GetComponent<Renderer>().enabled==true)
		{
			GameObject.Find("TopLaser Button").SendMessage("enablethis");
		}
		//bottomparts
		if(guncode.bottomrailmaterial[23].GetComponent<Renderer>().enabled==true||guncode.bottomrailmaterial[24].GetComponent<Renderer>().enabled==true)
		{
			// Entries 23 and 24 are the two grenade-launcher variants, 25 the shotgun and 26/27
			// the stungun. Only the first two cases set a mode flag. If none of these entries is
			// visible, backforward plays no attachment sequence.
			GameObject.Find("Bomb Button").SendMessage("enablethis");
			m203=true;
		}
		else if(guncode.bottomrailmaterial[25].GetComponent<Renderer>().enabled==true)
		{
			GameObject.Find("Shotgun Button").SendMessage("enablethis");
			shotgun=true;
		}
		else if(guncode.bottomrailmaterial[26].GetComponent<Renderer>().enabled==true||guncode.bottomrailmaterial[27].GetComponent<Renderer>().enabled==true)
		{
			GameObject.Find("Stungun Button").SendMessage("enablethis");
		}
		if(guncode.magazinematerial[0].GetComponent<Renderer>().enabled==true)
		{
			// Capacity by magazine: entries 0 and 1 hold 30, entry 2 holds 15, and entries 3 and 4
			// hold 100. If no magazine renderer is enabled, bulletfull keeps its earlier value.
			bulletfull=30;
		}
		else if(guncode.magazinematerial[1].GetComponent<Renderer>().enabled==true)
		{
			bulletfull=30;
		}
		else if(guncode.magazinematerial[2].GetComponent<Renderer>().enabled==true)
		{
			bulletfull=15;
		}
		else if(guncode.magazinematerial[3].GetComponent<Renderer>().enabled==true)
		{
			bulletfull=100;
		}
		else if(guncode.magazinematerial[4].GetComponent<Renderer>().enabled==true)
		{
			bulletfull=100;
		}
		// The gun starts with a full magazine, and the counter shows that value.
		bullet=bulletfull;
		bullettext.text=""+bullet;
	}	
	
	/// <summary>
	/// Sets the under-barrel trigger parts to absolute values and not offsets: entry 20 moves to z
	/// 0.03 and entries 15 and 17 tilt 5 degrees on x. After 0.2 seconds they go back to z 0.06 and
	/// zero rotation.
	/// </summary>
	public IEnumerator triggers()
	{
		guncode.bottomrailmaterial[20].transform.localPosition = new Vector3(guncode.bottomrailmaterial[20].transform.localPosition.x,guncode.bottomrailmaterial[20].transform.localPosition.y,0.03f);
		guncode.bottomrailmaterial[15].transform.localEulerAngles = new Vector3(5,0,0);
		guncode.bottomrailmaterial[17].transform.localEulerAngles = new Vector3(5,0,0);
		yield return new WaitForSeconds(0.2f);
		guncode.bottomrailmaterial[20].transform.localPosition = new Vector3(guncode.bottomrailmaterial[20].transform.localPosition.x,guncode.bottomrailmaterial[20].transform.localPosition.y,0.06f);
		guncode.bottomrailmaterial[15].transform.localEulerAngles = new Vector3(0,0,0);
		guncode.bottomrailmaterial[17].transform.localEulerAngles = new Vector3(0,0,0);
	}
	
	/// <summary>
	/// The mode flags set in Start decide what backforward does. Running it as its own coroutine
	/// lets this method finish after one frame.
	/// </summary>
	public override IEnumerator bombf()
	{
		StartCoroutine(backforward());
		yield return null;
	}
	
	public override IEnumerator shotgunf()
	{
		StartCoroutine(backforward());
		yield return null;
	}
	
	/// <summary>
	/// shotgunwaited is cleared at the start and set true again at the end, so a call made while
	/// the sequence is running exits at once.
	/// </summary>
	public IEnumerator backforward()
	{
		if(shotgunwaited==false)
		{
			yield break;
		}
		shotgunwaited=false;
		StartCoroutine(triggers());
		shotgunwaited=false;
		if(shotgun==true)
		{
			GetComponent<AudioSource>().PlayOneShot(shotguns);
		}
		else if(m203==true)
		{
			GetComponent<AudioSource>().PlayOneShot(m203s);
		}
		// Recoil: the gun is placed at x -2.5 and iTween eases its local x back to -2.0 over 0.25
		// seconds.
		gunnow.transform.position=new Vector3(-2.5f,gunnow.transform.position.y,gunnow.transform.position.z);
		iTween.MoveTo(gunnow,iTween.Hash("x",-2.0f,"time", 0.25f,"easetype", "easeInOutCirc","islocal",true));
		if(shotgun==true)
		{
			guncode.bottomrailmaterial[25].BroadcastMessage("Startbuild","gotcha");
			// Pump action: entry 19 moves back 0.04 per fixed step until z is no more than 1.0,
			// the shell is ejected, and then it moves forward until z reaches 1.3. Starting from
			// 1.3, this takes about eight steps each way.
			while(guncode.bottomrailmaterial[19].transform.localPosition.z>1.0f)
			{
				guncode.bottomrailmaterial[19].transform.localPosition = new Vector3(guncode.bottomrailmaterial[19].transform.localPosition.x,guncode.bottomrailmaterial[19].transform.localPosition.y,guncode.bottomrailmaterial[19].transform.localPosition.z-0.04f);
				yield return new WaitForFixedUpdate();
			}
			throwbullet();
			while(guncode.bottomrailmaterial[19].transform.localPosition.z<1.3f)
			{
				guncode.bottomrailmaterial[19].transform.localPosition = new Vector3(guncode.bottomrailmaterial[19].transform.localPosition.x,guncode.bottomrailmaterial[19].transform.localPosition.y,guncode.bottomrailmaterial[19].transform.localPosition.z+0.04f);
				yield return new WaitForFixedUpdate();
			}
		}
		else if(m203==true)
		{
			// Entry 23 uses shell bomb[0] and hinge entry 14, and entry 24 uses bomb[1] and hinge
			// entry 16. The two branches are otherwise the same.
			if(guncode.bottomrailmaterial[23].GetComponent<Renderer>().enabled==true)
			{
				shotgunwaited=false;
				// The shell shows at x 0.03, then at 0.24 on the next fixed step as it leaves,
				// then is hidden and parked at x -3 to be reloaded.
				bomb[0].GetComponent<Renderer>().enabled=true;
				bomb[0].transform.localPosition=new Vector3(.03f,bomb[0].transform.localPosition.y,bomb[0].transform.localPosition.z);
				yield return new WaitForFixedUpdate();
				bomb[0].transform.localPosition=new Vector3(.24f,bomb[0].transform.localPosition.y,bomb[0].transform.localPosition.z);
				yield return new WaitForFixedUpdate();
				bomb[0].GetComponent<Renderer>().enabled=false;
				bomb[0].transform.localPosition=new Vector3(-3,bomb[0].transform.localPosition.y,bomb[0].transform.localPosition.z);
				// The breech opens 2 degrees per fixed step until the yaw reaches 30. Starting
				// from the 0.5 set at the end of the last shot, that takes 15 steps, ending at
				// 30.5.
				while(guncode.bottomrailmaterial[14].transform.localEulerAngles.y<30)
				{
					guncode.bottomrailmaterial[14].transform.localEulerAngles=new Vector3(guncode.bottomrailmaterial[14].transform.localEulerAngles.x,guncode.bottomrailmaterial[14].transform.localEulerAngles.y+2,guncode.bottomrailmaterial[14].transform.localEulerAngles.z);
					yield return new WaitForFixedUpdate();
				}
				bomb[0].GetComponent<Renderer>().enabled=true;
				// The shell slides in 0.2 per step from -3: after 13 steps it is at -0.4, still
				// below -0.32, and the 14th step takes it to -0.2. The next line then snaps it
				// back to exactly -0.32.
				while(bomb[0].transform.localPosition.x<-.32f)
				{
					bomb[0].transform.localPosition=new Vector3(bomb[0].transform.localPosition.x+.2f,bomb[0].transform.localPosition.y,bomb[0].transform.localPosition.z);
					yield return new WaitForFixedUpdate();
				}
				bomb[0].transform.localPosition=new Vector3(-.32f,bomb[0].transform.localPosition.y,bomb[0].transform.localPosition.z);
				yield return new WaitForFixedUpdate();
				// Closing runs 2 degrees per step while the yaw is above 4. From 30.5 it stops at
				// 2.5 after 14 steps, and the next line sets the rest angle of 0.5.
				while(guncode.bottomrailmaterial[14].transform.localEulerAngles.y>4)
				{
					guncode.bottomrailmaterial[14].transform.localEulerAngles=new Vector3(guncode.bottomrailmaterial[14].transform.localEulerAngles.x,guncode.bottomrailmaterial[14].transform.localEulerAngles.y-2,guncode.bottomrailmaterial[14].transform.localEulerAngles.z);
					yield return new WaitForFixedUpdate();
				}
				guncode.bottomrailmaterial[14].transform.localEulerAngles=new Vector3(guncode.bottomrailmaterial[14].transform.localEulerAngles.x,.5f,guncode.bottomrailmaterial[14].transform.localEulerAngles.z);
				bomb[0].GetComponent<Renderer>().enabled=false;
			}
			else if(guncode.bottomrailmaterial[24].GetComponent<Renderer>().enabled==true)
			{
				shotgunwaited=false;
				bomb[1].GetComponent<Renderer>().enabled=true;
				bomb[1].transform.localPosition=new Vector3(.03f,bomb[1].transform.localPosition.y,bomb[1].transform.localPosition.z);
				yield return new WaitForFixedUpdate();
				bomb[1].transform.localPosition=new Vector3(.24f,bomb[1].transform.localPosition.y,bomb[1].transform.localPosition.z);
				yield return new WaitForFixedUpdate();
				bomb[1].GetComponent<Renderer>().enabled=false;
				bomb[1].transform.localPosition=new Vector3(-3,bomb[1].transform.localPosition.y,bomb[1].transform.localPosition.z);
				while(guncode.bottomrailmaterial[16].transform.localEulerAngles.y<30)
				{
					guncode.bottomrailmaterial[16].transform.localEulerAngles=new Vector3(guncode.bottomrailmaterial[16].transform.localEulerAngles.x,guncode.bottomrailmaterial[16].transform.localEulerAngles.y+2,guncode.bottomrailmaterial[16].transform.localEulerAngles.z);
					yield return new WaitForFixedUpdate();
				}
				bomb[1].GetComponent<Renderer>().enabled=true;
				while(bomb[1].transform.localPosition.x<-.32f)
				{
					bomb[1].transform.localPosition=new Vector3(bomb[1].transform.localPosition.x+.2f,bomb[1].transform.localPosition.y,bomb[1].transform.localPosition.z);
					yield return new WaitForFixedUpdate();
				}
				bomb[1].transform.localPosition=new Vector3(-.32f,bomb[1].transform.localPosition.y,bomb[1].transform.localPosition.z);
				yield return new WaitForFixedUpdate();
				while(guncode.bottomrailmaterial[16].transform.localEulerAngles.y>4)
				{
					guncode.bottomrailmaterial[16].transform.localEulerAngles=new Vector3(guncode.bottomrailmaterial[16].transform.localEulerAngles.x,guncode.bottomrailmaterial[16].transform.localEulerAngles.y-2,guncode.bottomrailmaterial[16].transform.localEulerAngles.z);
					yield return new WaitForFixedUpdate();
				}
				guncode.bottomrailmaterial[16].transform.localEulerAngles=new Vector3(guncode.bottomrailmaterial[16].transform.localEulerAngles.x,.5f,guncode.bottomrailmaterial[16].transform.localEulerAngles.z);
				bomb[1].GetComponent<Renderer>().enabled=false;
			}
		}
		// Re-arms the attachment, and stops any barrel emitters still running.
		shotgunwaited=true;
		stopit();
	}
	
	/// <summary>
	/// The stungun clip is assigned to the AudioSource and played with Play, so it replaces the
	/// source's current clip. One-shot sounds are not affected.
	/// </summary>
	public override IEnumerator stungunf()
	{
		if(stungunworking==true)
		{
			yield break;
		}
		stungunworking=true;
		GetComponent<AudioSource>().clip=stunguns;
		GetComponent<AudioSource>().Play();
		// Both prongs extend to z 0.05. Each effect, on entry 26 or 27, is only started for a
		// prong whose renderer is visible, and the same test turns it off again 0.25 seconds
		// later.
		guncode.bottomrailmaterial[21].transform.localPosition = new Vector3(guncode.bottomrailmaterial[21].transform.localPosition.x,guncode.bottomrailmaterial[21].transform.localPosition.y,0.05f);
		guncode.bottomrailmaterial[22].transform.localPosition = new Vector3(guncode.bottomrailmaterial[22].transform.localPosition.x,guncode.bottomrailmaterial[22].transform.localPosition.y,0.05f);
		if(guncode.bottomrailmaterial[21].GetComponent<Renderer>().enabled==true)
		{
			guncode.bottomrailmaterial[26].BroadcastMessage("Startbuild",true);
		}
		if(guncode.bottomrailmaterial[22].GetComponent<Renderer>().enabled==true)
		{
			guncode.bottomrailmaterial[27].BroadcastMessage("Startbuild",true);
		}
		yield return new WaitForSeconds(0.25f);
		guncode.bottomrailmaterial[21].transform.localPosition = new Vector3(guncode.bottomrailmaterial[21].transform.localPosition.x,guncode.bottomrailmaterial[21].transform.localPosition.y,0);
		guncode.bottomrailmaterial[22].transform.localPosition = new Vector3(guncode.bottomrailmaterial[22].transform.localPosition.x,guncode.bottomrailmaterial[22].transform.localPosition.y,0);
		if(guncode.bottomrailmaterial[21].GetComponent<Renderer>().enabled==true)
		{
			guncode.bottomrailmaterial[26].BroadcastMessage("Startbuild",false);
		}
		if(guncode.bottomrailmaterial[22].GetComponent<Renderer>().enabled==true)
		{
			guncode.bottomrailmaterial[27].BroadcastMessage("Startbuild",false);
		}
		// A 0.05 second cooldown before another burst is allowed.
		yield return new WaitForSeconds(0.05f);
		stungunworking=false;
	}
	
	public override IEnumerator shoot()
	{
		// A shot needs the previous shot to be finished, at least one round left, and no reload in
		// progress.
		if(waited==false||bullet<=0||reloading==true)
		{
			yield break;
		}
		waited=false;
		trigger.transform.localEulerAngles=new Vector3(trigger.transform.localEulerAngles.x,trigger.transform.localEulerAngles.y,-20);
		// The first visible barrel of entries 0 to 5 fires its effect. Entries 0 to 2 use the
		// shootgun sound and 3 to 5 the shootgunsl sound. If no barrel is visible there is no
		// sound or effect, but a round is still used.
		if(guncode.barrelmaterial[0].GetComponent<Renderer>().enabled==true)
		{
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.barrelmaterial[0].BroadcastMessage("Startbuild","1");
			guncode.barrelmaterial[0].BroadcastMessage("startemit",1);
		}
		else if(guncode.barrelmaterial[1].GetComponent<Renderer>().enabled==true)
		{
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.barrelmaterial[1].BroadcastMessage("Startbuild","1");
			guncode.barrelmaterial[1].BroadcastMessage("startemit",1);
		}
		else if(guncode.barrelmaterial[2].GetComponent<Renderer>().enabled==true)
		{
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.barrelmaterial[2].BroadcastMessage("Startbuild","1");
			guncode.barrelmaterial[2].BroadcastMessage("startemit",1);
		}
		else if(guncode.barrelmaterial[3].GetComponent<Renderer>().enabled==true)
		{
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.barrelmaterial[3].BroadcastMessage("Startbuild","1");
			guncode.barrelmaterial[3].BroadcastMessage("startemit",1);
		}
		else if(guncode.barrelmaterial[4].GetComponent<Renderer>().enabled==true)
		{
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.barrelmaterial[4].BroadcastMessage("Startbuild","1");
			guncode.barrelmaterial[4].BroadcastMessage("startemit",1);
		}
		else if(guncode.barrelmaterial[5].GetComponent<Renderer>().enabled==true)
		{
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.barrelmaterial[5].BroadcastMessage("Startbuild","1");
			guncode.barrelmaterial[5].BroadcastMessage("startemit",1);
		}
		StartCoroutine(boltgo());
		// bulletcount is passed to the body's jump handler and then counts up. When it reaches 12
		// it wraps to 1, so after the first pass it cycles through 1 to 11.
		guncode.bodymaterial[0].BroadcastMessage("jump",bulletcount);
		bulletcount++;
		if(bulletcount==12)
		{
			bulletcount=1;
		}
		bullet--;
		bullettext.text=""+bullet;
		// The gun stays kicked back at x -2.2 for accuracy seconds. Because waited is only set
		// again after that wait, accuracy is also the shortest time between shots.
		gunnow.transform.position=new Vector3(-2.2f,gunnow.transform.position.y,gunnow.transform.position.z);
		yield return new WaitForSeconds(accuracy);
		gunnow.transform.position=new Vector3(-2f,gunnow.transform.position.y,gunnow.transform.position.z);
		trigger.transform.localEulerAngles=new Vector3(trigger.transform.localEulerAngles.x,trigger.transform.localEulerAngles.y,0);
		waited=true;
		stopit();
	}
	
	/// <summary>
	/// Quick bolt movement: it goes back 0.08, and after 0.05 seconds returns to 0.
	/// </summary>
	public IEnumerator boltgo()
	{
		reloadt.localPosition=new Vector3(-0.08f,reloadt.localPosition.y,reloadt.localPosition.z);
		yield return new WaitForSeconds(.05f);
		reloadt.localPosition=new Vector3(0f,reloadt.localPosition.y,reloadt.localPosition.z);
	}
	
	public override IEnumerator reload()
	{
		// Reloading is skipped while a reload is already running or the magazine is full.
		if(reloading==true||bullet==bulletfull)
		{
			yield break;
		}
		reloading=true;
		GetComponent<AudioSource>().PlayOneShot(magazine);
		// With magazine entry 1, magazinecount flips between 0 and 1 on each reload. Starting from
		// 0, the first reload makes it 1 and uses the plain branch. The second wraps it to 0 and
		// seats the piece at z 0.043.
		if(guncode.magazinematerial[1].GetComponent<Renderer>().enabled==true)
		{
			magazinecount++;
			if(magazinecount==2)
			{
				magazinecount=0;
			}
		}
		if(guncode.magazinematerial[1].GetComponent<Renderer>().enabled==true&&magazinecount==0)
		{
			// Lerp moves 10% of the way toward -0.9, so the target lies past the -0.8 limit and
			// the loop ends. Starting from 0, y after n steps is -0.9(1-0.9^n), which passes -0.8
			// at step 21.
			while(magazinepiece.transform.localPosition.y>-0.8f)
			{
				magazinepiece.transform.localPosition = new Vector3(magazinepiece.transform.localPosition.x,Mathf.Lerp(magazinepiece.transform.localPosition.y,-0.9f,0.1f),magazinepiece.transform.localPosition.z);
				yield return new WaitForFixedUpdate();
			}
			magazinepiece.transform.localPosition = new Vector3(magazinepiece.transform.localPosition.x,magazinepiece.transform.localPosition.y,0.043f);
			// Rising toward 0.1 at the same 10% rate crosses 0 after about 21 steps from -0.8. The
			// part is then snapped to exactly 0.
			while(magazinepiece.transform.localPosition.y<0f)
			{
				magazinepiece.transform.localPosition = new Vector3(magazinepiece.transform.localPosition.x,Mathf.Lerp(magazinepiece.transform.localPosition.y,0.1f,0.1f),magazinepiece.transform.localPosition.z);
				yield return new WaitForFixedUpdate();
			}
			magazinepiece.transform.localPosition = new Vector3(magazinepiece.transform.localPosition.x,0,magazinepiece.transform.localPosition.z);
		}
		else
		{
			while(magazinepiece.transform.localPosition.y>-0.8f)
			{
				magazinepiece.transform.localPosition = new Vector3(magazinepiece.transform.localPosition.x,Mathf.Lerp(magazinepiece.transform.localPosition.y,-0.9f,0.1f),magazinepiece.transform.localPosition.z);
				yield return new WaitForFixedUpdate();
			}
	
			magazinepiece.transform.localPosition = new Vector3(magazinepiece.transform.localPosition.x,magazinepiece.transform.localPosition.y,0f);
			while(magazinepiece.transform.localPosition.y<0f)
			{
				magazinepiece.transform.localPosition = new Vector3(magazinepiece.transform.localPosition.x,Mathf.Lerp(magazinepiece.transform.localPosition.y,0.1f,0.1f),magazinepiece.transform.localPosition.z);
				yield return new WaitForFixedUpdate();
			}
			magazinepiece.transform.localPosition = new Vector3(magazinepiece.transform.localPosition.x,0,magazinepiece.transform.localPosition.z);
		}
		// The magazine is only refilled after the animation ends. Until then, reloading=true keeps
		// shoot from firing.
		bullet=bulletfull;
		bullettext.text=""+bullet;
		reloading=false;
	}
	
	/// <summary>
	/// Passes 1 to the shotgun part's jump handler. backforward calls this between the back and
	/// forward moves of the pump.
	/// </summary>
	public void throwbullet()
	{
		guncode.bottomrailmaterial[25].BroadcastMessage("jump",1);
	}
	
	/// <summary>
	/// Sends stopemit to all six barrel entries, whatever barrel is visible, so no muzzle effect
	/// keeps running after a shot.
	/// </summary>
	public void stopit()
	{
		guncode.barrelmaterial[0].BroadcastMessage("stopemit",1);
		guncode.barrelmaterial[1].BroadcastMessage("stopemit",1);
		guncode.barrelmaterial[2].BroadcastMessage("stopemit",1);
		guncode.barrelmaterial[3].BroadcastMessage("stopemit",1);
		guncode.barrelmaterial[4].BroadcastMessage("stopemit",1);
		guncode.barrelmaterial[5].BroadcastMessage("stopemit",1);
	}
	
}
