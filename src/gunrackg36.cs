/*
 * Sets up one rack display model: which attachment parts are shown and which texture each part
 * uses, all read from PlayerPrefs. Start picks a path on level index 18. Startbuild reads a flag
 * string and a variant number for each part group, and Startbuild1 gives every part the first
 * texture of its array without reading PlayerPrefs. Startbuild works in a fixed order: it enables
 * or disables renderers, then (outside level 18) loads textures from Resources for the visible
 * parts, and then assigns the chosen texture slot to every part. Texture arrays are shared between
 * groups, so a load made for one group can fill a slot that another group reads.
 */
using UnityEngine;

/// <summary>
/// The renderer arrays, the texture arrays, the fields ending in save and sightsnumber are all used
/// here without being declared in this class, so they come from gunrackmain or its bases.
/// Startbuild1 and the final block of Startbuild pick the same texture array for each slot. Any
/// change to which array a slot uses has to be made in both places.
/// </summary>
public class gunrackg36 : gunrackmain
{
	/// <summary>
	/// Only scene index 18 runs a build from Start. On any other index the renderers keep their
	/// current enabled state and textures unless Startbuild is called from elsewhere. The
	/// scene-name checks after the build run on every index and only change the transform.
	/// </summary>
	public void Start ()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so a device that has never stored
		// "construct" takes the Startbuild1 branch. Only a stored value of exactly 1 runs the
		// saved build. Because level 18 skips the Resources loads inside Startbuild, this branch
		// shows the saved flags and variants using only the textures the arrays already hold.
		if (Application.loadedLevel == 18 && PlayerPrefs.GetInt("construct") == 1) 
		{
			// Startbuild gets an empty rack number here, while other callers can pass a rack
			// number. Every key inside Startbuild begins with that value, so separate rack numbers
			// keep separate saved builds.
			Startbuild ("");
		}
		else if (Application.loadedLevel == 18) 
		{
			// With "construct" missing or not equal to 1, level 18 shows the first texture in
			// every slot. Part visibility is left as it was, because Startbuild1 never touches
			// Renderer.enabled.
			Startbuild1 ("");
		}
		
		// Each scene check is a separate if, not an else chain. Each of the three names sets its
		// own scale and turn, applied after any build has already run. The values set the local
		// transform, so the final on-screen size and facing also depend on the parent object.
		if (Application.loadedLevelName == "shootgung36") 
		{
			// Uniform scale of 1.5 on all three axes keeps the model's proportions while enlarging
			// it for this scene.
			transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
			// A yaw of -90 degrees about the local Y axis turns the model a quarter turn. X and Z
			// are set to zero, which replaces any tilt the object had in the scene.
			transform.localEulerAngles = new Vector3(0f, -90f, 0f);
		}
		
		// The load and save scenes share one pose, so a change here affects both.
		if (Application.loadedLevelName == "loadgun" || Application.loadedLevelName == "savegun") 
		{
			// 1.15 is a smaller enlargement than the 1.5 used for the other named scene, again
			// uniform on all axes.
			transform.localScale = new Vector3(1.15f, 1.15f, 1.15f);
			// 315 degrees about Y is the same facing as -45 degrees. Like the other pose, it
			// zeroes X and Z rotation.
			transform.localEulerAngles = new Vector3(0f, 315f, 0f);
		}
	}
	
	/// <summary>
	/// Paints every part slot with element 0 of its texture array and leaves visibility unchanged.
	/// The indices are fixed, so the arrays must hold at least these many elements: body 3, handle
	/// 2, buttstock 5, sights 10, magazine 5, barrel 6, bottom rail 28, handguard 5, side rail 20
	/// and top rail 9. Each listed element also needs a Renderer, or the call fails. The method
	/// reads no PlayerPrefs, and its argument is not used by these lines.
	/// </summary>
	public void Startbuild1(string racknumber)
	{
		// Accessing Renderer.material gives that renderer its own material instance. Setting
		// mainTexture therefore changes only this part and not other objects that share the
		// material asset. The three body slots all take bodytextures[0].
		bodymaterial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
		bodymaterial[1].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
		bodymaterial[2].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
		
		// Handle slots draw from partstextures, not from an array of their own. The same holds in
		// Startbuild, where the handle slots use the frontsave variant.
		handlematerial[0].GetComponent<Renderer>().material.mainTexture = partstextures[0];
		handlematerial[1].GetComponent<Renderer>().material.mainTexture = partstextures[0];
		
		// All five buttstock slots share buttstocktextures[0]. In Startbuild the same five slots
		// use buttstocksave.
		buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = buttstocktextures[0];
		buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = buttstocktextures[0];
		buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = buttstocktextures[0];
		buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = buttstocktextures[0];
		buttstockmaterial[4].GetComponent<Renderer>().material.mainTexture = buttstocktextures[0];
		
		// Sight slots 0 to 7 use sightstextures, and slots 8 and 9 switch to thermaltextures.
		// Startbuild keeps this split and picks the index for both arrays with sightssave.
		sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
		sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
		sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
		sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
		sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
		sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
		sightsmaterial[6].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
		sightsmaterial[7].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
		// Slots 8 and 9 take their texture from thermaltextures rather than sightstextures, as
		// they do in Startbuild.
		sightsmaterial[8].GetComponent<Renderer>().material.mainTexture = thermaltextures[0];
		sightsmaterial[9].GetComponent<Renderer>().material.mainTexture = thermaltextures[0];
		
		// Magazine slot 0 uses a body texture, slots 1 to 3 use magazinetextures, and slot 4 uses
		// drumtextures. In Startbuild all three arrays are indexed by magazinesave.
		magazinematerial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
		magazinematerial[1].GetComponent<Renderer>().material.mainTexture = magazinetextures[0];
		magazinematerial[2].GetComponent<Renderer>().material.mainTexture = magazinetextures[0];
		magazinematerial[3].GetComponent<Renderer>().material.mainTexture = magazinetextures[0];
		magazinematerial[4].GetComponent<Renderer>().material.mainTexture = drumtextures[0];
		
		// Barrel slots alternate between bodytextures on even indices and scarbarreltextures on
		// odd indices. Startbuild uses the same pattern with barrelsave.
		barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
		barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = scarbarreltextures[0];
		barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
		barrelmaterial[3].GetComponent<Renderer>().material.mainTexture = scarbarreltextures[0];
		barrelmaterial[4].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
		barrelmaterial[5].GetComponent<Renderer>().material.mainTexture = scarbarreltextures[0];
		
		// Bottom rail slots map to arrays as follows: 0–2 grip; 3–5, 10–13, 18–22 and 25–27 bottom
		// rail; 6–9 scarbarrel; 14–17 and 23–24 parts. Startbuild's load section and final
		// assignment use the same mapping, so the three lists must stay in step.
		bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = griptextures[0];
		bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = griptextures[0];
		bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = griptextures[0];
		bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		// Slots 6 to 9 of the bottom rail take their texture from scarbarreltextures, the same
		// array the barrel's odd slots use.
		bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = scarbarreltextures[0];
		bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = scarbarreltextures[0];
		bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = scarbarreltextures[0];
		bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = scarbarreltextures[0];
		bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		// Slots 14 to 17 of the bottom rail use partstextures, the array that also feeds the
		// handle slots and handguard slot 4.
		bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = partstextures[0];
		bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture = partstextures[0];
		bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture = partstextures[0];
		bottomrailmaterial[17].GetComponent<Renderer>().material.mainTexture = partstextures[0];
		bottomrailmaterial[18].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[19].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[20].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[21].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[22].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[23].GetComponent<Renderer>().material.mainTexture = partstextures[0];
		bottomrailmaterial[24].GetComponent<Renderer>().material.mainTexture = partstextures[0];
		bottomrailmaterial[25].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[26].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[27].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		
		// Handguard slots 0 to 3 use handguardtextures, while slot 4 uses partstextures.
		handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = handguardtextures[0];
		handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = handguardtextures[0];
		handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = handguardtextures[0];
		handguardmaterial[3].GetComponent<Renderer>().material.mainTexture = handguardtextures[0];
		handguardmaterial[4].GetComponent<Renderer>().material.mainTexture = partstextures[0];
		
		// Side rail slots repeat a block of five: three side rail textures, then two scarbarrel
		// textures. So indices 3, 4, 8, 9, 13, 14, 18 and 19 use scarbarreltextures.
		siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = scarbarreltextures[0];
		siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = scarbarreltextures[0];
		siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[6].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[7].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[8].GetComponent<Renderer>().material.mainTexture = scarbarreltextures[0];
		siderailmaterial[9].GetComponent<Renderer>().material.mainTexture = scarbarreltextures[0];
		siderailmaterial[10].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[11].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[12].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[13].GetComponent<Renderer>().material.mainTexture = scarbarreltextures[0];
		siderailmaterial[14].GetComponent<Renderer>().material.mainTexture = scarbarreltextures[0];
		siderailmaterial[15].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[16].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[17].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[18].GetComponent<Renderer>().material.mainTexture = scarbarreltextures[0];
		siderailmaterial[19].GetComponent<Renderer>().material.mainTexture = scarbarreltextures[0];
		
		// All nine top rail slots use toprailtextures. Toprail and siderail load from the same
		// Resources names in Startbuild but keep separate arrays.
		toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
		toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
		toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
		toprailmaterial[3].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
		toprailmaterial[4].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
		toprailmaterial[5].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
		toprailmaterial[6].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
		toprailmaterial[7].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
		toprailmaterial[8].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
	}
	
	/// <summary>
	/// Rebuilds the model from PlayerPrefs keys that begin with racknumber, in three steps that
	/// must stay in this order. First it enables or disables each renderer from its group's flag
	/// string. Next, outside level 18, it loads textures from Resources for enabled renderers only;
	/// this step reads the enabled state the first step set. Finally it assigns a texture slot,
	/// picked by the saved variant, to every renderer whether shown or hidden, so a part enabled
	/// later already has its texture.
	/// </summary>
	public override void Startbuild(string racknumber)
	{
		// Pads the stored sights flag string with "0" until it covers every sight slot, so the
		// loop below can read one flag per slot. Each added sight slot starts hidden.
		while(PlayerPrefs.GetString(racknumber + "sightsmaterialon").Length < sightsmaterial.Length)
		{
			// The padded value is written back each pass, not only read, so the loop condition and
			// the later reads in the for-loop see the longer string. Example: with ten sight slots
			// and a stored "1", the while-loop runs nine times and stores "1000000000".
			PlayerPrefs.SetString(racknumber + "sightsmaterialon", "" + PlayerPrefs.GetString(racknumber + "sightsmaterialon") + "0");
		}
		
		// The bound of 36 is a fixed count, independent of the array lengths. The a < Length
		// checks keep each group inside its own array, and a group with fewer elements stops
		// taking part once a reaches its length. A group with more than 36 elements would have its
		// higher slots left as they are.
		for(int a = 0; a < 36; a++)
		{
			// Handle slots read the "frontmaterialon" flags, not a key named after the handle
			// array, and only indices 0 and 1 are examined. The null check lets a slot left empty
			// skip the flag read, but the load and assignment steps below still use handle slots 0
			// and 1 directly.
			if(a < 2 && null != handlematerial[a])
			{
				// PlayerPrefs.GetString returns an empty string for a missing key. A missing or
				// short string is padded with "0" to a + 1 characters, so slot a reads as hidden.
				// Only the exact character "1" shows a part; any other character hides it.
				if(PlayerPrefs.GetString(racknumber + "frontmaterialon").PadRight(a + 1, '0').Substring(a, 1) == "1"){handlematerial[a].GetComponent<Renderer>().enabled = true;}
				else{handlematerial[a].GetComponent<Renderer>().enabled = false;}
			}
			
			// Example of reading a flag: with "buttstockmaterialon" stored as "0101", slot 3 reads
			// '1' and is shown. Slot 4 pads the string to "01010" and reads '0', so it is hidden.
			if(a < buttstockmaterial.Length && null != buttstockmaterial[a])
			{
				if(PlayerPrefs.GetString(racknumber + "buttstockmaterialon").PadRight(a + 1, '0').Substring(a, 1) == "1"){buttstockmaterial[a].GetComponent<Renderer>().enabled = true;}
				else{buttstockmaterial[a].GetComponent<Renderer>().enabled = false;}
			}
			
			// Handguard flags are read from "handguardmaterialon". Handguard slot 4 is toggled
			// here with the other handguard slots, even though it later takes a partstextures
			// texture.
			if(a < handguardmaterial.Length && null != handguardmaterial[a])
			{
				if(PlayerPrefs.GetString(racknumber + "handguardmaterialon").PadRight(a + 1, '0').Substring(a, 1) == "1"){handguardmaterial[a].GetComponent<Renderer>().enabled = true;}
				else{handguardmaterial[a].GetComponent<Renderer>().enabled = false;}
			}
			
			// One flag string covers all magazine slots, including slot 0 (body texture) and slot
			// 4 (drum texture). Each character decides one slot on its own.
			if(a < magazinematerial.Length && null != magazinematerial[a])
			{
				if(PlayerPrefs.GetString(racknumber + "magazinematerialon").PadRight(a + 1, '0').Substring(a, 1) == "1"){magazinematerial[a].GetComponent<Renderer>().enabled = true;}
				else{magazinematerial[a].GetComponent<Renderer>().enabled = false;}
			}
			
			// The bottom rail has the most slots used in this file (at least 28), so its flag
			// string needs at least that many characters to show its highest slots. Shorter
			// strings hide the slots past their end.
			if(a < bottomrailmaterial.Length && null != bottomrailmaterial[a])
			{
				if(PlayerPrefs.GetString(racknumber + "bottomrailmaterialon").PadRight(a + 1, '0').Substring(a, 1) == "1"){bottomrailmaterial[a].GetComponent<Renderer>().enabled = true;}
				else{bottomrailmaterial[a].GetComponent<Renderer>().enabled = false;}
			}
			
			// The sights flag string was padded to cover every sight slot before this loop.
			if(a < sightsmaterial.Length && null != sightsmaterial[a])
			{
				// sightsnumber is overwritten each time a shown sight is found. Because a counts
				// upward, it ends as the highest shown sight index. Example: flags "0010100000"
				// leave sightsnumber at 4. If no sight flag is "1", sightsnumber keeps whatever
				// value it had before this call.
				if(PlayerPrefs.GetString(racknumber + "sightsmaterialon").PadRight(a + 1, '0').Substring(a, 1) == "1")
				{
					sightsmaterial[a].GetComponent<Renderer>().enabled = true;
					sightsnumber = a;
				}
				else{sightsmaterial[a].GetComponent<Renderer>().enabled = false;}
			}
			
			// Side rail flags come from "siderailmaterialon". They decide visibility for the side
			// rail slots and for the scarbarrel-textured slots inside that group.
			if(a < siderailmaterial.Length && null != siderailmaterial[a])
			{
				if(PlayerPrefs.GetString(racknumber + "siderailmaterialon").PadRight(a + 1, '0').Substring(a, 1) == "1"){siderailmaterial[a].GetComponent<Renderer>().enabled = true;}
				else{siderailmaterial[a].GetComponent<Renderer>().enabled = false;}
			}
			
			// Top rail flags come from "toprailmaterialon". Nine top rail slots are textured
			// later, so the string needs nine characters to control all of them.
			if(a < toprailmaterial.Length && null != toprailmaterial[a])
			{
				if(PlayerPrefs.GetString(racknumber + "toprailmaterialon").PadRight(a + 1, '0').Substring(a, 1) == "1"){toprailmaterial[a].GetComponent<Renderer>().enabled = true;}
				else{toprailmaterial[a].GetComponent<Renderer>().enabled = false;}
			}
			
			// Barrel flags come from "barrelmaterialon". Barrel slots 0, 2 and 4 shown here later
			// load body textures, and slots 1, 3 and 5 load scarbarrel textures.
			if(a < barrelmaterial.Length && null != barrelmaterial[a])
			{
				if(PlayerPrefs.GetString(racknumber + "barrelmaterialon").PadRight(a + 1, '0').Substring(a, 1) == "1"){barrelmaterial[a].GetComponent<Renderer>().enabled = true;}
				else{barrelmaterial[a].GetComponent<Renderer>().enabled = false;}
			}
		}
		
		// Each variant number is read with PlayerPrefs.GetInt, which returns 0 for a missing key.
		// A rack number with no saved build therefore uses variant 0 for every group. Each value
		// is later used directly as an array index, so it must be a valid index into every array
		// that group draws from.
		bodysave = PlayerPrefs.GetInt(racknumber + "bodymaterial");
		buttstocksave = PlayerPrefs.GetInt(racknumber + "buttstockmaterial");
		handguardsave = PlayerPrefs.GetInt(racknumber + "handguardmaterial");
		magazinesave = PlayerPrefs.GetInt(racknumber + "magazinematerial");
		bottomrailsave = PlayerPrefs.GetInt(racknumber + "bottomrailmaterial");
		sightssave = PlayerPrefs.GetInt(racknumber + "sightsmaterial");
		siderailsave = PlayerPrefs.GetInt(racknumber + "siderailmaterial");
		toprailsave = PlayerPrefs.GetInt(racknumber + "toprailmaterial");
		barrelsave = PlayerPrefs.GetInt(racknumber + "barrelmaterial");
		// frontsave picks the handle slots' texture from partstextures. The same array is also
		// indexed by bottomrailsave and handguardsave for other slots.
		frontsave = PlayerPrefs.GetInt(racknumber + "frontmaterial");
		
		// Resources loads are skipped entirely on level index 18. There the final block assigns
		// whatever the texture arrays already hold at the chosen indices.
		if(Application.loadedLevel != 18)
		{
			// The if-else chain loads only for variants 0 to 4, and it writes into the array
			// element equal to the variant. Other elements keep their previous contents. Example:
			// bodysave 2 loads into bodytextures[2], which the body slots then read. A variant of
			// 5 or more loads nothing, but the final block still indexes the array with it.
			if(bodysave == 0){bodytextures[0] = (Texture2D)Resources.Load("g36_body_a");}
			else if(bodysave == 1){bodytextures[1] = (Texture2D)Resources.Load("g36_body_b");}
			else if(bodysave == 2){bodytextures[2] = (Texture2D)Resources.Load("g36_body_c");}
			else if(bodysave == 3){bodytextures[3] = (Texture2D)Resources.Load("g36_body_d");}
			else if(bodysave == 4){bodytextures[4] = (Texture2D)Resources.Load("g36_body_e");}
			
			// Resources.Load returns null when no asset matches the name, and the cast then stores
			// null in that slot. If the asset is found but is not a Texture2D, the explicit cast
			// throws InvalidCastException. Unlike the for-loop, these checks have no null test, so
			// handle slots 0 and 1 must be assigned.
			if(handlematerial[0].GetComponent<Renderer>().enabled)
			{
				if(frontsave == 0){partstextures[0] = (Texture2D)Resources.Load("g36_parts_a");}
				else if(frontsave == 1){partstextures[1] = (Texture2D)Resources.Load("g36_parts_b");}
				else if(frontsave == 2){partstextures[2] = (Texture2D)Resources.Load("g36_parts_c");}
				else if(frontsave == 3){partstextures[3] = (Texture2D)Resources.Load("g36_parts_d");}
				else if(frontsave == 4){partstextures[4] = (Texture2D)Resources.Load("g36_parts_e");}
			}
			
			// The second handle check repeats the first, with the same variant and target slot. So
			// partstextures[frontsave] is loaded when either handle slot is shown.
			if(handlematerial[1].GetComponent<Renderer>().enabled)
			{
				if(frontsave == 0){partstextures[0] = (Texture2D)Resources.Load("g36_parts_a");}
				else if(frontsave == 1){partstextures[1] = (Texture2D)Resources.Load("g36_parts_b");}
				else if(frontsave == 2){partstextures[2] = (Texture2D)Resources.Load("g36_parts_c");}
				else if(frontsave == 3){partstextures[3] = (Texture2D)Resources.Load("g36_parts_d");}
				else if(frontsave == 4){partstextures[4] = (Texture2D)Resources.Load("g36_parts_e");}
			}
			
			// The five buttstock checks are identical. The texture loads if at least one buttstock
			// slot is shown, and a fully hidden buttstock triggers no load.
			if(buttstockmaterial[0].GetComponent<Renderer>().enabled)
			{
				if(buttstocksave == 0){buttstocktextures[0] = (Texture2D)Resources.Load("g36_buttstocks_a");}
				else if(buttstocksave == 1){buttstocktextures[1] = (Texture2D)Resources.Load("g36_buttstocks_b");}
				else if(buttstocksave == 2){buttstocktextures[2] = (Texture2D)Resources.Load("g36_buttstocks_c");}
				else if(buttstocksave == 3){buttstocktextures[3] = (Texture2D)Resources.Load("g36_buttstocks_d");}
				else if(buttstocksave == 4){buttstocktextures[4] = (Texture2D)Resources.Load("g36_buttstocks_e");}
			}
			
			if(buttstockmaterial[1].GetComponent<Renderer>().enabled)
			{
				if(buttstocksave == 0){buttstocktextures[0] = (Texture2D)Resources.Load("g36_buttstocks_a");}
				else if(buttstocksave == 1){buttstocktextures[1] = (Texture2D)Resources.Load("g36_buttstocks_b");}
				else if(buttstocksave == 2){buttstocktextures[2] = (Texture2D)Resources.Load("g36_buttstocks_c");}
				else if(buttstocksave == 3){buttstocktextures[3] = (Texture2D)Resources.Load("g36_buttstocks_d");}
				else if(buttstocksave == 4){buttstocktextures[4] = (Texture2D)Resources.Load("g36_buttstocks_e");}
			}
			
			if(buttstockmaterial[2].GetComponent<Renderer>().enabled)
			{
				if(buttstocksave == 0){buttstocktextures[0] = (Texture2D)Resources.Load("g36_buttstocks_a");}
				else if(buttstocksave == 1){buttstocktextures[1] = (Texture2D)Resources.Load("g36_buttstocks_b");}
				else if(buttstocksave == 2){buttstocktextures[2] = (Texture2D)Resources.Load("g36_buttstocks_c");}
				else if(buttstocksave == 3){buttstocktextures[3] = (Texture2D)Resources.Load("g36_buttstocks_d");}
				else if(buttstocksave == 4){buttstocktextures[4] = (Texture2D)Resources.Load("g36_buttstocks_e");}
			}
			
			if(buttstockmaterial[3].GetComponent<Renderer>().enabled)
			{
				if(buttstocksave == 0){buttstocktextures[0] = (Texture2D)Resources.Load("g36_buttstocks_a");}
				else if(buttstocksave == 1){buttstocktextures[1] = (Texture2D)Resources.Load("g36_buttstocks_b");}
				else if(buttstocksave == 2){buttstocktextures[2] = (Texture2D)Resources.Load("g36_buttstocks_c");}
				else if(buttstocksave == 3){buttstocktextures[3] = (Texture2D)Resources.Load("g36_buttstocks_d");}
				else if(buttstocksave == 4){buttstocktextures[4] = (Texture2D)Resources.Load("g36_buttstocks_e");}
			}
			
			if(buttstockmaterial[4].GetComponent<Renderer>().enabled)
			{
				if(buttstocksave == 0){buttstocktextures[0] = (Texture2D)Resources.Load("g36_buttstocks_a");}
				else if(buttstocksave == 1){buttstocktextures[1] = (Texture2D)Resources.Load("g36_buttstocks_b");}
				else if(buttstocksave == 2){buttstocktextures[2] = (Texture2D)Resources.Load("g36_buttstocks_c");}
				else if(buttstocksave == 3){buttstocktextures[3] = (Texture2D)Resources.Load("g36_buttstocks_d");}
				else if(buttstocksave == 4){buttstocktextures[4] = (Texture2D)Resources.Load("g36_buttstocks_e");}
			}
			
			// Sight slots 0 to 7 load sightstextures, and slots 8 and 9 load thermaltextures. Both
			// use sightssave, so one saved variant chooses both the regular and the thermal
			// texture.
			if(sightsmaterial[0].GetComponent<Renderer>().enabled)
			{
				if(sightssave == 0){sightstextures[0] = (Texture2D)Resources.Load("sights_a");}
				else if(sightssave == 1){sightstextures[1] = (Texture2D)Resources.Load("sights_b");}
				else if(sightssave == 2){sightstextures[2] = (Texture2D)Resources.Load("sights_c");}
				else if(sightssave == 3){sightstextures[3] = (Texture2D)Resources.Load("sights_d");}
				else if(sightssave == 4){sightstextures[4] = (Texture2D)Resources.Load("sights_e");}
			}
			
			if(sightsmaterial[1].GetComponent<Renderer>().enabled)
			{
				if(sightssave == 0){sightstextures[0] = (Texture2D)Resources.Load("sights_a");}
				else if(sightssave == 1){sightstextures[1] = (Texture2D)Resources.Load("sights_b");}
				else if(sightssave == 2){sightstextures[2] = (Texture2D)Resources.Load("sights_c");}
				else if(sightssave == 3){sightstextures[3] = (Texture2D)Resources.Load("sights_d");}
				else if(sightssave == 4){sightstextures[4] = (Texture2D)Resources.Load("sights_e");}
			}
			
			if(sightsmaterial[2].GetComponent<Renderer>().enabled)
			{
				if(sightssave == 0){sightstextures[0] = (Texture2D)Resources.Load("sights_a");}
				else if(sightssave == 1){sightstextures[1] = (Texture2D)Resources.Load("sights_b");}
				else if(sightssave == 2){sightstextures[2] = (Texture2D)Resources.Load("sights_c");}
				else if(sightssave == 3){sightstextures[3] = (Texture2D)Resources.Load("sights_d");}
				else if(sightssave == 4){sightstextures[4] = (Texture2D)Resources.Load("sights_e");}
			}
			
			if(sightsmaterial[3].GetComponent<Renderer>().enabled)
			{
				if(sightssave == 0){sightstextures[0] = (Texture2D)Resources.Load("sights_a");}
				else if(sightssave == 1){sightstextures[1] = (Texture2D)Resources.Load("sights_b");}
				else if(sightssave == 2){sightstextures[2] = (Texture2D)Resources.Load("sights_c");}
				else if(sightssave == 3){sightstextures[3] = (Texture2D)Resources.Load("sights_d");}
				else if(sightssave == 4){sightstextures[4] = (Texture2D)Resources.Load("sights_e");}
			}
			
			if(sightsmaterial[4].GetComponent<Renderer>().enabled)
			{
				if(sightssave == 0){sightstextures[0] = (Texture2D)Resources.Load("sights_a");}
				else if(sightssave == 1){sightstextures[1] = (Texture2D)Resources.Load("sights_b");}
				else if(sightssave == 2){sightstextures[2] = (Texture2D)Resources.Load("sights_c");}
				else if(sightssave == 3){sightstextures[3] = (Texture2D)Resources.Load("sights_d");}
				else if(sightssave == 4){sightstextures[4] = (Texture2D)Resources.Load("sights_e");}
			}
			
			if(sightsmaterial[5].GetComponent<Renderer>().enabled)
			{
				if(sightssave == 0){sightstextures[0] = (Texture2D)Resources.Load("sights_a");}
				else if(sightssave == 1){sightstextures[1] = (Texture2D)Resources.Load("sights_b");}
				else if(sightssave == 2){sightstextures[2] = (Texture2D)Resources.Load("sights_c");}
				else if(sightssave == 3){sightstextures[3] = (Texture2D)Resources.Load("sights_d");}
				else if(sightssave == 4){sightstextures[4] = (Texture2D)Resources.Load("sights_e");}
			}
			
			if(sightsmaterial[6].GetComponent<Renderer>().enabled)
			{
				if(sightssave == 0){sightstextures[0] = (Texture2D)Resources.Load("sights_a");}
				else if(sightssave == 1){sightstextures[1] = (Texture2D)Resources.Load("sights_b");}
				else if(sightssave == 2){sightstextures[2] = (Texture2D)Resources.Load("sights_c");}
				else if(sightssave == 3){sightstextures[3] = (Texture2D)Resources.Load("sights_d");}
				else if(sightssave == 4){sightstextures[4] = (Texture2D)Resources.Load("sights_e");}
			}
			
			if(sightsmaterial[7].GetComponent<Renderer>().enabled)
			{
				if(sightssave == 0){sightstextures[0] = (Texture2D)Resources.Load("sights_a");}
				else if(sightssave == 1){sightstextures[1] = (Texture2D)Resources.Load("sights_b");}
				else if(sightssave == 2){sightstextures[2] = (Texture2D)Resources.Load("sights_c");}
				else if(sightssave == 3){sightstextures[3] = (Texture2D)Resources.Load("sights_d");}
				else if(sightssave == 4){sightstextures[4] = (Texture2D)Resources.Load("sights_e");}
			}
			
			// The thermal slots fill thermaltextures at index sightssave. Example: sightssave 1
			// with slot 8 shown loads thermaltextures[1], and slots 8 and 9 both read that
			// element.
			if(sightsmaterial[8].GetComponent<Renderer>().enabled)
			{
				if(sightssave == 0){thermaltextures[0] = (Texture2D)Resources.Load("thermal_a");}
				else if(sightssave == 1){thermaltextures[1] = (Texture2D)Resources.Load("thermal_b");}
				else if(sightssave == 2){thermaltextures[2] = (Texture2D)Resources.Load("thermal_c");}
				else if(sightssave == 3){thermaltextures[3] = (Texture2D)Resources.Load("thermal_d");}
				else if(sightssave == 4){thermaltextures[4] = (Texture2D)Resources.Load("thermal_e");}
			}
			
			if(sightsmaterial[9].GetComponent<Renderer>().enabled)
			{
				if(sightssave == 0){thermaltextures[0] = (Texture2D)Resources.Load("thermal_a");}
				else if(sightssave == 1){thermaltextures[1] = (Texture2D)Resources.Load("thermal_b");}
				else if(sightssave == 2){thermaltextures[2] = (Texture2D)Resources.Load("thermal_c");}
				else if(sightssave == 3){thermaltextures[3] = (Texture2D)Resources.Load("thermal_d");}
				else if(sightssave == 4){thermaltextures[4] = (Texture2D)Resources.Load("thermal_e");}
			}
			
			// Magazine slot 0 loads into bodytextures, indexed by magazinesave rather than
			// bodysave. Example: bodysave 1 and magazinesave 3 with slot 0 shown fill both
			// bodytextures[1] and bodytextures[3]. The body then reads element 1 and the magazine
			// part reads element 3.
			if(magazinematerial[0].GetComponent<Renderer>().enabled)
			{
				if(magazinesave == 0){bodytextures[0] = (Texture2D)Resources.Load("g36_body_a");}
				else if(magazinesave == 1){bodytextures[1] = (Texture2D)Resources.Load("g36_body_b");}
				else if(magazinesave == 2){bodytextures[2] = (Texture2D)Resources.Load("g36_body_c");}
				else if(magazinesave == 3){bodytextures[3] = (Texture2D)Resources.Load("g36_body_d");}
				else if(magazinesave == 4){bodytextures[4] = (Texture2D)Resources.Load("g36_body_e");}
			}
			
			// Magazine slots 1 to 3 fill magazinetextures at index magazinesave. Any one of them
			// being shown is enough to load it.
			if(magazinematerial[1].GetComponent<Renderer>().enabled)
			{
				if(magazinesave == 0){magazinetextures[0] = (Texture2D)Resources.Load("magazine_a");}
				else if(magazinesave == 1){magazinetextures[1] = (Texture2D)Resources.Load("magazine_b");}
				else if(magazinesave == 2){magazinetextures[2] = (Texture2D)Resources.Load("magazine_c");}
				else if(magazinesave == 3){magazinetextures[3] = (Texture2D)Resources.Load("magazine_d");}
				else if(magazinesave == 4){magazinetextures[4] = (Texture2D)Resources.Load("magazine_e");}
			}
			
			if(magazinematerial[2].GetComponent<Renderer>().enabled)
			{
				if(magazinesave == 0){magazinetextures[0] = (Texture2D)Resources.Load("magazine_a");}
				else if(magazinesave == 1){magazinetextures[1] = (Texture2D)Resources.Load("magazine_b");}
				else if(magazinesave == 2){magazinetextures[2] = (Texture2D)Resources.Load("magazine_c");}
				else if(magazinesave == 3){magazinetextures[3] = (Texture2D)Resources.Load("magazine_d");}
				else if(magazinesave == 4){magazinetextures[4] = (Texture2D)Resources.Load("magazine_e");}
			}
			
			if(magazinematerial[3].GetComponent<Renderer>().enabled)
			{
				if(magazinesave == 0){magazinetextures[0] = (Texture2D)Resources.Load("magazine_a");}
				else if(magazinesave == 1){magazinetextures[1] = (Texture2D)Resources.Load("magazine_b");}
				else if(magazinesave == 2){magazinetextures[2] = (Texture2D)Resources.Load("magazine_c");}
				else if(magazinesave == 3){magazinetextures[3] = (Texture2D)Resources.Load("magazine_d");}
				else if(magazinesave == 4){magazinetextures[4] = (Texture2D)Resources.Load("magazine_e");}
			}
			
			// Drum slot 4 fills drumtextures at index magazinesave, so the drum texture always
			// follows the same variant number as the rest of the magazine group.
			if(magazinematerial[4].GetComponent<Renderer>().enabled)
			{
				if(magazinesave == 0){drumtextures[0] = (Texture2D)Resources.Load("drummag_a");}
				else if(magazinesave == 1){drumtextures[1] = (Texture2D)Resources.Load("drummag_b");}
				else if(magazinesave == 2){drumtextures[2] = (Texture2D)Resources.Load("drummag_c");}
				else if(magazinesave == 3){drumtextures[3] = (Texture2D)Resources.Load("drummag_d");}
				else if(magazinesave == 4){drumtextures[4] = (Texture2D)Resources.Load("drummag_e");}
			}
			
			// Even barrel slots load into bodytextures at index barrelsave. Several groups write
			// to this array, each at its own variant index.
			if(barrelmaterial[0].GetComponent<Renderer>().enabled)
			{
				if(barrelsave == 0){bodytextures[0] = (Texture2D)Resources.Load("g36_body_a");}
				else if(barrelsave == 1){bodytextures[1] = (Texture2D)Resources.Load("g36_body_b");}
				else if(barrelsave == 2){bodytextures[2] = (Texture2D)Resources.Load("g36_body_c");}
				else if(barrelsave == 3){bodytextures[3] = (Texture2D)Resources.Load("g36_body_d");}
				else if(barrelsave == 4){bodytextures[4] = (Texture2D)Resources.Load("g36_body_e");}
			}
			
			// Odd barrel slots load scarbarreltextures at index barrelsave. The bottom rail and
			// side rail groups also write this array, using their own variants.
			if(barrelmaterial[1].GetComponent<Renderer>().enabled)
			{
				if(barrelsave == 0){scarbarreltextures[0] = (Texture2D)Resources.Load("scar_3a");}
				else if(barrelsave == 1){scarbarreltextures[1] = (Texture2D)Resources.Load("scar_3b");}
				else if(barrelsave == 2){scarbarreltextures[2] = (Texture2D)Resources.Load("scar_3c");}
				else if(barrelsave == 3){scarbarreltextures[3] = (Texture2D)Resources.Load("scar_3d");}
				else if(barrelsave == 4){scarbarreltextures[4] = (Texture2D)Resources.Load("scar_3e");}
			}
			
			if(barrelmaterial[2].GetComponent<Renderer>().enabled)
			{
				if(barrelsave == 0){bodytextures[0] = (Texture2D)Resources.Load("g36_body_a");}
				else if(barrelsave == 1){bodytextures[1] = (Texture2D)Resources.Load("g36_body_b");}
				else if(barrelsave == 2){bodytextures[2] = (Texture2D)Resources.Load("g36_body_c");}
				else if(barrelsave == 3){bodytextures[3] = (Texture2D)Resources.Load("g36_body_d");}
				else if(barrelsave == 4){bodytextures[4] = (Texture2D)Resources.Load("g36_body_e");}
			}
			
			if(barrelmaterial[3].GetComponent<Renderer>().enabled)
			{
				if(barrelsave == 0){scarbarreltextures[0] = (Texture2D)Resources.Load("scar_3a");}
				else if(barrelsave == 1){scarbarreltextures[1] = (Texture2D)Resources.Load("scar_3b");}
				else if(barrelsave == 2){scarbarreltextures[2] = (Texture2D)Resources.Load("scar_3c");}
				else if(barrelsave == 3){scarbarreltextures[3] = (Texture2D)Resources.Load("scar_3d");}
				else if(barrelsave == 4){scarbarreltextures[4] = (Texture2D)Resources.Load("scar_3e");}
			}
			
			if(barrelmaterial[4].GetComponent<Renderer>().enabled)
			{
				if(barrelsave == 0){bodytextures[0] = (Texture2D)Resources.Load("g36_body_a");}
				else if(barrelsave == 1){bodytextures[1] = (Texture2D)Resources.Load("g36_body_b");}
				else if(barrelsave == 2){bodytextures[2] = (Texture2D)Resources.Load("g36_body_c");}
				else if(barrelsave == 3){bodytextures[3] = (Texture2D)Resources.Load("g36_body_d");}
				else if(barrelsave == 4){bodytextures[4] = (Texture2D)Resources.Load("g36_body_e");}
			}
			
			if(barrelmaterial[5].GetComponent<Renderer>().enabled)
			{
				if(barrelsave == 0){scarbarreltextures[0] = (Texture2D)Resources.Load("scar_3a");}
				else if(barrelsave == 1){scarbarreltextures[1] = (Texture2D)Resources.Load("scar_3b");}
				else if(barrelsave == 2){scarbarreltextures[2] = (Texture2D)Resources.Load("scar_3c");}
				else if(barrelsave == 3){scarbarreltextures[3] = (Texture2D)Resources.Load("scar_3d");}
				else if(barrelsave == 4){scarbarreltextures[4] = (Texture2D)Resources.Load("scar_3e");}
			}
			
			// Bottom rail slots 0 to 2 fill griptextures at index bottomrailsave. A load happens
			// when at least one of these three slots is shown.
			if(bottomrailmaterial[0].GetComponent<Renderer>().enabled)
			{
				if(bottomrailsave == 0){griptextures[0] = (Texture2D)Resources.Load("handgrip_a");}
				else if(bottomrailsave == 1){griptextures[1] = (Texture2D)Resources.Load("handgrip_b");}
				else if(bottomrailsave == 2){griptextures[2] = (Texture2D)Resources.Load("handgrip_c");}
				else if(bottomrailsave == 3){griptextures[3] = (Texture2D)Resources.Load("handgrip_d");}
				else if(bottomrailsave == 4){griptextures[4] = (Texture2D)Resources.Load("handgrip_e");}
			}
			
			if(bottomrailmaterial[1].GetComponent<Renderer>().enabled)
			{
				if(bottomrailsave == 0){griptextures[0] = (Texture2D)Resources.Load("handgrip_a");}
				else if(bottomrailsave == 1){griptextures[1] = (Texture2D)Resources.Load("handgrip_b");}
				else if(bottomrailsave == 2){griptextures[2] = (Texture2D)Resources.Load("handgrip_c");}
				else if(bottomrailsave == 3){griptextures[3] = (Texture2D)Resources.Load("handgrip_d");}
				else if(bottomrailsave == 4){griptextures[4] = (Texture2D)Resources.Load("handgrip_e");}
			}
			
			if(bottomrailmaterial[2].GetComponent<Renderer>().enabled)
			{
				if(bottomrailsave == 0){griptextures[0] = (Texture2D)Resources.Load("handgrip_a");}
				else if(bottomrailsave == 1){griptextures[1] = (Texture2D)Resources.Load("handgrip_b");}
				else if(bottomrailsave == 2){griptextures[2] = (Texture2D)Resources.Load("handgrip_c");}
				else if(bottomrailsave == 3){griptextures[3] = (Texture2D)Resources.Load("handgrip_d");}
				else if(bottomrailsave == 4){griptextures[4] = (Texture2D)Resources.Load("handgrip_e");}
			}
			
			// Bottom rail slots 3 to 5 fill bottomrailtextures at index bottomrailsave. The same
			// load is repeated for slots 10–13, 18–22 and 25–27.
			if(bottomrailmaterial[3].GetComponent<Renderer>().enabled)
			{
				if(bottomrailsave == 0){bottomrailtextures[0] = (Texture2D)Resources.Load("bottomrail_a");}
				else if(bottomrailsave == 1){bottomrailtextures[1] = (Texture2D)Resources.Load("bottomrail_b");}
				else if(bottomrailsave == 2){bottomrailtextures[2] = (Texture2D)Resources.Load("bottomrail_c");}
				else if(bottomrailsave == 3){bottomrailtextures[3] = (Texture2D)Resources.Load("bottomrail_d");}
				else if(bottomrailsave == 4){bottomrailtextures[4] = (Texture2D)Resources.Load("bottomrail_e");}
			}
			
			if(bottomrailmaterial[4].GetComponent<Renderer>().enabled)
			{
				if(bottomrailsave == 0){bottomrailtextures[0] = (Texture2D)Resources.Load("bottomrail_a");}
				else if(bottomrailsave == 1){bottomrailtextures[1] = (Texture2D)Resources.Load("bottomrail_b");}
				else if(bottomrailsave == 2){bottomrailtextures[2] = (Texture2D)Resources.Load("bottomrail_c");}
				else if(bottomrailsave == 3){bottomrailtextures[3] = (Texture2D)Resources.Load("bottomrail_d");}
				else if(bottomrailsave == 4){bottomrailtextures[4] = (Texture2D)Resources.Load("bottomrail_e");}
			}
			
			if(bottomrailmaterial[5].GetComponent<Renderer>().enabled)
			{
				if(bottomrailsave == 0){bottomrailtextures[0] = (Texture2D)Resources.Load("bottomrail_a");}
				else if(bottomrailsave == 1){bottomrailtextures[1] = (Texture2D)Resources.Load("bottomrail_b");}
				else if(bottomrailsave == 2){bottomrailtextures[2] = (Texture2D)Resources.Load("bottomrail_c");}
				else if(bottomrailsave == 3){bottomrailtextures[3] = (Texture2D)Resources.Load("bottomrail_d");}
				else if(bottomrailsave == 4){bottomrailtextures[4] = (Texture2D)Resources.Load("bottomrail_e");}
			}
			
			// Bottom rail slots 6 to 9 fill scarbarreltextures, indexed by bottomrailsave, not
			// barrelsave. When the two variants differ, two elements of the shared array are
			// loaded, one for each group.
			if(bottomrailmaterial[6].GetComponent<Renderer>().enabled)
			{
				if(bottomrailsave == 0){scarbarreltextures[0] = (Texture2D)Resources.Load("scar_3a");}
				else if(bottomrailsave == 1){scarbarreltextures[1] = (Texture2D)Resources.Load("scar_3b");}
				else if(bottomrailsave == 2){scarbarreltextures[2] = (Texture2D)Resources.Load("scar_3c");}
				else if(bottomrailsave == 3){scarbarreltextures[3] = (Texture2D)Resources.Load("scar_3d");}
				else if(bottomrailsave == 4){scarbarreltextures[4] = (Texture2D)Resources.Load("scar_3e");}
			}
			
			if(bottomrailmaterial[7].GetComponent<Renderer>().enabled)
			{
				if(bottomrailsave == 0){scarbarreltextures[0] = (Texture2D)Resources.Load("scar_3a");}
				else if(bottomrailsave == 1){scarbarreltextures[1] = (Texture2D)Resources.Load("scar_3b");}
				else if(bottomrailsave == 2){scarbarreltextures[2] = (Texture2D)Resources.Load("scar_3c");}
				else if(bottomrailsave == 3){scarbarreltextures[3] = (Texture2D)Resources.Load("scar_3d");}
				else if(bottomrailsave == 4){scarbarreltextures[4] = (Texture2D)Resources.Load("scar_3e");}
			}
			
			if(bottomrailmaterial[8].GetComponent<Renderer>().enabled)
			{
				if(bottomrailsave == 0){scarbarreltextures[0] = (Texture2D)Resources.Load("scar_3a");}
				else if(bottomrailsave == 1){scarbarreltextures[1] = (Texture2D)Resources.Load("scar_3b");}
				else if(bottomrailsave == 2){scarbarreltextures[2] = (Texture2D)Resources.Load("scar_3c");}
				else if(bottomrailsave == 3){scarbarreltextures[3] = (Texture2D)Resources.Load("scar_3d");}
				else if(bottomrailsave == 4){scarbarreltextures[4] = (Texture2D)Resources.Load("scar_3e");}
			}
			
			if(bottomrailmaterial[9].GetComponent<Renderer>().enabled)
			{
				if(bottomrailsave == 0){scarbarreltextures[0] = (Texture2D)Resources.Load("scar_3a");}
				else if(bottomrailsave == 1){scarbarreltextures[1] = (Texture2D)Resources.Load("scar_3b");}
				else if(bottomrailsave == 2){scarbarreltextures[2] = (Texture2D)Resources.Load("scar_3c");}
				else if(bottomrailsave == 3){scarbarreltextures[3] = (Texture2D)Resources.Load("scar_3d");}
				else if(bottomrailsave == 4){scarbarreltextures[4] = (Texture2D)Resources.Load("scar_3e");}
			}
			
			// Bottom rail slots 10 to 13 repeat the bottomrailtextures load, so any of them being
			// shown also loads bottomrailtextures[bottomrailsave].
			if(bottomrailmaterial[10].GetComponent<Renderer>().enabled)
			{
				if(bottomrailsave == 0){bottomrailtextures[0] = (Texture2D)Resources.Load("bottomrail_a");}
				else if(bottomrailsave == 1){bottomrailtextures[1] = (Texture2D)Resources.Load("bottomrail_b");}
				else if(bottomrailsave == 2){bottomrailtextures[2] = (Texture2D)Resources.Load("bottomrail_c");}
				else if(bottomrailsave == 3){bottomrailtextures[3] = (Texture2D)Resources.Load("bottomrail_d");}
				else if(bottomrailsave == 4){bottomrailtextures[4] = (Texture2D)Resources.Load("bottomrail_e");}
			}
			
			if(bottomrailmaterial[11].GetComponent<Renderer>().enabled)
			{
				if(bottomrailsave == 0){bottomrailtextures[0] = (Texture2D)Resources.Load("bottomrail_a");}
				else if(bottomrailsave == 1){bottomrailtextures[1] = (Texture2D)Resources.Load("bottomrail_b");}
				else if(bottomrailsave == 2){bottomrailtextures[2] = (Texture2D)Resources.Load("bottomrail_c");}
				else if(bottomrailsave == 3){bottomrailtextures[3] = (Texture2D)Resources.Load("bottomrail_d");}
				else if(bottomrailsave == 4){bottomrailtextures[4] = (Texture2D)Resources.Load("bottomrail_e");}
			}
			
			if(bottomrailmaterial[12].GetComponent<Renderer>().enabled)
			{
				if(bottomrailsave == 0){bottomrailtextures[0] = (Texture2D)Resources.Load("bottomrail_a");}
				else if(bottomrailsave == 1){bottomrailtextures[1] = (Texture2D)Resources.Load("bottomrail_b");}
				else if(bottomrailsave == 2){bottomrailtextures[2] = (Texture2D)Resources.Load("bottomrail_c");}
				else if(bottomrailsave == 3){bottomrailtextures[3] = (Texture2D)Resources.Load("bottomrail_d");}
				else if(bottomrailsave == 4){bottomrailtextures[4] = (Texture2D)Resources.Load("bottomrail_e");}
			}
			
			if(bottomrailmaterial[13].GetComponent<Renderer>().enabled)
			{
				if(bottomrailsave == 0){bottomrailtextures[0] = (Texture2D)Resources.Load("bottomrail_a");}
				else if(bottomrailsave == 1){bottomrailtextures[1] = (Texture2D)Resources.Load("bottomrail_b");}
				else if(bottomrailsave == 2){bottomrailtextures[2] = (Texture2D)Resources.Load("bottomrail_c");}
				else if(bottomrailsave == 3){bottomrailtextures[3] = (Texture2D)Resources.Load("bottomrail_d");}
				else if(bottomrailsave == 4){bottomrailtextures[4] = (Texture2D)Resources.Load("bottomrail_e");}
			}
			
			// Bottom rail slots 14 to 17 load partstextures at index bottomrailsave. The handle
			// slots and handguard slot 4 read the same array with their own variants.
			if(bottomrailmaterial[14].GetComponent<Renderer>().enabled)
			{
				if(bottomrailsave == 0){partstextures[0] = (Texture2D)Resources.Load("g36_parts_a");}
				else if(bottomrailsave == 1){partstextures[1] = (Texture2D)Resources.Load("g36_parts_b");}
				else if(bottomrailsave == 2){partstextures[2] = (Texture2D)Resources.Load("g36_parts_c");}
				else if(bottomrailsave == 3){partstextures[3] = (Texture2D)Resources.Load("g36_parts_d");}
				else if(bottomrailsave == 4){partstextures[4] = (Texture2D)Resources.Load("g36_parts_e");}
			}
			
			if(bottomrailmaterial[15].GetComponent<Renderer>().enabled)
			{
				if(bottomrailsave == 0){partstextures[0] = (Texture2D)Resources.Load("g36_parts_a");}
				else if(bottomrailsave == 1){partstextures[1] = (Texture2D)Resources.Load("g36_parts_b");}
				else if(bottomrailsave == 2){partstextures[2] = (Texture2D)Resources.Load("g36_parts_c");}
				else if(bottomrailsave == 3){partstextures[3] = (Texture2D)Resources.Load("g36_parts_d");}
				else if(bottomrailsave == 4){partstextures[4] = (Texture2D)Resources.Load("g36_parts_e");}
			}
			
			if(bottomrailmaterial[16].GetComponent<Renderer>().enabled)
			{
				if(bottomrailsave == 0){partstextures[0] = (Texture2D)Resources.Load("g36_parts_a");}
				else if(bottomrailsave == 1){partstextures[1] = (Texture2D)Resources.Load("g36_parts_b");}
				else if(bottomrailsave == 2){partstextures[2] = (Texture2D)Resources.Load("g36_parts_c");}
				else if(bottomrailsave == 3){partstextures[3] = (Texture2D)Resources.Load("g36_parts_d");}
				else if(bottomrailsave == 4){partstextures[4] = (Texture2D)Resources.Load("g36_parts_e");}
			}
			
			if(bottomrailmaterial[17].GetComponent<Renderer>().enabled)
			{
				if(bottomrailsave == 0){partstextures[0] = (Texture2D)Resources.Load("g36_parts_a");}
				else if(bottomrailsave == 1){partstextures[1] = (Texture2D)Resources.Load("g36_parts_b");}
				else if(bottomrailsave == 2){partstextures[2] = (Texture2D)Resources.Load("g36_parts_c");}
				else if(bottomrailsave == 3){partstextures[3] = (Texture2D)Resources.Load("g36_parts_d");}
				else if(bottomrailsave == 4){partstextures[4] = (Texture2D)Resources.Load("g36_parts_e");}
			}
			
			// Bottom rail slots 18 to 22 again fill bottomrailtextures at index bottomrailsave.
			if(bottomrailmaterial[18].GetComponent<Renderer>().enabled)
			{
				if(bottomrailsave == 0){bottomrailtextures[0] = (Texture2D)Resources.Load("bottomrail_a");}
				else if(bottomrailsave == 1){bottomrailtextures[1] = (Texture2D)Resources.Load("bottomrail_b");}
				else if(bottomrailsave == 2){bottomrailtextures[2] = (Texture2D)Resources.Load("bottomrail_c");}
				else if(bottomrailsave == 3){bottomrailtextures[3] = (Texture2D)Resources.Load("bottomrail_d");}
				else if(bottomrailsave == 4){bottomrailtextures[4] = (Texture2D)Resources.Load("bottomrail_e");}
			}
			
			if(bottomrailmaterial[19].GetComponent<Renderer>().enabled)
			{
				if(bottomrailsave == 0){bottomrailtextures[0] = (Texture2D)Resources.Load("bottomrail_a");}
				else if(bottomrailsave == 1){bottomrailtextures[1] = (Texture2D)Resources.Load("bottomrail_b");}
				else if(bottomrailsave == 2){bottomrailtextures[2] = (Texture2D)Resources.Load("bottomrail_c");}
				else if(bottomrailsave == 3){bottomrailtextures[3] = (Texture2D)Resources.Load("bottomrail_d");}
				else if(bottomrailsave == 4){bottomrailtextures[4] = (Texture2D)Resources.Load("bottomrail_e");}
			}
			
			if(bottomrailmaterial[20].GetComponent<Renderer>().enabled)
			{
				if(bottomrailsave == 0){bottomrailtextures[0] = (Texture2D)Resources.Load("bottomrail_a");}
				else if(bottomrailsave == 1){bottomrailtextures[1] = (Texture2D)Resources.Load("bottomrail_b");}
				else if(bottomrailsave == 2){bottomrailtextures[2] = (Texture2D)Resources.Load("bottomrail_c");}
				else if(bottomrailsave == 3){bottomrailtextures[3] = (Texture2D)Resources.Load("bottomrail_d");}
				else if(bottomrailsave == 4){bottomrailtextures[4] = (Texture2D)Resources.Load("bottomrail_e");}
			}
			
			if(bottomrailmaterial[21].GetComponent<Renderer>().enabled)
			{
				if(bottomrailsave == 0){bottomrailtextures[0] = (Texture2D)Resources.Load("bottomrail_a");}
				else if(bottomrailsave == 1){bottomrailtextures[1] = (Texture2D)Resources.Load("bottomrail_b");}
				else if(bottomrailsave == 2){bottomrailtextures[2] = (Texture2D)Resources.Load("bottomrail_c");}
				else if(bottomrailsave == 3){bottomrailtextures[3] = (Texture2D)Resources.Load("bottomrail_d");}
				else if(bottomrailsave == 4){bottomrailtextures[4] = (Texture2D)Resources.Load("bottomrail_e");}
			}
			
			if(bottomrailmaterial[22].GetComponent<Renderer>().enabled)
			{
				if(bottomrailsave == 0){bottomrailtextures[0] = (Texture2D)Resources.Load("bottomrail_a");}
				else if(bottomrailsave == 1){bottomrailtextures[1] = (Texture2D)Resources.Load("bottomrail_b");}
				else if(bottomrailsave == 2){bottomrailtextures[2] = (Texture2D)Resources.Load("bottomrail_c");}
				else if(bottomrailsave == 3){bottomrailtextures[3] = (Texture2D)Resources.Load("bottomrail_d");}
				else if(bottomrailsave == 4){bottomrailtextures[4] = (Texture2D)Resources.Load("bottomrail_e");}
			}
			
			// Bottom rail slots 23 and 24 load partstextures at index bottomrailsave, the same as
			// slots 14 to 17.
			if(bottomrailmaterial[23].GetComponent<Renderer>().enabled)
			{
				if(bottomrailsave == 0){partstextures[0] = (Texture2D)Resources.Load("g36_parts_a");}
				else if(bottomrailsave == 1){partstextures[1] = (Texture2D)Resources.Load("g36_parts_b");}
				else if(bottomrailsave == 2){partstextures[2] = (Texture2D)Resources.Load("g36_parts_c");}
				else if(bottomrailsave == 3){partstextures[3] = (Texture2D)Resources.Load("g36_parts_d");}
				else if(bottomrailsave == 4){partstextures[4] = (Texture2D)Resources.Load("g36_parts_e");}
			}
			
			if(bottomrailmaterial[24].GetComponent<Renderer>().enabled)
			{
				if(bottomrailsave == 0){partstextures[0] = (Texture2D)Resources.Load("g36_parts_a");}
				else if(bottomrailsave == 1){partstextures[1] = (Texture2D)Resources.Load("g36_parts_b");}
				else if(bottomrailsave == 2){partstextures[2] = (Texture2D)Resources.Load("g36_parts_c");}
				else if(bottomrailsave == 3){partstextures[3] = (Texture2D)Resources.Load("g36_parts_d");}
				else if(bottomrailsave == 4){partstextures[4] = (Texture2D)Resources.Load("g36_parts_e");}
			}
			
			// Slots 25 to 27 are the last bottom rail slots and fill bottomrailtextures. Index 27
			// is the highest bottom rail index used anywhere in this class.
			if(bottomrailmaterial[25].GetComponent<Renderer>().enabled)
			{
				if(bottomrailsave == 0){bottomrailtextures[0] = (Texture2D)Resources.Load("bottomrail_a");}
				else if(bottomrailsave == 1){bottomrailtextures[1] = (Texture2D)Resources.Load("bottomrail_b");}
				else if(bottomrailsave == 2){bottomrailtextures[2] = (Texture2D)Resources.Load("bottomrail_c");}
				else if(bottomrailsave == 3){bottomrailtextures[3] = (Texture2D)Resources.Load("bottomrail_d");}
				else if(bottomrailsave == 4){bottomrailtextures[4] = (Texture2D)Resources.Load("bottomrail_e");}
			}
			
			if(bottomrailmaterial[26].GetComponent<Renderer>().enabled)
			{
				if(bottomrailsave == 0){bottomrailtextures[0] = (Texture2D)Resources.Load("bottomrail_a");}
				else if(bottomrailsave == 1){bottomrailtextures[1] = (Texture2D)Resources.Load("bottomrail_b");}
				else if(bottomrailsave == 2){bottomrailtextures[2] = (Texture2D)Resources.Load("bottomrail_c");}
				else if(bottomrailsave == 3){bottomrailtextures[3] = (Texture2D)Resources.Load("bottomrail_d");}
				else if(bottomrailsave == 4){bottomrailtextures[4] = (Texture2D)Resources.Load("bottomrail_e");}
			}
			
			if(bottomrailmaterial[27].GetComponent<Renderer>().enabled)
			{
				if(bottomrailsave == 0){bottomrailtextures[0] = (Texture2D)Resources.Load("bottomrail_a");}
				else if(bottomrailsave == 1){bottomrailtextures[1] = (Texture2D)Resources.Load("bottomrail_b");}
				else if(bottomrailsave == 2){bottomrailtextures[2] = (Texture2D)Resources.Load("bottomrail_c");}
				else if(bottomrailsave == 3){bottomrailtextures[3] = (Texture2D)Resources.Load("bottomrail_d");}
				else if(bottomrailsave == 4){bottomrailtextures[4] = (Texture2D)Resources.Load("bottomrail_e");}
			}
			
			// Side rail slots use the five-slot pattern from Startbuild1. The first three of each
			// block fill siderailtextures at index siderailsave from the same Resources names that
			// the top rail group uses.
			if(siderailmaterial[0].GetComponent<Renderer>().enabled)
			{
				if(siderailsave == 0){siderailtextures[0] = (Texture2D)Resources.Load("side_Top_rail_a");}
				else if(siderailsave == 1){siderailtextures[1] = (Texture2D)Resources.Load("side_Top_rail_b");}
				else if(siderailsave == 2){siderailtextures[2] = (Texture2D)Resources.Load("side_Top_rail_c");}
				else if(siderailsave == 3){siderailtextures[3] = (Texture2D)Resources.Load("side_Top_rail_d");}
				else if(siderailsave == 4){siderailtextures[4] = (Texture2D)Resources.Load("side_Top_rail_e");}
			}
			
			if(siderailmaterial[1].GetComponent<Renderer>().enabled)
			{
				if(siderailsave == 0){siderailtextures[0] = (Texture2D)Resources.Load("side_Top_rail_a");}
				else if(siderailsave == 1){siderailtextures[1] = (Texture2D)Resources.Load("side_Top_rail_b");}
				else if(siderailsave == 2){siderailtextures[2] = (Texture2D)Resources.Load("side_Top_rail_c");}
				else if(siderailsave == 3){siderailtextures[3] = (Texture2D)Resources.Load("side_Top_rail_d");}
				else if(siderailsave == 4){siderailtextures[4] = (Texture2D)Resources.Load("side_Top_rail_e");}
			}
			
			if(siderailmaterial[2].GetComponent<Renderer>().enabled)
			{
				if(siderailsave == 0){siderailtextures[0] = (Texture2D)Resources.Load("side_Top_rail_a");}
				else if(siderailsave == 1){siderailtextures[1] = (Texture2D)Resources.Load("side_Top_rail_b");}
				else if(siderailsave == 2){siderailtextures[2] = (Texture2D)Resources.Load("side_Top_rail_c");}
				else if(siderailsave == 3){siderailtextures[3] = (Texture2D)Resources.Load("side_Top_rail_d");}
				else if(siderailsave == 4){siderailtextures[4] = (Texture2D)Resources.Load("side_Top_rail_e");}
			}
			
			// Side rail slots 3 and 4 (and later 8, 9, 13, 14, 18, 19) fill scarbarreltextures at
			// index siderailsave. This adds a third variant that can load into the shared array.
			if(siderailmaterial[3].GetComponent<Renderer>().enabled)
			{
				if(siderailsave == 0){scarbarreltextures[0] = (Texture2D)Resources.Load("scar_3a");}
				else if(siderailsave == 1){scarbarreltextures[1] = (Texture2D)Resources.Load("scar_3b");}
				else if(siderailsave == 2){scarbarreltextures[2] = (Texture2D)Resources.Load("scar_3c");}
				else if(siderailsave == 3){scarbarreltextures[3] = (Texture2D)Resources.Load("scar_3d");}
				else if(siderailsave == 4){scarbarreltextures[4] = (Texture2D)Resources.Load("scar_3e");}
			}
			
			if(siderailmaterial[4].GetComponent<Renderer>().enabled)
			{
				if(siderailsave == 0){scarbarreltextures[0] = (Texture2D)Resources.Load("scar_3a");}
				else if(siderailsave == 1){scarbarreltextures[1] = (Texture2D)Resources.Load("scar_3b");}
				else if(siderailsave == 2){scarbarreltextures[2] = (Texture2D)Resources.Load("scar_3c");}
				else if(siderailsave == 3){scarbarreltextures[3] = (Texture2D)Resources.Load("scar_3d");}
				else if(siderailsave == 4){scarbarreltextures[4] = (Texture2D)Resources.Load("scar_3e");}
			}
			
			if(siderailmaterial[5].GetComponent<Renderer>().enabled)
			{
				if(siderailsave == 0){siderailtextures[0] = (Texture2D)Resources.Load("side_Top_rail_a");}
				else if(siderailsave == 1){siderailtextures[1] = (Texture2D)Resources.Load("side_Top_rail_b");}
				else if(siderailsave == 2){siderailtextures[2] = (Texture2D)Resources.Load("side_Top_rail_c");}
				else if(siderailsave == 3){siderailtextures[3] = (Texture2D)Resources.Load("side_Top_rail_d");}
				else if(siderailsave == 4){siderailtextures[4] = (Texture2D)Resources.Load("side_Top_rail_e");}
			}
			
			if(siderailmaterial[6].GetComponent<Renderer>().enabled)
			{
				if(siderailsave == 0){siderailtextures[0] = (Texture2D)Resources.Load("side_Top_rail_a");}
				else if(siderailsave == 1){siderailtextures[1] = (Texture2D)Resources.Load("side_Top_rail_b");}
				else if(siderailsave == 2){siderailtextures[2] = (Texture2D)Resources.Load("side_Top_rail_c");}
				else if(siderailsave == 3){siderailtextures[3] = (Texture2D)Resources.Load("side_Top_rail_d");}
				else if(siderailsave == 4){siderailtextures[4] = (Texture2D)Resources.Load("side_Top_rail_e");}
			}
			
			if(siderailmaterial[7].GetComponent<Renderer>().enabled)
			{
				if(siderailsave == 0){siderailtextures[0] = (Texture2D)Resources.Load("side_Top_rail_a");}
				else if(siderailsave == 1){siderailtextures[1] = (Texture2D)Resources.Load("side_Top_rail_b");}
				else if(siderailsave == 2){siderailtextures[2] = (Texture2D)Resources.Load("side_Top_rail_c");}
				else if(siderailsave == 3){siderailtextures[3] = (Texture2D)Resources.Load("side_Top_rail_d");}
				else if(siderailsave == 4){siderailtextures[4] = (Texture2D)Resources.Load("side_Top_rail_e");}
			}
			
			// Slots 8 and 9 are the scarbarrel pair of the second five-slot side rail block.
			if(siderailmaterial[8].GetComponent<Renderer>().enabled)
			{
				if(siderailsave == 0){scarbarreltextures[0] = (Texture2D)Resources.Load("scar_3a");}
				else if(siderailsave == 1){scarbarreltextures[1] = (Texture2D)Resources.Load("scar_3b");}
				else if(siderailsave == 2){scarbarreltextures[2] = (Texture2D)Resources.Load("scar_3c");}
				else if(siderailsave == 3){scarbarreltextures[3] = (Texture2D)Resources.Load("scar_3d");}
				else if(siderailsave == 4){scarbarreltextures[4] = (Texture2D)Resources.Load("scar_3e");}
			}
			
			if(siderailmaterial[9].GetComponent<Renderer>().enabled)
			{
				if(siderailsave == 0){scarbarreltextures[0] = (Texture2D)Resources.Load("scar_3a");}
				else if(siderailsave == 1){scarbarreltextures[1] = (Texture2D)Resources.Load("scar_3b");}
				else if(siderailsave == 2){scarbarreltextures[2] = (Texture2D)Resources.Load("scar_3c");}
				else if(siderailsave == 3){scarbarreltextures[3] = (Texture2D)Resources.Load("scar_3d");}
				else if(siderailsave == 4){scarbarreltextures[4] = (Texture2D)Resources.Load("scar_3e");}
			}
			
			if(siderailmaterial[10].GetComponent<Renderer>().enabled)
			{
				if(siderailsave == 0){siderailtextures[0] = (Texture2D)Resources.Load("side_Top_rail_a");}
				else if(siderailsave == 1){siderailtextures[1] = (Texture2D)Resources.Load("side_Top_rail_b");}
				else if(siderailsave == 2){siderailtextures[2] = (Texture2D)Resources.Load("side_Top_rail_c");}
				else if(siderailsave == 3){siderailtextures[3] = (Texture2D)Resources.Load("side_Top_rail_d");}
				else if(siderailsave == 4){siderailtextures[4] = (Texture2D)Resources.Load("side_Top_rail_e");}
			}
			
			if(siderailmaterial[11].GetComponent<Renderer>().enabled)
			{
				if(siderailsave == 0){siderailtextures[0] = (Texture2D)Resources.Load("side_Top_rail_a");}
				else if(siderailsave == 1){siderailtextures[1] = (Texture2D)Resources.Load("side_Top_rail_b");}
				else if(siderailsave == 2){siderailtextures[2] = (Texture2D)Resources.Load("side_Top_rail_c");}
				else if(siderailsave == 3){siderailtextures[3] = (Texture2D)Resources.Load("side_Top_rail_d");}
				else if(siderailsave == 4){siderailtextures[4] = (Texture2D)Resources.Load("side_Top_rail_e");}
			}
			
			if(siderailmaterial[12].GetComponent<Renderer>().enabled)
			{
				if(siderailsave == 0){siderailtextures[0] = (Texture2D)Resources.Load("side_Top_rail_a");}
				else if(siderailsave == 1){siderailtextures[1] = (Texture2D)Resources.Load("side_Top_rail_b");}
				else if(siderailsave == 2){siderailtextures[2] = (Texture2D)Resources.Load("side_Top_rail_c");}
				else if(siderailsave == 3){siderailtextures[3] = (Texture2D)Resources.Load("side_Top_rail_d");}
				else if(siderailsave == 4){siderailtextures[4] = (Texture2D)Resources.Load("side_Top_rail_e");}
			}
			
			if(siderailmaterial[13].GetComponent<Renderer>().enabled)
			{
				if(siderailsave == 0){scarbarreltextures[0] = (Texture2D)Resources.Load("scar_3a");}
				else if(siderailsave == 1){scarbarreltextures[1] = (Texture2D)Resources.Load("scar_3b");}
				else if(siderailsave == 2){scarbarreltextures[2] = (Texture2D)Resources.Load("scar_3c");}
				else if(siderailsave == 3){scarbarreltextures[3] = (Texture2D)Resources.Load("scar_3d");}
				else if(siderailsave == 4){scarbarreltextures[4] = (Texture2D)Resources.Load("scar_3e");}
			}
			
			if(siderailmaterial[14].GetComponent<Renderer>().enabled)
			{
				if(siderailsave == 0){scarbarreltextures[0] = (Texture2D)Resources.Load("scar_3a");}
				else if(siderailsave == 1){scarbarreltextures[1] = (Texture2D)Resources.Load("scar_3b");}
				else if(siderailsave == 2){scarbarreltextures[2] = (Texture2D)Resources.Load("scar_3c");}
				else if(siderailsave == 3){scarbarreltextures[3] = (Texture2D)Resources.Load("scar_3d");}
				else if(siderailsave == 4){scarbarreltextures[4] = (Texture2D)Resources.Load("scar_3e");}
			}
			
			// Slots 15 to 17 start the last side rail block and fill siderailtextures, and slots
			// 18 and 19 after them fill scarbarreltextures.
			if(siderailmaterial[15].GetComponent<Renderer>().enabled)
			{
				if(siderailsave == 0){siderailtextures[0] = (Texture2D)Resources.Load("side_Top_rail_a");}
				else if(siderailsave == 1){siderailtextures[1] = (Texture2D)Resources.Load("side_Top_rail_b");}
				else if(siderailsave == 2){siderailtextures[2] = (Texture2D)Resources.Load("side_Top_rail_c");}
				else if(siderailsave == 3){siderailtextures[3] = (Texture2D)Resources.Load("side_Top_rail_d");}
				else if(siderailsave == 4){siderailtextures[4] = (Texture2D)Resources.Load("side_Top_rail_e");}
			}
			
			if(siderailmaterial[16].GetComponent<Renderer>().enabled)
			{
				if(siderailsave == 0){siderailtextures[0] = (Texture2D)Resources.Load("side_Top_rail_a");}
				else if(siderailsave == 1){siderailtextures[1] = (Texture2D)Resources.Load("side_Top_rail_b");}
				else if(siderailsave == 2){siderailtextures[2] = (Texture2D)Resources.Load("side_Top_rail_c");}
				else if(siderailsave == 3){siderailtextures[3] = (Texture2D)Resources.Load("side_Top_rail_d");}
				else if(siderailsave == 4){siderailtextures[4] = (Texture2D)Resources.Load("side_Top_rail_e");}
			}
			
			if(siderailmaterial[17].GetComponent<Renderer>().enabled)
			{
				if(siderailsave == 0){siderailtextures[0] = (Texture2D)Resources.Load("side_Top_rail_a");}
				else if(siderailsave == 1){siderailtextures[1] = (Texture2D)Resources.Load("side_Top_rail_b");}
				else if(siderailsave == 2){siderailtextures[2] = (Texture2D)Resources.Load("side_Top_rail_c");}
				else if(siderailsave == 3){siderailtextures[3] = (Texture2D)Resources.Load("side_Top_rail_d");}
				else if(siderailsave == 4){siderailtextures[4] = (Texture2D)Resources.Load("side_Top_rail_e");}
			}
			
			if(siderailmaterial[18].GetComponent<Renderer>().enabled)
			{
				if(siderailsave == 0){scarbarreltextures[0] = (Texture2D)Resources.Load("scar_3a");}
				else if(siderailsave == 1){scarbarreltextures[1] = (Texture2D)Resources.Load("scar_3b");}
				else if(siderailsave == 2){scarbarreltextures[2] = (Texture2D)Resources.Load("scar_3c");}
				else if(siderailsave == 3){scarbarreltextures[3] = (Texture2D)Resources.Load("scar_3d");}
				else if(siderailsave == 4){scarbarreltextures[4] = (Texture2D)Resources.Load("scar_3e");}
			}
			
			if(siderailmaterial[19].GetComponent<Renderer>().enabled)
			{
				if(siderailsave == 0){scarbarreltextures[0] = (Texture2D)Resources.Load("scar_3a");}
				else if(siderailsave == 1){scarbarreltextures[1] = (Texture2D)Resources.Load("scar_3b");}
				else if(siderailsave == 2){scarbarreltextures[2] = (Texture2D)Resources.Load("scar_3c");}
				else if(siderailsave == 3){scarbarreltextures[3] = (Texture2D)Resources.Load("scar_3d");}
				else if(siderailsave == 4){scarbarreltextures[4] = (Texture2D)Resources.Load("scar_3e");}
			}
			
			// Top rail slots fill toprailtextures at index toprailsave. The Resources names are
			// the ones the side rail group uses, but the target array is separate, so the two
			// groups can show different variants.
			if(toprailmaterial[0].GetComponent<Renderer>().enabled)
			{
				if(toprailsave == 0){toprailtextures[0] = (Texture2D)Resources.Load("side_Top_rail_a");}
				else if(toprailsave == 1){toprailtextures[1] = (Texture2D)Resources.Load("side_Top_rail_b");}
				else if(toprailsave == 2){toprailtextures[2] = (Texture2D)Resources.Load("side_Top_rail_c");}
				else if(toprailsave == 3){toprailtextures[3] = (Texture2D)Resources.Load("side_Top_rail_d");}
				else if(toprailsave == 4){toprailtextures[4] = (Texture2D)Resources.Load("side_Top_rail_e");}
			}
			
			if(toprailmaterial[1].GetComponent<Renderer>().enabled)
			{
				if(toprailsave == 0){toprailtextures[0] = (Texture2D)Resources.Load("side_Top_rail_a");}
				else if(toprailsave == 1){toprailtextures[1] = (Texture2D)Resources.Load("side_Top_rail_b");}
				else if(toprailsave == 2){toprailtextures[2] = (Texture2D)Resources.Load("side_Top_rail_c");}
				else if(toprailsave == 3){toprailtextures[3] = (Texture2D)Resources.Load("side_Top_rail_d");}
				else if(toprailsave == 4){toprailtextures[4] = (Texture2D)Resources.Load("side_Top_rail_e");}
			}
			
			if(toprailmaterial[2].GetComponent<Renderer>().enabled)
			{
				if(toprailsave == 0){toprailtextures[0] = (Texture2D)Resources.Load("side_Top_rail_a");}
				else if(toprailsave == 1){toprailtextures[1] = (Texture2D)Resources.Load("side_Top_rail_b");}
				else if(toprailsave == 2){toprailtextures[2] = (Texture2D)Resources.Load("side_Top_rail_c");}
				else if(toprailsave == 3){toprailtextures[3] = (Texture2D)Resources.Load("side_Top_rail_d");}
				else if(toprailsave == 4){toprailtextures[4] = (Texture2D)Resources.Load("side_Top_rail_e");}
			}
			
			if(toprailmaterial[3].GetComponent<Renderer>().enabled)
			{
				if(toprailsave == 0){toprailtextures[0] = (Texture2D)Resources.Load("side_Top_rail_a");}
				else if(toprailsave == 1){toprailtextures[1] = (Texture2D)Resources.Load("side_Top_rail_b");}
				else if(toprailsave == 2){toprailtextures[2] = (Texture2D)Resources.Load("side_Top_rail_c");}
				else if(toprailsave == 3){toprailtextures[3] = (Texture2D)Resources.Load("side_Top_rail_d");}
				else if(toprailsave == 4){toprailtextures[4] = (Texture2D)Resources.Load("side_Top_rail_e");}
			}
			
			if(toprailmaterial[4].GetComponent<Renderer>().enabled)
			{
				if(toprailsave == 0){toprailtextures[0] = (Texture2D)Resources.Load("side_Top_rail_a");}
				else if(toprailsave == 1){toprailtextures[1] = (Texture2D)Resources.Load("side_Top_rail_b");}
				else if(toprailsave == 2){toprailtextures[2] = (Texture2D)Resources.Load("side_Top_rail_c");}
				else if(toprailsave == 3){toprailtextures[3] = (Texture2D)Resources.Load("side_Top_rail_d");}
				else if(toprailsave == 4){toprailtextures[4] = (Texture2D)Resources.Load("side_Top_rail_e");}
			}
			
			if(toprailmaterial[5].GetComponent<Renderer>().enabled)
			{
				if(toprailsave == 0){toprailtextures[0] = (Texture2D)Resources.Load("side_Top_rail_a");}
				else if(toprailsave == 1){toprailtextures[1] = (Texture2D)Resources.Load("side_Top_rail_b");}
				else if(toprailsave == 2){toprailtextures[2] = (Texture2D)Resources.Load("side_Top_rail_c");}
				else if(toprailsave == 3){toprailtextures[3] = (Texture2D)Resources.Load("side_Top_rail_d");}
				else if(toprailsave == 4){toprailtextures[4] = (Texture2D)Resources.Load("side_Top_rail_e");}
			}
			
			if(toprailmaterial[6].GetComponent<Renderer>().enabled)
			{
				if(toprailsave == 0){toprailtextures[0] = (Texture2D)Resources.Load("side_Top_rail_a");}
				else if(toprailsave == 1){toprailtextures[1] = (Texture2D)Resources.Load("side_Top_rail_b");}
				else if(toprailsave == 2){toprailtextures[2] = (Texture2D)Resources.Load("side_Top_rail_c");}
				else if(toprailsave == 3){toprailtextures[3] = (Texture2D)Resources.Load("side_Top_rail_d");}
				else if(toprailsave == 4){toprailtextures[4] = (Texture2D)Resources.Load("side_Top_rail_e");}
			}
			
			if(toprailmaterial[7].GetComponent<Renderer>().enabled)
			{
				if(toprailsave == 0){toprailtextures[0] = (Texture2D)Resources.Load("side_Top_rail_a");}
				else if(toprailsave == 1){toprailtextures[1] = (Texture2D)Resources.Load("side_Top_rail_b");}
				else if(toprailsave == 2){toprailtextures[2] = (Texture2D)Resources.Load("side_Top_rail_c");}
				else if(toprailsave == 3){toprailtextures[3] = (Texture2D)Resources.Load("side_Top_rail_d");}
				else if(toprailsave == 4){toprailtextures[4] = (Texture2D)Resources.Load("side_Top_rail_e");}
			}
			
			if(toprailmaterial[8].GetComponent<Renderer>().enabled)
			{
				if(toprailsave == 0){toprailtextures[0] = (Texture2D)Resources.Load("side_Top_rail_a");}
				else if(toprailsave == 1){toprailtextures[1] = (Texture2D)Resources.Load("side_Top_rail_b");}
				else if(toprailsave == 2){toprailtextures[2] = (Texture2D)Resources.Load("side_Top_rail_c");}
				else if(toprailsave == 3){toprailtextures[3] = (Texture2D)Resources.Load("side_Top_rail_d");}
				else if(toprailsave == 4){toprailtextures[4] = (Texture2D)Resources.Load("side_Top_rail_e");}
			}
			
			// Handguard slots 0 to 3 fill handguardtextures at index handguardsave. A load happens
			// when any of the four is shown.
			if(handguardmaterial[0].GetComponent<Renderer>().enabled)
			{
				if(handguardsave == 0){handguardtextures[0] = (Texture2D)Resources.Load("g36_handguard_a");}
				else if(handguardsave == 1){handguardtextures[1] = (Texture2D)Resources.Load("g36_handguard_b");}
				else if(handguardsave == 2){handguardtextures[2] = (Texture2D)Resources.Load("g36_handguard_c");}
				else if(handguardsave == 3){handguardtextures[3] = (Texture2D)Resources.Load("g36_handguard_d");}
				else if(handguardsave == 4){handguardtextures[4] = (Texture2D)Resources.Load("g36_handguard_e");}
			}
			
			if(handguardmaterial[1].GetComponent<Renderer>().enabled)
			{
				if(handguardsave == 0){handguardtextures[0] = (Texture2D)Resources.Load("g36_handguard_a");}
				else if(handguardsave == 1){handguardtextures[1] = (Texture2D)Resources.Load("g36_handguard_b");}
				else if(handguardsave == 2){handguardtextures[2] = (Texture2D)Resources.Load("g36_handguard_c");}
				else if(handguardsave == 3){handguardtextures[3] = (Texture2D)Resources.Load("g36_handguard_d");}
				else if(handguardsave == 4){handguardtextures[4] = (Texture2D)Resources.Load("g36_handguard_e");}
			}
			
			if(handguardmaterial[2].GetComponent<Renderer>().enabled)
			{
				if(handguardsave == 0){handguardtextures[0] = (Texture2D)Resources.Load("g36_handguard_a");}
				else if(handguardsave == 1){handguardtextures[1] = (Texture2D)Resources.Load("g36_handguard_b");}
				else if(handguardsave == 2){handguardtextures[2] = (Texture2D)Resources.Load("g36_handguard_c");}
				else if(handguardsave == 3){handguardtextures[3] = (Texture2D)Resources.Load("g36_handguard_d");}
				else if(handguardsave == 4){handguardtextures[4] = (Texture2D)Resources.Load("g36_handguard_e");}
			}
			
			if(handguardmaterial[3].GetComponent<Renderer>().enabled)
			{
				if(handguardsave == 0){handguardtextures[0] = (Texture2D)Resources.Load("g36_handguard_a");}
				else if(handguardsave == 1){handguardtextures[1] = (Texture2D)Resources.Load("g36_handguard_b");}
				else if(handguardsave == 2){handguardtextures[2] = (Texture2D)Resources.Load("g36_handguard_c");}
				else if(handguardsave == 3){handguardtextures[3] = (Texture2D)Resources.Load("g36_handguard_d");}
				else if(handguardsave == 4){handguardtextures[4] = (Texture2D)Resources.Load("g36_handguard_e");}
			}
			
			// Handguard slot 4 loads partstextures at index handguardsave. This is the last group
			// of loads, and the assignments below read every array filled above.
			if(handguardmaterial[4].GetComponent<Renderer>().enabled)
			{
				if(handguardsave == 0){partstextures[0] = (Texture2D)Resources.Load("g36_parts_a");}
				else if(handguardsave == 1){partstextures[1] = (Texture2D)Resources.Load("g36_parts_b");}
				else if(handguardsave == 2){partstextures[2] = (Texture2D)Resources.Load("g36_parts_c");}
				else if(handguardsave == 3){partstextures[3] = (Texture2D)Resources.Load("g36_parts_d");}
				else if(handguardsave == 4){partstextures[4] = (Texture2D)Resources.Load("g36_parts_e");}
			}
		}
	
		// The assignment runs on every level and for every slot, shown or hidden. Example:
		// bodysave 2 on a level other than 18 reads the bodytextures[2] just loaded. On level 18
		// it reads whatever bodytextures[2] already held. A variant outside the array's bounds
		// throws IndexOutOfRangeException here.
		bodymaterial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[bodysave];
		bodymaterial[1].GetComponent<Renderer>().material.mainTexture = bodytextures[bodysave];
		bodymaterial[2].GetComponent<Renderer>().material.mainTexture = bodytextures[bodysave];
		
		// The handle slots read partstextures[frontsave]. The loads above also wrote partstextures
		// at bottomrailsave and handguardsave, so this element may have been loaded by another
		// group with the same variant number.
		handlematerial[0].GetComponent<Renderer>().material.mainTexture = partstextures[frontsave];
		handlematerial[1].GetComponent<Renderer>().material.mainTexture = partstextures[frontsave];
		
		// The buttstock reads buttstocktextures[buttstocksave]. If no buttstock slot was shown on
		// a non-18 level, this element holds whatever it had before.
		buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = buttstocktextures[buttstocksave];
		buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = buttstocktextures[buttstocksave];
		buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = buttstocktextures[buttstocksave];
		buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = buttstocktextures[buttstocksave];
		buttstockmaterial[4].GetComponent<Renderer>().material.mainTexture = buttstocktextures[buttstocksave];
		
		// All eight regular sight slots read one element of sightstextures, so every sight model
		// shares the same variant's texture.
		sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[6].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[7].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		// Sight slots 8 and 9 read thermaltextures at the same sightssave index, matching the
		// thermal loads above.
		sightsmaterial[8].GetComponent<Renderer>().material.mainTexture = thermaltextures[sightssave];
		sightsmaterial[9].GetComponent<Renderer>().material.mainTexture = thermaltextures[sightssave];
		
		// Magazine slot 0 reads bodytextures[magazinesave], while the body slots read
		// bodytextures[bodysave], so the two can show different variants.
		magazinematerial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[magazinesave];
		magazinematerial[1].GetComponent<Renderer>().material.mainTexture = magazinetextures[magazinesave];
		magazinematerial[2].GetComponent<Renderer>().material.mainTexture = magazinetextures[magazinesave];
		magazinematerial[3].GetComponent<Renderer>().material.mainTexture = magazinetextures[magazinesave];
		magazinematerial[4].GetComponent<Renderer>().material.mainTexture = drumtextures[magazinesave];
		
		// Barrel slots read bodytextures and scarbarreltextures at barrelsave in the same even/odd
		// pattern the loads used.
		barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[barrelsave];
		barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = scarbarreltextures[barrelsave];
		barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = bodytextures[barrelsave];
		barrelmaterial[3].GetComponent<Renderer>().material.mainTexture = scarbarreltextures[barrelsave];
		barrelmaterial[4].GetComponent<Renderer>().material.mainTexture = bodytextures[barrelsave];
		barrelmaterial[5].GetComponent<Renderer>().material.mainTexture = scarbarreltextures[barrelsave];
		
		// The bottom rail assignments follow the slot-to-array mapping of the loads above and of
		// Startbuild1, all indexed by bottomrailsave.
		bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = griptextures[bottomrailsave];
		bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = griptextures[bottomrailsave];
		bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = griptextures[bottomrailsave];
		bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = scarbarreltextures[bottomrailsave];
		bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = scarbarreltextures[bottomrailsave];
		bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = scarbarreltextures[bottomrailsave];
		bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = scarbarreltextures[bottomrailsave];
		bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		// Slots 14 to 17 read partstextures at bottomrailsave, which can be a different element
		// from the one the handle slots read at frontsave.
		bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = partstextures[bottomrailsave];
		bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture = partstextures[bottomrailsave];
		bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture = partstextures[bottomrailsave];
		bottomrailmaterial[17].GetComponent<Renderer>().material.mainTexture = partstextures[bottomrailsave];
		bottomrailmaterial[18].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[19].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[20].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[21].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[22].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[23].GetComponent<Renderer>().material.mainTexture = partstextures[bottomrailsave];
		bottomrailmaterial[24].GetComponent<Renderer>().material.mainTexture = partstextures[bottomrailsave];
		bottomrailmaterial[25].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[26].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[27].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		
		// Handguard slots 0 to 3 read handguardtextures at handguardsave.
		handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = handguardtextures[handguardsave];
		handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = handguardtextures[handguardsave];
		handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = handguardtextures[handguardsave];
		handguardmaterial[3].GetComponent<Renderer>().material.mainTexture = handguardtextures[handguardsave];
		// Handguard slot 4 reads partstextures at handguardsave, matching the load made for that
		// slot.
		handguardmaterial[4].GetComponent<Renderer>().material.mainTexture = partstextures[handguardsave];
		
		// Side rail slots read siderailtextures or scarbarreltextures at siderailsave, using the
		// same five-slot pattern as the loads above.
		siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = scarbarreltextures[siderailsave];
		siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = scarbarreltextures[siderailsave];
		siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[6].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[7].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[8].GetComponent<Renderer>().material.mainTexture = scarbarreltextures[siderailsave];
		siderailmaterial[9].GetComponent<Renderer>().material.mainTexture = scarbarreltextures[siderailsave];
		siderailmaterial[10].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[11].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[12].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[13].GetComponent<Renderer>().material.mainTexture = scarbarreltextures[siderailsave];
		siderailmaterial[14].GetComponent<Renderer>().material.mainTexture = scarbarreltextures[siderailsave];
		siderailmaterial[15].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[16].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[17].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[18].GetComponent<Renderer>().material.mainTexture = scarbarreltextures[siderailsave];
		siderailmaterial[19].GetComponent<Renderer>().material.mainTexture = scarbarreltextures[siderailsave];
		
		// The top rail assignments end the build. No renderer's enabled state changes in this
		// block, so the visibility set by the for-loop is what is finally shown.
		toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
		toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
		toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
		toprailmaterial[3].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
		toprailmaterial[4].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
		toprailmaterial[5].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
		toprailmaterial[6].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
		toprailmaterial[7].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
		toprailmaterial[8].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
	}
}
