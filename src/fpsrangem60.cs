/*
 * Sets up and runs one weapon variant on top of fpsrangemain. Start reads which attachment
 * renderers on guncode are visible. From that it enables the matching UI buttons, sets the m203 or
 * shotgun flag, chooses the magazine, its capacity and animation speed, and sends the zoom sprite.
 * The overrides then use that state: shootvoices plays the fire sound and refreshes the magazine
 * animation, reload runs a DOTween sequence, throwbullet ejects casings, and backforward fires the
 * underbarrel weapon. Start must run before these, because magazinenow is only assigned there.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class fpsrangem60 : fpsrangemain {
	/// <summary>
	/// The visible magazine chosen in Start; reload and animationadd play clips on its Animation
	/// component.
	/// </summary>
	GameObject magazinenow;
	public int shotgunbullet;
	/// <summary>
	/// Bullet count above which animationadd plays the "loop" clip instead of a per-count clip;
	/// Start overwrites this default.
	/// </summary>
	public int animstart=30;
	public void Start(){
		// The key joins the slot number with "sightsmaterial", so slot 2 reads "2sightsmaterial".
		// The value, 0 to 4, picks the colour variant of the sight sprite below.
		guntexture=PlayerPrefs.GetInt(""+PlayerPrefs.GetInt("slotnumbering")+"sightsmaterial");
		if(guncode.sightsmaterial[5].GetComponent<Renderer>().enabled)//thermal
			GameObject.Find("thermal").SendMessage("work","green");//thermal inspector

		// This is an else-if chain, so at most one side-rail button is enabled, checked in the
		// order Anpeq, Flash, Laser.
		if(guncode.siderailmaterial[0].GetComponent<Renderer>().enabled ||//Anpeq msui
			guncode.siderailmaterial[3].GetComponent<Renderer>().enabled)//Anpeq black
			GameObject.Find("SideAnpeq Button").SendMessage("enablethis");//SideAnpeq Button

		else if(guncode.siderailmaterial[1].GetComponent<Renderer>().enabled ||//Flash black
			guncode.siderailmaterial[4].GetComponent<Renderer>().enabled)//Flash black
			GameObject.Find("SideFlash Button").SendMessage("enablethis");//SideFlash Button

		else if(guncode.siderailmaterial[2].GetComponent<Renderer>().enabled ||//Laser black
			guncode.siderailmaterial[5].GetComponent<Renderer>().enabled)//Laser black
			GameObject.Find("SideLaser Button").SendMessage("enablethis");//SideLaser Button

		// The M203 check comes first, so if both M203 and shotgun renderers were visible only m203
		// would be set. backforward branches on these two flags.
		if(guncode.bottomrailmaterial[2].GetComponent<Renderer>().enabled ||//M203 msui
			guncode.bottomrailmaterial[16].GetComponent<Renderer>().enabled){//M203 black
			GameObject.Find("Bomb Button").SendMessage("enablethis");//Bomb Button
			m203=true;
		}
		else if(guncode.bottomrailmaterial[5].GetComponent<Renderer>().enabled ||//shotgun msui
			guncode.bottomrailmaterial[19].GetComponent<Renderer>().enabled){//shotgun black
			GameObject.Find("Shotgun Button").SendMessage("enablethis");//Shotgun
			shotgun=true;
		}
		
		//Magazine
		if(guncode.magazinematerial[0].GetComponent<Renderer>().enabled){//magazine black
			bulletfull=100;
			animstart=3;
			magazinenow=guncode.magazinematerial[0];
		}else if(guncode.magazinematerial[2].GetComponent<Renderer>().enabled){//magazine gold
			bulletfull=100;
			animstart=4;
			magazinenow=guncode.magazinematerial[2];
		}else{//magazine msui
			bulletfull=30;
			animstart=30;
			magazinenow=guncode.magazinematerial[1];
		}
		
		// Each clip's speed becomes length / firerate * 0.5. For example, a 0.2 s clip with
		// firerate 0.1 plays at 0.2 / 0.1 * 0.5 = 1.
		if(magazinenow!=null){
		AnimationState animState;
		foreach (AnimationState state in magazinenow.GetComponent<Animation>())
		{  
		// The clip is looked up again by its name through the Animation indexer so its speed can
		// be set.
		animState = magazinenow.GetComponent<Animation>()[state.name];animState.speed =animState.length/firerate*.5f;}
		}
		// Called after bulletfull is assigned above.
		startbullet();
		
		//zoom Image
		if(guncode.sightsnumber==0){
			GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_acog"));//zoom image
		}
		else if(guncode.sightsnumber==1){
			// Within each sight family, guntexture 0 to 4 picks variant a to e. Any other value
			// sends no sprite, but the colored crosshair is still enabled.
			if(guntexture==0)
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/mm_aim_aimpointsight_a"));//zoom image
			if(guntexture==1)
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/m60_aim_aimpointsight_b"));//zoom image
			if(guntexture==2)
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/m60_aim_aimpointsight_c"));//zoom image
			if(guntexture==3)
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/m60_aim_aimpointsight_d"));//zoom image
			if(guntexture==4)
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/m60_aim_aimpointsight_e"));//zoom image
			GameObject.Find("colored crosshair").SendMessage("work");
		}
		else if(guncode.sightsnumber==2){
			if(guntexture==0)
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/mm_aim_holographic_a"));//zoom image
			if(guntexture==1)
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/m60_aim_holographic_b"));//zoom image
			if(guntexture==2)
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/m60_aim_holographic_c"));//zoom image
			if(guntexture==3)
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/m60_aim_holographic_d"));//zoom image
			if(guntexture==4)
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/m60_aim_holographic_e"));//zoom image
			GameObject.Find("colored crosshair").SendMessage("work");
		}
		else if(guncode.sightsnumber==3){
			if(guntexture==0)
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/mm_aim_reflex_a"));//zoom image
			if(guntexture==1)
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/m60_aim_reflex_b"));//zoom image
			if(guntexture==2)
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/m60_aim_reflex_c"));//zoom image
			if(guntexture==3)
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/m60_aim_reflex_d"));//zoom image
			if(guntexture==4)
				GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/m60_aim_reflex_e"));//zoom image
			GameObject.Find("colored crosshair").SendMessage("work");
		}
		else if(guncode.sightsnumber==5){
			// Sight 4 gets no zoom sprite here; it is the case checkpositioning reports as true.
			GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/nv_scope"));//zoom image
		}
		
	}
	
	/// <summary>
	/// Muzzle slots 0 to 9 are checked in order, and only the first visible one plays a sound and
	/// gets the "Startbuild" message. Slots 4 and 9 use shootgunsl instead of shootgun. With no
	/// visible muzzle there is no sound, but animationadd still runs.
	/// </summary>
	public override void shootvoices(){
		if(guncode.muzzlematerial[0].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[0].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.muzzlematerial[1].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[1].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.muzzlematerial[2].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[2].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.muzzlematerial[3].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[3].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.muzzlematerial[4].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.muzzlematerial[4].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.muzzlematerial[5].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[5].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.muzzlematerial[6].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[6].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.muzzlematerial[7].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[7].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.muzzlematerial[8].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.muzzlematerial[8].BroadcastMessage("Startbuild","1");
		}
		else if(guncode.muzzlematerial[9].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.muzzlematerial[9].BroadcastMessage("Startbuild","1");
		}
		// Refreshes the magazine animation after every shot so it matches the current bullet
		// count.
		animationadd();
	}
	
	/// <summary>
	/// Each tween is awaited, so the steps run one after another: 0.2 + 4 × 0.3 + 0.2 = 1.6 s in
	/// total. reloadbullet runs only once the whole sequence has finished.
	/// </summary>
	public override IEnumerator reload(){
		yield return guncode.bodymaterial[2].transform.DOLocalRotate(new Vector3(90,0,0),.2f).WaitForCompletion();
		GetComponent<AudioSource>().PlayOneShot(magazine);//magazine audio
		yield return magazinepiece.transform.DOLocalMoveX(-.15f,.3f).WaitForCompletion();
		yield return magazinepiece.transform.DOLocalMoveY(-6,.3f).WaitForCompletion();
		// Plays the clip named after the capacity, "100" or "30", while the magazine is lowered
		// out of view at Y -6.
		magazinenow.GetComponent<Animation>().Play(""+bulletfull);
		yield return magazinepiece.transform.DOLocalMoveY(0,.3f).WaitForCompletion();
		yield return magazinepiece.transform.DOLocalMoveX(0,.3f).WaitForCompletion();
		yield return guncode.bodymaterial[2].transform.DOLocalRotate(new Vector3(0,0,0),.2f).WaitForCompletion();
		reloadbullet();
	}

	/// <summary>
	/// bulletcount cycles 1 to 9: it resets to 1 on reaching 10, so successive "jump" messages get
	/// a rotating index.
	/// </summary>
	public override IEnumerator throwbullet(){
		bulletcount++;
		if(bulletcount==10)
			bulletcount=1;
		guncode.bodymaterial[0].BroadcastMessage("jump",bulletcount);//Bullet
		yield return null;
	}

	/// <summary>
	/// Stop comes first so the new clip starts from its beginning. With animstart 30 and 25 bullets
	/// left, the clip "25" plays; with 31 bullets left, "loop" plays.
	/// </summary>
	public void animationadd(){
		magazinenow.GetComponent<Animation>().Stop();
		if(bullet>animstart)
			magazinenow.GetComponent<Animation>().Play("loop");
		else
			magazinenow.GetComponent<Animation>().Play(""+bullet);
	}

	/// <summary>
	/// Only the default sight, number 0, narrows the field of view to 10; other sights leave it
	/// unchanged.
	/// </summary>
	public override void fieldofview(){
		if(guncode.sightsnumber==0)//default sights
			Camera.main.fieldOfView=10;
	}
	/// <summary>
	/// Both underbarrel entry points start the same coroutine, which picks shotgun or M203 from the
	/// flags set in Start.
	/// </summary>
	public override IEnumerator bombf(){
		StartCoroutine(backforward());
		yield return null;
	}
	public override IEnumerator shotgunf(){
		StartCoroutine(backforward());
		yield return null;
	}
	public IEnumerator backforward(){
		// shotgunwaited is cleared before the sequence and set back at its end, so a call made
		// mid-sequence does nothing. If checkgrenadeshooting returns false, nothing runs and the
		// gate stays open.
		if(shotgunwaited){
			if(checkgrenadeshooting()){//checking
				shotgunwaited=false;
				if(shotgun){
					GetComponent<AudioSource>().PlayOneShot(shotguns);
					// A shotgun blast is eight shotgunfire calls made in the same frame.
					for(int i=0;i<8;i++)
				 		this.shotgunfire();
				}
				// Pump cycle: the slide part (index 7, or 21 on the black variant) moves to local
				// z .18. A "jump" is then sent with shotgunbullet, and the slide returns to z
				// .523209. Each step takes 0.3 s.
				if(shotgun){
					goback();
					yield return new WaitForSeconds(0.3f);
					if(guncode.bottomrailmaterial[5].GetComponent<Renderer>().enabled){
						guncode.bottomrailmaterial[5].BroadcastMessage("Startbuild","1");//Shotgun
						iTween.MoveTo(guncode.bottomrailmaterial[7], iTween.Hash("z",.18f,"time", 0.3f,"easetype","easeInOutCirc","islocal",true));
						yield return new WaitForSeconds(0.3f);
						guncode.bottomrailmaterial[5].BroadcastMessage("jump",shotgunbullet);//Shotgun
						iTween.MoveTo(guncode.bottomrailmaterial[7], iTween.Hash("z",.523209f,"time", 0.3f,"easetype","easeInOutCirc","islocal",true));
						yield return new WaitForSeconds(0.3f);
					}else if(guncode.bottomrailmaterial[19].GetComponent<Renderer>().enabled){
						guncode.bottomrailmaterial[19].BroadcastMessage("Startbuild","1");//Shotgun
						iTween.MoveTo(guncode.bottomrailmaterial[21], iTween.Hash("z",.18f,"time", 0.3f,"easetype","easeInOutCirc","islocal",true));
						yield return new WaitForSeconds(0.3f);
						guncode.bottomrailmaterial[19].BroadcastMessage("jump",shotgunbullet);//Shotgun
						iTween.MoveTo(guncode.bottomrailmaterial[21], iTween.Hash("z",.523209f,"time", 0.3f,"easetype","easeInOutCirc","islocal",true));
						yield return new WaitForSeconds(0.3f);
					}
				}
				else if(m203){
					// The existing round is reused, or one is created under bomb[2] (bomb[3] for
					// the black variant). After the throw, a fresh round is built.
					if(guncode.bottomrailmaterial[2].GetComponent<Renderer>().enabled){
						if(bomb[0]==null){
							bomb[0]=(GameObject)Instantiate(instbomb,Vector3.zero,Quaternion.identity);
							bomb[0].transform.parent=bomb[2].transform;
							bomb[0].transform.localPosition=Vector3.zero;
							bomb[0].transform.localEulerAngles=Vector3.zero;
							bomb[0].transform.localScale=new Vector3(1,1,1);
						}		
						GetComponent<AudioSource>().PlayOneShot(m203s);
						bomb[0].SendMessage("bombthrow");
						goback();
						yield return new WaitForSeconds(0.3f);
						// The field is cleared and refilled with a new instance; the thrown round
						// is not destroyed here and stays with its own object.
						bomb[0]=null;
						bomb[0]=(GameObject)Instantiate(instbomb,Vector3.zero,Quaternion.identity);
						bomb[0].transform.parent=bomb[2].transform;
						bomb[0].transform.localPosition=Vector3.zero;
						bomb[0].transform.localEulerAngles=Vector3.zero;
						bomb[0].transform.localScale=new Vector3(1,1,1);
						// The new round starts at local x -2. The rail part opens to z .7, the
						// round slides to x 0, and the part closes to z .04452525; its renderer is
						// then hidden.
						bomb[0].transform.localPosition=new Vector3(-2,bomb[0].transform.localPosition.y,bomb[0].transform.localPosition.z);
						
						iTween.MoveTo(guncode.bottomrailmaterial[3], iTween.Hash("z",.7f,"time", 0.3f,"easetype","easeInOutCirc","islocal",true));
						yield return new WaitForSeconds(0.3f);
						iTween.MoveTo(bomb[0], iTween.Hash("x",0f,"time", 0.3f,"easetype","easeInOutCirc","islocal",true));
						yield return new WaitForSeconds(0.3f);
						iTween.MoveTo(guncode.bottomrailmaterial[3], iTween.Hash("z",.04452525f,"time", 0.3f,"easetype","easeInOutCirc","islocal",true));
						yield return new WaitForSeconds(0.3f);
						bomb[0].GetComponent<Renderer>().enabled=false;
					}else
					if(guncode.bottomrailmaterial[16].GetComponent<Renderer>().enabled){
						if(bomb[0]==null){
							bomb[0]=(GameObject)Instantiate(instbomb,Vector3.zero,Quaternion.identity);
							bomb[0].transform.parent=bomb[3].transform;
							bomb[0].transform.localPosition=Vector3.zero;
							bomb[0].transform.localEulerAngles=Vector3.zero;
							bomb[0].transform.localScale=new Vector3(1,1,1);
						}		
						GetComponent<AudioSource>().PlayOneShot(m203s);
						bomb[0].SendMessage("bombthrow");
						goback();
						yield return new WaitForSeconds(0.3f);
						bomb[0]=null;
						bomb[0]=(GameObject)Instantiate(instbomb,Vector3.zero,Quaternion.identity);
						bomb[0].transform.parent=bomb[3].transform;
						bomb[0].transform.localPosition=Vector3.zero;
						bomb[0].transform.localEulerAngles=Vector3.zero;
						bomb[0].transform.localScale=new Vector3(1,1,1);
						bomb[0].transform.localPosition=new Vector3(-2,bomb[0].transform.localPosition.y,bomb[0].transform.localPosition.z);
						
						iTween.MoveTo(guncode.bottomrailmaterial[17], iTween.Hash("z",.7f,"time", 0.3f,"easetype","easeInOutCirc","islocal",true));
						yield return new WaitForSeconds(0.3f);
						iTween.MoveTo(bomb[0], iTween.Hash("x",0f,"time", 0.3f,"easetype","easeInOutCirc","islocal",true));
						yield return new WaitForSeconds(0.3f);
						iTween.MoveTo(guncode.bottomrailmaterial[17], iTween.Hash("z",.04452525f,"time", 0.3f,"easetype","easeInOutCirc","islocal",true));
						yield return new WaitForSeconds(0.3f);
						bomb[0].GetComponent<Renderer>().enabled=false;
					}
			}
					// Runs after either branch and wraps from 4 back to 1, so from then on the
					// value cycles 1, 2, 3.
					shotgunbullet++;
					if(shotgunbullet==4)
						shotgunbullet=1;
					shotgunwaited=true;
			}
		}
	}
	
	/// <summary>
	/// True only for sight number 4; every other sight returns false.
	/// </summary>
	public override bool checkpositioning(){
		if(guncode.sightsnumber==4)//bomb
			return true;
		else
			return false;
	}
	/// <summary>
	/// Moves gunnow to the centered pose (x 0, y -.114) over 0.3 s; z stays at 1.090901.
	/// </summary>
	public override IEnumerator positionit(){
		yield return gunnow.transform.DOLocalMove(new Vector3(0,-.114f,1.090901f),.3f).WaitForCompletion();
	}
	/// <summary>
	/// Returns gunnow to the offset pose (x .1366002, y -.117) over 0.3 s, with the same z.
	/// </summary>
	public override IEnumerator unpositionit(){
		yield return gunnow.transform.DOLocalMove(new Vector3(.1366002f,-.117f,1.090901f),.3f).WaitForCompletion();
	}
	}
