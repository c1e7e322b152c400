/*
 * Runs a first-person range weapon: it turns the view from drag input and runs shooting, melee,
 * aiming, reload and recoil as coroutines. These coroutines share the static stopshoot flag as a
 * lock, so only one action runs at a time. Input arrives through events from fpsrotator, button
 * and burstautobutton, and results go out through static events that overlay and hit-marker
 * scripts listen to. Hits are found by raycasting forward from this transform with a small random
 * spread, and damage reaches targets through SendMessage. Weapon-specific steps such as reload,
 * throwbullet and positionit are virtual methods whose base versions do nothing, so a subclass
 * supplies them.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;
using System.Collections.Generic;

public class fpsrangemain : MonoBehaviour
{
    public delegate void disablereloaded(bool val);
    public static event disablereloaded ondisablereload;
    public delegate void shoted(bool val);
    public static event shoted onshot;
    public delegate void zoomed(bool val);
    public static event zoomed onzoomed;
    public delegate void aimed(bool val);
    public static event aimed onaimed;
    public delegate void flashed();
    public static event flashed onflashed;
    public delegate void lasered();
    public static event lasered onlasered;
    public delegate void anpeqed();
    public static event anpeqed onanpeqed;
    /// <summary>
    /// Static, so every instance shares it and it survives a scene reload, which is why Awake
    /// resets it; while it is true, view rotation is ignored.
    /// </summary>
    public static bool stopall = false;
    /// <summary>
    /// Seconds that shoot holds the lock after each shot; goback also uses five times this value as
    /// the recoil recovery time, which is 0.5 s at the default.
    /// </summary>
    public float firerate = 0.1f;
    /// <summary>
    /// Spread scale for plusdirection; with the default of 5, each axis offset stays within ±0.005
    /// of the unit forward direction.
    /// </summary>
    public float shootaccuracy = 5;
    /// <summary>
    /// Spread multiplier used while zoomed; aim copies it into tempzoomaccuracy, so 5 × 0.3 narrows
    /// the spread to ±0.0015.
    /// </summary>
    public float zoomaccuracy = 0.3f;
    /// <summary>
    /// Current spread multiplier, which is 1 when not zoomed.
    /// </summary>
    private float tempzoomaccuracy = 1;
    /// <summary>
    /// Rotation limits in degrees: x is the lowest upward pitch angle, y the largest downward
    /// pitch, width the lowest leftward yaw angle and height the largest rightward yaw. The
    /// defaults allow yaw from −55 to +55 and pitch from 25 up to 20 down.
    /// </summary>
    public Rect maxminmove = new Rect(335, 20, 305, 55);
    [HideInInspector]
    public Tween[] backtween = new Tween[2];
    public Transform bolt;
    public Transform reloadt;
    public GameObject magazinepiece;
    [HideInInspector]
    public gunrackmain guncode;
    public GameObject gunnow;
    /// <summary>
    /// Sent whole with the gotshot message; zombiecollider uses x for body hits and y for head
    /// hits, cast to int.
    /// </summary>
    public Vector2 damage = new Vector2(1, 1);
    [HideInInspector]
    public bool shotgunwaited = true;
    /// <summary>
    /// Static lock shared by the shoot, aim, reload and melee coroutines; each returns at once
    /// while it is set, and clears it when it finishes.
    /// </summary>
    public static bool stopshoot;
    [HideInInspector]
    public bool zoom;
    [HideInInspector]
    public bool incendiaryon;
    [HideInInspector]
    public bool traceron;
    public Transform tracerpos;
    public Transform tracerline;
    public GameObject smallexp;
    public GameObject hitpoint;
    public AudioClip flashlights;
    public AudioClip magazine;
    public AudioClip drummagazine;
    public AudioClip dualmag;
    public AudioClip dualmag1;
    public AudioClip nobullet;
    public AudioClip shootgun;
    public AudioClip shootgunsl;
    public AudioClip shotguns;
    public AudioClip m203s;
    public AudioClip aims;
    [HideInInspector]
    public float zoomplus = 0.5f;
    public float turnspeed = 1;
    Vector3 startpos;
    public GameObject[] bomb;
    /// <summary>
    /// Rounds in the magazine; zombiebullet is the spare pool used only in zombie mode, and
    /// bulletfull is the magazine size.
    /// </summary>
    public int bullet;
    public int zombiebullet;
    [HideInInspector]
    public int bulletfull;
    [HideInInspector]
    public Text bullettext;
    public GameObject instbomb;
    [HideInInspector]
    public bool m203;
    [HideInInspector]
    public bool shotgun;
    [HideInInspector]
    public bool zombiemode;
    public int grenadecount;
    [HideInInspector]
    public RaycastHit hit;

    [HideInInspector]
    public int guntexture;
    [HideInInspector]
    public int magazinecount;
    [HideInInspector]
    public int bulletcount;
    [HideInInspector]
    public int handlenumber;

    /// <summary>
    /// Resets static flags left over from an earlier scene and creates the "Registration System"
    /// prefab from Resources if no object with that name exists. It then subscribes to the input
    /// events, finds the ammo text, and builds the gun from the saved slotnumbering value, passed
    /// as a string.
    /// </summary>
    public void Awake()
    {
        stopall = false;
        stopshoot = false;

        if (!GameObject.Find("Registration System"))
        {
            Instantiate(Resources.Load("Registration System"), Vector3.zero, Quaternion.identity);
        }

        fpsrotator.onfpsrotate += fpsrotatedata;
        button.onpressed += buttondata;
        burstautobutton.onauto += autodata;
        bullettext = GameObject.Find("Bullet Text").GetComponent<Text>();
        guncode = gunnow.GetComponent<gunrackmain>();
        guncode.Startbuild(string.Empty + PlayerPrefs.GetInt("slotnumbering"));
        Camera.main.farClipPlane = 400;
        Camera.main.nearClipPlane = 0.01f;
    }

    void Update()
    {
        // Keyboard controls work only when register.ins.editor is set. Holding E or left Command
        // fires every frame, and shoot throttles that to one shot per firerate through stopshoot;
        // R reloads and left Shift toggles aim.
        if (register.ins.editor)
        {
            if (Input.GetKey(KeyCode.E))
            {
                checkshootingtype();
            }
            if (Input.GetKeyDown(KeyCode.R))
            {
                StartCoroutine(reloadit());
            }
            if (Input.GetKeyDown(KeyCode.LeftShift))
            {
                StartCoroutine(aim());
            }
            if (Input.GetKey(KeyCode.LeftCommand))
            {
                checkshootingtype();
            }
        }
    }


    /// <summary>
    /// Removing each handler before adding it keeps exactly one subscription per handler: Awake has
    /// already subscribed and OnEnable runs right after it, so a plain += here would make each
    /// input fire twice.
    /// </summary>
    private void OnEnable()
    {
        fpsrotator.onfpsrotate -= fpsrotatedata;
        button.onpressed -= buttondata;
        burstautobutton.onauto -= autodata;
        fpsrotator.onfpsrotate += fpsrotatedata;
        button.onpressed += buttondata;
        burstautobutton.onauto += autodata;
    }

    private void OnDisable()
    {
        fpsrotator.onfpsrotate -= fpsrotatedata;
        button.onpressed -= buttondata;
        burstautobutton.onauto -= autodata;
    }

    /// <summary>
    /// Adds the drag delta to the local Euler angles, with horizontal movement turning yaw and
    /// vertical movement turning pitch. The delta is scaled by fieldOfView / 35, so a narrower
    /// zoomed view turns more slowly: at 17.5 degrees the same drag turns half as far.
    /// </summary>
    private void fpsrotatedata(Vector2 val)
    {
        if (stopall) { return; }
        transform.localEulerAngles += new Vector3(-val.y, val.x, 0) * (Camera.main.fieldOfView / 35f) * turnspeed;
        float temp = transform.localEulerAngles.y;
        float temp2 = transform.localEulerAngles.x;


        // Unity reports these angles in 0–360, so a value below 180 means turned right or down and
        // a value above 180 means left or up, and each side is clamped on its own. With the
        // defaults, a yaw of 70 becomes 55 and a yaw of 290 becomes 305.
        if (temp < 180)
        {
            temp = Mathf.Clamp(temp, 0, maxminmove.height);
        }
        if (temp > 180)
        {
            temp = Mathf.Clamp(temp, maxminmove.width, 360);
        }

        if (temp2 < 180)
        {
            temp2 = Mathf.Clamp(temp2, 0, maxminmove.y);
        }
        if (temp2 > 180)
        {
            temp2 = Mathf.Clamp(temp2, maxminmove.x, 360);
        }
        transform.localEulerAngles = new Vector3(temp2, temp, 0);
    }

    /// <summary>
    /// Dispatches numbered UI button codes. Codes 1, 4 and 12 run the same steps, as do 2, 5 and
    /// 13, and 3, 6 and 14. Codes 17, 18 and 19 pick plain, tracer or incendiary rounds before
    /// reloading, and codes without a branch, such as 7 and 11, do nothing.
    /// </summary>
    private void buttondata(int val)
    {
        if (val == 0) // aimmode
        {
            checkshootingtype();
        }
        if (val == 1) // aimmodebutton lazer
        {
            // Raises onlasered only when the laser is on and anpeq is off, then always raises
            // onanpeqed, so each listener toggles its own overlay.
            if (laser.laseropen && !anpeq.anpeqopen)
            {
                onlasered();
            }
            onanpeqed();
        }
        if (val == 2) // aimmodebutton anpeq
        {
            if (!laser.laseropen && anpeq.anpeqopen)
            {
                onanpeqed();
            }
            onlasered();
        }
        if (val == 3) //aimmodebutton light
        {
            onflashed();
        }
        if (val == 4) // shootmode lazer
        {
            if (laser.laseropen && !anpeq.anpeqopen)
            {
                onlasered();
            }
            onanpeqed();
        }
        if (val == 5) // shootmode anpeq
        {
            if (!laser.laseropen && anpeq.anpeqopen)
            {
                onanpeqed();
            }
            onlasered();
        }
        if (val == 6) // shootmode light
        {
            onflashed();
        }
        // The shotgun and bomb codes are ignored while zoomed or while another action holds
        // stopshoot.
        if (val == 8 && !zoom && !stopshoot) // shootmode shotgun
        {
            StartCoroutine(shotgunf());
        }
        if (val == 9 && !zoom && !stopshoot) // shootmode bomb
        {
            StartCoroutine(bombf());
        }
        if (val == 10) // reload
        {
            StartCoroutine(reloadit());
        }
        if (val == 12) // leftbutton lazer
        {
            if (laser.laseropen && !anpeq.anpeqopen)
            {
                onlasered();
            }
            onanpeqed();
        }
        if (val == 13) // leftbutton anpeq
        {
            if (!laser.laseropen && anpeq.anpeqopen)
            {
                onanpeqed();
            }
            onlasered();
        }
        if (val == 14) // leftbutton light
        {
            onflashed();
        }
        if (val == 15) // leftbutton 3
        {
            StartCoroutine(shoot3());
        }
        if (val == 16) // zoom
        {
            StartCoroutine(aim());
        }

        if (val == 17)
        {
            traceron = false;
            incendiaryon = false;
            StartCoroutine(reloadit());
        }
        if (val == 18)
        {
            traceron = true;
            incendiaryon = false;
            StartCoroutine(reloadit());
        }
        if (val == 19)
        {
            traceron = false;
            incendiaryon = true;
            StartCoroutine(reloadit());
        }
    }

    /// <summary>
    /// Plays the flashlights clip on any burst/auto press; the passed value is not used.
    /// </summary>
    public virtual void autodata(int val)
    {
        GetComponent<AudioSource>().PlayOneShot(flashlights);
    }

    public void activate(string val)
    {
        guncode.gunrackevent(val);
    }

    /// <summary>
    /// Falls back to a melee strike only in zombie mode when both the magazine and the spare pool
    /// are empty; otherwise it tries a normal shot, which does nothing at zero rounds.
    /// </summary>
    public virtual void checkshootingtype()
    {
        if (zombiemode && bullet == 0 && zombiebullet == 0)
        {
            StartCoroutine(meeleshoot());
        }
        else
        {
            StartCoroutine(shoot());
        }
    }
    /// <summary>
    /// Leaves zoom first, takes the lock and kills the recoil tweens so they do not fight the
    /// swing, then swings the gun out over 0.12 s and raycasts 5 units ahead. A hit on an "aims"
    /// target raises onshot and sends healthreduce 40 to the hit object's root. The lock is
    /// released only after the 0.68 s return swing finishes.
    /// </summary>
    IEnumerator meeleshoot()
    {
        if (stopshoot) yield break;
        if (zoom)
        {
            yield return StartCoroutine(aim());
        }
        stopshoot = true;
        backtween[0].Kill();
        backtween[1].Kill();
        gunnow.transform.parent.DOLocalMove(new Vector3(0.1f, -0.4f, 1f), 0.12f);
        yield return gunnow.transform.parent.DOLocalRotate(new Vector3(-40.51f, -14.7f, 2.8f), 0.12f, RotateMode.Fast).WaitForCompletion();
        if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward), out hit, 5))
        {
            if (hit.transform.tag == "aims")
            {
                onshot(zombiemode);
                hit.collider.transform.root.SendMessage("healthreduce", 40, SendMessageOptions.DontRequireReceiver);
            }
        }
        gunnow.transform.parent.DOLocalMove(new Vector3(0f, 0f, 0f), 0.68f);
        yield return gunnow.transform.parent.DOLocalRotate(new Vector3(0, 0, 0), 0.68f, RotateMode.Fast).WaitForCompletion();
        stopshoot = false;
    }
    /// <summary>
    /// Fires one shotgun pellet: a raycast of 1000 units along forward plus a fixed spread. Any hit
    /// leaves a hole, and "aims" targets also get onshot and gotshot.
    /// </summary>
    public void shotgunfire()
    {
        if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward) + shotgunplusdirection(), out hit, 1000))
        {
            bullethole(hit);
            if (hit.transform.tag == "aims")
            {
                onshot(zombiemode);
                hit.collider.gameObject.SendMessage("gotshot", damage, SendMessageOptions.DontRequireReceiver);
            }
        }
    }
    /// <summary>
    /// Toggles zoom under the lock. The zoom flag flips only after the zoom-in or zoom-out
    /// coroutine finishes, and the spread multiplier then follows the new state.
    /// </summary>
    public virtual IEnumerator aim()
    {
        if (stopshoot)
        {
            yield break;
        }
        stopshoot = true;
        if (!zoom)
        {
            yield return StartCoroutine(zooming());
        } else
        {
            yield return StartCoroutine(unzooming());
        }
        zoom = !zoom;
        if (zoom)
        {
            tempzoomaccuracy = zoomaccuracy;
        } else
        {
            tempzoomaccuracy = 1;
        }
        stopshoot = false;
    }
    /// <summary>
    /// With checkpositioning false, as in the base class, the gun is lowered to local Y −0.6 over
    /// 0.3 s before fieldofview and onzoomed(true) run. A subclass that returns true uses
    /// positionit instead, and onzoomed is then not raised. onaimed(true) is raised in both cases.
    /// </summary>
    IEnumerator zooming()
    {
        GetComponent<AudioSource>().PlayOneShot(aims);
        if (checkpositioning())
        {
            yield return StartCoroutine(positionit());
        }
        else
        {
            yield return gunnow.transform.parent.DOLocalMoveY(-0.6f, 0.3f).WaitForCompletion();
            fieldofview();
            onzoomed(true);
        }
        onaimed(true);
    }
    /// <summary>
    /// Mirrors zooming, but onzoomed(false) fires before the camera goes back to 35 degrees, so
    /// overlays reappear while the gun moves back.
    /// </summary>
    IEnumerator unzooming()
    {
        GetComponent<AudioSource>().PlayOneShot(aims);
        if (checkpositioning())
        {
            yield return StartCoroutine(unpositionit());
        }
        else
        {
            onzoomed(false);
            Camera.main.fieldOfView = 35;
            yield return gunnow.transform.parent.DOLocalMove(Vector3.zero, 0.3f).WaitForCompletion();
        }
        onaimed(false);
    }

    /// <summary>
    /// Recoil: snaps the gun holder back to local Z −0.03 and pitch −0.5, then eases both to zero
    /// over firerate × 5. Killing the old tweens first lets each shot restart the kick rather than
    /// stack on the last one.
    /// </summary>
    public virtual void goback()
    {
        backtween[0].Kill();
        backtween[1].Kill();
        gunnow.transform.parent.localPosition = new Vector3(gunnow.transform.parent.localPosition.x, gunnow.transform.parent.localPosition.y, -0.03f);
        gunnow.transform.parent.localEulerAngles = new Vector3(-0.5f, 0, 0);
        backtween[0] = gunnow.transform.parent.DOLocalRotate(Vector3.zero, firerate * 5, RotateMode.Fast).SetEase(Ease.OutQuad);
        backtween[1] = gunnow.transform.parent.DOLocalMoveZ(0f, firerate * 5).SetEase(Ease.OutQuad);
    }

    /// <summary>
    /// Static wrapper that raises ondisablereload; shoot passes false, and reloadit passes true
    /// once it finishes.
    /// </summary>
    public static void disablereload(bool val) { ondisablereload(val); }

    /// <summary>
    /// Skips the reload when checkshooting reports no spare rounds or another action holds the
    /// lock. Completing the recoil tweens first puts the gun at rest before it tilts out over 0.3
    /// s, runs the subclass reload and returns over 0.3 s. unzooming leaves zoom unchanged, so the
    /// later check restores the zoom the player had.
    /// </summary>
    IEnumerator reloadit()
    {
        if (!checkshooting()) { yield break; }
        if (stopshoot)
        {
            yield break;
        }
        stopshoot = true;
        backtween[0].Complete();
        backtween[1].Complete();
        if (zoom)
        {
            yield return StartCoroutine(unzooming());
        }
        gunnow.transform.parent.DOLocalRotate(new Vector3(6.35f, -6, -28.66f), 0.3f, RotateMode.Fast);
        yield return gunnow.transform.parent.DOLocalMove(new Vector3(0.14f, 0.18f, 0.35f), 0.3f).WaitForCompletion();
        yield return StartCoroutine(reload());
        gunnow.transform.parent.DOLocalRotate(Vector3.zero, 0.3f, RotateMode.Fast);
        yield return gunnow.transform.parent.DOLocalMove(Vector3.zero, 0.3f).WaitForCompletion();
        if (zoom)
        {
            yield return StartCoroutine(zooming());
        }
        disablereload(true);
        stopshoot = false;
    }

    /// <summary>
    /// Tracers spawn only from hip fire, never while zoomed.
    /// </summary>
    public virtual void firetracer()
    {
        if (!traceron) { return; }
        if (zoom) { return; }
        Instantiate(tracerline, tracerpos.position, tracerpos.rotation);
    }
    /// <summary>
    /// Spawns the incendiary effect at the hit point, turned toward the camera and pulled 0.05
    /// units toward it so it draws in front of the surface.
    /// </summary>
    public void fireincendiary(Vector3 hit)
    {
        if (!incendiaryon) { return; }
        GameObject temp = (GameObject)Instantiate(smallexp, hit, Quaternion.identity);
        temp.transform.LookAt(Camera.main.transform);
        temp.transform.Translate(Vector3.forward * -0.05f, Camera.main.transform);
    }
    /// <summary>
    /// Uses the same placement with a 0.01 offset; parenting the hole to the hit transform makes it
    /// move with that object.
    /// </summary>
    public void bullethole(RaycastHit hit)
    {
        GameObject temp = (GameObject)Instantiate(hitpoint, hit.point, Quaternion.identity);
        temp.transform.LookAt(Camera.main.transform);
        temp.transform.Translate(Vector3.forward * -0.01f, Camera.main.transform);
        temp.transform.parent = hit.transform;
    }

    /// <summary>
    /// Fills the magazine to bulletfull and refreshes the counter text, which shows "loaded/spare"
    /// in zombie mode.
    /// </summary>
    public void startbullet()
    {
        bullet = bulletfull;
        if (zombiemode)
        {
            if (zombiebullet + bullet < bulletfull)
            {
                bullet += zombiebullet;
                zombiebullet = 0;
            }
            else
            {
                zombiebullet -= bulletfull - bullet;
                bullet += bulletfull - bullet;
            }
            bullettext.text = string.Empty + bullet + "/" + zombiebullet;
        }
        else
        {
            bullettext.text = string.Empty + bullet;
        }
    }

    /// <summary>
    /// In zombie mode, tops the magazine up from the spare pool. With bulletfull 30, bullet 12 and
    /// zombiebullet 50, 18 rounds move across to give 30/32. With only 10 spare, the total of 22 is
    /// under 30, so bullet becomes 22 and spare becomes 0. Outside zombie mode the magazine simply
    /// refills.
    /// </summary>
    public void reloadbullet()
    {
        if (zombiemode)
        {
            if (zombiebullet + bullet < bulletfull)
            {
                bullet += zombiebullet;
                zombiebullet = 0;
            }
            else
            {
                zombiebullet -= bulletfull - bullet;
                bullet += bulletfull - bullet;
            }
            bullettext.text = string.Empty + bullet + "/" + zombiebullet;
        }
        else
        {
            bullet = bulletfull;
            bullettext.text = string.Empty + bullet;
        }
    }

    /// <summary>
    /// Adds val, which is −1 per shot, and redraws the counter.
    /// </summary>
    public void processbullet(int val)
    {
        bullet += val;
        if (zombiemode)
        {
            bullettext.text = string.Empty + bullet + "/" + zombiebullet;
        } else
        {
            bullettext.text = string.Empty + bullet;
        }
    }

    /// <summary>
    /// Returns false only in zombie mode when the spare pool is empty and loaded plus spare rounds
    /// do not exceed bulletfull, so reloadit skips a reload that could add nothing.
    /// </summary>
    public bool checkshooting()
    {
        if (zombiemode && (bullet + zombiebullet <= bulletfull) && zombiebullet == 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// In zombie mode each true result spends one grenade, and zero grenades gives false; outside
    /// zombie mode it always returns true.
    /// </summary>
    public bool checkgrenadeshooting()
    {
        if (zombiemode)
        {
            if (grenadecount > 0)
            {
                grenadecount -= 1;
                return true;
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// Fires one shot: takes the lock, spends a round, starts throwbullet, raises
    /// ondisablereload(false), and fires a tracer and recoil before raycasting 1000 units with
    /// spread. Any hit may get an incendiary effect, bullet holes appear only outside zombie mode,
    /// and "aims" targets raise onshot and receive gotshot with damage. The lock is held for
    /// firerate, and the empty sound plays after the last round.
    /// </summary>
    public virtual IEnumerator shoot()
    {
        if (!stopshoot && bullet > 0)
        {
            stopshoot = true;
            processbullet(-1);
            StartCoroutine(throwbullet());
            disablereload(false);
            firetracer();
            goback();
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward) + plusdirection(), out hit, 1000))
            {
                fireincendiary(hit.point);
                if (!zombiemode)
                {
                    bullethole(hit);
                }
                if (hit.transform.tag == "aims")
                {
                    onshot(zombiemode);
                    hit.collider.gameObject.SendMessage("gotshot", damage, SendMessageOptions.DontRequireReceiver);
                }
            }
            shootvoices();
            yield return new WaitForSeconds(firerate);
            if (bullet <= 0)
            {
                GetComponent<AudioSource>().PlayOneShot(nobullet);
            }
            stopshoot = false;
        }
    }

    /// <summary>
    /// Fixed spread of ±0.015 per axis, three times the default hip-fire spread.
    /// </summary>
    public Vector3 shotgunplusdirection()
    {
        return new Vector3(Random.Range(-0.001f, 0.001f) * 15, Random.Range(-0.001f, 0.001f) * 15, 0);
    }

    /// <summary>
    /// Each axis gets a random offset of ±0.001 × shootaccuracy × tempzoomaccuracy; for example, 5
    /// × 1 when not zoomed gives ±0.005.
    /// </summary>
    public Vector3 plusdirection()
    {
        return new Vector3(Random.Range(-0.001f, 0.001f) * shootaccuracy * tempzoomaccuracy, Random.Range(-0.001f, 0.001f) * shootaccuracy * tempzoomaccuracy, 0);
    }

    /// <summary>
    /// The base versions of these weapon hooks wait one frame or return defaults and do nothing
    /// else; a subclass overrides the ones its weapon needs. A false checkpositioning selects the
    /// default zoom path in zooming and unzooming.
    /// </summary>
    public virtual IEnumerator shotgunf()
    {
        yield return null;
    }
    public virtual IEnumerator bombf()
    {
        yield return null;
    }
    public virtual IEnumerator slugshot()
    {
        yield return null;
    }
    public virtual IEnumerator buckshot()
    {
        yield return null;
    }
    public virtual void fieldofview()
    {

    }

    public virtual IEnumerator reload()
    {
        yield return null;
    }

    public virtual IEnumerator throwbullet()
    {
        yield return null;
    }

    public virtual IEnumerator positionit()
    {
        yield return null;
    }

    public virtual IEnumerator unpositionit()
    {
        yield return null;
    }

    public virtual void shootvoices()
    {

    }

    public virtual bool checkpositioning()
    {
        return false;
    }

    public virtual bool eaglebulletmorethanzero()
    {
        return false;
    }

    /// <summary>
    /// Fires three shots in a row, each holding the lock for firerate; any shot started while
    /// another action holds the lock is skipped.
    /// </summary>
    IEnumerator shoot3()
    {
        yield return StartCoroutine(shoot());
        yield return StartCoroutine(shoot());
        yield return StartCoroutine(shoot());
    }

    /// <summary>
    /// Lets other scripts raise onshot with a chosen zombie-mode flag.
    /// </summary>
    public void makeshot(bool val)
    {
        onshot(val);
    }
}
