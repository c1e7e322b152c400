/*
 * Sets up the look of a weapon model made of part groups (body, buttstock, sights, magazine,
 * bottom rail, side rail, barrel), whose renderer and texture arrays come from gunrackmain. Start
 * picks a path by scene: in build index 9 it either restores a saved build with an empty key
 * prefix, when the "construct" preference is 1, or puts texture 0 on every part. In the scenes
 * named loadgun and savegun it enlarges and turns the model. Startbuild reads per-part texture
 * indices and visibility strings from PlayerPrefs, toggles renderers, loads the chosen textures
 * from Resources outside scene 9, and then assigns them.
 */
using UnityEngine;

public class gunrackvector : gunrackmain
{

	public void Start()
	{
		// PlayerPrefs.GetInt returns 0 for an absent key, so without a stored "construct" value
		// scene 9 takes the Startbuild1 default look. With it, keys carry no prefix, such as
		// "bodymaterial" and "sightsmaterialon".
		if (Application.loadedLevel == 9 && PlayerPrefs.GetInt("construct") == 1)
		{
			Startbuild("");
		}
		else if (Application.loadedLevel == 9)
		{
			Startbuild1("");
		}
		// This check is independent of the scene 9 branch above, so scale and rotation apply only
		// by scene name, after any build step has run.
		if (Application.loadedLevelName == "loadgun" || Application.loadedLevelName == "savegun")
		{
			// Scale and rotation are set as absolute values, so calling Start again does not
			// compound them.
			transform.localScale = new Vector3(1.15f, 1.15f, 1.15f);
			transform.localEulerAngles = new Vector3(0, 315, 0);
		}
	}

	/// <summary>
	/// Resets every textured part to slot 0 of its texture array, without reading preferences,
	/// loading resources or changing which renderers are enabled. The part-to-array pairing matches
	/// the final block of Startbuild: sight part 3, bottom rail parts 0 and 1, and barrel part 0
	/// take the body texture, sight 6 the thermal one and barrel 3 the old-barrel one. Slot 0 of
	/// each array must already hold a texture, because nothing here loads one.
	/// </summary>
	public void Startbuild1(string racknumber)
	{
		bodymaterial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
		bodymaterial[1].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
		buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = buttstocktextures[0];
		buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = buttstocktextures[0];
		buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = buttstocktextures[0];
		buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = buttstocktextures[0];
		sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
		sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
		sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
		sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
		sightsmaterial[6].GetComponent<Renderer>().material.mainTexture = thermaltextures[0];
		magazinematerial[0].GetComponent<Renderer>().material.mainTexture = magazinetextures[0];
		magazinematerial[1].GetComponent<Renderer>().material.mainTexture = magazinetextures[0];
		magazinematerial[2].GetComponent<Renderer>().material.mainTexture = magazinetextures[0];
		bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
		bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
		bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
		barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
		barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = barreltextures[0];
		barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = barreltextures[0];
		barrelmaterial[3].GetComponent<Renderer>().material.mainTexture = oldbarreltextures[0];
	}

	/// <summary>
	/// Restores a saved build whose preference keys all start with racknumber; for example "2"
	/// gives "2bodymaterial" and "2barrelmaterialon". The steps run in a fixed order: read the
	/// saved indices, set each renderer's enabled state, load textures outside scene 9, then assign
	/// them. The load step branches on which renderers are enabled, so it must come after the
	/// visibility loop. Each saved index is used directly as an array index at the end, so it must
	/// lie inside every texture array it selects from; an absent key yields 0.
	/// </summary>
	public override void Startbuild(string racknumber)
	{
		// Each saved value selects one slot of the matching texture array; the load blocks below
		// only handle the values 0 to 4.
		bodysave = PlayerPrefs.GetInt(racknumber + "bodymaterial");
		buttstocksave = PlayerPrefs.GetInt(racknumber + "buttstockmaterial");
		magazinesave = PlayerPrefs.GetInt(racknumber + "magazinematerial");
		bottomrailsave = PlayerPrefs.GetInt(racknumber + "bottomrailmaterial");
		sightssave = PlayerPrefs.GetInt(racknumber + "sightsmaterial");
		siderailsave = PlayerPrefs.GetInt(racknumber + "siderailmaterial");
		barrelsave = PlayerPrefs.GetInt(racknumber + "barrelmaterial");
		//for adding new parts
		if (PlayerPrefs.GetString(racknumber + "sightsmaterialon").Length < sightsmaterial.Length)
		{
			// Only one "0" is appended per call, so a string two entries short is still one short
			// afterwards; the PadRight in the loop still reads every position past its end as
			// hidden. An absent key reads as an empty string, so the first call on a new rack
			// stores "0".
			PlayerPrefs.SetString(racknumber + "sightsmaterialon", ("" + PlayerPrefs.GetString(racknumber + "sightsmaterialon") + "0"));
		}
		// Each "...materialon" string holds one character per part, "1" shown and anything else
		// hidden. The loop stops at 16 parts, and a string shorter than the part array it is
		// checked against is padded with "0", which hides the parts past its end.
		for (int i = 0; i < 16; i++)
		{
			// The length and null checks let each group hold fewer than 16 entries or empty slots;
			// those entries keep their current enabled state.
			if (i < buttstockmaterial.Length && buttstockmaterial[i] != null)
			{
				// Example: a stored "101" with i = 4 gives PadRight(5, '0') = "10100" and
				// Substring(4, 1) = "0", so part 4 is hidden; i = 2 reads "1" and shows part 2.
				if (PlayerPrefs.GetString(racknumber + "buttstockmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					buttstockmaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					buttstockmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if (i < magazinematerial.Length && magazinematerial[i] != null)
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
			if (i < bottomrailmaterial.Length && bottomrailmaterial[i] != null)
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
			if (i < sightsmaterial.Length && sightsmaterial[i] != null)
			{
				if (PlayerPrefs.GetString(racknumber + "sightsmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					sightsmaterial[i].GetComponent<Renderer>().enabled = true;
					// The loop counts upward, so sightsnumber ends as the highest shown sight
					// index; if no sight is shown it keeps its previous value.
					sightsnumber = i;
				}
				else
				{
					sightsmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if (i < siderailmaterial.Length && siderailmaterial[i] != null)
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
			if (i < barrelmaterial.Length && barrelmaterial[i] != null)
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
		// In scene 9 nothing is loaded here, so the assignment block at the end uses whatever the
		// texture arrays already hold.
		if (Application.loadedLevel != 9)
		{
			if (buttstocksave == 0)
			{
				// Only the slot named by the saved index is filled. With buttstocksave = 3,
				// "vector_buttstock_d" goes into slot 3, and the assignment block then puts it on
				// buttstock parts 0 to 3. Values outside 0 to 4 load nothing.
				buttstocktextures[0] = (Texture2D)Resources.Load("vector_buttstock_a");
			}
			else if (buttstocksave == 1)
			{
				buttstocktextures[1] = (Texture2D)Resources.Load("vector_buttstock_b");
			}
			else if (buttstocksave == 2)
			{
				buttstocktextures[2] = (Texture2D)Resources.Load("vector_buttstock_c");
			}
			else if (buttstocksave == 3)
			{
				buttstocktextures[3] = (Texture2D)Resources.Load("vector_buttstock_d");
			}
			else if (buttstocksave == 4)
			{
				buttstocktextures[4] = (Texture2D)Resources.Load("vector_buttstock_e");
			}
			if (bodysave == 0)
			{
				bodytextures[0] = (Texture2D)Resources.Load("vector_body_a");
			}
			else if (bodysave == 1)
			{
				bodytextures[1] = (Texture2D)Resources.Load("vector_body_b");
			}
			else if (bodysave == 2)
			{
				bodytextures[2] = (Texture2D)Resources.Load("vector_body_c");
			}
			else if (bodysave == 3)
			{
				bodytextures[3] = (Texture2D)Resources.Load("vector_body_d");
			}
			else if (bodysave == 4)
			{
				bodytextures[4] = (Texture2D)Resources.Load("vector_body_e");
			}
			// This fills the old-barrel slot with the vector silencer texture first; the barrel
			// block further down overwrites the same slot with the m4 silencer texture when barrel
			// part 3 is shown and part 0 is not, so that later block wins.
			if (barrelsave == 0)
			{
				oldbarreltextures[0] = (Texture2D)Resources.Load("vector_barrelsilencer_a");
			}
			else if (barrelsave == 1)
			{
				oldbarreltextures[1] = (Texture2D)Resources.Load("vector_barrelsilencer_b");
			}
			else if (barrelsave == 2)
			{
				oldbarreltextures[2] = (Texture2D)Resources.Load("vector_barrelsilencer_c");
			}
			else if (barrelsave == 3)
			{
				oldbarreltextures[3] = (Texture2D)Resources.Load("vector_barrelsilencer_d");
			}
			else if (barrelsave == 4)
			{
				oldbarreltextures[4] = (Texture2D)Resources.Load("vector_barrelsilencer_e");
			}
			if (magazinesave == 0)
			{
				magazinetextures[0] = (Texture2D)Resources.Load("vector_magazine_a");
			}
			else if (magazinesave == 1)
			{
				magazinetextures[1] = (Texture2D)Resources.Load("vector_magazine_b");
			}
			else if (magazinesave == 2)
			{
				magazinetextures[2] = (Texture2D)Resources.Load("vector_magazine_c");
			}
			else if (magazinesave == 3)
			{
				magazinetextures[3] = (Texture2D)Resources.Load("vector_magazine_d");
			}
			else if (magazinesave == 4)
			{
				magazinetextures[4] = (Texture2D)Resources.Load("vector_magazine_e");
			}
			// Bottom rail parts 0 and 1 draw from bodytextures in the assignment block, so when
			// either is shown the body texture for the saved rail index is loaded; otherwise the
			// bottomrail texture is loaded for the parts drawn from bottomrailtextures. Only one
			// of the two arrays is refreshed per call.
			if (bottomrailmaterial[0].GetComponent<Renderer>().enabled || bottomrailmaterial[1].GetComponent<Renderer>().enabled)
			{
				if (bottomrailsave == 0)
				{
					// Several blocks can load into the same bodytextures slot, but each writes the
					// resource whose letter matches the slot, so a repeated load leaves the same
					// texture there.
					bodytextures[0] = (Texture2D)Resources.Load("vector_body_a");
				}
				else if (bottomrailsave == 1)
				{
					bodytextures[1] = (Texture2D)Resources.Load("vector_body_b");
				}
				else if (bottomrailsave == 2)
				{
					bodytextures[2] = (Texture2D)Resources.Load("vector_body_c");
				}
				else if (bottomrailsave == 3)
				{
					bodytextures[3] = (Texture2D)Resources.Load("vector_body_d");
				}
				else if (bottomrailsave == 4)
				{
					bodytextures[4] = (Texture2D)Resources.Load("vector_body_e");
				}
			}
			else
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

			// The three branches follow the assignment block: sight part 3 draws from
			// bodytextures, part 6 from thermaltextures, and parts 1, 2 and 5 from sightstextures.
			// Part 3 is checked first, so when parts 3 and 6 are both shown only the body texture
			// is loaded.
			if (sightsmaterial[3].GetComponent<Renderer>().enabled)
			{
				if (sightssave == 0)
				{
					bodytextures[0] = (Texture2D)Resources.Load("vector_body_a");
				}
				else if (sightssave == 1)
				{
					bodytextures[1] = (Texture2D)Resources.Load("vector_body_b");
				}
				else if (sightssave == 2)
				{
					bodytextures[2] = (Texture2D)Resources.Load("vector_body_c");
				}
				else if (sightssave == 3)
				{
					bodytextures[3] = (Texture2D)Resources.Load("vector_body_d");
				}
				else if (sightssave == 4)
				{
					bodytextures[4] = (Texture2D)Resources.Load("vector_body_e");
				}
			}
			else if (sightsmaterial[6].GetComponent<Renderer>().enabled)
			{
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
			else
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
			if (siderailsave == 0)
			{
				siderailtextures[0] = (Texture2D)Resources.Load("Side_Top_rail_a");
			}
			else if (siderailsave == 1)
			{
				siderailtextures[1] = (Texture2D)Resources.Load("Side_Top_rail_b");
			}
			else if (siderailsave == 2)
			{
				siderailtextures[2] = (Texture2D)Resources.Load("Side_Top_rail_c");
			}
			else if (siderailsave == 3)
			{
				siderailtextures[3] = (Texture2D)Resources.Load("Side_Top_rail_d");
			}
			else if (siderailsave == 4)
			{
				siderailtextures[4] = (Texture2D)Resources.Load("Side_Top_rail_e");
			}
			// Barrel part 0 draws from bodytextures, part 3 from oldbarreltextures and parts 1 and
			// 2 from barreltextures; the first enabled part in that order decides which array gets
			// the load.
			if (barrelmaterial[0].GetComponent<Renderer>().enabled)
			{
				if (barrelsave == 0)
				{
					bodytextures[0] = (Texture2D)Resources.Load("vector_body_a");
				}
				else if (barrelsave == 1)
				{
					bodytextures[1] = (Texture2D)Resources.Load("vector_body_b");
				}
				else if (barrelsave == 2)
				{
					bodytextures[2] = (Texture2D)Resources.Load("vector_body_c");
				}
				else if (barrelsave == 3)
				{
					bodytextures[3] = (Texture2D)Resources.Load("vector_body_d");
				}
				else if (barrelsave == 4)
				{
					bodytextures[4] = (Texture2D)Resources.Load("vector_body_e");
				}
			}
			else if (barrelmaterial[3].GetComponent<Renderer>().enabled)
			{
				if (barrelsave == 0)
				{
					oldbarreltextures[0] = (Texture2D)Resources.Load("m4_barrelsilencer_a");
				}
				else if (barrelsave == 1)
				{
					oldbarreltextures[1] = (Texture2D)Resources.Load("m4_barrelsilencer_b");
				}
				else if (barrelsave == 2)
				{
					oldbarreltextures[2] = (Texture2D)Resources.Load("m4_barrelsilencer_c");
				}
				else if (barrelsave == 3)
				{
					oldbarreltextures[3] = (Texture2D)Resources.Load("m4_barrelsilencer_d");
				}
				else if (barrelsave == 4)
				{
					oldbarreltextures[4] = (Texture2D)Resources.Load("m4_barrelsilencer_e");
				}
			}
			else
			{
				if (barrelsave == 0)
				{
					barreltextures[0] = (Texture2D)Resources.Load("vector_barrel_a");
				}
				else if (barrelsave == 1)
				{
					barreltextures[1] = (Texture2D)Resources.Load("vector_barrel_b");
				}
				else if (barrelsave == 2)
				{
					barreltextures[2] = (Texture2D)Resources.Load("vector_barrel_c");
				}
				else if (barrelsave == 3)
				{
					barreltextures[3] = (Texture2D)Resources.Load("vector_barrel_d");
				}
				else if (barrelsave == 4)
				{
					barreltextures[4] = (Texture2D)Resources.Load("vector_barrel_e");
				}
			}
		}
		// Assignment runs in every scene. Each renderer gets the texture at its group's saved
		// index; for example, bodysave = 2 puts bodytextures[2] on both body renderers. Reading
		// Renderer.material gives each renderer its own material instance, so the shared material
		// asset is left unchanged.
		bodymaterial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[bodysave];
		bodymaterial[1].GetComponent<Renderer>().material.mainTexture = bodytextures[bodysave];
		buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = buttstocktextures[buttstocksave];
		buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = buttstocktextures[buttstocksave];
		buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = buttstocktextures[buttstocksave];
		buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = buttstocktextures[buttstocksave];
		sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		// Sight part 3 here, bottom rail parts 0 and 1 and barrel part 0 below all read
		// bodytextures with their own group's saved index, not bodysave.
		sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = bodytextures[sightssave];
		sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[6].GetComponent<Renderer>().material.mainTexture = thermaltextures[sightssave];
		magazinematerial[0].GetComponent<Renderer>().material.mainTexture = magazinetextures[magazinesave];
		magazinematerial[1].GetComponent<Renderer>().material.mainTexture = magazinetextures[magazinesave];
		magazinematerial[2].GetComponent<Renderer>().material.mainTexture = magazinetextures[magazinesave];
		bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = bodytextures[bottomrailsave];
		bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[bottomrailsave];
		bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
		barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[barrelsave];
		barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = barreltextures[barrelsave];
		barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = barreltextures[barrelsave];
		barrelmaterial[3].GetComponent<Renderer>().material.mainTexture = oldbarreltextures[barrelsave];
	}
}
