/*
 * Sets up how one rack-mounted gun model looks, using choices saved in PlayerPrefs. Start picks
 * the route by scene: scene index 137 either rebuilds from saved keys or applies fixed default
 * textures, and the "loadgun" and "savegun" scenes then get a fixed transform. Startbuild does
 * four things in order. It reads a variant index for each of seven part groups, shows or hides
 * every part renderer, loads only the textures the visible parts need (outside scene 137), and
 * assigns shaders and textures to every slot. The part arrays, texture arrays and save fields are
 * all inherited from gunrackmain.
 */
using UnityEngine;

/// <summary>
/// Adds this model's mapping from part slots to texture arrays on top of gunrackmain, whose
/// inherited fields every method here reads and writes.
/// </summary>
public class gunracknh : gunrackmain {
	// Use this for initialization
	public void Start () {
		// In scene 137, an int "construct" equal to 1 sends Startbuild an empty prefix, so it
		// reads unprefixed keys such as "bodymaterial". PlayerPrefs.GetInt returns 0 for a missing
		// key, so an unset "construct" falls to the branch below.
		if ((Application.loadedLevel == 137)&&(PlayerPrefs.GetInt("construct")==1))
		{Startbuild ("");}
		else if (Application.loadedLevel == 137) {
			Startbuild1("");}
		
		// This test is independent of the scene-137 one above, so the transform change runs in
		// these two scenes whether or not a build ran first.
		if ((Application.loadedLevelName == "loadgun")||(Application.loadedLevelName == "savegun"))
		{
			// Sets unit scale, then turns the model to 270 degrees about Y relative to its parent.
			transform.localScale = new Vector3(1f,1f,1f);
			transform.localEulerAngles = new Vector3(0f,270f,0f);
			// transform.localPosition returns a copy of the struct, so the position is read,
			// lowered by 1.1 local units and written back. Changing movepos alone would not move
			// the object.
			Vector3 movepos = transform.localPosition;
			movepos.y -= 1.1f;
			transform.localPosition = movepos;			
		}
	}
	/// <summary>
	/// Applies the default look: each slot gets entry 0 of the same array Startbuild uses for that
	/// slot. The result matches a Startbuild call with every save index at 0, but it does not
	/// change visibility or shaders. Nothing here loads textures, so entry 0 of every array named
	/// below must already hold a texture, or the slot gets null.
	/// </summary>
	public void Startbuild1(string racknumber)
	{					
		// Body slots 0-2 take the nh1 array and slots 3-5 take nh2.
		bodymaterial[0].GetComponent<Renderer>().material.mainTexture = nh1textures[0]; 
		bodymaterial[1].GetComponent<Renderer>().material.mainTexture = nh1textures[0]; 
		bodymaterial[2].GetComponent<Renderer>().material.mainTexture = nh1textures[0];
		bodymaterial[3].GetComponent<Renderer>().material.mainTexture = nh2textures[0]; 
		bodymaterial[4].GetComponent<Renderer>().material.mainTexture = nh2textures[0]; 
		bodymaterial[5].GetComponent<Renderer>().material.mainTexture = nh2textures[0];
		// Slide slots split into three pairs of families: 0-1 use nh1, 2-3 use nh2 and 4-7 use
		// nh3.
		slidematerial[0].GetComponent<Renderer>().material.mainTexture = nh1textures[0]; 
		slidematerial[1].GetComponent<Renderer>().material.mainTexture = nh1textures[0];
		slidematerial[2].GetComponent<Renderer>().material.mainTexture = nh2textures[0]; 
		slidematerial[3].GetComponent<Renderer>().material.mainTexture = nh2textures[0];
		slidematerial[4].GetComponent<Renderer>().material.mainTexture = nh3textures[0]; 
		slidematerial[5].GetComponent<Renderer>().material.mainTexture = nh3textures[0];
		slidematerial[6].GetComponent<Renderer>().material.mainTexture = nh3textures[0]; 
		slidematerial[7].GetComponent<Renderer>().material.mainTexture = nh3textures[0];
		// Grip slots 0 and 1 share nh1, and slot 2 uses nh2.
		gripmaterial[0].GetComponent<Renderer>().material.mainTexture = nh1textures[0]; 
		gripmaterial[1].GetComponent<Renderer>().material.mainTexture = nh1textures[0]; 
		gripmaterial[2].GetComponent<Renderer>().material.mainTexture = nh2textures[0];
		magazinematerial[0].GetComponent<Renderer>().material.mainTexture = nh1textures[0]; 
		magazinematerial[1].GetComponent<Renderer>().material.mainTexture = nh2textures[0]; 
		// Magazine slot 2 uses the deagle2 array rather than one of the nh arrays.
		magazinematerial[2].GetComponent<Renderer>().material.mainTexture = deagle2textures[0];
		// Sights slots 0 and 1 share sights2textures, and slot 2 uses the reflex array. Each
		// bottom-rail slot below has an array of its own.
		sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = sights2textures[0]; 
		sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = sights2textures[0]; 
		sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = pistolreflextextures[0];
		bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = pistolflashtextures[0]; 
		bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = pistolforegriptextures[0]; 
		bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = pistollasertextures[0];
		// Even muzzle slots take nh1 and odd slots take the silencer array. Startbuild uses the
		// same parity split when deciding what to load.
		muzzlematerial[0].GetComponent<Renderer>().material.mainTexture = nh1textures[0]; 
		muzzlematerial[1].GetComponent<Renderer>().material.mainTexture = nhsilencertextures[0]; 
		muzzlematerial[2].GetComponent<Renderer>().material.mainTexture = nh1textures[0]; 
		muzzlematerial[3].GetComponent<Renderer>().material.mainTexture = nhsilencertextures[0];
		muzzlematerial[4].GetComponent<Renderer>().material.mainTexture = nh1textures[0]; 
		muzzlematerial[5].GetComponent<Renderer>().material.mainTexture = nhsilencertextures[0]; 
		muzzlematerial[6].GetComponent<Renderer>().material.mainTexture = nh1textures[0]; 
		muzzlematerial[7].GetComponent<Renderer>().material.mainTexture = nhsilencertextures[0];
	}	
	/// <summary>
	/// Rebuilds the model from PlayerPrefs keys made by putting racknumber in front of fixed
	/// suffixes. For example, "A" reads "Abodymaterial" and "Abodymaterialon". The steps depend on
	/// their order. Visibility must come first, because the loading step picks each group's array
	/// from which renderers are enabled. Loading must come before the final block, because that
	/// block indexes the arrays with the save values.
	/// </summary>
	public override void Startbuild(string racknumber)
	{			
		// Both shaders are looked up by name on each call. Specular is applied below to any group
		// whose save index is above 2.
		diffuse = Shader.Find("Diffuse");
		specular = Shader.Find("Specular");
		// Each save value is one variant index shared by every slot of its group. A missing key
		// reads as 0, the first variant. The loading step below only handles values 0-4.
		bodysave =PlayerPrefs.GetInt(racknumber+"bodymaterial");
		slidesave =PlayerPrefs.GetInt(racknumber+"slidematerial");
		muzzlesave = PlayerPrefs.GetInt(racknumber+"muzzlematerial");
		sightssave = PlayerPrefs.GetInt(racknumber+"sightsmaterial");
		bottomrailsave = PlayerPrefs.GetInt(racknumber+"bottomrailmaterial");
		magazinesave = PlayerPrefs.GetInt(racknumber+"magazinematerial");
		gripsave = PlayerPrefs.GetInt(racknumber+"gripmaterial");

		// One pass serves all seven groups. i is checked against each array's own length, so a
		// short group drops out once i passes its end. Slots at index 17 or beyond in any array
		// keep their current visibility, and null slots are skipped.
		for (int i = 0;i < 17;i++)
		{
			// Example: with "bodymaterialon" set to "0001", slot 3 is shown and slots 0-2 are
			// hidden. Slot 5 reads character 5 of the padded "000100", which is "0". A missing key
			// returns an empty string, which hides every slot of the group.
			if ((i < bodymaterial.Length)&& !(bodymaterial[i] == null))
			{
				// Each "...on" string holds one character per part slot, "1" meaning shown. A
				// shorter string is padded with "0", so the slots past its end are hidden.
				if (PlayerPrefs.GetString(racknumber+"bodymaterialon").PadRight(i + 1, '0').Substring(i,1)=="1")
				{	
					bodymaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{					
					bodymaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			
			if ((i < slidematerial.Length)&& !(slidematerial[i] == null))
			{
				if (PlayerPrefs.GetString(racknumber+"slidematerialon").PadRight(i + 1, '0').Substring(i,1)=="1")
				{	
					slidematerial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{	
					slidematerial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			
			// Muzzle visibility is read slot by slot like the other groups. Even and odd slots
			// only matter later, when textures are chosen.
			if ((i < muzzlematerial.Length)&& !(muzzlematerial[i] == null))
			{
				if (PlayerPrefs.GetString(racknumber+"muzzlematerialon").PadRight(i + 1, '0').Substring(i,1)=="1")
				{	
					muzzlematerial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					muzzlematerial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			
			// Sights also records which slot is shown.
			if ((i < sightsmaterial.Length)&& !(sightsmaterial[i] == null))
			{
				if (PlayerPrefs.GetString(racknumber+"sightsmaterialon").PadRight(i + 1, '0').Substring(i,1)=="1")
				{	
					sightsmaterial[i].GetComponent<Renderer>().enabled = true;
					// A later shown slot overwrites an earlier one, so sightsnumber ends as the
					// highest shown sights slot. If no sights slot is shown, it keeps whatever
					// value it had before this call.
					sightsnumber = i;
				}
				else
				{	
					sightsmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			
			if ((i < bottomrailmaterial.Length)&& !(bottomrailmaterial[i] == null))
			{
				if (PlayerPrefs.GetString(racknumber+"bottomrailmaterialon").PadRight(i + 1, '0').Substring(i,1)=="1")
				{	
					bottomrailmaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{	
					bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			
			if ((i < magazinematerial.Length)&& !(magazinematerial[i] == null))
			{
				if (PlayerPrefs.GetString(racknumber+"magazinematerialon").PadRight(i + 1, '0').Substring(i,1)=="1")
				{	
					magazinematerial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{	
					magazinematerial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			
			if ((i < gripmaterial.Length)&& !(gripmaterial[i] == null))
			{
				if (PlayerPrefs.GetString(racknumber+"gripmaterialon").PadRight(i + 1, '0').Substring(i,1)=="1")
				{	
					gripmaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{	
					gripmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
		}
		// Outside scene 137, each group loads just one texture: the chosen variant, for the family
		// of its first visible slot. In scene 137 nothing is loaded, and the final block uses
		// whatever the arrays already hold. A save value outside 0-4 matches no branch and loads
		// nothing.
		if (Application.loadedLevel!=137)
		{
			// The body array follows slot 0 if it is shown, otherwise slot 3. If neither is shown,
			// no body texture is loaded.
			if (bodymaterial[0].GetComponent<Renderer>().enabled)
			{
				// Example: bodysave 2 with slot 0 shown loads "nh1_c" into nh1textures[2], the
				// entry the body assignments read later. Resources.Load returns null for a name it
				// cannot find, and the null then lands in the array.
				if (bodysave==0)
				{nh1textures[0] = (Texture2D)Resources.Load("nh1_a");}
				else if (bodysave==1)
				{nh1textures[1] = (Texture2D)Resources.Load("nh1_b");}
				else if (bodysave==2)
				{nh1textures[2] = (Texture2D)Resources.Load("nh1_c");}
				else if (bodysave==3)
				{nh1textures[3] = (Texture2D)Resources.Load("nh1_d");}
				else if (bodysave==4)
				{nh1textures[4] = (Texture2D)Resources.Load("nh1_e");}
			}
			else if (bodymaterial[3].GetComponent<Renderer>().enabled)
			{
				if (bodysave==0)
				{nh2textures[0] = (Texture2D)Resources.Load("nh2_a");}
				else if (bodysave==1)
				{nh2textures[1] = (Texture2D)Resources.Load("nh2_b");}
				else if (bodysave==2)
				{nh2textures[2] = (Texture2D)Resources.Load("nh2_c");}
				else if (bodysave==3)
				{nh2textures[3] = (Texture2D)Resources.Load("nh2_d");}
				else if (bodysave==4)
				{nh2textures[4] = (Texture2D)Resources.Load("nh2_e");}
			}
			
			// The slide has a fallback that the body, grip and magazine groups lack. If neither
			// slot 0 nor slot 2 is shown, the nh3 array is loaded. That covers slots 4-7 and also
			// the case where no slide slot is shown at all.
			if (slidematerial[0].GetComponent<Renderer>().enabled)
			{
				if (slidesave==0)
				{nh1textures[0] = (Texture2D)Resources.Load("nh1_a");}
				else if (slidesave==1)
				{nh1textures[1] = (Texture2D)Resources.Load("nh1_b");}
				else if (slidesave==2)
				{nh1textures[2] = (Texture2D)Resources.Load("nh1_c");}
				else if (slidesave==3)
				{nh1textures[3] = (Texture2D)Resources.Load("nh1_d");}
				else if (slidesave==4)
				{nh1textures[4] = (Texture2D)Resources.Load("nh1_e");}
			}
			else if (slidematerial[2].GetComponent<Renderer>().enabled)
			{
				if (slidesave==0)
				{nh2textures[0] = (Texture2D)Resources.Load("nh2_a");}
				else if (slidesave==1)
				{nh2textures[1] = (Texture2D)Resources.Load("nh2_b");}
				else if (slidesave==2)
				{nh2textures[2] = (Texture2D)Resources.Load("nh2_c");}
				else if (slidesave==3)
				{nh2textures[3] = (Texture2D)Resources.Load("nh2_d");}
				else if (slidesave==4)
				{nh2textures[4] = (Texture2D)Resources.Load("nh2_e");}
			}
			else
			{
				if (slidesave==0)
				{nh3textures[0] = (Texture2D)Resources.Load("nh3_a");}
				else if (slidesave==1)
				{nh3textures[1] = (Texture2D)Resources.Load("nh3_b");}
				else if (slidesave==2)
				{nh3textures[2] = (Texture2D)Resources.Load("nh3_c");}
				else if (slidesave==3)
				{nh3textures[3] = (Texture2D)Resources.Load("nh3_d");}
				else if (slidesave==4)
				{nh3textures[4] = (Texture2D)Resources.Load("nh3_e");}
			}
			
			// Either shared grip slot selects nh1, and slot 2 alone selects nh2. If no grip slot
			// is shown, nothing is loaded.
			if (gripmaterial[0].GetComponent<Renderer>().enabled || gripmaterial[1].GetComponent<Renderer>().enabled)
			{
				if (gripsave==0)
				{nh1textures[0] = (Texture2D)Resources.Load("nh1_a");}
				else if (gripsave==1)
				{nh1textures[1] = (Texture2D)Resources.Load("nh1_b");}
				else if (gripsave==2)
				{nh1textures[2] = (Texture2D)Resources.Load("nh1_c");}
				else if (gripsave==3)
				{nh1textures[3] = (Texture2D)Resources.Load("nh1_d");}
				else if (gripsave==4)
				{nh1textures[4] = (Texture2D)Resources.Load("nh1_e");}
			}
			else if (gripmaterial[2].GetComponent<Renderer>().enabled)
			{
				if (gripsave==0)
				{nh2textures[0] = (Texture2D)Resources.Load("nh2_a");}
				else if (gripsave==1)
				{nh2textures[1] = (Texture2D)Resources.Load("nh2_b");}
				else if (gripsave==2)
				{nh2textures[2] = (Texture2D)Resources.Load("nh2_c");}
				else if (gripsave==3)
				{nh2textures[3] = (Texture2D)Resources.Load("nh2_d");}
				else if (gripsave==4)
				{nh2textures[4] = (Texture2D)Resources.Load("nh2_e");}
			}
			
			// The three magazine slots each map to a different array and are tested in slot order,
			// so the lowest shown slot decides what is loaded.
			if (magazinematerial[0].GetComponent<Renderer>().enabled)
			{
				if (magazinesave==0)
				{nh1textures[0] = (Texture2D)Resources.Load("nh1_a");}
				else if (magazinesave==1)
				{nh1textures[1] = (Texture2D)Resources.Load("nh1_b");}
				else if (magazinesave==2)
				{nh1textures[2] = (Texture2D)Resources.Load("nh1_c");}
				else if (magazinesave==3)
				{nh1textures[3] = (Texture2D)Resources.Load("nh1_d");}
				else if (magazinesave==4)
				{nh1textures[4] = (Texture2D)Resources.Load("nh1_e");}
			}
			else if (magazinematerial[1].GetComponent<Renderer>().enabled)
			{
				if (magazinesave==0)
				{nh2textures[0] = (Texture2D)Resources.Load("nh2_a");}
				else if (magazinesave==1)
				{nh2textures[1] = (Texture2D)Resources.Load("nh2_b");}
				else if (magazinesave==2)
				{nh2textures[2] = (Texture2D)Resources.Load("nh2_c");}
				else if (magazinesave==3)
				{nh2textures[3] = (Texture2D)Resources.Load("nh2_d");}
				else if (magazinesave==4)
				{nh2textures[4] = (Texture2D)Resources.Load("nh2_e");}
			}
			else if (magazinematerial[2].GetComponent<Renderer>().enabled)
			{
				if (magazinesave==0)
				{deagle2textures[0] = (Texture2D)Resources.Load("deagle2_a");}
				else if (magazinesave==1)
				{deagle2textures[1] = (Texture2D)Resources.Load("deagle2_b");}
				else if (magazinesave==2)
				{deagle2textures[2] = (Texture2D)Resources.Load("deagle2_c");}
				else if (magazinesave==3)
				{deagle2textures[3] = (Texture2D)Resources.Load("deagle2_d");}
				else if (magazinesave==4)
				{deagle2textures[4] = (Texture2D)Resources.Load("deagle2_e");}
			}
			
			// Either shared sights slot selects sights2textures. Only when both are hidden does
			// slot 2 select the reflex array.
			if (sightsmaterial[0].GetComponent<Renderer>().enabled || sightsmaterial[1].GetComponent<Renderer>().enabled)
			{
				if (sightssave==0)
				{sights2textures[0] = (Texture2D)Resources.Load("2sights_a");}
				else if (sightssave==1)
				{sights2textures[1] = (Texture2D)Resources.Load("2sights_b");}
				else if (sightssave==2)
				{sights2textures[2] = (Texture2D)Resources.Load("2sights_c");}
				else if (sightssave==3)
				{sights2textures[3] = (Texture2D)Resources.Load("2sights_d");}
				else if (sightssave==4)
				{sights2textures[4] = (Texture2D)Resources.Load("2sights_e");}
			}
			else if (sightsmaterial[2].GetComponent<Renderer>().enabled)
			{
				if (sightssave==0)
				{pistolreflextextures[0] = (Texture2D)Resources.Load("pistolreflex_a");}
				else if (sightssave==1)
				{pistolreflextextures[1] = (Texture2D)Resources.Load("pistolreflex_b");}
				else if (sightssave==2)
				{pistolreflextextures[2] = (Texture2D)Resources.Load("pistolreflex_c");}
				else if (sightssave==3)
				{pistolreflextextures[3] = (Texture2D)Resources.Load("pistolreflex_d");}
				else if (sightssave==4)
				{pistolreflextextures[4] = (Texture2D)Resources.Load("pistolreflex_e");}
			}
			
			// The lowest shown bottom-rail slot decides which attachment array is loaded. With
			// none shown, nothing loads.
			if (bottomrailmaterial[0].GetComponent<Renderer>().enabled)
			{
				if (bottomrailsave==0)
				{pistolflashtextures[0] = (Texture2D)Resources.Load("pistol_flashlight_a");}
				else if (bottomrailsave==1)
				{pistolflashtextures[1] = (Texture2D)Resources.Load("pistol_flashlight_b");}
				else if (bottomrailsave==2)
				{pistolflashtextures[2] = (Texture2D)Resources.Load("pistol_flashlight_c");}
				else if (bottomrailsave==3)
				{pistolflashtextures[3] = (Texture2D)Resources.Load("pistol_flashlight_d");}
				else if (bottomrailsave==4)
				{pistolflashtextures[4] = (Texture2D)Resources.Load("pistol_flashlight_e");}
			}
			else if (bottomrailmaterial[1].GetComponent<Renderer>().enabled)
			{
				if (bottomrailsave==0)
				{pistolforegriptextures[0] = (Texture2D)Resources.Load("pistol_foregrip_a");}
				else if (bottomrailsave==1)
				{pistolforegriptextures[1] = (Texture2D)Resources.Load("pistol_foregrip_b");}
				else if (bottomrailsave==2)
				{pistolforegriptextures[2] = (Texture2D)Resources.Load("pistol_foregrip_c");}
				else if (bottomrailsave==3)
				{pistolforegriptextures[3] = (Texture2D)Resources.Load("pistol_foregrip_d");}
				else if (bottomrailsave==4)
				{pistolforegriptextures[4] = (Texture2D)Resources.Load("pistol_foregrip_e");}
			}
			else if (bottomrailmaterial[2].GetComponent<Renderer>().enabled)
			{
				if (bottomrailsave==0)
				{pistollasertextures[0] = (Texture2D)Resources.Load("pistol_laser_a");}
				else if (bottomrailsave==1)
				{pistollasertextures[1] = (Texture2D)Resources.Load("pistol_laser_b");}
				else if (bottomrailsave==2)
				{pistollasertextures[2] = (Texture2D)Resources.Load("pistol_laser_c");}
				else if (bottomrailsave==3)
				{pistollasertextures[3] = (Texture2D)Resources.Load("pistol_laser_d");}
				else if (bottomrailsave==4)
				{pistollasertextures[4] = (Texture2D)Resources.Load("pistol_laser_e");}
			}
			
			// If both even and odd muzzle slots are shown, the even test wins and only the nh1
			// texture is loaded.
			if (muzzlematerial[0].GetComponent<Renderer>().enabled || muzzlematerial[2].GetComponent<Renderer>().enabled || muzzlematerial[4].GetComponent<Renderer>().enabled || muzzlematerial[6].GetComponent<Renderer>().enabled)
			{
				if (muzzlesave==0)
				{nh1textures[0] = (Texture2D)Resources.Load("nh1_a");}
				else if (muzzlesave==1)
				{nh1textures[1] = (Texture2D)Resources.Load("nh1_b");}
				else if (muzzlesave==2)
				{nh1textures[2] = (Texture2D)Resources.Load("nh1_c");}
				else if (muzzlesave==3)
				{nh1textures[3] = (Texture2D)Resources.Load("nh1_d");}
				else if (muzzlesave==4)
				{nh1textures[4] = (Texture2D)Resources.Load("nh1_e");}
			}
			else if (muzzlematerial[1].GetComponent<Renderer>().enabled || muzzlematerial[3].GetComponent<Renderer>().enabled || muzzlematerial[5].GetComponent<Renderer>().enabled || muzzlematerial[7].GetComponent<Renderer>().enabled)
			{
				if (muzzlesave==0)
				{nhsilencertextures[0] = (Texture2D)Resources.Load("nh_silencer_a");}
				else if (muzzlesave==1)
				{nhsilencertextures[1] = (Texture2D)Resources.Load("nh_silencer_b");}
				else if (muzzlesave==2)
				{nhsilencertextures[2] = (Texture2D)Resources.Load("nh_silencer_c");}
				else if (muzzlesave==3)
				{nhsilencertextures[3] = (Texture2D)Resources.Load("nh_silencer_d");}
				else if (muzzlesave==4)
				{nhsilencertextures[4] = (Texture2D)Resources.Load("nh_silencer_e");}
			}
		}
			
		// Save indices 3 and up put every slot of the group on the specular shader, shown or
		// hidden. Renderer.material gives each renderer its own material instance, so other
		// objects sharing the original material are unaffected. Indices 0-2 leave the shader as it
		// is, so a renderer switched by an earlier call stays specular.
		if (bodysave>2)
				{
					bodymaterial[0].GetComponent<Renderer>().material.shader = specular;
					bodymaterial[1].GetComponent<Renderer>().material.shader = specular;
					bodymaterial[2].GetComponent<Renderer>().material.shader = specular;
					bodymaterial[3].GetComponent<Renderer>().material.shader = specular;
					bodymaterial[4].GetComponent<Renderer>().material.shader = specular;
					bodymaterial[5].GetComponent<Renderer>().material.shader = specular;
				}
				// The slide, grip, magazine, sights, bottom-rail and muzzle groups follow the same
				// above-2 rule, each with its own save value.
				if (slidesave>2)
				{
					slidematerial[0].GetComponent<Renderer>().material.shader = specular;
					slidematerial[1].GetComponent<Renderer>().material.shader = specular;
					slidematerial[2].GetComponent<Renderer>().material.shader = specular;
					slidematerial[3].GetComponent<Renderer>().material.shader = specular;
					slidematerial[4].GetComponent<Renderer>().material.shader = specular;
					slidematerial[5].GetComponent<Renderer>().material.shader = specular;
					slidematerial[6].GetComponent<Renderer>().material.shader = specular;
					slidematerial[7].GetComponent<Renderer>().material.shader = specular;
				}
				if (gripsave>2)
				{
					gripmaterial[0].GetComponent<Renderer>().material.shader = specular;
					gripmaterial[1].GetComponent<Renderer>().material.shader = specular;
					gripmaterial[2].GetComponent<Renderer>().material.shader = specular;

				}
				if (magazinesave>2)
				{
					magazinematerial[0].GetComponent<Renderer>().material.shader = specular;
					magazinematerial[1].GetComponent<Renderer>().material.shader = specular;
					magazinematerial[2].GetComponent<Renderer>().material.shader = specular;
				}
				if (sightssave>2)
				{
					sightsmaterial[0].GetComponent<Renderer>().material.shader = specular;
					sightsmaterial[1].GetComponent<Renderer>().material.shader = specular;
					sightsmaterial[2].GetComponent<Renderer>().material.shader = specular;
				}
				if (bottomrailsave>2)
				{
					bottomrailmaterial[0].GetComponent<Renderer>().material.shader = specular;
					bottomrailmaterial[1].GetComponent<Renderer>().material.shader = specular;
					bottomrailmaterial[2].GetComponent<Renderer>().material.shader = specular;
				}
				if (muzzlesave>2)
				{
					muzzlematerial[0].GetComponent<Renderer>().material.shader = specular;
					muzzlematerial[1].GetComponent<Renderer>().material.shader = specular;
					muzzlematerial[2].GetComponent<Renderer>().material.shader = specular;
					muzzlematerial[3].GetComponent<Renderer>().material.shader = specular;
					muzzlematerial[4].GetComponent<Renderer>().material.shader = specular;
					muzzlematerial[5].GetComponent<Renderer>().material.shader = specular;
					muzzlematerial[6].GetComponent<Renderer>().material.shader = specular;
					muzzlematerial[7].GetComponent<Renderer>().material.shader = specular;
				}
		
		// Every slot, shown or hidden, gets entry save-index of its group's array, using the same
		// slot mapping as Startbuild1. Each save value must be a valid index into every array of
		// its group, or this throws IndexOutOfRangeException. A slot whose entry the loading step
		// skipped gets whatever that entry already holds.
		bodymaterial[0].GetComponent<Renderer>().material.mainTexture = nh1textures[bodysave]; 
		bodymaterial[1].GetComponent<Renderer>().material.mainTexture = nh1textures[bodysave]; 
		bodymaterial[2].GetComponent<Renderer>().material.mainTexture = nh1textures[bodysave];
		bodymaterial[3].GetComponent<Renderer>().material.mainTexture = nh2textures[bodysave]; 
		bodymaterial[4].GetComponent<Renderer>().material.mainTexture = nh2textures[bodysave]; 
		bodymaterial[5].GetComponent<Renderer>().material.mainTexture = nh2textures[bodysave];
		// Example: slidesave 4 with only slot 4 shown loads nh3textures[4] above. Slots 0-3 here
		// still read nh1textures[4] and nh2textures[4] as they stand.
		slidematerial[0].GetComponent<Renderer>().material.mainTexture = nh1textures[slidesave]; 
		slidematerial[1].GetComponent<Renderer>().material.mainTexture = nh1textures[slidesave];
		slidematerial[2].GetComponent<Renderer>().material.mainTexture = nh2textures[slidesave]; 
		slidematerial[3].GetComponent<Renderer>().material.mainTexture = nh2textures[slidesave];
		slidematerial[4].GetComponent<Renderer>().material.mainTexture = nh3textures[slidesave]; 
		slidematerial[5].GetComponent<Renderer>().material.mainTexture = nh3textures[slidesave];
		slidematerial[6].GetComponent<Renderer>().material.mainTexture = nh3textures[slidesave]; 
		slidematerial[7].GetComponent<Renderer>().material.mainTexture = nh3textures[slidesave];
		gripmaterial[0].GetComponent<Renderer>().material.mainTexture = nh1textures[gripsave]; 
		gripmaterial[1].GetComponent<Renderer>().material.mainTexture = nh1textures[gripsave]; 
		gripmaterial[2].GetComponent<Renderer>().material.mainTexture = nh2textures[gripsave];
		magazinematerial[0].GetComponent<Renderer>().material.mainTexture = nh1textures[magazinesave]; 
		magazinematerial[1].GetComponent<Renderer>().material.mainTexture = nh2textures[magazinesave]; 
		magazinematerial[2].GetComponent<Renderer>().material.mainTexture = deagle2textures[magazinesave];
		sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = sights2textures[sightssave]; 
		sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = sights2textures[sightssave]; 
		sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = pistolreflextextures[sightssave];
		bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = pistolflashtextures[bottomrailsave]; 
		bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = pistolforegriptextures[bottomrailsave]; 
		bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = pistollasertextures[bottomrailsave];
		// The muzzle assignments follow the same even/odd split that chose which array to load. A
		// visible odd slot therefore shows the silencer texture that was just loaded, as long as
		// no even slot is also shown.
		muzzlematerial[0].GetComponent<Renderer>().material.mainTexture = nh1textures[muzzlesave]; 
		muzzlematerial[1].GetComponent<Renderer>().material.mainTexture = nhsilencertextures[muzzlesave]; 
		muzzlematerial[2].GetComponent<Renderer>().material.mainTexture = nh1textures[muzzlesave]; 
		muzzlematerial[3].GetComponent<Renderer>().material.mainTexture = nhsilencertextures[muzzlesave];
		muzzlematerial[4].GetComponent<Renderer>().material.mainTexture = nh1textures[muzzlesave]; 
		muzzlematerial[5].GetComponent<Renderer>().material.mainTexture = nhsilencertextures[muzzlesave]; 
		muzzlematerial[6].GetComponent<Renderer>().material.mainTexture = nh1textures[muzzlesave]; 
		muzzlematerial[7].GetComponent<Renderer>().material.mainTexture = nhsilencertextures[muzzlesave];
	}
}
