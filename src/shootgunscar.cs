/*
 * Animates and counts ammunition for a modular rifle whose fitted parts are read from which
 * renderers in guncode's part arrays are enabled. Start reads the fit once: it enables the
 * matching UI buttons, sets the under-barrel mode flags and the magazine capacity, and caches
 * bullettext and magazinepiece, so it must run before the other methods. shoot, reload, stungunf
 * and backforward are coroutines that move parts, play sounds and switch particle emitters. Each
 * is guarded by a boolean (waited, reloading, stungunworking, shotgunwaited) that is cleared only
 * at its end, so a call made while one is running returns at once. bombf and shotgunf both route
 * to backforward, and stopit clears the emitters at the end of shoot and backforward.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Uses fixed indices into guncode's part arrays throughout, so reordering those arrays changes
/// which part each branch reads or moves.
/// </summary>
public class shootgunscar : shootgunmain
{

/// <summary>
/// Reassigned in Start by a scene lookup, so any value set in the Inspector is replaced; reload
/// slides this piece down and back up.
/// </summary>
public GameObject magazinepiece;
/// <summary>
/// True for the 0.3 s span of stungunf, so repeated calls during that time return at once.
/// </summary>
bool stungunworking;

/// <summary>
/// Played only by the grenade branch of backforward; the m203 branch plays m203s instead.
/// </summary>
public AudioClip scargrenades;

public void Start(){

	bullettext = GameObject.Find("Bullet Text").GetComponent<Text>();
	magazinepiece = GameObject.Find("scar_magazine");


	// Keeps the first enabled top-rail piece: the null check stops later matches from overwriting
	// it, and a topnow that is already set is left alone.
	for(int a=0; a<guncode.toprailmaterial.Length; a++){
		if(topnow == null && guncode.toprailmaterial[a].GetComponent<Renderer>().enabled){
			topnow = guncode.toprailmaterial[a];
		}
	}
	// Same first-enabled rule for the side rail.
	for(int a=0; a<guncode.siderailmaterial.Length; a++){
		if(sidenow == null && guncode.siderailmaterial[a].GetComponent<Renderer>().enabled){
			sidenow = guncode.siderailmaterial[a];
		}
	}



	// Side-rail pieces 0,5,10,15 share one button, 1,6,11,16 another and 2,7,12,17 a third. The
	// else-if order means only the first matching button is enabled; with pieces 5 and 6 both on,
	// only SideAnpeq receives enablethis.
	if(guncode.siderailmaterial[0].GetComponent<Renderer>().enabled || guncode.siderailmaterial[5].GetComponent<Renderer>().enabled ||  guncode.siderailmaterial[10].GetComponent<Renderer>().enabled  ||  guncode.siderailmaterial[15].GetComponent<Renderer>().enabled){
		GameObject.Find("SideAnpeq Button").SendMessage("enablethis");
	}else if(guncode.siderailmaterial[1].GetComponent<Renderer>().enabled || guncode.siderailmaterial[6].GetComponent<Renderer>().enabled ||  guncode.siderailmaterial[11].GetComponent<Renderer>().enabled  || guncode.siderailmaterial[16].GetComponent<Renderer>().enabled   ){
		GameObject.Find("SideFlash Button").SendMessage("enablethis");
	}else if(guncode.siderailmaterial[2].GetComponent<Renderer>().enabled || guncode.siderailmaterial[7].GetComponent<Renderer>().enabled ||  guncode.siderailmaterial[12].GetComponent<Renderer>().enabled || guncode.siderailmaterial[17].GetComponent<Renderer>().enabled    ){
		GameObject.Find("SideLaser Button").SendMessage("enablethis");
	}



	// Top-rail pieces repeat every three: 0,3,6 / 1,4,7 / 2,5,8, with the same first-match
	// precedence.
	if(guncode.toprailmaterial[0].GetComponent<Renderer>().enabled || guncode.toprailmaterial[3].GetComponent<Renderer>().enabled ||  guncode.toprailmaterial[6].GetComponent<Renderer>().enabled){
		GameObject.Find("TopAnpeq Button").SendMessage("enablethis");
	}else if(guncode.toprailmaterial[1].GetComponent<Renderer>().enabled || guncode.toprailmaterial[4].GetComponent<Renderer>().enabled ||  guncode.toprailmaterial[7].GetComponent<Renderer>().enabled  ){
		GameObject.Find("TopFlash Button").SendMessage("enablethis");
	}else if(guncode.toprailmaterial[2].GetComponent<Renderer>().enabled || guncode.toprailmaterial[5].GetComponent<Renderer>().enabled ||  guncode.toprailmaterial[8].GetComponent<Renderer>().enabled    ){
		GameObject.Find("TopLaser Button").SendMessage("enablethis");
	}

	// Bottom-rail piece 2 counts as m203, piece 17 as grenade and piece 6 as shotgun. These flags
	// pick the branch that backforward plays.
	if(guncode.bottomrailmaterial[2].GetComponent<Renderer>().enabled){
		GameObject.Find("Bomb Button").SendMessage("enablethis");
		m203=true;
	}else if(guncode.bottomrailmaterial[6].GetComponent<Renderer>().enabled){
		GameObject.Find("Shotgun Button").SendMessage("enablethis");
		shotgun=true;
	}else if(guncode.bottomrailmaterial[10].GetComponent<Renderer>().enabled){
		// Piece 10 enables the stungun button but sets no flag, so backforward with this fit plays
		// only the recoil and trigger motion.
		GameObject.Find("Stungun Button").SendMessage("enablethis");
	}else if(guncode.bottomrailmaterial[17].GetComponent<Renderer>().enabled){
		grenade=true;
		GameObject.Find("Grenade Button").SendMessage("enablethis");
	}



	// Capacity by fitted magazine: pieces 0, 2 and 4 give 30, piece 1 gives 15 and piece 3 gives
	// 100. With none enabled, bulletfull keeps whatever value it already had.
	if(guncode.magazinematerial[0].GetComponent<Renderer>().enabled){
		bulletfull = 30;		
	}else if(guncode.magazinematerial[1].GetComponent<Renderer>().enabled){
		bulletfull = 15;
	}else if(guncode.magazinematerial[2].GetComponent<Renderer>().enabled){
		bulletfull = 30;
	}else if(guncode.magazinematerial[3].GetComponent<Renderer>().enabled){
		bulletfull = 100;
	}else if(guncode.magazinematerial[4].GetComponent<Renderer>().enabled){
		bulletfull = 30;
	}
		bullet=bulletfull;
		bullettext.text = ""+bullet;
}

/// <summary>
/// Moves piece 13 to z -0.02 and starts pieces 22 and 23 for 0.25 s, then restores them. The extra
/// 0.05 s wait keeps the lock on briefly after the parts are back.
/// </summary>
public override IEnumerator stungunf(){
	if(stungunworking){
		yield break;
	}
		stungunworking=true;
		GetComponent<AudioSource>().clip = stunguns;
		GetComponent<AudioSource>().Play();
	
		guncode.bottomrailmaterial[13].transform.localPosition = new Vector3(guncode.bottomrailmaterial[13].transform.localPosition.x,guncode.bottomrailmaterial[13].transform.localPosition.y,-0.02f);
		guncode.bottomrailmaterial[22].GetComponent<Renderer>().SendMessage("Startbuild",true);
		guncode.bottomrailmaterial[23].GetComponent<Renderer>().SendMessage("Startbuild",true);
		yield return new WaitForSeconds(0.25f);
		guncode.bottomrailmaterial[13].transform.localPosition = new Vector3(guncode.bottomrailmaterial[13].transform.localPosition.x,guncode.bottomrailmaterial[13].transform.localPosition.y,0);
		guncode.bottomrailmaterial[22].GetComponent<Renderer>().SendMessage("Startbuild",false);
		guncode.bottomrailmaterial[23].GetComponent<Renderer>().SendMessage("Startbuild",false);
		yield return new WaitForSeconds(0.05f);
		stungunworking=false;
	}


/// <summary>
/// Fires one round. The enabled barrel piece picks the sound and muzzle emitter: barrel i uses
/// emitter i+7, with shootgunsl for barrels 2, 3 and 6. The gun then kicks, the counter drops and
/// the handguard recoils for accuracy seconds, which is also the delay before waited allows the
/// next shot.
/// </summary>
public override IEnumerator shoot(){
	// waited is the fire-rate lock. reloading blocks firing for the whole reload animation,
	// because bullet is refilled only at its end.
	if(!waited || bullet<=0 || reloading){
		yield break;
	}
		waited=false;
		trigger.transform.localEulerAngles = new Vector3(20,0,0);
		if(guncode.barrelmaterial[0].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.barrelmaterial[0].BroadcastMessage("Startbuild","1");
			guncode.barrelmaterial[7].GetComponent<ParticleEmitter>().emit=true;
		}else if(guncode.barrelmaterial[1].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.barrelmaterial[1].BroadcastMessage("Startbuild","1");
			guncode.barrelmaterial[8].GetComponent<ParticleEmitter>().emit=true;
		}else if(guncode.barrelmaterial[2].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.barrelmaterial[2].BroadcastMessage("Startbuild","1");
			guncode.barrelmaterial[9].GetComponent<ParticleEmitter>().emit=true;
		}else if(guncode.barrelmaterial[3].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.barrelmaterial[3].BroadcastMessage("Startbuild","1");
			guncode.barrelmaterial[10].GetComponent<ParticleEmitter>().emit=true;
		}else if(guncode.barrelmaterial[4].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.barrelmaterial[4].BroadcastMessage("Startbuild","1");
			guncode.barrelmaterial[11].GetComponent<ParticleEmitter>().emit=true;
		}else if(guncode.barrelmaterial[5].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgun);
			guncode.barrelmaterial[5].BroadcastMessage("Startbuild","1");
			guncode.barrelmaterial[12].GetComponent<ParticleEmitter>().emit=true;
		}else if(guncode.barrelmaterial[6].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(shootgunsl);
			guncode.barrelmaterial[6].BroadcastMessage("Startbuild","1");
			guncode.barrelmaterial[13].GetComponent<ParticleEmitter>().emit=true;
		}

		// Kicks the gun to x -2.2 for one fixed update before returning it to -2.
		gunnow.transform.position = new Vector3(-2.2f,gunnow.transform.position.y,gunnow.transform.position.z);
		yield return new WaitForFixedUpdate();
		gunnow.transform.position = new Vector3(-2f,gunnow.transform.position.y,gunnow.transform.position.z);
		// bulletcount wraps from 12 back to 1, so after the first wrap the value sent with jump
		// cycles from 1 through 11.
		guncode.bodymaterial[0].BroadcastMessage("jump",bulletcount);
			bulletcount++;
				if(bulletcount==12){
					bulletcount=1;
				}
		bullet--;
		bullettext.text = ""+bullet;

// These offsets are relative, and only the matching +0.35 after the wait returns the handguard
// pieces to their start, so they rely on this coroutine running to its end.
guncode.handguardmaterial[4].transform.localPosition += new Vector3(0,0,-0.35f);
guncode.handguardmaterial[5].transform.localPosition += new Vector3(0,0,-0.35f);
guncode.handguardmaterial[6].transform.localPosition += new Vector3(0,0,-0.35f);
guncode.handguardmaterial[7].transform.localPosition += new Vector3(0,0,-0.35f);


		yield return new WaitForSeconds(accuracy);
guncode.handguardmaterial[4].transform.localPosition += new Vector3(0,0,0.35f);
guncode.handguardmaterial[5].transform.localPosition += new Vector3(0,0,0.35f);
guncode.handguardmaterial[6].transform.localPosition += new Vector3(0,0,0.35f);
guncode.handguardmaterial[7].transform.localPosition += new Vector3(0,0,0.35f);
		trigger.transform.localEulerAngles = new Vector3(0,0,0);
		waited=true;
		// stopit also switches off emitters 14 and 15, so a shot ending while backforward runs
		// cuts those effects short too.
		stopit();


	}

/// <summary>
/// bombf and shotgunf start the same backforward; which launcher animation plays depends only on
/// the flags Start set.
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
/// Guarded by shotgunwaited, which stays false until the chosen branch finishes, so repeat presses
/// are ignored. triggers runs alongside it.
/// </summary>
public IEnumerator backforward(){
	if(!shotgunwaited){
		yield break;
	}
	 
		shotgunwaited=false;
		StartCoroutine(triggers());
		shotgunwaited=false;

		// The gun jumps back to x -2.5, and iTween eases it to local x -2 over 0.25 s.
		gunnow.transform.position = new Vector3(-2.5f,gunnow.transform.position.y,gunnow.transform.position.z);
		iTween.MoveTo(gunnow,iTween.Hash("x",-2f,"time",0.25f,"easetype","easeInOutCirc","islocal",true));

		if(shotgun){
			guncode.bottomrailmaterial[6].BroadcastMessage("Startbuild","gotcha");
			guncode.barrelmaterial[14].GetComponent<ParticleEmitter>().emit=true;
			guncode.bottomrailmaterial[6].BroadcastMessage("Startbuild","gotcha");
			guncode.barrelmaterial[14].GetComponent<ParticleEmitter>().emit=true;
		GetComponent<AudioSource>().PlayOneShot(shotguns);
			// Piece 8 slides by 0.025 per fixed update. From 1.5 it takes 12 steps down to 1.2,
			// the shell is thrown, then it takes 12 steps back to 1.5.
			while(guncode.bottomrailmaterial[8].transform.localPosition.z>1.2f){
				guncode.bottomrailmaterial[8].transform.localPosition -= new Vector3(0,0,0.025f);
				yield return new WaitForFixedUpdate();
			}
			throwbullet();
			while(guncode.bottomrailmaterial[8].transform.localPosition.z<1.5f){
				guncode.bottomrailmaterial[8].transform.localPosition += new Vector3(0,0,0.025f);
				yield return new WaitForFixedUpdate();
			}
		}else if(m203){
		guncode.barrelmaterial[15].GetComponent<ParticleEmitter>().emit=true;
		shotgunwaited=false;
		GetComponent<AudioSource>().PlayOneShot(m203s);

		//show the grenade round
		guncode.bottomrailmaterial[24].GetComponent<Renderer>().enabled=true;
		// The round moves forward through z 1 and 2 over two fixed updates. It is then parked at z
		// 0.01 and y -3, below the rail, before being raised.
		guncode.bottomrailmaterial[24].transform.localPosition = new Vector3(guncode.bottomrailmaterial[24].transform.localPosition.x,guncode.bottomrailmaterial[24].transform.localPosition.y,1);

		yield return new WaitForFixedUpdate();

		guncode.bottomrailmaterial[24].transform.localPosition = new Vector3(guncode.bottomrailmaterial[24].transform.localPosition.x,guncode.bottomrailmaterial[24].transform.localPosition.y,2);

		yield return new WaitForFixedUpdate();

		guncode.bottomrailmaterial[24].transform.localPosition = new Vector3(guncode.bottomrailmaterial[24].transform.localPosition.x,guncode.bottomrailmaterial[24].transform.localPosition.y,0.01f);
guncode.bottomrailmaterial[24].transform.localPosition = new Vector3(guncode.bottomrailmaterial[24].transform.localPosition.x,-3,guncode.bottomrailmaterial[24].transform.localPosition.z);


		//move blocker forward
		while(guncode.bottomrailmaterial[3].transform.localPosition.z<0.5f){
			guncode.bottomrailmaterial[3].transform.localPosition += new Vector3(0,0.0f,0.05f);
			yield return new WaitForFixedUpdate();
		}
		//raise the round
		while(guncode.bottomrailmaterial[24].transform.localPosition.y<0.36f){
			guncode.bottomrailmaterial[24].transform.localPosition += new Vector3(0,0.2f,0);
			yield return new WaitForFixedUpdate();
		}
		// Raising by 0.2 from -3 takes 17 steps and overshoots to about 0.4, so the round is
		// snapped back to 0.35.
		guncode.bottomrailmaterial[24].transform.localPosition = new Vector3(guncode.bottomrailmaterial[24].transform.localPosition.x,0.35f,guncode.bottomrailmaterial[24].transform.localPosition.z);
		yield return new WaitForFixedUpdate();
		while(guncode.bottomrailmaterial[3].transform.localPosition.z>0.05f){
			guncode.bottomrailmaterial[3].transform.localPosition -= new Vector3(0,0,0.05f);
			yield return new WaitForFixedUpdate();
		}
		// The blocker loop stops at or below 0.05, then z is fixed at 0.04 so its rest position
		// does not drift with float steps.
		guncode.bottomrailmaterial[3].transform.localPosition = new Vector3(guncode.bottomrailmaterial[3].transform.localPosition.x,guncode.bottomrailmaterial[3].transform.localPosition.y,0.04f);
		guncode.bottomrailmaterial[24].GetComponent<Renderer>().enabled=false;

		}else if(grenade){
		guncode.barrelmaterial[15].GetComponent<ParticleEmitter>().emit=true;
		shotgunwaited=false;
		GetComponent<AudioSource>().PlayOneShot(scargrenades);

		//show the grenade round
		guncode.bottomrailmaterial[24].GetComponent<Renderer>().enabled=true;
		guncode.bottomrailmaterial[24].transform.localPosition = new Vector3(guncode.bottomrailmaterial[24].transform.localPosition.x,guncode.bottomrailmaterial[24].transform.localPosition.y,1);

		yield return new WaitForFixedUpdate();

		guncode.bottomrailmaterial[24].transform.localPosition = new Vector3(guncode.bottomrailmaterial[24].transform.localPosition.x,guncode.bottomrailmaterial[24].transform.localPosition.y,2);

		yield return new WaitForFixedUpdate();

		guncode.bottomrailmaterial[24].transform.localPosition = new Vector3(guncode.bottomrailmaterial[24].transform.localPosition.x,guncode.bottomrailmaterial[24].transform.localPosition.y,0.01f);
guncode.bottomrailmaterial[24].transform.localPosition = new Vector3(guncode.bottomrailmaterial[24].transform.localPosition.x,-3,guncode.bottomrailmaterial[24].transform.localPosition.z);


		//move blocker back
		while(guncode.bottomrailmaterial[18].transform.localPosition.z>-1f){
			// Piece 18 moves back until z reaches -1, which opens room for the round before it
			// rises.
			guncode.bottomrailmaterial[18].transform.localPosition -= new Vector3(0,0,0.05f);
			yield return new WaitForFixedUpdate();
		}
		//raise the round
		while(guncode.bottomrailmaterial[24].transform.localPosition.y<0.32f){
			guncode.bottomrailmaterial[24].transform.localPosition += new Vector3(0,0.2f,0);
			yield return new WaitForFixedUpdate();
		}
		// From -3 the loop overshoots 0.32 to about 0.4, so y is set to 0.31.
		guncode.bottomrailmaterial[24].transform.localPosition = new Vector3(guncode.bottomrailmaterial[24].transform.localPosition.x,0.31f,guncode.bottomrailmaterial[24].transform.localPosition.z);
		yield return new WaitForFixedUpdate();
		while(guncode.bottomrailmaterial[18].transform.localPosition.z<-0.34f){
			guncode.bottomrailmaterial[18].transform.localPosition += new Vector3(0,0,0.05f);
			yield return new WaitForFixedUpdate();
		}
		// Piece 18 is pinned at -0.33 after returning past -0.34.
		guncode.bottomrailmaterial[18].transform.localPosition = new Vector3(guncode.bottomrailmaterial[18].transform.localPosition.x,guncode.bottomrailmaterial[18].transform.localPosition.y,-0.33f);
		guncode.bottomrailmaterial[24].GetComponent<Renderer>().enabled=false;

		}
		// Reached for every fit, including one with none of the three flags, where only the recoil
		// and trigger motion has played.
		shotgunwaited=true;
		stopit();


	}

/// <summary>
/// Refuses while already reloading or when full. Magazine 0 plays its clip in its own if; the
/// else-if chain then checks pieces 4, 1, 3 and 2.
/// </summary>
public override IEnumerator reload(){
	if(reloading || bullet==bulletfull){
		yield break;
	}
		reloading=true;

		if(guncode.magazinematerial[0].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(magazine);
		}
		if(guncode.magazinematerial[4].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(magazine);
		}else if(guncode.magazinematerial[1].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(magazine);
		}else if(guncode.magazinematerial[3].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(drummagazine);
		}else if(guncode.magazinematerial[2].GetComponent<Renderer>().enabled){
			GetComponent<AudioSource>().PlayOneShot(dualmag1);
		}
		
		gunnow.transform.localEulerAngles = new Vector3(gunnow.transform.localEulerAngles.x,gunnow.transform.localEulerAngles.y,0.1f);
		// For the dual magazine (piece 2), magazinecount toggles between 0 and 1 on each reload.
		// From 0, the first reload makes it 1 and takes the long -4.5 drop with x 0; the next
		// returns it to 0 and takes the short -1.5 drop with x -0.14.
		if(guncode.magazinematerial[2].GetComponent<Renderer>().enabled){
			magazinecount++;
			if(magazinecount==2){
				magazinecount=0;
			}
		}
		if(guncode.magazinematerial[2].GetComponent<Renderer>().enabled && magazinecount==0){
			// WaitForCompletion pauses the coroutine until each 0.6 s tween ends, so a reload
			// lasts 1.2 s before the bullets refill.
			yield return magazinepiece.transform.DOLocalMoveY(-1.5f,0.6f).WaitForCompletion();
			magazinepiece.transform.localPosition = new Vector3(-0.14f, magazinepiece.transform.localPosition.y, magazinepiece.transform.localPosition.z);
		}else{
			yield return magazinepiece.transform.DOLocalMoveY(-4.5f,0.6f).WaitForCompletion();
			magazinepiece.transform.localPosition = new Vector3(0, magazinepiece.transform.localPosition.y, magazinepiece.transform.localPosition.z);
		}
		yield return magazinepiece.transform.DOLocalMoveY(0,0.6f).WaitForCompletion();
		bullet=bulletfull;
		bullettext.text = ""+bullet;
		reloading=false;

	}

/// <summary>
/// Sends jump with 1 to piece 6; the shotgun branch calls it between the two slide strokes.
/// </summary>
public void throwbullet(){
	guncode.bottomrailmaterial[6].BroadcastMessage("jump",1);
	}

/// <summary>
/// Turns off every muzzle emitter, barrel pieces 7 to 15, whichever one was on.
/// </summary>
public void stopit(){
	guncode.barrelmaterial[7].GetComponent<ParticleEmitter>().emit=false;
	guncode.barrelmaterial[8].GetComponent<ParticleEmitter>().emit=false;
	guncode.barrelmaterial[9].GetComponent<ParticleEmitter>().emit=false;
	guncode.barrelmaterial[10].GetComponent<ParticleEmitter>().emit=false;
	guncode.barrelmaterial[11].GetComponent<ParticleEmitter>().emit=false;
	guncode.barrelmaterial[12].GetComponent<ParticleEmitter>().emit=false;
	guncode.barrelmaterial[13].GetComponent<ParticleEmitter>().emit=false;
	guncode.barrelmaterial[14].GetComponent<ParticleEmitter>().emit=false;
	guncode.barrelmaterial[15].GetComponent<ParticleEmitter>().emit=false;
}


/// <summary>
/// Pushes piece 19 to z 0.7 and piece 9 to 0.03, and tilts barrel piece 16 by 20 degrees, for 0.2
/// s. It then sets them to 0.6, 0.06 and 0. These are absolute values, so overlapping runs cannot
/// build up offsets.
/// </summary>
public IEnumerator triggers(){
//trigger momentum
guncode.bottomrailmaterial[19].transform.localPosition = new Vector3(guncode.bottomrailmaterial[19].transform.localPosition.x,guncode.bottomrailmaterial[19].transform.localPosition.y,0.7f);
	guncode.bottomrailmaterial[9].transform.localPosition = new Vector3(guncode.bottomrailmaterial[9].transform.localPosition.x,guncode.bottomrailmaterial[9].transform.localPosition.y,0.03f);
	guncode.barrelmaterial[16].transform.localEulerAngles = new Vector3(20,0,0);
		yield return new WaitForSeconds(0.2f);
	guncode.bottomrailmaterial[19].transform.localPosition = new Vector3(guncode.bottomrailmaterial[19].transform.localPosition.x,guncode.bottomrailmaterial[19].transform.localPosition.y,0.6f);
		guncode.bottomrailmaterial[9].transform.localPosition = new Vector3(guncode.bottomrailmaterial[9].transform.localPosition.x,guncode.bottomrailmaterial[9].transform.localPosition.y,0.06f);
		guncode.barrelmaterial[16].transform.localEulerAngles = new Vector3(0,0,0);
}}
