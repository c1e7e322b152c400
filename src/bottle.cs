/*
 * Plays a sound and pushes the bottle away from the main camera when it is shot. It is destroyed
 * on touching Bottom, or shrinks away four seconds after landing on Terrain.
 */
using UnityEngine;
using System.Collections;

public class bottle : MonoBehaviour {
	public AudioClip bottlesx;
	bool destroyed;
	
	public void gotshot(Vector2 hit){
		GetComponent<AudioSource>().PlayOneShot(bottlesx);
		Vector3 direction = transform.position - Camera.main.transform.position;
		float dist = Vector3.Distance(Camera.main.transform.position, transform.position);
		// The force equals hit.x divided by the camera distance. For example, hit.x 10 at distance
		// 5 gives a force of magnitude 2.
		GetComponent<Rigidbody>().AddForceAtPosition(hit.x * direction.normalized / dist , Camera.main.transform.position);
		
	}
	
	public IEnumerator OnCollisionEnter (Collision hit) {
		// Setting destroyed means only the first Terrain contact starts the shrinking.
		if(destroyed)
			yield break;
		
		if(hit.gameObject.name=="Bottom")
		{
			Destroy(gameObject);
		}
		else if(hit.gameObject.name=="Terrain")
		{
			destroyed=true;
			yield return new WaitForSeconds(4);
			StartCoroutine("smaller");
		}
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
