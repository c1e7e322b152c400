/*
 * Applies saved part visibility and texture choices to the renderers of a tac-style gun model,
 * with the part arrays, texture arrays and save fields all inherited from gunrackmain. Start
 * chooses the path by scene: in scene index 85 it calls Startbuild with an empty key prefix when
 * the "construct" pref is 1, or otherwise calls Startbuild1, which puts slot 0 of each texture
 * array on every part. Startbuild first turns each part renderer on or off from PlayerPrefs flag
 * strings and reads one texture index per part. Outside scene 85 it then loads the chosen texture
 * variants from Resources, and in every scene it finally assigns the textures. The visibility step
 * must run before the loading step, because the loading step decides what to load by reading
 * renderer.enabled.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Overrides Startbuild from gunrackmain, so calls made through a gunrackmain reference reach this
/// version. It also adds Startbuild1, which only Start calls in the shown code.
/// </summary>
public class gunracktac : gunrackmain {

	// Use this for initialization
	public void Start () {



		// With "construct" set to 1 in scene 85, the prefix is empty, so the keys read are the
		// bare names such as "buttstockmaterialon". In that scene Startbuild skips its Resources
		// loading, so it relies on whatever the texture arrays already hold.
		if(Application.loadedLevel == 85 && PlayerPrefs.GetInt("construct") == 1){
			Startbuild (string.Empty);
		}
		else if(Application.loadedLevel == 85){
			// Any other "construct" value in scene 85, including a missing key, falls through to
			// the fixed slot-0 look.
			Startbuild1 (string.Empty);
		}

		// The scene checks below run after any build call and are independent of it. This one only
		// turns the model to -90 degrees about Y.
		if (Application.loadedLevelName == "shootguntac") {
			transform.localEulerAngles = new Vector3(0,-90,0);
		}

		// In either of these two scenes the model is shrunk to 65% and turned to 315 degrees about
		// Y. Both values are set outright, not added to the existing transform.
		if (Application.loadedLevelName == "loadgun" || Application.loadedLevelName == "savegun") {
			transform.localScale = new Vector3(0.65f,0.65f,0.65f);
			transform.localEulerAngles = new Vector3(0,315,0);
		}
	
	}

	/// <summary>
	/// Ignores racknumber and changes no renderer's enabled state. It also loads nothing, so each
	/// array's slot 0 must already hold a texture. The fixed indices require at least 3 body, 3
	/// buttstock, 7 sights, 2 magazine, 7 bottom rail, 2 handguard, 3 side rail, 5 top rail and 4
	/// barrel entries.
	/// </summary>
	public void Startbuild1 (string racknumber){
		bodymaterial [0].GetComponent<Renderer> ().material.mainTexture = tactextures [0];
		bodymaterial [1].GetComponent<Renderer> ().material.mainTexture = tactextures [0];
		bodymaterial [2].GetComponent<Renderer> ().material.mainTexture = tactextures [0];
		buttstockmaterial [0].GetComponent<Renderer> ().material.mainTexture = tactextures [0];
		buttstockmaterial [1].GetComponent<Renderer> ().material.mainTexture = tacpartstextures [0];
		buttstockmaterial [2].GetComponent<Renderer> ().material.mainTexture = tacpartstextures [0];
		sightsmaterial [0].GetComponent<Renderer> ().material.mainTexture = tactextures [0];
		sightsmaterial [1].GetComponent<Renderer> ().material.mainTexture = bar1textures [0];
		sightsmaterial [2].GetComponent<Renderer> ().material.mainTexture = intsightstextures [0];
		sightsmaterial [3].GetComponent<Renderer> ().material.mainTexture = intsightstextures [0];
		sightsmaterial [4].GetComponent<Renderer> ().material.mainTexture = intsightstextures [0];
		sightsmaterial [5].GetComponent<Renderer> ().material.mainTexture = sightstextures [0];
		sightsmaterial [6].GetComponent<Renderer> ().material.mainTexture = thermaltextures [0];
		magazinematerial [0].GetComponent<Renderer> ().material.mainTexture = tactextures [0];
		magazinematerial [1].GetComponent<Renderer> ().material.mainTexture = bar1textures [0];
		bottomrailmaterial [0].GetComponent<Renderer> ().material.mainTexture = tactextures [0];
		bottomrailmaterial [1].GetComponent<Renderer> ().material.mainTexture = tacpartstextures [0];
		bottomrailmaterial [2].GetComponent<Renderer> ().material.mainTexture = tacpartstextures [0];
		bottomrailmaterial [3].GetComponent<Renderer> ().material.mainTexture = tactextures [0];
		bottomrailmaterial [4].GetComponent<Renderer> ().material.mainTexture = tacpartstextures [0];
		bottomrailmaterial [5].GetComponent<Renderer> ().material.mainTexture = tacpartstextures [0];
		bottomrailmaterial [6].GetComponent<Renderer> ().material.mainTexture = tripodtextures [0];
		handguardmaterial [0].GetComponent<Renderer> ().material.mainTexture = tacpartstextures [0];
		handguardmaterial [1].GetComponent<Renderer> ().material.mainTexture = tacpartstextures [0];
		siderailmaterial [0].GetComponent<Renderer> ().material.mainTexture = siderailtextures [0];
		siderailmaterial [1].GetComponent<Renderer> ().material.mainTexture = siderailtextures [0];
		siderailmaterial [2].GetComponent<Renderer> ().material.mainTexture = siderailtextures [0];
		toprailmaterial [0].GetComponent<Renderer> ().material.mainTexture = dsrtextures [0];
		toprailmaterial [1].GetComponent<Renderer> ().material.mainTexture = pvstextures [0];
		toprailmaterial [2].GetComponent<Renderer> ().material.mainTexture = toprailtextures [0];
		toprailmaterial [3].GetComponent<Renderer> ().material.mainTexture = toprailtextures [0];
		toprailmaterial [4].GetComponent<Renderer> ().material.mainTexture = toprailtextures [0];
		barrelmaterial [0].GetComponent<Renderer> ().material.mainTexture = tactextures [0];
		barrelmaterial [1].GetComponent<Renderer> ().material.mainTexture = bar1textures [0];
		barrelmaterial [2].GetComponent<Renderer> ().material.mainTexture = dsrtextures [0];
		barrelmaterial [3].GetComponent<Renderer> ().material.mainTexture = bar1textures [0];
	}

	/// <summary>
	/// racknumber is a key prefix, so separate saved builds live side by side under keys like
	/// racknumber + "barrelmaterialon". The method works in three steps: visibility from the flag
	/// strings, then texture loading outside scene 85, then texture assignment to every part,
	/// whether shown or hidden.
	/// </summary>
	public override void Startbuild (string racknumber){
		// Each pass handles slot s of every part array. The Length and null checks let arrays of
		// different sizes share one loop, and slots at index 36 or above are never touched.
		for (int s = 0; s < 36; s++) {
			if (s < buttstockmaterial.Length && buttstockmaterial [s] != null) {
				// Each "on" pref is a string of '0'/'1' characters, one per slot. A missing key
				// gives an empty string. PadRight(s + 1, '0') makes the string at least s + 1
				// long, so Substring never throws and absent characters count as off. Example:
				// with "0100", s = 1 reads '1' and the renderer is shown. With s = 5 the string
				// pads to "010000" and reads '0', so the renderer is hidden.
				if (PlayerPrefs.GetString (racknumber + "buttstockmaterialon").PadRight (s + 1, '0').Substring (s, 1) == "1") {
					buttstockmaterial [s].GetComponent<Renderer> ().enabled = true;
				} else {
					buttstockmaterial [s].GetComponent<Renderer> ().enabled = false;
				}
			}
			if (s < handguardmaterial.Length && handguardmaterial [s] != null) {
				if (PlayerPrefs.GetString (racknumber + "handguardmaterialon").PadRight (s + 1, '0').Substring (s, 1) == "1") {
					handguardmaterial [s].GetComponent<Renderer> ().enabled = true;
				} else {
					handguardmaterial [s].GetComponent<Renderer> ().enabled = false;
				}
			}
			if (s < magazinematerial.Length && magazinematerial [s] != null) {
				if (PlayerPrefs.GetString (racknumber + "magazinematerialon").PadRight (s + 1, '0').Substring (s, 1) == "1") {
					magazinematerial [s].GetComponent<Renderer> ().enabled = true;
				} else {
					magazinematerial [s].GetComponent<Renderer> ().enabled = false;
				}
			}
			if (s < bottomrailmaterial.Length && bottomrailmaterial [s] != null) {
				if (PlayerPrefs.GetString (racknumber + "bottomrailmaterialon").PadRight (s + 1, '0').Substring (s, 1) == "1") {
					bottomrailmaterial [s].GetComponent<Renderer> ().enabled = true;
				} else {
					bottomrailmaterial [s].GetComponent<Renderer> ().enabled = false;
				}
			}
			if (s < sightsmaterial.Length && sightsmaterial [s] != null) {
				if (PlayerPrefs.GetString (racknumber + "sightsmaterialon").PadRight (s + 1, '0').Substring (s, 1) == "1") {
					sightsmaterial [s].GetComponent<Renderer> ().enabled = true;
					// sightsnumber records the enabled sights slot. If several flags are '1', the
					// loop leaves it at the highest such index.
					sightsnumber = s;
				} else {
					sightsmaterial [s].GetComponent<Renderer> ().enabled = false;
				}
			}
			if (s < siderailmaterial.Length && siderailmaterial [s] != null) {
				if (PlayerPrefs.GetString (racknumber + "siderailmaterialon").PadRight (s + 1, '0').Substring (s, 1) == "1") {
					siderailmaterial [s].GetComponent<Renderer> ().enabled = true;
				} else {
					siderailmaterial [s].GetComponent<Renderer> ().enabled = false;
				}	
			}
			if (s < toprailmaterial.Length && toprailmaterial [s] != null) {
				if (PlayerPrefs.GetString (racknumber + "toprailmaterialon").PadRight (s + 1, '0').Substring (s, 1) == "1") {
					toprailmaterial [s].GetComponent<Renderer> ().enabled = true;
				} else {
					toprailmaterial [s].GetComponent<Renderer> ().enabled = false;
				}	
			}
			if (s < barrelmaterial.Length && barrelmaterial [s] != null) {
				if (PlayerPrefs.GetString (racknumber + "barrelmaterialon").PadRight (s + 1, '0').Substring (s, 1) == "1") {
					barrelmaterial [s].GetComponent<Renderer> ().enabled = true;
				} else {
					barrelmaterial [s].GetComponent<Renderer> ().enabled = false;
				}	
			}
		}

		// Missing keys read as 0. The final assignments use these numbers directly as indices into
		// the texture arrays, so each must be a valid index for every array it selects from. The
		// loading blocks only react to values 0 to 4.
		bodysave = PlayerPrefs.GetInt (racknumber + "bodymaterial");
		buttstocksave = PlayerPrefs.GetInt (racknumber + "buttstockmaterial");
		handguardsave = PlayerPrefs.GetInt (racknumber + "handguardmaterial");
		magazinesave = PlayerPrefs.GetInt (racknumber + "magazinematerial");
		bottomrailsave = PlayerPrefs.GetInt (racknumber + "bottomrailmaterial");
		sightssave = PlayerPrefs.GetInt (racknumber + "sightsmaterial");
		siderailsave = PlayerPrefs.GetInt (racknumber + "siderailmaterial");
		toprailsave = PlayerPrefs.GetInt (racknumber + "toprailmaterial");
		barrelsave = PlayerPrefs.GetInt (racknumber + "barrelmaterial");
		frontsave = PlayerPrefs.GetInt (racknumber + "frontmaterial");
			
		// Only one "0" is appended per call, so a string several characters short grows by one
		// each time. Example: 7 sights with a stored "0001" becomes "00010". The visibility loop
		// above has already run, and it treats missing characters as '0' anyway.
		if (PlayerPrefs.GetString (racknumber + "sightsmaterialon").Length < sightsmaterial.Length) {
		
			PlayerPrefs.SetString (racknumber + "sightsmaterialon", string.Empty + PlayerPrefs.GetString (racknumber + "sightsmaterialon") + "0");
	
		}

		// Each block below loads just the one variant named by the saved index into that same
		// slot, overwriting what was there. Example: bodysave 2 loads "tac50_c" into
		// tactextures[2]. Several parts share tactextures, tacpartstextures, bar1textures and
		// dsrtextures, so one call can fill several slots of one array.
		if (Application.loadedLevel != 85) {
			// The body and the side rail are loaded no matter which renderers are enabled. The
			// other parts load only when a matching renderer was switched on above.
			if (bodysave == 0) {
				tactextures [0] = (Texture2D)Resources.Load ("tac50_a");
			} else if (bodysave == 1) {
				tactextures [1] = (Texture2D)Resources.Load ("tac50_b");
			} else if (bodysave == 2) {
				tactextures [2] = (Texture2D)Resources.Load ("tac50_c");
			} else if (bodysave == 3) {
				tactextures [3] = (Texture2D)Resources.Load ("tac50_d");
			} else if (bodysave == 4) {
				tactextures [4] = (Texture2D)Resources.Load ("tac50_e");
			}

			// Buttstock slot 0 takes its texture from tactextures, while slots 1 and 2 use
			// tacpartstextures. This matches the split in the assignments at the end.
			if (buttstockmaterial [0].GetComponent<Renderer> ().enabled) {
				if (buttstocksave == 0) {
					tactextures [0] = (Texture2D)Resources.Load ("tac50_a");
				} else if (buttstocksave == 1) {
					tactextures [1] = (Texture2D)Resources.Load ("tac50_b");
				} else if (buttstocksave == 2) {
					tactextures [2] = (Texture2D)Resources.Load ("tac50_c");
				} else if (buttstocksave == 3) {
					tactextures [3] = (Texture2D)Resources.Load ("tac50_d");
				} else if (buttstocksave == 4) {
					tactextures [4] = (Texture2D)Resources.Load ("tac50_e");
				}
			}

			if (buttstockmaterial [1].GetComponent<Renderer> ().enabled || buttstockmaterial [2].GetComponent<Renderer> ().enabled) {
				if (buttstocksave == 0) {
					tacpartstextures [0] = (Texture2D)Resources.Load ("tac50_parts_a");
				} else if (buttstocksave == 1) {
					tacpartstextures [1] = (Texture2D)Resources.Load ("tac50_parts_b");
				} else if (buttstocksave == 2) {
					tacpartstextures [2] = (Texture2D)Resources.Load ("tac50_parts_c");
				} else if (buttstocksave == 3) {
					tacpartstextures [3] = (Texture2D)Resources.Load ("tac50_parts_d");
				} else if (buttstocksave == 4) {
					tacpartstextures [4] = (Texture2D)Resources.Load ("tac50_parts_e");
				}
			}

			// This is an else-if chain, so only the first enabled sights group in the order 0, 1,
			// 2-4, 5, 6 has its array loaded. The other sights arrays keep their current slot
			// contents, which the final assignment still writes to the hidden sights renderers.
			if (sightsmaterial [0].GetComponent<Renderer> ().enabled) {
				if (sightssave == 0) {
					tactextures [0] = (Texture2D)Resources.Load ("tac50_a");
				} else if (sightssave == 1) {
					tactextures [1] = (Texture2D)Resources.Load ("tac50_b");
				} else if (sightssave == 2) {
					tactextures [2] = (Texture2D)Resources.Load ("tac50_c");
				} else if (sightssave == 3) {
					tactextures [3] = (Texture2D)Resources.Load ("tac50_d");
				} else if (sightssave == 4) {
					tactextures [4] = (Texture2D)Resources.Load ("tac50_e");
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
			} else if (sightsmaterial [2].GetComponent<Renderer> ().enabled || sightsmaterial [3].GetComponent<Renderer> ().enabled || sightsmaterial [4].GetComponent<Renderer> ().enabled) {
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
			} else if (sightsmaterial [6].GetComponent<Renderer> ().enabled) {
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

			// The two magazine checks are separate ifs, so when both slots are visible both
			// tactextures and bar1textures get loaded.
			if (magazinematerial [0].GetComponent<Renderer> ().enabled) {
				if (magazinesave == 0) {
					tactextures [0] = (Texture2D)Resources.Load ("tac50_a");
				} else if (magazinesave == 1) {
					tactextures [1] = (Texture2D)Resources.Load ("tac50_b");
				} else if (magazinesave == 2) {
					tactextures [2] = (Texture2D)Resources.Load ("tac50_c");
				} else if (magazinesave == 3) {
					tactextures [3] = (Texture2D)Resources.Load ("tac50_d");
				} else if (magazinesave == 4) {
					tactextures [4] = (Texture2D)Resources.Load ("tac50_e");
				}
			}
			// bar1textures gets "bar1_" names here and in the sights block, but "b1_" names in the
			// barrel block further down. For a shared index, whichever block runs last decides the
			// slot's content.
			if (magazinematerial [1].GetComponent<Renderer> ().enabled) {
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

			// Barrel slots 1 and 3 share bar1textures. Slot 2 is tested on its own below, so it
			// can load alongside slot 0 or slots 1/3.
			if (barrelmaterial [0].GetComponent<Renderer> ().enabled) {
				if (barrelsave == 0) {
					tactextures [0] = (Texture2D)Resources.Load ("tac50_a");
				} else if (barrelsave == 1) {
					tactextures [1] = (Texture2D)Resources.Load ("tac50_b");
				} else if (barrelsave == 2) {
					tactextures [2] = (Texture2D)Resources.Load ("tac50_c");
				} else if (barrelsave == 3) {
					tactextures [3] = (Texture2D)Resources.Load ("tac50_d");
				} else if (barrelsave == 4) {
					tactextures [4] = (Texture2D)Resources.Load ("tac50_e");
				}
			} else if (barrelmaterial [1].GetComponent<Renderer> ().enabled || barrelmaterial [3].GetComponent<Renderer> ().enabled) {
				if (barrelsave == 0) {
					bar1textures [0] = (Texture2D)Resources.Load ("b1_a");
				} else if (barrelsave == 1) {
					bar1textures [1] = (Texture2D)Resources.Load ("b1_b");
				} else if (barrelsave == 2) {
					bar1textures [2] = (Texture2D)Resources.Load ("b1_c");
				} else if (barrelsave == 3) {
					bar1textures [3] = (Texture2D)Resources.Load ("b1_d");
				} else if (barrelsave == 4) {
					bar1textures [4] = (Texture2D)Resources.Load ("b1_e");
				}
			}

			// dsrtextures is also written by the top-rail block further down, which runs after
			// this one and replaces the slot if both use the same index.
			if (barrelmaterial [2].GetComponent<Renderer> ().enabled) {
				if (barrelsave == 0) {
					dsrtextures [0] = (Texture2D)Resources.Load ("DSR_a");
				} else if (barrelsave == 1) {
					dsrtextures [1] = (Texture2D)Resources.Load ("DSR_b");
				} else if (barrelsave == 2) {
					dsrtextures [2] = (Texture2D)Resources.Load ("DSR_c");
				} else if (barrelsave == 3) {
					dsrtextures [3] = (Texture2D)Resources.Load ("DSR_d");
				} else if (barrelsave == 4) {
					dsrtextures [4] = (Texture2D)Resources.Load ("DSR_e");
				}
			}

			// Bottom rail slots 0 and 3 use tactextures, slots 1, 2, 4 and 5 use tacpartstextures,
			// and slot 6 uses tripodtextures. As an else-if chain, only the first matching group
			// loads.
			if (bottomrailmaterial [0].GetComponent<Renderer> ().enabled || bottomrailmaterial [3].GetComponent<Renderer> ().enabled) {
				if (bottomrailsave == 0) {
					tactextures [0] = (Texture2D)Resources.Load ("tac50_a");
				} else if (bottomrailsave == 1) {
					tactextures [1] = (Texture2D)Resources.Load ("tac50_b");
				} else if (bottomrailsave == 2) {
					tactextures [2] = (Texture2D)Resources.Load ("tac50_c");
				} else if (bottomrailsave == 3) {
					tactextures [3] = (Texture2D)Resources.Load ("tac50_d");
				} else if (bottomrailsave == 4) {
					tactextures [4] = (Texture2D)Resources.Load ("tac50_e");
				}
			} else if (bottomrailmaterial [1].GetComponent<Renderer> ().enabled || bottomrailmaterial [2].GetComponent<Renderer> ().enabled || bottomrailmaterial [4].GetComponent<Renderer> ().enabled || bottomrailmaterial [5].GetComponent<Renderer> ().enabled) {
				if (bottomrailsave == 0) {
					tacpartstextures [0] = (Texture2D)Resources.Load ("tac50_parts_a");
				} else if (bottomrailsave == 1) {
					tacpartstextures [1] = (Texture2D)Resources.Load ("tac50_parts_b");
				} else if (bottomrailsave == 2) {
					tacpartstextures [2] = (Texture2D)Resources.Load ("tac50_parts_c");
				} else if (bottomrailsave == 3) {
					tacpartstextures [3] = (Texture2D)Resources.Load ("tac50_parts_d");
				} else if (bottomrailsave == 4) {
					tacpartstextures [4] = (Texture2D)Resources.Load ("tac50_parts_e");
				}
			} else if (bottomrailmaterial [6].GetComponent<Renderer> ().enabled) {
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
			}

			// siderailtextures and the top-rail branch below both load the same "side_Top_rail"
			// variants, each into its own array.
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

			// Top rail slot 0 draws from dsrtextures, slot 1 from pvstextures, and slots 2 to 4
			// from toprailtextures. Only the first enabled group in that order loads.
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
			} else if (toprailmaterial [2].GetComponent<Renderer> ().enabled || toprailmaterial [3].GetComponent<Renderer> ().enabled || toprailmaterial [4].GetComponent<Renderer> ().enabled) {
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

			// The handguard shares tacpartstextures with the buttstock and the bottom rail. When
			// saved indices match, the slot is loaded again with the same variant.
			if (handguardmaterial [0].GetComponent<Renderer> ().enabled || handguardmaterial [1].GetComponent<Renderer> ().enabled) {
				if (handguardsave == 0) {
					tacpartstextures [0] = (Texture2D)Resources.Load ("tac50_parts_a");
				} else if (handguardsave == 1) {
					tacpartstextures [1] = (Texture2D)Resources.Load ("tac50_parts_b");
				} else if (handguardsave == 2) {
					tacpartstextures [2] = (Texture2D)Resources.Load ("tac50_parts_c");
				} else if (handguardsave == 3) {
					tacpartstextures [3] = (Texture2D)Resources.Load ("tac50_parts_d");
				} else if (handguardsave == 4) {
					tacpartstextures [4] = (Texture2D)Resources.Load ("tac50_parts_e");
				}
			}
		
		}


		// This step runs in every scene, scene 85 included, where nothing was loaded. Every
		// renderer gets a texture whether or not it is enabled. If the saved index picks a slot
		// that was never filled, the renderer receives whatever that slot already holds.
		bodymaterial[0].GetComponent<Renderer> ().material.mainTexture = tactextures [bodysave];
		bodymaterial [1].GetComponent<Renderer> ().material.mainTexture = tactextures [bodysave];
		bodymaterial [2].GetComponent<Renderer> ().material.mainTexture = tactextures [bodysave];
		buttstockmaterial [0].GetComponent<Renderer> ().material.mainTexture = tactextures [buttstocksave];
		buttstockmaterial [1].GetComponent<Renderer> ().material.mainTexture = tacpartstextures [buttstocksave];
		buttstockmaterial [2].GetComponent<Renderer> ().material.mainTexture = tacpartstextures [buttstocksave];
		sightsmaterial [0].GetComponent<Renderer> ().material.mainTexture = tactextures [sightssave];
		// All seven sights renderers use the single sightssave index, although each draws from its
		// own array.
		sightsmaterial [1].GetComponent<Renderer> ().material.mainTexture = bar1textures [sightssave];
		sightsmaterial [2].GetComponent<Renderer> ().material.mainTexture = intsightstextures [sightssave];
		sightsmaterial [3].GetComponent<Renderer> ().material.mainTexture = intsightstextures [sightssave];
		sightsmaterial [4].GetComponent<Renderer> ().material.mainTexture = intsightstextures [sightssave];
		sightsmaterial [5].GetComponent<Renderer> ().material.mainTexture = sightstextures [sightssave];
		sightsmaterial [6].GetComponent<Renderer> ().material.mainTexture = thermaltextures [sightssave];
		magazinematerial[0].GetComponent<Renderer> ().material.mainTexture = tactextures [magazinesave];
		magazinematerial [1].GetComponent<Renderer> ().material.mainTexture = bar1textures [magazinesave];
		bottomrailmaterial [0].GetComponent<Renderer> ().material.mainTexture = tactextures [bottomrailsave];
		bottomrailmaterial [1].GetComponent<Renderer> ().material.mainTexture = tacpartstextures [bottomrailsave];
		bottomrailmaterial [2].GetComponent<Renderer> ().material.mainTexture = tacpartstextures [bottomrailsave];
		bottomrailmaterial [3].GetComponent<Renderer> ().material.mainTexture = tactextures [bottomrailsave];
		bottomrailmaterial [4].GetComponent<Renderer> ().material.mainTexture = tacpartstextures [bottomrailsave];
		bottomrailmaterial [5].GetComponent<Renderer> ().material.mainTexture = tacpartstextures [bottomrailsave];
		bottomrailmaterial [6].GetComponent<Renderer> ().material.mainTexture = tripodtextures [bottomrailsave];
		handguardmaterial [0].GetComponent<Renderer> ().material.mainTexture = tacpartstextures [handguardsave];
		handguardmaterial [1].GetComponent<Renderer> ().material.mainTexture = tacpartstextures [handguardsave];
		// The three side-rail renderers always share one texture, chosen by siderailsave.
		siderailmaterial [0].GetComponent<Renderer> ().material.mainTexture = siderailtextures [siderailsave];
		siderailmaterial [1].GetComponent<Renderer> ().material.mainTexture = siderailtextures [siderailsave];
		siderailmaterial [2].GetComponent<Renderer> ().material.mainTexture = siderailtextures [siderailsave];
		toprailmaterial [0].GetComponent<Renderer> ().material.mainTexture = dsrtextures [toprailsave];
		toprailmaterial [1].GetComponent<Renderer> ().material.mainTexture = pvstextures [toprailsave];
		toprailmaterial [2].GetComponent<Renderer> ().material.mainTexture = toprailtextures [toprailsave];
		toprailmaterial [3].GetComponent<Renderer> ().material.mainTexture = toprailtextures [toprailsave];
		toprailmaterial [4].GetComponent<Renderer> ().material.mainTexture = toprailtextures [toprailsave];
		// Barrel slots 1 and 3 both read bar1textures[barrelsave]. That slot may have been filled
		// by the sights, magazine or barrel loads, depending on which ran last.
		barrelmaterial [0].GetComponent<Renderer> ().material.mainTexture = tactextures [barrelsave];
		barrelmaterial [1].GetComponent<Renderer> ().material.mainTexture = bar1textures [barrelsave];
		barrelmaterial [2].GetComponent<Renderer> ().material.mainTexture = dsrtextures [barrelsave];
		barrelmaterial [3].GetComponent<Renderer> ().material.mainTexture = bar1textures [barrelsave];
	
	}
}
