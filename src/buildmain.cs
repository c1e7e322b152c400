/*
 * Drives a gun customization screen. Start subscribes handlers to static events from input and UI
 * components, and OnDisable removes them again. Those handlers rotate or reset the gun, turn a
 * selection wheel of part slots, and forward colors to gunrackmain. The wheel's angle picks an
 * index shared by wheelpieces, wheelpiecespos and partgroups. Releasing the wheel snaps it to the
 * nearest slot, shows that slot's part group and pushes the piece outward. Part swaps, textures,
 * removal, saving and separation are empty virtual hooks here, and Start must run before any wheel
 * event because it fills the wheel lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class buildmain : MonoBehaviour {
    #region variables
    [HideInInspector]
	public gunrackmain main;
	public GameObject buttstocksep;
	public GameObject magazinesep;
	public GameObject barrelsep;
	public GameObject muzzlesep;
	public GameObject handguardsep;
	public GameObject bottomrailsep;
	public GameObject sightssep;
	public GameObject siderailsep;
	public GameObject toprailsep;
	public GameObject sideraillsep;
	public GameObject siderailrsep;
	public GameObject gripsep;
	public GameObject frontsep;
	public GameObject handlesep;
	public GameObject topsep;
	public GameObject chambersep;
	public GameObject slidesep;
	public GameObject body;
	public GameObject buttstock;
	public GameObject magazine;
	public GameObject barrel;
	public GameObject muzzle;
	public GameObject handguard;
	public GameObject bottomrail;
	public GameObject sights;
	public GameObject siderail;
	public GameObject toprail;
	public GameObject grip;
	public GameObject front;
	public GameObject handle;
	public GameObject top;
	public GameObject chamber;
	public GameObject slide;
	public AudioClip buttons;
	public AudioClip camo;
	public AudioClip equip1;
	public AudioClip equip2;
	public AudioClip equip3;
	public AudioClip equip4;
	public AudioClip equip5;
	public AudioClip pinchin;
	public AudioClip pinchout;
	public AudioClip remove;
	public AudioClip wheel;
	public AudioClip wheelstick;
    /// <summary>
    /// Start sets this to 1, and reticlechange replaces it with the chosen reticle index.
    /// </summary>
    public int style = 1;
    public bool touchable = true;
    public float waitTime = 0.5f;
	public Color curcolor = Color.white;
	/// <summary>
	/// Wheel piece picked when the wheel was last released; changecolor compares it against the
	/// part fields to choose which part name to recolor.
	/// </summary>
	public GameObject piece;
	public int savenumber;
	/// <summary>
	/// Set while the reset tween runs, so repeated reset events don't start overlapping tweens.
	/// </summary>
	private bool reseting;
	public GameObject mainwheel;
	public GameObject gun;
	public bool seperated;
	public bool seperateprocess;
	public RectTransform panelseperator;
	public Image wheelarea;
	public int colornumber;
	/// <summary>
	/// Number of direct children of mainwheel; each slot covers 360 / piececount degrees of wheel
	/// rotation.
	/// </summary>
	public int piececount;
	private int oldpartnum;
	/// <summary>
	/// Index of the slot the wheel angle currently rounds to, kept in 0..piececount-1 by
	/// wheelrotate.
	/// </summary>
	public int wheelval;
	public int prewheelval;
	public string[] piececountnames;
	public GameObject[] parts;
	public List<Transform> wheelpieces;
	/// <summary>
	/// Rest local positions captured in Start, in the same order as wheelpieces, used to pull a
	/// pushed-out piece back in.
	/// </summary>
	private List<Vector3> wheelpiecespos = new List<Vector3>();
	public List<GameObject> partgroups;
	public List<Transform> removeparts;
	public GameObject crosshairobj;
	public Image removebutton;
	public ScrollRect scrollrect;
	protected Tween wheeltween;
	public Shader diffuse;
	public Shader specular;

	#endregion variables

	#region startFunctions
	/// <summary>
	/// Creates the Registration System from Resources only when none exists in the scene, then
	/// caches gunrackmain for color forwarding.
	/// </summary>
	public void Awake () {
		if (!GameObject.Find("Registration System"))
		{
			Instantiate(Resources.Load("Registration System"), Vector3.zero, Quaternion.identity);
		}
		main = FindObjectOfType<gunrackmain>();
	}

	/// <summary>
	/// Unsubscribes every handler added in Start so the static events stop calling into this
	/// disabled object.
	/// </summary>
	private void OnDisable () {
		reticlechooser.onreticlechanger -= reticlechange;
		colorchooser.oncolorchanger -= reticlecolorchange;
		gunrotator.ongunrotate 		-= gunrotate;
		wheelrotator.onwheelrotate 	-= wheelrotate;
		wheelrotator.onwheelon 		-= wheelon;
		gunseperator.ongunseperate 	-= gunseperate;
		buildresetpos.ongunresetor 	-= gunreset;
		colorchange.oncolorchange 	-= guncolor;
		multicolorchange.onmulticolorchange -= multiguncolor;
		changetexture.ontexturechange -= guntexture;
		buildsavegun.onsavegun -= gunsave;
		changepart.onpartchange -= changingpart;
		removepart.onpartremove -= removingpart;
	}

	public void Start () {
		style = 1;
		colornumber = 0;
		reticlechooser.onreticlechanger += reticlechange;
		colorchooser.oncolorchanger += reticlecolorchange;
		gunrotator.ongunrotate += gunrotate;
		wheelrotator.onwheelrotate += wheelrotate;
		wheelrotator.onwheelon += wheelon;
		gunseperator.ongunseperate += gunseperate;
		buildresetpos.ongunresetor += gunreset;
		colorchange.oncolorchange += guncolor;
		multicolorchange.onmulticolorchange += multiguncolor;
		changetexture.ontexturechange += guntexture;
		buildsavegun.onsavegun += gunsave;
		changepart.onpartchange += changingpart;
		removepart.onpartremove 	+= removingpart;
		panelseperator = GameObject.Find("Seperate Panel").GetComponent<RectTransform>();
		wheelarea = GameObject.Find("Wheel Area").GetComponent<Image>();
		piececount = mainwheel.transform.childCount;
		// GetComponentsInChildren also returns mainwheel's own transform, which is why it is
		// removed on the next line.
		wheelpieces = new List<Transform>(mainwheel.GetComponentsInChildren<Transform>());
		wheelpieces.Remove(mainwheel.transform);
		for (int i = 0; i < wheelpieces.Count; i++) {
			wheelpiecespos.Add(wheelpieces[i].localPosition);
		}
		scrollrect = GameObject.Find("ScrollRect").GetComponent<ScrollRect>();
		removebutton = GameObject.Find("Remove").GetComponent<Image>();
		crosshairobj = GameObject.Find("crosshairbackgr");
		// The crosshair background starts hidden and activatingpart hides it again on every slot
		// change.
		crosshairobj.SetActive(false);
		diffuse = Shader.Find("Diffuse");
		specular = Shader.Find("Specular");
		startextras();
	}
	#endregion startFunctions

	#region reset (gunreset, resetpos)
    private void gunreset () {
		StartCoroutine(resetpos());
	}

	private IEnumerator resetpos () {
		if (reseting)
			yield break;
        reseting = true;
		// Turns the gun back to euler (0, 90, 180) over 0.5 s, and the coroutine waits for the
		// tween before clearing reseting.
		yield return gun.transform.DORotate(new Vector3 (0, 90, 180), 0.5f).SetEase(Ease.InOutSine).WaitForCompletion();
        reseting = false;
    }
    #endregion reset

	#region gunmovement (rotate, seperate)
	private void gunrotate (Vector2 val) {
		// When the gun has turned past 180 degrees on y, the vertical drag's sign is flipped
		// before it is applied to the z rotation.
		if (gun.transform.eulerAngles.y > 180) {
			val.y *= -1;
		}
		gun.transform.eulerAngles += new Vector3(0, -val.x, val.y);
	}

	private void gunseperate (bool val) {
		if (val) {
			StartCoroutine(seperate());
		} else {
			StartCoroutine(unseperate());
		}
	}
	#endregion

	#region gunturn (wheelturn, wheelon, wheelleft)
	public virtual void wheelrotate (float val) {
		// Wheel input is ignored while a separate or unseperate animation is in progress.
		if (seperateprocess) {
			return;
        }

        mainwheel.transform.eulerAngles += new Vector3(0, -val, 0);
		// Example with piececount 10: each slot is 36 degrees, so 100 degrees gives 2.78 and
		// rounds to 3, while 355 gives 9.86, rounds to 10 and is wrapped to 0 below.
		wheelval = Mathf.RoundToInt(mainwheel.transform.localEulerAngles.y / (360f / piececount));
		if (wheelval == piececount) {
			wheelval = 0;
        }

        // The click sound plays only when the rounded slot actually changes.
        if (wheelval == prewheelval) {
			return;
        }
		
        if (wheelval == 0 && prewheelval == piececount) {
            return;
        }

        if (wheelval == piececount && prewheelval == 0) {
            return;
        }

        GetComponent<AudioSource>().PlayOneShot(wheel);
		// Offsets the angle by half a slot against the turn direction before rounding, e.g. 10
		// pieces, angle 100, positive val gives (100 - 18) / 36 = 2.28, which rounds to 2.
		prewheelval = Mathf.RoundToInt((mainwheel.transform.localEulerAngles.y + 180f / piececount * Mathf.Sign(-val)) / (360f / piececount));
		
        if (wheelval == 0 && prewheelval == 1) {
			prewheelval = 1;
        }

		if (wheelval == piececount && prewheelval == (piececount - 1)) {
			prewheelval = 9;
        }
	}

	/// <summary>
	/// false means the wheel was released, so the snap coroutine starts. true means it was grabbed
	/// again, so the snap stops, the tween is killed without completing and the current piece
	/// returns to its rest position.
	/// </summary>
	private void wheelon (bool val) {
		if (!val) {
			// Started by name so StopCoroutine("wheelleft") below can cancel it.
			StartCoroutine("wheelleft");
		} else {
			StopCoroutine("wheelleft");
			wheeltween.Kill(false);
			wheelpieces[wheelval].localPosition = wheelpiecespos[wheelval];
		}
	}

	public virtual IEnumerator wheelleft () {
        piece = wheelpieces[wheelval].gameObject;
        activatingpart(wheelval);
		// Rounds the angle to the nearest slot boundary, e.g. 100 degrees with 36-degree slots
		// gives 3 * 36 = 108.
		float stoppoint = Mathf.Round(mainwheel.transform.localEulerAngles.y / (360f / piececount)) * (360f / piececount);
		wheeltween = mainwheel.transform.DOLocalRotate(new Vector3 (0, stoppoint, 0), 0.2f).SetEase(Ease.OutSine);
		yield return wheeltween.WaitForCompletion();
		// Pushes the selected piece outward to 1.2 times its current local position, then plays
		// the stick sound once the move completes.
		wheeltween = wheelpieces[wheelval].DOLocalMove(wheelpieces[wheelval].localPosition * 1.2f, 0.2f).SetEase(Ease.OutSine);
		yield return wheeltween.WaitForCompletion();
		GetComponent<AudioSource>().PlayOneShot(wheelstick);
	}
	#endregion gunturn

	#region colors (reticlechange, colorchange, changecolor)
	private void reticlechange (int val) {
		style = val;
	}

	private void reticlecolorchange (int val) {
		colornumber = val;
	}

	/// <summary>
	/// Only r, g and b are stored, under the keys savename + "colorr", "colorg" and "colorb"; alpha
	/// is not saved.
	/// </summary>
	public void savecolor (string savename, Color curcolornow) {
		PlayerPrefs.SetFloat(String.Empty + savename + "colorr", curcolornow.r);
		PlayerPrefs.SetFloat(String.Empty + savename + "colorg", curcolornow.g);
		PlayerPrefs.SetFloat(String.Empty + savename + "colorb", curcolornow.b);
	}

	private void guncolor (Color val) {
		changecolor(val);
	}

	private void multiguncolor (int order, Color val) {
		changecolor(order, val);
	}

	/// <summary>
	/// Maps the selected piece to its part name for gunrackmain. The first matching field wins, and
	/// a piece matching none of them changes nothing.
	/// </summary>
	public virtual void changecolor (Color col) {
		if (piece == body) {
			main.changecolor(col, "body");
			return;
		} else if (piece == buttstock) {
			main.changecolor(col, "buttstock");
			return;
		} else if (piece == magazine) {
			main.changecolor(col, "magazine");
			return;
		} else if (piece == barrel) {
			main.changecolor(col, "barrel");
			return;
		} else if (piece == muzzle) {
			main.changecolor(col, "muzzle");
			return;
		} else if (piece == handguard) {
			main.changecolor(col, "handguard");
			return;
		} else if (piece == bottomrail) {
			main.changecolor(col, "bottomrail");
			return;
		} else if (piece == sights) {
			main.changecolor(col, "sights");
			return;
		} else if (piece == siderail) {
			main.changecolor(col, "siderail");
			return;
		} else if (piece == toprail) {
			main.changecolor(col, "toprail");
			return;
		} else if (piece == grip) {
			main.changecolor(col, "grip");
			return;
		} else if (piece == front) {
			main.changecolor(col, "front");
			return;
		} else if (piece == handle) {
			main.changecolor(col, "handle");
			return;
		} else if (piece == top) {
			main.changecolor(col, "top");
			return;
		} else if (piece == chamber) {
			main.changecolor(col, "chamber");
			return;
		} else if (piece == slide) {
			main.changecolor(col, "slide");
			return;
		}
	}

	/// <summary>
	/// Empty here, so the multicolor event has no effect unless a subclass overrides this.
	/// </summary>
	public virtual void changecolor (int order, Color col) {
	}

	public virtual void changecolors (Color col, string piece) {
	}
	#endregion

	#region pieces (changingpart)
	/// <summary>
	/// Empty here; part change, texture, removal and save events reach these hooks and do nothing
	/// in this class.
	/// </summary>
	public virtual void changingpart (int val) {
	}
	#endregion

	#region textures (guntexture)
	public virtual void guntexture (int i) {
	}
	#endregion

	#region remove (removing)
	public virtual void removingpart () {
	}
    #endregion remove

    #region save (saving)
    public virtual void gunsave() {
	}
	#endregion save

    #region activates (activatingpart, extras)
    /// <summary>
    /// oldpartnum starts at 0, so the first call hides group 0 before showing group val.
    /// </summary>
    public void activatingpart(int val) {
        crosshairobj.SetActive(false);
        partgroups[oldpartnum].SetActive(false);
        partgroups[val].SetActive(true);
        oldpartnum = val;
        scrollrect.content = partgroups[val].GetComponent<RectTransform>();
        // For slots listed in removeparts, the remove button is shown and the scroll view is made
        // 48 units shorter.
        if (removeparts.Contains(wheelpieces[val])) {
            removebutton.enabled = true;
            scrollrect.GetComponent<RectTransform>().sizeDelta = new Vector2(175, 480);
        } else {
            removebutton.enabled = false;
            scrollrect.GetComponent<RectTransform>().sizeDelta = new Vector2(175, 528);
        }
        // Hook run after every slot activation; empty in this class.
        extras();
    }

	public virtual void extras () {
	}

	public virtual void startextras () {
	}
	#endregion activates
	/// <summary>
	/// Default separation just waits one frame.
	/// </summary>
	public virtual IEnumerator seperate () {
		yield return null;
	}

	public virtual IEnumerator unseperate () {
		yield return null;
	}
}
