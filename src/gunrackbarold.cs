/*
 * Sets up how one rifle model on a rack looks, using saved PlayerPrefs data: which sub-meshes of
 * each part are shown, which of up to five texture variants each part uses, and an optional tint
 * per part. Start chooses what to do from the current scene. In scene index 200 it either runs the
 * full saved-state build with no key prefix (when "construct" is 1) or applies only the slot-0
 * textures, and in the "loadgun" and "savegun" scenes it also enlarges and turns the model.
 * Startbuild sets renderer visibility first, then reads the variant numbers, loads the needed
 * textures (except in scene 200), assigns them, and finally applies colours through changecolor.
 * All three methods share the part arrays and texture arrays inherited from gunrackmain, and they
 * index those arrays at fixed positions.
 */
using UnityEngine;

/// <summary>
/// The part arrays, texture arrays, per-part variant fields and colorsaved all come from
/// gunrackmain, and this class only fills them in for this model. The code indexes the part arrays
/// at fixed positions outside any length check. The scene must therefore give bodymaterial 3
/// entries, muzzlematerial 10, buttstockmaterial 1, sightsmaterial 6, magazinematerial 2,
/// bottomrailmaterial 22, handguardmaterial 4, frontmaterial 4, handlematerial 2, gripmaterial 1,
/// siderailmaterial 12 and barrelmaterial 2. With fewer entries an IndexOutOfRangeException ends
/// the method part-way through.
/// </summary>
public class gunrackbarold : gunrackmain
{
	
	/// <summary>
	/// Unity calls this once when the component starts. Only scene index 200 builds the gun from
	/// here. If PlayerPrefs "construct" equals 1, the saved state is rebuilt through Startbuild.
	/// Any other value, including a missing key, which reads as 0, applies only the default slot-0
	/// textures through Startbuild1.
	/// </summary>
	public void Start ()
	{
	// Startbuild gets an empty prefix, so it reads the bare keys such as "bodymaterialon" and
	// "bodymaterial". Because the scene index is 200, Startbuild skips its Resources.Load step, so
	// the variant slots it reads must already hold textures from the scene setup.
	if (Application.loadedLevel == 200 && PlayerPrefs.GetInt ("construct") == 1) {

				Startbuild ("");


		} else if (Application.loadedLevel == 200) {				

				// Startbuild1 changes textures only. Which meshes are shown and what colour they
				// have stay as the scene left them.
				Startbuild1 ("");
			
				

			}
	
		// This runs whatever happened above. In the "loadgun" and "savegun" scenes the model is
		// drawn at 1.5 times its size on each axis and turned 315 degrees about its local Y axis.
		// Both values are set absolutely rather than added, so running this again does not stack
		// the scale or the turn.
		if (Application.loadedLevelName == "loadgun" || Application.loadedLevelName == "savegun") {
			gameObject.transform.localScale = new Vector3 (1.5f, 1.5f, 1.5f);
			gameObject.transform.localEulerAngles = new Vector3 (0, 315, 0);
	
		}
	}
	/// <summary>
	/// Tints every renderer of one named part with col by setting the colour on each renderer's own
	/// material, so the texture stays in place. Part names are compared exactly and
	/// case-sensitively. A name that matches no branch, such as "toprail" from Startbuild, changes
	/// nothing. Every listed entry of the part is tinted whether its renderer is enabled or not, so
	/// a sub-mesh that is shown later already carries the colour.
	/// </summary>
	public override void changecolor(Color col,string piece)
	{
		
		
		
		if (piece == "body") {
			
			// The body is three meshes, and all take the same colour.
			bodymaterial [0].GetComponent<Renderer> ().material.color = col;
			bodymaterial [1].GetComponent<Renderer> ().material.color = col;
			bodymaterial [2].GetComponent<Renderer> ().material.color = col;
			
			
			
		}
		else if (piece == "muzzle") {
			
			// All ten muzzle entries are tinted alike. This covers all three texture families
			// Startbuild gives this part: bar on entries 0 and 5, muzzle on 1 to 3 and 6 to 8, and
			// silencer on 4 and 9.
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
			
			
			
		
		}
		else if (piece == "buttstock") {
			
			// The buttstock has a single mesh, so index 0 is the whole part.
			buttstockmaterial [0].GetComponent<Renderer> ().material.color = col;
			
			
			
			
		}
		else if (piece == "sights") {
			
			// Entries 0 to 3 carry sights textures, entry 4 the thermal texture and entry 5 a bar
			// texture, but one colour covers all six.
			sightsmaterial [0].GetComponent<Renderer> ().material.color = col;
			sightsmaterial [1].GetComponent<Renderer> ().material.color = col;
			sightsmaterial [2].GetComponent<Renderer> ().material.color = col;
			sightsmaterial [3].GetComponent<Renderer> ().material.color = col;
			sightsmaterial [4].GetComponent<Renderer> ().material.color = col;
			sightsmaterial [5].GetComponent<Renderer> ().material.color = col;
		
			
		}
		else if (piece == "magazine") {
			
			// Both magazine meshes take the same tint: the bar-textured one at index 0 and the
			// drum-textured one at index 1.
			magazinematerial [0].GetComponent<Renderer> ().material.color = col;
			magazinematerial [1].GetComponent<Renderer> ().material.color = col;
			
			
			
		}
		else if (piece == "bottomrail") {
			
			// All 22 bottom rail entries are tinted. This includes entries 0 and 11, which carry
			// handgrip textures instead of rail textures.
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
			
			
			
		}
		else if (piece == "handguard") {
			
			// Handguard entry 0 carries a bar texture and entries 1 to 3 a bar2 texture, and they
			// share the tint.
			handguardmaterial [0].GetComponent<Renderer> ().material.color = col;
			handguardmaterial [1].GetComponent<Renderer> ().material.color = col;
			handguardmaterial [2].GetComponent<Renderer> ().material.color = col;
			handguardmaterial [3].GetComponent<Renderer> ().material.color = col;
			
			
			
		}
		else if (piece == "front") {
			
			// All four front entries are bar-textured and take the same colour.
			frontmaterial [0].GetComponent<Renderer> ().material.color = col;
			frontmaterial [1].GetComponent<Renderer> ().material.color = col;
			frontmaterial [2].GetComponent<Renderer> ().material.color = col;
			frontmaterial [3].GetComponent<Renderer> ().material.color = col;
		
			
		}
		else if (piece == "handle") {
			
			// Handle entry 0 carries a bar texture and entry 1 a bar2 texture. Both are tinted
			// whichever one is shown.
			handlematerial [0].GetComponent<Renderer> ().material.color = col;
			handlematerial [1].GetComponent<Renderer> ().material.color = col;
			
			
			
		}
		else if (piece == "grip") {
			
			// The grip has one mesh, textured from bar2textures.
			gripmaterial [0].GetComponent<Renderer> ().material.color = col;
			
			
			
		}
		else if (piece == "siderail") {
			
			// All twelve side rail entries use the top side rail textures and are tinted together.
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
			
			
			
		}
		else if (piece == "barrel") {
			
			// Both barrel meshes are bar-textured. This is the last name checked, so any other
			// piece string ends the method with no effect.
			barrelmaterial [0].GetComponent<Renderer> ().material.color = col;
			barrelmaterial [1].GetComponent<Renderer> ().material.color = col;

		}
	}
	
	
	
	
	
	/// <summary>
	/// Puts the first variant, slot 0 of each texture array, on every mesh of every part. It uses
	/// the same part-to-family mapping as the assignment step of Startbuild. Nothing is loaded
	/// here, so slot 0 of bartextures, bar2textures, muzzletextures, silencertextures,
	/// sightstextures, thermaltextures, bardrumtextures, handgriptextures, bottomrailtextures and
	/// topsiderailtextures must already be filled. Renderer visibility and colours are not touched.
	/// </summary>
	public  void Startbuild1(string racknumber)
	{
		
		
		
		
		
	
		
		
		
		// Every body mesh shares the first bar texture.
		bodymaterial [0].GetComponent<Renderer> ().material.mainTexture =
						bartextures [0];
		
					
		
		bodymaterial [1].GetComponent<Renderer> ().material.mainTexture =
			bartextures [0];
		
		bodymaterial [2].GetComponent<Renderer> ().material.mainTexture =
			bartextures [0];
		

		
		// Muzzle entries 0 and 5 take the bar texture. The other muzzle entries take muzzle or
		// silencer textures.
		muzzlematerial [0].GetComponent<Renderer> ().material.mainTexture =
			bartextures [0];
		
		
		
		
		// Entries 1 to 3 and 6 to 8 make up the muzzle-texture group.
		muzzlematerial [1].GetComponent<Renderer> ().material.mainTexture =
		muzzletextures [0];
		muzzlematerial [2].GetComponent<Renderer> ().material.mainTexture =
		muzzletextures [0];
		muzzlematerial [3].GetComponent<Renderer> ().material.mainTexture =
		muzzletextures [0];
		// Entries 4 and 9 make up the silencer-texture group.
		muzzlematerial [4].GetComponent<Renderer> ().material.mainTexture =
		silencertextures [0];
		muzzlematerial [5].GetComponent<Renderer> ().material.mainTexture =
			bartextures [0];
		muzzlematerial [6].GetComponent<Renderer> ().material.mainTexture =
			muzzletextures [0];
		muzzlematerial [7].GetComponent<Renderer> ().material.mainTexture =
			muzzletextures [0];
		muzzlematerial [8].GetComponent<Renderer> ().material.mainTexture =
			muzzletextures [0];
		muzzlematerial [9].GetComponent<Renderer> ().material.mainTexture =
			silencertextures [0];
		
		
		
		
		buttstockmaterial [0].GetComponent<Renderer> ().material.mainTexture =
					bartextures [0];
		
		
		
		
		
		
		// Sights 0 to 3 share sightstextures, entry 4 uses thermaltextures and entry 5 uses
		// bartextures.
		sightsmaterial [0].GetComponent<Renderer> ().material.mainTexture =
						sightstextures [0];
		sightsmaterial [1].GetComponent<Renderer> ().material.mainTexture =
						sightstextures [0];
		sightsmaterial [2].GetComponent<Renderer> ().material.mainTexture =
						sightstextures [0];
		sightsmaterial [3].GetComponent<Renderer> ().material.mainTexture =
						sightstextures [0];
		sightsmaterial [4].GetComponent<Renderer> ().material.mainTexture =
						thermaltextures [0];
		sightsmaterial [5].GetComponent<Renderer> ().material.mainTexture =
						bartextures [0];
		
		
		
		
		// Magazine 0 takes a bar texture and magazine 1 a drum texture.
		magazinematerial [0].GetComponent<Renderer> ().material.mainTexture =
					bartextures [0];
		magazinematerial [1].GetComponent<Renderer> ().material.mainTexture =
					bardrumtextures [0];
		
		
		
		
		
		// Bottom rail entries 0 and 11 take the handgrip texture, and the other twenty take the
		// rail texture.
		bottomrailmaterial [0].GetComponent<Renderer> ().material.mainTexture =
						handgriptextures [0];
		bottomrailmaterial [1].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [0];
		bottomrailmaterial [2].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [0];
		bottomrailmaterial [3].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [0];
		bottomrailmaterial [4].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [0];
		bottomrailmaterial [5].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [0];
		bottomrailmaterial [6].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [0];
		bottomrailmaterial [7].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [0];
		bottomrailmaterial [8].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [0];
		bottomrailmaterial [9].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [0];
		bottomrailmaterial [10].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [0];
		bottomrailmaterial [11].GetComponent<Renderer> ().material.mainTexture =
						handgriptextures [0];
		bottomrailmaterial [12].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [0];
		bottomrailmaterial [13].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [0];
		bottomrailmaterial [14].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [0];
		bottomrailmaterial [15].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [0];
		bottomrailmaterial [16].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [0];
		bottomrailmaterial [17].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [0];
		bottomrailmaterial [18].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [0];
		bottomrailmaterial [19].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [0];
		bottomrailmaterial [20].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [0];
		bottomrailmaterial [21].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [0];
		
		
		
		
		// Handguard 0 is bar-textured and entries 1 to 3 are bar2-textured.
		handguardmaterial [0].GetComponent<Renderer> ().material.mainTexture =
					bartextures [0];
		handguardmaterial [1].GetComponent<Renderer> ().material.mainTexture =
		bar2textures [0];
		handguardmaterial [2].GetComponent<Renderer> ().material.mainTexture =
		bar2textures [0];
		handguardmaterial [3].GetComponent<Renderer> ().material.mainTexture =
		bar2textures [0];
		
		
		
		
		// All twelve side rail entries use topsiderailtextures.
		siderailmaterial [0].GetComponent<Renderer> ().material.mainTexture =
						topsiderailtextures [0];
		siderailmaterial [1].GetComponent<Renderer> ().material.mainTexture =
		topsiderailtextures [0];
		siderailmaterial [2].GetComponent<Renderer> ().material.mainTexture =
		topsiderailtextures [0];
		siderailmaterial [3].GetComponent<Renderer> ().material.mainTexture =
		topsiderailtextures [0];
		siderailmaterial [4].GetComponent<Renderer> ().material.mainTexture =
		topsiderailtextures [0];
		siderailmaterial [5].GetComponent<Renderer> ().material.mainTexture =
		topsiderailtextures [0];
		siderailmaterial [6].GetComponent<Renderer> ().material.mainTexture =
		topsiderailtextures [0];
		siderailmaterial [7].GetComponent<Renderer> ().material.mainTexture =
		topsiderailtextures [0];
		siderailmaterial [8].GetComponent<Renderer> ().material.mainTexture =
		topsiderailtextures [0];
		siderailmaterial [9].GetComponent<Renderer> ().material.mainTexture =
		topsiderailtextures [0];
		siderailmaterial [10].GetComponent<Renderer> ().material.mainTexture =
		topsiderailtextures [0];
		siderailmaterial [11].GetComponent<Renderer> ().material.mainTexture =
		topsiderailtextures [0];
		
		
		
		
		// The grip uses bar2textures, the same array the handguard and handle draw on.
		gripmaterial [0].GetComponent<Renderer> ().material.mainTexture =
					bar2textures [0];
		
		
		
		
		
		// Barrel and front entries all take the first bar texture.
		barrelmaterial [0].GetComponent<Renderer> ().material.mainTexture =
						bartextures [0];
		barrelmaterial [1].GetComponent<Renderer> ().material.mainTexture =
		bartextures [0];
		
		
		frontmaterial [0].GetComponent<Renderer> ().material.mainTexture =
						bartextures [0];
		frontmaterial [1].GetComponent<Renderer> ().material.mainTexture =
		bartextures [0];
		frontmaterial [2].GetComponent<Renderer> ().material.mainTexture =
		bartextures [0];
		frontmaterial [3].GetComponent<Renderer> ().material.mainTexture =
		bartextures [0];
		
		// Handle 0 takes a bar texture and handle 1 a bar2 texture. Startbuild keeps the same
		// split.
		handlematerial [0].GetComponent<Renderer> ().material.mainTexture =
						bartextures [0];
		handlematerial [1].GetComponent<Renderer> ().material.mainTexture =
		bar2textures [0];
		

		

	}
	/// <summary>
	/// Rebuilds one saved gun from PlayerPrefs keys that all begin with racknumber. The order of
	/// its steps matters. Visibility comes first, because the texture loading checks each
	/// renderer's enabled flag to decide which families to load. Next it reads the saved variant
	/// numbers and loads the chosen textures into the texture arrays (skipped in scene index 200).
	/// It then assigns a texture to every mesh, and last it applies saved colours on top through
	/// changecolor.
	/// </summary>
	public override void Startbuild (string racknumber)
	{
		// The loop bound of 36 only caps the index; each part array is guarded by its own Length
		// and null check, so arrays shorter than 36 are fine. A saved "…materialon" string shorter
		// than its array is padded with "0", so the entries past its end are hidden.
		for (int i = 0; i < 36; i++) {
				
				
				
			if (i < buttstockmaterial.Length && null != buttstockmaterial [i]) {
				// Each "materialon" string holds one character per mesh, and "1" means shown. For
				// "10110" at i = 2, PadRight(3, '0') leaves the string as it is, Substring(2, 1)
				// is "1", and entry 2 is shown. At i = 7, PadRight(8, '0') gives "10110000",
				// character 7 is "0", and entry 7 is hidden. Any character other than "1" hides
				// the mesh.
				if (PlayerPrefs.GetString (racknumber + "buttstockmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
					buttstockmaterial [i].GetComponent<Renderer> ().enabled = true;
				} else {
					buttstockmaterial [i].GetComponent<Renderer> ().enabled = false;
				}
				}
				if (i < frontmaterial.Length && null != frontmaterial [i]) {
						if (PlayerPrefs.GetString (racknumber + "frontmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
								frontmaterial [i].GetComponent<Renderer> ().enabled = true;
						} else {
								frontmaterial [i].GetComponent<Renderer> ().enabled = false;
						}
				}
				if (i < handlematerial.Length && null != handlematerial [i]) {
						if (PlayerPrefs.GetString (racknumber + "handlematerialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
								handlematerial [i].GetComponent<Renderer> ().enabled = true;
						} else {
								handlematerial [i].GetComponent<Renderer> ().enabled = false;
						}
				}
				if (i < handguardmaterial.Length && null != handguardmaterial [i]) {
						if (PlayerPrefs.GetString (racknumber + "handguardmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
								handguardmaterial [i].GetComponent<Renderer> ().enabled = true;
						} else {
								handguardmaterial [i].GetComponent<Renderer> ().enabled = false;
						}
				}
				if (i < magazinematerial.Length && null != magazinematerial [i]) {
						if (PlayerPrefs.GetString (racknumber + "magazinematerialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
								magazinematerial [i].GetComponent<Renderer> ().enabled = true;
						} else {
								magazinematerial [i].GetComponent<Renderer> ().enabled = false;
						}
				}
				if (i < bottomrailmaterial.Length && null != bottomrailmaterial [i]) {
						if (PlayerPrefs.GetString (racknumber + "bottomrailmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
								bottomrailmaterial [i].GetComponent<Renderer> ().enabled = true;
						} else {
								bottomrailmaterial [i].GetComponent<Renderer> ().enabled = false;
						}
				}
				if (i < sightsmaterial.Length && null != sightsmaterial [i]) {
						if (PlayerPrefs.GetString (racknumber + "sightsmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
								sightsmaterial [i].GetComponent<Renderer> ().enabled = true;
								// sightsnumber ends up holding the highest shown sights index,
								// because later values of i overwrite earlier ones. If no sights
								// entry is shown, it keeps whatever value it had before.
								sightsnumber = i;
						} else {
								sightsmaterial [i].GetComponent<Renderer> ().enabled = false;
						}
				}
				if (i < siderailmaterial.Length && null != siderailmaterial [i]) {
						if (PlayerPrefs.GetString (racknumber + "siderailmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {

								siderailmaterial [i].GetComponent<Renderer> ().enabled = true;
						} else {
								siderailmaterial [i].GetComponent<Renderer> ().enabled = false;
						}
				}
				if (i < gripmaterial.Length && null != gripmaterial [i]) {
						if (PlayerPrefs.GetString (racknumber + "gripmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
								gripmaterial [i].GetComponent<Renderer> ().enabled = true;
						} else {
								gripmaterial [i].GetComponent<Renderer> ().enabled = false;
						}
				}
				if (i < barrelmaterial.Length && null != barrelmaterial [i]) {
						if (PlayerPrefs.GetString (racknumber + "barrelmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
								barrelmaterial [i].GetComponent<Renderer> ().enabled = true;
						} else {
								barrelmaterial [i].GetComponent<Renderer> ().enabled = false;
						}
				}
				if (i < bodymaterial.Length && null != bodymaterial [i]) {
						if (PlayerPrefs.GetString (racknumber + "bodymaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {								
								bodymaterial [i].GetComponent<Renderer> ().enabled = true;
						} else {
								bodymaterial [i].GetComponent<Renderer> ().enabled = false;
						}
				}
				if (i < muzzlematerial.Length && null != muzzlematerial [i]) {
						if (PlayerPrefs.GetString (racknumber + "muzzlematerialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
								muzzlematerial [i].GetComponent<Renderer> ().enabled = true;
						} else {
								muzzlematerial [i].GetComponent<Renderer> ().enabled = false;
						}
				}
		}

		// Reads the saved variant numbers, one per part. A missing key reads as 0, the first
		// variant. Each number is later used directly as an index into the part's texture arrays,
		// so it must be smaller than their lengths. Only the values 0 to 4 load an asset in the
		// step below.
		bodysave = PlayerPrefs.GetInt (racknumber + "bodymaterial");
		buttstocksave = PlayerPrefs.GetInt (racknumber + "buttstockmaterial");
		handguardsave = PlayerPrefs.GetInt (racknumber + "handguardmaterial");
		magazinesave = PlayerPrefs.GetInt (racknumber + "magazinematerial");
		bottomrailsave = PlayerPrefs.GetInt (racknumber + "bottomrailmaterial");
		sightssave = PlayerPrefs.GetInt (racknumber + "sightsmaterial");
		siderailsave = PlayerPrefs.GetInt (racknumber + "siderailmaterial");
		gripsave = PlayerPrefs.GetInt (racknumber + "gripmaterial");
		barrelsave = PlayerPrefs.GetInt (racknumber + "barrelmaterial");
		muzzlesave = PlayerPrefs.GetInt (racknumber + "muzzlematerial");
		handlesave = PlayerPrefs.GetInt (racknumber + "handlematerial");
		frontsave = PlayerPrefs.GetInt (racknumber + "frontmaterial");
		// Outside scene index 200, the chosen variant of each family is loaded from Resources into
		// the slot whose index equals the saved number. Only that one slot is written, and the
		// other slots keep what they held. Several parts share bartextures and bar2textures. Slot
		// k always receives the same asset name, for example "barold1_c" at index 2, so a slot
		// filled for one part also serves any other part with the same number.
		if (Application.loadedLevel != 200) {

				// Body and buttstock load their bar texture without checking visibility. Every
				// other part loads a family only when the loop above left at least one of that
				// family's meshes shown.
				if (bodysave == 0) {
					bartextures [0] = (Texture2D)Resources.Load ("barold1_a");
					
				} else if (bodysave == 1) {
					bartextures [1] = (Texture2D)Resources.Load ("barold1_b");
				} else if (bodysave == 2) {
					bartextures [2] = (Texture2D)Resources.Load ("barold1_c");
				} else if (bodysave == 3) {
					bartextures [3] = (Texture2D)Resources.Load ("barold1_d");
				} else if (bodysave == 4) {
					bartextures [4] = (Texture2D)Resources.Load ("barold1_e");
				}
				if (buttstocksave == 0) {
					bartextures [0] = (Texture2D)Resources.Load ("barold1_a");
				} else if (buttstocksave == 1) {
					bartextures [1] = (Texture2D)Resources.Load ("barold1_b");
				} else if (buttstocksave == 2) {
					bartextures [2] = (Texture2D)Resources.Load ("barold1_c");
				} else if (buttstocksave == 3) {
					bartextures [3] = (Texture2D)Resources.Load ("barold1_d");
				} else if (buttstocksave == 4) {
					bartextures [4] = (Texture2D)Resources.Load ("barold1_e");
				}
				
				// Muzzle entries 0 and 5 are the bar-textured ones, so showing either of them
				// loads the bar variant for muzzlesave.
				if (muzzlematerial [0].GetComponent<Renderer> ().enabled || muzzlematerial [5].GetComponent<Renderer> ().enabled) {
					if (muzzlesave == 0) {
						bartextures [0] = (Texture2D)Resources.Load ("barold1_a");
					} else if (muzzlesave == 1) {
						bartextures [1] = (Texture2D)Resources.Load ("barold1_b");
					} else if (muzzlesave == 2) {
						bartextures [2] = (Texture2D)Resources.Load ("barold1_c");
					} else if (muzzlesave == 3) {
						bartextures [3] = (Texture2D)Resources.Load ("barold1_d");
					} else if (muzzlesave == 4) {
						bartextures [4] = (Texture2D)Resources.Load ("barold1_e");
					}
				}
				// If any of the six muzzle-texture entries is shown, the muzzle asset for
				// muzzlesave is loaded into muzzletextures.
				if (muzzlematerial [1].GetComponent<Renderer> ().enabled || muzzlematerial [2].GetComponent<Renderer> ().enabled 
						|| muzzlematerial [3].GetComponent<Renderer> ().enabled || muzzlematerial [6].GetComponent<Renderer> ().enabled || muzzlematerial [7].GetComponent<Renderer> ().enabled
						|| muzzlematerial [8].GetComponent<Renderer> ().enabled) {
					if (muzzlesave == 0) {
						muzzletextures [0] = (Texture2D)Resources.Load ("muzzle_a");
					} else if (muzzlesave == 1) {
						muzzletextures [1] = (Texture2D)Resources.Load ("tom_muzzle_b");
					} else if (muzzlesave == 2) {
						muzzletextures [2] = (Texture2D)Resources.Load ("tom_muzzle_c");
					} else if (muzzlesave == 3) {
						muzzletextures [3] = (Texture2D)Resources.Load ("tom_muzzle_d");
					} else if (muzzlesave == 4) {
						muzzletextures [4] = (Texture2D)Resources.Load ("muzzle_e");
					}
				}
				// Silencer entries 4 and 9 decide whether silencertextures gets its slot for
				// muzzlesave.
				if (muzzlematerial [4].GetComponent<Renderer> ().enabled || muzzlematerial [9].GetComponent<Renderer> ().enabled) {
					if (muzzlesave == 0) {
						silencertextures [0] = (Texture2D)Resources.Load ("mm_silencer_a");
					} else if (muzzlesave == 1) {
						silencertextures [1] = (Texture2D)Resources.Load ("tom_silencer_b");
					} else if (muzzlesave == 2) {
						silencertextures [2] = (Texture2D)Resources.Load ("tom_silencer_c");
					} else if (muzzlesave == 3) {
						silencertextures [3] = (Texture2D)Resources.Load ("tom_silencer_d");
					} else if (muzzlesave == 4) {
						silencertextures [4] = (Texture2D)Resources.Load ("mm_silencer_e");
					}
				}
				
				// Sights loading follows the same split as the assignments: entries 0 to 3 load
				// sights, entry 4 loads thermal and entry 5 loads bar, all chosen by sightssave.
				if (sightsmaterial [0].GetComponent<Renderer> ().enabled || sightsmaterial [1].GetComponent<Renderer> ().enabled
						|| sightsmaterial [2].GetComponent<Renderer> ().enabled || sightsmaterial [3].GetComponent<Renderer> ().enabled) {
					if (sightssave == 0) {
						sightstextures [0] = (Texture2D)Resources.Load ("mm_sights_a");
					} else if (sightssave == 1) {
						sightstextures [1] = (Texture2D)Resources.Load ("tom_sights_b");
					} else if (sightssave == 2) {
						sightstextures [2] = (Texture2D)Resources.Load ("tom_sights_c");
					} else if (sightssave == 3) {
						sightstextures [3] = (Texture2D)Resources.Load ("tom_sights_d");
					} else if (sightssave == 4) {
						sightstextures [4] = (Texture2D)Resources.Load ("mm_sights_e");
					}
				}
				if (sightsmaterial [4].GetComponent<Renderer> ().enabled) {
					if (sightssave == 0) {
						thermaltextures [0] = (Texture2D)Resources.Load ("mm_thermal_a");
					} else if (sightssave == 1) {
						thermaltextures [1] = (Texture2D)Resources.Load ("tom_thermal_b");
					} else if (sightssave == 2) {
						thermaltextures [2] = (Texture2D)Resources.Load ("tom_thermal_c");
					} else if (sightssave == 3) {
						thermaltextures [3] = (Texture2D)Resources.Load ("tom_thermal_d");
					} else if (sightssave == 4) {
						thermaltextures [4] = (Texture2D)Resources.Load ("mm_thermal_e");
					}
				}
				if (sightsmaterial [5].GetComponent<Renderer> ().enabled) {
					if (sightssave == 0) {
						bartextures [0] = (Texture2D)Resources.Load ("barold1_a");
					} else if (sightssave == 1) {
						bartextures [1] = (Texture2D)Resources.Load ("barold1_b");
					} else if (sightssave == 2) {
						bartextures [2] = (Texture2D)Resources.Load ("barold1_c");
					} else if (sightssave == 3) {
						bartextures [3] = (Texture2D)Resources.Load ("barold1_d");
					} else if (sightssave == 4) {
						bartextures [4] = (Texture2D)Resources.Load ("barold1_e");
					}
				}
				
				// Magazine 0 selects the bar family and magazine 1 the drum family. Both are
				// loaded when both meshes are shown.
				if (magazinematerial [0].GetComponent<Renderer> ().enabled) {
					if (magazinesave == 0) {
						bartextures [0] = (Texture2D)Resources.Load ("barold1_a");
					} else if (magazinesave == 1) {
						bartextures [1] = (Texture2D)Resources.Load ("barold1_b");
					} else if (magazinesave == 2) {
						bartextures [2] = (Texture2D)Resources.Load ("barold1_c");
					} else if (magazinesave == 3) {
						bartextures [3] = (Texture2D)Resources.Load ("barold1_d");
					} else if (magazinesave == 4) {
						bartextures [4] = (Texture2D)Resources.Load ("barold1_e");
					}
				}
				if (magazinematerial [1].GetComponent<Renderer> ().enabled) {
					if (magazinesave == 0) {
						bardrumtextures [0] = (Texture2D)Resources.Load ("bar_drum_a");
					} else if (magazinesave == 1) {
						bardrumtextures [1] = (Texture2D)Resources.Load ("bar_drum_b");
					} else if (magazinesave == 2) {
						bardrumtextures [2] = (Texture2D)Resources.Load ("bar_drum_c");
					} else if (magazinesave == 3) {
						bardrumtextures [3] = (Texture2D)Resources.Load ("bar_drum_d");
					} else if (magazinesave == 4) {
						bardrumtextures [4] = (Texture2D)Resources.Load ("bar_drum_e");
					}
				}
				
				
				// Showing either barrel mesh loads the bar variant for barrelsave.
				if (barrelmaterial [0].GetComponent<Renderer> ().enabled || barrelmaterial [1].GetComponent<Renderer> ().enabled) {
					if (barrelsave == 0) {
						bartextures [0] = (Texture2D)Resources.Load ("barold1_a");
					} else if (barrelsave == 1) {
						bartextures [1] = (Texture2D)Resources.Load ("barold1_b");
					} else if (barrelsave == 2) {
						bartextures [2] = (Texture2D)Resources.Load ("barold1_c");
					} else if (barrelsave == 3) {
						bartextures [3] = (Texture2D)Resources.Load ("barold1_d");
					} else if (barrelsave == 4) {
						bartextures [4] = (Texture2D)Resources.Load ("barold1_e");
					}
				}
				
				
				
				
				
				// The handle uses if / else if. When entry 0 is shown, only the bar variant is
				// loaded. The bar2 variant is loaded only when entry 0 is hidden and entry 1 is
				// shown.
				if (handlematerial [0].GetComponent<Renderer> ().enabled) {
					if (handlesave == 0) {
						bartextures [0] = (Texture2D)Resources.Load ("barold1_a");
					} else if (handlesave == 1) {
						bartextures [1] = (Texture2D)Resources.Load ("barold1_b");
					} else if (handlesave == 2) {
						bartextures [2] = (Texture2D)Resources.Load ("barold1_c");
					} else if (handlesave == 3) {
						bartextures [3] = (Texture2D)Resources.Load ("barold1_d");
					} else if (handlesave == 4) {
						bartextures [4] = (Texture2D)Resources.Load ("barold1_e");
					}
				
				} else if (handlematerial [1].GetComponent<Renderer> ().enabled) {
					if (handlesave == 0) {
						bar2textures [0] = (Texture2D)Resources.Load ("barold2_a");
					} else if (handlesave == 1) {
						bar2textures [1] = (Texture2D)Resources.Load ("barold2_b");
					} else if (handlesave == 2) {
						bar2textures [2] = (Texture2D)Resources.Load ("barold2_c");
					} else if (handlesave == 3) {
						bar2textures [3] = (Texture2D)Resources.Load ("barold2_d");
					} else if (handlesave == 4) {
						bar2textures [4] = (Texture2D)Resources.Load ("barold2_e");
					}
				}
				// Any of the four front entries being shown loads the bar variant for frontsave.
				if (frontmaterial [0].GetComponent<Renderer> ().enabled || frontmaterial [1].GetComponent<Renderer> ().enabled || frontmaterial [2].GetComponent<Renderer> ().enabled || frontmaterial [3].GetComponent<Renderer> ().enabled) {
					if (frontsave == 0) {
						bartextures [0] = (Texture2D)Resources.Load ("barold1_a");
					} else if (frontsave == 1) {
						bartextures [1] = (Texture2D)Resources.Load ("barold1_b");
					} else if (frontsave == 2) {
						bartextures [2] = (Texture2D)Resources.Load ("barold1_c");
					} else if (frontsave == 3) {
						bartextures [3] = (Texture2D)Resources.Load ("barold1_d");
					} else if (frontsave == 4) {
						bartextures [4] = (Texture2D)Resources.Load ("barold1_e");
					}
				}
				
				
				
				
				
				
				
				
				// Bottom rail entries 0 and 11 use the handgrip textures and all other entries use
				// the rail textures, matching the assignments further down. Each family is loaded
				// when any of its meshes is shown.
				if (bottomrailmaterial [0].GetComponent<Renderer> ().enabled || bottomrailmaterial [11].GetComponent<Renderer> ().enabled) {
					if (bottomrailsave == 0) {
						handgriptextures [0] = (Texture2D)Resources.Load ("mm_handgrip_a");
					} else if (bottomrailsave == 1) {
						handgriptextures [1] = (Texture2D)Resources.Load ("tom_handgrip_b");
					} else if (bottomrailsave == 2) {
						handgriptextures [2] = (Texture2D)Resources.Load ("tom_handgrip_c");
					} else if (bottomrailsave == 3) {
						handgriptextures [3] = (Texture2D)Resources.Load ("tom_handgrip_d");
					} else if (bottomrailsave == 4) {
						handgriptextures [4] = (Texture2D)Resources.Load ("mm_handgrip_e");
					}
				}
				if (bottomrailmaterial [1].GetComponent<Renderer> ().enabled || bottomrailmaterial [2].GetComponent<Renderer> ().enabled || bottomrailmaterial [3].GetComponent<Renderer> ().enabled || bottomrailmaterial [4].GetComponent<Renderer> ().enabled || bottomrailmaterial [5].GetComponent<Renderer> ().enabled || bottomrailmaterial [6].GetComponent<Renderer> ().enabled || bottomrailmaterial [7].GetComponent<Renderer> ().enabled || bottomrailmaterial [8].GetComponent<Renderer> ().enabled || bottomrailmaterial [9].GetComponent<Renderer> ().enabled || bottomrailmaterial [10].GetComponent<Renderer> ().enabled || bottomrailmaterial [12].GetComponent<Renderer> ().enabled || bottomrailmaterial [13].GetComponent<Renderer> ().enabled || bottomrailmaterial [14].GetComponent<Renderer> ().enabled || bottomrailmaterial [15].GetComponent<Renderer> ().enabled || bottomrailmaterial [16].GetComponent<Renderer> ().enabled || bottomrailmaterial [17].GetComponent<Renderer> ().enabled || bottomrailmaterial [18].GetComponent<Renderer> ().enabled || bottomrailmaterial [19].GetComponent<Renderer> ().enabled || bottomrailmaterial [20].GetComponent<Renderer> ().enabled || bottomrailmaterial [21].GetComponent<Renderer> ().enabled) {
					if (bottomrailsave == 0) {
						bottomrailtextures [0] = (Texture2D)Resources.Load ("mm_bottomrail_a");
					} else if (bottomrailsave == 1) {
						bottomrailtextures [1] = (Texture2D)Resources.Load ("tom_bottomrail_b");
					} else if (bottomrailsave == 2) {
						bottomrailtextures [2] = (Texture2D)Resources.Load ("tom_bottomrail_c");
					} else if (bottomrailsave == 3) {
						bottomrailtextures [3] = (Texture2D)Resources.Load ("tom_bottomrail_d");
					} else if (bottomrailsave == 4) {
						bottomrailtextures [4] = (Texture2D)Resources.Load ("mm_bottomrail_e");
					}
				}
				
				
				
				
				
				
				
				
				// Any of the twelve side rail entries being shown loads the top side rail variant
				// for siderailsave.
				if (siderailmaterial [0].GetComponent<Renderer> ().enabled || siderailmaterial [1].GetComponent<Renderer> ().enabled
						|| siderailmaterial [2].GetComponent<Renderer> ().enabled || siderailmaterial [3].GetComponent<Renderer> ().enabled || siderailmaterial [4].GetComponent<Renderer> ().enabled
						|| siderailmaterial [5].GetComponent<Renderer> ().enabled || siderailmaterial [6].GetComponent<Renderer> ().enabled || siderailmaterial [7].GetComponent<Renderer> ().enabled
						|| siderailmaterial [8].GetComponent<Renderer> ().enabled || siderailmaterial [9].GetComponent<Renderer> ().enabled || siderailmaterial [10].GetComponent<Renderer> ().enabled
						|| siderailmaterial [11].GetComponent<Renderer> ().enabled) {
					if (siderailsave == 0) {
						topsiderailtextures [0] = (Texture2D)Resources.Load ("mm_side_top_rail_a");
					} else if (siderailsave == 1) {
						topsiderailtextures [1] = (Texture2D)Resources.Load ("tom_side_top_rail_b");
					} else if (siderailsave == 2) {
						topsiderailtextures [2] = (Texture2D)Resources.Load ("tom_side_top_rail_c");
					} else if (siderailsave == 3) {
						topsiderailtextures [3] = (Texture2D)Resources.Load ("tom_side_top_rail_d");
					} else if (siderailsave == 4) {
						topsiderailtextures [4] = (Texture2D)Resources.Load ("mm_side_top_rail_e");
					}
				}
				// The grip writes its variant into bar2textures, the same array the handle and
				// handguard use.
				if (gripmaterial [0].GetComponent<Renderer> ().enabled) {
					if (gripsave == 0) {
						bar2textures [0] = (Texture2D)Resources.Load ("barold2_a");
					} else if (gripsave == 1) {
						bar2textures [1] = (Texture2D)Resources.Load ("barold2_b");
					} else if (gripsave == 2) {
						bar2textures [2] = (Texture2D)Resources.Load ("barold2_c");
					} else if (gripsave == 3) {
						bar2textures [3] = (Texture2D)Resources.Load ("barold2_d");
					} else if (gripsave == 4) {
						bar2textures [4] = (Texture2D)Resources.Load ("barold2_e");
					}
				}
				
				
				
				
				
				
				
				// Handguard 0 loads the bar variant, and entries 1 to 3 load the bar2 variant,
				// matching the assignments that follow.
				if (handguardmaterial [0].GetComponent<Renderer> ().enabled) {
					if (handguardsave == 0) {
						bartextures [0] = (Texture2D)Resources.Load ("barold1_a");
					} else if (handguardsave == 1) {
						bartextures [1] = (Texture2D)Resources.Load ("barold1_b");
					} else if (handguardsave == 2) {
						bartextures [2] = (Texture2D)Resources.Load ("barold1_c");
					} else if (handguardsave == 3) {
						bartextures [3] = (Texture2D)Resources.Load ("barold1_d");
					} else if (handguardsave == 4) {
						bartextures [4] = (Texture2D)Resources.Load ("barold1_e");
					}
				}
				if (handguardmaterial [1].GetComponent<Renderer> ().enabled || handguardmaterial [2].GetComponent<Renderer> ().enabled || handguardmaterial [3].GetComponent<Renderer> ().enabled) {
					if (handguardsave == 0) {
						bar2textures [0] = (Texture2D)Resources.Load ("barold2_a");
					} else if (handguardsave == 1) {
						bar2textures [1] = (Texture2D)Resources.Load ("barold2_b");
					} else if (handguardsave == 2) {
						bar2textures [2] = (Texture2D)Resources.Load ("barold2_c");
					} else if (handguardsave == 3) {
						bar2textures [3] = (Texture2D)Resources.Load ("barold2_d");
					} else if (handguardsave == 4) {
						bar2textures [4] = (Texture2D)Resources.Load ("barold2_e");
					}
				}

				}
		// Textures are assigned to every mesh, shown or hidden, in every scene. The slot read is
		// the part's saved number. For example, with bodysave = 2 all three body meshes get
		// bartextures[2], which the load step filled with "barold1_c". In scene 200 nothing was
		// loaded, so the slot must already hold a texture. Elsewhere, a family skipped because all
		// its meshes are hidden is assigned whatever its slot already holds, and those meshes are
		// not drawn.
		bodymaterial [0].GetComponent<Renderer> ().material.mainTexture =
						bartextures [bodysave];
		
		
		
		bodymaterial [1].GetComponent<Renderer> ().material.mainTexture =
			bartextures [bodysave];
		
		bodymaterial [2].GetComponent<Renderer> ().material.mainTexture =
			bartextures [bodysave];
		
		
		
		// The muzzle uses three arrays with the same index. A muzzlesave of 3 gives
		// bartextures[3], muzzletextures[3] or silencertextures[3], depending on the mesh.
		muzzlematerial [0].GetComponent<Renderer> ().material.mainTexture =
			bartextures [muzzlesave];
		
		
		
		
		muzzlematerial [1].GetComponent<Renderer> ().material.mainTexture =
		muzzletextures [muzzlesave];
		muzzlematerial [2].GetComponent<Renderer> ().material.mainTexture =
		muzzletextures [muzzlesave];
		muzzlematerial [3].GetComponent<Renderer> ().material.mainTexture =
		muzzletextures [muzzlesave];
		muzzlematerial [4].GetComponent<Renderer> ().material.mainTexture =
		silencertextures [muzzlesave];
		muzzlematerial [5].GetComponent<Renderer> ().material.mainTexture =
			bartextures [muzzlesave];
		muzzlematerial [6].GetComponent<Renderer> ().material.mainTexture =
			muzzletextures [muzzlesave];
		muzzlematerial [7].GetComponent<Renderer> ().material.mainTexture =
			muzzletextures [muzzlesave];
		muzzlematerial [8].GetComponent<Renderer> ().material.mainTexture =
			muzzletextures [muzzlesave];
		muzzlematerial [9].GetComponent<Renderer> ().material.mainTexture =
			silencertextures [muzzlesave];
		
		
		
		
		buttstockmaterial [0].GetComponent<Renderer> ().material.mainTexture =
					bartextures [buttstocksave];
		
		
		
		
		
		
		// One saved sights number selects a slot across three arrays: sights, thermal and bar.
		sightsmaterial [0].GetComponent<Renderer> ().material.mainTexture =
						sightstextures [sightssave];
		sightsmaterial [1].GetComponent<Renderer> ().material.mainTexture =
						sightstextures [sightssave];
		sightsmaterial [2].GetComponent<Renderer> ().material.mainTexture =
						sightstextures [sightssave];
		sightsmaterial [3].GetComponent<Renderer> ().material.mainTexture =
						sightstextures [sightssave];
		sightsmaterial [4].GetComponent<Renderer> ().material.mainTexture =
						thermaltextures [sightssave];
		sightsmaterial [5].GetComponent<Renderer> ().material.mainTexture =
						bartextures [sightssave];
		
		
		
		
		// magazinesave indexes bartextures for entry 0 and bardrumtextures for entry 1.
		magazinematerial [0].GetComponent<Renderer> ().material.mainTexture =
					bartextures [magazinesave];
		magazinematerial [1].GetComponent<Renderer> ().material.mainTexture =
					bardrumtextures [magazinesave];
		
		

		
		
		// bottomrailsave indexes handgriptextures for entries 0 and 11 and bottomrailtextures for
		// the other twenty entries.
		bottomrailmaterial [0].GetComponent<Renderer> ().material.mainTexture =
						handgriptextures [bottomrailsave];
		bottomrailmaterial [1].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [bottomrailsave];
		bottomrailmaterial [2].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [bottomrailsave];
		bottomrailmaterial [3].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [bottomrailsave];
		bottomrailmaterial [4].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [bottomrailsave];
		bottomrailmaterial [5].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [bottomrailsave];
		bottomrailmaterial [6].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [bottomrailsave];
		bottomrailmaterial [7].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [bottomrailsave];
		bottomrailmaterial [8].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [bottomrailsave];
		bottomrailmaterial [9].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [bottomrailsave];
		bottomrailmaterial [10].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [bottomrailsave];
		bottomrailmaterial [11].GetComponent<Renderer> ().material.mainTexture =
						handgriptextures [bottomrailsave];
		bottomrailmaterial [12].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [bottomrailsave];
		bottomrailmaterial [13].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [bottomrailsave];
		bottomrailmaterial [14].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [bottomrailsave];
		bottomrailmaterial [15].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [bottomrailsave];
		bottomrailmaterial [16].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [bottomrailsave];
		bottomrailmaterial [17].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [bottomrailsave];
		bottomrailmaterial [18].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [bottomrailsave];
		bottomrailmaterial [19].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [bottomrailsave];
		bottomrailmaterial [20].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [bottomrailsave];
		bottomrailmaterial [21].GetComponent<Renderer> ().material.mainTexture =
		bottomrailtextures [bottomrailsave];
		
		
		
		
		// handguardsave picks from bartextures for entry 0 and from bar2textures for entries 1 to
		// 3.
		handguardmaterial [0].GetComponent<Renderer> ().material.mainTexture =
					bartextures [handguardsave];
		handguardmaterial [1].GetComponent<Renderer> ().material.mainTexture =
		bar2textures [handguardsave];
		handguardmaterial [2].GetComponent<Renderer> ().material.mainTexture =
		bar2textures [handguardsave];
		handguardmaterial [3].GetComponent<Renderer> ().material.mainTexture =
		bar2textures [handguardsave];
		
		
		
		
		// siderailsave indexes topsiderailtextures for all twelve side rail entries.
		siderailmaterial [0].GetComponent<Renderer> ().material.mainTexture =
						topsiderailtextures [siderailsave];
		siderailmaterial [1].GetComponent<Renderer> ().material.mainTexture =
		topsiderailtextures [siderailsave];
		siderailmaterial [2].GetComponent<Renderer> ().material.mainTexture =
		topsiderailtextures [siderailsave];
		siderailmaterial [3].GetComponent<Renderer> ().material.mainTexture =
		topsiderailtextures [siderailsave];
		siderailmaterial [4].GetComponent<Renderer> ().material.mainTexture =
		topsiderailtextures [siderailsave];
		siderailmaterial [5].GetComponent<Renderer> ().material.mainTexture =
		topsiderailtextures [siderailsave];
		siderailmaterial [6].GetComponent<Renderer> ().material.mainTexture =
		topsiderailtextures [siderailsave];
		siderailmaterial [7].GetComponent<Renderer> ().material.mainTexture =
		topsiderailtextures [siderailsave];
		siderailmaterial [8].GetComponent<Renderer> ().material.mainTexture =
		topsiderailtextures [siderailsave];
		siderailmaterial [9].GetComponent<Renderer> ().material.mainTexture =
		topsiderailtextures [siderailsave];
		siderailmaterial [10].GetComponent<Renderer> ().material.mainTexture =
		topsiderailtextures [siderailsave];
		siderailmaterial [11].GetComponent<Renderer> ().material.mainTexture =
		topsiderailtextures [siderailsave];
		
		
		
		
		// gripsave indexes bar2textures. The handle and handguard use that array too, with their
		// own saved numbers.
		gripmaterial [0].GetComponent<Renderer> ().material.mainTexture =
			bar2textures [gripsave];
		
		
		
		
		
		// Barrel and front both draw from bartextures, each with its own saved number.
		barrelmaterial [0].GetComponent<Renderer> ().material.mainTexture =
						bartextures [barrelsave];
		barrelmaterial [1].GetComponent<Renderer> ().material.mainTexture =
					bartextures [barrelsave];
		
		
		frontmaterial [0].GetComponent<Renderer> ().material.mainTexture =
			bartextures [frontsave];
		frontmaterial [1].GetComponent<Renderer> ().material.mainTexture =
			bartextures [frontsave];
		frontmaterial [2].GetComponent<Renderer> ().material.mainTexture =
			bartextures [frontsave];
		frontmaterial [3].GetComponent<Renderer> ().material.mainTexture =
			bartextures [frontsave];
		
		// handlesave picks bartextures for entry 0 and bar2textures for entry 1, so one saved
		// handle number selects the same slot in both arrays.
		handlematerial [0].GetComponent<Renderer> ().material.mainTexture =
						bartextures [handlesave];
		handlematerial [1].GetComponent<Renderer> ().material.mainTexture =
			bar2textures [handlesave];
		
		///these are the loads///
		Color col = Color.white;
		// A colour of (0, 0, 0), which savegun copies for a colour never saved, counts the same as
		// no saved colour, and the part stays as it was. Green and blue are read without a
		// key check and fall back to 0 when absent.
		if (PlayerPrefs.HasKey (racknumber + "bodycolorr")&&colorsaved(racknumber + "body")) {
			// Colours are applied after textures, on the same per-renderer materials, so each part
			// ends up with both its saved texture and its saved tint. Alpha is always 1. The saved
			// red, green and blue floats are used as read, and this code does not clamp them.
			col = new Color (PlayerPrefs.GetFloat (racknumber + "bodycolorr"),
							PlayerPrefs.GetFloat (racknumber + "bodycolorg"),
							PlayerPrefs.GetFloat (racknumber + "bodycolorb"), 
							1);
			// changecolor matches the literal part name, so each name passed must equal one of its
			// branches to have any effect.
			changecolor (col, "body");
		}
		if (PlayerPrefs.HasKey (racknumber + "muzzlecolorr")&& colorsaved(racknumber + "muzzle")) {
			col = new Color (PlayerPrefs.GetFloat (racknumber + "muzzlecolorr"),
							PlayerPrefs.GetFloat (racknumber + "muzzlecolorg"),
							PlayerPrefs.GetFloat (racknumber + "muzzlecolorb"), 
							1);
			// The muzzle tint reaches all ten muzzle entries, whichever texture family they use.
			changecolor (col, "muzzle");
			
		}
		if (PlayerPrefs.HasKey (racknumber + "buttstockcolorr")&& colorsaved(racknumber + "buttstock")) {
			col = new Color (PlayerPrefs.GetFloat (racknumber + "buttstockcolorr"),
							PlayerPrefs.GetFloat (racknumber + "buttstockcolorg"),
							PlayerPrefs.GetFloat (racknumber + "buttstockcolorb"), 
							1);
			// The buttstock tint applies to its single mesh.
			changecolor (col, "buttstock");
			
		}
		if (PlayerPrefs.HasKey (racknumber + "sightscolorr")&& colorsaved(racknumber + "sights")) {
			col = new Color (PlayerPrefs.GetFloat (racknumber + "sightscolorr"),
							PlayerPrefs.GetFloat (racknumber + "sightscolorg"),
							PlayerPrefs.GetFloat (racknumber + "sightscolorb"), 
							1);
			// The sights tint covers the sights, thermal and bar-textured sights meshes alike.
			changecolor (col, "sights");
			
		}
		if (PlayerPrefs.HasKey (racknumber + "magazinecolorr")&& colorsaved(racknumber + "magazine")) {
			col = new Color (PlayerPrefs.GetFloat (racknumber + "magazinecolorr"),
							PlayerPrefs.GetFloat (racknumber + "magazinecolorg"),
							PlayerPrefs.GetFloat (racknumber + "magazinecolorb"), 
							1);
			// One magazine colour applies to both the bar and drum meshes.
			changecolor (col, "magazine");
			
		}
		if (PlayerPrefs.HasKey (racknumber + "bottomrailcolorr")&& colorsaved(racknumber + "bottomrail")) {
			col = new Color (PlayerPrefs.GetFloat (racknumber + "bottomrailcolorr"),
							PlayerPrefs.GetFloat (racknumber + "bottomrailcolorg"),
							PlayerPrefs.GetFloat (racknumber + "bottomrailcolorb"), 
							1);
			// The bottom rail tint also covers entries 0 and 11, the handgrip-textured ones.
			changecolor (col, "bottomrail");
			
		}
		if (PlayerPrefs.HasKey (racknumber + "handguardcolorr")&& colorsaved(racknumber + "handguard")) {
			col = new Color (PlayerPrefs.GetFloat (racknumber + "handguardcolorr"),
							PlayerPrefs.GetFloat (racknumber + "handguardcolorg"),
							PlayerPrefs.GetFloat (racknumber + "handguardcolorb"), 
							1);
			// The handguard colour applies across its bar and bar2 meshes.
			changecolor (col, "handguard");
			
		}
		if (PlayerPrefs.HasKey (racknumber + "siderailcolorr")&& colorsaved(racknumber + "siderail")) {
			col = new Color (PlayerPrefs.GetFloat (racknumber + "siderailcolorr"),
							PlayerPrefs.GetFloat (racknumber + "siderailcolorg"),
							PlayerPrefs.GetFloat (racknumber + "siderailcolorb"), 
							1);
			// The side rail meshes take their colour from the "siderail" keys only.
			changecolor (col, "siderail");
			
		}
		if (PlayerPrefs.HasKey (racknumber + "toprailcolorr")&& colorsaved(racknumber + "toprail")) {
			col = new Color (PlayerPrefs.GetFloat (racknumber + "toprailcolorr"),
							PlayerPrefs.GetFloat (racknumber + "toprailcolorg"),
							PlayerPrefs.GetFloat (racknumber + "toprailcolorb"), 
							1);
			// The "toprail" keys are read like the others, but changecolor has no "toprail"
			// branch, so a colour found here changes no mesh.
			changecolor (col, "toprail");
			
		}
		if (PlayerPrefs.HasKey (racknumber + "barrelcolorr")&& colorsaved(racknumber + "barrel")) {
			col = new Color (PlayerPrefs.GetFloat (racknumber + "barrelcolorr"),
							PlayerPrefs.GetFloat (racknumber + "barrelcolorg"),
							PlayerPrefs.GetFloat (racknumber + "barrelcolorb"), 
							1);
			// The barrel colour is applied to both barrel meshes.
			changecolor (col, "barrel");
			
		}
		if (PlayerPrefs.HasKey (racknumber + "gripcolorr")&& colorsaved(racknumber + "grip")) {
			col = new Color (PlayerPrefs.GetFloat (racknumber + "gripcolorr"),
							PlayerPrefs.GetFloat (racknumber + "gripcolorg"),
							PlayerPrefs.GetFloat (racknumber + "gripcolorb"), 
							1);
			// The grip colour goes to its single mesh.
			changecolor (col, "grip");
			
		}
		if (PlayerPrefs.HasKey (racknumber + "handlecolorr")&& colorsaved(racknumber + "handle")) {
			col = new Color (PlayerPrefs.GetFloat (racknumber + "handlecolorr"),
							PlayerPrefs.GetFloat (racknumber + "handlecolorg"),
							PlayerPrefs.GetFloat (racknumber + "handlecolorb"), 
							1);
			// The handle colour covers both handle entries, shown or hidden.
			changecolor (col, "handle");
			
		}
		if (PlayerPrefs.HasKey (racknumber + "frontcolorr")&& colorsaved(racknumber + "front")) {
			col = new Color (PlayerPrefs.GetFloat (racknumber + "frontcolorr"),
							PlayerPrefs.GetFloat (racknumber + "frontcolorg"),
							PlayerPrefs.GetFloat (racknumber + "frontcolorb"), 
							1);
			// Front is the last part. Each block builds col afresh from its own three keys, so no
			// channel carries over from the previous part.
			changecolor (col, "front");
			
		}
		

	}
	
	
		
		
		
		
		
	}
