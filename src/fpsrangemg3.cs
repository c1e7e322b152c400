/*
 * Runs one weapon variant of the shooting range on top of fpsrangemain, by overriding its
 * shooting, reload, under-barrel and aiming hooks. Start checks which attachment renderers on
 * guncode are enabled and uses them to turn on the matching UI buttons, set the magazine size and
 * its animation threshold, and send the right sight sprite to "zoom image". Each shot plays a
 * sound chosen by the muzzle, broadcasts "Startbuild" and then moves the magazine animation to the
 * remaining bullet count. Reload and the under-barrel shotgun and grenade sequences are coroutines
 * that chain DOTween and iTween moves. backforward uses the inherited shotgunwaited flag so that
 * only one under-barrel sequence runs at a time.
 */
using DG.Tweening;
using UnityEngine;
using System.Collections;

public class fpsrangemg3 : fpsrangemain
{
    /// <summary>
    /// Magazine whose Animation shows the rounds left. Start picks it from magazinematerial index
    /// 0, 2 or 1 (the fallback), and animationadd and reload use it without a null check, so Start
    /// must run first.
    /// </summary>
    public GameObject magazinenow;
    /// <summary>
    /// Starts at 0 and goes up after every under-barrel use, wrapping from 4 to 1, so it runs
    /// 0,1,2,3,1,2,3… and is passed as the "jump" argument.
    /// </summary>
    public int shotgunbullet;// shotgun bullet counter
    /// <summary>
    /// Threshold for animationadd: above it the magazine plays "loop", otherwise a clip named after
    /// the bullet count. Start overwrites it with 3, 4 or 30.
    /// </summary>
    public int animstart=30; //anim start



    #region starting this
    void Start()
    {

        // The key is the slot int followed by "sightsmaterial", e.g. slot 2 reads
        // "2sightsmaterial". A missing key gives 0, and values outside 0–4 load no sprite for
        // sights 1–3.
        guntexture = PlayerPrefs.GetInt(PlayerPrefs.GetInt("slotnumbering") + "sightsmaterial");

        // view thermal if aim is thermal
        if (guncode.sightsmaterial[5].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("thermal").SendMessage("work", "green");
        }


        //side rail
        if (guncode.siderailmaterial[0].GetComponent<Renderer>().enabled || guncode.siderailmaterial[3].GetComponent<Renderer>().enabled || guncode.siderailmaterial[6].GetComponent<Renderer>().enabled)
        {
            // Side rail indexes work in groups of three: 0/3/6 enable Anpeq, 1/4/7 Flash and 2/5/8
            // Laser. The first group that matches wins, so only one button is enabled.
            GameObject.Find("SideAnpeq Button").SendMessage("enablethis");
        }
        else if (guncode.siderailmaterial[1].GetComponent<Renderer>().enabled || guncode.siderailmaterial[4].GetComponent<Renderer>().enabled || guncode.siderailmaterial[7].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("SideFlash Button").SendMessage("enablethis");
        }
        else if (guncode.siderailmaterial[2].GetComponent<Renderer>().enabled || guncode.siderailmaterial[5].GetComponent<Renderer>().enabled || guncode.siderailmaterial[8].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("SideLaser Button").SendMessage("enablethis");
        }
        //bottom rail
        if (guncode.bottomrailmaterial[2].GetComponent<Renderer>().enabled)
        {
            // Index 2 is the grenade launcher and sets m203. The else-if means index 5, the
            // shotgun, is only checked when no launcher is visible.
            GameObject.Find("Bomb Button").SendMessage("enablethis");
        
            m203 = true;
        }
        else if (guncode.bottomrailmaterial[5].GetComponent<Renderer>().enabled)
        {
            GameObject.Find("Shotgun Button").SendMessage("enablethis");
           shotgun = true;

        }

        if (guncode.magazinematerial[0].GetComponent<Renderer>().enabled)
        {
            // Large magazines hold 100 rounds and switch to per-count clips at 3 or 4 rounds left.
            bulletfull = 100;
		
		animstart=3; //anim

		magazinenow=guncode.magazinematerial[0];

        }
        else if (guncode.magazinematerial[2].GetComponent<Renderer>().enabled)
        {
            bulletfull = 100;
		
		animstart=4; //anim

		magazinenow=guncode.magazinematerial[2];

        }
        else
        {
            // normal mag
            bulletfull = 30;
		animstart=30; //anim

		// The fallback uses index 1 even if its renderer is disabled.
		magazinenow=guncode.magazinematerial[1];
        }



	if (magazinenow != null)
	{
		foreach (AnimationState state in magazinenow.GetComponent<Animation>()) {
	        // speed = length / firerate × 0.5, so each clip plays for twice the fire interval
	        // whatever its length. For example, a 0.4 s clip with firerate 0.1 gets speed 2 and
	        // plays in 0.2 s.
	        state.speed = ((state.length / firerate))*0.5f;
 		}
	}
	//anim


        startbullet();

        // sight material
         
        if (guncode.sightsnumber == 0)
        {
            // Sight 0 uses one sprite whatever guntexture is. Sights 1–3 pick one of five sprites
            // by guntexture and also trigger the colored crosshair. Sight 5 uses the night vision
            // sprite. Sights 4, 6 and 7 load nothing here.
            GameObject.Find("zoom image").SendMessage("work", Resources.Load("aim/aim_acog", typeof(Sprite)) as Sprite);

        }



        else if (guncode.sightsnumber == 1)
        {
            if (guntexture == 0)
            {
            

                   GameObject.Find("zoom image").SendMessage("work", Resources.Load("aim/mm_aim_aimpointsight_a", typeof(Sprite)) as Sprite);
            }

            if (guntexture == 1)
            {
              
                       GameObject.Find("zoom image").SendMessage("work", Resources.Load("aim/m60_aim_aimpointsight_b", typeof(Sprite)) as Sprite);
                  

            }

            if (guntexture == 2)
            {
              
                   GameObject.Find("zoom image").SendMessage("work", Resources.Load("aim/m60_aim_aimpointsight_c", typeof(Sprite)) as Sprite);
                


            }

            if (guntexture == 3)
            {
               
                   GameObject.Find("zoom image").SendMessage("work", Resources.Load("aim/m60_aim_aimpointsight_d", typeof(Sprite)) as Sprite);
            }

            if (guntexture == 4)
            {

               
                 GameObject.Find("zoom image").SendMessage("work", Resources.Load("aim/m60_aim_aimpointsight_e", typeof(Sprite)) as Sprite);
            }

            GameObject.Find("colored crosshair").SendMessage("work"); // colored crosshairtransform

        }


        else if (guncode.sightsnumber == 2)
        {
            if (guntexture == 0)
            {
                  GameObject.Find("zoom image").SendMessage("work", Resources.Load("aim/mm_aim_holographic_a", typeof(Sprite)) as Sprite);

            }

            if (guntexture == 1)
            {
                   GameObject.Find("zoom image").SendMessage("work", Resources.Load("aim/m60_aim_holographic_b", typeof(Sprite)) as Sprite);
             

            }

            if (guntexture == 2)
            {
                 GameObject.Find("zoom image").SendMessage("work", Resources.Load("aim/m60_aim_holographic_c", typeof(Sprite)) as Sprite);
          

            }

            if (guntexture == 3)
            {
                  GameObject.Find("zoom image").SendMessage("work", Resources.Load("aim/m60_aim_holographic_d", typeof(Sprite)) as Sprite);

            }

            if (guntexture == 4)
            {
                   GameObject.Find("zoom image").SendMessage("work", Resources.Load("aim/m60_aim_holographic_e", typeof(Sprite)) as Sprite);

            }

            GameObject.Find("colored crosshair").SendMessage("work"); // colored crosshairtransform

        }



        else if (guncode.sightsnumber == 3)
        {
            if (guntexture == 0)
            {
                  GameObject.Find("zoom image").SendMessage("work", Resources.Load("aim/mm_aim_reflex_a", typeof(Sprite)) as Sprite);

            }

            if (guntexture == 1)
            {
              

                  GameObject.Find("zoom image").SendMessage("work", Resources.Load("aim/m60_aim_reflex_b", typeof(Sprite)) as Sprite);

            }

            if (guntexture == 2)
            {
              
                  GameObject.Find("zoom image").SendMessage("work", Resources.Load("aim/m60_aim_reflex_c", typeof(Sprite)) as Sprite);

                
            }

            if (guntexture == 3)
            {
                  GameObject.Find("zoom image").SendMessage("work", Resources.Load("aim/m60_aim_reflex_d", typeof(Sprite)) as Sprite);
             
            }

            if (guntexture == 4)
            {
              
                  GameObject.Find("zoom image").SendMessage("work", Resources.Load("aim/m60_aim_reflex_e", typeof(Sprite)) as Sprite);

            
            }

            GameObject.Find("colored crosshair").SendMessage("work"); // colored crosshairtransform

        }

        if (guncode.sightsnumber == 5)
        {

            GameObject.Find("zoom image").SendMessage("work", Resources.Load("aim/nv_scope", typeof(Sprite)) as Sprite);

        }



    }
    #endregion
	//shoot this.
    public override void shootvoices()
    {
        // Muzzles 2 and 5 use shootgunsl and the others use shootgun. Only the first enabled
        // muzzle gets "Startbuild", and with none enabled bodymaterial[0] gets it.
        if (guncode.muzzlematerial[0].GetComponent<Renderer>().enabled)
        {

            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.muzzlematerial[0].BroadcastMessage("Startbuild", "1");
        }

        else if (guncode.muzzlematerial[1].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.muzzlematerial[1].BroadcastMessage("Startbuild", "1");
        }

        else if (guncode.muzzlematerial[2].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgunsl);
            guncode.muzzlematerial[2].BroadcastMessage("Startbuild", "1");
        }

        else if (guncode.muzzlematerial[3].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.muzzlematerial[3].BroadcastMessage("Startbuild", "1");
        }


        else if (guncode.muzzlematerial[4].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.muzzlematerial[4].BroadcastMessage("Startbuild", "1");
        }

        else if (guncode.muzzlematerial[5].GetComponent<Renderer>().enabled)
        {
            GetComponent<AudioSource>().PlayOneShot(shootgunsl);
            guncode.muzzlematerial[5].BroadcastMessage("Startbuild", "1");
        }
        else
        {
            GetComponent<AudioSource>().PlayOneShot(shootgun);
            guncode.bodymaterial[0].BroadcastMessage("Startbuild", "1");
        }
	// Runs after the sound so the magazine display follows every shot.
	animationadd();
    }

    public override  IEnumerator reload()
    {



        // Tilts the body, slides the magazine out on X and down to -6 on Y, then back. Each yield
        // waits for its tween, about 1.6 s in total. reloadbullet runs only after the last tween.
        yield return guncode.bodymaterial[1].transform.DOLocalRotate(new Vector3(90, 0, 0), 0.2f).WaitForCompletion();
        GetComponent<AudioSource>().PlayOneShot(magazine);
        yield return magazinepiece.transform.DOLocalMoveX(-0.15f, 0.3f).WaitForCompletion();
        yield return magazinepiece.transform.DOLocalMoveY(-6f, 0.3f).WaitForCompletion();
	// Starts the clip named after the capacity ("100" or "30") while the magazine is out of view.
	magazinenow.GetComponent<Animation>().Play(""+bulletfull);
        yield return magazinepiece.transform.DOLocalMoveY(0, 0.3f).WaitForCompletion();
        yield return magazinepiece.transform.DOLocalMoveX(0, 0.3f).WaitForCompletion();
        yield return guncode.bodymaterial[1].transform.DOLocalRotate(new Vector3(0, 0, 0), 0.2f).WaitForCompletion();
        reloadbullet();

    }

    public override IEnumerator throwbullet()
    {
        // Sends the current bulletcount with "jump" to everything under bodymaterial[0].
        guncode.bodymaterial[0].BroadcastMessage("jump", bulletcount);

        yield return null;
    }

	public void animationadd()
	{
	    	// Stopping first makes the new clip restart from its beginning. With animstart 30 and
	    	// bullet 12 it plays clip "12". With animstart 3 and bullet 50 it plays "loop". Clips
	    	// with those names must exist.
	    	magazinenow.GetComponent<Animation>().Stop();
            if (bullet > animstart)
            {
                magazinenow.GetComponent<Animation>().Play("loop");
            }
            else
            {
                magazinenow.GetComponent<Animation>().Play("" + bullet);
            }
	}


    public override void fieldofview()
    {
        // Only sight 0 narrows the view to 10; other sights leave fieldOfView as it is.
        if (guncode.sightsnumber == 0)
        {
            Camera.main.fieldOfView = 10f;
        }

    }





    /// <summary>
    /// Both entry points hand off to backforward. The shotgun and m203 flags decide what fires, not
    /// which entry was called.
    /// </summary>
    public override IEnumerator bombf()
    {
        StartCoroutine(backforward());

        yield return null;
    }


    public override IEnumerator shotgunf()
    {
        StartCoroutine(backforward());

        yield return null;
    }

    public IEnumerator backforward()
    {


        // shotgunwaited is false while a sequence runs and true again at its end, so a call made
        // during a sequence returns at once.
        if (!shotgunwaited)
        {
            yield break;
        }

        if (!checkgrenadeshooting())
        {
            yield break;
        }
        shotgunwaited = false;

        if (shotgun)
        {
            GetComponent<AudioSource>().PlayOneShot(shotguns);
            // All eight shotgunfire calls happen in the same frame after a single sound.
            for (int i = 0; i < 8; i++)
            {
                shotgunfire();
            }
        }


        if (shotgun)
        {
            goback();
            yield return new WaitForSeconds(0.3f);

            // Recoil, then the pump: bottomrailmaterial[7] slides to z 0.18, "jump" gets the
            // counter, and it slides back to 0.523209, each step taking 0.3 s.
            if (guncode.bottomrailmaterial[5].GetComponent<Renderer>().enabled)
            {
                guncode.bottomrailmaterial[5].BroadcastMessage("Startbuild", "1");
                iTween.MoveTo(guncode.bottomrailmaterial[7], iTween.Hash("z", 0.18f, "time", 0.3f, "easetype", "easeInOutCirc", "islocal", true));
                yield return new WaitForSeconds(0.3f);
                guncode.bottomrailmaterial[5].BroadcastMessage("jump", shotgunbullet);
                iTween.MoveTo(guncode.bottomrailmaterial[7], iTween.Hash("z", 0.523209f, "time", 0.3f, "easetype", "easeInOutCirc", "islocal", true));
                yield return new WaitForSeconds(0.3f);
            }
        }


        else if (m203 && guncode.bottomrailmaterial[2].GetComponent<Renderer>().enabled)
        {
            // Creates a round under bomb[1] if none exists, so there is always something to throw.
            if (bomb[0] == null)
            {
                bomb[0] = Instantiate(instbomb, Vector3.zero, Quaternion.identity) as GameObject;
                bomb[0].transform.parent = bomb[1].transform;
                bomb[0].transform.localPosition = Vector3.zero;
                bomb[0].transform.localEulerAngles = Vector3.zero;
                bomb[0].transform.localScale = new Vector3(1, 1, 1);
            }

            GetComponent<AudioSource>().PlayOneShot(m203s);
            bomb[0].SendMessage("bombthrow");
            goback();
            yield return new WaitForSeconds(0.3f);
            // Only the reference is dropped; the thrown object is left to handle itself after
            // "bombthrow".
            bomb[0] = null;
            bomb[0] = Instantiate(instbomb, Vector3.zero, Quaternion.identity) as GameObject;
            bomb[0].transform.parent = bomb[1].transform;
            bomb[0].transform.localPosition = Vector3.zero;
            bomb[0].transform.localEulerAngles = Vector3.zero;
            bomb[0].transform.localScale = new Vector3(1, 1, 1);

            // The fresh round starts 2 units to the side, then bottomrailmaterial[3] opens to z
            // 0.7, the round slides to x 0 and the part closes. Each step takes 0.3 s.
            bomb[0].transform.localPosition = new Vector3(-2, bomb[0].transform.localPosition.y, bomb[0].transform.localPosition.z); // offset -2 for X axis


            iTween.MoveTo(guncode.bottomrailmaterial[3], iTween.Hash("z", 0.7f, "time", 0.3f, "easetype", "easeInOutCirc", "islocal", true));
            yield return new WaitForSeconds(0.3f);
            iTween.MoveTo(bomb[0], iTween.Hash("x", 0f, "time", 0.3f, "easetype", "easeInOutCirc", "islocal", true));
            yield return new WaitForSeconds(0.3f);
            iTween.MoveTo(guncode.bottomrailmaterial[3], iTween.Hash("z", 0.04452525f, "time", 0.3f, "easetype", "easeInOutCirc", "islocal", true));
            yield return new WaitForSeconds(0.3f);
            // The loaded round stays in place but hidden until the next throw.
            bomb[0].GetComponent<Renderer>().enabled = false;
        }
        // The counter also advances when neither shotgun nor grenade ran.
        shotgunbullet++;

        if (shotgunbullet == 4)
        {
            shotgunbullet = 1;
        }

        shotgunwaited = true;
    }

    public override bool checkpositioning()
    {
        // Sights 4, 6 and 7 are the ones that need the gun moved by positionit.
        if (guncode.sightsnumber == 4 || guncode.sightsnumber == 6 || guncode.sightsnumber == 7)
        {
            return true;
        }

        return false;
    }

    public override IEnumerator positionit()
    {

        // The handguard index only changes y and z; x stays the same. If no handguard renderer is
        // enabled, nothing moves and the coroutine ends at once.
        if (guncode.handguardmaterial[0].GetComponent<Renderer>().enabled)
        {
            yield return gunnow.transform.DOLocalMove(new Vector3(0.05020018f, -0.085f, 0.7724991f), 0.3f).WaitForCompletion();
        }
        else if (guncode.handguardmaterial[1].GetComponent<Renderer>().enabled)
        {
            yield return gunnow.transform.DOLocalMove(new Vector3(0.05020018f, -0.1165f, 0.782073f), 0.3f).WaitForCompletion();
        }
        else if (guncode.handguardmaterial[2].GetComponent<Renderer>().enabled)
        {
            yield return gunnow.transform.DOLocalMove(new Vector3(0.05020018f, -0.077f, 0.782073f), 0.3f).WaitForCompletion();
        }



    }

    public override IEnumerator unpositionit()
    {
        // Returns to one fixed resting pose, whatever handguard moved it.
        yield return gunnow.transform.DOLocalMove(new Vector3(0.1880002f, -0.1176635f, 0.7751334f), 0.3f).WaitForCompletion();
    }
}
