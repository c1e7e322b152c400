/*
 * Places a gun model for the current scene, shows or hides each of its part renderers, and sets a
 * texture on each part's material. On start, for build index 11, it runs Startbuild("") when the
 * "construct" preference is 1 and Startbuild1("") otherwise; Startbuild1 gives every part the
 * first texture of its family and leaves visibility alone. Startbuild reads one saved texture
 * index and one string of on/off flags per part group from PlayerPrefs, and sets each renderer's
 * enabled state from those flags. Outside index 11 it then loads textures from Resources into
 * shared arrays at the saved index, choosing the array by which renderers are now visible. Its
 * last step reads those arrays back at the same indices, so visibility must be set before loading
 * and both must finish before the texture assignments.
 */
using UnityEngine;

/// <summary>
/// Startbuild is an override, so a caller holding a gunrackmain reference to this object runs the
/// version below; the part arrays, texture arrays and save fields used here all come from
/// gunrackmain.
/// </summary>
public class gunrackinterv : gunrackmain {
	public gunrackinterv() {}
	/// <summary>
	/// The scene tests are separate ifs, not one chain, so every matching block runs. The build
	/// call sits between the first placement block and the later ones.
	/// </summary>
	public void Start() {
		// This scene sets absolute local values: a uniform 0.008 scale, a fixed offset and a 45
		// degree turn about Y, replacing whatever transform the object had.
		if (Application.loadedLevelName == "intervvuildscene") {
			transform.localScale = new Vector3(0.008f, 0.008f, 0.008f);
			transform.localPosition = new Vector3(-0.005f, -0.018f, 0.02f);
			transform.localEulerAngles = new Vector3(0f, 45f, 0f);
		}
		// loadedLevel is the build index, so this test depends on the scene order in the build
		// settings, not on a scene name. GetInt returns 0 for a missing "construct" key, so a
		// player who never stored it takes the Startbuild1 path. Both calls pass an empty prefix,
		// so the keys read are the bare ones such as "bodymaterial" and "bodymaterialon".
		if (Application.loadedLevel == 11 && PlayerPrefs.GetInt("construct") == 1) {
			// The build index is 11 inside this branch, so Startbuild reapplies the saved flags
			// and save indices but skips its Resources loading pass. It then fills the parts from
			// whatever the texture arrays already hold.
			Startbuild(string.Empty);
		} else if (Application.loadedLevel == 11) {
			// Reached on index 11 whenever "construct" holds anything other than 1, for example 0
			// or 2. On this path the renderers keep whatever enabled state they already had.
			Startbuild1(string.Empty);
		}
		// The scale here is absolute, but the position change is relative. It subtracts (2, 3,
		// -1.5) from the current local position, so X drops by 2, Y drops by 3 and Z rises by 1.5
		// from wherever the object already sits.
		if (Application.loadedLevelName == "loadgun" || Application.loadedLevelName == "savegun") {
			transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
			transform.localPosition -= new Vector3(2f, 3f, -1.5f);
		}
		// Only scale and rotation are set here, so the object keeps its local position; the Y turn
		// is -45 degrees, against +45 in intervvuildscene.
		if (Application.loadedLevelName == "shootguninterv") {
			transform.localScale = new Vector3(2f, 2f, 2f);
			transform.localEulerAngles = new Vector3(0f, -45f, 0f);
		}
	}
	/// <summary>
	/// Uses index 0 of each texture family with the same part-to-family mapping as the end of
	/// Startbuild. racknumber is never read, and nothing is loaded from Resources, so the arrays'
	/// existing index-0 entries are used as they are. Reading Renderer.material gives each renderer
	/// its own material instance, so only this object's parts change.
	/// </summary>
	public void Startbuild1(string racknumber) {
		// Body slots 0 to 2 take the body family, 3 to 8 the msr family and 9 the ghillie family,
		// so one part group draws on three texture arrays.
		bodymaterial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
		bodymaterial[1].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
		bodymaterial[2].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
		bodymaterial[3].GetComponent<Renderer>().material.mainTexture = msrtextures[0];
		bodymaterial[4].GetComponent<Renderer>().material.mainTexture = msrtextures[0];
		bodymaterial[5].GetComponent<Renderer>().material.mainTexture = msrtextures[0];
		bodymaterial[6].GetComponent<Renderer>().material.mainTexture = msrtextures[0];
		bodymaterial[7].GetComponent<Renderer>().material.mainTexture = msrtextures[0];
		bodymaterial[8].GetComponent<Renderer>().material.mainTexture = msrtextures[0];
		bodymaterial[9].GetComponent<Renderer>().material.mainTexture = ghillietextures[0];
		// Each buttstock slot uses a different family: 0 body, 1 buttstock, 2 msr and 3 handguard.
		buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
		buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = buttstocktextures[0];
		buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = msrtextures[0];
		buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = handguardtextures[0];
		// Sights slots map to families as follows: 0 msr; 1 to 3 sights; 4 oldsights; 5 thermal; 6
		// doublezoom.
		sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = msrtextures[0];
		sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
		sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
		sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
		sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = oldsightstextures[0];
		sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = thermaltextures[0];
		sightsmaterial[6].GetComponent<Renderer>().material.mainTexture = doublezoomtextures[0];
		// Magazine slot 0 uses the magazine family and slot 1 the body family.
		magazinematerial[0].GetComponent<Renderer>().material.mainTexture = magazinetextures[0];
		magazinematerial[1].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
		// Bottom rail slots 11 and 12 are given no texture here or in Startbuild, so their
		// materials keep the texture they already had. Slots 15 and 19 take the handguard family,
		// 29 to 32 the msr family and the rest the bottom rail family.
		bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture = handguardtextures[0];
		bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[17].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[18].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[19].GetComponent<Renderer>().material.mainTexture = handguardtextures[0];
		bottomrailmaterial[20].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[21].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[22].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[23].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[24].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[25].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[26].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[27].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[28].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[29].GetComponent<Renderer>().material.mainTexture = msrtextures[0];
		bottomrailmaterial[30].GetComponent<Renderer>().material.mainTexture = msrtextures[0];
		bottomrailmaterial[31].GetComponent<Renderer>().material.mainTexture = msrtextures[0];
		bottomrailmaterial[32].GetComponent<Renderer>().material.mainTexture = msrtextures[0];
		// Handguard slot 2 is the only one on the msr family; the other four use handguard
		// textures.
		handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = handguardtextures[0];
		handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = handguardtextures[0];
		handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = msrtextures[0];
		handguardmaterial[3].GetComponent<Renderer>().material.mainTexture = handguardtextures[0];
		handguardmaterial[4].GetComponent<Renderer>().material.mainTexture = handguardtextures[0];
		siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[6].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[7].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[8].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[9].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[10].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[11].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		// Top rail slots 0 to 11 share the top rail family; slot 12 alone uses the pvs family.
		toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
		toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
		toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
		toprailmaterial[3].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
		toprailmaterial[4].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
		toprailmaterial[5].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
		toprailmaterial[6].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
		toprailmaterial[7].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
		toprailmaterial[8].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
		toprailmaterial[9].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
		toprailmaterial[10].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
		toprailmaterial[11].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
		toprailmaterial[12].GetComponent<Renderer>().material.mainTexture = pvstextures[0];
		// Barrel slots 1 and 3 use msr textures; slots 0, 2 and 4 use barrel textures.
		barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = barreltextures[0];
		barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = msrtextures[0];
		barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = barreltextures[0];
		barrelmaterial[3].GetComponent<Renderer>().material.mainTexture = msrtextures[0];
		barrelmaterial[4].GetComponent<Renderer>().material.mainTexture = barreltextures[0];
	}
	/// <summary>
	/// racknumber is a key prefix: with "2", the body index is read from "2bodymaterial" and its
	/// flags from "2bodymaterialon". Each save value becomes an array index at the end, so it must
	/// be smaller than the length of every texture array it indexes. Only the values 0 to 4 trigger
	/// a Resources load below.
	/// </summary>
	public override void Startbuild(string racknumber) {
		// GetInt returns 0 for a missing key, so a rack with no save data resolves every group to
		// index 0 of its families.
		bodysave = PlayerPrefs.GetInt(racknumber + "bodymaterial");
		buttstocksave = PlayerPrefs.GetInt(racknumber + "buttstockmaterial");
		handguardsave = PlayerPrefs.GetInt(racknumber + "handguardmaterial");
		magazinesave = PlayerPrefs.GetInt(racknumber + "magazinematerial");
		bottomrailsave = PlayerPrefs.GetInt(racknumber + "bottomrailmaterial");
		sightssave = PlayerPrefs.GetInt(racknumber + "sightsmaterial");
		siderailsave = PlayerPrefs.GetInt(racknumber + "siderailmaterial");
		toprailsave = PlayerPrefs.GetInt(racknumber + "toprailmaterial");
		barrelsave = PlayerPrefs.GetInt(racknumber + "barrelmaterial");
		// The sights and top rail flag strings grow by one "0" per call, and only when shorter
		// than their part array; the result is written back to PlayerPrefs. For example, with a
		// seven-slot sights array, a stored "0100" becomes "01000" after one call. Slots that are
		// still missing read as hidden anyway, because the loop pads the string in memory.
		if (PlayerPrefs.GetString(racknumber + "sightsmaterialon").Length < sightsmaterial.Length) {
			PlayerPrefs.SetString(racknumber + "sightsmaterialon", string.Empty + PlayerPrefs.GetString(racknumber + "sightsmaterialon") + "0");
		}
		if (PlayerPrefs.GetString(racknumber + "toprailmaterialon").Length < toprailmaterial.Length) {
			PlayerPrefs.SetString(racknumber + "toprailmaterialon", string.Empty + PlayerPrefs.GetString(racknumber + "toprailmaterialon") + "0");
		}
		// One pass over slot indices 0 to 39 handles every group, each against its own bound, so
		// 40 must stay at least as large as the biggest group. Null entries are skipped and keep
		// their current enabled state.
		for (int i = 0; i < 40; i++) {
			// Turns a six-flag body string into ten flags by appending four "0"s, so slots 6 to 9
			// start hidden; "101000" becomes "1010000000" and shows slots 0 and 2. The test passes
			// at i = 0 before slot 0 is read, and the new length no longer equals 6, so it runs at
			// most once per call and saves the longer string.
			if (PlayerPrefs.GetString(racknumber + "bodymaterialon").Length == 6) {
				PlayerPrefs.SetString(racknumber + "bodymaterialon", PlayerPrefs.GetString(racknumber + "bodymaterialon") + "0000");
			}
			if (i < bodymaterial.Length && null != bodymaterial[i]) {
				// Each "on" string holds one character per slot, and only "1" shows the slot.
				// A string shorter than i + 1, such as a missing key, which reads as "", is padded
				// with "0", so the slot is hidden.
				if (PlayerPrefs.GetString(racknumber + "bodymaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
					bodymaterial[i].GetComponent<Renderer>().enabled = true;
				} else {
					bodymaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			// Buttstock and magazine flag strings get no length upgrade; a short string is only
			// padded in memory by the read and never rewritten.
			if (i < buttstockmaterial.Length && null != buttstockmaterial[i]) {
				if (PlayerPrefs.GetString(racknumber + "buttstockmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
					buttstockmaterial[i].GetComponent<Renderer>().enabled = true;
				} else {
					buttstockmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			// Four-flag handguard strings gain one "0", which leaves handguard slot 4 hidden. The
			// check comes before the handguard read, so slot 0 already sees the extended string.
			if (PlayerPrefs.GetString(racknumber + "handguardmaterialon").Length == 4) {
				PlayerPrefs.SetString(racknumber + "handguardmaterialon", PlayerPrefs.GetString(racknumber + "handguardmaterialon") + "0");
			}
			if (i < handguardmaterial.Length && null != handguardmaterial[i]) {
				if (PlayerPrefs.GetString(racknumber + "handguardmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
					handguardmaterial[i].GetComponent<Renderer>().enabled = true;
				} else {
					handguardmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			// Magazine visibility follows the same rule: only a "1" at position i enables slot i.
			if (i < magazinematerial.Length && null != magazinematerial[i]) {
				if (PlayerPrefs.GetString(racknumber + "magazinematerialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
					magazinematerial[i].GetComponent<Renderer>().enabled = true;
				} else {
					magazinematerial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			// A 16-flag bottom rail string is extended by seventeen "0"s to 33 flags, matching the
			// fixed bound of 33 in the next test. With slot 15 on, slot 15 stays on and slots 16
			// to 32 come out off.
			if (PlayerPrefs.GetString(racknumber + "bottomrailmaterialon").Length == 16) {
				PlayerPrefs.SetString(racknumber + "bottomrailmaterialon", PlayerPrefs.GetString(racknumber + "bottomrailmaterialon") + "00000000000000000");
			}
			// The bound is the literal 33, not the array length, so bottomrailmaterial must hold
			// at least 33 entries or the index throws once i passes its end.
			if (i < 33 && null != bottomrailmaterial[i]) {
				if (PlayerPrefs.GetString(racknumber + "bottomrailmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
					bottomrailmaterial[i].GetComponent<Renderer>().enabled = true;
				} else {
					bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			// Unlike the other groups, the sights slots also record which slot is shown.
			if (i < sightsmaterial.Length && null != sightsmaterial[i]) {
				if (PlayerPrefs.GetString(racknumber + "sightsmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
					sightsmaterial[i].GetComponent<Renderer>().enabled = true;
					// The loop climbs, so sightsnumber ends as the highest visible sights slot. If
					// no sights flag is "1", it keeps the value it had before this call.
					sightsnumber = i;
				} else {
					sightsmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			// Nine-flag side rail strings become twelve, with slots 9 to 11 hidden.
			if (PlayerPrefs.GetString(racknumber + "siderailmaterialon").Length == 9) {
				PlayerPrefs.SetString(racknumber + "siderailmaterialon", PlayerPrefs.GetString(racknumber + "siderailmaterialon") + "000");
			}
			if (i < siderailmaterial.Length && null != siderailmaterial[i]) {
				if (PlayerPrefs.GetString(racknumber + "siderailmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
					siderailmaterial[i].GetComponent<Renderer>().enabled = true;
				} else {
					siderailmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			// The top rail string may still be shorter than the array after its one-character
			// top-up; missing flags read as "0" through the in-memory padding.
			if (i < toprailmaterial.Length && null != toprailmaterial[i]) {
				if (PlayerPrefs.GetString(racknumber + "toprailmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
					toprailmaterial[i].GetComponent<Renderer>().enabled = true;
				} else {
					toprailmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			// The barrel bound is the literal 5, so barrelmaterial must hold at least five
			// entries.
			if (i < 5 && null != barrelmaterial[i]) {
				if (PlayerPrefs.GetString(racknumber + "barrelmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
					barrelmaterial[i].GetComponent<Renderer>().enabled = true;
				} else {
					barrelmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
		}
		// Skipped on build index 11, where the arrays are used as they stand. Elsewhere each block
		// loads at most one asset, into the slot matching its save index, and only when that index
		// is 0 to 4. Any other index matches no branch and leaves the array entry unchanged.
		// Resources.Load returns null for a missing asset, which the cast keeps as null. These
		// choices read the enabled states set in the loop, so this pass must stay after it.
		if (Application.loadedLevel != 11) {
			// If any of body slots 0 to 2 is visible, only the body family is loaded; otherwise
			// only msr is. For example, bodysave 2 with slot 1 on loads "int_body_c" into
			// bodytextures[2] and leaves msrtextures[2] as it was.
			if (bodymaterial[0].GetComponent<Renderer>().enabled || bodymaterial[1].GetComponent<Renderer>().enabled || bodymaterial[2].GetComponent<Renderer>().enabled) {
				if (bodysave == 0) {
					// Each branch writes only the entry at the saved index, so entries for other
					// indices keep their earlier contents.
					bodytextures[0] = (Texture2D) Resources.Load("int_body_a");
				} else if (bodysave == 1) {
					bodytextures[1] = (Texture2D) Resources.Load("int_body_b");
				} else if (bodysave == 2) {
					bodytextures[2] = (Texture2D) Resources.Load("int_body_c");
				} else if (bodysave == 3) {
					bodytextures[3] = (Texture2D) Resources.Load("int_body_d");
				} else if (bodysave == 4) {
					bodytextures[4] = (Texture2D) Resources.Load("int_body_e");
				}
			} else {
				if (bodysave == 0) {
					msrtextures[0] = (Texture2D) Resources.Load("msr_a");
				} else if (bodysave == 1) {
					msrtextures[1] = (Texture2D) Resources.Load("msr_b");
				} else if (bodysave == 2) {
					msrtextures[2] = (Texture2D) Resources.Load("msr_c");
				} else if (bodysave == 3) {
					msrtextures[3] = (Texture2D) Resources.Load("msr_d");
				} else if (bodysave == 4) {
					msrtextures[4] = (Texture2D) Resources.Load("msr_e");
				}
			}
			// The ghillie load does not depend on the body choice above, so a call can refresh
			// both the ghillie array and one of the body or msr arrays.
			if (bodymaterial[9].GetComponent<Renderer>().enabled) {
				if (bodysave == 0) {
					ghillietextures[0] = (Texture2D) Resources.Load("ghillie_a");
				} else if (bodysave == 1) {
					ghillietextures[1] = (Texture2D) Resources.Load("ghillie_b");
				} else if (bodysave == 2) {
					ghillietextures[2] = (Texture2D) Resources.Load("ghillie_c");
				} else if (bodysave == 3) {
					ghillietextures[3] = (Texture2D) Resources.Load("ghillie_d");
				} else if (bodysave == 4) {
					ghillietextures[4] = (Texture2D) Resources.Load("ghillie_e");
				}
			}
			// Only the first visible buttstock slot, tested in the order 0, 1, 2, 3, picks the
			// family to load; if none is visible, nothing is loaded for the buttstock.
			if (buttstockmaterial[0].GetComponent<Renderer>().enabled) {
				if (buttstocksave == 0) {
					bodytextures[0] = (Texture2D) Resources.Load("int_body_a");
				} else if (buttstocksave == 1) {
					bodytextures[1] = (Texture2D) Resources.Load("int_body_b");
				} else if (buttstocksave == 2) {
					bodytextures[2] = (Texture2D) Resources.Load("int_body_c");
				} else if (buttstocksave == 3) {
					bodytextures[3] = (Texture2D) Resources.Load("int_body_d");
				} else if (buttstocksave == 4) {
					bodytextures[4] = (Texture2D) Resources.Load("int_body_e");
				}
			} else if (buttstockmaterial[1].GetComponent<Renderer>().enabled) {
				if (buttstocksave == 0) {
					buttstocktextures[0] = (Texture2D) Resources.Load("int_buttstock_a");
				} else if (buttstocksave == 1) {
					buttstocktextures[1] = (Texture2D) Resources.Load("int_buttstock_b");
				} else if (buttstocksave == 2) {
					buttstocktextures[2] = (Texture2D) Resources.Load("int_buttstock_c");
				} else if (buttstocksave == 3) {
					buttstocktextures[3] = (Texture2D) Resources.Load("int_buttstock_d");
				} else if (buttstocksave == 4) {
					buttstocktextures[4] = (Texture2D) Resources.Load("int_buttstock_e");
				}
			} else if (buttstockmaterial[2].GetComponent<Renderer>().enabled) {
				if (buttstocksave == 0) {
					msrtextures[0] = (Texture2D) Resources.Load("msr_a");
				} else if (buttstocksave == 1) {
					msrtextures[1] = (Texture2D) Resources.Load("msr_b");
				} else if (buttstocksave == 2) {
					msrtextures[2] = (Texture2D) Resources.Load("msr_c");
				} else if (buttstocksave == 3) {
					msrtextures[3] = (Texture2D) Resources.Load("msr_d");
				} else if (buttstocksave == 4) {
					msrtextures[4] = (Texture2D) Resources.Load("msr_e");
				}
			} else if (buttstockmaterial[3].GetComponent<Renderer>().enabled) {
				if (buttstocksave == 0) {
					handguardtextures[0] = (Texture2D) Resources.Load("int_handguard_a");
				} else if (buttstocksave == 1) {
					handguardtextures[1] = (Texture2D) Resources.Load("int_handguard_b");
				} else if (buttstocksave == 2) {
					handguardtextures[2] = (Texture2D) Resources.Load("int_handguard_c");
				} else if (buttstocksave == 3) {
					handguardtextures[3] = (Texture2D) Resources.Load("int_handguard_d");
				} else if (buttstocksave == 4) {
					handguardtextures[4] = (Texture2D) Resources.Load("int_handguard_e");
				}
			}
			// Slot 0 wins over slot 1. In this branch magazinetextures is filled from the msr_
			// asset names, indexed by magazinesave.
			if (magazinematerial[0].GetComponent<Renderer>().enabled) {
				if (magazinesave == 0) {
					magazinetextures[0] = (Texture2D) Resources.Load("msr_a");
				} else if (magazinesave == 1) {
					magazinetextures[1] = (Texture2D) Resources.Load("msr_b");
				} else if (magazinesave == 2) {
					magazinetextures[2] = (Texture2D) Resources.Load("msr_c");
				} else if (magazinesave == 3) {
					magazinetextures[3] = (Texture2D) Resources.Load("msr_d");
				} else if (magazinesave == 4) {
					magazinetextures[4] = (Texture2D) Resources.Load("msr_e");
				}
			} else if (magazinematerial[1].GetComponent<Renderer>().enabled) {
				if (magazinesave == 0) {
					bodytextures[0] = (Texture2D) Resources.Load("int_body_a");
				} else if (magazinesave == 1) {
					bodytextures[1] = (Texture2D) Resources.Load("int_body_b");
				} else if (magazinesave == 2) {
					bodytextures[2] = (Texture2D) Resources.Load("int_body_c");
				} else if (magazinesave == 3) {
					bodytextures[3] = (Texture2D) Resources.Load("int_body_d");
				} else if (magazinesave == 4) {
					bodytextures[4] = (Texture2D) Resources.Load("int_body_e");
				}
			}
			// The order is handguard if slot 15 or 19 is visible, then msr if any of slots 29 to
			// 32 is, then the bottom rail family. Only one family is loaded, even when the visible
			// slots draw on several.
			if (bottomrailmaterial[15].GetComponent<Renderer>().enabled || bottomrailmaterial[19].GetComponent<Renderer>().enabled) {
				if (bottomrailsave == 0) {
					handguardtextures[0] = (Texture2D) Resources.Load("int_handguard_a");
				} else if (bottomrailsave == 1) {
					handguardtextures[1] = (Texture2D) Resources.Load("int_handguard_b");
				} else if (bottomrailsave == 2) {
					handguardtextures[2] = (Texture2D) Resources.Load("int_handguard_c");
				} else if (bottomrailsave == 3) {
					handguardtextures[3] = (Texture2D) Resources.Load("int_handguard_d");
				} else if (bottomrailsave == 4) {
					handguardtextures[4] = (Texture2D) Resources.Load("int_handguard_e");
				}
			} else if (bottomrailmaterial[29].GetComponent<Renderer>().enabled || bottomrailmaterial[30].GetComponent<Renderer>().enabled || bottomrailmaterial[31].GetComponent<Renderer>().enabled || bottomrailmaterial[32].GetComponent<Renderer>().enabled) {
				if (bottomrailsave == 0) {
					msrtextures[0] = (Texture2D) Resources.Load("msr_a");
				} else if (bottomrailsave == 1) {
					msrtextures[1] = (Texture2D) Resources.Load("msr_b");
				} else if (bottomrailsave == 2) {
					msrtextures[2] = (Texture2D) Resources.Load("msr_c");
				} else if (bottomrailsave == 3) {
					msrtextures[3] = (Texture2D) Resources.Load("msr_d");
				} else if (bottomrailsave == 4) {
					msrtextures[4] = (Texture2D) Resources.Load("msr_e");
				}
			} else {
				if (bottomrailsave == 0) {
					bottomrailtextures[0] = (Texture2D) Resources.Load("bottomrail_a");
				} else if (bottomrailsave == 1) {
					bottomrailtextures[1] = (Texture2D) Resources.Load("bottomrail_b");
				} else if (bottomrailsave == 2) {
					bottomrailtextures[2] = (Texture2D) Resources.Load("bottomrail_c");
				} else if (bottomrailsave == 3) {
					bottomrailtextures[3] = (Texture2D) Resources.Load("bottomrail_d");
				} else if (bottomrailsave == 4) {
					bottomrailtextures[4] = (Texture2D) Resources.Load("bottomrail_e");
				}
			}
			// Sights families are chosen in the order slot 4, slot 5, slot 0, slots 1 to 3, slot
			// 6; the first visible one decides and the rest are not loaded.
			if (sightsmaterial[4].GetComponent<Renderer>().enabled) {
				if (sightssave == 0) {
					oldsightstextures[0] = (Texture2D) Resources.Load("sights_a");
				} else if (sightssave == 1) {
					oldsightstextures[1] = (Texture2D) Resources.Load("sights_b");
				} else if (sightssave == 2) {
					oldsightstextures[2] = (Texture2D) Resources.Load("sights_c");
				} else if (sightssave == 3) {
					oldsightstextures[3] = (Texture2D) Resources.Load("sights_d");
				} else if (sightssave == 4) {
					oldsightstextures[4] = (Texture2D) Resources.Load("sights_e");
				}
			} else if (sightsmaterial[5].GetComponent<Renderer>().enabled) {
				if (sightssave == 0) {
					thermaltextures[0] = (Texture2D) Resources.Load("thermal_a");
				} else if (sightssave == 1) {
					thermaltextures[1] = (Texture2D) Resources.Load("thermal_b");
				} else if (sightssave == 2) {
					thermaltextures[2] = (Texture2D) Resources.Load("thermal_c");
				} else if (sightssave == 3) {
					thermaltextures[3] = (Texture2D) Resources.Load("thermal_d");
				} else if (sightssave == 4) {
					thermaltextures[4] = (Texture2D) Resources.Load("thermal_e");
				}
			} else if (sightsmaterial[0].GetComponent<Renderer>().enabled) {
				if (sightssave == 0) {
					msrtextures[0] = (Texture2D) Resources.Load("msr_a");
				} else if (sightssave == 1) {
					msrtextures[1] = (Texture2D) Resources.Load("msr_b");
				} else if (sightssave == 2) {
					msrtextures[2] = (Texture2D) Resources.Load("msr_c");
				} else if (sightssave == 3) {
					msrtextures[3] = (Texture2D) Resources.Load("msr_d");
				} else if (sightssave == 4) {
					msrtextures[4] = (Texture2D) Resources.Load("msr_e");
				}
			} else if (sightsmaterial[1].GetComponent<Renderer>().enabled || sightsmaterial[2].GetComponent<Renderer>().enabled || sightsmaterial[3].GetComponent<Renderer>().enabled) {
				if (sightssave == 0) {
					sightstextures[0] = (Texture2D) Resources.Load("int_sights_a");
				} else if (sightssave == 1) {
					sightstextures[1] = (Texture2D) Resources.Load("int_sights_b");
				} else if (sightssave == 2) {
					sightstextures[2] = (Texture2D) Resources.Load("int_sights_c");
				} else if (sightssave == 3) {
					sightstextures[3] = (Texture2D) Resources.Load("int_sights_d");
				} else if (sightssave == 4) {
					sightstextures[4] = (Texture2D) Resources.Load("int_sights_e");
				}
			} else if (sightsmaterial[6].GetComponent<Renderer>().enabled) {
				if (sightssave == 0) {
					doublezoomtextures[0] = (Texture2D) Resources.Load("doublezoom_a");
				} else if (sightssave == 1) {
					doublezoomtextures[1] = (Texture2D) Resources.Load("doublezoom_b");
				} else if (sightssave == 2) {
					doublezoomtextures[2] = (Texture2D) Resources.Load("doublezoom_c");
				} else if (sightssave == 3) {
					doublezoomtextures[3] = (Texture2D) Resources.Load("doublezoom_d");
				} else if (sightssave == 4) {
					doublezoomtextures[4] = (Texture2D) Resources.Load("doublezoom_e");
				}
			}
			// The side rail has no visibility test and loads whenever siderailsave is 0 to 4. The
			// top rail below loads the same Side_Top_rail names into toprailtextures, so side and
			// top rails with equal save indices show the same image.
			if (siderailsave == 0) {
				siderailtextures[0] = (Texture2D) Resources.Load("Side_Top_rail_a");
			} else if (siderailsave == 1) {
				siderailtextures[1] = (Texture2D) Resources.Load("Side_Top_rail_b");
			} else if (siderailsave == 2) {
				siderailtextures[2] = (Texture2D) Resources.Load("Side_Top_rail_c");
			} else if (siderailsave == 3) {
				siderailtextures[3] = (Texture2D) Resources.Load("Side_Top_rail_d");
			} else if (siderailsave == 4) {
				siderailtextures[4] = (Texture2D) Resources.Load("Side_Top_rail_e");
			}
			// When slot 12 is visible, only pvstextures is refreshed, and the other top rail slots
			// keep whatever toprailtextures already holds at that index.
			if (toprailmaterial[12].GetComponent<Renderer>().enabled) {
				if (toprailsave == 0) {
					pvstextures[0] = (Texture2D) Resources.Load("pvs29_a");
				} else if (toprailsave == 1) {
					pvstextures[1] = (Texture2D) Resources.Load("pvs29_b");
				} else if (toprailsave == 2) {
					pvstextures[2] = (Texture2D) Resources.Load("pvs29_c");
				} else if (toprailsave == 3) {
					pvstextures[3] = (Texture2D) Resources.Load("pvs29_d");
				} else if (toprailsave == 4) {
					pvstextures[4] = (Texture2D) Resources.Load("pvs29_e");
				}
			} else {
				if (toprailsave == 0) {
					toprailtextures[0] = (Texture2D) Resources.Load("Side_Top_rail_a");
				} else if (toprailsave == 1) {
					toprailtextures[1] = (Texture2D) Resources.Load("Side_Top_rail_b");
				} else if (toprailsave == 2) {
					toprailtextures[2] = (Texture2D) Resources.Load("Side_Top_rail_c");
				} else if (toprailsave == 3) {
					toprailtextures[3] = (Texture2D) Resources.Load("Side_Top_rail_d");
				} else if (toprailsave == 4) {
					toprailtextures[4] = (Texture2D) Resources.Load("Side_Top_rail_e");
				}
			}
			// If either msr-backed barrel slot (1 or 3) is visible, msr is loaded; otherwise the
			// barrel family is.
			if (barrelmaterial[1].GetComponent<Renderer>().enabled || barrelmaterial[3].GetComponent<Renderer>().enabled) {
				if (barrelsave == 0) {
					msrtextures[0] = (Texture2D) Resources.Load("msr_a");
				} else if (barrelsave == 1) {
					msrtextures[1] = (Texture2D) Resources.Load("msr_b");
				} else if (barrelsave == 2) {
					msrtextures[2] = (Texture2D) Resources.Load("msr_c");
				} else if (barrelsave == 3) {
					msrtextures[3] = (Texture2D) Resources.Load("msr_d");
				} else if (barrelsave == 4) {
					msrtextures[4] = (Texture2D) Resources.Load("msr_e");
				}
			} else {
				if (barrelsave == 0) {
					barreltextures[0] = (Texture2D) Resources.Load("int_barrel_a");
				} else if (barrelsave == 1) {
					barreltextures[1] = (Texture2D) Resources.Load("int_barrel_b");
				} else if (barrelsave == 2) {
					barreltextures[2] = (Texture2D) Resources.Load("int_barrel_c");
				} else if (barrelsave == 3) {
					barreltextures[3] = (Texture2D) Resources.Load("int_barrel_d");
				} else if (barrelsave == 4) {
					barreltextures[4] = (Texture2D) Resources.Load("int_barrel_e");
				}
			}
			// Handguard slot 2 alone decides: visible loads msr, hidden loads the handguard
			// family.
			if (handguardmaterial[2].GetComponent<Renderer>().enabled) {
				if (handguardsave == 0) {
					msrtextures[0] = (Texture2D) Resources.Load("msr_a");
				} else if (handguardsave == 1) {
					msrtextures[1] = (Texture2D) Resources.Load("msr_b");
				} else if (handguardsave == 2) {
					msrtextures[2] = (Texture2D) Resources.Load("msr_c");
				} else if (handguardsave == 3) {
					msrtextures[3] = (Texture2D) Resources.Load("msr_d");
				} else if (handguardsave == 4) {
					msrtextures[4] = (Texture2D) Resources.Load("msr_e");
				}
			} else {
				if (handguardsave == 0) {
					handguardtextures[0] = (Texture2D) Resources.Load("int_handguard_a");
				} else if (handguardsave == 1) {
					handguardtextures[1] = (Texture2D) Resources.Load("int_handguard_b");
				} else if (handguardsave == 2) {
					handguardtextures[2] = (Texture2D) Resources.Load("int_handguard_c");
				} else if (handguardsave == 3) {
					handguardtextures[3] = (Texture2D) Resources.Load("int_handguard_d");
				} else if (handguardsave == 4) {
					handguardtextures[4] = (Texture2D) Resources.Load("int_handguard_e");
				}
			}
		}
		// Every slot, shown or hidden, is given the array entry at its group's save index, so
		// families not loaded above supply whatever they already held. An index at or past an
		// array's length throws IndexOutOfRangeException here. Slots are indexed directly, so
		// every entry named below must be set. msrtextures is shared across groups, each with its
		// own index: bodysave 1 and barrelsave 3 read msrtextures[1] and msrtextures[3].
		bodymaterial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[bodysave];
		bodymaterial[1].GetComponent<Renderer>().material.mainTexture = bodytextures[bodysave];
		bodymaterial[2].GetComponent<Renderer>().material.mainTexture = bodytextures[bodysave];
		bodymaterial[3].GetComponent<Renderer>().material.mainTexture = msrtextures[bodysave];
		bodymaterial[4].GetComponent<Renderer>().material.mainTexture = msrtextures[bodysave];
		bodymaterial[5].GetComponent<Renderer>().material.mainTexture = msrtextures[bodysave];
		bodymaterial[6].GetComponent<Renderer>().material.mainTexture = msrtextures[bodysave];
		bodymaterial[7].GetComponent<Renderer>().material.mainTexture = msrtextures[bodysave];
		bodymaterial[8].GetComponent<Renderer>().material.mainTexture = msrtextures[bodysave];
		bodymaterial[9].GetComponent<Renderer>().material.mainTexture = ghillietextures[bodysave];
		// Buttstock slots all use buttstocksave, so a hidden slot's family is read at the same
		// index as the visible one.
		buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[buttstocksave];
		buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = buttstocktextures[buttstocksave];
		buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = msrtextures[buttstocksave];
		buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = handguardtextures[buttstocksave];
		// All seven sights families are indexed by sightssave, even though at most one of them was
		// loaded above.
		sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = msrtextures[sightssave];
		sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = oldsightstextures[sightssave];
		sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = thermaltextures[sightssave];
		sightsmaterial[6].GetComponent<Renderer>().material.mainTexture = doublezoomtextures[sightssave];
		magazinematerial[0].GetComponent<Renderer>().material.mainTexture = magazinetextures[magazinesave];
		magazinematerial[1].GetComponent<Renderer>().material.mainTexture = bodytextures[magazinesave];
		// Same slot mapping as in Startbuild1, with bottomrailsave instead of 0; slots 11 and 12
		// are again left untouched.
		bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		// Slots 15 and 19 read handguardtextures with the bottom rail index, not handguardsave, so
		// they can differ from the handguard group itself.
		bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture = handguardtextures[bottomrailsave];
		bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[17].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[18].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[19].GetComponent<Renderer>().material.mainTexture = handguardtextures[bottomrailsave];
		bottomrailmaterial[20].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[21].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[22].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[23].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[24].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[25].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[26].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[27].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[28].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[29].GetComponent<Renderer>().material.mainTexture = msrtextures[bottomrailsave];
		bottomrailmaterial[30].GetComponent<Renderer>().material.mainTexture = msrtextures[bottomrailsave];
		bottomrailmaterial[31].GetComponent<Renderer>().material.mainTexture = msrtextures[bottomrailsave];
		bottomrailmaterial[32].GetComponent<Renderer>().material.mainTexture = msrtextures[bottomrailsave];
		// These five slots use handguardsave, which also picked the family loaded in the block
		// just before this section.
		handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = handguardtextures[handguardsave];
		handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = handguardtextures[handguardsave];
		handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = msrtextures[handguardsave];
		handguardmaterial[3].GetComponent<Renderer>().material.mainTexture = handguardtextures[handguardsave];
		handguardmaterial[4].GetComponent<Renderer>().material.mainTexture = handguardtextures[handguardsave];
		// All twelve side rail slots read one entry, so the whole side rail always shows a single
		// image.
		siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[6].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[7].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[8].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[9].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[10].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[11].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		// toprailsave indexes both toprailtextures and, for slot 12, pvstextures.
		toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
		toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
		toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
		toprailmaterial[3].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
		toprailmaterial[4].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
		toprailmaterial[5].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
		toprailmaterial[6].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
		toprailmaterial[7].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
		toprailmaterial[8].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
		toprailmaterial[9].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
		toprailmaterial[10].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
		toprailmaterial[11].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
		// The pvs entry is read even when slot 12 is hidden; its renderer is then disabled, so the
		// texture is not drawn.
		toprailmaterial[12].GetComponent<Renderer>().material.mainTexture = pvstextures[toprailsave];
		// Barrel textures come last; nothing in this call changes a part after it is assigned
		// here.
		barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = barreltextures[barrelsave];
		barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = msrtextures[barrelsave];
		barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = barreltextures[barrelsave];
		barrelmaterial[3].GetComponent<Renderer>().material.mainTexture = msrtextures[barrelsave];
		barrelmaterial[4].GetComponent<Renderer>().material.mainTexture = barreltextures[barrelsave];
	}
}
