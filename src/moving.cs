/*
 * While canmove is set, the target ping-pongs its local position each physics step. gotshot
 * removes health, and at zero godown awards a coin, sets dead and tips the target to -90 on local
 * z with DOTween. While dead, FixedUpdate counts three seconds and then starts goup, which resets
 * health to 5 and rotates the target upright before clearing dead.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class moving : MonoBehaviour {
	public float limitx;
	public float limity;
	public float limitz;
	public float uplimitx;
	public float uplimity;
	public float uplimitz;
	public float speeding=0.2f;
	public int negativex=1;
	public int negativey=1;
	public int negativez=1;
	public int nomovex=1;
	public int nomovey=1;
	public int nomovez=1;
	public bool canmove;
	public int health=5;
	public bool dead;
	float timer;
	public AudioClip activate;
	public AudioClip deactivate;
	
	AudioSource curaudio;
	
	public void Start () {
		curaudio=GetComponent<AudioSource>();
		gameObject.tag="aims";
	}
	
	void FixedUpdate () {
		if(dead)
		{
			timer+=Time.deltaTime;
			if(timer>=3)
			{
				timer=0;
				StartCoroutine("goup");
			}
			return;
		}
		if(!canmove)
		return;
		
		// Each axis is limit plus nomove*negative*PingPong(Time.time*speeding, uplimit). A nomove
		// of 0 freezes that axis, and a negative of -1 mirrors its range below limit.
		transform.localPosition=new Vector3(limitx+nomovex*negativex*Mathf.PingPong(Time.time*speeding,uplimitx),limity+nomovey*negativey*Mathf.PingPong(Time.time*speeding,uplimity),limitz+nomovez*negativez*Mathf.PingPong(Time.time*speeding,uplimitz));
	}
	public void gotshot(Vector2 reduce){
		if(dead)
			return;
		health-=(int)reduce.x;
		if(health<=0)
		{
			// godown sets dead before its first yield, so further shots are ignored while the
			// target falls.
			StartCoroutine(godown());
		}
	}

	public IEnumerator goup(){
		curaudio.clip=activate;
		GetComponent<AudioSource>().Play();
		health=5;
		yield return transform.DOLocalRotate(new Vector3(transform.localEulerAngles.x,transform.localEulerAngles.y,0),1).WaitForCompletion();
		dead=false;
	}
	public IEnumerator godown(){
		addcoin.ins.add(1,transform.position);
		curaudio.clip=deactivate;
		GetComponent<AudioSource>().Play();
		dead=true;
		yield return transform.DOLocalRotate(new Vector3(transform.localEulerAngles.x,transform.localEulerAngles.y,-90),1).WaitForCompletion();
	}
}
