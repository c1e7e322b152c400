/*
 * Dresses a weapon model from saved choices. Each part group (body, handguard, sights, top, side
 * and bottom rails, muzzle) is a set of child renderers. PlayerPrefs keys, built from a rack
 * prefix plus the group name, hold one texture index per group and a string of '0'/'1' flags with
 * one flag per slot. Start picks the path by scene: in level 48 it either restores saved choices
 * through Startbuild or resets every slot to texture 0 through Startbuild1, depending on the
 * "construct" flag. Startbuild first switches renderers on or off from the flags, then, outside
 * level 48, loads from Resources the textures that visible parts need, and last assigns every
 * slot's texture from the saved indices.
 */
using UnityEngine;

public class gunrackksg : gunrackmain {

	/// <summary>
	/// Scene 48 is matched by build index, while the preview scenes are matched by name. Both build
	/// calls pass an empty prefix, so the keys read are the bare group names such as
	/// "bodymaterial". Outside scene 48, Start applies neither textures nor visibility.
	/// </summary>
	public void Start (){
		if(Application.loadedLevel == 48 && PlayerPrefs.GetInt("construct") == 1){
			Startbuild("");
		}else if (Application.loadedLevel == 48){
			Startbuild1("");
		}
		// In the loadgun and savegun scenes the model is shrunk to 85% and turned to 315 degrees
		// about Y. This runs after any build and changes only the transform.
		if (Application.loadedLevelName == "loadgun" || Application.loadedLevelName == "savegun") {
			transform.localScale = new Vector3 (0.85f, 0.85f, 0.85f);
			transform.localEulerAngles = new Vector3 (0, 315, 0);	
		}
	}

	/// <summary>
	/// Resets the look without reading saves: each slot gets element 0 of the texture array for its
	/// part type, and racknumber is ignored. Renderer enabled states are left untouched, so
	/// visibility stays as the scene already had it. Slots are indexed up to 9 on
	/// bottomrailmaterial and 5 on sightsmaterial, so those arrays need at least 10 and 6 elements.
	/// </summary>
	public void Startbuild1(string racknumber){
		
		// Assigning through .material makes Unity give each renderer its own material instance, so
		// slots that share a texture array still change independently.
		bodymaterial[0].GetComponent<Renderer>().material.mainTexture = ksgtextures[0];
		bodymaterial[1].GetComponent<Renderer>().material.mainTexture = ksgtextures[0];
		handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = ksgtextures[0];
		
		// Sights slot 0 shares sg2textures with bottom-rail slot 9, and slots 1 to 4 share
		// sightstextures.
		sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = sg2textures[0];
		sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
		sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
		sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
		sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
		sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = thermaltextures[0];
		
		toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
		toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
		toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];

		siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];

		bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = handgriptextures[0];
		// Bottom-rail slots 0 to 2 each use their own texture family, while slots 3 to 8 share
		// bottomrailtextures.
		bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = glockflashlighttextures[0];
		bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = glocklasertextures[0];
		bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = sg2textures[0];
		// The three muzzle slots each draw on a different array, and slot 2 shares ksgtextures
		// with the body and handguard.
		muzzlematerial[0].GetComponent<Renderer>().material.mainTexture = sg3textures[0];
		muzzlematerial[1].GetComponent<Renderer>().material.mainTexture = scar3textures[0];
		muzzlematerial[2].GetComponent<Renderer>().material.mainTexture = ksgtextures[0];
	
	}

	/// <summary>
	/// Restores one saved configuration whose keys all start with racknumber; prefix "2", for
	/// example, reads "2bodymaterial" and "2bodymaterialon". PlayerPrefs.GetInt returns 0 for a
	/// missing key, so a rack with no save falls back to texture index 0 in every group.
	/// </summary>
	public override void Startbuild(string racknumber){
		bodysave = PlayerPrefs.GetInt(racknumber+"bodymaterial");
		handguardsave = PlayerPrefs.GetInt(racknumber+"handguardmaterial");
		toprailsave = PlayerPrefs.GetInt(racknumber+"toprailmaterial");
		bottomrailsave = PlayerPrefs.GetInt(racknumber+"bottomrailmaterial");
		sightssave = PlayerPrefs.GetInt(racknumber+"sightsmaterial");
		siderailsave = PlayerPrefs.GetInt(racknumber+"siderailmaterial");
		muzzlesave = PlayerPrefs.GetInt(racknumber+"muzzlematerial");
		// A "0" is appended until the string is as long as sightsmaterial, so the Substring(w,1)
		// check for every sights slot has a character to read.
		while(PlayerPrefs.GetString(racknumber+"sightsmaterialon").Length < sightsmaterial.Length){
			// The padded string is written back to PlayerPrefs, so the stored value itself grows.
			// The other groups are padded only where they are read.
			PlayerPrefs.SetString(racknumber+"sightsmaterialon", ""+PlayerPrefs.GetString(racknumber+"sightsmaterialon")+0);
		}
		// Walks slot indices 0 to 15 once for all six groups; each group is bounded by its own
		// length and skips null entries. Slots at index 16 or above are never shown or hidden
		// here. This loop must run before the loading block below, because that block decides what
		// to load from the enabled flags set here.
		for(int w = 0; w < 16; w++){
			if(w < handguardmaterial.Length && handguardmaterial[w] != null){
				// The "...on" strings hold one character per slot, "1" meaning shown. A string
				// shorter than its array, or the empty string of a missing key, is padded with "0"
				// where it is read, so the slots past its end are hidden.
				if(PlayerPrefs.GetString(racknumber+"handguardmaterialon").PadRight(w + 1, '0').Substring(w,1) == "1"){
					handguardmaterial[w].GetComponent<Renderer>().enabled = true;			
				}else{
					handguardmaterial[w].GetComponent<Renderer>().enabled = false;				
				}
			} 
			if(w < toprailmaterial.Length && toprailmaterial[w] != null) {
				if(PlayerPrefs.GetString(racknumber+"toprailmaterialon").PadRight(w + 1, '0').Substring(w,1) == "1"){
					toprailmaterial[w].GetComponent<Renderer>().enabled = true;			
				}else{
					toprailmaterial[w].GetComponent<Renderer>().enabled = false;			
				}
			} 
			if(w < bottomrailmaterial.Length && bottomrailmaterial[w] != null) {
				if(PlayerPrefs.GetString(racknumber+"bottomrailmaterialon").PadRight(w + 1, '0').Substring(w,1) == "1"){
					bottomrailmaterial[w].GetComponent<Renderer>().enabled = true;			
				}else{
					bottomrailmaterial[w].GetComponent<Renderer>().enabled = false;			
				}
			} 
			if(w < sightsmaterial.Length && sightsmaterial[w] != null) {
				if(PlayerPrefs.GetString(racknumber+"sightsmaterialon").PadRight(w + 1, '0').Substring(w,1) == "1"){
					sightsmaterial[w].GetComponent<Renderer>().enabled = true;	
					// Because w rises, sightsnumber ends as the highest enabled sights slot; with
					// flags "001010" it becomes 4. If no sights slot is enabled, it keeps its
					// earlier value.
					sightsnumber = w;
				}else{
					sightsmaterial[w].GetComponent<Renderer>().enabled = false;				
				}
			} 
			if(w < siderailmaterial.Length && siderailmaterial[w] != null) {
				if(PlayerPrefs.GetString(racknumber+"siderailmaterialon").PadRight(w + 1, '0').Substring(w,1) == "1"){
					siderailmaterial[w].GetComponent<Renderer>().enabled = true;			
				}else{
					siderailmaterial[w].GetComponent<Renderer>().enabled = false;		
				}
			} 
			if(w < muzzlematerial.Length && muzzlematerial[w] != null) {
				if(PlayerPrefs.GetString(racknumber+"muzzlematerialon").PadRight(w + 1, '0').Substring(w,1) == "1"){
					muzzlematerial[w].GetComponent<Renderer>().enabled = true;			
				}else{
					muzzlematerial[w].GetComponent<Renderer>().enabled = false;			
				}
			} 			
		}
		// Outside level 48, the saved index of each group is loaded from Resources into that same
		// index of its texture array. Only indices 0 to 4 load; any other value leaves the array
		// untouched. In level 48 this block is skipped, and the arrays are used as they already
		// stand.
		if(Application.loadedLevel != 48){
			
			// Body and handguard are loaded whatever their visibility, both into ksgtextures. With
			// handguardsave 1 and bodysave 3, elements 1 and 3 are both filled.
			if(handguardsave == 0){
				ksgtextures[0] = (Texture2D)Resources.Load("ksg_a");
			}else if(handguardsave == 1){
				ksgtextures[1] = (Texture2D)Resources.Load("ksg_b");
			}else if(handguardsave == 2){
				ksgtextures[2] = (Texture2D)Resources.Load("ksg_c");
			}else if(handguardsave == 3){
				ksgtextures[3] = (Texture2D)Resources.Load("ksg_d");
			}else if(handguardsave == 4){
				ksgtextures[4] = (Texture2D)Resources.Load("ksg_e");
			}
			
			if(bodysave == 0){
				ksgtextures[0] = (Texture2D)Resources.Load("ksg_a");
			}else if(bodysave == 1){
				ksgtextures[1] = (Texture2D)Resources.Load("ksg_b");
			}else if(bodysave == 2){
				ksgtextures[2] = (Texture2D)Resources.Load("ksg_c");
			}else if(bodysave == 3){
				ksgtextures[3] = (Texture2D)Resources.Load("ksg_d");
			}else if(bodysave == 4){
				ksgtextures[4] = (Texture2D)Resources.Load("ksg_e");
			}
			
			// Within a group, the chain stops at the first enabled slot, so only that slot's
			// texture family is loaded. With muzzle slots 0 and 2 both on, only sg3textures is
			// filled.
			if(muzzlematerial[0].GetComponent<Renderer>().enabled){
				if(muzzlesave == 0){
					sg3textures[0] = (Texture2D)Resources.Load("sg3_a");
				}else if(muzzlesave == 1){
					sg3textures[1] = (Texture2D)Resources.Load("sg3_b");
				}else if(muzzlesave == 2){
					sg3textures[2] = (Texture2D)Resources.Load("sg3_c");
				}else if(muzzlesave == 3){
					sg3textures[3] = (Texture2D)Resources.Load("sg3_d");
				}else if(muzzlesave == 4){
					sg3textures[4] = (Texture2D)Resources.Load("sg3_e");
				}
			}else if(muzzlematerial[1].GetComponent<Renderer>().enabled){
				if(muzzlesave == 0){
					scar3textures[0] = (Texture2D)Resources.Load("scar_3a");
				}else if(muzzlesave == 1){
					scar3textures[1] = (Texture2D)Resources.Load("scar_3b");
				}else if(muzzlesave == 2){
					scar3textures[2] = (Texture2D)Resources.Load("scar_3c");
				}else if(muzzlesave == 3){
					scar3textures[3] = (Texture2D)Resources.Load("scar_3d");
				}else if(muzzlesave == 4){
					scar3textures[4] = (Texture2D)Resources.Load("scar_3e");
				}
			}else if(muzzlematerial[2].GetComponent<Renderer>().enabled){
				if(muzzlesave == 0){
					ksgtextures[0] = (Texture2D)Resources.Load("ksg_a");
				}else if(muzzlesave == 1){
					ksgtextures[1] = (Texture2D)Resources.Load("ksg_b");
				}else if(muzzlesave == 2){
					ksgtextures[2] = (Texture2D)Resources.Load("ksg_c");
				}else if(muzzlesave == 3){
					ksgtextures[3] = (Texture2D)Resources.Load("ksg_d");
				}else if(muzzlesave == 4){
					ksgtextures[4] = (Texture2D)Resources.Load("ksg_e");
				}
			}

			// Top and side rails load the same Side_Top_rail resource names but into separate
			// arrays. Each loads only when at least one of its first three slots is visible.
			if(toprailmaterial[0].GetComponent<Renderer>().enabled || toprailmaterial[1].GetComponent<Renderer>().enabled || toprailmaterial[2].GetComponent<Renderer>().enabled){
				if(toprailsave == 0){
					toprailtextures[0] = (Texture2D)Resources.Load("Side_Top_rail_a");
				}else if(toprailsave == 1){
					toprailtextures[1] = (Texture2D)Resources.Load("Side_Top_rail_b");
				}else if(toprailsave == 2){
					toprailtextures[2] = (Texture2D)Resources.Load("Side_Top_rail_c");
				}else if(toprailsave == 3){
					toprailtextures[3] = (Texture2D)Resources.Load("Side_Top_rail_d");
				}else if(toprailsave == 4){ 
					toprailtextures[4] = (Texture2D)Resources.Load("Side_Top_rail_e");
				} 
			}
			if(siderailmaterial[0].GetComponent<Renderer>().enabled || siderailmaterial[1].GetComponent<Renderer>().enabled || siderailmaterial[2].GetComponent<Renderer>().enabled){
				if(siderailsave == 0){
					siderailtextures[0] = (Texture2D)Resources.Load("Side_Top_rail_a");
				}else if(siderailsave == 1){
					siderailtextures[1] = (Texture2D)Resources.Load("Side_Top_rail_b");
				}else if(siderailsave == 2){
					siderailtextures[2] = (Texture2D)Resources.Load("Side_Top_rail_c");
				}else if(siderailsave == 3){
					siderailtextures[3] = (Texture2D)Resources.Load("Side_Top_rail_d");
				}else if(siderailsave == 4){
					siderailtextures[4] = (Texture2D)Resources.Load("Side_Top_rail_e");
				}
			}

			// The bottom-rail chain follows the same first-enabled-slot rule, tested in slot order
			// 0, 1, 2, then 3 to 8 as one case.
			if(bottomrailmaterial[0].GetComponent<Renderer>().enabled){
				if(bottomrailsave == 0){
					handgriptextures[0] = (Texture2D)Resources.Load("handgrip_a");
				}else if(bottomrailsave == 1){
					handgriptextures[1] = (Texture2D)Resources.Load("handgrip_b");
				}else if(bottomrailsave == 2){
					handgriptextures[2] = (Texture2D)Resources.Load("handgrip_c");
				}else if(bottomrailsave == 3){
					handgriptextures[3] = (Texture2D)Resources.Load("handgrip_d");
		     	}else if(bottomrailsave == 4){
					handgriptextures[4] = (Texture2D)Resources.Load("handgrip_e");
				}
			}else if(bottomrailmaterial[1].GetComponent<Renderer>().enabled){
				if(bottomrailsave == 0){
					glockflashlighttextures[0] = (Texture2D)Resources.Load("glock_flashlight_a");
				}else if(bottomrailsave == 1){
					glockflashlighttextures[1] = (Texture2D)Resources.Load("glock_flashlight_b");
				}else if(bottomrailsave == 2){
					glockflashlighttextures[2] = (Texture2D)Resources.Load("glock_flashlight_c");
				}else if(bottomrailsave == 3){
					glockflashlighttextures[3] = (Texture2D)Resources.Load("glock_flashlight_d");
				}else if(bottomrailsave == 4){
					glockflashlighttextures[4] = (Texture2D)Resources.Load("glock_flashlight_e");
				}
			}else if(bottomrailmaterial[2].GetComponent<Renderer>().enabled){
				if(bottomrailsave == 0){
					glocklasertextures[0] = (Texture2D)Resources.Load("glock_laser_a");
				}else if(bottomrailsave == 1){
					glocklasertextures[1] = (Texture2D)Resources.Load("glock_laser_b");
				}else if(bottomrailsave == 2){
					glocklasertextures[2] = (Texture2D)Resources.Load("glock_laser_c");
				}else if(bottomrailsave == 3){
					glocklasertextures[3] = (Texture2D)Resources.Load("glock_laser_d");
				}else if(bottomrailsave == 4){
					glocklasertextures[4] = (Texture2D)Resources.Load("glock_laser_e");
				}
			}else if(bottomrailmaterial[3].GetComponent<Renderer>().enabled || bottomrailmaterial[4].GetComponent<Renderer>().enabled || bottomrailmaterial[5].GetComponent<Renderer>().enabled || bottomrailmaterial[6].GetComponent<Renderer>().enabled || bottomrailmaterial[7].GetComponent<Renderer>().enabled || bottomrailmaterial[8].GetComponent<Renderer>().enabled){
				if(bottomrailsave == 0){
					bottomrailtextures[0] = (Texture2D)Resources.Load("bottomrail_a");
				}else if(bottomrailsave == 1){
					bottomrailtextures[1] = (Texture2D)Resources.Load("bottomrail_b");
				}else if(bottomrailsave == 2){
					bottomrailtextures[2] = (Texture2D)Resources.Load("bottomrail_c");
				}else if(bottomrailsave == 3){
					bottomrailtextures[3] = (Texture2D)Resources.Load("bottomrail_d");
				}else if(bottomrailsave == 4){
					bottomrailtextures[4] = (Texture2D)Resources.Load("bottomrail_e");
				}
		    }else if(bottomrailmaterial[9].GetComponent<Renderer>().enabled){
				if(bottomrailsave == 0){
					sg2textures[0] = (Texture2D)Resources.Load("sg2_a");
				}else if(bottomrailsave == 1){
					sg2textures[1] = (Texture2D)Resources.Load("sg2_b");
				}else if(bottomrailsave == 2){
					sg2textures[2] = (Texture2D)Resources.Load("sg2_c");
				}else if(bottomrailsave == 3){
					sg2textures[3] = (Texture2D)Resources.Load("sg2_d");
				}else if(bottomrailsave == 4){
					sg2textures[4] = (Texture2D)Resources.Load("sg2_e");
				}
		    }

			// sg2textures may also have been filled by the bottom-rail slot 9 case above, at
			// bottomrailsave's index. Here it is filled at sightssave's index, so both entries can
			// be present.
			if(sightsmaterial[0].GetComponent<Renderer>().enabled){
				if(sightssave == 0){
					sg2textures[0] = (Texture2D)Resources.Load("sg2_a");
				}else if(sightssave == 1){
					sg2textures[1] = (Texture2D)Resources.Load("sg2_b");
				}else if(sightssave == 2){
					sg2textures[2] = (Texture2D)Resources.Load("sg2_c");
				}else if(sightssave == 3){
					sg2textures[3] = (Texture2D)Resources.Load("sg2_d");
				}else if(sightssave == 4){
					sg2textures[4] = (Texture2D)Resources.Load("sg2_e");
				}
			}else if (sightsmaterial[1].GetComponent<Renderer>().enabled || sightsmaterial[2].GetComponent<Renderer>().enabled || sightsmaterial[3].GetComponent<Renderer>().enabled || sightsmaterial[4].GetComponent<Renderer>().enabled){
				if(sightssave == 0){
					sightstextures[0] = (Texture2D)Resources.Load("sights_a");
				}else if(sightssave == 1){
					sightstextures[1] = (Texture2D)Resources.Load("sights_b");
				}else if(sightssave == 2){
					sightstextures[2] = (Texture2D)Resources.Load("sights_c");
				}else if(sightssave == 3){
					sightstextures[3] = (Texture2D)Resources.Load("sights_d");
				}else if(sightssave == 4){
					sightstextures[4] = (Texture2D)Resources.Load("sights_e");
				}
			}else if(sightsmaterial[5].GetComponent<Renderer>().enabled){
				if(sightssave == 0){
					thermaltextures[0] = (Texture2D)Resources.Load("thermal_a");
				}else if(sightssave == 1){
					thermaltextures[1] = (Texture2D)Resources.Load("thermal_b");
				}else if(sightssave == 2){
					thermaltextures[2] = (Texture2D)Resources.Load("thermal_c");
				}else if(sightssave == 3){
					thermaltextures[3] = (Texture2D)Resources.Load("thermal_d");
				}else if(sightssave == 4){
					thermaltextures[4] = (Texture2D)Resources.Load("thermal_e");
				}
		    }
		}

		// Every slot, visible or not, is assigned array[savedIndex]. A hidden slot's group was not
		// loaded above, so it receives whatever that array already holds at that index. A saved
		// index that is negative or past the end of an array throws IndexOutOfRangeException and
		// stops the remaining assignments.
		bodymaterial[0].GetComponent<Renderer>().material.mainTexture = ksgtextures[bodysave];
		bodymaterial[1].GetComponent<Renderer>().material.mainTexture = ksgtextures[bodysave];
		handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = ksgtextures[handguardsave];
		
		// All six sights slots use the one sightssave index, across sg2textures, sightstextures
		// and thermaltextures.
		sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = sg2textures[sightssave];
		sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = thermaltextures[sightssave];
		
		// The three top-rail slots and the three side-rail slots share one index each, so all
		// visible rails in a group show the same variant.
		toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
		toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
		toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];

		siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];

		// Every bottom-rail slot uses bottomrailsave, though each texture family was loaded above
		// only if its slot was the first one enabled.
		bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = handgriptextures[bottomrailsave];
		bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = glockflashlighttextures[bottomrailsave];
		bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = glocklasertextures[bottomrailsave];
		bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = sg2textures[bottomrailsave];
	    // The three muzzle slots index three different arrays with the one muzzlesave, matching
	    // the muzzle load chain above.
	    muzzlematerial[0].GetComponent<Renderer>().material.mainTexture = sg3textures[muzzlesave];
		muzzlematerial[1].GetComponent<Renderer>().material.mainTexture = scar3textures[muzzlesave];
		muzzlematerial[2].GetComponent<Renderer>().material.mainTexture = ksgtextures[muzzlesave];
	}
}
