/*
 * falldown moves the round backward along local z to -0.8 while spinning it by a random per-object
 * x rotation, and hides it for 0.1 seconds. goin then restores its rotation and slides it forward
 * from one unit behind its start position.
 */
using UnityEngine;
using System.Collections;

public class bulletfalldown : MonoBehaviour {
	public Vector3 startpos;
	public Vector3 startrot;
	public Vector3 randomvector;
	
	// Use this for initialization
	public void Start () {
		startpos=transform.localPosition;
		startrot =transform.localEulerAngles;
		randomvector = new Vector3(Random.Range(0f,6f),0,0);
	}
	
	public IEnumerator falldown () {
		while(transform.localPosition.z>-0.8f)
		{
			transform.localPosition -= new Vector3(0,0,0.05f);
			transform.Rotate(randomvector, Space.Self);
			yield return null;
		}

		GetComponent<Renderer>().enabled=false;
		yield return new WaitForSeconds(0.1f);
		GetComponent<Renderer>().enabled=true;
		StartCoroutine(goin());
	}
	
	public IEnumerator goin(){
		transform.localPosition = startpos - new Vector3(0,0,1);
		transform.localEulerAngles=startrot;
		// The loop stops 0.02 short and then snaps to startpos, so the 0.05 step cannot overshoot.
		while(transform.localPosition.z<startpos.z-0.02f)
		{
			transform.localPosition += new Vector3(0,0,0.05f);
			yield return null;
		}
		transform.localPosition=startpos;
	}
}
