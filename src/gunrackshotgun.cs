/*
 * Shows a rack shotgun by deciding which part meshes are visible and which texture each part's
 * renderer draws. Start picks one of two build paths by scene index 47 and the "construct"
 * preference, then sets the model's scale and rotation by scene name. Startbuild1 gives every part
 * the texture in slot 0 of its family array. Startbuild reads a saved setup under a key prefix:
 * first it sets renderer visibility from flag strings, then outside scene 47 it loads the textures
 * that setup needs from Resources into shared arrays, and last it assigns textures to every part
 * by the saved indices. The visibility pass must come first, because the load pass decides which
 * family to load by checking `Renderer.enabled`.
 */
using UnityEngine;

/// <summary>
/// Works on part arrays, texture family arrays and per-part save integers it inherits from
/// gunrackmain. Several parts draw from the same family array (sg1, sg2, sg3 and others), so one
/// part's loads can fill slots that another part then reads.
/// </summary>
public class gunrackshotgun : gunrackmain
{
	/// <summary>
	/// Both build branches need scene index 47. In any other scene, Start changes only the
	/// transform, and the renderers keep the textures and enabled states they already had.
	/// </summary>
	public void Start()
	{
		// With an empty prefix, Startbuild reads the bare keys such as "bodymaterial" and
		// "bodymaterialon". `PlayerPrefs.GetInt` returns 0 when a key is absent, so a missing
		// "construct" key takes the Startbuild1 branch.
		if (Application.loadedLevel == 47 && PlayerPrefs.GetInt("construct") == 1)
		{
			Startbuild(string.Empty);
		}
		else if (Application.loadedLevel == 47)
		{
			// Reached only in scene 47 when "construct" is not 1. This path applies the slot-0
			// textures and leaves every renderer's enabled flag as it was.
			Startbuild1(string.Empty);
		}
		// The scene-name checks are separate from the index test above, so a scene can get a build
		// and then a transform change. The transform values only replace local scale and rotation;
		// position is left as it was.
		if (Application.loadedLevelName == "shootgunpara")
		{
			// Grows the model uniformly to one and a half times its size in this scene.
			base.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
			// Turns the model to a yaw of -90 degrees about its parent's up axis. Pitch and roll
			// are zero.
			base.transform.localEulerAngles = new Vector3(0f, -90f, 0f);
		}
		// Both of these scene names get the same pose: unit scale and a yaw of 315 degrees.
		if (Application.loadedLevelName == "loadgun" || Application.loadedLevelName == "savegun")
		{
			base.transform.localScale = new Vector3(1f, 1f, 1f);
			base.transform.localEulerAngles = new Vector3(0f, 315f, 0f);
		}
	}

	/// <summary>
	/// Gives every part renderer the texture in slot 0 of its family array. It uses the same
	/// part-to-family mapping as the last block of Startbuild, with index 0 fixed in place of the
	/// saved values. It loads nothing, so each family's slot 0 must already hold a texture, or that
	/// renderer gets none. It does not change which parts are visible.
	/// </summary>
	public void Startbuild1(string racknumber)
	{
		// Muzzle slots 0–1 use the sg3 family, and slots 2–3 use scar3. The muzzle load chain in
		// Startbuild follows the same split.
		muzzlematerial[0].GetComponent<Renderer>().material.mainTexture = sg3textures[0];
		muzzlematerial[1].GetComponent<Renderer>().material.mainTexture = sg3textures[0];
		muzzlematerial[2].GetComponent<Renderer>().material.mainTexture = scar3textures[0];
		muzzlematerial[3].GetComponent<Renderer>().material.mainTexture = scar3textures[0];
		// Top receiver slots 0 and 1 both use the sg2 family.
		topreceivermaterial[0].GetComponent<Renderer>().material.mainTexture = sg2textures[0];
		topreceivermaterial[1].GetComponent<Renderer>().material.mainTexture = sg2textures[0];
		// Body slots come in families of three: 0–2 use sg1, 3–5 use sg2 and 6–8 use sg3.
		// Startbuild's body load chain tests only the first slot of each three (0, 3, 6).
		bodymaterial[0].GetComponent<Renderer>().material.mainTexture = sg1textures[0];
		bodymaterial[1].GetComponent<Renderer>().material.mainTexture = sg1textures[0];
		bodymaterial[2].GetComponent<Renderer>().material.mainTexture = sg1textures[0];
		bodymaterial[3].GetComponent<Renderer>().material.mainTexture = sg2textures[0];
		bodymaterial[4].GetComponent<Renderer>().material.mainTexture = sg2textures[0];
		bodymaterial[5].GetComponent<Renderer>().material.mainTexture = sg2textures[0];
		bodymaterial[6].GetComponent<Renderer>().material.mainTexture = sg3textures[0];
		bodymaterial[7].GetComponent<Renderer>().material.mainTexture = sg3textures[0];
		bodymaterial[8].GetComponent<Renderer>().material.mainTexture = sg3textures[0];
		// Buttstock slot 0 uses sg1, slot 1 uses sg2 and slot 2 uses sg3. Slots 3–6 all use
		// sgparts1.
		buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = sg1textures[0];
		buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = sg2textures[0];
		buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = sg3textures[0];
		buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = sgparts1textures[0];
		buttstockmaterial[4].GetComponent<Renderer>().material.mainTexture = sgparts1textures[0];
		buttstockmaterial[5].GetComponent<Renderer>().material.mainTexture = sgparts1textures[0];
		buttstockmaterial[6].GetComponent<Renderer>().material.mainTexture = sgparts1textures[0];
		// Sight slots 4 and 9 use the thermal family. Every other sight slot from 0 to 9 uses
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
		// Both magazine slots use sgparts2, the same family as handguard slots 8–9 and bottom-rail
		// slots 3, 4 and 7.
		magazinematerial[0].GetComponent<Renderer>().material.mainTexture = sgparts2textures[0];
		magazinematerial[1].GetComponent<Renderer>().material.mainTexture = sgparts2textures[0];
		// The bottom rail has the most groups. Slots 0–2 use handgrip, 3–4 and 7 use sgparts2, 5–6
		// use the flashlight family, 8–9 use the laser family, 10–19 use bottomrail and 20–22 use
		// sg2.
		bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = handgriptextures[0];
		bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = handgriptextures[0];
		bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = handgriptextures[0];
		bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = sgparts2textures[0];
		bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = sgparts2textures[0];
		bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = glockflashlighttextures[0];
		bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = glockflashlighttextures[0];
		bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = sgparts2textures[0];
		bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = glocklasertextures[0];
		bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = glocklasertextures[0];
		bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[17].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[18].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[19].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[20].GetComponent<Renderer>().material.mainTexture = sg2textures[0];
		bottomrailmaterial[21].GetComponent<Renderer>().material.mainTexture = sg2textures[0];
		bottomrailmaterial[22].GetComponent<Renderer>().material.mainTexture = sg2textures[0];
		// Handguard slots 0–1 use sg1, 2–3 use sg2, 4–7 use sg3 and 8–9 use sgparts2.
		handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = sg1textures[0];
		handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = sg1textures[0];
		handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = sg2textures[0];
		handguardmaterial[3].GetComponent<Renderer>().material.mainTexture = sg2textures[0];
		handguardmaterial[4].GetComponent<Renderer>().material.mainTexture = sg3textures[0];
		handguardmaterial[5].GetComponent<Renderer>().material.mainTexture = sg3textures[0];
		handguardmaterial[6].GetComponent<Renderer>().material.mainTexture = sg3textures[0];
		handguardmaterial[7].GetComponent<Renderer>().material.mainTexture = sg3textures[0];
		handguardmaterial[8].GetComponent<Renderer>().material.mainTexture = sgparts2textures[0];
		handguardmaterial[9].GetComponent<Renderer>().material.mainTexture = sgparts2textures[0];
		// Side-rail slots 0–6 use sg2, and slots 7–15 use siderailtextures.
		siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = sg2textures[0];
		siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = sg2textures[0];
		siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = sg2textures[0];
		siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = sg2textures[0];
		siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = sg2textures[0];
		siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = sg2textures[0];
		siderailmaterial[6].GetComponent<Renderer>().material.mainTexture = sg2textures[0];
		siderailmaterial[7].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[8].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[9].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[10].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[11].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[12].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[13].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[14].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[15].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		// Barrel slot 0 uses sg1, slot 1 uses sg2 and slots 2–4 use sg3.
		barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = sg1textures[0];
		barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = sg2textures[0];
		barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = sg3textures[0];
		barrelmaterial[3].GetComponent<Renderer>().material.mainTexture = sg3textures[0];
		barrelmaterial[4].GetComponent<Renderer>().material.mainTexture = sg3textures[0];
	}

	/// <summary>
	/// Rebuilds the model from preferences saved under the prefix racknumber, so different racks
	/// can keep separate setups under different prefixes. It works in three passes in a fixed
	/// order: set visibility per slot, then (outside scene 47) load the textures the visible groups
	/// need, then assign textures to every renderer. The load pass and the assignment pass index
	/// fixed slots directly, so the part arrays need at least these lengths: body 9, muzzle 4, top
	/// receiver 2, buttstock 7, sights 10, magazine 2, bottom rail 23, handguard 10, side rail 16,
	/// barrel 5.
	/// </summary>
	public override void Startbuild(string racknumber)
	{
		// Each save integer picks one slot in the texture family array of its part. A missing key
		// reads as 0. The load chains handle only the values 0 to 4, and the final pass indexes
		// the arrays with the raw value. So each value must be a valid index into every family
		// array its part uses.
		bodysave = PlayerPrefs.GetInt(racknumber + "bodymaterial");
		buttstocksave = PlayerPrefs.GetInt(racknumber + "buttstockmaterial");
		handguardsave = PlayerPrefs.GetInt(racknumber + "handguardmaterial");
		magazinesave = PlayerPrefs.GetInt(racknumber + "magazinematerial");
		bottomrailsave = PlayerPrefs.GetInt(racknumber + "bottomrailmaterial");
		sightssave = PlayerPrefs.GetInt(racknumber + "sightsmaterial");
		siderailsave = PlayerPrefs.GetInt(racknumber + "siderailmaterial");
		barrelsave = PlayerPrefs.GetInt(racknumber + "barrelmaterial");
		muzzlesave = PlayerPrefs.GetInt(racknumber + "muzzlematerial");
		topreceiversave = PlayerPrefs.GetInt(racknumber + "topreceivermaterial");
		// Every "…on" key read below holds "0"/"1" flags, one per slot of its part array. A
		// shorter string is padded with "0", so its missing slots are hidden. Slots at index 36 or higher are never visited,
		// so their renderers keep whatever enabled state they already had.
		for (int i = 0; i < 36; i++)
		{
			// The length and null checks let one loop bound of 36 serve arrays of any size. Slots
			// that are past the end of an array, or empty, are skipped instead of read.
			if (i < bodymaterial.Length && null != bodymaterial[i])
			{
				// Worked example: if "bodymaterialon" is "0110", then at i = 2 the string is
				// already 4 long, Substring(2, 1) is "1", and slot 2 is shown. At i = 5 it pads to
				// "011000", Substring(5, 1) is "0", and slot 5 is hidden. Any character other than
				// '1', such as 'x', also hides the slot.
				if (PlayerPrefs.GetString(racknumber + "bodymaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					bodymaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					bodymaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if (i < muzzlematerial.Length && null != muzzlematerial[i])
			{
				// Muzzle flags come from their own "…on" key, read with the same prefix. The
				// muzzle array length decides which indices are visited.
				if (PlayerPrefs.GetString(racknumber + "muzzlematerialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					muzzlematerial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					muzzlematerial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if (i < topreceivermaterial.Length && null != topreceivermaterial[i])
			{
				if (PlayerPrefs.GetString(racknumber + "topreceivermaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					topreceivermaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					topreceivermaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if (i < buttstockmaterial.Length && null != buttstockmaterial[i])
			{
				if (PlayerPrefs.GetString(racknumber + "buttstockmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					buttstockmaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					buttstockmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if (i < handguardmaterial.Length && null != handguardmaterial[i])
			{
				// A single handguard flag string can switch on slots from more than one texture
				// family. The load pass below still loads textures for only one handguard family.
				if (PlayerPrefs.GetString(racknumber + "handguardmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					handguardmaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					handguardmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if (i < magazinematerial.Length && null != magazinematerial[i])
			{
				if (PlayerPrefs.GetString(racknumber + "magazinematerialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					magazinematerial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					magazinematerial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if (i < bottomrailmaterial.Length && null != bottomrailmaterial[i])
			{
				if (PlayerPrefs.GetString(racknumber + "bottomrailmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					bottomrailmaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if (i < sightsmaterial.Length && null != sightsmaterial[i])
			{
				// This is the only flag check with a side effect beyond visibility.
				if (PlayerPrefs.GetString(racknumber + "sightsmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					sightsmaterial[i].GetComponent<Renderer>().enabled = true;
					// The loop runs upward, so sightsnumber ends as the highest sight slot whose
					// flag is "1". If no sight flag is "1", sightsnumber keeps whatever value it
					// had before this call.
					sightsnumber = i;
				}
				else
				{
					sightsmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if (i < siderailmaterial.Length && null != siderailmaterial[i])
			{
				if (PlayerPrefs.GetString(racknumber + "siderailmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					siderailmaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					siderailmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if (i < barrelmaterial.Length && null != barrelmaterial[i])
			{
				if (PlayerPrefs.GetString(racknumber + "barrelmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					barrelmaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					barrelmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
		}
		// Textures are loaded from Resources only outside scene index 47. In scene 47, every slot
		// picked by the save integers must already hold a texture in its array, or that renderer
		// gets none.
		if (Application.loadedLevel != 47)
		{
			// Only body slots 0, 3 and 6 are checked, one per family. The first one that is
			// visible picks the family, and only the slot at bodysave is filled. Example: body
			// slot 0 hidden, slot 3 shown, bodysave 2 → "sg2_c" goes into sg2textures[2], and sg1
			// and sg3 are not touched by this chain.
			if (bodymaterial[0].GetComponent<Renderer>().enabled)
			{
				if (bodysave == 0)
				{
					// Each branch writes only the one slot named by the save value. A value of 5
					// or more matches no branch, so nothing is loaded for it.
					sg1textures[0] = (Texture2D)Resources.Load("sg1_a");
				}
				else if (bodysave == 1)
				{
					sg1textures[1] = (Texture2D)Resources.Load("sg1_b");
				}
				else if (bodysave == 2)
				{
					sg1textures[2] = (Texture2D)Resources.Load("sg1_c");
				}
				else if (bodysave == 3)
				{
					sg1textures[3] = (Texture2D)Resources.Load("sg1_d");
				}
				else if (bodysave == 4)
				{
					sg1textures[4] = (Texture2D)Resources.Load("sg1_e");
				}
			}
			else if (bodymaterial[3].GetComponent<Renderer>().enabled)
			{
				if (bodysave == 0)
				{
					sg2textures[0] = (Texture2D)Resources.Load("sg2_a");
				}
				else if (bodysave == 1)
				{
					sg2textures[1] = (Texture2D)Resources.Load("sg2_b");
				}
				else if (bodysave == 2)
				{
					sg2textures[2] = (Texture2D)Resources.Load("sg2_c");
				}
				else if (bodysave == 3)
				{
					sg2textures[3] = (Texture2D)Resources.Load("sg2_d");
				}
				else if (bodysave == 4)
				{
					sg2textures[4] = (Texture2D)Resources.Load("sg2_e");
				}
			}
			else if (bodymaterial[6].GetComponent<Renderer>().enabled)
			{
				if (bodysave == 0)
				{
					sg3textures[0] = (Texture2D)Resources.Load("sg3_a");
				}
				else if (bodysave == 1)
				{
					sg3textures[1] = (Texture2D)Resources.Load("sg3_b");
				}
				else if (bodysave == 2)
				{
					sg3textures[2] = (Texture2D)Resources.Load("sg3_c");
				}
				else if (bodysave == 3)
				{
					sg3textures[3] = (Texture2D)Resources.Load("sg3_d");
				}
				else if (bodysave == 4)
				{
					sg3textures[4] = (Texture2D)Resources.Load("sg3_e");
				}
			}
			// The top receiver has only the sg2 family. So if either of its slots is visible, the
			// sg2 slot at topreceiversave is loaded.
			if (topreceivermaterial[0].GetComponent<Renderer>().enabled || topreceivermaterial[1].GetComponent<Renderer>().enabled)
			{
				if (topreceiversave == 0)
				{
					// The same resource name always goes into the same slot, so body, top receiver
					// and other sg2 users that share a save value load the same texture again.
					// Users with different save values fill different slots of the one array.
					sg2textures[0] = (Texture2D)Resources.Load("sg2_a");
				}
				else if (topreceiversave == 1)
				{
					sg2textures[1] = (Texture2D)Resources.Load("sg2_b");
				}
				else if (topreceiversave == 2)
				{
					sg2textures[2] = (Texture2D)Resources.Load("sg2_c");
				}
				else if (topreceiversave == 3)
				{
					sg2textures[3] = (Texture2D)Resources.Load("sg2_d");
				}
				else if (topreceiversave == 4)
				{
					sg2textures[4] = (Texture2D)Resources.Load("sg2_e");
				}
			}
			// Muzzle slots 0–1 win over 2–3. If any of slots 0–1 is visible, scar3 is not loaded,
			// even when slots 2–3 are also visible.
			if (muzzlematerial[0].GetComponent<Renderer>().enabled || muzzlematerial[1].GetComponent<Renderer>().enabled)
			{
				if (muzzlesave == 0)
				{
					sg3textures[0] = (Texture2D)Resources.Load("sg3_a");
				}
				else if (muzzlesave == 1)
				{
					sg3textures[1] = (Texture2D)Resources.Load("sg3_b");
				}
				else if (muzzlesave == 2)
				{
					sg3textures[2] = (Texture2D)Resources.Load("sg3_c");
				}
				else if (muzzlesave == 3)
				{
					sg3textures[3] = (Texture2D)Resources.Load("sg3_d");
				}
				else if (muzzlesave == 4)
				{
					sg3textures[4] = (Texture2D)Resources.Load("sg3_e");
				}
			}
			else if (muzzlematerial[2].GetComponent<Renderer>().enabled || muzzlematerial[3].GetComponent<Renderer>().enabled)
			{
				// The scar3 family is used only by muzzle slots 2 and 3.
				if (muzzlesave == 0)
				{
					scar3textures[0] = (Texture2D)Resources.Load("scar_3a");
				}
				else if (muzzlesave == 1)
				{
					scar3textures[1] = (Texture2D)Resources.Load("scar_3b");
				}
				else if (muzzlesave == 2)
				{
					scar3textures[2] = (Texture2D)Resources.Load("scar_3c");
				}
				else if (muzzlesave == 3)
				{
					scar3textures[3] = (Texture2D)Resources.Load("scar_3d");
				}
				else if (muzzlesave == 4)
				{
					scar3textures[4] = (Texture2D)Resources.Load("scar_3e");
				}
			}
			// Outside any visibility test, the sg1 slot at bodysave is always loaded in this pass.
			// Body slots 0–2 therefore have their sg1 texture even when an sg2 or sg3 body group
			// is the one shown.
			if (bodysave == 0)
			{
				sg1textures[0] = (Texture2D)Resources.Load("sg1_a");
			}
			else if (bodysave == 1)
			{
				sg1textures[1] = (Texture2D)Resources.Load("sg1_b");
			}
			else if (bodysave == 2)
			{
				sg1textures[2] = (Texture2D)Resources.Load("sg1_c");
			}
			else if (bodysave == 3)
			{
				sg1textures[3] = (Texture2D)Resources.Load("sg1_d");
			}
			else if (bodysave == 4)
			{
				sg1textures[4] = (Texture2D)Resources.Load("sg1_e");
			}
			// The buttstock families are tested in order: slot 0 for sg1, then 1 for sg2, then 2
			// for sg3, then any of 3–6 for sgparts1. Only the first visible match loads its
			// texture.
			if (buttstockmaterial[0].GetComponent<Renderer>().enabled)
			{
				if (buttstocksave == 0)
				{
					sg1textures[0] = (Texture2D)Resources.Load("sg1_a");
				}
				else if (buttstocksave == 1)
				{
					sg1textures[1] = (Texture2D)Resources.Load("sg1_b");
				}
				else if (buttstocksave == 2)
				{
					sg1textures[2] = (Texture2D)Resources.Load("sg1_c");
				}
				else if (buttstocksave == 3)
				{
					sg1textures[3] = (Texture2D)Resources.Load("sg1_d");
				}
				else if (buttstocksave == 4)
				{
					sg1textures[4] = (Texture2D)Resources.Load("sg1_e");
				}
			}
			else if (buttstockmaterial[1].GetComponent<Renderer>().enabled)
			{
				if (buttstocksave == 0)
				{
					sg2textures[0] = (Texture2D)Resources.Load("sg2_a");
				}
				else if (buttstocksave == 1)
				{
					sg2textures[1] = (Texture2D)Resources.Load("sg2_b");
				}
				else if (buttstocksave == 2)
				{
					sg2textures[2] = (Texture2D)Resources.Load("sg2_c");
				}
				else if (buttstocksave == 3)
				{
					sg2textures[3] = (Texture2D)Resources.Load("sg2_d");
				}
				else if (buttstocksave == 4)
				{
					sg2textures[4] = (Texture2D)Resources.Load("sg2_e");
				}
			}
			else if (buttstockmaterial[2].GetComponent<Renderer>().enabled)
			{
				if (buttstocksave == 0)
				{
					sg3textures[0] = (Texture2D)Resources.Load("sg3_a");
				}
				else if (buttstocksave == 1)
				{
					sg3textures[1] = (Texture2D)Resources.Load("sg3_b");
				}
				else if (buttstocksave == 2)
				{
					sg3textures[2] = (Texture2D)Resources.Load("sg3_c");
				}
				else if (buttstocksave == 3)
				{
					sg3textures[3] = (Texture2D)Resources.Load("sg3_d");
				}
				else if (buttstocksave == 4)
				{
					sg3textures[4] = (Texture2D)Resources.Load("sg3_e");
				}
			}
			else if (buttstockmaterial[3].GetComponent<Renderer>().enabled || buttstockmaterial[4].GetComponent<Renderer>().enabled || buttstockmaterial[5].GetComponent<Renderer>().enabled || buttstockmaterial[6].GetComponent<Renderer>().enabled)
			{
				// Any one of buttstock slots 3–6 being visible loads sgparts1 at buttstocksave.
				// That one slot then serves all four renderers in the final pass.
				if (buttstocksave == 0)
				{
					sgparts1textures[0] = (Texture2D)Resources.Load("sgparts1_a");
				}
				else if (buttstocksave == 1)
				{
					sgparts1textures[1] = (Texture2D)Resources.Load("sgparts1_b");
				}
				else if (buttstocksave == 2)
				{
					sgparts1textures[2] = (Texture2D)Resources.Load("sgparts1_c");
				}
				else if (buttstocksave == 3)
				{
					sgparts1textures[3] = (Texture2D)Resources.Load("sgparts1_d");
				}
				else if (buttstocksave == 4)
				{
					sgparts1textures[4] = (Texture2D)Resources.Load("sgparts1_e");
				}
			}
			// This test covers every sight slot except 4 and 9. A visible plain sight therefore
			// wins over a visible thermal sight, and the thermal family is then not loaded.
			if (sightsmaterial[0].GetComponent<Renderer>().enabled || sightsmaterial[1].GetComponent<Renderer>().enabled || sightsmaterial[2].GetComponent<Renderer>().enabled || sightsmaterial[3].GetComponent<Renderer>().enabled || sightsmaterial[5].GetComponent<Renderer>().enabled || sightsmaterial[6].GetComponent<Renderer>().enabled || sightsmaterial[7].GetComponent<Renderer>().enabled || sightsmaterial[8].GetComponent<Renderer>().enabled)
			{
				if (sightssave == 0)
				{
					sightstextures[0] = (Texture2D)Resources.Load("sights_a");
				}
				else if (sightssave == 1)
				{
					sightstextures[1] = (Texture2D)Resources.Load("sights_b");
				}
				else if (sightssave == 2)
				{
					sightstextures[2] = (Texture2D)Resources.Load("sights_c");
				}
				else if (sightssave == 3)
				{
					sightstextures[3] = (Texture2D)Resources.Load("sights_d");
				}
				else if (sightssave == 4)
				{
					sightstextures[4] = (Texture2D)Resources.Load("sights_e");
				}
			}
			else if (sightsmaterial[4].GetComponent<Renderer>().enabled || sightsmaterial[9].GetComponent<Renderer>().enabled)
			{
				// The thermal family is loaded only when no plain sight slot is visible and slot 4
				// or 9 is.
				if (sightssave == 0)
				{
					thermaltextures[0] = (Texture2D)Resources.Load("thermal_a");
				}
				else if (sightssave == 1)
				{
					thermaltextures[1] = (Texture2D)Resources.Load("thermal_b");
				}
				else if (sightssave == 2)
				{
					thermaltextures[2] = (Texture2D)Resources.Load("thermal_c");
				}
				else if (sightssave == 3)
				{
					thermaltextures[3] = (Texture2D)Resources.Load("thermal_d");
				}
				else if (sightssave == 4)
				{
					thermaltextures[4] = (Texture2D)Resources.Load("thermal_e");
				}
			}
			// The magazine has one family: sgparts2 at magazinesave is loaded if either magazine
			// slot is visible.
			if (magazinematerial[0].GetComponent<Renderer>().enabled || magazinematerial[1].GetComponent<Renderer>().enabled)
			{
				if (magazinesave == 0)
				{
					sgparts2textures[0] = (Texture2D)Resources.Load("sgparts2_a");
				}
				else if (magazinesave == 1)
				{
					sgparts2textures[1] = (Texture2D)Resources.Load("sgparts2_b");
				}
				else if (magazinesave == 2)
				{
					sgparts2textures[2] = (Texture2D)Resources.Load("sgparts2_c");
				}
				else if (magazinesave == 3)
				{
					sgparts2textures[3] = (Texture2D)Resources.Load("sgparts2_d");
				}
				else if (magazinesave == 4)
				{
					sgparts2textures[4] = (Texture2D)Resources.Load("sgparts2_e");
				}
			}
			// Handguard families are tested in order: 0–1 for sg1, 2–3 for sg2, 4–7 for sg3 and
			// 8–9 for sgparts2. The first group with a visible slot decides the one family loaded.
			if (handguardmaterial[0].GetComponent<Renderer>().enabled || handguardmaterial[1].GetComponent<Renderer>().enabled)
			{
				if (handguardsave == 0)
				{
					sg1textures[0] = (Texture2D)Resources.Load("sg1_a");
				}
				else if (handguardsave == 1)
				{
					sg1textures[1] = (Texture2D)Resources.Load("sg1_b");
				}
				else if (handguardsave == 2)
				{
					sg1textures[2] = (Texture2D)Resources.Load("sg1_c");
				}
				else if (handguardsave == 3)
				{
					sg1textures[3] = (Texture2D)Resources.Load("sg1_d");
				}
				else if (handguardsave == 4)
				{
					sg1textures[4] = (Texture2D)Resources.Load("sg1_e");
				}
			}
			else if (handguardmaterial[2].GetComponent<Renderer>().enabled || handguardmaterial[3].GetComponent<Renderer>().enabled)
			{
				if (handguardsave == 0)
				{
					sg2textures[0] = (Texture2D)Resources.Load("sg2_a");
				}
				else if (handguardsave == 1)
				{
					sg2textures[1] = (Texture2D)Resources.Load("sg2_b");
				}
				else if (handguardsave == 2)
				{
					sg2textures[2] = (Texture2D)Resources.Load("sg2_c");
				}
				else if (handguardsave == 3)
				{
					sg2textures[3] = (Texture2D)Resources.Load("sg2_d");
				}
				else if (handguardsave == 4)
				{
					sg2textures[4] = (Texture2D)Resources.Load("sg2_e");
				}
			}
			else if (handguardmaterial[4].GetComponent<Renderer>().enabled || handguardmaterial[5].GetComponent<Renderer>().enabled || handguardmaterial[6].GetComponent<Renderer>().enabled || handguardmaterial[7].GetComponent<Renderer>().enabled)
			{
				if (handguardsave == 0)
				{
					sg3textures[0] = (Texture2D)Resources.Load("sg3_a");
				}
				else if (handguardsave == 1)
				{
					sg3textures[1] = (Texture2D)Resources.Load("sg3_b");
				}
				else if (handguardsave == 2)
				{
					sg3textures[2] = (Texture2D)Resources.Load("sg3_c");
				}
				else if (handguardsave == 3)
				{
					sg3textures[3] = (Texture2D)Resources.Load("sg3_d");
				}
				else if (handguardsave == 4)
				{
					sg3textures[4] = (Texture2D)Resources.Load("sg3_e");
				}
			}
			else if (handguardmaterial[8].GetComponent<Renderer>().enabled || handguardmaterial[9].GetComponent<Renderer>().enabled)
			{
				if (handguardsave == 0)
				{
					// handguardsave writes into the same sgparts2 array that magazinesave and
					// bottomrailsave use. Equal save values fill the same slot with the same
					// resource.
					sgparts2textures[0] = (Texture2D)Resources.Load("sgparts2_a");
				}
				else if (handguardsave == 1)
				{
					sgparts2textures[1] = (Texture2D)Resources.Load("sgparts2_b");
				}
				else if (handguardsave == 2)
				{
					sgparts2textures[2] = (Texture2D)Resources.Load("sgparts2_c");
				}
				else if (handguardsave == 3)
				{
					sgparts2textures[3] = (Texture2D)Resources.Load("sgparts2_d");
				}
				else if (handguardsave == 4)
				{
					sgparts2textures[4] = (Texture2D)Resources.Load("sgparts2_e");
				}
			}
			// If any of side-rail slots 0–6 is visible, the sg2 slot at siderailsave is loaded,
			// and the siderail family is not loaded. Example: siderailsave 0 with slot 2 shown →
			// "sg2_a" goes into sg2textures[0].
			if (siderailmaterial[0].GetComponent<Renderer>().enabled || siderailmaterial[1].GetComponent<Renderer>().enabled || siderailmaterial[2].GetComponent<Renderer>().enabled || siderailmaterial[3].GetComponent<Renderer>().enabled || siderailmaterial[4].GetComponent<Renderer>().enabled || siderailmaterial[5].GetComponent<Renderer>().enabled || siderailmaterial[6].GetComponent<Renderer>().enabled)
			{
				if (siderailsave == 0)
				{
					sg2textures[0] = (Texture2D)Resources.Load("sg2_a");
				}
				else if (siderailsave == 1)
				{
					sg2textures[1] = (Texture2D)Resources.Load("sg2_b");
				}
				else if (siderailsave == 2)
				{
					sg2textures[2] = (Texture2D)Resources.Load("sg2_c");
				}
				else if (siderailsave == 3)
				{
					sg2textures[3] = (Texture2D)Resources.Load("sg2_d");
				}
				else if (siderailsave == 4)
				{
					sg2textures[4] = (Texture2D)Resources.Load("sg2_e");
				}
			}
			else if (siderailmaterial[7].GetComponent<Renderer>().enabled || siderailmaterial[8].GetComponent<Renderer>().enabled || siderailmaterial[9].GetComponent<Renderer>().enabled || siderailmaterial[10].GetComponent<Renderer>().enabled || siderailmaterial[11].GetComponent<Renderer>().enabled || siderailmaterial[12].GetComponent<Renderer>().enabled || siderailmaterial[13].GetComponent<Renderer>().enabled || siderailmaterial[14].GetComponent<Renderer>().enabled || siderailmaterial[15].GetComponent<Renderer>().enabled)
			{
				// The siderail family is loaded only when all of side-rail slots 0–6 are hidden
				// and at least one of slots 7–15 is visible.
				if (siderailsave == 0)
				{
					siderailtextures[0] = (Texture2D)Resources.Load("side_Top_rail_a");
				}
				else if (siderailsave == 1)
				{
					siderailtextures[1] = (Texture2D)Resources.Load("side_Top_rail_b");
				}
				else if (siderailsave == 2)
				{
					siderailtextures[2] = (Texture2D)Resources.Load("side_Top_rail_c");
				}
				else if (siderailsave == 3)
				{
					siderailtextures[3] = (Texture2D)Resources.Load("side_Top_rail_d");
				}
				else if (siderailsave == 4)
				{
					siderailtextures[4] = (Texture2D)Resources.Load("side_Top_rail_e");
				}
			}
			// Only barrel slots 0 and 1 are tested. Any other state, including every barrel slot
			// hidden, falls to the final else branch.
			if (barrelmaterial[0].GetComponent<Renderer>().enabled)
			{
				if (barrelsave == 0)
				{
					sg1textures[0] = (Texture2D)Resources.Load("sg1_a");
				}
				else if (barrelsave == 1)
				{
					sg1textures[1] = (Texture2D)Resources.Load("sg1_b");
				}
				else if (barrelsave == 2)
				{
					sg1textures[2] = (Texture2D)Resources.Load("sg1_c");
				}
				else if (barrelsave == 3)
				{
					sg1textures[3] = (Texture2D)Resources.Load("sg1_d");
				}
				else if (barrelsave == 4)
				{
					sg1textures[4] = (Texture2D)Resources.Load("sg1_e");
				}
			}
			else if (barrelmaterial[1].GetComponent<Renderer>().enabled)
			{
				if (barrelsave == 0)
				{
					sg2textures[0] = (Texture2D)Resources.Load("sg2_a");
				}
				else if (barrelsave == 1)
				{
					sg2textures[1] = (Texture2D)Resources.Load("sg2_b");
				}
				else if (barrelsave == 2)
				{
					sg2textures[2] = (Texture2D)Resources.Load("sg2_c");
				}
				else if (barrelsave == 3)
				{
					sg2textures[3] = (Texture2D)Resources.Load("sg2_d");
				}
				else if (barrelsave == 4)
				{
					sg2textures[4] = (Texture2D)Resources.Load("sg2_e");
				}
			}
			else
			{
				// The sg3 family at barrelsave is loaded without checking barrel slots 2–4. It is
				// loaded whenever slots 0 and 1 are both hidden.
				if (barrelsave == 0)
				{
					sg3textures[0] = (Texture2D)Resources.Load("sg3_a");
				}
				else if (barrelsave == 1)
				{
					sg3textures[1] = (Texture2D)Resources.Load("sg3_b");
				}
				else if (barrelsave == 2)
				{
					sg3textures[2] = (Texture2D)Resources.Load("sg3_c");
				}
				else if (barrelsave == 3)
				{
					sg3textures[3] = (Texture2D)Resources.Load("sg3_d");
				}
				else if (barrelsave == 4)
				{
					sg3textures[4] = (Texture2D)Resources.Load("sg3_e");
				}
			}
			// Bottom-rail groups are tested in order: 0–2, then 3, 4 and 7, then 5–6, then 8–9,
			// then 10–19, then 20–22. Only the first group with a visible slot loads a texture.
			// Slot 7 belongs with 3–4 because it shares their sgparts2 family.
			if (bottomrailmaterial[0].GetComponent<Renderer>().enabled || bottomrailmaterial[1].GetComponent<Renderer>().enabled || bottomrailmaterial[2].GetComponent<Renderer>().enabled)
			{
				if (bottomrailsave == 0)
				{
					handgriptextures[0] = (Texture2D)Resources.Load("handgrip_a");
				}
				else if (bottomrailsave == 1)
				{
					handgriptextures[1] = (Texture2D)Resources.Load("handgrip_b");
				}
				else if (bottomrailsave == 2)
				{
					handgriptextures[2] = (Texture2D)Resources.Load("handgrip_c");
				}
				else if (bottomrailsave == 3)
				{
					handgriptextures[3] = (Texture2D)Resources.Load("handgrip_d");
				}
				else if (bottomrailsave == 4)
				{
					handgriptextures[4] = (Texture2D)Resources.Load("handgrip_e");
				}
			}
			else if (bottomrailmaterial[3].GetComponent<Renderer>().enabled || bottomrailmaterial[4].GetComponent<Renderer>().enabled || bottomrailmaterial[7].GetComponent<Renderer>().enabled)
			{
				if (bottomrailsave == 0)
				{
					sgparts2textures[0] = (Texture2D)Resources.Load("sgparts2_a");
				}
				else if (bottomrailsave == 1)
				{
					sgparts2textures[1] = (Texture2D)Resources.Load("sgparts2_b");
				}
				else if (bottomrailsave == 2)
				{
					sgparts2textures[2] = (Texture2D)Resources.Load("sgparts2_c");
				}
				else if (bottomrailsave == 3)
				{
					sgparts2textures[3] = (Texture2D)Resources.Load("sgparts2_d");
				}
				else if (bottomrailsave == 4)
				{
					sgparts2textures[4] = (Texture2D)Resources.Load("sgparts2_e");
				}
			}
			else if (bottomrailmaterial[5].GetComponent<Renderer>().enabled || bottomrailmaterial[6].GetComponent<Renderer>().enabled)
			{
				if (bottomrailsave == 0)
				{
					// The flashlight and laser families are read only by bottom-rail slots 5–6 and
					// 8–9, so these are their only loads.
					glockflashlighttextures[0] = (Texture2D)Resources.Load("glock_flashlight_a");
				}
				else if (bottomrailsave == 1)
				{
					glockflashlighttextures[1] = (Texture2D)Resources.Load("glock_flashlight_b");
				}
				else if (bottomrailsave == 2)
				{
					glockflashlighttextures[2] = (Texture2D)Resources.Load("glock_flashlight_c");
				}
				else if (bottomrailsave == 3)
				{
					glockflashlighttextures[3] = (Texture2D)Resources.Load("glock_flashlight_d");
				}
				else if (bottomrailsave == 4)
				{
					glockflashlighttextures[4] = (Texture2D)Resources.Load("glock_flashlight_e");
				}
			}
			else if (bottomrailmaterial[8].GetComponent<Renderer>().enabled || bottomrailmaterial[9].GetComponent<Renderer>().enabled)
			{
				if (bottomrailsave == 0)
				{
					glocklasertextures[0] = (Texture2D)Resources.Load("glock_laser_a");
				}
				else if (bottomrailsave == 1)
				{
					glocklasertextures[1] = (Texture2D)Resources.Load("glock_laser_b");
				}
				else if (bottomrailsave == 2)
				{
					glocklasertextures[2] = (Texture2D)Resources.Load("glock_laser_c");
				}
				else if (bottomrailsave == 3)
				{
					glocklasertextures[3] = (Texture2D)Resources.Load("glock_laser_d");
				}
				else if (bottomrailsave == 4)
				{
					glocklasertextures[4] = (Texture2D)Resources.Load("glock_laser_e");
				}
			}
			else if (bottomrailmaterial[10].GetComponent<Renderer>().enabled || bottomrailmaterial[11].GetComponent<Renderer>().enabled || bottomrailmaterial[12].GetComponent<Renderer>().enabled || bottomrailmaterial[13].GetComponent<Renderer>().enabled || bottomrailmaterial[14].GetComponent<Renderer>().enabled || bottomrailmaterial[15].GetComponent<Renderer>().enabled || bottomrailmaterial[16].GetComponent<Renderer>().enabled || bottomrailmaterial[17].GetComponent<Renderer>().enabled || bottomrailmaterial[18].GetComponent<Renderer>().enabled || bottomrailmaterial[19].GetComponent<Renderer>().enabled)
			{
				if (bottomrailsave == 0)
				{
					bottomrailtextures[0] = (Texture2D)Resources.Load("bottomrail_a");
				}
				else if (bottomrailsave == 1)
				{
					bottomrailtextures[1] = (Texture2D)Resources.Load("bottomrail_b");
				}
				else if (bottomrailsave == 2)
				{
					bottomrailtextures[2] = (Texture2D)Resources.Load("bottomrail_c");
				}
				else if (bottomrailsave == 3)
				{
					bottomrailtextures[3] = (Texture2D)Resources.Load("bottomrail_d");
				}
				else if (bottomrailsave == 4)
				{
					bottomrailtextures[4] = (Texture2D)Resources.Load("bottomrail_e");
				}
			}
			else if (bottomrailmaterial[20].GetComponent<Renderer>().enabled || bottomrailmaterial[21].GetComponent<Renderer>().enabled || bottomrailmaterial[22].GetComponent<Renderer>().enabled)
			{
				if (bottomrailsave == 0)
				{
					sg2textures[0] = (Texture2D)Resources.Load("sg2_a");
				}
				else if (bottomrailsave == 1)
				{
					sg2textures[1] = (Texture2D)Resources.Load("sg2_b");
				}
				else if (bottomrailsave == 2)
				{
					sg2textures[2] = (Texture2D)Resources.Load("sg2_c");
				}
				else if (bottomrailsave == 3)
				{
					sg2textures[3] = (Texture2D)Resources.Load("sg2_d");
				}
				else if (bottomrailsave == 4)
				{
					sg2textures[4] = (Texture2D)Resources.Load("sg2_e");
				}
			}
		}
		// The assignment pass runs in every scene and on every renderer, visible or hidden. Each
		// renderer gets its own family's slot at its part's save index. A hidden part may get a
		// slot that the load pass never filled. `Renderer.material` gives each renderer its own
		// material instance, so setting mainTexture here does not change other objects that share
		// the original material.
		muzzlematerial[0].GetComponent<Renderer>().material.mainTexture = sg3textures[muzzlesave];
		muzzlematerial[1].GetComponent<Renderer>().material.mainTexture = sg3textures[muzzlesave];
		muzzlematerial[2].GetComponent<Renderer>().material.mainTexture = scar3textures[muzzlesave];
		muzzlematerial[3].GetComponent<Renderer>().material.mainTexture = scar3textures[muzzlesave];
		// Both top-receiver renderers read sg2 at topreceiversave. This can be the same slot that
		// the body or side-rail loads filled when their save values match.
		topreceivermaterial[0].GetComponent<Renderer>().material.mainTexture = sg2textures[topreceiversave];
		topreceivermaterial[1].GetComponent<Renderer>().material.mainTexture = sg2textures[topreceiversave];
		// Example: bodysave 1 puts sg1textures[1] on slots 0–2, sg2textures[1] on 3–5 and
		// sg3textures[1] on 6–8. Outside scene 47, sg1 slot 1 is always loaded, but sg2 or sg3
		// slot 1 is loaded only if that group, or another part with save value 1, triggered a
		// load.
		bodymaterial[0].GetComponent<Renderer>().material.mainTexture = sg1textures[bodysave];
		bodymaterial[1].GetComponent<Renderer>().material.mainTexture = sg1textures[bodysave];
		bodymaterial[2].GetComponent<Renderer>().material.mainTexture = sg1textures[bodysave];
		bodymaterial[3].GetComponent<Renderer>().material.mainTexture = sg2textures[bodysave];
		bodymaterial[4].GetComponent<Renderer>().material.mainTexture = sg2textures[bodysave];
		bodymaterial[5].GetComponent<Renderer>().material.mainTexture = sg2textures[bodysave];
		bodymaterial[6].GetComponent<Renderer>().material.mainTexture = sg3textures[bodysave];
		bodymaterial[7].GetComponent<Renderer>().material.mainTexture = sg3textures[bodysave];
		bodymaterial[8].GetComponent<Renderer>().material.mainTexture = sg3textures[bodysave];
		// The slot mapping here must match the visibility tests in the buttstock load chain above,
		// so that the visible slot reads the array slot that was loaded.
		buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = sg1textures[buttstocksave];
		buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = sg2textures[buttstocksave];
		buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = sg3textures[buttstocksave];
		buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = sgparts1textures[buttstocksave];
		buttstockmaterial[4].GetComponent<Renderer>().material.mainTexture = sgparts1textures[buttstocksave];
		buttstockmaterial[5].GetComponent<Renderer>().material.mainTexture = sgparts1textures[buttstocksave];
		buttstockmaterial[6].GetComponent<Renderer>().material.mainTexture = sgparts1textures[buttstocksave];
		// The same sightssave index reads both the plain and thermal arrays, so both arrays must
		// be at least sightssave + 1 long.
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
		// Magazine renderers read sgparts2 at magazinesave. That slot was loaded above only if a
		// magazine slot was visible, or if another sgparts2 user had the same save value.
		magazinematerial[0].GetComponent<Renderer>().material.mainTexture = sgparts2textures[magazinesave];
		magazinematerial[1].GetComponent<Renderer>().material.mainTexture = sgparts2textures[magazinesave];
		// One bottomrailsave value indexes six different family arrays here, so it must be in
		// range for each of them.
		bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = handgriptextures[bottomrailsave];
		bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = handgriptextures[bottomrailsave];
		bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = handgriptextures[bottomrailsave];
		bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = sgparts2textures[bottomrailsave];
		bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = sgparts2textures[bottomrailsave];
		bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = glockflashlighttextures[bottomrailsave];
		bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = glockflashlighttextures[bottomrailsave];
		bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = sgparts2textures[bottomrailsave];
		bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = glocklasertextures[bottomrailsave];
		bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = glocklasertextures[bottomrailsave];
		bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[17].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[18].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[19].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[20].GetComponent<Renderer>().material.mainTexture = sg2textures[bottomrailsave];
		bottomrailmaterial[21].GetComponent<Renderer>().material.mainTexture = sg2textures[bottomrailsave];
		bottomrailmaterial[22].GetComponent<Renderer>().material.mainTexture = sg2textures[bottomrailsave];
		// The handguard mapping reads four families at handguardsave. Outside scene 47, only the
		// family of the first visible group was loaded above.
		handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = sg1textures[handguardsave];
		handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = sg1textures[handguardsave];
		handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = sg2textures[handguardsave];
		handguardmaterial[3].GetComponent<Renderer>().material.mainTexture = sg2textures[handguardsave];
		handguardmaterial[4].GetComponent<Renderer>().material.mainTexture = sg3textures[handguardsave];
		handguardmaterial[5].GetComponent<Renderer>().material.mainTexture = sg3textures[handguardsave];
		handguardmaterial[6].GetComponent<Renderer>().material.mainTexture = sg3textures[handguardsave];
		handguardmaterial[7].GetComponent<Renderer>().material.mainTexture = sg3textures[handguardsave];
		handguardmaterial[8].GetComponent<Renderer>().material.mainTexture = sgparts2textures[handguardsave];
		handguardmaterial[9].GetComponent<Renderer>().material.mainTexture = sgparts2textures[handguardsave];
		// Side-rail slots 0–6 read sg2 and slots 7–15 read siderailtextures, both at siderailsave,
		// matching the split used in the load chain.
		siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = sg2textures[siderailsave];
		siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = sg2textures[siderailsave];
		siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = sg2textures[siderailsave];
		siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = sg2textures[siderailsave];
		siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = sg2textures[siderailsave];
		siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = sg2textures[siderailsave];
		siderailmaterial[6].GetComponent<Renderer>().material.mainTexture = sg2textures[siderailsave];
		siderailmaterial[7].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[8].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[9].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[10].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[11].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[12].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[13].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[14].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[15].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		// The barrel mapping matches its load chain: sg1 for slot 0, sg2 for slot 1 and sg3 for
		// slots 2–4, all indexed by barrelsave.
		barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = sg1textures[barrelsave];
		barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = sg2textures[barrelsave];
		barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = sg3textures[barrelsave];
		barrelmaterial[3].GetComponent<Renderer>().material.mainTexture = sg3textures[barrelsave];
		barrelmaterial[4].GetComponent<Renderer>().material.mainTexture = sg3textures[barrelsave];
	}
}
