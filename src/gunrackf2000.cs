/*
 * Sets the textures and visibility of a rifle model's parts from values stored in PlayerPrefs, or
 * from fixed defaults. Start picks the path by scene: in scene index 68 it calls Startbuild or
 * Startbuild1 depending on the "construct" preference, and in the loadgun and savegun scenes it
 * resizes and turns the model. Startbuild reads one saved variant index per part group and one
 * string of '0'/'1' flags per group. It shows or hides each renderer from those flags, loads the
 * needed texture variants from Resources outside scene 68, and then gives every renderer a texture
 * by the saved indices. Both build methods work on the same inherited part and texture arrays.
 */
using UnityEngine;

/// <summary>
/// Overrides Startbuild from gunrackmain; the part renderer arrays (bodymaterial, sightsmaterial
/// and the rest) and the per-variant texture arrays are not declared here and come from the base
/// class.
/// </summary>
public class gunrackf2000 : gunrackmain {

	// Use this for initialization
	public void Start () {
			
	// Scene index 68 builds the rack with no key prefix. A stored "construct" of 1 restores the
	// saved choices; any other value, including a missing key that reads as 0, applies the fixed
	// defaults from Startbuild1.
	if(Application.loadedLevel == 68 && PlayerPrefs.GetInt("construct")==1)
		Startbuild ("");
	else if(Application.loadedLevel == 68)
	Startbuild1 ("");
	 
		
		// Runs apart from the scene 68 branch above: in scenes named loadgun or savegun the model
		// gets a uniform local scale of 298 and a local turn of 305 degrees about Y, both relative
		// to its parent.
		if (Application.loadedLevelName == "loadgun" || Application.loadedLevelName == "savegun") {
						transform.localScale = new Vector3 (298, 298, 298);
						transform.localEulerAngles = new Vector3 (0, 305, 0);
				}
	}
	
	/// <summary>
	/// Applies the default look by giving every renderer slot 0 of its texture array, and leaves
	/// visibility as it is. Nothing is loaded from Resources here, so slot 0 of each texture array
	/// must already hold a texture.
	/// </summary>
	public void Startbuild1(string racknumber)
	{
	bodymaterial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
	bodymaterial[1].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
	bodymaterial[2].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
	bodymaterial[3].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
	bodymaterial[4].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
	bodymaterial[5].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
			
			// Sight 0 takes the thermal texture and sight 5 the body texture, the same
			// part-to-family pairing that Startbuild uses.
			sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = thermaltextures[0];
			sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
			sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
			sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
			sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
			sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
			
			// Bottom rail 0 takes the handgrip texture, 3 and 4 the grenade texture, 5 and 6 the
			// body texture, and the rest the rail texture.
			bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = handgriptextures[0];
			bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
			bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
			bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = grenadetextures[0];
			bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = grenadetextures[0];
			bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
			bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
			
			bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
			bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
			bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
			bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
			bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
			bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
			
			
			// Magazine 0 shares the body texture family, while magazine 1 uses the drum family.
			magazinematerial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
			magazinematerial[1].GetComponent<Renderer>().material.mainTexture = drumtextures[0];

			siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
			siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
			siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
			siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
			siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
			siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
			
			barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
			barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
			// Barrels 0 and 1 share the body texture family; barrel 2 uses the silencer family.
			barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = silencertextures[0];
			
	}
	
	
		/// <summary>
		/// Restores a saved rack: racknumber is prefixed to every key, so each rack keeps its own
		/// settings under the same part names. Visibility is set before the texture loading below,
		/// because that loading picks which variant family to fill by checking which renderers are
		/// enabled.
		/// </summary>
		public override void Startbuild(string racknumber)
		{
		
		
		// Each saved value is a variant index from 0 to 4, and a missing key reads as 0, the first
		// variant. The same index later picks both the Resources file to load and the array slot
		// to assign.
		bodysave=PlayerPrefs.GetInt(racknumber+ "bodymaterial");
		buttstocksave=PlayerPrefs.GetInt(racknumber+ "buttstockmaterial");
		magazinesave=PlayerPrefs.GetInt(racknumber+ "magazinematerial");
		bottomrailsave=PlayerPrefs.GetInt(racknumber+ "bottomrailmaterial");
		sightssave=PlayerPrefs.GetInt(racknumber+ "sightsmaterial");
		siderailsave=PlayerPrefs.GetInt(racknumber+ "siderailmaterial");
		toprailsave=PlayerPrefs.GetInt(racknumber+ "toprailmaterial");
		barrelsave=PlayerPrefs.GetInt(racknumber+ "barrelmaterial");
			
			
			
			
			
			// Only the sights flag string is padded, with "0" until it matches the sights array
			// length, so a short string gets its missing sights read as hidden. The other four flag
			// strings are padded with "0" where they are read, which also hides their missing entries.
			while(PlayerPrefs.GetString(racknumber+ "sightsmaterialon").Length<sightsmaterial.Length)
			{
			// PlayerPrefs.GetString returns "" for a missing key. A rack with no saved sights
			// flags therefore becomes one "0" per sight.
			PlayerPrefs.SetString(racknumber+ "sightsmaterialon",""+PlayerPrefs.GetString(racknumber+ "sightsmaterialon")+"0");
			}
			
			 // Handles every part group in one pass over indices 0 to 42. Each group is guarded by
			 // its own array length, so only indices below both 43 and that length are touched,
			 // and null entries are skipped.
			 for(int i=0;i<43;i++)
				{
				 if(i<magazinematerial.Length)
				{
						if(magazinematerial[i]!=null)
						{
						// Character i of the flag string decides visibility: '1' shows the
						// renderer, anything else hides it. PadRight lengthens a short string with
						// '0' so Substring never reads past the end; with flags "10" and i = 3 the
						// string becomes "1000" and index 3 reads "0", hiding the part.
						if(PlayerPrefs.GetString(racknumber+ "magazinematerialon").PadRight(i + 1, '0').Substring(i,1) == "1")
						magazinematerial[i].GetComponent<Renderer>().enabled=true;
						else
						magazinematerial[i].GetComponent<Renderer>().enabled=false;
						}
				}
				if(i<sightsmaterial.Length)
				{
						if(sightsmaterial[i]!=null)
						{
						if(PlayerPrefs.GetString(racknumber+ "sightsmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
						{
						sightsmaterial[i].GetComponent<Renderer>().enabled=true;
						// sightsnumber is overwritten by each visible sight, so after the loop it
						// holds the highest visible sight index; with no sight visible it keeps
						// the value it had before.
						sightsnumber = i;
						}
						
						else
						sightsmaterial[i].GetComponent<Renderer>().enabled=false;
						}
				}
				if(i<siderailmaterial.Length)
				{
						if(siderailmaterial[i]!=null)
						{
						if(PlayerPrefs.GetString(racknumber+ "siderailmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
						siderailmaterial[i].GetComponent<Renderer>().enabled=true;
						else
						siderailmaterial[i].GetComponent<Renderer>().enabled=false;
						}
				}
				if(i<bottomrailmaterial.Length)
				{
						if(bottomrailmaterial[i]!=null)
						{
						if(PlayerPrefs.GetString(racknumber+ "bottomrailmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
						bottomrailmaterial[i].GetComponent<Renderer>().enabled=true;
						else
						bottomrailmaterial[i].GetComponent<Renderer>().enabled=false;
						}
				}
				if(i<barrelmaterial.Length)
				{
						if(barrelmaterial[i]!=null)
						{
						if(PlayerPrefs.GetString(racknumber+ "barrelmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
						barrelmaterial[i].GetComponent<Renderer>().enabled=true;
						else
						barrelmaterial[i].GetComponent<Renderer>().enabled=false;
						}
				}
			}
			
			// Outside scene 68 the chosen variant is loaded from Resources into the slot with the
			// same index, so only the selected textures are loaded. In scene 68 the arrays are
			// used as they stand, and a saved index outside 0 to 4 loads nothing.
			if(Application.loadedLevel != 68)
			{
			
			// The body variant is loaded whenever this block runs, because the body renderers are
			// not checked for visibility.
			if(bodysave==0)
			bodytextures[0] = (Texture2D)Resources.Load("f_a");
			else if(bodysave==1)
			bodytextures[1] = (Texture2D)Resources.Load("f_b");
			else if(bodysave==2)
			bodytextures[2] = (Texture2D)Resources.Load("f_c");
			else if(bodysave==3)
			bodytextures[3] = (Texture2D)Resources.Load("f_d");
			else if(bodysave==4)
			bodytextures[4] = (Texture2D)Resources.Load("f_e");
					
					// The visible magazine picks the family: with magazine 0 shown the body file
					// is loaded, otherwise the drum file is loaded, even when magazine 1 is hidden
					// too.
					if(magazinematerial[0].GetComponent<Renderer>().enabled==true)
					{	
								if(magazinesave==0)
								bodytextures[0] = (Texture2D)Resources.Load("f_a");
								else if(magazinesave==1)
								bodytextures[1] = (Texture2D)Resources.Load("f_b");
								else if(magazinesave==2)
								bodytextures[2] = (Texture2D)Resources.Load("f_c");
								else if(magazinesave==3)
								bodytextures[3] = (Texture2D)Resources.Load("f_d");
								else if(magazinesave==4)
								bodytextures[4] = (Texture2D)Resources.Load("f_e");
					}
					else
					{
								if(magazinesave==0)
								drumtextures[0] = (Texture2D)Resources.Load("drummag_a");
								else if(magazinesave==1)
								drumtextures[1] = (Texture2D)Resources.Load("drummag_b");
								else if(magazinesave==2)
								drumtextures[2] = (Texture2D)Resources.Load("drummag_c");
								else if(magazinesave==3)
								drumtextures[3] = (Texture2D)Resources.Load("drummag_d");
								else if(magazinesave==4)
								drumtextures[4] = (Texture2D)Resources.Load("drummag_e");
					}
					
					// The first matching branch wins: any visible standard sight (1 to 4) loads a
					// sights file, otherwise a visible thermal sight 0 loads a thermal file,
					// otherwise a visible sight 5 loads a body file. With no sight visible nothing
					// is loaded.
					if(sightsmaterial[1].GetComponent<Renderer>().enabled == true || sightsmaterial[2].GetComponent<Renderer>().enabled == true || sightsmaterial[3].GetComponent<Renderer>().enabled == true || sightsmaterial[4].GetComponent<Renderer>().enabled == true)
					{	
								if(sightssave==0)
								sightstextures[0] = (Texture2D)Resources.Load("sights_a");
								else if(sightssave==1)
								sightstextures[1] = (Texture2D)Resources.Load("sights_b");
								else if(sightssave==2)
								sightstextures[2] = (Texture2D)Resources.Load("sights_c");
								else if(sightssave==3)
								sightstextures[3] = (Texture2D)Resources.Load("sights_d");
								else if(sightssave==4)
								sightstextures[4] = (Texture2D)Resources.Load("sights_e");
					}
					else if(sightsmaterial[0].GetComponent<Renderer>().enabled == true)
					{	
								if(sightssave==0)
								thermaltextures[0] = (Texture2D)Resources.Load("thermal_a");
								else if(sightssave==1)
								thermaltextures[1] = (Texture2D)Resources.Load("thermal_b");
								else if(sightssave==2)
								thermaltextures[2] = (Texture2D)Resources.Load("thermal_c");
								else if(sightssave==3)
								thermaltextures[3] = (Texture2D)Resources.Load("thermal_d");
								else if(sightssave==4)
								thermaltextures[4] = (Texture2D)Resources.Load("thermal_e");
					}
					else if(sightsmaterial[5].GetComponent<Renderer>().enabled == true)
					{	
								if(sightssave==0)
								bodytextures[0] = (Texture2D)Resources.Load("f_a");
								else if(sightssave==1)
								bodytextures[1] = (Texture2D)Resources.Load("f_b");
								else if(sightssave==2)
								bodytextures[2] = (Texture2D)Resources.Load("f_c");
								else if(sightssave==3)
								bodytextures[3] = (Texture2D)Resources.Load("f_d");
								else if(sightssave==4)
								bodytextures[4] = (Texture2D)Resources.Load("f_e");
					}
					
					
					// Side rails load their variant without checking which rail is shown.
					if(siderailsave== 0)
					  siderailtextures[0] = (Texture2D)Resources.Load("Side_Top_rail_a");
					else if(siderailsave== 1)
					  siderailtextures[1] = (Texture2D)Resources.Load("Side_Top_rail_b");	
					else if(siderailsave== 2)
					  siderailtextures[2] = (Texture2D)Resources.Load("Side_Top_rail_c");
					else if(siderailsave== 3)
					  siderailtextures[3] = (Texture2D)Resources.Load("Side_Top_rail_d");	
					else if(siderailsave== 4)
					  siderailtextures[4] = (Texture2D)Resources.Load("Side_Top_rail_e");	
					  
					  // Barrels 0 and 1 share the body family, so either one being visible loads a
					  // body file; the silencer file for barrel 2 is considered only when both are
					  // hidden.
					  if(barrelmaterial[0].GetComponent<Renderer>().enabled == true || barrelmaterial[1].GetComponent<Renderer>().enabled == true)
					  {	  
							if(barrelsave== 0)
							bodytextures[0] = (Texture2D)Resources.Load("f_a");
							else if(barrelsave== 1)
							bodytextures[1] = (Texture2D)Resources.Load("f_b");
							else if(barrelsave== 2)
							bodytextures[2] = (Texture2D)Resources.Load("f_c");
							else if(barrelsave== 3)
							bodytextures[3] = (Texture2D)Resources.Load("f_d");
							else if(barrelsave== 4)
							bodytextures[4] = (Texture2D)Resources.Load("f_e");
					  }
					  else if(barrelmaterial[2].GetComponent<Renderer>().enabled==true)
					  {
							if(barrelsave== 0)
							silencertextures[0] = (Texture2D)Resources.Load("f_silencer_a");
						    else if(barrelsave== 1)
						    silencertextures[1] = (Texture2D)Resources.Load("f_silencer_b");
							else if(barrelsave== 2)
							silencertextures[2] = (Texture2D)Resources.Load("f_silencer_c");
						    else if(barrelsave== 3)
						    silencertextures[3] = (Texture2D)Resources.Load("f_silencer_d");
							else if(barrelsave== 4)
							silencertextures[4] = (Texture2D)Resources.Load("f_silencer_e");
					    }
						
					    // Bottom rail types are checked in priority order: a visible rail (1, 2 or
					    // 7 to 12) beats the handgrip 0, which beats the grenade parts 3 and 4,
					    // which beat the body-textured parts 5 and 6. With rail 0 and rail 3 both
					    // visible and bottomrailsave 2, only handgrip_c is loaded into
					    // handgriptextures[2], and grenadetextures[2] keeps what it held.
					    if(bottomrailmaterial[1].GetComponent<Renderer>().enabled == true || bottomrailmaterial[2].GetComponent<Renderer>().enabled == true || bottomrailmaterial[7].GetComponent<Renderer>().enabled == true || bottomrailmaterial[8].GetComponent<Renderer>().enabled == true ||bottomrailmaterial[9].GetComponent<Renderer>().enabled == true ||bottomrailmaterial[10].GetComponent<Renderer>().enabled == true ||bottomrailmaterial[11].GetComponent<Renderer>().enabled == true ||bottomrailmaterial[12].GetComponent<Renderer>().enabled == true)
					    {
							if(bottomrailsave== 0)
						      bottomrailtextures[0] = (Texture2D)Resources.Load("bottomrail_a");
							else if(bottomrailsave== 1)
						      bottomrailtextures[1] = (Texture2D)Resources.Load("bottomrail_b");
						    else if(bottomrailsave== 2)
						      bottomrailtextures[2] = (Texture2D)Resources.Load("bottomrail_c");
						    else if(bottomrailsave== 3)
						      bottomrailtextures[3] = (Texture2D)Resources.Load("bottomrail_d");
						    else if(bottomrailsave== 4)
						      bottomrailtextures[4] = (Texture2D)Resources.Load("bottomrail_e");

					    }
					    else if(bottomrailmaterial[0].GetComponent<Renderer>().enabled == true)
					    {
							if(bottomrailsave== 0)
						      handgriptextures[0] = (Texture2D)Resources.Load("handgrip_a");
							else if(bottomrailsave== 1)
						      handgriptextures[1] = (Texture2D)Resources.Load("handgrip_b");
						    else if(bottomrailsave== 2)
						      handgriptextures[2] = (Texture2D)Resources.Load("handgrip_c");
						    else if(bottomrailsave== 3)
						      handgriptextures[3] = (Texture2D)Resources.Load("handgrip_d");
						    else if(bottomrailsave== 4)
						      handgriptextures[4] = (Texture2D)Resources.Load("handgrip_e");

					    }
					    else if(bottomrailmaterial[3].GetComponent<Renderer>().enabled == true || bottomrailmaterial[4].GetComponent<Renderer>().enabled == true)
					    {
							 if(bottomrailsave== 0)
						      grenadetextures[0] = (Texture2D)Resources.Load("f_grenade_a");
						    else if(bottomrailsave== 1)
						      grenadetextures[1] = (Texture2D)Resources.Load("f_grenade_b");
						    else if(bottomrailsave== 2)
						      grenadetextures[2] = (Texture2D)Resources.Load("f_grenade_c");
						    else if(bottomrailsave== 3)
						      grenadetextures[3] = (Texture2D)Resources.Load("f_grenade_d");
						    else if(bottomrailsave== 4)
						      grenadetextures[4] = (Texture2D)Resources.Load("f_grenade_e");

					    }
					    else if(bottomrailmaterial[5].GetComponent<Renderer>().enabled == true || bottomrailmaterial[6].GetComponent<Renderer>().enabled == true)
					    {
						     if(bottomrailsave== 0)
						      bodytextures[0] = (Texture2D)Resources.Load("f_a");
						    else if(bottomrailsave== 1)
						      bodytextures[1] =(Texture2D)Resources.Load("f_b");
						    else if(bottomrailsave== 2)
						      bodytextures[2] = (Texture2D)Resources.Load("f_c");
						    else if(bottomrailsave== 3)
						      bodytextures[3] = (Texture2D)Resources.Load("f_d");
						    else if(bottomrailsave== 4)
						      bodytextures[4] = (Texture2D)Resources.Load("f_e");

					    }

			}
			

			
			// Assignment covers every renderer, shown or hidden, and uses the saved index as the
			// array slot, so each texture array must be longer than that index. Hidden parts
			// simply take whatever texture their slot holds.
			bodymaterial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[bodysave];
			bodymaterial[1].GetComponent<Renderer>().material.mainTexture = bodytextures[bodysave];
			bodymaterial[2].GetComponent<Renderer>().material.mainTexture = bodytextures[bodysave];
			bodymaterial[3].GetComponent<Renderer>().material.mainTexture = bodytextures[bodysave];
			bodymaterial[4].GetComponent<Renderer>().material.mainTexture = bodytextures[bodysave];
			bodymaterial[5].GetComponent<Renderer>().material.mainTexture = bodytextures[bodysave];
			
			sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = thermaltextures[sightssave];
			sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
			sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
			sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
			sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
			// Sight 5 reads bodytextures with the sights index, matching the body file loaded in
			// the sight 5 branch. Body, magazine, sights, barrel and bottom rail indices all write
			// into bodytextures, so any of them may have filled a given slot.
			sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = bodytextures[sightssave];
			
			bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = handgriptextures[bottomrailsave];
			bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
			bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
			bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = grenadetextures[bottomrailsave];
			bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = grenadetextures[bottomrailsave];
			bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = bodytextures[bottomrailsave];
			bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = bodytextures[bottomrailsave];
			
			bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
			bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
			bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
			bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
			bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
			bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
			
			
			// Both magazines are assigned with the same magazinesave index, though only one of the
			// two families was loaded above.
			magazinematerial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[magazinesave];
			magazinematerial[1].GetComponent<Renderer>().material.mainTexture = drumtextures[magazinesave];

			siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
			siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
			siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
			siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
			siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
			siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
			
			barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[barrelsave];
			barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = bodytextures[barrelsave];
			// Outside scene 68 the silencer slot is loaded in this call only when barrels 0 and 1
			// were both hidden and barrel 2 was shown.
			barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = silencertextures[barrelsave];
			
		}
	
}
