/*
 * Sets up a multi-part gun model when its scene starts. Start picks a pose from the scene name
 * and, in level 83, either rebuilds the saved configuration or applies default textures.
 * Startbuild reads PlayerPrefs keys made of a prefix plus a part-group name: it first turns each
 * renderer on or off from a string of '0'/'1' flags, then reads one integer variant index per
 * group. Outside level 83 it loads only the texture variants that visible parts need into the
 * shared texture arrays, then points every renderer of every group at the array slot its group's
 * index selects. The flag loop must run before the loading block, because that block picks which
 * texture family to load by checking which renderers were just enabled.
 */
using UnityEngine;

/// <summary>
/// All part renderer arrays, texture arrays, save-index fields and sightsnumber used here come from
/// gunrackmain; none are declared in this class.
/// </summary>
public class gunrackdsr : gunrackmain 
{
	/// <summary>
	/// Runs once per instance when Unity starts the behaviour. Level 83 is matched by build index
	/// while the pose cases use scene names. In any other scene, Start changes neither the
	/// transform nor the textures.
	/// </summary>
	public void Start () 
	{
		// In level 83 with "construct" at 1, the saved build is read with an empty prefix, so keys
		// such as "frontmaterialon" are used unprefixed. Any other value, including the 0 that
		// GetInt returns for a key never written, applies the variant-0 textures of Startbuild1
		// instead.
		if (Application.loadedLevel == 83 && PlayerPrefs.GetInt("construct") == 1) Startbuild ("");
		else if (Application.loadedLevel == 83) Startbuild1 ("");

		// Sets only the rotation, -90 degrees about Y. localEulerAngles is relative to the parent,
		// so the final facing also depends on the parent's rotation.
		if (Application.loadedLevelName == "shootgundsr") this.transform.localEulerAngles = new Vector3 (0, -90, 0);

		// Both scenes share one pose: scaled by 1.35 on every axis and turned -45 degrees about Y,
		// both relative to the parent.
		if (Application.loadedLevelName == "loadgun" || Application.loadedLevelName == "savegun")
		{
			this.transform.localScale = new Vector3 (1.35f, 1.35f, 1.35f);
			this.transform.localEulerAngles = new Vector3 (0, -45, 0);
		}		
	}
	/// <summary>
	/// Gives every renderer variant 0 of its texture family, without touching which renderers are
	/// enabled; the racknumber argument is never read. Each group array must have at least the
	/// indices used below, for example 29 bottom rail entries and 7 sights entries. The
	/// part-to-family mapping is the same as at the end of Startbuild, so editing one mapping
	/// without the other makes defaults and saved builds texture a part differently.
	/// </summary>
	public void Startbuild1(string racknumber) 
	{
		// Reading Renderer.material gives this renderer its own material instance, so setting
		// mainTexture changes only this object and not others that shared the original material.
		bodymaterial [0].GetComponent<Renderer> ().material.mainTexture = dsrtextures [0];
		bodymaterial [1].GetComponent<Renderer> ().material.mainTexture = dsrtextures [0];
		bodymaterial [2].GetComponent<Renderer> ().material.mainTexture = dsrtextures [0];
		
		frontmaterial [0].GetComponent<Renderer> ().material.mainTexture = dsrtextures [0];
		// Front entry 0 uses the main family while entries 1 and 2 use the parts family, the same
		// split that the front branch of Startbuild's loading block tests.
		frontmaterial [1].GetComponent<Renderer> ().material.mainTexture = dsrpartstextures [0];
		frontmaterial [2].GetComponent<Renderer> ().material.mainTexture = dsrpartstextures [0];
		
		buttstockmaterial [0].GetComponent<Renderer> ().material.mainTexture = dsrtextures [0];
		buttstockmaterial [1].GetComponent<Renderer> ().material.mainTexture = dsrtextures [0];
		buttstockmaterial [2].GetComponent<Renderer> ().material.mainTexture = dsrtextures [0];
		
		sightsmaterial [0].GetComponent<Renderer> ().material.mainTexture = dsrtextures [0];
		// Sights entries map to five families: 0 the main family, 1 double zoom, 2 to 4 the int
		// sights family, 5 sights and 6 thermal.
		sightsmaterial [1].GetComponent<Renderer> ().material.mainTexture = doublezoomtextures [0];
		sightsmaterial [2].GetComponent<Renderer> ().material.mainTexture = intsightstextures [0];
		sightsmaterial [3].GetComponent<Renderer> ().material.mainTexture = intsightstextures [0];
		sightsmaterial [4].GetComponent<Renderer> ().material.mainTexture = intsightstextures [0];
		sightsmaterial [5].GetComponent<Renderer> ().material.mainTexture = sightstextures [0];
		sightsmaterial [6].GetComponent<Renderer> ().material.mainTexture = thermaltextures [0];
		
		magazinematerial [0].GetComponent<Renderer> ().material.mainTexture = dsrtextures [0];
		magazinematerial [1].GetComponent<Renderer> ().material.mainTexture = dsrpartstextures [0];
		
		// Bottom rail entries follow a repeating layout: 0, 1, 14 and 15 bipod; 2 and 16 tripod;
		// 3, 17 and 28 handgrip; all others the plain rail family. Startbuild's bottom-rail
		// loading chain tests exactly these groups.
		bottomrailmaterial [0].GetComponent<Renderer> ().material.mainTexture = sniperbipodtextures [0];
		bottomrailmaterial [1].GetComponent<Renderer> ().material.mainTexture = sniperbipodtextures [0];
		bottomrailmaterial [2].GetComponent<Renderer> ().material.mainTexture = tripodtextures [0];
		bottomrailmaterial [3].GetComponent<Renderer> ().material.mainTexture = handgriptextures [0];
		bottomrailmaterial [4].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [5].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [6].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [7].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [8].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [9].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [10].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [11].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [12].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [13].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [14].GetComponent<Renderer> ().material.mainTexture = sniperbipodtextures [0];
		bottomrailmaterial [15].GetComponent<Renderer> ().material.mainTexture = sniperbipodtextures [0];
		bottomrailmaterial [16].GetComponent<Renderer> ().material.mainTexture = tripodtextures [0];
		bottomrailmaterial [17].GetComponent<Renderer> ().material.mainTexture = handgriptextures [0];
		bottomrailmaterial [18].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [19].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [20].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [21].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [22].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [23].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [24].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [25].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [26].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [27].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [28].GetComponent<Renderer> ().material.mainTexture = handgriptextures [0];
		
		handguardmaterial [0].GetComponent<Renderer> ().material.mainTexture = dsrtextures [0];
		handguardmaterial [1].GetComponent<Renderer> ().material.mainTexture = dsrpartstextures [0];
		
		siderailmaterial [0].GetComponent<Renderer> ().material.mainTexture = siderailtextures [0];
		siderailmaterial [1].GetComponent<Renderer> ().material.mainTexture = siderailtextures [0];
		siderailmaterial [2].GetComponent<Renderer> ().material.mainTexture = siderailtextures [0];
		
		toprailmaterial [0].GetComponent<Renderer> ().material.mainTexture = dsrtextures [0];
		toprailmaterial [1].GetComponent<Renderer> ().material.mainTexture = dsrtextures [0];
		// Top rail entry 2 is the only one using the pvs family; entries 0 and 1 use the main
		// family and 3 to 5 the top rail family.
		toprailmaterial [2].GetComponent<Renderer> ().material.mainTexture = pvstextures [0];
		toprailmaterial [3].GetComponent<Renderer> ().material.mainTexture = toprailtextures [0];
		toprailmaterial [4].GetComponent<Renderer> ().material.mainTexture = toprailtextures [0];
		toprailmaterial [5].GetComponent<Renderer> ().material.mainTexture = toprailtextures [0];
		
		barrelmaterial [0].GetComponent<Renderer> ().material.mainTexture = dsrtextures [0];
		barrelmaterial [1].GetComponent<Renderer> ().material.mainTexture = dsrtextures [0];
		barrelmaterial [2].GetComponent<Renderer> ().material.mainTexture = dsrpartstextures [0];
		barrelmaterial [3].GetComponent<Renderer> ().material.mainTexture = dsrtextures [0];
	}
	/// <summary>
	/// Rebuilds a configuration saved under keys that start with racknumber. It works in three
	/// stages that must stay in order: set each renderer's enabled state from its flag string, read
	/// the ten variant indices, then (outside level 83) load textures for visible parts before
	/// assigning textures to every renderer. In level 83 the loading is skipped, so each texture
	/// array must already hold a texture at every saved index, or those parts get whatever that
	/// slot contains.
	/// </summary>
	public override void Startbuild (string racknumber) 
	{
		// This pads the saved sights string with "0" up to the length of the sights array, so
		// sights added after the save start hidden and the loop below can read every position.
		if (PlayerPrefs.GetString (racknumber + "sightsmaterialon").Length < sightsmaterial.Length) 
		{
			// Only the sights string is written back after padding; the other flag strings are
			// padded on each read inside the loop and never stored. Example: with 7 sights and a
			// saved "01", the stored value becomes "0100000".
			PlayerPrefs.SetString (racknumber + "sightsmaterialon", PlayerPrefs.GetString (racknumber + "sightsmaterialon").PadRight (sightsmaterial.Length, '0'));
		}

		// The loop runs to 36 so one pass covers the longest part array. The Length and null
		// checks let shorter arrays and empty inspector slots drop out. A saved "...materialon"
		// string shorter than its array is padded with "0", so the entries past its end are hidden.
		for (int i = 0; i < 36; i++) 
		{
			// Every group uses the same test: the character at position i of the padded flag
			// string must be exactly "1", and any other character hides the renderer. Example: a
			// saved "101" read at i = 4 pads to "10100", yields "0", and disables entry 4. The
			// flag strings are fetched from PlayerPrefs again on each pass.
			if (i < frontmaterial.Length && null != frontmaterial [i]) 
			{
				if (PlayerPrefs.GetString (racknumber + "frontmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") frontmaterial [i].GetComponent<Renderer> ().enabled = true;
				else frontmaterial [i].GetComponent<Renderer> ().enabled = false;
			}

			if (i < buttstockmaterial.Length && null != buttstockmaterial [i]) 
			{
				if (PlayerPrefs.GetString (racknumber + "buttstockmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") buttstockmaterial [i].GetComponent<Renderer> ().enabled = true;
				else buttstockmaterial [i].GetComponent<Renderer> ().enabled = false;
			}

			if (i < handguardmaterial.Length && null != handguardmaterial [i]) 
			{
				if (PlayerPrefs.GetString (racknumber + "handguardmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") handguardmaterial [i].GetComponent<Renderer> ().enabled = true;
				else handguardmaterial [i].GetComponent<Renderer> ().enabled = false;
			}

			if (i < magazinematerial.Length && null != magazinematerial [i]) 
			{
				if (PlayerPrefs.GetString (racknumber + "magazinematerialon").PadRight (i + 1, '0').Substring (i, 1) == "1") magazinematerial [i].GetComponent<Renderer> ().enabled = true;
				else magazinematerial [i].GetComponent<Renderer> ().enabled = false;
			}

			if (i < bottomrailmaterial.Length && null != bottomrailmaterial [i]) 
			{
				if (PlayerPrefs.GetString (racknumber + "bottomrailmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") bottomrailmaterial [i].GetComponent<Renderer> ().enabled = true;
				else bottomrailmaterial [i].GetComponent<Renderer> ().enabled = false;
			}

			if (i < sightsmaterial.Length && null != sightsmaterial [i]) 
			{
				if (PlayerPrefs.GetString (racknumber + "sightsmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") 
				{
					sightsmaterial [i].GetComponent<Renderer> ().enabled = true;
					// Later passes overwrite this, so sightsnumber ends as the highest sights
					// index whose flag is "1"; with "0100001" it ends at 6. If no sights flag is
					// "1", it keeps whatever value it had before this call.
					sightsnumber = i;
				}
				else sightsmaterial [i].GetComponent<Renderer> ().enabled = false;
			}

			if (i < siderailmaterial.Length && null != siderailmaterial [i]) 
			{
				if (PlayerPrefs.GetString (racknumber + "siderailmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") siderailmaterial [i].GetComponent<Renderer> ().enabled = true;
				else siderailmaterial [i].GetComponent<Renderer> ().enabled = false;
			}

			if (i < toprailmaterial.Length && null != toprailmaterial [i]) 
			{
				if (PlayerPrefs.GetString (racknumber + "toprailmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") toprailmaterial [i].GetComponent<Renderer> ().enabled = true;
				else toprailmaterial [i].GetComponent<Renderer> ().enabled = false;
			}

			if (i < barrelmaterial.Length && null != barrelmaterial [i]) 
			{
				if (PlayerPrefs.GetString (racknumber + "barrelmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") barrelmaterial [i].GetComponent<Renderer> ().enabled = true;
				else barrelmaterial [i].GetComponent<Renderer> ().enabled = false;
			}
		}

		// GetInt returns 0 for a key never saved, so a missing index selects variant 0. These
		// values index the texture arrays directly below. The loading block handles only 0 to 4,
		// so a larger value loads nothing and reads a slot this method did not fill.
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

		// Outside level 83, each group loads only the slot its own index selects, for the family
		// its visible parts use. So one array can hold several variants at once: with bodysave 1
		// and buttstocksave 3, dsrtextures gets DSR_b in slot 1 and DSR_d in slot 3, and each
		// group later reads its own slot.
		if (Application.loadedLevel != 83) 
		{
			// Body and buttstock load without checking any renderer, because every entry of both
			// groups uses the main family.
			if (bodysave == 0) dsrtextures [0] = (Texture2D)Resources.Load ("DSR_a");
			else if (bodysave == 1) dsrtextures [1] = (Texture2D)Resources.Load ("DSR_b");
			else if (bodysave == 2) dsrtextures [2] = (Texture2D)Resources.Load ("DSR_c");
			else if (bodysave == 3) dsrtextures [3] = (Texture2D)Resources.Load ("DSR_d");
			else if (bodysave == 4) dsrtextures [4] = (Texture2D)Resources.Load ("DSR_e");

			// If buttstocksave equals bodysave, this reloads the same slot with the same resource
			// name, so the result is unchanged.
			if (buttstocksave == 0) dsrtextures [0] = (Texture2D)Resources.Load ("DSR_a");
			else if (buttstocksave == 1) dsrtextures [1] = (Texture2D)Resources.Load ("DSR_b");
			else if (buttstocksave == 2) dsrtextures [2] = (Texture2D)Resources.Load ("DSR_c");
			else if (buttstocksave == 3) dsrtextures [3] = (Texture2D)Resources.Load ("DSR_d");
			else if (buttstocksave == 4) dsrtextures [4] = (Texture2D)Resources.Load ("DSR_e");

			// Unlike the flag loop, these direct index reads have no null check, so the front
			// slots they reach must be assigned. The main family wins when entry 0 is visible; the
			// parts family is loaded only when entry 0 is hidden and entry 1 or 2 is shown.
			if (frontmaterial [0].GetComponent<Renderer> ().enabled) 
			{
				if (frontsave == 0) dsrtextures [0] = (Texture2D)Resources.Load ("DSR_a");
				else if (frontsave == 1) dsrtextures [1] = (Texture2D)Resources.Load ("DSR_b");
				else if (frontsave == 2) dsrtextures [2] = (Texture2D)Resources.Load ("DSR_c");
				else if (frontsave == 3) dsrtextures [3] = (Texture2D)Resources.Load ("DSR_d");
				else if (frontsave == 4) dsrtextures [4] = (Texture2D)Resources.Load ("DSR_e");
			} 
			else if (frontmaterial [1].GetComponent<Renderer> ().enabled || frontmaterial [2].GetComponent<Renderer> ().enabled) 
			{
				if (frontsave == 0) dsrpartstextures [0] = (Texture2D)Resources.Load ("DSR_parts_a");
				else if (frontsave == 1) dsrpartstextures [1] = (Texture2D)Resources.Load ("DSR_parts_b");
				else if (frontsave == 2) dsrpartstextures [2] = (Texture2D)Resources.Load ("DSR_parts_c");
				else if (frontsave == 3) dsrpartstextures [3] = (Texture2D)Resources.Load ("DSR_parts_d");
				else if (frontsave == 4) dsrpartstextures [4] = (Texture2D)Resources.Load ("DSR_parts_e");
			}

			// Sights entries 0 to 5 form one else-if chain, so only the first visible one in that
			// order gets its family loaded.
			if (sightsmaterial [0].GetComponent<Renderer> ().enabled) 
			{
				if (sightssave == 0) dsrtextures [0] = (Texture2D)Resources.Load ("DSR_a");
				else if (sightssave == 1) dsrtextures [1] = (Texture2D)Resources.Load ("DSR_b");
				else if (sightssave == 2) dsrtextures [2] = (Texture2D)Resources.Load ("DSR_c");
				else if (sightssave == 3) dsrtextures [3] = (Texture2D)Resources.Load ("DSR_d");
				else if (sightssave == 4) dsrtextures [4] = (Texture2D)Resources.Load ("DSR_e");
			} 
			else if (sightsmaterial [1].GetComponent<Renderer> ().enabled) 
			{
				// Double zoom is reached only when sights entry 0 is hidden and entry 1 is shown.
				if (sightssave == 0) doublezoomtextures [0] = (Texture2D)Resources.Load ("doublezoom_a");
				else if (sightssave == 1) doublezoomtextures [1] = (Texture2D)Resources.Load ("doublezoom_b");
				else if (sightssave == 2) doublezoomtextures [2] = (Texture2D)Resources.Load ("doublezoom_c");
				else if (sightssave == 3) doublezoomtextures [3] = (Texture2D)Resources.Load ("doublezoom_d");
				else if (sightssave == 4) doublezoomtextures [4] = (Texture2D)Resources.Load ("doublezoom_e");
			} 
			else if (sightsmaterial [2].GetComponent<Renderer> ().enabled || sightsmaterial [3].GetComponent<Renderer> ().enabled || sightsmaterial [4].GetComponent<Renderer> ().enabled) 
			{
				if (sightssave == 0) intsightstextures [0] = (Texture2D)Resources.Load ("int_sights_a");
				else if (sightssave == 1) intsightstextures [1] = (Texture2D)Resources.Load ("int_sights_b");
				else if (sightssave == 2) intsightstextures [2] = (Texture2D)Resources.Load ("int_sights_c");
				else if (sightssave == 3) intsightstextures [3] = (Texture2D)Resources.Load ("int_sights_d");
				else if (sightssave == 4) intsightstextures [4] = (Texture2D)Resources.Load ("int_sights_e");
			} 
			else if (sightsmaterial [5].GetComponent<Renderer> ().enabled) 
			{
				if (sightssave == 0) sightstextures [0] = (Texture2D)Resources.Load ("sights_a");
				else if (sightssave == 1) sightstextures [1] = (Texture2D)Resources.Load ("sights_b");
				else if (sightssave == 2) sightstextures [2] = (Texture2D)Resources.Load ("sights_c");
				else if (sightssave == 3) sightstextures [3] = (Texture2D)Resources.Load ("sights_d");
				else if (sightssave == 4) sightstextures [4] = (Texture2D)Resources.Load ("sights_e");
			}

			// Thermal is tested outside the chain above, so its texture also loads when another
			// sight is visible at the same time.
			if (sightsmaterial [6].GetComponent<Renderer> ().enabled) 
			{
				if (sightssave == 0) thermaltextures [0] = (Texture2D)Resources.Load ("thermal_a");
				else if (sightssave == 1) thermaltextures [1] = (Texture2D)Resources.Load ("thermal_b");
				else if (sightssave == 2) thermaltextures [2] = (Texture2D)Resources.Load ("thermal_c");
				else if (sightssave == 3) thermaltextures [3] = (Texture2D)Resources.Load ("thermal_d");
				else if (sightssave == 4) thermaltextures [4] = (Texture2D)Resources.Load ("thermal_e");
			}

			// The two magazine entries are checked separately, so both families load when both
			// entries are visible.
			if (magazinematerial [0].GetComponent<Renderer> ().enabled) 
			{
				if (magazinesave == 0) dsrtextures [0] = (Texture2D)Resources.Load ("DSR_a");
				else if (magazinesave == 1) dsrtextures [1] = (Texture2D)Resources.Load ("DSR_b");
				else if (magazinesave == 2) dsrtextures [2] = (Texture2D)Resources.Load ("DSR_c");
				else if (magazinesave == 3) dsrtextures [3] = (Texture2D)Resources.Load ("DSR_d");
				else if (magazinesave == 4) dsrtextures [4] = (Texture2D)Resources.Load ("DSR_e");
			}

			// This may load the same parts slot as the front, barrel or handguard branches when
			// their indices match, which just writes the same resource again.
			if (magazinematerial [1].GetComponent<Renderer> ().enabled) 
			{
				if (magazinesave == 0) dsrpartstextures [0] = (Texture2D)Resources.Load ("DSR_parts_a");
				else if (magazinesave == 1) dsrpartstextures [1] = (Texture2D)Resources.Load ("DSR_parts_b");
				else if (magazinesave == 2) dsrpartstextures [2] = (Texture2D)Resources.Load ("DSR_parts_c");
				else if (magazinesave == 3) dsrpartstextures [3] = (Texture2D)Resources.Load ("DSR_parts_d");
				else if (magazinesave == 4) dsrpartstextures [4] = (Texture2D)Resources.Load ("DSR_parts_e");
			}

			// Barrel entry 2 is the only one on the parts family. When it is hidden, the main
			// family is loaded for entries 0, 1 and 3 whether or not they are visible.
			if (barrelmaterial [2].GetComponent<Renderer> ().enabled) 
			{
				if (barrelsave == 0) dsrpartstextures [0] = (Texture2D)Resources.Load ("DSR_parts_a");
				else if (barrelsave == 1) dsrpartstextures [1] = (Texture2D)Resources.Load ("DSR_parts_b");
				else if (barrelsave == 2) dsrpartstextures [2] = (Texture2D)Resources.Load ("DSR_parts_c");
				else if (barrelsave == 3) dsrpartstextures [3] = (Texture2D)Resources.Load ("DSR_parts_d");
				else if (barrelsave == 4) dsrpartstextures [4] = (Texture2D)Resources.Load ("DSR_parts_e");
			} 
			else 
			{
				if (barrelsave == 0) dsrtextures [0] = (Texture2D)Resources.Load ("DSR_a");
				else if (barrelsave == 1) dsrtextures [1] = (Texture2D)Resources.Load ("DSR_b");
				else if (barrelsave == 2) dsrtextures [2] = (Texture2D)Resources.Load ("DSR_c");
				else if (barrelsave == 3) dsrtextures [3] = (Texture2D)Resources.Load ("DSR_d");
				else if (barrelsave == 4) dsrtextures [4] = (Texture2D)Resources.Load ("DSR_e");
			}

			// The checks follow the bottom rail layout: bipod first, then tripod, then handgrip,
			// and the plain rail family only when none of those entries is visible. Example: with
			// only entry 16 on and bottomrailsave 2, tripod_c is stored in tripodtextures[2].
			if (bottomrailmaterial [0].GetComponent<Renderer> ().enabled || bottomrailmaterial [1].GetComponent<Renderer> ().enabled || bottomrailmaterial [14].GetComponent<Renderer> ().enabled || bottomrailmaterial [15].GetComponent<Renderer> ().enabled) 
			{
				if (bottomrailsave == 0) sniperbipodtextures [0] = (Texture2D)Resources.Load ("sniperbipod_a");
				else if (bottomrailsave == 1) sniperbipodtextures [1] = (Texture2D)Resources.Load ("sniperbipod_b");
				else if (bottomrailsave == 2) sniperbipodtextures [2] = (Texture2D)Resources.Load ("sniperbipod_c");
				else if (bottomrailsave == 3) sniperbipodtextures [3] = (Texture2D)Resources.Load ("sniperbipod_d");
				else if (bottomrailsave == 4) sniperbipodtextures [4] = (Texture2D)Resources.Load ("sniperbipod_e");
			} 
			else if (bottomrailmaterial [2].GetComponent<Renderer> ().enabled || bottomrailmaterial [16].GetComponent<Renderer> ().enabled) 
			{
				if (bottomrailsave == 0) tripodtextures [0] = (Texture2D)Resources.Load ("tripod_a");
				else if (bottomrailsave == 1) tripodtextures [1] = (Texture2D)Resources.Load ("tripod_b");
				else if (bottomrailsave == 2) tripodtextures [2] = (Texture2D)Resources.Load ("tripod_c");
				else if (bottomrailsave == 3) tripodtextures [3] = (Texture2D)Resources.Load ("tripod_d");
				else if (bottomrailsave == 4) tripodtextures [4] = (Texture2D)Resources.Load ("tripod_e");
			} 
			else if (bottomrailmaterial [3].GetComponent<Renderer> ().enabled || bottomrailmaterial [17].GetComponent<Renderer> ().enabled || bottomrailmaterial [28].GetComponent<Renderer> ().enabled) 
			{
				if (bottomrailsave == 0) handgriptextures [0] = (Texture2D)Resources.Load ("handgrip_a");
				else if (bottomrailsave == 1) handgriptextures [1] = (Texture2D)Resources.Load ("handgrip_b");
				else if (bottomrailsave == 2) handgriptextures [2] = (Texture2D)Resources.Load ("handgrip_c");
				else if (bottomrailsave == 3) handgriptextures [3] = (Texture2D)Resources.Load ("handgrip_d");
				else if (bottomrailsave == 4) handgriptextures [4] = (Texture2D)Resources.Load ("handgrip_e");
			} 
			else 
			{
				if (bottomrailsave == 0) bottomrailtextures [0] = (Texture2D)Resources.Load ("bottomrail_a");
				else if (bottomrailsave == 1) bottomrailtextures [1] = (Texture2D)Resources.Load ("bottomrail_b");
				else if (bottomrailsave == 2) bottomrailtextures [2] = (Texture2D)Resources.Load ("bottomrail_c");
				else if (bottomrailsave == 3) bottomrailtextures [3] = (Texture2D)Resources.Load ("bottomrail_d");
				else if (bottomrailsave == 4) bottomrailtextures [4] = (Texture2D)Resources.Load ("bottomrail_e");
			}

			// Side rails load without a visibility check, since all three entries use a single
			// family.
			if (siderailsave == 0) siderailtextures [0] = (Texture2D)Resources.Load ("side_Top_rail_a");
			else if (siderailsave == 1) siderailtextures [1] = (Texture2D)Resources.Load ("side_Top_rail_b");
			else if (siderailsave == 2) siderailtextures [2] = (Texture2D)Resources.Load ("side_Top_rail_c");
			else if (siderailsave == 3) siderailtextures [3] = (Texture2D)Resources.Load ("side_Top_rail_d");
			else if (siderailsave == 4) siderailtextures [4] = (Texture2D)Resources.Load ("side_Top_rail_e");

			if (toprailmaterial [0].GetComponent<Renderer> ().enabled || toprailmaterial [1].GetComponent<Renderer> ().enabled) 
			{
				if (toprailsave == 0) dsrtextures [0] = (Texture2D)Resources.Load ("DSR_a");
				else if (toprailsave == 1) dsrtextures [1] = (Texture2D)Resources.Load ("DSR_b");
				else if (toprailsave == 2) dsrtextures [2] = (Texture2D)Resources.Load ("DSR_c");
				else if (toprailsave == 3) dsrtextures [3] = (Texture2D)Resources.Load ("DSR_d");
				else if (toprailsave == 4) dsrtextures [4] = (Texture2D)Resources.Load ("DSR_e");
			} 
			else if (toprailmaterial [2].GetComponent<Renderer> ().enabled) 
			{
				if (toprailsave == 0) pvstextures [0] = (Texture2D)Resources.Load ("pvs29_a");
				else if (toprailsave == 1) pvstextures [1] = (Texture2D)Resources.Load ("pvs29_b");
				else if (toprailsave == 2) pvstextures [2] = (Texture2D)Resources.Load ("pvs29_c");
				else if (toprailsave == 3) pvstextures [3] = (Texture2D)Resources.Load ("pvs29_d");
				else if (toprailsave == 4) pvstextures [4] = (Texture2D)Resources.Load ("pvs29_e");
			} 
			else if (toprailmaterial [3].GetComponent<Renderer> ().enabled || toprailmaterial [4].GetComponent<Renderer> ().enabled || toprailmaterial [5].GetComponent<Renderer> ().enabled) 
			{
				// Entries 3 to 5 load the same resource names as the side rails, but into
				// toprailtextures, so the two arrays are filled separately even when both indices
				// match.
				if (toprailsave == 0) toprailtextures [0] = (Texture2D)Resources.Load ("side_Top_rail_a");
				else if (toprailsave == 1) toprailtextures [1] = (Texture2D)Resources.Load ("side_Top_rail_b");
				else if (toprailsave == 2) toprailtextures [2] = (Texture2D)Resources.Load ("side_Top_rail_c");
				else if (toprailsave == 3) toprailtextures [3] = (Texture2D)Resources.Load ("side_Top_rail_d");
				else if (toprailsave == 4) toprailtextures [4] = (Texture2D)Resources.Load ("side_Top_rail_e");
			}

			// Handguard entry 0 takes priority; the parts family loads only when entry 0 is hidden
			// and entry 1 is shown.
			if (handguardmaterial [0].GetComponent<Renderer> ().enabled) 
			{
				if (handguardsave == 0) dsrtextures [0] = (Texture2D)Resources.Load ("DSR_a");
				else if (handguardsave == 1) dsrtextures [1] = (Texture2D)Resources.Load ("DSR_b");
				else if (handguardsave == 2) dsrtextures [2] = (Texture2D)Resources.Load ("DSR_c");
				else if (handguardsave == 3) dsrtextures [3] = (Texture2D)Resources.Load ("DSR_d");
				else if (handguardsave == 4) dsrtextures [4] = (Texture2D)Resources.Load ("DSR_e");
			} 
			else if (handguardmaterial [1].GetComponent<Renderer> ().enabled) 
			{
				if (handguardsave == 0) dsrpartstextures [0] = (Texture2D)Resources.Load ("DSR_parts_a");
				else if (handguardsave == 1) dsrpartstextures [1] = (Texture2D)Resources.Load ("DSR_parts_b");
				else if (handguardsave == 2) dsrpartstextures [2] = (Texture2D)Resources.Load ("DSR_parts_c");
				else if (handguardsave == 3) dsrpartstextures [3] = (Texture2D)Resources.Load ("DSR_parts_d");
				else if (handguardsave == 4) dsrpartstextures [4] = (Texture2D)Resources.Load ("DSR_parts_e");
			}
		}
		// Every renderer gets a texture here, visible or not. Hidden entries may point at a slot
		// the block above did not load, which shows nothing while they stay disabled.
		bodymaterial [0].GetComponent<Renderer> ().material.mainTexture = dsrtextures [bodysave];
		bodymaterial [1].GetComponent<Renderer> ().material.mainTexture = dsrtextures [bodysave];
		bodymaterial [2].GetComponent<Renderer> ().material.mainTexture = dsrtextures [bodysave];
		
		// Front reads frontsave for both families, so whichever family the front branch loaded
		// sits in the slot read here.
		frontmaterial [0].GetComponent<Renderer> ().material.mainTexture = dsrtextures [frontsave];
		frontmaterial [1].GetComponent<Renderer> ().material.mainTexture = dsrpartstextures [frontsave];
		frontmaterial [2].GetComponent<Renderer> ().material.mainTexture = dsrpartstextures [frontsave];
		
		buttstockmaterial [0].GetComponent<Renderer> ().material.mainTexture = dsrtextures [buttstocksave];
		buttstockmaterial [1].GetComponent<Renderer> ().material.mainTexture = dsrtextures [buttstocksave];
		buttstockmaterial [2].GetComponent<Renderer> ().material.mainTexture = dsrtextures [buttstocksave];
		
		// All seven sights entries read slot sightssave of their family. Outside level 83, only
		// the families loaded above for visible entries are certain to hold that variant.
		sightsmaterial [0].GetComponent<Renderer> ().material.mainTexture = dsrtextures [sightssave];
		sightsmaterial [1].GetComponent<Renderer> ().material.mainTexture = doublezoomtextures [sightssave];
		sightsmaterial [2].GetComponent<Renderer> ().material.mainTexture = intsightstextures [sightssave];
		sightsmaterial [3].GetComponent<Renderer> ().material.mainTexture = intsightstextures [sightssave];
		sightsmaterial [4].GetComponent<Renderer> ().material.mainTexture = intsightstextures [sightssave];
		sightsmaterial [5].GetComponent<Renderer> ().material.mainTexture = sightstextures [sightssave];
		sightsmaterial [6].GetComponent<Renderer> ().material.mainTexture = thermaltextures [sightssave];
		
		magazinematerial [0].GetComponent<Renderer> ().material.mainTexture = dsrtextures [magazinesave];
		magazinematerial [1].GetComponent<Renderer> ().material.mainTexture = dsrpartstextures [magazinesave];
		
		// Every index from 0 to 28 must exist in bottomrailmaterial; the families chosen here
		// match the loading chain, so a visible bipod, tripod or handgrip entry reads the slot
		// just loaded for it.
		bottomrailmaterial [0].GetComponent<Renderer> ().material.mainTexture = sniperbipodtextures [bottomrailsave];
		bottomrailmaterial [1].GetComponent<Renderer> ().material.mainTexture = sniperbipodtextures [bottomrailsave];
		bottomrailmaterial [2].GetComponent<Renderer> ().material.mainTexture = tripodtextures [bottomrailsave];
		bottomrailmaterial [3].GetComponent<Renderer> ().material.mainTexture = handgriptextures [bottomrailsave];
		bottomrailmaterial [4].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [5].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [6].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [7].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [8].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [9].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [10].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [11].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [12].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [13].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [14].GetComponent<Renderer> ().material.mainTexture = sniperbipodtextures [bottomrailsave];
		bottomrailmaterial [15].GetComponent<Renderer> ().material.mainTexture = sniperbipodtextures [bottomrailsave];
		bottomrailmaterial [16].GetComponent<Renderer> ().material.mainTexture = tripodtextures [bottomrailsave];
		bottomrailmaterial [17].GetComponent<Renderer> ().material.mainTexture = handgriptextures [bottomrailsave];
		bottomrailmaterial [18].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [19].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [20].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [21].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [22].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [23].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [24].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [25].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [26].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [27].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [28].GetComponent<Renderer> ().material.mainTexture = handgriptextures [bottomrailsave];
		
		handguardmaterial [0].GetComponent<Renderer> ().material.mainTexture = dsrtextures [handguardsave];
		handguardmaterial [1].GetComponent<Renderer> ().material.mainTexture = dsrpartstextures [handguardsave];
		
		// All side rail entries share siderailtextures, which was loaded above without a
		// visibility check.
		siderailmaterial [0].GetComponent<Renderer> ().material.mainTexture = siderailtextures [siderailsave];
		siderailmaterial [1].GetComponent<Renderer> ().material.mainTexture = siderailtextures [siderailsave];
		siderailmaterial [2].GetComponent<Renderer> ().material.mainTexture = siderailtextures [siderailsave];
		
		// Top rail entries 0 and 1 share dsrtextures with the body, so with equal indices they
		// show the same variant as the body.
		toprailmaterial [0].GetComponent<Renderer> ().material.mainTexture = dsrtextures [toprailsave];
		toprailmaterial [1].GetComponent<Renderer> ().material.mainTexture = dsrtextures [toprailsave];
		toprailmaterial [2].GetComponent<Renderer> ().material.mainTexture = pvstextures [toprailsave];
		toprailmaterial [3].GetComponent<Renderer> ().material.mainTexture = toprailtextures [toprailsave];
		toprailmaterial [4].GetComponent<Renderer> ().material.mainTexture = toprailtextures [toprailsave];
		toprailmaterial [5].GetComponent<Renderer> ().material.mainTexture = toprailtextures [toprailsave];
		
		// Barrel entry 2 reads the parts family and the other entries the main family, matching
		// the barrel branch of the loading block.
		barrelmaterial [0].GetComponent<Renderer> ().material.mainTexture = dsrtextures [barrelsave];
		barrelmaterial [1].GetComponent<Renderer> ().material.mainTexture = dsrtextures [barrelsave];
		barrelmaterial [2].GetComponent<Renderer> ().material.mainTexture = dsrpartstextures [barrelsave];
		barrelmaterial [3].GetComponent<Renderer> ().material.mainTexture = dsrtextures [barrelsave];
	}
}
