/*
 * Sets up one rifle variant from whichever attachment parts are visible, then drives its firing,
 * recoil, reload, zoom and aiming animations through overrides of fpsrangemain's hooks. Start
 * reads guncode's part arrays by testing Renderer.enabled. It turns on the matching UI controls
 * with SendMessage, settles bulletfull before calling startbullet, and loads the aim sprite.
 * shootvoices plays the shot sound and flash and then starts the tweenstarted coroutine for the
 * action animation. reload either dips the magazine or animates a clip into place, and it calls
 * reloadbullet only once that animation has finished.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;

public class fpsrangegarand : fpsrangemain {
public GameObject extramagazine, magazinepart;
public AudioClip g1bulletback, g1bulletfront, g3bulletback, garandshell, g3bulletfront, bulletin;

// Use this for initialization
public void Start () {
// Thermal view is switched on only when sight part 5 is visible; the "green" argument is passed
// straight to the "thermal" object's work method.
if (guncode.sightsmaterial[5].GetComponent<Renderer>().enabled) {
GameObject.Find("thermal").SendMessage("work", "green");
}
// This is an else-if chain, so only the first visible side-rail part (index 0, then 1, then 2)
// gets its button enabled, even if several are visible.
if (guncode.siderailmaterial[0].GetComponent<Renderer>().enabled) {
GameObject.Find("SideAnpeq Button").SendMessage("enablethis");
}
else if (guncode.siderailmaterial[1].GetComponent<Renderer>().enabled) {
GameObject.Find("SideFlash Button").SendMessage("enablethis");
}
else if (guncode.siderailmaterial[2].GetComponent<Renderer>().enabled) {
GameObject.Find("SideLaser Button").SendMessage("enablethis");
}
// Capacity is 4 with body part 9 and 8 without it. Magazine part 0 is checked afterwards and
// overrides either value with 15. For example, with body 9 and magazine 0 both visible, bulletfull
// ends at 15. The value is settled before startbullet is called below.
if (guncode.bodymaterial[9].GetComponent<Renderer>().enabled) {
bulletfull = 4;
}
else {
bulletfull = 8;
}
if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled) {
bulletfull = 15;
}
startbullet ();
// For sights 1 to 3, guntexture 0 to 4 picks sprite variant a to e. For example, sightsnumber 2
// with guntexture 3 loads aim/aim_holographicd. A guntexture outside 0 to 4 loads no sprite, but
// the colored crosshair is still told to work.
if (guncode.sightsnumber == 1) {
if (guntexture == 0) {
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_aimpointa"));
}
if (guntexture == 1) {
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_aimpointb"));
}
if (guntexture == 2) {
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_aimpointc"));
}
if (guntexture == 3) {
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_aimpointd"));
}
if (guntexture == 4) {
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_aimpointe"));
}
GameObject.Find("colored crosshair").SendMessage("work");
}
else if (guncode.sightsnumber == 2) {
if (guntexture == 0) {
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_holographica"));
}
if (guntexture == 1) {
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_holographicb"));
}
if (guntexture == 2) {
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_holographicc"));
}
if (guntexture == 3) {
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_holographicd"));
}
if (guntexture == 4) {
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_holographice"));
}
GameObject.Find("colored crosshair").SendMessage("work");
}
else if (guncode.sightsnumber == 3) {
if (guntexture == 0) {
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_reflexa"));
}
if (guntexture == 1) {
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_reflexb"));
}
if (guntexture == 2) {
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_reflexc"));
}
if (guntexture == 3) {
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_reflexd"));
}
if (guntexture == 4) {
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_reflexe"));
}
GameObject.Find("colored crosshair").SendMessage("work");
}
else if (guncode.sightsnumber == 0) {
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_acog"));
}
else if (guncode.sightsnumber == 4) {
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/g_scope_aim"));
}
else if (guncode.sightsnumber == 5) {
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/nv_scope"));
}
}
/// <summary>
/// The first visible part in the order muzzle 0 to 7, then barrel 0 to 2, decides the shot. Muzzles
/// 3 and 7 play shootgunsl and the rest play shootgun, and that part receives Startbuild "1". If
/// none is visible, no sound plays, but tweenstarted still runs.
/// </summary>
public override void shootvoices () {
if (guncode.muzzlematerial[0].GetComponent<Renderer>().enabled == true) {
GetComponent<AudioSource>().PlayOneShot(shootgun);
guncode.muzzlematerial[0].BroadcastMessage("Startbuild","1");
}
else if (guncode.muzzlematerial[1].GetComponent<Renderer>().enabled == true) {
GetComponent<AudioSource>().PlayOneShot(shootgun);
guncode.muzzlematerial[1].BroadcastMessage("Startbuild","1");
}
else if (guncode.muzzlematerial[2].GetComponent<Renderer>().enabled == true) {
GetComponent<AudioSource>().PlayOneShot(shootgun);
guncode.muzzlematerial[2].BroadcastMessage("Startbuild","1");
}
else if (guncode.muzzlematerial[3].GetComponent<Renderer>().enabled == true) {
GetComponent<AudioSource>().PlayOneShot(shootgunsl);
guncode.muzzlematerial[3].BroadcastMessage("Startbuild","1");
}
else if (guncode.muzzlematerial[4].GetComponent<Renderer>().enabled == true) {
GetComponent<AudioSource>().PlayOneShot(shootgun);
guncode.muzzlematerial[4].BroadcastMessage("Startbuild","1");
}
else if (guncode.muzzlematerial[5].GetComponent<Renderer>().enabled == true) {
GetComponent<AudioSource>().PlayOneShot(shootgun);
guncode.muzzlematerial[5].BroadcastMessage("Startbuild","1");
}
else if (guncode.muzzlematerial[6].GetComponent<Renderer>().enabled == true) {
GetComponent<AudioSource>().PlayOneShot(shootgun);
guncode.muzzlematerial[6].BroadcastMessage("Startbuild","1");
}
else if (guncode.muzzlematerial[7].GetComponent<Renderer>().enabled == true) {
GetComponent<AudioSource>().PlayOneShot(shootgunsl);
guncode.muzzlematerial[7].BroadcastMessage("Startbuild","1");
}
else if (guncode.barrelmaterial[0].GetComponent<Renderer>().enabled == true) {
GetComponent<AudioSource>().PlayOneShot(shootgun);
guncode.barrelmaterial[0].BroadcastMessage("Startbuild","1");
}
else if (guncode.barrelmaterial[1].GetComponent<Renderer>().enabled == true) {
GetComponent<AudioSource>().PlayOneShot(shootgun);
guncode.barrelmaterial[1].BroadcastMessage("Startbuild","1");
}
else if (guncode.barrelmaterial[2].GetComponent<Renderer>().enabled == true) {
GetComponent<AudioSource>().PlayOneShot(shootgun);
guncode.barrelmaterial[2].BroadcastMessage("Startbuild","1");
}
StartCoroutine(tweenstarted());
}
public override void goback () {
// Both running recoil tweens are killed first so the new ones below do not fight them over the
// same transform.
backtween[0].Kill();
backtween[1].Kill();
// The parent is snapped back to z -0.06 and pitched -1 degree, then eased to zero over firerate
// seconds.
gunnow.transform.parent.localPosition = new Vector3 (gunnow.transform.parent.localPosition.x,gunnow.transform.parent.localPosition.y, -0.06f);
gunnow.transform.parent.localEulerAngles = new Vector3(-1,0,0);
backtween[0] = gunnow.transform.parent.DOLocalRotate(Vector3.zero,firerate).SetEase(Ease.OutSine);
backtween[1] = gunnow.transform.parent.DOLocalMoveZ(0,firerate).SetEase(Ease.OutSine);
}
/// <summary>
/// Whichever branch runs, reloadbullet is reached only after every awaited tween and wait in that
/// branch has finished.
/// </summary>
public override IEnumerator reload () {
// With magazine part 0 visible, the reload is a magazine swap: the magazine moves down to y -12
// and back up, taking 0.6 s each way, one after the other.
if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled == true) {
GetComponent<AudioSource>().PlayOneShot(magazine);
yield return magazinepiece.transform.DOLocalMoveY(-12,0.6f).WaitForCompletion();
yield return magazinepiece.transform.DOLocalMoveY(0,0.6f).WaitForCompletion();
}
else {
// Otherwise the extra clip is shown at local y 10 and then tweened into its seat over 0.5 s.
extramagazine.transform.localPosition = new Vector3 (extramagazine.transform.localPosition.x,10,extramagazine.transform.localPosition.z);
extramagazine.GetComponent<Renderer>().enabled = true;
// With body part 9, part 10 turns to -90, slides to z 2.935114, and then returns to 1.935114 and 0
// degrees. The waits are 0.1 + 0.1 + 0.25 s before the bulletin sound.
if (guncode.bodymaterial[9].GetComponent<Renderer>().enabled) {
GetComponent<AudioSource>().PlayOneShot(g3bulletback);
iTween.RotateTo(guncode.bodymaterial[10].gameObject, iTween.Hash("z",-90,"time",0.1f,"easetype",iTween.EaseType.easeOutCirc,"islocal",true));
yield return new WaitForSeconds(0.1f);
iTween.MoveTo(guncode.bodymaterial[10].gameObject, iTween.Hash("z",2.935114f,"time",0.1f,"easetype",iTween.EaseType.easeOutCirc,"islocal",true));
yield return new WaitForSeconds(0.1f);
iTween.MoveTo(extramagazine, iTween.Hash("x",0.5331644f,"y",0f,"z",-0.09f,"time",0.5f,"easetype",iTween.EaseType.easeInOutCirc,"islocal",true));
yield return new WaitForSeconds(0.25f);
GetComponent<AudioSource>().PlayOneShot(bulletin);
iTween.MoveTo(guncode.bodymaterial[10].gameObject, iTween.Hash("z",1.935114f,"time",0.1f,"easetype",iTween.EaseType.easeOutCirc,"islocal",true));
iTween.RotateTo(guncode.bodymaterial[10].gameObject, iTween.Hash("z",0,"time",0.1f,"easetype",iTween.EaseType.easeOutCirc,"islocal",true));
}
else {
// Without body part 9, body part 2 slides to z 1.4 and later back to 0. The waits are 0.1 + 0.5 s
// before the bulletin sound.
GetComponent<AudioSource>().PlayOneShot(g1bulletback);
iTween.MoveTo(guncode.bodymaterial[2].gameObject, iTween.Hash("z",1.4f,"time",0.2f,"easetype",iTween.EaseType.easeOutCirc,"islocal",true));
yield return new WaitForSeconds(0.1f);
iTween.MoveTo(extramagazine, iTween.Hash("x",0.5331644f,"y",0f,"z",-0.09f,"time",0.5f,"easetype",iTween.EaseType.easeInOutCirc,"islocal",true));
yield return new WaitForSeconds(0.5f);
GetComponent<AudioSource>().PlayOneShot(bulletin);
iTween.MoveTo(guncode.bodymaterial[2].gameObject, iTween.Hash("z",0f,"time",0.1f,"easetype",iTween.EaseType.easeOutCirc,"islocal",true));
}
GetComponent<AudioSource>().PlayOneShot(g1bulletfront);
// After a final 0.15 s, the clip is hidden. That makes the clip path take 0.6 s with body part 9
// and 0.75 s without it.
yield return new WaitForSeconds(0.15f);
extramagazine.GetComponent<Renderer>().enabled = false;
}
reloadbullet ();
}
/// <summary>
/// Only sights 0 and 4 narrow the camera to 10 degrees; every other sight leaves fieldOfView
/// unchanged here.
/// </summary>
public override void fieldofview () {
if (guncode.sightsnumber == 0 || guncode.sightsnumber == 4) {
Camera.main.fieldOfView = 10;
}
}
public IEnumerator tweenstarted () {
// With body part 0 or 4 visible, body part 2 jumps to z 1 and, after 0.1 s, eases back to 0 over
// 0.075 s. A shell "jump" is broadcast with the current bulletcount.
if (guncode.bodymaterial[0].GetComponent<Renderer>().enabled == true || guncode.bodymaterial[4].GetComponent<Renderer>().enabled == true) {
guncode.bodymaterial[2].transform.localPosition = new Vector3 (guncode.bodymaterial[2].transform.localPosition.x,guncode.bodymaterial[2].transform.localPosition.y, 1);
guncode.bodymaterial[0].BroadcastMessage("jump",bulletcount);
// When bullet is 0 and magazine part 0 is not visible, magazinepart also jumps and garandshell
// plays.
if (bullet == 0) {
if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled != true) {
magazinepart.SendMessage("jump",1);
GetComponent<AudioSource>().PlayOneShot(garandshell);
}
}
yield return new WaitForSeconds(0.1f);
iTween.MoveTo(guncode.bodymaterial[2].gameObject, iTween.Hash("z",0,"time",0.075f,"easetype",iTween.EaseType.easeOutCirc,"islocal",true));
yield return new WaitForSeconds(0.1f);
}
else {
// In the other body, part 10 turns, slides back and then forward, and turns again, in steps 0.15 s
// apart. The whole sequence takes 0.75 s, and the shell jump happens after the first step.
GetComponent<AudioSource>().PlayOneShot(g3bulletback);
iTween.RotateTo(guncode.bodymaterial[10].gameObject, iTween.Hash("z",-90,"time",0.1f,"easetype",iTween.EaseType.easeOutCirc,"islocal",true));
yield return new WaitForSeconds(0.15f);
guncode.bodymaterial[0].BroadcastMessage("jump",bulletcount);
iTween.MoveTo(guncode.bodymaterial[10].gameObject, iTween.Hash("z",2.935114f,"time",0.1f,"easetype",iTween.EaseType.easeOutCirc,"islocal",true));
yield return new WaitForSeconds(0.15f);
iTween.MoveTo(guncode.bodymaterial[10].gameObject, iTween.Hash("z",1.935114f,"time",0.1f,"easetype",iTween.EaseType.easeOutCirc,"islocal",true));
yield return new WaitForSeconds(0.15f);
GetComponent<AudioSource>().PlayOneShot(g3bulletfront);
iTween.RotateTo(guncode.bodymaterial[10].gameObject, iTween.Hash("z",0,"time",0.1f,"easetype",iTween.EaseType.easeOutCirc,"islocal",true));
yield return new WaitForSeconds(0.15f);
}

}
/// <summary>
/// The positioning path is used only when sightsnumber is -1.
/// </summary>
public override bool checkpositioning () {
if (guncode.sightsnumber == -1) {
return true;
}
return false;
}
public override IEnumerator positionit () {
// This rotation is not awaited. It runs alongside the awaited 0.3 s move and ends at the same
// moment.
gunnow.transform.DOLocalRotate(new Vector3 (0,180,0),0.3f).WaitForCompletion();
yield return gunnow.transform.DOLocalMove (new Vector3 (0.02166438f,-0.1214305f,0.3372393f),0.3f).WaitForCompletion();
}
public override IEnumerator unpositionit () {
// Same pattern as positionit: an unawaited 0.3 s rotation alongside an awaited move back to the
// resting pose.
gunnow.transform.DOLocalRotate(new Vector3 (0,179,0),0.3f).WaitForCompletion();
yield return gunnow.transform.DOLocalMove (new Vector3 (0.1341644f,-0.1663305f,0.5172396f),0.3f).WaitForCompletion();
}
}
