/*
 * Runs a knife weapon that can be swung up close or thrown, chosen by the enabled body and grip
 * parts on guncode. Start records all canvases and the first enabled body and grip indices, then
 * rests the matching swing animation on its last frame. closeshoot makes a short raycast and
 * damages targets tagged "aims". shoot spawns a throwknife object that is handed partson and this
 * component. Both paths share stopshoot as a lock, and thrown knives are kept in a list capped at
 * eight.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class fpsrangeknife : fpsrangemain {

	public AudioClip[] knifesounds;
	public GameObject throwknifeobject;
	public List<GameObject> knifes;
	public float throwdistance = 10;
	public bool followingcamera;
	public Camera followcamera;
	public Canvas[] menus;
	/// <summary>
	/// Element 0 holds the enabled body index and element 1 the enabled grip index.
	/// </summary>
	public int[] partson = new int[2];

	/// <summary>
	/// val is ignored; each call flips follow mode, during which menus are hidden while a knife
	/// flies.
	/// </summary>
	public override void autodata (int val) {
		followingcamera = !followingcamera;
	}
	
	IEnumerator Start () {

		maxminmove = new Rect(330, 20, 305, 55);
		addmenus();

		yield return new WaitForFixedUpdate();

		startbullet();
		checkparts();
		positionit();

	}

	void addmenus () {
		// This is a snapshot, so canvases created after Start are not toggled by enablemenus.
		menus = FindObjectsOfType (typeof(Canvas)) as Canvas[];
	}

	void enablemenus (bool val) {
		foreach (Canvas cl in menus) {
			cl.enabled = val;
		}
	}

	void checkparts () {
		// Each loop stores the first enabled index. If none is enabled, the entry keeps its
		// previous value, initially 0.
		for(int i = 0; i < guncode.bodymaterial.Length; i++) if(guncode.bodymaterial[i].GetComponent<Renderer>().enabled) {partson[0] = i; break;}
		for(int i = 0; i < guncode.gripmaterial.Length; i++) if(guncode.gripmaterial[i].GetComponent<Renderer>().enabled) {partson[1] = i; break;}
	}

	void positionit () {
		Animation anim = guncode.transform.GetComponent<Animation>();
		if (guncode.bodymaterial[0].GetComponent<Renderer>().enabled || guncode.bodymaterial[1].GetComponent<Renderer>().enabled ||
			guncode.bodymaterial[2].GetComponent<Renderer>().enabled || guncode.bodymaterial[4].GetComponent<Renderer>().enabled ||
			guncode.bodymaterial[7].GetComponent<Renderer>().enabled) {
			// Setting time to the clip length before Play shows the swing's final frame as the
			// resting pose.
			anim["knife 1358 swing"].time = anim["knife 1358 swing"].length;
			anim.Play("knife 1358 swing");
		} else if (guncode.bodymaterial[3].GetComponent<Renderer>().enabled || guncode.bodymaterial[6].GetComponent<Renderer>().enabled) {
			anim["knife 47 swing"].time = anim["knife 47 swing"].length;
			anim.Play("knife 47 swing");
		} else if (guncode.bodymaterial[5].GetComponent<Renderer>().enabled) {
			anim["knife 6 swing"].time = anim["knife 6 swing"].length;
			anim.Play("knife 6 swing");
		}	
	}

	public override void checkshootingtype () {
		StartCoroutine(closeshoot());
	}
		
	public override IEnumerator shotgunf () {
		// In zombie mode with no ammo the knife falls back to melee; otherwise it is thrown.
		if(zombiemode && zombiebullet <= 0) StartCoroutine(closeshoot());
		else StartCoroutine(shoot());
		yield return null;
	}

	public override IEnumerator shoot () {
		
		if(stopshoot || zombiebullet <= 0) yield break;
		
		stopshoot = true;
		if(followingcamera) enablemenus(false);

		if(zombiemode) {
			zombiebullet--;
			processbullet(0);
		}

		throwknifesound();

		StartCoroutine(spawnsound());

		// The raycast only sets thereistarget. The aim point is always throwdistance along
		// forward, such as 10 units ahead, never the hit point.
		if(Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward), out hit, 1000)) {
			throwknife(true, transform.position + transform.forward*throwdistance);
		} else {
			throwknife(false, transform.position + transform.forward*throwdistance);
		}

		// Time spent while followcamera refers to a live object is taken off firerate. The rest is
		// waited after the menus are restored.
		float waittime = firerate;

		while(followcamera) {
			waittime -= Time.deltaTime;
			yield return new WaitForSeconds(Time.deltaTime);
		}

		enablemenus(true);

		yield return new WaitForSeconds(waittime);

		stopshoot = false;

	}

	#region close shoot

	public IEnumerator closeshoot () {
		if(stopshoot) yield break;

		stopshoot = true;
		playswinganimation();

		throwknifesound();

		yield return new WaitForSeconds(0.25f);

		// The hit is checked 0.25 s after the swing starts, with a range of 5. healthreduce with
		// 240 goes to the hit's root without requiring a receiver.
		if(Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward), out hit, 5)) {
			if(hit.transform.tag == "aims") {
				makeshot(zombiemode);
				hit.collider.transform.root.SendMessage("healthreduce", 240, SendMessageOptions.DontRequireReceiver);
			}
		}
		
		// Cooldown is firerate minus 1 s, on top of the 0.25 s already waited.
		yield return new WaitForSeconds(firerate-1);

		stopshoot = false;
	}

	#endregion

	#region throw 

	void throwknife (bool thereistarget, Vector3 position) {
		throwknifeanimation(thereistarget, position);
	}

	IEnumerator spawnsound () {
		yield return new WaitForSeconds(1.6f);
		// The respawn sound plays only when no follow camera exists at that moment.
		if(!followcamera) GetComponent<AudioSource>().PlayOneShot(knifesounds[3]);
	}

	void throwknifeanimation (bool thereistarget, Vector3 position) {

		// Grip 4 gets its own respawn clip per body group; otherwise body 5 has its own clip and
		// all other bodies share one.
		if (guncode.gripmaterial[4].GetComponent<Renderer>().enabled) {
			if (guncode.bodymaterial[5].GetComponent<Renderer>().enabled) {
				guncode.transform.GetComponent<Animation>().Play("grip 5 with 6 respawn");
			} else if (guncode.bodymaterial[3].GetComponent<Renderer>().enabled || guncode.bodymaterial[6].GetComponent<Renderer>().enabled) {
				guncode.transform.GetComponent<Animation>().Play("grip 5 with 47 respawn");
			} else {
				guncode.transform.GetComponent<Animation>().Play("grip 5 with 1358 respawn");
			}
		} else if (guncode.bodymaterial[5].GetComponent<Renderer>().enabled) {
			guncode.transform.GetComponent<Animation>().Play("knife 6 respawn");
		} else {
			guncode.transform.GetComponent<Animation>().Play("knife 1234578 respawn");
		}

		createknife(thereistarget, position);

	}

	void playswinganimation () {
		if (guncode.bodymaterial[0].GetComponent<Renderer>().enabled || guncode.bodymaterial[1].GetComponent<Renderer>().enabled ||
			guncode.bodymaterial[2].GetComponent<Renderer>().enabled || guncode.bodymaterial[4].GetComponent<Renderer>().enabled ||
			guncode.bodymaterial[7].GetComponent<Renderer>().enabled) {
			guncode.transform.GetComponent<Animation>().Play("knife 1358 swing");
		} else if (guncode.bodymaterial[3].GetComponent<Renderer>().enabled || guncode.bodymaterial[6].GetComponent<Renderer>().enabled) {
			guncode.transform.GetComponent<Animation>().Play("knife 47 swing");
		} else if (guncode.bodymaterial[5].GetComponent<Renderer>().enabled) {
			guncode.transform.GetComponent<Animation>().Play("knife 6 swing");
		}
	}

	void createknife (bool thereistarget, Vector3 position) {
		GameObject thrownknife = (GameObject)Instantiate(throwknifeobject, gunnow.transform.position, gunnow.transform.rotation);
		thrownknife.GetComponent<throwknife>().thrownow(thereistarget, position, partson, this);
		knifes.Add(thrownknife);
		checkknifes();
	}

	public void checkknifes () {
		// Acts as a first-in-first-out cap: adding a ninth knife destroys the oldest if it still
		// exists and removes its entry either way.
		while(knifes.Count > 8) {
			if(knifes[0]) Destroy(knifes[0]);
			knifes.RemoveAt(0);
		}
	}

	#endregion

	#region sounds

	void throwknifesound () {
		// The integer Random.Range excludes its maximum, so only clips 0 to 2 play here; clip 3 is
		// left for spawnsound.
		GetComponent<AudioSource>().PlayOneShot(knifesounds[Random.Range(0, 3)]);
	}

	#endregion

}
