/*
 * Animates and tracks ammunition for one assembled gun whose attachments are identified by which
 * renderers are enabled in guncode's rail, barrel and magazine arrays. Start reads those renderers
 * once to choose which HUD buttons to enable, to set the under-barrel mode flags (m203, shotgun,
 * chain) and to set magazine capacity. It must run before the other methods, because they rely on
 * those flags and on bullettext. The overridden coroutines then run the fire, stun-gun, pump or
 * grenade-launcher, and reload animations. Each is guarded by a bool (waited, shotgunwaited,
 * stungunworking, reloading), so a call made while that cycle is still running does nothing.
 * Visual effects are started by broadcasting "Startbuild" and "jump" messages to child scripts
 * instead of calling them directly.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using DG.Tweening;

public class shootgunpara : shootgunmain {

	/// <summary>
	/// Any value assigned in the Inspector is replaced in Start by a scene lookup of
	/// "m249_magazine"; reload slides this object out and back on its local X and Y axes.
	/// </summary>
	public GameObject magazinepiece;

	/// <summary>
	/// Busy flag for stungunf: it is set at the start of the 0.3 s trigger cycle and cleared at the
	/// end, so overlapping calls are ignored.
	/// </summary>
	bool stungunworking;

	public GameObject barrel;

	/// <summary>
	/// Set in Start only when magazinematerial[3] is the enabled magazine. It makes shoot and
	/// reload use the chainbullet meshes, and makes reload play the drum sound.
	/// </summary>
	bool chain;

	/// <summary>
	/// Per-round meshes for magazinematerial[1]. shoot hides index bullet-2 while the count is 2 to
	/// 12, so only indices 0 to 10 are used, and reload re-enables exactly those eleven.
	/// </summary>
	public GameObject[] bagmagbarrel;

	/// <summary>
	/// Rotated to 270 degrees on X before the magazine moves out, and back to zero after it
	/// returns, during reload.
	/// </summary>
	public GameObject reloadobj;

	/// <summary>
	/// Belt-round meshes for the chain magazine. With bulletfull 50, the first shot leaves 49 and
	/// hides index 43, and the count reaching 6 hides index 0. That matches the indices 0 to 43
	/// that reload re-enables.
	/// </summary>
	public Renderer[] chainbullet;

	public GameObject magazinerotator;

	// Use this for initialization
	public void Start () {
		// The HUD text object is looked up by name; if it is missing, Find returns null and this
		// line throws, and later ammo updates in shoot and reload rely on it.
		bullettext = GameObject.Find("Bullet Text").GetComponent<Text>();
		magazinepiece = GameObject.Find("m249_magazine");
	
		// Assigns only while topnow is still null, so the lowest enabled index wins. A value
		// already set before Start is kept, and topnow stays unchanged if no entry is enabled.
		for(int i = 0; i < guncode.toprailmaterial.Length; i++)
		{
			if(topnow == null && guncode.toprailmaterial[i].GetComponent<Renderer>().enabled)
			{
				topnow = guncode.toprailmaterial[i];
			}
		}

		// Same first-enabled selection as the top rail loop, applied to sidenow.
		for(int i = 0; i < guncode.siderailmaterial.Length; i++)
		{
			if(sidenow == null && guncode.siderailmaterial[i].GetComponent<Renderer>().enabled)
			{
				sidenow = guncode.siderailmaterial[i];
			}
		}

		// Side rail entries form groups of five (0, 5, 10, 15, 20 and so on). An entry's position
		// inside its group picks the button: offset 0 Anpeq, 1 Flash, 2 Laser. For example, if
		// only index 11 is enabled, the first test fails and the second matches, so SideFlash is
		// enabled. The else-if chain enables at most one button.
		if(guncode.siderailmaterial[0].GetComponent<Renderer>().enabled ||
			guncode.siderailmaterial[5].GetComponent<Renderer>().enabled || 
			guncode.siderailmaterial[10].GetComponent<Renderer>().enabled || 
			guncode.siderailmaterial[15].GetComponent<Renderer>().enabled || 
			guncode.siderailmaterial[20].GetComponent<Renderer>().enabled)
		{
			// SendMessage calls "enablethis" on any script of the found button. Find returns null
			// if no object has that exact name, and the call then throws.
			GameObject.Find("SideAnpeq Button").SendMessage("enablethis");
		}
		else if
		(guncode.siderailmaterial[1].GetComponent<Renderer>().enabled ||
			guncode.siderailmaterial[6].GetComponent<Renderer>().enabled ||
			guncode.siderailmaterial[11].GetComponent<Renderer>().enabled ||
			guncode.siderailmaterial[16].GetComponent<Renderer>().enabled ||
			guncode.siderailmaterial[21].GetComponent<Renderer>().enabled)
		{
			GameObject.Find("SideFlash Button").SendMessage("enablethis");
		}
		else if
		(guncode.siderailmaterial[2].GetComponent<Renderer>().enabled ||
			guncode.siderailmaterial[7].GetComponent<Renderer>().enabled ||
			guncode.siderailmaterial[12].GetComponent<Renderer>().enabled ||
			guncode.siderailmaterial[17].GetComponent<Renderer>().enabled ||
			guncode.siderailmaterial[22].GetComponent<Renderer>().enabled)
		{
			GameObject.Find("SideLaser Button").SendMessage("enablethis");
		}

		// The top rail uses indices 0, 3, 6 and 12 for Anpeq, each plus one for Flash and each
		// plus two for Laser. Indices 9 to 11 are never tested here, so an enabled entry there
		// enables no button.
		if(guncode.toprailmaterial[0].GetComponent<Renderer>().enabled ||
			guncode.toprailmaterial[3].GetComponent<Renderer>().enabled ||
			guncode.toprailmaterial[6].GetComponent<Renderer>().enabled ||
			guncode.toprailmaterial[12].GetComponent<Renderer>().enabled)
		{
			GameObject.Find("TopAnpeq Button").SendMessage("enablethis");
		}
		else if(guncode.toprailmaterial[1].GetComponent<Renderer>().enabled ||
			guncode.toprailmaterial[4].GetComponent<Renderer>().enabled ||
			guncode.toprailmaterial[7].GetComponent<Renderer>().enabled ||
			guncode.toprailmaterial[13].GetComponent<Renderer>().enabled)
		{
			GameObject.Find("TopFlash Button").SendMessage("enablethis");
		}
		else if(guncode.toprailmaterial[2].GetComponent<Renderer>().enabled ||
			guncode.toprailmaterial[5].GetComponent<Renderer>().enabled ||
			guncode.toprailmaterial[8].GetComponent<Renderer>().enabled ||
			guncode.toprailmaterial[14].GetComponent<Renderer>().enabled)
		{
			GameObject.Find("TopLaser Button").SendMessage("enablethis");
		}

		// Bottom rail attachments repeat every 12 indices. Offset 3 (3, 15, 27, 39) enables Bomb
		// and sets m203; offset 6 enables Shotgun and sets shotgun; offset 10 enables only the
		// Stungun button. The m203 and shotgun flags later choose the branch taken in backforward.
		if(guncode.bottomrailmaterial[3].GetComponent<Renderer>().enabled ||
			guncode.bottomrailmaterial[15].GetComponent<Renderer>().enabled ||
			guncode.bottomrailmaterial[27].GetComponent<Renderer>().enabled ||
			guncode.bottomrailmaterial[39].GetComponent<Renderer>().enabled)
		{
			GameObject.Find("Bomb Button").SendMessage("enablethis");
			// Read by backforward to run the grenade-launch branch; only the shotgun flag is
			// checked before it there.
			m203 = true;
		}
		else if(guncode.bottomrailmaterial[6].GetComponent<Renderer>().enabled ||
			guncode.bottomrailmaterial[18].GetComponent<Renderer>().enabled ||
			guncode.bottomrailmaterial[30].GetComponent<Renderer>().enabled ||
			guncode.bottomrailmaterial[42].GetComponent<Renderer>().enabled)
		{
			GameObject.Find("Shotgun Button").SendMessage("enablethis");
			// Read by backforward to run the pump-action branch.
			shotgun = true;
		}
		else if(guncode.bottomrailmaterial[10].GetComponent<Renderer>().enabled ||
			guncode.bottomrailmaterial[22].GetComponent<Renderer>().enabled ||
			guncode.bottomrailmaterial[34].GetComponent<Renderer>().enabled ||
			guncode.bottomrailmaterial[46].GetComponent<Renderer>().enabled)
		{
			GameObject.Find("Stungun Button").SendMessage("enablethis");
		}

		// Capacity comes from the first enabled magazine: index 0 gives 30, index 1 gives 200,
		// index 2 gives 100, index 3 gives 50 and also sets chain. If none is enabled, bulletfull
		// keeps whatever value it already had.
		if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled) {
			bulletfull = 30;
		} else if (guncode.magazinematerial[1].GetComponent<Renderer> ().enabled) {
			bulletfull = 200;
		}
		else if(guncode.magazinematerial[2].GetComponent<Renderer>().enabled)
		{
			bulletfull = 100;
		}
		else if(guncode.magazinematerial[3].GetComponent<Renderer>().enabled)
		{
			bulletfull = 50;
			chain = true;
		}

		// The gun starts fully loaded, and the HUD shows the count as a string.
		bullet = bulletfull;
		bullettext.text = "" + bullet;
	}
	
	/// <summary>
	/// Runs one stun-gun trigger cycle of 0.25 s pressed plus 0.05 s idle before it can run again.
	/// The trigger pieces at 11, 23, 35 and 47 are moved whether or not they are shown, but the
	/// charge effects at 10, 22, 34 and 46 are only told to change when their renderer is enabled.
	/// </summary>
	public override IEnumerator stungunf()
	{
		if(!stungunworking) //if gun is not working
		{
			stungunworking = true; //its working now

			// This replaces the AudioSource clip and restarts it with Play, which cuts off any
			// clip already playing on this source. The other methods use PlayOneShot, which layers
			// sounds instead.
			GetComponent<AudioSource>().clip = stunguns; //play gun sounds
			GetComponent<AudioSource>().Play();

			//push triger
			guncode.bottomrailmaterial[11].transform.localPosition = new Vector3(guncode.bottomrailmaterial[11].transform.localPosition.x,guncode.bottomrailmaterial[11].transform.localPosition.y,-0.02f);
			guncode.bottomrailmaterial[23].transform.localPosition = new Vector3(guncode.bottomrailmaterial[23].transform.localPosition.x,guncode.bottomrailmaterial[23].transform.localPosition.y,-0.02f);
			guncode.bottomrailmaterial[35].transform.localPosition = new Vector3(guncode.bottomrailmaterial[35].transform.localPosition.x,guncode.bottomrailmaterial[35].transform.localPosition.y,-0.02f);
			guncode.bottomrailmaterial[47].transform.localPosition = new Vector3(guncode.bottomrailmaterial[47].transform.localPosition.x,guncode.bottomrailmaterial[47].transform.localPosition.y,-0.02f);
		
			//off charge fx
			if(guncode.bottomrailmaterial[10].GetComponent<Renderer>().enabled)
			{
				guncode.bottomrailmaterial[10].GetComponent<Renderer>().BroadcastMessage("Startbuild", true);
			}
		
			if(guncode.bottomrailmaterial[22].GetComponent<Renderer>().enabled)
			{
				guncode.bottomrailmaterial[22].GetComponent<Renderer>().BroadcastMessage("Startbuild", true);
			}
			if(guncode.bottomrailmaterial[34].GetComponent<Renderer>().enabled)
			{
				guncode.bottomrailmaterial[34].GetComponent<Renderer>().BroadcastMessage("Startbuild", true);
			}
			if(guncode.bottomrailmaterial[46].GetComponent<Renderer>().enabled)
			{
				guncode.bottomrailmaterial[46].GetComponent<Renderer>().BroadcastMessage("Startbuild", true);
			}

			// While this wait runs the trigger stays pushed; stungunworking is still true, so
			// repeated calls made now are dropped.
			yield return new WaitForSeconds(0.25f);
			//push release
			guncode.bottomrailmaterial[11].transform.localPosition = new Vector3(guncode.bottomrailmaterial[11].transform.localPosition.x,guncode.bottomrailmaterial[11].transform.localPosition.y,0);
			guncode.bottomrailmaterial[23].transform.localPosition = new Vector3(guncode.bottomrailmaterial[23].transform.localPosition.x,guncode.bottomrailmaterial[23].transform.localPosition.y,0);
			guncode.bottomrailmaterial[35].transform.localPosition = new Vector3(guncode.bottomrailmaterial[35].transform.localPosition.x,guncode.bottomrailmaterial[35].transform.localPosition.y,0);
			guncode.bottomrailmaterial[47].transform.localPosition = new Vector3(guncode.bottomrailmaterial[47].transform.localPosition.x,guncode.bottomrailmaterial[47].transform.localPosition.y,0);
		
			//on charge fx
			if(guncode.bottomrailmaterial[10].GetComponent<Renderer>().enabled)
			{
				guncode.bottomrailmaterial[10].GetComponent<Renderer>().BroadcastMessage("Startbuild", false);
			}
		
			if(guncode.bottomrailmaterial[22].GetComponent<Renderer>().enabled)
			{
				guncode.bottomrailmaterial[22].GetComponent<Renderer>().BroadcastMessage("Startbuild", false);
			}
			if(guncode.bottomrailmaterial[34].GetComponent<Renderer>().enabled)
			{
				guncode.bottomrailmaterial[34].GetComponent<Renderer>().BroadcastMessage("Startbuild", false);
			}
			if(guncode.bottomrailmaterial[46].GetComponent<Renderer>().enabled)
			{
				guncode.bottomrailmaterial[46].GetComponent<Renderer>().BroadcastMessage("Startbuild", false);
			}

			// This extra pause keeps the busy flag set briefly after the release, which spaces out
			// consecutive stun shots.
			yield return new WaitForSeconds(0.05f);
			stungunworking = false; //stop stungun
		}
	}

	/// <summary>
	/// Fires one round only if the previous shot's delay has ended (waited), ammo remains and no
	/// reload is running. waited is cleared immediately, so calls during this coroutine's yields do
	/// nothing.
	/// </summary>
	public override IEnumerator shoot()
	{
		if(waited && bullet > 0 && !reloading)
		{
			waited = false;		
			// Pulls the trigger back by 10 degrees; it is reset to zero after the fire-rate wait.
			trigger.transform.localEulerAngles = new Vector3(-10,0,0);

			//m4a1
			if(guncode.barrelmaterial[0].GetComponent<Renderer>().enabled)
			{
				GetComponent<AudioSource>().PlayOneShot(shootgun);
				guncode.barrelmaterial[0].GetComponent<Renderer>().BroadcastMessage("Startbuild", "1");
				guncode.barrelmaterial[3].GetComponent<ParticleEmitter>().emit = true;
			}
			//fal
			else if(guncode.barrelmaterial[1].GetComponent<Renderer>().enabled)
			{
				GetComponent<AudioSource>().PlayOneShot(shootgun);
				guncode.barrelmaterial[1].GetComponent<Renderer>().BroadcastMessage("Startbuild", "1");
				guncode.barrelmaterial[4].GetComponent<ParticleEmitter>().emit = true;
			}
			//m249
			else if(guncode.barrelmaterial[2].GetComponent<Renderer>().enabled)
			{
				GetComponent<AudioSource>().PlayOneShot(shootgunsl);
				guncode.barrelmaterial[2].GetComponent<Renderer>().BroadcastMessage("Startbuild", "1");
				guncode.barrelmaterial[5].GetComponent<ParticleEmitter>().emit = true;
			}

			//gun backward
			gunnow.transform.position = new Vector3(-2.2f, gunnow.transform.position.y, gunnow.transform.position.z);
			yield return new WaitForFixedUpdate();
			gunnow.transform.position = new Vector3(-2, gunnow.transform.position.y, gunnow.transform.position.z);
			//jump bullet
			guncode.bodymaterial[0].GetComponent<Renderer>().BroadcastMessage("jump", bulletcount);
			bulletcount++;if(bulletcount == 12){bulletcount = 1;}
			// The HUD is updated right after the decrement, so it shows the rounds left after this
			// shot.
			bullet--;
			bullettext.text = "" + bullet; //show bullet remaining
			// The magazine test is evaluated at fire time on the post-decrement count. Counts 12
			// down to 2 hide meshes 10 down to 0, so the last visible rounds vanish one per shot.
			if(guncode.magazinematerial[1].GetComponent<Renderer>().enabled && bullet < 13 && bullet > 1)
			{
		
				bagmagbarrel[bullet-2].GetComponent<Renderer>().enabled = false;
			}
			// This only holds while more than five rounds remain after the decrement. The last
			// five shots of a belt hide nothing, because index bullet-6 would be negative.
			if(chain && bullet > 5)
			{
		
				chainbullet[bullet-6].GetComponent<Renderer>().enabled = false;
			}

			// accuracy sets the minimum time between shots. For example, 0.1 gives at most about
			// ten shots a second, plus the physics step spent on recoil.
			yield return new WaitForSeconds(accuracy); //jam
			trigger.transform.localEulerAngles = new Vector3(0,0,0);
			waited = true;
			// This turns off every muzzle emitter, so the emission started above lasts for the
			// whole shot cycle.
			stopit();
		}
	}

	/// <summary>
	/// The coroutine only starts backforward and ends after one frame. What actually happens is
	/// chosen there by the m203 and shotgun flags set in Start, not by which of these entry points
	/// was called.
	/// </summary>
	public override IEnumerator bombf()
	{
		StartCoroutine(backforward()); //shotgun backward
		yield return null;
	}
	
	/// <summary>
	/// Same behaviour as bombf; the pump or launch choice is made inside backforward.
	/// </summary>
	public override IEnumerator shotgunf()
	{
		StartCoroutine(backforward()); //shotgun backward
		yield return null;
	}

	/// <summary>
	/// Runs one under-barrel cycle, guarded by shotgunwaited. The trigger animation starts in
	/// parallel, recoil is tweened, and then the shotgun pump or grenade reload animation plays. If
	/// neither flag is set, only the trigger and recoil run.
	/// </summary>
	public IEnumerator backforward()
	{
		if(shotgunwaited)
		{
			shotgunwaited = false;
			// triggers runs as its own coroutine, so its 0.2 s trigger press overlaps the recoil
			// and pump animations instead of delaying them.
			StartCoroutine(triggers());
			shotgunwaited = false; //start

			//gun backward
			gunnow.transform.position = new Vector3(-2.5f, gunnow.transform.position.y, gunnow.transform.position.z);
			iTween.MoveTo(gunnow, iTween.Hash("x",-2f, "time", 0.25f, "easetype", "easeInOutCirc", "islocal", true));
	
			// The pump pieces 8, 20, 44 and 32 are checked in that order, and each is paired with
			// the shell-effect object two indices below it. The pump moves back 0.04 per physics
			// step until its z is at or below 1.2, ejects a shell, then moves forward until z
			// reaches 1.5. Starting from 1.5, that takes about eight steps each way.
			if(shotgun)//SHOTGUN RELOAD FX
			{
				GetComponent<AudioSource>().PlayOneShot(shotguns);

				if(guncode.bottomrailmaterial[8].GetComponent<Renderer>().enabled)//PUMP
				{
					guncode.bottomrailmaterial[6].GetComponent<Renderer>().BroadcastMessage("Startbuild", "1");
					while(guncode.bottomrailmaterial[8].transform.localPosition.z > 1.2f)
					{
						guncode.bottomrailmaterial[8].transform.localPosition = new Vector3(guncode.bottomrailmaterial[8].transform.localPosition.x, guncode.bottomrailmaterial[8].transform.localPosition.y, guncode.bottomrailmaterial[8].transform.localPosition.z - 0.04f);
						yield return new WaitForFixedUpdate();
					}
					// The shell is ejected at the rear of the pump stroke, between the backward
					// and forward loops.
					throwbullet();	
					while(guncode.bottomrailmaterial[8].transform.localPosition.z < 1.5f)
					{
						guncode.bottomrailmaterial[8].transform.localPosition = new Vector3(guncode.bottomrailmaterial[8].transform.localPosition.x, guncode.bottomrailmaterial[8].transform.localPosition.y, guncode.bottomrailmaterial[8].transform.localPosition.z +0.04f);
						yield return new WaitForFixedUpdate();
					}
				}
				else if(guncode.bottomrailmaterial[20].GetComponent<Renderer>().enabled)//PUMP
				{
					guncode.bottomrailmaterial[18].GetComponent<Renderer>().BroadcastMessage("Startbuild", "1");
					while(guncode.bottomrailmaterial[20].transform.localPosition.z > 1.2f)
					{
						guncode.bottomrailmaterial[20].transform.localPosition = new Vector3(guncode.bottomrailmaterial[20].transform.localPosition.x, guncode.bottomrailmaterial[20].transform.localPosition.y, guncode.bottomrailmaterial[20].transform.localPosition.z - 0.04f);
						yield return new WaitForFixedUpdate();
					}
					throwbullet();
					while(guncode.bottomrailmaterial[20].transform.localPosition.z < 1.5f)
					{
						guncode.bottomrailmaterial[20].transform.localPosition = new Vector3(guncode.bottomrailmaterial[20].transform.localPosition.x, guncode.bottomrailmaterial[20].transform.localPosition.y, guncode.bottomrailmaterial[20].transform.localPosition.z +0.04f);
						yield return new WaitForFixedUpdate();
					}
				}
				else if(guncode.bottomrailmaterial[44].GetComponent<Renderer>().enabled)//PUMP
				{
					guncode.bottomrailmaterial[42].GetComponent<Renderer>().BroadcastMessage("Startbuild", "1");
					while(guncode.bottomrailmaterial[44].transform.localPosition.z > 1.2f)
					{
						guncode.bottomrailmaterial[44].transform.localPosition = new Vector3(guncode.bottomrailmaterial[44].transform.localPosition.x, guncode.bottomrailmaterial[44].transform.localPosition.y, guncode.bottomrailmaterial[44].transform.localPosition.z - 0.04f);
						yield return new WaitForFixedUpdate();
					}
					throwbullet();
					while(guncode.bottomrailmaterial[44].transform.localPosition.z < 1.5f)
					{
						guncode.bottomrailmaterial[44].transform.localPosition = new Vector3(guncode.bottomrailmaterial[44].transform.localPosition.x, guncode.bottomrailmaterial[44].transform.localPosition.y, guncode.bottomrailmaterial[44].transform.localPosition.z +0.04f);
						yield return new WaitForFixedUpdate();
					}
				}
				else if(guncode.bottomrailmaterial[32].GetComponent<Renderer>().enabled)//PUMP
				{
					guncode.bottomrailmaterial[30].GetComponent<Renderer>().BroadcastMessage("Startbuild", "1");
					while(guncode.bottomrailmaterial[32].transform.localPosition.z > 1.2f)
					{
						guncode.bottomrailmaterial[32].transform.localPosition = new Vector3(guncode.bottomrailmaterial[32].transform.localPosition.x, guncode.bottomrailmaterial[32].transform.localPosition.y, guncode.bottomrailmaterial[32].transform.localPosition.z - 0.04f);
						yield return new WaitForFixedUpdate();
					}
					throwbullet();
					while(guncode.bottomrailmaterial[32].transform.localPosition.z < 1.5f)
					{
						guncode.bottomrailmaterial[32].transform.localPosition = new Vector3(guncode.bottomrailmaterial[32].transform.localPosition.x, guncode.bottomrailmaterial[32].transform.localPosition.y, guncode.bottomrailmaterial[32].transform.localPosition.z +0.04f);
						yield return new WaitForFixedUpdate();
					}
				}

			}
			else if(m203)
			{
				// Grenade mesh 48 is shown, moved to z 1 and then z 2 over two physics steps, and
				// then reset below the launcher at y -3. Slide piece 4 then opens to z at least
				// 0.5 in 0.05 steps (about ten steps from 0.04). The grenade rises 0.2 per step
				// until y reaches 0.36; from -3 that takes 17 steps, landing near 0.4.
				if(guncode.bottomrailmaterial[3].GetComponent<Renderer>().enabled)//m203 launch gl1
				{
					shotgunwaited = false;
					GetComponent<AudioSource>().PlayOneShot(m203s);
					guncode.bottomrailmaterial[48].GetComponent<Renderer>().enabled = true;
					guncode.bottomrailmaterial[48].transform.localPosition = new Vector3(guncode.bottomrailmaterial[48].transform.localPosition.x, guncode.bottomrailmaterial[48].transform.localPosition.y, 1);
					yield return new WaitForFixedUpdate();
					guncode.bottomrailmaterial[48].transform.localPosition = new Vector3(guncode.bottomrailmaterial[48].transform.localPosition.x, guncode.bottomrailmaterial[48].transform.localPosition.y, 2);
					yield return new WaitForFixedUpdate();
					// Both resets happen in the same frame, so the grenade jumps straight from its
					// launched position to y -3 without being drawn in between.
					guncode.bottomrailmaterial[48].transform.localPosition = new Vector3(guncode.bottomrailmaterial[48].transform.localPosition.x, guncode.bottomrailmaterial[48].transform.localPosition.y, 0.06f);
					guncode.bottomrailmaterial[48].transform.localPosition = new Vector3(guncode.bottomrailmaterial[48].transform.localPosition.x, -3, guncode.bottomrailmaterial[48].transform.localPosition.z);
					while(guncode.bottomrailmaterial[4].transform.localPosition.z < 0.5f)
					{
						guncode.bottomrailmaterial[4].transform.localPosition = new Vector3(guncode.bottomrailmaterial[4].transform.localPosition.x, guncode.bottomrailmaterial[4].transform.localPosition.y, guncode.bottomrailmaterial[4].transform.localPosition.z + 0.05f);
						yield return new WaitForFixedUpdate();
					}
					while(guncode.bottomrailmaterial[48].transform.localPosition.y < 0.36f)
					{
						guncode.bottomrailmaterial[48].transform.localPosition = new Vector3(guncode.bottomrailmaterial[48].transform.localPosition.x, guncode.bottomrailmaterial[48].transform.localPosition.y + 0.2f, guncode.bottomrailmaterial[48].transform.localPosition.z);
						yield return new WaitForFixedUpdate();
					}
					// Snapping to 0.35 undoes the overshoot from the 0.2 steps, so the resting
					// height does not depend on how many steps the loop took.
					guncode.bottomrailmaterial[48].transform.localPosition = new Vector3(guncode.bottomrailmaterial[48].transform.localPosition.x, 0.35f, guncode.bottomrailmaterial[48].transform.localPosition.z);
					yield return new WaitForFixedUpdate();
					while(guncode.bottomrailmaterial[4].transform.localPosition.z > 0.05f)
					{
						guncode.bottomrailmaterial[4].transform.localPosition = new Vector3(guncode.bottomrailmaterial[4].transform.localPosition.x, guncode.bottomrailmaterial[4].transform.localPosition.y, guncode.bottomrailmaterial[4].transform.localPosition.z - 0.05f);
						yield return new WaitForFixedUpdate();
					}
					// Snapping the slide to 0.04 removes floating-point drift from the repeated
					// 0.05 subtractions, so every cycle starts from the same z.
					guncode.bottomrailmaterial[4].transform.localPosition = new Vector3(guncode.bottomrailmaterial[4].transform.localPosition.x, guncode.bottomrailmaterial[4].transform.localPosition.y, 0.04f);
					guncode.bottomrailmaterial[48].GetComponent<Renderer>().enabled = false;
				}
				else if(guncode.bottomrailmaterial[15].GetComponent<Renderer>().enabled)//m203 launch gl2
				{
					shotgunwaited = false;
					GetComponent<AudioSource>().PlayOneShot(m203s);
					guncode.bottomrailmaterial[49].GetComponent<Renderer>().enabled = true;
					guncode.bottomrailmaterial[49].transform.localPosition = new Vector3(guncode.bottomrailmaterial[49].transform.localPosition.x, guncode.bottomrailmaterial[49].transform.localPosition.y, 1);
					yield return new WaitForFixedUpdate();
					guncode.bottomrailmaterial[49].transform.localPosition = new Vector3(guncode.bottomrailmaterial[49].transform.localPosition.x, guncode.bottomrailmaterial[49].transform.localPosition.y, 2);
					yield return new WaitForFixedUpdate();
					guncode.bottomrailmaterial[49].transform.localPosition = new Vector3(guncode.bottomrailmaterial[49].transform.localPosition.x, guncode.bottomrailmaterial[49].transform.localPosition.y, 0.05f);
					guncode.bottomrailmaterial[49].transform.localPosition = new Vector3(guncode.bottomrailmaterial[49].transform.localPosition.x, -3, guncode.bottomrailmaterial[49].transform.localPosition.z);
					while(guncode.bottomrailmaterial[16].transform.localPosition.z < 0.5f)
					{
						guncode.bottomrailmaterial[16].transform.localPosition = new Vector3(guncode.bottomrailmaterial[16].transform.localPosition.x, guncode.bottomrailmaterial[16].transform.localPosition.y, guncode.bottomrailmaterial[16].transform.localPosition.z + 0.05f);
						yield return new WaitForFixedUpdate();
					}
					while(guncode.bottomrailmaterial[49].transform.localPosition.y < 0.36f)
					{
						guncode.bottomrailmaterial[49].transform.localPosition = new Vector3(guncode.bottomrailmaterial[49].transform.localPosition.x, guncode.bottomrailmaterial[49].transform.localPosition.y + 0.2f, guncode.bottomrailmaterial[49].transform.localPosition.z);
						yield return new WaitForFixedUpdate();
					}
					guncode.bottomrailmaterial[49].transform.localPosition = new Vector3(guncode.bottomrailmaterial[49].transform.localPosition.x, 0.35f, guncode.bottomrailmaterial[49].transform.localPosition.z);
					yield return new WaitForFixedUpdate();
					while(guncode.bottomrailmaterial[16].transform.localPosition.z > 0.05f)
					{
						guncode.bottomrailmaterial[16].transform.localPosition = new Vector3(guncode.bottomrailmaterial[16].transform.localPosition.x, guncode.bottomrailmaterial[16].transform.localPosition.y, guncode.bottomrailmaterial[16].transform.localPosition.z - 0.05f);
						yield return new WaitForFixedUpdate();
					}
					guncode.bottomrailmaterial[16].transform.localPosition = new Vector3(guncode.bottomrailmaterial[16].transform.localPosition.x, guncode.bottomrailmaterial[16].transform.localPosition.y, 0.04f);
					guncode.bottomrailmaterial[49].GetComponent<Renderer>().enabled = false;
				}
				else if(guncode.bottomrailmaterial[39].GetComponent<Renderer>().enabled)//m203 launch gl3
				{
					shotgunwaited = false;
					GetComponent<AudioSource>().PlayOneShot(m203s);
					guncode.bottomrailmaterial[49].GetComponent<Renderer>().enabled = true;
					guncode.bottomrailmaterial[49].transform.localPosition = new Vector3(guncode.bottomrailmaterial[49].transform.localPosition.x, guncode.bottomrailmaterial[49].transform.localPosition.y, 1);
					yield return new WaitForFixedUpdate();
					guncode.bottomrailmaterial[49].transform.localPosition = new Vector3(guncode.bottomrailmaterial[49].transform.localPosition.x, guncode.bottomrailmaterial[49].transform.localPosition.y, 2);
					yield return new WaitForFixedUpdate();
					guncode.bottomrailmaterial[49].transform.localPosition = new Vector3(guncode.bottomrailmaterial[49].transform.localPosition.x, guncode.bottomrailmaterial[49].transform.localPosition.y, 0.05f);
					guncode.bottomrailmaterial[49].transform.localPosition = new Vector3(guncode.bottomrailmaterial[49].transform.localPosition.x, -3, guncode.bottomrailmaterial[49].transform.localPosition.z);
					while(guncode.bottomrailmaterial[40].transform.localPosition.z < 0.5f)
					{
						guncode.bottomrailmaterial[40].transform.localPosition = new Vector3(guncode.bottomrailmaterial[40].transform.localPosition.x, guncode.bottomrailmaterial[40].transform.localPosition.y, guncode.bottomrailmaterial[40].transform.localPosition.z + 0.05f);
						yield return new WaitForFixedUpdate();
					}
					while(guncode.bottomrailmaterial[49].transform.localPosition.y < 0.36f)
					{
						guncode.bottomrailmaterial[49].transform.localPosition = new Vector3(guncode.bottomrailmaterial[49].transform.localPosition.x, guncode.bottomrailmaterial[49].transform.localPosition.y + 0.2f, guncode.bottomrailmaterial[49].transform.localPosition.z);
						yield return new WaitForFixedUpdate();
					}
					guncode.bottomrailmaterial[49].transform.localPosition = new Vector3(guncode.bottomrailmaterial[49].transform.localPosition.x, 0.35f, guncode.bottomrailmaterial[49].transform.localPosition.z);
					yield return new WaitForFixedUpdate();
					while(guncode.bottomrailmaterial[40].transform.localPosition.z > 0.05f)
					{
						guncode.bottomrailmaterial[40].transform.localPosition = new Vector3(guncode.bottomrailmaterial[40].transform.localPosition.x, guncode.bottomrailmaterial[40].transform.localPosition.y, guncode.bottomrailmaterial[40].transform.localPosition.z - 0.05f);
						yield return new WaitForFixedUpdate();
					}
					guncode.bottomrailmaterial[40].transform.localPosition = new Vector3(guncode.bottomrailmaterial[40].transform.localPosition.x, guncode.bottomrailmaterial[40].transform.localPosition.y, 0.04f);
					guncode.bottomrailmaterial[49].GetComponent<Renderer>().enabled = false;
				}
				else if(guncode.bottomrailmaterial[27].GetComponent<Renderer>().enabled)//m203 launch gl4
				{
					shotgunwaited = false;
					GetComponent<AudioSource>().PlayOneShot(m203s);
					guncode.bottomrailmaterial[50].GetComponent<Renderer>().enabled = true;
					guncode.bottomrailmaterial[50].transform.localPosition = new Vector3(guncode.bottomrailmaterial[50].transform.localPosition.x, guncode.bottomrailmaterial[50].transform.localPosition.y, 1);
					yield return new WaitForFixedUpdate();
					guncode.bottomrailmaterial[50].transform.localPosition = new Vector3(guncode.bottomrailmaterial[50].transform.localPosition.x, guncode.bottomrailmaterial[50].transform.localPosition.y, 2);
					yield return new WaitForFixedUpdate();
					guncode.bottomrailmaterial[50].transform.localPosition = new Vector3(guncode.bottomrailmaterial[50].transform.localPosition.x, guncode.bottomrailmaterial[50].transform.localPosition.y, 0.06f);
					guncode.bottomrailmaterial[50].transform.localPosition = new Vector3(guncode.bottomrailmaterial[50].transform.localPosition.x, -3, guncode.bottomrailmaterial[50].transform.localPosition.z);
					while(guncode.bottomrailmaterial[28].transform.localPosition.z < 0.5f)
					{
						guncode.bottomrailmaterial[28].transform.localPosition = new Vector3(guncode.bottomrailmaterial[28].transform.localPosition.x, guncode.bottomrailmaterial[28].transform.localPosition.y, guncode.bottomrailmaterial[28].transform.localPosition.z + 0.05f);
						yield return new WaitForFixedUpdate();
					}
					while(guncode.bottomrailmaterial[50].transform.localPosition.y < 0.36f)
					{
						guncode.bottomrailmaterial[50].transform.localPosition = new Vector3(guncode.bottomrailmaterial[50].transform.localPosition.x, guncode.bottomrailmaterial[50].transform.localPosition.y + 0.2f, guncode.bottomrailmaterial[50].transform.localPosition.z);
						yield return new WaitForFixedUpdate();
					}
					guncode.bottomrailmaterial[50].transform.localPosition = new Vector3(guncode.bottomrailmaterial[50].transform.localPosition.x, 0.35f, guncode.bottomrailmaterial[50].transform.localPosition.z);
					yield return new WaitForFixedUpdate();
					while(guncode.bottomrailmaterial[28].transform.localPosition.z > 0.05f)
					{
						guncode.bottomrailmaterial[28].transform.localPosition = new Vector3(guncode.bottomrailmaterial[28].transform.localPosition.x, guncode.bottomrailmaterial[28].transform.localPosition.y, guncode.bottomrailmaterial[28].transform.localPosition.z - 0.05f);
						yield return new WaitForFixedUpdate();
					}
					guncode.bottomrailmaterial[28].transform.localPosition = new Vector3(guncode.bottomrailmaterial[28].transform.localPosition.x, guncode.bottomrailmaterial[28].transform.localPosition.y, 0.04f);
					guncode.bottomrailmaterial[50].GetComponent<Renderer>().enabled = false;
				}
			}
			// Re-arming happens only after the whole pump or launch animation, so the busy window
			// is as long as that animation.
			shotgunwaited = true;
			stopit();
		}
	}

	/// <summary>
	/// Refills the magazine with an animation, and does nothing if a reload is running or the count
	/// is already full. reloading stays true for about 1.8 s, six 0.3 s tweens awaited one after
	/// another, and shoot refuses to fire during that time.
	/// </summary>
	public override IEnumerator reload()
	{
		if(!reloading & bullet != bulletfull)
		{
			reloading = true;

			// Magazines 0 and 2 share the box sound, and magazine 1 and the chain belt share the
			// drum sound. With none of these, the reload is silent.
			if(guncode.magazinematerial[0].GetComponent<Renderer>().enabled)
			{
				GetComponent<AudioSource>().PlayOneShot(magazine);
			}
			else if(guncode.magazinematerial[1].GetComponent<Renderer>().enabled)
			{
				GetComponent<AudioSource>().PlayOneShot(drummagazine);
			}
			else if(guncode.magazinematerial[2].GetComponent<Renderer>().enabled)
			{
				GetComponent<AudioSource>().PlayOneShot(magazine);
			}
			else if(chain)
			{
				GetComponent<AudioSource>().PlayOneShot(drummagazine);
			}


			// Each WaitForCompletion makes the next tween start only after the previous one ends.
			// The cover rotates open, then the magazine moves out along X and down along Y.
			yield return reloadobj.transform.DOLocalRotate(new Vector3(270,0,0),0.3f).WaitForCompletion();
			yield return magazinepiece.transform.DOLocalMoveX(0.03f,0.3f).WaitForCompletion();
			yield return magazinepiece.transform.DOLocalMoveY(-0.75f,0.3f).WaitForCompletion();


			// The drum's round meshes are restored while the magazine is out of view. The range 0
			// to 10 matches the indices shoot hides.
			if(guncode.magazinematerial[1].GetComponent<Renderer>().enabled)
			{
				bagmagbarrel[0].GetComponent<Renderer>().enabled = true;
				bagmagbarrel[1].GetComponent<Renderer>().enabled = true;
				bagmagbarrel[2].GetComponent<Renderer>().enabled = true;
				bagmagbarrel[3].GetComponent<Renderer>().enabled = true;
				bagmagbarrel[4].GetComponent<Renderer>().enabled = true;
				bagmagbarrel[5].GetComponent<Renderer>().enabled = true;
				bagmagbarrel[6].GetComponent<Renderer>().enabled = true;
				bagmagbarrel[7].GetComponent<Renderer>().enabled = true;
				bagmagbarrel[8].GetComponent<Renderer>().enabled = true;
				bagmagbarrel[9].GetComponent<Renderer>().enabled = true;
				bagmagbarrel[10].GetComponent<Renderer>().enabled = true;
			}

			// All 44 belt meshes are restored, matching the indices 0 to 43 that shoot hides from
			// a full 50-round belt.
			if(chain)
			{
				chainbullet[0].GetComponent<Renderer>().enabled = true;
				chainbullet[1].GetComponent<Renderer>().enabled = true;
				chainbullet[2].GetComponent<Renderer>().enabled = true;
				chainbullet[3].GetComponent<Renderer>().enabled = true;
				chainbullet[4].GetComponent<Renderer>().enabled = true;
				chainbullet[5].GetComponent<Renderer>().enabled = true;
				chainbullet[6].GetComponent<Renderer>().enabled = true;
				chainbullet[7].GetComponent<Renderer>().enabled = true;
				chainbullet[8].GetComponent<Renderer>().enabled = true;
				chainbullet[9].GetComponent<Renderer>().enabled = true;
				chainbullet[10].GetComponent<Renderer>().enabled = true;
				chainbullet[11].GetComponent<Renderer>().enabled = true;
				chainbullet[12].GetComponent<Renderer>().enabled = true;
				chainbullet[13].GetComponent<Renderer>().enabled = true;
				chainbullet[14].GetComponent<Renderer>().enabled = true;
				chainbullet[15].GetComponent<Renderer>().enabled = true;
				chainbullet[16].GetComponent<Renderer>().enabled = true;
				chainbullet[17].GetComponent<Renderer>().enabled = true;
				chainbullet[18].GetComponent<Renderer>().enabled = true;
				chainbullet[19].GetComponent<Renderer>().enabled = true;
				chainbullet[20].GetComponent<Renderer>().enabled = true;
				chainbullet[21].GetComponent<Renderer>().enabled = true;
				chainbullet[22].GetComponent<Renderer>().enabled = true;
				chainbullet[23].GetComponent<Renderer>().enabled = true;
				chainbullet[24].GetComponent<Renderer>().enabled = true;
				chainbullet[25].GetComponent<Renderer>().enabled = true;
				chainbullet[26].GetComponent<Renderer>().enabled = true;
				chainbullet[27].GetComponent<Renderer>().enabled = true;
				chainbullet[28].GetComponent<Renderer>().enabled = true;
				chainbullet[29].GetComponent<Renderer>().enabled = true;
				chainbullet[30].GetComponent<Renderer>().enabled = true;
				chainbullet[31].GetComponent<Renderer>().enabled = true;
				chainbullet[32].GetComponent<Renderer>().enabled = true;
				chainbullet[33].GetComponent<Renderer>().enabled = true;
				chainbullet[34].GetComponent<Renderer>().enabled = true;
				chainbullet[35].GetComponent<Renderer>().enabled = true;
				chainbullet[36].GetComponent<Renderer>().enabled = true;
				chainbullet[37].GetComponent<Renderer>().enabled = true;
				chainbullet[38].GetComponent<Renderer>().enabled = true;
				chainbullet[39].GetComponent<Renderer>().enabled = true;
				chainbullet[40].GetComponent<Renderer>().enabled = true;
				chainbullet[41].GetComponent<Renderer>().enabled = true;
				chainbullet[42].GetComponent<Renderer>().enabled = true;
				chainbullet[43].GetComponent<Renderer>().enabled = true;
			}

			// The return runs in the reverse order of the removal: down, then across, then the
			// cover closes.
			yield return magazinepiece.transform.DOLocalMoveY(0,0.3f).WaitForCompletion();
			yield return magazinepiece.transform.DOLocalMoveX(0,0.3f).WaitForCompletion();
			yield return reloadobj.transform.DOLocalRotate(new Vector3(0,0,0),0.3f).WaitForCompletion();


			// The count and HUD change only after the return animation has finished.
			bullet = bulletfull;
			bullettext.text = "" + bullet;

			reloading = false;
		}
	}

	/// <summary>
	/// Ejects one shell from the first enabled pump, in the order 8, 20, 32, 44. The "jump" message
	/// goes to the paired object two indices below that pump. If no pump is enabled, nothing is
	/// sent.
	/// </summary>
	public void throwbullet()
	{
		if(guncode.bottomrailmaterial[8].GetComponent<Renderer>().enabled)
			{
				guncode.bottomrailmaterial[6].GetComponent<Renderer>().BroadcastMessage("jump", 1);
			}
			else if(guncode.bottomrailmaterial[20].GetComponent<Renderer>().enabled)
			{
				guncode.bottomrailmaterial[18].GetComponent<Renderer>().BroadcastMessage("jump", 1);
			}
			else if(guncode.bottomrailmaterial[32].GetComponent<Renderer>().enabled)
			{
				guncode.bottomrailmaterial[30].GetComponent<Renderer>().BroadcastMessage("jump", 1);
			}
			else if(guncode.bottomrailmaterial[44].GetComponent<Renderer>().enabled)
			{
				guncode.bottomrailmaterial[42].GetComponent<Renderer>().BroadcastMessage("jump", 1);
			}
	}
	

	/// <summary>
	/// Turns off all three muzzle emitters whichever barrel fired, so it is safe to call after any
	/// shot or under-barrel cycle.
	/// </summary>
	public void stopit()
	{
			guncode.barrelmaterial[3].GetComponent<ParticleEmitter>().emit = false;
			guncode.barrelmaterial[4].GetComponent<ParticleEmitter>().emit = false;
			guncode.barrelmaterial[5].GetComponent<ParticleEmitter>().emit = false;
	}

	/// <summary>
	/// Presses every under-barrel trigger group at once: pieces 9, 21, 33 and 45 move to z 0.03,
	/// and pieces 5, 17, 29 and 41 tilt 5 degrees, whether shown or not. After 0.2 s it sets them
	/// to z 0.06 and zero rotation, fixed values that overwrite any other starting pose.
	/// </summary>
	public IEnumerator triggers()
	{
		guncode.bottomrailmaterial[9].transform.localPosition = new Vector3(guncode.bottomrailmaterial[9].transform.localPosition.x,guncode.bottomrailmaterial[9].transform.localPosition.y,0.03f);
		guncode.bottomrailmaterial[21].transform.localPosition = new Vector3(guncode.bottomrailmaterial[21].transform.localPosition.x,guncode.bottomrailmaterial[21].transform.localPosition.y,0.03f);
		guncode.bottomrailmaterial[33].transform.localPosition = new Vector3(guncode.bottomrailmaterial[33].transform.localPosition.x,guncode.bottomrailmaterial[33].transform.localPosition.y,0.03f);
		guncode.bottomrailmaterial[45].transform.localPosition = new Vector3(guncode.bottomrailmaterial[45].transform.localPosition.x,guncode.bottomrailmaterial[45].transform.localPosition.y,0.03f);
		
		guncode.bottomrailmaterial[5].transform.localEulerAngles = new Vector3(5,0,0);
		guncode.bottomrailmaterial[17].transform.localEulerAngles = new Vector3(5,0,0);
		guncode.bottomrailmaterial[29].transform.localEulerAngles = new Vector3(5,0,0);
		guncode.bottomrailmaterial[41].transform.localEulerAngles = new Vector3(5,0,0);

		yield return new WaitForSeconds(0.2f);
		guncode.bottomrailmaterial[9].transform.localPosition = new Vector3(guncode.bottomrailmaterial[9].transform.localPosition.x,guncode.bottomrailmaterial[9].transform.localPosition.y,0.06f);
		guncode.bottomrailmaterial[21].transform.localPosition = new Vector3(guncode.bottomrailmaterial[21].transform.localPosition.x,guncode.bottomrailmaterial[21].transform.localPosition.y,0.06f);
		guncode.bottomrailmaterial[33].transform.localPosition = new Vector3(guncode.bottomrailmaterial[33].transform.localPosition.x,guncode.bottomrailmaterial[33].transform.localPosition.y,0.06f);
		guncode.bottomrailmaterial[45].transform.localPosition = new Vector3(guncode.bottomrailmaterial[45].transform.localPosition.x,guncode.bottomrailmaterial[45].transform.localPosition.y,0.06f);
		guncode.bottomrailmaterial[5].transform.localEulerAngles = new Vector3(0,0,0);
		guncode.bottomrailmaterial[17].transform.localEulerAngles = new Vector3(0,0,0);
		guncode.bottomrailmaterial[29].transform.localEulerAngles = new Vector3(0,0,0);
		guncode.bottomrailmaterial[41].transform.localEulerAngles = new Vector3(0,0,0);

	}

}
