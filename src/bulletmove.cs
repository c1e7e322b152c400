/*
 * shoot moves the casing each physics step along an arc with random sideways drift and spin. It
 * then plays a random drop sound, hides the casing and destroys it 1.5 seconds later.
 */
using UnityEngine;
using System.Collections;

public class bulletmove : MonoBehaviour {
	public AudioClip[] bulletdrop;
	public int counter=20;
	public int counting=-20;
	public float multiplier=1;
	public float smaller;
	
	public IEnumerator shoot () {
		GetComponent<Renderer>().enabled=true;
		counter=-counting;
		float randomnumber1 = Random.Range(smaller,smaller*2);
		float randomnumber2 = Random.Range(0,smaller);
		while(counter>counting)
		{

			counter--;
			// The vertical step is (counter-12)*0.2. With counting -20, counter runs from 19 down
			// to -20, so the casing rises while counter is above 12 and then falls.
			transform.localPosition += new Vector3(randomnumber1*multiplier,(counter-12)*0.2f*multiplier,randomnumber2*multiplier);
			transform.localEulerAngles -= new Vector3(-0.2f*randomnumber1,10*randomnumber1,0);
			yield return new WaitForFixedUpdate();
		}
		
		GetComponent<AudioSource>().PlayOneShot(bulletdrop[Random.Range(0,bulletdrop.Length)]);
		
		gameObject.GetComponent<Renderer>().enabled=false;
		yield return new WaitForSeconds(1.5f);
		Destroy(gameObject);
	}
}
