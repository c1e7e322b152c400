/*
 * Sets up the look of a gun model built from renderers grouped into part arrays, such as body,
 * buttstock, sights and rails. It shows or hides each part and puts a texture on each part's
 * material. Start picks a path from the active scene: in build index 27 it runs Startbuild when
 * the "construct" preference is 1 and Startbuild1 otherwise, and in the "loadgun" and "savegun"
 * scenes it also rescales and turns the model. Startbuild1 gives every part element 0 of its
 * texture array. Startbuild reads each group's saved texture index and visibility flags from
 * PlayerPrefs, loads the needed textures from Resources, then assigns them. Both methods work on
 * the same inherited part and texture arrays.
 */
using UnityEngine;
using System.Text;

/// <summary>
/// Overrides gunrackmain's Startbuild, so a caller holding a gunrackmain reference to this object
/// runs the saved-build path below; Start and Startbuild1 are declared here.
/// </summary>
public class gunrackmp5 : gunrackmain
{
	/// <summary>
	/// Unity calls this once, before the object's first Update. Both build calls pass an empty rack
	/// prefix, so Startbuild then reads the unprefixed keys such as "bodymaterial" and
	/// "bodymaterialon".
	/// </summary>
	public void Start()
	{
		// Application.loadedLevel is the build index of the active scene. GetInt returns 0 for a
		// "construct" key that was never saved, which sends scene 27 to the default skin in the
		// else branch.
		if(Application.loadedLevel == 27 && PlayerPrefs.GetInt("construct")==1)
		{
			// Restores the build saved under the empty prefix, including visibility, before the
			// first frame renders.
			Startbuild("");
		}
		else if(Application.loadedLevel == 27)
		{
			// Startbuild1 ignores its argument, so the empty string passed here has no effect;
			// only textures change and visibility stays as authored in the scene.
			Startbuild1("");
		}
		// This check is separate from the scene-27 chain above, so it runs after whichever build
		// path was taken. In these two scenes Start calls neither build method itself unless that
		// scene is also build index 27.
		if(Application.loadedLevelName == "loadgun" || Application.loadedLevelName == "savegun")
		{
			// Sets a uniform 1.15 scale relative to the parent. This overwrites the authored scale
			// rather than multiplying it, so calling Start again would not compound the scaling.
			transform.localScale = new Vector3(1.15f,1.15f,1.15f);
			// Sets a 260 degree turn about the local Y axis with no X or Z tilt. This replaces the
			// object's current local rotation.
			transform.localEulerAngles = new Vector3(0f,260f,0f);
		}
	}
	/// <summary>
	/// Applies the default skin: every part slot gets element 0 of its texture array, and no
	/// renderer's enabled flag is touched. The slot-to-array table is identical to the one at the
	/// end of Startbuild, which uses each group's saved index instead of 0. If a slot is moved to
	/// another array in one table but not the other, that part will look different in a default
	/// build and in a restored one.
	/// </summary>
	public void Startbuild1(string racknumber)
	{
		// Reading .material gives each renderer its own material instance. Setting mainTexture
		// therefore changes only this part, not other renderers that share the same material
		// asset.
		bodymaterial[0].GetComponent<Renderer>().material.mainTexture = mp51textures[0];
		bodymaterial[1].GetComponent<Renderer>().material.mainTexture = mp51textures[0];
		bodymaterial[2].GetComponent<Renderer>().material.mainTexture = mp52textures[0];
		bodymaterial[3].GetComponent<Renderer>().material.mainTexture = mp52textures[0];
		
		// Buttstock slots read from three arrays: 0 and 7 use mp51textures, 1, 5, 8 and 12 use
		// mp52textures, and 2, 3, 4, 6, 9, 10, 11 and 13 use mp5parts1textures. The buttstock
		// loading block in Startbuild checks the slots in these same three groups.
		buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = mp51textures[0];
		buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = mp52textures[0];
		buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = mp5parts1textures[0];
		buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = mp5parts1textures[0];
		buttstockmaterial[4].GetComponent<Renderer>().material.mainTexture = mp5parts1textures[0];
		buttstockmaterial[5].GetComponent<Renderer>().material.mainTexture = mp52textures[0];
		buttstockmaterial[6].GetComponent<Renderer>().material.mainTexture = mp5parts1textures[0];
		buttstockmaterial[7].GetComponent<Renderer>().material.mainTexture = mp51textures[0];
		buttstockmaterial[8].GetComponent<Renderer>().material.mainTexture = mp52textures[0];
		buttstockmaterial[9].GetComponent<Renderer>().material.mainTexture = mp5parts1textures[0];
		buttstockmaterial[10].GetComponent<Renderer>().material.mainTexture = mp5parts1textures[0];
		buttstockmaterial[11].GetComponent<Renderer>().material.mainTexture = mp5parts1textures[0];
		buttstockmaterial[12].GetComponent<Renderer>().material.mainTexture = mp52textures[0];
		buttstockmaterial[13].GetComponent<Renderer>().material.mainTexture = mp5parts1textures[0];
		
		// Sight slots 4 and 9 use thermaltextures; the other eight sight slots share
		// sightstextures.
		sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
		sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
		sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
		sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
		sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = thermaltextures[0];
		sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
		sightsmaterial[6].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
		sightsmaterial[7].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
		sightsmaterial[8].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
		sightsmaterial[9].GetComponent<Renderer>().material.mainTexture = thermaltextures[0];
		
		// Magazine slots 0 and 5 use magazinetextures. Slots 1, 3, 6 and 8 use mp51textures, and
		// slots 2, 4, 7 and 9 use mp52textures.
		magazinematerial[0].GetComponent<Renderer>().material.mainTexture = magazinetextures[0];
		magazinematerial[1].GetComponent<Renderer>().material.mainTexture = mp51textures[0];
		magazinematerial[2].GetComponent<Renderer>().material.mainTexture = mp52textures[0];
		magazinematerial[3].GetComponent<Renderer>().material.mainTexture = mp51textures[0];
		magazinematerial[4].GetComponent<Renderer>().material.mainTexture = mp52textures[0];
		magazinematerial[5].GetComponent<Renderer>().material.mainTexture = magazinetextures[0];
		magazinematerial[6].GetComponent<Renderer>().material.mainTexture = mp51textures[0];
		magazinematerial[7].GetComponent<Renderer>().material.mainTexture = mp52textures[0];
		magazinematerial[8].GetComponent<Renderer>().material.mainTexture = mp51textures[0];
		magazinematerial[9].GetComponent<Renderer>().material.mainTexture = mp52textures[0];
		
		// Bottom rail slots mix four arrays: 0, 12, 22 and 32 use griptextures; 3, 4, 14, 24 and
		// 34 use siderailtextures; 6, 16, 26 and 41 use mp5parts1textures. Every other slot from 0
		// to 41 uses bottomrailtextures.
		bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = griptextures[0];
		bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = mp5parts1textures[0];
		bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = griptextures[0];
		bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture = mp5parts1textures[0];
		bottomrailmaterial[17].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[18].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[19].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[20].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[21].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[22].GetComponent<Renderer>().material.mainTexture = griptextures[0];
		bottomrailmaterial[23].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[24].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		bottomrailmaterial[25].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[26].GetComponent<Renderer>().material.mainTexture = mp5parts1textures[0];
		bottomrailmaterial[27].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[28].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[29].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[30].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[31].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[32].GetComponent<Renderer>().material.mainTexture = griptextures[0];
		bottomrailmaterial[33].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[34].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		bottomrailmaterial[35].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[36].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[37].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[38].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[39].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[40].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[41].GetComponent<Renderer>().material.mainTexture = mp5parts1textures[0];
		
		// Handguard slots 0 to 2 use mp51textures, 3 to 5 use mp52textures, and 6 to 17 use
		// mp5parts2textures.
		handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = mp51textures[0];
		handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = mp51textures[0];
		handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = mp51textures[0];
		handguardmaterial[3].GetComponent<Renderer>().material.mainTexture = mp52textures[0];
		handguardmaterial[4].GetComponent<Renderer>().material.mainTexture = mp52textures[0];
		handguardmaterial[5].GetComponent<Renderer>().material.mainTexture = mp52textures[0];
		handguardmaterial[6].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[0];
		handguardmaterial[7].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[0];
		handguardmaterial[8].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[0];
		handguardmaterial[9].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[0];
		handguardmaterial[10].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[0];
		handguardmaterial[11].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[0];
		handguardmaterial[12].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[0];
		handguardmaterial[13].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[0];
		handguardmaterial[14].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[0];
		handguardmaterial[15].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[0];
		handguardmaterial[16].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[0];
		handguardmaterial[17].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[0];
		
		// Side rail slots 0 to 14 all take element 0 of siderailtextures. This is the same element
		// that bottom rail slots 3, 4, 14, 24 and 34 receive above.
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
		siderailmaterial[12].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[13].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[14].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		
		// Top rail slots 0 to 2 use mp51textures, 3 to 6 use mp5parts2textures, and 7 to 12 use
		// aktextures.
		toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = mp51textures[0];
		toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = mp51textures[0];
		toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = mp51textures[0];
		toprailmaterial[3].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[0];
		toprailmaterial[4].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[0];
		toprailmaterial[5].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[0];
		toprailmaterial[6].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[0];
		toprailmaterial[7].GetComponent<Renderer>().material.mainTexture = aktextures[0];
		toprailmaterial[8].GetComponent<Renderer>().material.mainTexture = aktextures[0];
		toprailmaterial[9].GetComponent<Renderer>().material.mainTexture = aktextures[0];
		toprailmaterial[10].GetComponent<Renderer>().material.mainTexture = aktextures[0];
		toprailmaterial[11].GetComponent<Renderer>().material.mainTexture = aktextures[0];
		toprailmaterial[12].GetComponent<Renderer>().material.mainTexture = aktextures[0];
		
		// Barrel slots 1 and 3 use mp51textures, while slots 0, 2 and 4 use mp52textures.
		barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = mp52textures[0];
		barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = mp51textures[0];
		barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = mp52textures[0];
		barrelmaterial[3].GetComponent<Renderer>().material.mainTexture = mp51textures[0];
		barrelmaterial[4].GetComponent<Renderer>().material.mainTexture = mp52textures[0];
	}
/// <summary>
/// Restores the build saved under the key prefix racknumber in steps whose order matters. It reads
/// the nine saved texture indices, then sets each renderer's visibility from the per-group flag
/// strings. Outside build index 27 it then loads textures from Resources, choosing each array by
/// which renderers are now enabled. Finally it assigns textures by index. The loading step reads
/// Renderer.enabled, so it has to follow the visibility loop. With racknumber "2", for example, the
/// body index comes from the key "2bodymaterial" and its flags from "2bodymaterialon".
/// </summary>
public override void Startbuild(string racknumber)
	{
		// GetInt returns 0 for a key that was never saved, so an unsaved rack falls back to index
		// 0 in every group. Each index chooses both the Resources name loaded below and the array
		// element assigned at the end; only values 0 to 4 have a matching load.
		bodysave = PlayerPrefs.GetInt(racknumber + "bodymaterial");
		buttstocksave = PlayerPrefs.GetInt(racknumber + "buttstockmaterial");
		handguardsave = PlayerPrefs.GetInt(racknumber + "handguardmaterial");
		magazinesave = PlayerPrefs.GetInt(racknumber + "magazinematerial");
		bottomrailsave = PlayerPrefs.GetInt(racknumber + "bottomrailmaterial");
		sightssave = PlayerPrefs.GetInt(racknumber + "sightsmaterial");
		siderailsave = PlayerPrefs.GetInt(racknumber + "siderailmaterial");
		toprailsave = PlayerPrefs.GetInt(racknumber + "toprailmaterial");
		barrelsave = PlayerPrefs.GetInt(racknumber + "barrelmaterial");
		// If the stored sights flags are shorter than the sights array, "0" is appended and
		// written back until the string is as long as the array. With 10 sight slots and a stored
		// string of 8 characters, two are added, so the loop below can read index 9.
		while(PlayerPrefs.GetString(racknumber+"sightsmaterialon").Length < sightsmaterial.Length)
		{
			// Each pass rereads the stored string and writes it back one character longer. A key
			// that was never saved reads as an empty string, so it ends up as a run of "0"s as
			// long as the sights array, with every sight hidden.
			PlayerPrefs.SetString(racknumber+"sightsmaterialon",""+PlayerPrefs.GetString(racknumber+"sightsmaterialon")+"0");
		}
		// Walks indices 0 to 42 across every part array at once. Each array is guarded by its own
		// Length, so an array shorter than 43 simply stops taking part once i passes its end,
		// and a null slot is skipped rather than dereferenced.
		for(int i = 0; i < 43; i++)
		{
			// Character i of the group's flag string controls slot i. Only the character '1' shows
			// the part, so '0' or any other character hides it.
			if(i<bodymaterial.Length && null != bodymaterial[i])
			{
				// A stored string shorter than i+1 characters is padded with "0", so a slot past
				// its end reads as hidden.
				if(PlayerPrefs.GetString(racknumber+"bodymaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
				{
					bodymaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					bodymaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if(i<buttstockmaterial.Length && null != buttstockmaterial[i])
			{
				// Same rule as the body: a stored "10000001" shows buttstock slots 0 and 7 and
				// hides every other buttstock slot. Characters past the end are treated as '0' by
				// the padding.
				if(PlayerPrefs.GetString(racknumber+"buttstockmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
				{
					buttstockmaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					buttstockmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			// Handguard flags come from their own key; each group's string is independent, so one
			// group's flag string never affects another group's visibility.
			if(i<handguardmaterial.Length && null != handguardmaterial[i])
			{
				if(PlayerPrefs.GetString(racknumber+"handguardmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
				{
					handguardmaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					handguardmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			// Magazine visibility set here decides, further down, whether magazinetextures or one
			// of the mp5 arrays is loaded for this group.
			if(i<magazinematerial.Length && null != magazinematerial[i])
			{
				if(PlayerPrefs.GetString(racknumber+"magazinematerialon").PadRight(i + 1, '0').Substring(i,1) == "1")
				{
					magazinematerial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					magazinematerial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			// Bottom rail has the most slots checked in the texture step below, up to index 41, so
			// its flag string may run to 42 characters.
			if(i<bottomrailmaterial.Length && null != bottomrailmaterial[i])
			{
				if(PlayerPrefs.GetString(racknumber+"bottomrailmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
				{
					bottomrailmaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			// Sights follow the same flag rule, and the string was already padded and written back
			// by the while loop above.
			if(i<sightsmaterial.Length && null != sightsmaterial[i])
			{
				if(PlayerPrefs.GetString(racknumber+"sightsmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
				{
					sightsmaterial[i].GetComponent<Renderer>().enabled = true;
					// The loop counts upward, so when several sight flags are '1' the highest
					// index is kept. With "0001000001", slots 3 and 9 are shown and sightsnumber
					// ends at 9. If no sight flag is '1', sightsnumber keeps the value it had
					// before this call.
					sightsnumber = i;
				}
				else
				{
					sightsmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			// Side rail visibility is set here, but the side rail texture load below does not
			// depend on it.
			if(i<siderailmaterial.Length && null != siderailmaterial[i])
			{
				if(PlayerPrefs.GetString(racknumber+"siderailmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
				{
					siderailmaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					siderailmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			// Top rail visibility decides which of three arrays, including aktextures, gets loaded
			// for this group below.
			if(i<toprailmaterial.Length && null != toprailmaterial[i])
			{
				if(PlayerPrefs.GetString(racknumber+"toprailmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
				{
					toprailmaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					toprailmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			// Barrel visibility is the last flag group handled; when the loop ends, every renderer
			// within each array's bounds has its enabled flag set from the saved strings.
			if(i<barrelmaterial.Length && null != barrelmaterial[i])
			{
				if(PlayerPrefs.GetString(racknumber+"barrelmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
				{
					barrelmaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					barrelmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
		}
		// Outside build index 27, each group loads one element, the one at its saved index, into a
		// single array chosen from its visible renderers. Other elements of that array keep their
		// earlier contents. In scene 27 this whole block is skipped, and the assignments at the
		// end use the arrays as they already stand.
		if(Application.loadedLevel != 27)
		{
			// Body uses if/else. If slot 0 or 1 is visible, mp51textures is loaded; otherwise
			// mp52textures is loaded, even when slots 2 and 3 are hidden too. Example: flags
			// "0010" with body index 2 take the else branch and load "mp5_2c" into
			// mp52textures[2]. The final assignment then gives slots 2 and 3 that texture.
			if(bodymaterial[0].GetComponent<Renderer>().enabled || bodymaterial[1].GetComponent<Renderer>().enabled)
			{
				if(bodysave==0)
				{
					// Resources.Load looks the name up in the project's Resources folders and
					// returns null when no asset has that name. Each index always pairs with the
					// same name, from 0 with the 'a' suffix to 4 with 'e'. When several groups
					// load the same element of a shared array, they store the same asset, so the
					// order of the group blocks does not change the result.
					mp51textures[0]= (Texture2D)Resources.Load("mp5_1a");
				}
				else if(bodysave==1)
				{
					mp51textures[1]= (Texture2D)Resources.Load("mp5_1b");
				}
				else if(bodysave==2)
				{
					mp51textures[2]= (Texture2D)Resources.Load("mp5_1c");
				}
				else if(bodysave==3)
				{
					mp51textures[3]= (Texture2D)Resources.Load("mp5_1d");
				}
				else if(bodysave==4)
				{
					mp51textures[4]= (Texture2D)Resources.Load("mp5_1e");
				}
			}
			else
			{
				// This branch is reached whenever neither slot 0 nor slot 1 is visible, so a body
				// with no visible slots still loads one mp52textures element.
				if(bodysave==0)
				{
					mp52textures[0]= (Texture2D)Resources.Load("mp5_2a");
				}
				else if(bodysave==1)
				{
					mp52textures[1]= (Texture2D)Resources.Load("mp5_2b");
				}
				else if(bodysave==2)
				{
					mp52textures[2]= (Texture2D)Resources.Load("mp5_2c");
				}
				else if(bodysave==3)
				{
					mp52textures[3]= (Texture2D)Resources.Load("mp5_2d");
				}
				else if(bodysave==4)
				{
					mp52textures[4]= (Texture2D)Resources.Load("mp5_2e");
				}
			}
			// Buttstock is a three-way else-if, so only the first group with a visible slot loads.
			// With slots 0 and 2 both shown, only mp51textures is refreshed. Slot 2 then shows
			// mp5parts1textures at the saved index, with whatever that element already held. If no
			// buttstock slot is visible, nothing is loaded for this group.
			if(buttstockmaterial[0].GetComponent<Renderer>().enabled || buttstockmaterial[7].GetComponent<Renderer>().enabled)
			{
				if(buttstocksave==0)
				{
					mp51textures[0]= (Texture2D)Resources.Load("mp5_1a");
				}
				else if(buttstocksave==1)
				{
					mp51textures[1]= (Texture2D)Resources.Load("mp5_1b");
				}
				else if(buttstocksave==2)
				{
					mp51textures[2]= (Texture2D)Resources.Load("mp5_1c");
				}
				else if(buttstocksave==3)
				{
					mp51textures[3]= (Texture2D)Resources.Load("mp5_1d");
				}
				else if(buttstocksave==4)
				{
					mp51textures[4]= (Texture2D)Resources.Load("mp5_1e");
				}
			}
			else if(buttstockmaterial[1].GetComponent<Renderer>().enabled || buttstockmaterial[8].GetComponent<Renderer>().enabled || buttstockmaterial[5].GetComponent<Renderer>().enabled || buttstockmaterial[12].GetComponent<Renderer>().enabled)
			{
				// Reached only when buttstock slots 0 and 7 are both hidden and at least one of
				// slots 1, 5, 8 or 12 is shown.
				if(buttstocksave==0)
				{
					mp52textures[0]= (Texture2D)Resources.Load("mp5_2a");
				}
				else if(buttstocksave==1)
				{
					mp52textures[1]= (Texture2D)Resources.Load("mp5_2b");
				}
				else if(buttstocksave==2)
				{
					mp52textures[2]= (Texture2D)Resources.Load("mp5_2c");
				}
				else if(buttstocksave==3)
				{
					mp52textures[3]= (Texture2D)Resources.Load("mp5_2d");
				}
				else if(buttstocksave==4)
				{
					mp52textures[4]= (Texture2D)Resources.Load("mp5_2e");
				}
			}
			else if((buttstockmaterial[2].GetComponent<Renderer>().enabled || buttstockmaterial[3].GetComponent<Renderer>().enabled || buttstockmaterial[4].GetComponent<Renderer>().enabled || buttstockmaterial[6].GetComponent<Renderer>().enabled || buttstockmaterial[9].GetComponent<Renderer>().enabled || buttstockmaterial[10].GetComponent<Renderer>().enabled || buttstockmaterial[11].GetComponent<Renderer>().enabled || buttstockmaterial[13].GetComponent<Renderer>().enabled))
			{
				// The last buttstock branch covers the eight slots that read mp5parts1textures;
				// the bottom rail block can fill the same array at bottomrailsave.
				if(buttstocksave==0)
				{
					mp5parts1textures[0]= (Texture2D)Resources.Load("mp5_parts1a");
				}
				else if(buttstocksave==1)
				{
					mp5parts1textures[1]= (Texture2D)Resources.Load("mp5_parts1b");
				}
				else if(buttstocksave==2)
				{
					mp5parts1textures[2]= (Texture2D)Resources.Load("mp5_parts1c");
				}
				else if(buttstocksave==3)
				{
					mp5parts1textures[3]= (Texture2D)Resources.Load("mp5_parts1d");
				}
				else if(buttstocksave==4)
				{
					mp5parts1textures[4]= (Texture2D)Resources.Load("mp5_parts1e");
				}
			}
			// Magazine slots 0 and 5 take priority, then slots 1, 3, 6 and 8, and last slots 2, 4,
			// 7 and 9. mp51textures and mp52textures are shared with the body, buttstock, top
			// rail, barrel and handguard. A load here can therefore also supply those groups when
			// their saved indices equal magazinesave.
			if(magazinematerial[0].GetComponent<Renderer>().enabled || magazinematerial[5].GetComponent<Renderer>().enabled)
			{
				if(magazinesave==0)
				{
					magazinetextures[0]= (Texture2D)Resources.Load("magazine_a");
				}
				else if(magazinesave==1)
				{
					magazinetextures[1]= (Texture2D)Resources.Load("magazine_b");
				}
				else if(magazinesave==2)
				{
					magazinetextures[2]= (Texture2D)Resources.Load("magazine_c");
				}
				else if(magazinesave==3)
				{
					magazinetextures[3]= (Texture2D)Resources.Load("magazine_d");
				}
				else if(magazinesave==4)
				{
					magazinetextures[4]= (Texture2D)Resources.Load("magazine_e");
				}
			}
			else if(magazinematerial[1].GetComponent<Renderer>().enabled || magazinematerial[3].GetComponent<Renderer>().enabled || magazinematerial[6].GetComponent<Renderer>().enabled || magazinematerial[8].GetComponent<Renderer>().enabled)
			{
				// Uses magazinesave to pick the mp51textures element, so a magazine and a body
				// with different saved indices fill two different elements of the same array.
				if(magazinesave==0)
				{
					mp51textures[0]= (Texture2D)Resources.Load("mp5_1a");
				}
				else if(magazinesave==1)
				{
					mp51textures[1]= (Texture2D)Resources.Load("mp5_1b");
				}
				else if(magazinesave==2)
				{
					mp51textures[2]= (Texture2D)Resources.Load("mp5_1c");
				}
				else if(magazinesave==3)
				{
					mp51textures[3]= (Texture2D)Resources.Load("mp5_1d");
				}
				else if(magazinesave==4)
				{
					mp51textures[4]= (Texture2D)Resources.Load("mp5_1e");
				}
			}
			else if(magazinematerial[2].GetComponent<Renderer>().enabled || magazinematerial[4].GetComponent<Renderer>().enabled || magazinematerial[7].GetComponent<Renderer>().enabled || magazinematerial[9].GetComponent<Renderer>().enabled)
			{
				// Reached only when no magazinetextures slot and no mp51textures magazine slot is
				// visible.
				if(magazinesave==0)
				{
					mp52textures[0]= (Texture2D)Resources.Load("mp5_2a");
				}
				else if(magazinesave==1)
				{
					mp52textures[1]= (Texture2D)Resources.Load("mp5_2b");
				}
				else if(magazinesave==2)
				{
					mp52textures[2]= (Texture2D)Resources.Load("mp5_2c");
				}
				else if(magazinesave==3)
				{
					mp52textures[3]= (Texture2D)Resources.Load("mp5_2d");
				}
				else if(magazinesave==4)
				{
					mp52textures[4]= (Texture2D)Resources.Load("mp5_2e");
				}
			}
			// Bottom rail checks four groups in order: grip slots, then mp5parts1textures slots,
			// then side-rail-textured slots, then all remaining slots. The third branch writes
			// siderailtextures at bottomrailsave, the same array the side rail group fills at
			// siderailsave below.
			if(bottomrailmaterial[0].GetComponent<Renderer>().enabled || bottomrailmaterial[12].GetComponent<Renderer>().enabled || bottomrailmaterial[22].GetComponent<Renderer>().enabled || bottomrailmaterial[32].GetComponent<Renderer>().enabled)
			{
				if(bottomrailsave==0)
				{
					griptextures[0]= (Texture2D)Resources.Load("handgrip_a");
				}
				else if(bottomrailsave==1)
				{
					griptextures[1]= (Texture2D)Resources.Load("handgrip_b");
				}
				else if(bottomrailsave==2)
				{
					griptextures[2]= (Texture2D)Resources.Load("handgrip_c");
				}
				else if(bottomrailsave==3)
				{
					griptextures[3]= (Texture2D)Resources.Load("handgrip_d");
				}
				else if(bottomrailsave==4)
				{
					griptextures[4]= (Texture2D)Resources.Load("handgrip_e");
				}
			}
			else if(bottomrailmaterial[6].GetComponent<Renderer>().enabled || bottomrailmaterial[16].GetComponent<Renderer>().enabled || bottomrailmaterial[26].GetComponent<Renderer>().enabled || bottomrailmaterial[41].GetComponent<Renderer>().enabled)
			{
				// Grip slots 0, 12, 22 and 32 must all be hidden for this branch to run; it then
				// loads into the array the buttstock block also fills.
				if(bottomrailsave==0)
				{
					mp5parts1textures[0]= (Texture2D)Resources.Load("mp5_parts1a");
				}
				else if(bottomrailsave==1)
				{
					mp5parts1textures[1]= (Texture2D)Resources.Load("mp5_parts1b");
				}
				else if(bottomrailsave==2)
				{
					mp5parts1textures[2]= (Texture2D)Resources.Load("mp5_parts1c");
				}
				else if(bottomrailsave==3)
				{
					mp5parts1textures[3]= (Texture2D)Resources.Load("mp5_parts1d");
				}
				else if(bottomrailsave==4)
				{
					mp5parts1textures[4]= (Texture2D)Resources.Load("mp5_parts1e");
				}
			}
			else if(bottomrailmaterial[3].GetComponent<Renderer>().enabled || bottomrailmaterial[4].GetComponent<Renderer>().enabled || bottomrailmaterial[14].GetComponent<Renderer>().enabled || bottomrailmaterial[24].GetComponent<Renderer>().enabled || bottomrailmaterial[34].GetComponent<Renderer>().enabled)
			{
				// Loads a side rail texture for the bottom rail's own slots; this element is
				// separate from the one the side rail group loads unless both saved indices are
				// equal.
				if(bottomrailsave==0)
				{
					siderailtextures[0]= (Texture2D)Resources.Load("Side_Top_rail_a");
				}
				else if(bottomrailsave==1)
				{
					siderailtextures[1]= (Texture2D)Resources.Load("Side_Top_rail_b");
				}
				else if(bottomrailsave==2)
				{
					siderailtextures[2]= (Texture2D)Resources.Load("Side_Top_rail_c");
				}
				else if(bottomrailsave==3)
				{
					siderailtextures[3]= (Texture2D)Resources.Load("Side_Top_rail_d");
				}
				else if(bottomrailsave==4)
				{
					siderailtextures[4]= (Texture2D)Resources.Load("Side_Top_rail_e");
				}
			}
			else if(bottomrailmaterial[1].GetComponent<Renderer>().enabled || bottomrailmaterial[2].GetComponent<Renderer>().enabled || bottomrailmaterial[5].GetComponent<Renderer>().enabled || bottomrailmaterial[7].GetComponent<Renderer>().enabled || bottomrailmaterial[8].GetComponent<Renderer>().enabled || bottomrailmaterial[9].GetComponent<Renderer>().enabled || bottomrailmaterial[10].GetComponent<Renderer>().enabled || bottomrailmaterial[11].GetComponent<Renderer>().enabled || bottomrailmaterial[13].GetComponent<Renderer>().enabled || bottomrailmaterial[15].GetComponent<Renderer>().enabled || bottomrailmaterial[17].GetComponent<Renderer>().enabled || bottomrailmaterial[18].GetComponent<Renderer>().enabled || bottomrailmaterial[19].GetComponent<Renderer>().enabled || bottomrailmaterial[20].GetComponent<Renderer>().enabled || bottomrailmaterial[21].GetComponent<Renderer>().enabled || bottomrailmaterial[23].GetComponent<Renderer>().enabled || bottomrailmaterial[25].GetComponent<Renderer>().enabled || bottomrailmaterial[27].GetComponent<Renderer>().enabled || bottomrailmaterial[28].GetComponent<Renderer>().enabled || bottomrailmaterial[29].GetComponent<Renderer>().enabled || bottomrailmaterial[30].GetComponent<Renderer>().enabled || bottomrailmaterial[31].GetComponent<Renderer>().enabled || bottomrailmaterial[33].GetComponent<Renderer>().enabled || bottomrailmaterial[35].GetComponent<Renderer>().enabled || bottomrailmaterial[36].GetComponent<Renderer>().enabled || bottomrailmaterial[37].GetComponent<Renderer>().enabled || bottomrailmaterial[38].GetComponent<Renderer>().enabled || bottomrailmaterial[39].GetComponent<Renderer>().enabled || bottomrailmaterial[40].GetComponent<Renderer>().enabled)
			{
				// The final branch lists every remaining bottom rail slot, so a bottom rail whose
				// visible slots are all plain rail pieces lands here.
				if(bottomrailsave==0)
				{
					bottomrailtextures[0]= (Texture2D)Resources.Load("bottomrail_a");
				}
				else if(bottomrailsave==1)
				{
					bottomrailtextures[1]= (Texture2D)Resources.Load("bottomrail_b");
				}
				else if(bottomrailsave==2)
				{
					bottomrailtextures[2]= (Texture2D)Resources.Load("bottomrail_c");
				}
				else if(bottomrailsave==3)
				{
					bottomrailtextures[3]= (Texture2D)Resources.Load("bottomrail_d");
				}
				else if(bottomrailsave==4)
				{
					bottomrailtextures[4]= (Texture2D)Resources.Load("bottomrail_e");
				}
			}
			// Thermal slots 4 and 9 are checked before the plain sight slots. If a thermal sight
			// is visible, sightstextures is not loaded in this call, even when another sight slot
			// is also shown.
			if(sightsmaterial[4].GetComponent<Renderer>().enabled || sightsmaterial[9].GetComponent<Renderer>().enabled)
			{
				if(sightssave==0)
				{
					thermaltextures[0]= (Texture2D)Resources.Load("thermal_a");
				}
				else if(sightssave==1)
				{
					thermaltextures[1]= (Texture2D)Resources.Load("thermal_b");
				}
				else if(sightssave==2)
				{
					thermaltextures[2]= (Texture2D)Resources.Load("thermal_c");
				}
				else if(sightssave==3)
				{
					thermaltextures[3]= (Texture2D)Resources.Load("thermal_d");
				}
				else if(sightssave==4)
				{
					thermaltextures[4]= (Texture2D)Resources.Load("thermal_e");
				}
			}
			else if(sightsmaterial[0].GetComponent<Renderer>().enabled || sightsmaterial[1].GetComponent<Renderer>().enabled || sightsmaterial[2].GetComponent<Renderer>().enabled || sightsmaterial[3].GetComponent<Renderer>().enabled || sightsmaterial[5].GetComponent<Renderer>().enabled || sightsmaterial[6].GetComponent<Renderer>().enabled || sightsmaterial[7].GetComponent<Renderer>().enabled || sightsmaterial[8].GetComponent<Renderer>().enabled )
			{
				// Lists every sight slot except 4 and 9, so exactly one of the two sight arrays is
				// loaded whenever at least one sight is visible.
				if(sightssave==0)
				{
					sightstextures[0]= (Texture2D)Resources.Load("sights_a");
				}
				else if(sightssave==1)
				{
					sightstextures[1]= (Texture2D)Resources.Load("sights_b");
				}
				else if(sightssave==2)
				{
					sightstextures[2]= (Texture2D)Resources.Load("sights_c");
				}
				else if(sightssave==3)
				{
					sightstextures[3]= (Texture2D)Resources.Load("sights_d");
				}
				else if(sightssave==4)
				{
					sightstextures[4]= (Texture2D)Resources.Load("sights_e");
				}
			}
			// Side rails load with no visibility check, so siderailtextures[siderailsave] is
			// filled whenever this block runs and siderailsave is 0 to 4.
			if(siderailsave==0)
			{
				siderailtextures[0]= (Texture2D)Resources.Load("Side_Top_rail_a");
			}
			else if(siderailsave==1)
			{
				siderailtextures[1]= (Texture2D)Resources.Load("Side_Top_rail_b");
			}
			else if(siderailsave==2)
			{
				siderailtextures[2]= (Texture2D)Resources.Load("Side_Top_rail_c");
			}
			else if(siderailsave==3)
			{
				siderailtextures[3]= (Texture2D)Resources.Load("Side_Top_rail_d");
			}
			else if(siderailsave==4)
			{
				siderailtextures[4]= (Texture2D)Resources.Load("Side_Top_rail_e");
			}
			// Top rail order is slots 0 to 2 on mp51textures, then 3 to 6 on mp5parts2textures,
			// then 7 to 12 on aktextures. The last branch is the only place in this method that
			// loads into aktextures.
			if(toprailmaterial[0].GetComponent<Renderer>().enabled || toprailmaterial[1].GetComponent<Renderer>().enabled || toprailmaterial[2].GetComponent<Renderer>().enabled)
			{
				if(toprailsave==0)
				{
					mp51textures[0]= (Texture2D)Resources.Load("mp5_1a");
				}
				else if(toprailsave==1)
				{
					mp51textures[1]= (Texture2D)Resources.Load("mp5_1b");
				}
				else if(toprailsave==2)
				{
					mp51textures[2]= (Texture2D)Resources.Load("mp5_1c");
				}
				else if(toprailsave==3)
				{
					mp51textures[3]= (Texture2D)Resources.Load("mp5_1d");
				}
				else if(toprailsave==4)
				{
					mp51textures[4]= (Texture2D)Resources.Load("mp5_1e");
				}
			}
			else if(toprailmaterial[3].GetComponent<Renderer>().enabled || toprailmaterial[4].GetComponent<Renderer>().enabled || toprailmaterial[5].GetComponent<Renderer>().enabled || toprailmaterial[6].GetComponent<Renderer>().enabled)
			{
				// mp5parts2textures is also filled by the handguard block, at handguardsave
				// instead of toprailsave.
				if(toprailsave==0)
				{
					mp5parts2textures[0]= (Texture2D)Resources.Load("mp5_parts2a");
				}
				else if(toprailsave==1)
				{
					mp5parts2textures[1]= (Texture2D)Resources.Load("mp5_parts2b");
				}
				else if(toprailsave==2)
				{
					mp5parts2textures[2]= (Texture2D)Resources.Load("mp5_parts2c");
				}
				else if(toprailsave==3)
				{
					mp5parts2textures[3]= (Texture2D)Resources.Load("mp5_parts2d");
				}
				else if(toprailsave==4)
				{
					mp5parts2textures[4]= (Texture2D)Resources.Load("mp5_parts2e");
				}
			}
			else if(toprailmaterial[7].GetComponent<Renderer>().enabled || toprailmaterial[8].GetComponent<Renderer>().enabled || toprailmaterial[9].GetComponent<Renderer>().enabled || toprailmaterial[10].GetComponent<Renderer>().enabled || toprailmaterial[11].GetComponent<Renderer>().enabled || toprailmaterial[12].GetComponent<Renderer>().enabled)
			{
				// aktextures elements not loaded here keep their previous contents, so top rail
				// slots 7 to 12 in scene 27 always show what the array already holds.
				if(toprailsave==0)
				{
					aktextures[0]= (Texture2D)Resources.Load("ak4_a");
				}
				else if(toprailsave==1)
				{
					aktextures[1]= (Texture2D)Resources.Load("ak4_b");
				}
				else if(toprailsave==2)
				{
					aktextures[2]= (Texture2D)Resources.Load("ak4_c");
				}
				else if(toprailsave==3)
				{
					aktextures[3]= (Texture2D)Resources.Load("ak4_d");
				}
				else if(toprailsave==4)
				{
					aktextures[4]= (Texture2D)Resources.Load("ak4_e");
				}
			}
			// Barrel checks its mp51textures slots 1 and 3 first, then its mp52textures slots 0, 2
			// and 4.
			if(barrelmaterial[1].GetComponent<Renderer>().enabled || barrelmaterial[3].GetComponent<Renderer>().enabled)
			{
				if(barrelsave==0)
				{
					mp51textures[0]= (Texture2D)Resources.Load("mp5_1a");
				}
				else if(barrelsave==1)
				{
					mp51textures[1]= (Texture2D)Resources.Load("mp5_1b");
				}
				else if(barrelsave==2)
				{
					mp51textures[2]= (Texture2D)Resources.Load("mp5_1c");
				}
				else if(barrelsave==3)
				{
					mp51textures[3]= (Texture2D)Resources.Load("mp5_1d");
				}
				else if(barrelsave==4)
				{
					mp51textures[4]= (Texture2D)Resources.Load("mp5_1e");
				}
			}
			else if(barrelmaterial[0].GetComponent<Renderer>().enabled || barrelmaterial[2].GetComponent<Renderer>().enabled || barrelmaterial[4].GetComponent<Renderer>().enabled)
			{
				// Reached only when barrel slots 1 and 3 are both hidden; with no barrel slot
				// visible, neither array is loaded for the barrel.
				if(barrelsave==0)
				{
					mp52textures[0]= (Texture2D)Resources.Load("mp5_2a");
				}
				else if(barrelsave==1)
				{
					mp52textures[1]= (Texture2D)Resources.Load("mp5_2b");
				}
				else if(barrelsave==2)
				{
					mp52textures[2]= (Texture2D)Resources.Load("mp5_2c");
				}
				else if(barrelsave==3)
				{
					mp52textures[3]= (Texture2D)Resources.Load("mp5_2d");
				}
				else if(barrelsave==4)
				{
					mp52textures[4]= (Texture2D)Resources.Load("mp5_2e");
				}
			}
			// Handguard checks slots 0 to 2, then 3 to 5, then 6 to 17. This is the last loading
			// block, but because each index maps to a fixed name, its position does not change
			// what earlier blocks stored.
			if(handguardmaterial[0].GetComponent<Renderer>().enabled || handguardmaterial[1].GetComponent<Renderer>().enabled || handguardmaterial[2].GetComponent<Renderer>().enabled)
			{
				if(handguardsave==0)
				{
					mp51textures[0]= (Texture2D)Resources.Load("mp5_1a");
				}
				else if(handguardsave==1)
				{
					mp51textures[1]= (Texture2D)Resources.Load("mp5_1b");
				}
				else if(handguardsave==2)
				{
					mp51textures[2]= (Texture2D)Resources.Load("mp5_1c");
				}
				else if(handguardsave==3)
				{
					mp51textures[3]= (Texture2D)Resources.Load("mp5_1d");
				}
				else if(handguardsave==4)
				{
					mp51textures[4]= (Texture2D)Resources.Load("mp5_1e");
				}
			}
			else if(handguardmaterial[3].GetComponent<Renderer>().enabled || handguardmaterial[4].GetComponent<Renderer>().enabled || handguardmaterial[5].GetComponent<Renderer>().enabled)
			{
				// Fills mp52textures at handguardsave, only when none of handguard slots 0 to 2 is
				// visible.
				if(handguardsave==0)
				{
					mp52textures[0]= (Texture2D)Resources.Load("mp5_2a");
				}
				else if(handguardsave==1)
				{
					mp52textures[1]= (Texture2D)Resources.Load("mp5_2b");
				}
				else if(handguardsave==2)
				{
					mp52textures[2]= (Texture2D)Resources.Load("mp5_2c");
				}
				else if(handguardsave==3)
				{
					mp52textures[3]= (Texture2D)Resources.Load("mp5_2d");
				}
				else if(handguardsave==4)
				{
					mp52textures[4]= (Texture2D)Resources.Load("mp5_2e");
				}
			}
			else if(handguardmaterial[6].GetComponent<Renderer>().enabled || handguardmaterial[7].GetComponent<Renderer>().enabled || handguardmaterial[8].GetComponent<Renderer>().enabled || handguardmaterial[9].GetComponent<Renderer>().enabled || handguardmaterial[10].GetComponent<Renderer>().enabled || handguardmaterial[11].GetComponent<Renderer>().enabled || handguardmaterial[12].GetComponent<Renderer>().enabled || handguardmaterial[13].GetComponent<Renderer>().enabled || handguardmaterial[14].GetComponent<Renderer>().enabled || handguardmaterial[15].GetComponent<Renderer>().enabled || handguardmaterial[16].GetComponent<Renderer>().enabled || handguardmaterial[17].GetComponent<Renderer>().enabled)
			{
				// Covers the twelve handguard slots that read mp5parts2textures in the table
				// below.
				if(handguardsave==0)
				{
					mp5parts2textures[0]= (Texture2D)Resources.Load("mp5_parts2a");
				}
				else if(handguardsave==1)
				{
					mp5parts2textures[1]= (Texture2D)Resources.Load("mp5_parts2b");
				}
				else if(handguardsave==2)
				{
					mp5parts2textures[2]= (Texture2D)Resources.Load("mp5_parts2c");
				}
				else if(handguardsave==3)
				{
					mp5parts2textures[3]= (Texture2D)Resources.Load("mp5_parts2d");
				}
				else if(handguardsave==4)
				{
					mp5parts2textures[4]= (Texture2D)Resources.Load("mp5_parts2e");
				}
			}
		}
		
		// The assignment tables run on every call, including in build index 27, and give each slot
		// the element at its group's saved index. Hidden slots also get a texture, so showing one
		// later needs no new assignment. An element that no load above filled keeps what the array
		// held before this call.
		bodymaterial[0].GetComponent<Renderer>().material.mainTexture = mp51textures[bodysave];
		bodymaterial[1].GetComponent<Renderer>().material.mainTexture = mp51textures[bodysave];
		bodymaterial[2].GetComponent<Renderer>().material.mainTexture = mp52textures[bodysave];
		bodymaterial[3].GetComponent<Renderer>().material.mainTexture = mp52textures[bodysave];
		
		// Every buttstock slot uses buttstocksave, whichever array it reads. With buttstocksave 3,
		// slot 1 gets mp52textures[3] and slot 2 gets mp5parts1textures[3].
		buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = mp51textures[buttstocksave];
		buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = mp52textures[buttstocksave];
		buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = mp5parts1textures[buttstocksave];
		buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = mp5parts1textures[buttstocksave];
		buttstockmaterial[4].GetComponent<Renderer>().material.mainTexture = mp5parts1textures[buttstocksave];
		buttstockmaterial[5].GetComponent<Renderer>().material.mainTexture = mp52textures[buttstocksave];
		buttstockmaterial[6].GetComponent<Renderer>().material.mainTexture = mp5parts1textures[buttstocksave];
		buttstockmaterial[7].GetComponent<Renderer>().material.mainTexture = mp51textures[buttstocksave];
		buttstockmaterial[8].GetComponent<Renderer>().material.mainTexture = mp52textures[buttstocksave];
		buttstockmaterial[9].GetComponent<Renderer>().material.mainTexture = mp5parts1textures[buttstocksave];
		buttstockmaterial[10].GetComponent<Renderer>().material.mainTexture = mp5parts1textures[buttstocksave];
		buttstockmaterial[11].GetComponent<Renderer>().material.mainTexture = mp5parts1textures[buttstocksave];
		buttstockmaterial[12].GetComponent<Renderer>().material.mainTexture = mp52textures[buttstocksave];
		buttstockmaterial[13].GetComponent<Renderer>().material.mainTexture = mp5parts1textures[buttstocksave];
		
		// Both sight arrays are indexed by the same sightssave value, so the thermal and plain
		// sights always show matching elements.
		sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = thermaltextures[sightssave];
		sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[6].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[7].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[8].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[9].GetComponent<Renderer>().material.mainTexture = thermaltextures[sightssave];
		
		// magazinesave indexes three arrays here, two of them shared with the body and other
		// groups that use their own saved indices.
		magazinematerial[0].GetComponent<Renderer>().material.mainTexture = magazinetextures[magazinesave];
		magazinematerial[1].GetComponent<Renderer>().material.mainTexture = mp51textures[magazinesave];
		magazinematerial[2].GetComponent<Renderer>().material.mainTexture = mp52textures[magazinesave];
		magazinematerial[3].GetComponent<Renderer>().material.mainTexture = mp51textures[magazinesave];
		magazinematerial[4].GetComponent<Renderer>().material.mainTexture = mp52textures[magazinesave];
		magazinematerial[5].GetComponent<Renderer>().material.mainTexture = magazinetextures[magazinesave];
		magazinematerial[6].GetComponent<Renderer>().material.mainTexture = mp51textures[magazinesave];
		magazinematerial[7].GetComponent<Renderer>().material.mainTexture = mp52textures[magazinesave];
		magazinematerial[8].GetComponent<Renderer>().material.mainTexture = mp51textures[magazinesave];
		magazinematerial[9].GetComponent<Renderer>().material.mainTexture = mp52textures[magazinesave];
		
		// bottomrailsave also indexes siderailtextures. Bottom rail slots 3, 4, 14, 24 and 34 and
		// the side rail slots can therefore show different elements of one array when the two
		// saved indices differ.
		bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = griptextures[bottomrailsave];
		bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = siderailtextures[bottomrailsave];
		bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = siderailtextures[bottomrailsave];
		bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = mp5parts1textures[bottomrailsave];
		bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = griptextures[bottomrailsave];
		bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = siderailtextures[bottomrailsave];
		bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture = mp5parts1textures[bottomrailsave];
		bottomrailmaterial[17].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[18].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[19].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[20].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[21].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[22].GetComponent<Renderer>().material.mainTexture = griptextures[bottomrailsave];
		bottomrailmaterial[23].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[24].GetComponent<Renderer>().material.mainTexture = siderailtextures[bottomrailsave];
		bottomrailmaterial[25].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[26].GetComponent<Renderer>().material.mainTexture = mp5parts1textures[bottomrailsave];
		bottomrailmaterial[27].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[28].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[29].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[30].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[31].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[32].GetComponent<Renderer>().material.mainTexture = griptextures[bottomrailsave];
		bottomrailmaterial[33].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[34].GetComponent<Renderer>().material.mainTexture = siderailtextures[bottomrailsave];
		bottomrailmaterial[35].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[36].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[37].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[38].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[39].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[40].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[41].GetComponent<Renderer>().material.mainTexture = mp5parts1textures[bottomrailsave];
		
		// handguardsave indexes mp5parts2textures for slots 6 to 17, the same array that top rail
		// slots 3 to 6 read with toprailsave.
		handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = mp51textures[handguardsave];
		handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = mp51textures[handguardsave];
		handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = mp51textures[handguardsave];
		handguardmaterial[3].GetComponent<Renderer>().material.mainTexture = mp52textures[handguardsave];
		handguardmaterial[4].GetComponent<Renderer>().material.mainTexture = mp52textures[handguardsave];
		handguardmaterial[5].GetComponent<Renderer>().material.mainTexture = mp52textures[handguardsave];
		handguardmaterial[6].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[handguardsave];
		handguardmaterial[7].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[handguardsave];
		handguardmaterial[8].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[handguardsave];
		handguardmaterial[9].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[handguardsave];
		handguardmaterial[10].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[handguardsave];
		handguardmaterial[11].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[handguardsave];
		handguardmaterial[12].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[handguardsave];
		handguardmaterial[13].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[handguardsave];
		handguardmaterial[14].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[handguardsave];
		handguardmaterial[15].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[handguardsave];
		handguardmaterial[16].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[handguardsave];
		handguardmaterial[17].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[handguardsave];
		
		// All fifteen side rail slots read the element at siderailsave, the one loaded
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
		siderailmaterial[9].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[10].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[11].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[12].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[13].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[14].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		
		// Top rail slots 7 to 12 read aktextures at toprailsave, an element that only the top rail
		// block loads.
		toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = mp51textures[toprailsave];
		toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = mp51textures[toprailsave];
		toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = mp51textures[toprailsave];
		toprailmaterial[3].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[toprailsave];
		toprailmaterial[4].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[toprailsave];
		toprailmaterial[5].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[toprailsave];
		toprailmaterial[6].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[toprailsave];
		toprailmaterial[7].GetComponent<Renderer>().material.mainTexture = aktextures[toprailsave];
		toprailmaterial[8].GetComponent<Renderer>().material.mainTexture = aktextures[toprailsave];
		toprailmaterial[9].GetComponent<Renderer>().material.mainTexture = aktextures[toprailsave];
		toprailmaterial[10].GetComponent<Renderer>().material.mainTexture = aktextures[toprailsave];
		toprailmaterial[11].GetComponent<Renderer>().material.mainTexture = aktextures[toprailsave];
		toprailmaterial[12].GetComponent<Renderer>().material.mainTexture = aktextures[toprailsave];
		
		// Beyond this point nothing else changes: the method touches renderer flags, material
		// textures, texture array elements, the nine saved indices, sightsnumber and the padded
		// "sightsmaterialon" preference.
		barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = mp52textures[barrelsave];
		barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = mp51textures[barrelsave];
		barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = mp52textures[barrelsave];
		barrelmaterial[3].GetComponent<Renderer>().material.mainTexture = mp51textures[barrelsave];
		barrelmaterial[4].GetComponent<Renderer>().material.mainTexture = mp52textures[barrelsave];
	}
}
