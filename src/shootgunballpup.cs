/*
 * Runs a configurable weapon whose ammo, sounds and rail actions depend on which attachment parts
 * under guncode have their renderers enabled. Start scans those flags to pick the active barrel,
 * top part and muzzle, enable the matching UI buttons, set the m203 or shotgun flag and choose the
 * magazine size. shoot, reload and the rail coroutines then read those choices. The inherited
 * flags waited, reloading and shotgunwaited gate each action while its coroutine runs. shoot and
 * backforward both end with stopit.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class shootgunballpup : shootgunmain
{
	public GameObject magazinepiece;

	/// <summary>
	/// Lock for stungunf, held for its 0.25 + 0.05 s run so that overlapping calls are ignored.
	/// </summary>
	private bool stungunworking;

	public GameObject muzzlenow;

	public GameObject barrelnow;

	public void Start()
	{
		bullettext = GameObject.Find("Bullet Text").GetComponent<Text>();
		// The null check keeps the first enabled barrel, so if several renderers are enabled the
		// lowest index wins; topnow is picked the same way below.
		for (int i = 0; i < guncode.barrelmaterial.Length; i++)
		{
			if (barrelnow == null && guncode.barrelmaterial[i].GetComponent<Renderer>().enabled)
			{
				barrelnow = guncode.barrelmaterial[i];
			}
		}
		for (int j = 0; j < guncode.toprailmaterial.Length; j++)
		{
			if (topnow == null && guncode.toprailmaterial[j].GetComponent<Renderer>().enabled)
			{
				topnow = guncode.toprailmaterial[j];
			}
		}
		// These checks do not stop at a match, so a later one overrides an earlier one. If
		// bodymaterial[0] and [4] are both enabled, muzzlenow ends as [4]. If none is enabled,
		// muzzlenow keeps the value it already had.
		if (guncode.bodymaterial[0].GetComponent<Renderer>().enabled)
		{
			muzzlenow = guncode.bodymaterial[0];
		}
		if (guncode.bodymaterial[2].GetComponent<Renderer>().enabled)
		{
			muzzlenow = guncode.bodymaterial[2];
		}
		if (guncode.bodymaterial[4].GetComponent<Renderer>().enabled)
		{
			muzzlenow = guncode.bodymaterial[4];
		}
		// Top-rail indices are checked in groups of four: 1/4/7/10, then 2/5/8/11, then 0/3/6/9.
		// Only the first matching group's button receives enablethis.
		if (guncode.toprailmaterial[1].GetComponent<Renderer>().enabled || guncode.toprailmaterial[4].GetComponent<Renderer>().enabled || guncode.toprailmaterial[7].GetComponent<Renderer>().enabled || guncode.toprailmaterial[10].GetComponent<Renderer>().enabled)
		{
			GameObject.Find("TopFlash Button").SendMessage("enablethis");
		}
		else if (guncode.toprailmaterial[2].GetComponent<Renderer>().enabled || guncode.toprailmaterial[5].GetComponent<Renderer>().enabled || guncode.toprailmaterial[8].GetComponent<Renderer>().enabled || guncode.toprailmaterial[11].GetComponent<Renderer>().enabled)
		{
			GameObject.Find("TopLaser Button").SendMessage("enablethis");
		}
		else if (guncode.toprailmaterial[0].GetComponent<Renderer>().enabled || guncode.toprailmaterial[3].GetComponent<Renderer>().enabled || guncode.toprailmaterial[6].GetComponent<Renderer>().enabled || guncode.toprailmaterial[9].GetComponent<Renderer>().enabled)
		{
			GameObject.Find("TopAnpeq Button").SendMessage("enablethis");
		}
		// The bottom-rail pairs 0/12, 6/18 and 10/22 are checked in that order, and only the first
		// match enables its button. The m203 or shotgun flag set here picks the branch and the
		// sound in backforward.
		if (guncode.bottomrailmaterial[0].GetComponent<Renderer>().enabled || guncode.bottomrailmaterial[12].GetComponent<Renderer>().enabled)
		{
			GameObject.Find("Bomb Button").SendMessage("enablethis");
			m203 = true;
		}
		else if (guncode.bottomrailmaterial[6].GetComponent<Renderer>().enabled || guncode.bottomrailmaterial[18].GetComponent<Renderer>().enabled)
		{
			GameObject.Find("Shotgun Button").SendMessage("enablethis");
			shotgun = true;
		}
		else if (guncode.bottomrailmaterial[10].GetComponent<Renderer>().enabled || guncode.bottomrailmaterial[22].GetComponent<Renderer>().enabled)
		{
			GameObject.Find("Stungun Button").SendMessage("enablethis");
		}
		// The first enabled magazine decides the capacity; for example, magazinematerial[4] gives
		// 100 rounds. If none is enabled, bulletfull keeps its prior value.
		if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled)
		{
			bulletfull = 30;
		}
		else if (guncode.magazinematerial[1].GetComponent<Renderer>().enabled)
		{
			bulletfull = 30;
		}
		else if (guncode.magazinematerial[2].GetComponent<Renderer>().enabled)
		{
			bulletfull = 15;
		}
		else if (guncode.magazinematerial[3].GetComponent<Renderer>().enabled)
		{
			bulletfull = 30;
		}
		else if (guncode.magazinematerial[4].GetComponent<Renderer>().enabled)
		{
			bulletfull = 100;
		}
		bullet = bulletfull;
		bullettext.text = string.Empty + bullet;
	}

	public override IEnumerator stungunf()
	{
		if (!stungunworking)
		{
			stungunworking = true;
			GetComponent<AudioSource>().clip = stunguns;
			GetComponent<AudioSource>().Play();
			// Only the visible stun-gun variant is moved, either bottomrail 10 with part 11 or 22
			// with part 23. It goes out to z = -0.03 and is sent Startbuild with true. The same
			// test after the wait moves it back to z = 0 and sends false.
			if (guncode.bottomrailmaterial[10].GetComponent<Renderer>().enabled)
			{
				Vector3 localPosition = guncode.bottomrailmaterial[11].transform.localPosition;
				localPosition.z = -0.03f;
				guncode.bottomrailmaterial[11].transform.localPosition = localPosition;
				guncode.bottomrailmaterial[10].BroadcastMessage("Startbuild", true);
			}
			else if (guncode.bottomrailmaterial[22].GetComponent<Renderer>().enabled)
			{
				Vector3 localPosition2 = guncode.bottomrailmaterial[23].transform.localPosition;
				localPosition2.z = -0.03f;
				guncode.bottomrailmaterial[23].transform.localPosition = localPosition2;
				guncode.bottomrailmaterial[22].BroadcastMessage("Startbuild", true);
			}
			yield return new WaitForSeconds(0.25f);
			if (guncode.bottomrailmaterial[10].GetComponent<Renderer>().enabled)
			{
				Vector3 localPosition3 = guncode.bottomrailmaterial[11].transform.localPosition;
				localPosition3.z = 0f;
				guncode.bottomrailmaterial[11].transform.localPosition = localPosition3;
				guncode.bottomrailmaterial[10].BroadcastMessage("Startbuild", false);
			}
			else if (guncode.bottomrailmaterial[22].GetComponent<Renderer>().enabled)
			{
				Vector3 localPosition4 = guncode.bottomrailmaterial[23].transform.localPosition;
				localPosition4.z = 0f;
				guncode.bottomrailmaterial[23].transform.localPosition = localPosition4;
				guncode.bottomrailmaterial[22].BroadcastMessage("Startbuild", false);
			}
			yield return new WaitForSeconds(0.05f);
			stungunworking = false;
		}
	}

	public override IEnumerator shoot()
	{
		if (!waited || bullet <= 0 || reloading)
		{
			yield break;
		}
		waited = false;
		// Tilts the trigger to 20 degrees for the length of the shot; it is reset to 0 after the
		// wait below.
		Vector3 localEulerAngles = trigger.transform.localEulerAngles;
		localEulerAngles.x = 20f;
		trigger.transform.localEulerAngles = localEulerAngles;
		// Barrels 4, 9 and 14 play shootgunsl; every other barrel plays shootgun.
		if ((guncode.barrelmaterial[4].GetComponent<Renderer>().enabled || guncode.barrelmaterial[9].GetComponent<Renderer>().enabled) || guncode.barrelmaterial[14].GetComponent<Renderer>().enabled)
		{
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
		}
		else
		{
			GetComponent<AudioSource>().PlayOneShot(shootgun);
		}
		// The messages go to the barrel chosen in Start and to the muzzle. stopit at the end
		// broadcasts stopemit to all of guncode.
		barrelnow.BroadcastMessage("Startbuild", "1");
		barrelnow.BroadcastMessage("startemit", 1);
		StartCoroutine(boltgo());
		// The muzzle receives the current bulletcount. The counter is then advanced and wrapped
		// from 12 back to 1, so once it is in range the values sent cycle 1, 2, …, 11, 1.
		muzzlenow.BroadcastMessage("jump", bulletcount);
		bulletcount++;
		if (bulletcount == 12)
		{
			bulletcount = 1;
		}
		bullet--;
		bullettext.text = string.Empty + bullet;
		// Shifts the gun 0.2 along -x for accuracy seconds. Because waited stays false for that
		// same wait, accuracy sets both the kick duration and the time between shots.
		Vector3 position = gunnow.transform.position;
		position.x -= 0.2f;
		gunnow.transform.position = position;
		yield return new WaitForSeconds(accuracy);
		position = gunnow.transform.position;
		position.x += 0.2f;
		gunnow.transform.position = position;
		waited = true;
		localEulerAngles = trigger.transform.localEulerAngles;
		localEulerAngles.x = 0f;
		trigger.transform.localEulerAngles = localEulerAngles;
		stopit();
	}

	public IEnumerator boltgo()
	{
		// Moves the bolt part to z = -0.05 for 0.05 s, then back to its rest z. shoot starts this
		// coroutine alongside itself and does not wait for it.
		Vector3 localPosition = reloadt.localPosition;
		localPosition.z = -0.05f;
		reloadt.localPosition = localPosition;
		yield return new WaitForSeconds(0.05f);
		localPosition = reloadt.localPosition;
		localPosition.z = 0.03399533f;
		reloadt.localPosition = localPosition;
	}

	public override IEnumerator reload()
	{
		if (!reloading && bullet != bulletfull)
		{
			reloading = true;
			// Chooses the reload sound by magazine, in this order; the drum at index 4 uses
			// drummagazine. Index 3 is handled separately below.
			if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled)
			{
				GetComponent<AudioSource>().PlayOneShot(magazine);
			}
			else if (guncode.magazinematerial[2].GetComponent<Renderer>().enabled)
			{
				GetComponent<AudioSource>().PlayOneShot(magazine);
			}
			else if (guncode.magazinematerial[1].GetComponent<Renderer>().enabled)
			{
				GetComponent<AudioSource>().PlayOneShot(magazine);
			}
			else if (guncode.magazinematerial[4].GetComponent<Renderer>().enabled)
			{
				GetComponent<AudioSource>().PlayOneShot(drummagazine);
			}
			// With magazinematerial[3], dualmag1 plays and magazinecount toggles between 1 and 0
			// on each reload, because it resets on reaching 2.
			if (guncode.magazinematerial[3].GetComponent<Renderer>().enabled)
			{
				GetComponent<AudioSource>().PlayOneShot(dualmag1);
				magazinecount++;
				if (magazinecount == 2)
				{
					magazinecount = 0;
				}
			}
			// When the toggle lands on 0, the piece drops only to y = -0.5 and is shifted to x =
			// -0.035. Otherwise it drops to y = -2.5 and x is set to 0. Starting from 0, the first
			// reload gives count 1 and the deep drop, and the second gives count 0 and the short
			// drop. Other magazines always take the deep drop.
			if (guncode.magazinematerial[3].GetComponent<Renderer>().enabled && magazinecount == 0)
			{
				yield return magazinepiece.transform.DOLocalMoveY(-0.5f, 0.6f, false).WaitForCompletion();
				magazinepiece.transform.localPosition = new Vector3(-0.035f, magazinepiece.transform.localPosition.y, magazinepiece.transform.localPosition.z);
			}
			else
			{
				yield return magazinepiece.transform.DOLocalMoveY(-2.5f, 0.6f, false).WaitForCompletion();
				magazinepiece.transform.localPosition = new Vector3(0f, magazinepiece.transform.localPosition.y, magazinepiece.transform.localPosition.z);
			}
			// Rounds are refilled only after the piece returns to y = 0, about 1.2 s in all. shoot
			// refuses to fire while reloading is set.
			yield return magazinepiece.transform.DOLocalMoveY(0f, 0.6f, false).WaitForCompletion();
			bullet = bulletfull;
			bullettext.text = string.Empty + bullet;
			reloading = false;
		}
	}

	/// <summary>
	/// The bomb and shotgun actions both start the same backforward coroutine. The m203 and shotgun
	/// flags from Start pick what it does.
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

	public IEnumerator backforward()
	{
		// shotgunwaited is the lock for backforward. It is cleared here and set again only after
		// the chosen branch has finished.
		if (shotgunwaited)
		{
			shotgunwaited = false;
			StartCoroutine(triggers());
			shotgunwaited = false;
			if (shotgun)
			{
				GetComponent<AudioSource>().PlayOneShot(shotguns);
			}
			else if (m203)
			{
				GetComponent<AudioSource>().PlayOneShot(m203s);
			}
			// Kicks the gun 0.2 along -x for one fixed step, for both launcher types.
			Vector3 position = gunnow.transform.position;
			position.x -= 0.2f;
			gunnow.transform.position = position;
			yield return new WaitForFixedUpdate();
			position = gunnow.transform.position;
			position.x += 0.2f;
			gunnow.transform.position = position;
			// Shotgun pump for the part pair 6/8 (18/20 below). Part 8's z is stepped by 0.025 per
			// fixed step down to 1, then back up to at least 1.3, roughly 12 steps each way.
			// throwbullet fires at the bottom of the stroke.
			if (shotgun && guncode.bottomrailmaterial[8].GetComponent<Renderer>().enabled)
			{
				guncode.bottomrailmaterial[6].BroadcastMessage("Startbuild", "gotcha");
				while (guncode.bottomrailmaterial[8].transform.localPosition.z > 1f)
				{
					Vector3 localPosition = guncode.bottomrailmaterial[8].transform.localPosition;
					localPosition.z -= 0.025f;
					guncode.bottomrailmaterial[8].transform.localPosition = localPosition;
					yield return new WaitForFixedUpdate();
				}
				throwbullet();
				while (guncode.bottomrailmaterial[8].transform.localPosition.z < 1.3f)
				{
					Vector3 localPosition2 = guncode.bottomrailmaterial[8].transform.localPosition;
					localPosition2.z += 0.025f;
					guncode.bottomrailmaterial[8].transform.localPosition = localPosition2;
					yield return new WaitForFixedUpdate();
				}
			}
			else if (shotgun && guncode.bottomrailmaterial[20].GetComponent<Renderer>().enabled)
			{
				guncode.bottomrailmaterial[18].BroadcastMessage("Startbuild", "gotcha");
				while (guncode.bottomrailmaterial[20].transform.localPosition.z > 1f)
				{
					Vector3 localPosition3 = guncode.bottomrailmaterial[20].transform.localPosition;
					localPosition3.z -= 0.025f;
					guncode.bottomrailmaterial[20].transform.localPosition = localPosition3;
					yield return new WaitForFixedUpdate();
				}
				throwbullet();
				while (guncode.bottomrailmaterial[20].transform.localPosition.z < 1.3f)
				{
					Vector3 localPosition4 = guncode.bottomrailmaterial[20].transform.localPosition;
					localPosition4.z += 0.025f;
					guncode.bottomrailmaterial[20].transform.localPosition = localPosition4;
					yield return new WaitForFixedUpdate();
				}
			}
			else if (m203 && guncode.bottomrailmaterial[1].GetComponent<Renderer>().enabled)
			{
				shotgunwaited = false;
				// Grenade sequence for part 1 with bomb[0] (part 13 with bomb[1] below). The round
				// shows briefly at x 0.03 and 0.24, then is hidden and moved to x = -3. The part
				// swings from about 90 to 120 degrees in 2-degree steps. The round then slides in,
				// and the part swings back.
				bomb[0].GetComponent<Renderer>().enabled = true;
				Vector3 localPosition5 = bomb[0].transform.localPosition;
				localPosition5.x = 0.03f;
				bomb[0].transform.localPosition = localPosition5;
				yield return new WaitForFixedUpdate();
				localPosition5 = bomb[0].transform.localPosition;
				localPosition5.x = 0.24f;
				bomb[0].transform.localPosition = localPosition5;
				yield return new WaitForFixedUpdate();
				bomb[0].GetComponent<Renderer>().enabled = false;
				localPosition5 = bomb[0].transform.localPosition;
				localPosition5.x = -3f;
				bomb[0].transform.localPosition = localPosition5;
				while (guncode.bottomrailmaterial[1].transform.localEulerAngles.y < 120f)
				{
					Vector3 localEulerAngles = guncode.bottomrailmaterial[1].transform.localEulerAngles;
					localEulerAngles.y += 2f;
					guncode.bottomrailmaterial[1].transform.localEulerAngles = localEulerAngles;
					yield return new WaitForFixedUpdate();
				}
				bomb[0].GetComponent<Renderer>().enabled = true;
				// From x = -3 in steps of 0.2, the loop ends after 14 steps at -0.2, so the next
				// lines snap it to -0.32.
				while (bomb[0].transform.localPosition.x < -0.32f)
				{
					localPosition5 = bomb[0].transform.localPosition;
					localPosition5.x += 0.2f;
					bomb[0].transform.localPosition = localPosition5;
					yield return new WaitForFixedUpdate();
				}
				localPosition5 = bomb[0].transform.localPosition;
				localPosition5.x = -0.32f;
				bomb[0].transform.localPosition = localPosition5;
				yield return new WaitForFixedUpdate();
				// Stepping down by 2 ends at 92 or below. The assignment after the loop sets the
				// rest pose to exactly 90.
				while (guncode.bottomrailmaterial[1].transform.localEulerAngles.y > 92f)
				{
					Vector3 localEulerAngles2 = guncode.bottomrailmaterial[1].transform.localEulerAngles;
					localEulerAngles2.y -= 2f;
					guncode.bottomrailmaterial[1].transform.localEulerAngles = localEulerAngles2;
					yield return new WaitForFixedUpdate();
				}
				localPosition5 = guncode.bottomrailmaterial[1].transform.localEulerAngles;
				localPosition5.y = 90f;
				guncode.bottomrailmaterial[1].transform.localEulerAngles = localPosition5;
				bomb[0].GetComponent<Renderer>().enabled = false;
			}
			else if (m203 && guncode.bottomrailmaterial[13].GetComponent<Renderer>().enabled)
			{
				shotgunwaited = false;
				bomb[1].GetComponent<Renderer>().enabled = true;
				Vector3 localPosition6 = bomb[1].transform.localPosition;
				localPosition6.x = 0.03f;
				bomb[1].transform.localPosition = localPosition6;
				yield return new WaitForFixedUpdate();
				localPosition6 = bomb[1].transform.localPosition;
				localPosition6.x = 0.24f;
				bomb[1].transform.localPosition = localPosition6;
				yield return new WaitForFixedUpdate();
				bomb[1].GetComponent<Renderer>().enabled = false;
				localPosition6 = bomb[1].transform.localPosition;
				localPosition6.x = -3f;
				bomb[1].transform.localPosition = localPosition6;
				while (guncode.bottomrailmaterial[13].transform.localEulerAngles.y < 120f)
				{
					Vector3 localEulerAngles3 = guncode.bottomrailmaterial[13].transform.localEulerAngles;
					localEulerAngles3.y += 2f;
					guncode.bottomrailmaterial[13].transform.localEulerAngles = localEulerAngles3;
					yield return new WaitForFixedUpdate();
				}
				bomb[1].GetComponent<Renderer>().enabled = true;
				while (bomb[1].transform.localPosition.x < -0.32f)
				{
					localPosition6 = bomb[1].transform.localPosition;
					localPosition6.x += 0.2f;
					bomb[1].transform.localPosition = localPosition6;
					yield return new WaitForFixedUpdate();
				}
				localPosition6 = bomb[1].transform.localPosition;
				localPosition6.x = -0.32f;
				bomb[1].transform.localPosition = localPosition6;
				yield return new WaitForFixedUpdate();
				while (guncode.bottomrailmaterial[13].transform.localEulerAngles.y > 92f)
				{
					Vector3 localEulerAngles4 = guncode.bottomrailmaterial[13].transform.localEulerAngles;
					localEulerAngles4.y -= 2f;
					guncode.bottomrailmaterial[13].transform.localEulerAngles = localEulerAngles4;
					yield return new WaitForFixedUpdate();
				}
				localPosition6 = guncode.bottomrailmaterial[13].transform.localEulerAngles;
				localPosition6.y = 90f;
				guncode.bottomrailmaterial[13].transform.localEulerAngles = localPosition6;
				bomb[1].GetComponent<Renderer>().enabled = false;
			}
			shotgunwaited = true;
			stopit();
		}
	}

	/// <summary>
	/// Sends jump with 1 to bottomrailmaterial[6] and its children.
	/// </summary>
	public void throwbullet()
	{
		guncode.bottomrailmaterial[6].BroadcastMessage("jump", 1);
	}

	public IEnumerator triggers()
	{
		// Pushes the trigger parts of both rail variants (2/14, 9/21 and 11/23) at once, whichever
		// is visible. It holds them for 0.2 s, then restores their fixed rest z values.
		Vector3 localPosition = guncode.bottomrailmaterial[2].transform.localPosition;
		localPosition.z = 0.08f;
		guncode.bottomrailmaterial[2].transform.localPosition = localPosition;
		Vector3 localPosition2 = guncode.bottomrailmaterial[14].transform.localPosition;
		localPosition2.z = 0.08f;
		guncode.bottomrailmaterial[14].transform.localPosition = localPosition2;
		Vector3 localPosition3 = guncode.bottomrailmaterial[9].transform.localPosition;
		localPosition3.z = -0.02f;
		guncode.bottomrailmaterial[9].transform.localPosition = localPosition3;
		Vector3 localPosition4 = guncode.bottomrailmaterial[21].transform.localPosition;
		localPosition4.z = -0.02f;
		guncode.bottomrailmaterial[21].transform.localPosition = localPosition4;
		Vector3 localPosition5 = guncode.bottomrailmaterial[11].transform.localPosition;
		localPosition5.z = -0.05f;
		guncode.bottomrailmaterial[11].transform.localPosition = localPosition5;
		Vector3 localPosition6 = guncode.bottomrailmaterial[23].transform.localPosition;
		localPosition6.z = -0.05f;
		guncode.bottomrailmaterial[23].transform.localPosition = localPosition6;
		yield return new WaitForSeconds(0.2f);
		localPosition = guncode.bottomrailmaterial[2].transform.localPosition;
		localPosition.z = 0.06816504f;
		guncode.bottomrailmaterial[2].transform.localPosition = localPosition;
		localPosition2 = guncode.bottomrailmaterial[14].transform.localPosition;
		localPosition2.z = 0.06816504f;
		guncode.bottomrailmaterial[14].transform.localPosition = localPosition2;
		localPosition3 = guncode.bottomrailmaterial[9].transform.localPosition;
		localPosition3.z = 0.003231279f;
		guncode.bottomrailmaterial[9].transform.localPosition = localPosition3;
		localPosition4 = guncode.bottomrailmaterial[21].transform.localPosition;
		localPosition4.z = 0.003231279f;
		guncode.bottomrailmaterial[21].transform.localPosition = localPosition4;
		localPosition5 = guncode.bottomrailmaterial[11].transform.localPosition;
		localPosition5.z = 0f;
		guncode.bottomrailmaterial[11].transform.localPosition = localPosition5;
		localPosition6 = guncode.bottomrailmaterial[23].transform.localPosition;
		localPosition6.z = 0f;
		guncode.bottomrailmaterial[23].transform.localPosition = localPosition6;
	}

	/// <summary>
	/// Uses BroadcastMessage, so stopemit reaches every component under guncode's hierarchy that
	/// has that method.
	/// </summary>
	public void stopit()
	{
		guncode.BroadcastMessage("stopemit", 1);
	}
}
