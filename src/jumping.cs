/*
 * A shot pushes the object away from the main camera, scaled by hit.x and a random factor from 0.8
 * to 1.2. Touching Bottom deactivates the object. If dest is set, touching Terrain starts a shrink
 * four seconds later that ends in deactivation.
 */
using UnityEngine;
using System.Collections;

public class jumping : MonoBehaviour {

	public bool dest;
	public void gotshot(Vector2 hit){
		direction = transform.position - Camera.main.transform.position;
		randomiser = Random.Range(0.8f,1.2f);
		GetComponent<Rigidbody>().AddForceAtPosition(hit.x * direction.normalized * randomiser, Camera.main.transform.position);
	}
	
	public Vector3 direction;
	public float randomiser=1;
	public IEnumerator OnCollisionEnter(Collision hit){
		if(hit.gameObject.name=="Bottom")
		{
			gameObject.SetActive(false);
		}
		else if(dest && hit.gameObject.name=="Terrain")
		{
			// Clearing dest means only the first Terrain contact starts the shrink.
			dest=false;
			yield return new WaitForSeconds(4);
			startscale=transform.localScale;
			InvokeRepeating("smaller",0.1f,0.2f);
		}
	}

	public Vector3 startscale;
	public void smaller(){
		transform.localScale -=startscale*0.05f;
		if(transform.localScale.x<=0)
		{
			gameObject.SetActive(false);
		}
	}
}
