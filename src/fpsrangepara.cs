/*
 * Sets up one ranged weapon on top of fpsrangemain and drives its attachment effects. Start reads
 * which attachment renderers on guncode are enabled and uses that to enable UI buttons, set the
 * magazine size and pick the zoom sprite. It also sets the m203, shotgun and chain flags. The
 * overrides use those flags for firing sounds, muzzle effects, ejected casings, the reload
 * animation and the under-barrel shotgun or grenade cycle, so Start has to run before them.
 * backforward uses shotgunwaited as a busy flag, so a call made while a cycle is still running
 * returns at once.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class fpsrangepara : fpsrangemain
{
	/// <summary>
	/// Visible rounds of the magazine in magazinematerial[1]. Reload re-enables entries 0 to 10,
	/// and each shot hides one while bullet is between 2 and 12.
	/// </summary>
	public GameObject[] bagmagbarrel;

	/// <summary>
	/// Rotated to 270 degrees on x at the start of reload and back to 0 at the end.
	/// </summary>
	public GameObject reloadobj;

	/// <summary>
	/// Visible belt rounds. Reload re-enables entries 0 to 43, and each shot hides the entry at
	/// bullet - 6.
	/// </summary>
	public Renderer[] chainbullet;

	/// <summary>
	/// Set only when magazinematerial[3] is enabled. Reload then plays the drum sound and restores
	/// the belt rounds.
	/// </summary>
	public bool chain;

	public void Start()
	{
        // The key joins the current slot number with "sightsmaterial". The stored value picks
        // sprite variant 0 to 4 below, and PlayerPrefs returns 0 when the key is missing.
        guntexture = PlayerPrefs.GetInt(string.Empty + PlayerPrefs.GetInt("slotnumbering") + "sightsmaterial");
		// An enabled sightsmaterial[6] switches the "thermal" object on with the argument "green".
		if (guncode.sightsmaterial[6].GetComponent<Renderer>().enabled)
		{
			GameObject.Find("thermal").SendMessage("work", "green");
		}
		// Each group tests the same under-barrel part at indices 12 apart. Because of the else-if,
		// m203 and shotgun can never both be true, and if neither part is enabled the under-barrel
		// cycle animates nothing.
		if (guncode.bottomrailmaterial[3].GetComponent<Renderer>().enabled || guncode.bottomrailmaterial[15].GetComponent<Renderer>().enabled || guncode.bottomrailmaterial[27].GetComponent<Renderer>().enabled || guncode.bottomrailmaterial[39].GetComponent<Renderer>().enabled)
		{
			GameObject.Find("Bomb Button").SendMessage("enablethis");
			m203 = true;
		}
		else if (guncode.bottomrailmaterial[6].GetComponent<Renderer>().enabled || guncode.bottomrailmaterial[18].GetComponent<Renderer>().enabled || guncode.bottomrailmaterial[30].GetComponent<Renderer>().enabled || guncode.bottomrailmaterial[42].GetComponent<Renderer>().enabled)
		{
			GameObject.Find("Shotgun Button").SendMessage("enablethis");
			shotgun = true;
		}
		// Side rail: laser, then anpeq, then flash are tested in that order. The first match wins,
		// so at most one side button is enabled.
		if (guncode.siderailmaterial[2].GetComponent<Renderer>().enabled || guncode.siderailmaterial[7].GetComponent<Renderer>().enabled || guncode.siderailmaterial[12].GetComponent<Renderer>().enabled || guncode.siderailmaterial[17].GetComponent<Renderer>().enabled || guncode.siderailmaterial[22].GetComponent<Renderer>().enabled)
		{
			GameObject.Find("SideLaser Button").SendMessage("enablethis");
		}
		else if (guncode.siderailmaterial[0].GetComponent<Renderer>().enabled || guncode.siderailmaterial[5].GetComponent<Renderer>().enabled || guncode.siderailmaterial[10].GetComponent<Renderer>().enabled || guncode.siderailmaterial[15].GetComponent<Renderer>().enabled || guncode.siderailmaterial[20].GetComponent<Renderer>().enabled)
		{
			GameObject.Find("SideAnpeq Button").SendMessage("enablethis");
		}
		else if (guncode.siderailmaterial[1].GetComponent<Renderer>().enabled || guncode.siderailmaterial[6].GetComponent<Renderer>().enabled || guncode.siderailmaterial[11].GetComponent<Renderer>().enabled || guncode.siderailmaterial[16].GetComponent<Renderer>().enabled || guncode.siderailmaterial[21].GetComponent<Renderer>().enabled)
		{
			GameObject.Find("SideFlash Button").SendMessage("enablethis");
		}
		// Top rail follows the same first-match order, so at most one top button is enabled.
		if (guncode.toprailmaterial[2].GetComponent<Renderer>().enabled || guncode.toprailmaterial[5].GetComponent<Renderer>().enabled || guncode.toprailmaterial[8].GetComponent<Renderer>().enabled || guncode.toprailmaterial[14].GetComponent<Renderer>().enabled)
		{
			GameObject.Find("TopLaser Button").SendMessage("enablethis");
		}
		else if (guncode.toprailmaterial[0].GetComponent<Renderer>().enabled || guncode.toprailmaterial[3].GetComponent<Renderer>().enabled || guncode.toprailmaterial[6].GetComponent<Renderer>().enabled || guncode.toprailmaterial[12].GetComponent<Renderer>().enabled)
		{
			GameObject.Find("TopAnpeq Button").SendMessage("enablethis");
		}
		else if (guncode.toprailmaterial[1].GetComponent<Renderer>().enabled || guncode.toprailmaterial[4].GetComponent<Renderer>().enabled || guncode.toprailmaterial[7].GetComponent<Renderer>().enabled || guncode.toprailmaterial[13].GetComponent<Renderer>().enabled)
		{
			GameObject.Find("TopFlash Button").SendMessage("enablethis");
		}
		// The first enabled magazine renderer sets bulletfull to 30, 200, 100 or 50. If none is
		// enabled, bulletfull keeps its inherited value and chain stays false.
		if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled)
		{
			bulletfull = 30;
		}
		else if (guncode.magazinematerial[1].GetComponent<Renderer>().enabled)
		{
			bulletfull = 200;
		}
		else if (guncode.magazinematerial[2].GetComponent<Renderer>().enabled)
		{
			bulletfull = 100;
		}
		else if (guncode.magazinematerial[3].GetComponent<Renderer>().enabled)
		{
			bulletfull = 50;
			chain = true;
		}
		// bulletfull is settled before startbullet runs.
		startbullet();
		// Sight 0 and sight 6 each load one fixed sprite. Sights 3, 1, 2 and 5 pick variant a to e
		// from guntexture 0 to 4, and any other guntexture value sends no sprite. Sights 1, 2 and
		// 5 also turn on the colored crosshair. Any other sightsnumber changes neither.
		if (guncode.sightsnumber == 0)
		{
			GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_acog"));
		}
		else if (guncode.sightsnumber == 3)
		{
			if (guntexture == 0)
			{
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/m249aim_a"));
			}
			if (guntexture == 1)
			{
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/m249aim_b"));
			}
			if (guntexture == 2)
			{
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/m249aim_c"));
			}
			if (guntexture == 3)
			{
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/m249aim_d"));
			}
			if (guntexture == 4)
			{
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/m249aim_e"));
			}
		}
		else if (guncode.sightsnumber == 1)
		{
			if (guntexture == 0)
			{
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointa"));
			}
			if (guntexture == 1)
			{
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointb"));
			}
			if (guntexture == 2)
			{
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointc"));
			}
			if (guntexture == 3)
			{
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointd"));
			}
			if (guntexture == 4)
			{
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_aimpointe"));
			}
			GameObject.Find("colored crosshair").SendMessage("work");
		}
		else if (guncode.sightsnumber == 2)
		{
			if (guntexture == 0)
			{
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographica"));
			}
			if (guntexture == 1)
			{
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographicb"));
			}
			if (guntexture == 2)
			{
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographicc"));
			}
			if (guntexture == 3)
			{
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographicd"));
			}
			if (guntexture == 4)
			{
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_holographice"));
			}
			GameObject.Find("colored crosshair").SendMessage("work");
		}
		else if (guncode.sightsnumber == 5)
		{
			if (guntexture == 0)
			{
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexa"));
			}
			if (guntexture == 1)
			{
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexb"));
			}
			if (guntexture == 2)
			{
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexc"));
			}
			if (guntexture == 3)
			{
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexd"));
			}
			if (guntexture == 4)
			{
				GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/aim_reflexe"));
			}
			GameObject.Find("colored crosshair").SendMessage("work");
		}
		else if (guncode.sightsnumber == 6)
		{
			GameObject.Find("zoom image").SendMessage("work", Resources.Load<Sprite>("aim/nv_scope"));
		}
	}

	/// <summary>
	/// Called per shot to play the barrel sound, the muzzle effect and hide one visible round.
	/// </summary>
	public override void shootvoices()
	{
		// Barrel variant i plays its sound and sends Startbuild "1" to barrelmaterial[i + 3].
		// Variant 2 uses shootgunsl, and with none enabled nothing plays.
		if (guncode.barrelmaterial[0].GetComponent<Renderer>().enabled)
		{
			GetComponent<AudioSource>().PlayOneShot(shootgun, 0.5f);
			guncode.barrelmaterial[3].SendMessage("Startbuild", "1");
		}
		else if (guncode.barrelmaterial[1].GetComponent<Renderer>().enabled)
		{
			GetComponent<AudioSource>().PlayOneShot(shootgun, 0.5f);
			guncode.barrelmaterial[4].SendMessage("Startbuild", "1");
		}
		else if (guncode.barrelmaterial[2].GetComponent<Renderer>().enabled)
		{
			GetComponent<AudioSource>().PlayOneShot(shootgunsl, 0.5f);
			guncode.barrelmaterial[5].SendMessage("Startbuild", "1");
		}
		// The hidden index is bullet - 2. For example, bullet 12 hides entry 10 and bullet 2 hides
		// entry 0; outside 2 to 12 nothing is hidden.
		if (guncode.magazinematerial[1].GetComponent<Renderer>().enabled && bullet < 13 && bullet > 1)
		{
			bagmagbarrel[bullet - 2].GetComponent<Renderer>().enabled = false;
		}
		// The hidden index is bullet - 6, so bullet 6 hides entry 0 and at 5 or below nothing more
		// is hidden.
		if (chain && bullet > 5)
		{
			chainbullet[bullet - 6].GetComponent<Renderer>().enabled = false;
		}
	}

	/// <summary>
	/// Reload animation, with the magazine sound chosen by the same first-match order as Start.
	/// </summary>
	public override IEnumerator reload()
	{
		// The chain case is tested last and shares the drum sound.
		if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled)
		{
			GetComponent<AudioSource>().PlayOneShot(magazine);
		}
		else if (guncode.magazinematerial[1].GetComponent<Renderer>().enabled)
		{
			GetComponent<AudioSource>().PlayOneShot(drummagazine);
		}
		else if (guncode.magazinematerial[2].GetComponent<Renderer>().enabled)
		{
			GetComponent<AudioSource>().PlayOneShot(magazine);
		}
		else if (chain)
		{
			GetComponent<AudioSource>().PlayOneShot(drummagazine);
		}
		// Each step waits for its 0.3 s tween with WaitForCompletion, so the six moves run
		// strictly one after another, about 1.8 s in all.
		yield return reloadobj.transform.DOLocalRotate(new Vector3(270f, 0f, 0f), 0.3f).WaitForCompletion();
		yield return magazinepiece.transform.DOLocalMoveX(0.03f, 0.3f).WaitForCompletion();
		yield return magazinepiece.transform.DOLocalMoveY(-0.35f, 0.3f).WaitForCompletion();
		// The rounds come back while the magazine piece sits at its lowered position, between the
		// outgoing and returning halves.
		if (guncode.magazinematerial[1].GetComponent<Renderer>().enabled)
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
		if (chain)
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
		// These steps undo the three outgoing moves in reverse order.
		yield return magazinepiece.transform.DOLocalMoveY(0f, 0.3f).WaitForCompletion();
		yield return magazinepiece.transform.DOLocalMoveX(0f, 0.3f).WaitForCompletion();
		yield return reloadobj.transform.DOLocalRotate(new Vector3(0f, 0f, 0f), 0.3f).WaitForCompletion();
		// Ammo is refilled only after the last tween has finished.
		reloadbullet();
	}

	/// <summary>
	/// Ejects one casing, cycling through the twelve objects at bottomrailmaterial[48] to [59].
	/// </summary>
	public override IEnumerator throwbullet()
	{
		// bulletcount runs 0 to 11. After bottomrailmaterial[59] is used, it wraps to 0, so the
		// next casing is [48].
		guncode.bottomrailmaterial[48 + bulletcount].SendMessage("jump", 1);
		bulletcount++;
		if (bulletcount == 12)
		{
			bulletcount = 0;
		}
		yield return null;
	}

	/// <summary>
	/// Only sight 0 sets the camera field of view, to 10. Other sights leave the camera unchanged
	/// here.
	/// </summary>
	public override void fieldofview()
	{
		if (guncode.sightsnumber == 0)
		{
			Camera.main.fieldOfView = 10f;
		}
	}

	/// <summary>
	/// The grenade and shotgun entry points both start backforward. Which action runs depends on
	/// the flags set in Start, not on which entry point was called.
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
	/// Runs one under-barrel cycle: a pump-action shotgun shot or a grenade launch followed by
	/// loading a new round.
	/// </summary>
	public IEnumerator backforward()
	{
		// shotgunwaited is false while a cycle runs, so overlapping calls stop here.
		if (!shotgunwaited)
		{
			yield break;
		}
		// Failing this check returns before shotgunwaited changes, so it stays true.
		if(!checkgrenadeshooting())
		{
			yield break;
		}
		shotgunwaited = false;
		if (shotgun)
		{
			// One shotgun shot plays its muzzle effect and sound, then calls shotgunfire eight
			// times.
			guncode.bottomrailmaterial[30].BroadcastMessage("Startbuild", "1");
			GetComponent<AudioSource>().PlayOneShot(shotguns);
			for (int i = 0; i < 8; i++)
			{
				shotgunfire();
			}
		}
		// Pump animation, started 0.3 s after goback.
		if (shotgun)
		{
			goback();
			yield return new WaitForSeconds(0.3f);
			// bottomrailmaterial[32] moves 0.04 per fixed step. It stops once z is at or below
			// 1.2, then climbs until it reaches 1.5 or more, so the end value can overshoot
			// slightly.
			while (guncode.bottomrailmaterial[32].transform.localPosition.z > 1.2f)
			{
				Vector3 localPosition = guncode.bottomrailmaterial[32].transform.localPosition;
				localPosition.z -= 0.04f;
				guncode.bottomrailmaterial[32].transform.localPosition = localPosition;
				yield return new WaitForFixedUpdate();
			}
			while (guncode.bottomrailmaterial[32].transform.localPosition.z < 1.5f)
			{
				Vector3 localPosition2 = guncode.bottomrailmaterial[32].transform.localPosition;
				localPosition2.z += 0.04f;
				guncode.bottomrailmaterial[32].transform.localPosition = localPosition2;
				yield return new WaitForFixedUpdate();
			}
		}
		else if (m203)
		{
			// On the first launch there is no loaded grenade yet, so one is created under bomb[2]
			// with the rest pose used below.
			if (bomb[0] == null)
			{
				bomb[0] = (GameObject)Object.Instantiate(instbomb, Vector3.zero, Quaternion.identity);
				bomb[0].transform.parent = bomb[2].transform;
				bomb[0].transform.localPosition = new Vector3(-0.4506377f, 0.1130509f, 0f);
				bomb[0].transform.localEulerAngles = new Vector3(0f, 90f, 0f);
				bomb[0].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
			}
			GetComponent<AudioSource>().PlayOneShot(m203s);
			// The loaded grenade is told to fly. The reference is then dropped, so this class no
			// longer tracks the fired instance.
			bomb[0].SendMessage("bombthrow");
			goback();
			yield return new WaitForSeconds(0.3f);
			bomb[0] = null;
			// The world position given here is replaced when localPosition is set after parenting.
			bomb[0] = (GameObject)Object.Instantiate(instbomb, new Vector3(0.08110933f, 0.8901829f, -9.24437f), Quaternion.identity);
			bomb[0].transform.parent = bomb[2].transform;
			bomb[0].transform.localPosition = new Vector3(-0.4506377f, 0.1130509f, 0f);
			bomb[0].transform.localEulerAngles = new Vector3(0f, 90f, 0f);
			bomb[0].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
			// The new grenade starts at local z = 1 and is slid back to 0 below.
			Vector3 localPosition3 = bomb[0].transform.localPosition;
			localPosition3.z = 1f;
			bomb[0].transform.localPosition = localPosition3;
			// All four under-barrel parts, 12 indices apart, move 0.07 per fixed step. Only [4] is
			// tested, so the loop ends once [4] reaches 0.7.
			while (guncode.bottomrailmaterial[4].transform.localPosition.z < 0.7f)
			{
				Vector3 localPosition4 = guncode.bottomrailmaterial[4].transform.localPosition;
				localPosition4.z += 0.07f;
				guncode.bottomrailmaterial[4].transform.localPosition = localPosition4;
				Vector3 localPosition5 = guncode.bottomrailmaterial[16].transform.localPosition;
				localPosition5.z += 0.07f;
				guncode.bottomrailmaterial[16].transform.localPosition = localPosition5;
				Vector3 localPosition6 = guncode.bottomrailmaterial[28].transform.localPosition;
				localPosition6.z += 0.07f;
				guncode.bottomrailmaterial[28].transform.localPosition = localPosition6;
				Vector3 localPosition7 = guncode.bottomrailmaterial[40].transform.localPosition;
				localPosition7.z += 0.07f;
				guncode.bottomrailmaterial[40].transform.localPosition = localPosition7;
				yield return new WaitForFixedUpdate();
			}
			// Starting from z = 1 in steps of 0.06, this takes 17 steps to about -0.02. The
			// grenade is then snapped to exactly 0.
			while (bomb[0].transform.localPosition.z > 0f)
			{
				Vector3 localPosition8 = bomb[0].transform.localPosition;
				localPosition8.z -= 0.06f;
				bomb[0].transform.localPosition = localPosition8;
				yield return new WaitForFixedUpdate();
			}
			Vector3 localPosition9 = bomb[0].transform.localPosition;
			localPosition9.z = 0f;
			bomb[0].transform.localPosition = localPosition9;
			yield return new WaitForFixedUpdate();
			// The parts move back until [4] is at or below 0.05, then all four are set to 0.044.
			while (guncode.bottomrailmaterial[4].transform.localPosition.z > 0.05f)
			{
				Vector3 localPosition10 = guncode.bottomrailmaterial[4].transform.localPosition;
				localPosition10.z -= 0.07f;
				guncode.bottomrailmaterial[4].transform.localPosition = localPosition10;
				Vector3 localPosition11 = guncode.bottomrailmaterial[16].transform.localPosition;
				localPosition11.z -= 0.07f;
				guncode.bottomrailmaterial[16].transform.localPosition = localPosition11;
				Vector3 localPosition12 = guncode.bottomrailmaterial[28].transform.localPosition;
				localPosition12.z -= 0.07f;
				guncode.bottomrailmaterial[28].transform.localPosition = localPosition12;
				Vector3 localPosition13 = guncode.bottomrailmaterial[40].transform.localPosition;
				localPosition13.z -= 0.07f;
				guncode.bottomrailmaterial[40].transform.localPosition = localPosition13;
				yield return new WaitForFixedUpdate();
			}
			Vector3 localPosition14 = guncode.bottomrailmaterial[4].transform.localPosition;
			localPosition14.z = 0.044f;
			guncode.bottomrailmaterial[4].transform.localPosition = localPosition14;
			Vector3 localPosition15 = guncode.bottomrailmaterial[16].transform.localPosition;
			localPosition15.z = 0.044f;
			guncode.bottomrailmaterial[16].transform.localPosition = localPosition15;
			Vector3 localPosition16 = guncode.bottomrailmaterial[28].transform.localPosition;
			localPosition16.z = 0.044f;
			guncode.bottomrailmaterial[28].transform.localPosition = localPosition16;
			Vector3 localPosition17 = guncode.bottomrailmaterial[40].transform.localPosition;
			localPosition17.z = 0.044f;
			guncode.bottomrailmaterial[40].transform.localPosition = localPosition17;
		}
		// The busy flag is released on every path past the guards, including when neither shotgun
		// nor m203 is set.
		shotgunwaited = true;
	}
}
