/*
 * When shot, awards a coin, disables the melon's own body and plays a random sound and the effect.
 * It then reveals each child rigidbody piece and flings it outward from the centre. Finally it
 * destroys the waiting children and detaches the rest.
 */
using UnityEngine;

public class melon : MonoBehaviour {
	public ParticleSystem effect;
	public AudioClip[] melonsx;
	
	public void gotshot(Vector2 hit){
		addcoin.ins.add(1,transform.position);
		GetComponent<Collider>().enabled=false;
		GetComponent<Rigidbody>().isKinematic=true;
		GetComponent<Renderer>().enabled=false;
		GetComponent<AudioSource>().PlayOneShot(melonsx[Random.Range(0,melonsx.Length)]);
		effect.Play();
		Rigidbody[] parts=gameObject.GetComponentsInChildren<Rigidbody>();
		for (int i = 0; i < parts.Length; i++)
		{
			// GetComponentsInChildren also returns this object's own rigidbody, which is skipped
			// here.
			if(parts[i]!=GetComponent<Rigidbody>())
			{
				parts[i].GetComponent<Renderer>().enabled=true;
				parts[i].GetComponent<Collider>().enabled=true;
				parts[i].GetComponent<Rigidbody>().isKinematic=false;
				parts[i].GetComponent<Rigidbody>().useGravity=true;
				Vector3 direction = parts[i].transform.position - transform.position;
				// The outward force is hit.x divided by the camera distance, so melons farther
				// away burst more gently.
				float dist = Vector3.Distance(Camera.main.transform.position, transform.position);
				parts[i].GetComponent<Rigidbody>().AddForceAtPosition(hit.x * direction.normalized / dist , transform.position);
			}
		}
		waiting[] wtng=GetComponentsInChildren<waiting>();
		foreach (waiting wt in wtng) {
			Destroy(wt.gameObject);
		}
		transform.DetachChildren();
	}
}
