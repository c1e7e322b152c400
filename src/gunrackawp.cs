/*
 * Restores and restyles one customizable rifle model built from many mesh slots grouped by part,
 * where each slot's Renderer is fetched with GetComponent. Startbuild reads a visibility string
 * for each part and a skin index for each part from PlayerPrefs under a key prefix. It then loads
 * from Resources the textures that visible slots need into texture arrays, has assigntextures put
 * them on the renderers, and calls assigncolors last. The save indices and texture arrays are the
 * state these steps share, so they must be filled before assigntextures reads them. changecolor
 * tints one named part at any time, and Start picks the restore path and places the model in two
 * named scenes.
 */
using UnityEngine;
using UnityEngine.UI;	 
using DG.Tweening;

using UnityEngine.Advertisements;	

/// <summary>
/// The slot arrays, texture arrays, save indices and sightsnumber used here are inherited;
/// Startbuild and changecolor override members of gunrackmain.
/// </summary>
public class gunrackawp : gunrackmain
{
	
	/// <summary>
	/// Runs when the component starts. In the scene at build index 241 a stored construct flag
	/// chooses between a full restore from PlayerPrefs and applying the textures already held; both
	/// paths pass the empty key prefix.
	/// </summary>
	public void Start()
	{

		if (Application.loadedLevel == 241) {
			// GetInt returns 0 for a missing key, so only a stored value of exactly 1 takes the
			// full restore; any other value takes the lighter path.
			if (PlayerPrefs.GetInt ("construct") == 1) {
				Startbuild ("");
			} else {
				// Startbuild1 skips visibility and resource loading, so it textures the slots with
				// whatever save indices and texture entries the object holds at this point.
				Startbuild1 ("");
			}
		}

		// This check is independent of the one above: in either of the two named scenes the model
		// is enlarged and turned to a fixed pose.
		if ((Application.loadedLevelName == "loadgun") || (Application.loadedLevelName == "savegun"))
		{
			// Scale is uniform on all three axes, so the proportions of the model are kept.
			transform.localScale = new Vector3(2.2f, 2.2f, 2.2f); 
			// The offset is added to the current local position, so the result depends on where
			// the object was placed; starting at (0, 0, 0) it ends at (-2.7, 1.5, 5.5).
			transform.localPosition = transform.localPosition + new Vector3(-2.7f, 1.5f, 5.5f);
			// Sets a 315-degree turn about the vertical axis and replaces any rotation the object
			// had.
			transform.localEulerAngles = new Vector3(0f, 315f, 0f); 
		} 
	}

	
	/// <summary>
	/// Tints the renderers of one part chosen by name; a name not listed changes nothing. The
	/// groups match assigntextures, so each name recolors exactly the slots that share one save
	/// index; for example, body and handle split bodymaterial between them. Reading
	/// Renderer.material gives each renderer its own material instance, so the tint stays on this
	/// model. Each listed index must exist in its array.
	/// </summary>
	public override void changecolor(Color col, string piece)
	{
		if (piece == "body")
		{
			bodymaterial[0].GetComponent<Renderer>().material.color = col;
			// Slot 5 is the second-sheet counterpart of slot 0 and also follows bodysave; the
			// slots in between belong to the handle.
			bodymaterial[5].GetComponent<Renderer>().material.color = col;


		}


		else if (piece == "muzzle")
		{
			muzzlematerial[0].GetComponent<Renderer>().material.color = col;
			muzzlematerial[1].GetComponent<Renderer>().material.color = col;
			muzzlematerial[2].GetComponent<Renderer>().material.color = col;
			muzzlematerial[3].GetComponent<Renderer>().material.color = col;
			muzzlematerial[4].GetComponent<Renderer>().material.color = col;
			// Slot 5 is included, so the tint covers the piece textured from silencertextures
			// together with the other muzzle pieces.
			muzzlematerial[5].GetComponent<Renderer>().material.color = col;

		}

		else if (piece == "buttstock")
		{
			buttstockmaterial[0].GetComponent<Renderer>().material.color = col;
			// Slot 2 carries two materials. Both are tinted through materials[0] and materials[1],
			// because .material would reach only the first one.
			buttstockmaterial[2].GetComponent<Renderer>().materials[0].color = col;
			buttstockmaterial[2].GetComponent<Renderer>().materials[1].color = col;
			buttstockmaterial[4].GetComponent<Renderer>().material.color = col;
			buttstockmaterial[6].GetComponent<Renderer>().material.color = col;

		}

		else if (piece == "grip")
		{
			// Grip uses the odd buttstock slots, the ones assigntextures fills from gripsave,
			// while buttstock uses the even ones.
			buttstockmaterial[1].GetComponent<Renderer>().material.color = col;
			buttstockmaterial[3].GetComponent<Renderer>().material.color = col;
			buttstockmaterial[5].GetComponent<Renderer>().material.color = col;
			buttstockmaterial[7].GetComponent<Renderer>().material.color = col;
			


		}

		else if (piece == "sights")
		{
			sightsmaterial[0].GetComponent<Renderer>().material.color = col;
			sightsmaterial[1].GetComponent<Renderer>().material.color = col;
			sightsmaterial[2].GetComponent<Renderer>().material.color = col;
			sightsmaterial[3].GetComponent<Renderer>().material.color = col;
			sightsmaterial[4].GetComponent<Renderer>().material.color = col;
			sightsmaterial[5].GetComponent<Renderer>().material.color = col;
			// All seven sights slots are tinted together, whichever attachment is visible, so
			// sightsmaterial needs at least seven entries.
			sightsmaterial[6].GetComponent<Renderer>().material.color = col;


		} 
		else if (piece == "magazine")
		{
			magazinematerial[0].GetComponent<Renderer>().material.color = col;


		}

		else if (piece == "bottomrail")
		{	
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
			// bottomrailmaterial needs at least eleven entries here. Slot 0, which is textured
			// from handgriptextures, gets the same tint as the rail slots.
			bottomrailmaterial[10].GetComponent<Renderer>().material.color = col;
		}
		
		else if (piece == "handguard")
		{
			handguardmaterial[0].GetComponent<Renderer>().material.color = col;
			handguardmaterial[1].GetComponent<Renderer>().material.color = col;
			handguardmaterial[2].GetComponent<Renderer>().material.color = col;
			handguardmaterial[3].GetComponent<Renderer>().material.color = col;


		}
		
		else if (piece == "siderail")
		{
			siderailmaterial[0].GetComponent<Renderer>().material.color = col;
			siderailmaterial[1].GetComponent<Renderer>().material.color = col;
			siderailmaterial[2].GetComponent<Renderer>().material.color = col;

		}
		else if (piece == "front")
		{
			frontmaterial[0].GetComponent<Renderer>().material.color = col;
			frontmaterial[1].GetComponent<Renderer>().material.color = col;


		}
		else if (piece == "barrel")
		{
			barrelmaterial[0].GetComponent<Renderer>().material.color = col;
			barrelmaterial[1].GetComponent<Renderer>().material.color = col;


		}
		else if (piece == "handle")
		{
			// Handle covers every bodymaterial slot except 0 and 5, so "body" and "handle"
			// together tint all nine slots.
			bodymaterial[1].GetComponent<Renderer>().material.color = col;
			bodymaterial[2].GetComponent<Renderer>().material.color = col;
			bodymaterial[3].GetComponent<Renderer>().material.color = col;
			bodymaterial[4].GetComponent<Renderer>().material.color = col;
			bodymaterial[6].GetComponent<Renderer>().material.color = col;
			bodymaterial[7].GetComponent<Renderer>().material.color = col;
			bodymaterial[8].GetComponent<Renderer>().material.color = col;

		}
	}	 
	
	/// <summary>
	/// Puts one texture on every slot, shown or hidden, by indexing a texture array with that
	/// part's save index. First-sheet slots read awp1textures and second-sheet slots read
	/// awp2textures, so a part that spans both sheets stays matched: with bodysave 3, slot 0 gets
	/// awp1textures[3] and slot 5 gets awp2textures[3]. Each save index must lie within the array
	/// it indexes. Hidden slots may receive an entry that Startbuild did not load.
	/// </summary>
	void assigntextures()
	{
		bodymaterial[0].GetComponent<Renderer>().material.mainTexture = awp1textures[bodysave];
		// Slots 1 to 4 follow handlesave rather than bodysave, which is why changecolor treats
		// them as the separate handle part.
		bodymaterial[1].GetComponent<Renderer>().material.mainTexture = awp1textures[handlesave];
		bodymaterial[2].GetComponent<Renderer>().material.mainTexture = awp1textures[handlesave];
		bodymaterial[3].GetComponent<Renderer>().material.mainTexture = awp1textures[handlesave];
		bodymaterial[4].GetComponent<Renderer>().material.mainTexture = awp1textures[handlesave];
		bodymaterial[5].GetComponent<Renderer>().material.mainTexture = awp2textures[bodysave];
		bodymaterial[6].GetComponent<Renderer>().material.mainTexture = awp2textures[handlesave];
		bodymaterial[7].GetComponent<Renderer>().material.mainTexture = awp2textures[handlesave];
		bodymaterial[8].GetComponent<Renderer>().material.mainTexture = awp2textures[handlesave];


		muzzlematerial[0].GetComponent<Renderer>().material.mainTexture = awp1textures[muzzlesave];  
		muzzlematerial[1].GetComponent<Renderer>().material.mainTexture = awp2textures[muzzlesave];  
		
		
		// Slots 2 to 4 share muzzletextures and slot 5 uses silencertextures, and all of them are
		// indexed by the same muzzlesave.
		muzzlematerial[2].GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];
		
		muzzlematerial[3].GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];  
		muzzlematerial[4].GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];  
		muzzlematerial[5].GetComponent<Renderer>().material.mainTexture = silencertextures[muzzlesave];
		
		buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = awp1textures[buttstocksave];
		buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = awp1textures[gripsave];

		// Both materials of slot 2 get the same buttstock texture, matching the two-material tint
		// in changecolor.
		buttstockmaterial[2].GetComponent<Renderer>().materials[0].mainTexture = awp1textures[buttstocksave];
		buttstockmaterial[2].GetComponent<Renderer>().materials[1].mainTexture = awp1textures[buttstocksave];
		buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = awp1textures[gripsave];

		buttstockmaterial[4].GetComponent<Renderer>().material.mainTexture = awp2textures[buttstocksave];
		buttstockmaterial[5].GetComponent<Renderer>().material.mainTexture = awp2textures[gripsave];

		buttstockmaterial[6].GetComponent<Renderer>().material.mainTexture = awp2textures[buttstocksave];
		buttstockmaterial[7].GetComponent<Renderer>().material.mainTexture = awp2textures[gripsave];



	
		
		sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = awp1textures[sightssave];  
		// Every sights slot uses sightssave, but each attachment reads its own array: slot 1
		// double zoom, slots 2 and 5 sights, slots 3 and 4 int sights, slot 6 thermal.
		sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = doublezoomtextures[sightssave]; 
		
		
		sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		
		
		sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = intsightstextures[sightssave];  
		sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = intsightstextures[sightssave];  
		sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[6].GetComponent<Renderer>().material.mainTexture = thermaltextures[sightssave];
		
		magazinematerial[0].GetComponent<Renderer>().material.mainTexture = awp1textures[magazinesave];  
		

		// Slot 0 takes the handgrip texture while slots 1 to 10 take the rail texture, and both
		// use bottomrailsave.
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
		
		
		// Slots 0 and 1 take first-sheet textures and slots 2 and 3 take second-sheet textures,
		// all indexed by handguardsave.
		handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = awp1textures[handguardsave];  
		handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = awp1textures[handguardsave];  
		handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = awp2textures[handguardsave];  
		handguardmaterial[3].GetComponent<Renderer>().material.mainTexture = awp2textures[handguardsave];

		
		// All three side rail slots show the same topsiderailtextures entry.
		siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];  
		siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];  
		siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
		
		frontmaterial[0].GetComponent<Renderer>().material.mainTexture = awp1textures[frontsave];  
		frontmaterial[1].GetComponent<Renderer>().material.mainTexture = awp1textures[frontsave]; 
		// Barrel slot 0 uses the first sheet and slot 1 the second, like the other parts that span
		// both sheets.
		barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = awp1textures[barrelsave];
		barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = awp2textures[barrelsave];
	
	} 
	
	/// <summary>
	/// Applies textures with the current save indices only. It reads nothing from PlayerPrefs,
	/// changes no visibility and does not use racknumber.
	/// </summary>
	public void Startbuild1(string racknumber)
	{

		assigntextures();
	}
	
	/// <summary>
	/// Full restore of the model stored under racknumber, a prefix joined to every PlayerPrefs key;
	/// Start passes an empty prefix. The order matters: visibility comes first because the load
	/// step tests Renderer.enabled, then the save indices that both loading and assigntextures
	/// read, then assigntextures, and finally assigncolors.
	/// </summary>
	public override void Startbuild(string racknumber)
	{   
		// Slots at index 36 or above are never updated and keep their current visibility. Every
		// array is bounds- and null-checked here, so arrays shorter than 36 are fine in this loop.
		for (int i = 0; i < 36; i++) {
			// For each slot that exists, a saved "...materialon" string not longer than i is
			// padded with "0", so that slot is hidden.
			// Character i must be "1" for the mesh to show; any other character hides it. For
			// example, "0110" shows slots 1 and 2 and hides slots 0 and 3.
			if (i < buttstockmaterial.Length && null != buttstockmaterial [i]) {
				if (PlayerPrefs.GetString (racknumber + "buttstockmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
					buttstockmaterial [i].GetComponent<Renderer> ().enabled = true;
				} else {
					buttstockmaterial [i].GetComponent<Renderer> ().enabled = false; 
				}
			}
			if (i < handguardmaterial.Length && null != handguardmaterial [i]) {
				if (PlayerPrefs.GetString (racknumber + "handguardmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
					handguardmaterial [i].GetComponent<Renderer> ().enabled = true;
				} else {
					handguardmaterial [i].GetComponent<Renderer> ().enabled = false; 
				}
			}
			if (i < magazinematerial.Length && null != magazinematerial [i]) {
				if (PlayerPrefs.GetString (racknumber + "magazinematerialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
					magazinematerial [i].GetComponent<Renderer> ().enabled = true;
				} else {
					magazinematerial [i].GetComponent<Renderer> ().enabled = false; 
				}
			}
			if (i < bottomrailmaterial.Length && null != bottomrailmaterial [i]) {
				if (PlayerPrefs.GetString (racknumber + "bottomrailmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
					bottomrailmaterial [i].GetComponent<Renderer> ().enabled = true;
				} else {
					bottomrailmaterial [i].GetComponent<Renderer> ().enabled = false; 
				}
			}
			if (i < sightsmaterial.Length && null != sightsmaterial [i]) {
				if (PlayerPrefs.GetString (racknumber + "sightsmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
					sightsmaterial [i].GetComponent<Renderer> ().enabled = true;
					// Each visible sights slot overwrites this in ascending order, so it ends as
					// the highest visible index; with "0100100" it becomes 4. If no sights slot is
					// visible it keeps its previous value.
					sightsnumber = i; 
				} else {
					sightsmaterial [i].GetComponent<Renderer> ().enabled = false; 
				}
			}
			if (i < siderailmaterial.Length && null != siderailmaterial [i]) {
				if (PlayerPrefs.GetString (racknumber + "siderailmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
					siderailmaterial [i].GetComponent<Renderer> ().enabled = true;
				} else {
					siderailmaterial [i].GetComponent<Renderer> ().enabled = false; 
				}
			}
			if (i < frontmaterial.Length && null != frontmaterial [i]) {
				if (PlayerPrefs.GetString (racknumber + "frontmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
					frontmaterial [i].GetComponent<Renderer> ().enabled = true;
				} else {
					frontmaterial [i].GetComponent<Renderer> ().enabled = false; 
				}
			}
			if (i < barrelmaterial.Length && null != barrelmaterial [i]) {
				if (PlayerPrefs.GetString (racknumber + "barrelmaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
					barrelmaterial [i].GetComponent<Renderer> ().enabled = true;
				} else {
					barrelmaterial [i].GetComponent<Renderer> ().enabled = false; 
				}
			}
			if (i < bodymaterial.Length && null != bodymaterial [i]) {
				if (PlayerPrefs.GetString (racknumber + "bodymaterialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
					bodymaterial [i].GetComponent<Renderer> ().enabled = true;
				} else {
					bodymaterial [i].GetComponent<Renderer> ().enabled = false; 
				}
			}  
			if (i < muzzlematerial.Length && null != muzzlematerial [i]) {
				if (PlayerPrefs.GetString (racknumber + "muzzlematerialon").PadRight (i + 1, '0').Substring (i, 1) == "1") {
					muzzlematerial [i].GetComponent<Renderer> ().enabled = true;
				} else {
					muzzlematerial [i].GetComponent<Renderer> ().enabled = false; 
				}
			}
		}
		

		// GetInt returns 0 for a missing key, so a part with no stored index uses entry 0. Each
		// value selects the entry in every texture array that part reads.
		bodysave=PlayerPrefs.GetInt(racknumber+"bodymaterial");
		buttstocksave=PlayerPrefs.GetInt(racknumber+"buttstockmaterial");   
		handguardsave=PlayerPrefs.GetInt(racknumber+"handguardmaterial");		 
		magazinesave=PlayerPrefs.GetInt(racknumber+"magazinematerial");  
		bottomrailsave=PlayerPrefs.GetInt(racknumber+"bottomrailmaterial");
		sightssave=PlayerPrefs.GetInt(racknumber+"sightsmaterial");
		siderailsave=PlayerPrefs.GetInt(racknumber+"siderailmaterial");
		frontsave=PlayerPrefs.GetInt(racknumber+"frontmaterial");
		barrelsave=PlayerPrefs.GetInt(racknumber+"barrelmaterial");
		muzzlesave=PlayerPrefs.GetInt(racknumber+"muzzlematerial");
		gripsave = PlayerPrefs.GetInt(racknumber + "gripmaterial");
		handlesave = PlayerPrefs.GetInt(racknumber + "handlematerial");
		
		
		
		
		// Resource loading is skipped in the scene at build index 241, where assigntextures uses
		// the array entries as they already are. In other scenes the fixed slot indices below are
		// read without bounds or null checks, so each array must hold every slot tested.
		if (Application.loadedLevel != 241)
		{ 
			
		// Each block loads a texture only when a slot that shows it is visible, and stores it at
		// the saved index. Entry k of awp1textures therefore always receives the k-th first-sheet
		// resource, whichever part asked for it. With bodysave 2 and handlesave 2, both blocks
		// write the same resource to awp1textures[2], which is consistent. Values other than 0 to
		// 4 load nothing and leave the entry as it was.
		if (bodymaterial[0].GetComponent<Renderer>().enabled)
		{
			if (bodysave == 0) { awp1textures[0] = (Texture2D)Resources.Load("1awp_a"); }
			else if (bodysave == 1) { awp1textures[1] = (Texture2D)Resources.Load("1awp_b"); }
			else if (bodysave == 2) { awp1textures[2] = (Texture2D)Resources.Load("1awp_c"); }
			else if (bodysave == 3) { awp1textures[3] = (Texture2D)Resources.Load("1awp_d"); }
			else if (bodysave == 4) { awp1textures[4] = (Texture2D)Resources.Load("1awp_e"); }
		}

		// Only slot 1 decides whether the first-sheet handle texture loads; slots 2 to 4 receive
		// the same entry through assigntextures.
		if (bodymaterial[1].GetComponent<Renderer>().enabled)
		{
			if (handlesave == 0) { awp1textures[0] = (Texture2D)Resources.Load("1awp_a"); }
			else if (handlesave == 1) { awp1textures[1] = (Texture2D)Resources.Load("1awp_b"); }
			else if (handlesave == 2) { awp1textures[2] = (Texture2D)Resources.Load("1awp_c"); }
			else if (handlesave == 3) { awp1textures[3] = (Texture2D)Resources.Load("1awp_d"); }
			else if (handlesave == 4) { awp1textures[4] = (Texture2D)Resources.Load("1awp_e"); }
		}

		// Slots 5 and 6 do the same for awp2textures, which holds the textures assigntextures uses
		// for the second-sheet body and handle slots.
		if (bodymaterial[5].GetComponent<Renderer>().enabled)
		{
			if (bodysave == 0) { awp2textures[0] = (Texture2D)Resources.Load("2awp_a"); }
			else if (bodysave == 1) { awp2textures[1] = (Texture2D)Resources.Load("2awp_b"); }
			else if (bodysave == 2) { awp2textures[2] = (Texture2D)Resources.Load("2awp_c"); }
			else if (bodysave == 3) { awp2textures[3] = (Texture2D)Resources.Load("2awp_d"); }
			else if (bodysave == 4) { awp2textures[4] = (Texture2D)Resources.Load("2awp_e"); }
		}

		if (bodymaterial[6].GetComponent<Renderer>().enabled)
		{
			if (handlesave == 0) { awp2textures[0] = (Texture2D)Resources.Load("2awp_a"); }
			else if (handlesave == 1) { awp2textures[1] = (Texture2D)Resources.Load("2awp_b"); }
			else if (handlesave == 2) { awp2textures[2] = (Texture2D)Resources.Load("2awp_c"); }
			else if (handlesave == 3) { awp2textures[3] = (Texture2D)Resources.Load("2awp_d"); }
			else if (handlesave == 4) { awp2textures[4] = (Texture2D)Resources.Load("2awp_e"); }
		}

		// Slots 0 and 2 both show the first-sheet buttstock texture, so either one being visible
		// is enough. The next three blocks pair the grip slots and second-sheet slots in the same
		// way.
		if (buttstockmaterial[0].GetComponent<Renderer>().enabled || buttstockmaterial[2].GetComponent<Renderer>().enabled)
		{
			if (buttstocksave == 0) { awp1textures[0] = (Texture2D)Resources.Load("1awp_a"); }
			else if (buttstocksave == 1) { awp1textures[1] = (Texture2D)Resources.Load("1awp_b"); }
			else if (buttstocksave == 2) { awp1textures[2] = (Texture2D)Resources.Load("1awp_c"); }
			else if (buttstocksave == 3) { awp1textures[3] = (Texture2D)Resources.Load("1awp_d"); }
			else if (buttstocksave == 4) { awp1textures[4] = (Texture2D)Resources.Load("1awp_e"); }
		}

		if (buttstockmaterial[1].GetComponent<Renderer>().enabled || buttstockmaterial[3].GetComponent<Renderer>().enabled)
		{
			if (gripsave == 0) { awp1textures[0] = (Texture2D)Resources.Load("1awp_a"); }
			else if (gripsave == 1) { awp1textures[1] = (Texture2D)Resources.Load("1awp_b"); }
			else if (gripsave == 2) { awp1textures[2] = (Texture2D)Resources.Load("1awp_c"); }
			else if (gripsave == 3) { awp1textures[3] = (Texture2D)Resources.Load("1awp_d"); }
			else if (gripsave == 4) { awp1textures[4] = (Texture2D)Resources.Load("1awp_e"); }
		}

		if (buttstockmaterial[4].GetComponent<Renderer>().enabled || buttstockmaterial[6].GetComponent<Renderer>().enabled)
		{
			if (buttstocksave == 0) { awp2textures[0] = (Texture2D)Resources.Load("2awp_a"); }
			else if (buttstocksave == 1) { awp2textures[1] = (Texture2D)Resources.Load("2awp_b"); }
			else if (buttstocksave == 2) { awp2textures[2] = (Texture2D)Resources.Load("2awp_c"); }
			else if (buttstocksave == 3) { awp2textures[3] = (Texture2D)Resources.Load("2awp_d"); }
			else if (buttstocksave == 4) { awp2textures[4] = (Texture2D)Resources.Load("2awp_e"); }
		}

		if (buttstockmaterial[5].GetComponent<Renderer>().enabled || buttstockmaterial[7].GetComponent<Renderer>().enabled)
		{
			if (gripsave == 0) { awp2textures[0] = (Texture2D)Resources.Load("2awp_a"); }
			else if (gripsave == 1) { awp2textures[1] = (Texture2D)Resources.Load("2awp_b"); }
			else if (gripsave == 2) { awp2textures[2] = (Texture2D)Resources.Load("2awp_c"); }
			else if (gripsave == 3) { awp2textures[3] = (Texture2D)Resources.Load("2awp_d"); }
			else if (gripsave == 4) { awp2textures[4] = (Texture2D)Resources.Load("2awp_e"); }
		}

		// Muzzle slot 0 needs the first-sheet texture and slot 1 the second-sheet one, so each is
		// checked on its own.
		if (muzzlematerial[0].GetComponent<Renderer>().enabled)
		{
			if (muzzlesave == 0) { awp1textures[0] = (Texture2D)Resources.Load("1awp_a"); }
			else if (muzzlesave == 1) { awp1textures[1] = (Texture2D)Resources.Load("1awp_b"); }
			else if (muzzlesave == 2) { awp1textures[2] = (Texture2D)Resources.Load("1awp_c"); }
			else if (muzzlesave == 3) { awp1textures[3] = (Texture2D)Resources.Load("1awp_d"); }
			else if (muzzlesave == 4) { awp1textures[4] = (Texture2D)Resources.Load("1awp_e"); }
		}
		if (muzzlematerial[1].GetComponent<Renderer>().enabled)
		{
			if (muzzlesave == 0) { awp2textures[0] = (Texture2D)Resources.Load("2awp_a"); }
			else if (muzzlesave == 1) { awp2textures[1] = (Texture2D)Resources.Load("2awp_b"); }
			else if (muzzlesave == 2) { awp2textures[2] = (Texture2D)Resources.Load("2awp_c"); }
			else if (muzzlesave == 3) { awp2textures[3] = (Texture2D)Resources.Load("2awp_d"); }
			else if (muzzlesave == 4) { awp2textures[4] = (Texture2D)Resources.Load("2awp_e"); }
		}

		if (muzzlematerial[2].GetComponent<Renderer>().enabled || muzzlematerial[3].GetComponent<Renderer>().enabled || muzzlematerial[4].GetComponent<Renderer>().enabled)
		{
			// Index 0 loads a resource named on a different pattern from those for 1 to 4, as in
			// the attachment blocks below. If a name is missing from Resources, Load returns null
			// and the entry becomes null.
			if (muzzlesave == 0) { muzzletextures[0] = (Texture2D)Resources.Load("muzzle_a"); }
			else if (muzzlesave == 1) { muzzletextures[1] = (Texture2D)Resources.Load("awp_muzzle_b"); }
			else if (muzzlesave == 2) { muzzletextures[2] = (Texture2D)Resources.Load("awp_muzzle_c"); }
			else if (muzzlesave == 3) { muzzletextures[3] = (Texture2D)Resources.Load("awp_muzzle_d"); }
			else if (muzzlesave == 4) { muzzletextures[4] = (Texture2D)Resources.Load("awp_muzzle_e"); }
		}
	    
		// Only slot 5 uses silencertextures, so its visibility alone decides this load.
		if (muzzlematerial[5].GetComponent<Renderer>().enabled)
		{
			if (muzzlesave == 0) { silencertextures[0] = (Texture2D)Resources.Load("mm_silencer_a"); }
			else if (muzzlesave == 1) { silencertextures[1] = (Texture2D)Resources.Load("awp_silencer_b"); }
			else if (muzzlesave == 2) { silencertextures[2] = (Texture2D)Resources.Load("awp_silencer_c"); }
			else if (muzzlesave == 3) { silencertextures[3] = (Texture2D)Resources.Load("awp_silencer_d"); }
			else if (muzzlesave == 4) { silencertextures[4] = (Texture2D)Resources.Load("awp_silencer_e"); }
		}
	

		if (sightsmaterial[0].GetComponent<Renderer>().enabled)
		{
			if (sightssave == 0) { awp1textures[0] = (Texture2D)Resources.Load("1awp_a"); }
			else if (sightssave == 1) { awp1textures[1] = (Texture2D)Resources.Load("1awp_b"); }
			else if (sightssave == 2) { awp1textures[2] = (Texture2D)Resources.Load("1awp_c"); }
			else if (sightssave == 3) { awp1textures[3] = (Texture2D)Resources.Load("1awp_d"); }
			else if (sightssave == 4) { awp1textures[4] = (Texture2D)Resources.Load("1awp_e"); }
		}
		if (sightsmaterial[1].GetComponent<Renderer>().enabled)
		{
			if (sightssave == 0) { doublezoomtextures[0] = (Texture2D)Resources.Load("doublezoom_a"); }
			else if (sightssave == 1) { doublezoomtextures[1] = (Texture2D)Resources.Load("awp_doublezoom_b"); }
			else if (sightssave == 2) { doublezoomtextures[2] = (Texture2D)Resources.Load("awp_doublezoom_c"); }
			else if (sightssave == 3) { doublezoomtextures[3] = (Texture2D)Resources.Load("awp_doublezoom_d"); }
			else if (sightssave == 4) { doublezoomtextures[4] = (Texture2D)Resources.Load("awp_doublezoom_e"); }
		}
		// Slots 2 and 5 share sightstextures. For values 1 to 4, this block and the next load the
		// same resources into two separate arrays.
		if (sightsmaterial[2].GetComponent<Renderer>().enabled || sightsmaterial[5].GetComponent<Renderer>().enabled)
		{
			if (sightssave == 0) { sightstextures[0] = (Texture2D)Resources.Load("mm_sights_a"); }
			else if (sightssave == 1) { sightstextures[1] = (Texture2D)Resources.Load("3awp_b"); }
			else if (sightssave == 2) { sightstextures[2] = (Texture2D)Resources.Load("3awp_c"); }
			else if (sightssave == 3) { sightstextures[3] = (Texture2D)Resources.Load("3awp_d"); }
			else if (sightssave == 4) { sightstextures[4] = (Texture2D)Resources.Load("3awp_e"); }
		}
		if (sightsmaterial[3].GetComponent<Renderer>().enabled || sightsmaterial[4].GetComponent<Renderer>().enabled)
		{
			if (sightssave == 0) { intsightstextures[0] = (Texture2D)Resources.Load("int_sights_a"); }
			else if (sightssave == 1) { intsightstextures[1] = (Texture2D)Resources.Load("3awp_b"); }
			else if (sightssave == 2) { intsightstextures[2] = (Texture2D)Resources.Load("3awp_c"); }
			else if (sightssave == 3) { intsightstextures[3] = (Texture2D)Resources.Load("3awp_d"); }
			else if (sightssave == 4) { intsightstextures[4] = (Texture2D)Resources.Load("3awp_e"); }
		}
		// Only slot 6 uses thermaltextures.
		if (sightsmaterial[6].GetComponent<Renderer>().enabled)
		{
			if (sightssave == 0) { thermaltextures[0] = (Texture2D)Resources.Load("mm_thermal_a"); }
			else if (sightssave == 1) { thermaltextures[1] = (Texture2D)Resources.Load("awp_thermal_b"); }
			else if (sightssave == 2) { thermaltextures[2] = (Texture2D)Resources.Load("awp_thermal_c"); }
			else if (sightssave == 3) { thermaltextures[3] = (Texture2D)Resources.Load("awp_thermal_d"); }
			else if (sightssave == 4) { thermaltextures[4] = (Texture2D)Resources.Load("awp_thermal_e"); }
		}

		// The magazine texture is loaded whether or not magazine slot 0 is visible.
		if (magazinesave == 0) { awp1textures[0] = (Texture2D)Resources.Load("1awp_a"); }
		else if (magazinesave == 1) { awp1textures[1] = (Texture2D)Resources.Load("1awp_b"); }
		else if (magazinesave == 2) { awp1textures[2] = (Texture2D)Resources.Load("1awp_c"); }
		else if (magazinesave == 3) { awp1textures[3] = (Texture2D)Resources.Load("1awp_d"); }
		else if (magazinesave == 4) { awp1textures[4] = (Texture2D)Resources.Load("1awp_e"); }

		// Barrel slots 0 and 1 read different sheets, so each one loads only its own sheet's
		// entry.
		if (barrelmaterial[0].GetComponent<Renderer>().enabled)
		{
			if (barrelsave == 0) { awp1textures[0] = (Texture2D)Resources.Load("1awp_a"); }
			else if (barrelsave == 1) { awp1textures[1] = (Texture2D)Resources.Load("1awp_b"); }
			else if (barrelsave == 2) { awp1textures[2] = (Texture2D)Resources.Load("1awp_c"); }
			else if (barrelsave == 3) { awp1textures[3] = (Texture2D)Resources.Load("1awp_d"); }
			else if (barrelsave == 4) { awp1textures[4] = (Texture2D)Resources.Load("1awp_e"); }
		}
		if (barrelmaterial[1].GetComponent<Renderer>().enabled)
		{
			if (barrelsave == 0) { awp2textures[0] = (Texture2D)Resources.Load("2awp_a"); }
			else if (barrelsave == 1) { awp2textures[1] = (Texture2D)Resources.Load("2awp_b"); }
			else if (barrelsave == 2) { awp2textures[2] = (Texture2D)Resources.Load("2awp_c"); }
			else if (barrelsave == 3) { awp2textures[3] = (Texture2D)Resources.Load("2awp_d"); }
			else if (barrelsave == 4) { awp2textures[4] = (Texture2D)Resources.Load("2awp_e"); }
		}

		// Slot 0 needs the handgrip skin and slots 1 to 10 need the bottom rail skins. Each skin
		// is loaded when any of its slots is visible.
		if (bottomrailmaterial[0].GetComponent<Renderer>().enabled)
		{
			if (bottomrailsave == 0) { handgriptextures[0] = (Texture2D)Resources.Load("mm_handgrip_a"); }
			else if (bottomrailsave == 1) { handgriptextures[1] = (Texture2D)Resources.Load("awp_handgrip_b"); }
			else if (bottomrailsave == 2) { handgriptextures[2] = (Texture2D)Resources.Load("awp_handgrip_c"); }
			else if (bottomrailsave == 3) { handgriptextures[3] = (Texture2D)Resources.Load("awp_handgrip_d"); }
			else if (bottomrailsave == 4) { handgriptextures[4] = (Texture2D)Resources.Load("awp_handgrip_e"); }
			}
		if (bottomrailmaterial[1].GetComponent<Renderer>().enabled || bottomrailmaterial[2].GetComponent<Renderer>().enabled || bottomrailmaterial[3].GetComponent<Renderer>().enabled ||
					bottomrailmaterial[4].GetComponent<Renderer>().enabled || bottomrailmaterial[5].GetComponent<Renderer>().enabled || bottomrailmaterial[6].GetComponent<Renderer>().enabled ||
					bottomrailmaterial[7].GetComponent<Renderer>().enabled || bottomrailmaterial[8].GetComponent<Renderer>().enabled || bottomrailmaterial[9].GetComponent<Renderer>().enabled ||
					bottomrailmaterial[10].GetComponent<Renderer>().enabled)
		{
			if (bottomrailsave == 0) { bottomrailtextures[0] = (Texture2D)Resources.Load("mm_bottomrail_a"); }
			else if (bottomrailsave == 1) { bottomrailtextures[1] = (Texture2D)Resources.Load("awp_bottomrail_b"); }
			else if (bottomrailsave == 2) { bottomrailtextures[2] = (Texture2D)Resources.Load("awp_bottomrail_c"); }
			else if (bottomrailsave == 3) { bottomrailtextures[3] = (Texture2D)Resources.Load("awp_bottomrail_d"); }
			else if (bottomrailsave == 4) { bottomrailtextures[4] = (Texture2D)Resources.Load("awp_bottomrail_e"); }
		}


		// Any of the three side rail slots being visible loads the single shared entry.
		if (siderailmaterial[0].GetComponent<Renderer>().enabled || siderailmaterial[1].GetComponent<Renderer>().enabled || siderailmaterial[2].GetComponent<Renderer>().enabled)
		{
			if (siderailsave == 0) { topsiderailtextures[0] = (Texture2D)Resources.Load("mm_side_top_rail_a"); }
			else if (siderailsave == 1) { topsiderailtextures[1] = (Texture2D)Resources.Load("awp_side_top_rail_b"); }
			else if (siderailsave == 2) { topsiderailtextures[2] = (Texture2D)Resources.Load("awp_side_top_rail_c"); }
			else if (siderailsave == 3) { topsiderailtextures[3] = (Texture2D)Resources.Load("awp_side_top_rail_d"); }
			else if (siderailsave == 4) { topsiderailtextures[4] = (Texture2D)Resources.Load("awp_side_top_rail_e"); }
		}

		// Both front slots read the first sheet, so either one being visible is enough.
		if (frontmaterial[0].GetComponent<Renderer>().enabled || frontmaterial[1].GetComponent<Renderer>().enabled)
		{
			if (frontsave == 0) { awp1textures[0] = (Texture2D)Resources.Load("1awp_a"); }
			else if (frontsave == 1) { awp1textures[1] = (Texture2D)Resources.Load("1awp_b"); }
			else if (frontsave == 2) { awp1textures[2] = (Texture2D)Resources.Load("1awp_c"); }
			else if (frontsave == 3) { awp1textures[3] = (Texture2D)Resources.Load("1awp_d"); }
			else if (frontsave == 4) { awp1textures[4] = (Texture2D)Resources.Load("1awp_e"); }
		}

		// The first-sheet skin is loaded when handguard slot 0 is visible, and the second-sheet
		// skin when slot 2 is visible.
		if (handguardmaterial[0].GetComponent<Renderer>().enabled)
		{
			if (handguardsave == 0) { awp1textures[0] = (Texture2D)Resources.Load("1awp_a"); }
			else if (handguardsave == 1) { awp1textures[1] = (Texture2D)Resources.Load("1awp_b"); }
			else if (handguardsave == 2) { awp1textures[2] = (Texture2D)Resources.Load("1awp_c"); }
			else if (handguardsave == 3) { awp1textures[3] = (Texture2D)Resources.Load("1awp_d"); }
			else if (handguardsave == 4) { awp1textures[4] = (Texture2D)Resources.Load("1awp_e"); }
		}
		if (handguardmaterial[2].GetComponent<Renderer>().enabled)
		{
			if (handguardsave == 0) { awp2textures[0] = (Texture2D)Resources.Load("2awp_a"); }
			else if (handguardsave == 1) { awp2textures[1] = (Texture2D)Resources.Load("2awp_b"); }
			else if (handguardsave == 2) { awp2textures[2] = (Texture2D)Resources.Load("2awp_c"); }
			else if (handguardsave == 3) { awp2textures[3] = (Texture2D)Resources.Load("2awp_d"); }
			else if (handguardsave == 4) { awp2textures[4] = (Texture2D)Resources.Load("2awp_e"); }
		}
		}
		
		// Runs in every scene once the save indices are set, so even at build index 241 the slots
		// take the entries at the stored indices.
		assigntextures(); 

		// Called last with the same key prefix, after visibility and textures are in place.
		assigncolors(racknumber);
	}
	
	
}
