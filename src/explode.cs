/*
 * On each left click, casts a ray from the main camera through the cursor, out to 500 units. It
 * then sends gotshot with power to every rigidbody within radius of the hit point, except those
 * tagged notouch.
 */
using UnityEngine;

public class explode : MonoBehaviour {
	public Ray ray;
	public RaycastHit hit;
	public Collider[] colliders;
	public float radius=5f;
	public float power=10f;
	
	public void Update () {
		if(Input.GetMouseButtonDown(0) )
		{	
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit, 500)) {
				Debug.DrawLine (ray.origin, hit.point);
				colliders = Physics.OverlapSphere(hit.point, radius);
				foreach (Collider hitCollider in colliders)
				{
					if (hitCollider.GetComponent<Rigidbody>()!=null && hitCollider.tag!="notouch")
					{
						hitCollider.transform.SendMessage("gotshot",new Vector2(power,0));
					}
				}
			}
		}
	}
}
