/*
 * Dresses one rack-mounted weapon model from saved choices. For each part group (body, handguard,
 * sights, magazine, side rail, bottom rail, barrel) it reads a texture index and an on/off digit
 * string from PlayerPrefs, shows or hides each part, loads the needed texture variant from
 * Resources, and sets it as the part's main texture. Start chooses the path by level: on level
 * index 69 it builds from unprefixed keys when "construct" is 1, and otherwise applies the index-0
 * textures through Startbuild1. In the "loadgun" and "savegun" scenes it also lifts, enlarges and
 * turns the model. Inside Startbuild the texture slots must be filled before its final block reads
 * them.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The part arrays, texture arrays, save fields and sightsnumber are not declared here, so they
/// come from gunrackmain. The part arrays must reach the highest indices this class reads directly:
/// bodymaterial and handguardmaterial index 2, sightsmaterial 6, magazinematerial 3,
/// siderailmaterial and barrelmaterial 5, and bottomrailmaterial 16.
/// </summary>
public class gunrackl85a2 : gunrackmain
{
	/// <summary>
	/// Unity calls Start once, before the object's first Update, so the model is dressed before it
	/// is first drawn.
	/// </summary>
	public void Start()
	{
		// The "construct" flag only matters on level 69. Passing an empty prefix makes Startbuild
		// read bare keys such as "bodymaterial" and "bodymaterialon".
		if (Application.loadedLevel == 69 && PlayerPrefs.GetInt ("construct") == 1)
		{
			this.Startbuild(string.Empty);
		}
		else if (Application.loadedLevel == 69)
		{
			this.Startbuild1(string.Empty);
		}
		// This check is separate from the level-69 branch above, so the transform change runs
		// after whichever build ran, or alone when neither ran.
		if (Application.loadedLevelName == "loadgun" || Application.loadedLevelName == "savegun")
		{
			// localPosition is a Vector3 struct, so the copy is changed and written back. Changing
			// the property's y directly would not compile.
			Vector3 localPosition = base.transform.localPosition;
			// Raises the model by one unit in its parent's space. For example, a local y of 0.5
			// becomes 1.5.
			localPosition.y++;
			base.transform.localPosition = localPosition;
			// Scale and rotation are set as absolute values rather than multiplied. Repeated calls
			// therefore give the same size and angle, though the y lift above would add up each
			// time.
			base.transform.localScale = new Vector3(1.85f, 1.85f, 1.85f);
			base.transform.localEulerAngles = new Vector3(0f, 315f, 0f);
		}
	}
	/// <summary>
	/// Sets the default look by putting slot 0 of each texture array on every part. This is the
	/// same mapping as the final block of Startbuild with every save index at 0. Renderer
	/// visibility is not touched, so parts keep whatever enabled state they already had.
	/// </summary>
	public void Startbuild1(string racknumber)
	{
		// Renderer.material gives each renderer its own material instance, so retexturing one part
		// does not change others that share the same material asset.
		this.bodymaterial[0].GetComponent<Renderer>().material.mainTexture = this.bodytextures[0];
		this.bodymaterial[1].GetComponent<Renderer>().material.mainTexture = this.bodytextures[0];
		this.bodymaterial[2].GetComponent<Renderer>().material.mainTexture = this.bodytextures[0];
		// Handguard pieces use the body texture array, not an array of their own.
		this.handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = this.bodytextures[0];
		this.handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = this.bodytextures[0];
		this.handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = this.bodytextures[0];
		// Sights 0 and 1 take body textures, 2 to 5 take sights textures, and 6 takes the thermal
		// texture. The same split is used in Startbuild.
		this.sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = this.bodytextures[0];
		this.sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = this.bodytextures[0];
		this.sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = this.sightstextures[0];
		this.sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = this.sightstextures[0];
		this.sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = this.sightstextures[0];
		this.sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = this.sightstextures[0];
		this.sightsmaterial[6].GetComponent<Renderer>().material.mainTexture = this.thermaltextures[0];
		// Magazine 0 uses the body texture, 1 and 2 the magazine texture, and 3 the drum texture.
		this.magazinematerial[0].GetComponent<Renderer>().material.mainTexture = this.bodytextures[0];
		this.magazinematerial[1].GetComponent<Renderer>().material.mainTexture = this.magazinetextures[0];
		this.magazinematerial[2].GetComponent<Renderer>().material.mainTexture = this.magazinetextures[0];
		this.magazinematerial[3].GetComponent<Renderer>().material.mainTexture = this.drumtextures[0];
		this.siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = this.siderailtextures[0];
		this.siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = this.siderailtextures[0];
		this.siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = this.siderailtextures[0];
		this.siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = this.siderailtextures[0];
		this.siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = this.siderailtextures[0];
		this.siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = this.siderailtextures[0];
		// Bottom rail slots are split into handgrip (0–1), bottom rail (2–8 and 15–16) and grenade
		// (9–14) textures. The loading branches and the final block in Startbuild follow the same
		// grouping.
		this.bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = this.handgriptextures[0];
		this.bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = this.handgriptextures[0];
		this.bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = this.grenadetextures[0];
		this.bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = this.grenadetextures[0];
		this.bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = this.grenadetextures[0];
		this.bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = this.grenadetextures[0];
		this.bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = this.grenadetextures[0];
		this.bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = this.grenadetextures[0];
		this.bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		// Barrel pieces 3 and 4 use ftextures, and the other four barrel pieces use body textures.
		this.barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = this.bodytextures[0];
		this.barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = this.bodytextures[0];
		this.barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = this.bodytextures[0];
		this.barrelmaterial[3].GetComponent<Renderer>().material.mainTexture = this.ftextures[0];
		this.barrelmaterial[4].GetComponent<Renderer>().material.mainTexture = this.ftextures[0];
		this.barrelmaterial[5].GetComponent<Renderer>().material.mainTexture = this.bodytextures[0];
	}
	/// <summary>
	/// Restores a saved build whose PlayerPrefs keys all start with racknumber. Each group stores
	/// an int texture index under "&lt;prefix&gt;&lt;group&gt;material" and a digit string under
	/// "&lt;prefix&gt;&lt;group&gt;materialon", where character i is "1" when part i is shown.
	/// Missing keys read as 0 and "", which hides every part and selects variant 0.
	/// </summary>
	public override void Startbuild(string racknumber)
	{
		// Each save index picks both the Resources name suffix and the array slot: 0 to 4 map to
		// _a to _e. Other values load nothing.
		this.bodysave = PlayerPrefs.GetInt(racknumber + "bodymaterial");
		// Unlike the other groups, the sights string is padded in PlayerPrefs itself, so the
		// stored value grows as a side effect. For a sights array of 7 and a stored "01", five
		// "0"s are appended and "0100000" is saved.
		while (PlayerPrefs.GetString(racknumber + "sightsmaterialon").Length < this.sightsmaterial.Length)
		{
			// This pads the visibility string with "0" until it is as long as sightsmaterial.
			PlayerPrefs.SetString(racknumber + "sightsmaterialon", "" + PlayerPrefs.GetString(racknumber + "sightsmaterialon") + "0");
		}
		this.handguardsave = PlayerPrefs.GetInt(racknumber + "handguardmaterial");
		this.magazinesave = PlayerPrefs.GetInt(racknumber + "magazinematerial");
		this.bottomrailsave = PlayerPrefs.GetInt(racknumber + "bottomrailmaterial");
		this.sightssave = PlayerPrefs.GetInt(racknumber + "sightsmaterial");
		this.siderailsave = PlayerPrefs.GetInt(racknumber + "siderailmaterial");
		this.barrelsave = PlayerPrefs.GetInt(racknumber + "barrelmaterial");
		// The loop runs 17 times, i from 0 to 16. Each part is checked against its own array
		// length and for null, so shorter arrays are skipped past their end.
		for (int i = 0; i < 17; i++)
		{
			// The first row of checks is for handguard parts. Each group reads its own "on" string
			// independently, so a group's visibility does not depend on any other group.
			if (i < this.handguardmaterial.Length && this.handguardmaterial[i] != null)
			{
				// PadRight treats missing trailing characters as "0", so a short string hides the
				// remaining parts instead of throwing. For "101" and i = 4, PadRight(5, '0') gives
				// "10100", Substring(4, 1) is "0", and the part is hidden. Any character other
				// than "1" also hides the part.
				if (PlayerPrefs.GetString(racknumber + "handguardmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					this.handguardmaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					this.handguardmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if (i < this.magazinematerial.Length && this.magazinematerial[i] != null)
			{
				if (PlayerPrefs.GetString(racknumber + "magazinematerialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					this.magazinematerial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					this.magazinematerial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if (i < this.bottomrailmaterial.Length && this.bottomrailmaterial[i] != null)
			{
				if (PlayerPrefs.GetString(racknumber + "bottomrailmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					this.bottomrailmaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					this.bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if (i < this.sightsmaterial.Length && this.sightsmaterial[i] != null)
			{
				// Sights visibility also records which sight is active.
				if (PlayerPrefs.GetString(racknumber + "sightsmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					this.sightsmaterial[i].GetComponent<Renderer>().enabled = true;
					// The loop runs upward, so when several sights are "1" the highest index wins.
					// For "0010001", sightsnumber ends as 6. If no sight is on, sightsnumber keeps
					// its earlier value.
					this.sightsnumber = i;
				}
				else
				{
					this.sightsmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if (i < this.siderailmaterial.Length && this.siderailmaterial[i] != null)
			{
				if (PlayerPrefs.GetString(racknumber + "siderailmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					this.siderailmaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					this.siderailmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if (i < this.barrelmaterial.Length && this.barrelmaterial[i] != null)
			{
				if (PlayerPrefs.GetString(racknumber + "barrelmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					this.barrelmaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					this.barrelmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
		}
		// Texture loading is skipped on level 69. There the final block uses whatever the texture
		// arrays already hold in the slots chosen by the save indices.
		if (Application.loadedLevel != 69)
		{
			// The handguard, body, magazine part 0, sights 0–1 and barrel body pieces all write
			// into bodytextures. Slot k always receives the same "L_" variant, so the order of
			// these blocks does not change the result, and several slots may end up loaded.
			if (this.handguardsave == 0)
			{
				// Resources.Load looks up the asset by name under a Resources folder. The cast to
				// Texture2D expects that asset to be a texture.
				this.bodytextures[0] = (Texture2D)Resources.Load("L_a");
			}
			else if (this.handguardsave == 1)
			{
				this.bodytextures[1] = (Texture2D)Resources.Load("L_b");
			}
			else if (this.handguardsave == 2)
			{
				this.bodytextures[2] = (Texture2D)Resources.Load("L_c");
			}
			else if (this.handguardsave == 3)
			{
				this.bodytextures[3] = (Texture2D)Resources.Load("L_d");
			}
			else if (this.handguardsave == 4)
			{
				this.bodytextures[4] = (Texture2D)Resources.Load("L_e");
			}
			// The body is loaded unconditionally, because the three body pieces are always
			// retextured in the final block whether or not they are shown.
			if (this.bodysave == 0)
			{
				this.bodytextures[0] = (Texture2D)Resources.Load("L_a");
			}
			else if (this.bodysave == 1)
			{
				this.bodytextures[1] = (Texture2D)Resources.Load("L_b");
			}
			else if (this.bodysave == 2)
			{
				this.bodytextures[2] = (Texture2D)Resources.Load("L_c");
			}
			else if (this.bodysave == 3)
			{
				this.bodytextures[3] = (Texture2D)Resources.Load("L_d");
			}
			else if (this.bodysave == 4)
			{
				this.bodytextures[4] = (Texture2D)Resources.Load("L_e");
			}
			// Barrel textures are loaded only when at least one barrel piece that uses them is
			// visible. Pieces 0, 1, 2 and 5 need the body variant, and pieces 3 and 4 need the
			// ftextures variant checked next.
			if (this.barrelmaterial[0].GetComponent<Renderer>().enabled || this.barrelmaterial[1].GetComponent<Renderer>().enabled || this.barrelmaterial[2].GetComponent<Renderer>().enabled || this.barrelmaterial[5].GetComponent<Renderer>().enabled)
			{
				if (this.barrelsave == 0)
				{
					this.bodytextures[0] = (Texture2D)Resources.Load("L_a");
				}
				else if (this.barrelsave == 1)
				{
					this.bodytextures[1] = (Texture2D)Resources.Load("L_b");
				}
				else if (this.barrelsave == 2)
				{
					this.bodytextures[2] = (Texture2D)Resources.Load("L_c");
				}
				else if (this.barrelsave == 3)
				{
					this.bodytextures[3] = (Texture2D)Resources.Load("L_d");
				}
				else if (this.barrelsave == 4)
				{
					this.bodytextures[4] = (Texture2D)Resources.Load("L_e");
				}
			}
			// This test is independent of the one above, so both body and ftextures variants load
			// when pieces from both sets are shown.
			if (this.barrelmaterial[3].GetComponent<Renderer>().enabled || this.barrelmaterial[4].GetComponent<Renderer>().enabled)
			{
				if (this.barrelsave == 0)
				{
					this.ftextures[0] = (Texture2D)Resources.Load("f_silencer_a");
				}
				else if (this.barrelsave == 1)
				{
					this.ftextures[1] = (Texture2D)Resources.Load("f_silencer_b");
				}
				else if (this.barrelsave == 2)
				{
					this.ftextures[2] = (Texture2D)Resources.Load("f_silencer_c");
				}
				else if (this.barrelsave == 3)
				{
					this.ftextures[3] = (Texture2D)Resources.Load("f_silencer_d");
				}
				else if (this.barrelsave == 4)
				{
					this.ftextures[4] = (Texture2D)Resources.Load("f_silencer_e");
				}
			}
			// The else-if that follows means only one of these two magazine loads runs. When
			// magazine part 0 is shown, the magazinetextures slot is not loaded here, even if part
			// 1 or 2 is also shown.
			if (this.magazinematerial[0].GetComponent<Renderer>().enabled)
			{
				if (this.magazinesave == 0)
				{
					this.bodytextures[0] = (Texture2D)Resources.Load("L_a");
				}
				else if (this.magazinesave == 1)
				{
					this.bodytextures[1] = (Texture2D)Resources.Load("L_b");
				}
				else if (this.magazinesave == 2)
				{
					this.bodytextures[2] = (Texture2D)Resources.Load("L_c");
				}
				else if (this.magazinesave == 3)
				{
					this.bodytextures[3] = (Texture2D)Resources.Load("L_d");
				}
				else if (this.magazinesave == 4)
				{
					this.bodytextures[4] = (Texture2D)Resources.Load("L_e");
				}
			}
			else if (this.magazinematerial[1].GetComponent<Renderer>().enabled || this.magazinematerial[2].GetComponent<Renderer>().enabled)
			{
				if (this.magazinesave == 0)
				{
					this.magazinetextures[0] = (Texture2D)Resources.Load("magazine_a");
				}
				else if (this.magazinesave == 1)
				{
					this.magazinetextures[1] = (Texture2D)Resources.Load("magazine_b");
				}
				else if (this.magazinesave == 2)
				{
					this.magazinetextures[2] = (Texture2D)Resources.Load("magazine_c");
				}
				else if (this.magazinesave == 3)
				{
					this.magazinetextures[3] = (Texture2D)Resources.Load("magazine_d");
				}
				else if (this.magazinesave == 4)
				{
					this.magazinetextures[4] = (Texture2D)Resources.Load("magazine_e");
				}
			}
			// The drum test is separate from the else-if chain above, so the drum texture loads
			// whenever part 3 is visible, whatever parts 0–2 are.
			if (this.magazinematerial[3].GetComponent<Renderer>().enabled)
			{
				if (this.magazinesave == 0)
				{
					this.drumtextures[0] = (Texture2D)Resources.Load("drummag_a");
				}
				else if (this.magazinesave == 1)
				{
					this.drumtextures[1] = (Texture2D)Resources.Load("drummag_b");
				}
				else if (this.magazinesave == 2)
				{
					this.drumtextures[2] = (Texture2D)Resources.Load("drummag_c");
				}
				else if (this.magazinesave == 3)
				{
					this.drumtextures[3] = (Texture2D)Resources.Load("drummag_d");
				}
				else if (this.magazinesave == 4)
				{
					this.drumtextures[4] = (Texture2D)Resources.Load("drummag_e");
				}
			}
			// One visible side rail is enough to load the side rail variant that all six pieces
			// share.
			if (this.siderailmaterial[0].GetComponent<Renderer>().enabled || this.siderailmaterial[1].GetComponent<Renderer>().enabled || this.siderailmaterial[2].GetComponent<Renderer>().enabled || this.siderailmaterial[3].GetComponent<Renderer>().enabled || this.siderailmaterial[4].GetComponent<Renderer>().enabled || this.siderailmaterial[5].GetComponent<Renderer>().enabled)
			{
				if (this.siderailsave == 0)
				{
					this.siderailtextures[0] = (Texture2D)Resources.Load("Side_Top_rail_a");
				}
				else if (this.siderailsave == 1)
				{
					this.siderailtextures[1] = (Texture2D)Resources.Load("Side_Top_rail_b");
				}
				else if (this.siderailsave == 2)
				{
					this.siderailtextures[2] = (Texture2D)Resources.Load("Side_Top_rail_c");
				}
				else if (this.siderailsave == 3)
				{
					this.siderailtextures[3] = (Texture2D)Resources.Load("Side_Top_rail_d");
				}
				else if (this.siderailsave == 4)
				{
					this.siderailtextures[4] = (Texture2D)Resources.Load("Side_Top_rail_e");
				}
			}
			// The bottom rail groups form one priority chain: visible handgrip pieces (0–1) take
			// precedence over rail pieces (2–8, 15–16), which take precedence over grenade pieces
			// (9–14). Only the first matching group's texture is loaded.
			if (this.bottomrailmaterial[0].GetComponent<Renderer>().enabled || this.bottomrailmaterial[1].GetComponent<Renderer>().enabled)
			{
				if (this.bottomrailsave == 0)
				{
					this.handgriptextures[0] = (Texture2D)Resources.Load("handgrip_a");
				}
				else if (this.bottomrailsave == 1)
				{
					this.handgriptextures[1] = (Texture2D)Resources.Load("handgrip_b");
				}
				else if (this.bottomrailsave == 2)
				{
					this.handgriptextures[2] = (Texture2D)Resources.Load("handgrip_c");
				}
				else if (this.bottomrailsave == 3)
				{
					this.handgriptextures[3] = (Texture2D)Resources.Load("handgrip_d");
				}
				else if (this.bottomrailsave == 4)
				{
					this.handgriptextures[4] = (Texture2D)Resources.Load("handgrip_e");
				}
			}
			else if (this.bottomrailmaterial[2].GetComponent<Renderer>().enabled || this.bottomrailmaterial[3].GetComponent<Renderer>().enabled || this.bottomrailmaterial[4].GetComponent<Renderer>().enabled || this.bottomrailmaterial[5].GetComponent<Renderer>().enabled || this.bottomrailmaterial[6].GetComponent<Renderer>().enabled || this.bottomrailmaterial[7].GetComponent<Renderer>().enabled || this.bottomrailmaterial[8].GetComponent<Renderer>().enabled || this.bottomrailmaterial[15].GetComponent<Renderer>().enabled || this.bottomrailmaterial[16].GetComponent<Renderer>().enabled)
			{
				if (this.bottomrailsave == 0)
				{
					this.bottomrailtextures[0] = (Texture2D)Resources.Load("bottomrail_a");
				}
				else if (this.bottomrailsave == 1)
				{
					this.bottomrailtextures[1] = (Texture2D)Resources.Load("bottomrail_b");
				}
				else if (this.bottomrailsave == 2)
				{
					this.bottomrailtextures[2] = (Texture2D)Resources.Load("bottomrail_c");
				}
				else if (this.bottomrailsave == 3)
				{
					this.bottomrailtextures[3] = (Texture2D)Resources.Load("bottomrail_d");
				}
				else if (this.bottomrailsave == 4)
				{
					this.bottomrailtextures[4] = (Texture2D)Resources.Load("bottomrail_e");
				}
			}
			else if (this.bottomrailmaterial[9].GetComponent<Renderer>().enabled || this.bottomrailmaterial[10].GetComponent<Renderer>().enabled || this.bottomrailmaterial[11].GetComponent<Renderer>().enabled || this.bottomrailmaterial[12].GetComponent<Renderer>().enabled || this.bottomrailmaterial[13].GetComponent<Renderer>().enabled || this.bottomrailmaterial[14].GetComponent<Renderer>().enabled)
			{
				// Grenade pieces take this branch only when no handgrip or rail piece is visible.
				if (this.bottomrailsave == 0)
				{
					this.grenadetextures[0] = (Texture2D)Resources.Load("L_grenade_a");
				}
				else if (this.bottomrailsave == 1)
				{
					this.grenadetextures[1] = (Texture2D)Resources.Load("L_grenade_b");
				}
				else if (this.bottomrailsave == 2)
				{
					this.grenadetextures[2] = (Texture2D)Resources.Load("L_grenade_c");
				}
				else if (this.bottomrailsave == 3)
				{
					this.grenadetextures[3] = (Texture2D)Resources.Load("L_grenade_d");
				}
				else if (this.bottomrailsave == 4)
				{
					this.grenadetextures[4] = (Texture2D)Resources.Load("L_grenade_e");
				}
			}
			// Sights 0 and 1 load a body variant independently of the sights/thermal choice below.
			if (this.sightsmaterial[0].GetComponent<Renderer>().enabled || this.sightsmaterial[1].GetComponent<Renderer>().enabled)
			{
				if (this.sightssave == 0)
				{
					this.bodytextures[0] = (Texture2D)Resources.Load("L_a");
				}
				else if (this.sightssave == 1)
				{
					this.bodytextures[1] = (Texture2D)Resources.Load("L_b");
				}
				else if (this.sightssave == 2)
				{
					this.bodytextures[2] = (Texture2D)Resources.Load("L_c");
				}
				else if (this.sightssave == 3)
				{
					this.bodytextures[3] = (Texture2D)Resources.Load("L_d");
				}
				else if (this.sightssave == 4)
				{
					this.bodytextures[4] = (Texture2D)Resources.Load("L_e");
				}
			}
			// When any of sights 2–5 is visible, the thermal texture for sight 6 is not loaded
			// even if sight 6 is also on.
			if (this.sightsmaterial[2].GetComponent<Renderer>().enabled || this.sightsmaterial[3].GetComponent<Renderer>().enabled || this.sightsmaterial[4].GetComponent<Renderer>().enabled || this.sightsmaterial[5].GetComponent<Renderer>().enabled)
			{
				if (this.sightssave == 0)
				{
					this.sightstextures[0] = (Texture2D)Resources.Load("sights_a");
				}
				else if (this.sightssave == 1)
				{
					this.sightstextures[1] = (Texture2D)Resources.Load("sights_b");
				}
				else if (this.sightssave == 2)
				{
					this.sightstextures[2] = (Texture2D)Resources.Load("sights_c");
				}
				else if (this.sightssave == 3)
				{
					this.sightstextures[3] = (Texture2D)Resources.Load("sights_d");
				}
				else if (this.sightssave == 4)
				{
					this.sightstextures[4] = (Texture2D)Resources.Load("sights_e");
				}
			}
			else if (this.sightsmaterial[6].GetComponent<Renderer>().enabled)
			{
				if (this.sightssave == 0)
				{
					this.thermaltextures[0] = (Texture2D)Resources.Load("thermal_a");
				}
				else if (this.sightssave == 1)
				{
					this.thermaltextures[1] = (Texture2D)Resources.Load("thermal_b");
				}
				else if (this.sightssave == 2)
				{
					this.thermaltextures[2] = (Texture2D)Resources.Load("thermal_c");
				}
				else if (this.sightssave == 3)
				{
					this.thermaltextures[3] = (Texture2D)Resources.Load("thermal_d");
				}
				else if (this.sightssave == 4)
				{
					this.thermaltextures[4] = (Texture2D)Resources.Load("thermal_e");
				}
			}
		}
		// Applies textures to every part, shown or hidden, by indexing each group's array with its
		// save index. For example, bodysave = 2 puts bodytextures[2], loaded from "L_c" above, on
		// the three body pieces.
		this.bodymaterial[0].GetComponent<Renderer>().material.mainTexture = this.bodytextures[this.bodysave];
		this.bodymaterial[1].GetComponent<Renderer>().material.mainTexture = this.bodytextures[this.bodysave];
		this.bodymaterial[2].GetComponent<Renderer>().material.mainTexture = this.bodytextures[this.bodysave];
		// The handguard reads the body array but uses its own index, so body and handguard can
		// show different "L_" variants.
		this.handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = this.bodytextures[this.handguardsave];
		this.handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = this.bodytextures[this.handguardsave];
		this.handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = this.bodytextures[this.handguardsave];
		// Both sights arrays and the thermal array use the same sightssave index, so one saved
		// choice picks the matching variant in each.
		this.sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = this.bodytextures[this.sightssave];
		this.sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = this.bodytextures[this.sightssave];
		this.sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = this.sightstextures[this.sightssave];
		this.sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = this.sightstextures[this.sightssave];
		this.sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = this.sightstextures[this.sightssave];
		this.sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = this.sightstextures[this.sightssave];
		this.sightsmaterial[6].GetComponent<Renderer>().material.mainTexture = this.thermaltextures[this.sightssave];
		// Magazine part 0 uses the body array, parts 1–2 the magazine array and part 3 the drum
		// array, all at magazinesave.
		this.magazinematerial[0].GetComponent<Renderer>().material.mainTexture = this.bodytextures[this.magazinesave];
		this.magazinematerial[1].GetComponent<Renderer>().material.mainTexture = this.magazinetextures[this.magazinesave];
		this.magazinematerial[2].GetComponent<Renderer>().material.mainTexture = this.magazinetextures[this.magazinesave];
		this.magazinematerial[3].GetComponent<Renderer>().material.mainTexture = this.drumtextures[this.magazinesave];
		// All six side rail pieces get the same side rail variant.
		this.siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = this.siderailtextures[this.siderailsave];
		this.siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = this.siderailtextures[this.siderailsave];
		this.siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = this.siderailtextures[this.siderailsave];
		this.siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = this.siderailtextures[this.siderailsave];
		this.siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = this.siderailtextures[this.siderailsave];
		this.siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = this.siderailtextures[this.siderailsave];
		// All 17 bottom rail pieces use bottomrailsave, each with the texture array of its group.
		this.bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = this.handgriptextures[this.bottomrailsave];
		this.bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = this.handgriptextures[this.bottomrailsave];
		this.bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
		this.bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
		this.bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
		this.bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
		this.bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
		this.bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
		this.bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
		this.bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = this.grenadetextures[this.bottomrailsave];
		this.bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = this.grenadetextures[this.bottomrailsave];
		this.bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = this.grenadetextures[this.bottomrailsave];
		this.bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = this.grenadetextures[this.bottomrailsave];
		this.bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = this.grenadetextures[this.bottomrailsave];
		this.bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = this.grenadetextures[this.bottomrailsave];
		this.bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
		this.bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
		// The barrel's body pieces use bodytextures at barrelsave, which can differ from the
		// body's own index.
		this.barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = this.bodytextures[this.barrelsave];
		this.barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = this.bodytextures[this.barrelsave];
		this.barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = this.bodytextures[this.barrelsave];
		// Barrel pieces 3 and 4 are the only parts using ftextures. That slot is loaded above only
		// when one of them was visible.
		this.barrelmaterial[3].GetComponent<Renderer>().material.mainTexture = this.ftextures[this.barrelsave];
		this.barrelmaterial[4].GetComponent<Renderer>().material.mainTexture = this.ftextures[this.barrelsave];
		this.barrelmaterial[5].GetComponent<Renderer>().material.mainTexture = this.bodytextures[this.barrelsave];
	}
}
