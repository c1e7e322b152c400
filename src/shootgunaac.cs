/*
 * Implements shootgunmain's weapon actions for another gun. Bottom-rail bomb, shotgun and stungun
 * sequences are guarded by bottomrailstarted, and shots are gated by the inherited waited and
 * reloading flags. Start picks 30, 30, 15 or 100 rounds from the first enabled magazine renderer.
 * Each shot sends its events at once and then waits accuracy seconds before another shot is
 * allowed, so accuracy sets the fire rate.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class shootgunaac : shootgunmain {

	public GameObject magazinepiece;
	bool bottomrailstarted;
	float timer;
	// Use this for initialization
	public void Start () {
		bullettext = GameObject.Find("Bullet Text").GetComponent<Text>();
		if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled)
		{
			bulletfull = 30;
		}else if (guncode.magazinematerial[1].GetComponent<Renderer>().enabled)
		{
			bulletfull = 30;
		}else if (guncode.magazinematerial[2].GetComponent<Renderer>().enabled)
		{
			bulletfull = 15;
		}else if (guncode.magazinematerial[3].GetComponent<Renderer>().enabled)
		{
			bulletfull = 100;
		}
		bullet = bulletfull;
		bullettext.text = "" + bullet;		
	}
	public override IEnumerator bombf()
	{
		if (bottomrailstarted)
			yield break;
		bottomrailstarted = true;
		activate("bottomrailtriggerdown");
		activate("gunbackfire");
		activate("bombthrow");
		GetComponent<AudioSource>().PlayOneShot(m203s);
		yield return new WaitForSeconds(0.3f);
		activate("bottomrailtriggerup");
		activate("bottomrailreload");
		yield return new WaitForSeconds(1.1f);
		bottomrailstarted = false;
	}
	public override IEnumerator shotgunf()
	{
		if (bottomrailstarted)
			yield break;
		bottomrailstarted = true;
		activate("bottomrailtriggerdown");
		activate("gunbackfire");
		GetComponent<AudioSource>().PlayOneShot(shotguns);
		yield return new WaitForSeconds(0.3f);
		activate("bottomrailtriggerup");
		activate("bottomrailreload");
		yield return new WaitForSeconds(0.3f);
		activate("throwshotgunbullet");
		yield return new WaitForSeconds(0.4f);
		bottomrailstarted = false;
	}
	public override IEnumerator stungunf()
	{
		// Refilled on each call, so the trigger stays down while calls keep arriving and comes up
		// about 0.2 s after the last one.
		timer = 0.2f;
		if (!bottomrailstarted)
			StartCoroutine("startstungun");
		yield return null;
	}
	IEnumerator startstungun()
	{
		bottomrailstarted = true;
		activate("bottomrailtriggerdown");
		while(timer > 0)
		{
			timer -= Time.fixedDeltaTime;
			yield return new WaitForFixedUpdate();
		}
		activate("bottomrailtriggerup");
		bottomrailstarted = false;
	}
	public override IEnumerator shoot()
	{
		if (!waited)
		{
			yield break;
		}
		if (bullet <= 0 || reloading)
		{
			yield break;
		}
		waited = false;
		activate("bulletthrow");
		activate("gunshoot");
		activate("gunbackfire");
		bullet--;
		bullettext.text = "" + bullet;
		// Example: with accuracy 0.1, a held continuous button fires at most about 10 rounds per
		// second.
		yield return new WaitForSeconds(accuracy);
		activate("guntriggerup");
		waited = true;

	}
	public override IEnumerator reload()
	{
		// A full magazine or a reload already running makes this do nothing, so repeated reload
		// presses don't restart the animation.
		if (reloading || bullet == bulletfull)
			yield break;
		reloading = true;
		GetComponent<AudioSource>().PlayOneShot(magazine);
		// With magazine 1 fitted, the piece alternates by magazinecount parity: count 0 drops it
		// to -4 and shifts Z to 0.5, then count 1 drops it to -8 and shifts Z back to 0, and so
		// on.
		if (guncode.magazinematerial[1].GetComponent<Renderer>().enabled)
		{
			if(magazinecount%2 == 0)
			{
				yield return magazinepiece.transform.DOLocalMoveY(-4, 0.45f).WaitForCompletion();
				yield return magazinepiece.transform.DOLocalMoveZ(0.5f, 0.3f).WaitForCompletion();
			} else {
				yield return magazinepiece.transform.DOLocalMoveY(-8, 0.45f).WaitForCompletion();
				yield return magazinepiece.transform.DOLocalMoveZ(0f, 0.3f).WaitForCompletion();
			}
		} else {
			yield return magazinepiece.transform.DOLocalMoveY(-8, 0.45f).WaitForCompletion();
		}
		yield return magazinepiece.transform.DOLocalMoveY(0, 0.45f).WaitForCompletion();
		magazinecount++;
		// Bullets refill only after the piece is back at Y 0, so reloading blocks shoot for the
		// whole animation.
		bullet = bulletfull;
		bullettext.text = "" + bullet;
		reloading = false;
	}
	public override void bottomactivator()
	{
		activate("bottomrailactivate");
	}
	public override void sideactivator()
	{
		activate("siderailactivate");
	}
	public override void topactivator()
	{
		activate("toprailactivate");
	}
}
