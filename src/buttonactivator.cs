/*
 * After 0.1 seconds, sends enablethis to the object named enablename, but only if this object's
 * renderer is on.
 */
using UnityEngine;
using System.Collections;

public class buttonactivator : MonoBehaviour {
	public string enablename="SideAnpeq Button";
	IEnumerator	 Start() {
		yield return new WaitForSeconds(0.1f);
		if(GetComponent<Renderer>().enabled)
		{
			GameObject.Find(enablename).SendMessage("enablethis");
		}
	}
}
