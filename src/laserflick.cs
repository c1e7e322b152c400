/*
 * Sets the material alpha to a random value between 0.8 and 1 every frame, making it flicker.
 */
using UnityEngine;

public class laserflick : MonoBehaviour {

	public void Update () {
		Color c = gameObject.GetComponent<Renderer>().material.color;
		c.a=Random.Range(0.8f,1);
		gameObject.GetComponent<Renderer>().material.color = c;
	}
}
