/*
 * Applies a saved look to a revolver model made of five groups of part renderers: body, chamber,
 * barrel, sights and grip. On the scene at build index 138, Start either rebuilds a saved
 * configuration through Startbuild with an empty key prefix, or resets every part to slot 0 of its
 * texture family through Startbuild1. Startbuild first shows or hides each part from saved flag
 * strings. Outside that scene it then loads texture slots into arrays shared by several groups,
 * and finally sets shader and texture on every part. The loads have to finish before the final
 * pass, because that pass reads the same slots.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Declares no fields of its own. The renderer arrays, texture arrays, shader fields, save values
/// and sightsnumber all come from gunrackmain, and Startbuild overrides the base version.
/// </summary>
public class gunrackmagnum : gunrackmain
{
	/// <summary>
	/// Unity calls this once before the first frame. At build index 138 the two branches are
	/// exclusive: a "construct" value of 1 rebuilds the saved look, and any other value falls to
	/// the default look. A missing key reads as 0, so it gives the default look too. In every other
	/// scene neither build runs from here.
	/// </summary>
	public void Start()
	{
		if (Application.loadedLevel == 138 && PlayerPrefs.GetInt("construct") == 1)
		{
			// With an empty prefix, Startbuild reads the plain keys such as "bodymaterial" and
			// "bodymaterialon".
			Startbuild(string.Empty);
		}
		else if (Application.loadedLevel == 138)
		{
			// This path sets textures only, so renderer visibility and shaders keep whatever state
			// they already have.
			Startbuild1(string.Empty);
		}
		// This check is independent of the build-index checks above. It applies in any scene with
		// one of these names, whether or not a build ran.
		if (Application.loadedLevelName == "loadgun" || Application.loadedLevelName == "savegun")
		{
			// Scale is reset to 1 on each axis, and the rotation is replaced outright by 270
			// degrees around Y, so any rotation set in the scene is lost.
			base.transform.localScale = new Vector3(1f, 1f, 1f);
			base.transform.localEulerAngles = new Vector3(0f, 270f, 0f);
			// localPosition is a struct value, so y is changed on a local copy and then written
			// back. The 1.1 drop is relative to the current position, so every call of Start
			// lowers the model again.
			Vector3 localPosition = base.transform.localPosition;
			localPosition.y -= 1.1f;
			base.transform.localPosition = localPosition;
		}
	}

	/// <summary>
	/// Gives every part renderer slot 0 of its family's texture array, using the same family map as
	/// the final pass of Startbuild. Nothing is loaded here, so slot 0 of each array is used
	/// exactly as it stands. The parameter is not read.
	/// </summary>
	public void Startbuild1(string racknumber)
	{
		// Body parts 0 to 3 form the magnum1 family and parts 4 to 7 the magnum2 family.
		bodymaterial[0].GetComponent<Renderer>().material.mainTexture = magnum1textures[0];
		bodymaterial[1].GetComponent<Renderer>().material.mainTexture = magnum1textures[0];
		bodymaterial[2].GetComponent<Renderer>().material.mainTexture = magnum1textures[0];
		bodymaterial[3].GetComponent<Renderer>().material.mainTexture = magnum1textures[0];
		bodymaterial[4].GetComponent<Renderer>().material.mainTexture = magnum2textures[0];
		bodymaterial[5].GetComponent<Renderer>().material.mainTexture = magnum2textures[0];
		bodymaterial[6].GetComponent<Renderer>().material.mainTexture = magnum2textures[0];
		bodymaterial[7].GetComponent<Renderer>().material.mainTexture = magnum2textures[0];
		// The grips split across three families: part 0 magnum1, part 1 magnum2, and parts 2 and 3
		// magnum3.
		gripmaterial[0].GetComponent<Renderer>().material.mainTexture = magnum1textures[0];
		gripmaterial[1].GetComponent<Renderer>().material.mainTexture = magnum2textures[0];
		gripmaterial[2].GetComponent<Renderer>().material.mainTexture = magnum3textures[0];
		gripmaterial[3].GetComponent<Renderer>().material.mainTexture = magnum3textures[0];
		// Sights 0 to 2 and 5 to 7 use sights2. Parts 3 and 8 use the reflex array and parts 4 and
		// 9 the scope array, so the ten sights are two runs of five with the same layout.
		sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = sights2textures[0];
		sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = sights2textures[0];
		sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = sights2textures[0];
		sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = pistolreflextextures[0];
		sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = pistolscopetextures[0];
		sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = sights2textures[0];
		sightsmaterial[6].GetComponent<Renderer>().material.mainTexture = sights2textures[0];
		sightsmaterial[7].GetComponent<Renderer>().material.mainTexture = sights2textures[0];
		sightsmaterial[8].GetComponent<Renderer>().material.mainTexture = pistolreflextextures[0];
		sightsmaterial[9].GetComponent<Renderer>().material.mainTexture = pistolscopetextures[0];
		// Chamber parts 0 to 13 use magnum1 and parts 14 to 27 use magnum2. The chamber group has
		// no magnum3 family.
		chambermaterial[0].GetComponent<Renderer>().material.mainTexture = magnum1textures[0];
		chambermaterial[1].GetComponent<Renderer>().material.mainTexture = magnum1textures[0];
		chambermaterial[2].GetComponent<Renderer>().material.mainTexture = magnum1textures[0];
		chambermaterial[3].GetComponent<Renderer>().material.mainTexture = magnum1textures[0];
		chambermaterial[4].GetComponent<Renderer>().material.mainTexture = magnum1textures[0];
		chambermaterial[5].GetComponent<Renderer>().material.mainTexture = magnum1textures[0];
		chambermaterial[6].GetComponent<Renderer>().material.mainTexture = magnum1textures[0];
		chambermaterial[7].GetComponent<Renderer>().material.mainTexture = magnum1textures[0];
		chambermaterial[8].GetComponent<Renderer>().material.mainTexture = magnum1textures[0];
		chambermaterial[9].GetComponent<Renderer>().material.mainTexture = magnum1textures[0];
		chambermaterial[10].GetComponent<Renderer>().material.mainTexture = magnum1textures[0];
		chambermaterial[11].GetComponent<Renderer>().material.mainTexture = magnum1textures[0];
		chambermaterial[12].GetComponent<Renderer>().material.mainTexture = magnum1textures[0];
		chambermaterial[13].GetComponent<Renderer>().material.mainTexture = magnum1textures[0];
		chambermaterial[14].GetComponent<Renderer>().material.mainTexture = magnum2textures[0];
		chambermaterial[15].GetComponent<Renderer>().material.mainTexture = magnum2textures[0];
		chambermaterial[16].GetComponent<Renderer>().material.mainTexture = magnum2textures[0];
		chambermaterial[17].GetComponent<Renderer>().material.mainTexture = magnum2textures[0];
		chambermaterial[18].GetComponent<Renderer>().material.mainTexture = magnum2textures[0];
		chambermaterial[19].GetComponent<Renderer>().material.mainTexture = magnum2textures[0];
		chambermaterial[20].GetComponent<Renderer>().material.mainTexture = magnum2textures[0];
		chambermaterial[21].GetComponent<Renderer>().material.mainTexture = magnum2textures[0];
		chambermaterial[22].GetComponent<Renderer>().material.mainTexture = magnum2textures[0];
		chambermaterial[23].GetComponent<Renderer>().material.mainTexture = magnum2textures[0];
		chambermaterial[24].GetComponent<Renderer>().material.mainTexture = magnum2textures[0];
		chambermaterial[25].GetComponent<Renderer>().material.mainTexture = magnum2textures[0];
		chambermaterial[26].GetComponent<Renderer>().material.mainTexture = magnum2textures[0];
		chambermaterial[27].GetComponent<Renderer>().material.mainTexture = magnum2textures[0];
		// Barrel parts repeat a 3, 2, 4 pattern twice: 0 to 2 and 9 to 11 use magnum1, 3 to 4 and
		// 12 to 13 use magnum2, and 5 to 8 and 14 to 17 use magnum3.
		barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = magnum1textures[0];
		barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = magnum1textures[0];
		barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = magnum1textures[0];
		barrelmaterial[3].GetComponent<Renderer>().material.mainTexture = magnum2textures[0];
		barrelmaterial[4].GetComponent<Renderer>().material.mainTexture = magnum2textures[0];
		barrelmaterial[5].GetComponent<Renderer>().material.mainTexture = magnum3textures[0];
		barrelmaterial[6].GetComponent<Renderer>().material.mainTexture = magnum3textures[0];
		barrelmaterial[7].GetComponent<Renderer>().material.mainTexture = magnum3textures[0];
		barrelmaterial[8].GetComponent<Renderer>().material.mainTexture = magnum3textures[0];
		barrelmaterial[9].GetComponent<Renderer>().material.mainTexture = magnum1textures[0];
		barrelmaterial[10].GetComponent<Renderer>().material.mainTexture = magnum1textures[0];
		barrelmaterial[11].GetComponent<Renderer>().material.mainTexture = magnum1textures[0];
		barrelmaterial[12].GetComponent<Renderer>().material.mainTexture = magnum2textures[0];
		barrelmaterial[13].GetComponent<Renderer>().material.mainTexture = magnum2textures[0];
		barrelmaterial[14].GetComponent<Renderer>().material.mainTexture = magnum3textures[0];
		barrelmaterial[15].GetComponent<Renderer>().material.mainTexture = magnum3textures[0];
		barrelmaterial[16].GetComponent<Renderer>().material.mainTexture = magnum3textures[0];
		barrelmaterial[17].GetComponent<Renderer>().material.mainTexture = magnum3textures[0];
	}

	/// <summary>
	/// Rebuilds the saved configuration stored under the key prefix racknumber. The order of steps
	/// matters. Visibility is set first because the loading step chooses a family by which
	/// renderers are enabled, and the loads must finish before the last pass reads the same array
	/// slots. Each save value is a single slot index shared by all families of its group, and it
	/// also decides the shader.
	/// </summary>
	public override void Startbuild(string racknumber)
	{
		// Both shaders are looked up by name on every call, but only specular is applied in this
		// method.
		diffuse = Shader.Find("Diffuse");
		specular = Shader.Find("Specular");
		// Each key is the prefix followed by the group name, so racknumber "" reads
		// "bodymaterial". A missing key reads as 0, which selects texture slot 0 and leaves the
		// shader as it is.
		bodysave = PlayerPrefs.GetInt(racknumber + "bodymaterial");
		chambersave = PlayerPrefs.GetInt(racknumber + "chambermaterial");
		barrelsave = PlayerPrefs.GetInt(racknumber + "barrelmaterial");
		sightssave = PlayerPrefs.GetInt(racknumber + "sightsmaterial");
		gripsave = PlayerPrefs.GetInt(racknumber + "gripmaterial");
		// The loop runs over 30 slots to cover the largest group. Slots past a group's length, or
		// null, are skipped. A missing key reads as an empty string; a flag string shorter than
		// its group is padded with "0", so the entries past its end are hidden.
		for (int i = 0; i < 30; i++)
		{
			if (i < bodymaterial.Length && null != bodymaterial[i])
			{
				// Takes character i of the flag string. For "0110" and i = 2 the character is "1",
				// so part 2 is shown. For i = 5 the string is padded to "011000" and part 5 is
				// hidden. Any character other than "1" hides the part.
				if (PlayerPrefs.GetString(racknumber + "bodymaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					bodymaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					bodymaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if (i < chambermaterial.Length && null != chambermaterial[i])
			{
				if (PlayerPrefs.GetString(racknumber + "chambermaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					chambermaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					chambermaterial[i].GetComponent<Renderer>().enabled = false;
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
			if (i < sightsmaterial.Length && null != sightsmaterial[i])
			{
				if (PlayerPrefs.GetString(racknumber + "sightsmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					sightsmaterial[i].GetComponent<Renderer>().enabled = true;
					// The loop counts upward, so when several sights flags are "1" the highest
					// shown index is kept. If no sight is shown, sightsnumber keeps the value it
					// had before this call.
					sightsnumber = i;
				}
				else
				{
					sightsmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if (i < gripmaterial.Length && null != gripmaterial[i])
			{
				if (PlayerPrefs.GetString(racknumber + "gripmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					gripmaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					gripmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
		}
		// Loading runs only outside build index 138; in that scene the texture arrays are used as
		// they already are. Each group tests its families in order and loads only for the first
		// one with a shown part tested. Only save values 0 to 4 load anything. From here on parts
		// are indexed directly, so the arrays must reach the highest index used.
		if (Application.loadedLevel != 138)
		{
			// Only body parts 0 and 4 are tested. Part 0 takes precedence when both are shown, and
			// if neither is shown no body texture is loaded.
			if (bodymaterial[0].GetComponent<Renderer>().enabled)
			{
				// The suffix letter follows the slot. For example, bodysave 2 loads "magnum1_c"
				// into magnum1textures[2], and every other slot of that array stays as it was.
				if (bodysave == 0)
				{
					magnum1textures[0] = (Texture2D)Resources.Load("magnum1_a");
				}
				else if (bodysave == 1)
				{
					magnum1textures[1] = (Texture2D)Resources.Load("magnum1_b");
				}
				else if (bodysave == 2)
				{
					magnum1textures[2] = (Texture2D)Resources.Load("magnum1_c");
				}
				else if (bodysave == 3)
				{
					magnum1textures[3] = (Texture2D)Resources.Load("magnum1_d");
				}
				else if (bodysave == 4)
				{
					magnum1textures[4] = (Texture2D)Resources.Load("magnum1_e");
				}
			}
			else if (bodymaterial[4].GetComponent<Renderer>().enabled)
			{
				// Same slot-to-letter mapping as above, written into magnum2textures for the
				// second body family.
				if (bodysave == 0)
				{
					magnum2textures[0] = (Texture2D)Resources.Load("magnum2_a");
				}
				else if (bodysave == 1)
				{
					magnum2textures[1] = (Texture2D)Resources.Load("magnum2_b");
				}
				else if (bodysave == 2)
				{
					magnum2textures[2] = (Texture2D)Resources.Load("magnum2_c");
				}
				else if (bodysave == 3)
				{
					magnum2textures[3] = (Texture2D)Resources.Load("magnum2_d");
				}
				else if (bodysave == 4)
				{
					magnum2textures[4] = (Texture2D)Resources.Load("magnum2_e");
				}
			}
			// Grip uses the same pattern. magnum1textures is shared with body, chamber and barrel,
			// so when two groups pick the same slot that resource is simply loaded into it again.
			if (gripmaterial[0].GetComponent<Renderer>().enabled)
			{
				if (gripsave == 0)
				{
					magnum1textures[0] = (Texture2D)Resources.Load("magnum1_a");
				}
				else if (gripsave == 1)
				{
					magnum1textures[1] = (Texture2D)Resources.Load("magnum1_b");
				}
				else if (gripsave == 2)
				{
					magnum1textures[2] = (Texture2D)Resources.Load("magnum1_c");
				}
				else if (gripsave == 3)
				{
					magnum1textures[3] = (Texture2D)Resources.Load("magnum1_d");
				}
				else if (gripsave == 4)
				{
					magnum1textures[4] = (Texture2D)Resources.Load("magnum1_e");
				}
			}
			else if (gripmaterial[1].GetComponent<Renderer>().enabled)
			{
				// Reached only when grip part 0 is hidden and part 1 is shown.
				if (gripsave == 0)
				{
					magnum2textures[0] = (Texture2D)Resources.Load("magnum2_a");
				}
				else if (gripsave == 1)
				{
					magnum2textures[1] = (Texture2D)Resources.Load("magnum2_b");
				}
				else if (gripsave == 2)
				{
					magnum2textures[2] = (Texture2D)Resources.Load("magnum2_c");
				}
				else if (gripsave == 3)
				{
					magnum2textures[3] = (Texture2D)Resources.Load("magnum2_d");
				}
				else if (gripsave == 4)
				{
					magnum2textures[4] = (Texture2D)Resources.Load("magnum2_e");
				}
			}
			else if (gripmaterial[2].GetComponent<Renderer>().enabled || gripmaterial[3].GetComponent<Renderer>().enabled)
			{
				// Grips 2 and 3 share magnum3, so either one being shown is enough to load it.
				if (gripsave == 0)
				{
					magnum3textures[0] = (Texture2D)Resources.Load("magnum3_a");
				}
				else if (gripsave == 1)
				{
					magnum3textures[1] = (Texture2D)Resources.Load("magnum3_b");
				}
				else if (gripsave == 2)
				{
					magnum3textures[2] = (Texture2D)Resources.Load("magnum3_c");
				}
				else if (gripsave == 3)
				{
					magnum3textures[3] = (Texture2D)Resources.Load("magnum3_d");
				}
				else if (gripsave == 4)
				{
					magnum3textures[4] = (Texture2D)Resources.Load("magnum3_e");
				}
			}
			// Sights fall into three families, tested in this order: standard sights 0 to 2 and 5
			// to 7, then reflex 3 and 8, then scope 4 and 9. Only the first family with a shown
			// part gets its slot loaded.
			if (sightsmaterial[0].GetComponent<Renderer>().enabled || sightsmaterial[1].GetComponent<Renderer>().enabled || sightsmaterial[2].GetComponent<Renderer>().enabled || sightsmaterial[5].GetComponent<Renderer>().enabled || sightsmaterial[6].GetComponent<Renderer>().enabled || sightsmaterial[7].GetComponent<Renderer>().enabled)
			{
				if (sightssave == 0)
				{
					sights2textures[0] = (Texture2D)Resources.Load("2sights_a");
				}
				else if (sightssave == 1)
				{
					sights2textures[1] = (Texture2D)Resources.Load("2sights_b");
				}
				else if (sightssave == 2)
				{
					sights2textures[2] = (Texture2D)Resources.Load("2sights_c");
				}
				else if (sightssave == 3)
				{
					sights2textures[3] = (Texture2D)Resources.Load("2sights_d");
				}
				else if (sightssave == 4)
			{
					sights2textures[4] = (Texture2D)Resources.Load("2sights_e");
				}
			}
			else if (sightsmaterial[3].GetComponent<Renderer>().enabled || sightsmaterial[8].GetComponent<Renderer>().enabled)
			{
				// Reached only when no standard sight is shown and reflex part 3 or part 8 is.
				if (sightssave == 0)
			{
					pistolreflextextures[0] = (Texture2D)Resources.Load("pistolreflex_a");
				}
				else if (sightssave == 1)
				{
					pistolreflextextures[1] = (Texture2D)Resources.Load("pistolreflex_b");
				}
				else if (sightssave == 2)
				{
					pistolreflextextures[2] = (Texture2D)Resources.Load("pistolreflex_c");
				}
				else if (sightssave == 3)
				{
					pistolreflextextures[3] = (Texture2D)Resources.Load("pistolreflex_d");
				}
				else if (sightssave == 4)
				{
					pistolreflextextures[4] = (Texture2D)Resources.Load("pistolreflex_e");
				}
			}
			else if (sightsmaterial[4].GetComponent<Renderer>().enabled || sightsmaterial[9].GetComponent<Renderer>().enabled)
			{
				// The scope family is tested last, so it loads only when no standard or reflex
				// sight is shown.
				if (sightssave == 0)
				{
					pistolscopetextures[0] = (Texture2D)Resources.Load("pistolscope_a");
				}
				else if (sightssave == 1)
				{
					pistolscopetextures[1] = (Texture2D)Resources.Load("pistolscope_b");
				}
				else if (sightssave == 2)
				{
					pistolscopetextures[2] = (Texture2D)Resources.Load("pistolscope_c");
				}
				else if (sightssave == 3)
				{
					pistolscopetextures[3] = (Texture2D)Resources.Load("pistolscope_d");
				}
				else if (sightssave == 4)
				{
					pistolscopetextures[4] = (Texture2D)Resources.Load("pistolscope_e");
				}
			}
			// Chamber families are judged from parts 0 and 7 for magnum1 and from parts 14 and 21
			// for magnum2; the other chamber parts are not tested.
			if (chambermaterial[0].GetComponent<Renderer>().enabled || chambermaterial[7].GetComponent<Renderer>().enabled)
			{
				if (chambersave == 0)
				{
					magnum1textures[0] = (Texture2D)Resources.Load("magnum1_a");
				}
				else if (chambersave == 1)
				{
					magnum1textures[1] = (Texture2D)Resources.Load("magnum1_b");
				}
				else if (chambersave == 2)
				{
					magnum1textures[2] = (Texture2D)Resources.Load("magnum1_c");
				}
				else if (chambersave == 3)
				{
					magnum1textures[3] = (Texture2D)Resources.Load("magnum1_d");
				}
				else if (chambersave == 4)
				{
					magnum1textures[4] = (Texture2D)Resources.Load("magnum1_e");
				}
			}
			else if (chambermaterial[14].GetComponent<Renderer>().enabled || chambermaterial[21].GetComponent<Renderer>().enabled)
			{
				// Reached only when chamber parts 0 and 7 are both hidden.
				if (chambersave == 0)
				{
					magnum2textures[0] = (Texture2D)Resources.Load("magnum2_a");
				}
				else if (chambersave == 1)
				{
					magnum2textures[1] = (Texture2D)Resources.Load("magnum2_b");
				}
				else if (chambersave == 2)
				{
					magnum2textures[2] = (Texture2D)Resources.Load("magnum2_c");
				}
				else if (chambersave == 3)
				{
					magnum2textures[3] = (Texture2D)Resources.Load("magnum2_d");
				}
				else if (chambersave == 4)
				{
					magnum2textures[4] = (Texture2D)Resources.Load("magnum2_e");
				}
			}
			// Unlike body and chamber, the barrel test covers every index of each family: 0 to 2
			// and 9 to 11 for magnum1.
			if (barrelmaterial[0].GetComponent<Renderer>().enabled || barrelmaterial[1].GetComponent<Renderer>().enabled || barrelmaterial[2].GetComponent<Renderer>().enabled || barrelmaterial[9].GetComponent<Renderer>().enabled || barrelmaterial[10].GetComponent<Renderer>().enabled || barrelmaterial[11].GetComponent<Renderer>().enabled)
			{
				if (barrelsave == 0)
				{
					magnum1textures[0] = (Texture2D)Resources.Load("magnum1_a");
				}
				else if (barrelsave == 1)
				{
					magnum1textures[1] = (Texture2D)Resources.Load("magnum1_b");
				}
				else if (barrelsave == 2)
				{
					magnum1textures[2] = (Texture2D)Resources.Load("magnum1_c");
				}
				else if (barrelsave == 3)
				{
					magnum1textures[3] = (Texture2D)Resources.Load("magnum1_d");
				}
				else if (barrelsave == 4)
				{
					magnum1textures[4] = (Texture2D)Resources.Load("magnum1_e");
				}
			}
			else if (barrelmaterial[3].GetComponent<Renderer>().enabled || barrelmaterial[4].GetComponent<Renderer>().enabled || barrelmaterial[12].GetComponent<Renderer>().enabled || barrelmaterial[13].GetComponent<Renderer>().enabled)
			{
				// Barrel parts 3, 4, 12 and 13 form the magnum2 family.
				if (barrelsave == 0)
				{
					magnum2textures[0] = (Texture2D)Resources.Load("magnum2_a");
				}
				else if (barrelsave == 1)
				{
					magnum2textures[1] = (Texture2D)Resources.Load("magnum2_b");
				}
				else if (barrelsave == 2)
				{
					magnum2textures[2] = (Texture2D)Resources.Load("magnum2_c");
				}
				else if (barrelsave == 3)
				{
					magnum2textures[3] = (Texture2D)Resources.Load("magnum2_d");
				}
				else if (barrelsave == 4)
				{
					magnum2textures[4] = (Texture2D)Resources.Load("magnum2_e");
				}
			}
			else if (barrelmaterial[5].GetComponent<Renderer>().enabled || barrelmaterial[6].GetComponent<Renderer>().enabled || barrelmaterial[7].GetComponent<Renderer>().enabled || barrelmaterial[8].GetComponent<Renderer>().enabled || barrelmaterial[14].GetComponent<Renderer>().enabled || barrelmaterial[15].GetComponent<Renderer>().enabled || barrelmaterial[16].GetComponent<Renderer>().enabled || barrelmaterial[17].GetComponent<Renderer>().enabled)
			{
				// Barrel parts 5 to 8 and 14 to 17 form the magnum3 family. It loads only when no
				// magnum1 or magnum2 barrel part is shown.
				if (barrelsave == 0)
				{
					magnum3textures[0] = (Texture2D)Resources.Load("magnum3_a");
				}
				else if (barrelsave == 1)
				{
					magnum3textures[1] = (Texture2D)Resources.Load("magnum3_b");
				}
				else if (barrelsave == 2)
				{
					magnum3textures[2] = (Texture2D)Resources.Load("magnum3_c");
				}
				else if (barrelsave == 3)
				{
					magnum3textures[3] = (Texture2D)Resources.Load("magnum3_d");
				}
				else if (barrelsave == 4)
				{
					magnum3textures[4] = (Texture2D)Resources.Load("magnum3_e");
				}
			}
		}
		// A save value above 2 switches every part of that group to specular, hidden parts
		// included. For values 0 to 2 this method leaves the shader alone, so a part keeps
		// whatever shader it had, even specular set by an earlier call. For example, bodysave 3
		// gives specular body parts that use slot 3 textures.
		if (bodysave > 2)
		{
			// Renderer.material returns this renderer's own material instance, so the shader
			// change stays on these parts.
			bodymaterial[0].GetComponent<Renderer>().material.shader = specular;
			bodymaterial[1].GetComponent<Renderer>().material.shader = specular;
			bodymaterial[2].GetComponent<Renderer>().material.shader = specular;
			bodymaterial[3].GetComponent<Renderer>().material.shader = specular;
			bodymaterial[4].GetComponent<Renderer>().material.shader = specular;
			bodymaterial[5].GetComponent<Renderer>().material.shader = specular;
			bodymaterial[6].GetComponent<Renderer>().material.shader = specular;
			bodymaterial[7].GetComponent<Renderer>().material.shader = specular;
		}
		// All 28 chamber parts switch together, whichever half is shown.
		if (chambersave > 2)
		{
			chambermaterial[0].GetComponent<Renderer>().material.shader = specular;
			chambermaterial[1].GetComponent<Renderer>().material.shader = specular;
			chambermaterial[2].GetComponent<Renderer>().material.shader = specular;
			chambermaterial[3].GetComponent<Renderer>().material.shader = specular;
			chambermaterial[4].GetComponent<Renderer>().material.shader = specular;
			chambermaterial[5].GetComponent<Renderer>().material.shader = specular;
			chambermaterial[6].GetComponent<Renderer>().material.shader = specular;
			chambermaterial[7].GetComponent<Renderer>().material.shader = specular;
			chambermaterial[8].GetComponent<Renderer>().material.shader = specular;
			chambermaterial[9].GetComponent<Renderer>().material.shader = specular;
			chambermaterial[10].GetComponent<Renderer>().material.shader = specular;
			chambermaterial[11].GetComponent<Renderer>().material.shader = specular;
			chambermaterial[12].GetComponent<Renderer>().material.shader = specular;
			chambermaterial[13].GetComponent<Renderer>().material.shader = specular;
			chambermaterial[14].GetComponent<Renderer>().material.shader = specular;
			chambermaterial[15].GetComponent<Renderer>().material.shader = specular;
			chambermaterial[16].GetComponent<Renderer>().material.shader = specular;
			chambermaterial[17].GetComponent<Renderer>().material.shader = specular;
			chambermaterial[18].GetComponent<Renderer>().material.shader = specular;
			chambermaterial[19].GetComponent<Renderer>().material.shader = specular;
			chambermaterial[20].GetComponent<Renderer>().material.shader = specular;
			chambermaterial[21].GetComponent<Renderer>().material.shader = specular;
			chambermaterial[22].GetComponent<Renderer>().material.shader = specular;
			chambermaterial[23].GetComponent<Renderer>().material.shader = specular;
			chambermaterial[24].GetComponent<Renderer>().material.shader = specular;
			chambermaterial[25].GetComponent<Renderer>().material.shader = specular;
			chambermaterial[26].GetComponent<Renderer>().material.shader = specular;
			chambermaterial[27].GetComponent<Renderer>().material.shader = specular;
		}
		// All four grips switch, covering all three grip families.
		if (gripsave > 2)
		{
			gripmaterial[0].GetComponent<Renderer>().material.shader = specular;
			gripmaterial[1].GetComponent<Renderer>().material.shader = specular;
			gripmaterial[2].GetComponent<Renderer>().material.shader = specular;
			gripmaterial[3].GetComponent<Renderer>().material.shader = specular;
		}
		// All ten sights switch, standard, reflex and scope alike.
		if (sightssave > 2)
		{
			sightsmaterial[0].GetComponent<Renderer>().material.shader = specular;
			sightsmaterial[1].GetComponent<Renderer>().material.shader = specular;
			sightsmaterial[2].GetComponent<Renderer>().material.shader = specular;
			sightsmaterial[3].GetComponent<Renderer>().material.shader = specular;
			sightsmaterial[4].GetComponent<Renderer>().material.shader = specular;
			sightsmaterial[5].GetComponent<Renderer>().material.shader = specular;
			sightsmaterial[6].GetComponent<Renderer>().material.shader = specular;
			sightsmaterial[7].GetComponent<Renderer>().material.shader = specular;
			sightsmaterial[8].GetComponent<Renderer>().material.shader = specular;
			sightsmaterial[9].GetComponent<Renderer>().material.shader = specular;
		}
		// All 18 barrel parts switch, whichever families are shown.
		if (barrelsave > 2)
		{
			barrelmaterial[0].GetComponent<Renderer>().material.shader = specular;
			barrelmaterial[1].GetComponent<Renderer>().material.shader = specular;
			barrelmaterial[2].GetComponent<Renderer>().material.shader = specular;
			barrelmaterial[3].GetComponent<Renderer>().material.shader = specular;
			barrelmaterial[4].GetComponent<Renderer>().material.shader = specular;
			barrelmaterial[5].GetComponent<Renderer>().material.shader = specular;
			barrelmaterial[6].GetComponent<Renderer>().material.shader = specular;
			barrelmaterial[7].GetComponent<Renderer>().material.shader = specular;
			barrelmaterial[8].GetComponent<Renderer>().material.shader = specular;
			barrelmaterial[9].GetComponent<Renderer>().material.shader = specular;
			barrelmaterial[10].GetComponent<Renderer>().material.shader = specular;
			barrelmaterial[11].GetComponent<Renderer>().material.shader = specular;
			barrelmaterial[12].GetComponent<Renderer>().material.shader = specular;
			barrelmaterial[13].GetComponent<Renderer>().material.shader = specular;
			barrelmaterial[14].GetComponent<Renderer>().material.shader = specular;
			barrelmaterial[15].GetComponent<Renderer>().material.shader = specular;
			barrelmaterial[16].GetComponent<Renderer>().material.shader = specular;
			barrelmaterial[17].GetComponent<Renderer>().material.shader = specular;
		}
		// In this final pass every part, shown or hidden, gets the slot chosen by its group's save
		// value in its family's array. Only the shown family was loaded above, so hidden parts
		// receive whatever the other arrays hold at that slot. For example, bodysave 1 puts
		// magnum1textures[1] on parts 0 to 3 and magnum2textures[1] on parts 4 to 7. Each save
		// value must lie within the length of every array it indexes.
		bodymaterial[0].GetComponent<Renderer>().material.mainTexture = magnum1textures[bodysave];
		bodymaterial[1].GetComponent<Renderer>().material.mainTexture = magnum1textures[bodysave];
		bodymaterial[2].GetComponent<Renderer>().material.mainTexture = magnum1textures[bodysave];
		bodymaterial[3].GetComponent<Renderer>().material.mainTexture = magnum1textures[bodysave];
		bodymaterial[4].GetComponent<Renderer>().material.mainTexture = magnum2textures[bodysave];
		bodymaterial[5].GetComponent<Renderer>().material.mainTexture = magnum2textures[bodysave];
		bodymaterial[6].GetComponent<Renderer>().material.mainTexture = magnum2textures[bodysave];
		bodymaterial[7].GetComponent<Renderer>().material.mainTexture = magnum2textures[bodysave];
		// Grips follow the 1, 1, 2 family split, all at the gripsave slot.
		gripmaterial[0].GetComponent<Renderer>().material.mainTexture = magnum1textures[gripsave];
		gripmaterial[1].GetComponent<Renderer>().material.mainTexture = magnum2textures[gripsave];
		gripmaterial[2].GetComponent<Renderer>().material.mainTexture = magnum3textures[gripsave];
		gripmaterial[3].GetComponent<Renderer>().material.mainTexture = magnum3textures[gripsave];
		// Sights follow the standard, reflex and scope split, all at the sightssave slot.
		sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = sights2textures[sightssave];
		sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = sights2textures[sightssave];
		sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = sights2textures[sightssave];
		sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = pistolreflextextures[sightssave];
		sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = pistolscopetextures[sightssave];
		sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = sights2textures[sightssave];
		sightsmaterial[6].GetComponent<Renderer>().material.mainTexture = sights2textures[sightssave];
		sightsmaterial[7].GetComponent<Renderer>().material.mainTexture = sights2textures[sightssave];
		sightsmaterial[8].GetComponent<Renderer>().material.mainTexture = pistolreflextextures[sightssave];
		sightsmaterial[9].GetComponent<Renderer>().material.mainTexture = pistolscopetextures[sightssave];
		// Chamber halves take the chambersave slot of magnum1 for parts 0 to 13 and of magnum2 for
		// parts 14 to 27, matching the 0/7 and 14/21 tests used for loading.
		chambermaterial[0].GetComponent<Renderer>().material.mainTexture = magnum1textures[chambersave];
		chambermaterial[1].GetComponent<Renderer>().material.mainTexture = magnum1textures[chambersave];
		chambermaterial[2].GetComponent<Renderer>().material.mainTexture = magnum1textures[chambersave];
		chambermaterial[3].GetComponent<Renderer>().material.mainTexture = magnum1textures[chambersave];
		chambermaterial[4].GetComponent<Renderer>().material.mainTexture = magnum1textures[chambersave];
		chambermaterial[5].GetComponent<Renderer>().material.mainTexture = magnum1textures[chambersave];
		chambermaterial[6].GetComponent<Renderer>().material.mainTexture = magnum1textures[chambersave];
		chambermaterial[7].GetComponent<Renderer>().material.mainTexture = magnum1textures[chambersave];
		chambermaterial[8].GetComponent<Renderer>().material.mainTexture = magnum1textures[chambersave];
		chambermaterial[9].GetComponent<Renderer>().material.mainTexture = magnum1textures[chambersave];
		chambermaterial[10].GetComponent<Renderer>().material.mainTexture = magnum1textures[chambersave];
		chambermaterial[11].GetComponent<Renderer>().material.mainTexture = magnum1textures[chambersave];
		chambermaterial[12].GetComponent<Renderer>().material.mainTexture = magnum1textures[chambersave];
		chambermaterial[13].GetComponent<Renderer>().material.mainTexture = magnum1textures[chambersave];
		chambermaterial[14].GetComponent<Renderer>().material.mainTexture = magnum2textures[chambersave];
		chambermaterial[15].GetComponent<Renderer>().material.mainTexture = magnum2textures[chambersave];
		chambermaterial[16].GetComponent<Renderer>().material.mainTexture = magnum2textures[chambersave];
		chambermaterial[17].GetComponent<Renderer>().material.mainTexture = magnum2textures[chambersave];
		chambermaterial[18].GetComponent<Renderer>().material.mainTexture = magnum2textures[chambersave];
		chambermaterial[19].GetComponent<Renderer>().material.mainTexture = magnum2textures[chambersave];
		chambermaterial[20].GetComponent<Renderer>().material.mainTexture = magnum2textures[chambersave];
		chambermaterial[21].GetComponent<Renderer>().material.mainTexture = magnum2textures[chambersave];
		chambermaterial[22].GetComponent<Renderer>().material.mainTexture = magnum2textures[chambersave];
		chambermaterial[23].GetComponent<Renderer>().material.mainTexture = magnum2textures[chambersave];
		chambermaterial[24].GetComponent<Renderer>().material.mainTexture = magnum2textures[chambersave];
		chambermaterial[25].GetComponent<Renderer>().material.mainTexture = magnum2textures[chambersave];
		chambermaterial[26].GetComponent<Renderer>().material.mainTexture = magnum2textures[chambersave];
		chambermaterial[27].GetComponent<Renderer>().material.mainTexture = magnum2textures[chambersave];
		// Barrel parts take the barrelsave slot, with the 3, 2, 4 family pattern repeated over
		// parts 0 to 8 and 9 to 17.
		barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = magnum1textures[barrelsave];
		barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = magnum1textures[barrelsave];
		barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = magnum1textures[barrelsave];
		barrelmaterial[3].GetComponent<Renderer>().material.mainTexture = magnum2textures[barrelsave];
		barrelmaterial[4].GetComponent<Renderer>().material.mainTexture = magnum2textures[barrelsave];
		barrelmaterial[5].GetComponent<Renderer>().material.mainTexture = magnum3textures[barrelsave];
		barrelmaterial[6].GetComponent<Renderer>().material.mainTexture = magnum3textures[barrelsave];
		barrelmaterial[7].GetComponent<Renderer>().material.mainTexture = magnum3textures[barrelsave];
		barrelmaterial[8].GetComponent<Renderer>().material.mainTexture = magnum3textures[barrelsave];
		barrelmaterial[9].GetComponent<Renderer>().material.mainTexture = magnum1textures[barrelsave];
		barrelmaterial[10].GetComponent<Renderer>().material.mainTexture = magnum1textures[barrelsave];
		barrelmaterial[11].GetComponent<Renderer>().material.mainTexture = magnum1textures[barrelsave];
		barrelmaterial[12].GetComponent<Renderer>().material.mainTexture = magnum2textures[barrelsave];
		barrelmaterial[13].GetComponent<Renderer>().material.mainTexture = magnum2textures[barrelsave];
		barrelmaterial[14].GetComponent<Renderer>().material.mainTexture = magnum3textures[barrelsave];
		barrelmaterial[15].GetComponent<Renderer>().material.mainTexture = magnum3textures[barrelsave];
		barrelmaterial[16].GetComponent<Renderer>().material.mainTexture = magnum3textures[barrelsave];
		// This is the last assignment. Nothing after it reverts textures, so the look lasts until
		// Startbuild or Startbuild1 runs again.
		barrelmaterial[17].GetComponent<Renderer>().material.mainTexture = magnum3textures[barrelsave];
	}
}
