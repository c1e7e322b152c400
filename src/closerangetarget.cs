/*
 * Each shot plays a random sound, then unparents every child rigidbody and pushes it away from the
 * main camera. If this renderer was off, the shot also awards a coin, hides the root and
 * broadcasts rendererenable.
 */
using UnityEngine;
using System.Collections;

public class closerangetarget : MonoBehaviour {
	public AudioClip[] mansx;
	bool destroyed;
	
	public void gotshot(Vector2 hit){
		GetComponent<AudioSource>().PlayOneShot(mansx[Random.Range(0,mansx.Length)]);
		
		// The broadcast reaches this object and switches its renderer on, so the coin and the root
		// hiding happen only on the first shot.
		if(!GetComponent<Renderer>().enabled)
		{
			addcoin.ins.add(1,transform.position);
			transform.root.GetComponent<Renderer>().enabled=false;
			transform.root.BroadcastMessage("rendererenable");
		}
		
		Rigidbody[] parts=GetComponentsInChildren<Rigidbody>();
		for (int i = 0; i < parts.Length; i++)
		{
			if(parts[i])
			{
				parts[i].isKinematic=false;
				parts[i].useGravity=true;
				parts[i].transform.parent=null;
				Vector3 direction = transform.position - Camera.main.transform.position;
				float dist = Vector3.Distance(Camera.main.transform.position, transform.position);
				// As with the bottle, the force is hit.x divided by the camera distance, so parts
				// of a target farther away scatter more weakly.
				parts[i].AddForceAtPosition(hit.x * direction.normalized / dist , Camera.main.transform.position);
			}
		}
		
	}
	
	public void rendererenable(){
		GetComponent<Renderer>().enabled=true;
	}

	IEnumerator smaller(){
		Vector3 startscale=transform.localScale;
		while(true)
		{
			transform.localScale -=startscale*0.05f;
			if(transform.localScale.x<=0.1f)
				Destroy(gameObject);
			yield return new WaitForSeconds(0.1f);
		}
	}
}
