/*
 * Sets up a model built from groups of renderers: body and grip, muzzle, buttstock, sights,
 * magazine, bottom, side and top rails, handguard and barrel. In the scene at build index 220,
 * Start picks one of two builders. Startbuild1 gives every renderer slot 0 of its texture array.
 * Startbuild reads PlayerPrefs keys that begin with a rack string to set which renderers show,
 * which texture slot each group uses and what tint each group gets. Its steps must run in order:
 * the visibility loop comes first, because the texture loading reads the enabled flags the loop
 * has just set, and the tints come last through changecolor. Each saved group index names both the
 * Resources texture to load and the array slot that is filled and then read.
 */
using UnityEngine;

/// <summary>
/// Every renderer group, texture array and save integer used here is declared outside this file.
/// The fixed indexing below needs each group to have at least the entries it touches: 4 body, 15
/// muzzle, 7 buttstock, 11 sights, 4 magazine, 18 bottom rail, 3 handguard, 15 side rail, 9 top
/// rail and 3 barrel.
/// </summary>
public class gunrackarx : gunrackmain {
	
	/// <summary>
	/// Start builds only in the scene whose build index is 220. In any other scene it leaves
	/// textures, visibility and colours as they are and touches only the transform, and only in the
	/// two named scenes.
	/// </summary>
	public void Start () {
		if(Application.loadedLevel == 220){
			// GetInt returns 0 for a missing "construct" key, so only an explicit 1 picks the
			// saved build. With the empty rack string, that build reads the bare key names, such
			// as "bodymaterialon" and "bodymaterial". Any other value, or no key, gives the
			// default look from Startbuild1.
			if(PlayerPrefs.GetInt("construct") == 1){
				Startbuild("");
			}else{
				Startbuild1("");
			}
		}
		// This check uses scene names rather than the index above. Both named scenes get the same
		// fixed pose: a uniform scale of 1.74 on every axis and a 315 degree turn about local Y,
		// with X and Z rotation set to 0.
		if(Application.loadedLevelName == "loadgun" || Application.loadedLevelName == "savegun"){
			transform.localScale = new Vector3(1.74f,1.74f,1.74f);
			transform.localEulerAngles = new Vector3(0,315,0);
		}
	}
	
	/// <summary>
	/// Tints every renderer in the group named by piece. The names are compared exactly and with
	/// case, so an unknown or misspelled name changes nothing. Reading Renderer.material gives each
	/// renderer its own material instance, so the tint does not spread to other objects that share
	/// the same material asset.
	/// </summary>
	public override void changecolor (Color col, string piece)
	{
		// Body and grip share bodymaterial: "body" tints entries 0 and 1 and "grip" tints entries
		// 2 and 3. Startbuild splits the body and grip textures along the same line.
		if(piece == "body"){
			bodymaterial[0].GetComponent<Renderer>().material.color = col;
			bodymaterial[1].GetComponent<Renderer>().material.color = col;
		}
		if(piece == "grip"){
			bodymaterial[2].GetComponent<Renderer>().material.color = col;
			bodymaterial[3].GetComponent<Renderer>().material.color = col;
		}
		// All 15 muzzle entries take one colour. That includes the entries Startbuild textures
		// from three different arrays (body, muzzle and silencer).
		if(piece == "muzzle"){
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
			muzzlematerial[10].GetComponent<Renderer>().material.color = col;
			muzzlematerial[11].GetComponent<Renderer>().material.color = col;
			muzzlematerial[12].GetComponent<Renderer>().material.color = col;
			muzzlematerial[13].GetComponent<Renderer>().material.color = col;
			muzzlematerial[14].GetComponent<Renderer>().material.color = col;
		}
		// The seven buttstock entries get the same tint, although Startbuild textures them from
		// three arrays.
		if(piece == "buttstock"){
			buttstockmaterial[0].GetComponent<Renderer>().material.color = col;
			buttstockmaterial[1].GetComponent<Renderer>().material.color = col;
			buttstockmaterial[2].GetComponent<Renderer>().material.color = col;
			buttstockmaterial[3].GetComponent<Renderer>().material.color = col;
			buttstockmaterial[4].GetComponent<Renderer>().material.color = col;
			buttstockmaterial[5].GetComponent<Renderer>().material.color = col;
			buttstockmaterial[6].GetComponent<Renderer>().material.color = col;
		}
		// The colour reaches all eleven sights entries, the thermal one at index 10 included,
		// whether or not each is visible.
		if(piece == "sights"){
			sightsmaterial[0].GetComponent<Renderer>().material.color = col;
			sightsmaterial[1].GetComponent<Renderer>().material.color = col;
			sightsmaterial[2].GetComponent<Renderer>().material.color = col;
			sightsmaterial[3].GetComponent<Renderer>().material.color = col;
			sightsmaterial[4].GetComponent<Renderer>().material.color = col;
			sightsmaterial[5].GetComponent<Renderer>().material.color = col;
			sightsmaterial[6].GetComponent<Renderer>().material.color = col;
			sightsmaterial[7].GetComponent<Renderer>().material.color = col;
			sightsmaterial[8].GetComponent<Renderer>().material.color = col;
			sightsmaterial[9].GetComponent<Renderer>().material.color = col;
			sightsmaterial[10].GetComponent<Renderer>().material.color = col;
		}
		if(piece == "magazine"){
			magazinematerial[0].GetComponent<Renderer>().material.color = col;
			magazinematerial[1].GetComponent<Renderer>().material.color = col;
			magazinematerial[2].GetComponent<Renderer>().material.color = col;
			magazinematerial[3].GetComponent<Renderer>().material.color = col;
		}
		// The bottom rail has 18 entries, 0 to 17, and all get the colour, including the handgrip
		// at entry 15 and entries 6 to 8, which use the second body texture.
		if(piece == "bottomrail"){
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
		}
		if(piece == "handguard"){
			handguardmaterial[0].GetComponent<Renderer>().material.color = col;
			handguardmaterial[1].GetComponent<Renderer>().material.color = col;
			handguardmaterial[2].GetComponent<Renderer>().material.color = col;
		}
		// The side rail's 15 entries are tinted here. The top rail's nine entries are tinted
		// separately, though both groups draw on one texture array.
		if(piece == "siderail"){
			siderailmaterial[0].GetComponent<Renderer>().material.color = col;
			siderailmaterial[1].GetComponent<Renderer>().material.color = col;
			siderailmaterial[2].GetComponent<Renderer>().material.color = col;
			siderailmaterial[3].GetComponent<Renderer>().material.color = col;
			siderailmaterial[4].GetComponent<Renderer>().material.color = col;
			siderailmaterial[5].GetComponent<Renderer>().material.color = col;
			siderailmaterial[6].GetComponent<Renderer>().material.color = col;
			siderailmaterial[7].GetComponent<Renderer>().material.color = col;
			siderailmaterial[8].GetComponent<Renderer>().material.color = col;
			siderailmaterial[9].GetComponent<Renderer>().material.color = col;
			siderailmaterial[10].GetComponent<Renderer>().material.color = col;
			siderailmaterial[11].GetComponent<Renderer>().material.color = col;
			siderailmaterial[12].GetComponent<Renderer>().material.color = col;
			siderailmaterial[13].GetComponent<Renderer>().material.color = col;
			siderailmaterial[14].GetComponent<Renderer>().material.color = col;
		}
		if(piece == "toprail"){
			toprailmaterial[0].GetComponent<Renderer>().material.color = col;
			toprailmaterial[1].GetComponent<Renderer>().material.color = col;
			toprailmaterial[2].GetComponent<Renderer>().material.color = col;
			toprailmaterial[3].GetComponent<Renderer>().material.color = col;
			toprailmaterial[4].GetComponent<Renderer>().material.color = col;
			toprailmaterial[5].GetComponent<Renderer>().material.color = col;
			toprailmaterial[6].GetComponent<Renderer>().material.color = col;
			toprailmaterial[7].GetComponent<Renderer>().material.color = col;
			toprailmaterial[8].GetComponent<Renderer>().material.color = col;
		}
		if(piece == "barrel"){
			barrelmaterial[0].GetComponent<Renderer>().material.color = col;
			barrelmaterial[1].GetComponent<Renderer>().material.color = col;
			barrelmaterial[2].GetComponent<Renderer>().material.color = col;
		}
	}
	
	/// <summary>
	/// Gives every renderer the texture in slot 0 of its texture array, using the same
	/// entry-to-array layout as the last texture step of Startbuild. It loads nothing and changes
	/// neither visibility nor tint, so slot 0 of each array must already hold a texture, or the
	/// renderer gets none.
	/// </summary>
	public void Startbuild1 (string racknumber) {
			// Body entries 0 to 3 all take slot 0 here. In Startbuild, entries 0 and 1 follow
			// bodysave and entries 2 and 3 follow gripsave.
			bodymaterial[0].GetComponent<Renderer>().material.mainTexture = arx1textures[0];
			bodymaterial[1].GetComponent<Renderer>().material.mainTexture = arx1textures[0];
			bodymaterial[2].GetComponent<Renderer>().material.mainTexture = arx1textures[0];
			bodymaterial[3].GetComponent<Renderer>().material.mainTexture = arx1textures[0];
			// The muzzle holds three runs of five entries (0 to 4, 5 to 9 and 10 to 14). In each
			// run the first entry uses the body texture, the next three the muzzle texture and the
			// last the silencer texture.
			muzzlematerial[0].GetComponent<Renderer>().material.mainTexture = arx1textures[0];
			muzzlematerial[1].GetComponent<Renderer>().material.mainTexture = muzzletextures[0];
			muzzlematerial[2].GetComponent<Renderer>().material.mainTexture = muzzletextures[0];
			muzzlematerial[3].GetComponent<Renderer>().material.mainTexture = muzzletextures[0];
			muzzlematerial[4].GetComponent<Renderer>().material.mainTexture = silencertextures[0];
			muzzlematerial[5].GetComponent<Renderer>().material.mainTexture = arx1textures[0];
			muzzlematerial[6].GetComponent<Renderer>().material.mainTexture = muzzletextures[0];
			muzzlematerial[7].GetComponent<Renderer>().material.mainTexture = muzzletextures[0];
			muzzlematerial[8].GetComponent<Renderer>().material.mainTexture = muzzletextures[0];
			muzzlematerial[9].GetComponent<Renderer>().material.mainTexture = silencertextures[0];
			muzzlematerial[10].GetComponent<Renderer>().material.mainTexture = arx1textures[0];
			muzzlematerial[11].GetComponent<Renderer>().material.mainTexture = muzzletextures[0];
			muzzlematerial[12].GetComponent<Renderer>().material.mainTexture = muzzletextures[0];
			muzzlematerial[13].GetComponent<Renderer>().material.mainTexture = muzzletextures[0];
			muzzlematerial[14].GetComponent<Renderer>().material.mainTexture = silencertextures[0];
			// Buttstock entries 0 to 2 use the first body texture, entry 3 the second and entries
			// 4 to 6 the third.
			buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = arx1textures[0];
			buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = arx1textures[0];
			buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = arx1textures[0];
			buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = arx2textures[0];
			buttstockmaterial[4].GetComponent<Renderer>().material.mainTexture = arx3textures[0];
			buttstockmaterial[5].GetComponent<Renderer>().material.mainTexture = arx3textures[0];
			buttstockmaterial[6].GetComponent<Renderer>().material.mainTexture = arx3textures[0];
			// Sights entries 0 to 5 use the body texture, 6 to 9 the sights texture and 10 the
			// thermal texture.
			sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = arx1textures[0];
			sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = arx1textures[0];
			sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = arx1textures[0];
			sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = arx1textures[0];
			sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = arx1textures[0];
			sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = arx1textures[0];
			sightsmaterial[6].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
			sightsmaterial[7].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
			sightsmaterial[8].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
			sightsmaterial[9].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
			sightsmaterial[10].GetComponent<Renderer>().material.mainTexture = thermaltextures[0];
			// Magazine entry 0 uses the body texture and entries 1 to 3 the magazine texture.
			magazinematerial[0].GetComponent<Renderer>().material.mainTexture = arx1textures[0];
			magazinematerial[1].GetComponent<Renderer>().material.mainTexture = magazinetextures[0];
			magazinematerial[2].GetComponent<Renderer>().material.mainTexture = magazinetextures[0];
			magazinematerial[3].GetComponent<Renderer>().material.mainTexture = magazinetextures[0];
			// Bottom rail entries use the rail texture, except entries 6 to 8, which take the
			// second body texture, and entry 15, which takes the handgrip texture.
			bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
			bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
			bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
			bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
			bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
			bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
			bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = arx2textures[0];
			bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = arx2textures[0];
			bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = arx2textures[0];
			bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
			bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
			bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
			bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
			bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
			bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
			bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture = handgriptextures[0];
			bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
			bottomrailmaterial[17].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
			// Handguard entry 0 uses the first body texture and entries 1 and 2 the second.
			handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = arx1textures[0];
			handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = arx2textures[0];
			handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = arx2textures[0];
			// Side and top rails share one texture array, so slot 0 serves both groups.
			siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
			siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
			siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
			siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
			siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
			siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
			siderailmaterial[6].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
			siderailmaterial[7].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
			siderailmaterial[8].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
			siderailmaterial[9].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
			siderailmaterial[10].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
			siderailmaterial[11].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
			siderailmaterial[12].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
			siderailmaterial[13].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
			siderailmaterial[14].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
			toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
			toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
			toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
			toprailmaterial[3].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
			toprailmaterial[4].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
			toprailmaterial[5].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
			toprailmaterial[6].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
			toprailmaterial[7].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
			toprailmaterial[8].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
			barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = arx1textures[0];
			barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = arx1textures[0];
			barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = arx1textures[0];
	}
	
	/// <summary>
	/// Rebuilds the model from saved data, reading every key as racknumber plus a fixed suffix, so
	/// data saved under different rack strings stays apart. It works in stages: per-entry
	/// visibility, the saved slot for each group, loading the needed textures (skipped in scene
	/// 220), assigning a texture to every entry, and then tints.
	/// </summary>
	public override void Startbuild (string racknumber) {
		// One loop over i from 0 to 35 serves all ten groups. Each group has its own length and
		// null guard, so a shorter group stops early and a null slot is skipped. No entry past
		// index 35 is ever shown or hidden here.
		for(int i =0; i <36; i++){
			if(i <buttstockmaterial.Length && null != buttstockmaterial[i]){
				// A missing key reads as an empty string; a flag string shorter than the group
				// array is padded with "0", so the entries past its end are hidden.
				// Only the character '1' turns a renderer on; any other character turns it off.
				if(PlayerPrefs.GetString(racknumber + "buttstockmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1"){
					buttstockmaterial[i].GetComponent<Renderer>().enabled = true;
				}else{
					buttstockmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			// The handguard keeps its own flag string, so its three entries switch independently
			// of the buttstock. For example, "011" hides entry 0 and shows entries 1 and 2.
			if(i <handguardmaterial.Length && null != handguardmaterial[i]){
				if(PlayerPrefs.GetString(racknumber + "handguardmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1"){
					handguardmaterial[i].GetComponent<Renderer>().enabled = true;
				}else{
					handguardmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if(i <magazinematerial.Length && null != magazinematerial[i]){
				if(PlayerPrefs.GetString(racknumber + "magazinematerialon").PadRight(i + 1, '0').Substring(i,1) == "1"){
					magazinematerial[i].GetComponent<Renderer>().enabled = true;
				}else{
					magazinematerial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if(i <bottomrailmaterial.Length && null != bottomrailmaterial[i]){
				if(PlayerPrefs.GetString(racknumber + "bottomrailmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1"){
					bottomrailmaterial[i].GetComponent<Renderer>().enabled = true;
				}else{
					bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			// Example: the sights flag string "0000001" hides entries 0 to 5 and shows entry 6.
			// Padding then yields "0" for entries 7 to 10, so they are hidden too.
			if(i <sightsmaterial.Length && null != sightsmaterial[i]){
				if(PlayerPrefs.GetString(racknumber + "sightsmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1"){
					sightsmaterial[i].GetComponent<Renderer>().enabled = true;
					// Because i only rises, sightsnumber ends at the highest visible sights entry
					// (6 in the example above). If no sights entry is visible, the field keeps the
					// value it had before.
					sightsnumber = i;
				}else{
					sightsmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if(i <siderailmaterial.Length && null != siderailmaterial[i]){
				if(PlayerPrefs.GetString(racknumber + "siderailmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1"){
					siderailmaterial[i].GetComponent<Renderer>().enabled = true;
				}else{
					siderailmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if(i <toprailmaterial.Length && null != toprailmaterial[i]){
				if(PlayerPrefs.GetString(racknumber + "toprailmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1"){
					toprailmaterial[i].GetComponent<Renderer>().enabled = true;
				}else{
					toprailmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if(i <barrelmaterial.Length && null != barrelmaterial[i]){
				if(PlayerPrefs.GetString(racknumber + "barrelmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1"){
					barrelmaterial[i].GetComponent<Renderer>().enabled = true;
				}else{
					barrelmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			// There is no separate grip flag string: body entries 2 and 3 are shown or hidden by
			// the body string, like entries 0 and 1.
			if(i <bodymaterial.Length && null != bodymaterial[i]){
				if(PlayerPrefs.GetString(racknumber + "bodymaterialon").PadRight(i + 1, '0').Substring(i,1) == "1"){
					bodymaterial[i].GetComponent<Renderer>().enabled = true;
				}else{
					bodymaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if(i <muzzlematerial.Length && null != muzzlematerial[i]){
				if(PlayerPrefs.GetString(racknumber + "muzzlematerialon").PadRight(i + 1, '0').Substring(i,1) == "1"){
					muzzlematerial[i].GetComponent<Renderer>().enabled = true;
				}else{
					muzzlematerial[i].GetComponent<Renderer>().enabled = false;
				}
			}
		}
		// GetInt returns 0 for a missing key, so a group with no saved choice uses slot 0. Each
		// value picks the Resources name loaded below and the slot read in the final assignments,
		// and the loading handles 0 to 4. gripsave reads its own key even though the grip has no
		// flag string.
		bodysave = PlayerPrefs.GetInt(racknumber + "bodymaterial");
		buttstocksave = PlayerPrefs.GetInt(racknumber + "buttstockmaterial");
		handguardsave = PlayerPrefs.GetInt(racknumber + "handguardmaterial");
		magazinesave = PlayerPrefs.GetInt(racknumber + "magazinematerial");
		bottomrailsave = PlayerPrefs.GetInt(racknumber + "bottomrailmaterial");
		sightssave = PlayerPrefs.GetInt(racknumber + "sightsmaterial");
		siderailsave = PlayerPrefs.GetInt(racknumber + "siderailmaterial");
		toprailsave = PlayerPrefs.GetInt(racknumber + "toprailmaterial");
		barrelsave = PlayerPrefs.GetInt(racknumber + "barrelmaterial");
		muzzlesave = PlayerPrefs.GetInt(racknumber + "muzzlematerial");
		gripsave = PlayerPrefs.GetInt(racknumber + "gripmaterial");
		// In scene 220 nothing is loaded, so the final assignments read the arrays as they already
		// stand there.
		if(Application.loadedLevel != 220){
			// Body and grip both fill arx1textures, and neither waits on a visibility check. A
			// value outside 0 to 4 loads nothing. Example: bodysave 2 and gripsave 0 put arx1_c in
			// slot 2 and arx1_a in slot 0, and body entries 0 and 1 then read slot 2 while entries
			// 2 and 3 read slot 0.
			if(bodysave == 0){
				arx1textures[0] = (Texture2D)Resources.Load("arx1_a");
			}else if(bodysave == 1){
				arx1textures[1] = (Texture2D)Resources.Load("arx1_b");
			}else if(bodysave == 2){
				arx1textures[2] = (Texture2D)Resources.Load("arx1_c");
			}else if(bodysave == 3){
				arx1textures[3] = (Texture2D)Resources.Load("arx1_d");
			}else if(bodysave == 4){
				arx1textures[4] = (Texture2D)Resources.Load("arx1_e");
			}
			if(gripsave == 0){
				arx1textures[0] = (Texture2D)Resources.Load("arx1_a");
			}else if(gripsave == 1){
				arx1textures[1] = (Texture2D)Resources.Load("arx1_b");
			}else if(gripsave == 2){
				arx1textures[2] = (Texture2D)Resources.Load("arx1_c");
			}else if(gripsave == 3){
				arx1textures[3] = (Texture2D)Resources.Load("arx1_d");
			}else if(gripsave == 4){
				arx1textures[4] = (Texture2D)Resources.Load("arx1_e");
			}
			// These checks read the enabled flags set by the loop above, so they must come after
			// it. Unlike the loop, they index renderers directly, with no length or null guard.
			// Several groups load into arx1textures, but slot k always gets the same name for
			// every group, so a shared slot is never filled with a different texture.
			if(buttstockmaterial[0].GetComponent<Renderer>().enabled || buttstockmaterial[1].GetComponent<Renderer>().enabled || buttstockmaterial[2].GetComponent<Renderer>().enabled){
				if(buttstocksave == 0){
					arx1textures[0] = (Texture2D)Resources.Load("arx1_a");
				}else if(buttstocksave == 1){
					arx1textures[1] = (Texture2D)Resources.Load("arx1_b");
				}else if(buttstocksave == 2){
					arx1textures[2] = (Texture2D)Resources.Load("arx1_c");
				}else if(buttstocksave == 3){
					arx1textures[3] = (Texture2D)Resources.Load("arx1_d");
				}else if(buttstocksave == 4){
					arx1textures[4] = (Texture2D)Resources.Load("arx1_e");
				}
			}
			// Buttstock entry 3 alone decides whether the second body texture is loaded for the
			// buttstock. Handguard and bottom rail load into the same slots under the same names.
			if(buttstockmaterial[3].GetComponent<Renderer>().enabled){
				if(buttstocksave == 0){
					arx2textures[0] = (Texture2D)Resources.Load("arx2_a");
				}else if(buttstocksave == 1){
					arx2textures[1] = (Texture2D)Resources.Load("arx2_b");
				}else if(buttstocksave == 2){
					arx2textures[2] = (Texture2D)Resources.Load("arx2_c");
				}else if(buttstocksave == 3){
					arx2textures[3] = (Texture2D)Resources.Load("arx2_d");
				}else if(buttstocksave == 4){
					arx2textures[4] = (Texture2D)Resources.Load("arx2_e");
				}
			}
			// Entries 4 to 6 are the only users of the third body texture, so it is loaded only
			// when one of them shows.
			if(buttstockmaterial[4].GetComponent<Renderer>().enabled || buttstockmaterial[5].GetComponent<Renderer>().enabled || buttstockmaterial[6].GetComponent<Renderer>().enabled){
				if(buttstocksave == 0){
					arx3textures[0] = (Texture2D)Resources.Load("arx3_a");
				}else if(buttstocksave == 1){
					arx3textures[1] = (Texture2D)Resources.Load("arx3_b");
				}else if(buttstocksave == 2){
					arx3textures[2] = (Texture2D)Resources.Load("arx3_c");
				}else if(buttstocksave == 3){
					arx3textures[3] = (Texture2D)Resources.Load("arx3_d");
				}else if(buttstocksave == 4){
					arx3textures[4] = (Texture2D)Resources.Load("arx3_e");
				}
			}
			// Muzzle entries 0, 5 and 10 are the first entry of each run of five, and they take
			// the body texture.
			if(muzzlematerial[0].GetComponent<Renderer>().enabled || muzzlematerial[5].GetComponent<Renderer>().enabled || muzzlematerial[10].GetComponent<Renderer>().enabled){
				if(muzzlesave == 0){
					arx1textures[0] = (Texture2D)Resources.Load("arx1_a");
				}else if(muzzlesave == 1){
					arx1textures[1] = (Texture2D)Resources.Load("arx1_b");
				}else if(muzzlesave == 2){
					arx1textures[2] = (Texture2D)Resources.Load("arx1_c");
				}else if(muzzlesave == 3){
					arx1textures[3] = (Texture2D)Resources.Load("arx1_d");
				}else if(muzzlesave == 4){
					arx1textures[4] = (Texture2D)Resources.Load("arx1_e");
				}
			}
			// This check covers muzzle entries 1 to 3, 6 to 8 and 11 to 13.
			if(muzzlematerial[1].GetComponent<Renderer>().enabled || muzzlematerial[2].GetComponent<Renderer>().enabled || muzzlematerial[3].GetComponent<Renderer>().enabled || muzzlematerial[6].GetComponent<Renderer>().enabled || muzzlematerial[7].GetComponent<Renderer>().enabled || muzzlematerial[8].GetComponent<Renderer>().enabled || muzzlematerial[11].GetComponent<Renderer>().enabled || muzzlematerial[12].GetComponent<Renderer>().enabled || muzzlematerial[13].GetComponent<Renderer>().enabled){
				// Slot 0 loads a name without the arx_ prefix, unlike slots 1 to 4. The same holds
				// for the magazine, and slot 0 of the silencer, sights, thermal, handgrip, bottom
				// rail and rail textures takes an mm_ name.
				if(muzzlesave == 0){
					muzzletextures[0] = (Texture2D)Resources.Load("muzzle_a");
				}else if(muzzlesave == 1){
					muzzletextures[1] = (Texture2D)Resources.Load("arx_muzzle_b");
				}else if(muzzlesave == 2){
					muzzletextures[2] = (Texture2D)Resources.Load("arx_muzzle_c");
				}else if(muzzlesave == 3){
					muzzletextures[3] = (Texture2D)Resources.Load("arx_muzzle_d");
				}else if(muzzlesave == 4){
					muzzletextures[4] = (Texture2D)Resources.Load("arx_muzzle_e");
				}
			}
			// Muzzle entries 4, 9 and 14, the last of each run, are the only users of the silencer
			// textures.
			if(muzzlematerial[4].GetComponent<Renderer>().enabled || muzzlematerial[9].GetComponent<Renderer>().enabled || muzzlematerial[14].GetComponent<Renderer>().enabled){
				if(muzzlesave == 0){
					silencertextures[0] = (Texture2D)Resources.Load("mm_silencer_a");
				}else if(muzzlesave == 1){
					silencertextures[1] = (Texture2D)Resources.Load("arx_silencer_b");
				}else if(muzzlesave == 2){
					silencertextures[2] = (Texture2D)Resources.Load("arx_silencer_c");
				}else if(muzzlesave == 3){
					silencertextures[3] = (Texture2D)Resources.Load("arx_silencer_d");
				}else if(muzzlesave == 4){
					silencertextures[4] = (Texture2D)Resources.Load("arx_silencer_e");
				}
			}
			// Sights entries 0 to 5 use the body texture and are checked together, so one visible
			// entry is enough to load it.
			if(sightsmaterial[3].GetComponent<Renderer>().enabled || sightsmaterial[4].GetComponent<Renderer>().enabled || sightsmaterial[5].GetComponent<Renderer>().enabled || sightsmaterial[0].GetComponent<Renderer>().enabled || sightsmaterial[1].GetComponent<Renderer>().enabled || sightsmaterial[2].GetComponent<Renderer>().enabled){
				if(sightssave == 0){
					arx1textures[0] = (Texture2D)Resources.Load("arx1_a");
				}else if(sightssave == 1){
					arx1textures[1] = (Texture2D)Resources.Load("arx1_b");
				}else if(sightssave == 2){
					arx1textures[2] = (Texture2D)Resources.Load("arx1_c");
				}else if(sightssave == 3){
					arx1textures[3] = (Texture2D)Resources.Load("arx1_d");
				}else if(sightssave == 4){
					arx1textures[4] = (Texture2D)Resources.Load("arx1_e");
				}
			}
			if(sightsmaterial[6].GetComponent<Renderer>().enabled || sightsmaterial[7].GetComponent<Renderer>().enabled || sightsmaterial[8].GetComponent<Renderer>().enabled || sightsmaterial[9].GetComponent<Renderer>().enabled){
				if(sightssave == 0){
					sightstextures[0] = (Texture2D)Resources.Load("mm_sights_a");
				}else if(sightssave == 1){
					sightstextures[1] = (Texture2D)Resources.Load("arx_sights_b");
				}else if(sightssave == 2){
					sightstextures[2] = (Texture2D)Resources.Load("arx_sights_c");
				}else if(sightssave == 3){
					sightstextures[3] = (Texture2D)Resources.Load("arx_sights_d");
				}else if(sightssave == 4){
					sightstextures[4] = (Texture2D)Resources.Load("arx_sights_e");
				}
			}
			// Only sights entry 10 uses the thermal textures.
			if(sightsmaterial[10].GetComponent<Renderer>().enabled){
				if(sightssave == 0){
					thermaltextures[0] = (Texture2D)Resources.Load("mm_thermal_a");
				}else if(sightssave == 1){
					thermaltextures[1] = (Texture2D)Resources.Load("arx_thermal_b");
				}else if(sightssave == 2){
					thermaltextures[2] = (Texture2D)Resources.Load("arx_thermal_c");
				}else if(sightssave == 3){
					thermaltextures[3] = (Texture2D)Resources.Load("arx_thermal_d");
				}else if(sightssave == 4){
					thermaltextures[4] = (Texture2D)Resources.Load("arx_thermal_e");
				}
				
			}
			// Magazine entry 0 uses the body texture, separate from the magazine texture used by
			// entries 1 to 3, so each is loaded only when needed.
			if(magazinematerial[0].GetComponent<Renderer>().enabled){
				if(magazinesave == 0){
					arx1textures[0] = (Texture2D)Resources.Load("arx1_a");
				}else if(magazinesave == 1){
					arx1textures[1] = (Texture2D)Resources.Load("arx1_b");
				}else if(magazinesave == 2){
					arx1textures[2] = (Texture2D)Resources.Load("arx1_c");
				}else if(magazinesave == 3){
					arx1textures[3] = (Texture2D)Resources.Load("arx1_d");
				}else if(magazinesave == 4){
					arx1textures[4] = (Texture2D)Resources.Load("arx1_e");
				}
			}
			if(magazinematerial[1].GetComponent<Renderer>().enabled || magazinematerial[2].GetComponent<Renderer>().enabled || magazinematerial[3].GetComponent<Renderer>().enabled){
				if(magazinesave == 0){
					magazinetextures[0] = (Texture2D)Resources.Load("magazine_a");
				}else if(magazinesave == 1){
					magazinetextures[1] = (Texture2D)Resources.Load("arx_magazine_b");
				}else if(magazinesave == 2){
					magazinetextures[2] = (Texture2D)Resources.Load("arx_magazine_c");
				}else if(magazinesave == 3){
					magazinetextures[3] = (Texture2D)Resources.Load("arx_magazine_d");
				}else if(magazinesave == 4){
					magazinetextures[4] = (Texture2D)Resources.Load("arx_magazine_e");
				}
			}
			// The barrel, like body and grip, is loaded with no visibility check, even when all
			// its entries are hidden.
			if(barrelsave == 0){
				arx1textures[0] = (Texture2D)Resources.Load("arx1_a");
			}else if(barrelsave == 1){
				arx1textures[1] = (Texture2D)Resources.Load("arx1_b");
			}else if(barrelsave == 2){
				arx1textures[2] = (Texture2D)Resources.Load("arx1_c");
			}else if(barrelsave == 3){
				arx1textures[3] = (Texture2D)Resources.Load("arx1_d");
			}else if(barrelsave == 4){
				arx1textures[4] = (Texture2D)Resources.Load("arx1_e");
			}
			// Each texture used by the bottom rail is loaded when any entry that uses it is
			// enabled: the handgrip at entry 15, the second body texture for entries 6 to 8, and
			// the rail texture for the rest.
			if(bottomrailmaterial[15].GetComponent<Renderer>().enabled){
				if(bottomrailsave == 0){
					handgriptextures[0] = (Texture2D)Resources.Load("mm_handgrip_a");
				}else if(bottomrailsave == 1){
					handgriptextures[1] = (Texture2D)Resources.Load("arx_handgrip_b");
				}else if(bottomrailsave == 2){
					handgriptextures[2] = (Texture2D)Resources.Load("arx_handgrip_c");
				}else if(bottomrailsave == 3){
					handgriptextures[3] = (Texture2D)Resources.Load("arx_handgrip_d");
				}else if(bottomrailsave == 4){
					handgriptextures[4] = (Texture2D)Resources.Load("arx_handgrip_e");
				}
			}
			// Bottom rail entries 6 to 8 load the second body texture at bottomrailsave's slot. If
			// the buttstock or handguard asks for another slot, both slots are filled and each
			// group reads its own.
			if(bottomrailmaterial[6].GetComponent<Renderer>().enabled||bottomrailmaterial[7].GetComponent<Renderer>().enabled||bottomrailmaterial[8].GetComponent<Renderer>().enabled){
				if(bottomrailsave == 0){
					arx2textures[0] = (Texture2D)Resources.Load("arx2_a");
				}else if(bottomrailsave == 1){
					arx2textures[1] = (Texture2D)Resources.Load("arx2_b");
				}else if(bottomrailsave == 2){
					arx2textures[2] = (Texture2D)Resources.Load("arx2_c");
				}else if(bottomrailsave == 3){
					arx2textures[3] = (Texture2D)Resources.Load("arx2_d");
				}else if(bottomrailsave == 4){
					arx2textures[4] = (Texture2D)Resources.Load("arx2_e");
				}
			}
			// This lists every bottom rail entry except 6, 7, 8 and 15, which the two checks above
			// cover.
			if(bottomrailmaterial[0].GetComponent<Renderer>().enabled||bottomrailmaterial[1].GetComponent<Renderer>().enabled||bottomrailmaterial[2].GetComponent<Renderer>().enabled||bottomrailmaterial[3].GetComponent<Renderer>().enabled||bottomrailmaterial[4].GetComponent<Renderer>().enabled||bottomrailmaterial[5].GetComponent<Renderer>().enabled||bottomrailmaterial[9].GetComponent<Renderer>().enabled||bottomrailmaterial[10].GetComponent<Renderer>().enabled||bottomrailmaterial[11].GetComponent<Renderer>().enabled||bottomrailmaterial[12].GetComponent<Renderer>().enabled||bottomrailmaterial[13].GetComponent<Renderer>().enabled||bottomrailmaterial[14].GetComponent<Renderer>().enabled||bottomrailmaterial[17].GetComponent<Renderer>().enabled||bottomrailmaterial[16].GetComponent<Renderer>().enabled){
				if(bottomrailsave == 0){
					bottomrailtextures[0] = (Texture2D)Resources.Load("mm_bottomrail_a");
				}else if(bottomrailsave == 1){
					bottomrailtextures[1] = (Texture2D)Resources.Load("arx_bottomrail_b");
				}else if(bottomrailsave == 2){
					bottomrailtextures[2] = (Texture2D)Resources.Load("arx_bottomrail_c");
				}else if(bottomrailsave == 3){
					bottomrailtextures[3] = (Texture2D)Resources.Load("arx_bottomrail_d");
				}else if(bottomrailsave == 4){
					bottomrailtextures[4] = (Texture2D)Resources.Load("arx_bottomrail_e");
				}
			}
			// Side and top rails share topsiderailtextures and the same name for each slot. When
			// both are visible with different saved indices, two slots are filled and each group
			// reads its own below.
			if(siderailmaterial[0].GetComponent<Renderer>().enabled || siderailmaterial[1].GetComponent<Renderer>().enabled || siderailmaterial[2].GetComponent<Renderer>().enabled || siderailmaterial[3].GetComponent<Renderer>().enabled || siderailmaterial[4].GetComponent<Renderer>().enabled || siderailmaterial[5].GetComponent<Renderer>().enabled || siderailmaterial[6].GetComponent<Renderer>().enabled || siderailmaterial[7].GetComponent<Renderer>().enabled || siderailmaterial[8].GetComponent<Renderer>().enabled || siderailmaterial[9].GetComponent<Renderer>().enabled || siderailmaterial[10].GetComponent<Renderer>().enabled || siderailmaterial[11].GetComponent<Renderer>().enabled || siderailmaterial[12].GetComponent<Renderer>().enabled || siderailmaterial[13].GetComponent<Renderer>().enabled || siderailmaterial[14].GetComponent<Renderer>().enabled){
				if(siderailsave == 0){
					topsiderailtextures[0] = (Texture2D)Resources.Load("mm_side_top_rail_a");
				}else if(siderailsave == 1){
					topsiderailtextures[1] = (Texture2D)Resources.Load("arx_side_top_rail_b");
				}else if(siderailsave == 2){
					topsiderailtextures[2] = (Texture2D)Resources.Load("arx_side_top_rail_c");
				}else if(siderailsave == 3){
					topsiderailtextures[3] = (Texture2D)Resources.Load("arx_side_top_rail_d");
				}else if(siderailsave == 4){
					topsiderailtextures[4] = (Texture2D)Resources.Load("arx_side_top_rail_e");
				}
			}
			// The top rail check runs even if the side rail check has already loaded the same
			// slot; loading it again stores the same name in that slot.
			if(toprailmaterial[0].GetComponent<Renderer>().enabled || toprailmaterial[1].GetComponent<Renderer>().enabled || toprailmaterial[2].GetComponent<Renderer>().enabled || toprailmaterial[3].GetComponent<Renderer>().enabled || toprailmaterial[4].GetComponent<Renderer>().enabled || toprailmaterial[5].GetComponent<Renderer>().enabled || toprailmaterial[6].GetComponent<Renderer>().enabled || toprailmaterial[7].GetComponent<Renderer>().enabled || toprailmaterial[8].GetComponent<Renderer>().enabled){
				if(toprailsave == 0){
					topsiderailtextures[0] = (Texture2D)Resources.Load("mm_side_top_rail_a");
				}else if(toprailsave == 1){
					topsiderailtextures[1] = (Texture2D)Resources.Load("arx_side_top_rail_b");
				}else if(toprailsave == 2){
					topsiderailtextures[2] = (Texture2D)Resources.Load("arx_side_top_rail_c");
				}else if(toprailsave == 3){
					topsiderailtextures[3] = (Texture2D)Resources.Load("arx_side_top_rail_d");
				}else if(toprailsave == 4){
					topsiderailtextures[4] = (Texture2D)Resources.Load("arx_side_top_rail_e");
				}
			}
			// As with the bottom rail, entry 0 and entries 1 and 2 are checked separately, so
			// both textures load when both are visible.
			if(handguardmaterial[0].GetComponent<Renderer>().enabled){
				if(handguardsave == 0){
					arx1textures[0] = (Texture2D)Resources.Load("arx1_a");
				}else if(handguardsave == 1){
					arx1textures[1] = (Texture2D)Resources.Load("arx1_b");
				}else if(handguardsave == 2){
					arx1textures[2] = (Texture2D)Resources.Load("arx1_c");
				}else if(handguardsave == 3){
					arx1textures[3] = (Texture2D)Resources.Load("arx1_d");
				}else if(handguardsave == 4){
					arx1textures[4] = (Texture2D)Resources.Load("arx1_e");
				}
			}
			if(handguardmaterial[2].GetComponent<Renderer>().enabled || handguardmaterial[1].GetComponent<Renderer>().enabled){
				if(handguardsave == 0){
					arx2textures[0] = (Texture2D)Resources.Load("arx2_a");
				}else if(handguardsave == 1){
					arx2textures[1] = (Texture2D)Resources.Load("arx2_b");
				}else if(handguardsave == 2){
					arx2textures[2] = (Texture2D)Resources.Load("arx2_c");
				}else if(handguardsave == 3){
					arx2textures[3] = (Texture2D)Resources.Load("arx2_d");
				}else if(handguardsave == 4){
					arx2textures[4] = (Texture2D)Resources.Load("arx2_e");
				}
			}
		}
		
			// Every entry gets a texture here, visible or not. A hidden entry may read a slot that
			// was not loaded above and still holds whatever it held before, possibly nothing. If a
			// saved index lies past the end of an array, the lookup throws and the tints below are
			// never applied.
			bodymaterial[0].GetComponent<Renderer>().material.mainTexture = arx1textures[bodysave];
			bodymaterial[1].GetComponent<Renderer>().material.mainTexture = arx1textures[bodysave];
			// Grip entries 2 and 3 read the slot chosen by gripsave, while entries 0 and 1 read
			// bodysave's slot, both from arx1textures.
			bodymaterial[2].GetComponent<Renderer>().material.mainTexture = arx1textures[gripsave];
			bodymaterial[3].GetComponent<Renderer>().material.mainTexture = arx1textures[gripsave];
			// The muzzle layout matches Startbuild1: in each run of five, the first entry takes
			// the body texture, then three muzzle textures and a silencer. All of them use
			// muzzlesave's slot.
			muzzlematerial[0].GetComponent<Renderer>().material.mainTexture = arx1textures[muzzlesave];
			muzzlematerial[1].GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];
			muzzlematerial[2].GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];
			muzzlematerial[3].GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];
			muzzlematerial[4].GetComponent<Renderer>().material.mainTexture = silencertextures[muzzlesave];
			muzzlematerial[5].GetComponent<Renderer>().material.mainTexture = arx1textures[muzzlesave];
			muzzlematerial[6].GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];
			muzzlematerial[7].GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];
			muzzlematerial[8].GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];
			muzzlematerial[9].GetComponent<Renderer>().material.mainTexture = silencertextures[muzzlesave];
			muzzlematerial[10].GetComponent<Renderer>().material.mainTexture = arx1textures[muzzlesave];
			muzzlematerial[11].GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];
			muzzlematerial[12].GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];
			muzzlematerial[13].GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];
			muzzlematerial[14].GetComponent<Renderer>().material.mainTexture = silencertextures[muzzlesave];
			// All seven buttstock entries use buttstocksave's slot, though that index is read from
			// three different texture arrays.
			buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = arx1textures[buttstocksave];
			buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = arx1textures[buttstocksave];
			buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = arx1textures[buttstocksave];
			buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = arx2textures[buttstocksave];
			buttstockmaterial[4].GetComponent<Renderer>().material.mainTexture = arx3textures[buttstocksave];
			buttstockmaterial[5].GetComponent<Renderer>().material.mainTexture = arx3textures[buttstocksave];
			buttstockmaterial[6].GetComponent<Renderer>().material.mainTexture = arx3textures[buttstocksave];
			// All sights entries follow sightssave, whichever entry is visible.
			sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = arx1textures[sightssave];
			sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = arx1textures[sightssave];
			sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = arx1textures[sightssave];
			sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = arx1textures[sightssave];
			sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = arx1textures[sightssave];
			sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = arx1textures[sightssave];
			sightsmaterial[6].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
			sightsmaterial[7].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
			sightsmaterial[8].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
			sightsmaterial[9].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
			sightsmaterial[10].GetComponent<Renderer>().material.mainTexture = thermaltextures[sightssave];
			magazinematerial[0].GetComponent<Renderer>().material.mainTexture = arx1textures[magazinesave];
			magazinematerial[1].GetComponent<Renderer>().material.mainTexture = magazinetextures[magazinesave];
			magazinematerial[2].GetComponent<Renderer>().material.mainTexture = magazinetextures[magazinesave];
			magazinematerial[3].GetComponent<Renderer>().material.mainTexture = magazinetextures[magazinesave];
			// Bottom rail entries read three arrays at bottomrailsave's slot: the rail texture,
			// the second body texture for entries 6 to 8 and the handgrip for entry 15.
			bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
			bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
			bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
			bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
			bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
			bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
			bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = arx2textures[bottomrailsave];
			bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = arx2textures[bottomrailsave];
			bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = arx2textures[bottomrailsave];
			bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
			bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
			bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
			bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
			bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
			bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
			bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture = handgriptextures[bottomrailsave];
			bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
			bottomrailmaterial[17].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
			// Handguard entry 0 reads the first body texture and entries 1 and 2 the second, both
			// at handguardsave's slot.
			handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = arx1textures[handguardsave];
			handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = arx2textures[handguardsave];
			handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = arx2textures[handguardsave];
			// The side rail reads siderailsave's slot and the top rail reads toprailsave's slot,
			// in the same shared array.
			siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
			siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
			siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
			siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
			siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
			siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
			siderailmaterial[6].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
			siderailmaterial[7].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
			siderailmaterial[8].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
			siderailmaterial[9].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
			siderailmaterial[10].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
			siderailmaterial[11].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
			siderailmaterial[12].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
			siderailmaterial[13].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
			siderailmaterial[14].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
			toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[toprailsave];
			toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[toprailsave];
			toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[toprailsave];
			toprailmaterial[3].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[toprailsave];
			toprailmaterial[4].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[toprailsave];
			toprailmaterial[5].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[toprailsave];
			toprailmaterial[6].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[toprailsave];
			toprailmaterial[7].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[toprailsave];
			toprailmaterial[8].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[toprailsave];
			// The barrel reads arx1textures at barrelsave's slot, the slot loaded for it above
			// without any visibility check.
			barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = arx1textures[barrelsave];
			barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = arx1textures[barrelsave];
			barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = arx1textures[barrelsave];
			
			// col starts as white, but each block below replaces it before passing it on, so white
			// itself is never applied. A group with no saved colour keeps the tint its material
			// already has.
			Color col = Color.white;
			// A colour of (0, 0, 0), which savegun copies for a colour never saved, is treated the
			// same as no saved colour. Green and blue default to 0 when their keys
			// are missing, and alpha is always set to 1.
			if(PlayerPrefs.HasKey(racknumber + "bodycolorr") && colorsaved(racknumber + "body")){
				col = new Color(PlayerPrefs.GetFloat(racknumber + "bodycolorr"),PlayerPrefs.GetFloat(racknumber + "bodycolorg"),PlayerPrefs.GetFloat(racknumber + "bodycolorb"),1);
				// This tints only body entries 0 and 1. Grip entries 2 and 3 get the separate grip
				// colour in the last block, so the order of the two blocks does not matter.
				changecolor (col, "body");
			}
			// Only the red key's presence is tested, for this group as for the others. If only
			// green or blue were saved, no tint would be applied.
			if(PlayerPrefs.HasKey(racknumber + "muzzlecolorr") && colorsaved(racknumber + "muzzle")){
				col = new Color(PlayerPrefs.GetFloat(racknumber + "muzzlecolorr"),PlayerPrefs.GetFloat(racknumber + "muzzlecolorg"),PlayerPrefs.GetFloat(racknumber + "muzzlecolorb"),1);
				changecolor (col, "muzzle");
			}
			if(PlayerPrefs.HasKey(racknumber + "buttstockcolorr") && colorsaved(racknumber + "buttstock")){
				col = new Color(PlayerPrefs.GetFloat(racknumber + "buttstockcolorr"),PlayerPrefs.GetFloat(racknumber + "buttstockcolorg"),PlayerPrefs.GetFloat(racknumber + "buttstockcolorb"),1);
				changecolor (col, "buttstock");
			}
			if(PlayerPrefs.HasKey(racknumber + "sightscolorr") && colorsaved(racknumber + "sights")){
				col = new Color(PlayerPrefs.GetFloat(racknumber + "sightscolorr"),PlayerPrefs.GetFloat(racknumber + "sightscolorg"),PlayerPrefs.GetFloat(racknumber + "sightscolorb"),1);
				changecolor (col, "sights");
			}
			if(PlayerPrefs.HasKey(racknumber + "magazinecolorr") && colorsaved(racknumber + "magazine")){
				col = new Color(PlayerPrefs.GetFloat(racknumber + "magazinecolorr"),PlayerPrefs.GetFloat(racknumber + "magazinecolorg"),PlayerPrefs.GetFloat(racknumber + "magazinecolorb"),1);
				changecolor (col, "magazine");
			}
			// The bottom rail tint covers all eighteen entries, including the handgrip at entry
			// 15, which has no colour key of its own.
			if(PlayerPrefs.HasKey(racknumber + "bottomrailcolorr") && colorsaved(racknumber + "bottomrail")){
				col = new Color(PlayerPrefs.GetFloat(racknumber + "bottomrailcolorr"),PlayerPrefs.GetFloat(racknumber + "bottomrailcolorg"),PlayerPrefs.GetFloat(racknumber + "bottomrailcolorb"),1);
				changecolor (col, "bottomrail");
			}
			if(PlayerPrefs.HasKey(racknumber + "handguardcolorr") && colorsaved(racknumber + "handguard")){
				col = new Color(PlayerPrefs.GetFloat(racknumber + "handguardcolorr"),PlayerPrefs.GetFloat(racknumber + "handguardcolorg"),PlayerPrefs.GetFloat(racknumber + "handguardcolorb"),1);
				changecolor (col, "handguard");
			}
			if(PlayerPrefs.HasKey(racknumber + "siderailcolorr") && colorsaved(racknumber + "siderail")){
				col = new Color(PlayerPrefs.GetFloat(racknumber + "siderailcolorr"),PlayerPrefs.GetFloat(racknumber + "siderailcolorg"),PlayerPrefs.GetFloat(racknumber + "siderailcolorb"),1);
				changecolor (col, "siderail");
			}
			if(PlayerPrefs.HasKey(racknumber + "toprailcolorr") && colorsaved(racknumber + "toprail")){
				col = new Color(PlayerPrefs.GetFloat(racknumber + "toprailcolorr"),PlayerPrefs.GetFloat(racknumber + "toprailcolorg"),PlayerPrefs.GetFloat(racknumber + "toprailcolorb"),1);
				changecolor (col, "toprail");
			}
			if(PlayerPrefs.HasKey(racknumber + "barrelcolorr") && colorsaved(racknumber + "barrel")){
				col = new Color(PlayerPrefs.GetFloat(racknumber + "barrelcolorr"),PlayerPrefs.GetFloat(racknumber + "barrelcolorg"),PlayerPrefs.GetFloat(racknumber + "barrelcolorb"),1);
				changecolor (col, "barrel");
			}
			// The grip colour uses its own "grip" keys, though its renderers sit in bodymaterial.
			// It is applied last, after all textures are set.
			if(PlayerPrefs.HasKey(racknumber + "gripcolorr") && colorsaved(racknumber + "grip")){
				col = new Color(PlayerPrefs.GetFloat(racknumber + "gripcolorr"),PlayerPrefs.GetFloat(racknumber + "gripcolorg"),PlayerPrefs.GetFloat(racknumber + "gripcolorb"),1);
				changecolor (col, "grip");
			}
	}
}
