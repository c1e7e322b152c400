/*
 * Manages a wall of gun racks that moves between racks 1 to 7, where rack r holds slots 3r-2 to
 * 3r. Each filled slot keeps a saved id such as "gun12" under its slot number as key, and the
 * number after "gun" indexes both gunnames and the gunload prefab cache. creategun and saveweapon
 * put the gun being built (key "gunnumber") into a slot and copy its unprefixed customization keys
 * to keys prefixed by the slot number. gotoposition swaps the shown rack by destroying the old
 * rack's guns and rebuilding the new rack through gunsloading and then gunscreating.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;

public class savegun : MonoBehaviour {

/// <summary>
/// Resource names of the gun prefabs, indexed by the number in a saved id; its length also sizes
/// gunload and guns.
/// </summary>
public string[] gunnames;

[HideInInspector]
public GameObject[] gunload;
[HideInInspector]
public GameObject[] guns;
public delegate void changepos(int index);
/// <summary>
/// Raised with the current rack number each time refreshitems runs.
/// </summary>
public static event changepos onchangepos;

/// <summary>
/// Shared scratch for a saved id; Start, gunsloading, gunscreating and pickgun overwrite it, so
/// creategun rereads "gunnumber" before gunloading parses it.
/// </summary>
private string gunnumber = string.Empty;
/// <summary>
/// Indexed by rack number 1 to 7, while slots and placing are indexed by slot number.
/// </summary>
public Transform[] door;
public Renderer[] slots;

private GameObject gunnow;
public AudioClip gundelete;
public AudioClip rackopen;
public AudioClip rackclose;
public AudioClip gunsave;
public AudioClip build;

public Vector3[] placing;

/// <summary>
/// Current rack, 1 to 7; Start builds rack 1 to match this starting value.
/// </summary>
private int racknumber = 1;

/// <summary>
/// Set for the whole of gotoposition so a second move request is ignored until the new door has
/// opened.
/// </summary>
private bool moving;
public GameObject problemtext;

/// <summary>
/// Undoes the subscription made in Start.
/// </summary>
void OnDisable(){
	purchaseprocess.onrefresh -= refreshitems;
}

public delegate void disableit();
/// <summary>
/// Raised before a rack move or a save begins.
/// </summary>
public static event disableit onchangedisable;

public void refreshitems(){
	onchangepos (racknumber);
}

void Awake(){
	// Both arrays get gunnames.Length entries, whether indexed by gun number or by slot number.
	gunload=new GameObject[gunnames.Length];
	guns=new GameObject[gunnames.Length];
	// Makes sure an object named "Registration System" exists, instantiating the Resources prefab
	// of that name otherwise.
	if(!GameObject.Find("Registration System")){

	Instantiate((GameObject)Resources.Load("Registration System"),Vector3.zero,Quaternion.identity);

	}
}

// Use this for initialization
public void Start () {

	Resources.UnloadUnusedAssets();
	// Subscribed here and removed in OnDisable, so a purchase refresh reannounces the current
	// rack.
	purchaseprocess.onrefresh +=refreshitems;
	refreshitems();
	gunsloading ();
	// Only rack 1's slots 1 to 3 are built here; a slot saved as an empty string has been cleared
	// and is skipped before Parse could fail on it.
	for (int i = 1; i < 4; i++) {

		if(PlayerPrefs.HasKey(string.Empty+i)){
			gunnumber=PlayerPrefs.GetString(string.Empty+i);
			if(gunnumber==string.Empty){
				continue;
			}
		// For "gun12", Substring(3, 2) gives "12", so the prefab is gunload[12].
		int number=int.Parse(gunnumber.Substring(3,gunnumber.Length-3));
		gunnow = Instantiate (gunload[number],placing[i],Quaternion.identity)as GameObject;
		guns[i]=gunnow;
		// Passes the slot number as text, whereas creategun passes an empty string for the build
		// in progress.
		gunnow.SendMessage("Startbuild",(string.Empty+i));
		slots [i].GetComponent<Renderer> ().enabled = true;

		}

	}
	// Restores the build in progress after the loop overwrote the field with slot ids.
	gunnumber=PlayerPrefs.GetString("gunnumber");


}
public void goback(){

	// With no build in progress this goes to scene 0; otherwise it looks for a register entry
	// whose gunsaveindex contains the id's number and loads that entry's index with j*7, so a
	// match at j=2 passes 14.
	if(PlayerPrefs.GetString("gunnumber")==string.Empty){
		register.ins.loadlevel(0);
	}else{
		gunnumber=PlayerPrefs.GetString("gunnumber");
		for (int i = 0; i < register.ins.registers.Length; i++) {
			for (int j = 0; j < register.ins.registers[i].gunsaveindex.Length; j++)
				if(("gun"+register.ins.registers[i].gunsaveindex[j])==gunnumber){
					register.ins.loadlevel(i,j*7);
					break;
				}
		}

	}

}

public void goposition(int index){
	StartCoroutine (gotoposition (index));
}



/// <summary>
/// Targets 0 or 8 produced here are dropped by gotoposition's range check.
/// </summary>
public void gopositionplus(){
	StartCoroutine (gotoposition (racknumber+1));
}
public void gopositionminus(){
	StartCoroutine (gotoposition (racknumber-1));
}



/// <summary>
/// Loads the prefab for the shared gunnumber when it is not cached; a cached prefab costs a 0.8 s
/// wait instead, and both paths then wait one frame.
/// </summary>
public IEnumerator gunloading(){
	int number=int.Parse(gunnumber.Substring(3,gunnumber.Length-3));
	if(gunload[number]==null){
		gunload[number]=Resources.Load (string.Empty+gunnames[number])as GameObject;
	}else{
		yield return new WaitForSeconds (0.8f);
	}
	yield return null;
	
}

/// <summary>
/// The loadgun and zombie racks' slot buttons: a filled slot becomes the gun that the showcase,
/// range and zombie round build (they read "slotnumbering"), and that scene loads by name.
/// </summary>
public void pickshowcase(int index){ pickgun(index,"shootgun",true); }
public void pickrange(int index){ pickgun(index,"fpsrange",true); }
public void pickzombie(int index){ pickgun(index,"zombie",false); }
void pickgun(int index, string scene, bool pergun){
	// An empty slot, whose renderer is off, ignores the press.
	if(!slots[index].GetComponent<Renderer>().enabled){
		return;
	}
	PlayerPrefs.SetInt("slotnumbering",index);
	// int.Parse(Substring(3)) reads the same number as the two-argument Substring used elsewhere.
	gunnumber=PlayerPrefs.GetString(string.Empty+index);
	// gunnames[n] is "gunrack"+gun, so a gun's own scenes are scene+gun.
	register.ins.loadlevel(pergun ? scene+gunnames[int.Parse(gunnumber.Substring(3))].Substring(7) : scene);
}

public void assigngun(int index){
	StartCoroutine (creategun (index));
}

public IEnumerator creategun(int index){
	// Without a build in progress it only shows problemtext and stops.
	if (PlayerPrefs.GetString ("gunnumber") == string.Empty) {
		problemtext.SetActive(true);
		yield break;
	}
	onchangedisable ();
	gunnumber=PlayerPrefs.GetString("gunnumber");
	// A filled slot loses its old instance first; both branches await gunloading so the prefab is
	// cached before Instantiate.
	if (slots [index].GetComponent<Renderer> ().enabled) {
		Destroy (guns [index]);
		GetComponent<AudioSource>().PlayOneShot(gundelete);
		yield return StartCoroutine(gunloading());
		GetComponent<AudioSource>().PlayOneShot(gunsave);
	} else {
		yield return StartCoroutine(gunloading());
		GetComponent<AudioSource>().PlayOneShot(gunsave);

	}
	int number=int.Parse(gunnumber.Substring(3,gunnumber.Length-3));
	gunnow = Instantiate (gunload[number] as GameObject,placing[index],Quaternion.identity) as GameObject;
	gunnow.SendMessage("Startbuild",(string.Empty));

	// saveweapon persists the build and then leaves the scene.
	StartCoroutine (saveweapon(index));
}
/// <summary>
/// Copies each unprefixed customization key to the same key prefixed by the slot number: for slot
/// 5, "bodycolorr" is copied to "5bodycolorr". Ints, strings and floats use the matching getter, so
/// an unset key is copied as 0 or as an empty string.
/// </summary>
public IEnumerator saveweapon(int index){
	// Marks the slot as filled, the state that pickgun and creategun test.
	slots [index].GetComponent<Renderer> ().enabled = true;
	PlayerPrefs.SetString (string.Empty+index, gunnumber);
	PlayerPrefs.SetInt (index+("color"), PlayerPrefs.GetInt("color"));
	PlayerPrefs.SetInt (index+("style"), PlayerPrefs.GetInt("style"));
	PlayerPrefs.SetInt (index+("frontmaterial"), PlayerPrefs.GetInt("frontmaterial"));
	PlayerPrefs.SetInt (index+("bodymaterial"), PlayerPrefs.GetInt("bodymaterial"));
	PlayerPrefs.SetInt (index+("slidematerial"), PlayerPrefs.GetInt("slidematerial"));
	PlayerPrefs.SetInt (index+("buttstockmaterial"), PlayerPrefs.GetInt("buttstockmaterial"));
	PlayerPrefs.SetInt (index+("handguardmaterial"), PlayerPrefs.GetInt("handguardmaterial"));
	PlayerPrefs.SetInt (index+("magazinematerial"), PlayerPrefs.GetInt("magazinematerial"));
	PlayerPrefs.SetInt (index+("bottomrailmaterial"), PlayerPrefs.GetInt("bottomrailmaterial"));
	PlayerPrefs.SetInt (index+("sightsmaterial"), PlayerPrefs.GetInt("sightsmaterial"));
	PlayerPrefs.SetInt (index+("siderailmaterial"), PlayerPrefs.GetInt("siderailmaterial"));
	PlayerPrefs.SetInt (index+("toprailmaterial"), PlayerPrefs.GetInt("toprailmaterial"));
	PlayerPrefs.SetInt (index+("barrelmaterial"), PlayerPrefs.GetInt("barrelmaterial"));
	PlayerPrefs.SetInt (index+("muzzlematerial"), PlayerPrefs.GetInt("muzzlematerial"));
	PlayerPrefs.SetInt (index+("topreceivermaterial"), PlayerPrefs.GetInt("topreceivermaterial"));
	PlayerPrefs.SetInt (index+("gripmaterial"), PlayerPrefs.GetInt("gripmaterial"));
	PlayerPrefs.SetInt (index+("handlematerial"), PlayerPrefs.GetInt("handlematerial"));
	PlayerPrefs.SetInt (index+("chambermaterial"), PlayerPrefs.GetInt("chambermaterial"));
	PlayerPrefs.SetInt (index+("topmaterial"), PlayerPrefs.GetInt("topmaterial"));


	PlayerPrefs.SetString (index+("bodymaterialon"),PlayerPrefs.GetString("bodymaterialon"));
	PlayerPrefs.SetString (index+("gripmaterialon"),PlayerPrefs.GetString("gripmaterialon"));
	PlayerPrefs.SetString (index+("buttstockmaterialon"),PlayerPrefs.GetString("buttstockmaterialon"));
	PlayerPrefs.SetString (index+("handguardmaterialon"),PlayerPrefs.GetString("handguardmaterialon"));
	PlayerPrefs.SetString (index+("magazinematerialon"),PlayerPrefs.GetString("magazinematerialon"));
	PlayerPrefs.SetString (index+("bottomrailmaterialon"),PlayerPrefs.GetString("bottomrailmaterialon"));
	PlayerPrefs.SetString (index+("sightsmaterialon"),PlayerPrefs.GetString("sightsmaterialon"));
	PlayerPrefs.SetString (index+("siderailmaterialon"),PlayerPrefs.GetString("siderailmaterialon"));
	PlayerPrefs.SetString (index+("toprailmaterialon"),PlayerPrefs.GetString("toprailmaterialon"));
	PlayerPrefs.SetString (index+("barrelmaterialon"),PlayerPrefs.GetString("barrelmaterialon"));
	PlayerPrefs.SetString (index+("frontmaterialon"),PlayerPrefs.GetString("frontmaterialon"));
	PlayerPrefs.SetString (index+("muzzlematerialon"),PlayerPrefs.GetString("muzzlematerialon"));
	PlayerPrefs.SetString (index+("topreceivermaterialon"),PlayerPrefs.GetString("topreceivermaterialon"));
	PlayerPrefs.SetString (index+("slidematerialon"),PlayerPrefs.GetString("slidematerialon"));
	PlayerPrefs.SetString (index+("handlematerialon"),PlayerPrefs.GetString("handlematerialon"));
	PlayerPrefs.SetString (index+("chambermaterialon"),PlayerPrefs.GetString("chambermaterialon"));
	PlayerPrefs.SetString (index+("topmaterialon"),PlayerPrefs.GetString("topmaterialon"));
	
	PlayerPrefs.SetFloat (index+("bodycolorr"),PlayerPrefs.GetFloat("bodycolorr"));
	PlayerPrefs.SetFloat (index+("bodycolorg"),PlayerPrefs.GetFloat("bodycolorg"));
	PlayerPrefs.SetFloat (index+("bodycolorb"),PlayerPrefs.GetFloat("bodycolorb"));
	PlayerPrefs.SetFloat (index+("frontcolorr"),PlayerPrefs.GetFloat("frontcolorr"));
	PlayerPrefs.SetFloat (index+("frontcolorg"),PlayerPrefs.GetFloat("frontcolorg"));
	PlayerPrefs.SetFloat (index+("frontcolorb"),PlayerPrefs.GetFloat("frontcolorb"));
	
	PlayerPrefs.SetFloat (index+("muzzlecolorr"),PlayerPrefs.GetFloat("muzzlecolorr"));
	PlayerPrefs.SetFloat (index+("muzzlecolorg"),PlayerPrefs.GetFloat("muzzlecolorg"));
	PlayerPrefs.SetFloat (index+("muzzlecolorb"),PlayerPrefs.GetFloat("muzzlecolorb"));
	PlayerPrefs.SetFloat (index+("buttstockcolorr"),PlayerPrefs.GetFloat("buttstockcolorr"));
	PlayerPrefs.SetFloat (index+("buttstockcolorg"),PlayerPrefs.GetFloat("buttstockcolorg"));
	PlayerPrefs.SetFloat (index+("buttstockcolorb"),PlayerPrefs.GetFloat("buttstockcolorb"));
	PlayerPrefs.SetFloat (index+("sightscolorr"),PlayerPrefs.GetFloat("sightscolorr"));
	PlayerPrefs.SetFloat (index+("sightscolorg"),PlayerPrefs.GetFloat("sightscolorg"));
	PlayerPrefs.SetFloat (index+("sightscolorb"),PlayerPrefs.GetFloat("sightscolorb"));
	PlayerPrefs.SetFloat (index+("magazinecolorr"),PlayerPrefs.GetFloat("magazinecolorr"));
	PlayerPrefs.SetFloat (index+("magazinecolorg"),PlayerPrefs.GetFloat("magazinecolorg"));
	PlayerPrefs.SetFloat (index+("magazinecolorb"),PlayerPrefs.GetFloat("magazinecolorb"));
	PlayerPrefs.SetFloat (index+("bottomrailcolorr"),PlayerPrefs.GetFloat("bottomrailcolorr"));
	PlayerPrefs.SetFloat (index+("bottomrailcolorg"),PlayerPrefs.GetFloat("bottomrailcolorg"));
	PlayerPrefs.SetFloat (index+("bottomrailcolorb"),PlayerPrefs.GetFloat("bottomrailcolorb"));
	PlayerPrefs.SetFloat (index+("handguardcolorr"),PlayerPrefs.GetFloat("handguardcolorr"));
	PlayerPrefs.SetFloat (index+("handguardcolorg"),PlayerPrefs.GetFloat("handguardcolorg"));
	PlayerPrefs.SetFloat (index+("handguardcolorb"),PlayerPrefs.GetFloat("handguardcolorb"));
	PlayerPrefs.SetFloat (index+("toprailcolorr"),PlayerPrefs.GetFloat("toprailcolorr"));
	PlayerPrefs.SetFloat (index+("toprailcolorg"),PlayerPrefs.GetFloat("toprailcolorg"));
	PlayerPrefs.SetFloat (index+("toprailcolorb"),PlayerPrefs.GetFloat("toprailcolorb"));
	PlayerPrefs.SetFloat (index+("siderailcolorr"),PlayerPrefs.GetFloat("siderailcolorr"));
	PlayerPrefs.SetFloat (index+("siderailcolorg"),PlayerPrefs.GetFloat("siderailcolorg"));
	PlayerPrefs.SetFloat (index+("siderailcolorb"),PlayerPrefs.GetFloat("siderailcolorb"));
	PlayerPrefs.SetFloat (index+("barrelcolorr"),PlayerPrefs.GetFloat("barrelcolorr"));
	PlayerPrefs.SetFloat (index+("barrelcolorg"),PlayerPrefs.GetFloat("barrelcolorg"));
	PlayerPrefs.SetFloat (index+("barrelcolorb"),PlayerPrefs.GetFloat("barrelcolorb"));
	//Other
	PlayerPrefs.SetFloat (index+("gripcolorr"),PlayerPrefs.GetFloat("gripcolorr"));
	PlayerPrefs.SetFloat (index+("gripcolorg"),PlayerPrefs.GetFloat("gripcolorg"));
	PlayerPrefs.SetFloat (index+("gripcolorb"),PlayerPrefs.GetFloat("gripcolorb"));
	PlayerPrefs.SetFloat (index+("handlecolorr"),PlayerPrefs.GetFloat("handlecolorr"));
	PlayerPrefs.SetFloat (index+("handlecolorg"),PlayerPrefs.GetFloat("handlecolorg"));
	PlayerPrefs.SetFloat (index+("handlecolorb"),PlayerPrefs.GetFloat("handlecolorb"));
	PlayerPrefs.SetFloat (index+("topcolorr"),PlayerPrefs.GetFloat("topcolorr"));
	PlayerPrefs.SetFloat (index+("topcolorg"),PlayerPrefs.GetFloat("topcolorg"));
	PlayerPrefs.SetFloat (index+("topcolorb"),PlayerPrefs.GetFloat("topcolorb"));
	PlayerPrefs.SetFloat (index+("body1colorr"),PlayerPrefs.GetFloat("body1colorr"));
	PlayerPrefs.SetFloat (index+("body1colorg"),PlayerPrefs.GetFloat("body1colorg"));
	PlayerPrefs.SetFloat (index+("body1colorb"),PlayerPrefs.GetFloat("body1colorb"));
	PlayerPrefs.SetFloat (index+("grip1colorr"),PlayerPrefs.GetFloat("grip1colorr"));
	PlayerPrefs.SetFloat (index+("grip1colorg"),PlayerPrefs.GetFloat("grip1colorg"));
	PlayerPrefs.SetFloat (index+("grip1colorb"),PlayerPrefs.GetFloat("grip1colorb"));
	PlayerPrefs.SetFloat (index+("body2colorr"),PlayerPrefs.GetFloat("body2colorr"));
	PlayerPrefs.SetFloat (index+("body2colorg"),PlayerPrefs.GetFloat("body2colorg"));
	PlayerPrefs.SetFloat (index+("body2colorb"),PlayerPrefs.GetFloat("body2colorb"));
	PlayerPrefs.SetFloat (index+("grip2colorr"),PlayerPrefs.GetFloat("grip2colorr"));
	PlayerPrefs.SetFloat (index+("grip2colorg"),PlayerPrefs.GetFloat("grip2colorg"));
	PlayerPrefs.SetFloat (index+("grip2colorb"),PlayerPrefs.GetFloat("grip2colorb"));
	PlayerPrefs.SetFloat (index+("body3colorr"),PlayerPrefs.GetFloat("body3colorr"));
	PlayerPrefs.SetFloat (index+("body3colorg"),PlayerPrefs.GetFloat("body3colorg"));
	PlayerPrefs.SetFloat (index+("body3colorb"),PlayerPrefs.GetFloat("body3colorb"));
	PlayerPrefs.SetFloat (index+("grip3colorr"),PlayerPrefs.GetFloat("grip3colorr"));
	PlayerPrefs.SetFloat (index+("grip3colorg"),PlayerPrefs.GetFloat("grip3colorg"));
	PlayerPrefs.SetFloat (index+("grip3colorb"),PlayerPrefs.GetFloat("grip3colorb"));
	// After copying, the unprefixed colours of these parts are reset to white for the next build.
	savecolorwhite("body");
	savecolorwhite("muzzle");
	savecolorwhite("buttstock");
	savecolorwhite("sights");
	savecolorwhite("magazine");
	savecolorwhite("bottomrail");
	savecolorwhite("handguard");
	savecolorwhite("siderail");
	savecolorwhite("toprail");
	savecolorwhite("barrel");
	savecolorwhite("grip");
	savecolorwhite("handle");
	savecolorwhite("top");
	// The build now stands in its slot, so the next gun's build scene starts from its defaults
	// rather than restoring these unprefixed keys of another gun.
	PlayerPrefs.SetInt("construct", 0);
	// The 0.8 s delay runs before the return to scene 0.
	yield return new WaitForSeconds (0.8f);
	register.ins.loadlevel (0);
}

/// <summary>
/// For "barrel" this writes 1 to "barrelcolorr", "barrelcolorg" and "barrelcolorb".
/// </summary>
public void savecolorwhite(string savename){

	PlayerPrefs.SetFloat (string.Empty+savename+("colorr"),1);
	PlayerPrefs.SetFloat (string.Empty+savename+("colorg"),1);
	PlayerPrefs.SetFloat (string.Empty+savename+("colorb"),1);

}

public IEnumerator gotoposition(int newindex){
	// Does nothing for a target equal to the current rack, a target outside 1 to 7, or a request
	// that arrives while a move is still running.
	if (newindex == racknumber) {
		yield break;
	}
	if(newindex>7 || newindex<1){
		yield break;
	}
		if (moving) {
			yield break;
		}
		moving=true;
	onchangedisable ();
		// The wall moves 7.4 units per rack: going from rack 1 to rack 3 sets the target y to y +
		// 7.4*(1-3), which is 14.8 lower.
		float newposition=transform.position.y+7.4f*(racknumber-newindex);
		GetComponent<AudioSource>().PlayOneShot(rackclose);
		// Each tween is awaited in turn, so the guns are swapped only after the old door has
		// closed and the wall has moved.
		yield return door[racknumber].transform.DOLocalMoveZ (-0.05151547f,0.75f).WaitForCompletion();
		yield return transform.DOMoveY(newposition,0.75f).WaitForCompletion();
		// Rack r owns slots 3r-2 to 3r, so leaving rack 2 destroys guns 4, 5 and 6.
		Destroy(guns[3*racknumber-2]); Destroy(guns[3*racknumber-1]); Destroy(guns[3*racknumber]);
		// Clearing the cache from index 1 leaves the prefabs unreferenced so UnloadUnusedAssets
		// can free them; index 0 stays cached.
		for(int j=1;j<gunload.Length;j++){
			gunload[j]=null;
		}
		yield return Resources.UnloadUnusedAssets();
		// Updated before gunsloading and gunscreating, because both read racknumber to choose
		// slots.
		racknumber=newindex;
		gunsloading();
		gunscreating();
		refreshitems();
		GetComponent<AudioSource>().PlayOneShot(rackopen);
		yield return door[newindex].transform.DOLocalMoveZ(-1.150991f,0.75f).WaitForCompletion();
		moving = false;
}



/// <summary>
/// Must run before gunscreating, which instantiates from gunload without loading anything itself.
/// </summary>
public void gunsloading(){

	// Loads prefabs only for the three slots of the current rack. A cleared slot (an empty saved id)
	// is skipped, as in Start, before Parse would throw on it.
	for(int i=3*racknumber-2;i<3*racknumber+1;i++){

		if(PlayerPrefs.HasKey(string.Empty+i)){
			gunnumber=PlayerPrefs.GetString(string.Empty+i);
			if(gunnumber==string.Empty){
				continue;
			}
			int number=int.Parse(gunnumber.Substring(3,gunnumber.Length-3));
			// Prefabs still cached are reused rather than loaded again.
			if(gunload[number]==null){
			gunload[number]=Resources.Load (string.Empty+gunnames[number])as GameObject;
			}

		}
		
	}

}
public void gunscreating(){

	// Scans every slot but builds only those on the current rack: ceil(i/3) is 1 for slots 1 to 3
	// and 2 for slots 4 to 6, so rack 2 builds slots 4, 5 and 6 and marks each one filled.
	for(int i=1;i<placing.Length;i++){
		
		if(racknumber==Mathf.CeilToInt(i/3f) && PlayerPrefs.HasKey(string.Empty+i)){

			gunnumber=PlayerPrefs.GetString(string.Empty+i);
			if(gunnumber==string.Empty){
				continue;
			}
			gunnow=Instantiate(gunload[int.Parse(gunnumber.Substring(3,gunnumber.Length-3))],placing[i],Quaternion.identity)as GameObject;
			guns[i]=gunnow;
			gunnow.SendMessage("Startbuild",string.Empty+i);
			slots [i].GetComponent<Renderer> ().enabled = true;
			
		}
		
	}
	
}	



}
