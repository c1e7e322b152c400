/*
 * At start, sets the default animation clip to loop.
 */
using UnityEngine;

public class dooranim : MonoBehaviour {

	public void Start () {
		GetComponent<Animation>()[""+GetComponent<Animation>().clip.name].wrapMode=WrapMode.Loop;
	}
}
