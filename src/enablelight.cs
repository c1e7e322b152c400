/*
 * Each Startbuild call switches the light on for one physics step, giving a single-step flash.
 */
using UnityEngine;
using System.Collections;

public class enablelight : MonoBehaviour {
	
	public IEnumerator Startbuild (string racknumber) {
		gameObject.GetComponent<Light>().enabled=true;
		yield return new WaitForFixedUpdate();
		gameObject.GetComponent<Light>().enabled=false;
	}
}
