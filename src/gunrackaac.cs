/*
 * Sets the textures, visibility and tint of one multi-part model from saved settings. Start
 * chooses the path. In scene index 243 it calls Startbuild with an empty prefix when the
 * "construct" preference is 1, and Startbuild1 otherwise; in the loadgun and savegun scenes it
 * also enlarges, shifts and turns the model. Startbuild reads per-part visibility strings and
 * material indexes from PlayerPrefs under a caller-given prefix. Outside scene 243 it loads only
 * the needed texture slots from Resources, then assigns textures and tints parts through
 * changecolor. The renderer arrays and texture arrays come from gunrackmain and are shared by all
 * three steps.
 */
using UnityEngine;

/// <summary>
/// Every body of this class indexes the inherited part arrays by fixed positions. So bodymaterial,
/// handguardmaterial, magazinematerial and buttstockmaterial need at least 4 entries,
/// barrelmaterial 3, muzzlematerial 6, sightsmaterial, siderailmaterial and toprailmaterial 9, and
/// bottomrailmaterial 42, or the assignments throw.
/// </summary>
public class gunrackaac : gunrackmain
{ 
	/// <summary>
	/// Outside scene 243 Start builds nothing itself. There Startbuild is public and takes its key
	/// prefix from whoever calls it, so the model keeps its scene state until such a call.
	/// </summary>
	public	void Start (){
		// Both branches pass an empty prefix, so the keys read are the bare names such as
		// "bodymaterialon" rather than rack-prefixed ones.
		if(Application.loadedLevel == 243 && PlayerPrefs.GetInt("construct") == 1)
		{
			Startbuild("");
		}
		else if(Application.loadedLevel == 243)
		{
			Startbuild1("");
		}
		// This check is separate from the scene-243 branch, so the display transform applies by
		// scene name alone, whether or not a build ran.
		if(Application.loadedLevelName == "loadgun" || Application.loadedLevelName == "savegun")
		{
			// Scale is set outright, while position is added to the placed position below; the
			// offset is relative to where the object already sits.
			transform.localScale = new Vector3(1.5f,1.5f,1.5f);
			transform.localPosition += new Vector3(0.7f,0f,2.5f);
			// Rotation is absolute, so any rotation set in the scene is replaced by a 45-degree
			// turn about Y.
			transform.localEulerAngles = new Vector3(0,45,0);
		}
	}
	/// <summary>
	/// Matches piece names exactly and case-sensitively. An unknown name such as "Body" or "" falls
	/// through every branch and changes nothing. Renderer.material gives each renderer its own
	/// material instance, so a tint affects only that renderer and not others sharing the asset.
	/// </summary>
	public	override void changecolor(Color col, string piece){
		// "body" and "grip" share bodymaterial. Body takes entries 0, 1 and 3 and grip takes entry
		// 2, so the two tints never overwrite each other whichever runs first.
		if(piece == "body")
		{
			bodymaterial[0].GetComponent<Renderer>().material.color = col;
			bodymaterial[1].GetComponent<Renderer>().material.color = col;
			bodymaterial[3].GetComponent<Renderer>().material.color = col;
		}
		else if(piece == "grip")
		{
			bodymaterial[2].GetComponent<Renderer>().material.color = col;
		}
		else if(piece == "handguard")
		{
			// From here on each piece tints every entry in its array, hidden or not. A later
			// Startbuild visibility change therefore shows parts already in the right colour.
			for(int n=0;n<handguardmaterial.Length;n++)
            {
				handguardmaterial[n].GetComponent<Renderer>().material.color = col;
			}
		}
		else if(piece == "magazine")
		{
			for(int n=0;n<magazinematerial.Length;n++)
            {
				magazinematerial[n].GetComponent<Renderer>().material.color = col;
			}
		}
		else if(piece == "barrel")
		{
			for(int n=0;n<barrelmaterial.Length;n++)
            {
				barrelmaterial[n].GetComponent<Renderer>().material.color = col;
			}		}
		else if(piece == "muzzle")
		{
			for(int n=0;n<muzzlematerial.Length;n++)
            {
				muzzlematerial[n].GetComponent<Renderer>().material.color = col;
			}
		}
		else if(piece == "sights")
		{
			for(int n=0;n<sightsmaterial.Length;n++)
            {
				sightsmaterial[n].GetComponent<Renderer>().material.color = col;
			}
		}
		else if(piece == "bottomrail")
		{
			for(int n=0;n<bottomrailmaterial.Length;n++)
            {
				bottomrailmaterial[n].GetComponent<Renderer>().material.color = col;
			}
		}
		else if(piece == "toprail")
		{
			for(int n=0;n<toprailmaterial.Length;n++)
            {
				toprailmaterial[n].GetComponent<Renderer>().material.color = col;
			}
		}
		else if(piece == "siderail")
		{
			for(int n=0;n<siderailmaterial.Length;n++)
            {
				siderailmaterial[n].GetComponent<Renderer>().material.color = col;
			}
		}
		else if(piece == "buttstock")
		{
			for(int n=0;n<buttstockmaterial.Length;n++)
            {
				buttstockmaterial[n].GetComponent<Renderer>().material.color = col;
			}
		}
	}

	 /// <summary>
	 /// The racknumber argument is not read. Every part gets slot 0 of its texture family, the same
	 /// mapping Startbuild uses, with every saved index at 0. Visibility is left as the scene set
	 /// it.
	 /// </summary>
	 public void Startbuild1(string racknumber)
    {
		
        bodymaterial[0].GetComponent<Renderer>().material.mainTexture = aac1textures[0];
		bodymaterial[1].GetComponent<Renderer>().material.mainTexture = aac1textures[0];
		bodymaterial[3].GetComponent<Renderer>().material.mainTexture = aac1textures[0];
		bodymaterial[2].GetComponent<Renderer>().material.mainTexture = aac1textures[0];
		
	    // Handguard entry 0 uses the aac1 family and entries 1 to 3 the aac2 family. Startbuild
	    // keeps this same split.
	    handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = aac1textures[0];
		handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = aac2textures[0];
		handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = aac2textures[0];
		handguardmaterial[3].GetComponent<Renderer>().material.mainTexture = aac2textures[0];
		
		// Magazine entry 0 takes an aac1 texture while entries 1 to 3 take magazine textures. This
		// is the split Startbuild's magazine loading branches on.
		magazinematerial[0].GetComponent<Renderer>().material.mainTexture = aac1textures[0];
		magazinematerial[1].GetComponent<Renderer>().material.mainTexture = magazinetextures[0];
		magazinematerial[2].GetComponent<Renderer>().material.mainTexture = magazinetextures[0];
		magazinematerial[3].GetComponent<Renderer>().material.mainTexture = magazinetextures[0];
		
		barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = aac1textures[0];
		barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = aac1textures[0];
		barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = aac1textures[0];
		
		// All six muzzle entries share the aac2 family.
		muzzlematerial[0].GetComponent<Renderer>().material.mainTexture = aac2textures[0];
		muzzlematerial[1].GetComponent<Renderer>().material.mainTexture = aac2textures[0];
		muzzlematerial[2].GetComponent<Renderer>().material.mainTexture = aac2textures[0];
		muzzlematerial[3].GetComponent<Renderer>().material.mainTexture = aac2textures[0];
		muzzlematerial[4].GetComponent<Renderer>().material.mainTexture = aac2textures[0];
		muzzlematerial[5].GetComponent<Renderer>().material.mainTexture = aac2textures[0];
		
		// Sights entries 0 and 6 to 8 use aac1, entries 1 to 4 sightstextures, and entry 5 alone
		// thermaltextures. Startbuild loads each family on these same groupings.
		sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = aac1textures[0];
		sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
		sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
		sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
		sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
		sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = thermaltextures[0];
		sightsmaterial[6].GetComponent<Renderer>().material.mainTexture = aac1textures[0];
		sightsmaterial[7].GetComponent<Renderer>().material.mainTexture = aac1textures[0];
		sightsmaterial[8].GetComponent<Renderer>().material.mainTexture = aac1textures[0];
		
		// Bottom rail entries 0, 14 and 28 take handgrip textures and entries 12, 26 and 40 take
		// aa2 textures; every other entry up to 41 takes bottomrailtextures.
		bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = handgriptextures[0];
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
		bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = aa2textures[0];
		bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = handgriptextures[0];
		bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[17].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[18].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[19].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[20].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[21].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[22].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[23].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[24].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[25].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[26].GetComponent<Renderer>().material.mainTexture = aa2textures[0];
		bottomrailmaterial[27].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[28].GetComponent<Renderer>().material.mainTexture = handgriptextures[0];
		bottomrailmaterial[29].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[30].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[31].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[32].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[33].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[34].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[35].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[36].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[37].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[38].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[39].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[40].GetComponent<Renderer>().material.mainTexture = aa2textures[0];
		bottomrailmaterial[41].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		
		// Side and top rails draw from the one topsiderailtextures array, so both rail types
		// depend on the same slot contents.
		siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
		siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
		siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
		siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
		siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
		siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
		siderailmaterial[6].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
		siderailmaterial[7].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
		siderailmaterial[8].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
		
		toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
		toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
		toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
		toprailmaterial[3].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
		toprailmaterial[4].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
		toprailmaterial[5].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
		toprailmaterial[6].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
		toprailmaterial[7].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
		toprailmaterial[8].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
		
		// Buttstock entry 0 uses aac1 and entries 1 to 3 use aac2. These are the groups that
		// Startbuild's two buttstock loading checks test.
		buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = aac1textures[0];
		buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = aac2textures[0];
		buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = aac2textures[0];
		buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = aac2textures[0];
	}
	/// <summary>
	/// Runs in four stages whose order matters: visibility, then saved indexes, then texture
	/// loading, then assignment and tint. The loading stage tests the Renderer.enabled flags set by
	/// the first stage, so moving it earlier would load for the previous state. The prefix string
	/// is put in front of every key, which keeps each rack's settings apart.
	/// </summary>
	public	override void Startbuild(string racknumber) 
	{
		// Each "...materialon" string holds one character per part entry, and "1" means shown. Any
		// other character hides the entry. The loop stops at 36, at the array length, or skips
		// null entries, whichever applies first. A string shorter than the highest index checked
		// reads as "0" past its end, which hides those entries.
		for(int i=0;i<36;i++)
		{
			// The length and null checks guard only this stage. Later stages index the arrays
			// directly and skip null entries nowhere.
			if(i<buttstockmaterial.Length && null != buttstockmaterial[i])
			{
			  // Example with a stored string of "101". At i=0 the character is "1", so the entry
			  // is shown; i=1 gives "0", hidden; i=2 gives "1", shown. At i=3 PadRight pads to
			  // "1010", so entry 3 is hidden. A missing key reads as an empty string and hides
			  // every entry.
			  if(PlayerPrefs.GetString(racknumber + "buttstockmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
			  {
				buttstockmaterial[i].GetComponent<Renderer>().enabled = true;
			  }
			else
			{
				buttstockmaterial[i].GetComponent<Renderer>().enabled = false;
			}
			}
		}
		for(int i=0;i<36;i++)
		{
			if(i<handguardmaterial.Length && null != handguardmaterial[i])
			{
			  if(PlayerPrefs.GetString(racknumber + "handguardmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
			  {
				handguardmaterial[i].GetComponent<Renderer>().enabled = true;
			  }
			else
			{
				handguardmaterial[i].GetComponent<Renderer>().enabled = false;
			}
			}
		}
		for(int i=0;i<36;i++)
		{
			if(i<magazinematerial.Length && null != magazinematerial[i])
			{
			  if(PlayerPrefs.GetString(racknumber + "magazinematerialon").PadRight(i + 1, '0').Substring(i,1) == "1")
			  {
				magazinematerial[i].GetComponent<Renderer>().enabled = true;
			  }
			else
			{
				magazinematerial[i].GetComponent<Renderer>().enabled = false;
			}
			}
		}
		for(int i=0;i<36;i++)
		{
			if(i<bottomrailmaterial.Length && null != bottomrailmaterial[i])
			{
			  if(PlayerPrefs.GetString(racknumber + "bottomrailmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
			  {
				bottomrailmaterial[i].GetComponent<Renderer>().enabled = true;
			  }
			else
			{
				bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
			}
			}
		}
		for(int i=0;i<36;i++)
		{
			if(i<sightsmaterial.Length && null != sightsmaterial[i])
			{
			  if(PlayerPrefs.GetString(racknumber + "sightsmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
			  {
				sightsmaterial[i].GetComponent<Renderer>().enabled = true;
				// Overwritten on every shown entry, so it ends as the highest shown sights index.
				// With "00101" it ends at 4. If no sights entry is shown it keeps its earlier
				// value.
				sightsnumber = i;
			  }
			else
			{
				sightsmaterial[i].GetComponent<Renderer>().enabled = false;
			}
			}
		}
		for(int i=0;i<36;i++)
		{
			if(i<siderailmaterial.Length && null != siderailmaterial[i])
			{
			  if(PlayerPrefs.GetString(racknumber + "siderailmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
			  {
				siderailmaterial[i].GetComponent<Renderer>().enabled = true;
			  }
			else
			{
				siderailmaterial[i].GetComponent<Renderer>().enabled = false;
			}
			}
		}
		for(int i=0;i<36;i++)
		{
			if(i<toprailmaterial.Length && null != toprailmaterial[i])
			{
			  if(PlayerPrefs.GetString(racknumber + "toprailmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
			  {
				toprailmaterial[i].GetComponent<Renderer>().enabled = true;
			  }
			else
			{
				toprailmaterial[i].GetComponent<Renderer>().enabled = false;
			}
			}
		}
		for(int i=0;i<36;i++)
		{
			if(i<barrelmaterial.Length && null != barrelmaterial[i])
			{
			  if(PlayerPrefs.GetString(racknumber + "barrelmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
			  {
				barrelmaterial[i].GetComponent<Renderer>().enabled = true;
			  }
			else
			{
				barrelmaterial[i].GetComponent<Renderer>().enabled = false;
			}
			}
		}
		for(int i=0;i<36;i++)
		{
			if(i<bodymaterial.Length && null != bodymaterial[i])
			{
			  if(PlayerPrefs.GetString(racknumber + "bodymaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
			  {
				bodymaterial[i].GetComponent<Renderer>().enabled = true;
			  }
			else
			{
				bodymaterial[i].GetComponent<Renderer>().enabled = false;
			}
			}
		}
		for(int i=0;i<36;i++)
		{
			if(i<muzzlematerial.Length && null != muzzlematerial[i])
			{
			  if(PlayerPrefs.GetString(racknumber + "muzzlematerialon").PadRight(i + 1, '0').Substring(i,1) == "1")
			  {
				muzzlematerial[i].GetComponent<Renderer>().enabled = true;
			  }
			else
			{
				muzzlematerial[i].GetComponent<Renderer>().enabled = false;
			}
			}
		}
		// These are texture slot indexes into the family arrays. A missing key reads as 0, so an
		// unsaved part falls back to slot 0, the same slot Startbuild1 uses.
		bodysave = PlayerPrefs.GetInt(racknumber + "bodymaterial");
		gripsave = PlayerPrefs.GetInt(racknumber + "gripmaterial");
		buttstocksave = PlayerPrefs.GetInt(racknumber + "buttstockmaterial");
		handguardsave = PlayerPrefs.GetInt(racknumber + "handguardmaterial");
		magazinesave = PlayerPrefs.GetInt(racknumber + "magazinematerial");
		bottomrailsave = PlayerPrefs.GetInt(racknumber + "bottomrailmaterial");
		sightssave = PlayerPrefs.GetInt(racknumber + "sightsmaterial");
		siderailsave = PlayerPrefs.GetInt(racknumber + "siderailmaterial");
		toprailsave = PlayerPrefs.GetInt(racknumber + "toprailmaterial");
		barrelsave = PlayerPrefs.GetInt(racknumber + "barrelmaterial");
		muzzlesave = PlayerPrefs.GetInt(racknumber + "muzzlematerial");
		
       // In scene 243 nothing is loaded from Resources. The assignments below then read the
       // texture arrays exactly as they already stand.
       if(Application.loadedLevel != 243)
		{
			// Only the slot matching the saved index is filled. For example, bodysave 2 loads
			// aac1textures[2] alone and leaves slots 0, 1, 3 and 4 as they were. An index outside
			// 0 to 4 loads nothing.
			if(bodysave == 0)
			{
				aac1textures[0] = (Texture2D)Resources.Load ("1aac_a");
			}
			else if(bodysave == 1)
			{
				aac1textures[1] = (Texture2D)Resources.Load ("1aac_b");
			}
			else if(bodysave == 2)
			{
				aac1textures[2] = (Texture2D)Resources.Load ("1aac_c");
			}
			else if(bodysave == 3)
			{
				aac1textures[3] = (Texture2D)Resources.Load ("1aac_d");
			}
			else if(bodysave == 4)
			{
				aac1textures[4] = (Texture2D)Resources.Load ("1aac_e");
			}


			// Grip reads the same aac1 family as body. When gripsave equals bodysave the same slot
			// is simply loaded a second time.
			if(gripsave == 0)
			{
				aac1textures[0] = (Texture2D)Resources.Load ("1aac_a");
			}
			else if(gripsave == 1)
			{
				aac1textures[1] = (Texture2D)Resources.Load ("1aac_b");
			}
			else if(gripsave == 2)
			{
				aac1textures[2] = (Texture2D)Resources.Load ("1aac_c");
			}
			else if(gripsave == 3)
			{
				aac1textures[3] = (Texture2D)Resources.Load ("1aac_d");
			}
			else if(gripsave == 4)
			{
				aac1textures[4] = (Texture2D)Resources.Load ("1aac_e");
			}


			if(buttstockmaterial[0].GetComponent<Renderer>().enabled)
			{
			if(buttstocksave == 0)
			{
				aac1textures[0] = (Texture2D)Resources.Load ("1aac_a");
			}
			else if(buttstocksave == 1)
			{
				aac1textures[1] = (Texture2D)Resources.Load ("1aac_b");
			}
			else if(buttstocksave == 2)
			{
				aac1textures[2] = (Texture2D)Resources.Load ("1aac_c");
			}
			else if(buttstocksave == 3)
			{
				aac1textures[3] = (Texture2D)Resources.Load ("1aac_d");
			}
			else if(buttstocksave == 4)
			{
				aac1textures[4] = (Texture2D)Resources.Load ("1aac_e");
			}
			}
			// Any one of buttstock entries 1 to 3 being visible is enough to load the aac2 slot,
			// since all three read the same slot.
			if(buttstockmaterial[1].GetComponent<Renderer>().enabled || buttstockmaterial[2].GetComponent<Renderer>().enabled || buttstockmaterial[3].GetComponent<Renderer>().enabled)
			{
			if(buttstocksave == 0)
			{
				aac2textures[0] = (Texture2D)Resources.Load ("2aac_a");
			}
			else if(buttstocksave == 1)
			{
				aac2textures[1] = (Texture2D)Resources.Load ("2aac_b");
			}
			else if(buttstocksave == 2)
			{
				aac2textures[2] = (Texture2D)Resources.Load ("2aac_c");
			}
			else if(buttstocksave == 3)
			{
				aac2textures[3] = (Texture2D)Resources.Load ("2aac_d");
			}
			else if(buttstocksave == 4)
			{
				aac2textures[4] = (Texture2D)Resources.Load ("2aac_e");
			}
			}
			
			// All six muzzle entries read aac2textures[muzzlesave]. The slot loads if any of them
			// is visible; with none visible the slot keeps its earlier contents.
			if(muzzlematerial[0].GetComponent<Renderer>().enabled || muzzlematerial[1].GetComponent<Renderer>().enabled || muzzlematerial[2].GetComponent<Renderer>().enabled || muzzlematerial[3].GetComponent<Renderer>().enabled || muzzlematerial[4].GetComponent<Renderer>().enabled|| muzzlematerial[5].GetComponent<Renderer>().enabled)
			{
			if(muzzlesave == 0)
			{
				aac2textures[0] = (Texture2D)Resources.Load ("2aac_a");
			}
			else if(muzzlesave == 1)
			{
				aac2textures[1] = (Texture2D)Resources.Load ("2aac_b");
			}
			else if(muzzlesave == 2)
			{
				aac2textures[2] = (Texture2D)Resources.Load ("2aac_c");
			}
			else if(muzzlesave == 3)
			{
				aac2textures[3] = (Texture2D)Resources.Load ("2aac_d");
			}
			else if(muzzlesave == 4)
			{
				aac2textures[4] = (Texture2D)Resources.Load ("2aac_e");
			}
			}
			
			// These are the sights entries drawn from the aac1 family (0, 6, 7, 8). The next two
			// checks cover the sightstextures entries 1 to 4 and the thermal entry 5, so each
			// family loads only when its own entries show.
			if(sightsmaterial[0].GetComponent<Renderer>().enabled || sightsmaterial[6].GetComponent<Renderer>().enabled|| sightsmaterial[7].GetComponent<Renderer>().enabled|| sightsmaterial[8].GetComponent<Renderer>().enabled)
			{
			if(sightssave == 0)
			{
				aac1textures[0] = (Texture2D)Resources.Load ("1aac_a");
			}
			else if(sightssave == 1)
			{
				aac1textures[1] = (Texture2D)Resources.Load ("1aac_b");
			}
			else if(sightssave == 2)
			{
				aac1textures[2] = (Texture2D)Resources.Load ("1aac_c");
			}
			else if(sightssave == 3)
			{
				aac1textures[3] = (Texture2D)Resources.Load ("1aac_d");
			}
			else if(sightssave == 4)
			{
				aac1textures[4] = (Texture2D)Resources.Load ("1aac_e");
			}
			}
			
			// Slot 0 is filled from a resource named differently from slots 1 to 4. Each index
			// still maps to one fixed resource name.
			if(sightsmaterial[1].GetComponent<Renderer>().enabled || sightsmaterial[2].GetComponent<Renderer>().enabled || sightsmaterial[3].GetComponent<Renderer>().enabled || sightsmaterial[4].GetComponent<Renderer>().enabled)
			{
			if(sightssave == 0)
			{
				sightstextures[0] = (Texture2D)Resources.Load ("mm_sights_a");
			}
			else if(sightssave == 1)
			{
				sightstextures[1] = (Texture2D)Resources.Load ("aac_sights_b");
			}
			else if(sightssave == 2)
			{
				sightstextures[2] = (Texture2D)Resources.Load ("aac_sights_c");
			}
			else if(sightssave == 3)
			{
				sightstextures[3] = (Texture2D)Resources.Load ("aac_sights_d");
			}
			else if(sightssave == 4)
			{
				sightstextures[4] = (Texture2D)Resources.Load ("aac_sights_e");
			}
			}
			
			// Entry 5 is the only sights entry using thermaltextures, so it alone decides whether
			// that slot loads.
			if(sightsmaterial[5].GetComponent<Renderer>().enabled)
			{
			if(sightssave == 0)
			{
				thermaltextures[0] = (Texture2D)Resources.Load ("mm_thermal_a");
			}
			else if(sightssave == 1)
			{
				thermaltextures[1] = (Texture2D)Resources.Load ("awp_thermal_b");
			}
			else if(sightssave == 2)
			{
				thermaltextures[2] = (Texture2D)Resources.Load ("awp_thermal_c");
			}
			else if(sightssave == 3)
			{
				thermaltextures[3] = (Texture2D)Resources.Load ("awp_thermal_e");
			}
			else if(sightssave == 4)
			{
				thermaltextures[4] = (Texture2D)Resources.Load ("awp_thermal_d");
			}
			}
			
			// Unlike the checks above this is an if/else. When magazine entry 0 is visible only
			// the aac1 slot loads, even if entries 1 to 3 are visible too. Otherwise only the
			// magazinetextures slot loads.
			if(magazinematerial[0].GetComponent<Renderer>().enabled)
			{
			if(magazinesave == 0)
			{
				aac1textures[0] = (Texture2D)Resources.Load ("1aac_a");
			}
			else if(magazinesave == 1)
			{
				aac1textures[1] = (Texture2D)Resources.Load ("1aac_b");
			}
			else if(magazinesave == 2)
			{
				aac1textures[2] = (Texture2D)Resources.Load ("1aac_c");
			}
			else if(magazinesave == 3)
			{
				aac1textures[3] = (Texture2D)Resources.Load ("1aac_d");
			}
			else if(magazinesave == 4)
			{
				aac1textures[4] = (Texture2D)Resources.Load ("1aac_e");
			}
			}
			else
			{
			if(magazinesave == 0)
			{
				magazinetextures[0] = (Texture2D)Resources.Load ("aac_magazine_a");
			}
			else if(magazinesave == 1)
			{
				magazinetextures[1] = (Texture2D)Resources.Load ("aac_magazine_b");
			}
			else if(magazinesave == 2)
			{
				magazinetextures[2] = (Texture2D)Resources.Load ("aac_magazine_c");
			}
			else if(magazinesave == 3)
			{
				magazinetextures[3] = (Texture2D)Resources.Load ("aac_magazine_d");
			}
			else if(magazinesave == 4)
			{
				magazinetextures[4] = (Texture2D)Resources.Load ("aac_magazine_e");
			}
			}
			
			// Barrel loads with no visibility check, like body and grip. Its slot is refreshed
			// even when every barrel entry is hidden.
			if(barrelsave == 0)
			{
				aac1textures[0] = (Texture2D)Resources.Load ("1aac_a");
			}
			else if(barrelsave == 1)
			{
				aac1textures[1] = (Texture2D)Resources.Load ("1aac_b");
			}
			else if(barrelsave == 2)
			{
				aac1textures[2] = (Texture2D)Resources.Load ("1aac_c");
			}
			else if(barrelsave == 3)
			{
				aac1textures[3] = (Texture2D)Resources.Load ("1aac_d");
			}
			else if(barrelsave == 4)
			{
				aac1textures[4] = (Texture2D)Resources.Load ("1aac_e");
			}
			
			// Each bottom-rail family loads when any of its entries is shown: handgrip (entries 0,
			// 14, 28), plain rail, and aa2 (entries 12, 26, 40).
			if(bottomrailmaterial[0].GetComponent<Renderer>().enabled || bottomrailmaterial[14].GetComponent<Renderer>().enabled || bottomrailmaterial[28].GetComponent<Renderer>().enabled)
			{
			if(bottomrailsave == 0)
			{
				handgriptextures[0] = (Texture2D)Resources.Load ("mm_handgrip_a");
			}
			else if(bottomrailsave == 1)
			{
				handgriptextures[1] = (Texture2D)Resources.Load ("awp_handgrip_b");
			}
			else if(bottomrailsave == 2)
			{
				handgriptextures[2] = (Texture2D)Resources.Load ("awp_handgrip_c");
			}
			else if(bottomrailsave == 3)
			{
				handgriptextures[3] = (Texture2D)Resources.Load ("awp_handgrip_e");
			}
			else if(bottomrailsave == 4)
			{
				handgriptextures[4] = (Texture2D)Resources.Load ("awp_handgrip_d");
			}
			}
			// Loading here depends on the listed entries only. A plain rail entry not in this list
			// can be visible without causing a load, and it then shows whatever that slot already
			// held.
			if(bottomrailmaterial[1].GetComponent<Renderer>().enabled || bottomrailmaterial[2].GetComponent<Renderer>().enabled || bottomrailmaterial[5].GetComponent<Renderer>().enabled || bottomrailmaterial[9].GetComponent<Renderer>().enabled || bottomrailmaterial[11].GetComponent<Renderer>().enabled || bottomrailmaterial[13].GetComponent<Renderer>().enabled || bottomrailmaterial[15].GetComponent<Renderer>().enabled || bottomrailmaterial[16].GetComponent<Renderer>().enabled || bottomrailmaterial[19].GetComponent<Renderer>().enabled || bottomrailmaterial[23].GetComponent<Renderer>().enabled || bottomrailmaterial[25].GetComponent<Renderer>().enabled || bottomrailmaterial[27].GetComponent<Renderer>().enabled || bottomrailmaterial[29].GetComponent<Renderer>().enabled || bottomrailmaterial[30].GetComponent<Renderer>().enabled || bottomrailmaterial[33].GetComponent<Renderer>().enabled || bottomrailmaterial[37].GetComponent<Renderer>().enabled || bottomrailmaterial[39].GetComponent<Renderer>().enabled || bottomrailmaterial[41].GetComponent<Renderer>().enabled)
			{
			if(bottomrailsave == 0)
			{
				bottomrailtextures[0] =  (Texture2D)Resources.Load ("mm_bottomrail_a");
			}
			else if(bottomrailsave == 1)
			{
				bottomrailtextures[1] = (Texture2D)Resources.Load ("awp_bottomrail_b");
			}
			else if(bottomrailsave == 2)
			{
				bottomrailtextures[2] = (Texture2D)Resources.Load ("awp_bottomrail_c");
			}
			else if(bottomrailsave == 3)
			{
				bottomrailtextures[3] = (Texture2D)Resources.Load ("awp_bottomrail_e");
			}
			else if(bottomrailsave == 4)
			{
				bottomrailtextures[4] = (Texture2D)Resources.Load ("awp_bottomrail_d");
			}
			}
			if(bottomrailmaterial[12].GetComponent<Renderer>().enabled || bottomrailmaterial[26].GetComponent<Renderer>().enabled || bottomrailmaterial[40].GetComponent<Renderer>().enabled)
			{
			if(bottomrailsave == 0)
			{
				aa2textures[0] = (Texture2D)Resources.Load ("2aa_a");
			}
			else if(bottomrailsave == 1)
			{
				aa2textures[1] = (Texture2D)Resources.Load ("2aa_b");
			}
			else if(bottomrailsave == 2)
			{
				aa2textures[2] = (Texture2D)Resources.Load ("2aa_c");
			}
			else if(bottomrailsave == 3)
			{
				aa2textures[3] = (Texture2D)Resources.Load ("2aa_e");
			}
			else if(bottomrailsave == 4)
			{
				aa2textures[4] = (Texture2D)Resources.Load ("2aa_d");
			}
			}
			
			// Side rails fill a slot of the shared topsiderailtextures array. If siderailsave and
			// toprailsave differ, both checks can load two different slots, and each rail type
			// reads its own slot.
			if(siderailmaterial[0].GetComponent<Renderer>().enabled || siderailmaterial[1].GetComponent<Renderer>().enabled || siderailmaterial[2].GetComponent<Renderer>().enabled || siderailmaterial[3].GetComponent<Renderer>().enabled || siderailmaterial[4].GetComponent<Renderer>().enabled || siderailmaterial[5].GetComponent<Renderer>().enabled || siderailmaterial[6].GetComponent<Renderer>().enabled || siderailmaterial[7].GetComponent<Renderer>().enabled || siderailmaterial[8].GetComponent<Renderer>().enabled)
			{
			if(siderailsave == 0)
			{
				topsiderailtextures[0] =   (Texture2D)Resources.Load ("mm_side_top_rail_a");
			}
			else if(siderailsave == 1)
			{
				topsiderailtextures[1] = (Texture2D)Resources.Load ("awp_side_top_rail_b");
			}
			else if(siderailsave == 2)
			{
				topsiderailtextures[2] = (Texture2D)Resources.Load ("awp_side_top_rail_c");
			}
			else if(siderailsave == 3)
			{
				topsiderailtextures[3] = (Texture2D)Resources.Load ("awp_side_top_rail_e");
			}
			else if(siderailsave == 4)
			{
				topsiderailtextures[4] = (Texture2D)Resources.Load ("awp_side_top_rail_d");
			}
			}
			
			// When toprailsave equals siderailsave this reloads the slot the side-rail block may
			// already have filled. The result is the same texture in that slot.
			if(toprailmaterial[0].GetComponent<Renderer>().enabled || toprailmaterial[1].GetComponent<Renderer>().enabled|| toprailmaterial[2].GetComponent<Renderer>().enabled|| toprailmaterial[3].GetComponent<Renderer>().enabled|| toprailmaterial[4].GetComponent<Renderer>().enabled|| toprailmaterial[5].GetComponent<Renderer>().enabled|| toprailmaterial[6].GetComponent<Renderer>().enabled|| toprailmaterial[7].GetComponent<Renderer>().enabled|| toprailmaterial[8].GetComponent<Renderer>().enabled)
			{
			if(toprailsave == 0)
			{
				topsiderailtextures[0] = (Texture2D)Resources.Load ("mm_side_top_rail_a");
			}
			else if(toprailsave == 1)
			{
				topsiderailtextures[1] =(Texture2D)Resources.Load ("awp_side_top_rail_b");
			}
			else if(toprailsave == 2)
			{
				topsiderailtextures[2] =  (Texture2D)Resources.Load ("awp_side_top_rail_c");
			}
			else if(toprailsave == 3)
			{
				topsiderailtextures[3] =  (Texture2D)Resources.Load ("awp_side_top_rail_e");
			}
			else if(toprailsave == 4)
			{
				topsiderailtextures[4] =  (Texture2D)Resources.Load ("awp_side_top_rail_d");
			}
			}
			
			// Mirrors the magazine split. Handguard entry 0 visible loads only the aac1 slot, and
			// otherwise only the aac2 slot that entries 1 to 3 read.
			if(handguardmaterial[0].GetComponent<Renderer>().enabled)
			{
			if(handguardsave == 0)
			{
				aac1textures[0] = (Texture2D)Resources.Load ("1aac_a");
			}
			else if(handguardsave == 1)
			{
				aac1textures[1] = (Texture2D)Resources.Load ("1aac_b");
			}
			else if(handguardsave == 2)
			{
				aac1textures[2] = (Texture2D)Resources.Load ("1aac_c");
			}
			else if(handguardsave == 3)
			{
				aac1textures[3] = (Texture2D)Resources.Load ("1aac_d");
			}
			else if(handguardsave == 4)
			{
				aac1textures[4] = (Texture2D)Resources.Load ("1aac_e");
			}
			}
			else
			{
			if(handguardsave == 0)
			{
				aac2textures[0] = (Texture2D)Resources.Load ("2aac_a");
			}
			else if(handguardsave == 1)
			{
				aac2textures[1] = (Texture2D)Resources.Load ("2aac_b");
			}
			else if(handguardsave == 2)
			{
				aac2textures[2] = (Texture2D)Resources.Load ("2aac_c");
			}
			else if(handguardsave == 3)
			{
				aac2textures[3] = (Texture2D)Resources.Load ("2aac_d");
			}
			else if(handguardsave == 4)
			{
				aac2textures[4] = (Texture2D)Resources.Load ("2aac_e");
			}
			}
	    }

            // Assignment runs in every scene, including 243, and covers hidden entries too. Each
            // saved index must be a valid position in its texture array or the read throws. A slot
            // not loaded in this call supplies whatever it already held.
            bodymaterial[0].GetComponent<Renderer>().material.mainTexture = aac1textures[bodysave];
            bodymaterial[1].GetComponent<Renderer>().material.mainTexture = aac1textures[bodysave];
            bodymaterial[3].GetComponent<Renderer>().material.mainTexture = aac1textures[bodysave];
            // Grip is bodymaterial entry 2 and uses gripsave, while entries 0, 1 and 3 use
            // bodysave. The two can show different slots of the same family.
            bodymaterial[2].GetComponent<Renderer>().material.mainTexture = aac1textures[gripsave];

            // Entry 0 and entries 1 to 3 read different families with the same handguardsave
            // index. This matches the loading branches above.
            handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = aac1textures[handguardsave];
            handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = aac2textures[handguardsave];
            handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = aac2textures[handguardsave];
            handguardmaterial[3].GetComponent<Renderer>().material.mainTexture = aac2textures[handguardsave];

            // With magazinesave 1 and entry 0 visible, aac1textures[1] was loaded but
            // magazinetextures[1] was not. Entries 1 to 3 then take whatever magazinetextures[1]
            // already held.
            magazinematerial[0].GetComponent<Renderer>().material.mainTexture = aac1textures[magazinesave];
            magazinematerial[1].GetComponent<Renderer>().material.mainTexture = magazinetextures[magazinesave];
            magazinematerial[2].GetComponent<Renderer>().material.mainTexture = magazinetextures[magazinesave];
            magazinematerial[3].GetComponent<Renderer>().material.mainTexture = magazinetextures[magazinesave];

            barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = aac1textures[barrelsave];
            barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = aac1textures[barrelsave];
            barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = aac1textures[barrelsave];

            // Every muzzle entry gets the same slot, so muzzle texture choice is a single index
            // for the whole group.
            muzzlematerial[0].GetComponent<Renderer>().material.mainTexture = aac2textures[muzzlesave];
            muzzlematerial[1].GetComponent<Renderer>().material.mainTexture = aac2textures[muzzlesave];
            muzzlematerial[2].GetComponent<Renderer>().material.mainTexture = aac2textures[muzzlesave];
            muzzlematerial[3].GetComponent<Renderer>().material.mainTexture = aac2textures[muzzlesave];
            muzzlematerial[4].GetComponent<Renderer>().material.mainTexture = aac2textures[muzzlesave];
            muzzlematerial[5].GetComponent<Renderer>().material.mainTexture = aac2textures[muzzlesave];

            // One sightssave index picks the slot in three families at once: aac1 for entries 0
            // and 6 to 8, sightstextures for 1 to 4, and thermaltextures for 5.
            sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = aac1textures[sightssave];
            sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
            sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
            sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
            sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
            sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = thermaltextures[sightssave];
            sightsmaterial[6].GetComponent<Renderer>().material.mainTexture = aac1textures[sightssave];
            sightsmaterial[7].GetComponent<Renderer>().material.mainTexture = aac1textures[sightssave];
            sightsmaterial[8].GetComponent<Renderer>().material.mainTexture = aac1textures[sightssave];

            // One bottomrailsave index selects the slot in all three bottom rail families. The
            // family per entry follows the fixed layout set out in Startbuild1.
            bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = handgriptextures[bottomrailsave];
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
            bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
            bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = aa2textures[bottomrailsave];
            bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
            bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = handgriptextures[bottomrailsave];
            bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
            bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
            bottomrailmaterial[17].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
            bottomrailmaterial[18].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
            bottomrailmaterial[19].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
            bottomrailmaterial[20].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
            bottomrailmaterial[21].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
            bottomrailmaterial[22].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
            bottomrailmaterial[23].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
            bottomrailmaterial[24].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
            bottomrailmaterial[25].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
            bottomrailmaterial[26].GetComponent<Renderer>().material.mainTexture = aa2textures[bottomrailsave];
            bottomrailmaterial[27].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
            bottomrailmaterial[28].GetComponent<Renderer>().material.mainTexture = handgriptextures[bottomrailsave];
            bottomrailmaterial[29].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
            bottomrailmaterial[30].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
            bottomrailmaterial[31].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
            bottomrailmaterial[32].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
            bottomrailmaterial[33].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
            bottomrailmaterial[34].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
            bottomrailmaterial[35].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
            bottomrailmaterial[36].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
            bottomrailmaterial[37].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
            bottomrailmaterial[38].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
            bottomrailmaterial[39].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
            bottomrailmaterial[40].GetComponent<Renderer>().material.mainTexture = aa2textures[bottomrailsave];
            bottomrailmaterial[41].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];

            // Side and top rails index the shared array with their own saved values. This is why
            // both were loaded into topsiderailtextures above.
            siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
            siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
            siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
            siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
            siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
            siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
            siderailmaterial[6].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
            siderailmaterial[7].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
            siderailmaterial[8].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];

            toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[toprailsave];
            toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[toprailsave];
            toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[toprailsave];
            toprailmaterial[3].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[toprailsave];
            toprailmaterial[4].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[toprailsave];
            toprailmaterial[5].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[toprailsave];
            toprailmaterial[6].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[toprailsave];
            toprailmaterial[7].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[toprailsave];
            toprailmaterial[8].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[toprailsave];

            // Entry 0 reads aac1 and entries 1 to 3 read aac2, both at buttstocksave, matching the
            // two buttstock loading checks.
            buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = aac1textures[buttstocksave];
            buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = aac2textures[buttstocksave];
            buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = aac2textures[buttstocksave];
            buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = aac2textures[buttstocksave];
		
		
		// Starting from white gives alpha 1. Only r, g and b are rewritten per part, so every tint
		// keeps full alpha. All three channels are set each time, so no channel carries over from
		// one part to the next.
		Color col;
		col = Color.white;
		
		// A part is tinted only if its red key exists and the colour is not (0, 0, 0), which
		// savegun copies for a colour never saved; that leaves the part untinted. The green and blue
		// keys are read without a HasKey check, so a missing one reads as 0.
		if(PlayerPrefs.HasKey(racknumber + "bodycolorr"))
		{ 
			// When colorsaved returns false this empty branch does nothing. The part keeps the
			// material colour it already had.
			if(!colorsaved(racknumber + "body"))
			{
				 
			}
			else
			{
				// Tinting runs after the textures are assigned, on the same per-renderer
				// materials. A tint set here is not undone by the texture step.
				col.r = PlayerPrefs.GetFloat(racknumber + "bodycolorr");
				col.g = PlayerPrefs.GetFloat(racknumber + "bodycolorg");
				col.b = PlayerPrefs.GetFloat(racknumber + "bodycolorb");
				changecolor(col,"body");
			}
		}
		// Each part follows the same pattern as body: check for the red key, call colorsaved, then
		// read three floats and pass them to changecolor under the matching piece name.
		if(PlayerPrefs.HasKey(racknumber + "muzzlecolorr"))
		{
			if(!colorsaved(racknumber + "muzzle"))
			{
				                
			}
			else
			{
				col.r = PlayerPrefs.GetFloat(racknumber + "muzzlecolorr");
				col.g = PlayerPrefs.GetFloat(racknumber + "muzzlecolorg");
				col.b = PlayerPrefs.GetFloat(racknumber + "muzzlecolorb");
				changecolor(col,"muzzle");
			}
		}
		if(PlayerPrefs.HasKey(racknumber + "buttstockcolorr"))
		{
			if(!colorsaved(racknumber + "buttstock"))
			{
				  
			}
			else
			{
				col.r = PlayerPrefs.GetFloat(racknumber + "buttstockcolorr");
				col.g = PlayerPrefs.GetFloat(racknumber + "buttstockcolorg");
				col.b = PlayerPrefs.GetFloat(racknumber + "buttstockcolorb");
				changecolor(col,"buttstock");
			}
		}
		if(PlayerPrefs.HasKey(racknumber + "sightscolorr"))
		{
			if(!colorsaved(racknumber + "sights"))
			{
				    
			}
			else
			{
				col.r = PlayerPrefs.GetFloat(racknumber + "sightscolorr");
				col.g = PlayerPrefs.GetFloat(racknumber + "sightscolorg");
				col.b = PlayerPrefs.GetFloat(racknumber + "sightscolorb");
				changecolor(col,"sights");
			}
		}
		// The piece name given to changecolor must match its string checks exactly. A mismatch
		// tints nothing, even though the colour was read.
		if(PlayerPrefs.HasKey(racknumber + "magazinecolorr"))
		{ if(!colorsaved(racknumber + "magazine"))
			{
				 
			}
			else
			{
				col.r = PlayerPrefs.GetFloat(racknumber + "magazinecolorr");
				col.g = PlayerPrefs.GetFloat(racknumber + "magazinecolorg");
				col.b = PlayerPrefs.GetFloat(racknumber + "magazinecolorb");
				changecolor(col,"magazine");
			}
		}
		if(PlayerPrefs.HasKey(racknumber + "bottomrailcolorr"))
		{ if(!colorsaved(racknumber + "bottomrail"))
			{
				 
			}
			else
			{
				col.r = PlayerPrefs.GetFloat(racknumber + "bottomrailcolorr");
				col.g = PlayerPrefs.GetFloat(racknumber + "bottomrailcolorg");
				col.b = PlayerPrefs.GetFloat(racknumber + "bottomrailcolorb");
				changecolor(col,"bottomrail");
			}
		}
		if(PlayerPrefs.HasKey(racknumber + "handguardcolorr"))
		{
			if(!colorsaved(racknumber + "handguard"))
			{
				
			}
			else
			{
				col.r = PlayerPrefs.GetFloat(racknumber + "handguardcolorr");
				col.g = PlayerPrefs.GetFloat(racknumber + "handguardcolorg");
				col.b = PlayerPrefs.GetFloat(racknumber + "handguardcolorb");
				changecolor(col,"handguard");
			}
		}
		if(PlayerPrefs.HasKey(racknumber + "siderailcolorr"))
		{
			if(!colorsaved(racknumber + "siderail"))
			{
				
			}
			else
			{
				col.r = PlayerPrefs.GetFloat(racknumber + "siderailcolorr");
				col.g = PlayerPrefs.GetFloat(racknumber + "siderailcolorg");
				col.b = PlayerPrefs.GetFloat(racknumber + "siderailcolorb");
				changecolor(col,"siderail");
			}
		}
		if(PlayerPrefs.HasKey(racknumber + "toprailcolorr"))
		{
			if(!colorsaved(racknumber + "toprail"))
			{
				
			}
			else
			{
				col.r = PlayerPrefs.GetFloat(racknumber + "toprailcolorr");
				col.g = PlayerPrefs.GetFloat(racknumber + "toprailcolorg");
				col.b = PlayerPrefs.GetFloat(racknumber + "toprailcolorb");
				changecolor(col,"toprail");
			}
		}   
		    if(PlayerPrefs.HasKey(racknumber + "barrelcolorr"))
		{
			if(!colorsaved(racknumber + "barrel"))
			{
				
			}
			else
			{
				col.r = PlayerPrefs.GetFloat(racknumber + "barrelcolorr");
				col.g = PlayerPrefs.GetFloat(racknumber + "barrelcolorg");
				col.b = PlayerPrefs.GetFloat(racknumber + "barrelcolorb");
				changecolor(col,"barrel");
			}
		}
		// Grip is tinted through bodymaterial entry 2 only. So applying it after body leaves body
		// entries 0, 1 and 3 as the body colour set them.
		if(PlayerPrefs.HasKey(racknumber + "gripcolorr"))
		{
			if(!colorsaved(racknumber + "grip"))
			{
				
			}
			else
			{
				// A missing green or blue key reads as 0 here. For example, a saved red of 1 with
				// no other keys gives pure red.
				col.r = PlayerPrefs.GetFloat(racknumber + "gripcolorr");
				col.g = PlayerPrefs.GetFloat(racknumber + "gripcolorg");
				col.b = PlayerPrefs.GetFloat(racknumber + "gripcolorb");
				changecolor(col,"grip");
			}
		}
    }
}
