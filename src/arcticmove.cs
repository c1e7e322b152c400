/*
 * Drives a pop-up target that tilts up on its local x axis with iTween, stays live until its
 * health runs out or about six seconds pass, then tilts back and reports itself to an ancestor's
 * add handler. Update and the coroutines share dead, stop and timer. dead blocks damage while the
 * target is lowered, and stop freezes the whole cycle. goup has to be started from outside to
 * raise the target again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class arcticmove : MonoBehaviour {
	public int health=5;
	public float timer;
	public float timer2=0;
	public bool dead=true;
	public AudioClip activate;
	public AudioClip normalshots;
	public AudioClip headshots;
	public float appearlength=1;
	public float timetemp=0;
	public float degreetemp;
	int temphealth=5;
	public bool shot;
	public bool stop;
	GameObject arcticmenu;
	public void Start(){
		arcticmenu=GameObject.Find("Arctic Menu");
		gameObject.layer = 0;
		degreetemp=transform.localEulerAngles.x;
		appearlength=1;
		temphealth=health;
	} 
	// Update is called once per frame
	public void Update () {
		if(!stop)
		{
			if(!dead)
			{
				timer += Time.deltaTime;
			}
			if(timer>6)
			{
				// godown zeroes timer before its first yield, so this starts one lowering rather
				// than one per frame.
				StartCoroutine(godown());
			}
		}
	}
	public void healthreduce(int reduce){
		if(dead)
			return;
		
		// Only the magnitude is subtracted. A negative reduce marks a headshot, which is worth 30
		// points instead of 10.
		health-=Mathf.Abs(reduce);
		if(health<=0)
		{
			addcoin.ins.add(1,transform.position);
			dead=true;
			timer=0;
			if(Mathf.Sign(reduce)==-1)
			{
				arcticmenu.SendMessage("addpoint",30);
				GetComponent<AudioSource>().PlayOneShot(headshots);
			}
			else
			{
				arcticmenu.SendMessage("addpoint",10);
				GetComponent<AudioSource>().PlayOneShot(normalshots);
			}
			
			
			StartCoroutine(godown());
		}
	}
	public void deadf(bool stopit){
		if(stopit)
			stop=true;
		else
			stop=false;
	}
	
	public IEnumerator goup(){
		if(!dead)
			yield break;
			
		if(!stop)
		{
			health=temphealth;
				
			iTween.RotateTo(gameObject, iTween.Hash("x",0f,"time",appearlength,"easetype","easeInOutCirc","islocal",true));
			
			yield return new WaitForSeconds(appearlength);
			timer2=Time.time-timetemp;
			dead=false;

			// If stop was set while the target was rotating, it drops straight back to its lowered
			// angle instead of going live.
			if(stop)
			{
				dead=true;
				transform.localEulerAngles=new Vector3(degreetemp,transform.localEulerAngles.y,transform.localEulerAngles.z);
			}
		}
	}
	public IEnumerator godown(){
		if(stop)
			yield break;
		
		timer=0;

		iTween.RotateTo(gameObject, iTween.Hash("x",degreetemp,"time",appearlength,"easetype","easeInOutCirc","islocal",true));

		yield return new WaitForSeconds(appearlength);
		dead=true;
		timetemp=Time.time-timer2;
		if(!stop)
			SendMessageUpwards("add",this);
	}
	public IEnumerator resetit(){
		dead=true;
		timetemp=Time.time-timer2;
		health=0;
		timer=0;
		stop=true;
		yield return new WaitForSeconds(0.1f);
			// Any running tween is stopped before the angle is snapped, so an unfinished rotation
			// cannot override the reset pose.
			if(iTween.Count(gameObject)!=0)
				iTween.Stop(gameObject);
		yield return new WaitForSeconds(0.1f);
		transform.localEulerAngles=new Vector3(degreetemp,transform.localEulerAngles.y,transform.localEulerAngles.z);
	}
}
