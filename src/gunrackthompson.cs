/*
 * Sets up how one rifle model on a gun rack looks: which part renderers are visible, which texture
 * each part uses and what tint it carries, all read from PlayerPrefs under keys that start with a
 * rack string. Start chooses the path by scene. In scene index 199 it either restores a saved
 * build with an empty prefix, when the "construct" pref is 1, or puts slot-0 textures on every
 * part through Startbuild1. In the scenes named loadgun and savegun it also resizes and turns the
 * model. Startbuild toggles renderers from per-part '0'/'1' strings, reads one saved index per
 * part, loads the matching named texture from Resources into that slot of a texture pool (outside
 * scene 199, mostly only for visible renderers), assigns textures by that index, and finally
 * reapplies saved colours through changecolor.
 */
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Overrides changecolor and Startbuild from gunrackmain and adds Startbuild1; the part renderer
/// arrays such as bodymaterial and the texture pools such as tomtextures are inherited from
/// gunrackmain and shared by all three methods, so their lengths must cover the fixed indices used
/// here.
/// </summary>
public class gunrackthompson : gunrackmain
{
	/// <summary>
	/// Empty constructor; all setup happens in Start and the build methods.
	/// </summary>
	public gunrackthompson ()
	{
	}
	/// <summary>
	/// Unity calls Start once before the first frame. Only scene index 199 builds the model here;
	/// in other scenes visibility and textures stay as set on the object unless Startbuild or
	/// Startbuild1 is called.
	/// </summary>
	public void Start(){

		



		// Both branches pass an empty prefix, so a saved build is read from the unprefixed keys
		// such as "bodymaterialon" and "bodymaterial"; when "construct" is missing, GetInt returns
		// 0 and the slot-0 path below is taken.
		if(Application.loadedLevel==199 && PlayerPrefs.GetInt("construct")==1)
		{
			Startbuild(string.Empty);
		}
		else if(Application.loadedLevel==199)
		{
			// Startbuild1 leaves renderer visibility as it is and puts every part on texture slot
			// 0.
			Startbuild1(string.Empty);
		}
		// This check is separate from the scene 199 branch: in the loadgun and savegun scenes the
		// model is scaled uniformly by 1.74 and turned 315 degrees about the vertical axis, with
		// no X or Z rotation.
		if(Application.loadedLevelName=="loadgun" || Application.loadedLevelName=="savegun"){
			transform.localScale=new Vector3 (1.74f, 1.74f, 1.74f);
			transform.localEulerAngles=new Vector3 (0f, 315f, 0f);
		}


	}
	/// <summary>
	/// Tints every renderer of one named part with col. The piece string must match one of the
	/// tested names exactly, case included; any other name matches no branch and the call changes
	/// nothing. The tests are separate ifs, but because the names differ, at most one branch runs
	/// per call.
	/// </summary>
	public override void changecolor(Color col,string piece)
	{
		if(piece=="body")
		{
			// Reading Renderer.material gives the renderer its own material instance, so the tint
			// affects only this renderer and not other objects that share the material asset.
			// Indices are fixed, so bodymaterial needs at least three entries or an
			// IndexOutOfRangeException ends the method.
			bodymaterial[0].GetComponent<Renderer>().material.color=col;
			bodymaterial[1].GetComponent<Renderer>().material.color=col;
			bodymaterial[2].GetComponent<Renderer>().material.color=col;
		}
		if(piece=="buttstock")
		{
			buttstockmaterial[0].GetComponent<Renderer>().material.color=col;
			buttstockmaterial[1].GetComponent<Renderer>().material.color=col;
			buttstockmaterial[2].GetComponent<Renderer>().material.color=col;
		}
		if(piece=="magazine")
		{
			magazinematerial[0].GetComponent<Renderer>().material.color=col;
			magazinematerial[1].GetComponent<Renderer>().material.color=col;
		}
		if(piece=="barrel")
		{
			barrelmaterial[0].GetComponent<Renderer>().material.color=col;
			barrelmaterial[1].GetComponent<Renderer>().material.color=col;
		}
		if(piece=="muzzle")
		{
			// The muzzle group is tinted as a whole, all ten renderers whether shown or hidden, so
			// the tint stays when a different muzzle piece is made visible.
			muzzlematerial[0].GetComponent<Renderer>().material.color=col;
			muzzlematerial[1].GetComponent<Renderer>().material.color=col;
			muzzlematerial[2].GetComponent<Renderer>().material.color=col;
			muzzlematerial[3].GetComponent<Renderer>().material.color=col;
			muzzlematerial[4].GetComponent<Renderer>().material.color=col;
			muzzlematerial[5].GetComponent<Renderer>().material.color=col;
			muzzlematerial[6].GetComponent<Renderer>().material.color=col;
			muzzlematerial[7].GetComponent<Renderer>().material.color=col;
			muzzlematerial[8].GetComponent<Renderer>().material.color=col;
			muzzlematerial[9].GetComponent<Renderer>().material.color=col;
		}
		if(piece=="handguard")
		{
			handguardmaterial[0].GetComponent<Renderer>().material.color=col;
			handguardmaterial[1].GetComponent<Renderer>().material.color=col;
		}
		if(piece=="bottomrail")
		{
			// All twelve bottom-rail renderers get the tint, including index 0, which Startbuild
			// textures from handgriptextures rather than bottomrailtextures.
			bottomrailmaterial[0].GetComponent<Renderer>().material.color=col;
			bottomrailmaterial[1].GetComponent<Renderer>().material.color=col;
			bottomrailmaterial[2].GetComponent<Renderer>().material.color=col;
			bottomrailmaterial[3].GetComponent<Renderer>().material.color=col;
			bottomrailmaterial[4].GetComponent<Renderer>().material.color=col;
			bottomrailmaterial[5].GetComponent<Renderer>().material.color=col;
			bottomrailmaterial[6].GetComponent<Renderer>().material.color=col;
			bottomrailmaterial[7].GetComponent<Renderer>().material.color=col;
			bottomrailmaterial[8].GetComponent<Renderer>().material.color=col;
			bottomrailmaterial[9].GetComponent<Renderer>().material.color=col;
			bottomrailmaterial[10].GetComponent<Renderer>().material.color=col;
			bottomrailmaterial[11].GetComponent<Renderer>().material.color=col;
		}
		if(piece=="sights")
		{
			// Index 4, the renderer that takes thermaltextures, is tinted along with the four that
			// take sightstextures.
			sightsmaterial[0].GetComponent<Renderer>().material.color=col;
			sightsmaterial[1].GetComponent<Renderer>().material.color=col;
			sightsmaterial[2].GetComponent<Renderer>().material.color=col;
			sightsmaterial[3].GetComponent<Renderer>().material.color=col;
			sightsmaterial[4].GetComponent<Renderer>().material.color=col;
		}
		if(piece=="siderail")
		{
			siderailmaterial[0].GetComponent<Renderer>().material.color=col;
			siderailmaterial[1].GetComponent<Renderer>().material.color=col;
			siderailmaterial[2].GetComponent<Renderer>().material.color=col;
		}
		if(piece=="grip")
		{
			// Grip is the only part handled with a single renderer, so its array needs just one
			// entry.
			gripmaterial[0].GetComponent<Renderer>().material.color=col;
		}
	}
	/// <summary>
	/// Puts every part on slot 0 of its texture pool without loading anything, so each slot-0 entry
	/// it reads must already hold a texture; a null entry leaves that material with no main
	/// texture. The racknumber argument is not read. Unlike Startbuild it neither shows nor hides
	/// renderers and applies no saved colours.
	/// </summary>
	public void Startbuild1(string racknumber){
		bodymaterial[0].GetComponent<Renderer> ().material.mainTexture = tomtextures [0];
		bodymaterial[1].GetComponent<Renderer>().material.mainTexture=tomtextures[0];
		bodymaterial[2].GetComponent<Renderer>().material.mainTexture=tomtextures[0];

		// The mapping from renderer to pool matches the assignment block of Startbuild: muzzle 0
		// and 5 take tomtextures, 4 and 9 take silencertextures, and the rest take muzzletextures.
		muzzlematerial[0].GetComponent<Renderer>().material.mainTexture=tomtextures[0];
		muzzlematerial[1].GetComponent<Renderer>().material.mainTexture=muzzletextures[0];
		muzzlematerial[2].GetComponent<Renderer>().material.mainTexture=muzzletextures[0];
		muzzlematerial[3].GetComponent<Renderer>().material.mainTexture=muzzletextures[0];
		muzzlematerial[4].GetComponent<Renderer>().material.mainTexture=silencertextures[0];
		muzzlematerial[5].GetComponent<Renderer>().material.mainTexture=tomtextures[0];
		muzzlematerial[6].GetComponent<Renderer>().material.mainTexture=muzzletextures[0];
		muzzlematerial[7].GetComponent<Renderer>().material.mainTexture=muzzletextures[0];
		muzzlematerial[8].GetComponent<Renderer>().material.mainTexture=muzzletextures[0];
		muzzlematerial[9].GetComponent<Renderer>().material.mainTexture=silencertextures[0];


		// Buttstock 0 takes tomtextures while 1 and 2 take tom2textures; magazine, handguard and
		// barrel split the same way between their index 0 and index 1.
		buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture=tomtextures[0];
		buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture=tom2textures[0];
		buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture=tom2textures[0];


		sightsmaterial[0].GetComponent<Renderer>().material.mainTexture=sightstextures[0];
		sightsmaterial[1].GetComponent<Renderer>().material.mainTexture=sightstextures[0];
		sightsmaterial[2].GetComponent<Renderer>().material.mainTexture=sightstextures[0];
		sightsmaterial[3].GetComponent<Renderer>().material.mainTexture=sightstextures[0];
		sightsmaterial[4].GetComponent<Renderer>().material.mainTexture=thermaltextures[0];


		magazinematerial[0].GetComponent<Renderer>().material.mainTexture=tomtextures[0];
		magazinematerial[1].GetComponent<Renderer>().material.mainTexture=tom2textures[0];


		// Bottom rail 0 takes handgriptextures and 2 takes tom2textures; the other ten take
		// bottomrailtextures.
		bottomrailmaterial[0].GetComponent<Renderer> ().material.mainTexture = handgriptextures [0];
		bottomrailmaterial [1].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [2].GetComponent<Renderer> ().material.mainTexture = tom2textures [0];
		bottomrailmaterial[3].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [4].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [5].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [6].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [7].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [8].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [9].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [10].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];
		bottomrailmaterial [11].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [0];

		handguardmaterial[0].GetComponent<Renderer> ().material.mainTexture = tomtextures [0];
		handguardmaterial[1].GetComponent<Renderer> ().material.mainTexture = tom2textures [0];

		siderailmaterial[0].GetComponent<Renderer>().material.mainTexture=topsiderailtextures[0];
		siderailmaterial[1].GetComponent<Renderer>().material.mainTexture=topsiderailtextures[0];
		siderailmaterial[2].GetComponent<Renderer>().material.mainTexture=topsiderailtextures[0];

		gripmaterial[0].GetComponent<Renderer> ().material.mainTexture = tomtextures [0];
		barrelmaterial[0].GetComponent<Renderer> ().material.mainTexture = tomtextures [0];
		barrelmaterial[1].GetComponent<Renderer> ().material.mainTexture = tom2textures [0];
	}

	/// <summary>
	/// Rebuilds a saved configuration whose PlayerPrefs keys all start with racknumber, so one rack
	/// string selects one saved rifle, and an empty string selects the unprefixed keys. The work
	/// runs in ordered stages: visibility, saved indices, texture loading, texture assignment, then
	/// colours. Loading must follow visibility because it tests Renderer.enabled, and assignment
	/// must follow loading because it reads the slots that loading fills.
	/// </summary>
	public override void Startbuild(string racknumber){
		// The bound of 36 caps how many renderers per part are considered; each array is also
		// guarded by its own Length and a null check, so shorter arrays and empty entries are
		// skipped, while entries at index 36 or beyond keep their current visibility.
		for(int i=0;i<36;i++){
			// Worked case: with "buttstockmaterialon" set to "010", the loop hides index 0, shows
			// index 1 and hides index 2.
			if(i<buttstockmaterial.Length && null!=buttstockmaterial[i]){
				// Each "...materialon" pref is a string of '0'/'1' characters, one per renderer
				// index; '1' shows the renderer and anything else hides it. A stored string shorter
				// than the array, including an empty or missing key, is padded with '0'.
				if(PlayerPrefs.GetString(racknumber+"buttstockmaterialon").PadRight(i + 1, '0').Substring(i,1)=="1"){
					buttstockmaterial[i].GetComponent<Renderer>().enabled=true;
				}
				else{
					buttstockmaterial[i].GetComponent<Renderer>().enabled=false;
				}
			}
			// The other parts follow the same rule, each reading its own key suffix within the
			// same pass of the loop.
			if(i<handguardmaterial.Length && null!=handguardmaterial[i]){
				if(PlayerPrefs.GetString(racknumber+"handguardmaterialon").PadRight(i + 1, '0').Substring(i,1)=="1"){
					handguardmaterial[i].GetComponent<Renderer>().enabled=true;
				}
				else{
					handguardmaterial[i].GetComponent<Renderer>().enabled=false;
				}
			}
			if(i<magazinematerial.Length && null!=magazinematerial[i]){
				if(PlayerPrefs.GetString(racknumber+"magazinematerialon").PadRight(i + 1, '0').Substring(i,1)=="1"){
					magazinematerial[i].GetComponent<Renderer>().enabled=true;
				}
				else{
					magazinematerial[i].GetComponent<Renderer>().enabled=false;
				}
			}
			if(i<bottomrailmaterial.Length && null!=bottomrailmaterial[i]){
				if(PlayerPrefs.GetString(racknumber+"bottomrailmaterialon").PadRight(i + 1, '0').Substring(i,1)=="1"){
					bottomrailmaterial[i].GetComponent<Renderer>().enabled=true;
				}
				else{
					bottomrailmaterial[i].GetComponent<Renderer>().enabled=false;
				}
			}
			if(i<sightsmaterial.Length && null!=sightsmaterial[i]){
				if(PlayerPrefs.GetString(racknumber+"sightsmaterialon").PadRight(i + 1, '0').Substring(i,1)=="1"){
					sightsmaterial[i].GetComponent<Renderer>().enabled=true;
					// sightsnumber ends as the highest visible sights index, because later
					// iterations overwrite it; if no sights renderer is shown it keeps the value
					// it had before the call.
					sightsnumber=i;
				}
				else{
					sightsmaterial[i].GetComponent<Renderer>().enabled=false;
				}
			}
			if(i<siderailmaterial.Length && null!=siderailmaterial[i]){
				if(PlayerPrefs.GetString(racknumber+"siderailmaterialon").PadRight(i + 1, '0').Substring(i,1)=="1"){
					siderailmaterial[i].GetComponent<Renderer>().enabled=true;
				}
				else{
					siderailmaterial[i].GetComponent<Renderer>().enabled=false;
				}
			}
			if(i<gripmaterial.Length && null!=gripmaterial[i]){
				if(PlayerPrefs.GetString(racknumber+"gripmaterialon").PadRight(i + 1, '0').Substring(i,1)=="1"){
					gripmaterial[i].GetComponent<Renderer>().enabled=true;
				}
				else{
					gripmaterial[i].GetComponent<Renderer>().enabled=false;
				}
			}
			if(i<barrelmaterial.Length && null!=barrelmaterial[i]){
				if(PlayerPrefs.GetString(racknumber+"barrelmaterialon").PadRight(i + 1, '0').Substring(i,1)=="1"){
					barrelmaterial[i].GetComponent<Renderer>().enabled=true;
				}
				else{
					barrelmaterial[i].GetComponent<Renderer>().enabled=false;
				}
			}
			if(i<bodymaterial.Length && null!=bodymaterial[i]){
				if(PlayerPrefs.GetString(racknumber+"bodymaterialon").PadRight(i + 1, '0').Substring(i,1)=="1"){
					bodymaterial[i].GetComponent<Renderer>().enabled=true;
				}
				else{
					bodymaterial[i].GetComponent<Renderer>().enabled=false;
				}
			}
			if(i<muzzlematerial.Length && null!=muzzlematerial[i]){
				if(PlayerPrefs.GetString(racknumber+"muzzlematerialon").PadRight(i + 1, '0').Substring(i,1)=="1"){
					muzzlematerial[i].GetComponent<Renderer>().enabled=true;
				}
				else{
					muzzlematerial[i].GetComponent<Renderer>().enabled=false;
				}
			}

		}
		// Each part has one saved index, and GetInt returns 0 for a missing key, so an unsaved
		// part uses slot 0. These indices later address the texture arrays directly, so a stored
		// value must lie inside every pool its part reads, or the assignment block throws
		// IndexOutOfRangeException.
		bodysave = PlayerPrefs.GetInt(racknumber+"bodymaterial");
		buttstocksave = PlayerPrefs.GetInt(racknumber+"buttstockmaterial");
		handguardsave = PlayerPrefs.GetInt(racknumber+"handguardmaterial");
		magazinesave = PlayerPrefs.GetInt(racknumber+"magazinematerial");
		bottomrailsave = PlayerPrefs.GetInt(racknumber+"bottomrailmaterial");
		sightssave = PlayerPrefs.GetInt(racknumber+"sightsmaterial");
		siderailsave = PlayerPrefs.GetInt(racknumber+"siderailmaterial");
		gripsave = PlayerPrefs.GetInt(racknumber+"gripmaterial");
		barrelsave = PlayerPrefs.GetInt (racknumber + "barrelmaterial");
		muzzlesave = PlayerPrefs.GetInt(racknumber+"muzzlematerial");

		// Loading is skipped in scene 199, so there every slot read below must already hold a
		// texture. Elsewhere each part loads only the one texture its saved index asks for, into
		// that same index of the pool; branches exist for the values 0 through 4, and for any
		// other value nothing is loaded and the slot is used as it stands.
		if(Application.loadedLevel!=199){


			// Body textures load without checking any renderer. Example: bodysave 2 loads the
			// resource named tom1_c into tomtextures[2], which the three body renderers receive in
			// the assignment block.
			if(bodysave==0){
				tomtextures[0] =(Texture2D) Resources.Load("tom1_a");
			}
			else if(bodysave==1){
				tomtextures[1] =(Texture2D) Resources.Load("tom1_b");
			}
			else if(bodysave==2){
				tomtextures[2] =(Texture2D) Resources.Load("tom1_c");
			}
			else if(bodysave==3){
				tomtextures[3] =(Texture2D) Resources.Load("tom1_d");
			}
			else if(bodysave==4){
				tomtextures[4] =(Texture2D) Resources.Load("tom1_e");
			}

			// tomtextures is shared by body, buttstock 0, muzzle 0 and 5, magazine 0, barrel 0,
			// grip and handguard 0; for a given index every block writes the same resource into
			// the same slot, so parts with equal saved indices just write the same texture again
			// rather than conflicting.
			if(buttstockmaterial[0].GetComponent<Renderer>().enabled){

				if(buttstocksave==0){
					tomtextures[0] =(Texture2D) Resources.Load("tom1_a");
				}
				else if(buttstocksave==1){
					tomtextures[1] =(Texture2D) Resources.Load("tom1_b");
				}
				else if(buttstocksave==2){
					tomtextures[2] =(Texture2D) Resources.Load("tom1_c");
				}
				else if(buttstocksave==3){
					tomtextures[3] =(Texture2D) Resources.Load("tom1_d");
				}
				else if(buttstocksave==4){
					tomtextures[4] =(Texture2D) Resources.Load("tom1_e");
				}
			}
			// tom2textures is the second shared pool, read by buttstock 1 and 2, magazine 1,
			// barrel 1, bottom rail 2 and handguard 1; this block loads when either buttstock
			// renderer that reads it is visible.
			if(buttstockmaterial[1].GetComponent<Renderer>().enabled || buttstockmaterial[2].GetComponent<Renderer>().enabled){
				
				if(buttstocksave==0){
					tom2textures[0] =(Texture2D) Resources.Load("tom2_a");
				}
				else if(buttstocksave==1){
					tom2textures[1] =(Texture2D) Resources.Load("tom2_b");
				}
				else if(buttstocksave==2){
					tom2textures[2] =(Texture2D) Resources.Load("tom2_c");
				}
				else if(buttstocksave==3){
					tom2textures[3] =(Texture2D) Resources.Load("tom2_d");
				}
				else if(buttstocksave==4){
					tom2textures[4] =(Texture2D) Resources.Load("tom2_e");
				}
			}

			// Muzzle loading is split across three pools by renderer: 0 and 5 into tomtextures, 1
			// to 3 and 6 to 8 into muzzletextures, 4 and 9 into silencertextures; each pool loads
			// only if one of its renderers is shown.
			if(muzzlematerial[0].GetComponent<Renderer>().enabled || muzzlematerial[5].GetComponent<Renderer>().enabled){
				
				if(muzzlesave==0){
					tomtextures[0] =(Texture2D) Resources.Load("tom1_a");
				}
				else if(muzzlesave==1){
					tomtextures[1] =(Texture2D) Resources.Load("tom1_b");
				}
				else if(muzzlesave==2){
					tomtextures[2] =(Texture2D) Resources.Load("tom1_c");
				}
				else if(muzzlesave==3){
					tomtextures[3] =(Texture2D) Resources.Load("tom1_d");
				}
				else if(muzzlesave==4){
					tomtextures[4] =(Texture2D) Resources.Load("tom1_e");
				}
			}
			if(muzzlematerial[1].GetComponent<Renderer>().enabled || muzzlematerial[2].GetComponent<Renderer>().enabled|| muzzlematerial[3].GetComponent<Renderer>().enabled
				|| muzzlematerial[6].GetComponent<Renderer>().enabled || muzzlematerial[7].GetComponent<Renderer>().enabled || muzzlematerial[8].GetComponent<Renderer>().enabled){
				
				
				// The resource names per index follow no single pattern across pools, so a new
				// variant needs its own branch with the exact name in each pool it uses.
				if(muzzlesave==0){
					muzzletextures[0] =(Texture2D) Resources.Load("muzzle_a");
				}
				else if(muzzlesave==1){
					muzzletextures[1] =(Texture2D) Resources.Load("tom_muzzle_b");
				}
				else if(muzzlesave==2){
					muzzletextures[2] =(Texture2D) Resources.Load("tom_muzzle_c");
				}
				else if(muzzlesave==3){
					muzzletextures[3] =(Texture2D) Resources.Load("tom_muzzle_d");
				}
				else if(muzzlesave==4){
					muzzletextures[4] =(Texture2D) Resources.Load("muzzle_d");
				}
			}
			
			if(muzzlematerial[4].GetComponent<Renderer>().enabled || muzzlematerial[9].GetComponent<Renderer>().enabled){
				
				
				if(muzzlesave==0){
					silencertextures[0] =(Texture2D) Resources.Load("mm_silencer_a");
				}
				else if(muzzlesave==1){
					silencertextures[1] =(Texture2D) Resources.Load("tom_silencer_b");
				}
				else if(muzzlesave==2){
					silencertextures[2] =(Texture2D) Resources.Load("tom_silencer_c");
				}
				else if(muzzlesave==3){
					silencertextures[3] =(Texture2D) Resources.Load("tom_silencer_d");
				}
				else if(muzzlesave==4){
					silencertextures[4] =(Texture2D) Resources.Load("mm_silencer_d");
				}
			}
			
			// Sights renderers 0 to 3 share sightstextures; renderer 4 alone reads
			// thermaltextures, loaded in the next block from the same sightssave.
			if(sightsmaterial[0].GetComponent<Renderer>().enabled || sightsmaterial[1].GetComponent<Renderer>().enabled || sightsmaterial[2].GetComponent<Renderer>().enabled
			   || sightsmaterial[3].GetComponent<Renderer>().enabled){
				
				if(sightssave==0){
					sightstextures[0] =(Texture2D) Resources.Load("mm_sights_a");
				}
				else if(sightssave==1){
					sightstextures[1] =(Texture2D) Resources.Load("tom_sights_b");
				}
				else if(sightssave==2){
					sightstextures[2] =(Texture2D) Resources.Load("tom_sights_c");
				}
				else if(sightssave==3){
					sightstextures[3] =(Texture2D) Resources.Load("tom_sights_d");
				}
				else if(sightssave==4){
					sightstextures[4] =(Texture2D) Resources.Load("mm_sights_d");
				}
			}
			
			if(sightsmaterial[4].GetComponent<Renderer>().enabled){
				
				if(sightssave==0){
					thermaltextures[0] =(Texture2D) Resources.Load("mm_thermal_a");
				}
				else if(sightssave==1){
					thermaltextures[1] =(Texture2D) Resources.Load("tom_thermal_b");
				}
				else if(sightssave==2){
					thermaltextures[2] =(Texture2D) Resources.Load("tom_thermal_c");
				}
				else if(sightssave==3){
					thermaltextures[3] =(Texture2D) Resources.Load("tom_thermal_d");
				}
				else if(sightssave==4){
					thermaltextures[4] =(Texture2D) Resources.Load("mm_thermal_d");
				}
			}
			
			// Magazine 0 and 1 are tested separately, so only the pool of a visible magazine
			// renderer is loaded.
			if(magazinematerial[0].GetComponent<Renderer>().enabled){
				
				if(magazinesave==0){
					tomtextures[0] =(Texture2D) Resources.Load("tom1_a");
				}
				else if(magazinesave==1){
					tomtextures[1] =(Texture2D) Resources.Load("tom1_b");
				}
				else if(magazinesave==2){
					tomtextures[2] =(Texture2D) Resources.Load("tom1_c");
				}
				else if(magazinesave==3){
					tomtextures[3] =(Texture2D) Resources.Load("tom1_d");
				}
				else if(magazinesave==4){
					tomtextures[4] =(Texture2D) Resources.Load("tom1_e");
				}
			}
			// With magazinesave 3 and only renderer 1 shown, this block fills tom2textures[3] and
			// the block above loads nothing.
			if(magazinematerial[1].GetComponent<Renderer>().enabled){
				
				if(magazinesave==0){
					tom2textures[0] =(Texture2D) Resources.Load("tom2_a");
				}
				else if(magazinesave==1){
					tom2textures[1] =(Texture2D) Resources.Load("tom2_b");
				}
				else if(magazinesave==2){
					tom2textures[2] =(Texture2D) Resources.Load("tom2_c");
				}
				else if(magazinesave==3){
					tom2textures[3] =(Texture2D) Resources.Load("tom2_d");
				}
				else if(magazinesave==4){
					tom2textures[4] =(Texture2D) Resources.Load("tom2_e");
				}
			}

			// The barrel follows the same two-pool split as the magazine, keyed by barrelsave.
			if(barrelmaterial[0].GetComponent<Renderer>().enabled){
				
				if(barrelsave==0){
					tomtextures[0] =(Texture2D) Resources.Load("tom1_a");
				}
				else if(barrelsave==1){
					tomtextures[1] =(Texture2D) Resources.Load("tom1_b");
				}
				else if(barrelsave==2){
					tomtextures[2] =(Texture2D) Resources.Load("tom1_c");
				}
				else if(barrelsave==3){
					tomtextures[3] =(Texture2D) Resources.Load("tom1_d");
				}
				else if(barrelsave==4){
					tomtextures[4] =(Texture2D) Resources.Load("tom1_e");
				}
			}
			if(barrelmaterial[1].GetComponent<Renderer>().enabled){
				
				if(barrelsave==0){
					tom2textures[0] =(Texture2D) Resources.Load("tom2_a");
				}
				else if(barrelsave==1){
					tom2textures[1] =(Texture2D) Resources.Load("tom2_b");
				}
				else if(barrelsave==2){
					tom2textures[2] =(Texture2D) Resources.Load("tom2_c");
				}
				else if(barrelsave==3){
					tom2textures[3] =(Texture2D) Resources.Load("tom2_d");
				}
				else if(barrelsave==4){
					tom2textures[4] =(Texture2D) Resources.Load("tom2_e");
				}
			}

			
			// bottomrailsave drives three pools: renderer 0 loads handgriptextures, renderer 2
			// loads tom2textures, and the remaining renderers load bottomrailtextures in the block
			// after next.
			if(bottomrailmaterial[0].GetComponent<Renderer>().enabled){
				
				if(bottomrailsave==0){
					handgriptextures[0] =(Texture2D) Resources.Load("mm_handgrip_a");
				}
				else if(bottomrailsave==1){
					handgriptextures[1] = (Texture2D)Resources.Load("tom_handgrip_b");
				}
				else if(bottomrailsave==2){
					handgriptextures[2] =(Texture2D) Resources.Load("tom_handgrip_c");
				}
				else if(bottomrailsave==3){
					handgriptextures[3] =(Texture2D) Resources.Load("tom_handgrip_d");
				}
				else if(bottomrailsave==4){
					handgriptextures[4] =(Texture2D) Resources.Load("mm_handgrip_d");
				}
			}
			if(bottomrailmaterial[2].GetComponent<Renderer>().enabled){
				if(bottomrailsave==0){
					tom2textures[0] =(Texture2D) Resources.Load("tom2_a");
				}
				else if(bottomrailsave==1){
					tom2textures[1] =(Texture2D) Resources.Load("tom2_b");
				}
				else if(bottomrailsave==2){
					tom2textures[2] =(Texture2D) Resources.Load("tom2_c");
				}
				else if(bottomrailsave==3){
					tom2textures[3] =(Texture2D) Resources.Load("tom2_d");
				}
				else if(bottomrailsave==4){
					tom2textures[4] =(Texture2D) Resources.Load("tom2_e");
				}
			}

			// The condition lists renderers 1 and 3 through 11, the ones assigned from
			// bottomrailtextures below; 0 and 2 are left out because they read other pools.
			if(bottomrailmaterial[4].GetComponent<Renderer>().enabled || bottomrailmaterial[5].GetComponent<Renderer>().enabled || bottomrailmaterial[6].GetComponent<Renderer>().enabled
			        || bottomrailmaterial[7].GetComponent<Renderer>().enabled || bottomrailmaterial[8].GetComponent<Renderer>().enabled || bottomrailmaterial[9].GetComponent<Renderer>().enabled
			        || bottomrailmaterial[10].GetComponent<Renderer>().enabled || bottomrailmaterial[11].GetComponent<Renderer>().enabled || bottomrailmaterial[1].GetComponent<Renderer>().enabled
			        || bottomrailmaterial[3].GetComponent<Renderer>().enabled){
				
				if(bottomrailsave==0){
					bottomrailtextures[0] =(Texture2D) Resources.Load("mm_bottomrail_a");
				}
				else if(bottomrailsave==1){
					bottomrailtextures[1] =(Texture2D) Resources.Load("tom_bottomrail_b");
				}
				else if(bottomrailsave==2){
					bottomrailtextures[2] =(Texture2D) Resources.Load("tom_bottomrail_c");
				}
				else if(bottomrailsave==3){
					bottomrailtextures[3] =(Texture2D) Resources.Load("tom_bottomrail_d");
				}
				else if(bottomrailsave==4){
					bottomrailtextures[4] =(Texture2D) Resources.Load("mm_bottomrail_d");
				}
			}
			
			// All three side rail renderers share topsiderailtextures, keyed by siderailsave.
			if(siderailmaterial[0].GetComponent<Renderer>().enabled || siderailmaterial[1].GetComponent<Renderer>().enabled || siderailmaterial[2].GetComponent<Renderer>().enabled){
				if(siderailsave==0){
					topsiderailtextures[0] =(Texture2D) Resources.Load("mm_side_top_rail_a");
				}
				else if(siderailsave==1){
					topsiderailtextures[1] =(Texture2D) Resources.Load("tom_side_top_rail_b");
				}
				else if(siderailsave==2){
					topsiderailtextures[2] =(Texture2D) Resources.Load("tom_side_top_rail_c");
				}
				else if(siderailsave==3){
					topsiderailtextures[3] =(Texture2D) Resources.Load("tom_side_top_rail_d");
				}
				else if(siderailsave==4){
					topsiderailtextures[4] =(Texture2D) Resources.Load("mm_side_top_rail_d");
				}
			}
			
			// Grip, handguard 0 and body each write into tomtextures with their own saved index;
			// for example gripsave 1 and handguardsave 3 fill slots 1 and 3, and each part then
			// reads its own slot.
			if(gripmaterial[0].GetComponent<Renderer>().enabled){
				
				if(gripsave==0){
					tomtextures[0] =(Texture2D) Resources.Load("tom1_a");
				}
				else if(gripsave==1){
					tomtextures[1] =(Texture2D) Resources.Load("tom1_b");
				}
				else if(gripsave==2){
					tomtextures[2] =(Texture2D) Resources.Load("tom1_c");
				}
				else if(gripsave==3){
					tomtextures[3] =(Texture2D) Resources.Load("tom1_d");
				}
				else if(gripsave==4){
					tomtextures[4] =(Texture2D) Resources.Load("tom1_e");
				}
			}
			
			if(handguardmaterial[0].GetComponent<Renderer>().enabled){
				
				if(handguardsave==0){
					tomtextures[0] =(Texture2D) Resources.Load("tom1_a");
				}
				else if(handguardsave==1){
					tomtextures[1] =(Texture2D) Resources.Load("tom1_b");
				}
				else if(handguardsave==2){
					tomtextures[2] =(Texture2D) Resources.Load("tom1_c");
				}
				else if(handguardsave==3){
					tomtextures[3] =(Texture2D) Resources.Load("tom1_d");
				}
				else if(handguardsave==4){
					tomtextures[4] =(Texture2D) Resources.Load("tom1_e");
				}
			}
			// Handguard 1 is the last reader of tom2textures; after this block every load that the
			// visibility of this call allows has run.
			if(handguardmaterial[1].GetComponent<Renderer>().enabled){
				
				if(handguardsave==0){
					tom2textures[0] =(Texture2D) Resources.Load("tom2_a");
				}
				else if(handguardsave==1){
					tom2textures[1] =(Texture2D) Resources.Load("tom2_b");
				}
				else if(handguardsave==2){
					tom2textures[2] =(Texture2D) Resources.Load("tom2_c");
				}
				else if(handguardsave==3){
					tom2textures[3] =(Texture2D) Resources.Load("tom2_d");
				}
				else if(handguardsave==4){
					tom2textures[4] =(Texture2D) Resources.Load("tom2_e");
				}
			}


		}

		// Assignment runs for every listed renderer whether shown or hidden, so a hidden part
		// still receives whatever its slot holds, including a slot this call did not load.
		// Continuing the body example, bodysave 2 gives all three body renderers tomtextures[2].
		bodymaterial[0].GetComponent<Renderer> ().material.mainTexture = tomtextures [bodysave];
		bodymaterial[1].GetComponent<Renderer>().material.mainTexture=tomtextures[bodysave];
		bodymaterial[2].GetComponent<Renderer> ().material.mainTexture = tomtextures [bodysave];
		// These fixed indices mirror the muzzle loading conditions above; adding or reordering
		// muzzle renderers means changing both places together.
		muzzlematerial[0].GetComponent<Renderer> ().material.mainTexture = tomtextures [muzzlesave];
		muzzlematerial[1].GetComponent<Renderer>().material.mainTexture=muzzletextures[muzzlesave];
		muzzlematerial[2].GetComponent<Renderer>().material.mainTexture=muzzletextures[muzzlesave];
		muzzlematerial[3].GetComponent<Renderer>().material.mainTexture=muzzletextures[muzzlesave];
		muzzlematerial[4].GetComponent<Renderer>().material.mainTexture=silencertextures[muzzlesave];
		muzzlematerial[5].GetComponent<Renderer>().material.mainTexture=tomtextures[muzzlesave];
		muzzlematerial[6].GetComponent<Renderer>().material.mainTexture=muzzletextures[muzzlesave];
		muzzlematerial[7].GetComponent<Renderer>().material.mainTexture=muzzletextures[muzzlesave];
		muzzlematerial[8].GetComponent<Renderer>().material.mainTexture=muzzletextures[muzzlesave];
		muzzlematerial[9].GetComponent<Renderer>().material.mainTexture=silencertextures[muzzlesave];

		// Buttstock, magazine, handguard and barrel each use one saved index for both their
		// tomtextures and tom2textures renderers, so both halves of a part always show the same
		// variant number.
		buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture=tomtextures[buttstocksave];
		buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture=tom2textures[buttstocksave];
		buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture=tom2textures[buttstocksave];

		// All five sights renderers use sightssave, so the thermal renderer switches variant
		// together with the other four.
		sightsmaterial[0].GetComponent<Renderer>().material.mainTexture=sightstextures[sightssave];
		sightsmaterial[1].GetComponent<Renderer>().material.mainTexture=sightstextures[sightssave];
		sightsmaterial[2].GetComponent<Renderer>().material.mainTexture=sightstextures[sightssave];
		sightsmaterial[3].GetComponent<Renderer>().material.mainTexture=sightstextures[sightssave];
		sightsmaterial[4].GetComponent<Renderer>().material.mainTexture=thermaltextures[sightssave];

		magazinematerial[0].GetComponent<Renderer> ().material.mainTexture = tomtextures [magazinesave];
		magazinematerial[1].GetComponent<Renderer>().material.mainTexture=tom2textures[magazinesave];

		// Bottom rail renderer 0 reads handgriptextures and renderer 2 reads tom2textures,
		// matching the pools loaded for them above.
		bottomrailmaterial[0].GetComponent<Renderer> ().material.mainTexture = handgriptextures [bottomrailsave];
		bottomrailmaterial [1].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [2].GetComponent<Renderer> ().material.mainTexture = tom2textures [bottomrailsave];
		bottomrailmaterial[3].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [4].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [5].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [6].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [7].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [8].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [9].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [10].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];
		bottomrailmaterial [11].GetComponent<Renderer> ().material.mainTexture = bottomrailtextures [bottomrailsave];

		handguardmaterial[0].GetComponent<Renderer> ().material.mainTexture = tomtextures [handguardsave];
		handguardmaterial[1].GetComponent<Renderer> ().material.mainTexture = tom2textures [handguardsave];

		siderailmaterial[0].GetComponent<Renderer>().material.mainTexture=topsiderailtextures[siderailsave];
		siderailmaterial[1].GetComponent<Renderer>().material.mainTexture=topsiderailtextures[siderailsave];
		siderailmaterial[2].GetComponent<Renderer>().material.mainTexture=topsiderailtextures[siderailsave];

		gripmaterial[0].GetComponent<Renderer> ().material.mainTexture = tomtextures [gripsave];
		barrelmaterial[0].GetComponent<Renderer> ().material.mainTexture = tomtextures [barrelsave];
		barrelmaterial[1].GetComponent<Renderer> ().material.mainTexture = tom2textures [barrelsave];


		// mycol starts white but is replaced before each use, since changecolor is called only
		// inside a branch that has just built a new colour.
		Color mycol=Color.white;

		// A saved colour is applied only when its red key exists and is not zero; green and blue
		// are read without a HasKey check, and GetFloat gives 0 for a missing key. Example: saved
		// (0.8, 0.2, 0.1) tints the body that colour with alpha 1, while saved (0, 0.5, 1) is
		// skipped and the body keeps its current tint.
		if(PlayerPrefs.HasKey(racknumber+"bodycolorr")&&PlayerPrefs.GetFloat(racknumber+"bodycolorr")!=0){
			mycol=new Color(PlayerPrefs.GetFloat(racknumber+"bodycolorr"),PlayerPrefs.GetFloat(racknumber+"bodycolorg"),PlayerPrefs.GetFloat(racknumber+"bodycolorb"),1);
			changecolor(mycol,"body");
		}
		if(PlayerPrefs.HasKey(racknumber+"muzzlecolorr")&&PlayerPrefs.GetFloat(racknumber+"muzzlecolorr")!=0){
			mycol=new Color(PlayerPrefs.GetFloat(racknumber+"muzzlecolorr"),PlayerPrefs.GetFloat(racknumber+"muzzlecolorg"),PlayerPrefs.GetFloat(racknumber+"muzzlecolorb"),1);
			changecolor(mycol,"muzzle");
		}
		if(PlayerPrefs.HasKey(racknumber+"buttstockcolorr")&&PlayerPrefs.GetFloat(racknumber+"buttstockcolorr")!=0){
			mycol=new Color(PlayerPrefs.GetFloat(racknumber+"buttstockcolorr"),PlayerPrefs.GetFloat(racknumber+"buttstockcolorg"),PlayerPrefs.GetFloat(racknumber+"buttstockcolorb"),1);
			changecolor(mycol,"buttstock");
		}
		if(PlayerPrefs.HasKey(racknumber+"sightscolorr")&&PlayerPrefs.GetFloat(racknumber+"sightscolorr")!=0){
			mycol=new Color(PlayerPrefs.GetFloat(racknumber+"sightscolorr"),PlayerPrefs.GetFloat(racknumber+"sightscolorg"),PlayerPrefs.GetFloat(racknumber+"sightscolorb"),1);
			changecolor(mycol,"sights");
		}
		if(PlayerPrefs.HasKey(racknumber+"magazinecolorr")&&PlayerPrefs.GetFloat(racknumber+"magazinecolorr")!=0){
			mycol=new Color(PlayerPrefs.GetFloat(racknumber+"magazinecolorr"),PlayerPrefs.GetFloat(racknumber+"magazinecolorg"),PlayerPrefs.GetFloat(racknumber+"magazinecolorb"),1);
			changecolor(mycol,"magazine");
		}
		if(PlayerPrefs.HasKey(racknumber+"bottomrailcolorr")&&PlayerPrefs.GetFloat(racknumber+"bottomrailcolorr")!=0){
			mycol=new Color(PlayerPrefs.GetFloat(racknumber+"bottomrailcolorr"),PlayerPrefs.GetFloat(racknumber+"bottomrailcolorg"),PlayerPrefs.GetFloat(racknumber+"bottomrailcolorb"),1);
			changecolor(mycol,"bottomrail");
		}
		if(PlayerPrefs.HasKey(racknumber+"handguardcolorr")&&PlayerPrefs.GetFloat(racknumber+"handguardcolorr")!=0){
			mycol=new Color(PlayerPrefs.GetFloat(racknumber+"handguardcolorr"),PlayerPrefs.GetFloat(racknumber+"handguardcolorg"),PlayerPrefs.GetFloat(racknumber+"handguardcolorb"),1);
			changecolor(mycol,"handguard");
		}
		if(PlayerPrefs.HasKey(racknumber+"siderailcolorr")&&PlayerPrefs.GetFloat(racknumber+"siderailcolorr")!=0){
			mycol=new Color(PlayerPrefs.GetFloat(racknumber+"siderailcolorr"),PlayerPrefs.GetFloat(racknumber+"siderailcolorg"),PlayerPrefs.GetFloat(racknumber+"siderailcolorb"),1);
			changecolor(mycol,"siderail");
		}
		if(PlayerPrefs.HasKey(racknumber+"toprailcolorr")&&PlayerPrefs.GetFloat(racknumber+"toprailcolorr")!=0){
			mycol=new Color(PlayerPrefs.GetFloat(racknumber+"toprailcolorr"),PlayerPrefs.GetFloat(racknumber+"toprailcolorg"),PlayerPrefs.GetFloat(racknumber+"toprailcolorb"),1);
			changecolor(mycol,"toprail");
		}
		if(PlayerPrefs.HasKey(racknumber+"barrelcolorr")&&PlayerPrefs.GetFloat(racknumber+"barrelcolorr")!=0){
			mycol=new Color(PlayerPrefs.GetFloat(racknumber+"barrelcolorr"),PlayerPrefs.GetFloat(racknumber+"barrelcolorg"),PlayerPrefs.GetFloat(racknumber+"barrelcolorb"),1);
			changecolor(mycol,"barrel");
		}
		// Colours go on after the texture pass, and each part's tint reaches all of that part's
		// renderers, hidden ones included.
		if(PlayerPrefs.HasKey(racknumber+"gripcolorr")&&PlayerPrefs.GetFloat(racknumber+"gripcolorr")!=0){
			mycol=new Color(PlayerPrefs.GetFloat(racknumber+"gripcolorr"),PlayerPrefs.GetFloat(racknumber+"gripcolorg"),PlayerPrefs.GetFloat(racknumber+"gripcolorb"),1);
			changecolor(mycol,"grip");
		}

	}

}
