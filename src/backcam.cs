/*
 * Keeps this camera's field of view in the same ratio to the main camera's that the two had 0.2
 * seconds after start.
 */
using UnityEngine;
using System.Collections;

public class backcam : MonoBehaviour {
	public float mainstart=35;
	public float camstart=60;
	private bool ratioready=false;
	
	// Use this for initialization
	public IEnumerator Start () {
		yield return new WaitForSeconds(0.2f);
		mainstart=Camera.main.fieldOfView;
		camstart=gameObject.GetComponent<Camera>().fieldOfView;
		ratioready=true;
	}
	
	// Update is called once per frame
	public void Update () {
		if(!ratioready) return;
		// For example, with main 35 and this camera 60, a main zoom to 17.5 gives 30.
		gameObject.GetComponent<Camera>().fieldOfView=Camera.main.fieldOfView*camstart/mainstart;
	}
}
