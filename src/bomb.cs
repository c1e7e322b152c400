/*
 * bombthrow detaches the bomb from its parent, turns on its physics, spins it and launches it
 * forward and up, then destroys it after six seconds. On its first trigger contact it spawns exp
 * and sends gotshot with damage to each object tagged aims within radius.
 */
using UnityEngine;
using System.Collections;

public class bomb : MonoBehaviour {
	public GameObject exp;
	public float radius=0.3f;
	public float forwardforce=14;
	public float upforce=1.5f;
	public Vector2 damage=new Vector2(10000f,10000f);
	
	public IEnumerator bombthrow () {
		transform.parent=null;
		GetComponent<Collider>().enabled=true;
		GetComponent<Renderer>().enabled=true;
		GetComponent<Rigidbody>().isKinematic=false;
		GetComponent<Rigidbody>().useGravity=true;
		GetComponent<ConstantForce>().enabled=true;
		GetComponent<Rigidbody>().AddRelativeTorque(Vector3.up*10);
		GetComponent<Rigidbody>().AddRelativeForce(Vector3.forward*1000*forwardforce);
		GetComponent<Rigidbody>().AddRelativeForce(Vector3.up*80*upforce);
		yield return new WaitForSeconds(6);
		Destroy(gameObject);
	}
	
	public void OnTriggerEnter (Collider hit) {
		// The sphere is centred on the bomb at the moment of contact, not on the collider it
		// struck.
		Collider[] hitColliders = Physics.OverlapSphere(transform.position, radius);
		Instantiate(exp,transform.position,transform.rotation);
		foreach (Collider touched in hitColliders) 
		{
			if(touched.transform.tag=="aims")
			{
				touched.transform.SendMessage("gotshot",damage,SendMessageOptions.DontRequireReceiver);
			}
		}
		Destroy(gameObject);
	}
}
