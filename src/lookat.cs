/*
 * At start, turns to face the main camera, then shifts half a unit back along the camera's view
 * direction.
 */
using UnityEngine;

public class lookat : MonoBehaviour {

	public void Start () {
		transform.LookAt(Camera.main.transform);
		transform.Translate(Vector3.forward*-0.5f,Camera.main.transform);
	}
}
