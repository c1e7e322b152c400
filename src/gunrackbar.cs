/*
 * Configures a gunrackmain-derived model from saved PlayerPrefs data. Startbuild reads, under a
 * key prefix passed by the caller, a per-part visibility string and one variant index per part
 * group. It switches each part's Renderer on or off, loads the matching variant textures from
 * Resources and puts them on every part's material. Startbuild1 instead gives every part the first
 * texture of its family and leaves visibility unchanged. Start chooses between the two only in the
 * scene with build index 84, using the "construct" flag, and in three named scenes only rotates or
 * scales the transform.
 */
using UnityEngine;
/// <summary>
/// Overrides Startbuild and adds Startbuild1; every part array, texture array and save field it
/// touches is inherited, as it declares no fields of its own.
/// </summary>
public class gunrackbar : gunrackmain
{
	/// <summary>
	/// Unity calls this once before the first frame. Both builder calls pass "" as the prefix, so
	/// the keys they read have nothing prepended.
	/// </summary>
	public void Start () 
	{
		// PlayerPrefs.GetInt returns 0 for a missing "construct" key, so in scene 84 any value
		// other than 1, including an unset key, falls through to Startbuild1. Outside scene 84
		// neither builder runs from here.
		if (Application.loadedLevel == 84 && PlayerPrefs.GetInt ("construct") == 1) {
			Startbuild ("");
		} else if (Application.loadedLevel == 84) {
			// Startbuild1 leaves each Renderer's enabled state as it was and only applies the
			// index-0 texture of each family.
			Startbuild1 ("");
		}
		// These checks are independent of the build branch and only change the transform. The yaw
		// is set absolutely, replacing whatever rotation the object had.
		if (Application.loadedLevelName == "shootgunbar") {
			transform.localEulerAngles = new Vector3 (0, -90, 0); }
		// In these two scenes the model is shrunk to 70% on every axis and turned to a yaw of 315
		// degrees.
		if (Application.loadedLevelName == "loadgun" || Application.loadedLevelName == "savegun") {
			transform.localScale = new Vector3 (0.7f, 0.7f, 0.7f);
			transform.localEulerAngles = new Vector3 (0, 315, 0);
		}
	}

	/// <summary>
	/// Resets every part to the index-0 texture of the family that part uses, following the same
	/// family layout Startbuild applies at its end. It reads no PlayerPrefs, loads nothing from
	/// Resources and leaves visibility alone, and the racknumber argument is never read. Every
	/// index used here must exist and hold a non-null object in its array, or an exception is
	/// thrown and the parts after it keep their old textures.
	/// </summary>
	public void Startbuild1 (string racknumber)
	{		
		// Body slots 0-2 use the bar1 family and slots 3-9 the bar2 family. The same split
		// reappears in Startbuild's final assignments, so moving a slot to another family means
		// changing both places.
		bodymaterial[0].GetComponent<Renderer>().material.mainTexture = bar1textures[0];
		bodymaterial[1].GetComponent<Renderer>().material.mainTexture = bar1textures[0];
		bodymaterial[2].GetComponent<Renderer>().material.mainTexture = bar1textures[0];
		bodymaterial[3].GetComponent<Renderer>().material.mainTexture = bar2textures[0];
		bodymaterial[4].GetComponent<Renderer>().material.mainTexture = bar2textures[0];
		bodymaterial[5].GetComponent<Renderer>().material.mainTexture = bar2textures[0];
		bodymaterial[6].GetComponent<Renderer>().material.mainTexture = bar2textures[0];
		bodymaterial[7].GetComponent<Renderer>().material.mainTexture = bar2textures[0];
		bodymaterial[8].GetComponent<Renderer>().material.mainTexture = bar2textures[0];
		bodymaterial[9].GetComponent<Renderer>().material.mainTexture = bar2textures[0];
		// Front, buttstock 0-2, magazine 0-1, bottom rail 0-1, handguard 0 and barrel 1 and 4 all
		// receive bar1textures[0] too, so after this call they share one texture object.
		frontmaterial[0].GetComponent<Renderer>().material.mainTexture = bar1textures[0];
		buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = bar1textures[0];
		buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = bar1textures[0];
		buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = bar1textures[0];
		buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = bar2textures[0];
		// Sight slots mix families: slot 0 uses bar2, slot 1 bar1, slots 2-4 intsights, slot 5
		// sights and slot 6 thermal.
		sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = bar2textures[0];
		sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = bar1textures[0];
		sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = intsightstextures[0];
		sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = intsightstextures[0];
		sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = intsightstextures[0];
		sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
		sightsmaterial[6].GetComponent<Renderer>().material.mainTexture = thermaltextures[0];
		magazinematerial[0].GetComponent<Renderer>().material.mainTexture = bar1textures[0];
		magazinematerial[1].GetComponent<Renderer>().material.mainTexture = bar1textures[0];
		magazinematerial[2].GetComponent<Renderer>().material.mainTexture = bar2textures[0];
		// Bottom-rail slots repeat a 14-slot block starting at 0, 14 and 28. Each block has two
		// leading slots (bar1 at 0-1, sniperbipod at 14-15 and 28-29), then a tripod slot, a
		// handgrip slot and ten plain rail slots.
		bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = bar1textures[0];
		bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = bar1textures[0];
		bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = tripodtextures[0];
		bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = handgriptextures[0];
		bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = sniperbipodtextures[0];
		bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture = sniperbipodtextures[0];
		bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture = tripodtextures[0];
		bottomrailmaterial[17].GetComponent<Renderer>().material.mainTexture = handgriptextures[0];
		bottomrailmaterial[18].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[19].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[20].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[21].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[22].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[23].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[24].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[25].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[26].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[27].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[28].GetComponent<Renderer>().material.mainTexture = sniperbipodtextures[0];
		bottomrailmaterial[29].GetComponent<Renderer>().material.mainTexture = sniperbipodtextures[0];
		bottomrailmaterial[30].GetComponent<Renderer>().material.mainTexture = tripodtextures[0];
		bottomrailmaterial[31].GetComponent<Renderer>().material.mainTexture = handgriptextures[0];
		bottomrailmaterial[32].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[33].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[34].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[35].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[36].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[37].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[38].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[39].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[40].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[41].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		// Handguard slots 1 and 3 are the only parts anywhere that use the bar3 family.
		handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = bar1textures[0];
		handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = bar3textures[0];
		handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = bar2textures[0];
		handguardmaterial[3].GetComponent<Renderer>().material.mainTexture = bar3textures[0];
		// All nine side rail slots share one texture.
		siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[6].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[7].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[8].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		// Top rail 0 uses dsrtextures, top rail 1 pvstextures and top rail 2-4 toprailtextures.
		toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = dsrtextures[0];
		toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = pvstextures[0];
		toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
		toprailmaterial[3].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
		toprailmaterial[4].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
		// Barrel slots form two triples, 0-2 and 3-5, each ordered bar2, bar1, dsr.
		barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = bar2textures[0];
		barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = bar1textures[0];
		barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = dsrtextures[0];
		barrelmaterial[3].GetComponent<Renderer>().material.mainTexture = bar2textures[0];
		barrelmaterial[4].GetComponent<Renderer>().material.mainTexture = bar1textures[0];
		barrelmaterial[5].GetComponent<Renderer>().material.mainTexture = dsrtextures[0];
	}
	
	/// <summary>
	/// Rebuilds the model from the save group named by racknumber, which is prepended to every key.
	/// It runs in three stages whose order matters. First visibility is applied. Then, outside
	/// scene 84, textures are loaded for whichever variants are visible. Last, every slot is
	/// textured from its family array at the saved index. The loading stage decides by reading
	/// Renderer.enabled, so it relies on the first stage having already run in this same call.
	/// </summary>
	public override void Startbuild (string racknumber)
	{
		// The bound of 45 covers every index used with any part array in this method, the highest
		// being bottom rail 41. Elements at index 45 or above would keep their earlier visibility.
		// The length and null checks let shorter arrays and empty slots be skipped rather than
		// throw.
		for (int k = 0; k < 45; k ++) {
			// Example: with "bodymaterialon" set to "0001", k = 3 gives "0001" and character "1",
			// so body part 3 is shown. k = 5 pads to "000100" and reads "0", so part 5 is hidden.
			if (k < bodymaterial.Length && bodymaterial[k] != null) {
				// Each "...on" key holds one character per part, and "1" shows that part while any
				// other character hides it. A missing key reads as an empty string; a string
				// shorter than the part array is padded with "0", so the parts past its end are hidden.
				if (PlayerPrefs.GetString(racknumber + "bodymaterialon").PadRight(k + 1, '0').Substring(k,1) == "1") {
					bodymaterial[k].GetComponent<Renderer>().enabled = true;
				} else {
					bodymaterial[k].GetComponent<Renderer>().enabled = false;
				}
			}
			// Each part group reads its own "...on" key, so the string saved for one group never
			// affects another group's parts.
			if (k < frontmaterial.Length && frontmaterial[k] != null) {
				if (PlayerPrefs.GetString(racknumber + "frontmaterialon").PadRight(k + 1, '0').Substring(k,1) == "1") {
					frontmaterial[k].GetComponent<Renderer>().enabled = true;
				} else {
					frontmaterial[k].GetComponent<Renderer>().enabled = false;
				}
			}
			if (k < buttstockmaterial.Length && buttstockmaterial[k] != null) {
				if (PlayerPrefs.GetString(racknumber + "buttstockmaterialon").PadRight(k + 1, '0').Substring(k,1) == "1") {
					buttstockmaterial[k].GetComponent<Renderer>().enabled = true;
				} else {
					buttstockmaterial[k].GetComponent<Renderer>().enabled = false;
				}
			}
			if (k < handguardmaterial.Length && handguardmaterial[k] != null) {
				if (PlayerPrefs.GetString(racknumber + "handguardmaterialon").PadRight(k + 1, '0').Substring(k,1) == "1") {
					handguardmaterial[k].GetComponent<Renderer>().enabled = true;
				} else {
					handguardmaterial[k].GetComponent<Renderer>().enabled = false;
				}
			}
			if (k < magazinematerial.Length && magazinematerial[k] != null) {
				if (PlayerPrefs.GetString(racknumber + "magazinematerialon").PadRight(k + 1, '0').Substring(k,1) == "1") {
					magazinematerial[k].GetComponent<Renderer>().enabled = true;
				} else {
					magazinematerial[k].GetComponent<Renderer>().enabled = false;
				}
			}
			if (k < bottomrailmaterial.Length && bottomrailmaterial[k] != null) {
				if (PlayerPrefs.GetString(racknumber + "bottomrailmaterialon").PadRight(k + 1, '0').Substring(k,1) == "1") {
					bottomrailmaterial[k].GetComponent<Renderer>().enabled = true;
				} else {
					bottomrailmaterial[k].GetComponent<Renderer>().enabled = false;
				}
			}
			if (k < sightsmaterial.Length && sightsmaterial[k] != null) {
				if (PlayerPrefs.GetString(racknumber + "sightsmaterialon").PadRight(k + 1, '0').Substring(k,1) == "1") {
					sightsmaterial[k].GetComponent<Renderer>().enabled = true;
					// Because k rises, sightsnumber ends as the highest visible sight index. If no
					// sight is visible it keeps whatever value it held before the call.
					sightsnumber = k;
				} else {
					sightsmaterial[k].GetComponent<Renderer>().enabled = false;
				}
			}
			if (k < siderailmaterial.Length && siderailmaterial[k] != null) {
				if (PlayerPrefs.GetString(racknumber + "siderailmaterialon").PadRight(k + 1, '0').Substring(k,1) == "1") {
					siderailmaterial[k].GetComponent<Renderer>().enabled = true;
				} else {
					siderailmaterial[k].GetComponent<Renderer>().enabled = false;
				}
			}
			if (k < toprailmaterial.Length && toprailmaterial[k] != null) {
				if (PlayerPrefs.GetString(racknumber + "toprailmaterialon").PadRight(k + 1, '0').Substring(k,1) == "1") {
					toprailmaterial[k].GetComponent<Renderer>().enabled = true;
				} else {
					toprailmaterial[k].GetComponent<Renderer>().enabled = false;
				}
			}
			if (k < barrelmaterial.Length && barrelmaterial[k] != null) {
				if (PlayerPrefs.GetString(racknumber + "barrelmaterialon").PadRight(k + 1, '0').Substring(k,1) == "1") {
					barrelmaterial[k].GetComponent<Renderer>().enabled = true;
				} else {
					barrelmaterial[k].GetComponent<Renderer>().enabled = false;
				}
			}
		}
		// PlayerPrefs.GetInt returns 0 for a missing key, so a group with no saved choice uses
		// variant 0. These values are used directly as array positions in the final stage. Each
		// must be within the length of every family array its group indexes, or an
		// IndexOutOfRangeException stops the remaining assignments.
		bodysave = PlayerPrefs.GetInt (racknumber + "bodymaterial");
		buttstocksave= PlayerPrefs.GetInt (racknumber + "buttstockmaterial");
		handguardsave= PlayerPrefs.GetInt (racknumber + "handguardmaterial");
		magazinesave= PlayerPrefs.GetInt (racknumber + "magazinematerial");
		bottomrailsave= PlayerPrefs.GetInt (racknumber + "bottomrailmaterial");
		// sightssave picks the variant for five sight families at once, and bottomrailsave does
		// the same for five bottom-rail families. The one index applies to whichever of those
		// parts is visible.
		sightssave= PlayerPrefs.GetInt (racknumber + "sightsmaterial");
		siderailsave= PlayerPrefs.GetInt (racknumber + "siderailmaterial");
		toprailsave= PlayerPrefs.GetInt (racknumber + "toprailmaterial");
		barrelsave= PlayerPrefs.GetInt (racknumber + "barrelmaterial");
		frontsave = PlayerPrefs.GetInt (racknumber + "frontmaterial");
		// In scene 84 nothing is loaded, and the final stage uses the texture arrays exactly as
		// they already are. Elsewhere each group loads one asset into the slot that matches its
		// saved index. The branches cover indices 0-4 only, so any other value loads nothing. When
		// no asset has the requested name, Resources.Load returns null and that slot is set to
		// null.
		if (Application.loadedLevel != 84) {
			// The body family is chosen from bodymaterial[0] alone. If it is visible, bar1 is
			// loaded. Otherwise bar2 is loaded, even when no body part is visible at all.
			if (bodymaterial [0].GetComponent<Renderer> ().enabled) {
				// Example: with bodysave = 2 and body part 0 visible, "bar1_c" goes into
				// bar1textures[2]. The final stage then puts bar1textures[2] on body slots 0-2 and
				// bar2textures[2] on slots 3-9, and this branch did not load the latter. Within
				// the bar families, index i is only ever loaded with the asset lettered for i, so
				// groups sharing bar1textures never put different assets into one slot.
				if (bodysave == 0) {
					bar1textures [0] = (Texture2D)Resources.Load ("bar1_a");
				} else if (bodysave == 1) {
					bar1textures [1] = (Texture2D)Resources.Load ("bar1_b");
				} else if (bodysave == 2) {
					bar1textures [2] = (Texture2D)Resources.Load ("bar1_c");
				} else if (bodysave == 3) {
					bar1textures [3] = (Texture2D)Resources.Load ("bar1_d");
				} else if (bodysave == 4) {
					bar1textures [4] = (Texture2D)Resources.Load ("bar1_e");
				}
			} else {
				if (bodysave == 0) {
					bar2textures [0] = (Texture2D)Resources.Load ("bar2_a");
				} else if (bodysave == 1) {
					bar2textures [1] = (Texture2D)Resources.Load ("bar2_b");
				} else if (bodysave == 2) {
					bar2textures [2] = (Texture2D)Resources.Load ("bar2_c");
				} else if (bodysave == 3) {
					bar2textures [3] = (Texture2D)Resources.Load ("bar2_d");
				} else if (bodysave == 4) {
					bar2textures [4] = (Texture2D)Resources.Load ("bar2_e");
				}
			}

			// Unlike the body, the front has no else branch, so a hidden front part 0 loads
			// nothing. None of the fixed-index reads in this stage are guarded the way the loop
			// is, so frontmaterial[0] and every other slot named here must exist and be non-null.
			if (frontmaterial [0].GetComponent<Renderer> ().enabled) {
				if (frontsave == 0) {
					bar1textures [0] = (Texture2D)Resources.Load ("bar1_a");
				} else if (frontsave == 1) {
					bar1textures [1] = (Texture2D)Resources.Load ("bar1_b");
				} else if (frontsave == 2) {
					bar1textures [2] = (Texture2D)Resources.Load ("bar1_c");
				} else if (frontsave == 3) {
					bar1textures [3] = (Texture2D)Resources.Load ("bar1_d");
				} else if (frontsave == 4) {
					bar1textures [4] = (Texture2D)Resources.Load ("bar1_e");
				}
			}

			// Buttstock parts 0-2 use bar1 and part 3 uses bar2. The two checks are separate ifs,
			// so one call can load both families when parts from each are visible.
			if (buttstockmaterial [0].GetComponent<Renderer> ().enabled || buttstockmaterial [1].GetComponent<Renderer> ().enabled || buttstockmaterial [2].GetComponent<Renderer> ().enabled) {
				if (buttstocksave == 0) {
					bar1textures [0] = (Texture2D)Resources.Load ("bar1_a");
				} else if (buttstocksave == 1) {
					bar1textures [1] = (Texture2D)Resources.Load ("bar1_b");
				} else if (buttstocksave == 2) {
					bar1textures [2] = (Texture2D)Resources.Load ("bar1_c");
				} else if (buttstocksave == 3) {
					bar1textures [3] = (Texture2D)Resources.Load ("bar1_d");
				} else if (buttstocksave == 4) {
					bar1textures [4] = (Texture2D)Resources.Load ("bar1_e");
				}
			}
			if (buttstockmaterial [3].GetComponent<Renderer> ().enabled) {
				if (buttstocksave == 0) {
					bar2textures [0] = (Texture2D)Resources.Load ("bar2_a");
				} else if (buttstocksave == 1) {
					bar2textures [1] = (Texture2D)Resources.Load ("bar2_b");
				} else if (buttstocksave == 2) {
					bar2textures [2] = (Texture2D)Resources.Load ("bar2_c");
				} else if (buttstocksave == 3) {
					bar2textures [3] = (Texture2D)Resources.Load ("bar2_d");
				} else if (buttstocksave == 4) {
					bar2textures [4] = (Texture2D)Resources.Load ("bar2_e");
				}
			}

			// The first four sight families form one else-if chain. Only the first visible group,
			// checked in the order 0, 1, 2-4, 5, gets its texture loaded. Thermal on slot 6 is
			// checked on its own below and can load alongside any of them.
			if (sightsmaterial [0].GetComponent<Renderer> ().enabled) {
				if (sightssave == 0) {
					bar2textures [0] = (Texture2D)Resources.Load ("bar2_a");
				} else if (sightssave == 1) {
					bar2textures [1] = (Texture2D)Resources.Load ("bar2_b");
				} else if (sightssave == 2) {
					bar2textures [2] = (Texture2D)Resources.Load ("bar2_c");
				} else if (sightssave == 3) {
					bar2textures [3] = (Texture2D)Resources.Load ("bar2_d");
				} else if (sightssave == 4) {
					bar2textures [4] = (Texture2D)Resources.Load ("bar2_e");
				}
			} else if (sightsmaterial [1].GetComponent<Renderer> ().enabled) {
				if (sightssave == 0) {
					bar1textures [0] = (Texture2D)Resources.Load ("bar1_a");
				} else if (sightssave == 1) {
					bar1textures [1] = (Texture2D)Resources.Load ("bar1_b");
				} else if (sightssave == 2) {
					bar1textures [2] = (Texture2D)Resources.Load ("bar1_c");
				} else if (sightssave == 3) {
					bar1textures [3] = (Texture2D)Resources.Load ("bar1_d");
				} else if (sightssave == 4) {
					bar1textures [4] = (Texture2D)Resources.Load ("bar1_e");
				}
			} else if (sightsmaterial [2].GetComponent<Renderer> ().enabled ||
				sightsmaterial [3].GetComponent<Renderer> ().enabled ||
				sightsmaterial [4].GetComponent<Renderer> ().enabled) {
				// Slots 2-4 share the intsights family, so any one of them being visible loads it.
				if (sightssave == 0) {
					intsightstextures [0] = (Texture2D)Resources.Load ("int_sights_a");
				} else if (sightssave == 1) {
					intsightstextures [1] = (Texture2D)Resources.Load ("int_sights_b");
				} else if (sightssave == 2) {
					intsightstextures [2] = (Texture2D)Resources.Load ("int_sights_c");
				} else if (sightssave == 3) {
					intsightstextures [3] = (Texture2D)Resources.Load ("int_sights_d");
				} else if (sightssave == 4) {
					intsightstextures [4] = (Texture2D)Resources.Load ("int_sights_e");
				}
			} else if (sightsmaterial [5].GetComponent<Renderer> ().enabled) {
				if (sightssave == 0) {
					sightstextures [0] = (Texture2D)Resources.Load ("sights_a");
				} else if (sightssave == 1) {
					sightstextures [1] = (Texture2D)Resources.Load ("sights_b");
				} else if (sightssave == 2) {
					sightstextures [2] = (Texture2D)Resources.Load ("sights_c");
				} else if (sightssave == 3) {
					sightstextures [3] = (Texture2D)Resources.Load ("sights_d");
				} else if (sightssave == 4) {
					sightstextures [4] = (Texture2D)Resources.Load ("sights_e");
				}
			}

			if (sightsmaterial [6].GetComponent<Renderer> ().enabled) {
				if (sightssave == 0) {
					thermaltextures [0] = (Texture2D)Resources.Load ("thermal_a");
				} else if (sightssave == 1) {
					thermaltextures [1] = (Texture2D)Resources.Load ("thermal_b");
				} else if (sightssave == 2) {
					thermaltextures [2] = (Texture2D)Resources.Load ("thermal_c");
				} else if (sightssave == 3) {
					thermaltextures [3] = (Texture2D)Resources.Load ("thermal_d");
				} else if (sightssave == 4) {
					thermaltextures [4] = (Texture2D)Resources.Load ("thermal_e");
				}
			}

			// Magazine 0-1 use bar1 and magazine 2 uses bar2, checked independently as for the
			// buttstock.
			if (magazinematerial [0].GetComponent<Renderer> ().enabled || magazinematerial [1].GetComponent<Renderer> ().enabled) {
				if (magazinesave == 0) {
					bar1textures [0] = (Texture2D)Resources.Load ("bar1_a");
				} else if (magazinesave == 1) {
					bar1textures [1] = (Texture2D)Resources.Load ("bar1_b");
				} else if (magazinesave == 2) {
					bar1textures [2] = (Texture2D)Resources.Load ("bar1_c");
				} else if (magazinesave == 3) {
					bar1textures [3] = (Texture2D)Resources.Load ("bar1_d");
				} else if (magazinesave == 4) {
					bar1textures [4] = (Texture2D)Resources.Load ("bar1_e");
				}
			}
			if (magazinematerial [2].GetComponent<Renderer> ().enabled) {
				if (magazinesave == 0) {
					bar2textures [0] = (Texture2D)Resources.Load ("bar2_a");
				} else if (magazinesave == 1) {
					bar2textures [1] = (Texture2D)Resources.Load ("bar2_b");
				} else if (magazinesave == 2) {
					bar2textures [2] = (Texture2D)Resources.Load ("bar2_c");
				} else if (magazinesave == 3) {
					bar2textures [3] = (Texture2D)Resources.Load ("bar2_d");
				} else if (magazinesave == 4) {
					bar2textures [4] = (Texture2D)Resources.Load ("bar2_e");
				}
			}

			// Barrel checks pair one slot from each triple (0 and 3, 1 and 4, 2 and 5) in one
			// else-if chain, so at most one barrel family is loaded per call.
			if (barrelmaterial [0].GetComponent<Renderer> ().enabled || barrelmaterial [3].GetComponent<Renderer> ().enabled) {
				if (barrelsave == 0) {
					bar2textures [0] = (Texture2D)Resources.Load ("bar2_a");
				} else if (barrelsave == 1) {
					bar2textures [1] = (Texture2D)Resources.Load ("bar2_b");
				} else if (barrelsave == 2) {
					bar2textures [2] = (Texture2D)Resources.Load ("bar2_c");
				} else if (barrelsave == 3) {
					bar2textures [3] = (Texture2D)Resources.Load ("bar2_d");
				} else if (barrelsave == 4) {
					bar2textures [4] = (Texture2D)Resources.Load ("bar2_e");
				}
			} else if (barrelmaterial [1].GetComponent<Renderer> ().enabled || barrelmaterial [4].GetComponent<Renderer> ().enabled) {
				if (barrelsave == 0) {
					bar1textures [0] = (Texture2D)Resources.Load ("bar1_a");
				} else if (barrelsave == 1) {
					bar1textures [1] = (Texture2D)Resources.Load ("bar1_b");
				} else if (barrelsave == 2) {
					bar1textures [2] = (Texture2D)Resources.Load ("bar1_c");
				} else if (barrelsave == 3) {
					bar1textures [3] = (Texture2D)Resources.Load ("bar1_d");
				} else if (barrelsave == 4) {
					bar1textures [4] = (Texture2D)Resources.Load ("bar1_e");
				}
			} else if (barrelmaterial [2].GetComponent<Renderer> ().enabled || barrelmaterial [5].GetComponent<Renderer> ().enabled) {
				// The top-rail block further down also writes into dsrtextures and runs after this
				// one.
				if (barrelsave == 0) {
					dsrtextures [0] = (Texture2D)Resources.Load ("dsr_a");
				} else if (barrelsave == 1) {
					dsrtextures [1] = (Texture2D)Resources.Load ("dsr_b");
				} else if (barrelsave == 2) {
					dsrtextures [2] = (Texture2D)Resources.Load ("dsr_c");
				} else if (barrelsave == 3) {
					dsrtextures [3] = (Texture2D)Resources.Load ("dsr_d");
				} else if (barrelsave == 4) {
					dsrtextures [4] = (Texture2D)Resources.Load ("dsr_e");
				}
			}

			// Bottom rail is a single else-if chain: bar1 for slots 0-1, then the sniperbipod
			// slots, the tripod slots and the handgrip slots. A final else loads the plain rail
			// family whenever none of those are visible, including when no bottom-rail part is
			// visible at all.
			if (bottomrailmaterial [0].GetComponent<Renderer> ().enabled || bottomrailmaterial [1].GetComponent<Renderer> ().enabled) {
				if (bottomrailsave == 0) {
					bar1textures [0] = (Texture2D)Resources.Load ("bar1_a");
				} else if (bottomrailsave == 1) {
					bar1textures [1] = (Texture2D)Resources.Load ("bar1_b");
				} else if (bottomrailsave == 2) {
					bar1textures [2] = (Texture2D)Resources.Load ("bar1_c");
				} else if (bottomrailsave == 3) {
					bar1textures [3] = (Texture2D)Resources.Load ("bar1_d");
				} else if (bottomrailsave == 4) {
					bar1textures [4] = (Texture2D)Resources.Load ("bar1_e");
				}
			} else if (bottomrailmaterial [28].GetComponent<Renderer> ().enabled || bottomrailmaterial [29].GetComponent<Renderer> ().enabled ||
				bottomrailmaterial [14].GetComponent<Renderer> ().enabled || bottomrailmaterial [15].GetComponent<Renderer> ().enabled) {
				if (bottomrailsave == 0) {
					sniperbipodtextures [0] = (Texture2D)Resources.Load ("sniperbipod_a");
				} else if (bottomrailsave == 1) {
					sniperbipodtextures [1] = (Texture2D)Resources.Load ("sniperbipod_b");
				} else if (bottomrailsave == 2) {
					sniperbipodtextures [2] = (Texture2D)Resources.Load ("sniperbipod_c");
				} else if (bottomrailsave == 3) {
					sniperbipodtextures [3] = (Texture2D)Resources.Load ("sniperbipod_d");
				} else if (bottomrailsave == 4) {
					sniperbipodtextures [4] = (Texture2D)Resources.Load ("sniperbipod_e");
				}
			} else if (bottomrailmaterial [2].GetComponent<Renderer> ().enabled ||
	               bottomrailmaterial [16].GetComponent<Renderer> ().enabled ||
	               bottomrailmaterial [30].GetComponent<Renderer> ().enabled) {
				if (bottomrailsave == 0) {
					tripodtextures [0] = (Texture2D)Resources.Load ("tripod_a");
				} else if (bottomrailsave == 1) {
					tripodtextures [1] = (Texture2D)Resources.Load ("tripod_b");
				} else if (bottomrailsave == 2) {
					tripodtextures [2] = (Texture2D)Resources.Load ("tripod_c");
				} else if (bottomrailsave == 3) {
					tripodtextures [3] = (Texture2D)Resources.Load ("tripod_d");
				} else if (bottomrailsave == 4) {
					tripodtextures [4] = (Texture2D)Resources.Load ("tripod_e");
				}
			} else if (bottomrailmaterial [3].GetComponent<Renderer> ().enabled ||
	               bottomrailmaterial [17].GetComponent<Renderer> ().enabled ||
	               bottomrailmaterial [31].GetComponent<Renderer> ().enabled) {
				if (bottomrailsave == 0) {
					handgriptextures [0] = (Texture2D)Resources.Load ("handgrip_a");
				} else if (bottomrailsave == 1) {
					handgriptextures [1] = (Texture2D)Resources.Load ("handgrip_b");
				} else if (bottomrailsave == 2) {
					handgriptextures [2] = (Texture2D)Resources.Load ("handgrip_c");
				} else if (bottomrailsave == 3) {
					handgriptextures [3] = (Texture2D)Resources.Load ("handgrip_d");
				} else if (bottomrailsave == 4) {
					handgriptextures [4] = (Texture2D)Resources.Load ("handgrip_e");
				}
			} else {
				if (bottomrailsave == 0) {
					bottomrailtextures [0] = (Texture2D)Resources.Load ("bottomrail_a");
				} else if (bottomrailsave == 1) {
					bottomrailtextures [1] = (Texture2D)Resources.Load ("bottomrail_b");
				} else if (bottomrailsave == 2) {
					bottomrailtextures [2] = (Texture2D)Resources.Load ("bottomrail_c");
				} else if (bottomrailsave == 3) {
					bottomrailtextures [3] = (Texture2D)Resources.Load ("bottomrail_d");
				} else if (bottomrailsave == 4) {
					bottomrailtextures [4] = (Texture2D)Resources.Load ("bottomrail_e");
				}
			}

			// The side rail texture is loaded whenever the scene is not 84, with no visibility
			// check. It uses the same asset names the top-rail block uses for toprailtextures.
			if (siderailsave == 0) {
				siderailtextures [0] = (Texture2D)Resources.Load ("side_Top_rail_a");
			} else if (siderailsave == 1) {
				siderailtextures [1] = (Texture2D)Resources.Load ("side_Top_rail_b");
			} else if (siderailsave == 2) {
				siderailtextures [2] = (Texture2D)Resources.Load ("side_Top_rail_c");
			} else if (siderailsave == 3) {
				siderailtextures [3] = (Texture2D)Resources.Load ("side_Top_rail_d");
			} else if (siderailsave == 4) {
				siderailtextures [4] = (Texture2D)Resources.Load ("side_Top_rail_e");
			}
			
			// Top rail is an else-if chain: slot 0 loads dsr, slot 1 pvs, and slots 2-4 the rail
			// family. When none of them is visible nothing is loaded.
			if (toprailmaterial [0].GetComponent<Renderer> ().enabled) {
				if (toprailsave == 0) {
					dsrtextures [0] = (Texture2D)Resources.Load ("DSR_a");
				} else if (toprailsave == 1) {
					dsrtextures [1] = (Texture2D)Resources.Load ("DSR_b");
				} else if (toprailsave == 2) {
					dsrtextures [2] = (Texture2D)Resources.Load ("DSR_c");
				} else if (toprailsave == 3) {
					dsrtextures [3] = (Texture2D)Resources.Load ("DSR_d");
				} else if (toprailsave == 4) {
					dsrtextures [4] = (Texture2D)Resources.Load ("DSR_e");
				}
			} else if (toprailmaterial [1].GetComponent<Renderer> ().enabled) {
				if (toprailsave == 0) {
					pvstextures [0] = (Texture2D)Resources.Load ("pvs29_a");
				} else if (toprailsave == 1) {
					pvstextures [1] = (Texture2D)Resources.Load ("pvs29_b");
				} else if (toprailsave == 2) {
					pvstextures [2] = (Texture2D)Resources.Load ("pvs29_c");
				} else if (toprailsave == 3) {
					pvstextures [3] = (Texture2D)Resources.Load ("pvs29_d");
				} else if (toprailsave == 4) {
					pvstextures [4] = (Texture2D)Resources.Load ("pvs29_e");
				}
			} else if (toprailmaterial [2].GetComponent<Renderer> ().enabled ||
	               toprailmaterial [3].GetComponent<Renderer> ().enabled ||
	               toprailmaterial [4].GetComponent<Renderer> ().enabled) {
				if (toprailsave == 0) {
					toprailtextures [0] = (Texture2D)Resources.Load ("side_Top_rail_a");
				} else if (toprailsave == 1) {
					toprailtextures [1] = (Texture2D)Resources.Load ("side_Top_rail_b");
				} else if (toprailsave == 2) {
					toprailtextures [2] = (Texture2D)Resources.Load ("side_Top_rail_c");
				} else if (toprailsave == 3) {
					toprailtextures [3] = (Texture2D)Resources.Load ("side_Top_rail_d");
				} else if (toprailsave == 4) {
					toprailtextures [4] = (Texture2D)Resources.Load ("side_Top_rail_e");
				}
			}

			// Handguard slots are checked in the order 0 to 3. Slots 1 and 3 both lead to bar3, so
			// either one visible loads the same asset into bar3textures at the saved index.
			if (handguardmaterial [0].GetComponent<Renderer> ().enabled) {
				if (handguardsave == 0) {
					bar1textures [0] = (Texture2D)Resources.Load ("bar1_a");
				} else if (handguardsave == 1) {
					bar1textures [1] = (Texture2D)Resources.Load ("bar1_b");
				} else if (handguardsave == 2) {
					bar1textures [2] = (Texture2D)Resources.Load ("bar1_c");
				} else if (handguardsave == 3) {
					bar1textures [3] = (Texture2D)Resources.Load ("bar1_d");
				} else if (handguardsave == 4) {
					bar1textures [4] = (Texture2D)Resources.Load ("bar1_e");
				}
			} else if (handguardmaterial [1].GetComponent<Renderer> ().enabled) {
				if (handguardsave == 0) {
					bar3textures [0] = (Texture2D)Resources.Load ("bar3_a");
				} else if (handguardsave == 1) {
					bar3textures [1] = (Texture2D)Resources.Load ("bar3_b");
				} else if (handguardsave == 2) {
					bar3textures [2] = (Texture2D)Resources.Load ("bar3_c");
				} else if (handguardsave == 3) {
					bar3textures [3] = (Texture2D)Resources.Load ("bar3_d");
				} else if (handguardsave == 4) {
					bar3textures [4] = (Texture2D)Resources.Load ("bar3_e");
				}
			} else if (handguardmaterial [2].GetComponent<Renderer> ().enabled) {
				if (handguardsave == 0) {
					bar2textures [0] = (Texture2D)Resources.Load ("bar2_a");
				} else if (handguardsave == 1) {
					bar2textures [1] = (Texture2D)Resources.Load ("bar2_b");
				} else if (handguardsave == 2) {
					bar2textures [2] = (Texture2D)Resources.Load ("bar2_c");
				} else if (handguardsave == 3) {
					bar2textures [3] = (Texture2D)Resources.Load ("bar2_d");
				} else if (handguardsave == 4) {
					bar2textures [4] = (Texture2D)Resources.Load ("bar2_e");
				}
			} else if (handguardmaterial [3].GetComponent<Renderer> ().enabled) {
				if (handguardsave == 0) {
					bar3textures [0] = (Texture2D)Resources.Load ("bar3_a");
				} else if (handguardsave == 1) {
					bar3textures [1] = (Texture2D)Resources.Load ("bar3_b");
				} else if (handguardsave == 2) {
					bar3textures [2] = (Texture2D)Resources.Load ("bar3_c");
				} else if (handguardsave == 3) {
					bar3textures [3] = (Texture2D)Resources.Load ("bar3_d");
				} else if (handguardsave == 4) {
					bar3textures [4] = (Texture2D)Resources.Load ("bar3_e");
				}
			}
		}
		// Final stage: every slot is textured whether visible or not, using the Startbuild1 family
		// layout but at the group's saved index instead of 0. Hidden parts therefore still receive
		// a texture. A slot whose family was not loaded above shows whatever that array already
		// held at that index.
		bodymaterial[0].GetComponent<Renderer>().material.mainTexture = bar1textures[bodysave];
		bodymaterial[1].GetComponent<Renderer>().material.mainTexture = bar1textures[bodysave];
		bodymaterial[2].GetComponent<Renderer>().material.mainTexture = bar1textures[bodysave];
		bodymaterial[3].GetComponent<Renderer>().material.mainTexture = bar2textures[bodysave];
		bodymaterial[4].GetComponent<Renderer>().material.mainTexture = bar2textures[bodysave];
		bodymaterial[5].GetComponent<Renderer>().material.mainTexture = bar2textures[bodysave];
		bodymaterial[6].GetComponent<Renderer>().material.mainTexture = bar2textures[bodysave];
		bodymaterial[7].GetComponent<Renderer>().material.mainTexture = bar2textures[bodysave];
		bodymaterial[8].GetComponent<Renderer>().material.mainTexture = bar2textures[bodysave];
		bodymaterial[9].GetComponent<Renderer>().material.mainTexture = bar2textures[bodysave];
		// The front has one slot, driven by frontsave alone.
		frontmaterial[0].GetComponent<Renderer>().material.mainTexture = bar1textures[frontsave];
		buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = bar1textures[buttstocksave];
		buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = bar1textures[buttstocksave];
		buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = bar1textures[buttstocksave];
		buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = bar2textures[buttstocksave];
		// All sight slots share sightssave, so for example sightssave = 3 puts index 3 of five
		// different families on slots 0-6 at once.
		sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = bar2textures[sightssave];
		sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = bar1textures[sightssave];
		sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = intsightstextures[sightssave];
		sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = intsightstextures[sightssave];
		sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = intsightstextures[sightssave];
		sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[6].GetComponent<Renderer>().material.mainTexture = thermaltextures[sightssave];
		// Magazine slots follow the same bar1, bar1, bar2 layout that the loading stage checked.
		magazinematerial[0].GetComponent<Renderer>().material.mainTexture = bar1textures[magazinesave];
		magazinematerial[1].GetComponent<Renderer>().material.mainTexture = bar1textures[magazinesave];
		magazinematerial[2].GetComponent<Renderer>().material.mainTexture = bar2textures[magazinesave];
		// The 14-slot block pattern matches Startbuild1, and all 42 bottom-rail slots read the
		// single bottomrailsave index.
		bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = bar1textures[bottomrailsave];
		bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = bar1textures[bottomrailsave];
		bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = tripodtextures[bottomrailsave];
		bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = handgriptextures[bottomrailsave];
		bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = sniperbipodtextures[bottomrailsave];
		bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture = sniperbipodtextures[bottomrailsave];
		bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture = tripodtextures[bottomrailsave];
		bottomrailmaterial[17].GetComponent<Renderer>().material.mainTexture = handgriptextures[bottomrailsave];
		bottomrailmaterial[18].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[19].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[20].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[21].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[22].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[23].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[24].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[25].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[26].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[27].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[28].GetComponent<Renderer>().material.mainTexture = sniperbipodtextures[bottomrailsave];
		bottomrailmaterial[29].GetComponent<Renderer>().material.mainTexture = sniperbipodtextures[bottomrailsave];
		bottomrailmaterial[30].GetComponent<Renderer>().material.mainTexture = tripodtextures[bottomrailsave];
		bottomrailmaterial[31].GetComponent<Renderer>().material.mainTexture = handgriptextures[bottomrailsave];
		bottomrailmaterial[32].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[33].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[34].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[35].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[36].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[37].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[38].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[39].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[40].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[41].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		// Handguard slots 1 and 3 both read bar3textures, so they always show the same texture.
		handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = bar1textures[handguardsave];
		handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = bar3textures[handguardsave];
		handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = bar2textures[handguardsave];
		handguardmaterial[3].GetComponent<Renderer>().material.mainTexture = bar3textures[handguardsave];
		// Side rail slots 0-8 all take siderailtextures at the one saved index that was loaded
		// unconditionally above.
		siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[6].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[7].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[8].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		// Top rail slots follow the Startbuild1 layout: dsr, pvs, then three rail slots.
		toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = dsrtextures[toprailsave];
		toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = pvstextures[toprailsave];
		toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
		toprailmaterial[3].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
		toprailmaterial[4].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
		// Barrel slots 2 and 5 read dsrtextures, which both the barrel block and the top-rail
		// block may have written during this call.
		barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = bar2textures[barrelsave];
		barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = bar1textures[barrelsave];
		barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = dsrtextures[barrelsave];
		barrelmaterial[3].GetComponent<Renderer>().material.mainTexture = bar2textures[barrelsave];
		barrelmaterial[4].GetComponent<Renderer>().material.mainTexture = bar1textures[barrelsave];
		barrelmaterial[5].GetComponent<Renderer>().material.mainTexture = dsrtextures[barrelsave];
	}
}
