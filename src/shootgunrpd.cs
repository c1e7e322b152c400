/*
 * Runs one configurable gun during play. Start reads which renderers are enabled in guncode's part
 * arrays to pick the active rail items, enable matching UI buttons, set the m203 or shotgun flag
 * and choose the magazine size and clip. shoot fires one round at a time through the waited lock
 * and starts the recoil tweens, whose iTween completion calls tweenfinished. reload animates the
 * magazine and refills bullet. bombf and shotgunf both run backforward under the shotgunwaited
 * lock, and stungunf runs under stungunworking. Start must run first because the other methods
 * read bullettext, bulletfull and magazinenow, which it sets.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class shootgunrpd : shootgunmain {

	/// <summary>
	/// Moved by reload's DOTween calls on both reload paths, whether or not magazinenow is set.
	/// </summary>
	public GameObject magazinepiece;
	/// <summary>
	/// Lock for stungunf: set at the start of a cycle and cleared only after its 0.25 s and 0.05 s
	/// waits, so presses in between are ignored.
	/// </summary>
	bool stungunworking;
	/// <summary>
	/// Start does not assign this for magazinematerial[4] or [5]. When it is null, animationadd
	/// returns at once and reload uses the plain down-and-up motion.
	/// </summary>
	public GameObject magazinenow;
	/// <summary>
	/// animationadd plays the "loop" clip only while bullet is above this. With animstart 3, 5
	/// rounds left plays "loop" and 2 rounds left plays clip "2".
	/// </summary>
	public int animstart=30;
	/// <summary>
	/// Cycles through 1, 2, 3 in throwbullet and is sent as the jump argument.
	/// </summary>
	public int shotgunbullet=1;
	// Use this for initialization
	public void Start () {
		// Needs a scene object named exactly "Bullet Text" with a UI Text on it, since shoot and
		// reload write the round count there.
		bullettext=GameObject.Find("Bullet Text").GetComponent<UnityEngine.UI.Text>();
		// Keeps the first side-rail item with an enabled renderer; the null check stops later
		// matches from overwriting it.
		for(int a =0;a<guncode.siderailmaterial.Length;a++)
		{			
			if(sidenow==null && guncode.siderailmaterial[a].GetComponent<Renderer>().enabled)
			{sidenow=guncode.siderailmaterial[a];}
		}
		// Same first-match rule for the top rail.
		for(int a =0;a<guncode.toprailmaterial.Length;a++)
		{			
			if(topnow==null && guncode.toprailmaterial[a].GetComponent<Renderer>().enabled)
			{topnow=guncode.toprailmaterial[a];}
		}
	// Side-rail indices come in three groups: 0/3/6, 1/4/7 and 2/5/8. The else-if chain sends
	// enablethis only to the button of the first group that matches, so the array needs at least
	// nine entries.
	if(guncode.siderailmaterial[0].GetComponent<Renderer>().enabled||
			guncode.siderailmaterial[3].GetComponent<Renderer>().enabled||
			guncode.siderailmaterial[6].GetComponent<Renderer>().enabled)
		{GameObject.Find("SideAnpeq Button").SendMessage("enablethis");}
	else if(guncode.siderailmaterial[1].GetComponent<Renderer>().enabled||
			guncode.siderailmaterial[4].GetComponent<Renderer>().enabled||
			guncode.siderailmaterial[7].GetComponent<Renderer>().enabled)
		{GameObject.Find("SideFlash Button").SendMessage("enablethis");}
	else if(guncode.siderailmaterial[2].GetComponent<Renderer>().enabled||
			guncode.siderailmaterial[5].GetComponent<Renderer>().enabled||
			guncode.siderailmaterial[8].GetComponent<Renderer>().enabled)
		{GameObject.Find("SideLaser Button").SendMessage("enablethis");}
		
	// Top-rail groups are 0/3, 1/4 and 2/5, handled with the same first-match chain.
	if(guncode.toprailmaterial[0].GetComponent<Renderer>().enabled||
			guncode.toprailmaterial[3].GetComponent<Renderer>().enabled)
		{GameObject.Find("TopAnpeq Button").SendMessage("enablethis");}
	else if(guncode.toprailmaterial[1].GetComponent<Renderer>().enabled||
			guncode.toprailmaterial[4].GetComponent<Renderer>().enabled)
		{GameObject.Find("TopFlash Button").SendMessage("enablethis");}
	else if(guncode.toprailmaterial[2].GetComponent<Renderer>().enabled||
			guncode.toprailmaterial[5].GetComponent<Renderer>().enabled)
		{GameObject.Find("TopLaser Button").SendMessage("enablethis");}
		
	// On the bottom rail, 3 or 6 sets m203, 9 or 13 sets shotgun, and 17 or 19 only enables the
	// Stungun button without a flag. These are the same index pairs that backforward and stungunf
	// test.
	if(guncode.bottomrailmaterial[3].GetComponent<Renderer>().enabled||
		guncode.bottomrailmaterial[6].GetComponent<Renderer>().enabled)
		{GameObject.Find("Bomb Button").SendMessage("enablethis");m203=true;}
	else if(guncode.bottomrailmaterial[9].GetComponent<Renderer>().enabled||
		guncode.bottomrailmaterial[13].GetComponent<Renderer>().enabled)
		{GameObject.Find("Shotgun Button").SendMessage("enablethis");shotgun=true;}
	else if(guncode.bottomrailmaterial[17].GetComponent<Renderer>().enabled||
		guncode.bottomrailmaterial[19].GetComponent<Renderer>().enabled)
		{GameObject.Find("Stungun Button").SendMessage("enablethis");}
	
	// Magazines are checked in the order 0, 2, 6, 4, 5, and the first enabled one wins. The
	// fallback takes index 1 with animstart equal to its 30-round capacity, so bullet never
	// exceeds animstart there and "loop" never plays. For 4 and 5 only the capacity changes, and
	// animstart keeps its current value.
	if(guncode.magazinematerial[0].GetComponent<Renderer>().enabled){bulletfull=100;animstart=3;magazinenow=guncode.magazinematerial[0];}
	else if(guncode.magazinematerial[2].GetComponent<Renderer>().enabled){bulletfull=100;animstart=4;magazinenow=guncode.magazinematerial[2];}
	else if(guncode.magazinematerial[6].GetComponent<Renderer>().enabled){bulletfull=100;animstart=7;magazinenow=guncode.magazinematerial[6];}
	else if(guncode.magazinematerial[4].GetComponent<Renderer>().enabled){bulletfull=30;}
	else if(guncode.magazinematerial[5].GetComponent<Renderer>().enabled){bulletfull=100;}
	else {bulletfull=30;animstart=30;magazinenow=guncode.magazinematerial[1];}
	
	// Speed length/accuracy*0.5 makes every clip last 2*accuracy seconds. For example, a 1 s clip
	// with accuracy 0.1 gets speed 5 and plays in 0.2 s.
	if(magazinenow!=null){foreach(AnimationState state in magazinenow.GetComponent<Animation>())
		{
		state.speed=state.length/accuracy*0.5f;
		}
		}
		
	
	
		
		// Starts with a full magazine and shows the count.
		bullet=bulletfull;
		bullettext.text=""+bullet;
	} 
	
/// <summary>
/// Pushes bottom-rail parts 5, 8, 12 and 16 back along local z, then after 0.2 s sets them to their
/// rest z; x and y are kept. backforward starts this without waiting, so it runs alongside the pump
/// or launcher motion.
/// </summary>
public IEnumerator triggers()
	{
		guncode.bottomrailmaterial[5].transform.localPosition=new Vector3(
			guncode.bottomrailmaterial[5].transform.localPosition.x,
			guncode.bottomrailmaterial[5].transform.localPosition.y,
			-0.81f);
		guncode.bottomrailmaterial[12].transform.localPosition= new Vector3(
			guncode.bottomrailmaterial[12].transform.localPosition.x,
			guncode.bottomrailmaterial[12].transform.localPosition.y,
			-1f);
		
		guncode.bottomrailmaterial[8].transform.localPosition=new Vector3(
			guncode.bottomrailmaterial[8].transform.localPosition.x,
			guncode.bottomrailmaterial[8].transform.localPosition.y,
			-0.81f);
		guncode.bottomrailmaterial[16].transform.localPosition= new Vector3(
			guncode.bottomrailmaterial[16].transform.localPosition.x,
			guncode.bottomrailmaterial[16].transform.localPosition.y,
			-1f);
		yield return new WaitForSeconds(0.2f);
		guncode.bottomrailmaterial[5].transform.localPosition=new Vector3(
					guncode.bottomrailmaterial[5].transform.localPosition.x,
					guncode.bottomrailmaterial[5].transform.localPosition.y,
					-0.7823348f);
		guncode.bottomrailmaterial[12].transform.localPosition=new Vector3(
					guncode.bottomrailmaterial[12].transform.localPosition.x,
					guncode.bottomrailmaterial[12].transform.localPosition.y,
					-0.9841576f);
		guncode.bottomrailmaterial[8].transform.localPosition=new Vector3(
					guncode.bottomrailmaterial[8].transform.localPosition.x,
					guncode.bottomrailmaterial[8].transform.localPosition.y,
					-0.7823348f);
		guncode.bottomrailmaterial[16].transform.localPosition=new Vector3(
					guncode.bottomrailmaterial[16].transform.localPosition.x,
					guncode.bottomrailmaterial[16].transform.localPosition.y,
					-0.9841576f);
		
	}
	
	
	/// <summary>
	/// The yield only makes this an iterator. backforward runs as its own coroutine and picks the
	/// action from the m203 and shotgun flags.
	/// </summary>
	public override IEnumerator bombf()
	{
		StartCoroutine(backforward());
		yield return null;
	}
	
	
	/// <summary>
	/// Same as bombf; both entry points share backforward and its lock.
	/// </summary>
	public override IEnumerator shotgunf()
		{
			StartCoroutine(backforward());
			yield return null;
		}
	public IEnumerator backforward()
	{
		// shotgunwaited works as a lock: while one backforward is running, further calls return
		// without doing anything. It is set to true again only at the end.
		if(!shotgunwaited){yield break;}
		shotgunwaited=false;
		StartCoroutine(triggers());
		
		shotgunwaited=false;
		
		// The shotgun sound takes priority over the m203 sound. If neither flag is set, no sound
		// plays, but the kick and the lock reset still happen.
		if(shotgun){GetComponent<AudioSource>().PlayOneShot(shotguns);}
		else if(m203){GetComponent<AudioSource>().PlayOneShot(m203s);}
		// Moves gunnow back 0.3 in world x for one fixed step, and the next statement adds the 0.3
		// back.
		gunnow.transform.position=new Vector3(gunnow.transform.position.x-0.3f,
		gunnow.transform.position.y,gunnow.transform.position.z);
		
		
		yield return new WaitForFixedUpdate();
		gunnow.transform.position=new Vector3(gunnow.transform.position.x+0.3f,
		gunnow.transform.position.y,gunnow.transform.position.z);
		
		// Pump for attachment 9: part 11 slides down 0.04 per fixed step until z is at most 0.18,
		// then back up until z reaches 0.523209, and is then snapped to exactly that value.
		// Starting from rest this takes about nine steps each way, for example 0.523209 falling to
		// 0.163209.
		if(shotgun&&guncode.bottomrailmaterial[9].GetComponent<Renderer>().enabled)
		{	
		
			
			if(guncode.bottomrailmaterial[9].GetComponent<Renderer>().enabled)
			{guncode.bottomrailmaterial[9].BroadcastMessage("Startbuild","gotcha");}
			
			while(guncode.bottomrailmaterial[11].transform.localPosition.z>0.18f)
			{
			guncode.bottomrailmaterial[11].transform.localPosition=new Vector3(
			guncode.bottomrailmaterial[11].transform.localPosition.x,
			guncode.bottomrailmaterial[11].transform.localPosition.y,
			guncode.bottomrailmaterial[11].transform.localPosition.z-0.04f);
			
				yield return new WaitForFixedUpdate();
			}
			// Ejects the shell at the bottom of the stroke, between the two slides.
			throwbullet();
			while(guncode.bottomrailmaterial[11].transform.localPosition.z<0.523209f)
			{
			guncode.bottomrailmaterial[11].transform.localPosition=new Vector3(
			guncode.bottomrailmaterial[11].transform.localPosition.x,
			guncode.bottomrailmaterial[11].transform.localPosition.y,
			guncode.bottomrailmaterial[11].transform.localPosition.z+0.04f);
			
				yield return new WaitForFixedUpdate();
			}
			guncode.bottomrailmaterial[11].transform.localPosition=new Vector3(
			guncode.bottomrailmaterial[11].transform.localPosition.x,
			guncode.bottomrailmaterial[11].transform.localPosition.y,
			0.523209f);
		}
		else if(shotgun&&guncode.bottomrailmaterial[13].GetComponent<Renderer>().enabled)
		{	
		
			
			if(guncode.bottomrailmaterial[13].GetComponent<Renderer>().enabled)
			{guncode.bottomrailmaterial[13].BroadcastMessage("Startbuild","gotcha");}
			
			// Same pump motion for attachment 13, using part 15 as the slide.
			while(guncode.bottomrailmaterial[15].transform.localPosition.z>0.18f)
			{
			guncode.bottomrailmaterial[15].transform.localPosition=new Vector3(
			guncode.bottomrailmaterial[15].transform.localPosition.x,
			guncode.bottomrailmaterial[15].transform.localPosition.y,
			guncode.bottomrailmaterial[15].transform.localPosition.z-0.04f);
			
				yield return new WaitForFixedUpdate();
			}
			throwbullet();
			while(guncode.bottomrailmaterial[15].transform.localPosition.z<0.523209f)
			{
			guncode.bottomrailmaterial[15].transform.localPosition=new Vector3(
			guncode.bottomrailmaterial[15].transform.localPosition.x,
			guncode.bottomrailmaterial[15].transform.localPosition.y,
			guncode.bottomrailmaterial[15].transform.localPosition.z+0.04f);
			
				yield return new WaitForFixedUpdate();
			}
			guncode.bottomrailmaterial[15].transform.localPosition=new Vector3(
			guncode.bottomrailmaterial[15].transform.localPosition.x,
			guncode.bottomrailmaterial[15].transform.localPosition.y,
			0.523209f);
		}
		else if(m203&&guncode.bottomrailmaterial[3].GetComponent<Renderer>().enabled)
		{
			// Launcher for attachment 3. bomb[0] is shown and jumps forward to z 0.8, 1.5 and 2.4
			// over three fixed steps, then drops to y -1.5 at the loading z. Part 4 opens, the
			// round rises into place, part 4 closes, and the round is hidden again.
			shotgunwaited=false;
			
			bomb[0].GetComponent<Renderer>().enabled=true;
			bomb[0].transform.localPosition=new Vector3(
				bomb[0].transform.localPosition.x,
			bomb[0].transform.localPosition.y,0.8f);
			yield return new WaitForFixedUpdate();
			bomb[0].transform.localPosition=new Vector3(
				bomb[0].transform.localPosition.x,
			bomb[0].transform.localPosition.y,1.5f);
			yield return new WaitForFixedUpdate();
			bomb[0].transform.localPosition=new Vector3(
				bomb[0].transform.localPosition.x,
			bomb[0].transform.localPosition.y,2.4f);
			yield return new WaitForFixedUpdate();
			bomb[0].transform.localPosition=new Vector3(
				bomb[0].transform.localPosition.x,-1.5f,
			0.06712818f);
			
			yield return new WaitForFixedUpdate();
			// Opens part 4 at 0.05 per fixed step. From 0.04452525 it takes 14 steps to reach at
			// least 0.7.
			while(guncode.bottomrailmaterial[4].transform.localPosition.z<0.7f)
			{
				guncode.bottomrailmaterial[4].transform.localPosition=new Vector3(
				guncode.bottomrailmaterial[4].transform.localPosition.x,
				guncode.bottomrailmaterial[4].transform.localPosition.y,
				guncode.bottomrailmaterial[4].transform.localPosition.z+0.05f);
				yield return new WaitForFixedUpdate();
			}
			// Steps once per rendered frame rather than per fixed step. From -1.5 at 0.1 per frame
			// it takes 19 frames to reach 0.4, which the next statement snaps back to 0.3373665.
			while(bomb[0].transform.localPosition.y<0.3329071f)
			{
				bomb[0].transform.localPosition=new Vector3(
				bomb[0].transform.localPosition.x,bomb[0].transform.localPosition.y+0.1f,
				0.06712818f);
				yield return null;
			}
			bomb[0].transform.localPosition=new Vector3(
				bomb[0].transform.localPosition.x,0.3373665f,
				0.06712818f);
			// Closes part 4 until z is at most 0.04452525, then snaps it to that exact rest value.
			while(guncode.bottomrailmaterial[4].transform.localPosition.z>0.04452525f)
			{
				guncode.bottomrailmaterial[4].transform.localPosition=new Vector3(
				guncode.bottomrailmaterial[4].transform.localPosition.x,
				guncode.bottomrailmaterial[4].transform.localPosition.y,
				guncode.bottomrailmaterial[4].transform.localPosition.z-0.05f);
				yield return new WaitForFixedUpdate();
			}
			guncode.bottomrailmaterial[4].transform.localPosition=new Vector3(
				guncode.bottomrailmaterial[4].transform.localPosition.x,
				guncode.bottomrailmaterial[4].transform.localPosition.y,
				0.04452525f);
			bomb[0].GetComponent<Renderer>().enabled=false;
		}
		else if(m203&&guncode.bottomrailmaterial[6].GetComponent<Renderer>().enabled)
		{
			// Same launcher sequence for attachment 6, using bomb[1] and part 7.
			shotgunwaited=false;
			
			bomb[1].GetComponent<Renderer>().enabled=true;
			bomb[1].transform.localPosition=new Vector3(
				bomb[1].transform.localPosition.x,
			bomb[1].transform.localPosition.y,0.8f);
			yield return new WaitForFixedUpdate();
			bomb[1].transform.localPosition=new Vector3(
				bomb[1].transform.localPosition.x,
			bomb[1].transform.localPosition.y,1.5f);
			yield return new WaitForFixedUpdate();
			bomb[1].transform.localPosition=new Vector3(
				bomb[1].transform.localPosition.x,
			bomb[1].transform.localPosition.y,2.4f);
			yield return new WaitForFixedUpdate();
			bomb[1].transform.localPosition=new Vector3(
				bomb[1].transform.localPosition.x,-1.5f,
			0.06712818f);
			
			yield return new WaitForFixedUpdate();
			while(guncode.bottomrailmaterial[7].transform.localPosition.z<0.7f)
			{
				guncode.bottomrailmaterial[7].transform.localPosition=new Vector3(
				guncode.bottomrailmaterial[7].transform.localPosition.x,
				guncode.bottomrailmaterial[7].transform.localPosition.y,
				guncode.bottomrailmaterial[7].transform.localPosition.z+0.05f);
				yield return new WaitForFixedUpdate();
			}
			while(bomb[1].transform.localPosition.y<0.3329071f)
			{
				bomb[1].transform.localPosition=new Vector3(
				bomb[1].transform.localPosition.x,bomb[1].transform.localPosition.y+0.1f,
				0.06712818f);
				yield return null;
			}
			bomb[1].transform.localPosition=new Vector3(
				bomb[1].transform.localPosition.x,0.3373665f,
				0.06712818f);
			while(guncode.bottomrailmaterial[7].transform.localPosition.z>0.04452525f)
			{
				guncode.bottomrailmaterial[7].transform.localPosition=new Vector3(
				guncode.bottomrailmaterial[7].transform.localPosition.x,
				guncode.bottomrailmaterial[7].transform.localPosition.y,
				guncode.bottomrailmaterial[7].transform.localPosition.z-0.05f);
				yield return new WaitForFixedUpdate();
			}
			guncode.bottomrailmaterial[7].transform.localPosition=new Vector3(
				guncode.bottomrailmaterial[7].transform.localPosition.x,
				guncode.bottomrailmaterial[7].transform.localPosition.y,
				0.04452525f);
			bomb[1].GetComponent<Renderer>().enabled=false;
		}
		// Releases the lock only after the whole branch has finished, then stops emission on every
		// guncode part.
		shotgunwaited=true;
		stopit();
	}
	
	/// <summary>
	/// Fires up to three rounds in sequence, each waiting for the previous shoot to finish, so the
	/// rounds are spaced by accuracy. A shoot that fails its guard does not fire.
	/// </summary>
	public override IEnumerator shoot3()
	{
		yield return StartCoroutine(shoot());
		yield return StartCoroutine(shoot());
		yield return StartCoroutine(shoot());
		
	}
	
	public override IEnumerator stungunf()
	{
		if(stungunworking){yield break;}
		stungunworking=true;
		// Uses Play with the source's clip rather than PlayOneShot, so this replaces the
		// AudioSource clip and restarts it on each cycle.
		GetComponent<AudioSource>().clip=stunguns;
		GetComponent<AudioSource>().Play();
		// Attachments 17 and 19 are tested separately, not with else-if, so both animate if both
		// are enabled. Parts 18 and 20 go to z -0.03 and Startbuild gets true; after 0.25 s they
		// return to 0 and Startbuild gets false.
		if(guncode.bottomrailmaterial[17].GetComponent<Renderer>().enabled)
			{
			guncode.bottomrailmaterial[18].transform.localPosition=new Vector3(
				guncode.bottomrailmaterial[18].transform.localPosition.x,
				guncode.bottomrailmaterial[18].transform.localPosition.y,
				-0.03f);
			guncode.bottomrailmaterial[17].BroadcastMessage("Startbuild",true);
			}
		if(guncode.bottomrailmaterial[19].GetComponent<Renderer>().enabled)
			{
			guncode.bottomrailmaterial[20].transform.localPosition=new Vector3(
				guncode.bottomrailmaterial[20].transform.localPosition.x,
				guncode.bottomrailmaterial[20].transform.localPosition.y,
				-0.03f);
			guncode.bottomrailmaterial[19].BroadcastMessage("Startbuild",true);
			}
		
		yield return new WaitForSeconds(0.25f);
		// Renderers are read again after the wait, so a part only resets if its attachment is
		// still enabled.
		if(guncode.bottomrailmaterial[17].GetComponent<Renderer>().enabled)
		{
			guncode.bottomrailmaterial[18].transform.localPosition=new Vector3(
				guncode.bottomrailmaterial[18].transform.localPosition.x,
				guncode.bottomrailmaterial[18].transform.localPosition.y,
				0f);
			guncode.bottomrailmaterial[17].BroadcastMessage("Startbuild",false);
		}
		if(guncode.bottomrailmaterial[19].GetComponent<Renderer>().enabled)
		{
			guncode.bottomrailmaterial[20].transform.localPosition=new Vector3(
				guncode.bottomrailmaterial[20].transform.localPosition.x,
				guncode.bottomrailmaterial[20].transform.localPosition.y,
				0f);
			guncode.bottomrailmaterial[19].BroadcastMessage("Startbuild",false);
		}
		// A full cycle lasts 0.3 s before the lock clears.
		yield return new WaitForSeconds(0.05f);
		stungunworking=false;
	}
	public override IEnumerator shoot()
	{
		// A shot needs the previous shot's wait to be over, at least one round left and no reload
		// in progress.
		if(!waited||bullet<=0||reloading){yield break;}
		// Blocks further shots until accuracy seconds have passed.
		waited=false;
		
		// The first enabled part in the order muzzle 0–5, then barrel 0–1, gets the sound and the
		// effects; muzzle 5 uses the shootgunsl sound. If none is enabled, the round is still used
		// up.
		if(guncode.muzzlematerial[0].GetComponent<Renderer>().enabled)
		{
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[0].BroadcastMessage("Startbuild","1");
			guncode.muzzlematerial[0].BroadcastMessage("startemit",1);
		}
		else if(guncode.muzzlematerial[1].GetComponent<Renderer>().enabled)
		{
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[1].BroadcastMessage("Startbuild","1");
			guncode.muzzlematerial[1].BroadcastMessage("startemit",1);
		}
		else if(guncode.muzzlematerial[2].GetComponent<Renderer>().enabled)
		{
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[2].BroadcastMessage("Startbuild","1");
			guncode.muzzlematerial[2].BroadcastMessage("startemit",1);
		}
		else if(guncode.muzzlematerial[3].GetComponent<Renderer>().enabled)
		{
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[3].BroadcastMessage("Startbuild","1");
			guncode.muzzlematerial[3].BroadcastMessage("startemit",1);
		}
		else if(guncode.muzzlematerial[4].GetComponent<Renderer>().enabled)
		{
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[4].BroadcastMessage("Startbuild","1");
			guncode.muzzlematerial[4].BroadcastMessage("startemit",1);
		}
		else if(guncode.muzzlematerial[5].GetComponent<Renderer>().enabled)
		{
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.muzzlematerial[5].BroadcastMessage("Startbuild","1");
			guncode.muzzlematerial[5].BroadcastMessage("startemit",1);
		}
		else if(guncode.barrelmaterial[0].GetComponent<Renderer>().enabled)
		{
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.barrelmaterial[0].BroadcastMessage("Startbuild","1");
			guncode.barrelmaterial[0].BroadcastMessage("startemit",1);
		}
		else if(guncode.barrelmaterial[1].GetComponent<Renderer>().enabled)
		{
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.barrelmaterial[1].BroadcastMessage("Startbuild","1");
			guncode.barrelmaterial[1].BroadcastMessage("startemit",1);
		}
		
		// From 0 this counts 1 to 9, and the tenth shot wraps to 1 rather than 10, so jump only
		// ever receives 1 to 9.
		bulletcount++;
		if(bulletcount==10)
		{bulletcount=1;}
		
		bullet-=1;
		bullettext.text=""+bullet;
		
		// Bodies 0 and 4 are tested separately, so each enabled one gets the jump message.
		if(guncode.bodymaterial[0].GetComponent<Renderer>().enabled)
		{	
			guncode.bodymaterial[0].BroadcastMessage("jump",bulletcount);
		}
		if(guncode.bodymaterial[4].GetComponent<Renderer>().enabled)
		{	
			guncode.bodymaterial[4].BroadcastMessage("jump",bulletcount);
		}
		
		// Starts the recoil tweens and the magazine clip for the new count.
		tweenstarted();
	
		// accuracy is the delay between shots in seconds.
		yield return new WaitForSeconds(accuracy);
		
		
		waited=true;
		// Returns body part 3 to the z of 0 it had before tweenstarted pushed it to -0.002.
		guncode.bodymaterial[3].transform.localPosition=new Vector3(
		guncode.bodymaterial[3].transform.localPosition.x,
		guncode.bodymaterial[3].transform.localPosition.y,
		0);
					// Stops the emission started above on every part under guncode.
					stopit();
	}
	/// <summary>
	/// Recoil over 0.02 s: gunnow moves to local x -2.862506 and tilts 3 degrees, and body part 5
	/// moves to z -0.2. When the move ends, iTween calls tweenfinished on this object by name.
	/// </summary>
	public void tweenstarted()
	{
		guncode.bodymaterial[3].transform.localPosition=new Vector3(
		guncode.bodymaterial[3].transform.localPosition.x,
		guncode.bodymaterial[3].transform.localPosition.y,
		-0.002f);
		animationadd();
					iTween.MoveTo(gunnow.gameObject,iTween.Hash("x",-2.862506f,"time", 0.02f,"easetype", "easeOutCirc","islocal",true,"onComplete", "tweenfinished", "oncompletetarget", gameObject));
					iTween.RotateTo(gunnow.gameObject,iTween.Hash("x",3f,"time", 0.02f,"easetype", "easeOutCirc","islocal",true));
					
					iTween.MoveTo(guncode.bodymaterial[5].gameObject,iTween.Hash("z",-0.2f,"time", 0.02f,"easetype", "easeOutCirc","islocal",true));
					
	}
	/// <summary>
	/// Returns to fixed targets 0.3 forward in x, 0 rotation and z -0.09978036, rather than to
	/// whatever pose held before the shot.
	/// </summary>
	public void tweenfinished()
	{
		
					iTween.MoveTo(gunnow.gameObject,iTween.Hash("x",-2.562506f,"time", 0.02f,"easetype", "easeOutCirc","islocal",true));
					iTween.RotateTo(gunnow.gameObject,iTween.Hash("x",0f,"time", 0.02f,"easetype", "easeOutCirc","islocal",true));
					iTween.MoveTo(guncode.bodymaterial[5].gameObject,iTween.Hash("z",-0.09978036f,"time", 0.02f,"easetype", "easeOutCirc","islocal",true));
	}
	/// <summary>
	/// Plays "loop" while rounds are above animstart, otherwise the clip named by the count. Stop
	/// comes first so a new clip always starts from its beginning.
	/// </summary>
	public void animationadd()
	{
		if(magazinenow==null){return;}
		magazinenow.GetComponent<Animation>().Stop();
		if(bullet>animstart)
		{magazinenow.GetComponent<Animation>().Play("loop");}
		else
		{magazinenow.GetComponent<Animation>().Play(""+bullet);}
	}
	/// <summary>
	/// Ignored while a reload is running or the magazine is full. reloading also blocks shoot for
	/// the whole sequence.
	/// </summary>
	public override IEnumerator reload()
	{
		if(reloading||bullet==bulletfull){yield break;}
		reloading=true;
		
		// Each WaitForCompletion holds the coroutine until that DOTween tween ends, so the steps
		// run one after another.
		yield return guncode.bodymaterial[2].transform.DOLocalRotate(new Vector3(90,0,0),0.2f).WaitForCompletion();
		
		GetComponent<AudioSource>().PlayOneShot(magazine);
		// Without a magazine clip, the piece drops 0.6 and returns, taking 1.2 s. With one, it
		// moves sideways, down, up and back in 0.3 s steps, also 1.2 s, and plays the clip named
		// by bulletfull, such as "30" or "100". With the two 0.2 s rotations, a reload takes about
		// 1.6 s.
		if(magazinenow==null)
		{
			yield return magazinepiece.transform.DOLocalMoveY(-0.6f,0.6f).WaitForCompletion();
			yield return magazinepiece.transform.DOLocalMoveY(0,0.6f).WaitForCompletion();
		}
		else
		{
			
			yield return magazinepiece.transform.DOLocalMoveX(-0.15f,0.3f).WaitForCompletion();
			yield return magazinepiece.transform.DOLocalMoveY(-0.6f,0.3f).WaitForCompletion();
			
			magazinenow.GetComponent<Animation>().Play(""+bulletfull);
			yield return magazinepiece.transform.DOLocalMoveY(0,0.3f).WaitForCompletion();
			yield return magazinepiece.transform.DOLocalMoveX(0,0.3f).WaitForCompletion();
		}
		
		yield return guncode.bodymaterial[2].transform.DOLocalRotate(new Vector3(0,0,0),0.2f).WaitForCompletion();
		// The count is refilled only after the animation, so bullet keeps its old value during the
		// reload.
		bullet=bulletfull;
		bullettext.text=""+bullet;
		reloading=false;
		
	}
	
	/// <summary>
	/// Sends the shell number to whichever shotgun attachment is enabled, 9 before 13. The counter
	/// cycles 1, 2, 3 even if neither is enabled.
	/// </summary>
	public void throwbullet()
	{
		if(guncode.bottomrailmaterial[9].GetComponent<Renderer>().enabled)
		{
		guncode.bottomrailmaterial[9].BroadcastMessage("jump",shotgunbullet);
		}
		else if(guncode.bottomrailmaterial[13].GetComponent<Renderer>().enabled)
		{
		guncode.bottomrailmaterial[13].BroadcastMessage("jump",shotgunbullet);
		}
		shotgunbullet++;
		if(shotgunbullet==4){shotgunbullet=1;}
	}
	
	public void stopit()
	{
		// Reaches every child of guncode, so it also stops effects started by shoot.
		guncode.BroadcastMessage("stopemit",1);
	}
}
