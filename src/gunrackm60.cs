/*
 * Sets up one rack model's look: which mesh parts are shown, which texture variant each part uses,
 * and any saved tint. Start picks a build path from the scene index and a PlayerPrefs flag, then
 * sets scale and rotation for a few named scenes. Startbuild reads per-part visibility strings,
 * variant numbers and RGB floats from PlayerPrefs under a key prefix, loads the chosen sheets from
 * Resources, puts them on the parts and then calls changecolor for each part that has a saved
 * tint. Startbuild1 gives every part variant 0 of its sheet and reads no saved data.
 */
using UnityEngine;

/// <summary>
/// Works on the part arrays, texture arrays and save fields inherited from gunrackmain. Every fixed
/// index used below must exist in those arrays as they are filled on the object.
/// </summary>
public class gunrackm60 : gunrackmain {
	
	/// <summary>
	/// Scratch holder reused by each magazine step for the result of GetComponentsInChildren.
	/// Nothing reads it between calls.
	/// </summary>
	Component[] renderers;

	
	/// <summary>
	/// Unity calls this once before the first frame. Only scene index 178 builds the model here; in
	/// any other scene Start changes only the transform.
	/// </summary>
	public void Start()
	{
		// With the construct flag at 1, the saved setup is read with an empty prefix, so bare keys
		// such as "bodymaterialon" and "bodymaterial" are used.
		if(Application.loadedLevel == 178 && PlayerPrefs.GetInt("construct")==1)
		{
			Startbuild("");
		}
		else if(Application.loadedLevel == 178)
		{
			// Any other flag value, including a missing key (which GetInt reads as 0), gives the
			// default look with variant 0 on every part and leaves visibility as it is.
			Startbuild1("");
		}
		
		// The scene-name checks run after the build and only change scale and rotation, so they do
		// not depend on which build path ran.
		if(Application.loadedLevelName == "shootgunak47"){
			
			// Makes the model half again as large on each axis and turns it a quarter turn about
			// Y.
			transform.localScale = new Vector3(1.5f,1.5f,1.5f);
			transform.localEulerAngles = new Vector3(0,-90,0);
			
			
		}
	
		// Both named scenes share one pose: 1.7 times size and a 315 degree turn about Y.
		if(Application.loadedLevelName == "loadgun" || Application.loadedLevelName == "savegun"){
			
			transform.localScale = new Vector3(1.7f,1.7f,1.7f);
			transform.localEulerAngles = new Vector3(0,315,0);
			
			
		}
		
		
		
	}
	
	/// <summary>
	/// Tints every renderer of one part group with col. Reading Renderer.material gives each
	/// renderer its own material instance, so the tint does not reach other objects that share the
	/// material asset. A piece name that matches no branch changes nothing. Only the material
	/// colour changes; the texture stays, so calling this after the textures are set keeps both.
	/// </summary>
	public override void changecolor(Color col,string piece)
	{
	
		// The fixed indices set the sizes the arrays need: body 5 entries, front 6, muzzle 10,
		// buttstock 3, sights 6, magazine 4, bottom rail 25, handguard 4, side rail 6, top rail 1
		// and barrel 2.
		if(piece=="body")
		{
			bodymaterial[0].GetComponent<Renderer>().material.color = col;
			bodymaterial[1].GetComponent<Renderer>().material.color = col;
			bodymaterial[2].GetComponent<Renderer>().material.color = col;
			bodymaterial[3].GetComponent<Renderer>().material.color = col;
			bodymaterial[4].GetComponent<Renderer>().material.color = col;
		}
		else if(piece=="front")
		{
			frontmaterial[0].GetComponent<Renderer>().material.color = col;
			frontmaterial[1].GetComponent<Renderer>().material.color = col;
			frontmaterial[2].GetComponent<Renderer>().material.color = col;
			frontmaterial[3].GetComponent<Renderer>().material.color = col;
			frontmaterial[4].GetComponent<Renderer>().material.color = col;
			frontmaterial[5].GetComponent<Renderer>().material.color = col;
		}
		else if(piece=="muzzle")
		{
			muzzlematerial[0].GetComponent<Renderer>().material.color = col;
			muzzlematerial[1].GetComponent<Renderer>().material.color = col;
			muzzlematerial[2].GetComponent<Renderer>().material.color = col;
			muzzlematerial[3].GetComponent<Renderer>().material.color = col;
			muzzlematerial[4].GetComponent<Renderer>().material.color = col;
			muzzlematerial[5].GetComponent<Renderer>().material.color = col;
			muzzlematerial[6].GetComponent<Renderer>().material.color = col;
			muzzlematerial[7].GetComponent<Renderer>().material.color = col;
			muzzlematerial[8].GetComponent<Renderer>().material.color = col;
			muzzlematerial[9].GetComponent<Renderer>().material.color = col;
		}
		else if(piece=="buttstock")
		{
			buttstockmaterial[0].GetComponent<Renderer>().material.color = col;
			buttstockmaterial[1].GetComponent<Renderer>().material.color = col;
			buttstockmaterial[2].GetComponent<Renderer>().material.color = col;
		}
		else if(piece=="sights")
		{
			// The sights tint is also kept in sightscolor. No other group stores its tint on the
			// object as well as on its materials.
			sightscolor = col;
			sightsmaterial[0].GetComponent<Renderer>().material.color = col;
			sightsmaterial[1].GetComponent<Renderer>().material.color = col;
			sightsmaterial[2].GetComponent<Renderer>().material.color = col;
			sightsmaterial[3].GetComponent<Renderer>().material.color = col;
			sightsmaterial[4].GetComponent<Renderer>().material.color = col;
			sightsmaterial[5].GetComponent<Renderer>().material.color = col;
		}
		else if(piece=="magazine")
		{

			// Only entry 0's own renderer is tinted here, while Startbuild puts the texture on
			// every renderer beneath entry 0. Entries 2 and 3 follow.
			magazinematerial[0].GetComponent<Renderer>().material.color = col;
			magazinematerial[2].GetComponent<Renderer>().material.color = col;
			magazinematerial[3].GetComponent<Renderer>().material.color = col;

		}
		
		else if(piece=="bottomrail")
		{
			// All 25 bottom rail entries take this one tint, including the handgrip entries 0, 11
			// and 12, which carry a different sheet.
			bottomrailmaterial[0].GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[1].GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[2].GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[3].GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[4].GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[5].GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[6].GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[7].GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[8].GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[9].GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[10].GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[11].GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[12].GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[13].GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[14].GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[15].GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[16].GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[17].GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[18].GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[19].GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[20].GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[21].GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[22].GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[23].GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[24].GetComponent<Renderer>().material.color = col;
			
		}
		else if(piece=="handguard")
		{
			handguardmaterial[0].GetComponent<Renderer>().material.color = col;
			handguardmaterial[1].GetComponent<Renderer>().material.color = col;
			handguardmaterial[2].GetComponent<Renderer>().material.color = col;
			handguardmaterial[3].GetComponent<Renderer>().material.color = col;
		}
		else if(piece=="siderail")
		{
			siderailmaterial[0].GetComponent<Renderer>().material.color = col;
			siderailmaterial[1].GetComponent<Renderer>().material.color = col;
			siderailmaterial[2].GetComponent<Renderer>().material.color = col;
			siderailmaterial[3].GetComponent<Renderer>().material.color = col;
			siderailmaterial[4].GetComponent<Renderer>().material.color = col;
			siderailmaterial[5].GetComponent<Renderer>().material.color = col;
			
		}
		else if(piece=="toprail")
		{
			// The top rail group has one entry.
			toprailmaterial[0].GetComponent<Renderer>().material.color = col;
		}
		else if(piece=="barrel")
		{
			// Both barrel entries take the same tint.
			barrelmaterial[0].GetComponent<Renderer>().material.color = col;
			barrelmaterial[1].GetComponent<Renderer>().material.color = col;
		}
	}
	
	/// <summary>
	/// Gives every part variant 0 of its sheet. It reads nothing from PlayerPrefs, loads nothing
	/// from Resources and does not use racknumber. Each entry gets the same sheet here as in the
	/// assignment step of Startbuild, so if an entry moves to another sheet, both methods and the
	/// matching load test in Startbuild must change together. Visibility and colour are left as
	/// they are.
	/// </summary>
	public void Startbuild1(string racknumber)
	{	
		
		// Body entries 0 to 4 all use slot 0 of the body sheet.
		bodymaterial[0].GetComponent<Renderer>().material.mainTexture = m60textures[0];

		bodymaterial[1].GetComponent<Renderer>().material.mainTexture = m60textures[0];

		bodymaterial[2].GetComponent<Renderer>().material.mainTexture = m60textures[0];
		
		bodymaterial[3].GetComponent<Renderer>().material.mainTexture = m60textures[0];

		bodymaterial[4].GetComponent<Renderer>().material.mainTexture = m60textures[0];

		// Muzzle entries 0 and 5 use the body sheet, 4 and 9 the silencer sheet, and 1 to 3 and 6
		// to 8 the muzzle sheet.
		muzzlematerial[0].GetComponent<Renderer>().material.mainTexture = m60textures[0];

		muzzlematerial[1].GetComponent<Renderer>().material.mainTexture = muzzletextures[0];

		muzzlematerial[2].GetComponent<Renderer>().material.mainTexture = muzzletextures[0];

		muzzlematerial[3].GetComponent<Renderer>().material.mainTexture = muzzletextures[0];

		muzzlematerial[4].GetComponent<Renderer>().material.mainTexture = silencertextures[0];

		muzzlematerial[5].GetComponent<Renderer>().material.mainTexture = m60textures[0];

		muzzlematerial[6].GetComponent<Renderer>().material.mainTexture = muzzletextures[0];

		
		muzzlematerial[7].GetComponent<Renderer>().material.mainTexture = muzzletextures[0];

		muzzlematerial[8].GetComponent<Renderer>().material.mainTexture = muzzletextures[0];

		muzzlematerial[9].GetComponent<Renderer>().material.mainTexture = silencertextures[0];

		// Buttstock entry 0 uses the body sheet; entries 1 and 2 use the second sheet.
		buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = m60textures[0];

		buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = m602textures[0];

		buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = m602textures[0];

		
		// Sights entries 0 to 3 use the sights sheet, entry 4 the body sheet and entry 5 the
		// thermal sheet.
		sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = sightstextures[0];

		sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = sightstextures[0];

		sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = sightstextures[0];

		sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = sightstextures[0];

		sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = m60textures[0];

		sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = thermaltextures[0];
		
		

		// Magazine entry 0 can be made of several meshes, so every renderer in its hierarchy, its
		// own included, gets the sheet.
		renderers = magazinematerial[0].GetComponentsInChildren<Renderer>();
		foreach (Renderer  rend in renderers) {
			rend.material.mainTexture = magazinetextures[0];
		}

	
		// Entries 2 and 3 are single renderers and take the same magazine sheet.
		magazinematerial[2].GetComponent<Renderer>().material.mainTexture = magazinetextures[0];
		
		magazinematerial[3].GetComponent<Renderer>().material.mainTexture = magazinetextures[0];


		

		// Bottom rail entries 0, 11 and 12 use the handgrip sheet; every other entry from 1 to 24
		// uses the rail sheet.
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

		bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = handgriptextures[0];
		
		bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = handgriptextures[0];

		
		bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];

		bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];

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
		

		// Handguard entry 0 uses the body sheet; entries 1 to 3 use the second sheet.
		handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = m60textures[0];

		handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = m602textures[0];

		handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = m602textures[0];

		handguardmaterial[3].GetComponent<Renderer>().material.mainTexture = m602textures[0];
		


		
		// Front entries 0 to 3 use the body sheet; entries 4 and 5 use the second sheet.
		frontmaterial[0].GetComponent<Renderer>().material.mainTexture = m60textures[0];
		
		frontmaterial[1].GetComponent<Renderer>().material.mainTexture = m60textures[0];

		frontmaterial[2].GetComponent<Renderer>().material.mainTexture =m60textures[0];

		frontmaterial[3].GetComponent<Renderer>().material.mainTexture = m60textures[0];

		frontmaterial[4].GetComponent<Renderer>().material.mainTexture = m602textures[0];

		frontmaterial[5].GetComponent<Renderer>().material.mainTexture = m602textures[0];

		
		// All six side rail entries share one sheet.
		siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];

		siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];

		siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];

		siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];

		siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];

		siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];

		// The top rail and both barrel entries use the body sheet.
		toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = m60textures[0];

		barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = m60textures[0];

		barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = m60textures[0];

		
		

	}
	
	/// <summary>
	/// Rebuilds the saved look of the rack whose keys start with racknumber, in three stages that
	/// must stay in this order. Visibility comes first because the load step tests which renderers
	/// are enabled. Sheets are then loaded and assigned, and tints go last. A missing visibility
	/// string reads as empty and hides every entry of that group. A missing variant number reads as
	/// 0.
	/// </summary>
	public override void Startbuild(string racknumber)
	{
		
		// Each of the 53 passes is larger than every index used below and serves every group at
		// once. Each group is checked against its own length and for null slots, so a shorter
		// array simply drops out once i passes its end. Every pass looks up each group's string
		// again.
		for(int i = 0;i<53;i++)
		{
			if(i	<	buttstockmaterial.Length &&	null	!=	buttstockmaterial[i]) {
				// Each part has an "on" string with one character per renderer, and a "1" shows
				// that renderer. A string shorter than the array reads as "0" past its end.
				if (PlayerPrefs.GetString(racknumber + "buttstockmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
					buttstockmaterial[i].GetComponent<Renderer>().enabled = true;
				} else {
					buttstockmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			// Example with handguard string "1010": entries 0 and 2 are shown and 1 and 3 hidden.
			// For entry 4 the string pads to "10100" and reads "0", so entry 4 would be hidden.
			if(i	<	
				   handguardmaterial.Length &&	null	!=	handguardmaterial[i]) {
				if (PlayerPrefs.GetString(racknumber + "handguardmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
					handguardmaterial[i].GetComponent<Renderer>().enabled = true;
				} else {
					handguardmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if(i	<	
				   magazinematerial.Length &&	null	!=	magazinematerial[i]) {
				// A magazine entry switches every renderer beneath it, itself included, while the
				// other groups switch one renderer per entry.
				if (PlayerPrefs.GetString(racknumber + "magazinematerialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {

								renderers = magazinematerial[i].GetComponentsInChildren<Renderer>();
								foreach (Renderer  rend in renderers) {
									rend.enabled = true;
								}
				} else {

								renderers = magazinematerial[i].GetComponentsInChildren<Renderer>();
								foreach (Renderer  rend in renderers) {
									rend.enabled = false;
								}
				}
			}
			if(i	<	
				   bottomrailmaterial.Length &&	null	!=	bottomrailmaterial[i]) {
				if (PlayerPrefs.GetString(racknumber + "bottomrailmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
					bottomrailmaterial[i].GetComponent<Renderer>().enabled = true;
				} else {
					bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if(i	<	
				   sightsmaterial.Length &&	null	!=	sightsmaterial[i]) {
				if (PlayerPrefs.GetString(racknumber + "sightsmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
					sightsmaterial[i].GetComponent<Renderer>().enabled = true;
					// Passes go upward, so sightsnumber ends as the highest visible sights index.
					// When no sights entry is visible, it keeps its earlier value.
					sightsnumber = i;
				} else {
					sightsmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if(i	<	
				   siderailmaterial.Length &&	null	!=	siderailmaterial[i]) {
				if (PlayerPrefs.GetString(racknumber + "siderailmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
					siderailmaterial[i].GetComponent<Renderer>().enabled = true;
				} else {
					siderailmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if(i	<	
				   toprailmaterial.Length &&	null	!=	toprailmaterial[i]) {
				if (PlayerPrefs.GetString(racknumber + "toprailmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
					toprailmaterial[i].GetComponent<Renderer>().enabled = true;
				} else {
					toprailmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if(i	<	
				   barrelmaterial.Length &&	null	!=	barrelmaterial[i]) {
				if (PlayerPrefs.GetString(racknumber + "barrelmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
					barrelmaterial[i].GetComponent<Renderer>().enabled = true;
				} else {
					barrelmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if(i	<	
				   bodymaterial.Length &&	null	!=	bodymaterial[i]) {
				if (PlayerPrefs.GetString(racknumber + "bodymaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
					bodymaterial[i].GetComponent<Renderer>().enabled = true;
				} else {
					bodymaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if(i	<	
				   muzzlematerial.Length &&	null	!=	muzzlematerial[i]) {
				if (PlayerPrefs.GetString(racknumber + "muzzlematerialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
					muzzlematerial[i].GetComponent<Renderer>().enabled = true;
				} else {
					muzzlematerial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if(i	<	
				   frontmaterial.Length &&	null	!=	frontmaterial[i]) {
				if (PlayerPrefs.GetString(racknumber + "frontmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
					frontmaterial[i].GetComponent<Renderer>().enabled = true;
				} else {
					frontmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
		}
		
		
		// Per-part variant numbers. Each is used below as an index into the texture arrays. The
		// load step fills only slots 0 to 4, so each number is meant to stay in that range.
		bodysave = PlayerPrefs.GetInt(racknumber + "bodymaterial");
		
		buttstocksave = PlayerPrefs.GetInt (racknumber + "buttstockmaterial");
		
		handguardsave = PlayerPrefs.GetInt (racknumber + "handguardmaterial");
		
		magazinesave = PlayerPrefs.GetInt (racknumber + "magazinematerial");
		
		bottomrailsave = PlayerPrefs.GetInt(racknumber + "bottomrailmaterial");
		
		sightssave = PlayerPrefs.GetInt(racknumber + "sightsmaterial");
		
		siderailsave = PlayerPrefs.GetInt(racknumber + "siderailmaterial");
		
		toprailsave = PlayerPrefs.GetInt(racknumber + "toprailmaterial");
		
		barrelsave = PlayerPrefs.GetInt(racknumber + "barrelmaterial");
		
		muzzlesave = PlayerPrefs.GetInt(racknumber + "muzzlematerial");
		
		frontsave = PlayerPrefs.GetInt(racknumber + "frontmaterial");
		
			// This test encloses every load block down to the front part. In scene 178 nothing is
			// loaded and the arrays keep what they already hold, but the assignment step after the
			// enclosed block still runs in every scene.
			if(Application.loadedLevel != 178)
			{
		
			// Each chain loads one texture from Resources into the slot that matches the saved
			// number and leaves the other slots alone; a number outside 0 to 4 loads nothing. The
			// body sheet is loaded without any visibility test.
			if (bodysave == 0) {
				
				m60textures[0] = (Texture2D)Resources.Load("m60_a");
				
			}
			else if (bodysave == 1) {
				
				m60textures[1] = (Texture2D)Resources.Load("m60_b");
			}

			else if (bodysave == 2){
				
				m60textures[2] = (Texture2D)Resources.Load("m60_c");
			}
	

			else if (bodysave == 3){
				
				m60textures[3] = (Texture2D)Resources.Load("m60_d");
			}

			else if (bodysave == 4){
				
				m60textures[4] = (Texture2D)Resources.Load("m60_e");
			}
			
			// Buttstock entry 0 draws from the body sheet, so this can fill a second body slot.
			// For example, bodysave 1 and buttstocksave 3 fill slots 1 and 3, and each part later
			// reads its own slot.
			if(buttstockmaterial[0].GetComponent<Renderer>().enabled == true){
				
				if (buttstocksave == 0) {
					
					m60textures[0] = (Texture2D)Resources.Load("m60_a");
					
				}
				else if (buttstocksave == 1) {
					
					m60textures[1] = (Texture2D)Resources.Load("m60_b");
				}

				else if (buttstocksave == 2){
					
					m60textures[2] = (Texture2D)Resources.Load("m60_c");
				}
				

				else if (buttstocksave == 3){
					
					m60textures[3] = (Texture2D)Resources.Load("m60_d");
				}

				else if (buttstocksave == 4){
					
					m60textures[4] = (Texture2D)Resources.Load("m60_e");
				}
			}

			// Buttstock entries 1 and 2 draw from the second sheet, loaded under the same variant
			// number.
			if(buttstockmaterial[1].GetComponent<Renderer>().enabled == true	||	buttstockmaterial[2].GetComponent<Renderer>().enabled == true){
				
				if (buttstocksave == 0) {
					
					m602textures[0] = (Texture2D)Resources.Load("2m60_a");
					
				}
				else if (buttstocksave == 1) {
					
					m602textures[1] = (Texture2D)Resources.Load("2m60_b");
				}
				
				else if (buttstocksave == 2){
					
					m602textures[2] = (Texture2D)Resources.Load("2m60_c");
				}
				
				
				else if (buttstocksave == 3){
					
					m602textures[3] = (Texture2D)Resources.Load("2m60_d");
				}
				
				else if (buttstocksave == 4){
					
					m602textures[4] = (Texture2D)Resources.Load("2m60_e");
				}
			}
			// Muzzle entries 0 and 5 are the body-sheet entries, which matches the assignment
			// further down.
			if(
				muzzlematerial[0].GetComponent<Renderer>().enabled == true ||
				muzzlematerial[5].GetComponent<Renderer>().enabled == true
				){
			if (muzzlesave == 0) {
				
				m60textures[0] = (Texture2D)Resources.Load("m60_a");
				
			}
			else if (muzzlesave == 1) {
				
				m60textures[1] = (Texture2D)Resources.Load("m60_b");
			}

			else if (muzzlesave == 2){
				
				m60textures[2] = (Texture2D)Resources.Load("m60_c");
			}

			else if (muzzlesave == 3){
				
				m60textures[3] = (Texture2D)Resources.Load("m60_d");
			}

			else if (muzzlesave == 4){
				
				m60textures[4] = (Texture2D)Resources.Load("m60_e");
			}
				
		}
			
			// Muzzle entries 4 and 9 are the silencer entries.
			if(muzzlematerial[4].GetComponent<Renderer>().enabled == true ||
				muzzlematerial[9].GetComponent<Renderer>().enabled == true
				){
			if (muzzlesave == 0) {
				
				silencertextures[0] = (Texture2D)Resources.Load("mm_silencer_a");
				
			}
			else if (muzzlesave == 1) {
				
				silencertextures[1] = (Texture2D)Resources.Load("m60_silencer_b");
			}

			else if (muzzlesave == 2){
				
				silencertextures[2] = (Texture2D)Resources.Load("m60_silencer_c");
			}
		
			else if (muzzlesave == 3){
				
				silencertextures[3] = (Texture2D)Resources.Load("m60_silencer_d");
			}

			else if (muzzlesave == 4){
				
				silencertextures[4] = (Texture2D)Resources.Load("m60_silencer_e");
			}
		}
			
			// The other six muzzle entries share the muzzle sheet, and any one of them being
			// visible loads it.
			if(muzzlematerial[1].GetComponent<Renderer>().enabled == true ||
				muzzlematerial[2].GetComponent<Renderer>().enabled == true ||
				muzzlematerial[3].GetComponent<Renderer>().enabled == true ||
				muzzlematerial[6].GetComponent<Renderer>().enabled == true ||
				muzzlematerial[7].GetComponent<Renderer>().enabled == true ||
				muzzlematerial[8].GetComponent<Renderer>().enabled == true
				
				){
				if (muzzlesave == 0) {
					
					muzzletextures[0] = (Texture2D)Resources.Load("muzzle_a");
					
				}
				else if (muzzlesave == 1) {
					
					muzzletextures[1] = (Texture2D)Resources.Load("m60_muzzle_b");
				}

				else if (muzzlesave == 2){
					
					muzzletextures[2] = (Texture2D)Resources.Load("m60_muzzle_c");
				}
				

				else if (muzzlesave == 3){
					
					muzzletextures[3] = (Texture2D)Resources.Load("m60_muzzle_d");
				}
			
				else if (muzzlesave == 4){
					
					muzzletextures[4] = (Texture2D)Resources.Load("m60_muzzle_e");
				}

}
			
		// Sights follow the split set in Startbuild1: entries 0 to 3, then entry 4, then entry 5.
		// Each sheet is loaded only when an entry that uses it is shown.
		if(sightsmaterial[0].GetComponent<Renderer>().enabled == true ||
				sightsmaterial[1].GetComponent<Renderer>().enabled == true ||
				sightsmaterial[2].GetComponent<Renderer>().enabled == true ||
				sightsmaterial[3].GetComponent<Renderer>().enabled == true  
					){
			if (sightssave == 0) {
				
				sightstextures[0] = (Texture2D)Resources.Load("mm_sights_a");
				
			}
			else if (sightssave == 1) {
				
				sightstextures[1] = (Texture2D)Resources.Load("m60_sights_b");
			}

			else if (sightssave == 2){
				
				sightstextures[2] = (Texture2D)Resources.Load("m60_sights_c");
			}

			else if (sightssave == 3){
				
				sightstextures[3] = (Texture2D)Resources.Load("m60_sights_d");
			}

			else if (sightssave == 4){
				
				sightstextures[4] = (Texture2D)Resources.Load("m60_sights_e");
			}
}
		// Sights entry 4 uses the body sheet under the sights variant number.
		if(sightsmaterial[4].GetComponent<Renderer>().enabled == true){
			if (sightssave == 0) {
				
				m60textures[0] = (Texture2D)Resources.Load("m60_a");
				
			}
			else if (sightssave == 1) {
				
				m60textures[1] = (Texture2D)Resources.Load("m60_b");
			}

			else if (sightssave == 2){
				
				m60textures[2] = (Texture2D)Resources.Load("m60_c");
			}

			else if (sightssave == 3){
				
				m60textures[3] = (Texture2D)Resources.Load("m60_d");
			}

			else if (sightssave == 4){
				
				m60textures[4] = (Texture2D)Resources.Load("m60_e");
			}
		}
		// Sights entry 5 alone uses the thermal sheet.
		if(sightsmaterial[5].GetComponent<Renderer>().enabled == true){
			if (sightssave == 0) {
				
				thermaltextures[0] = (Texture2D)Resources.Load("mm_thermal_a");
				
			}
			else if (sightssave == 1) {
				
				thermaltextures[1] = (Texture2D)Resources.Load("m60_thermal_b");
			}

			else if (sightssave == 2){
				
				thermaltextures[2] = (Texture2D)Resources.Load("m60_thermal_c");
			}

			else if (sightssave == 3){
				
				thermaltextures[3] = (Texture2D)Resources.Load("m60_thermal_d");
			}

			else if (sightssave == 4){
				
				thermaltextures[4] = (Texture2D)Resources.Load("m60_thermal_e");
			}
		}
		
	
			// The magazine sheet is loaded whether or not any magazine entry is visible.
			if (magazinesave == 0) {
				
				magazinetextures[0] = (Texture2D)Resources.Load("m60_magazine_a");
				
			}
			else if (magazinesave == 1) {
				
				magazinetextures[1] = (Texture2D)Resources.Load("m60_magazine_b");
			}

			else if (magazinesave == 2){
				
				magazinetextures[2] = (Texture2D)Resources.Load("m60_magazine_c");
			}

			else if (magazinesave == 3){
				
				magazinetextures[3] = (Texture2D)Resources.Load("m60_magazine_d");
			}

			else if (magazinesave == 4){
				
				magazinetextures[4] = (Texture2D)Resources.Load("m60_magazine_e");
			}
		

			// Either barrel entry being visible loads the body-sheet slot for barrelsave.
			if (barrelmaterial[0].GetComponent<Renderer>().enabled == true  || barrelmaterial[1].GetComponent<Renderer>().enabled == true){
				if (barrelsave == 0) {
					
					m60textures[0] = (Texture2D)Resources.Load("m60_a");
					
				}
				else if (barrelsave == 1) {
					
					m60textures[1] = (Texture2D)Resources.Load("m60_b");
				}

				else if (barrelsave == 2){
					
					m60textures[2] = (Texture2D)Resources.Load("m60_c");
				}

				else if (barrelsave == 3){
					
					m60textures[3] = (Texture2D)Resources.Load("m60_d");
				}

				else if (barrelsave == 4){
					
					m60textures[4] = (Texture2D)Resources.Load("m60_e");
				}
				
			}



			// When any handgrip entry is visible, the handgrip set is loaded. The rail set is loaded
			// separately when any rail entry is visible.
			if(bottomrailmaterial[0].GetComponent<Renderer>().enabled == true    ||  	
				bottomrailmaterial[11].GetComponent<Renderer>().enabled == true   ||  
				bottomrailmaterial[12].GetComponent<Renderer>().enabled == true
				)
			{
			// One number, bottomrailsave, picks the slot in both the handgrip sheet and the rail
			// sheet.
			if (bottomrailsave == 0) {
				
				handgriptextures[0] = (Texture2D)Resources.Load("mm_handgrip_a");
				
			}
			else if (bottomrailsave == 1) {
				
				handgriptextures[1] = (Texture2D)Resources.Load("m60_handgrip_b");
			}

			else if (bottomrailsave == 2){
				
				handgriptextures[2] = (Texture2D)Resources.Load("m60_handgrip_c");
			}

			else if (bottomrailsave == 3){
				
				handgriptextures[3] = (Texture2D)Resources.Load("m60_handgrip_d");
			}

			else if (bottomrailsave == 4){
				
				handgriptextures[4] = (Texture2D)Resources.Load("m60_handgrip_e");
			}
			}

			// Entries 11 and 12 are left out of this test because they use the handgrip sheet
			// checked above.
			if(bottomrailmaterial[1].GetComponent<Renderer>().enabled == true    ||  
			bottomrailmaterial[2].GetComponent<Renderer>().enabled == true    ||  
			bottomrailmaterial[3].GetComponent<Renderer>().enabled == true    ||  
			bottomrailmaterial[4].GetComponent<Renderer>().enabled == true    ||  
			bottomrailmaterial[5].GetComponent<Renderer>().enabled == true    ||  
			bottomrailmaterial[6].GetComponent<Renderer>().enabled == true    ||  
			bottomrailmaterial[7].GetComponent<Renderer>().enabled == true    ||  
			bottomrailmaterial[8].GetComponent<Renderer>().enabled == true    ||  
			bottomrailmaterial[9].GetComponent<Renderer>().enabled == true    ||  
			bottomrailmaterial[10].GetComponent<Renderer>().enabled == true   ||  
			bottomrailmaterial[13].GetComponent<Renderer>().enabled == true   ||  
			bottomrailmaterial[14].GetComponent<Renderer>().enabled == true   ||  
			bottomrailmaterial[15].GetComponent<Renderer>().enabled == true   ||  
			bottomrailmaterial[16].GetComponent<Renderer>().enabled == true   ||  
			bottomrailmaterial[17].GetComponent<Renderer>().enabled == true   ||  
			bottomrailmaterial[18].GetComponent<Renderer>().enabled == true   ||  
			bottomrailmaterial[19].GetComponent<Renderer>().enabled == true   ||  
			bottomrailmaterial[20].GetComponent<Renderer>().enabled == true   ||  
			bottomrailmaterial[21].GetComponent<Renderer>().enabled == true   ||  
			bottomrailmaterial[22].GetComponent<Renderer>().enabled == true   ||  
			bottomrailmaterial[23].GetComponent<Renderer>().enabled == true   ||  
			bottomrailmaterial[24].GetComponent<Renderer>().enabled == true){

			if (bottomrailsave == 0) {
				
				bottomrailtextures[0] = (Texture2D)Resources.Load("mm_bottomrail_a");
				
			}
			else if (bottomrailsave == 1) {
				
				bottomrailtextures[1] = (Texture2D)Resources.Load("m60_bottomrail_b");
			}

			else if (bottomrailsave == 2){
				
				bottomrailtextures[2] = (Texture2D)Resources.Load("m60_bottomrail_c");
			}

			else if (bottomrailsave == 3){
				
				bottomrailtextures[3] = (Texture2D)Resources.Load("m60_bottomrail_d");
			}
			else if (bottomrailsave == 4){
				
				bottomrailtextures[4] = (Texture2D)Resources.Load("m60_bottomrail_e");
			}
		}

		// Any visible side rail entry loads the shared side rail sheet.
		if(siderailmaterial[0].GetComponent<Renderer>().enabled == true  ||  
			siderailmaterial[1].GetComponent<Renderer>().enabled == true ||  
			siderailmaterial[2].GetComponent<Renderer>().enabled == true ||  
			siderailmaterial[3].GetComponent<Renderer>().enabled == true ||  
			siderailmaterial[4].GetComponent<Renderer>().enabled == true ||  
			siderailmaterial[5].GetComponent<Renderer>().enabled == true )
			{
			if (siderailsave == 0) {
				
				topsiderailtextures[0] = (Texture2D)Resources.Load("mm_side_top_rail_a");
				
			}
			else if (siderailsave == 1) {
				
				topsiderailtextures[1] = (Texture2D)Resources.Load("m60_side_top_rail_b");
			}

			else if (siderailsave == 2){
				
				topsiderailtextures[2] = (Texture2D)Resources.Load("m60_side_top_rail_c");
			}

			else if (siderailsave == 3){
				
				topsiderailtextures[3] = (Texture2D)Resources.Load("m60_side_top_rail_d");
			}
			else if (siderailsave == 4){
				
				topsiderailtextures[4] = (Texture2D)Resources.Load("m60_side_top_rail_e");
			}
			}
		// The top rail uses the body sheet under its own variant number.
		if(toprailmaterial[0].GetComponent<Renderer>().enabled == true ){
		if (toprailsave == 0) {
				
				m60textures[0] = (Texture2D)Resources.Load("m60_a");
				
			}
			else if (toprailsave == 1) {
				
				m60textures[1] = (Texture2D)Resources.Load("m60_b");
			}

			else if (toprailsave == 2){
				
				m60textures[2] = (Texture2D)Resources.Load("m60_c");
			}

			else if (toprailsave == 3){
				
				m60textures[3] = (Texture2D)Resources.Load("m60_d");
			}

			else if (toprailsave == 4){
				
				m60textures[4] = (Texture2D)Resources.Load("m60_e");
			}
}
		// As with the bottom rail, entry 0 on the handguard and the entries using the second
		// sheet each load their own sheet when visible.
		if(handguardmaterial[0].GetComponent<Renderer>().enabled == true  
	){
			// A visible handguard entry 0 loads the body-sheet slot for handguardsave.
			if (handguardsave == 0) {
				
				m60textures[0] = (Texture2D)Resources.Load("m60_a");
				
			}
			else if (handguardsave == 1) {
				
				m60textures[1] = (Texture2D)Resources.Load("m60_b");
			}

			else if (handguardsave == 2){
				
				m60textures[2] = (Texture2D)Resources.Load("m60_c");
			}

			else if (handguardsave == 3){
				
				m60textures[3] = (Texture2D)Resources.Load("m60_d");
			}

			else if (handguardsave == 4){
				
				m60textures[4] = (Texture2D)Resources.Load("m60_e");
			}
}

		if(handguardmaterial[1].GetComponent<Renderer>().enabled == true  ||  
				handguardmaterial[2].GetComponent<Renderer>().enabled == true  ||
				handguardmaterial[3].GetComponent<Renderer>().enabled == true ||
				handguardmaterial[4].GetComponent<Renderer>().enabled == true )
			
		{
			if (handguardsave == 0) {
				
				m602textures[0] = (Texture2D)Resources.Load("2m60_a");
				
			}
			else if (handguardsave == 1) {
				
				m602textures[1] = (Texture2D)Resources.Load("2m60_b");
			}

			else if (handguardsave == 2){
				
				m602textures[2] = (Texture2D)Resources.Load("2m60_c");
			}

			else if (handguardsave == 3){
				
				m602textures[3] = (Texture2D)Resources.Load("2m60_d");
			}

			else if (handguardsave == 4){
				
				m602textures[4] = (Texture2D)Resources.Load("2m60_e");
			}
			}
		// The front part follows the same rule: entries 0 to 3 and entries 4 and 5 each load
		// their own sheet when visible.
		if(
			frontmaterial[0].GetComponent<Renderer>().enabled == true  ||  
			frontmaterial[1].GetComponent<Renderer>().enabled == true  ||
			frontmaterial[2].GetComponent<Renderer>().enabled == true ||
			frontmaterial[3].GetComponent<Renderer>().enabled == true 
			)
		{
			// Each of the four front entries that use the body sheet is enough to load it.
			if (frontsave == 0) {
				
				m60textures[0] = (Texture2D)Resources.Load("m60_a");
				
			}
			else if (frontsave == 1) {
				
				m60textures[1] = (Texture2D)Resources.Load("m60_b");
			}

			else if (frontsave == 2){
				
				m60textures[2] = (Texture2D)Resources.Load("m60_c");
			}

			else if (frontsave == 3){
				
				m60textures[3] = (Texture2D)Resources.Load("m60_d");
			}

			else if (frontsave == 4){
				
				m60textures[4] = (Texture2D)Resources.Load("m60_e");
			}
}
		if(frontmaterial[4].GetComponent<Renderer>().enabled == true  ||  
				frontmaterial[5].GetComponent<Renderer>().enabled == true
				)
		{
			// Front entries 4 and 5 load the second sheet under frontsave.
			if (frontsave == 0) {
				
				m602textures[0] = (Texture2D)Resources.Load("2m60_a");
				
			}
			else if (frontsave == 1) {
				
				m602textures[1] = (Texture2D)Resources.Load("2m60_b");
			}
			
			else if (frontsave == 2){
				
				m602textures[2] = (Texture2D)Resources.Load("2m60_c");
			}
			
			else if (frontsave == 3){
				
				m602textures[3] = (Texture2D)Resources.Load("2m60_d");
			}
			
			else if (frontsave == 4){
				
				m602textures[4] = (Texture2D)Resources.Load("2m60_e");
			}
			}
			
			}
		
		
		
		
		// Each entry reads the slot for its part's saved number from the same sheet it gets in
		// Startbuild1. A slot the load step did not fill holds whatever the array already had.
		bodymaterial[0].GetComponent<Renderer>().material.mainTexture = m60textures[bodysave];
		
		bodymaterial[1].GetComponent<Renderer>().material.mainTexture = m60textures[bodysave];
		
		bodymaterial[2].GetComponent<Renderer>().material.mainTexture = m60textures[bodysave];
		
		bodymaterial[3].GetComponent<Renderer>().material.mainTexture = m60textures[bodysave];
		
		bodymaterial[4].GetComponent<Renderer>().material.mainTexture = m60textures[bodysave];
		
		// Example: with muzzlesave 2, entries 0 and 5 get slot 2 of the body sheet, 4 and 9 slot 2
		// of the silencer sheet, and the rest slot 2 of the muzzle sheet.
		muzzlematerial[0].GetComponent<Renderer>().material.mainTexture = m60textures[muzzlesave];
		
		muzzlematerial[1].GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];
		
		muzzlematerial[2].GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];
		
		muzzlematerial[3].GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];
		
		muzzlematerial[4].GetComponent<Renderer>().material.mainTexture = silencertextures[muzzlesave];
		
		muzzlematerial[5].GetComponent<Renderer>().material.mainTexture = m60textures[muzzlesave];
		
		muzzlematerial[6].GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];
		
		muzzlematerial[7].GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];
		
		muzzlematerial[8].GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];
		
		muzzlematerial[9].GetComponent<Renderer>().material.mainTexture = silencertextures[muzzlesave];
		
		// The buttstock number indexes two arrays: the body sheet for entry 0 and the second sheet
		// for entries 1 and 2.
		buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = m60textures[buttstocksave];
		
		buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = m602textures[buttstocksave];
		
		buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = m602textures[buttstocksave];
		
		// One sights number picks the slot in three arrays: the sights sheet, the body sheet and
		// the thermal sheet.
		sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		
		sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		
		sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		
		sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];

		sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = m60textures[sightssave];

		sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = thermaltextures[sightssave];

		

		// As in Startbuild1, every renderer beneath magazine entry 0 takes the sheet, whether or
		// not it is visible.
		renderers = magazinematerial[0].GetComponentsInChildren<Renderer>();
		foreach (Renderer  rend in renderers) {
			rend.material.mainTexture = magazinetextures[magazinesave];
		}
		
		magazinematerial[2].GetComponent<Renderer>().material.mainTexture = magazinetextures[magazinesave];
		
		magazinematerial[3].GetComponent<Renderer>().material.mainTexture = magazinetextures[magazinesave];

		


		// The handgrip entries 0, 11 and 12 read the handgrip sheet; the rest read the rail sheet,
		// all at the bottom rail's slot.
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
		
		bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = handgriptextures[bottomrailsave];
		
		bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = handgriptextures[bottomrailsave];
		
		bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		
		bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		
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
		
		// The handguard splits between the body sheet and the second sheet in the same way as its
		// load step.
		handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = m60textures[handguardsave];
		
		handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = m602textures[handguardsave];
		
		handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = m602textures[handguardsave];
		
		handguardmaterial[3].GetComponent<Renderer>().material.mainTexture = m602textures[handguardsave];
		
		
		
		// Front entries 0 to 3 and 4 to 5 read their two sheets at the front part's slot.
		frontmaterial[0].GetComponent<Renderer>().material.mainTexture = m60textures[frontsave];
		
		frontmaterial[1].GetComponent<Renderer>().material.mainTexture = m60textures[frontsave];
		
		frontmaterial[2].GetComponent<Renderer>().material.mainTexture =m60textures[frontsave];
		
		frontmaterial[3].GetComponent<Renderer>().material.mainTexture = m60textures[frontsave];
		
		frontmaterial[4].GetComponent<Renderer>().material.mainTexture = m602textures[frontsave];
		
		frontmaterial[5].GetComponent<Renderer>().material.mainTexture = m602textures[frontsave];
		
		
		// All six side rail entries read one slot of the shared sheet.
		siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
		
		siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
		
		siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
		
		siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
		
		siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
		
		siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
		
		// The top rail and barrel entries read the body sheet, each at its own part's slot.
		toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = m60textures[toprailsave];
		
		barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = m60textures[barrelsave];
		
		barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = m60textures[barrelsave];

		
		// Starts as white; col is replaced only inside a branch that finds a saved tint, and each
		// branch builds its own colour.
		Color col = Color.white;
		
		// A tint is restored only when the red key exists and is non-zero. The green and blue keys
		// are then read with no check, giving 0 when missing, and alpha is always 1. Example: a
		// saved (0, 0.5, 1) is not restored, while (0.2, 0, 0) gives a dark red.
		if(
			
		PlayerPrefs.HasKey(racknumber + "bodycolorr") &&	
		PlayerPrefs.GetFloat(racknumber + "bodycolorr") !=		0	
				   
	){
			
			col = new Color(PlayerPrefs.GetFloat(racknumber + "bodycolorr"),PlayerPrefs.GetFloat(racknumber + "bodycolorg"),PlayerPrefs.GetFloat(racknumber + "bodycolorb"),1);
			
			// The tint goes onto materials that already carry the chosen sheet, so the part keeps
			// both texture and colour.
			changecolor(col,"body");
		}  
		
		if(
			
			PlayerPrefs.HasKey(racknumber + "muzzlecolorr") &&	
			PlayerPrefs.GetFloat(racknumber + "muzzlecolorr") !=		0	
			
			){
			
			col = new Color(PlayerPrefs.GetFloat(racknumber + "muzzlecolorr"),PlayerPrefs.GetFloat(racknumber + "muzzlecolorg"),PlayerPrefs.GetFloat(racknumber + "muzzlecolorb"),1);
			
			// The muzzle tint covers all ten muzzle entries, whichever sheet each one uses.
			changecolor(col,"muzzle");
		}
		
		
		
		
		if(
			
			PlayerPrefs.HasKey(racknumber + "buttstockcolorr") &&	
			PlayerPrefs.GetFloat(racknumber + "buttstockcolorr") !=		0	
			
			){
			
			col = new Color(PlayerPrefs.GetFloat(racknumber + "buttstockcolorr"),PlayerPrefs.GetFloat(racknumber + "buttstockcolorg"),PlayerPrefs.GetFloat(racknumber + "buttstockcolorb"),1);
			
			// The buttstock tint covers entries on both the body sheet and the second sheet.
			changecolor(col,"buttstock");
		}
		
		
		
		
		if(
			
			PlayerPrefs.HasKey(racknumber + "sightscolorr") &&	
			PlayerPrefs.GetFloat(racknumber + "sightscolorr") !=		0	
			
			
			){
			
			col = new Color(PlayerPrefs.GetFloat(racknumber + "sightscolorr"),PlayerPrefs.GetFloat(racknumber + "sightscolorg"),PlayerPrefs.GetFloat(racknumber + "sightscolorb"),1);
			
			// Sending sights through changecolor also stores the tint in sightscolor.
			changecolor(col,"sights");
		}
		
		
		if(
			
			PlayerPrefs.HasKey(racknumber + "magazinecolorr") &&	
			PlayerPrefs.GetFloat(racknumber + "magazinecolorr") !=		0	
			
			){
			
			col = new Color(PlayerPrefs.GetFloat(racknumber + "magazinecolorr"),PlayerPrefs.GetFloat(racknumber + "magazinecolorg"),PlayerPrefs.GetFloat(racknumber + "magazinecolorb"),1);
			
			// The magazine tint reaches entry 0's own renderer and entries 2 and 3, not the child
			// renderers beneath entry 0.
			changecolor(col,"magazine");
		}
		
		
		
		
		if(
			
			PlayerPrefs.HasKey(racknumber + "bottomrailcolorr") &&	
			PlayerPrefs.GetFloat(racknumber + "bottomrailcolorr") !=		0	
			
			
			){
			
			col = new Color(PlayerPrefs.GetFloat(racknumber + "bottomrailcolorr"),PlayerPrefs.GetFloat(racknumber + "bottomrailcolorg"),PlayerPrefs.GetFloat(racknumber + "bottomrailcolorb"),1);
			
			// One bottom rail tint also covers the handgrip entries.
			changecolor(col,"bottomrail");
		}
		
		
		
		
		
		
		
		if(
			
			PlayerPrefs.HasKey(racknumber + "handguardcolorr") &&	
			PlayerPrefs.GetFloat(racknumber + "handguardcolorr") !=		0	
			
			
			){
			
			col = new Color(PlayerPrefs.GetFloat(racknumber + "handguardcolorr"),PlayerPrefs.GetFloat(racknumber + "handguardcolorg"),PlayerPrefs.GetFloat(racknumber + "handguardcolorb"),1);
			
			// The handguard tint covers its four entries across both sheets.
			changecolor(col,"handguard");
		}
		
		
		
		
		if(
			
			PlayerPrefs.HasKey(racknumber + "siderailcolorr") &&	
			PlayerPrefs.GetFloat(racknumber + "siderailcolorr") !=		0	
			
			
			){
			
			col = new Color(PlayerPrefs.GetFloat(racknumber + "siderailcolorr"),PlayerPrefs.GetFloat(racknumber + "siderailcolorg"),PlayerPrefs.GetFloat(racknumber + "siderailcolorb"),1);
			
			changecolor(col,"siderail");
		}
		
		
		
		
		
		if(
			
			PlayerPrefs.HasKey(racknumber + "toprailcolorr") &&	
			PlayerPrefs.GetFloat(racknumber + "toprailcolorr") !=		0	
			
			
			){
			
			col = new Color(PlayerPrefs.GetFloat(racknumber + "toprailcolorr"),PlayerPrefs.GetFloat(racknumber + "toprailcolorg"),PlayerPrefs.GetFloat(racknumber + "toprailcolorb"),1);
			
			changecolor(col,"toprail");
		}
		
		
		if(
			
			PlayerPrefs.HasKey(racknumber + "barrelcolorr") &&	
			PlayerPrefs.GetFloat(racknumber + "barrelcolorr") !=		0	
			
			
			){
			
			col = new Color(PlayerPrefs.GetFloat(racknumber + "barrelcolorr"),PlayerPrefs.GetFloat(racknumber + "barrelcolorg"),PlayerPrefs.GetFloat(racknumber + "barrelcolorb"),1);
			
			changecolor(col,"barrel");
		}
		
		
		if(
			
			PlayerPrefs.HasKey(racknumber + "frontcolorr") &&	
			PlayerPrefs.GetFloat(racknumber + "frontcolorr") !=		0	
			
			
			){
			
			col = new Color(PlayerPrefs.GetFloat(racknumber + "frontcolorr"),PlayerPrefs.GetFloat(racknumber + "frontcolorg"),PlayerPrefs.GetFloat(racknumber + "frontcolorb"),1);
			
			// Each part's tint check stands alone. A part with no saved tint keeps the material
			// colour it already had.
			changecolor(col,"front");
		}
		
	

		
}
}
