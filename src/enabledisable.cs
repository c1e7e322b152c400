/*
 * Each endis call flips this object's renderer between visible and hidden; going is not read.
 */
using UnityEngine;

public class enabledisable : MonoBehaviour {
	public void endis(bool going){
		if(transform.GetComponent<Renderer>().enabled==true)
		{
			transform.GetComponent<Renderer>().enabled=false;
		}
		else
		{
			transform.GetComponent<Renderer>().enabled=true;
		}
	}
}
