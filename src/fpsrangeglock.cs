/*
 * Sets up one handgun variant from whichever attachment parts are visible and handles its shot,
 * slide, reload and aiming animations through overrides of fpsrangemain's hooks. Start reads the
 * saved sight colour, enables UI buttons, picks bulletfull from the magazine part and then calls
 * startbullet. shootvoices plays a sound and flash and starts aftershoot. aftershoot shifts the
 * barrel back and leaves it there once bullet reaches 0, until reload moves it forward again.
 * throwbullet ejects a shell and advances bulletcount through 0 to 11.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;

public class fpsrangeglock : fpsrangemain {
public GameObject barrel;

// Use this for initialization
public void Start () {
// The Auto button is enabled for every configuration of this weapon.
GameObject.Find("Auto Button").SendMessage("enablethis");
// The key is the slot number followed by "sightsmaterial"; for example, slot 3 reads
// "3sightsmaterial". GetInt returns 0 when the key is missing, so guntexture falls back to variant
// a.
guntexture = PlayerPrefs.GetInt(PlayerPrefs.GetInt("slotnumbering")+"sightsmaterial");
if (guncode.sightsmaterial[5].GetComponent<Renderer>().enabled) {
GameObject.Find("thermal").SendMessage("work", "green");
}
// The bottom laser (index 2) is checked before the flash (index 0), so at most one of them is
// enabled. The side laser is tested independently.
if (guncode.bottomrailmaterial[2].GetComponent<Renderer>().enabled) {
GameObject.Find("BottomLaser Button").SendMessage("enablethis");
}
else if (guncode.bottomrailmaterial[0].GetComponent<Renderer>().enabled) {
GameObject.Find("BottomFlash Button").SendMessage("enablethis");
}
if (guncode.handguardmaterial[1].GetComponent<Renderer>().enabled) {
GameObject.Find("SideLaser Button").SendMessage("enablethis");
}
// Magazine part 3 gives 30 rounds, part 4 gives 100, and parts 0, 1, 2 and 5 give 13. If no
// magazine part is visible, bulletfull is left as it was before startbullet runs.
if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled) {
bulletfull = 13;
}
else if (guncode.magazinematerial[1].GetComponent<Renderer>().enabled) {
bulletfull = 13;
}
else if (guncode.magazinematerial[2].GetComponent<Renderer>().enabled) {
bulletfull = 13;
}
else if (guncode.magazinematerial[3].GetComponent<Renderer>().enabled) {
bulletfull = 30;
}
else if (guncode.magazinematerial[4].GetComponent<Renderer>().enabled) {
bulletfull = 100;
}
else if (guncode.magazinematerial[5].GetComponent<Renderer>().enabled) {
bulletfull = 13;
}
startbullet ();
// Sight 0 and sight 5 load one fixed sprite each. Sights 1 to 3 pick variant a to e from
// guntexture and activate the colored crosshair. Any other value, including 4 and 6, loads
// nothing.
if (guncode.sightsnumber == 0) {
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/aim_acog"));
}
else if (guncode.sightsnumber == 1) {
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
else if (guncode.sightsnumber == 5) {
GameObject.Find("zoom image").SendMessage("work",Resources.Load<Sprite>("aim/nv_scope"));
}
}
/// <summary>
/// The first visible part in the order barrel 0 to 7, then top rail 2, decides the shot. Barrels 4
/// to 7 play shootgunsl. The final else plays shootgun and broadcasts to top rail part 0, so every
/// shot makes a sound.
/// </summary>
public override void shootvoices () {
if (guncode.barrelmaterial[0].GetComponent<Renderer>().enabled == true) {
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
else if (guncode.barrelmaterial[3].GetComponent<Renderer>().enabled == true) {
GetComponent<AudioSource>().PlayOneShot(shootgun);
guncode.barrelmaterial[3].BroadcastMessage("Startbuild","1");
}
else if (guncode.barrelmaterial[4].GetComponent<Renderer>().enabled == true) {
GetComponent<AudioSource>().PlayOneShot(shootgunsl);
guncode.barrelmaterial[4].BroadcastMessage("Startbuild","1");
}
else if (guncode.barrelmaterial[5].GetComponent<Renderer>().enabled == true) {
GetComponent<AudioSource>().PlayOneShot(shootgunsl);
guncode.barrelmaterial[5].BroadcastMessage("Startbuild","1");
}
else if (guncode.barrelmaterial[6].GetComponent<Renderer>().enabled == true) {
GetComponent<AudioSource>().PlayOneShot(shootgunsl);
guncode.barrelmaterial[6].BroadcastMessage("Startbuild","1");
}
else if (guncode.barrelmaterial[7].GetComponent<Renderer>().enabled == true) {
GetComponent<AudioSource>().PlayOneShot(shootgunsl);
guncode.barrelmaterial[6].BroadcastMessage("Startbuild","1");
}
else if (guncode.toprailmaterial[2].GetComponent<Renderer>().enabled == true) {
GetComponent<AudioSource>().PlayOneShot(shootgun);
guncode.barrelmaterial[2].BroadcastMessage("Startbuild","1");
}
else {
GetComponent<AudioSource>().PlayOneShot(shootgun);
guncode.toprailmaterial[0].BroadcastMessage("Startbuild","1");
}
StartCoroutine (aftershoot());
}
/// <summary>
/// The barrel is pushed to x -0.05 and held for three physics steps. It returns to 0 only while
/// rounds remain, so after the last round it stays back until reload resets it.
/// </summary>
IEnumerator aftershoot() {
barrel.transform.localPosition = new Vector3 (-0.05f,barrel.transform.localPosition.y,barrel.transform.localPosition.z);
yield return new WaitForFixedUpdate ();
yield return new WaitForFixedUpdate ();
yield return new WaitForFixedUpdate ();
if (bullet != 0) {
barrel.transform.localPosition = new Vector3 (0,barrel.transform.localPosition.y,barrel.transform.localPosition.z);
}
}
/// <summary>
/// The magazine drops to y -0.25 and rises back over 0.6 s each way. The barrel is then set forward
/// before reloadbullet runs.
/// </summary>
public override IEnumerator reload () {
GetComponent<AudioSource>().PlayOneShot(magazine);
yield return magazinepiece.transform.DOLocalMoveY(-0.25f,0.6f).WaitForCompletion();
yield return magazinepiece.transform.DOLocalMoveY(0,0.6f).WaitForCompletion();
barrel.transform.localPosition = new Vector3 (0,barrel.transform.localPosition.y,barrel.transform.localPosition.z);
reloadbullet ();
}
/// <summary>
/// The shell jump uses the count from before the increment. The count wraps at 12, so it cycles 0
/// to 11; for example, 11 becomes 12 and is then reset to 0.
/// </summary>
public override IEnumerator throwbullet () {
guncode.bodymaterial[0].BroadcastMessage("jump",bulletcount);
bulletcount++;
if (bulletcount == 12) {
bulletcount = 0;
}
yield return null;
}
/// <summary>
/// Only sight 0 narrows the camera to 10 degrees.
/// </summary>
public override void fieldofview () {
if (guncode.sightsnumber == 0) {
Camera.main.fieldOfView = 10;
}
}
/// <summary>
/// The positioning path is used only when sightsnumber is 6.
/// </summary>
public override bool checkpositioning () {
if (guncode.sightsnumber == 6) {
return true;
}
return false;
}
public override IEnumerator positionit () {
yield return gunnow.transform.DOLocalMove (new Vector3 (0,-0.2960248f,0.6f),0.3f).WaitForCompletion();
}
public override IEnumerator unpositionit () {
yield return gunnow.transform.DOLocalMove (new Vector3 (0.275f,-0.31f,1.1f),0.3f).WaitForCompletion();
}
/// <summary>
/// This kick is smaller than a snap to z -0.03 and a -0.5 degree pitch, and it recovers over three
/// times firerate. For example, a firerate of 0.1 gives a 0.3 s recovery.
/// </summary>
public override void goback () {
backtween[0].Kill();
backtween[1].Kill();
gunnow.transform.parent.localPosition = new Vector3 (gunnow.transform.parent.localPosition.x,gunnow.transform.parent.localPosition.y, -0.03f);
gunnow.transform.parent.localEulerAngles = new Vector3(-0.5f,0,0);
backtween[0] = gunnow.transform.parent.DOLocalRotate(Vector3.zero,firerate*3).SetEase(Ease.OutSine);
backtween[1] = gunnow.transform.parent.DOLocalMoveZ(0,firerate*3).SetEase(Ease.OutSine);
}
}
