/*
 * Dresses a rifle model's parts with textures and sets which part renderers are shown. On start in
 * scene index 10, it either rebuilds a saved setup through Startbuild, when the "construct"
 * preference is 1, or applies slot 0 of each texture array through Startbuild1. Startbuild reads
 * per-group integer slots and "on" flag strings from PlayerPrefs under a key prefix, and toggles
 * renderer visibility from the flags. Outside scene 10 it then loads only the texture sets the
 * visible parts need into shared arrays, before giving each listed part its texture by slot. The
 * visibility pass must finish before that loading step, because the set to load is chosen from
 * which renderers are enabled.
 */
using UnityEngine;

/// <summary>
/// None of the part arrays, texture arrays, the slot ints ending in "save" or sightsnumber are
/// declared in this class, so they come from gunrackmain. Each array is indexed by fixed positions
/// below, so it must be at least as long as the highest index written to it, or indexing throws.
/// </summary>
public class gunrackscar : gunrackmain {

	// Use this for initialization
	public void Start () {


		// The level is matched by build index, not by scene name. A missing "construct" key reads
		// as 0 and falls through to the default build. Startbuild gets an empty prefix, so it
		// reads the bare keys such as "bodymaterial" and "bodymaterialon".
		if (Application.loadedLevel == 10 && PlayerPrefs.GetInt("construct")==1) {
			// Scene 10 without "construct" set to 1 gets slot-0 textures only; renderer visibility
			// stays as the scene already has it.
			Startbuild("");}else if(Application.loadedLevel == 10 ){Startbuild1("");}

		// This check is independent of the level-10 branch and runs after any build above. In the
		// scenes named "loadgun" or "savegun" the model is reset to unit scale and turned 315
		// degrees about Y.
		if (Application.loadedLevelName== "loadgun" || Application.loadedLevelName== "savegun" ){
			
			transform.localScale		= new Vector3(1,1,1);
			transform.localEulerAngles = new Vector3(0,315,0) ;
		}
		
}


	/// <summary>
	/// Applies slot 0 of each texture array to each listed part, visible or not, without reading
	/// saved data or changing visibility; racknumber is not used. Parts draw on shared sets: some
	/// stock, magazine, sight, handguard and barrel pieces use bodytextures, marked rail and barrel
	/// pieces use scar3atextures, and some stock and handguard pieces use scar2atextures.
	/// Startbuild's final assignment keeps this same part-to-set mapping and only swaps index 0 for
	/// the saved slot, so a change to one mapping has to be made in both methods.
	/// </summary>
	public void Startbuild1( string racknumber)
	{
		//starter setups

		
		
		bodymaterial[0].GetComponent<Renderer>().material.mainTexture	=	bodytextures[0];
		bodymaterial[1].GetComponent<Renderer>().material.mainTexture	=	bodytextures[0];
		
		buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture	=	bodytextures[0];
		buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture	=	buttstocktextures[0];
		buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture	=	buttstocktextures[0];
		// Stock part 3 takes the scar2a set while parts 0 and 4 take the body set. Startbuild
		// decides which of these sets to load from which stock part is visible, so this split must
		// match that branch.
		buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture	=	scar2atextures[0];
		buttstockmaterial[4].GetComponent<Renderer>().material.mainTexture	=	bodytextures[0];
		buttstockmaterial[5].GetComponent<Renderer>().material.mainTexture	=	buttstocktextures[0];
		
		sightsmaterial[0].GetComponent<Renderer>().material.mainTexture	=	sightstextures[0];
		sightsmaterial[1].GetComponent<Renderer>().material.mainTexture	=	sightstextures[0];
		sightsmaterial[2].GetComponent<Renderer>().material.mainTexture	=	sightstextures[0];
		sightsmaterial[3].GetComponent<Renderer>().material.mainTexture	=	bodytextures[0];
		// sightsmaterial[4] is skipped here and in Startbuild, so that part keeps whatever texture
		// its material already had.
		sightsmaterial[5].GetComponent<Renderer>().material.mainTexture	=	sightstextures[0];
		sightsmaterial[6].GetComponent<Renderer>().material.mainTexture	=	thermaltextures[0];		
		
		magazinematerial[0].GetComponent<Renderer>().material.mainTexture	=	magazinetextures[0];
		magazinematerial[1].GetComponent<Renderer>().material.mainTexture	=	magazinetextures[0];
		magazinematerial[2].GetComponent<Renderer>().material.mainTexture	=	magazinetextures[0];
		magazinematerial[3].GetComponent<Renderer>().material.mainTexture	=	magazinetextures[0];
		magazinematerial[4].GetComponent<Renderer>().material.mainTexture	=	bodytextures[0];
		
		bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture	=	bottomrailtextures[0];
		bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture	=	bottomrailtextures[0];
		bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture	=	bottomrailtextures[0];
		bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture	=	bottomrailtextures[0];
		bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture	=	bottomrailtextures[0];
		// Bottom rail indices 5, 15, 17, 18 and 19 use scar3atextures. These are the same indices
		// Startbuild tests when it decides whether to load the scar3a set for the bottom rail.
		bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[0];
		bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture	=	bottomrailtextures[0];
		bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture	=	bottomrailtextures[0];
		bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture	=	bottomrailtextures[0];
		bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture	=	bottomrailtextures[0];
		
		bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture	=	bottomrailtextures[0];
		bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture	=	bottomrailtextures[0];
		bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture	=	bottomrailtextures[0];
		bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture	=	bottomrailtextures[0];
		bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture	=	bottomrailtextures[0];
		bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[0];
		bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture	=	bottomrailtextures[0];
		bottomrailmaterial[17].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[0];
		bottomrailmaterial[18].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[0];
		bottomrailmaterial[19].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[0];		
		
		handguardmaterial[0].GetComponent<Renderer>().material.mainTexture	=	bodytextures[0];
		handguardmaterial[1].GetComponent<Renderer>().material.mainTexture	=	scar2atextures[0];
		handguardmaterial[2].GetComponent<Renderer>().material.mainTexture	=	scar2atextures[0];
		handguardmaterial[3].GetComponent<Renderer>().material.mainTexture	=	scar2atextures[0];
		
		handguardmaterial[4].GetComponent<Renderer>().material.mainTexture	=	bodytextures[0];
		handguardmaterial[5].GetComponent<Renderer>().material.mainTexture	=	scar2atextures[0];
		handguardmaterial[6].GetComponent<Renderer>().material.mainTexture	=	scar2atextures[0];
		handguardmaterial[7].GetComponent<Renderer>().material.mainTexture	=	scar2atextures[0];
		handguardmaterial[8].GetComponent<Renderer>().material.mainTexture	=	handguardtextures[0];		
		
		siderailmaterial[0].GetComponent<Renderer>().material.mainTexture	=	siderailtextures[0];
		siderailmaterial[1].GetComponent<Renderer>().material.mainTexture	=	siderailtextures[0];
		siderailmaterial[2].GetComponent<Renderer>().material.mainTexture	=	siderailtextures[0];
		// Side rail pairs 3-4, 8-9, 13-14 and 18-19 use scar3atextures; every other side rail part
		// uses siderailtextures.
		siderailmaterial[3].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[0];
		siderailmaterial[4].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[0];
		siderailmaterial[5].GetComponent<Renderer>().material.mainTexture	=	siderailtextures[0];
		siderailmaterial[6].GetComponent<Renderer>().material.mainTexture	=	siderailtextures[0];
		siderailmaterial[7].GetComponent<Renderer>().material.mainTexture	=	siderailtextures[0];
		siderailmaterial[8].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[0];
		siderailmaterial[9].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[0];
		siderailmaterial[10].GetComponent<Renderer>().material.mainTexture	=	siderailtextures[0];
		siderailmaterial[11].GetComponent<Renderer>().material.mainTexture	=	siderailtextures[0];
		siderailmaterial[12].GetComponent<Renderer>().material.mainTexture	=	siderailtextures[0];
		siderailmaterial[13].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[0];
		siderailmaterial[14].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[0];
		siderailmaterial[15].GetComponent<Renderer>().material.mainTexture	=	siderailtextures[0];
		siderailmaterial[16].GetComponent<Renderer>().material.mainTexture	=	siderailtextures[0];
		siderailmaterial[17].GetComponent<Renderer>().material.mainTexture	=	siderailtextures[0];
		siderailmaterial[18].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[0];
		siderailmaterial[19].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[0];		
		
		toprailmaterial[0].GetComponent<Renderer>().material.mainTexture	=	toprailtextures[0];
		toprailmaterial[1].GetComponent<Renderer>().material.mainTexture	=	toprailtextures[0];
		toprailmaterial[2].GetComponent<Renderer>().material.mainTexture	=	toprailtextures[0];
		toprailmaterial[3].GetComponent<Renderer>().material.mainTexture	=	toprailtextures[0];
		toprailmaterial[4].GetComponent<Renderer>().material.mainTexture	=	toprailtextures[0];
		toprailmaterial[5].GetComponent<Renderer>().material.mainTexture	=	toprailtextures[0];
		toprailmaterial[6].GetComponent<Renderer>().material.mainTexture	=	toprailtextures[0];
		toprailmaterial[7].GetComponent<Renderer>().material.mainTexture	=	toprailtextures[0];
		toprailmaterial[8].GetComponent<Renderer>().material.mainTexture	=	toprailtextures[0];		

		// Barrel parts 0 and 5 use the body set and parts 1-4 and 6 use scar3a, matching the
		// barrel branch in Startbuild.
		barrelmaterial[0].GetComponent<Renderer>().material.mainTexture	=	bodytextures[0];
		barrelmaterial[1].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[0];
		barrelmaterial[2].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[0];
		barrelmaterial[3].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[0];
		barrelmaterial[4].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[0];
		barrelmaterial[5].GetComponent<Renderer>().material.mainTexture	=	bodytextures[0];
		barrelmaterial[6].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[0];			
		
	}

	/// <summary>
	/// Rebuilds a saved setup whose PlayerPrefs keys are the group name prefixed by racknumber; for
	/// example racknumber "2" reads "2bodymaterial" and "2bodymaterialon". Each "...material" int
	/// is a slot index into that group's texture arrays. Each "...materialon" string holds one
	/// character per part, and "1" means shown. Missing keys read as 0 and "", so slot 0 is used
	/// and the flag strings start empty. A saved slot must lie within every array it indexes in the
	/// final assignment.
	/// </summary>
	public override void Startbuild ( string racknumber )
	{

		//load

		bodysave		=	PlayerPrefs.GetInt(racknumber +"bodymaterial");
		// The loading step recognises only slot values 0 to 4. Any larger value skips loading but
		// is still used as an array index at the end.
		buttstocksave	=	PlayerPrefs.GetInt(racknumber +"buttstockmaterial");
		handguardsave	=	PlayerPrefs.GetInt(racknumber +"handguardmaterial");
		magazinesave	=	PlayerPrefs.GetInt(racknumber +"magazinematerial");
		bottomrailsave	=	PlayerPrefs.GetInt(racknumber +"bottomrailmaterial");
		sightssave		=	PlayerPrefs.GetInt(racknumber +"sightsmaterial");
		siderailsave	=	PlayerPrefs.GetInt(racknumber +"siderailmaterial");
		toprailsave		=	PlayerPrefs.GetInt(racknumber +"toprailmaterial");
		barrelsave		=	PlayerPrefs.GetInt(racknumber +"barrelmaterial");
		// A sights flag string shorter than the sights array gets one "0" appended, and the result
		// is saved back to PlayerPrefs. Only one character is added per call, so a string several
		// characters short stays short, and the PadRight reads below cover the rest. Example: with
		// 7 sight parts, a saved "01" becomes "010".
		if(PlayerPrefs.GetString(racknumber +"sightsmaterialon").Length < sightsmaterial.Length ){
			PlayerPrefs.SetString(racknumber +"sightsmaterialon", ""+PlayerPrefs.GetString(racknumber +"sightsmaterialon")+"0");
		}
		// Walks every part index of every group in one pass. 22 must stay at least as large as the
		// longest group checked by array length, or the higher parts keep whatever visibility they
		// had. For each part, the character at position j of that group's "on" string decides it:
		// "1" shows the renderer and anything else hides it. A string too short for an index is
		// padded with "0" there, which hides the renderer.
		for (int j=0;j<22;j=j+1)
		{
			// Both checks are needed: j runs past the length of most groups, and an unassigned
			// entry in the array is skipped, so nothing is touched for it.
			if(j<buttstockmaterial.Length && null!=buttstockmaterial[j]){
				
				// Example: a saved "010" shows part 1 and hides parts 0 and 2. For j=3,
				// PadRight(4,'0') gives "0100", whose character 3 is "0", so part 3 is hidden.
				if(PlayerPrefs.GetString(racknumber +"buttstockmaterialon").PadRight(j + 1, '0').Substring(j,1) =="1" ){buttstockmaterial[j].GetComponent<Renderer>().enabled = true;}else{buttstockmaterial[j].GetComponent<Renderer>().enabled = false;}
				
				
			}

			// A handguard string of exactly 8 characters is extended to 10 with "00" and saved, so
			// parts 8 and 9 read as hidden. This can fire only on the first pass, because the
			// string is 10 long afterwards. Strings of any other length are left as they are.
			if(PlayerPrefs.GetString(racknumber +"handguardmaterialon").Length == 8 ){
				PlayerPrefs.SetString(racknumber +"handguardmaterialon", ""+PlayerPrefs.GetString(racknumber +"handguardmaterialon")+"00");
			}


			if(j<handguardmaterial.Length && null!=handguardmaterial[j]){
				
				if(PlayerPrefs.GetString(racknumber +"handguardmaterialon").PadRight(j + 1, '0').Substring(j,1) =="1" ){handguardmaterial[j].GetComponent<Renderer>().enabled = true;}else{handguardmaterial[j].GetComponent<Renderer>().enabled = false;}

				
			}				
			if(j<magazinematerial.Length && null!=magazinematerial[j]){
				
				if(PlayerPrefs.GetString(racknumber +"magazinematerialon").PadRight(j + 1, '0').Substring(j,1) =="1" ){magazinematerial[j].GetComponent<Renderer>().enabled = true;}else{magazinematerial[j].GetComponent<Renderer>().enabled = false;}

			}
			// Unlike the other groups, the bottom rail is bounded by the length of its saved
			// string, not by its array. Parts past the end of the string keep their current
			// visibility instead of being hidden, so the padding on the next line never adds
			// characters for this group.
			if(j<PlayerPrefs.GetString(racknumber +"bottomrailmaterialon").Length && null!=bottomrailmaterial[j]){
				
				if(PlayerPrefs.GetString(racknumber +"bottomrailmaterialon").PadRight(j + 1, '0').Substring(j,1) =="1" ){bottomrailmaterial[j].GetComponent<Renderer>().enabled = true;}else{bottomrailmaterial[j].GetComponent<Renderer>().enabled = false;}

			}

			if(j<sightsmaterial.Length && null!=sightsmaterial[j]){
				
				// When several sights are flagged "1", sightsnumber ends up as the highest such
				// index, since the loop runs upward. If no sight is flagged, sightsnumber keeps
				// its previous value.
				if(PlayerPrefs.GetString(racknumber +"sightsmaterialon").PadRight(j + 1, '0').Substring(j,1) =="1" ){sightsmaterial[j].GetComponent<Renderer>().enabled = true;sightsnumber = j;}else{sightsmaterial[j].GetComponent<Renderer>().enabled = false;}

				
			}				
			if(j<siderailmaterial.Length && null!=siderailmaterial[j]){
				
				if(PlayerPrefs.GetString(racknumber +"siderailmaterialon").PadRight(j + 1, '0').Substring(j,1) =="1" ){siderailmaterial[j].GetComponent<Renderer>().enabled = true;}else{siderailmaterial[j].GetComponent<Renderer>().enabled = false;}

			}
			if(j<toprailmaterial.Length && null!=toprailmaterial[j]){
				
				if(PlayerPrefs.GetString(racknumber +"toprailmaterialon").PadRight(j + 1, '0').Substring(j,1) =="1" ){toprailmaterial[j].GetComponent<Renderer>().enabled = true;}else{toprailmaterial[j].GetComponent<Renderer>().enabled = false;}

			}
			
			// The barrel is bounded by a fixed 7 instead of its array length, so barrelmaterial
			// needs at least 7 entries. Indices 0 to 6 are also the ones textured at the end.
			if(j<7 &&null!=barrelmaterial[j] ){
				
				if(PlayerPrefs.GetString(racknumber +"barrelmaterialon").PadRight(j + 1, '0').Substring(j,1) =="1" ){barrelmaterial[j].GetComponent<Renderer>().enabled = true;}else{barrelmaterial[j].GetComponent<Renderer>().enabled = false;}
				
			}


		}


		// Outside scene 10, bottomrailmaterial[20] is moved to a position that depends on the
		// first visible handguard among parts 0 to 3, tested in that order. If two of them are
		// shown, the lower index wins. Parts 1 and 2 share the same offset. If none of parts 0 to
		// 3 is visible, the position is left unchanged.
		if(Application.loadedLevel != 10){
			if(handguardmaterial[0].GetComponent<Renderer>().enabled ){
				bottomrailmaterial[20].transform.localPosition = new Vector3 (0f,-0.09f,0.58f);
			}else if(handguardmaterial[1].GetComponent<Renderer>().enabled ){
				bottomrailmaterial[20].transform.localPosition = new Vector3 (0f,-0.075f,0.56f);
			}else if(handguardmaterial[2].GetComponent<Renderer>().enabled ){
				bottomrailmaterial[20].transform.localPosition = new Vector3 (0f,-0.075f,0.56f);
			}else if(handguardmaterial[3].GetComponent<Renderer>().enabled ){
				bottomrailmaterial[20].transform.localPosition = new Vector3 (0f,-0.09f,0.62f);
			}		
		}



		

		//texture dictionary
		if(Application.loadedLevel != 10){

			// Loading step, skipped in scene 10, where the arrays keep their existing contents.
			// Each block loads the resource for the saved slot into the same index of one array;
			// for example, bodysave 2 puts "scar_1c" into bodytextures[2]. Several groups write
			// into bodytextures, scar2atextures and scar3atextures. The index always equals the
			// slot, and a given slot always loads the same name, so one group never puts a
			// different texture into another group's slot.
			if(bodysave==0){bodytextures[0] = (Texture2D)Resources.Load("scar_1a");
			}else if(bodysave==1){bodytextures[1] = (Texture2D)Resources.Load("scar_1b");
			}else if(bodysave==2){bodytextures[2] = (Texture2D)Resources.Load("scar_1c");
			}else if(bodysave==3){bodytextures[3] = (Texture2D)Resources.Load("scar_1d");
			}else if(bodysave==4){bodytextures[4] = (Texture2D)Resources.Load("scar_1e");
			}

			// The visible stock part chooses the set. Part 0 or 4 loads the body set; otherwise
			// part 3 loads scar2a; otherwise part 1, 2 or 5 loads buttstocktextures. If none of
			// these parts is visible, nothing is loaded for the stock.
			if(buttstockmaterial [0].GetComponent<Renderer>().enabled  || buttstockmaterial [4].GetComponent<Renderer>().enabled ){
				
				if(buttstocksave==0){bodytextures[0] = (Texture2D)Resources.Load("scar_1a");
				}else if(buttstocksave==1){bodytextures[1] = (Texture2D)Resources.Load("scar_1b");
				}else if(buttstocksave==2){bodytextures[2] = (Texture2D)Resources.Load("scar_1c");
				}else if(buttstocksave==3){bodytextures[3] = (Texture2D)Resources.Load("scar_1d");
				}else if(buttstocksave==4){bodytextures[4] = (Texture2D)Resources.Load("scar_1e");
				}
				
			}else if(buttstockmaterial [3].GetComponent<Renderer>().enabled ){
				
				if(buttstocksave==0){scar2atextures[0] = (Texture2D)Resources.Load("scar_2a");
				}else if(buttstocksave==1){scar2atextures[1] = (Texture2D)Resources.Load("scar_2b");
				}else if(buttstocksave==2){scar2atextures[2] = (Texture2D)Resources.Load("scar_2c");
				}else if(buttstocksave==3){scar2atextures[3] = (Texture2D)Resources.Load("scar_2d");
				}else if(buttstocksave==4){scar2atextures[4] = (Texture2D)Resources.Load("scar_2e");
				}
				
			}else if(buttstockmaterial [1].GetComponent<Renderer>().enabled || buttstockmaterial [2].GetComponent<Renderer>().enabled || buttstockmaterial [5].GetComponent<Renderer>().enabled    ){
				
				// buttstocktextures and handguardtextures load the same "n_scar" resource names,
				// but into separate arrays.
				if(buttstocksave==0){buttstocktextures[0] = (Texture2D)Resources.Load("n_scar_a");
				}else if(buttstocksave==1){buttstocktextures[1] = (Texture2D)Resources.Load("n_scar_b");
				}else if(buttstocksave==2){buttstocktextures[2] = (Texture2D)Resources.Load("n_scar_c");
				}else if(buttstocksave==3){buttstocktextures[3] = (Texture2D)Resources.Load("n_scar_d");
				}else if(buttstocksave==4){buttstocktextures[4] = (Texture2D)Resources.Load("n_scar_e");
				}			
				
				
			}

			// If magazine part 4 is shown, the body set is loaded. Otherwise the magazine set is
			// loaded with no further visibility test, even when every magazine part is hidden.
			if(magazinematerial [4].GetComponent<Renderer>().enabled ){
				
				if(magazinesave==0){bodytextures[0] = (Texture2D)Resources.Load("scar_1a");
				}else if(magazinesave==1){bodytextures[1] = (Texture2D)Resources.Load("scar_1b");
				}else if(magazinesave==2){bodytextures[2] = (Texture2D)Resources.Load("scar_1c");
				}else if(magazinesave==3){bodytextures[3] = (Texture2D)Resources.Load("scar_1d");
				}else if(magazinesave==4){bodytextures[4] = (Texture2D)Resources.Load("scar_1e");
				}

			}else {

				if(magazinesave==0){magazinetextures[0] = (Texture2D)Resources.Load("magazine_a");
				}else if(magazinesave==1){magazinetextures[1] = (Texture2D)Resources.Load("magazine_b");
				}else if(magazinesave==2){magazinetextures[2] = (Texture2D)Resources.Load("magazine_c");
				}else if(magazinesave==3){magazinetextures[3] = (Texture2D)Resources.Load("magazine_d");
				}else if(magazinesave==4){magazinetextures[4] = (Texture2D)Resources.Load("magazine_e");
				}

			}
			
			// scar3a is loaded when any bottom rail part textured from it (5, 15, 17, 18 or 19) is
			// shown. Otherwise the bottomrail set is loaded, whatever else is visible.
			if(bottomrailmaterial [5].GetComponent<Renderer>().enabled || bottomrailmaterial [15].GetComponent<Renderer>().enabled || bottomrailmaterial [17].GetComponent<Renderer>().enabled || bottomrailmaterial [18].GetComponent<Renderer>().enabled || bottomrailmaterial [19].GetComponent<Renderer>().enabled ){
				
				if(bottomrailsave==0){scar3atextures[0] = (Texture2D)Resources.Load("scar_3a");
				}else if(bottomrailsave==1){scar3atextures[1] = (Texture2D)Resources.Load("scar_3b");
				}else if(bottomrailsave==2){scar3atextures[2] = (Texture2D)Resources.Load("scar_3c");
				}else if(bottomrailsave==3){scar3atextures[3] = (Texture2D)Resources.Load("scar_3d");
				}else if(bottomrailsave==4){scar3atextures[4] = (Texture2D)Resources.Load("scar_3e");
				}				
				
				
			} else {
				
				if(bottomrailsave==0){bottomrailtextures[0] = (Texture2D)Resources.Load("bottomrail_a");
				}else if(bottomrailsave==1){bottomrailtextures[1] = (Texture2D)Resources.Load("bottomrail_b");
				}else if(bottomrailsave==2){bottomrailtextures[2] = (Texture2D)Resources.Load("bottomrail_c");
				}else if(bottomrailsave==3){bottomrailtextures[3] = (Texture2D)Resources.Load("bottomrail_d");
				}else if(bottomrailsave==4){bottomrailtextures[4] = (Texture2D)Resources.Load("bottomrail_e");
				}	

			}
			
			// Sights are tested in the order part 3, part 6, then parts 0, 1, 2 or 5, and the
			// first match decides. With parts 3 and 6 both shown, only the body set is loaded, and
			// thermaltextures[sightssave] keeps its earlier content. Part 4 is never tested.
			if(sightsmaterial [3].GetComponent<Renderer>().enabled ){
				
				if(sightssave==0){bodytextures[0] = (Texture2D)Resources.Load("scar_1a");
				}else if(sightssave==1){bodytextures[1] = (Texture2D)Resources.Load("scar_1b");
				}else if(sightssave==2){bodytextures[2] = (Texture2D)Resources.Load("scar_1c");
				}else if(sightssave==3){bodytextures[3] = (Texture2D)Resources.Load("scar_1d");
				}else if(sightssave==4){bodytextures[4] = (Texture2D)Resources.Load("scar_1e");
				}		
				
			} else if(sightsmaterial [6].GetComponent<Renderer>().enabled ){
				
				if(sightssave==0){thermaltextures[0] = (Texture2D)Resources.Load("thermal_a");
				}else if(sightssave==1){thermaltextures[1] = (Texture2D)Resources.Load("thermal_b");
				}else if(sightssave==2){thermaltextures[2] = (Texture2D)Resources.Load("thermal_c");
				}else if(sightssave==3){thermaltextures[3] = (Texture2D)Resources.Load("thermal_d");
				}else if(sightssave==4){thermaltextures[4] = (Texture2D)Resources.Load("thermal_e");
				}				
				
			}else if(sightsmaterial [0].GetComponent<Renderer>().enabled || sightsmaterial [1].GetComponent<Renderer>().enabled || sightsmaterial [2].GetComponent<Renderer>().enabled || sightsmaterial [5].GetComponent<Renderer>().enabled){
				
				if(sightssave==0){sightstextures[0] = (Texture2D)Resources.Load("sights_a");
				}else if(sightssave==1){sightstextures[1] = (Texture2D)Resources.Load("sights_b");
				}else if(sightssave==2){sightstextures[2] = (Texture2D)Resources.Load("sights_c");
				}else if(sightssave==3){sightstextures[3] = (Texture2D)Resources.Load("sights_d");
				}else if(sightssave==4){sightstextures[4] = (Texture2D)Resources.Load("sights_e");
				}

				
			}
			
			// Only side rail parts 4, 9, 14 and 19 lead to the scar3a load. Parts 3, 8, 13 and 18
			// also read scar3a at the end but do not cause it to be loaded. If none of the four is
			// shown, the siderail set is loaded.
			if(siderailmaterial [4].GetComponent<Renderer>().enabled || siderailmaterial [9].GetComponent<Renderer>().enabled || siderailmaterial [14].GetComponent<Renderer>().enabled || siderailmaterial [19].GetComponent<Renderer>().enabled ){
				
				if(siderailsave==0){scar3atextures[0] = (Texture2D)Resources.Load("scar_3a");
				}else if(siderailsave==1){scar3atextures[1] = (Texture2D)Resources.Load("scar_3b");
				}else if(siderailsave==2){scar3atextures[2] = (Texture2D)Resources.Load("scar_3c");
				}else if(siderailsave==3){scar3atextures[3] = (Texture2D)Resources.Load("scar_3d");
				}else if(siderailsave==4){scar3atextures[4] = (Texture2D)Resources.Load("scar_3e");
				}	
				
			} else {

				// Side rail and top rail load the same "Side_Top_rail" names, but into separate
				// arrays.
				if(siderailsave==0){siderailtextures[0] = (Texture2D)Resources.Load("Side_Top_rail_a");
				}else if(siderailsave==1){siderailtextures[1] = (Texture2D)Resources.Load("Side_Top_rail_b");
				}else if(siderailsave==2){siderailtextures[2] = (Texture2D)Resources.Load("Side_Top_rail_c");
				}else if(siderailsave==3){siderailtextures[3] = (Texture2D)Resources.Load("Side_Top_rail_d");
				}else if(siderailsave==4){siderailtextures[4] = (Texture2D)Resources.Load("Side_Top_rail_e");
				}	
				
			}
			
			// The top rail loads its set with no visibility test, since all of its parts read the
			// one array.
			if(toprailsave==0){toprailtextures[0] = (Texture2D)Resources.Load("Side_Top_rail_a");
			}else if(toprailsave==1){toprailtextures[1] = (Texture2D)Resources.Load("Side_Top_rail_b");
			}else if(toprailsave==2){toprailtextures[2] = (Texture2D)Resources.Load("Side_Top_rail_c");
			}else if(toprailsave==3){toprailtextures[3] = (Texture2D)Resources.Load("Side_Top_rail_d");
			}else if(toprailsave==4){toprailtextures[4] = (Texture2D)Resources.Load("Side_Top_rail_e");
			}			
			
			// If barrel part 0 or 5 is shown, the body set is loaded. Otherwise scar3a is loaded
			// for parts 1 to 4 and 6.
			if(barrelmaterial [0].GetComponent<Renderer>().enabled || barrelmaterial [5].GetComponent<Renderer>().enabled ){
				
				if(barrelsave==0){bodytextures[0] = (Texture2D)Resources.Load("scar_1a");
				}else if(barrelsave==1){bodytextures[1] = (Texture2D)Resources.Load("scar_1b");
				}else if(barrelsave==2){bodytextures[2] = (Texture2D)Resources.Load("scar_1c");
				}else if(barrelsave==3){bodytextures[3] = (Texture2D)Resources.Load("scar_1d");
				}else if(barrelsave==4){bodytextures[4] = (Texture2D)Resources.Load("scar_1e");
				}	
				
			}else {
				
				if(barrelsave==0){scar3atextures[0] = (Texture2D)Resources.Load("scar_3a");
				}else if(barrelsave==1){scar3atextures[1] = (Texture2D)Resources.Load("scar_3b");
				}else if(barrelsave==2){scar3atextures[2] = (Texture2D)Resources.Load("scar_3c");
				}else if(barrelsave==3){scar3atextures[3] = (Texture2D)Resources.Load("scar_3d");
				}else if(barrelsave==4){scar3atextures[4] = (Texture2D)Resources.Load("scar_3e");
				}	

			}
			
			// Handguard part 8 is tested first and loads two sets: handguardtextures for part 8
			// and bodytextures. Otherwise part 0 loads only the body set, and parts 1, 2 or 3 load
			// scar2a. Parts 4 to 7 are never tested, although they are textured at the end.
			if(handguardmaterial [8].GetComponent<Renderer>().enabled ){
				
				if(handguardsave==0){handguardtextures[0] = (Texture2D)Resources.Load("n_scar_a");
				}else if(handguardsave==1){handguardtextures[1] = (Texture2D)Resources.Load("n_scar_b");
				}else if(handguardsave==2){handguardtextures[2] = (Texture2D)Resources.Load("n_scar_c");
				}else if(handguardsave==3){handguardtextures[3] = (Texture2D)Resources.Load("n_scar_d");
				}else if(handguardsave==4){handguardtextures[4] = (Texture2D)Resources.Load("n_scar_e");
				}	
				
				if(handguardsave==0){bodytextures[0] = (Texture2D)Resources.Load("scar_1a");
				}else if(handguardsave==1){bodytextures[1] = (Texture2D)Resources.Load("scar_1b");
				}else if(handguardsave==2){bodytextures[2] = (Texture2D)Resources.Load("scar_1c");
				}else if(handguardsave==3){bodytextures[3] = (Texture2D)Resources.Load("scar_1d");
				}else if(handguardsave==4){bodytextures[4] = (Texture2D)Resources.Load("scar_1e");
				}				
				
			} else if(handguardmaterial [0].GetComponent<Renderer>().enabled ){

				// A resource name missing from Resources loads as null, and the cast keeps that
				// null in the slot.
				if(handguardsave==0){bodytextures[0] = (Texture2D)Resources.Load("scar_1a");
				}else if(handguardsave==1){bodytextures[1] = (Texture2D)Resources.Load("scar_1b");
				}else if(handguardsave==2){bodytextures[2] = (Texture2D)Resources.Load("scar_1c");
				}else if(handguardsave==3){bodytextures[3] = (Texture2D)Resources.Load("scar_1d");
				}else if(handguardsave==4){bodytextures[4] = (Texture2D)Resources.Load("scar_1e");
				}	
				

				
			} else if(handguardmaterial [2].GetComponent<Renderer>().enabled || handguardmaterial [3].GetComponent<Renderer>().enabled || handguardmaterial [1].GetComponent<Renderer>().enabled ){
				
				if(handguardsave==0){scar2atextures[0] = (Texture2D)Resources.Load("scar_2a");
				}else if(handguardsave==1){scar2atextures[1] = (Texture2D)Resources.Load("scar_2b");
				}else if(handguardsave==2){scar2atextures[2] = (Texture2D)Resources.Load("scar_2c");
				}else if(handguardsave==3){scar2atextures[3] = (Texture2D)Resources.Load("scar_2d");
				}else if(handguardsave==4){scar2atextures[4] = (Texture2D)Resources.Load("scar_2e");
				}					
			}
		}
		// Final assignment, run in every scene: each listed part gets its array entry at the
		// group's slot, whether or not its renderer is shown. In scene 10, or for a set the
		// branches above did not load, the entry is whatever that array already held at that
		// index.
		bodymaterial[0].GetComponent<Renderer>().material.mainTexture	=	bodytextures[bodysave];
		bodymaterial[1].GetComponent<Renderer>().material.mainTexture	=	bodytextures[bodysave];

		// Stock parts 0 and 4 read bodytextures at buttstocksave, not bodysave. The stock can
		// therefore show a different body-set slot than the parts driven by bodysave.
		buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture	=	bodytextures[buttstocksave];
		buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture	=	buttstocktextures[buttstocksave];
		buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture	=	buttstocktextures[buttstocksave];
		buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture	=	scar2atextures[buttstocksave];
		buttstockmaterial[4].GetComponent<Renderer>().material.mainTexture	=	bodytextures[buttstocksave];
		buttstockmaterial[5].GetComponent<Renderer>().material.mainTexture	=	buttstocktextures[buttstocksave];
		
		// Sights 0-2 and 5 share sightstextures, part 3 uses the body set and part 6 the thermal
		// set. This is the same split the sights branch loads from.
		sightsmaterial[0].GetComponent<Renderer>().material.mainTexture	=	sightstextures[sightssave];
		sightsmaterial[1].GetComponent<Renderer>().material.mainTexture	=	sightstextures[sightssave];
		sightsmaterial[2].GetComponent<Renderer>().material.mainTexture	=	sightstextures[sightssave];
		sightsmaterial[3].GetComponent<Renderer>().material.mainTexture	=	bodytextures[sightssave];
		sightsmaterial[5].GetComponent<Renderer>().material.mainTexture	=	sightstextures[sightssave];
		sightsmaterial[6].GetComponent<Renderer>().material.mainTexture	=	thermaltextures[sightssave];
		
		// Magazine part 4 reads bodytextures at magazinesave, which the magazine branch loads only
		// when part 4 is shown.
		magazinematerial[0].GetComponent<Renderer>().material.mainTexture	=	magazinetextures[magazinesave];
		magazinematerial[1].GetComponent<Renderer>().material.mainTexture	=	magazinetextures[magazinesave];
		magazinematerial[2].GetComponent<Renderer>().material.mainTexture	=	magazinetextures[magazinesave];
		magazinematerial[3].GetComponent<Renderer>().material.mainTexture	=	magazinetextures[magazinesave];
		magazinematerial[4].GetComponent<Renderer>().material.mainTexture	=	bodytextures[magazinesave];
		
		bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture	=	bottomrailtextures[bottomrailsave];
		bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture	=	bottomrailtextures[bottomrailsave];
		bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture	=	bottomrailtextures[bottomrailsave];
		bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture	=	bottomrailtextures[bottomrailsave];
		bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture	=	bottomrailtextures[bottomrailsave];
		// bottomrailmaterial[20], moved earlier, is not textured in this list.
		bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[bottomrailsave];
		bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture	=	bottomrailtextures[bottomrailsave];
		bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture	=	bottomrailtextures[bottomrailsave];
		bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture	=	bottomrailtextures[bottomrailsave];
		bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture	=	bottomrailtextures[bottomrailsave];
		
		bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture	=	bottomrailtextures[bottomrailsave];
		bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture	=	bottomrailtextures[bottomrailsave];
		bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture	=	bottomrailtextures[bottomrailsave];
		bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture	=	bottomrailtextures[bottomrailsave];
		bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture	=	bottomrailtextures[bottomrailsave];
		bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[bottomrailsave];
		bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture	=	bottomrailtextures[bottomrailsave];
		bottomrailmaterial[17].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[bottomrailsave];
		bottomrailmaterial[18].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[bottomrailsave];
		bottomrailmaterial[19].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[bottomrailsave];		
		
		
		// Handguard parts 0 and 4 read bodytextures, parts 1-3 and 5-7 read scar2atextures, and
		// part 8 reads handguardtextures, all at handguardsave.
		handguardmaterial[0].GetComponent<Renderer>().material.mainTexture	=	bodytextures[handguardsave];
		handguardmaterial[1].GetComponent<Renderer>().material.mainTexture	=	scar2atextures[handguardsave];
		handguardmaterial[2].GetComponent<Renderer>().material.mainTexture	=	scar2atextures[handguardsave];
		handguardmaterial[3].GetComponent<Renderer>().material.mainTexture	=	scar2atextures[handguardsave];
		
		handguardmaterial[4].GetComponent<Renderer>().material.mainTexture	=	bodytextures[handguardsave];
		handguardmaterial[5].GetComponent<Renderer>().material.mainTexture	=	scar2atextures[handguardsave];
		handguardmaterial[6].GetComponent<Renderer>().material.mainTexture	=	scar2atextures[handguardsave];
		handguardmaterial[7].GetComponent<Renderer>().material.mainTexture	=	scar2atextures[handguardsave];
		handguardmaterial[8].GetComponent<Renderer>().material.mainTexture	=	handguardtextures[handguardsave];		
		
		// Each side rail part reads at siderailsave, which is independent of toprailsave even
		// though both groups load from the same resource names.
		siderailmaterial[0].GetComponent<Renderer>().material.mainTexture	=	siderailtextures[siderailsave];
		siderailmaterial[1].GetComponent<Renderer>().material.mainTexture	=	siderailtextures[siderailsave];
		siderailmaterial[2].GetComponent<Renderer>().material.mainTexture	=	siderailtextures[siderailsave];
		siderailmaterial[3].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[siderailsave];
		siderailmaterial[4].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[siderailsave];
		siderailmaterial[5].GetComponent<Renderer>().material.mainTexture	=	siderailtextures[siderailsave];
		siderailmaterial[6].GetComponent<Renderer>().material.mainTexture	=	siderailtextures[siderailsave];
		siderailmaterial[7].GetComponent<Renderer>().material.mainTexture	=	siderailtextures[siderailsave];
		siderailmaterial[8].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[siderailsave];
		siderailmaterial[9].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[siderailsave];
		siderailmaterial[10].GetComponent<Renderer>().material.mainTexture	=	siderailtextures[siderailsave];
		siderailmaterial[11].GetComponent<Renderer>().material.mainTexture	=	siderailtextures[siderailsave];
		siderailmaterial[12].GetComponent<Renderer>().material.mainTexture	=	siderailtextures[siderailsave];
		siderailmaterial[13].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[siderailsave];
		siderailmaterial[14].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[siderailsave];
		siderailmaterial[15].GetComponent<Renderer>().material.mainTexture	=	siderailtextures[siderailsave];
		siderailmaterial[16].GetComponent<Renderer>().material.mainTexture	=	siderailtextures[siderailsave];
		siderailmaterial[17].GetComponent<Renderer>().material.mainTexture	=	siderailtextures[siderailsave];
		siderailmaterial[18].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[siderailsave];
		siderailmaterial[19].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[siderailsave];		
		
		toprailmaterial[0].GetComponent<Renderer>().material.mainTexture	=	toprailtextures[toprailsave];
		toprailmaterial[1].GetComponent<Renderer>().material.mainTexture	=	toprailtextures[toprailsave];
		toprailmaterial[2].GetComponent<Renderer>().material.mainTexture	=	toprailtextures[toprailsave];
		toprailmaterial[3].GetComponent<Renderer>().material.mainTexture	=	toprailtextures[toprailsave];
		toprailmaterial[4].GetComponent<Renderer>().material.mainTexture	=	toprailtextures[toprailsave];
		toprailmaterial[5].GetComponent<Renderer>().material.mainTexture	=	toprailtextures[toprailsave];
		toprailmaterial[6].GetComponent<Renderer>().material.mainTexture	=	toprailtextures[toprailsave];
		toprailmaterial[7].GetComponent<Renderer>().material.mainTexture	=	toprailtextures[toprailsave];
		toprailmaterial[8].GetComponent<Renderer>().material.mainTexture	=	toprailtextures[toprailsave];		
		
		// Barrel parts 0 and 5 read the body set and the rest read scar3a, the same split the
		// barrel branch uses to choose what to load.
		barrelmaterial[0].GetComponent<Renderer>().material.mainTexture	=	bodytextures[barrelsave];
		barrelmaterial[1].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[barrelsave];
		barrelmaterial[2].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[barrelsave];
		barrelmaterial[3].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[barrelsave];
		barrelmaterial[4].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[barrelsave];
		barrelmaterial[5].GetComponent<Renderer>().material.mainTexture	=	bodytextures[barrelsave];
		barrelmaterial[6].GetComponent<Renderer>().material.mainTexture	=	scar3atextures[barrelsave];			
		
	}
	
}
