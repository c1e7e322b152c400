/*
 * Each Startbuild call shows the renderer for a single physics step, giving a one-step flash.
 */
using UnityEngine;
using System.Collections;

public class enableit : MonoBehaviour {
	
	public IEnumerator Startbuild (string racknumber) {
		gameObject.GetComponent<Renderer>().enabled=true;
		yield return new WaitForFixedUpdate();
		gameObject.GetComponent<Renderer>().enabled=false;
	}
}
