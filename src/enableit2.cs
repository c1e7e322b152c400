/*
 * Each Startbuild call flashes the output chosen by device. A value of 0 shows the renderer for
 * one physics step, 1 runs the legacy emitter for 0.3 seconds, and 2 lights the light for one
 * physics step. Any other value does nothing, and racknumber is not read.
 */
using UnityEngine;
using System.Collections;

public class enableit2 : MonoBehaviour {
	public int device;
	
	public IEnumerator Startbuild (string racknumber) {
		if(device==0)
		{
			gameObject.GetComponent<Renderer>().enabled=true;
			yield return new WaitForFixedUpdate();
			gameObject.GetComponent<Renderer>().enabled=false;
		}
		else if(device==1)
		{
			GetComponent<ParticleEmitter>().emit=true;
			yield return new WaitForSeconds(0.3f);
			GetComponent<ParticleEmitter>().emit=false;
		}
		else if(device==2)
		{
			gameObject.GetComponent<Light>().enabled=true;
			yield return new WaitForFixedUpdate();
			gameObject.GetComponent<Light>().enabled=false;
		}
	}
}
