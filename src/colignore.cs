/*
 * At start, stops this object's collider from colliding with every other collider on this object
 * or its children.
 */
using UnityEngine;

public class colignore : MonoBehaviour {
	public Component[] parts2;

	// Use this for initialization
	public void Start () {
		parts2=GetComponentsInChildren<Collider>();
		foreach (Collider co in parts2) {
			if(co!=GetComponent<Collider>())
			{
				Physics.IgnoreCollision(co, GetComponent<Collider>());
			}
		}
	}

}
