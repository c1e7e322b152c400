/*
 * Takes damage per hit, playing a sound while health stays positive, otherwise paying a coin and
 * breaking apart.
 */
using UnityEngine;

public class barexplode : MonoBehaviour
{
	public AudioClip hit;
	public int health=3;
	public void gotshot(Vector2 reduce){
		// Only reduce.x counts, truncated toward zero: 2.7 removes 2 health.
		health-=(int)reduce.x;
		if(health>0){
			GetComponent<AudioSource>().PlayOneShot(hit);
		} else {
			addcoin.ins.add(1, transform.position);
			gameObject.SetActiveRecursively(true);
			waiting[] w = GetComponentsInChildren<waiting>();
			foreach(waiting aw in w){ Destroy(aw.gameObject); }
			transform.DetachChildren();
			Destroy(this.gameObject);
			
		}
	}	
}
