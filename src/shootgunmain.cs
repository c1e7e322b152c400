/*
 * Base controller for the player's gun, which turns the joystick, button, burstautobutton and
 * kniferotator static events into movement and weapon actions. Joystick input yaws cube and moves
 * the gun along local Z. Button integers are dispatched in buttondata to virtual coroutines and
 * rail activators that subclasses override. Named animation events go through activate to the
 * gunrackmain on gunnow, and ondisablereload tells listeners whether to hide the reload control.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class shootgunmain : MonoBehaviour {


	public delegate void disablereloaded (bool val);
	public static event disablereloaded ondisablereload;

	/// <summary>
	/// Shared with subclasses: waited is false while a shot is in progress, reloading is true while
	/// a magazine change runs, and both gate shoot.
	/// </summary>
	protected bool reloading, waited = true;
	public bool shotgun, shotgunwaited = true, m203, grenade,
	stopmove;
	[HideInInspector]
	public Vector3 startpos;
	/// <summary>
	/// Used as Z limits in joystickdata: x is the upper bound and y the lower, so Z stays within
	/// -42 to -10 by default.
	/// </summary>
	public Vector2 maxminmove = new Vector2(-10, -42);
	public float accuracy = 0.1f;

	bool reseting;

	public GameObject cube;
	public int bullet = 30, bulletcount, magazinecount, bulletfull = 30;

	public AudioClip magazine, drummagazine, dualmag1, nobullet, shootgun, shootgunsl, anpqs, flashlights, m203s, shotguns, stunguns, pump;

	public GameObject sidenow, topnow , bottomnow, gunnow;
	public GameObject[] bomb;
	public Transform trigger, bolt, reloadt;
	public gunrackmain guncode;
	public Text bullettext;


	public void Awake () {

		if (GameObject.Find("Registration System") == null)
		{
			Instantiate(Resources.Load("Registration System"), Vector3.zero, Quaternion.identity);
		}

		joystick.onjoystick += joystickdata;
		button.onpressed += buttondata;

		burstautobutton.onauto += autodata;
		kniferotator.onkniferotate += kniferotate;
		startpos = transform.localPosition;

		bullettext = GameObject.Find("Bullet Text").GetComponent<Text>();
		// Builds the gun for the saved slot number (0 if none is saved) before guncode is read,
		// since subclass Start methods query its magazine renderers.
		gunnow.SendMessage("Startbuild", "" + PlayerPrefs.GetInt("slotnumbering"));
		guncode = gunnow.GetComponent<gunrackmain>();

		StartCoroutine(disablereload());
	}

	IEnumerator disablereload()
	{
		// Waiting one frame lets objects that subscribe in their own OnEnable, such as
		// shootgundisablereload, do so before the event first fires.
		yield return null;
		ondisablereload(true);
	}

	void OnEnable()
	{
		// Awake has already subscribed by the time the first OnEnable runs, so removing first
		// keeps each handler attached once instead of firing twice per event.
		joystick.onjoystick -= joystickdata;
		button.onpressed -= buttondata;
		burstautobutton.onauto -= autodata;
		kniferotator.onkniferotate -= kniferotate;
		joystick.onjoystick += joystickdata;
		button.onpressed += buttondata;
		burstautobutton.onauto += autodata;
		kniferotator.onkniferotate += kniferotate;
	}

	void OnDisable()
	{
		joystick.onjoystick -= joystickdata;
		button.onpressed -= buttondata;
		burstautobutton.onauto -= autodata;
		kniferotator.onkniferotate -= kniferotate;
	}

	void buttondata(int val)
	{
		if (stopmove)
		{
			return;
		}
		// val is a button.buttontype cast to int, for example 0 shoot, 10 reload and 15 burstshot;
		// values with no branch do nothing.
		if (val == 0)
		{
			ondisablereload(false);
			StartCoroutine(shoot());
		}else if (val == 1)
		{
			GetComponent<AudioSource>().PlayOneShot(anpqs);
			sideactivator();
		}else if (val == 2)
		{
			GetComponent<AudioSource>().PlayOneShot(anpqs);
			sideactivator();
		}else if (val == 3)
		{
			GetComponent<AudioSource>().PlayOneShot(flashlights);
			sideactivator();
		}else if (val == 4)
		{
			GetComponent<AudioSource>().PlayOneShot(anpqs);
			topactivator();
		}else if (val == 5)
		{
			GetComponent<AudioSource>().PlayOneShot(anpqs);
			topactivator();
		}else if (val == 6)
		{
			GetComponent<AudioSource>().PlayOneShot(flashlights);
			topactivator();
		}
		else if (val == 7)
		{
			StartCoroutine(stungunf());
		}else if (val == 8)
		{
			StartCoroutine(shotgunf());
		}else if (val == 9)
		{
			StartCoroutine(bombf());
		}
		else if (val == 10)
		{
			ondisablereload(true); 
			StartCoroutine(reload());
		}else if (val == 11)
		{
			StartCoroutine(resetpos());
		}else if (val == 12)
		{
			GetComponent<AudioSource>().PlayOneShot(anpqs);
			bottomactivator();
		}else if (val == 13)
		{
			GetComponent<AudioSource>().PlayOneShot(anpqs);
			bottomactivator();
		}else if (val == 14)
		{
			GetComponent<AudioSource>().PlayOneShot(flashlights);
			bottomactivator();
		}else if (val == 15)
		{
			StartCoroutine(shoot3());
			ondisablereload(false);
		}
	}
	public virtual void bottomactivator()
	{
		bottomnow.BroadcastMessage("endis", false);
	}
	public virtual void sideactivator()
	{
		sidenow.BroadcastMessage("endis", false);
	}
	public virtual void topactivator()
	{
		topnow.BroadcastMessage("endis", false);
	}

	public void disablingreload(bool val)
	{
		ondisablereload(val);
	}

	void joystickdata(Vector2 val)
	{
		if (stopmove)
		{
			return;
		}
		cube.transform.eulerAngles += new Vector3(0, val.x, 0);
		transform.localPosition += new Vector3(0, 0, val.y * 0.1f);
		// Example: a joystick y of 5 moves Z by 0.5 per frame, and a Z of -9 is clamped back to
		// -10.
		transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, Mathf.Clamp(transform.localPosition.z, maxminmove.y, maxminmove.x));
	}

	void autodata(int val)
	{
		GetComponent<AudioSource>().PlayOneShot(flashlights);
	}

public void activate (string val) {
		guncode.gunrackevent(val);
}
	public IEnumerator resetpos () {
		if (stopmove)
		{
			yield break;
		}
		if (reseting)
		{
			yield break;
		}
		reseting = true;
		// Both tweens last 1 s, so clearing reseting when the rotation completes also covers the Z
		// move.
		transform.DOLocalMoveZ(startpos.z, 1).SetEase(Ease.InOutSine);
		yield return cube.transform.DORotate(new Vector3(0, 0, 0), 1, RotateMode.Fast).SetEase(Ease.InOutSine).WaitForCompletion();
		reseting = false;
	}
	public virtual IEnumerator reload()
	{
		yield return null;
	}
	public virtual IEnumerator shoot()
	{
		yield return null;
	}
	/// <summary>
	/// shootgunaa, shootgunaac and shootgunacr don't override this, so for them a burstshot press
	/// only raises the reload-image event.
	/// </summary>
	public virtual IEnumerator shoot3()
	{
		yield return null;
	}
	public virtual IEnumerator stungunf()
	{
		yield return null;
	}
	public virtual IEnumerator shotgunf()
	{
		yield return null;
	}
	public virtual IEnumerator bombf()
	{
		yield return null;
	}
	public virtual void kniferotate(Vector2 val, int condition)
	{
	}
}
