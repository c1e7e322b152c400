/*
 * Configures a rifle from whichever attachment renderers are already enabled in the guncode
 * arrays, then drives its firing, under-barrel, stun and reload animations as coroutines. Start
 * must run first: it finds the bullet text, enables one UI button per rail, sets the m203 or
 * shotgun flag and fills the magazine. The coroutines share bullet, bulletfull and the flags
 * waited, reloading, shotgunwaited and stungunworking. Each coroutine clears its flag on entry and
 * restores it when it ends, so a call made while one is running does nothing.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;

public class shootgunm4 : shootgunmain {

/// <summary>
/// Moved along local Y by the reload tweens and shifted sideways in local X between them.
/// </summary>
public GameObject magazinepiece;
/// <summary>
/// True while stungunf runs, so a second stun request during the roughly 0.3 second animation
/// returns at once.
/// </summary>
bool stungunworking;

	// Use this for initialization
	public void Start () {
	// The bullet counter text must be found before the magazine fill below writes to it.
	bullettext=GameObject.Find("Bullet Text").GetComponent<Text>();
		// The null check keeps the first enabled top rail entry, so later enabled entries never
		// replace it; sidenow is chosen the same way below.
		for(int o=0; o<guncode.toprailmaterial.Length; o++){
		if(topnow==null && guncode.toprailmaterial[o].GetComponent<Renderer>().enabled==true){
		topnow=guncode.toprailmaterial[o];
		}
	}
		for(int s=0; s<guncode.siderailmaterial.Length; s++){
		if(sidenow==null && guncode.siderailmaterial[s].GetComponent<Renderer>().enabled==true){
		sidenow=guncode.siderailmaterial[s];
		}
	}
	// Side attachments repeat every five entries: 2, 7 and 12 give the laser button, 1, 6 and 11
	// the flash, and 0, 5 and 10 the Anpeq. The else-if order lets only one button be enabled,
	// with laser first, then flash.
	if(guncode.siderailmaterial[2].GetComponent<Renderer>().enabled==true || guncode.siderailmaterial[7].GetComponent<Renderer>().enabled==true || guncode.siderailmaterial[12].GetComponent<Renderer>().enabled==true){
	GameObject.Find("SideLaser Button").SendMessage("enablethis");
	}else if(guncode.siderailmaterial[1].GetComponent<Renderer>().enabled==true || guncode.siderailmaterial[6].GetComponent<Renderer>().enabled==true || guncode.siderailmaterial[11].GetComponent<Renderer>().enabled==true){
	GameObject.Find("SideFlash Button").SendMessage("enablethis");
	}else if(guncode.siderailmaterial[0].GetComponent<Renderer>().enabled==true || guncode.siderailmaterial[5].GetComponent<Renderer>().enabled==true || guncode.siderailmaterial[10].GetComponent<Renderer>().enabled==true){
	GameObject.Find("SideAnpeq Button").SendMessage("enablethis");
	}
	
		// The top rail repeats every four entries instead: 2, 6, 10 and 14 give the laser, down to
		// 0, 4, 8 and 12 for the Anpeq.
		if(guncode.toprailmaterial[2].GetComponent<Renderer>().enabled==true || guncode.toprailmaterial[6].GetComponent<Renderer>().enabled==true || guncode.toprailmaterial[10].GetComponent<Renderer>().enabled==true || guncode.toprailmaterial[14].GetComponent<Renderer>().enabled==true){
	GameObject.Find("TopLaser Button").SendMessage("enablethis");
	}else if(guncode.toprailmaterial[1].GetComponent<Renderer>().enabled==true || guncode.toprailmaterial[5].GetComponent<Renderer>().enabled==true || guncode.toprailmaterial[9].GetComponent<Renderer>().enabled==true || guncode.toprailmaterial[13].GetComponent<Renderer>().enabled==true){
	GameObject.Find("TopFlash Button").SendMessage("enablethis");
	}else if(guncode.toprailmaterial[0].GetComponent<Renderer>().enabled==true || guncode.toprailmaterial[4].GetComponent<Renderer>().enabled==true || guncode.toprailmaterial[8].GetComponent<Renderer>().enabled==true || guncode.toprailmaterial[12].GetComponent<Renderer>().enabled==true){
	GameObject.Find("TopAnpeq Button").SendMessage("enablethis");
	}
	// Index 2 sets m203 and index 6 sets shotgun, and backforward branches on these flags. Index
	// 10 only enables the stun button and sets neither flag.
	if(guncode.bottomrailmaterial[2].GetComponent<Renderer>().enabled==true){	
	GameObject.Find("Bomb Button").SendMessage("enablethis");
	m203=true;
	}else if(guncode.bottomrailmaterial[6].GetComponent<Renderer>().enabled==true){
	GameObject.Find("Shotgun Button").SendMessage("enablethis");
	shotgun=true;
	}else if(guncode.bottomrailmaterial[10].GetComponent<Renderer>().enabled==true){
	GameObject.Find("Stungun Button").SendMessage("enablethis");
	}
	// Capacity by magazine entry: 0 gives 30, 1 gives 15, 2 gives 30 and 3 gives 100. If none is
	// enabled, bulletfull keeps the value it already had.
	if(guncode.magazinematerial[0].GetComponent<Renderer>().enabled==true){
	bulletfull=30;
	}else if(guncode.magazinematerial[1].GetComponent<Renderer>().enabled==true){
	bulletfull=15;
	}else if(guncode.magazinematerial[2].GetComponent<Renderer>().enabled==true){
	bulletfull=30;
	}else if(guncode.magazinematerial[3].GetComponent<Renderer>().enabled==true){
	bulletfull=100;
	}
	bullet=bulletfull;
	bullettext.text=""+bullet;
	}
	
	// Update is called once per frame
	public void Update () {	
	if(Input.touchCount==1){
	}
	}
		
	/// <summary>
	/// Plays the stun clip by replacing the AudioSource clip rather than with PlayOneShot. Entries
	/// 15 and 17 get Startbuild true, and entry 13 is pushed to z -0.02 for 0.25 s before both are
	/// undone. Bullets are not used.
	/// </summary>
	public override IEnumerator stungunf(){
	if(stungunworking){
	yield break;
	}
	stungunworking=true;
	GetComponent<AudioSource>().clip=stunguns;
	GetComponent<AudioSource>().Play();
	guncode.bottomrailmaterial[15].GetComponent<Renderer>().SendMessage("Startbuild",true);
	guncode.bottomrailmaterial[17].GetComponent<Renderer>().SendMessage("Startbuild",true);
	guncode.bottomrailmaterial[13].transform.localPosition = new Vector3(guncode.bottomrailmaterial[13].transform.localPosition.x, guncode.bottomrailmaterial[13].transform.localPosition.y, -0.02f);
	yield return new WaitForSeconds(0.25f);
	guncode.bottomrailmaterial[13].transform.localPosition = new Vector3(guncode.bottomrailmaterial[13].transform.localPosition.x, guncode.bottomrailmaterial[13].transform.localPosition.y, 0f);
	guncode.bottomrailmaterial[15].GetComponent<Renderer>().SendMessage("Startbuild",false);
	guncode.bottomrailmaterial[17].GetComponent<Renderer>().SendMessage("Startbuild",false);
	yield return new WaitForSeconds(.05f);
	// Cleared 0.05 s after the visuals reset, so the next stun can start about 0.3 s after this
	// one.
	stungunworking=false;
	}

	/// <summary>
	/// Fires only when the previous shot finished, ammo remains and no reload is running. waited
	/// stays false until the end, so one shot takes one fixed step plus accuracy seconds.
	/// </summary>
	public override IEnumerator shoot(){
	if(waited && bullet>0 && !reloading){
	waited=false;
	trigger.transform.localEulerAngles=new Vector3(20, 0, 0);
	// The first enabled barrel entry from 0 to 3 picks the effect. Barrels 0 and 1 show a flash
	// renderer and a Light with the shootgun sound. Barrels 2 and 3 use shootgunsl and show a
	// renderer only. Emitters 12 to 15 belong to barrels 0 to 3.
	if(guncode.barrelmaterial[0].GetComponent<Renderer>().enabled==true){
	GetComponent<AudioSource>().PlayOneShot(shootgun);
	guncode.barrelmaterial[12].GetComponent<ParticleEmitter>().emit=true;
	guncode.barrelmaterial[4].GetComponent<Renderer>().enabled=true;
	guncode.barrelmaterial[5].GetComponent<Light>().enabled=true;
	}else if(guncode.barrelmaterial[1].GetComponent<Renderer>().enabled==true){
	GetComponent<AudioSource>().PlayOneShot(shootgun);
	guncode.barrelmaterial[13].GetComponent<ParticleEmitter>().emit=true;
	guncode.barrelmaterial[6].GetComponent<Renderer>().enabled=true;
	guncode.barrelmaterial[7].GetComponent<Light>().enabled=true;
	}else if(guncode.barrelmaterial[2].GetComponent<Renderer>().enabled==true){
	GetComponent<AudioSource>().PlayOneShot(shootgunsl);
	guncode.barrelmaterial[14].GetComponent<ParticleEmitter>().emit=true;
	guncode.barrelmaterial[8].GetComponent<Renderer>().enabled=true;
	}else if(guncode.barrelmaterial[3].GetComponent<Renderer>().enabled==true){
	GetComponent<AudioSource>().PlayOneShot(shootgunsl);
	guncode.barrelmaterial[15].GetComponent<ParticleEmitter>().emit=true;
	guncode.barrelmaterial[10].GetComponent<Renderer>().enabled=true;
	}
	// Bolt back and gun shifted 0.3 left for one fixed step, then the muzzle flash is hidden and
	// the bolt returns.
	bolt.transform.localPosition = new Vector3(bolt.transform.localPosition.x, bolt.transform.localPosition.y, -0.4f);
	gunnow.transform.position=new Vector3(gunnow.transform.position.x-0.3f, gunnow.transform.position.y, gunnow.transform.position.z);
	yield return new WaitForFixedUpdate();
	stopthemuzzle();
	bolt.transform.localPosition = new Vector3(bolt.transform.localPosition.x, bolt.transform.localPosition.y, 0);
	// Entries 24 to 35 act as a pool of 12 casings used in turn. After the twelfth shot
	// bulletcount goes from 11 to 12 and wraps to 0, so the next casing is entry 24 again.
	guncode.bottomrailmaterial[24+bulletcount].SendMessage("jump",1);
	bulletcount++;
	if(bulletcount==12){
	bulletcount=0;
	}
	// The gun stays kicked for accuracy seconds before the +0.3 shift reverses the earlier -0.3.
	// Only then is the bullet deducted and the text updated.
	yield return new WaitForSeconds(accuracy);
	gunnow.transform.position=new Vector3(gunnow.transform.position.x+0.3f, gunnow.transform.position.y, gunnow.transform.position.z);
	bullet--;
	bullettext.text=""+bullet;
	trigger.transform.localEulerAngles=new Vector3(0, 0, 0);
	waited=true;
	stopit();
	}
	}
	
	/// <summary>
	/// bombf and shotgunf both start backforward, which picks its branch from the flags set in
	/// Start.
	/// </summary>
	public override IEnumerator bombf(){
	StartCoroutine(backforward());
	yield return null;
	}
	
	public override IEnumerator shotgunf(){
	StartCoroutine(backforward());
	yield return null;
	}
	
	
	
	/// <summary>
	/// Guarded by shotgunwaited. The triggers coroutine runs alongside to tilt both under-barrel
	/// triggers, and the gun kicks 0.6 left before iTween eases it back to local x -1.55 over 0.25
	/// s.
	/// </summary>
	public IEnumerator backforward(){
	if(shotgunwaited){
	shotgunwaited=false;	
	StartCoroutine(triggers());
	gunnow.transform.position = new Vector3(gunnow.transform.position.x-0.6f, gunnow.transform.position.y, gunnow.transform.position.z);
	iTween.MoveTo (gunnow,iTween.Hash("x",-1.55f,"time", 0.25f,"easetype","easeInOutCirc","islocal",true));
		if(shotgun){
		// Overrides the 20 degree tilt from triggers until triggers resets it to 0 after 0.2 s.
		guncode.bottomrailmaterial[19].transform.localEulerAngles=new Vector3(10, 0, 0);
		guncode.bottomrailmaterial[36].SendMessage("Startbuild","gotcha");
		guncode.bottomrailmaterial[23].SendMessage("Startbuild","gotcha");
		guncode.bottomrailmaterial[16].GetComponent<ParticleEmitter>().emit=true;
		shotgunwaited=false;
		GetComponent<AudioSource>().PlayOneShot(shotguns);
		// The pump (entry 8) slides back by 0.05 per fixed step until z reaches 1.2. From 1.5 that
		// is about six steps. The shell is ejected, two fixed steps pass, then the pump returns to
		// 1.5.
		while(guncode.bottomrailmaterial[8].transform.localPosition.z>1.2f){
		guncode.bottomrailmaterial[8].transform.localPosition = new Vector3(guncode.bottomrailmaterial[8].transform.localPosition.x,guncode.bottomrailmaterial[8].transform.localPosition.y, guncode.bottomrailmaterial[8].transform.localPosition.z-0.05f);
		yield return new WaitForFixedUpdate();
		}
		throwbullet();
		yield return new WaitForFixedUpdate();
		yield return new WaitForFixedUpdate();
		while(guncode.bottomrailmaterial[8].transform.localPosition.z<1.5f){
		guncode.bottomrailmaterial[8].transform.localPosition = new Vector3(guncode.bottomrailmaterial[8].transform.localPosition.x,guncode.bottomrailmaterial[8].transform.localPosition.y, guncode.bottomrailmaterial[8].transform.localPosition.z+0.05f);
		yield return new WaitForFixedUpdate();
		}
		// The next under-barrel shot is allowed only once the pump is fully forward.
		shotgunwaited=true;
		}else if(m203){
		// The grenade (entry 20) is shown and jumped to z 1, then z 2, one fixed step each. It is
		// then parked at z 0.02, y -2, for the reload slide.
		guncode.bottomrailmaterial[21].transform.localEulerAngles=new Vector3(20, 0, 0);
		guncode.bottomrailmaterial[22].GetComponent<ParticleEmitter>().emit=true;
		shotgunwaited=false;
		GetComponent<AudioSource>().PlayOneShot(m203s);
		guncode.bottomrailmaterial[20].GetComponent<Renderer>().enabled=true;
		guncode.bottomrailmaterial[20].transform.localPosition= new Vector3(guncode.bottomrailmaterial[20].transform.localPosition.x, guncode.bottomrailmaterial[20].transform.localPosition.y, 1);
		yield return new WaitForFixedUpdate();
		guncode.bottomrailmaterial[20].transform.localPosition= new Vector3(guncode.bottomrailmaterial[20].transform.localPosition.x, guncode.bottomrailmaterial[20].transform.localPosition.y, 2);
		yield return new WaitForFixedUpdate();
		guncode.bottomrailmaterial[20].transform.localPosition= new Vector3(guncode.bottomrailmaterial[20].transform.localPosition.x, guncode.bottomrailmaterial[20].transform.localPosition.y, 0.02f);
		guncode.bottomrailmaterial[20].transform.localPosition= new Vector3(guncode.bottomrailmaterial[20].transform.localPosition.x, -2f, guncode.bottomrailmaterial[20].transform.localPosition.z);
		guncode.bottomrailmaterial[20].transform.localPosition= new Vector3(guncode.bottomrailmaterial[20].transform.localPosition.x, -2f, guncode.bottomrailmaterial[20].transform.localPosition.z);
		while(guncode.bottomrailmaterial[3].transform.localPosition.z<0.5f){
		guncode.bottomrailmaterial[3].transform.localPosition = new Vector3(guncode.bottomrailmaterial[3].transform.localPosition.x,guncode.bottomrailmaterial[3].transform.localPosition.y, guncode.bottomrailmaterial[3].transform.localPosition.z+0.03f);
		yield return new WaitForFixedUpdate();
		}
		// The grenade rises by 0.1 per fixed step. From -2 it stays below 0.385 after 23 steps
		// (0.3) and passes it on the 24th (0.4), so the next line snaps it back to exactly 0.385.
		while(guncode.bottomrailmaterial[20].transform.localPosition.y<0.385f){
		guncode.bottomrailmaterial[20].transform.localPosition = new Vector3(guncode.bottomrailmaterial[20].transform.localPosition.x,guncode.bottomrailmaterial[20].transform.localPosition.y+0.1f, guncode.bottomrailmaterial[20].transform.localPosition.z);
		yield return new WaitForFixedUpdate();
		}
		guncode.bottomrailmaterial[20].transform.localPosition = new Vector3(guncode.bottomrailmaterial[20].transform.localPosition.x,0.385f, guncode.bottomrailmaterial[20].transform.localPosition.z);
		yield return new WaitForFixedUpdate();
		// Entry 3 slides back in 0.03 steps to z 0.05 or below, then settles at 0.04 before the
		// grenade is hidden and shotgunwaited is restored.
		while(guncode.bottomrailmaterial[3].transform.localPosition.z>0.05f){
		guncode.bottomrailmaterial[3].transform.localPosition = new Vector3(guncode.bottomrailmaterial[3].transform.localPosition.x,guncode.bottomrailmaterial[3].transform.localPosition.y, guncode.bottomrailmaterial[3].transform.localPosition.z-0.03f);
		yield return new WaitForFixedUpdate();
		}
		guncode.bottomrailmaterial[3].transform.localPosition = new Vector3(guncode.bottomrailmaterial[3].transform.localPosition.x,guncode.bottomrailmaterial[3].transform.localPosition.y,0.04f);
		guncode.bottomrailmaterial[20].GetComponent<Renderer>().enabled=false;
		shotgunwaited=true;
		}
	 stopit();
	}
	}
	
	/// <summary>
	/// Skipped while a reload is running or the magazine is already full. The sound check tests
	/// entry 3 before entry 2.
	/// </summary>
	public override IEnumerator reload(){
	if(!reloading && bullet!=bulletfull){
	reloading=true;
	 if(guncode.magazinematerial[0].GetComponent<Renderer>().enabled==true){
	GetComponent<AudioSource>().PlayOneShot(magazine);
	}else if(guncode.magazinematerial[1].GetComponent<Renderer>().enabled==true){
	GetComponent<AudioSource>().PlayOneShot(magazine);
	}else if(guncode.magazinematerial[3].GetComponent<Renderer>().enabled==true){
	GetComponent<AudioSource>().PlayOneShot(drummagazine);
	}else if(guncode.magazinematerial[2].GetComponent<Renderer>().enabled==true){
	GetComponent<AudioSource>().PlayOneShot(dualmag1);
	}
	gunnow.transform.localEulerAngles=new Vector3 (gunnow.transform.localEulerAngles.x,gunnow.transform.localEulerAngles.y,0.1f);
		// With magazine 2, magazinecount toggles between 1 and 0 on each reload. First reload:
		// count becomes 1, so the piece drops fully to -2.5 at x 0. Second reload: count returns
		// to 0, so it drops only to -0.5 and shifts to x -0.15.
		if(guncode.magazinematerial[2].GetComponent<Renderer>().enabled==true){
		magazinecount++;
			if(magazinecount==2){
			magazinecount=0;
			}
		}
	if(guncode.magazinematerial[2].GetComponent<Renderer>().enabled==true && magazinecount==0){
	yield return magazinepiece.transform.DOLocalMoveY(-.5f,.6f).WaitForCompletion();
	magazinepiece.transform.localPosition = new Vector3(-0.15f, magazinepiece.transform.localPosition.y, magazinepiece.transform.localPosition.z);
	}else{
	yield return magazinepiece.transform.DOLocalMoveY(-2.5f,.6f).WaitForCompletion();
	magazinepiece.transform.localPosition = new Vector3(0, magazinepiece.transform.localPosition.y, magazinepiece.transform.localPosition.z);
	}
	// Each tween takes 0.6 s, so a reload lasts about 1.2 s. Ammo refills only after the piece is
	// back at y 0, and shoot stays blocked until reloading clears.
	yield return magazinepiece.transform.DOLocalMoveY(0f,.6f).WaitForCompletion();
	bullet=bulletfull;
	bullettext.text=""+bullet;
	reloading=false;
	}
	}
	
	/// <summary>
	/// Ejects the shotgun shell (entry 18) using the same jump message as the rifle casings.
	/// </summary>
	public void throwbullet(){
	guncode.bottomrailmaterial[18].SendMessage("jump",1);	
	}
	
	/// <summary>
	/// Waits 0.1 s, then tilts entry 19 to -10 degrees.
	/// </summary>
	public IEnumerator release(){

	yield return new WaitForSeconds(.1f);
	guncode.bottomrailmaterial[19].transform.localEulerAngles=new Vector3(-10, 0, 0);	
	}
	
	/// <summary>
	/// Stops every emitter started by shoot and backforward, whichever barrel or under-barrel
	/// fired.
	/// </summary>
	public void stopit(){
	guncode.barrelmaterial[12].GetComponent<ParticleEmitter>().emit=false;
	guncode.barrelmaterial[13].GetComponent<ParticleEmitter>().emit=false;
	guncode.barrelmaterial[14].GetComponent<ParticleEmitter>().emit=false;
	guncode.barrelmaterial[15].GetComponent<ParticleEmitter>().emit=false;
	guncode.bottomrailmaterial[22].GetComponent<ParticleEmitter>().emit=false;
	guncode.bottomrailmaterial[16].GetComponent<ParticleEmitter>().emit=false;
	}
	
	/// <summary>
	/// Hides all four muzzle flash renderers and both Lights, so it works whichever barrel is
	/// fitted.
	/// </summary>
	public void stopthemuzzle(){
	guncode.barrelmaterial[4].GetComponent<Renderer>().enabled=false;
	guncode.barrelmaterial[5].GetComponent<Light>().enabled=false;
	guncode.barrelmaterial[6].GetComponent<Renderer>().enabled=false;
	guncode.barrelmaterial[7].GetComponent<Light>().enabled=false;
	guncode.barrelmaterial[8].GetComponent<Renderer>().enabled=false;
	guncode.barrelmaterial[10].GetComponent<Renderer>().enabled=false;
	}
	
	/// <summary>
	/// Pulls both under-barrel triggers (19 and 21) to 20 degrees for 0.2 s, whichever attachment
	/// fired.
	/// </summary>
	public IEnumerator triggers(){
	guncode.bottomrailmaterial[19].transform.localEulerAngles=new Vector3(20, 0, 0);
	guncode.bottomrailmaterial[21].transform.localEulerAngles=new Vector3(20, 0, 0);
	yield return new WaitForSeconds(0.2f);
	guncode.bottomrailmaterial[19].transform.localEulerAngles=new Vector3(0, 0, 0);
	guncode.bottomrailmaterial[21].transform.localEulerAngles=new Vector3(0, 0, 0);
	}
}
