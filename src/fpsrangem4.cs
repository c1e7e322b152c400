/// <summary>
/// Sets up a weapon from whichever attachment renderers are enabled in guncode's arrays, then
/// handles its firing sounds, reload animation, casing ejection and the under-barrel shotgun or
/// grenade cycle. Start reads a per-slot PlayerPrefs value into guntexture. It turns on HUD buttons
/// by finding named scene objects and sending them "enablethis", sets bulletfull from the active
/// magazine before calling startbullet, and picks a zoom sprite from sightsnumber and guntexture.
/// The m203 and shotgun flags set in Start decide which branch backforward takes. shotgunwaited
/// acts as a gate that lets one backforward run proceed at a time. reload and backforward are
/// coroutines that pause on tweens, timers and fixed-update steps.
/// </summary>
public class fpsrangem4 : fpsrangemain
{
    public void Start()
    {
        // The key is the slot number followed by "sightsmaterial", so slot 2 reads
        // "2sightsmaterial". Unity's GetInt returns 0 for a missing key. Values 0 to 4 pick sprite
        // variants a to e below, and any other value leaves the zoom image unset for sights 1 to
        // 5.
        guntexture = UnityEngine.PlayerPrefs.GetInt ("" + UnityEngine.PlayerPrefs.GetInt ("slotnumbering") + "sightsmaterial");
        // An enabled sights renderer at index 6 switches the thermal object on with the argument
        // "green".
        if (guncode.sightsmaterial [6].GetComponent<UnityEngine.Renderer> ().enabled) {
            UnityEngine.GameObject.Find("thermal").SendMessage("work","green");
        }
        // The branches are else-if, so Start sets at most one of m203 and shotgun. Index 2 wins
        // over index 6. The shotgun is also skipped in zombie mode, which leaves backforward with
        // only the grenade branch or nothing.
        if (guncode.bottomrailmaterial [2].GetComponent<UnityEngine.Renderer> ().enabled) { 
            UnityEngine.GameObject.Find("Bomb Button").SendMessage ("enablethis");
            m203=true;
        } else if (guncode.bottomrailmaterial [6].GetComponent<UnityEngine.Renderer> ().enabled) {
            if (zombiemode==false) {
                UnityEngine.GameObject.Find("Shotgun Button").SendMessage ("enablethis");
                shotgun=true;
            }
        }
        // The three groups are checked in order and the first match wins, so only one side-rail
        // button is enabled. Each group repeats at a stride of five indices, for example 2, 7, 12
        // for the laser.
        if (guncode.siderailmaterial [2].GetComponent<UnityEngine.Renderer> ().enabled || guncode.siderailmaterial [7].GetComponent<UnityEngine.Renderer> ().enabled || guncode.siderailmaterial [12].GetComponent<UnityEngine.Renderer> ().enabled) {
            UnityEngine.GameObject.Find("SideLaser Button").SendMessage ("enablethis");
        } else if (guncode.siderailmaterial [0].GetComponent<UnityEngine.Renderer> ().enabled || guncode.siderailmaterial [5].GetComponent<UnityEngine.Renderer> ().enabled || guncode.siderailmaterial [10].GetComponent<UnityEngine.Renderer> ().enabled) {
            UnityEngine.GameObject.Find("SideAnpeq Button").SendMessage ("enablethis");
        } else if (guncode.siderailmaterial [1].GetComponent<UnityEngine.Renderer> ().enabled || guncode.siderailmaterial [6].GetComponent<UnityEngine.Renderer> ().enabled || guncode.siderailmaterial [11].GetComponent<UnityEngine.Renderer> ().enabled) {
            UnityEngine.GameObject.Find("SideFlash Button").SendMessage ("enablethis");
        }
        // The top rail works the same way as the side rail but with a stride of four. For example,
        // index 10 falls in the 2, 6, 10, 14 group and enables only the TopLaser button.
        if (guncode.toprailmaterial [2].GetComponent<UnityEngine.Renderer> ().enabled || guncode.toprailmaterial [6].GetComponent<UnityEngine.Renderer> ().enabled || guncode.toprailmaterial [10].GetComponent<UnityEngine.Renderer> ().enabled || guncode.toprailmaterial [14].GetComponent<UnityEngine.Renderer> ().enabled) {
            UnityEngine.GameObject.Find("TopLaser Button").SendMessage ("enablethis");
        } else if (guncode.toprailmaterial [0].GetComponent<UnityEngine.Renderer> ().enabled || guncode.toprailmaterial [4].GetComponent<UnityEngine.Renderer> ().enabled || guncode.toprailmaterial [8].GetComponent<UnityEngine.Renderer> ().enabled || guncode.toprailmaterial [12].GetComponent<UnityEngine.Renderer> ().enabled) {
            UnityEngine.GameObject.Find("TopAnpeq Button").SendMessage ("enablethis");
        } else if (guncode.toprailmaterial [1].GetComponent<UnityEngine.Renderer> ().enabled || guncode.toprailmaterial [5].GetComponent<UnityEngine.Renderer> ().enabled || guncode.toprailmaterial [9].GetComponent<UnityEngine.Renderer> ().enabled || guncode.toprailmaterial [13].GetComponent<UnityEngine.Renderer> ().enabled) {
            UnityEngine.GameObject.Find("TopFlash Button").SendMessage ("enablethis");
        }
        // Magazine indices 0 and 2 both give 30 rounds, 1 gives 15 and 3 gives 100. If no magazine
        // renderer is enabled, bulletfull keeps its earlier value. This block runs before
        // startbullet so the capacity is already set when that call is made.
        if (guncode.magazinematerial [0].GetComponent<UnityEngine.Renderer> ().enabled) {
            bulletfull=30;
        } else if (guncode.magazinematerial [1].GetComponent<UnityEngine.Renderer> ().enabled) {
            bulletfull=15;
        } else if (guncode.magazinematerial [2].GetComponent<UnityEngine.Renderer> ().enabled) {
            bulletfull=30;
        } else if (guncode.magazinematerial [3].GetComponent<UnityEngine.Renderer> ().enabled){
            bulletfull=100;
        }
        startbullet();
        // Each sightsnumber picks one sprite family. Sight 0 and sight 6 use a single sprite
        // whatever guntexture is, and 3 and 4 share the m4 set. Only sights 1, 2 and 5 also
        // trigger the colored crosshair.
        if (guncode.sightsnumber == 0) {
            UnityEngine.GameObject.Find ("zoom image").SendMessage ("work", UnityEngine.Resources.Load<UnityEngine.Sprite> ("aim/aim_acog"));
        }
        if (guncode.sightsnumber == 3||guncode.sightsnumber == 4) {
            if (guntexture == 0) {
                UnityEngine.GameObject.Find ("zoom image").SendMessage ("work", UnityEngine.Resources.Load<UnityEngine.Sprite> ("aim/aim_m4a"));
            }
            if (guntexture == 1) {
                UnityEngine.GameObject.Find ("zoom image").SendMessage ("work", UnityEngine.Resources.Load<UnityEngine.Sprite> ("aim/aim_m4b"));
            }
            if (guntexture == 2) {
                UnityEngine.GameObject.Find ("zoom image").SendMessage ("work", UnityEngine.Resources.Load<UnityEngine.Sprite> ("aim/aim_m4c"));
            }
            if (guntexture == 3) {
                UnityEngine.GameObject.Find ("zoom image").SendMessage ("work", UnityEngine.Resources.Load<UnityEngine.Sprite> ("aim/aim_m4d"));
            }
            if (guntexture == 4) {
                UnityEngine.GameObject.Find ("zoom image").SendMessage ("work", UnityEngine.Resources.Load<UnityEngine.Sprite> ("aim/aim_m4e"));
            }
        }
        if (guncode.sightsnumber == 1) {
            if (guntexture == 0) {
                UnityEngine.GameObject.Find ("zoom image").SendMessage ("work", UnityEngine.Resources.Load<UnityEngine.Sprite> ("aim/aim_aimpointa"));
            }
            if (guntexture == 1) {
                UnityEngine.GameObject.Find ("zoom image").SendMessage ("work", UnityEngine.Resources.Load<UnityEngine.Sprite> ("aim/aim_aimpointb"));
            }
            if (guntexture == 2) {
                UnityEngine.GameObject.Find ("zoom image").SendMessage ("work", UnityEngine.Resources.Load<UnityEngine.Sprite> ("aim/aim_aimpointc"));
            }
            if (guntexture == 3) {
                UnityEngine.GameObject.Find ("zoom image").SendMessage ("work", UnityEngine.Resources.Load<UnityEngine.Sprite> ("aim/aim_aimpointd"));
            }
            if (guntexture == 4) {
                UnityEngine.GameObject.Find ("zoom image").SendMessage ("work", UnityEngine.Resources.Load<UnityEngine.Sprite> ("aim/aim_aimpointe"));
            }
            // The crosshair message is sent after the sprite message, and it is sent even when
            // guntexture is outside 0 to 4 and no sprite was loaded.
            UnityEngine.GameObject.Find("colored crosshair").SendMessage("work");
        }
        if (guncode.sightsnumber == 2) {
            if (guntexture == 0) {
                UnityEngine.GameObject.Find ("zoom image").SendMessage ("work", UnityEngine.Resources.Load<UnityEngine.Sprite> ("aim/aim_holographica"));
            }
            if (guntexture == 1) {
                UnityEngine.GameObject.Find ("zoom image").SendMessage ("work", UnityEngine.Resources.Load<UnityEngine.Sprite> ("aim/aim_holographicb"));
            }
            if (guntexture == 2) {
                UnityEngine.GameObject.Find ("zoom image").SendMessage ("work", UnityEngine.Resources.Load<UnityEngine.Sprite> ("aim/aim_holographicc"));
            }
            if (guntexture == 3) {
                UnityEngine.GameObject.Find ("zoom image").SendMessage ("work", UnityEngine.Resources.Load<UnityEngine.Sprite> ("aim/aim_holographicd"));
            }
            if (guntexture == 4) {
                UnityEngine.GameObject.Find ("zoom image").SendMessage ("work", UnityEngine.Resources.Load<UnityEngine.Sprite> ("aim/aim_holographice"));
            }
            UnityEngine.GameObject.Find("colored crosshair").SendMessage("work");
        }
        if (guncode.sightsnumber == 5) {
            if (guntexture == 0) {
                UnityEngine.GameObject.Find ("zoom image").SendMessage ("work", UnityEngine.Resources.Load<UnityEngine.Sprite> ("aim/aim_reflexa"));
            }
            if (guntexture == 1) {
                UnityEngine.GameObject.Find ("zoom image").SendMessage ("work", UnityEngine.Resources.Load<UnityEngine.Sprite> ("aim/aim_reflexb"));
            }
            if (guntexture == 2) {
                UnityEngine.GameObject.Find ("zoom image").SendMessage ("work", UnityEngine.Resources.Load<UnityEngine.Sprite> ("aim/aim_reflexc"));
            }
            if (guntexture == 3) {
                UnityEngine.GameObject.Find ("zoom image").SendMessage ("work", UnityEngine.Resources.Load<UnityEngine.Sprite> ("aim/aim_reflexd"));
            }
            if (guntexture == 4) {
                UnityEngine.GameObject.Find ("zoom image").SendMessage ("work", UnityEngine.Resources.Load<UnityEngine.Sprite> ("aim/aim_reflexe"));
            }
            UnityEngine.GameObject.Find("colored crosshair").SendMessage("work");
        }
        if (guncode.sightsnumber == 6) {
            UnityEngine.GameObject.Find ("zoom image").SendMessage ("work", UnityEngine.Resources.Load<UnityEngine.Sprite> ("aim/nv_scope"));
        }
    }
    /// <summary>
    /// The first enabled barrel, checked in index order, picks the sound and a paired object at
    /// index 2*i+4 to receive "Startbuild". For example, barrel 2 plays shootgunsl and signals
    /// index 8. Barrels 0 and 1 use shootgun. With no barrel enabled, nothing plays.
    /// </summary>
    public override void shootvoices(){
        if (guncode.barrelmaterial[0].GetComponent<UnityEngine.Renderer> ().enabled) {
            GetComponent<UnityEngine.AudioSource> ().PlayOneShot (shootgun,0.5f);
            guncode.barrelmaterial [4].SendMessage ("Startbuild","1");
        } else if (guncode.barrelmaterial[1].GetComponent<UnityEngine.Renderer> ().enabled) {
            GetComponent<UnityEngine.AudioSource> ().PlayOneShot (shootgun,0.5f);
            guncode.barrelmaterial [6].SendMessage ("Startbuild","1");
        } else if (guncode.barrelmaterial[2].GetComponent<UnityEngine.Renderer> ().enabled) {
            GetComponent<UnityEngine.AudioSource> ().PlayOneShot (shootgunsl,0.5f);
            guncode.barrelmaterial [8].SendMessage ("Startbuild","1");
        } else if(guncode.barrelmaterial[3].GetComponent<UnityEngine.Renderer> ().enabled){
            GetComponent<UnityEngine.AudioSource> ().PlayOneShot (shootgunsl,0.5f);
            guncode.barrelmaterial [10].SendMessage ("Startbuild","1");
        }
    }

    /// <summary>
    /// Index 3 is tested before index 2, so the drum sound wins if both renderers are enabled. For
    /// a magazine at index 2, magazinecount flips between 0 and 1 on every reload, starting from 0.
    /// </summary>
    public override System.Collections.IEnumerator reload(){
        if (guncode.magazinematerial[0].GetComponent<UnityEngine.Renderer> ().enabled) {
            GetComponent<UnityEngine.AudioSource> ().PlayOneShot (magazine);
        } else if (guncode.magazinematerial[1].GetComponent<UnityEngine.Renderer> ().enabled) {
            GetComponent<UnityEngine.AudioSource> ().PlayOneShot (magazine);
        } else if (guncode.magazinematerial[3].GetComponent<UnityEngine.Renderer> ().enabled){
            GetComponent<UnityEngine.AudioSource> ().PlayOneShot (drummagazine);
        } else if(guncode.magazinematerial[2].GetComponent<UnityEngine.Renderer> ().enabled){
            GetComponent<UnityEngine.AudioSource> ().PlayOneShot (dualmag1);
        }
        // The magazine's x offset later in this method depends on this counter. With a starting
        // count of 0, the first reload gives 1 and x 0, and the second gives 2, wraps to 0, and x
        // becomes -0.15.
        if (guncode.magazinematerial[2].GetComponent<UnityEngine.Renderer> ().enabled) {
            magazinecount++;
            if (magazinecount == 2) {
                magazinecount = 0;
            }
        }
		// DOTween's WaitForCompletion holds the coroutine until the 0.6 second drop finishes. The
		// x offset is changed only while the magazine is out of view at y -1.5.
		yield return DG.Tweening.TweenExtensions.WaitForCompletion (DG.Tweening.ShortcutExtensions.DOLocalMoveY (magazinepiece.transform, -1.5f, 0.6f, false));
        if (guncode.magazinematerial[2].GetComponent<UnityEngine.Renderer> ().enabled && magazinecount == 0) {
            magazinepiece.transform.localPosition = new UnityEngine.Vector3(-0.15f,magazinepiece.transform.localPosition.y,magazinepiece.transform.localPosition.z);
        } else {
			magazinepiece.transform.localPosition = new UnityEngine.Vector3(0f, magazinepiece.transform.localPosition.y, magazinepiece.transform.localPosition.z);
        }
		// The magazine rises back to local y 0 over another 0.6 seconds. reloadbullet runs only
		// after both tweens, about 1.2 seconds after reload starts.
		yield return DG.Tweening.TweenExtensions.WaitForCompletion (DG.Tweening.ShortcutExtensions.DOLocalMoveY (magazinepiece.transform, 0f, 0.6f, false));
        reloadbullet();
    }
    /// <summary>
    /// Casings cycle through bottomrailmaterial entries 24 to 35, and each is sent "jump" with 1.
    /// For example, a bulletcount of 11 uses index 35 and then wraps to 0. The value must already
    /// be within 0 to 11 or the index goes outside that range.
    /// </summary>
    public override System.Collections.IEnumerator throwbullet(){
        guncode.bottomrailmaterial [24+bulletcount].SendMessage ("jump", 1);
        bulletcount++;
        if (bulletcount == 12) {
            bulletcount = 0;
        }
        yield return null;
    }
    /// <summary>
    /// Only sight 0 narrows the main camera to 10 degrees. Other sights leave the field of view as
    /// it is here.
    /// </summary>
    public override void fieldofview(){
        if (guncode.sightsnumber == 0) {
            UnityEngine.Camera.main.fieldOfView = 10;
        }
    }
    /// <summary>
    /// bombf and shotgunf both start the same coroutine, and the shotgun and m203 flags from Start
    /// choose what it does.
    /// </summary>
    public override System.Collections.IEnumerator bombf(){
        StartCoroutine (backforward());
        yield return null;
    }
    public override System.Collections.IEnumerator shotgunf(){
        StartCoroutine (backforward());
        yield return null;
    }
    public System.Collections.IEnumerator backforward(){
        // A run that arrives while an earlier one is still cycling exits here, because the flag
        // stays false until the end of that run.
        if (shotgunwaited == false) {
            yield break;
        }
        // A refused shot exits before the gate closes, so a later attempt can still go ahead.
        if (checkgrenadeshooting () == false) {
            yield break;
        }
        // The gate closes before the first yield. Any call made during the waits below therefore
        // sees false and exits.
        shotgunwaited = false;
        if (shotgun) {
            // Each shotgun trigger calls shotgunfire eight times in the same frame, after one
            // sound and one "Startbuild" sent to the shotgun part.
            guncode.bottomrailmaterial [6].BroadcastMessage ("Startbuild","1");
            GetComponent<UnityEngine.AudioSource> ().PlayOneShot (shotguns);
            int i = 0;
            while (i < 8) {
                shotgunfire ();
                i++;
            }
        } 
        // The grenade branch is an else-if of this second shotgun test, so it runs only when
        // shotgun is false.
        if (shotgun) {
            goback ();
            yield return new UnityEngine.WaitForSeconds (0.3f); 
            // The part at index 8 steps back 0.04 per fixed update until its z is at most 1, then
            // steps forward until z reaches at least 1.3. From 1.3 that is about eight steps each
            // way.
            while (guncode.bottomrailmaterial [8].transform.localPosition.z > 1) {
                guncode.bottomrailmaterial [8].transform.localPosition = new UnityEngine.Vector3 (guncode.bottomrailmaterial [8].transform.localPosition.x, guncode.bottomrailmaterial [8].transform.localPosition.y, guncode.bottomrailmaterial [8].transform.localPosition.z - 0.04f);
                yield return new UnityEngine.WaitForFixedUpdate ();
            }
            while (guncode.bottomrailmaterial [8].transform.localPosition.z < 1.3f) {
                guncode.bottomrailmaterial [8].transform.localPosition = new UnityEngine.Vector3 (guncode.bottomrailmaterial [8].transform.localPosition.x, guncode.bottomrailmaterial [8].transform.localPosition.y, guncode.bottomrailmaterial [8].transform.localPosition.z + 0.04f);
                yield return new UnityEngine.WaitForFixedUpdate ();
            }
        } else if (m203) {
            // A round is created only if the slot is empty. It is parented under bomb[2] and given
            // a fixed local position, rotation and 0.32 scale.
            if (bomb [0] == null) {
                bomb [0] = UnityEngine.Object.Instantiate (instbomb, new UnityEngine.Vector3 (0.08110933f, 0.8901829f, -9.24437f), UnityEngine.Quaternion.identity) as UnityEngine.GameObject;
                bomb [0].transform.parent = bomb [2].transform;
                bomb [0].transform.localPosition = new UnityEngine.Vector3 (-0.4506377f, 0.1130509f,-0.0043f);
                bomb [0].transform.localEulerAngles = new UnityEngine.Vector3 (0f, 90f, 0f);
                bomb [0].transform.localScale = new UnityEngine.Vector3 (0.32f, 0.32f, 0.32f);
            }
            GetComponent<UnityEngine.AudioSource> ().PlayOneShot (m203s);
            // "bombthrow" goes to the current round. After 0.3 seconds the slot is pointed at a
            // new instance, and the thrown object is not destroyed here.
            bomb [0].SendMessage ("bombthrow");
            goback ();
            yield return new UnityEngine.WaitForSeconds (0.3f); 
            bomb [0] = null;
            bomb [0] = UnityEngine.Object.Instantiate (instbomb, new UnityEngine.Vector3 (0.08110933f, 0.8901829f, -9.24437f), UnityEngine.Quaternion.identity) as UnityEngine.GameObject;
            bomb [0].transform.parent = bomb [2].transform;
            bomb [0].transform.localPosition = new UnityEngine.Vector3 (-0.4506377f, 0.1130509f,-0.0043f);
            bomb [0].transform.localEulerAngles = new UnityEngine.Vector3 (0f, 90f, 0f);
            bomb [0].transform.localScale = new UnityEngine.Vector3 (0.32f, 0.32f, 0.32f);
            bomb [0].transform.localPosition = new UnityEngine.Vector3(bomb [0].transform.localPosition.x,bomb [0].transform.localPosition.y,1f);
            // Part 3 moves forward 0.07 per fixed update until its z is at least 0.7. Only then
            // does the round move back.
            while (guncode.bottomrailmaterial [3].transform.localPosition.z <0.7f) {
                guncode.bottomrailmaterial [3].transform.localPosition = new UnityEngine.Vector3 (guncode.bottomrailmaterial [3].transform.localPosition.x, guncode.bottomrailmaterial [3].transform.localPosition.y, guncode.bottomrailmaterial [3].transform.localPosition.z+0.07f);
                yield return new UnityEngine.WaitForFixedUpdate ();
            }
            // The round moves back 0.06 per step. From z 1 it takes 17 steps and ends at about
            // -0.02, then it snaps to -0.004, close to its starting pose.
            while (bomb [0].transform.localPosition.z > 0f) {
                bomb [0].transform.localPosition = new UnityEngine.Vector3 (bomb [0].transform.localPosition.x, bomb [0].transform.localPosition.y, bomb [0].transform.localPosition.z-0.06f);
                yield return new UnityEngine.WaitForFixedUpdate ();
            }
            bomb [0].transform.localPosition = new UnityEngine.Vector3 (bomb [0].transform.localPosition.x, bomb [0].transform.localPosition.y, -0.004f);
            yield return new UnityEngine.WaitForFixedUpdate ();
            // Part 3 returns in steps of 0.07 until its z is at most 0.05, then snaps to exactly
            // 0.04. This stops the step size from leaving a slightly different end position on
            // each shot.
            while (guncode.bottomrailmaterial [3].transform.localPosition.z > 0.05f) {
                guncode.bottomrailmaterial [3].transform.localPosition = new UnityEngine.Vector3 (guncode.bottomrailmaterial [3].transform.localPosition.x, guncode.bottomrailmaterial [3].transform.localPosition.y, guncode.bottomrailmaterial [3].transform.localPosition.z-0.07f);
                yield return new UnityEngine.WaitForFixedUpdate ();
            }
            guncode.bottomrailmaterial [3].transform.localPosition = new UnityEngine.Vector3 (guncode.bottomrailmaterial [3].transform.localPosition.x, guncode.bottomrailmaterial [3].transform.localPosition.y, 0.04f);
                
        }
        // The gate reopens only after the shotgun or grenade animation has fully finished, or
        // straight away when neither flag is set.
        shotgunwaited = true;
    }
}
