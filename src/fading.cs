/*
 * Lowers the material's alpha by 0.01 every 0.05 seconds and then destroys the object. From an
 * alpha of 1.0 this takes about 95 steps, or roughly 4.75 seconds.
 */
using UnityEngine;
using System.Collections;

public class fading : MonoBehaviour {
	public IEnumerator Start () {
		yield return StartCoroutine(bombfade());
		Destroy(gameObject);
	}
	
	public IEnumerator bombfade(){
		while(GetComponent<Renderer>().material.color.a>0.05f)
		{
			Color c=GetComponent<Renderer>().material.color;
			c.a-=0.01f;
			GetComponent<Renderer>().material.color=c;
			yield return new WaitForSeconds(0.05f);
		}
	}
}
