/*
 * Sets the visibility, textures and tints of groups of part renderers on a gun model, working from
 * inherited arrays of part entries and texture arrays. Start uses the scene to decide which path
 * runs. In build index 222 it either rebuilds a saved layout from PlayerPrefs through Startbuild,
 * or gives every slot its first texture through Startbuild1. In the scenes named "loadgun" and
 * "savegun" it enlarges and turns the model. Startbuild works in a fixed order: per-slot on/off
 * flags, then saved variant indices, then loading only the textures that shown slots need, then
 * texture assignment, then saved tints through changecolor. Later steps read the state that
 * earlier steps leave in the shared arrays, so that order matters.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using DG.Tweening;
using UnityEngine.UI;


/// <summary>
/// Declares no fields of its own. Every part array, texture array, save index and sightsnumber used
/// here is inherited from gunrackmain, and changecolor and Startbuild override members of that
/// base.
/// </summary>
public class gunrackms : gunrackmain
{

	/// <summary>
	/// Runs once when the component starts. The model's look is built here only in build index 222.
	/// In any other scene the two build calls are skipped and the renderers keep the state the
	/// scene gave them, unless some other caller invokes Startbuild or Startbuild1.
	/// </summary>
	public void Start(){
		
		// A "construct" pref of 1 selects the saved layout. GetInt returns 0 for a missing key, so
		// without that pref the plain default branch runs instead.
		if (Application.loadedLevel == 222 && PlayerPrefs.GetInt("construct")==1) {
			// The empty prefix means unprefixed keys such as "bodymaterialon" and "bodycolorr" are
			// read. Because the scene is 222, Startbuild also skips its Resources loading and uses
			// the texture arrays as they already stand.
			Startbuild ("");
		} else if (Application.loadedLevel == 222) {
			// Startbuild1 only sets textures. It reads no pref and does not touch renderer
			// visibility.
			Startbuild1 ("");
		}
		// Checked by scene name, apart from the build-index tests above, so this change to size
		// and pose does not depend on which build path ran.
		if (Application.loadedLevelName == "loadgun" || Application.loadedLevelName == "savegun") {
			// Replaces the scale outright with 2.62 on every axis.
			transform.localScale=new Vector3(2.62f,2.62f,2.62f);
			// Adds 2.5 to the local x instead of setting it, so the result depends on where the
			// object was placed. For example, a local x of -1 ends at 1.5.
			transform.localPosition+=new Vector3(2.5f,0,0);
			// Sets an absolute local rotation of 315 degrees about y and clears x and z to 0.
			transform.localEulerAngles=new Vector3(0,315,0);
		}

	}
		
	/// <summary>
	/// Tints every renderer of one named part group by setting its material color. Reading
	/// Renderer.material gives each renderer its own material instance, so only this model's
	/// renderers change, not others that share the asset. The indices are fixed, so each array
	/// needs at least the entries touched here, each non-null and carrying a Renderer: body 4,
	/// muzzle 10, sights 6, magazine 4, bottomrail 27, handguard 4, siderail 15, toprail 3, barrel
	/// 2. A piece name with no branch in this chain changes nothing.
	/// </summary>
	public override void changecolor(Color col, string piece){

		// Names are compared exactly, case included, so "Body" would match no branch.
		if (piece == "body") {
			bodymaterial [0].GetComponent<Renderer> ().material.color = col;
			bodymaterial [1].GetComponent<Renderer> ().material.color = col;
			bodymaterial [2].GetComponent<Renderer> ().material.color = col;
			bodymaterial [3].GetComponent<Renderer> ().material.color = col;
		} else if (piece == "muzzle") {
			// All ten muzzle slots are tinted together, whichever of them are shown.
			muzzlematerial [0].GetComponent<Renderer> ().material.color = col;
			muzzlematerial [1].GetComponent<Renderer> ().material.color = col;
			muzzlematerial [2].GetComponent<Renderer> ().material.color = col;
			muzzlematerial [3].GetComponent<Renderer> ().material.color = col;
			muzzlematerial [4].GetComponent<Renderer> ().material.color = col;
			muzzlematerial [5].GetComponent<Renderer> ().material.color = col;
			muzzlematerial [6].GetComponent<Renderer> ().material.color = col;
			muzzlematerial [7].GetComponent<Renderer> ().material.color = col;
			muzzlematerial [8].GetComponent<Renderer> ().material.color = col;
			muzzlematerial [9].GetComponent<Renderer> ().material.color = col;
		} else if (piece == "sights") {
			sightsmaterial [0].GetComponent<Renderer> ().material.color = col;
			sightsmaterial [1].GetComponent<Renderer> ().material.color = col;
			sightsmaterial [2].GetComponent<Renderer> ().material.color = col;
			sightsmaterial [3].GetComponent<Renderer> ().material.color = col;
			sightsmaterial [4].GetComponent<Renderer> ().material.color = col;
			sightsmaterial [5].GetComponent<Renderer> ().material.color = col;
		} else if (piece == "magazine") {
			magazinematerial [0].GetComponent<Renderer> ().material.color = col;
			magazinematerial [1].GetComponent<Renderer> ().material.color = col;
			magazinematerial [2].GetComponent<Renderer> ().material.color = col;
			magazinematerial [3].GetComponent<Renderer> ().material.color = col;
		} else if (piece == "bottomrail") {
			// Covers all 27 bottom rail slots, across the handgrip, bottomrail and arx2 texture
			// runs, with one color.
			bottomrailmaterial [0].GetComponent<Renderer> ().material.color = col;
			bottomrailmaterial [1].GetComponent<Renderer> ().material.color = col;
			bottomrailmaterial [2].GetComponent<Renderer> ().material.color = col;
			bottomrailmaterial [3].GetComponent<Renderer> ().material.color = col;
			bottomrailmaterial [4].GetComponent<Renderer> ().material.color = col;
			bottomrailmaterial [5].GetComponent<Renderer> ().material.color = col;
			bottomrailmaterial [6].GetComponent<Renderer> ().material.color = col;
			bottomrailmaterial [7].GetComponent<Renderer> ().material.color = col;
			bottomrailmaterial [8].GetComponent<Renderer> ().material.color = col;
			bottomrailmaterial [9].GetComponent<Renderer> ().material.color = col;
			bottomrailmaterial [10].GetComponent<Renderer> ().material.color = col;
			bottomrailmaterial [11].GetComponent<Renderer> ().material.color = col;
			bottomrailmaterial [12].GetComponent<Renderer> ().material.color = col;
			bottomrailmaterial [13].GetComponent<Renderer> ().material.color = col;
			bottomrailmaterial [14].GetComponent<Renderer> ().material.color = col;
			bottomrailmaterial [15].GetComponent<Renderer> ().material.color = col;
			bottomrailmaterial [16].GetComponent<Renderer> ().material.color = col;
			bottomrailmaterial [17].GetComponent<Renderer> ().material.color = col;
			bottomrailmaterial [18].GetComponent<Renderer> ().material.color = col;
			bottomrailmaterial [19].GetComponent<Renderer> ().material.color = col;
			bottomrailmaterial [20].GetComponent<Renderer> ().material.color = col;
			bottomrailmaterial [21].GetComponent<Renderer> ().material.color = col;
			bottomrailmaterial [22].GetComponent<Renderer> ().material.color = col;
			bottomrailmaterial [23].GetComponent<Renderer> ().material.color = col;
			bottomrailmaterial [24].GetComponent<Renderer> ().material.color = col;
			bottomrailmaterial [25].GetComponent<Renderer> ().material.color = col;
			bottomrailmaterial [26].GetComponent<Renderer> ().material.color = col;
		} else if (piece == "handguard") {
			handguardmaterial [0].GetComponent<Renderer> ().material.color = col;
			handguardmaterial [1].GetComponent<Renderer> ().material.color = col;
			handguardmaterial [2].GetComponent<Renderer> ().material.color = col;
			handguardmaterial [3].GetComponent<Renderer> ().material.color = col;
		} else if (piece == "siderail") {
			// The side rails take their own color, even though they share a texture array with the
			// top rails.
			siderailmaterial [0].GetComponent<Renderer> ().material.color = col;
			siderailmaterial [1].GetComponent<Renderer> ().material.color = col;
			siderailmaterial [2].GetComponent<Renderer> ().material.color = col;
			siderailmaterial [3].GetComponent<Renderer> ().material.color = col;
			siderailmaterial [4].GetComponent<Renderer> ().material.color = col;
			siderailmaterial [5].GetComponent<Renderer> ().material.color = col;
			siderailmaterial [6].GetComponent<Renderer> ().material.color = col;
			siderailmaterial [7].GetComponent<Renderer> ().material.color = col;
			siderailmaterial [8].GetComponent<Renderer> ().material.color = col;
			siderailmaterial [9].GetComponent<Renderer> ().material.color = col;
			siderailmaterial [10].GetComponent<Renderer> ().material.color = col;
			siderailmaterial [11].GetComponent<Renderer> ().material.color = col;
			siderailmaterial [12].GetComponent<Renderer> ().material.color = col;
			siderailmaterial [13].GetComponent<Renderer> ().material.color = col;
			siderailmaterial [14].GetComponent<Renderer> ().material.color = col;
		} else if (piece == "toprail") {
			// The top rails are tinted apart from the side rails, so the two can differ in color
			// while drawing from the same texture array.
			toprailmaterial [0].GetComponent<Renderer> ().material.color = col;
			toprailmaterial [1].GetComponent<Renderer> ().material.color = col;
			toprailmaterial [2].GetComponent<Renderer> ().material.color = col;
		} else if (piece == "barrel") {
			// Barrel is the smallest group, with two slots.
			barrelmaterial [0].GetComponent<Renderer> ().material.color = col;
			barrelmaterial [1].GetComponent<Renderer> ().material.color = col;
		}
	}

	/// <summary>
	/// Gives every part slot the first entry (index 0) of its texture array. It uses the same
	/// slot-to-array mapping as Startbuild's assignment step, but reads no saved index. Nothing is
	/// loaded here, so index 0 of each array must already hold the texture wanted; whatever is
	/// stored there, null included, is assigned as is.
	/// </summary>
	public void Startbuild1(string racknumber){
		// The four body slots use acr3textures, the same array that handguard slot 3 draws from.
		bodymaterial [0].GetComponent<Renderer> ().material.mainTexture = acr3textures [0];
		bodymaterial [1].GetComponent<Renderer> ().material.mainTexture = acr3textures [0];
		bodymaterial [2].GetComponent<Renderer> ().material.mainTexture = acr3textures [0];
		bodymaterial [3].GetComponent<Renderer> ().material.mainTexture = acr3textures [0];
		// The muzzle slots come in two runs of five with the same layout. Slots 0 and 5 use
		// acr1textures, 1–3 and 6–8 use muzzletextures, and 4 and 9 use silencertextures.
		muzzlematerial [0].GetComponent<Renderer> ().material.mainTexture = acr1textures [0];
		muzzlematerial [1].GetComponent<Renderer> ().material.mainTexture = muzzletextures [0];
		muzzlematerial [2].GetComponent<Renderer> ().material.mainTexture = muzzletextures [0];
		muzzlematerial [3].GetComponent<Renderer> ().material.mainTexture = muzzletextures [0];
		muzzlematerial [4].GetComponent<Renderer> ().material.mainTexture = silencertextures [0];
		muzzlematerial [5].GetComponent<Renderer> ().material.mainTexture = acr1textures [0];
		muzzlematerial [6].GetComponent<Renderer> ().material.mainTexture = muzzletextures [0];
		muzzlematerial [7].GetComponent<Renderer> ().material.mainTexture = muzzletextures [0];
		muzzlematerial [8].GetComponent<Renderer> ().material.mainTexture = muzzletextures [0];
		muzzlematerial [9].GetComponent<Renderer> ().material.mainTexture = silencertextures [0];
		// Sights slot 0 uses acr1textures, slots 1–4 use sightstextures, and slot 5 uses
		// thermaltextures.
		sightsmaterial [0].GetComponent<Renderer> ().material.mainTexture = acr1textures [0];
		sightsmaterial [1].GetComponent<Renderer> ().material.mainTexture = sightstextures [0];
		sightsmaterial [2].GetComponent<Renderer> ().material.mainTexture = sightstextures [0];
		sightsmaterial [3].GetComponent<Renderer> ().material.mainTexture = sightstextures [0];
		sightsmaterial [4].GetComponent<Renderer> ().material.mainTexture = sightstextures [0];
		sightsmaterial [5].GetComponent<Renderer> ().material.mainTexture = thermaltextures [0];
		// Magazine slot 0 uses acr1textures and slots 1–3 use magazinetextures.
		magazinematerial [0].GetComponent<Renderer> ().material.mainTexture = acr1textures [0];
		magazinematerial [1].GetComponent<Renderer> ().material.mainTexture = magazinetextures [0];
		magazinematerial [2].GetComponent<Renderer> ().material.mainTexture = magazinetextures [0];
		magazinematerial [3].GetComponent<Renderer> ().material.mainTexture = magazinetextures [0];
		// The bottom rail slots fall into four runs: 0–2 handgriptextures, 3–8 bottomrailtextures,
		// 9–14 arx2textures, and 15–26 bottomrailtextures again.
		bottomrailmaterial [0].GetComponent<Renderer> ().material.mainTexture = handgriptextures [0];
		bottomrailmaterial [1].GetComponent<Renderer> ().material.mainTexture = handgriptextures [0];
		bottomrailmaterial [2].GetComponent<Renderer> ().material.mainTexture = handgriptextures [0];
		bottomrailmaterial [3].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [4].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [5].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [6].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [7].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [8].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [9].GetComponent<Renderer> ().material.mainTexture = arx2textures [0];
		bottomrailmaterial [10].GetComponent<Renderer> ().material.mainTexture = arx2textures [0];
		bottomrailmaterial [11].GetComponent<Renderer> ().material.mainTexture = arx2textures [0];
		bottomrailmaterial [12].GetComponent<Renderer> ().material.mainTexture = arx2textures [0];
		bottomrailmaterial [13].GetComponent<Renderer> ().material.mainTexture = arx2textures [0];
		bottomrailmaterial [14].GetComponent<Renderer> ().material.mainTexture = arx2textures [0];
		bottomrailmaterial [15].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [16].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [17].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [18].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [19].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [20].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [21].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [22].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [23].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [24].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [25].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [26].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		// Each handguard slot, or pair of slots, has its own array: slot 0 uses acr1, slots 1–2
		// use acr2, and slot 3 uses acr3.
		handguardmaterial [0].GetComponent<Renderer> ().material.mainTexture = acr1textures [0];
		handguardmaterial [1].GetComponent<Renderer> ().material.mainTexture = acr2textures [0];
		handguardmaterial [2].GetComponent<Renderer> ().material.mainTexture = acr2textures [0];
		handguardmaterial [3].GetComponent<Renderer> ().material.mainTexture = acr3textures [0];
		// The side rails and the top rails below both draw from topsiderailtextures.
		siderailmaterial [0].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [0];
		siderailmaterial [1].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [0];
		siderailmaterial [2].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [0];
		siderailmaterial [3].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [0];
		siderailmaterial [4].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [0];
		siderailmaterial [5].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [0];
		siderailmaterial [6].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [0];
		siderailmaterial [7].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [0];
		siderailmaterial [8].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [0];
		siderailmaterial [9].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [0];
		siderailmaterial [10].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [0];
		siderailmaterial [11].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [0];
		siderailmaterial [12].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [0];
		siderailmaterial [13].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [0];
		siderailmaterial [14].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [0];
		toprailmaterial [0].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [0];
		toprailmaterial [1].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [0];
		toprailmaterial [2].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [0];
		// The barrel uses acr1textures. That array also feeds muzzle slots 0 and 5, sights slot 0,
		// magazine slot 0 and handguard slot 0.
		barrelmaterial [0].GetComponent<Renderer> ().material.mainTexture = acr1textures [0];
		barrelmaterial [1].GetComponent<Renderer> ().material.mainTexture = acr1textures [0];
	}

	/// <summary>
	/// Rebuilds the model from prefs saved under the prefix racknumber. The steps run in order:
	/// flags, indices, loading, assignment, tint. The loading step tests Renderer.enabled, which is
	/// only current once the flag loop has run. The assignment step then reads the array entries
	/// that loading filled. Example: racknumber "2" reads "2bodymaterialon", "2bodymaterial" and
	/// "2bodycolorr".
	/// </summary>
	public override void Startbuild(string racknumber){
		// The bound of 36 reaches past every index used by the fixed steps below; the highest is
		// bottomrail 26. Each group has its own Length guard, so shorter arrays simply stop early,
		// and no slot at index 36 or above is ever switched.
		for (int i=0; i<36; i++) {
			// A null entry is skipped here. The fixed-index steps below read these entries without
			// a null test, though, so the slots they name must be filled.
			if (i < buttstockmaterial.Length) {
				if (buttstockmaterial [i] != null) {
					// Each prefs key ending in "materialon" holds a string of '0'/'1' flags, one
					// per renderer slot, read by position. A missing key, or a string saved with
					// fewer flags than the array has slots, is padded with '0', so those slots read
					// as hidden.
					if (PlayerPrefs.GetString (racknumber + "buttstockmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
						// Worked case: a stored "101" shows slot 0, hides slot 1, shows slot 2,
						// and hides slot 3 and every slot above it through the padding.
						buttstockmaterial [i].GetComponent<Renderer> ().enabled = true;
					} else {
						buttstockmaterial [i].GetComponent<Renderer> ().enabled = false;
					} 
				} 
			} 
			// The handguard flags are read the same way. The handguard loading step below then
			// picks its texture array from which of slots 0–3 ended up shown.
			if (i < handguardmaterial.Length) {
				if (handguardmaterial [i] != null) {
					if (PlayerPrefs.GetString (racknumber + "handguardmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
						handguardmaterial [i].GetComponent<Renderer> ().enabled = true;
					} else {
						handguardmaterial [i].GetComponent<Renderer> ().enabled = false;
					} 
				} 
			} 
			if (i < magazinematerial.Length) {
				if (magazinematerial [i] != null) {
					if (PlayerPrefs.GetString (racknumber + "magazinematerialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
						magazinematerial [i].GetComponent<Renderer> ().enabled = true;
					} else {
						magazinematerial [i].GetComponent<Renderer> ().enabled = false;
					} 
				} 
			} 
			if (i < bottomrailmaterial.Length) {
				if (bottomrailmaterial [i] != null) {
					if (PlayerPrefs.GetString (racknumber + "bottomrailmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
						bottomrailmaterial [i].GetComponent<Renderer> ().enabled = true;
					} else {
						bottomrailmaterial [i].GetComponent<Renderer> ().enabled = false;
					} 
				}
			} 
			if (i < sightsmaterial.Length) {
				if (sightsmaterial [i] != null) {
					if (PlayerPrefs.GetString (racknumber + "sightsmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
						sightsmaterial [i].GetComponent<Renderer> ().enabled = true;
						// Set for each shown sights slot. The loop counts upward, so the highest
						// shown index wins. With "010001", slots 1 and 5 show and sightsnumber
						// ends as 5. If no slot shows, it keeps its previous value.
						sightsnumber = i;

					} else {
						sightsmaterial [i].GetComponent<Renderer> ().enabled = false;
					} 
				}
			} 
			if (i < siderailmaterial.Length) {
				if (siderailmaterial [i] != null) {
					if (PlayerPrefs.GetString (racknumber + "siderailmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
						siderailmaterial [i].GetComponent<Renderer> ().enabled = true;
					} else {
						siderailmaterial [i].GetComponent<Renderer> ().enabled = false;
					} 
				}
			} 
			if (i < toprailmaterial.Length) {
				if (toprailmaterial [i] != null) {
					if (PlayerPrefs.GetString (racknumber + "toprailmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
						toprailmaterial [i].GetComponent<Renderer> ().enabled = true;
					} else {
						toprailmaterial [i].GetComponent<Renderer> ().enabled = false;
					} 
				}
			} 
			if (i < barrelmaterial.Length) {
				if (barrelmaterial [i] != null) {
					if (PlayerPrefs.GetString (racknumber + "barrelmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
						barrelmaterial [i].GetComponent<Renderer> ().enabled = true;
					} else {
						barrelmaterial [i].GetComponent<Renderer> ().enabled = false;
					} 
				}
			} 
			if (i < bodymaterial.Length) {
				if (bodymaterial [i] != null) {
					if (PlayerPrefs.GetString (racknumber + "bodymaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
						bodymaterial [i].GetComponent<Renderer> ().enabled = true;
					} else {
						bodymaterial [i].GetComponent<Renderer> ().enabled = false;
					} 
				}
			} 
			if (i < muzzlematerial.Length) {
				if (muzzlematerial [i] != null) {
					if (PlayerPrefs.GetString (racknumber + "muzzlematerialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
						muzzlematerial [i].GetComponent<Renderer> ().enabled = true;
					} else {
						muzzlematerial [i].GetComponent<Renderer> ().enabled = false;
					} 
				} 
			} 
		}
		// Variant indices for each group; GetInt gives 0 for a missing key. They are used directly
		// as array indices below. Only values 0 to 4 cause a texture to load, and a value at or
		// past an array's length throws when it is used at assignment.
		bodysave=PlayerPrefs.GetInt(racknumber+"bodymaterial");
		buttstocksave=PlayerPrefs.GetInt(racknumber+"buttstockmaterial");
		handguardsave=PlayerPrefs.GetInt(racknumber+"handguardmaterial");
		magazinesave=PlayerPrefs.GetInt(racknumber+"magazinematerial");
		bottomrailsave=PlayerPrefs.GetInt(racknumber+"bottomrailmaterial");
		sightssave=PlayerPrefs.GetInt(racknumber+"sightsmaterial");
		siderailsave=PlayerPrefs.GetInt(racknumber+"siderailmaterial");
		toprailsave=PlayerPrefs.GetInt(racknumber+"toprailmaterial");
		barrelsave=PlayerPrefs.GetInt(racknumber+"barrelmaterial");
		muzzlesave=PlayerPrefs.GetInt(racknumber+"muzzlematerial");
		gripsave=PlayerPrefs.GetInt(racknumber+"gripmaterial");

		// In build index 222 this whole block is skipped, so the texture arrays are used as they
		// stand. Elsewhere, each group loads only the one texture for its saved variant, into the
		// array entry with the same index, and other entries keep what they had. Index n picks the
		// resource whose name ends in the nth letter, from 0 → "_a" to 4 → "_e".
		if (Application.loadedLevel != 222) {
			// The body texture is loaded for any index from 0 to 4, with no visibility test.
			if (bodysave == 0) {
				acr3textures [0] = (Texture2D)Resources.Load ("acr3_a");
			} else if(bodysave==1){
				acr3textures [1] = (Texture2D)Resources.Load ("acr3_b");
			} else if(bodysave==2){
				acr3textures [2] = (Texture2D)Resources.Load ("acr3_c");
			}else if(bodysave==3){
				acr3textures [3] = (Texture2D)Resources.Load ("acr3_d");
			}else if(bodysave==4){
				acr3textures [4] = (Texture2D)Resources.Load ("acr3_e");
			}


			// Muzzle slots 0 and 5 are the ones that use acr1textures, so the muzzle variant is
			// loaded into that array only when either of them is shown.
			if (muzzlematerial [0].GetComponent<Renderer> ().enabled || muzzlematerial [5].GetComponent<Renderer> ().enabled) {
				if (muzzlesave == 0) {
						acr1textures [0] = (Texture2D)Resources.Load ("acr1_a");
				} else if (muzzlesave == 1) {
						acr1textures [1] = (Texture2D)Resources.Load ("acr1_b");
				} else if (muzzlesave == 2) {
						acr1textures [2] = (Texture2D)Resources.Load ("acr1_c");
				} else if (muzzlesave == 3) {
						acr1textures [3] = (Texture2D)Resources.Load ("acr1_d");
				} else if (muzzlesave == 4) {
						acr1textures [4] = (Texture2D)Resources.Load ("acr1_e");
				}
			}


			// This test covers exactly the slots that use muzzletextures: 1–3 and 6–8.
			if (muzzlematerial [1].GetComponent<Renderer> ().enabled || muzzlematerial [2].GetComponent<Renderer> ().enabled || muzzlematerial [3].GetComponent<Renderer> ().enabled 
				|| muzzlematerial [6].GetComponent<Renderer> ().enabled || muzzlematerial [7].GetComponent<Renderer> ().enabled || muzzlematerial [8].GetComponent<Renderer> ().enabled) {
				if (muzzlesave == 0) {
					muzzletextures [0] = (Texture2D)Resources.Load ("muzzle_a");
				} else if (muzzlesave == 1) {
					muzzletextures [1] = (Texture2D)Resources.Load ("arx_muzzle_b");
				} else if (muzzlesave == 2) {
					muzzletextures [2] = (Texture2D)Resources.Load ("arx_muzzle_c");
				} else if (muzzlesave == 3) {
					muzzletextures [3] = (Texture2D)Resources.Load ("arx_muzzle_d");
				} else if (muzzlesave == 4) {
					muzzletextures [4] = (Texture2D)Resources.Load ("arx_muzzle_e");
				}
			}

			// These are the two silencer slots, 4 and 9.
			if (muzzlematerial [4].GetComponent<Renderer>().enabled || muzzlematerial [9].GetComponent<Renderer>().enabled) {
				if (muzzlesave == 0) {
					silencertextures [0] = (Texture2D)Resources.Load ("mm_silencer_a");
				} else if (muzzlesave == 1) {
					silencertextures [1] = (Texture2D)Resources.Load ("arx_silencer_b");
				} else if (muzzlesave == 2) {
					silencertextures [2] = (Texture2D)Resources.Load ("arx_silencer_c");
				} else if (muzzlesave == 3) {
					silencertextures [3] = (Texture2D)Resources.Load ("arx_silencer_d");
				} else if (muzzlesave == 4) {
					silencertextures [4] = (Texture2D)Resources.Load ("arx_silencer_e");
				}

			}


			// acr1textures is written by several groups, each at its own saved index. With
			// muzzlesave 1 and sightssave 3, entries 1 and 3 are both loaded, and each group later
			// reads its own entry.
			if (sightsmaterial [0].GetComponent<Renderer> ().enabled) {
				if (sightssave == 0) {
					acr1textures [0] = (Texture2D)Resources.Load ("acr1_a");
				} else if (sightssave == 1) {
					acr1textures [1] = (Texture2D)Resources.Load ("acr1_b");
				} else if (sightssave == 2) {
					acr1textures [2] = (Texture2D)Resources.Load ("acr1_c");
				} else if (sightssave == 3) {
					acr1textures [3] = (Texture2D)Resources.Load ("acr1_d");
				} else if (sightssave == 4) {
					acr1textures [4] = (Texture2D)Resources.Load ("acr1_e");
				}
			}

			// These are the four slots that use sightstextures.
			if (sightsmaterial [2].GetComponent<Renderer> ().enabled||sightsmaterial [3].GetComponent<Renderer> ().enabled||sightsmaterial [4].GetComponent<Renderer> ().enabled||sightsmaterial [1].GetComponent<Renderer> ().enabled) {
				if (sightssave == 0) {
					sightstextures [0] = (Texture2D)Resources.Load ("mm_sights_a");
				} else if (sightssave == 1) {
					sightstextures [1] = (Texture2D)Resources.Load ("arx_sights_b");
				} else if (sightssave == 2) {
					sightstextures [2] = (Texture2D)Resources.Load ("arx_sights_c");
				} else if (sightssave == 3) {
					sightstextures [3] = (Texture2D)Resources.Load ("arx_sights_d");
				} else if (sightssave == 4) {
					sightstextures [4] = (Texture2D)Resources.Load ("arx_sights_e");
				}
			}


			// Slot 5 is the only sights slot that uses thermaltextures.
			if (sightsmaterial [5].GetComponent<Renderer> ().enabled) {
				if (sightssave == 0) {
					thermaltextures [0] = (Texture2D)Resources.Load ("mm_thermal_a");
				} else if (sightssave == 1) {
					thermaltextures [1] = (Texture2D)Resources.Load ("arx_thermal_b");
				} else if (sightssave == 2) {
					thermaltextures [2] = (Texture2D)Resources.Load ("arx_thermal_c");
				} else if (sightssave == 3) {
					thermaltextures [3] = (Texture2D)Resources.Load ("arx_thermal_d");
				} else if (sightssave == 4) {
					thermaltextures [4] = (Texture2D)Resources.Load ("arx_thermal_e");
				}
			}

			// Magazine slot 0 feeds acr1textures at magazinesave, alongside the muzzle and sights
			// loads above.
			if (magazinematerial [0].GetComponent<Renderer> ().enabled) {
				if (magazinesave == 0) {
					acr1textures [0] = (Texture2D)Resources.Load ("acr1_a");
				} else if (magazinesave == 1) {
					acr1textures [1] = (Texture2D)Resources.Load ("acr1_b");
				} else if (magazinesave == 2) {
					acr1textures [2] = (Texture2D)Resources.Load ("acr1_c");
				} else if (magazinesave == 3) {
					acr1textures [3] = (Texture2D)Resources.Load ("acr1_d");
				} else if (magazinesave == 4) {
					acr1textures [4] = (Texture2D)Resources.Load ("acr1_e");
				}
			}

			// These are the magazine slots that use magazinetextures.
			if (magazinematerial [1].GetComponent<Renderer> ().enabled || magazinematerial [2].GetComponent<Renderer> ().enabled || magazinematerial [3].GetComponent<Renderer> ().enabled) {
				if (magazinesave == 0) {
					magazinetextures [0] = (Texture2D)Resources.Load ("magazine_a");
				} else if (magazinesave == 1) {
					magazinetextures [1] = (Texture2D)Resources.Load ("arx_magazine_b");
				} else if (magazinesave == 2) {
					magazinetextures [2] = (Texture2D)Resources.Load ("arx_magazine_c");
				} else if (magazinesave == 3) {
					magazinetextures [3] = (Texture2D)Resources.Load ("arx_magazine_d");
				} else if (magazinesave == 4) {
					magazinetextures [4] = (Texture2D)Resources.Load ("arx_magazine_e");
				}
			}

			// Like the body, the barrel texture is loaded whenever its index is 0 to 4, with no
			// visibility test.
			if (barrelsave == 0) {
				acr1textures [0] = (Texture2D)Resources.Load ("acr1_a");
			} else if (barrelsave == 1) {
				acr1textures [1] = (Texture2D)Resources.Load ("acr1_b");
			} else if (barrelsave == 2) {
				acr1textures [2] = (Texture2D)Resources.Load ("acr1_c");
			} else if (barrelsave == 3) {
				acr1textures [3] = (Texture2D)Resources.Load ("acr1_d");
			} else if (barrelsave == 4) {
				acr1textures [4] = (Texture2D)Resources.Load ("acr1_e");
			}

			// The three bottom rail tests form one else-if chain, so each call loads into at most
			// one of the handgrip, arx2 and bottomrail arrays. With slots 0 and 20 both shown,
			// handgriptextures gets the variant and bottomrailtextures is not loaded here. Slots
			// whose array was not loaded still receive that array's entry at the same index during
			// assignment.
			if (bottomrailmaterial [0].GetComponent<Renderer> ().enabled || bottomrailmaterial [1].GetComponent<Renderer> ().enabled || bottomrailmaterial [2].GetComponent<Renderer> ().enabled) {
				if (bottomrailsave == 0) {
					handgriptextures [0] = (Texture2D)Resources.Load ("mm_handgrip_a");
				} else if (bottomrailsave == 1) {
					handgriptextures [1] = (Texture2D)Resources.Load ("arx_handgrip_b");
				} else if (bottomrailsave == 2) {
					handgriptextures [2] = (Texture2D)Resources.Load ("arx_handgrip_c");
				} else if (bottomrailsave == 3) {
					handgriptextures [3] = (Texture2D)Resources.Load ("arx_handgrip_d");
				} else if (bottomrailsave == 4) {
					handgriptextures [4] = (Texture2D)Resources.Load ("arx_handgrip_e");
				}
			} else if (bottomrailmaterial [10].GetComponent<Renderer> ().enabled ||bottomrailmaterial [11].GetComponent<Renderer> ().enabled || bottomrailmaterial [12].GetComponent<Renderer> ().enabled ||
				bottomrailmaterial [13].GetComponent<Renderer> ().enabled || bottomrailmaterial [14].GetComponent<Renderer> ().enabled||bottomrailmaterial [9].GetComponent<Renderer> ().enabled) {
				// Reached only when no handgrip slot (0–2) is shown.
				if (bottomrailsave == 0) {
					arx2textures [0] = (Texture2D)Resources.Load ("arx2_a");
				} else if (bottomrailsave == 1) {
					arx2textures [1] = (Texture2D)Resources.Load ("arx2_b");
				} else if (bottomrailsave == 2) {
					arx2textures [2] = (Texture2D)Resources.Load ("arx2_c");
				} else if (bottomrailsave == 3) {
					arx2textures [3] = (Texture2D)Resources.Load ("arx2_d");
				} else if (bottomrailsave == 4) {
					arx2textures [4] = (Texture2D)Resources.Load ("arx2_e");
				}
			} else if (bottomrailmaterial [3].GetComponent<Renderer> ().enabled || bottomrailmaterial [4].GetComponent<Renderer> ().enabled || bottomrailmaterial [5].GetComponent<Renderer> ().enabled ||
				bottomrailmaterial [6].GetComponent<Renderer> ().enabled || bottomrailmaterial [7].GetComponent<Renderer> ().enabled || bottomrailmaterial [8].GetComponent<Renderer> ().enabled||
				bottomrailmaterial [9].GetComponent<Renderer> ().enabled||bottomrailmaterial [15].GetComponent<Renderer> ().enabled||
				bottomrailmaterial [16].GetComponent<Renderer> ().enabled || bottomrailmaterial [17].GetComponent<Renderer> ().enabled ||
				bottomrailmaterial [18].GetComponent<Renderer> ().enabled || bottomrailmaterial [19].GetComponent<Renderer> ().enabled || bottomrailmaterial [14].GetComponent<Renderer> ().enabled ||
				bottomrailmaterial [20].GetComponent<Renderer> ().enabled || bottomrailmaterial [21].GetComponent<Renderer> ().enabled ||
				bottomrailmaterial [22].GetComponent<Renderer> ().enabled ||bottomrailmaterial [23].GetComponent<Renderer> ().enabled ||
				bottomrailmaterial [24].GetComponent<Renderer> ().enabled ||bottomrailmaterial [25].GetComponent<Renderer> ().enabled ||
				bottomrailmaterial [26].GetComponent<Renderer> ().enabled) {
				// Reached only when neither test above matched.
				if (bottomrailsave == 0) {
					bottomrailtextures [0] = (Texture2D)Resources.Load ("mm_bottomrail_a");
				} else if (bottomrailsave == 1) {
					bottomrailtextures [1] = (Texture2D)Resources.Load ("arx_bottomrail_b");
				} else if (bottomrailsave == 2) {
					bottomrailtextures [2] = (Texture2D)Resources.Load ("arx_bottomrail_c");
				} else if (bottomrailsave == 3) {
					bottomrailtextures [3] = (Texture2D)Resources.Load ("arx_bottomrail_d");
				} else if (bottomrailsave == 4) {
					bottomrailtextures [4] = (Texture2D)Resources.Load ("arx_bottomrail_e");
				}
			}

			// Any shown side rail slot triggers a load at siderailsave.
			if (siderailmaterial [0].GetComponent<Renderer> ().enabled || siderailmaterial [1].GetComponent<Renderer> ().enabled || siderailmaterial [2].GetComponent<Renderer> ().enabled || 
				siderailmaterial [3].GetComponent<Renderer> ().enabled || siderailmaterial [4].GetComponent<Renderer> ().enabled || siderailmaterial [5].GetComponent<Renderer> ().enabled ||
				siderailmaterial [6].GetComponent<Renderer> ().enabled || siderailmaterial [7].GetComponent<Renderer> ().enabled || siderailmaterial [8].GetComponent<Renderer> ().enabled ||
				siderailmaterial [9].GetComponent<Renderer> ().enabled || siderailmaterial [10].GetComponent<Renderer> ().enabled || siderailmaterial [11].GetComponent<Renderer> ().enabled ||
				siderailmaterial [12].GetComponent<Renderer> ().enabled || siderailmaterial [13].GetComponent<Renderer> ().enabled || siderailmaterial [14].GetComponent<Renderer> ().enabled) {
				if (siderailsave == 0) {
					topsiderailtextures [0] = (Texture2D)Resources.Load ("mm_side_top_rail_a");
				} else if (siderailsave == 1) {
					topsiderailtextures [1] = (Texture2D)Resources.Load ("arx_side_top_rail_b");
				} else if (siderailsave == 2) {
					topsiderailtextures [2] = (Texture2D)Resources.Load ("arx_side_top_rail_c");
				} else if (siderailsave == 3) {
					topsiderailtextures [3] = (Texture2D)Resources.Load ("arx_side_top_rail_d");
				} else if (siderailsave == 4) {
					topsiderailtextures [4] = (Texture2D)Resources.Load ("arx_side_top_rail_e");
				}		
			}

			// The top rails share topsiderailtextures with the side rails. If the two saved
			// indices differ, two entries are loaded. If they are equal, the same entry is simply
			// loaded again.
			if (toprailmaterial [0].GetComponent<Renderer> ().enabled || toprailmaterial [1].GetComponent<Renderer> ().enabled || toprailmaterial [2].GetComponent<Renderer> ().enabled) {
				if (toprailsave == 0) {
					topsiderailtextures [0] = (Texture2D)Resources.Load ("mm_side_top_rail_a");
				} else if (toprailsave == 1) {
					topsiderailtextures [1] = (Texture2D)Resources.Load ("arx_side_top_rail_b");
				} else if (toprailsave == 2) {
					topsiderailtextures [2] = (Texture2D)Resources.Load ("arx_side_top_rail_c");
				} else if (toprailsave == 3) {
					topsiderailtextures [3] = (Texture2D)Resources.Load ("arx_side_top_rail_d");
				} else if (toprailsave == 4) {
					topsiderailtextures [4] = (Texture2D)Resources.Load ("arx_side_top_rail_e");
				}
			}




			// The handguard tests also form one else-if chain. Slot 0 takes precedence over slots
			// 1–2, and those take precedence over slot 3, so only one of acr1, acr2 and acr3 is
			// loaded for the handguard.
			if (handguardmaterial [0].GetComponent<Renderer> ().enabled) {
				if (handguardsave == 0) {
					acr1textures [0] = (Texture2D)Resources.Load ("acr1_a");
				} else if (handguardsave == 1) {
					acr1textures [1] = (Texture2D)Resources.Load ("acr1_b");
				} else if (handguardsave == 2) {
					acr1textures [2] = (Texture2D)Resources.Load ("acr1_c");
				} else if (handguardsave == 3) {
					acr1textures [3] = (Texture2D)Resources.Load ("acr1_d");
				} else if (handguardsave == 4) {
					acr1textures [4] = (Texture2D)Resources.Load ("acr1_e");
				}
			} else if (handguardmaterial [2].GetComponent<Renderer> ().enabled || handguardmaterial [1].GetComponent<Renderer> ().enabled) {
				if (handguardsave == 0) {
					acr2textures [0] = (Texture2D)Resources.Load ("acr2_a");
				} else if (handguardsave == 1) {
					acr2textures [1] = (Texture2D)Resources.Load ("acr2_b");
				} else if (handguardsave == 2) {
					acr2textures [2] = (Texture2D)Resources.Load ("acr2_c");
				} else if (handguardsave == 3) {
					acr2textures [3] = (Texture2D)Resources.Load ("acr2_d");
				} else if (handguardsave == 4) {
					acr2textures [4] = (Texture2D)Resources.Load ("acr2_e");
				}
			} else if (handguardmaterial [3].GetComponent<Renderer> ().enabled) {
				// Handguard slot 3 shares acr3textures with the body, which was loaded above at
				// bodysave.
				if (handguardsave == 0) {
					acr3textures [0] = (Texture2D)Resources.Load ("acr3_a");
				} else if (handguardsave == 1) {
					acr3textures [1] = (Texture2D)Resources.Load ("acr3_b");
				} else if (handguardsave == 2) {
					acr3textures [2] = (Texture2D)Resources.Load ("acr3_c");
				} else if (handguardsave == 3) {
					acr3textures [3] = (Texture2D)Resources.Load ("acr3_d");
				} else if (handguardsave == 4) {
					acr3textures [4] = (Texture2D)Resources.Load ("acr3_e");
				}
			}
		}

		// Assigns a texture to every slot, shown or hidden, with the same mapping as Startbuild1
		// but at the saved index. Example: bodysave 2 outside scene 222 loads "acr3_c" into
		// acr3textures[2], and all four body slots get it. A hidden slot may receive an entry not
		// loaded in this call, and it will show that entry if enabled later without another build.
		bodymaterial [0].GetComponent<Renderer> ().material.mainTexture = acr3textures [bodysave];
		bodymaterial [1].GetComponent<Renderer> ().material.mainTexture = acr3textures [bodysave];
		bodymaterial [2].GetComponent<Renderer> ().material.mainTexture = acr3textures [bodysave];
		bodymaterial [3].GetComponent<Renderer> ().material.mainTexture = acr3textures [bodysave];
		// Every muzzle slot reads at muzzlesave, whichever of its three arrays it uses.
		muzzlematerial [0].GetComponent<Renderer> ().material.mainTexture = acr1textures [muzzlesave];
		muzzlematerial [1].GetComponent<Renderer> ().material.mainTexture = muzzletextures [muzzlesave];
		muzzlematerial [2].GetComponent<Renderer> ().material.mainTexture = muzzletextures [muzzlesave];
		muzzlematerial [3].GetComponent<Renderer> ().material.mainTexture = muzzletextures [muzzlesave];
		muzzlematerial [4].GetComponent<Renderer> ().material.mainTexture = silencertextures [muzzlesave];
		muzzlematerial [5].GetComponent<Renderer> ().material.mainTexture = acr1textures [muzzlesave];
		muzzlematerial [6].GetComponent<Renderer> ().material.mainTexture = muzzletextures [muzzlesave];
		muzzlematerial [7].GetComponent<Renderer> ().material.mainTexture = muzzletextures [muzzlesave];
		muzzlematerial [8].GetComponent<Renderer> ().material.mainTexture = muzzletextures [muzzlesave];
		muzzlematerial [9].GetComponent<Renderer> ().material.mainTexture = silencertextures [muzzlesave];
		// The sights slots index all three of their arrays with sightssave.
		sightsmaterial [0].GetComponent<Renderer> ().material.mainTexture = acr1textures [sightssave];
		sightsmaterial [1].GetComponent<Renderer> ().material.mainTexture = sightstextures [sightssave];
		sightsmaterial [2].GetComponent<Renderer> ().material.mainTexture = sightstextures [sightssave];
		sightsmaterial [3].GetComponent<Renderer> ().material.mainTexture = sightstextures [sightssave];
		sightsmaterial [4].GetComponent<Renderer> ().material.mainTexture = sightstextures [sightssave];
		sightsmaterial [5].GetComponent<Renderer> ().material.mainTexture = thermaltextures [sightssave];
		magazinematerial [0].GetComponent<Renderer> ().material.mainTexture = acr1textures [magazinesave];
		magazinematerial [1].GetComponent<Renderer> ().material.mainTexture = magazinetextures [magazinesave];
		magazinematerial [2].GetComponent<Renderer> ().material.mainTexture = magazinetextures [magazinesave];
		magazinematerial [3].GetComponent<Renderer> ().material.mainTexture = magazinetextures [magazinesave];
		// All four bottom rail runs index with bottomrailsave, including the runs whose load the
		// chain above passed over.
		bottomrailmaterial [0].GetComponent<Renderer> ().material.mainTexture = handgriptextures [bottomrailsave];
		bottomrailmaterial [1].GetComponent<Renderer> ().material.mainTexture = handgriptextures [bottomrailsave];
		bottomrailmaterial [2].GetComponent<Renderer> ().material.mainTexture = handgriptextures [bottomrailsave];
		bottomrailmaterial [3].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [4].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [5].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [6].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [7].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [8].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [9].GetComponent<Renderer> ().material.mainTexture = arx2textures [bottomrailsave];
		bottomrailmaterial [10].GetComponent<Renderer> ().material.mainTexture = arx2textures [bottomrailsave];
		bottomrailmaterial [11].GetComponent<Renderer> ().material.mainTexture = arx2textures [bottomrailsave];
		bottomrailmaterial [12].GetComponent<Renderer> ().material.mainTexture = arx2textures [bottomrailsave];
		bottomrailmaterial [13].GetComponent<Renderer> ().material.mainTexture = arx2textures [bottomrailsave];
		bottomrailmaterial [14].GetComponent<Renderer> ().material.mainTexture = arx2textures [bottomrailsave];
		bottomrailmaterial [15].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [16].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [17].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [18].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [19].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [20].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [21].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [22].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [23].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [24].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [25].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [26].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		// All three handguard arrays are read at handguardsave, including acr3textures, which the
		// body also reads at bodysave.
		handguardmaterial [0].GetComponent<Renderer> ().material.mainTexture = acr1textures [handguardsave];
		handguardmaterial [1].GetComponent<Renderer> ().material.mainTexture = acr2textures [handguardsave];
		handguardmaterial [2].GetComponent<Renderer> ().material.mainTexture = acr2textures [handguardsave];
		handguardmaterial [3].GetComponent<Renderer> ().material.mainTexture = acr3textures [handguardsave];
		// The side rails read topsiderailtextures at siderailsave, and the top rails below read
		// the same array at toprailsave.
		siderailmaterial [0].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [siderailsave];
		siderailmaterial [1].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [siderailsave];
		siderailmaterial [2].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [siderailsave];
		siderailmaterial [3].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [siderailsave];
		siderailmaterial [4].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [siderailsave];
		siderailmaterial [5].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [siderailsave];
		siderailmaterial [6].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [siderailsave];
		siderailmaterial [7].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [siderailsave];
		siderailmaterial [8].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [siderailsave];
		siderailmaterial [9].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [siderailsave];
		siderailmaterial [10].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [siderailsave];
		siderailmaterial [11].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [siderailsave];
		siderailmaterial [12].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [siderailsave];
		siderailmaterial [13].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [siderailsave];
		siderailmaterial [14].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [siderailsave];
		toprailmaterial [0].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [toprailsave];
		toprailmaterial [1].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [toprailsave];
		toprailmaterial [2].GetComponent<Renderer> ().material.mainTexture = topsiderailtextures [toprailsave];
		// The barrel reads acr1textures at barrelsave, the entry loaded unconditionally above.
		barrelmaterial [0].GetComponent<Renderer> ().material.mainTexture = acr1textures [barrelsave];
		barrelmaterial [1].GetComponent<Renderer> ().material.mainTexture = acr1textures [barrelsave];

		// cols is always overwritten before it is passed on. A part with no saved color is never
		// passed to changecolor, so it keeps whatever tint its materials already had.
		Color cols = Color.white;
		// A red value of exactly 0 counts as no saved color. A stored (0, 0, 1) is skipped, and
		// the body keeps its current tint. Green and blue are not checked, and a missing one reads
		// as 0 from GetFloat.
		if (PlayerPrefs.HasKey (racknumber + "bodycolorr")&&PlayerPrefs.GetFloat (racknumber + "bodycolorr")!=0) {
			// Alpha is always set to 1, whatever else was saved.
			cols = new Color (PlayerPrefs.GetFloat (racknumber + "bodycolorr"), PlayerPrefs.GetFloat (racknumber + "bodycolorg"), PlayerPrefs.GetFloat (racknumber + "bodycolorb"), 1);
			changecolor (cols, "body");
		}
		if (PlayerPrefs.HasKey (racknumber + "muzzlecolorr")&&PlayerPrefs.GetFloat (racknumber + "muzzlecolorr")!=0) {
			cols = new Color (PlayerPrefs.GetFloat (racknumber + "muzzlecolorr"), PlayerPrefs.GetFloat (racknumber + "muzzlecolorg"), PlayerPrefs.GetFloat (racknumber + "muzzlecolorb"), 1);
			changecolor (cols, "muzzle");
		}
		// Same key pattern and zero-red rule as the body. Whether anything is tinted depends on
		// changecolor having a branch for the name passed.
		if (PlayerPrefs.HasKey (racknumber + "buttstockcolorr")&&PlayerPrefs.GetFloat (racknumber + "buttstockcolorr")!=0) {
			cols = new Color (PlayerPrefs.GetFloat (racknumber + "buttstockcolorr"), PlayerPrefs.GetFloat (racknumber + "buttstockcolorg"), PlayerPrefs.GetFloat (racknumber + "buttstockcolorb"), 1);
			changecolor (cols, "buttstock");
		}
		if (PlayerPrefs.HasKey (racknumber + "sightscolorr")&&PlayerPrefs.GetFloat (racknumber + "sightscolorr")!=0) {
			cols = new Color (PlayerPrefs.GetFloat (racknumber + "sightscolorr"), PlayerPrefs.GetFloat (racknumber + "sightscolorg"), PlayerPrefs.GetFloat (racknumber + "sightscolorb"), 1);
			changecolor (cols, "sights");
		}
		if (PlayerPrefs.HasKey (racknumber + "magazinecolorr")&&PlayerPrefs.GetFloat (racknumber + "magazinecolorr")!=0) {
			cols = new Color (PlayerPrefs.GetFloat (racknumber + "magazinecolorr"), PlayerPrefs.GetFloat (racknumber + "magazinecolorg"), PlayerPrefs.GetFloat (racknumber + "magazinecolorb"), 1);
			changecolor (cols, "magazine");
		}
		// The bottom rail tint covers all 27 slots at once, across its texture runs.
		if (PlayerPrefs.HasKey (racknumber + "bottomrailcolorr")&&PlayerPrefs.GetFloat (racknumber + "bottomrailcolorr")!=0) {
			cols = new Color (PlayerPrefs.GetFloat (racknumber + "bottomrailcolorr"), PlayerPrefs.GetFloat (racknumber + "bottomrailcolorg"), PlayerPrefs.GetFloat (racknumber + "bottomrailcolorb"), 1);
			changecolor (cols, "bottomrail");
		}
		if (PlayerPrefs.HasKey (racknumber + "handguardcolorr")&&PlayerPrefs.GetFloat (racknumber + "handguardcolorr")!=0) {
			cols = new Color (PlayerPrefs.GetFloat (racknumber + "handguardcolorr"), PlayerPrefs.GetFloat (racknumber + "handguardcolorg"), PlayerPrefs.GetFloat (racknumber + "handguardcolorb"), 1);
			changecolor (cols, "handguard");
		}
		// The side rail and top rail colors are read from separate keys, even though those parts
		// share one texture array.
		if (PlayerPrefs.HasKey (racknumber + "siderailcolorr")&&PlayerPrefs.GetFloat (racknumber + "siderailcolorr")!=0) {
			cols = new Color (PlayerPrefs.GetFloat (racknumber + "siderailcolorr"), PlayerPrefs.GetFloat (racknumber + "siderailcolorg"), PlayerPrefs.GetFloat (racknumber + "siderailcolorb"), 1);
			changecolor (cols, "siderail");
		}
		if (PlayerPrefs.HasKey (racknumber + "toprailcolorr")&&PlayerPrefs.GetFloat (racknumber + "toprailcolorr")!=0) {
			cols = new Color (PlayerPrefs.GetFloat (racknumber + "toprailcolorr"), PlayerPrefs.GetFloat (racknumber + "toprailcolorg"), PlayerPrefs.GetFloat (racknumber + "toprailcolorb"), 1);
			changecolor (cols, "toprail");
		}
		if (PlayerPrefs.HasKey (racknumber + "barrelcolorr")&&PlayerPrefs.GetFloat (racknumber + "barrelcolorr")!=0) {
			cols = new Color (PlayerPrefs.GetFloat (racknumber + "barrelcolorr"), PlayerPrefs.GetFloat (racknumber + "barrelcolorg"), PlayerPrefs.GetFloat (racknumber + "barrelcolorb"), 1);
			changecolor (cols, "barrel");
		}
		// This is the last tint step; changecolor's piece-name chain again decides what, if
		// anything, changes.
		if (PlayerPrefs.HasKey (racknumber + "gripcolorr")&&PlayerPrefs.GetFloat (racknumber + "gripcolorr")!=0) {
			cols = new Color (PlayerPrefs.GetFloat (racknumber + "gripcolorr"), PlayerPrefs.GetFloat (racknumber + "gripcolorg"), PlayerPrefs.GetFloat (racknumber + "gripcolorb"), 1);
			changecolor (cols, "grip");
		}
	}
}
