/*
 * Stores a construct flag in PlayerPrefs, then raises the static save event.
 */
using UnityEngine;

public class buildsavegun : MonoBehaviour {

	public delegate void gunsaver();
	public static event gunsaver onsavegun;

	public void pressed() {
		PlayerPrefs.SetInt("construct", 1);
		onsavegun();
	}
}
