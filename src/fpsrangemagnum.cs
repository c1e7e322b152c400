/*
 * Runs a six-round gun's view model on top of fpsrangemain, which supplies the shared state used
 * here: guncode, gunnow, bullet, firerate, backtween and the audio clips. Start reads the saved
 * sight tint and sends the matching zoom sprite. Each shot plays the sound of whichever barrel
 * variant is visible, then flattens the hammer part (bodymaterial[1]), and chambermove re-cocks it
 * to -45 degrees while turning the chamber parts. reload also ends by setting that part to -45, so
 * both paths leave the same cocked pose. The reload steps are hand-timed 0.02-second increments
 * whose rotations add up to zero.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class fpsrangemagnum : fpsrangemain {

public GameObject sidenow;
public GameObject barrel;
public GameObject body;
/// <summary>
/// Both entries are turned together about local z, 20 degrees per step, in chambermove; the array
/// needs at least two elements.
/// </summary>
public GameObject[] chamberturner;
/// <summary>
/// Played once per shot by chambermove, and only when rounds remain.
/// </summary>
public AudioClip hammersound;

public void Start()
{
// The key is the current slot number with "sightsmaterial" appended, so slot 2 reads
// "2sightsmaterial". A missing key gives 0, which selects the first sprite of each set.
guntexture=PlayerPrefs.GetInt(""+PlayerPrefs.GetInt("slotnumbering")+"sightsmaterial");
// Capacity is set before startbullet, which runs in the base class and may read it.
bulletfull=6;
startbullet();
// Sight groups map to sprite sets: {0,4,5,9}, {1,6}, {2,7} and {3,8}. Any other value, such as 10,
// sends nothing. The group {0,4,5,9} uses one sprite whatever guntexture holds, and it sends no
// colored crosshair.
if((guncode.sightsnumber==0)||(guncode.sightsnumber==4)||(guncode.sightsnumber==5)||(guncode.sightsnumber==9))
{
// GameObject.Find returns null when no active object has this name, so SendMessage would then
// throw.
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_acog"));
}
else if((guncode.sightsnumber==1)||(guncode.sightsnumber==6))
{
// guntexture picks a tint from 0 to 4. Any other value sends no sprite, but the crosshair message
// below still goes out.
if(guntexture==0)
{
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_aimpointa"));
}
if(guntexture==1)
{
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/2aim_aimpointsightb"));
}
if(guntexture==2)
{
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/2aim_aimpointsightc"));
}
if(guntexture==3)
{
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/2aim_aimpointsightd"));
}
if(guntexture==4)
{
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/2aim_aimpointsighte"));
}
// Sent for every sight in this group, whatever guntexture holds.
GameObject.Find("colored crosshair").SendMessage("work");
}
else if((guncode.sightsnumber==2)||(guncode.sightsnumber==7))
{
if(guntexture==0)
{
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_holographica"));
}
if(guntexture==1)
{
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_2holographicb"));
}
if(guntexture==2)
{
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_2holographicc"));
}
if(guntexture==3)
{
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_2holographicd"));
}
if(guntexture==4)
{
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_2holographice"));
}
GameObject.Find("colored crosshair").SendMessage("work");
}
else if((guncode.sightsnumber==3)||(guncode.sightsnumber==8))
{
if(guntexture==0)
{
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_pistolsighta"));
}
if(guntexture==1)
{
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_pistolsightb"));
}
if(guntexture==2)
{
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_pistolsightc"));
}
if(guntexture==3)
{
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_pistolsightd"));
}
if(guntexture==4)
{
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_pistolsighte"));
}
GameObject.Find("colored crosshair").SendMessage("work");
}
}

/// <summary>
/// Only the first barrel variant in index order whose Renderer is enabled plays the shot and
/// receives "Startbuild". barrelmaterial must hold at least 18 entries, because a check reaches
/// each earlier index before a match. If no renderer is enabled, no sound plays, but the hammer
/// still resets and the coroutine still starts.
/// </summary>
public override void shootvoices()
{
if(guncode.barrelmaterial[0].GetComponent<Renderer>().enabled){GetComponent<AudioSource>().PlayOneShot(shootgun);guncode.barrelmaterial[0].BroadcastMessage("Startbuild","1");}
else if(guncode.barrelmaterial[1].GetComponent<Renderer>().enabled){GetComponent<AudioSource>().PlayOneShot(shootgun);guncode.barrelmaterial[1].BroadcastMessage("Startbuild","1");}
else if(guncode.barrelmaterial[2].GetComponent<Renderer>().enabled){GetComponent<AudioSource>().PlayOneShot(shootgun);guncode.barrelmaterial[2].BroadcastMessage("Startbuild","1");}
else if(guncode.barrelmaterial[3].GetComponent<Renderer>().enabled){GetComponent<AudioSource>().PlayOneShot(shootgun);guncode.barrelmaterial[3].BroadcastMessage("Startbuild","1");}
else if(guncode.barrelmaterial[4].GetComponent<Renderer>().enabled){GetComponent<AudioSource>().PlayOneShot(shootgun);guncode.barrelmaterial[4].BroadcastMessage("Startbuild","1");}
else if(guncode.barrelmaterial[5].GetComponent<Renderer>().enabled){GetComponent<AudioSource>().PlayOneShot(shootgun);guncode.barrelmaterial[5].BroadcastMessage("Startbuild","1");}
else if(guncode.barrelmaterial[6].GetComponent<Renderer>().enabled){GetComponent<AudioSource>().PlayOneShot(shootgun);guncode.barrelmaterial[6].BroadcastMessage("Startbuild","1");}
else if(guncode.barrelmaterial[7].GetComponent<Renderer>().enabled){GetComponent<AudioSource>().PlayOneShot(shootgun);guncode.barrelmaterial[7].BroadcastMessage("Startbuild","1");}
else if(guncode.barrelmaterial[8].GetComponent<Renderer>().enabled){GetComponent<AudioSource>().PlayOneShot(shootgun);guncode.barrelmaterial[8].BroadcastMessage("Startbuild","1");}
else if(guncode.barrelmaterial[9].GetComponent<Renderer>().enabled){GetComponent<AudioSource>().PlayOneShot(shootgun);guncode.barrelmaterial[9].BroadcastMessage("Startbuild","1");}
else if(guncode.barrelmaterial[10].GetComponent<Renderer>().enabled){GetComponent<AudioSource>().PlayOneShot(shootgun);guncode.barrelmaterial[10].BroadcastMessage("Startbuild","1");}
else if(guncode.barrelmaterial[11].GetComponent<Renderer>().enabled){GetComponent<AudioSource>().PlayOneShot(shootgun);guncode.barrelmaterial[11].BroadcastMessage("Startbuild","1");}
else if(guncode.barrelmaterial[12].GetComponent<Renderer>().enabled){GetComponent<AudioSource>().PlayOneShot(shootgun);guncode.barrelmaterial[12].BroadcastMessage("Startbuild","1");}
else if(guncode.barrelmaterial[13].GetComponent<Renderer>().enabled){GetComponent<AudioSource>().PlayOneShot(shootgun);guncode.barrelmaterial[13].BroadcastMessage("Startbuild","1");}
else if(guncode.barrelmaterial[14].GetComponent<Renderer>().enabled){GetComponent<AudioSource>().PlayOneShot(shootgun);guncode.barrelmaterial[14].BroadcastMessage("Startbuild","1");}
else if(guncode.barrelmaterial[15].GetComponent<Renderer>().enabled){GetComponent<AudioSource>().PlayOneShot(shootgun);guncode.barrelmaterial[15].BroadcastMessage("Startbuild","1");}
else if(guncode.barrelmaterial[16].GetComponent<Renderer>().enabled){GetComponent<AudioSource>().PlayOneShot(shootgun);guncode.barrelmaterial[16].BroadcastMessage("Startbuild","1");}
else if(guncode.barrelmaterial[17].GetComponent<Renderer>().enabled){GetComponent<AudioSource>().PlayOneShot(shootgun);guncode.barrelmaterial[17].BroadcastMessage("Startbuild","1");}
// Puts the hammer part at x = 0 (the fired pose). chambermove then lowers it in three -15 steps to
// -45.
Vector3 euler0=guncode.bodymaterial[1].transform.localEulerAngles;
euler0.x=0;
guncode.bodymaterial[1].transform.localEulerAngles=euler0;
// Started by name with a string, so StopCoroutine("chambermove") can stop it.
StartCoroutine("chambermove");
}


/// <summary>
/// After 0.1 s it makes three steps 0.02 s apart. Each step adds 20 degrees to both chamber parts
/// and takes 15 from the hammer part. In total that is 60 degrees of chamber turn, one sixth of a
/// full turn for six rounds, and the hammer ends at 0 - 45 = -45.
/// </summary>
public IEnumerator chambermove()
{
yield return new WaitForSeconds(0.1f);
// bullet is read after the delay, so the count seen is the one present 0.1 s after the shot. When
// it is zero, the chamber stays put and the hammer stays at 0.
if(bullet==0)
{yield break;}
GetComponent<AudioSource>().PlayOneShot(hammersound);
Vector3 euler0=chamberturner[0].transform.localEulerAngles;
euler0.z+=20;
chamberturner[0].transform.localEulerAngles=euler0;
Vector3 euler1=chamberturner[1].transform.localEulerAngles;
euler1.z+=20;
chamberturner[1].transform.localEulerAngles=euler1;
Vector3 euler2=guncode.bodymaterial[1].transform.localEulerAngles;
euler2.x-=15;
guncode.bodymaterial[1].transform.localEulerAngles=euler2;
yield return new WaitForSeconds(0.02f);
Vector3 euler3=chamberturner[0].transform.localEulerAngles;
euler3.z+=20;
chamberturner[0].transform.localEulerAngles=euler3;
Vector3 euler4=chamberturner[1].transform.localEulerAngles;
euler4.z+=20;
chamberturner[1].transform.localEulerAngles=euler4;
Vector3 euler5=guncode.bodymaterial[1].transform.localEulerAngles;
euler5.x-=15;
guncode.bodymaterial[1].transform.localEulerAngles=euler5;
yield return new WaitForSeconds(0.02f);
Vector3 euler6=chamberturner[0].transform.localEulerAngles;
euler6.z+=20;
chamberturner[0].transform.localEulerAngles=euler6;
Vector3 euler7=chamberturner[1].transform.localEulerAngles;
euler7.z+=20;
chamberturner[1].transform.localEulerAngles=euler7;
Vector3 euler8=guncode.bodymaterial[1].transform.localEulerAngles;
euler8.x-=15;
guncode.bodymaterial[1].transform.localEulerAngles=euler8;
}

/// <summary>
/// A single-pass animation of about a second. The gun is tilted out and the chamber part is swung
/// open, a spent round is dropped, the gun tips back, and then everything returns by the same angle
/// totals. The hammer is cocked and reloadbullet is called last, so the refill only happens if the
/// coroutine runs to the end.
/// </summary>
public override IEnumerator reload()
{
GetComponent<AudioSource>().PlayOneShot(magazine);

// iTween eases the gun over 0.25 s to the same local position that unpositionit uses, so a reload
// started while aiming first returns to the hip spot.
iTween.MoveTo(gunnow.transform.gameObject,iTween.Hash("x",0.2167161f,"y",-0.2557787f,"z",0.82676f,"islocal",true,"time",0.25f,"easetype",iTween.EaseType.easeInOutCirc));
// Nine +10 steps rotate bodymaterial[2] about z by 90 in total. The ten -9 steps later on take it
// back by exactly 90.
Vector3 euler0=guncode.bodymaterial[2].transform.localEulerAngles;
euler0.z+=10;
guncode.bodymaterial[2].transform.localEulerAngles=euler0;
yield return new WaitForSeconds(0.02f);
Vector3 euler1=guncode.bodymaterial[2].transform.localEulerAngles;
euler1.z+=10;
guncode.bodymaterial[2].transform.localEulerAngles=euler1;
yield return new WaitForSeconds(0.02f);
Vector3 euler2=guncode.bodymaterial[2].transform.localEulerAngles;
euler2.z+=10;
guncode.bodymaterial[2].transform.localEulerAngles=euler2;
yield return new WaitForSeconds(0.02f);
Vector3 euler3=guncode.bodymaterial[2].transform.localEulerAngles;
euler3.z+=10;
guncode.bodymaterial[2].transform.localEulerAngles=euler3;
yield return new WaitForSeconds(0.02f);
Vector3 euler4=guncode.bodymaterial[2].transform.localEulerAngles;
euler4.z+=10;
guncode.bodymaterial[2].transform.localEulerAngles=euler4;
// Five steps of x-6 and y-5 tilt the gun by (-30, -25). Later the gun gets +54 on x in six +9
// steps, then ten steps of (-2.4, +2.5). The result is x: -30 + 54 - 24 = 0 and y: -25 + 25 = 0.
Vector3 euler5=gunnow.transform.localEulerAngles;
euler5.x-=6;
euler5.y-=5;
gunnow.transform.localEulerAngles=euler5;
yield return new WaitForSeconds(0.02f);
Vector3 euler6=guncode.bodymaterial[2].transform.localEulerAngles;
euler6.z+=10;
guncode.bodymaterial[2].transform.localEulerAngles=euler6;
Vector3 euler7=gunnow.transform.localEulerAngles;
euler7.x-=6;
euler7.y-=5;
gunnow.transform.localEulerAngles=euler7;
yield return new WaitForSeconds(0.02f);
Vector3 euler8=guncode.bodymaterial[2].transform.localEulerAngles;
euler8.z+=10;
guncode.bodymaterial[2].transform.localEulerAngles=euler8;
Vector3 euler9=gunnow.transform.localEulerAngles;
euler9.x-=6;
euler9.y-=5;
gunnow.transform.localEulerAngles=euler9;
yield return new WaitForSeconds(0.02f);
Vector3 euler10=guncode.bodymaterial[2].transform.localEulerAngles;
euler10.z+=10;
guncode.bodymaterial[2].transform.localEulerAngles=euler10;
Vector3 euler11=gunnow.transform.localEulerAngles;
euler11.x-=6;
euler11.y-=5;
gunnow.transform.localEulerAngles=euler11;
yield return new WaitForSeconds(0.02f);
Vector3 euler12=guncode.bodymaterial[2].transform.localEulerAngles;
euler12.z+=10;
guncode.bodymaterial[2].transform.localEulerAngles=euler12;
Vector3 euler13=gunnow.transform.localEulerAngles;
euler13.x-=6;
euler13.y-=5;
gunnow.transform.localEulerAngles=euler13;

// Checks indices 0, 7, 14 and 21 in that order and broadcasts "falldown" to the first one with an
// enabled Renderer only. If none is enabled, nothing falls.
if(guncode.chambermaterial[0].GetComponent<Renderer>().enabled)
{
guncode.chambermaterial[0].BroadcastMessage("falldown");
}
else if(guncode.chambermaterial[7].GetComponent<Renderer>().enabled)
{
guncode.chambermaterial[7].BroadcastMessage("falldown");
}
else if(guncode.chambermaterial[14].GetComponent<Renderer>().enabled)
{
guncode.chambermaterial[14].BroadcastMessage("falldown");
}
else if(guncode.chambermaterial[21].GetComponent<Renderer>().enabled)
{
guncode.chambermaterial[21].BroadcastMessage("falldown");
}
// Waits 0.2 s after the drop before the gun tips back up.
yield return new WaitForSeconds(0.2f);
Vector3 euler14=gunnow.transform.localEulerAngles;
euler14.x+=9;
gunnow.transform.localEulerAngles=euler14;
yield return new WaitForSeconds(0.02f);
Vector3 euler15=gunnow.transform.localEulerAngles;
euler15.x+=9;
gunnow.transform.localEulerAngles=euler15;
yield return new WaitForSeconds(0.02f);
Vector3 euler16=gunnow.transform.localEulerAngles;
euler16.x+=9;
gunnow.transform.localEulerAngles=euler16;
yield return new WaitForSeconds(0.02f);
Vector3 euler17=gunnow.transform.localEulerAngles;
euler17.x+=9;
gunnow.transform.localEulerAngles=euler17;
yield return new WaitForSeconds(0.02f);
Vector3 euler18=gunnow.transform.localEulerAngles;
euler18.x+=9;
gunnow.transform.localEulerAngles=euler18;
yield return new WaitForSeconds(0.02f);
Vector3 euler19=gunnow.transform.localEulerAngles;
euler19.x+=9;
gunnow.transform.localEulerAngles=euler19;
// Holds the tipped pose for 0.35 s before the return steps.
yield return new WaitForSeconds(0.35f);

// Each of the ten steps applies y+2.5, x-2.4 and z-9 on the chamber part. Some steps split the x
// change into a separate assignment, but the totals per step are the same.
Vector3 euler20=gunnow.transform.localEulerAngles;
euler20.y+=2.5f;
euler20.x-=2.4f;
gunnow.transform.localEulerAngles=euler20;
Vector3 euler21=guncode.bodymaterial[2].transform.localEulerAngles;
euler21.z-=9;
guncode.bodymaterial[2].transform.localEulerAngles=euler21;
yield return new WaitForSeconds(0.02f);
Vector3 euler22=gunnow.transform.localEulerAngles;
euler22.y+=2.5f;
euler22.x-=2.4f;
gunnow.transform.localEulerAngles=euler22;
Vector3 euler23=guncode.bodymaterial[2].transform.localEulerAngles;
euler23.z-=9;
guncode.bodymaterial[2].transform.localEulerAngles=euler23;
yield return new WaitForSeconds(0.02f);
Vector3 euler24=gunnow.transform.localEulerAngles;
euler24.y+=2.5f;
euler24.x-=2.4f;
gunnow.transform.localEulerAngles=euler24;
Vector3 euler25=guncode.bodymaterial[2].transform.localEulerAngles;
euler25.z-=9;
guncode.bodymaterial[2].transform.localEulerAngles=euler25;
yield return new WaitForSeconds(0.02f);
Vector3 euler26=gunnow.transform.localEulerAngles;
euler26.y+=2.5f;
euler26.x-=2.4f;
gunnow.transform.localEulerAngles=euler26;
Vector3 euler27=guncode.bodymaterial[2].transform.localEulerAngles;
euler27.z-=9;
guncode.bodymaterial[2].transform.localEulerAngles=euler27;
yield return new WaitForSeconds(0.02f);
Vector3 euler28=gunnow.transform.localEulerAngles;
euler28.y+=2.5f;
gunnow.transform.localEulerAngles=euler28;
Vector3 euler29=guncode.bodymaterial[2].transform.localEulerAngles;
euler29.z-=9;
guncode.bodymaterial[2].transform.localEulerAngles=euler29;
Vector3 euler30=gunnow.transform.localEulerAngles;
euler30.x-=2.4f;
gunnow.transform.localEulerAngles=euler30;
yield return new WaitForSeconds(0.02f);
Vector3 euler31=gunnow.transform.localEulerAngles;
euler31.y+=2.5f;
euler31.x-=2.4f;
gunnow.transform.localEulerAngles=euler31;
Vector3 euler32=guncode.bodymaterial[2].transform.localEulerAngles;
euler32.z-=9;
guncode.bodymaterial[2].transform.localEulerAngles=euler32;
yield return new WaitForSeconds(0.02f);
Vector3 euler33=gunnow.transform.localEulerAngles;
euler33.y+=2.5f;
euler33.x-=2.4f;
gunnow.transform.localEulerAngles=euler33;
Vector3 euler34=guncode.bodymaterial[2].transform.localEulerAngles;
euler34.z-=9;
guncode.bodymaterial[2].transform.localEulerAngles=euler34;
yield return new WaitForSeconds(0.02f);
Vector3 euler35=gunnow.transform.localEulerAngles;
euler35.y+=2.5f;
euler35.x-=2.4f;
gunnow.transform.localEulerAngles=euler35;
Vector3 euler36=guncode.bodymaterial[2].transform.localEulerAngles;
euler36.z-=9;
guncode.bodymaterial[2].transform.localEulerAngles=euler36;
yield return new WaitForSeconds(0.02f);
Vector3 euler37=gunnow.transform.localEulerAngles;
euler37.y+=2.5f;
gunnow.transform.localEulerAngles=euler37;
Vector3 euler38=guncode.bodymaterial[2].transform.localEulerAngles;
euler38.z-=9;
guncode.bodymaterial[2].transform.localEulerAngles=euler38;
Vector3 euler39=gunnow.transform.localEulerAngles;
euler39.x-=2.4f;
gunnow.transform.localEulerAngles=euler39;
yield return new WaitForSeconds(0.02f);
Vector3 euler41=gunnow.transform.localEulerAngles;
euler41.y+=2.5f;
euler41.x-=2.4f;
gunnow.transform.localEulerAngles=euler41;
Vector3 euler42=guncode.bodymaterial[2].transform.localEulerAngles;
euler42.z-=9;
guncode.bodymaterial[2].transform.localEulerAngles=euler42;
// Sets the cocked pose directly at -45, the same angle chambermove reaches, so the first shot
// after a reload starts from the same hammer angle as any other shot.
Vector3 euler40=guncode.bodymaterial[1].transform.localEulerAngles;
euler40.x=-45;
guncode.bodymaterial[1].transform.localEulerAngles=euler40;
// Moves to the same target again, which brings the position back if it drifted while the rotations
// ran.
iTween.MoveTo(gunnow.transform.gameObject,iTween.Hash("x",0.2167161f,"y",-0.2557787f,"z",0.82676f,"islocal",true,"time",0.25f,"easetype",iTween.EaseType.easeInOutCirc));
reloadbullet();
}



/// <summary>
/// Yields for one frame and has no other effect, so anything waiting on it resumes on the next
/// frame.
/// </summary>
public override IEnumerator throwbullet()
{
yield return null;
}

/// <summary>
/// A field of view of 10 applies only to the {0,4,5,9} sight group. For every other sight this
/// override leaves the camera unchanged.
/// </summary>
public override void fieldofview()
{
if((guncode.sightsnumber==0)||(guncode.sightsnumber==4)||(guncode.sightsnumber==5)||(guncode.sightsnumber==9))
{
Camera.main.fieldOfView=10;
}
}


/// <summary>
/// True only for sight 10, the value Start leaves without a zoom sprite. That sight uses positionit
/// and unpositionit instead.
/// </summary>
public override bool checkpositioning()
{
if(guncode.sightsnumber==10)
{
return true;
}
return false;
}

/// <summary>
/// DOTween moves the gun to the centred aim position over 0.3 s, and the coroutine resumes only
/// when the tween completes.
/// </summary>
public override IEnumerator positionit()
{
yield return gunnow.transform.DOLocalMove(new Vector3 (0,-0.22f,0.6f),0.3f).WaitForCompletion();
}

/// <summary>
/// Returns the gun to the hip position over 0.3 s. Its values match the iTween target in reload to
/// within rounding.
/// </summary>
public override IEnumerator unpositionit()
{
yield return gunnow.transform.DOLocalMove(new Vector3 (0.216716f,-0.2557787f,0.8267602f),0.3f).WaitForCompletion();
}



/// <summary>
/// A recoil kick on the gun's parent: it is snapped back 0.03 on local z with a -0.5 degree pitch,
/// then eased to zero rotation and z = 0. The duration is firerate * 3, so a firerate of 0.2 gives
/// 0.6 s.
/// </summary>
public override void goback()
{
// Both earlier kick tweens are killed first. Otherwise they would keep writing the parent
// transform and fight the new start pose and the new tweens.
backtween[0].Kill();
backtween[1].Kill();
// Keeps the parent's x and y. Only z is forced, so the kick does not undo any other offset.
gunnow.transform.parent.transform.localPosition= new Vector3(gunnow.transform.parent.transform.localPosition.x,gunnow.transform.parent.localPosition.y,-0.03f);
gunnow.transform.parent.transform.localEulerAngles= new Vector3(-0.5f,0,0);
// Both tweens use OutSine with equal durations, so the rotation and the z offset settle at the
// same time. The handles are stored so the next call can kill them.
backtween[0]=gunnow.transform.parent.transform.DOLocalRotate(Vector3.zero,(firerate*3)).SetEase(Ease.OutSine);
backtween[1]=gunnow.transform.parent.transform.DOLocalMoveZ(0,(firerate*3)).SetEase(Ease.OutSine);
}



}
