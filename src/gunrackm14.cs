/*
 * Sets up a rifle model on a display rack from saved player settings. For each part it decides
 * which renderers are visible, which texture variant each one wears and which tint it gets. Start
 * picks the route from the scene. On build index 157 it either rebuilds from stored PlayerPrefs
 * through Startbuild, when the integer key "construct" is 1, or applies slot-0 textures through
 * Startbuild1. On the scenes named loadgun and savegun it resizes and turns the model. Startbuild
 * runs in a fixed order: visibility flags, then texture loading that depends on those flags, then
 * texture assignment, then colours through changecolor.
 */
using UnityEngine;

/// <summary>
/// Every part is reached through a renderer array such as bodymaterial or bottomrailmaterial,
/// indexed by fixed positions. Each texture family is a Texture2D array indexed by a saved variant
/// number such as bodysave. All three methods here read and write these shared fields, so the index
/// layout they assume must match the model's arrays.
/// </summary>
public class gunrackm14 : gunrackmain {
	public gunrackm14()
	{
	}
	/// <summary>
	/// Unity calls this once before the first frame update. Only scene build index 157 triggers a
	/// build from here, and on any other scene the textures and visibility stay as they were set up
	/// in the scene. The scene-name check below runs on its own, independent of the index branches,
	/// so a scene can get both a build and the resize.
	/// </summary>
	public void Start ()
	{
		// With "construct" at 1, Startbuild is called with an empty prefix. Every key it reads is
		// therefore the bare name, for example "bodymaterialon" rather than a rack-prefixed
		// "3bodymaterialon".
		if(Application.loadedLevel==157&&PlayerPrefs.GetInt("construct")==1)
		{
			Startbuild(string.Empty);
		}
		else if(Application.loadedLevel==157)
		{
			// On index 157 without the construct flag, the model only gets slot-0 textures. No
			// visibility flags or colours are read in that case.
			Startbuild1(string.Empty);
		}
		if(Application.loadedLevelName=="loadgun"||Application.loadedLevelName=="savegun"){
			// A uniform 1.74 scale and a 315-degree turn about the Y axis are written as local
			// values, so they are relative to the model's parent transform.
			transform.localScale=new Vector3(1.74f, 1.74f, 1.74f);
			transform.localEulerAngles=new Vector3(0,315,0);
		}
	}
	/// <summary>
	/// Applies one tint to every renderer of the named part by writing material.color. A piece
	/// string that matches none of the branches changes nothing. The indices are fixed per part, so
	/// each array must have at least as many entries as the highest index used here; for example,
	/// bottomrailmaterial needs 28.
	/// </summary>
	public override void changecolor ( Color col, string piece)
	{
		if(piece=="body"){
			bodymaterial[0].GetComponent<Renderer>().material.color=col;
			bodymaterial[1].GetComponent<Renderer>().material.color=col;
			bodymaterial[2].GetComponent<Renderer>().material.color=col;
		}else if(piece=="muzzle"){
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
		}else if(piece=="buttstock"){
			buttstockmaterial[0].GetComponent<Renderer>().material.color=col;
			buttstockmaterial[1].GetComponent<Renderer>().material.color=col;
			buttstockmaterial[2].GetComponent<Renderer>().material.color=col;
			buttstockmaterial[3].GetComponent<Renderer>().material.color=col;
		}else if(piece=="sights"){
			// Only the sights branch also keeps the colour in the sightscolor field, so other code
			// can read the last sights tint without going through the renderers.
			sightscolor=col;
			sightsmaterial[0].GetComponent<Renderer>().material.color=col;
			sightsmaterial[1].GetComponent<Renderer>().material.color=col;
			sightsmaterial[2].GetComponent<Renderer>().material.color=col;
			sightsmaterial[3].GetComponent<Renderer>().material.color=col;
			sightsmaterial[4].GetComponent<Renderer>().material.color=col;
			sightsmaterial[5].GetComponent<Renderer>().material.color=col;
		}else if(piece=="magazine"){
			magazinematerial[0].GetComponent<Renderer>().material.color=col;
			magazinematerial[1].GetComponent<Renderer>().material.color=col;
		}else if(piece=="bottomrail"){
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
			bottomrailmaterial[12].GetComponent<Renderer>().material.color=col;
			bottomrailmaterial[13].GetComponent<Renderer>().material.color=col;
			bottomrailmaterial[14].GetComponent<Renderer>().material.color=col;
			bottomrailmaterial[15].GetComponent<Renderer>().material.color=col;
			bottomrailmaterial[16].GetComponent<Renderer>().material.color=col;
			bottomrailmaterial[17].GetComponent<Renderer>().material.color=col;
			bottomrailmaterial[18].GetComponent<Renderer>().material.color=col;
			bottomrailmaterial[19].GetComponent<Renderer>().material.color=col;
			bottomrailmaterial[20].GetComponent<Renderer>().material.color=col;
			bottomrailmaterial[21].GetComponent<Renderer>().material.color=col;
			bottomrailmaterial[22].GetComponent<Renderer>().material.color=col;
			bottomrailmaterial[23].GetComponent<Renderer>().material.color=col;
			bottomrailmaterial[24].GetComponent<Renderer>().material.color=col;
			bottomrailmaterial[25].GetComponent<Renderer>().material.color=col;
			bottomrailmaterial[26].GetComponent<Renderer>().material.color=col;
			bottomrailmaterial[27].GetComponent<Renderer>().material.color=col;
		}else if(piece=="handguard"){
			// Handguard tints positions 0, 1, 3 and 4 of handguardmaterial and leaves position 2
			// alone. Position 2 is tinted only through the separate "grip" piece below, so the two
			// colours can differ.
			handguardmaterial[0].GetComponent<Renderer>().material.color=col;
			handguardmaterial[1].GetComponent<Renderer>().material.color=col;
			handguardmaterial[3].GetComponent<Renderer>().material.color=col;
			handguardmaterial[4].GetComponent<Renderer>().material.color=col;
		}else if(piece=="grip"){
			// The grip has no array of its own: it is position 2 inside handguardmaterial, the
			// same slot that Startbuild textures with gripsave.
			handguardmaterial[2].GetComponent<Renderer>().material.color=col;
		}else if(piece=="siderail"){
			siderailmaterial[0].GetComponent<Renderer>().material.color=col;
			siderailmaterial[1].GetComponent<Renderer>().material.color=col;
			siderailmaterial[2].GetComponent<Renderer>().material.color=col;
			siderailmaterial[3].GetComponent<Renderer>().material.color=col;
			siderailmaterial[4].GetComponent<Renderer>().material.color=col;
			siderailmaterial[5].GetComponent<Renderer>().material.color=col;
		}else if(piece=="toprail"){
			toprailmaterial[0].GetComponent<Renderer>().material.color=col;
			toprailmaterial[1].GetComponent<Renderer>().material.color=col;
			toprailmaterial[2].GetComponent<Renderer>().material.color=col;
		}else if(piece=="barrel"){
			barrelmaterial[0].GetComponent<Renderer>().material.color=col;
			barrelmaterial[1].GetComponent<Renderer>().material.color=col;
		}
	}
	/// <summary>
	/// Gives every part renderer the texture at slot 0 of its family. Renderer visibility and
	/// colours are not touched. Which family a position uses follows the same map as the final
	/// assignment stage in Startbuild, so both methods must be kept in step when a part is added or
	/// moved.
	/// </summary>
	public void Startbuild1 ( string racknumber )
	{
		// Body, magazine, barrel and several single parts of other groups all share
		// m14textures[0]. Replacing that one texture changes all of them at once.
		this.bodymaterial[0].GetComponent<Renderer>().material.mainTexture = this.m14textures[0];
		this.bodymaterial[1].GetComponent<Renderer>().material.mainTexture = this.m14textures[0];
		this.bodymaterial[2].GetComponent<Renderer>().material.mainTexture = this.m14textures[0];
		this.muzzlematerial[0].GetComponent<Renderer>().material.mainTexture = this.m14textures[0];
		// Muzzle positions 1-3 and 6-8 take muzzletextures, positions 4 and 9 take
		// silencertextures, and positions 0 and 5 take the shared m14textures. That is the same
		// split Startbuild uses when it decides which family to load.
		this.muzzlematerial[1].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[0];
		this.muzzlematerial[2].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[0];
		this.muzzlematerial[3].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[0];
		this.muzzlematerial[4].GetComponent<Renderer>().material.mainTexture = this.silencertextures[0];
		this.muzzlematerial[5].GetComponent<Renderer>().material.mainTexture = this.m14textures[0];
		this.muzzlematerial[6].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[0];
		this.muzzlematerial[7].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[0];
		this.muzzlematerial[8].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[0];
		this.muzzlematerial[9].GetComponent<Renderer>().material.mainTexture = this.silencertextures[0];
		this.buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = this.m14textures[0];
		// Buttstock positions 1 and 2 use the second family m142textures, and position 3 has a
		// family of its own, buttstocktextures.
		this.buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = this.m142textures[0];
		this.buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = this.m142textures[0];
		this.buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = this.buttstocktextures[0];
		this.sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = this.sightstextures[0];
		this.sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = this.sightstextures[0];
		this.sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = this.sightstextures[0];
		this.sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = this.sightstextures[0];
		// Sights position 4 uses the shared m14textures and position 5 uses thermaltextures.
		// Positions 0-3 use sightstextures.
		this.sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = this.m14textures[0];
		this.sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = this.thermaltextures[0];
		this.magazinematerial[0].GetComponent<Renderer>().material.mainTexture = this.m14textures[0];
		this.magazinematerial[1].GetComponent<Renderer>().material.mainTexture = this.m14textures[0];
		// The 28 bottom-rail positions fall into three families. Handgrip covers 0, 1 and 15,
		// bipod covers 2, 3, 16 and 17, and rail covers all the rest.
		this.bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = this.handgriptextures[0];
		this.bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = this.handgriptextures[0];
		this.bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = this.bipodtextures[0];
		this.bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = this.bipodtextures[0];
		this.bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture = this.handgriptextures[0];
		this.bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture = this.bipodtextures[0];
		this.bottomrailmaterial[17].GetComponent<Renderer>().material.mainTexture = this.bipodtextures[0];
		this.bottomrailmaterial[18].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[19].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[20].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[21].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[22].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[23].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[24].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[25].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[26].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[27].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		// Handguard positions 0-2 use m14textures and positions 3-4 use m142textures. Position 2
		// is the grip slot, which Startbuild textures by gripsave instead.
		this.handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = this.m14textures[0];
		this.handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = this.m14textures[0];
		this.handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = this.m14textures[0];
		this.handguardmaterial[3].GetComponent<Renderer>().material.mainTexture = this.m142textures[0];
		this.handguardmaterial[4].GetComponent<Renderer>().material.mainTexture = this.m142textures[0];
		// Side rails and top rails share the single topsiderailtextures family.
		this.siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[0];
		this.siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[0];
		this.siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[0];
		this.siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[0];
		this.siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[0];
		this.siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[0];
		this.toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[0];
		this.toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[0];
		this.toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[0];
		this.barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = this.m14textures[0];
		this.barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = this.m14textures[0];
	}
	/// <summary>
	/// Rebuilds the saved configuration stored under the key prefix racknumber. It first turns each
	/// part renderer on or off from a per-part flag string. It then loads from Resources only the
	/// texture variants that visible renderers need. Next it points every renderer at its saved
	/// variant, and finally it applies any saved tints. Loading reads Renderer.enabled, so the
	/// visibility loop must run before it. The tints go last so they sit on top of the freshly
	/// assigned textures.
	/// </summary>
	public override void Startbuild (string racknumber)
	{
		int i;
		// A single index walks all part arrays together. Positions 0-35 are covered, so any array
		// entries past 35 keep whatever visibility they already had.
		for (i = 0; i < 36; i++)
		{
			// The length and null checks let the arrays differ in size and contain gaps. Positions
			// that are out of range or null are simply skipped rather than throwing.
			if (i < this.buttstockmaterial.Length && null != this.buttstockmaterial[i])
			{
				// A stored flag string shorter than the array is padded with "0". The character "1"
				// shows the renderer; any other character hides it.
				if (PlayerPrefs.GetString(racknumber + "buttstockmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					this.buttstockmaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					this.buttstockmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if (i < this.handguardmaterial.Length && null != this.handguardmaterial[i])
			{
				// Each part has its own flag key, made of the prefix plus the part name plus
				// "materialon", and it is read with the same padding rule. A missing key reads as
				// an empty string, which pads to all zeros, so every renderer of that part is
				// hidden.
				if (PlayerPrefs.GetString(racknumber + "handguardmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					this.handguardmaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					this.handguardmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if (i < this.magazinematerial.Length && null != this.magazinematerial[i])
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
			if (i < this.bottomrailmaterial.Length && null != this.bottomrailmaterial[i])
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
			if (i < this.sightsmaterial.Length && null != this.sightsmaterial[i])
			{
				if (PlayerPrefs.GetString(racknumber + "sightsmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					this.sightsmaterial[i].GetComponent<Renderer>().enabled = true;
					// Because the loop rises, sightsnumber ends up holding the highest visible
					// sights position. For flags "010001" it ends at 5. If no sights flag is "1",
					// the field keeps its previous value.
					this.sightsnumber = i;
				}
				else
				{
					this.sightsmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if (i < this.siderailmaterial.Length && null != this.siderailmaterial[i])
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
			if (i < this.toprailmaterial.Length && null != this.toprailmaterial[i])
			{
				if (PlayerPrefs.GetString(racknumber + "toprailmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					this.toprailmaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					this.toprailmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if (i < this.barrelmaterial.Length && null != this.barrelmaterial[i])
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
			if (i < this.bodymaterial.Length && null != this.bodymaterial[i])
			{
				if (PlayerPrefs.GetString(racknumber + "bodymaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					this.bodymaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					this.bodymaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			if (i < this.muzzlematerial.Length && null != this.muzzlematerial[i])
			{
				if (PlayerPrefs.GetString(racknumber + "muzzlematerialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					this.muzzlematerial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					this.muzzlematerial[i].GetComponent<Renderer>().enabled = false;
				}
			}
		}
		// These integers choose a texture slot per part and later index the texture arrays
		// directly. PlayerPrefs.GetInt gives 0 for a missing key, so an unsaved part falls back to
		// slot 0. Any stored value must be within the length of the arrays it indexes.
		this.bodysave = PlayerPrefs.GetInt(racknumber + "bodymaterial");
		this.buttstocksave = PlayerPrefs.GetInt(racknumber + "buttstockmaterial");
		this.handguardsave = PlayerPrefs.GetInt(racknumber + "handguardmaterial");
		this.magazinesave = PlayerPrefs.GetInt(racknumber + "magazinematerial");
		this.bottomrailsave = PlayerPrefs.GetInt(racknumber + "bottomrailmaterial");
		this.sightssave = PlayerPrefs.GetInt(racknumber + "sightsmaterial");
		this.siderailsave = PlayerPrefs.GetInt(racknumber + "siderailmaterial");
		this.toprailsave = PlayerPrefs.GetInt(racknumber + "toprailmaterial");
		this.barrelsave = PlayerPrefs.GetInt(racknumber + "barrelmaterial");
		this.muzzlesave = PlayerPrefs.GetInt(racknumber + "muzzlematerial");
		// The grip has its own saved variant, separate from handguardsave, and only
		// handguardmaterial[2] uses it.
		this.gripsave = PlayerPrefs.GetInt(racknumber + "gripmaterial");
		// On scene build index 157 this whole loading block is skipped. The assignment stage then
		// uses whatever the texture arrays already hold, for example textures set in the scene.
		if (Application.loadedLevel != 157)
		{
			// Each chain loads only the one slot named by the saved number. For example, bodysave
			// 2 loads "m14_c" into m14textures[2]. Values outside 0-4 load nothing, so the later
			// assignment uses whatever that slot already contains.
			if (this.bodysave == 0)
			{
				this.m14textures[0] = (Texture2D)Resources.Load("m14_a");
			}
			else
			{
				if (this.bodysave == 1)
				{
					this.m14textures[1] = (Texture2D)Resources.Load("m14_b");
				}
				else
				{
					if (this.bodysave == 2)
					{
						this.m14textures[2] = (Texture2D)Resources.Load("m14_c");
					}
					else
					{
						if (this.bodysave == 3)
						{
							this.m14textures[3] = (Texture2D)Resources.Load("m14_d");
						}
						else
						{
							if (this.bodysave == 4)
							{
								this.m14textures[4] = (Texture2D)Resources.Load("m14_e");
							}
						}
					}
				}
			}
			// This runs only when buttstock position 0 is visible, because that position wears
			// m14textures. It loads the slot for buttstocksave, which may differ from the slot
			// loaded for the body.
			if (this.buttstockmaterial[0].GetComponent<Renderer>().enabled)
			{
				if (this.buttstocksave == 0)
				{
					this.m14textures[0] = (Texture2D)Resources.Load("m14_a");
				}
				else
				{
					if (this.buttstocksave == 1)
					{
						this.m14textures[1] = (Texture2D)Resources.Load("m14_b");
					}
					else
					{
						if (this.buttstocksave == 2)
						{
							this.m14textures[2] = (Texture2D)Resources.Load("m14_c");
						}
						else
						{
							if (this.buttstocksave == 3)
							{
								this.m14textures[3] = (Texture2D)Resources.Load("m14_d");
							}
							else
							{
								if (this.buttstocksave == 4)
								{
									this.m14textures[4] = (Texture2D)Resources.Load("m14_e");
								}
							}
						}
					}
				}
			}
			// Either of buttstock positions 1 and 2 being visible is enough, since both read the
			// same m142textures slot.
			if (this.buttstockmaterial[1].GetComponent<Renderer>().enabled || this.buttstockmaterial[2].GetComponent<Renderer>().enabled)
			{
				if (this.buttstocksave == 0)
				{
					this.m142textures[0] = (Texture2D)Resources.Load("2m14_a");
				}
				else
				{
					if (this.buttstocksave == 1)
					{
						this.m142textures[1] = (Texture2D)Resources.Load("2m14_b");
					}
					else
					{
						if (this.buttstocksave == 2)
						{
							this.m142textures[2] = (Texture2D)Resources.Load("2m14_c");
						}
						else
						{
							if (this.buttstocksave == 3)
							{
								this.m142textures[3] = (Texture2D)Resources.Load("2m14_d");
							}
							else
							{
								if (this.buttstocksave == 4)
								{
									this.m142textures[4] = (Texture2D)Resources.Load("2m14_e");
								}
							}
						}
					}
				}
			}
			// Buttstock position 3 uses its own resource set, loaded into buttstocktextures at the
			// slot for buttstocksave.
			if (this.buttstockmaterial[3].GetComponent<Renderer>().enabled)
			{
				if (this.buttstocksave == 0)
				{
					this.buttstocktextures[0] = (Texture2D)Resources.Load("m14_buttstock4_a");
				}
				else
				{
					if (this.buttstocksave == 1)
					{
						this.buttstocktextures[1] = (Texture2D)Resources.Load("m14_buttstock4_b");
					}
					else
					{
						if (this.buttstocksave == 2)
						{
							this.buttstocktextures[2] = (Texture2D)Resources.Load("m14_buttstock4_c");
						}
						else
						{
							if (this.buttstocksave == 3)
							{
								this.buttstocktextures[3] = (Texture2D)Resources.Load("m14_buttstock4_d");
							}
							else
							{
								if (this.buttstocksave == 4)
								{
									this.buttstocktextures[4] = (Texture2D)Resources.Load("m14_buttstock4_e");
								}
							}
						}
					}
				}
			}
			// Muzzle positions 0 and 5 are the ones that wear m14textures, so a visible one makes
			// the muzzlesave slot of that shared family load.
			if (this.muzzlematerial[0].GetComponent<Renderer>().enabled || this.muzzlematerial[5].GetComponent<Renderer>().enabled)
			{
				if (this.muzzlesave == 0)
				{
					this.m14textures[0] = (Texture2D)Resources.Load("m14_a");
				}
				else
				{
					if (this.muzzlesave == 1)
					{
						this.m14textures[1] = (Texture2D)Resources.Load("m14_b");
					}
					else
					{
						if (this.muzzlesave == 2)
						{
							this.m14textures[2] = (Texture2D)Resources.Load("m14_c");
						}
						else
						{
							if (this.muzzlesave == 3)
							{
								this.m14textures[3] = (Texture2D)Resources.Load("m14_d");
							}
							else
							{
								if (this.muzzlesave == 4)
								{
									this.m14textures[4] = (Texture2D)Resources.Load("m14_e");
								}
							}
						}
					}
				}
			}
			// Any visible position among 1-3 and 6-8 loads the muzzletextures slot for muzzlesave.
			// It happens once, however many of those six positions are on.
			if (this.muzzlematerial[1].GetComponent<Renderer>().enabled || this.muzzlematerial[2].GetComponent<Renderer>().enabled || this.muzzlematerial[3].GetComponent<Renderer>().enabled || this.muzzlematerial[6].GetComponent<Renderer>().enabled || this.muzzlematerial[7].GetComponent<Renderer>().enabled || this.muzzlematerial[8].GetComponent<Renderer>().enabled)
			{
				if (this.muzzlesave == 0)
				{
					this.muzzletextures[0] = (Texture2D)Resources.Load("muzzle_a");
				}
				else
				{
					if (this.muzzlesave == 1)
					{
						this.muzzletextures[1] = (Texture2D)Resources.Load("muzzle_b");
					}
					else
					{
						if (this.muzzlesave == 2)
						{
							this.muzzletextures[2] = (Texture2D)Resources.Load("muzzle_c");
						}
						else
						{
							if (this.muzzlesave == 3)
							{
								this.muzzletextures[3] = (Texture2D)Resources.Load("muzzle_d");
							}
							else
							{
								if (this.muzzlesave == 4)
								{
									this.muzzletextures[4] = (Texture2D)Resources.Load("muzzle_e");
								}
							}
						}
					}
				}
			}
			// Muzzle positions 4 and 9 are the silencer positions. Their family is loaded only
			// when one of them is visible.
			if (this.muzzlematerial[4].GetComponent<Renderer>().enabled || this.muzzlematerial[9].GetComponent<Renderer>().enabled)
			{
				if (this.muzzlesave == 0)
				{
					this.silencertextures[0] = (Texture2D)Resources.Load("mm_silencer_a");
				}
				else
				{
					if (this.muzzlesave == 1)
					{
						this.silencertextures[1] = (Texture2D)Resources.Load("mm_silencer_b");
					}
					else
					{
						if (this.muzzlesave == 2)
						{
							this.silencertextures[2] = (Texture2D)Resources.Load("mm_silencer_c");
						}
						else
						{
							if (this.muzzlesave == 3)
							{
								this.silencertextures[3] = (Texture2D)Resources.Load("mm_silencer_d");
							}
							else
							{
								if (this.muzzlesave == 4)
								{
									this.silencertextures[4] = (Texture2D)Resources.Load("mm_silencer_e");
								}
							}
						}
					}
				}
			}
			// Sights positions 0-3 share one family, and a single load serves all four.
			if (this.sightsmaterial[0].GetComponent<Renderer>().enabled || this.sightsmaterial[1].GetComponent<Renderer>().enabled || this.sightsmaterial[2].GetComponent<Renderer>().enabled || this.sightsmaterial[3].GetComponent<Renderer>().enabled)
			{
				if (this.sightssave == 0)
				{
					this.sightstextures[0] = (Texture2D)Resources.Load("mm_sights_a");
				}
				else
				{
					if (this.sightssave == 1)
					{
						this.sightstextures[1] = (Texture2D)Resources.Load("mm_sights_b");
					}
					else
					{
						if (this.sightssave == 2)
						{
							this.sightstextures[2] = (Texture2D)Resources.Load("mm_sights_c");
						}
						else
						{
							if (this.sightssave == 3)
							{
								this.sightstextures[3] = (Texture2D)Resources.Load("mm_sights_d");
							}
							else
							{
								if (this.sightssave == 4)
								{
									this.sightstextures[4] = (Texture2D)Resources.Load("mm_sights_e");
								}
							}
						}
					}
				}
			}
			// Sights position 4 takes from the shared m14textures family, but at the slot chosen
			// by sightssave.
			if (this.sightsmaterial[4].GetComponent<Renderer>().enabled)
			{
				if (this.sightssave == 0)
				{
					this.m14textures[0] = (Texture2D)Resources.Load("m14_a");
				}
				else
				{
					if (this.sightssave == 1)
					{
						this.m14textures[1] = (Texture2D)Resources.Load("m14_b");
					}
					else
					{
						if (this.sightssave == 2)
						{
							this.m14textures[2] = (Texture2D)Resources.Load("m14_c");
						}
						else
						{
							if (this.sightssave == 3)
							{
								this.m14textures[3] = (Texture2D)Resources.Load("m14_d");
							}
							else
							{
								if (this.sightssave == 4)
								{
									this.m14textures[4] = (Texture2D)Resources.Load("m14_e");
								}
							}
						}
					}
				}
			}
			// Sights position 5 has the thermal family, again indexed by sightssave.
			if (this.sightsmaterial[5].GetComponent<Renderer>().enabled)
			{
				if (this.sightssave == 0)
				{
					this.thermaltextures[0] = (Texture2D)Resources.Load("thermal_a");
				}
				else
				{
					if (this.sightssave == 1)
					{
						this.thermaltextures[1] = (Texture2D)Resources.Load("thermal_b");
					}
					else
					{
						if (this.sightssave == 2)
						{
							this.thermaltextures[2] = (Texture2D)Resources.Load("thermal_c");
						}
						else
						{
							if (this.sightssave == 3)
							{
								this.thermaltextures[3] = (Texture2D)Resources.Load("thermal_d");
							}
							else
							{
								if (this.sightssave == 4)
								{
									this.thermaltextures[4] = (Texture2D)Resources.Load("thermal_e");
								}
							}
						}
					}
				}
			}
			// The magazine reuses m14textures at the magazinesave slot. Each of these blocks can
			// load a different slot of the same family, so several slots may be filled in one run.
			if (this.magazinematerial[0].GetComponent<Renderer>().enabled || this.magazinematerial[1].GetComponent<Renderer>().enabled)
			{
				if (this.magazinesave == 0)
				{
					this.m14textures[0] = (Texture2D)Resources.Load("m14_a");
				}
				else
				{
					if (this.magazinesave == 1)
					{
						this.m14textures[1] = (Texture2D)Resources.Load("m14_b");
					}
					else
					{
						if (this.magazinesave == 2)
						{
							this.m14textures[2] = (Texture2D)Resources.Load("m14_c");
						}
						else
						{
							if (this.magazinesave == 3)
							{
								this.m14textures[3] = (Texture2D)Resources.Load("m14_d");
							}
							else
							{
								if (this.magazinesave == 4)
								{
									this.m14textures[4] = (Texture2D)Resources.Load("m14_e");
								}
							}
						}
					}
				}
			}
			// The barrel likewise reuses m14textures, at the slot for barrelsave.
			if (this.barrelmaterial[0].GetComponent<Renderer>().enabled || this.barrelmaterial[1].GetComponent<Renderer>().enabled)
			{
				if (this.barrelsave == 0)
				{
					this.m14textures[0] = (Texture2D)Resources.Load("m14_a");
				}
				else
				{
					if (this.barrelsave == 1)
					{
						this.m14textures[1] = (Texture2D)Resources.Load("m14_b");
					}
					else
					{
						if (this.barrelsave == 2)
						{
							this.m14textures[2] = (Texture2D)Resources.Load("m14_c");
						}
						else
						{
							if (this.barrelsave == 3)
							{
								this.m14textures[3] = (Texture2D)Resources.Load("m14_d");
							}
							else
							{
								if (this.barrelsave == 4)
								{
									this.m14textures[4] = (Texture2D)Resources.Load("m14_e");
								}
							}
						}
					}
				}
			}
			// The three bottom-rail families are checked as one else-if chain: handgrip first,
			// then bipod, then rail. Only the first family with a visible position is loaded in
			// this run. For example, if position 15 is on, the bipod and rail loads below are
			// skipped even when positions 2 or 4 are also on.
			if (this.bottomrailmaterial[0].GetComponent<Renderer>().enabled || this.bottomrailmaterial[1].GetComponent<Renderer>().enabled || this.bottomrailmaterial[15].GetComponent<Renderer>().enabled)
			{
				if (this.bottomrailsave == 0)
				{
					this.handgriptextures[0] = (Texture2D)Resources.Load("mm_handgrip_a");
				}
				else
				{
					if (this.bottomrailsave == 1)
					{
						this.handgriptextures[1] = (Texture2D)Resources.Load("mm_handgrip_b");
					}
					else
					{
						if (this.bottomrailsave == 2)
						{
							this.handgriptextures[2] = (Texture2D)Resources.Load("mm_handgrip_c");
						}
						else
						{
							if (this.bottomrailsave == 3)
							{
								this.handgriptextures[3] = (Texture2D)Resources.Load("mm_handgrip_d");
							}
							else
							{
								if (this.bottomrailsave == 4)
								{
									this.handgriptextures[4] = (Texture2D)Resources.Load("mm_handgrip_e");
								}
							}
						}
					}
				}
			}
			else
			{
				// Reached only when no handgrip position is visible. Bipod positions 2, 3, 16 and
				// 17 share the bipod family at the bottomrailsave slot.
				if (this.bottomrailmaterial[2].GetComponent<Renderer>().enabled || this.bottomrailmaterial[3].GetComponent<Renderer>().enabled || this.bottomrailmaterial[16].GetComponent<Renderer>().enabled || this.bottomrailmaterial[17].GetComponent<Renderer>().enabled)
				{
					if (this.bottomrailsave == 0)
					{
						this.bipodtextures[0] = (Texture2D)Resources.Load("mm_bipod_a");
					}
					else
					{
						if (this.bottomrailsave == 1)
						{
							this.bipodtextures[1] = (Texture2D)Resources.Load("mm_bipod_b");
						}
						else
						{
							if (this.bottomrailsave == 2)
							{
								this.bipodtextures[2] = (Texture2D)Resources.Load("mm_bipod_c");
							}
							else
							{
								if (this.bottomrailsave == 3)
								{
									this.bipodtextures[3] = (Texture2D)Resources.Load("mm_bipod_d");
								}
								else
								{
									if (this.bottomrailsave == 4)
									{
										this.bipodtextures[4] = (Texture2D)Resources.Load("mm_bipod_e");
									}
								}
							}
						}
					}
				}
				else
				{
					// Reached only when no handgrip or bipod position is visible. All remaining
					// positions, 4-14 and 18-27, share the rail family.
					if (this.bottomrailmaterial[4].GetComponent<Renderer>().enabled || this.bottomrailmaterial[5].GetComponent<Renderer>().enabled || this.bottomrailmaterial[6].GetComponent<Renderer>().enabled || this.bottomrailmaterial[7].GetComponent<Renderer>().enabled || this.bottomrailmaterial[8].GetComponent<Renderer>().enabled || this.bottomrailmaterial[9].GetComponent<Renderer>().enabled || this.bottomrailmaterial[10].GetComponent<Renderer>().enabled || this.bottomrailmaterial[11].GetComponent<Renderer>().enabled || this.bottomrailmaterial[12].GetComponent<Renderer>().enabled || this.bottomrailmaterial[13].GetComponent<Renderer>().enabled || this.bottomrailmaterial[14].GetComponent<Renderer>().enabled || this.bottomrailmaterial[18].GetComponent<Renderer>().enabled || this.bottomrailmaterial[19].GetComponent<Renderer>().enabled || this.bottomrailmaterial[20].GetComponent<Renderer>().enabled || this.bottomrailmaterial[21].GetComponent<Renderer>().enabled || this.bottomrailmaterial[22].GetComponent<Renderer>().enabled || this.bottomrailmaterial[23].GetComponent<Renderer>().enabled || this.bottomrailmaterial[24].GetComponent<Renderer>().enabled || this.bottomrailmaterial[25].GetComponent<Renderer>().enabled || this.bottomrailmaterial[26].GetComponent<Renderer>().enabled || this.bottomrailmaterial[27].GetComponent<Renderer>().enabled)
					{
						if (this.bottomrailsave == 0)
						{
							this.bottomrailtextures[0] = (Texture2D)Resources.Load("mm_bottomrail_a");
						}
						else
						{
							if (this.bottomrailsave == 1)
							{
								this.bottomrailtextures[1] = (Texture2D)Resources.Load("mm_bottomrail_b");
							}
							else
							{
								if (this.bottomrailsave == 2)
								{
									this.bottomrailtextures[2] = (Texture2D)Resources.Load("mm_bottomrail_c");
								}
								else
								{
									if (this.bottomrailsave == 3)
									{
										this.bottomrailtextures[3] = (Texture2D)Resources.Load("mm_bottomrail_d");
									}
									else
									{
										if (this.bottomrailsave == 4)
										{
											this.bottomrailtextures[4] = (Texture2D)Resources.Load("mm_bottomrail_e");
										}
									}
								}
							}
						}
					}
				}
			}
			// The side rails load topsiderailtextures at the slot for siderailsave.
			if (this.siderailmaterial[0].GetComponent<Renderer>().enabled || this.siderailmaterial[1].GetComponent<Renderer>().enabled || this.siderailmaterial[2].GetComponent<Renderer>().enabled || this.siderailmaterial[3].GetComponent<Renderer>().enabled || this.siderailmaterial[4].GetComponent<Renderer>().enabled || this.siderailmaterial[5].GetComponent<Renderer>().enabled)
			{
				if (this.siderailsave == 0)
				{
					this.topsiderailtextures[0] = (Texture2D)Resources.Load("mm_side_top_rail_a");
				}
				else
				{
					if (this.siderailsave == 1)
					{
						this.topsiderailtextures[1] = (Texture2D)Resources.Load("mm_side_top_rail_b");
					}
					else
					{
						if (this.siderailsave == 2)
						{
							this.topsiderailtextures[2] = (Texture2D)Resources.Load("mm_side_top_rail_c");
						}
						else
						{
							if (this.siderailsave == 3)
							{
								this.topsiderailtextures[3] = (Texture2D)Resources.Load("mm_side_top_rail_d");
							}
							else
							{
								if (this.siderailsave == 4)
								{
									this.topsiderailtextures[4] = (Texture2D)Resources.Load("mm_side_top_rail_e");
								}
							}
						}
					}
				}
			}
			// The top rails draw from the same topsiderailtextures family, indexed by toprailsave.
			// If the two saves differ, both slots are loaded. If they match, the same resource is
			// loaded twice into one slot.
			if (this.toprailmaterial[0].GetComponent<Renderer>().enabled || this.toprailmaterial[1].GetComponent<Renderer>().enabled || this.toprailmaterial[2].GetComponent<Renderer>().enabled)
			{
				if (this.toprailsave == 0)
				{
					this.topsiderailtextures[0] = (Texture2D)Resources.Load("mm_side_top_rail_a");
				}
				else
				{
					if (this.toprailsave == 1)
					{
						this.topsiderailtextures[1] = (Texture2D)Resources.Load("mm_side_top_rail_b");
					}
					else
					{
						if (this.toprailsave == 2)
						{
							this.topsiderailtextures[2] = (Texture2D)Resources.Load("mm_side_top_rail_c");
						}
						else
						{
							if (this.toprailsave == 3)
							{
								this.topsiderailtextures[3] = (Texture2D)Resources.Load("mm_side_top_rail_d");
							}
							else
							{
								if (this.toprailsave == 4)
								{
									this.topsiderailtextures[4] = (Texture2D)Resources.Load("mm_side_top_rail_e");
								}
							}
						}
					}
				}
			}
			// Handguard position 1 is checked by itself. The chain below, starting at position 0,
			// then runs regardless of this result.
			if (this.handguardmaterial[1].GetComponent<Renderer>().enabled)
			{
				if (this.handguardsave == 0)
				{
					this.m14textures[0] = (Texture2D)Resources.Load("m14_a");
				}
				else
				{
					if (this.handguardsave == 1)
					{
						this.m14textures[1] = (Texture2D)Resources.Load("m14_b");
					}
					else
					{
						if (this.handguardsave == 2)
						{
							this.m14textures[2] = (Texture2D)Resources.Load("m14_c");
						}
						else
						{
							if (this.handguardsave == 3)
							{
								this.m14textures[3] = (Texture2D)Resources.Load("m14_d");
							}
							else
							{
								if (this.handguardsave == 4)
								{
									this.m14textures[4] = (Texture2D)Resources.Load("m14_e");
								}
							}
						}
					}
				}
			}
			// If position 0 is visible, only this m14textures load runs. The grip and
			// second-family checks in the else branches are then not reached in this run.
			if (this.handguardmaterial[0].GetComponent<Renderer>().enabled)
			{
				if (this.handguardsave == 0)
				{
					this.m14textures[0] = (Texture2D)Resources.Load("m14_a");
				}
				else
				{
					if (this.handguardsave == 1)
					{
						this.m14textures[1] = (Texture2D)Resources.Load("m14_b");
					}
					else
					{
						if (this.handguardsave == 2)
						{
							this.m14textures[2] = (Texture2D)Resources.Load("m14_c");
						}
						else
						{
							if (this.handguardsave == 3)
							{
								this.m14textures[3] = (Texture2D)Resources.Load("m14_d");
							}
							else
							{
								if (this.handguardsave == 4)
								{
									this.m14textures[4] = (Texture2D)Resources.Load("m14_e");
								}
							}
						}
					}
				}
			}
			else
			{
				// Grip position 2 loads m14textures at gripsave rather than handguardsave,
				// matching the grip assignment further down.
				if (this.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					if (this.gripsave == 0)
					{
						this.m14textures[0] = (Texture2D)Resources.Load("m14_a");
					}
					else
					{
						if (this.gripsave == 1)
						{
							this.m14textures[1] = (Texture2D)Resources.Load("m14_b");
						}
						else
						{
							if (this.gripsave == 2)
							{
								this.m14textures[2] = (Texture2D)Resources.Load("m14_c");
							}
							else
							{
								if (this.gripsave == 3)
								{
									this.m14textures[3] = (Texture2D)Resources.Load("m14_d");
								}
								else
								{
									if (this.gripsave == 4)
									{
										this.m14textures[4] = (Texture2D)Resources.Load("m14_e");
									}
								}
							}
						}
					}
				}
				else
				{
					// Reached only when positions 0 and 2 are both hidden. Positions 3 and 4 share
					// the m142textures family at the handguardsave slot.
					if (this.handguardmaterial[3].GetComponent<Renderer>().enabled || this.handguardmaterial[4].GetComponent<Renderer>().enabled)
					{
						if (this.handguardsave == 0)
						{
							this.m142textures[0] = (Texture2D)Resources.Load("2m14_a");
						}
						else
						{
							if (this.handguardsave == 1)
							{
								this.m142textures[1] = (Texture2D)Resources.Load("2m14_b");
							}
							else
							{
								if (this.handguardsave == 2)
								{
									this.m142textures[2] = (Texture2D)Resources.Load("2m14_c");
								}
								else
								{
									if (this.handguardsave == 3)
									{
										this.m142textures[3] = (Texture2D)Resources.Load("2m14_d");
									}
									else
									{
										if (this.handguardsave == 4)
										{
											this.m142textures[4] = (Texture2D)Resources.Load("2m14_e");
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// Every renderer is assigned its texture, whether visible or not, using the saved slot of
		// its part's family. Hidden renderers therefore also carry the saved variant if they are
		// later switched on. A slot that was never loaded or filled gives that renderer whatever
		// the array holds there.
		this.bodymaterial[0].GetComponent<Renderer>().material.mainTexture = this.m14textures[bodysave];
		this.bodymaterial[1].GetComponent<Renderer>().material.mainTexture = this.m14textures[bodysave];
		this.bodymaterial[2].GetComponent<Renderer>().material.mainTexture = this.m14textures[bodysave];
		// Muzzle positions 0 and 5 index m14textures with muzzlesave. So a muzzlesave of 3 shows
		// slot 3 of the shared family even when the body uses slot 0.
		this.muzzlematerial[0].GetComponent<Renderer>().material.mainTexture = this.m14textures[muzzlesave];
		this.muzzlematerial[1].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[muzzlesave];
		this.muzzlematerial[2].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[muzzlesave];
		this.muzzlematerial[3].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[muzzlesave];
		this.muzzlematerial[4].GetComponent<Renderer>().material.mainTexture = this.silencertextures[muzzlesave];
		this.muzzlematerial[5].GetComponent<Renderer>().material.mainTexture = this.m14textures[muzzlesave];
		this.muzzlematerial[6].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[muzzlesave];
		this.muzzlematerial[7].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[muzzlesave];
		this.muzzlematerial[8].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[muzzlesave];
		this.muzzlematerial[9].GetComponent<Renderer>().material.mainTexture = this.silencertextures[muzzlesave];
		this.buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = this.m14textures[buttstocksave];
		// All four buttstock positions index their families with buttstocksave.
		this.buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = this.m142textures[buttstocksave];
		this.buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = this.m142textures[buttstocksave];
		this.buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = this.buttstocktextures[buttstocksave];
		this.sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = this.sightstextures[sightssave];
		this.sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = this.sightstextures[sightssave];
		this.sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = this.sightstextures[sightssave];
		this.sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = this.sightstextures[sightssave];
		// Sights positions 4 and 5 follow the same sightssave slot as positions 0-3, but draw from
		// the m14 and thermal families.
		this.sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = this.m14textures[sightssave];
		this.sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = this.thermaltextures[sightssave];
		this.magazinematerial[0].GetComponent<Renderer>().material.mainTexture = this.m14textures[magazinesave];
		this.magazinematerial[1].GetComponent<Renderer>().material.mainTexture = this.m14textures[magazinesave];
		// Every bottom-rail position uses bottomrailsave, but the family depends on the position:
		// handgrip for 0, 1 and 15, bipod for 2, 3, 16 and 17, and rail for the rest.
		this.bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = this.handgriptextures[bottomrailsave];
		this.bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = this.handgriptextures[bottomrailsave];
		this.bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = this.bipodtextures[bottomrailsave];
		this.bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = this.bipodtextures[bottomrailsave];
		this.bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[bottomrailsave];
		this.bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[bottomrailsave];
		this.bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[bottomrailsave];
		this.bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[bottomrailsave];
		this.bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[bottomrailsave];
		this.bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[bottomrailsave];
		this.bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[bottomrailsave];
		this.bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[bottomrailsave];
		this.bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[bottomrailsave];
		this.bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[bottomrailsave];
		this.bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[bottomrailsave];
		this.bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture = this.handgriptextures[bottomrailsave];
		this.bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture = this.bipodtextures[bottomrailsave];
		this.bottomrailmaterial[17].GetComponent<Renderer>().material.mainTexture = this.bipodtextures[bottomrailsave];
		this.bottomrailmaterial[18].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[bottomrailsave];
		this.bottomrailmaterial[19].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[bottomrailsave];
		this.bottomrailmaterial[20].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[bottomrailsave];
		this.bottomrailmaterial[21].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[bottomrailsave];
		this.bottomrailmaterial[22].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[bottomrailsave];
		this.bottomrailmaterial[23].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[bottomrailsave];
		this.bottomrailmaterial[24].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[bottomrailsave];
		this.bottomrailmaterial[25].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[bottomrailsave];
		this.bottomrailmaterial[26].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[bottomrailsave];
		this.bottomrailmaterial[27].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[bottomrailsave];
		this.handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = this.m14textures[handguardsave];
		this.handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = this.m14textures[handguardsave];
		// Grip position 2 reads m14textures at gripsave, which lets its variant differ from the
		// handguard around it.
		this.handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = this.m14textures[gripsave];
		this.handguardmaterial[3].GetComponent<Renderer>().material.mainTexture = this.m142textures[handguardsave];
		this.handguardmaterial[4].GetComponent<Renderer>().material.mainTexture = this.m142textures[handguardsave];
		// Side and top rails read the shared topsiderailtextures family at their own saved slots.
		this.siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[siderailsave];
		this.siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[siderailsave];
		this.siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[siderailsave];
		this.siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[siderailsave];
		this.siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[siderailsave];
		this.siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[siderailsave];
		this.toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[toprailsave];
		this.toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[toprailsave];
		this.toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[toprailsave];
		this.barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = this.m14textures[barrelsave];
		this.barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = this.m14textures[barrelsave];
		// The white value is overwritten before each use below. Each part gets a new colour only
		// when its saved keys qualify.
		Color col = Color.white;
		// A tint is applied only when the red key exists and is non-zero. For example, a saved
		// colour of (0, 0.5, 1) is skipped entirely and the part keeps its current colour. Green
		// and blue are read without a presence check, and PlayerPrefs.GetFloat returns 0 when a
		// key is missing.
		if (PlayerPrefs.HasKey(racknumber + "bodycolorr") && PlayerPrefs.GetFloat(racknumber + "bodycolorr") != 0)
		{
			col = new Color(PlayerPrefs.GetFloat(racknumber + "bodycolorr"), PlayerPrefs.GetFloat(racknumber + "bodycolorg"), PlayerPrefs.GetFloat(racknumber + "bodycolorb"), 1);
			// Alpha is always forced to 1. The tint goes through changecolor, so the body's three
			// renderers all receive it, visible or not.
			this.changecolor(col, "body");
		}
		if (PlayerPrefs.HasKey(racknumber + "muzzlecolorr") && PlayerPrefs.GetFloat(racknumber + "muzzlecolorr") != 0)
		{
			col = new Color(PlayerPrefs.GetFloat(racknumber + "muzzlecolorr"), PlayerPrefs.GetFloat(racknumber + "muzzlecolorg"), PlayerPrefs.GetFloat(racknumber + "muzzlecolorb"), 1);
			this.changecolor(col, "muzzle");
		}
		if (PlayerPrefs.HasKey(racknumber + "buttstockcolorr") && PlayerPrefs.GetFloat(racknumber + "buttstockcolorr") != 0)
		{
			col = new Color(PlayerPrefs.GetFloat(racknumber + "buttstockcolorr"), PlayerPrefs.GetFloat(racknumber + "buttstockcolorg"), PlayerPrefs.GetFloat(racknumber + "buttstockcolorb"), 1);
			this.changecolor(col, "buttstock");
		}
		// Restoring the sights colour through changecolor also refreshes the sightscolor field.
		if (PlayerPrefs.HasKey(racknumber + "sightscolorr") && PlayerPrefs.GetFloat(racknumber + "sightscolorr") != 0)
		{
			col = new Color(PlayerPrefs.GetFloat(racknumber + "sightscolorr"), PlayerPrefs.GetFloat(racknumber + "sightscolorg"), PlayerPrefs.GetFloat(racknumber + "sightscolorb"), 1);
			this.changecolor(col, "sights");
		}
		if (PlayerPrefs.HasKey(racknumber + "magazinecolorr") && PlayerPrefs.GetFloat(racknumber + "magazinecolorr") != 0)
		{
			col = new Color(PlayerPrefs.GetFloat(racknumber + "magazinecolorr"), PlayerPrefs.GetFloat(racknumber + "magazinecolorg"), PlayerPrefs.GetFloat(racknumber + "magazinecolorb"), 1);
			this.changecolor(col, "magazine");
		}
		if (PlayerPrefs.HasKey(racknumber + "bottomrailcolorr") && PlayerPrefs.GetFloat(racknumber + "bottomrailcolorr") != 0)
		{
			col = new Color(PlayerPrefs.GetFloat(racknumber + "bottomrailcolorr"), PlayerPrefs.GetFloat(racknumber + "bottomrailcolorg"), PlayerPrefs.GetFloat(racknumber + "bottomrailcolorb"), 1);
			this.changecolor(col, "bottomrail");
		}
		// This tints handguard positions 0, 1, 3 and 4. The grip slot keeps its own colour, which
		// the next block handles.
		if (PlayerPrefs.HasKey(racknumber + "handguardcolorr") && PlayerPrefs.GetFloat(racknumber + "handguardcolorr") != 0)
		{
			col = new Color(PlayerPrefs.GetFloat(racknumber + "handguardcolorr"), PlayerPrefs.GetFloat(racknumber + "handguardcolorg"), PlayerPrefs.GetFloat(racknumber + "handguardcolorb"), 1);
			this.changecolor(col, "handguard");
		}
		if (PlayerPrefs.HasKey(racknumber + "siderailcolorr") && PlayerPrefs.GetFloat(racknumber + "siderailcolorr") != 0)
		{
			col = new Color(PlayerPrefs.GetFloat(racknumber + "siderailcolorr"), PlayerPrefs.GetFloat(racknumber + "siderailcolorg"), PlayerPrefs.GetFloat(racknumber + "siderailcolorb"), 1);
			this.changecolor(col, "siderail");
		}
		if (PlayerPrefs.HasKey(racknumber + "toprailcolorr") && PlayerPrefs.GetFloat(racknumber + "toprailcolorr") != 0)
		{
			col = new Color(PlayerPrefs.GetFloat(racknumber + "toprailcolorr"), PlayerPrefs.GetFloat(racknumber + "toprailcolorg"), PlayerPrefs.GetFloat(racknumber + "toprailcolorb"), 1);
			this.changecolor(col, "toprail");
		}
		if (PlayerPrefs.HasKey(racknumber + "barrelcolorr") && PlayerPrefs.GetFloat(racknumber + "barrelcolorr") != 0)
		{
			col = new Color(PlayerPrefs.GetFloat(racknumber + "barrelcolorr"), PlayerPrefs.GetFloat(racknumber + "barrelcolorg"), PlayerPrefs.GetFloat(racknumber + "barrelcolorb"), 1);
			this.changecolor(col, "barrel");
		}
		// The grip tint is restored last and reaches only handguardmaterial[2], so it stays
		// separate from the handguard tint above.
		if (PlayerPrefs.HasKey(racknumber + "gripcolorr") && PlayerPrefs.GetFloat(racknumber + "gripcolorr") != 0)
		{
			col = new Color(PlayerPrefs.GetFloat(racknumber + "gripcolorr"), PlayerPrefs.GetFloat(racknumber + "gripcolorg"), PlayerPrefs.GetFloat(racknumber + "gripcolorb"), 1);
			this.changecolor(col, "grip");
		}
	}
}
