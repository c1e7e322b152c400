/*
 * Drives one gun model's firing, reload and under-barrel actions from shared state in
 * shootgunmain: `waited`, `reloading`, `shotgunwaited`, `bullet` and `bulletcount`. Start reads
 * which attachment renderers are enabled. From that it enables matching UI buttons, sets the
 * `shotgun` or `m203` flag and sizes the magazine. The overridden coroutines each return early
 * while their guard flag is busy. They animate parts with iTween, DOTween or fixed-step position
 * changes, then clear effects through stopit and stopthemuzzle. bombf and shotgunf both run
 * backforward, which branches on the flags Start set.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;

public class shootguninterv : shootgunmain {

	public GameObject magazinepiece;
	/// <summary>
	/// Set while stungunf runs, so repeated calls during its 0.3 s cycle are ignored.
	/// </summary>
	bool stungunworking;
	public GameObject barrel;
	/// <summary>
	/// boltgoout moves the first two elements together, so at least two must be assigned.
	/// </summary>
	public Transform[] boltnew;

	public void Start () {
		
		bullettext = GameObject.Find ("Bullet Text").GetComponent<Text> ();
		
		magazinepiece = GameObject.Find ("Magazine");
		
		// `!topnow` uses Unity's object-to-bool test, so the first enabled renderer wins and later
		// ones are skipped; if none is enabled, topnow keeps its earlier value.
		for(var i=0;i < guncode.toprailmaterial.Length;i++)
		{
			if(!topnow && guncode.toprailmaterial[i].GetComponent<Renderer>().enabled)
			{
				topnow = guncode.toprailmaterial[i];
			}
		}

		for(var i=0;i < guncode.siderailmaterial.Length;i++)
		{
			if(!sidenow && guncode.siderailmaterial[i].GetComponent<Renderer>().enabled)
			{
				sidenow = guncode.siderailmaterial[i];
			}
		}
		
		// Side attachments are grouped by index modulo 3: 0/3/6/9, 1/4/7/10 and 2/5/8/11. The
		// else-if chain enables at most one button. The array needs at least 12 elements, and
		// GameObject.Find returns null for missing or inactive objects.
		if(guncode.siderailmaterial[0].GetComponent<Renderer>().enabled || guncode.siderailmaterial[3].GetComponent<Renderer>().enabled || guncode.siderailmaterial[6].GetComponent<Renderer>().enabled || guncode.siderailmaterial[9].GetComponent<Renderer>().enabled)
		{
			GameObject.Find ("SideAnpeq Button").SendMessage("enablethis");
		}
		
		else if(guncode.siderailmaterial[1].GetComponent<Renderer>().enabled || guncode.siderailmaterial[4].GetComponent<Renderer>().enabled || guncode.siderailmaterial[7].GetComponent<Renderer>().enabled || guncode.siderailmaterial[10].GetComponent<Renderer>().enabled)
		{
			GameObject.Find ("SideFlash Button").SendMessage("enablethis");
		}
		
		else if(guncode.siderailmaterial[2].GetComponent<Renderer>().enabled || guncode.siderailmaterial[5].GetComponent<Renderer>().enabled || guncode.siderailmaterial[8].GetComponent<Renderer>().enabled || guncode.siderailmaterial[11].GetComponent<Renderer>().enabled)
		{
			GameObject.Find ("SideLaser Button").SendMessage("enablethis");
		}
		
		
		// Same modulo-3 grouping as the side rail, applied to the top rail.
		if(guncode.toprailmaterial[0].GetComponent<Renderer>().enabled || guncode.toprailmaterial[3].GetComponent<Renderer>().enabled || guncode.toprailmaterial[6].GetComponent<Renderer>().enabled || guncode.toprailmaterial[9].GetComponent<Renderer>().enabled)
		{
			GameObject.Find ("TopAnpeq Button").SendMessage("enablethis");
		}
		
		else if(guncode.toprailmaterial[1].GetComponent<Renderer>().enabled || guncode.toprailmaterial[4].GetComponent<Renderer>().enabled || guncode.toprailmaterial[7].GetComponent<Renderer>().enabled || guncode.toprailmaterial[10].GetComponent<Renderer>().enabled)
		{
			GameObject.Find ("TopFlash Button").SendMessage("enablethis");
		}
		
		else if(guncode.toprailmaterial[2].GetComponent<Renderer>().enabled || guncode.toprailmaterial[5].GetComponent<Renderer>().enabled || guncode.toprailmaterial[8].GetComponent<Renderer>().enabled || guncode.toprailmaterial[11].GetComponent<Renderer>().enabled)
		{
			GameObject.Find ("TopLaser Button").SendMessage("enablethis");
		}
		
		// Pairs (2,20), (6,23) and (10,27) pick the under-barrel button. Only the first two set a
		// flag that backforward later reads.
		if(guncode.bottomrailmaterial[2].GetComponent<Renderer>().enabled || guncode.bottomrailmaterial[20].GetComponent<Renderer>().enabled)
		{
			GameObject.Find ("Bomb Button").SendMessage("enablethis");
			m203 = true;
		}
		
		else if(guncode.bottomrailmaterial[6].GetComponent<Renderer>().enabled || guncode.bottomrailmaterial[23].GetComponent<Renderer>().enabled)
		{
			GameObject.Find ("Shotgun Button").SendMessage("enablethis");
			shotgun = true;
		}
		
		else if(guncode.bottomrailmaterial[10].GetComponent<Renderer>().enabled || guncode.bottomrailmaterial[27].GetComponent<Renderer>().enabled)
		{
			GameObject.Find ("Stungun Button").SendMessage("enablethis");
		}
		
		// Checked outside the else-if chain, so element 23 also raises the shell's local y
		// whenever it is enabled.
		if(guncode.bottomrailmaterial[23].GetComponent<Renderer>().enabled)
		{
			Vector3 tmp = GameObject.Find ("Shotgunbullet").transform.localPosition;
			tmp.y = 0.04f;
			GameObject.Find ("Shotgunbullet").transform.localPosition = tmp;
		}

		// Capacity is 5 when magazine element 0 is visible, otherwise 10, and the gun starts full.
		if(guncode.magazinematerial[0].GetComponent<Renderer>().enabled)
		{
			bulletfull = 5;
		}
		
		else
		{
			bulletfull = 10;
		}
		
		bullet = bulletfull;
	

	    bullettext.text = "" + bullet;
	}

	public override IEnumerator stungunf () {
		
		if(stungunworking) yield break;
		
		stungunworking = true;
		
		GetComponent<AudioSource>().clip = stunguns;
		
		GetComponent<AudioSource>().Play ();
		
		// Element 13 is shifted to z -0.02 for 0.25 s, then set back to absolute 0 rather than
		// restored to its old value.
		Vector3 tmp = guncode.bottomrailmaterial[13].transform.localPosition;
		tmp.z = -0.02f;
		guncode.bottomrailmaterial[13].transform.localPosition = tmp;

        guncode.bottomrailmaterial[10].GetComponent<Renderer>().BroadcastMessage("Startbuild", true);
		
		yield return new WaitForSeconds (0.25f);
		
		Vector3 tmp2 = guncode.bottomrailmaterial[13].transform.localPosition;
		tmp2.z = 0f;
		guncode.bottomrailmaterial[13].transform.localPosition = tmp2;
		
		guncode.bottomrailmaterial[10].GetComponent<Renderer>().BroadcastMessage("Startbuild", false);
		
		yield return new WaitForSeconds (0.05f);
		
		stungunworking = false;

        yield break;

	}

	public override IEnumerator shoot () {
		
		// `waited` stays false until the end of this coroutine, so shots are spaced by accuracy*8
		// seconds plus one frame; for example, accuracy 0.05 gives 0.4 s.
		if(!waited || bullet <= 0|| reloading) yield break;
			
		waited = false;
		
		trigger.transform.localEulerAngles = new Vector3(325,0,0);
		
		// Barrel variant i (0 to 4) uses emitter 5+2i and flash renderer 6+2i; for example,
		// variant 2 uses 9 and 10. Variants 2 and 3 play shootgunsl instead. If no variant is
		// visible, the shot still spends a round.
		if(guncode.barrelmaterial[0].GetComponent<Renderer>().enabled)
		{
			GetComponent<AudioSource>().PlayOneShot (shootgun);
			guncode.barrelmaterial[5].GetComponent<ParticleEmitter>().emit = true;
			guncode.barrelmaterial[6].GetComponent<Renderer>().enabled = true;
		}
		
		else if(guncode.barrelmaterial[1].GetComponent<Renderer>().enabled)
		{
			GetComponent<AudioSource>().PlayOneShot (shootgun);
			guncode.barrelmaterial[7].GetComponent<ParticleEmitter>().emit = true;
			guncode.barrelmaterial[8].GetComponent<Renderer>().enabled = true;
		}
		
		else if(guncode.barrelmaterial[2].GetComponent<Renderer>().enabled)
		{
			GetComponent<AudioSource>().PlayOneShot (shootgunsl);
			guncode.barrelmaterial[9].GetComponent<ParticleEmitter>().emit = true;
			guncode.barrelmaterial[10].GetComponent<Renderer>().enabled = true;
		}
		
		else if(guncode.barrelmaterial[3].GetComponent<Renderer>().enabled)
		{
			GetComponent<AudioSource>().PlayOneShot (shootgunsl);
			guncode.barrelmaterial[11].GetComponent<ParticleEmitter>().emit = true;
			guncode.barrelmaterial[12].GetComponent<Renderer>().enabled = true;
		}
		
		else if(guncode.barrelmaterial[4].GetComponent<Renderer>().enabled)
		{
			GetComponent<AudioSource>().PlayOneShot (shootgun);
			guncode.barrelmaterial[13].GetComponent<ParticleEmitter>().emit = true;
			guncode.barrelmaterial[14].GetComponent<Renderer>().enabled = true;
		}
			
			// Wraps in 0..11: the twelfth shot resets it to 0.
			bulletcount++;
			
			if(bulletcount >= 12) {
			
				bulletcount = 0;
			}
		
		bullet--;
		bullettext.text = "" + bullet;
		// Recoil is a 0.6 world-unit jump back in x, then a 0.25 s iTween to a fixed local x, so
		// the rest position does not drift between shots.
		Vector3 tmp = gunnow.transform.position;
		tmp.x -= 0.6f;
		gunnow.transform.position = tmp;
		iTween.MoveTo(gunnow,iTween.Hash("x",-7.563792f, "time", 0.25f,"easetype","easeInOutCirc","islocal",true));
		
		StartCoroutine(boltgoout());

            // The muzzle flash is hidden on the frame after it was shown, so it is rendered for a
            // single frame.
            yield return null;
            stopthemuzzle();
			
			// The trigger stays at 325 degrees for the whole cooldown before it returns to 315.
			yield return new WaitForSeconds(accuracy*8);
			
			trigger.transform.localEulerAngles = new Vector3(315,0,0);
			
			waited = true;
			
            // Emitters were switched on above and stay on for the whole cooldown until stopit
            // turns them off.
            stopit();
		
	}

    public override IEnumerator bombf () {
		StartCoroutine (backforward ());
		yield return null;
	}
	
	public override IEnumerator shotgunf () {
		StartCoroutine (backforward ());
        yield return null;
	}
	
	public IEnumerator backforward () {
		
		// Cleared here and set true again only at the end of the shotgun or m203 branch, so a
		// second call made mid-animation is ignored.
		if(!shotgunwaited) yield break;
			
			shotgunwaited = false;
			
			StartCoroutine(triggers());
			
			Vector3 tmp = gunnow.transform.position;
			tmp.x -= 0.6f;
			gunnow.transform.position = tmp;
			iTween.MoveTo(gunnow,iTween.Hash("x",-7.563792f, "time", 0.25f,"easetype","easeInOutCirc","islocal",true));
			
			if(shotgun)
			{
				
				guncode.bottomrailmaterial[6].BroadcastMessage("Startbuild","gotcha");
				guncode.barrelmaterial[18].GetComponent<ParticleEmitter>().emit = true;
				shotgunwaited = false;
				GetComponent<AudioSource>().PlayOneShot (shotguns);
				guncode.barrelmaterial[16].GetComponent<ParticleEmitter>().emit = true;
				
				// Element 8 moves back 0.025 per physics step until z is at or below 0.2; starting
				// from 0.5 this takes about 12 steps. The shell is ejected, two steps pass, then
				// the same rate returns it to 0.5.
				while(guncode.bottomrailmaterial[8].transform.localPosition.z > 0.2f)
				{
					Vector3 tmp2 = guncode.bottomrailmaterial[8].transform.localPosition;
					tmp2.z -= 0.025f;
					guncode.bottomrailmaterial[8].transform.localPosition = tmp2;
					yield return new WaitForFixedUpdate();
				}
				
				throwbullet ();
				
				yield return new WaitForFixedUpdate();
				
				yield return new WaitForFixedUpdate();
				
				while(guncode.bottomrailmaterial[8].transform.localPosition.z < 0.5f)
				{
					Vector3 tmp3 = guncode.bottomrailmaterial[8].transform.localPosition;
					tmp3.z += 0.025f;
					guncode.bottomrailmaterial[8].transform.localPosition = tmp3;
					yield return new WaitForFixedUpdate();
				}
				
				shotgunwaited = true;
				
			}
			
			else if(m203)
			{
				guncode.barrelmaterial[17].GetComponent<ParticleEmitter>().emit = true;
				shotgunwaited = false;
				guncode.barrelmaterial[15].GetComponent<ParticleEmitter>().emit = true;
				GetComponent<AudioSource>().PlayOneShot (m203s);
				
				// The projectile part is shown, stepped to z 1 and then 2 on consecutive physics
				// steps, then parked at z 0.02 and y -3.
				guncode.bottomrailmaterial[33].GetComponent<Renderer>().enabled = true;
				
				Vector3 tmp4 = guncode.bottomrailmaterial[33].transform.localPosition;
				tmp4.z = 1f;
				guncode.bottomrailmaterial[33].transform.localPosition = tmp4;
				
				yield return new WaitForFixedUpdate();
				
				Vector3 tmp5 = guncode.bottomrailmaterial[33].transform.localPosition;
				tmp5.z = 2f;
				guncode.bottomrailmaterial[33].transform.localPosition = tmp5;
				
				yield return new WaitForFixedUpdate();
				
				Vector3 tmp6 = guncode.bottomrailmaterial[33].transform.localPosition;
				tmp6.z = 0.02f;
				guncode.bottomrailmaterial[33].transform.localPosition = tmp6;
				
				Vector3 tmp7 = guncode.bottomrailmaterial[33].transform.localPosition;
				tmp7.y = -3f;
				guncode.bottomrailmaterial[33].transform.localPosition = tmp7;
				
				// Element 3 slides forward to z 0.5 at 0.05 per step. Then the projectile rises
				// 0.2 per step from -3 (17 steps, overshooting to about 0.4), so y is clamped to
				// 0.37 afterward.
				while(guncode.bottomrailmaterial[3].transform.localPosition.z < 0.5f)
				{
					Vector3 tmp8 = guncode.bottomrailmaterial[3].transform.localPosition;
					tmp8.z += 0.05f;
					guncode.bottomrailmaterial[3].transform.localPosition = tmp8;
					yield return new WaitForFixedUpdate();
				}
				
				while(guncode.bottomrailmaterial[33].transform.localPosition.y < 0.37f)
				{
					Vector3 tmp10 = guncode.bottomrailmaterial[33].transform.localPosition;
					tmp10.y += 0.2f;
					guncode.bottomrailmaterial[33].transform.localPosition = tmp10;
					yield return new WaitForFixedUpdate();
				}
				
				Vector3 tmp11 = guncode.bottomrailmaterial[33].transform.localPosition;
				tmp11.y = 0.37f;
				guncode.bottomrailmaterial[33].transform.localPosition = tmp11;
				
				yield return new WaitForFixedUpdate();
				
				while(guncode.bottomrailmaterial[3].transform.localPosition.z > 0.05f)
				{
					Vector3 tmp9 = guncode.bottomrailmaterial[3].transform.localPosition;
					tmp9.z -= 0.05f;
					guncode.bottomrailmaterial[3].transform.localPosition = tmp9;
					yield return new WaitForFixedUpdate();
				}
				
				
				// The loop stops at or just below 0.05, so z is snapped to 0.04 for a consistent
				// rest position before the projectile is hidden.
				Vector3 tmp12 = guncode.bottomrailmaterial[3].transform.localPosition;
				tmp12.z = 0.04f;
				guncode.bottomrailmaterial[3].transform.localPosition = tmp12;
				
				guncode.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
				
				shotgunwaited = true;
			}
			// Runs once the branch has finished, or at once when neither flag is set.
			stopit();
    }

    public override IEnumerator reload () {
    	// Ignored while already reloading or when full. `reloading` also blocks shoot for the 1.2
    	// s of the two 0.6 s magazine tweens, and ammo refills only after both complete.
    	if (reloading || bullet == bulletfull) yield break;

        reloading = true;
      	GetComponent<AudioSource>().PlayOneShot (magazine);

        yield return magazinepiece.transform.DOLocalMoveY(-0.5f, .6f).WaitForCompletion();
        yield return magazinepiece.transform.DOLocalMoveY(0f, .6f).WaitForCompletion();

        bullet = bulletfull;
        bullettext.text = "" + bullet;

        reloading = false;
    }
	
	 public void throwbullet() {
	 	guncode.bottomrailmaterial[6].BroadcastMessage("jump",1);
    }
	
	
	/// <summary>
	/// Each bolt transform is moved back 0.02 on three consecutive physics steps and forward by the
	/// same amount three times. The net offset is zero, but the moves are relative, so they assume
	/// no other code moves the bolt meanwhile.
	/// </summary>
	public IEnumerator boltgoout () {
		
		Vector3 tmp = boltnew[0].transform.localPosition;
		tmp.z -= 0.02f;
		boltnew[0].transform.localPosition = tmp;
		
		Vector3 tmp2 = boltnew[1].transform.localPosition;
		tmp2.z -= 0.02f;
		boltnew[1].transform.localPosition = tmp2;
		
		yield return new WaitForFixedUpdate();
		
		tmp = boltnew[0].transform.localPosition;
		tmp.z -= 0.02f;
		boltnew[0].transform.localPosition = tmp;
		
		tmp2 = boltnew[1].transform.localPosition;
		tmp2.z -= 0.02f;
		boltnew[1].transform.localPosition = tmp2;
		
		yield return new WaitForFixedUpdate();
		
		tmp = boltnew[0].transform.localPosition;
		tmp.z -= 0.02f;
		boltnew[0].transform.localPosition = tmp;
		
		tmp2 = boltnew[1].transform.localPosition;
		tmp2.z -= 0.02f;
		boltnew[1].transform.localPosition = tmp2;
		
		// Sent at full retraction, between the back and forward strokes.
		guncode.bodymaterial[0].BroadcastMessage("jump",1);
		
		yield return new WaitForFixedUpdate();
		
		tmp = boltnew[0].transform.localPosition;
		tmp.z += 0.02f;
		boltnew[0].transform.localPosition = tmp;
		
		tmp2 = boltnew[1].transform.localPosition;
		tmp2.z += 0.02f;
		boltnew[1].transform.localPosition = tmp2;
		
		yield return new WaitForFixedUpdate();
		
		tmp = boltnew[0].transform.localPosition;
		tmp.z += 0.02f;
		boltnew[0].transform.localPosition = tmp;
		
		tmp2 = boltnew[1].transform.localPosition;
		tmp2.z += 0.02f;
		boltnew[1].transform.localPosition = tmp2;
		
		yield return new WaitForFixedUpdate();
		
		tmp = boltnew[0].transform.localPosition;
		tmp.z += 0.02f;
		boltnew[0].transform.localPosition = tmp;
		
		tmp2 = boltnew[1].transform.localPosition;
		tmp2.z += 0.02f;
		boltnew[1].transform.localPosition = tmp2;
		
	}
	
	/// <summary>
	/// Covers every emitter switched on by shoot (5 to 13, odd) and backforward (15 to 18).
	/// </summary>
	public void stopit() {
		
		guncode.barrelmaterial[5].GetComponent<ParticleEmitter>().emit = false;
		guncode.barrelmaterial[7].GetComponent<ParticleEmitter>().emit = false;
		guncode.barrelmaterial[9].GetComponent<ParticleEmitter>().emit = false;
		guncode.barrelmaterial[11].GetComponent<ParticleEmitter>().emit = false;
		guncode.barrelmaterial[13].GetComponent<ParticleEmitter>().emit = false;
		guncode.barrelmaterial[15].GetComponent<ParticleEmitter>().emit = false;
		guncode.barrelmaterial[16].GetComponent<ParticleEmitter>().emit = false;
		guncode.barrelmaterial[17].GetComponent<ParticleEmitter>().emit = false;
		guncode.barrelmaterial[18].GetComponent<ParticleEmitter>().emit = false;
		
	}

    /// <summary>
    /// Hides each flash renderer shoot can enable (6 to 14, even), whichever barrel variant fired.
    /// </summary>
    public void stopthemuzzle() {

        guncode.barrelmaterial[6].GetComponent<Renderer>().enabled = false;
        guncode.barrelmaterial[8].GetComponent<Renderer>().enabled = false;
        guncode.barrelmaterial[10].GetComponent<Renderer>().enabled = false;
        guncode.barrelmaterial[12].GetComponent<Renderer>().enabled = false;
        guncode.barrelmaterial[14].GetComponent<Renderer>().enabled = false;
    }
	
	/// <summary>
	/// Sets absolute z positions on elements 4 and 9 and holds them for 0.2 s before setting their
	/// other values; it runs alongside backforward's animation.
	/// </summary>
	public IEnumerator triggers () {
		
		Vector3 tmp = guncode.bottomrailmaterial[4].transform.localPosition;
		tmp.z = -0.79f;
		guncode.bottomrailmaterial[4].transform.localPosition = tmp;
			
		Vector3 tmp2 = guncode.bottomrailmaterial[9].transform.localPosition;
		tmp2.z = -0.97f;
		guncode.bottomrailmaterial[9].transform.localPosition = tmp2;
		
		yield return new WaitForSeconds (0.2f);
		
		Vector3 tmp4 = guncode.bottomrailmaterial[4].transform.localPosition;
		tmp4.z = -0.77f;
		guncode.bottomrailmaterial[4].transform.localPosition = tmp4;
		
		Vector3 tmp5 = guncode.bottomrailmaterial[9].transform.localPosition;
		tmp5.z = -0.93f;
		guncode.bottomrailmaterial[9].transform.localPosition = tmp5;
}
}
