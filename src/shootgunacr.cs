/*
 * Implements shootgunmain's weapon actions for a gun with a bolt. Bottom-rail bomb, shotgun and
 * stungun sequences share the bottomrailstarted guard, and each shot also cycles the bolt. A
 * reload ends with a bolt pull before the rounds are refilled. Start sets 30, 30, 15 or 100 rounds
 * from the first enabled magazine renderer, and the accuracy wait after each shot sets the fire
 * rate.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class shootgunacr : shootgunmain {

	public GameObject magazinepiece;
	bool bottomrailstarted;
	float timer;
	public AudioClip boltpull;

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
		// Refilled on every call, so the trigger held by startstungun stays down until about 0.2 s
		// pass with no new call.
		timer = 0.2f;
		if (!bottomrailstarted)
			StartCoroutine("startstungun");
		yield return null;
	}
	IEnumerator startstungun()
	{
		// Started by name; the flag set here also blocks bomb and shotgun until the trigger comes
		// up.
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

		activate("gunshoot");
		activate("gunbackfire");

		activate("boltback1");
		bullet--;
		bullettext.text = "" + bullet;
		// waited stays false for accuracy seconds, so a continuous button calling every frame
		// fires only once per interval.
		yield return new WaitForSeconds(accuracy);
		activate("guntriggerup");
		waited = true;
	}
	public override IEnumerator reload()
	{
		if (reloading || bullet == bulletfull)
			yield break;
		reloading = true;
		GetComponent<AudioSource>().PlayOneShot(magazine);
		// With magazine 1 fitted, an even magazinecount drops the piece to Y -2 and moves X to
		// 0.197, and an odd one drops it to -4 and moves X back to 0; other magazines just drop to
		// -4.
		if (guncode.magazinematerial[1].GetComponent<Renderer>().enabled)
		{
			if(magazinecount%2 == 0)
			{
				yield return magazinepiece.transform.DOLocalMoveY(-2, 0.45f).WaitForCompletion();
				yield return magazinepiece.transform.DOLocalMoveX(0.197f, 0.3f).WaitForCompletion();
			} else {
				yield return magazinepiece.transform.DOLocalMoveY(-4, 0.45f).WaitForCompletion();
				yield return magazinepiece.transform.DOLocalMoveX(0f, 0.3f).WaitForCompletion();
			}
		} else {
			yield return magazinepiece.transform.DOLocalMoveY(-4, 0.45f).WaitForCompletion();
		}
		yield return magazinepiece.transform.DOLocalMoveY(0, 0.45f).WaitForCompletion();
		magazinecount++;
		// The bolt pull plays only after the magazine is back in place, and rounds refill 0.2 s
		// later, so reloading blocks shots for about 1.1 s, or 1.4 s with magazine 1.
		GetComponent<AudioSource>().PlayOneShot(boltpull);
		activate("boltback1");
		activate("boltback2");
		yield return new WaitForSeconds(0.2f);
		bullet = bulletfull;
		bullettext.text = "" + bullet;
		reloading = false;
	}
	public override void bottomactivator()
	{
		activate("bottomrailrailactivate");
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
