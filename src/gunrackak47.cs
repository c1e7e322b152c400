/*
 * Dresses a modular rifle model in which each attachment slot holds several alternative meshes in
 * an array: the code turns their renderers on or off and gives each one a texture. Start chooses
 * the path from the loaded scene. On level 24 it either restores a saved build through Startbuild
 * or applies a fixed look through Startbuild1, and then it sets scale and rotation for certain
 * scenes. Startbuild works in order: it reads per-part visibility strings and integer variant
 * indices from PlayerPrefs, loads only the texture variants the visible parts need from Resources
 * into the texture arrays, and then points every part's material at the slot chosen by its saved
 * index. The part arrays and texture arrays are inherited from gunrackmain and are shared across
 * parts, so one texture array can receive loads at several indices during a single build.
 */
using UnityEngine;

/// <summary>
/// Overrides Startbuild and adds Start and Startbuild1. Every array read or written here is
/// inherited, so the fixed indices used below require those arrays to be at least that long, with
/// non-null entries that carry a Renderer.
/// </summary>
public class gunrackak47 : gunrackmain
{
		// Use this for initialization
		public void Start ()
		{
				
				
		// Level 24 is the only scene where Start builds the rack itself. A stored construct value
		// of 1 restores the saved configuration. Any other value falls back to the fixed slot-0
		// textures, and that includes a missing key, which PlayerPrefs.GetInt reads as 0. Every
		// other level calls neither build method here.
		if (Application.loadedLevel ==24 && PlayerPrefs.GetInt ("construct") == 1) {
						// An empty prefix makes Startbuild read the bare keys, such as
						// bodymaterial and frontmaterialon, with nothing prepended.
						Startbuild (string.Empty);
				} 
				else if (Application.loadedLevel ==24) {
						// The fallback path only sets textures. It leaves each renderer's enabled
						// state as it already is and never touches PlayerPrefs or Resources.
						Startbuild1 (string.Empty);
				}
		
			
			
				// The transform adjustments run after any build and are independent of it. This
				// check uses the scene name and the one below uses the build index, so a scene
				// matching both ends with the second pose, because that one is applied last.
				if (Application.loadedLevelName == "shootgunak47") {
						// Uniform scale of 1.5 on every axis, set relative to the parent.
						transform.localScale = new Vector3 (1.5f, 1.5f, 1.5f);
						// localEulerAngles replaces the local rotation outright rather than adding
						// to it, so the result is exactly -90 degrees about Y, whatever the
						// starting rotation was.
						transform.localEulerAngles = new Vector3 (0, -90, 0);
				
				}
				// Build indices 2 and 3 share one pose. Scale is 1.35 on each axis and the
				// rotation is 315 degrees about Y, which is the same orientation as -45 degrees.
				if (Application.loadedLevel == 2 || Application.loadedLevel == 3) {
						transform.localScale = new Vector3 (1.35f, 1.35f, 1.35f);
						transform.localEulerAngles = new Vector3 (0, 315, 0);
				}
		}

		/// <summary>
		/// Applies the default appearance: every entry of every part array gets slot 0 of its
		/// texture set, so slot 0 of each texture array must already hold a texture. The pairing of
		/// part entries to texture sets is the same one Startbuild uses in its final pass, so the
		/// two methods differ only in which slot is chosen. There is no null or length check, so
		/// the arrays need at least these counts: 3 body, 12 handle, 7 buttstock, 5 sights, 5
		/// magazine, 6 barrel, 15 bottom rail, 6 handguard, 15 side rail and 8 top rail.
		/// </summary>
		public void Startbuild1 (string racknumber)
		{
			
				// Reading Renderer.material gives that renderer its own material instance, so
				// setting mainTexture here affects only this part and not other objects that
				// started with the same material. The three body entries all take body slot 0.
				bodymaterial [0].GetComponent<Renderer> ().material.mainTexture = bodytextures [0];


				bodymaterial [1].GetComponent<Renderer> ().material.mainTexture = bodytextures [0];

				

				bodymaterial [2].GetComponent<Renderer> ().material.mainTexture = bodytextures [0];

		
		
				// Handle entries 0 to 8 use the ak4 set, the same set the barrel's last three
				// entries use below.
				handlematerial [0].GetComponent<Renderer> ().material.mainTexture = ak4textures [0];
		

				handlematerial [1].GetComponent<Renderer> ().material.mainTexture = ak4textures [0];
		

				handlematerial [2].GetComponent<Renderer> ().material.mainTexture = ak4textures [0];
		

				handlematerial [3].GetComponent<Renderer> ().material.mainTexture = ak4textures [0];
		

				handlematerial [4].GetComponent<Renderer> ().material.mainTexture = ak4textures [0];
		

				handlematerial [5].GetComponent<Renderer> ().material.mainTexture = ak4textures [0];
		

				handlematerial [6].GetComponent<Renderer> ().material.mainTexture = ak4textures [0];
		

				handlematerial [7].GetComponent<Renderer> ().material.mainTexture = ak4textures [0];
		

				handlematerial [8].GetComponent<Renderer> ().material.mainTexture = ak4textures [0];
		

				// The last three handle entries switch to the scar barrel set. That set is also
				// used by side rail entries 9 to 14.
				handlematerial [9].GetComponent<Renderer> ().material.mainTexture = scarbarreltextures [0];
		

				handlematerial [10].GetComponent<Renderer> ().material.mainTexture = scarbarreltextures [0];
		

				handlematerial [11].GetComponent<Renderer> ().material.mainTexture = scarbarreltextures [0];
		

				// The buttstock mixes four texture sets by entry: 0 to 2 use ak1, 3 and 4 use ak2,
				// 5 uses the m4a1 set, and 6 uses the buttstock set.
				buttstockmaterial [0].GetComponent<Renderer> ().material.mainTexture = ak1textures [0];
		

				buttstockmaterial [1].GetComponent<Renderer> ().material.mainTexture = ak1textures [0];
		

				buttstockmaterial [2].GetComponent<Renderer> ().material.mainTexture = ak1textures [0];
		

				buttstockmaterial [3].GetComponent<Renderer> ().material.mainTexture = ak2textures [0];
		

				buttstockmaterial [4].GetComponent<Renderer> ().material.mainTexture = ak2textures [0];
		

				buttstockmaterial [5].GetComponent<Renderer> ().material.mainTexture = m4a1textures [0];
		

				buttstockmaterial [6].GetComponent<Renderer> ().material.mainTexture = buttstocktextures [0];
		

				// Sights entries 0 to 3 share one set. Entry 4 is the only one that uses the
				// thermal set.
				sightsmaterial [0].GetComponent<Renderer> ().material.mainTexture = sightstextures [0];
		

				sightsmaterial [1].GetComponent<Renderer> ().material.mainTexture = sightstextures [0];
		

				sightsmaterial [2].GetComponent<Renderer> ().material.mainTexture = sightstextures [0];
		

				sightsmaterial [3].GetComponent<Renderer> ().material.mainTexture = sightstextures [0];
		

				sightsmaterial [4].GetComponent<Renderer> ().material.mainTexture = thermaltextures [0];
		

				// Magazine entries 0 and 1 reuse the body set. Entries 2 and 3 use the magazine
				// set, and entry 4 uses the drum set.
				magazinematerial [0].GetComponent<Renderer> ().material.mainTexture = bodytextures [0];
		

				magazinematerial [1].GetComponent<Renderer> ().material.mainTexture = bodytextures [0];
		

				magazinematerial [2].GetComponent<Renderer> ().material.mainTexture = magazinetextures [0];
		

				magazinematerial [3].GetComponent<Renderer> ().material.mainTexture = magazinetextures [0];
		

				magazinematerial [4].GetComponent<Renderer> ().material.mainTexture = drumtextures [0];
		

				// Barrel entries 0 to 2 also reuse the body set. Entries 3 to 5 take ak4, like the
				// front handle.
				barrelmaterial [0].GetComponent<Renderer> ().material.mainTexture = bodytextures [0];
		

				barrelmaterial [1].GetComponent<Renderer> ().material.mainTexture = bodytextures [0];
		

				barrelmaterial [2].GetComponent<Renderer> ().material.mainTexture = bodytextures [0];
		

				barrelmaterial [3].GetComponent<Renderer> ().material.mainTexture = ak4textures [0];
		

				barrelmaterial [4].GetComponent<Renderer> ().material.mainTexture = ak4textures [0];
		

				barrelmaterial [5].GetComponent<Renderer> ().material.mainTexture = ak4textures [0];
		

				// The bottom rail has fifteen entries over three sets: 0 and 1 use the handgrip
				// set, 2 to 4 and 9 to 14 use the bottom rail set, and 5 to 8 use ak3.
				bottomrailmaterial [0].GetComponent<Renderer> ().material.mainTexture = handgriptextures [0];
		

				bottomrailmaterial [1].GetComponent<Renderer> ().material.mainTexture = handgriptextures [0];
		

				bottomrailmaterial [2].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		

				bottomrailmaterial [3].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		

				bottomrailmaterial [4].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		

				// These four entries use ak3, the set that handguard entries 3 to 5 also draw
				// from.
				bottomrailmaterial [5].GetComponent<Renderer> ().material.mainTexture = ak3textures [0];
		

				bottomrailmaterial [6].GetComponent<Renderer> ().material.mainTexture = ak3textures [0];
		

				bottomrailmaterial [7].GetComponent<Renderer> ().material.mainTexture = ak3textures [0];
		

				bottomrailmaterial [8].GetComponent<Renderer> ().material.mainTexture = ak3textures [0];
		

				bottomrailmaterial [9].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		

				bottomrailmaterial [10].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		

				bottomrailmaterial [11].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		

				bottomrailmaterial [12].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		

				bottomrailmaterial [13].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		

				bottomrailmaterial [14].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		

				// Handguard entry 0 uses ak1, entries 1 and 2 use ak2, and entries 3 to 5 use ak3,
				// all three sets shared with other parts.
				handguardmaterial [0].GetComponent<Renderer> ().material.mainTexture = ak1textures [0];
		

				handguardmaterial [1].GetComponent<Renderer> ().material.mainTexture = ak2textures [0];
		

				handguardmaterial [2].GetComponent<Renderer> ().material.mainTexture = ak2textures [0];
		

				handguardmaterial [3].GetComponent<Renderer> ().material.mainTexture = ak3textures [0];
		

				handguardmaterial [4].GetComponent<Renderer> ().material.mainTexture = ak3textures [0];
		

				handguardmaterial [5].GetComponent<Renderer> ().material.mainTexture = ak3textures [0];
		

				// Side rail entries 0 to 8 use the side rail set, and 9 to 14 use the scar barrel
				// set.
				siderailmaterial [0].GetComponent<Renderer> ().material.mainTexture = siderailtextures [0];
		

				siderailmaterial [1].GetComponent<Renderer> ().material.mainTexture = siderailtextures [0];
		

				siderailmaterial [2].GetComponent<Renderer> ().material.mainTexture = siderailtextures [0];
		

				siderailmaterial [3].GetComponent<Renderer> ().material.mainTexture = siderailtextures [0];
		

				siderailmaterial [4].GetComponent<Renderer> ().material.mainTexture = siderailtextures [0];
		

				siderailmaterial [5].GetComponent<Renderer> ().material.mainTexture = siderailtextures [0];
		

				siderailmaterial [6].GetComponent<Renderer> ().material.mainTexture = siderailtextures [0];
		

				siderailmaterial [7].GetComponent<Renderer> ().material.mainTexture = siderailtextures [0];
		

				siderailmaterial [8].GetComponent<Renderer> ().material.mainTexture = siderailtextures [0];
		

				siderailmaterial [9].GetComponent<Renderer> ().material.mainTexture = scarbarreltextures [0];
		

				siderailmaterial [10].GetComponent<Renderer> ().material.mainTexture = scarbarreltextures [0];
		

				siderailmaterial [11].GetComponent<Renderer> ().material.mainTexture = scarbarreltextures [0];
		

				siderailmaterial [12].GetComponent<Renderer> ().material.mainTexture = scarbarreltextures [0];
		

				siderailmaterial [13].GetComponent<Renderer> ().material.mainTexture = scarbarreltextures [0];
		

				siderailmaterial [14].GetComponent<Renderer> ().material.mainTexture = scarbarreltextures [0];
		

				// All eight top rail entries share one set.
				toprailmaterial [0].GetComponent<Renderer> ().material.mainTexture = toprailtextures [0];
		

				toprailmaterial [1].GetComponent<Renderer> ().material.mainTexture = toprailtextures [0];
		

				toprailmaterial [2].GetComponent<Renderer> ().material.mainTexture = toprailtextures [0];
		

				toprailmaterial [3].GetComponent<Renderer> ().material.mainTexture = toprailtextures [0];
		

				toprailmaterial [4].GetComponent<Renderer> ().material.mainTexture = toprailtextures [0];
		

				toprailmaterial [5].GetComponent<Renderer> ().material.mainTexture = toprailtextures [0];
		

				toprailmaterial [6].GetComponent<Renderer> ().material.mainTexture = toprailtextures [0];
		

				toprailmaterial [7].GetComponent<Renderer> ().material.mainTexture = toprailtextures [0];

	}
		
		

	
		

		/// <summary>
		/// Restores a saved build in three passes whose order matters. First it switches renderers
		/// on or off from per-part flag strings. Then it loads textures from Resources only for the
		/// variants the now-visible parts need. Last it assigns every part's material from the
		/// texture arrays by saved index. The loading pass reads the enabled flags the first pass
		/// just set, so swapping the two would load textures for the previous visibility state.
		/// racknumber is prepended to every key, so different prefixes read separate saved sets.
		/// </summary>
		public override void Startbuild (string racknumber)
		{
				// 36 is the cap on how many entries per array can be toggled here. The i < Length
				// tests let shorter arrays drop out, and null entries are skipped, so unlike the
				// later passes this loop tolerates short or sparse arrays. Each flag string is
				// fetched from PlayerPrefs again on every iteration.
				for (int i=0; i<36; i++) {
						// The handle array's flags are stored under frontmaterialon, matching the
						// frontmaterial key that holds its variant index.
						if (i < handlematerial.Length && handlematerial [i] != null) {
								// Character i of the saved string is '1' to show entry i, and any
								// other character hides it. A missing key or a string shorter than
								// the array hides the entries past its end.
								if (PlayerPrefs.GetString (racknumber + "frontmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
										handlematerial [i].GetComponent<Renderer> ().enabled = true;
								} else {
										handlematerial [i].GetComponent<Renderer> ().enabled = false;
								}
						}
						
						// Worked case for the buttstock: with "0010000" saved, only entry 2 passes
						// the test, because character 2 is the only '1'. Entries 0, 1 and 3 to 6
						// are hidden.
						if (i < buttstockmaterial.Length && buttstockmaterial [i] != null) {
								if (PlayerPrefs.GetString (racknumber + "buttstockmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
										buttstockmaterial [i].GetComponent<Renderer> ().enabled = true;
								} else {
										buttstockmaterial [i].GetComponent<Renderer> ().enabled = false;
								}
						}
						// Visibility set here later decides which of ak1, ak2 or ak3 is loaded for
						// the handguard.
						if (i < handguardmaterial.Length && handguardmaterial [i] != null) {
								if (PlayerPrefs.GetString (racknumber + "handguardmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
										handguardmaterial [i].GetComponent<Renderer> ().enabled = true;
								} else {
										handguardmaterial [i].GetComponent<Renderer> ().enabled = false;
								}
						}
						// Magazine visibility selects whether body, magazine or drum textures are
						// loaded below.
						if (i < magazinematerial.Length && magazinematerial [i] != null) {
								if (PlayerPrefs.GetString (racknumber + "magazinematerialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
										magazinematerial [i].GetComponent<Renderer> ().enabled = true;
								} else {
										magazinematerial [i].GetComponent<Renderer> ().enabled = false;
								}
						}
						// With "01" saved and fifteen bottom rail entries, entry 1 is shown. For i
						// from 2 to 14 the padding supplies '0', so entries 0 and 2 through 14 are
						// hidden.
						if (i < bottomrailmaterial.Length && bottomrailmaterial [i] != null) {
								if (PlayerPrefs.GetString (racknumber + "bottomrailmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
										bottomrailmaterial [i].GetComponent<Renderer> ().enabled = true;
								} else {
										bottomrailmaterial [i].GetComponent<Renderer> ().enabled = false;
								}
						}
						// Besides toggling renderers, this branch stores in sightsnumber the index
						// of the last sights flag equal to '1'. Because i ascends, "01010" leaves
						// it at 3. If no flag is '1', sightsnumber keeps the value it had before
						// this call.
						if (i < sightsmaterial.Length && sightsmaterial [i] != null) {
								if (PlayerPrefs.GetString (racknumber + "sightsmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
										sightsmaterial [i].GetComponent<Renderer> ().enabled = true;
										sightsnumber = i;
								} else {
										sightsmaterial [i].GetComponent<Renderer> ().enabled = false;
								}
						}
						// Side rail visibility later chooses between the side rail and scar barrel
						// sets.
						if (i < siderailmaterial.Length && siderailmaterial [i] != null) {
								if (PlayerPrefs.GetString (racknumber + "siderailmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
										siderailmaterial [i].GetComponent<Renderer> ().enabled = true;
								} else {
										siderailmaterial [i].GetComponent<Renderer> ().enabled = false;
								}
						}
						// Top rail visibility decides whether any top rail texture is loaded at
						// all.
						if (i < toprailmaterial.Length && toprailmaterial [i] != null) {
								if (PlayerPrefs.GetString (racknumber + "toprailmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
										toprailmaterial [i].GetComponent<Renderer> ().enabled = true;
								} else {
										toprailmaterial [i].GetComponent<Renderer> ().enabled = false;
								}
						}
						// Barrel visibility drives loads into both the body and ak4 arrays.
						if (i < barrelmaterial.Length && barrelmaterial [i] != null) {
								if (PlayerPrefs.GetString (racknumber + "barrelmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
										barrelmaterial [i].GetComponent<Renderer> ().enabled = true;
								} else {
										barrelmaterial [i].GetComponent<Renderer> ().enabled = false;
								}
						}
				}
		
				// After the loop, a sights flag string shorter than the sights array gets exactly
				// one '0' appended and is written back. A 2-character string with five sights
				// entries becomes 3 characters, and a missing key, read as an empty string,
				// becomes "0". The added '0' matches what the padding already assumed for that
				// position, so visibility does not change.
				if(PlayerPrefs.GetString(racknumber +"sightsmaterialon").Length<sightsmaterial.Length)
				{
					PlayerPrefs.SetString(racknumber+"sightsmaterialon",""+PlayerPrefs.GetString(racknumber+"sightsmaterialon")+"0");
				}
		
				// A missing key reads as 0, which selects the _a variant below and slot 0 in the
				// final pass. Each value later indexes a texture array directly, so it has to fall
				// within that array's bounds. Values 0 to 4 trigger a Resources load, and any
				// other in-range value reuses whatever that slot already holds.
				bodysave = PlayerPrefs.GetInt (racknumber + "bodymaterial");
				buttstocksave = PlayerPrefs.GetInt (racknumber + "buttstockmaterial");
				handguardsave = PlayerPrefs.GetInt (racknumber + "handguardmaterial");
				magazinesave = PlayerPrefs.GetInt (racknumber + "magazinematerial");
				bottomrailsave = PlayerPrefs.GetInt (racknumber + "bottomrailmaterial");
				sightssave = PlayerPrefs.GetInt (racknumber + "sightsmaterial");
				siderailsave = PlayerPrefs.GetInt (racknumber + "siderailmaterial");
				toprailsave = PlayerPrefs.GetInt (racknumber + "toprailmaterial");
				barrelsave = PlayerPrefs.GetInt (racknumber + "barrelmaterial");
				// The handle entries are textured by frontsave, read from the frontmaterial key.
				frontsave = PlayerPrefs.GetInt (racknumber + "frontmaterial");
		
		
				// Texture loading runs on every level except 24, 2 and 3. Because this is an
				// else-if chain, the loadgun/savegun branch further down is reached only on those
				// three levels, and only if the scene has one of those two names. Otherwise
				// nothing is loaded and the final pass uses whatever the texture arrays already
				// hold.
				if (Application.loadedLevel != 24 && Application.loadedLevel != 2 && Application.loadedLevel != 3) {
						// The body has no visibility gate. Any bodysave from 0 to 4 loads one file
						// into the slot of the same number, for example bodysave 2 puts akbody_c
						// into bodytextures[2], which is the slot the body entries read at the
						// end.
						if (bodysave == 0) {
								bodytextures [0] = (Texture2D)Resources.Load ("akbody_a");
						} else if (bodysave == 1) {
								bodytextures [1] = (Texture2D)Resources.Load ("akbody_b");
						} else if (bodysave == 2) {
								bodytextures [2] = (Texture2D)Resources.Load ("akbody_c");
						} else if (bodysave == 3) {
								bodytextures [3] = (Texture2D)Resources.Load ("akbody_d");
						} else if (bodysave == 4) {
								bodytextures [4] = (Texture2D)Resources.Load ("akbody_e");
						}
			
						// Buttstock entries 0 to 2 all use ak1textures, so each visible one
						// repeats the same load into the same slot. With buttstocksave 1 and
						// entries 0 and 2 visible, ak1_b is placed in ak1textures[1] twice. These
						// checks read entries 0 to 6 without a null or length test.
						if (buttstockmaterial [0].GetComponent<Renderer> ().enabled == true) {
								if (buttstocksave == 0) {
										ak1textures [0] = (Texture2D)Resources.Load ("ak1_a");
								} else if (buttstocksave == 1) {
										ak1textures [1] = (Texture2D)Resources.Load ("ak1_b");		
								} else if (buttstocksave == 2) {
										ak1textures [2] = (Texture2D)Resources.Load ("ak1_c");
								} else if (buttstocksave == 3) {
										ak1textures [3] = (Texture2D)Resources.Load ("ak1_d");
								} else if (buttstocksave == 4) {
										ak1textures [4] = (Texture2D)Resources.Load ("ak1_e");
								}
						}
						// Same selection as the entry above. Only the renderer tested differs, and
						// the target slot stays ak1textures[buttstocksave].
						if (buttstockmaterial [1].GetComponent<Renderer> ().enabled == true) {
								if (buttstocksave == 0) {
										ak1textures [0] = (Texture2D)Resources.Load ("ak1_a");
								} else if (buttstocksave == 1) {
										ak1textures [1] = (Texture2D)Resources.Load ("ak1_b");
								} else if (buttstocksave == 2) {
										ak1textures [2] = (Texture2D)Resources.Load ("ak1_c");
								} else if (buttstocksave == 3) {
										ak1textures [3] = (Texture2D)Resources.Load ("ak1_d");
								} else if (buttstocksave == 4) {
										ak1textures [4] = (Texture2D)Resources.Load ("ak1_e");
								}
						}
						if (buttstockmaterial [2].GetComponent<Renderer> ().enabled == true) {
								if (buttstocksave == 0) {
										ak1textures [0] = (Texture2D)Resources.Load ("ak1_a");
								} else if (buttstocksave == 1) {
										ak1textures [1] = (Texture2D)Resources.Load ("ak1_b");
								} else if (buttstocksave == 2) {
										ak1textures [2] = (Texture2D)Resources.Load ("ak1_c");
								} else if (buttstocksave == 3) {
										ak1textures [3] = (Texture2D)Resources.Load ("ak1_d");
								} else if (buttstocksave == 4) {
										ak1textures [4] = (Texture2D)Resources.Load ("ak1_e");
								}
						}	
			
						// Entries 3 and 4 fill ak2textures. The handguard also loads into
						// ak2textures, with handguardsave, so with buttstocksave 0 and
						// handguardsave 2 both ak2textures[0] and ak2textures[2] can be loaded in
						// one build.
						if (buttstockmaterial [3].GetComponent<Renderer> ().enabled == true) {
								if (buttstocksave == 0) {
										ak2textures [0] = (Texture2D)Resources.Load ("ak2_a");
								} else if (buttstocksave == 1) {
										ak2textures [1] = (Texture2D)Resources.Load ("ak2_b");
								} else if (buttstocksave == 2) {
										ak2textures [2] = (Texture2D)Resources.Load ("ak2_c");
								} else if (buttstocksave == 3) {
										ak2textures [3] = (Texture2D)Resources.Load ("ak2_d");
								} else if (buttstocksave == 4) {
										ak2textures [4] = (Texture2D)Resources.Load ("ak2_e");
								}
						}	
			
						if (buttstockmaterial [4].GetComponent<Renderer> ().enabled == true) {
								if (buttstocksave == 0) {
										ak2textures [0] = (Texture2D)Resources.Load ("ak2_a");
								} else if (buttstocksave == 1) {
										ak2textures [1] = (Texture2D)Resources.Load ("ak2_b");
								} else if (buttstocksave == 2) {
										ak2textures [2] = (Texture2D)Resources.Load ("ak2_c");
								} else if (buttstocksave == 3) {
										ak2textures [3] = (Texture2D)Resources.Load ("ak2_d");
								} else if (buttstocksave == 4) {
										ak2textures [4] = (Texture2D)Resources.Load ("ak2_e");
								}
						}	
			
						// Only buttstock entry 5 uses the m4a1 set. Its slot follows buttstocksave
						// like the others.
						if (buttstockmaterial [5].GetComponent<Renderer> ().enabled == true) {
								if (buttstocksave == 0) {
										m4a1textures [0] = (Texture2D)Resources.Load ("m4A1_main_a");
								} else if (buttstocksave == 1) {
										m4a1textures [1] = (Texture2D)Resources.Load ("m4A1_main_b");
								} else if (buttstocksave == 2) {
										m4a1textures [2] = (Texture2D)Resources.Load ("m4A1_main_c");
								} else if (buttstocksave == 3) {
										m4a1textures [3] = (Texture2D)Resources.Load ("m4A1_main_d");
								} else if (buttstocksave == 4) {
										m4a1textures [4] = (Texture2D)Resources.Load ("m4A1_main_e");
								}
						}	
			
						// Entry 6 is the only buttstock entry using the buttstock set.
						if (buttstockmaterial [6].GetComponent<Renderer> ().enabled == true) {
								if (buttstocksave == 0) {
										buttstocktextures [0] = (Texture2D)Resources.Load ("m4buttstock_2345_a");
								} else if (buttstocksave == 1) {
										buttstocktextures [1] = (Texture2D)Resources.Load ("m4buttstock_2345_b");
								} else if (buttstocksave == 2) {
										buttstocktextures [2] = (Texture2D)Resources.Load ("m4buttstock_2345_c");
								} else if (buttstocksave == 3) {
										buttstocktextures [3] = (Texture2D)Resources.Load ("m4buttstock_2345_d");
								} else if (buttstocksave == 4) {
										buttstocktextures [4] = (Texture2D)Resources.Load ("m4buttstock_2345_e");
								}
						}
						// If any handle entry from 0 to 8 is visible, one ak4 file chosen by
						// frontsave is loaded. The barrel checks below also fill ak4textures, with
						// barrelsave, so frontsave 0 and barrelsave 3 load both ak4textures[0] and
						// ak4textures[3].
						if (handlematerial [0].GetComponent<Renderer> ().enabled == true ||
								handlematerial [1].GetComponent<Renderer> ().enabled == true ||
								handlematerial [2].GetComponent<Renderer> ().enabled == true ||
								handlematerial [3].GetComponent<Renderer> ().enabled == true ||
								handlematerial [4].GetComponent<Renderer> ().enabled == true ||
								handlematerial [5].GetComponent<Renderer> ().enabled == true ||
								handlematerial [6].GetComponent<Renderer> ().enabled == true ||
								handlematerial [7].GetComponent<Renderer> ().enabled == true ||
								handlematerial [8].GetComponent<Renderer> ().enabled == true) {
								if (frontsave == 0) {
										ak4textures [0] = (Texture2D)Resources.Load ("ak4_a");
								} else if (frontsave == 1) {
										ak4textures [1] = (Texture2D)Resources.Load ("ak4_b");
								} else if (frontsave == 2) {
										ak4textures [2] = (Texture2D)Resources.Load ("ak4_c");
								} else if (frontsave == 3) {
										ak4textures [3] = (Texture2D)Resources.Load ("ak4_d");
								} else if (frontsave == 4) {
										ak4textures [4] = (Texture2D)Resources.Load ("ak4_e");
								}
						}	
						// The last three handle entries load the scar barrel set by frontsave. The
						// side rail fallback below writes to the same array with siderailsave.
						if (handlematerial [9].GetComponent<Renderer> ().enabled == true ||
								handlematerial [10].GetComponent<Renderer> ().enabled == true ||
								handlematerial [11].GetComponent<Renderer> ().enabled == true) {
								if (frontsave == 0) {
										scarbarreltextures [0] = (Texture2D)Resources.Load ("scar_3a");
								} else if (frontsave == 1) {
										scarbarreltextures [1] = (Texture2D)Resources.Load ("scar_3b");
								} else if (frontsave == 2) {
										scarbarreltextures [2] = (Texture2D)Resources.Load ("scar_3c");
								} else if (frontsave == 3) {
										scarbarreltextures [3] = (Texture2D)Resources.Load ("scar_3d");
								} else if (frontsave == 4) {
										scarbarreltextures [4] = (Texture2D)Resources.Load ("scar_3e");
								}
						}	
						// Sights entries 0 to 3 all load into sightstextures at sightssave, so any
						// one of them being visible is enough for the final pass to find the file.
						if (sightsmaterial [0].GetComponent<Renderer> ().enabled == true) {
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
						if (sightsmaterial [1].GetComponent<Renderer> ().enabled == true) {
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
						if (sightsmaterial [2].GetComponent<Renderer> ().enabled == true) {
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
			
						if (sightsmaterial [3].GetComponent<Renderer> ().enabled == true) {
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
						// Entry 4 uses the same sightssave index but a different set. With
						// sightssave 3, thermal_d goes to thermaltextures[3].
						if (sightsmaterial [4].GetComponent<Renderer> ().enabled == true) {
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
						// Magazine entries 0 and 1 load body textures, but indexed by
						// magazinesave. bodysave 1 and magazinesave 4 leave akbody_b in slot 1 and
						// akbody_e in slot 4, and each is read by its own parts at the end.
						if (magazinematerial [0].GetComponent<Renderer> ().enabled == true) {
								if (magazinesave == 0) {
										bodytextures [0] = (Texture2D)Resources.Load ("akbody_a");
								} else if (magazinesave == 1) {
										bodytextures [1] = (Texture2D)Resources.Load ("akbody_b");
								} else if (magazinesave == 2) {
										bodytextures [2] = (Texture2D)Resources.Load ("akbody_c");
								} else if (magazinesave == 3) {
										bodytextures [3] = (Texture2D)Resources.Load ("akbody_d");
								} else if (magazinesave == 4) {
										bodytextures [4] = (Texture2D)Resources.Load ("akbody_e");
								}
						}
						if (magazinematerial [1].GetComponent<Renderer> ().enabled == true) {
								if (magazinesave == 0) {
										bodytextures [0] = (Texture2D)Resources.Load ("akbody_a");
								} else if (magazinesave == 1) {
										bodytextures [1] = (Texture2D)Resources.Load ("akbody_b");
								} else if (magazinesave == 2) {
										bodytextures [2] = (Texture2D)Resources.Load ("akbody_c");
								} else if (magazinesave == 3) {
										bodytextures [3] = (Texture2D)Resources.Load ("akbody_d");
								} else if (magazinesave == 4) {
										bodytextures [4] = (Texture2D)Resources.Load ("akbody_e");
								}
						}	
						// Entries 2 and 3 draw on magazinetextures, so either being visible loads
						// the file at magazinesave.
						if (magazinematerial [2].GetComponent<Renderer> ().enabled == true) {
								if (magazinesave == 0) {
										magazinetextures [0] = (Texture2D)Resources.Load ("magazine_a");
								} else if (magazinesave == 1) {
										magazinetextures [1] = (Texture2D)Resources.Load ("magazine_b");
								} else if (magazinesave == 2) {
										magazinetextures [2] = (Texture2D)Resources.Load ("magazine_c");
								} else if (magazinesave == 3) {
										magazinetextures [3] = (Texture2D)Resources.Load ("magazine_d");
								} else if (magazinesave == 4) {
										magazinetextures [4] = (Texture2D)Resources.Load ("magazine_e");
								}
						}	
						if (magazinematerial [3].GetComponent<Renderer> ().enabled == true) {
								if (magazinesave == 0) {
										magazinetextures [0] = (Texture2D)Resources.Load ("magazine_a");
								} else if (magazinesave == 1) {
										magazinetextures [1] = (Texture2D)Resources.Load ("magazine_b");
								} else if (magazinesave == 2) {
										magazinetextures [2] = (Texture2D)Resources.Load ("magazine_c");
								} else if (magazinesave == 3) {
										magazinetextures [3] = (Texture2D)Resources.Load ("magazine_d");
								} else if (magazinesave == 4) {
										magazinetextures [4] = (Texture2D)Resources.Load ("magazine_e");
								}
						}
						// The drum set serves only magazine entry 4.
						if (magazinematerial [4].GetComponent<Renderer> ().enabled == true) {
								if (magazinesave == 0) {
										drumtextures [0] = (Texture2D)Resources.Load ("drummag_a");
								} else if (magazinesave == 1) {
										drumtextures [1] = (Texture2D)Resources.Load ("drummag_b");
								} else if (magazinesave == 2) {
										drumtextures [2] = (Texture2D)Resources.Load ("drummag_c");
								} else if (magazinesave == 3) {
										drumtextures [3] = (Texture2D)Resources.Load ("drummag_d");
								} else if (magazinesave == 4) {
										drumtextures [4] = (Texture2D)Resources.Load ("drummag_e");
								}
						}
						// Barrel entries 0 to 2 write a third possible index into bodytextures,
						// this one chosen by barrelsave.
						if (barrelmaterial [0].GetComponent<Renderer> ().enabled == true) {
								if (barrelsave == 0) {
										bodytextures [0] = (Texture2D)Resources.Load ("akbody_a");
								} else if (barrelsave == 1) {
										bodytextures [1] = (Texture2D)Resources.Load ("akbody_b");
								} else if (barrelsave == 2) {
										bodytextures [2] = (Texture2D)Resources.Load ("akbody_c");
								} else if (barrelsave == 3) {
										bodytextures [3] = (Texture2D)Resources.Load ("akbody_d");
								} else if (barrelsave == 4) {
										bodytextures [4] = (Texture2D)Resources.Load ("akbody_e");
								}
						}
						if (barrelmaterial [1].GetComponent<Renderer> ().enabled == true) {
								if (barrelsave == 0) {
										bodytextures [0] = (Texture2D)Resources.Load ("akbody_a");
								} else if (barrelsave == 1) {
										bodytextures [1] = (Texture2D)Resources.Load ("akbody_b");
								} else if (barrelsave == 2) {
										bodytextures [2] = (Texture2D)Resources.Load ("akbody_c");
								} else if (barrelsave == 3) {
										bodytextures [3] = (Texture2D)Resources.Load ("akbody_d");
								} else if (barrelsave == 4) {
										bodytextures [4] = (Texture2D)Resources.Load ("akbody_e");
								}
						}
						if (barrelmaterial [2].GetComponent<Renderer> ().enabled == true) {
								if (barrelsave == 0) {
										bodytextures [0] = (Texture2D)Resources.Load ("akbody_a");
								} else if (barrelsave == 1) {
										bodytextures [1] = (Texture2D)Resources.Load ("akbody_b");
								} else if (barrelsave == 2) {
										bodytextures [2] = (Texture2D)Resources.Load ("akbody_c");
								} else if (barrelsave == 3) {
										bodytextures [3] = (Texture2D)Resources.Load ("akbody_d");
								} else if (barrelsave == 4) {
										bodytextures [4] = (Texture2D)Resources.Load ("akbody_e");
								}
						}
						// Barrel entries 3 to 5 load ak4 by barrelsave, next to the frontsave slot
						// the handle may have filled.
						if (barrelmaterial [3].GetComponent<Renderer> ().enabled == true) {
								if (barrelsave == 0) {
										ak4textures [0] = (Texture2D)Resources.Load ("ak4_a");
								} else if (barrelsave == 1) {
										ak4textures [1] = (Texture2D)Resources.Load ("ak4_b");
								} else if (barrelsave == 2) {
										ak4textures [2] = (Texture2D)Resources.Load ("ak4_c");
								} else if (barrelsave == 3) {
										ak4textures [3] = (Texture2D)Resources.Load ("ak4_d");
								} else if (barrelsave == 4) {
										ak4textures [4] = (Texture2D)Resources.Load ("ak4_e");
								}
						}	
						if (barrelmaterial [4].GetComponent<Renderer> ().enabled == true) {
								if (barrelsave == 0) {
										ak4textures [0] = (Texture2D)Resources.Load ("ak4_a");
								} else if (barrelsave == 1) {
										ak4textures [1] = (Texture2D)Resources.Load ("ak4_b");
								} else if (barrelsave == 2) {
										ak4textures [2] = (Texture2D)Resources.Load ("ak4_c");
								} else if (barrelsave == 3) {
										ak4textures [3] = (Texture2D)Resources.Load ("ak4_d");
								} else if (barrelsave == 4) {
										ak4textures [4] = (Texture2D)Resources.Load ("ak4_e");
								}
						}	
						if (barrelmaterial [5].GetComponent<Renderer> ().enabled == true) {
								if (barrelsave == 0) {
										ak4textures [0] = (Texture2D)Resources.Load ("ak4_a");
								} else if (barrelsave == 1) {
										ak4textures [1] = (Texture2D)Resources.Load ("ak4_b");
								} else if (barrelsave == 2) {
										ak4textures [2] = (Texture2D)Resources.Load ("ak4_c");
								} else if (barrelsave == 3) {
										ak4textures [3] = (Texture2D)Resources.Load ("ak4_d");
								} else if (barrelsave == 4) {
										ak4textures [4] = (Texture2D)Resources.Load ("ak4_e");
								}
						}
						// The bottom rail loads one set by priority: handgrip if entry 0 or 1 is
						// visible, else ak3 if any of 5 to 8 is, else the bottom rail set, even
						// when no entry is visible. Entries 2 to 4 and 9 to 14 are never tested,
						// so the final fallback covers them. The final pass still reads all three
						// arrays at bottomrailsave.
						if (bottomrailmaterial [0].GetComponent<Renderer> ().enabled == true ||
								bottomrailmaterial [1].GetComponent<Renderer> ().enabled == true) {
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
						} else if (bottomrailmaterial [5].GetComponent<Renderer> ().enabled == true ||
								bottomrailmaterial [6].GetComponent<Renderer> ().enabled == true ||
								bottomrailmaterial [7].GetComponent<Renderer> ().enabled == true ||
								bottomrailmaterial [8].GetComponent<Renderer> ().enabled == true) {
								// ak3textures is also the handguard's fallback set, so this load
								// can share the array with a second index.
								if (bottomrailsave == 0) {
										ak3textures [0] = (Texture2D)Resources.Load ("ak3_a");
								} else if (bottomrailsave == 1) {
										ak3textures [1] = (Texture2D)Resources.Load ("ak3_b");
								} else if (bottomrailsave == 2) {
										ak3textures [2] = (Texture2D)Resources.Load ("ak3_c");
								} else if (bottomrailsave == 3) {
										ak3textures [3] = (Texture2D)Resources.Load ("ak3_d");
								} else if (bottomrailsave == 4) {
										ak3textures [4] = (Texture2D)Resources.Load ("ak3_e");
								}
						} else {
				
								// Reached when no handgrip or ak3 entry is visible, whatever the
								// state of the other bottom rail entries.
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
			
						// If any side rail entry from 0 to 8 is visible, side_Top_rail is loaded
						// into siderailtextures. Otherwise the scar set is loaded by siderailsave,
						// which serves entries 9 to 14 without testing them.
						if (siderailmaterial [0].GetComponent<Renderer> ().enabled == true ||
								siderailmaterial [1].GetComponent<Renderer> ().enabled == true ||
								siderailmaterial [2].GetComponent<Renderer> ().enabled == true ||
								siderailmaterial [3].GetComponent<Renderer> ().enabled == true ||
								siderailmaterial [4].GetComponent<Renderer> ().enabled == true ||
								siderailmaterial [5].GetComponent<Renderer> ().enabled == true ||
								siderailmaterial [6].GetComponent<Renderer> ().enabled == true ||
								siderailmaterial [7].GetComponent<Renderer> ().enabled == true ||
								siderailmaterial [8].GetComponent<Renderer> ().enabled == true) {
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
						} else {
				
								// This writes to scarbarreltextures at siderailsave. The handle
								// may already have filled the same array at frontsave.
								if (siderailsave == 0) {
										scarbarreltextures [0] = (Texture2D)Resources.Load ("scar_3a");
								} else if (siderailsave == 1) {
										scarbarreltextures [1] = (Texture2D)Resources.Load ("scar_3b");
								} else if (siderailsave == 2) {
										scarbarreltextures [2] = (Texture2D)Resources.Load ("scar_3c");
								} else if (siderailsave == 3) {
										scarbarreltextures [3] = (Texture2D)Resources.Load ("scar_3d");
								} else if (siderailsave == 4) {
										scarbarreltextures [4] = (Texture2D)Resources.Load ("scar_3e");
								}
						}
			
						// The top rail has no fallback. When none of entries 0 to 7 is visible
						// nothing is loaded, but the final pass still indexes toprailtextures with
						// toprailsave. The side_Top_rail files fill this array separately from
						// siderailtextures.
						if (toprailmaterial [0].GetComponent<Renderer> ().enabled == true ||
								toprailmaterial [1].GetComponent<Renderer> ().enabled == true ||
								toprailmaterial [2].GetComponent<Renderer> ().enabled == true ||
								toprailmaterial [3].GetComponent<Renderer> ().enabled == true ||
								toprailmaterial [4].GetComponent<Renderer> ().enabled == true ||
								toprailmaterial [5].GetComponent<Renderer> ().enabled == true ||
								toprailmaterial [6].GetComponent<Renderer> ().enabled == true ||
								toprailmaterial [7].GetComponent<Renderer> ().enabled == true) {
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
			
			
						// The handguard picks one set by priority: ak1 if entry 0 is visible, ak2
						// if entry 1 or 2 is, and otherwise ak3, without testing entries 3 to 5.
						// These sets are shared with the buttstock and bottom rail.
						if (handguardmaterial [0].GetComponent<Renderer> ().enabled == true) {
								if (handguardsave == 0) {
										ak1textures [0] = (Texture2D)Resources.Load ("ak1_a");
								} else if (handguardsave == 1) {
										ak1textures [1] = (Texture2D)Resources.Load ("ak1_b");
								} else if (handguardsave == 2) {
										ak1textures [2] = (Texture2D)Resources.Load ("ak1_c");
								} else if (handguardsave == 3) {
										ak1textures [3] = (Texture2D)Resources.Load ("ak1_d");
								} else if (handguardsave == 4) {
										ak1textures [4] = (Texture2D)Resources.Load ("ak1_e");
								}
						} else if (handguardmaterial [1].GetComponent<Renderer> ().enabled == true ||
								handguardmaterial [2].GetComponent<Renderer> ().enabled == true) {
								if (handguardsave == 0) {
										ak2textures [0] = (Texture2D)Resources.Load ("ak2_a");
								} else if (handguardsave == 1) {
										ak2textures [1] = (Texture2D)Resources.Load ("ak2_b");
								} else if (handguardsave == 2) {
										ak2textures [2] = (Texture2D)Resources.Load ("ak2_c");
								} else if (handguardsave == 3) {
										ak2textures [3] = (Texture2D)Resources.Load ("ak2_d");
								} else if (handguardsave == 4) {
										ak2textures [4] = (Texture2D)Resources.Load ("ak2_e");
								}
						} else {
				
								// The fallback loads ak3 even when no handguard entry is visible,
								// so this branch always runs for a saved index from 0 to 4.
								if (handguardsave == 0) {
										ak3textures [0] = (Texture2D)Resources.Load ("ak3_a");
								} else if (handguardsave == 1) {
										ak3textures [1] = (Texture2D)Resources.Load ("ak3_b");
								} else if (handguardsave == 2) {
										ak3textures [2] = (Texture2D)Resources.Load ("ak3_c");
								} else if (handguardsave == 3) {
										ak3textures [3] = (Texture2D)Resources.Load ("ak3_d");
								} else if (handguardsave == 4) {
										ak3textures [4] = (Texture2D)Resources.Load ("ak3_e");
								}
						}
				} else if (Application.loadedLevelName == "loadgun" || Application.loadedLevelName == "savegun") {
						// The body is again loaded unconditionally from bodysave.
						if (bodysave == 0) {
								bodytextures [0] = (Texture2D)Resources.Load ("akbody_a");
						} else if (bodysave == 1) {
								bodytextures [1] = (Texture2D)Resources.Load ("akbody_b");
						} else if (bodysave == 2) {
								bodytextures [2] = (Texture2D)Resources.Load ("akbody_c");
						} else if (bodysave == 3) {
								bodytextures [3] = (Texture2D)Resources.Load ("akbody_d");
						} else if (bodysave == 4) {
								bodytextures [4] = (Texture2D)Resources.Load ("akbody_e");
						}
						
						// Buttstock entries 0 to 2 all target ak1textures at buttstocksave.
						if (buttstockmaterial [0].GetComponent<Renderer> ().enabled == true) {
								if (buttstocksave == 0) {
										ak1textures [0] = (Texture2D)Resources.Load ("ak1_a");
								} else if (buttstocksave == 1) {
										ak1textures [1] = (Texture2D)Resources.Load ("ak1_b");		
								} else if (buttstocksave == 2) {
										ak1textures [2] = (Texture2D)Resources.Load ("ak1_c");
								} else if (buttstocksave == 3) {
										ak1textures [3] = (Texture2D)Resources.Load ("ak1_d");
								} else if (buttstocksave == 4) {
										ak1textures [4] = (Texture2D)Resources.Load ("ak1_e");
								}
						}
						if (buttstockmaterial [1].GetComponent<Renderer> ().enabled == true) {
								if (buttstocksave == 0) {
										ak1textures [0] = (Texture2D)Resources.Load ("ak1_a");
								} else if (buttstocksave == 1) {
										ak1textures [1] = (Texture2D)Resources.Load ("ak1_b");
								} else if (buttstocksave == 2) {
										ak1textures [2] = (Texture2D)Resources.Load ("ak1_c");
								} else if (buttstocksave == 3) {
										ak1textures [3] = (Texture2D)Resources.Load ("ak1_d");
								} else if (buttstocksave == 4) {
										ak1textures [4] = (Texture2D)Resources.Load ("ak1_e");
								}
						}
						if (buttstockmaterial [2].GetComponent<Renderer> ().enabled == true) {
								if (buttstocksave == 0) {
										ak1textures [0] = (Texture2D)Resources.Load ("ak1_a");
								} else if (buttstocksave == 1) {
										ak1textures [1] = (Texture2D)Resources.Load ("ak1_b");
								} else if (buttstocksave == 2) {
										ak1textures [2] = (Texture2D)Resources.Load ("ak1_c");
								} else if (buttstocksave == 3) {
										ak1textures [3] = (Texture2D)Resources.Load ("ak1_d");
								} else if (buttstocksave == 4) {
										ak1textures [4] = (Texture2D)Resources.Load ("ak1_e");
								}
						}	
						
						// Entries 3 and 4 target ak2textures, the array the handguard also uses.
						if (buttstockmaterial [3].GetComponent<Renderer> ().enabled == true) {
								if (buttstocksave == 0) {
										ak2textures [0] = (Texture2D)Resources.Load ("ak2_a");
								} else if (buttstocksave == 1) {
										ak2textures [1] = (Texture2D)Resources.Load ("ak2_b");
								} else if (buttstocksave == 2) {
										ak2textures [2] = (Texture2D)Resources.Load ("ak2_c");
								} else if (buttstocksave == 3) {
										ak2textures [3] = (Texture2D)Resources.Load ("ak2_d");
								} else if (buttstocksave == 4) {
										ak2textures [4] = (Texture2D)Resources.Load ("ak2_e");
								}
						}	
						
						if (buttstockmaterial [4].GetComponent<Renderer> ().enabled == true) {
								if (buttstocksave == 0) {
										ak2textures [0] = (Texture2D)Resources.Load ("ak2_a");
								} else if (buttstocksave == 1) {
										ak2textures [1] = (Texture2D)Resources.Load ("ak2_b");
								} else if (buttstocksave == 2) {
										ak2textures [2] = (Texture2D)Resources.Load ("ak2_c");
								} else if (buttstocksave == 3) {
										ak2textures [3] = (Texture2D)Resources.Load ("ak2_d");
								} else if (buttstocksave == 4) {
										ak2textures [4] = (Texture2D)Resources.Load ("ak2_e");
								}
						}	
						
						// The m4a1 set, for buttstock entry 5 only.
						if (buttstockmaterial [5].GetComponent<Renderer> ().enabled == true) {
								if (buttstocksave == 0) {
										m4a1textures [0] = (Texture2D)Resources.Load ("m4A1_main_a");
								} else if (buttstocksave == 1) {
										m4a1textures [1] = (Texture2D)Resources.Load ("m4A1_main_b");
								} else if (buttstocksave == 2) {
										m4a1textures [2] = (Texture2D)Resources.Load ("m4A1_main_c");
								} else if (buttstocksave == 3) {
										m4a1textures [3] = (Texture2D)Resources.Load ("m4A1_main_d");
								} else if (buttstocksave == 4) {
										m4a1textures [4] = (Texture2D)Resources.Load ("m4A1_main_e");
								}
						}	
						
						// The buttstock set, for entry 6 only.
						if (buttstockmaterial [6].GetComponent<Renderer> ().enabled == true) {
								if (buttstocksave == 0) {
										buttstocktextures [0] = (Texture2D)Resources.Load ("m4buttstock_2345_a");
								} else if (buttstocksave == 1) {
										buttstocktextures [1] = (Texture2D)Resources.Load ("m4buttstock_2345_b");
								} else if (buttstocksave == 2) {
										buttstocktextures [2] = (Texture2D)Resources.Load ("m4buttstock_2345_c");
								} else if (buttstocksave == 3) {
										buttstocktextures [3] = (Texture2D)Resources.Load ("m4buttstock_2345_d");
								} else if (buttstocksave == 4) {
										buttstocktextures [4] = (Texture2D)Resources.Load ("m4buttstock_2345_e");
								}
						}
						// Any visible handle from 0 to 8 loads ak4 at frontsave.
						if (handlematerial [0].GetComponent<Renderer> ().enabled == true ||
								handlematerial [1].GetComponent<Renderer> ().enabled == true ||
								handlematerial [2].GetComponent<Renderer> ().enabled == true ||
								handlematerial [3].GetComponent<Renderer> ().enabled == true ||
								handlematerial [4].GetComponent<Renderer> ().enabled == true ||
								handlematerial [5].GetComponent<Renderer> ().enabled == true ||
								handlematerial [6].GetComponent<Renderer> ().enabled == true ||
								handlematerial [7].GetComponent<Renderer> ().enabled == true ||
								handlematerial [8].GetComponent<Renderer> ().enabled == true) {
								if (frontsave == 0) {
										ak4textures [0] = (Texture2D)Resources.Load ("ak4_a");
								} else if (frontsave == 1) {
										ak4textures [1] = (Texture2D)Resources.Load ("ak4_b");
								} else if (frontsave == 2) {
										ak4textures [2] = (Texture2D)Resources.Load ("ak4_c");
								} else if (frontsave == 3) {
										ak4textures [3] = (Texture2D)Resources.Load ("ak4_d");
								} else if (frontsave == 4) {
										ak4textures [4] = (Texture2D)Resources.Load ("ak4_e");
								}
						}	
						// Handle entries 9 to 11 load the scar set at frontsave.
						if (handlematerial [9].GetComponent<Renderer> ().enabled == true ||
								handlematerial [10].GetComponent<Renderer> ().enabled == true ||
								handlematerial [11].GetComponent<Renderer> ().enabled == true) {
								if (frontsave == 0) {
										scarbarreltextures [0] = (Texture2D)Resources.Load ("scar_3a");
								} else if (frontsave == 1) {
										scarbarreltextures [1] = (Texture2D)Resources.Load ("scar_3b");
								} else if (frontsave == 2) {
										scarbarreltextures [2] = (Texture2D)Resources.Load ("scar_3c");
								} else if (frontsave == 3) {
										scarbarreltextures [3] = (Texture2D)Resources.Load ("scar_3d");
								} else if (frontsave == 4) {
										scarbarreltextures [4] = (Texture2D)Resources.Load ("scar_3e");
								}
						}	
						// Sights entries 0 to 3 load the sights set at sightssave.
						if (sightsmaterial [0].GetComponent<Renderer> ().enabled == true) {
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
						if (sightsmaterial [1].GetComponent<Renderer> ().enabled == true) {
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
						if (sightsmaterial [2].GetComponent<Renderer> ().enabled == true) {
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
						
						if (sightsmaterial [3].GetComponent<Renderer> ().enabled == true) {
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
						// Entry 4 uses the thermal set at the same index.
						if (sightsmaterial [4].GetComponent<Renderer> ().enabled == true) {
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
						// Magazine entries 0 and 1 load body textures at magazinesave.
						if (magazinematerial [0].GetComponent<Renderer> ().enabled == true) {
								if (magazinesave == 0) {
										bodytextures [0] = (Texture2D)Resources.Load ("akbody_a");
								} else if (magazinesave == 1) {
										bodytextures [1] = (Texture2D)Resources.Load ("akbody_b");
								} else if (magazinesave == 2) {
										bodytextures [2] = (Texture2D)Resources.Load ("akbody_c");
								} else if (magazinesave == 3) {
										bodytextures [3] = (Texture2D)Resources.Load ("akbody_d");
								} else if (magazinesave == 4) {
										bodytextures [4] = (Texture2D)Resources.Load ("akbody_e");
								}
						}
						if (magazinematerial [1].GetComponent<Renderer> ().enabled == true) {
								if (magazinesave == 0) {
										bodytextures [0] = (Texture2D)Resources.Load ("akbody_a");
								} else if (magazinesave == 1) {
										bodytextures [1] = (Texture2D)Resources.Load ("akbody_b");
								} else if (magazinesave == 2) {
										bodytextures [2] = (Texture2D)Resources.Load ("akbody_c");
								} else if (magazinesave == 3) {
										bodytextures [3] = (Texture2D)Resources.Load ("akbody_d");
								} else if (magazinesave == 4) {
										bodytextures [4] = (Texture2D)Resources.Load ("akbody_e");
								}
						}	
						// Magazine entries 2 and 3 use magazinetextures, and entry 4 below uses
						// the drum set.
						if (magazinematerial [2].GetComponent<Renderer> ().enabled == true) {
								if (magazinesave == 0) {
										magazinetextures [0] = (Texture2D)Resources.Load ("magazine_a");
								} else if (magazinesave == 1) {
										magazinetextures [1] = (Texture2D)Resources.Load ("magazine_b");
								} else if (magazinesave == 2) {
										magazinetextures [2] = (Texture2D)Resources.Load ("magazine_c");
								} else if (magazinesave == 3) {
										magazinetextures [3] = (Texture2D)Resources.Load ("magazine_d");
								} else if (magazinesave == 4) {
										magazinetextures [4] = (Texture2D)Resources.Load ("magazine_e");
								}
						}	
						if (magazinematerial [3].GetComponent<Renderer> ().enabled == true) {
								if (magazinesave == 0) {
										magazinetextures [0] = (Texture2D)Resources.Load ("magazine_a");
								} else if (magazinesave == 1) {
										magazinetextures [1] = (Texture2D)Resources.Load ("magazine_b");
								} else if (magazinesave == 2) {
										magazinetextures [2] = (Texture2D)Resources.Load ("magazine_c");
								} else if (magazinesave == 3) {
										magazinetextures [3] = (Texture2D)Resources.Load ("magazine_d");
								} else if (magazinesave == 4) {
										magazinetextures [4] = (Texture2D)Resources.Load ("magazine_e");
								}
						}
						if (magazinematerial [4].GetComponent<Renderer> ().enabled == true) {
								if (magazinesave == 0) {
										drumtextures [0] = (Texture2D)Resources.Load ("drummag_a");
								} else if (magazinesave == 1) {
										drumtextures [1] = (Texture2D)Resources.Load ("drummag_b");
								} else if (magazinesave == 2) {
										drumtextures [2] = (Texture2D)Resources.Load ("drummag_c");
								} else if (magazinesave == 3) {
										drumtextures [3] = (Texture2D)Resources.Load ("drummag_d");
								} else if (magazinesave == 4) {
										drumtextures [4] = (Texture2D)Resources.Load ("drummag_e");
								}
						}
						// Barrel entries 0 to 2 load body textures at barrelsave, and 3 to 5 load
						// ak4.
						if (barrelmaterial [0].GetComponent<Renderer> ().enabled == true) {
								if (barrelsave == 0) {
										bodytextures [0] = (Texture2D)Resources.Load ("akbody_a");
								} else if (barrelsave == 1) {
										bodytextures [1] = (Texture2D)Resources.Load ("akbody_b");
								} else if (barrelsave == 2) {
										bodytextures [2] = (Texture2D)Resources.Load ("akbody_c");
								} else if (barrelsave == 3) {
										bodytextures [3] = (Texture2D)Resources.Load ("akbody_d");
								} else if (barrelsave == 4) {
										bodytextures [4] = (Texture2D)Resources.Load ("akbody_e");
								}
						}
						if (barrelmaterial [1].GetComponent<Renderer> ().enabled == true) {
								if (barrelsave == 0) {
										bodytextures [0] = (Texture2D)Resources.Load ("akbody_a");
								} else if (barrelsave == 1) {
										bodytextures [1] = (Texture2D)Resources.Load ("akbody_b");
								} else if (barrelsave == 2) {
										bodytextures [2] = (Texture2D)Resources.Load ("akbody_c");
								} else if (barrelsave == 3) {
										bodytextures [3] = (Texture2D)Resources.Load ("akbody_d");
								} else if (barrelsave == 4) {
										bodytextures [4] = (Texture2D)Resources.Load ("akbody_e");
								}
						}
						if (barrelmaterial [2].GetComponent<Renderer> ().enabled == true) {
								if (barrelsave == 0) {
										bodytextures [0] = (Texture2D)Resources.Load ("akbody_a");
								} else if (barrelsave == 1) {
										bodytextures [1] = (Texture2D)Resources.Load ("akbody_b");
								} else if (barrelsave == 2) {
										bodytextures [2] = (Texture2D)Resources.Load ("akbody_c");
								} else if (barrelsave == 3) {
										bodytextures [3] = (Texture2D)Resources.Load ("akbody_d");
								} else if (barrelsave == 4) {
										bodytextures [4] = (Texture2D)Resources.Load ("akbody_e");
								}
						}
						if (barrelmaterial [3].GetComponent<Renderer> ().enabled == true) {
								if (barrelsave == 0) {
										ak4textures [0] = (Texture2D)Resources.Load ("ak4_a");
								} else if (barrelsave == 1) {
										ak4textures [1] = (Texture2D)Resources.Load ("ak4_b");
								} else if (barrelsave == 2) {
										ak4textures [2] = (Texture2D)Resources.Load ("ak4_c");
								} else if (barrelsave == 3) {
										ak4textures [3] = (Texture2D)Resources.Load ("ak4_d");
								} else if (barrelsave == 4) {
										ak4textures [4] = (Texture2D)Resources.Load ("ak4_e");
								}
						}	
						if (barrelmaterial [4].GetComponent<Renderer> ().enabled == true) {
								if (barrelsave == 0) {
										ak4textures [0] = (Texture2D)Resources.Load ("ak4_a");
								} else if (barrelsave == 1) {
										ak4textures [1] = (Texture2D)Resources.Load ("ak4_b");
								} else if (barrelsave == 2) {
										ak4textures [2] = (Texture2D)Resources.Load ("ak4_c");
								} else if (barrelsave == 3) {
										ak4textures [3] = (Texture2D)Resources.Load ("ak4_d");
								} else if (barrelsave == 4) {
										ak4textures [4] = (Texture2D)Resources.Load ("ak4_e");
								}
						}	
						if (barrelmaterial [5].GetComponent<Renderer> ().enabled == true) {
								if (barrelsave == 0) {
										ak4textures [0] = (Texture2D)Resources.Load ("ak4_a");
								} else if (barrelsave == 1) {
										ak4textures [1] = (Texture2D)Resources.Load ("ak4_b");
								} else if (barrelsave == 2) {
										ak4textures [2] = (Texture2D)Resources.Load ("ak4_c");
								} else if (barrelsave == 3) {
										ak4textures [3] = (Texture2D)Resources.Load ("ak4_d");
								} else if (barrelsave == 4) {
										ak4textures [4] = (Texture2D)Resources.Load ("ak4_e");
								}
						}
						// Same three-way priority as above: handgrip, then ak3, then the bottom
						// rail set.
						if (bottomrailmaterial [0].GetComponent<Renderer> ().enabled == true ||
								bottomrailmaterial [1].GetComponent<Renderer> ().enabled == true) {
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
						} else if (bottomrailmaterial [5].GetComponent<Renderer> ().enabled == true ||
								bottomrailmaterial [6].GetComponent<Renderer> ().enabled == true ||
								bottomrailmaterial [7].GetComponent<Renderer> ().enabled == true ||
								bottomrailmaterial [8].GetComponent<Renderer> ().enabled == true) {
								if (bottomrailsave == 0) {
										ak3textures [0] = (Texture2D)Resources.Load ("ak3_a");
								} else if (bottomrailsave == 1) {
										ak3textures [1] = (Texture2D)Resources.Load ("ak3_b");
								} else if (bottomrailsave == 2) {
										ak3textures [2] = (Texture2D)Resources.Load ("ak3_c");
								} else if (bottomrailsave == 3) {
										ak3textures [3] = (Texture2D)Resources.Load ("ak3_d");
								} else if (bottomrailsave == 4) {
										ak3textures [4] = (Texture2D)Resources.Load ("ak3_e");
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
						
						// Side rail entries 0 to 8 decide between the side rail set and the scar
						// fallback.
						if (siderailmaterial [0].GetComponent<Renderer> ().enabled == true ||
								siderailmaterial [1].GetComponent<Renderer> ().enabled == true ||
								siderailmaterial [2].GetComponent<Renderer> ().enabled == true ||
								siderailmaterial [3].GetComponent<Renderer> ().enabled == true ||
								siderailmaterial [4].GetComponent<Renderer> ().enabled == true ||
								siderailmaterial [5].GetComponent<Renderer> ().enabled == true ||
								siderailmaterial [6].GetComponent<Renderer> ().enabled == true ||
								siderailmaterial [7].GetComponent<Renderer> ().enabled == true ||
								siderailmaterial [8].GetComponent<Renderer> ().enabled == true) {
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
						} else {
				
								if (siderailsave == 0) {
										scarbarreltextures [0] = (Texture2D)Resources.Load ("scar_3a");
								} else if (siderailsave == 1) {
										scarbarreltextures [1] = (Texture2D)Resources.Load ("scar_3b");
								} else if (siderailsave == 2) {
										scarbarreltextures [2] = (Texture2D)Resources.Load ("scar_3c");
								} else if (siderailsave == 3) {
										scarbarreltextures [3] = (Texture2D)Resources.Load ("scar_3d");
								} else if (siderailsave == 4) {
										scarbarreltextures [4] = (Texture2D)Resources.Load ("scar_3e");
								}
						}
						
						// The top rail loads only when one of entries 0 to 7 is visible.
						if (toprailmaterial [0].GetComponent<Renderer> ().enabled == true ||
								toprailmaterial [1].GetComponent<Renderer> ().enabled == true ||
								toprailmaterial [2].GetComponent<Renderer> ().enabled == true ||
								toprailmaterial [3].GetComponent<Renderer> ().enabled == true ||
								toprailmaterial [4].GetComponent<Renderer> ().enabled == true ||
								toprailmaterial [5].GetComponent<Renderer> ().enabled == true ||
								toprailmaterial [6].GetComponent<Renderer> ().enabled == true ||
								toprailmaterial [7].GetComponent<Renderer> ().enabled == true) {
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
						
						
						// Handguard priority is the same as above: ak1, then ak2, then ak3.
						if (handguardmaterial [0].GetComponent<Renderer> ().enabled == true) {
								if (handguardsave == 0) {
										ak1textures [0] = (Texture2D)Resources.Load ("ak1_a");
								} else if (handguardsave == 1) {
										ak1textures [1] = (Texture2D)Resources.Load ("ak1_b");
								} else if (handguardsave == 2) {
										ak1textures [2] = (Texture2D)Resources.Load ("ak1_c");
								} else if (handguardsave == 3) {
										ak1textures [3] = (Texture2D)Resources.Load ("ak1_d");
								} else if (handguardsave == 4) {
										ak1textures [4] = (Texture2D)Resources.Load ("ak1_e");
								}
						} else if (handguardmaterial [1].GetComponent<Renderer> ().enabled == true ||
								handguardmaterial [2].GetComponent<Renderer> ().enabled == true) {
								if (handguardsave == 0) {
										ak2textures [0] = (Texture2D)Resources.Load ("ak2_a");
								} else if (handguardsave == 1) {
										ak2textures [1] = (Texture2D)Resources.Load ("ak2_b");
								} else if (handguardsave == 2) {
										ak2textures [2] = (Texture2D)Resources.Load ("ak2_c");
								} else if (handguardsave == 3) {
										ak2textures [3] = (Texture2D)Resources.Load ("ak2_d");
								} else if (handguardsave == 4) {
										ak2textures [4] = (Texture2D)Resources.Load ("ak2_e");
								}
						} else {
				
								if (handguardsave == 0) {
										ak3textures [0] = (Texture2D)Resources.Load ("ak3_a");
								} else if (handguardsave == 1) {
										ak3textures [1] = (Texture2D)Resources.Load ("ak3_b");
								} else if (handguardsave == 2) {
										ak3textures [2] = (Texture2D)Resources.Load ("ak3_c");
								} else if (handguardsave == 3) {
										ak3textures [3] = (Texture2D)Resources.Load ("ak3_d");
								} else if (handguardsave == 4) {
										ak3textures [4] = (Texture2D)Resources.Load ("ak3_e");
								}
						}
				}
				// The final pass runs on every path, including the ones where nothing was loaded.
				// It assigns every entry whether visible or not, so a hidden part already carries
				// its texture if it is shown later. A saved index beyond an array's length makes
				// the indexing throw, and an array slot holding null leaves that material with no
				// main texture.
				bodymaterial [0].GetComponent<Renderer> ().material.mainTexture = bodytextures [bodysave];
				bodymaterial [1].GetComponent<Renderer> ().material.mainTexture = bodytextures [bodysave];
				bodymaterial [2].GetComponent<Renderer> ().material.mainTexture = bodytextures [bodysave];

		
				// Handle entries 0 to 8 read ak4textures at frontsave, so frontsave 2 shows ak4_c
				// once the loading pass has put it in slot 2.
				handlematerial [0].GetComponent<Renderer> ().material.mainTexture = ak4textures [frontsave];
				handlematerial [1].GetComponent<Renderer> ().material.mainTexture = ak4textures [frontsave];
				handlematerial [2].GetComponent<Renderer> ().material.mainTexture = ak4textures [frontsave];
				handlematerial [3].GetComponent<Renderer> ().material.mainTexture = ak4textures [frontsave];
				handlematerial [4].GetComponent<Renderer> ().material.mainTexture = ak4textures [frontsave];
				handlematerial [5].GetComponent<Renderer> ().material.mainTexture = ak4textures [frontsave];
				handlematerial [6].GetComponent<Renderer> ().material.mainTexture = ak4textures [frontsave];
				handlematerial [7].GetComponent<Renderer> ().material.mainTexture = ak4textures [frontsave];
				handlematerial [8].GetComponent<Renderer> ().material.mainTexture = ak4textures [frontsave];
				// The same frontsave also picks the scar barrel slot for entries 9 to 11,
				// independent of siderailsave.
				handlematerial [9].GetComponent<Renderer> ().material.mainTexture = scarbarreltextures [frontsave];
				handlematerial [10].GetComponent<Renderer> ().material.mainTexture = scarbarreltextures [frontsave];
				handlematerial [11].GetComponent<Renderer> ().material.mainTexture = scarbarreltextures [frontsave];

		
				// All seven buttstock entries use buttstocksave, each against its own set,
				// matching the sets chosen in Startbuild1.
				buttstockmaterial [0].GetComponent<Renderer> ().material.mainTexture = ak1textures [buttstocksave];

				buttstockmaterial [1].GetComponent<Renderer> ().material.mainTexture = ak1textures [buttstocksave];

				buttstockmaterial [2].GetComponent<Renderer> ().material.mainTexture = ak1textures [buttstocksave];

				buttstockmaterial [3].GetComponent<Renderer> ().material.mainTexture = ak2textures [buttstocksave];

				buttstockmaterial [4].GetComponent<Renderer> ().material.mainTexture = ak2textures [buttstocksave];

				buttstockmaterial [5].GetComponent<Renderer> ().material.mainTexture = m4a1textures [buttstocksave];

				buttstockmaterial [6].GetComponent<Renderer> ().material.mainTexture = buttstocktextures [buttstocksave];

		
				// Sights entries 0 to 3 read sightstextures, and entry 4 reads the thermal set,
				// all at sightssave.
				sightsmaterial [0].GetComponent<Renderer> ().material.mainTexture = sightstextures [sightssave];

				sightsmaterial [1].GetComponent<Renderer> ().material.mainTexture = sightstextures [sightssave];

				sightsmaterial [2].GetComponent<Renderer> ().material.mainTexture = sightstextures [sightssave];

				sightsmaterial [3].GetComponent<Renderer> ().material.mainTexture = sightstextures [sightssave];

				sightsmaterial [4].GetComponent<Renderer> ().material.mainTexture = thermaltextures [sightssave];

		
				// Magazine entries 0 and 1 read bodytextures at magazinesave, not at bodysave, so
				// the magazine can show a different body variant from the body.
				magazinematerial [0].GetComponent<Renderer> ().material.mainTexture = bodytextures [magazinesave];

				magazinematerial [1].GetComponent<Renderer> ().material.mainTexture = bodytextures [magazinesave];

				magazinematerial [2].GetComponent<Renderer> ().material.mainTexture = magazinetextures [magazinesave];

				magazinematerial [3].GetComponent<Renderer> ().material.mainTexture = magazinetextures [magazinesave];

				magazinematerial [4].GetComponent<Renderer> ().material.mainTexture = drumtextures [magazinesave];

		
				// Barrel entries 0 to 2 read bodytextures at barrelsave, and entries 3 to 5 read
				// ak4textures at the same index.
				barrelmaterial [0].GetComponent<Renderer> ().material.mainTexture = bodytextures [barrelsave];

				barrelmaterial [1].GetComponent<Renderer> ().material.mainTexture = bodytextures [barrelsave];

				barrelmaterial [2].GetComponent<Renderer> ().material.mainTexture = bodytextures [barrelsave];

				barrelmaterial [3].GetComponent<Renderer> ().material.mainTexture = ak4textures [barrelsave];

				barrelmaterial [4].GetComponent<Renderer> ().material.mainTexture = ak4textures [barrelsave];

				barrelmaterial [5].GetComponent<Renderer> ().material.mainTexture = ak4textures [barrelsave];

		
				// Every bottom rail entry reads its set at bottomrailsave, including the sets that
				// were not loaded in this build.
				bottomrailmaterial [0].GetComponent<Renderer> ().material.mainTexture = handgriptextures [bottomrailsave];

				bottomrailmaterial [1].GetComponent<Renderer> ().material.mainTexture = handgriptextures [bottomrailsave];

				bottomrailmaterial [2].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];

				bottomrailmaterial [3].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];

				bottomrailmaterial [4].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];

				// ak3textures is read at bottomrailsave here and at handguardsave further down, so
				// the two can show different ak3 variants.
				bottomrailmaterial [5].GetComponent<Renderer> ().material.mainTexture = ak3textures [bottomrailsave];

				bottomrailmaterial [6].GetComponent<Renderer> ().material.mainTexture = ak3textures [bottomrailsave];

				bottomrailmaterial [7].GetComponent<Renderer> ().material.mainTexture = ak3textures [bottomrailsave];

				bottomrailmaterial [8].GetComponent<Renderer> ().material.mainTexture = ak3textures [bottomrailsave];

				bottomrailmaterial [9].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];

				bottomrailmaterial [10].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];

				bottomrailmaterial [11].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];

				bottomrailmaterial [12].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];

				bottomrailmaterial [13].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];

				bottomrailmaterial [14].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];

		
				// Handguard entry 0 reads ak1, entries 1 and 2 read ak2, and entries 3 to 5 read
				// ak3, all at handguardsave.
				handguardmaterial [0].GetComponent<Renderer> ().material.mainTexture = ak1textures [handguardsave];

				handguardmaterial [1].GetComponent<Renderer> ().material.mainTexture = ak2textures [handguardsave];

				handguardmaterial [2].GetComponent<Renderer> ().material.mainTexture = ak2textures [handguardsave];

				handguardmaterial [3].GetComponent<Renderer> ().material.mainTexture = ak3textures [handguardsave];

				handguardmaterial [4].GetComponent<Renderer> ().material.mainTexture = ak3textures [handguardsave];

				handguardmaterial [5].GetComponent<Renderer> ().material.mainTexture = ak3textures [handguardsave];

		
				// Side rail entries 0 to 8 read siderailtextures at siderailsave.
				siderailmaterial [0].GetComponent<Renderer> ().material.mainTexture = siderailtextures [siderailsave];

				siderailmaterial [1].GetComponent<Renderer> ().material.mainTexture = siderailtextures [siderailsave];

				siderailmaterial [2].GetComponent<Renderer> ().material.mainTexture = siderailtextures [siderailsave];

				siderailmaterial [3].GetComponent<Renderer> ().material.mainTexture = siderailtextures [siderailsave];

				siderailmaterial [4].GetComponent<Renderer> ().material.mainTexture = siderailtextures [siderailsave];

				siderailmaterial [5].GetComponent<Renderer> ().material.mainTexture = siderailtextures [siderailsave];

				siderailmaterial [6].GetComponent<Renderer> ().material.mainTexture = siderailtextures [siderailsave];

				siderailmaterial [7].GetComponent<Renderer> ().material.mainTexture = siderailtextures [siderailsave];

				siderailmaterial [8].GetComponent<Renderer> ().material.mainTexture = siderailtextures [siderailsave];

				// Side rail entries 9 to 14 read the scar set at siderailsave, which can differ
				// from the frontsave slot that handle entries 9 to 11 use.
				siderailmaterial [9].GetComponent<Renderer> ().material.mainTexture = scarbarreltextures [siderailsave];

				siderailmaterial [10].GetComponent<Renderer> ().material.mainTexture = scarbarreltextures [siderailsave];
		
				siderailmaterial [11].GetComponent<Renderer> ().material.mainTexture = scarbarreltextures [siderailsave];
		
				siderailmaterial [12].GetComponent<Renderer> ().material.mainTexture = scarbarreltextures [siderailsave];
		
				siderailmaterial [13].GetComponent<Renderer> ().material.mainTexture = scarbarreltextures [siderailsave];
		
				siderailmaterial [14].GetComponent<Renderer> ().material.mainTexture = scarbarreltextures [siderailsave];
		

				// The top rail reads toprailtextures at toprailsave for all eight entries, whether
				// or not the loading pass filled that slot.
				toprailmaterial [0].GetComponent<Renderer> ().material.mainTexture = toprailtextures [toprailsave];

				toprailmaterial [1].GetComponent<Renderer> ().material.mainTexture = toprailtextures [toprailsave];

				toprailmaterial [2].GetComponent<Renderer> ().material.mainTexture = toprailtextures [toprailsave];

				toprailmaterial [3].GetComponent<Renderer> ().material.mainTexture = toprailtextures [toprailsave];

				toprailmaterial [4].GetComponent<Renderer> ().material.mainTexture = toprailtextures [toprailsave];

				toprailmaterial [5].GetComponent<Renderer> ().material.mainTexture = toprailtextures [toprailsave];

				toprailmaterial [6].GetComponent<Renderer> ().material.mainTexture = toprailtextures [toprailsave];

				toprailmaterial [7].GetComponent<Renderer> ().material.mainTexture = toprailtextures [toprailsave];
		
		}
}
