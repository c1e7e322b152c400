/*
 * Start has an empty body, so this component changes nothing when it starts.
 */
using UnityEngine;

public class ipod4opener : MonoBehaviour {

	public void Start () {
	}
}
