/*
 * Runs a ten-round weapon built on shootgunmain. Start binds the ammo label and fills the
 * magazine. shoot and reload play timed animations in coroutines, and fire is gated by the
 * inherited waited and reloading flags. The three bottom-rail actions share the bottomrailstarted
 * flag, so only one of them can run at a time.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class shootgunawp : shootgunmain
{
	public GameObject magazinepiece;

	/// <summary>
	/// Shared lock for bombf, shotgunf and startstungun. Each sets it first and clears it only
	/// after its last wait, so a second press inside that window does nothing.
	/// </summary>
	private bool bottomrailstarted;

	private float timer;

	public void Start()
	{
		bullettext = GameObject.Find("Bullet Text").GetComponent<Text>();
		bulletfull = 10;
		bullet = bulletfull;
		bullettext.text = string.Empty + bullet;
	}

	public override IEnumerator bombf()
	{
		if (!bottomrailstarted)
		{
			bottomrailstarted = true;
			activate("bottomrailtriggerdown");
			activate("gunbackfire");
			activate("bombthrow");
			GetComponent<AudioSource>().PlayOneShot(m203s);
			yield return new WaitForSeconds(0.3f);
			activate("bottomrailtriggerup");
			activate("bottomrailreload");
			// The lock is released after 0.3 + 1.1 = 1.4 s in total; the shotgun path below frees
			// it after 0.3 + 0.3 + 0.4 = 1.0 s.
			yield return new WaitForSeconds(1.1f);
			bottomrailstarted = false;
		}
	}

	public override IEnumerator shotgunf()
	{
		if (!bottomrailstarted)
		{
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
	}

	public override IEnumerator stungunf()
	{
		// Each call refills the hold time, so repeated calls while startstungun is looping keep
		// the rail down longer instead of starting a second loop. At a 0.02 s fixed step, 0.2 s
		// lasts 10 steps.
		timer = 0.2f;
		if (!bottomrailstarted)
		{
			StartCoroutine("startstungun");
		}
		yield return null;
	}

	private IEnumerator startstungun()
	{
		bottomrailstarted = true;
		activate("bottomrailtriggerdown");
		while (timer > 0f)
		{
			timer -= Time.fixedDeltaTime;
			yield return new WaitForFixedUpdate();
		}
		activate("bottomrailtriggerup");
		bottomrailstarted = false;
	}

	public override IEnumerator shoot()
	{
		if (!waited || bullet <= 0 || reloading)
		{
			yield break;
		}
		waited = false;
		activate("gunbackfire");
		bullet--;
		bullettext.text = string.Empty + bullet;
		activate("gunshoot");
		yield return new WaitForSeconds(0.1f);
		GetComponent<AudioSource>().PlayOneShot(pump);
		Vector3 val = new Vector3(0f, 0f, -70f);
		// The four tweens on bodymaterial[1] run one after another, each awaited, so waited stays
		// false for about 0.1 + 4 × 0.1 = 0.5 s per shot.
		yield return guncode.bodymaterial[1].transform.DOLocalRotate(val, 0.1f).WaitForCompletion();
		yield return guncode.bodymaterial[1].transform.DOLocalMoveZ(0.75f, 0.1f).WaitForCompletion();
		activate("bulletthrow");
		activate("guntriggerup");
		yield return guncode.bodymaterial[1].transform.DOLocalMoveZ(0f, 0.1f).WaitForCompletion();
		val = new Vector3(0f, 0f, 0f);
		yield return guncode.bodymaterial[1].transform.DOLocalRotate(val, 0.1f).WaitForCompletion();
		waited = true;
	}

	public override IEnumerator reload()
	{
		if (!reloading && bullet != bulletfull)
		{
			reloading = true;
			GetComponent<AudioSource>().PlayOneShot(magazine);
			// The down and up moves take 0.45 s each, and the rounds are refilled only after both
			// finish, so shoot refuses to fire for about 0.9 s.
			yield return magazinepiece.transform.DOLocalMoveY(-8f, 0.45f, false).WaitForCompletion();
			yield return magazinepiece.transform.DOLocalMoveY(0f, 0.45f, false).WaitForCompletion();
			magazinecount++;
			bullet = bulletfull;
			bullettext.text = string.Empty + bullet;
			reloading = false;
		}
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
