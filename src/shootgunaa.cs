/*
 * Gives shootgunmain's virtual weapon actions concrete sequences for one gun. Each action sends
 * named events through activate, plays clips and uses DOTween moves and coroutine waits for its
 * timing. A bottomrailstarted flag stops a new bomb, shotgun or stungun sequence from starting
 * while one is running. The inherited waited and reloading flags keep shots from overlapping each
 * other or a reload. Start chooses the magazine size from whichever magazine renderer is visible.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class shootgunaa : shootgunmain {

	public GameObject magazinepiece;
	bool bottomrailstarted;
	float timer;

	public void Start () 
	{
		// Runs after shootgunmain.Awake has set guncode; with neither of the first two magazine
		// renderers enabled, bulletfull keeps its previous value.
		if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled)
		{
			bulletfull = 8;
		}else if (guncode.magazinematerial[1].GetComponent<Renderer>().enabled)
		{
			bulletfull = 32;
		}
		bullettext = GameObject.Find("Bullet Text").GetComponent<Text>();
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
		// Each call refills the timer, so while a continuous stungun button calls this every frame
		// the trigger stays down, and it comes up about 0.2 s after the last call.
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
		activate("gunbackfire");
		bullet--;
		bullettext.text = "" + bullet;
		activate("gunshoot");
		yield return new WaitForSeconds(0.055f);
		// Slides body part 1 back and then forward over 0.075 s each, so with the 0.055 s wait a
		// shot keeps waited false for about 0.205 s.
		yield return guncode.bodymaterial[1].transform.DOLocalMoveX(-0.6f, 0.075f).WaitForCompletion();
		activate("bulletthrow");
		yield return guncode.bodymaterial[1].transform.DOLocalMoveX(0.6f, 0.075f).WaitForCompletion();
		activate("guntriggerup");
		waited = true;
	}
	public override IEnumerator reload()
	{
		if (reloading || bullet == bulletfull)
			yield break;
		reloading = true;
		GetComponent<AudioSource>().PlayOneShot(magazine);
		yield return magazinepiece.transform.DOLocalMoveY(-8, 0.45f).WaitForCompletion();
		yield return magazinepiece.transform.DOLocalMoveY(0, 0.45f).WaitForCompletion();
		magazinecount++;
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
