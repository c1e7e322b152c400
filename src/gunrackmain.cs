/*
 * Base MonoBehaviour for a weapon on a gun rack. It holds per-part texture arrays, per-part
 * GameObject arrays, saved index numbers and strings, colour palettes and shaders. assigncolors
 * reads a saved RGB colour for each part from PlayerPrefs under keys built from a rack number and
 * a part name. It hands each colour to changecolor, which paints every renderer in that part's
 * GameObject array. A static event lets any instance broadcast a string to all subscribers through
 * gunrackevent. The remaining virtual methods (Startbuild, processbody, processgrip,
 * multichangecolor, changetexturecolor) do nothing here and are meant to be overridden.
 */
using UnityEngine;

/// <summary>
/// Only the fields below are state; nothing is set up in Awake or Start. Subclasses are expected to
/// fill the arrays and override the virtual hooks.
/// </summary>
public class gunrackmain : MonoBehaviour
{

	/// <summary>
	/// These arrays are hidden from the Inspector, but as public fields Unity still serializes
	/// them, so values assigned earlier stay with the component or prefab. No method in this class
	/// reads any of the texture arrays.
	/// </summary>
	[HideInInspector]
	public Texture2D[] aac1textures;
	[HideInInspector]
	public Texture2D[] aac2textures;
	[HideInInspector]
	public Texture2D[] aa1textures;
	[HideInInspector]
	public Texture2D[] aa2textures;
	[HideInInspector]
	public Texture2D[] acr1textures;
	[HideInInspector]
	public Texture2D[] acr2textures;
	[HideInInspector]
	public Texture2D[] acr3textures;
	[HideInInspector]
	public Texture2D[] awp1textures;
	[HideInInspector]
	public Texture2D[] awp2textures;
	[HideInInspector]
	public Texture2D[] awp3textures;
	[HideInInspector]
	public Texture2D[] arx1textures;
	[HideInInspector]
	public Texture2D[] arx2textures;
	[HideInInspector]
	public Texture2D[] arx3textures;
	[HideInInspector]
	public Texture2D[] ak1textures;
	[HideInInspector]
	public Texture2D[] ak2textures;
	[HideInInspector]
	public Texture2D[] ak3textures;
	[HideInInspector]
	public Texture2D[] ak4textures;
	[HideInInspector]
	public Texture2D[] aktextures;
	[HideInInspector]
	public Texture2D[] b1textures;
	[HideInInspector]
	public Texture2D[] b2textures;
	[HideInInspector]
	public Texture2D[] b3textures;
	[HideInInspector]
	public Texture2D[] b4textures;
	[HideInInspector]
	public Texture2D[] bar1textures;
	[HideInInspector]
	public Texture2D[] bar2textures;
	[HideInInspector]
	public Texture2D[] bar3textures;

	[HideInInspector]
	public Texture2D[] bardrumtextures;
	[HideInInspector]
	public Texture2D[] barreltextures;
	[HideInInspector]
	public Texture2D[] bartextures;
	[HideInInspector]
	public Texture2D[] bipodtextures;
	[HideInInspector]
	public Texture2D[] bodytextures;
	[HideInInspector]
	public Texture2D[] bottomrailtextures;
	[HideInInspector]
	public Texture2D[] buttstocktextures;
	[HideInInspector]
	public Texture2D[] deagle2textures;
	[HideInInspector]
	public Texture2D[] deagletextures;
	[HideInInspector]
	public Texture2D[] doublezoomtextures;
	/// <summary>
	/// This is a saved-part string placed among the texture arrays. Like the other saving strings
	/// it starts empty rather than null, so string comparisons on it never fail on null.
	/// </summary>
	[HideInInspector]
	public string savingbuttstock = string.Empty;
	[HideInInspector]
	public Texture2D[] drumtextures;
	[HideInInspector]
	public Texture2D[] dsrpartstextures;
	[HideInInspector]
	public Texture2D[] dsrtextures;
	[HideInInspector]
	public Texture2D[] ftextures;
	[HideInInspector]
	public Texture2D[] g1tex;
	[HideInInspector]
	public Texture2D[] g2tex;
	[HideInInspector]
	public Texture2D[] g3tex;
	[HideInInspector]
	public Texture2D[] gbut1;
	[HideInInspector]
	public Texture2D[] gbut2;
	[HideInInspector]
	public Texture2D[] gflash;
	[HideInInspector]
	public Texture2D[] gflashtextures;
	[HideInInspector]
	public Texture2D[] gforegrip;
	[HideInInspector]
	public Texture2D[] gforegriptextures;
	[HideInInspector]
	public Texture2D[] ghandle1;
	[HideInInspector]
	public Texture2D[] ghandle2;
	[HideInInspector]
	public Texture2D[] ghillietextures;
	[HideInInspector]
	public Texture2D[] glaser;
	[HideInInspector]
	public Texture2D[] glasertextures;
	[HideInInspector]
	public Texture2D[] glockflashlighttextures;
	[HideInInspector]
	public Texture2D[] glocklasertextures;
	[HideInInspector]
	public Texture2D[] gp99;
	[HideInInspector]
	public Texture2D[] grenadetextures;
	[HideInInspector]
	public Texture2D[] griptextures;
	[HideInInspector]
	public Texture2D[] gsight;
	[HideInInspector]
	public Texture2D[] h5textures;
	[HideInInspector]
	public Texture2D[] handgriptextures;
	[HideInInspector]
	public Texture2D[] handguardtextures;
	[HideInInspector]
	public Texture2D[] intervbarreltextures;
	[HideInInspector]
	public Texture2D[] intsightstextures;
	[HideInInspector]
	public Texture2D[] ksgtextures;
	[HideInInspector]
	public Texture2D[] m142textures;
	[HideInInspector]
	public Texture2D[] m14textures;
	[HideInInspector]
	public Texture2D[] m2491textures;
	[HideInInspector]
	public Texture2D[] m2492textures;
	[HideInInspector]
	public Texture2D[] m4a1textures;
	[HideInInspector]
	public Texture2D[] m602textures;
	[HideInInspector]
	public Texture2D[] m60textures;
	[HideInInspector]
	public Texture2D[] magazinetextures;
	[HideInInspector]
	public Texture2D[] magnum1textures;
	[HideInInspector]
	public Texture2D[] magnum2textures;
	[HideInInspector]
	public Texture2D[] magnum3textures;
	[HideInInspector]
	public Texture2D[] g1textures;
	[HideInInspector]
	public Texture2D[] g2textures;
	[HideInInspector]
	public Texture2D[] martextures;
	[HideInInspector]
	public Texture2D[] mg32textures;
	[HideInInspector]
	public Texture2D[] mg3textures;
	[HideInInspector]
	public Texture2D[] mp51textures;
	[HideInInspector]
	public Texture2D[] mp52textures;
	[HideInInspector]
	public Texture2D[] mp5parts1textures;
	[HideInInspector]
	public Texture2D[] mp5parts2textures;
	[HideInInspector]
	public Texture2D[] msrtextures;
	[HideInInspector]
	public Texture2D[] muzzletextures;
	[HideInInspector]
	public Texture2D[] nh1textures;
	[HideInInspector]
	public Texture2D[] nh2textures;
	[HideInInspector]
	public Texture2D[] nh3textures;
	[HideInInspector]
	public Texture2D[] nhsilencertextures;
	[HideInInspector]
	public Texture2D[] oldbarreltextures;
	[HideInInspector]
	public Texture2D[] oldsightstextures;
	[HideInInspector]
	public Texture2D[] partstextures;
	[HideInInspector]
	public Texture2D[] pistolflashtextures;
	[HideInInspector]
	public Texture2D[] pistolforegriptextures;
	[HideInInspector]
	public Texture2D[] pistollasertextures;
	[HideInInspector]
	public Texture2D[] pistolscopetextures;
	[HideInInspector]
	public Texture2D[] pistolreflextextures;
	[HideInInspector]
	public Texture2D[] pvstextures;
	[HideInInspector]
	public Texture2D[] rpd2textures;
	[HideInInspector]
	public Texture2D[] rpd3textures;
	[HideInInspector]
	public Texture2D[] rpdtextures;
	[HideInInspector]
	public Texture2D[] scar2atextures;
	[HideInInspector]
	public Texture2D[] scar3atextures;
	[HideInInspector]
	public Texture2D[] scar3textures;
	[HideInInspector]
	public Texture2D[] scarbarreltextures;
	[HideInInspector]
	public Texture2D[] scopetextures;
	[HideInInspector]
	public Texture2D[] sg1textures;
	[HideInInspector]
	public Texture2D[] sg2textures;
	[HideInInspector]
	public Texture2D[] sg3textures;
	[HideInInspector]
	public Texture2D[] sgparts1textures;
	[HideInInspector]
	public Texture2D[] sgparts2textures;
	[HideInInspector]
	public Texture2D[] siderailtextures;
	[HideInInspector]
	public Texture2D[] sig2textures;
	[HideInInspector]
	public Texture2D[] sig3textures;
	[HideInInspector]
	public Texture2D[] sights2textures;
	[HideInInspector]
	public Texture2D[] sightstextures;
	[HideInInspector]
	public Texture2D[] sigscopetextures;
	[HideInInspector]
	public Texture2D[] sigtextures;
	[HideInInspector]
	public Texture2D[] silencertextures;
	[HideInInspector]
	public Texture2D[] sniperbipodtextures;
	[HideInInspector]
	public Texture2D[] svu2textures;
	[HideInInspector]
	public Texture2D[] svutextures;
	[HideInInspector]
	public Texture2D[] tacpartstextures;
	[HideInInspector]
	public Texture2D[] tactextures;
	[HideInInspector]
	public Texture2D[] thermaltextures;
	[HideInInspector]
	public Texture2D[] tom2textures;
	[HideInInspector]
	public Texture2D[] tomtextures;
	[HideInInspector]
	public Texture2D[] toprailtextures;
	[HideInInspector]
	public Texture2D[] topsiderailtextures;
	[HideInInspector]
	public Texture2D[] tripodtextures;
	[HideInInspector]
	public Texture2D[] vectorbarrel;
	/// <summary>
	/// Unlike most arrays here, this one is visible in the Inspector, so it can be filled by hand.
	/// changecolor("body") walks every element, and each element must be non-null and carry a
	/// Renderer, or the colour loop throws.
	/// </summary>
	public GameObject[] bodymaterial;
	[HideInInspector]
	public GameObject[] handlematerial;
	[HideInInspector]
	public GameObject[] buttstockmaterial;
	[HideInInspector]
	public GameObject[] magazinematerial;
	[HideInInspector]
	public GameObject[] barrelmaterial;
	[HideInInspector]
	public GameObject[] muzzlematerial;
	[HideInInspector]
	public GameObject[] handguardmaterial;
	[HideInInspector]
	public GameObject[] bottomrailmaterial;
	[HideInInspector]
	public GameObject[] sightsmaterial;
	[HideInInspector]
	public GameObject[] siderailmaterial;
	[HideInInspector]
	public GameObject[] toprailmaterial;
	[HideInInspector]
	public GameObject[] frontmaterial;
	/// <summary>
	/// This array is visible in the Inspector, like bodymaterial. changecolor("grip") paints each
	/// element's renderer, so every entry needs a Renderer component.
	/// </summary>
	public GameObject[] gripmaterial;
	/// <summary>
	/// These saved-part strings all start empty. None of them is read or written by the methods
	/// shown here.
	/// </summary>
	[HideInInspector]
	public string savingmagazine = string.Empty;
	[HideInInspector]
	public string savingbarrel = string.Empty;
	[HideInInspector]
	public string savingmuzzle = string.Empty;
	[HideInInspector]
	public string savinghandguard = string.Empty;
	[HideInInspector]
	public string savingbottomrail = string.Empty;
	[HideInInspector]
	public string savingsights = string.Empty;
	[HideInInspector]
	public string savingsiderail = string.Empty;
	[HideInInspector]
	public string savingtoprail = string.Empty;
	[HideInInspector]
	public string savinggrip = string.Empty;
	[HideInInspector]
	public string frontgrip = string.Empty;
	[HideInInspector]
	public string handlegrip = string.Empty;
	[HideInInspector]
	public string savingtop = string.Empty;
	[HideInInspector]
	public string savingslide = string.Empty;
	[HideInInspector]
	public string savingbody = string.Empty;
	[HideInInspector]
	public string savingfront = string.Empty;
	[HideInInspector]
	public string savinghandle = string.Empty;
	[HideInInspector]
	public string savingchamber = string.Empty;
	[HideInInspector]
	public string savingtopreceiver = string.Empty;
	/// <summary>
	/// changecolor has no "topreceiver" branch, and assigncolors never reads a topreceiver colour.
	/// Objects in this array therefore keep whatever colour they already have as far as this class
	/// is concerned.
	/// </summary>
	[HideInInspector]
	public GameObject[] topreceivermaterial;
	[HideInInspector]
	public int topreceiversave;
	[HideInInspector]
	public GameObject[] bagmagbarrel;
	[HideInInspector]
	public GameObject[] chambermaterial;
	[HideInInspector]
	public GameObject[] topmaterial;
	[HideInInspector]
	public GameObject[] slidematerial;
	/// <summary>
	/// These are per-part integer slots that default to 0. No method in this class reads or writes
	/// them.
	/// </summary>
	[HideInInspector]
	public int bodysave;
	[HideInInspector]
	public int buttstocksave;
	[HideInInspector]
	public int magazinesave;
	[HideInInspector]
	public int barrelsave;
	[HideInInspector]
	public int muzzlesave;
	[HideInInspector]
	public int handguardsave;
	[HideInInspector]
	public int bottomrailsave;
	[HideInInspector]
	public int sightssave;
	[HideInInspector]
	public int toprailsave;
	[HideInInspector]
	public int siderailsave;
	[HideInInspector]
	public int gripsave;
	[HideInInspector]
	public int savenumber;
	[HideInInspector]
	public int frontsave;
	[HideInInspector]
	public int chambersave;
	[HideInInspector]
	public int handlesave;
	[HideInInspector]
	public int topsave;
	[HideInInspector]
	public int slidesave;
	/// <summary>
	/// gunname and sightsnumber are shown in the Inspector, unlike the hidden fields around them.
	/// </summary>
	public string gunname = string.Empty;
	public int sightsnumber;
	[HideInInspector]
	public Color sightscolor = Color.white;
	[HideInInspector]
	public Color[] bodycolor = { new Color(0, 0.12941177f, 1f, 1f), new Color(1f, 0, 0.7254902f, 1f), new Color(0.94509804f, 1f, 0f, 1f) };
	[HideInInspector]
	public Color[] gripcolor = { new Color(0, 0.12941177f, 1f, 1f), new Color(1f, 0, 0.7254902f, 1f), new Color(0.94509804f, 1f, 0f, 1f) };
	[HideInInspector]
	public Color singlebodycolor = new Color(1f, 1f, 1f, 1f);
	[HideInInspector]
	public Color singlegripcolor = new Color(1f, 1f, 1f, 1f);
	[HideInInspector]
	public Shader diffuse;
	[HideInInspector]
	public Shader specular;

	/// <summary>
	/// Visible in the Inspector and false by default; nothing in this class reads it.
	/// </summary>
	public bool buildscene;
	
	/// <summary>
	/// This is the signature every handler of ontriggerfiring must match: one string argument and
	/// no return value.
	/// </summary>
	public delegate void triggerfiring(string val);

	/// <summary>
	/// The event is static, so it is shared by every gunrackmain and subclass instance. A handler
	/// added through any instance hears calls from all of them, and it stays subscribed until
	/// removed.
	/// </summary>
	public static event triggerfiring ontriggerfiring;

	public void gunrackevent(string val)
	{

		// Invoking an event with no subscribers means calling a null delegate, which throws
		// NullReferenceException. At least one handler must be attached before gunrackevent runs.
		ontriggerfiring(val);
	}
	
	

	/// <summary>
	/// This does nothing in the base class. A subclass overrides it to build the gun for the given
	/// rack key.
	/// </summary>
	public virtual void Startbuild(string racknumber) { }

	/// <summary>
	/// True when any channel of the colour saved under key + "colorr", "colorg", "colorb" is not
	/// 0. savegun copies a colour the builder never saved as (0, 0, 0), so that reads as no colour.
	/// </summary>
	public static bool colorsaved(string key)
	{
		// PlayerPrefs.GetFloat returns 0 for a missing key, so a colour with no saved channels
		// also returns false. For example, (0, 0, 0.2) returns true because the blue check
		// succeeds. (0, 0, 0) returns false, so a truly black colour can never count as saved.
		return PlayerPrefs.GetFloat(key + "colorr") != 0 || PlayerPrefs.GetFloat(key + "colorg") != 0 || PlayerPrefs.GetFloat(key + "colorb") != 0;
	}

	/// <summary>
	/// Restores saved colours for the 16 parts, from body to slide, in a fixed order. Every part is
	/// checked on its own, so a part with nothing saved simply keeps its current material colour.
	/// Each call goes through the virtual changecolor, so a subclass override decides how the
	/// colour is applied.
	/// </summary>
	public virtual void assigncolors(string racknumber)
	{
		// This local is overwritten before each use, so its starting white value is never passed
		// on.
		Color sometrain = Color.white;
		// A part counts as saved when its red key exists and the colour is not (0, 0, 0), which is
		// what savegun copies for a part whose colour the builder never saved.
		// Only the red key is checked for presence. A missing green or blue key reads as 0 from
		// PlayerPrefs.GetFloat, so (0.5, missing, missing) restores as (0.5, 0, 0).
		if (PlayerPrefs.HasKey(racknumber + "bodycolorr") && colorsaved(racknumber + "body"))
		{
			// With racknumber "rack1", the keys read are "rack1bodycolorr", "rack1bodycolorg" and
			// "rack1bodycolorb". Alpha is always set to 1, so saved colours restore fully opaque.
			sometrain = new Color(PlayerPrefs.GetFloat(racknumber + "bodycolorr"), PlayerPrefs.GetFloat(racknumber + "bodycolorg"), PlayerPrefs.GetFloat(racknumber + "bodycolorb"), 1f);
			// The part name passed here must match the string branch in changecolor exactly. A
			// misspelt name would match no branch, and nothing would change.
			changecolor(sometrain, "body");
		}
			
		// This uses the same key pattern as body, with "buttstock" as the part name. The same
		// applies to the blocks that follow.
		if (PlayerPrefs.HasKey(racknumber + "buttstockcolorr") && colorsaved(racknumber + "buttstock"))
		{
			sometrain = new Color(PlayerPrefs.GetFloat(racknumber + "buttstockcolorr"), PlayerPrefs.GetFloat(racknumber + "buttstockcolorg"), PlayerPrefs.GetFloat(racknumber + "buttstockcolorb"), 1f);
			changecolor(sometrain, "buttstock");
		}
		
		if (PlayerPrefs.HasKey(racknumber + "magazinecolorr") && colorsaved(racknumber + "magazine"))
		{
			sometrain = new Color(PlayerPrefs.GetFloat(racknumber + "magazinecolorr"), PlayerPrefs.GetFloat(racknumber + "magazinecolorg"), PlayerPrefs.GetFloat(racknumber + "magazinecolorb"), 1f);
			changecolor(sometrain, "magazine");
		}
			
		if (PlayerPrefs.HasKey(racknumber + "barrelcolorr") && colorsaved(racknumber + "barrel"))
		{
			sometrain = new Color(PlayerPrefs.GetFloat(racknumber + "barrelcolorr"), PlayerPrefs.GetFloat(racknumber + "barrelcolorg"), PlayerPrefs.GetFloat(racknumber + "barrelcolorb"), 1f);
			changecolor(sometrain, "barrel");
		}
			
		if (PlayerPrefs.HasKey(racknumber + "muzzlecolorr") && colorsaved(racknumber + "muzzle"))
		{
			sometrain = new Color(PlayerPrefs.GetFloat(racknumber + "muzzlecolorr"), PlayerPrefs.GetFloat(racknumber + "muzzlecolorg"), PlayerPrefs.GetFloat(racknumber + "muzzlecolorb"), 1f);
			changecolor(sometrain, "muzzle");
		}
		
		if (PlayerPrefs.HasKey(racknumber + "handguardcolorr") && colorsaved(racknumber + "handguard"))
		{
			sometrain = new Color(PlayerPrefs.GetFloat(racknumber + "handguardcolorr"), PlayerPrefs.GetFloat(racknumber + "handguardcolorg"), PlayerPrefs.GetFloat(racknumber + "handguardcolorb"), 1f);
			changecolor(sometrain, "handguard");
		}
			
		if (PlayerPrefs.HasKey(racknumber + "bottomrailcolorr") && colorsaved(racknumber + "bottomrail"))
		{
			sometrain = new Color(PlayerPrefs.GetFloat(racknumber + "bottomrailcolorr"), PlayerPrefs.GetFloat(racknumber + "bottomrailcolorg"), PlayerPrefs.GetFloat(racknumber + "bottomrailcolorb"), 1f);
			changecolor(sometrain, "bottomrail");
		}
			
		if (PlayerPrefs.HasKey(racknumber + "sightscolorr") && colorsaved(racknumber + "sights"))
		{
			sometrain = new Color(PlayerPrefs.GetFloat(racknumber + "sightscolorr"), PlayerPrefs.GetFloat(racknumber + "sightscolorg"), PlayerPrefs.GetFloat(racknumber + "sightscolorb"), 1f);
			changecolor(sometrain, "sights");
		}
			
		if (PlayerPrefs.HasKey(racknumber + "siderailcolorr") && colorsaved(racknumber + "siderail"))
		{
			sometrain = new Color(PlayerPrefs.GetFloat(racknumber + "siderailcolorr"), PlayerPrefs.GetFloat(racknumber + "siderailcolorg"), PlayerPrefs.GetFloat(racknumber + "siderailcolorb"), 1f);
			changecolor(sometrain, "siderail");
		}
			
		if (PlayerPrefs.HasKey(racknumber + "toprailcolorr") && colorsaved(racknumber + "toprail"))
		{
			sometrain = new Color(PlayerPrefs.GetFloat(racknumber + "toprailcolorr"), PlayerPrefs.GetFloat(racknumber + "toprailcolorg"), PlayerPrefs.GetFloat(racknumber + "toprailcolorb"), 1f);
			changecolor(sometrain, "toprail");
		}
			
		// The grip colour is applied through changecolor, which paints gripmaterial. It does not
		// touch the gripcolor palette or singlegripcolor.
		if (PlayerPrefs.HasKey(racknumber + "gripcolorr") && colorsaved(racknumber + "grip"))
		{
			sometrain = new Color(PlayerPrefs.GetFloat(racknumber + "gripcolorr"), PlayerPrefs.GetFloat(racknumber + "gripcolorg"), PlayerPrefs.GetFloat(racknumber + "gripcolorb"), 1f);
			changecolor(sometrain, "grip");
		}
		
		if (PlayerPrefs.HasKey(racknumber + "frontcolorr") && colorsaved(racknumber + "front"))
		{
			sometrain = new Color(PlayerPrefs.GetFloat(racknumber + "frontcolorr"), PlayerPrefs.GetFloat(racknumber + "frontcolorg"), PlayerPrefs.GetFloat(racknumber + "frontcolorb"), 1f);
			changecolor(sometrain, "front");
		}
		
		if (PlayerPrefs.HasKey(racknumber + "handlecolorr") && colorsaved(racknumber + "handle"))
		{
			sometrain = new Color(PlayerPrefs.GetFloat(racknumber + "handlecolorr"), PlayerPrefs.GetFloat(racknumber + "handlecolorg"), PlayerPrefs.GetFloat(racknumber + "handlecolorb"), 1f);
			changecolor(sometrain, "handle");
		}
		
		if (PlayerPrefs.HasKey(racknumber + "topcolorr") && colorsaved(racknumber + "top"))
		{
			sometrain = new Color(PlayerPrefs.GetFloat(racknumber + "topcolorr"), PlayerPrefs.GetFloat(racknumber + "topcolorg"), PlayerPrefs.GetFloat(racknumber + "topcolorb"), 1f);
			changecolor(sometrain, "top");
		}
		
		// chamber, top and slide use arrays with no saved-colour counterpart in the texture
		// fields. Only objects placed in chambermaterial, topmaterial and slidematerial are
		// recoloured.
		if (PlayerPrefs.HasKey(racknumber + "chambercolorr") && colorsaved(racknumber + "chamber"))
		{
			sometrain = new Color(PlayerPrefs.GetFloat(racknumber + "chambercolorr"), PlayerPrefs.GetFloat(racknumber + "chambercolorg"), PlayerPrefs.GetFloat(racknumber + "chambercolorb"), 1f);
			changecolor(sometrain, "chamber");
		}
		
		if (PlayerPrefs.HasKey(racknumber + "slidecolorr") && colorsaved(racknumber + "slide"))
		{
			sometrain = new Color(PlayerPrefs.GetFloat(racknumber + "slidecolorr"), PlayerPrefs.GetFloat(racknumber + "slidecolorg"), PlayerPrefs.GetFloat(racknumber + "slidecolorb"), 1f);
			changecolor(sometrain, "slide");
		}
	}

	/// <summary>
	/// The piece name is matched with case-sensitive string equality against 16 names. An unmatched
	/// name, including null, falls through every branch and does nothing. Reading Renderer.material
	/// gives the renderer its own material instance, so the shared material asset and other objects
	/// using it keep their colour.
	/// </summary>
	public virtual void changecolor(Color col, string piece)
	{
		if (piece == "body")
		{
			// An empty array skips the loop, so the part is left as is. A null array would throw
			// on Length.
			for (int i = 0; i < bodymaterial.Length; i++)
			{
				// Setting material.color changes the material's main colour property. A shader
				// without that property leaves what is drawn unchanged.
				bodymaterial[i].GetComponent<Renderer>().material.color = col;

			}
		}
		else if (piece == "buttstock")
		{
			for (int i = 0; i < buttstockmaterial.Length; i++)
			{
				buttstockmaterial[i].GetComponent<Renderer>().material.color = col;

			}
		}
		else if (piece == "magazine")
		{
			for (int i = 0; i < magazinematerial.Length; i++)
			{
				magazinematerial[i].GetComponent<Renderer>().material.color = col;

			}
		}
		else if (piece == "barrel")
		{
			for (int i = 0; i < barrelmaterial.Length; i++)
			{
				barrelmaterial[i].GetComponent<Renderer>().material.color = col;

			}
		}
		else if (piece == "muzzle")
		{
			for (int i = 0; i < muzzlematerial.Length; i++)
			{
				muzzlematerial[i].GetComponent<Renderer>().material.color = col;

			}
		}
		else if (piece == "handguard")
		{
			for (int i = 0; i < handguardmaterial.Length; i++)
			{
				handguardmaterial[i].GetComponent<Renderer>().material.color = col;

			}
		}
		else if (piece == "bottomrail")
		{
			for (int i = 0; i < bottomrailmaterial.Length; i++)
			{
				bottomrailmaterial[i].GetComponent<Renderer>().material.color = col;

			}
		}
		else if (piece == "sights")
		{
			for (int i = 0; i < sightsmaterial.Length; i++)
			{
				sightsmaterial[i].GetComponent<Renderer>().material.color = col;

			}
		}
		else if (piece == "siderail")
		{
			for (int i = 0; i < siderailmaterial.Length; i++)
			{
				siderailmaterial[i].GetComponent<Renderer>().material.color = col;

			}
		}
		else if (piece == "toprail")
		{
			for (int i = 0; i < toprailmaterial.Length; i++)
			{
				toprailmaterial[i].GetComponent<Renderer>().material.color = col;

			}
		}
		else if (piece == "grip")
		{
			// Only this branch and body work on arrays that are visible in the Inspector. Every
			// other branch depends on arrays filled in code or through serialization.
			for (int i = 0; i < gripmaterial.Length; i++)
			{
				gripmaterial[i].GetComponent<Renderer>().material.color = col;

			}
		}
		else if (piece == "front")
		{
			for (int i = 0; i < frontmaterial.Length; i++)
			{
				frontmaterial[i].GetComponent<Renderer>().material.color = col;

			}
		}
		else if (piece == "handle")
		{
			for (int i = 0; i < handlematerial.Length; i++)
			{
				handlematerial[i].GetComponent<Renderer>().material.color = col;

			}
		}
		else if (piece == "top")
		{
			for (int i = 0; i < topmaterial.Length; i++)
			{
				topmaterial[i].GetComponent<Renderer>().material.color = col;

			}
		}
		else if (piece == "chamber")
		{
			for (int i = 0; i < chambermaterial.Length; i++)
			{
				chambermaterial[i].GetComponent<Renderer>().material.color = col;

			}
		}
		else if (piece == "slide")
		{
			for (int i = 0; i < slidematerial.Length; i++)
			{
				slidematerial[i].GetComponent<Renderer>().material.color = col;

			}
		}
	}
	/// <summary>
	/// This does nothing here. A subclass overrides it to act on a body index.
	/// </summary>
	public virtual void processbody(int val) { }
	/// <summary>
	/// This is a no-op hook for a grip index, like processbody.
	/// </summary>
	public virtual void processgrip(int val) { }

	/// <summary>
	/// This does nothing in the base class. Its order argument lets an override pick one slot, for
	/// example within a multi-colour palette such as bodycolor.
	/// </summary>
	public virtual void multichangecolor(int order, Color col, string piece) { }

	/// <summary>
	/// This does nothing in the base class. An override receives a whole array of colours for the
	/// named part rather than one colour.
	/// </summary>
	public virtual void changetexturecolor(Color[] col, string piece) { }
}
