/*
 * Targets are named by number, and the object named 1 raises itself at start. When a target goes
 * down, it picks a random other number from 1 to 9 and sends goup to the object with that name, so
 * the raise passes from target to target. The hint arrow appears if a raised target stays unhit
 * for three seconds.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
public class moving2 : MonoBehaviour {
	public float limitx;
	public float uplimitx;
	public GameObject arrow;
	public float speeding=0.2f;
	public int negativex=1;
	public int nomovex=1;
	public bool moving;
	public int tempnumber;
	public int health=5;
	int temphealth=5;
	public float timer;
	public float timetemp;
	public bool shot;
	public bool dead=true;
	public string tempstring=string.Empty;
	public AudioClip activate;
	public AudioClip deactivate;
	
	public IEnumerator Start () {
		temphealth=health;
		if(gameObject.name=="1")
			yield return StartCoroutine(goup());
	}
	
	public void FixedUpdate () {
		// The target slides along local x only while it is up and moving. Subtracting timer
		// resumes the PingPong phase where the last raise left off instead of jumping.
		if(!dead)
		if(moving)
		  transform.localPosition=new Vector3(limitx+nomovex*negativex*Mathf.PingPong((Time.time-timer)*speeding,uplimitx),transform.localPosition.y,transform.localPosition.z);
	}
	public void gotshot(Vector2 reduce){
		if(dead)
			return;
		health-=(int)reduce.x;
		if(health<=0)
		{
			dead=true;
			StartCoroutine(godown());
			GetComponent<AudioSource>().PlayOneShot(deactivate);
		}
		if(!dead)
			shot=true;
	}
	public IEnumerator goup(){
		GetComponent<AudioSource>().PlayOneShot(activate);
		health=temphealth;
		// The target steps 5 degrees per frame and then snaps to an exact angle, because the loop
		// can stop short of the target angle.
		while(transform.eulerAngles.x>280)
		{
			transform.eulerAngles-=new Vector3(5,0,0);
			yield return null;
		}
		StartCoroutine(timer2());
		transform.eulerAngles=new Vector3(273,0,180);
		dead=false;
		timer=Time.time-timetemp;
	}
	public IEnumerator godown(){
		timetemp=Time.time-timer;
		shot=false;
		arrow.GetComponent<Renderer>().enabled=false;
		addcoin.ins.add(1,transform.position);
		while(transform.eulerAngles.x<350)
		{
			transform.eulerAngles+=new Vector3(5,0,0);
			yield return null;
		}
		transform.eulerAngles=new Vector3(357,0,180);
		// Integer Random.Range excludes 10, so this picks from 1 to 9 and retries until the number
		// differs from this object's name.
		tempnumber=Random.Range(1,10);
		while(""+tempnumber==gameObject.name)
		{
			tempnumber=Random.Range(1,10);
		}	
		tempstring=""+tempnumber;
		GameObject.Find(""+tempstring).SendMessage("goup");
	}
	
	public IEnumerator timer2(){
		yield return new WaitForSeconds(3f);
		// The arrow is shown only if the target has stayed up for three seconds without being hit.
		if(shot || dead)
			yield break;
		arrow.GetComponent<Renderer>().enabled=true;
	}
}
