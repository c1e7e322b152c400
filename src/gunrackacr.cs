/*
 * Sets up how one rifle model on a rack looks, using per-part arrays of mesh slots inherited from
 * gunrackmain. Each part (body, grip, muzzle, buttstock, sights, magazine, bottom rail, handguard,
 * side rail, top rail, barrel) has slots whose renderers are switched on or off, given a texture
 * and optionally tinted. Start chooses between two builds on scene index 221. Startbuild1 puts
 * element 0 of each texture array on every slot. Startbuild reads PlayerPrefs keys, prefixed by
 * racknumber, for which slots are shown, which texture variant each part uses and which colour it
 * has. Startbuild sets visibility first because its loading step reads the renderers' enabled
 * flags, and it applies colours last through changecolor.
 */
using UnityEngine;

/// <summary>
/// Relies on the inherited slot arrays being at least as long as the fixed indices used below: body
/// 8, muzzle 10, buttstock 8, sights 7, magazine 4, bottom rail 28, handguard 4, side rail 15, top
/// rail 3, barrel 2. A shorter array throws IndexOutOfRangeException in changecolor, in Startbuild1
/// and in the unguarded parts of Startbuild. Each texture array must also have an element at every
/// saved variant index that Startbuild uses for it.
/// </summary>
public class gunrackacr : gunrackmain
{
	/// <summary>
	/// Unity calls this once when the component starts. On scene index 221 exactly one build runs:
	/// the saved build when the int key "construct" is 1, otherwise the default build. Both calls
	/// pass an empty racknumber, so Startbuild reads the unprefixed keys such as "bodymaterialon"
	/// and "bodymaterial". In every other scene, Start changes no texture, colour or visibility and
	/// only adjusts the pose for the two named scenes.
	/// </summary>
	public void Start()
	{
		// GetInt returns 0 when "construct" was never set, so in that case scene 221 takes the
		// default-build branch below.
		if (Application.loadedLevel == 221 && PlayerPrefs.GetInt("construct") == 1)
		{
			this.Startbuild(string.Empty);
		}
		else if (Application.loadedLevel == 221)
		{
			this.Startbuild1(string.Empty);
		}
		// This check is separate from the scene-221 check, so the pose change can follow a build
		// in the same call. It matches scenes by name rather than by index.
		if (Application.loadedLevelName == "loadgun" || Application.loadedLevelName == "savegun")
		{
			// The scale is set outright. The position offset on the next line is added to the
			// current local position, so the offset moves the rack relative to wherever the scene
			// placed it rather than to a fixed spot.
			base.transform.localScale = new Vector3(3f, 3f, 3f);
			base.transform.localPosition += new Vector3(-2f, 0.5f, 5.55f);
			// This replaces the whole local rotation with a 315 degree turn about the Y axis,
			// discarding any rotation the rack had in the scene.
			base.transform.localEulerAngles = new Vector3(0f, 315f, 0f);
		}
	}

	/// <summary>
	/// Tints every slot of one named part by setting the colour of each slot renderer's material.
	/// Reading Renderer.material gives that renderer its own material instance, so the tint stays
	/// on this slot and does not change the shared asset. An unknown piece name matches no branch
	/// and changes nothing. Slots are tinted whether their renderers are enabled or not, so a slot
	/// that is switched on later already shows the colour.
	/// </summary>
	public override void changecolor(Color col, string piece)
	{
		// Body and grip share the bodymaterial array. "body" covers slots 0 to 3 and "grip" covers
		// slots 4 to 7, the same split the builds use between acr1textures and acr3textures.
		if (piece == "body")
		{
			this.bodymaterial[0].GetComponent<Renderer>().material.color = col;
			this.bodymaterial[1].GetComponent<Renderer>().material.color = col;
			this.bodymaterial[2].GetComponent<Renderer>().material.color = col;
			this.bodymaterial[3].GetComponent<Renderer>().material.color = col;
		}
		else if (piece == "grip")
		{
			// The grip branch tints only slots 4 to 7, so tinting the grip after the body does not
			// undo the body colour, and the reverse holds too.
			this.bodymaterial[4].GetComponent<Renderer>().material.color = col;
			this.bodymaterial[5].GetComponent<Renderer>().material.color = col;
			this.bodymaterial[6].GetComponent<Renderer>().material.color = col;
			this.bodymaterial[7].GetComponent<Renderer>().material.color = col;
		}
		else if (piece == "muzzle")
		{
			// All ten muzzle slots take one tint, although the builds texture them from three
			// different arrays (arx1textures, muzzletextures and silencertextures).
			this.muzzlematerial[0].GetComponent<Renderer>().material.color = col;
			this.muzzlematerial[1].GetComponent<Renderer>().material.color = col;
			this.muzzlematerial[2].GetComponent<Renderer>().material.color = col;
			this.muzzlematerial[3].GetComponent<Renderer>().material.color = col;
			this.muzzlematerial[4].GetComponent<Renderer>().material.color = col;
			this.muzzlematerial[5].GetComponent<Renderer>().material.color = col;
			this.muzzlematerial[6].GetComponent<Renderer>().material.color = col;
			this.muzzlematerial[7].GetComponent<Renderer>().material.color = col;
			this.muzzlematerial[8].GetComponent<Renderer>().material.color = col;
			this.muzzlematerial[9].GetComponent<Renderer>().material.color = col;
		}
		else if (piece == "buttstock")
		{
			// Buttstock slots 0 to 7 take one tint, although the builds texture them from
			// acr1textures, acr2textures and arx3textures in three groups.
			this.buttstockmaterial[0].GetComponent<Renderer>().material.color = col;
			this.buttstockmaterial[1].GetComponent<Renderer>().material.color = col;
			this.buttstockmaterial[2].GetComponent<Renderer>().material.color = col;
			this.buttstockmaterial[3].GetComponent<Renderer>().material.color = col;
			this.buttstockmaterial[4].GetComponent<Renderer>().material.color = col;
			this.buttstockmaterial[5].GetComponent<Renderer>().material.color = col;
			this.buttstockmaterial[6].GetComponent<Renderer>().material.color = col;
			this.buttstockmaterial[7].GetComponent<Renderer>().material.color = col;
		}
		else if (piece == "sights")
		{
			// Sights slots 0 to 6 are tinted together, including slot 6, which the builds texture
			// from thermaltextures instead of sightstextures.
			this.sightsmaterial[0].GetComponent<Renderer>().material.color = col;
			this.sightsmaterial[1].GetComponent<Renderer>().material.color = col;
			this.sightsmaterial[2].GetComponent<Renderer>().material.color = col;
			this.sightsmaterial[3].GetComponent<Renderer>().material.color = col;
			this.sightsmaterial[4].GetComponent<Renderer>().material.color = col;
			this.sightsmaterial[5].GetComponent<Renderer>().material.color = col;
			this.sightsmaterial[6].GetComponent<Renderer>().material.color = col;
		}
		else if (piece == "magazine")
		{
			// Magazine slot 0 uses a different texture array from slots 1 to 3 in the builds, but
			// all four take this one colour.
			this.magazinematerial[0].GetComponent<Renderer>().material.color = col;
			this.magazinematerial[1].GetComponent<Renderer>().material.color = col;
			this.magazinematerial[2].GetComponent<Renderer>().material.color = col;
			this.magazinematerial[3].GetComponent<Renderer>().material.color = col;
		}
		else if (piece == "bottomrail")
		{
			// The bottom rail has the most slots, 0 to 27. If the array is shorter than 28, this
			// branch throws partway through, and the slots before the missing index keep the new
			// tint.
			this.bottomrailmaterial[0].GetComponent<Renderer>().material.color = col;
			this.bottomrailmaterial[1].GetComponent<Renderer>().material.color = col;
			this.bottomrailmaterial[2].GetComponent<Renderer>().material.color = col;
			this.bottomrailmaterial[3].GetComponent<Renderer>().material.color = col;
			this.bottomrailmaterial[4].GetComponent<Renderer>().material.color = col;
			this.bottomrailmaterial[5].GetComponent<Renderer>().material.color = col;
			this.bottomrailmaterial[6].GetComponent<Renderer>().material.color = col;
			this.bottomrailmaterial[7].GetComponent<Renderer>().material.color = col;
			this.bottomrailmaterial[8].GetComponent<Renderer>().material.color = col;
			this.bottomrailmaterial[9].GetComponent<Renderer>().material.color = col;
			this.bottomrailmaterial[10].GetComponent<Renderer>().material.color = col;
			this.bottomrailmaterial[11].GetComponent<Renderer>().material.color = col;
			this.bottomrailmaterial[12].GetComponent<Renderer>().material.color = col;
			this.bottomrailmaterial[13].GetComponent<Renderer>().material.color = col;
			this.bottomrailmaterial[14].GetComponent<Renderer>().material.color = col;
			this.bottomrailmaterial[15].GetComponent<Renderer>().material.color = col;
			this.bottomrailmaterial[16].GetComponent<Renderer>().material.color = col;
			this.bottomrailmaterial[17].GetComponent<Renderer>().material.color = col;
			this.bottomrailmaterial[18].GetComponent<Renderer>().material.color = col;
			this.bottomrailmaterial[19].GetComponent<Renderer>().material.color = col;
			this.bottomrailmaterial[20].GetComponent<Renderer>().material.color = col;
			this.bottomrailmaterial[21].GetComponent<Renderer>().material.color = col;
			this.bottomrailmaterial[22].GetComponent<Renderer>().material.color = col;
			this.bottomrailmaterial[23].GetComponent<Renderer>().material.color = col;
			this.bottomrailmaterial[24].GetComponent<Renderer>().material.color = col;
			this.bottomrailmaterial[25].GetComponent<Renderer>().material.color = col;
			this.bottomrailmaterial[26].GetComponent<Renderer>().material.color = col;
			this.bottomrailmaterial[27].GetComponent<Renderer>().material.color = col;
		}
		else if (piece == "handguard")
		{
			// The four handguard slots are textured from acr1textures, acr2textures and
			// acr3textures in the builds, but they are tinted as one part here.
			this.handguardmaterial[0].GetComponent<Renderer>().material.color = col;
			this.handguardmaterial[1].GetComponent<Renderer>().material.color = col;
			this.handguardmaterial[2].GetComponent<Renderer>().material.color = col;
			this.handguardmaterial[3].GetComponent<Renderer>().material.color = col;
		}
		else if (piece == "siderail")
		{
			// All fifteen side rail slots take the same colour. The top rail shares their texture
			// array but has its own piece name, so the two are tinted separately.
			this.siderailmaterial[0].GetComponent<Renderer>().material.color = col;
			this.siderailmaterial[1].GetComponent<Renderer>().material.color = col;
			this.siderailmaterial[2].GetComponent<Renderer>().material.color = col;
			this.siderailmaterial[3].GetComponent<Renderer>().material.color = col;
			this.siderailmaterial[4].GetComponent<Renderer>().material.color = col;
			this.siderailmaterial[5].GetComponent<Renderer>().material.color = col;
			this.siderailmaterial[6].GetComponent<Renderer>().material.color = col;
			this.siderailmaterial[7].GetComponent<Renderer>().material.color = col;
			this.siderailmaterial[8].GetComponent<Renderer>().material.color = col;
			this.siderailmaterial[9].GetComponent<Renderer>().material.color = col;
			this.siderailmaterial[10].GetComponent<Renderer>().material.color = col;
			this.siderailmaterial[11].GetComponent<Renderer>().material.color = col;
			this.siderailmaterial[12].GetComponent<Renderer>().material.color = col;
			this.siderailmaterial[13].GetComponent<Renderer>().material.color = col;
			this.siderailmaterial[14].GetComponent<Renderer>().material.color = col;
		}
		else if (piece == "toprail")
		{
			// Top rail slots 0 to 2 are tinted independently of the side rail, even when both draw
			// the same element of topsiderailtextures.
			this.toprailmaterial[0].GetComponent<Renderer>().material.color = col;
			this.toprailmaterial[1].GetComponent<Renderer>().material.color = col;
			this.toprailmaterial[2].GetComponent<Renderer>().material.color = col;
		}
		else if (piece == "barrel")
		{
			// The barrel has two slots, both textured from acr1textures, which the body,
			// buttstock, sights, magazine and handguard also use.
			this.barrelmaterial[0].GetComponent<Renderer>().material.color = col;
			this.barrelmaterial[1].GetComponent<Renderer>().material.color = col;
		}
	}

	/// <summary>
	/// Gives every slot its default texture, element 0 of the texture array that slot uses, and
	/// leaves renderer visibility and colours unchanged. racknumber is not read. The slot-to-array
	/// map matches the final block of Startbuild, with index 0 in place of each saved variant, so
	/// the two builds differ only in which element they pick. Nothing here loads textures, so
	/// element 0 of each array must already hold a texture or the slot gets whatever value the
	/// element has.
	/// </summary>
	public void Startbuild1(string racknumber)
	{
		// Body slots 0 to 3 take acr1textures. Slots 4 to 7, which changecolor treats as the grip,
		// take acr3textures.
		this.bodymaterial[0].GetComponent<Renderer>().material.mainTexture = this.acr1textures[0];
		this.bodymaterial[1].GetComponent<Renderer>().material.mainTexture = this.acr1textures[0];
		this.bodymaterial[2].GetComponent<Renderer>().material.mainTexture = this.acr1textures[0];
		this.bodymaterial[3].GetComponent<Renderer>().material.mainTexture = this.acr1textures[0];
		this.bodymaterial[4].GetComponent<Renderer>().material.mainTexture = this.acr3textures[0];
		this.bodymaterial[5].GetComponent<Renderer>().material.mainTexture = this.acr3textures[0];
		this.bodymaterial[6].GetComponent<Renderer>().material.mainTexture = this.acr3textures[0];
		this.bodymaterial[7].GetComponent<Renderer>().material.mainTexture = this.acr3textures[0];
		// The muzzle slots follow one pattern in two halves: slots 0 and 5 use arx1textures, slots
		// 1 to 3 and 6 to 8 use muzzletextures, and slots 4 and 9 use silencertextures.
		this.muzzlematerial[0].GetComponent<Renderer>().material.mainTexture = this.arx1textures[0];
		this.muzzlematerial[1].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[0];
		this.muzzlematerial[2].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[0];
		this.muzzlematerial[3].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[0];
		this.muzzlematerial[4].GetComponent<Renderer>().material.mainTexture = this.silencertextures[0];
		this.muzzlematerial[5].GetComponent<Renderer>().material.mainTexture = this.arx1textures[0];
		this.muzzlematerial[6].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[0];
		this.muzzlematerial[7].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[0];
		this.muzzlematerial[8].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[0];
		this.muzzlematerial[9].GetComponent<Renderer>().material.mainTexture = this.silencertextures[0];
		// Buttstock slots are split into three groups: 0 to 2 use acr1textures, 3 and 4 use
		// acr2textures, and 5 to 7 use arx3textures. Startbuild's loading step tests visibility by
		// the same groups.
		this.buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = this.acr1textures[0];
		this.buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = this.acr1textures[0];
		this.buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = this.acr1textures[0];
		this.buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = this.acr2textures[0];
		this.buttstockmaterial[4].GetComponent<Renderer>().material.mainTexture = this.acr2textures[0];
		this.buttstockmaterial[5].GetComponent<Renderer>().material.mainTexture = this.arx3textures[0];
		this.buttstockmaterial[6].GetComponent<Renderer>().material.mainTexture = this.arx3textures[0];
		this.buttstockmaterial[7].GetComponent<Renderer>().material.mainTexture = this.arx3textures[0];
		// Sights slots 0 and 1 use acr1textures, slots 2 to 5 use sightstextures and slot 6 alone
		// uses thermaltextures.
		this.sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = this.acr1textures[0];
		this.sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = this.acr1textures[0];
		this.sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = this.sightstextures[0];
		this.sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = this.sightstextures[0];
		this.sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = this.sightstextures[0];
		this.sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = this.sightstextures[0];
		this.sightsmaterial[6].GetComponent<Renderer>().material.mainTexture = this.thermaltextures[0];
		// Magazine slot 0 uses acr1textures and slots 1 to 3 use magazinetextures.
		this.magazinematerial[0].GetComponent<Renderer>().material.mainTexture = this.acr1textures[0];
		this.magazinematerial[1].GetComponent<Renderer>().material.mainTexture = this.magazinetextures[0];
		this.magazinematerial[2].GetComponent<Renderer>().material.mainTexture = this.magazinetextures[0];
		this.magazinematerial[3].GetComponent<Renderer>().material.mainTexture = this.magazinetextures[0];
		// Bottom rail slots 0 and 1 use handgriptextures, slots 10 to 15 use arx2textures, and
		// slots 2 to 9 and 16 to 27 use bottomrailtextures.
		this.bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = this.handgriptextures[0];
		this.bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = this.handgriptextures[0];
		this.bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = this.arx2textures[0];
		this.bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = this.arx2textures[0];
		this.bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = this.arx2textures[0];
		this.bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = this.arx2textures[0];
		this.bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = this.arx2textures[0];
		this.bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture = this.arx2textures[0];
		this.bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
		this.bottomrailmaterial[17].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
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
		// Handguard slot 0 uses acr1textures, slots 1 and 2 use acr2textures and slot 3 uses
		// acr3textures, the array that also covers the grip.
		this.handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = this.acr1textures[0];
		this.handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = this.acr2textures[0];
		this.handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = this.acr2textures[0];
		this.handguardmaterial[3].GetComponent<Renderer>().material.mainTexture = this.acr3textures[0];
		// Every side rail and top rail slot draws from the one shared topsiderailtextures array.
		this.siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[0];
		this.siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[0];
		this.siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[0];
		this.siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[0];
		this.siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[0];
		this.siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[0];
		this.siderailmaterial[6].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[0];
		this.siderailmaterial[7].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[0];
		this.siderailmaterial[8].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[0];
		this.siderailmaterial[9].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[0];
		this.siderailmaterial[10].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[0];
		this.siderailmaterial[11].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[0];
		this.siderailmaterial[12].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[0];
		this.siderailmaterial[13].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[0];
		this.siderailmaterial[14].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[0];
		this.toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[0];
		this.toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[0];
		this.toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[0];
		// Both barrel slots use acr1textures, element 0 here, the same element the body slots 0 to
		// 3 received above.
		this.barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = this.acr1textures[0];
		this.barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = this.acr1textures[0];
	}

	/// <summary>
	/// Restores a saved build for the key prefix racknumber in three passes: slot visibility from
	/// the "...materialon" strings, then each part's texture variant, then the colours. The loading
	/// pass reads the renderer enabled flags set by the first pass, so the passes must stay in this
	/// order. Outside scene index 221, the method loads from Resources only the variant textures
	/// that the relevant groups need. On scene 221 it loads nothing and uses what the texture
	/// arrays already hold. Every slot, shown or hidden, gets a texture at the end.
	/// </summary>
	public override void Startbuild(string racknumber)
	{
		// 36 is a fixed upper bound on slot count. Each part is guarded by its own array length,
		// so a shorter array is skipped for the higher values of i, and any slot at index 36 or
		// above is left as it is. A null entry is skipped and keeps its current enabled state.
		for (int i = 0; i < 36; i++)
		{
			// Worked example of the check below: with "101" stored and i = 4, PadRight(5, '0')
			// gives "10100" and character 4 is "0", so slot 4 is hidden. Slots 0 and 2 are shown.
			// Any character other than "1", not only "0", also hides its slot.
			if (i < this.buttstockmaterial.Length && null != this.buttstockmaterial[i])
			{
				// Each "...materialon" string holds one character per array slot, and "1" means
				// that slot is shown. PlayerPrefs.GetString returns an empty string for a missing
				// key; a string shorter than the array is padded with "0", so the slots past its
				// end are hidden. With racknumber empty the key is just "buttstockmaterialon"; with a rack
				// prefix it becomes prefix + "buttstockmaterialon".
				if (PlayerPrefs.GetString(racknumber + "buttstockmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
				{
					this.buttstockmaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{
					this.buttstockmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			}
			// Each part's block is independent of the others, so a null slot or a short array in
			// one part does not change how the other parts are read in the same iteration.
			if (i < this.handguardmaterial.Length && null != this.handguardmaterial[i])
			{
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
					// Because i rises, sightsnumber ends as the highest visible sights slot. For
					// example, "0010001" sets it to 2 and then to 6. If no sights slot is shown,
					// sightsnumber keeps whatever value it had before this call.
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
			// Body visibility covers all eight body slots, including slots 4 to 7 that the grip
			// colour and grip variant act on, so the grip has no "...materialon" string of its
			// own.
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
		// These are the saved variant indices. GetInt returns 0 for a missing key, so a part that
		// was never saved uses element 0, the same element Startbuild1 uses. The values index the
		// texture arrays directly at the end of this method, so each stored value must be below
		// the length of every array its part reads.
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
		// The grip variant comes from its own "gripmaterial" key. It drives body slots 4 to 7
		// through acr3textures, even though those slots share the body's visibility string.
		this.gripsave = PlayerPrefs.GetInt(racknumber + "gripmaterial");
		// Loading is skipped on scene index 221, the scene where Start calls this method.
		// Elsewhere, each branch loads the asset for the saved variant into the array element with
		// the same index, so variant 2 fills element 2. Values other than 0 to 4 match no branch,
		// load nothing, and leave the element to be read unchanged at the end.
		if (Application.loadedLevel != 221)
		{
			// Body, grip and barrel textures are loaded without any visibility check, unlike most
			// parts below. For example, bodysave 3 loads "acr1_d" into acr1textures[3], which body
			// slots 0 to 3 then receive. If the named resource is not found, Resources.Load
			// returns null and that element becomes null.
			if (this.bodysave == 0)
			{
				this.acr1textures[0] = (Texture2D)Resources.Load("acr1_a");
			}
			else if (this.bodysave == 1)
			{
				this.acr1textures[1] = (Texture2D)Resources.Load("acr1_b");
			}
			else if (this.bodysave == 2)
			{
				this.acr1textures[2] = (Texture2D)Resources.Load("acr1_c");
			}
			else if (this.bodysave == 3)
			{
				this.acr1textures[3] = (Texture2D)Resources.Load("acr1_d");
			}
			else if (this.bodysave == 4)
			{
				this.acr1textures[4] = (Texture2D)Resources.Load("acr1_e");
			}
			// The grip variant fills acr3textures, which handguard slot 3 also reads. When grip
			// and handguard save the same variant, the same element is loaded twice with the same
			// asset.
			if (this.gripsave == 0)
			{
				this.acr3textures[0] = (Texture2D)Resources.Load("acr3_a");
			}
			else if (this.gripsave == 1)
			{
				this.acr3textures[1] = (Texture2D)Resources.Load("acr3_b");
			}
			else if (this.gripsave == 2)
			{
				this.acr3textures[2] = (Texture2D)Resources.Load("acr3_c");
			}
			else if (this.gripsave == 3)
			{
				this.acr3textures[3] = (Texture2D)Resources.Load("acr3_d");
			}
			else if (this.gripsave == 4)
			{
				this.acr3textures[4] = (Texture2D)Resources.Load("acr3_e");
			}
			// A group loads only if at least one of its slots was enabled by the first pass.
			// Buttstock slots 0 to 2 share acr1textures with the body, sights, magazine, handguard
			// and barrel, and each part fills the element for its own variant, so several elements
			// of acr1textures can be filled in one call.
			if (this.buttstockmaterial[0].GetComponent<Renderer>().enabled || this.buttstockmaterial[1].GetComponent<Renderer>().enabled || this.buttstockmaterial[2].GetComponent<Renderer>().enabled)
			{
				if (this.buttstocksave == 0)
				{
					this.acr1textures[0] = (Texture2D)Resources.Load("acr1_a");
				}
				else if (this.buttstocksave == 1)
				{
					this.acr1textures[1] = (Texture2D)Resources.Load("acr1_b");
				}
				else if (this.buttstocksave == 2)
				{
					this.acr1textures[2] = (Texture2D)Resources.Load("acr1_c");
				}
				else if (this.buttstocksave == 3)
				{
					this.acr1textures[3] = (Texture2D)Resources.Load("acr1_d");
				}
				else if (this.buttstocksave == 4)
				{
					this.acr1textures[4] = (Texture2D)Resources.Load("acr1_e");
				}
			}
			// Buttstock slots 3 and 4 load into acr2textures, which handguard slots 1 and 2 also
			// read at the handguard's own index.
			if (this.buttstockmaterial[4].GetComponent<Renderer>().enabled || this.buttstockmaterial[3].GetComponent<Renderer>().enabled)
			{
				if (this.buttstocksave == 0)
				{
					this.acr2textures[0] = (Texture2D)Resources.Load("acr2_a");
				}
				else if (this.buttstocksave == 1)
				{
					this.acr2textures[1] = (Texture2D)Resources.Load("acr2_b");
				}
				else if (this.buttstocksave == 2)
				{
					this.acr2textures[2] = (Texture2D)Resources.Load("acr2_c");
				}
				else if (this.buttstocksave == 3)
				{
					this.acr2textures[3] = (Texture2D)Resources.Load("acr2_d");
				}
				else if (this.buttstocksave == 4)
				{
					this.acr2textures[4] = (Texture2D)Resources.Load("acr2_e");
				}
			}
			// Buttstock slots 5 to 7 are the only slots that use arx3textures. The three buttstock
			// groups are independent ifs, so every visible group loads.
			if (this.buttstockmaterial[7].GetComponent<Renderer>().enabled || this.buttstockmaterial[5].GetComponent<Renderer>().enabled || this.buttstockmaterial[6].GetComponent<Renderer>().enabled)
			{
				if (this.buttstocksave == 0)
				{
					this.arx3textures[0] = (Texture2D)Resources.Load("arx3_a");
				}
				else if (this.buttstocksave == 1)
				{
					this.arx3textures[1] = (Texture2D)Resources.Load("arx3_b");
				}
				else if (this.buttstocksave == 2)
				{
					this.arx3textures[2] = (Texture2D)Resources.Load("arx3_c");
				}
				else if (this.buttstocksave == 3)
				{
					this.arx3textures[3] = (Texture2D)Resources.Load("arx3_d");
				}
				else if (this.buttstocksave == 4)
				{
					this.arx3textures[4] = (Texture2D)Resources.Load("arx3_e");
				}
			}
			// All three muzzle groups use the one muzzlesave value. They test slots 0 and 5 for
			// arx1textures, slots 1 to 3 and 6 to 8 for muzzletextures, and slots 4 and 9 for
			// silencertextures, and each group loads only when one of its slots is shown.
			if (this.muzzlematerial[0].GetComponent<Renderer>().enabled || this.muzzlematerial[5].GetComponent<Renderer>().enabled)
			{
				if (this.muzzlesave == 0)
				{
					this.arx1textures[0] = (Texture2D)Resources.Load("arx1_a");
				}
				else if (this.muzzlesave == 1)
				{
					this.arx1textures[1] = (Texture2D)Resources.Load("arx1_b");
				}
				else if (this.muzzlesave == 2)
				{
					this.arx1textures[2] = (Texture2D)Resources.Load("arx1_c");
				}
				else if (this.muzzlesave == 3)
				{
					this.arx1textures[3] = (Texture2D)Resources.Load("arx1_d");
				}
				else if (this.muzzlesave == 4)
				{
					this.arx1textures[4] = (Texture2D)Resources.Load("arx1_e");
				}
			}
			// Variant 0 here uses a different name pattern from variants 1 to 4, so a new variant
			// cannot be added by building its name from one prefix. Its resource name must be
			// written out like these.
			if (this.muzzlematerial[1].GetComponent<Renderer>().enabled || this.muzzlematerial[2].GetComponent<Renderer>().enabled || this.muzzlematerial[3].GetComponent<Renderer>().enabled || this.muzzlematerial[6].GetComponent<Renderer>().enabled || this.muzzlematerial[7].GetComponent<Renderer>().enabled || this.muzzlematerial[8].GetComponent<Renderer>().enabled)
			{
				if (this.muzzlesave == 0)
				{
					this.muzzletextures[0] = (Texture2D)Resources.Load("muzzle_a");
				}
				else if (this.muzzlesave == 1)
				{
					this.muzzletextures[1] = (Texture2D)Resources.Load("arx_muzzle_b");
				}
				else if (this.muzzlesave == 2)
				{
					this.muzzletextures[2] = (Texture2D)Resources.Load("arx_muzzle_c");
				}
				else if (this.muzzlesave == 3)
				{
					this.muzzletextures[3] = (Texture2D)Resources.Load("arx_muzzle_d");
				}
				else if (this.muzzlesave == 4)
				{
					this.muzzletextures[4] = (Texture2D)Resources.Load("arx_muzzle_e");
				}
			}
			// Silencer slots 4 and 9 load independently of the other muzzle groups, so a build
			// showing both a muzzle and a silencer loads both textures at the same index.
			if (this.muzzlematerial[4].GetComponent<Renderer>().enabled || this.muzzlematerial[9].GetComponent<Renderer>().enabled)
			{
				if (this.muzzlesave == 0)
				{
					this.silencertextures[0] = (Texture2D)Resources.Load("mm_silencer_a");
				}
				else if (this.muzzlesave == 1)
				{
					this.silencertextures[1] = (Texture2D)Resources.Load("arx_silencer_b");
				}
				else if (this.muzzlesave == 2)
				{
					this.silencertextures[2] = (Texture2D)Resources.Load("arx_silencer_c");
				}
				else if (this.muzzlesave == 3)
				{
					this.silencertextures[3] = (Texture2D)Resources.Load("arx_silencer_d");
				}
				else if (this.muzzlesave == 4)
				{
					this.silencertextures[4] = (Texture2D)Resources.Load("arx_silencer_e");
				}
			}
			// Sights slots 0 and 1 load into acr1textures at the sights variant. If another part
			// shares that variant, the same acr1 element is loaded again with the same asset.
			if (this.sightsmaterial[0].GetComponent<Renderer>().enabled || this.sightsmaterial[1].GetComponent<Renderer>().enabled)
			{
				if (this.sightssave == 0)
				{
					this.acr1textures[0] = (Texture2D)Resources.Load("acr1_a");
				}
				else if (this.sightssave == 1)
				{
					this.acr1textures[1] = (Texture2D)Resources.Load("acr1_b");
				}
				else if (this.sightssave == 2)
				{
					this.acr1textures[2] = (Texture2D)Resources.Load("acr1_c");
				}
				else if (this.sightssave == 3)
				{
					this.acr1textures[3] = (Texture2D)Resources.Load("acr1_d");
				}
				else if (this.sightssave == 4)
				{
					this.acr1textures[4] = (Texture2D)Resources.Load("acr1_e");
				}
			}
			// Sights slots 2 to 5 share sightstextures. One visible slot is enough to load the
			// element for all four.
			if (this.sightsmaterial[2].GetComponent<Renderer>().enabled || this.sightsmaterial[3].GetComponent<Renderer>().enabled || this.sightsmaterial[4].GetComponent<Renderer>().enabled || this.sightsmaterial[5].GetComponent<Renderer>().enabled)
			{
				if (this.sightssave == 0)
				{
					this.sightstextures[0] = (Texture2D)Resources.Load("mm_sights_a");
				}
				else if (this.sightssave == 1)
				{
					this.sightstextures[1] = (Texture2D)Resources.Load("arx_sights_b");
				}
				else if (this.sightssave == 2)
				{
					this.sightstextures[2] = (Texture2D)Resources.Load("arx_sights_c");
				}
				else if (this.sightssave == 3)
				{
					this.sightstextures[3] = (Texture2D)Resources.Load("arx_sights_d");
				}
				else if (this.sightssave == 4)
				{
					this.sightstextures[4] = (Texture2D)Resources.Load("arx_sights_e");
				}
			}
			// Slot 6 is alone in its group and the only sights slot that reads thermaltextures.
			if (this.sightsmaterial[6].GetComponent<Renderer>().enabled)
			{
				if (this.sightssave == 0)
				{
					this.thermaltextures[0] = (Texture2D)Resources.Load("mm_thermal_a");
				}
				else if (this.sightssave == 1)
				{
					this.thermaltextures[1] = (Texture2D)Resources.Load("arx_thermal_b");
				}
				else if (this.sightssave == 2)
				{
					this.thermaltextures[2] = (Texture2D)Resources.Load("arx_thermal_c");
				}
				else if (this.sightssave == 3)
				{
					this.thermaltextures[3] = (Texture2D)Resources.Load("arx_thermal_d");
				}
				else if (this.sightssave == 4)
				{
					this.thermaltextures[4] = (Texture2D)Resources.Load("arx_thermal_e");
				}
			}
			// Magazine slot 0 loads into acr1textures at the magazine variant, separately from
			// slots 1 to 3 below.
			if (this.magazinematerial[0].GetComponent<Renderer>().enabled)
			{
				if (this.magazinesave == 0)
				{
					this.acr1textures[0] = (Texture2D)Resources.Load("acr1_a");
				}
				else if (this.magazinesave == 1)
				{
					this.acr1textures[1] = (Texture2D)Resources.Load("acr1_b");
				}
				else if (this.magazinesave == 2)
				{
					this.acr1textures[2] = (Texture2D)Resources.Load("acr1_c");
				}
				else if (this.magazinesave == 3)
				{
					this.acr1textures[3] = (Texture2D)Resources.Load("acr1_d");
				}
				else if (this.magazinesave == 4)
				{
					this.acr1textures[4] = (Texture2D)Resources.Load("acr1_e");
				}
			}
			// Magazine slots 1 to 3 share magazinetextures and load when any one of them is shown.
			if (this.magazinematerial[1].GetComponent<Renderer>().enabled || this.magazinematerial[2].GetComponent<Renderer>().enabled || this.magazinematerial[3].GetComponent<Renderer>().enabled)
			{
				if (this.magazinesave == 0)
				{
					this.magazinetextures[0] = (Texture2D)Resources.Load("magazine_a");
				}
				else if (this.magazinesave == 1)
				{
					this.magazinetextures[1] = (Texture2D)Resources.Load("arx_magazine_b");
				}
				else if (this.magazinesave == 2)
				{
					this.magazinetextures[2] = (Texture2D)Resources.Load("arx_magazine_c");
				}
				else if (this.magazinesave == 3)
				{
					this.magazinetextures[3] = (Texture2D)Resources.Load("arx_magazine_d");
				}
				else if (this.magazinesave == 4)
				{
					this.magazinetextures[4] = (Texture2D)Resources.Load("arx_magazine_e");
				}
			}
			// The barrel texture loads whatever the visibility, like the body and grip, since no
			// barrel slot is tested here.
			if (this.barrelsave == 0)
			{
				this.acr1textures[0] = (Texture2D)Resources.Load("acr1_a");
			}
			else if (this.barrelsave == 1)
			{
				this.acr1textures[1] = (Texture2D)Resources.Load("acr1_b");
			}
			else if (this.barrelsave == 2)
			{
				this.acr1textures[2] = (Texture2D)Resources.Load("acr1_c");
			}
			else if (this.barrelsave == 3)
			{
				this.acr1textures[3] = (Texture2D)Resources.Load("acr1_d");
			}
			else if (this.barrelsave == 4)
			{
				this.acr1textures[4] = (Texture2D)Resources.Load("acr1_e");
			}
			// The three bottom rail groups form one else-if chain, so at most one of them loads
			// per call. The handgrip slots 0 and 1 come first, then slots 10 to 15, then the rest.
			// A visible group later in the chain keeps whatever its array already holds at the
			// saved index.
			if (this.bottomrailmaterial[0].GetComponent<Renderer>().enabled || this.bottomrailmaterial[1].GetComponent<Renderer>().enabled)
			{
				if (this.bottomrailsave == 0)
				{
					this.handgriptextures[0] = (Texture2D)Resources.Load("mm_handgrip_a");
				}
				else if (this.bottomrailsave == 1)
				{
					this.handgriptextures[1] = (Texture2D)Resources.Load("arx_handgrip_b");
				}
				else if (this.bottomrailsave == 2)
				{
					this.handgriptextures[2] = (Texture2D)Resources.Load("arx_handgrip_c");
				}
				else if (this.bottomrailsave == 3)
				{
					this.handgriptextures[3] = (Texture2D)Resources.Load("arx_handgrip_d");
				}
				else if (this.bottomrailsave == 4)
				{
					this.handgriptextures[4] = (Texture2D)Resources.Load("arx_handgrip_e");
				}
			}
			else if (this.bottomrailmaterial[10].GetComponent<Renderer>().enabled || this.bottomrailmaterial[11].GetComponent<Renderer>().enabled || this.bottomrailmaterial[12].GetComponent<Renderer>().enabled || this.bottomrailmaterial[13].GetComponent<Renderer>().enabled || this.bottomrailmaterial[14].GetComponent<Renderer>().enabled || this.bottomrailmaterial[15].GetComponent<Renderer>().enabled)
			{
				// This branch is reached only when both handgrip slots are hidden. Its
				// arx2textures element is used by slots 10 to 15.
				if (this.bottomrailsave == 0)
				{
					this.arx2textures[0] = (Texture2D)Resources.Load("arx2_a");
				}
				else if (this.bottomrailsave == 1)
				{
					this.arx2textures[1] = (Texture2D)Resources.Load("arx2_b");
				}
				else if (this.bottomrailsave == 2)
				{
					this.arx2textures[2] = (Texture2D)Resources.Load("arx2_c");
				}
				else if (this.bottomrailsave == 3)
				{
					this.arx2textures[3] = (Texture2D)Resources.Load("arx2_d");
				}
				else if (this.bottomrailsave == 4)
				{
					this.arx2textures[4] = (Texture2D)Resources.Load("arx2_e");
				}
			}
			else if (this.bottomrailmaterial[2].GetComponent<Renderer>().enabled || this.bottomrailmaterial[3].GetComponent<Renderer>().enabled || this.bottomrailmaterial[4].GetComponent<Renderer>().enabled || this.bottomrailmaterial[5].GetComponent<Renderer>().enabled || this.bottomrailmaterial[6].GetComponent<Renderer>().enabled || this.bottomrailmaterial[7].GetComponent<Renderer>().enabled || this.bottomrailmaterial[8].GetComponent<Renderer>().enabled || this.bottomrailmaterial[9].GetComponent<Renderer>().enabled || this.bottomrailmaterial[16].GetComponent<Renderer>().enabled || this.bottomrailmaterial[17].GetComponent<Renderer>().enabled || this.bottomrailmaterial[18].GetComponent<Renderer>().enabled || this.bottomrailmaterial[19].GetComponent<Renderer>().enabled || this.bottomrailmaterial[14].GetComponent<Renderer>().enabled || this.bottomrailmaterial[20].GetComponent<Renderer>().enabled || this.bottomrailmaterial[21].GetComponent<Renderer>().enabled || this.bottomrailmaterial[22].GetComponent<Renderer>().enabled || this.bottomrailmaterial[23].GetComponent<Renderer>().enabled || this.bottomrailmaterial[24].GetComponent<Renderer>().enabled || this.bottomrailmaterial[25].GetComponent<Renderer>().enabled || this.bottomrailmaterial[26].GetComponent<Renderer>().enabled || this.bottomrailmaterial[27].GetComponent<Renderer>().enabled)
			{
				if (this.bottomrailsave == 0)
				{
					this.bottomrailtextures[0] = (Texture2D)Resources.Load("mm_bottomrail_a");
				}
				else if (this.bottomrailsave == 1)
				{
					this.bottomrailtextures[1] = (Texture2D)Resources.Load("arx_bottomrail_b");
				}
				else if (this.bottomrailsave == 2)
				{
					this.bottomrailtextures[2] = (Texture2D)Resources.Load("arx_bottomrail_c");
				}
				else if (this.bottomrailsave == 3)
				{
					this.bottomrailtextures[3] = (Texture2D)Resources.Load("arx_bottomrail_d");
				}
				else if (this.bottomrailsave == 4)
				{
					this.bottomrailtextures[4] = (Texture2D)Resources.Load("arx_bottomrail_e");
				}
			}
			// The side rail and the top rail each load into topsiderailtextures at their own saved
			// index. Two different variants therefore fill two elements of the one array, and each
			// rail then reads its own.
			if (this.siderailmaterial[0].GetComponent<Renderer>().enabled || this.siderailmaterial[1].GetComponent<Renderer>().enabled || this.siderailmaterial[2].GetComponent<Renderer>().enabled || this.siderailmaterial[3].GetComponent<Renderer>().enabled || this.siderailmaterial[4].GetComponent<Renderer>().enabled || this.siderailmaterial[5].GetComponent<Renderer>().enabled || this.siderailmaterial[6].GetComponent<Renderer>().enabled || this.siderailmaterial[7].GetComponent<Renderer>().enabled || this.siderailmaterial[8].GetComponent<Renderer>().enabled || this.siderailmaterial[9].GetComponent<Renderer>().enabled || this.siderailmaterial[10].GetComponent<Renderer>().enabled || this.siderailmaterial[11].GetComponent<Renderer>().enabled || this.siderailmaterial[12].GetComponent<Renderer>().enabled || this.siderailmaterial[13].GetComponent<Renderer>().enabled || this.siderailmaterial[14].GetComponent<Renderer>().enabled)
			{
				if (this.siderailsave == 0)
				{
					this.topsiderailtextures[0] = (Texture2D)Resources.Load("mm_side_top_rail_a");
				}
				else if (this.siderailsave == 1)
				{
					this.topsiderailtextures[1] = (Texture2D)Resources.Load("arx_side_top_rail_b");
				}
				else if (this.siderailsave == 2)
				{
					this.topsiderailtextures[2] = (Texture2D)Resources.Load("arx_side_top_rail_c");
				}
				else if (this.siderailsave == 3)
				{
					this.topsiderailtextures[3] = (Texture2D)Resources.Load("arx_side_top_rail_d");
				}
				else if (this.siderailsave == 4)
				{
					this.topsiderailtextures[4] = (Texture2D)Resources.Load("arx_side_top_rail_e");
				}
			}
			// When both rails save the same variant, this block loads the same element again with
			// the same asset the side rail block loaded.
			if (this.toprailmaterial[0].GetComponent<Renderer>().enabled || this.toprailmaterial[1].GetComponent<Renderer>().enabled || this.toprailmaterial[2].GetComponent<Renderer>().enabled)
			{
				if (this.toprailsave == 0)
				{
					this.topsiderailtextures[0] = (Texture2D)Resources.Load("mm_side_top_rail_a");
				}
				else if (this.toprailsave == 1)
				{
					this.topsiderailtextures[1] = (Texture2D)Resources.Load("arx_side_top_rail_b");
				}
				else if (this.toprailsave == 2)
				{
					this.topsiderailtextures[2] = (Texture2D)Resources.Load("arx_side_top_rail_c");
				}
				else if (this.toprailsave == 3)
				{
					this.topsiderailtextures[3] = (Texture2D)Resources.Load("arx_side_top_rail_d");
				}
				else if (this.toprailsave == 4)
				{
					this.topsiderailtextures[4] = (Texture2D)Resources.Load("arx_side_top_rail_e");
				}
			}
			// The handguard groups also form an else-if chain, in the order slot 0, then slots 1
			// and 2, then slot 3. Only the first group with a visible slot is loaded here,
			// although all four handguard slots receive textures below.
			if (this.handguardmaterial[0].GetComponent<Renderer>().enabled)
			{
				if (this.handguardsave == 0)
				{
					this.acr1textures[0] = (Texture2D)Resources.Load("acr1_a");
				}
				else if (this.handguardsave == 1)
				{
					this.acr1textures[1] = (Texture2D)Resources.Load("acr1_b");
				}
				else if (this.handguardsave == 2)
				{
					this.acr1textures[2] = (Texture2D)Resources.Load("acr1_c");
				}
				else if (this.handguardsave == 3)
				{
					this.acr1textures[3] = (Texture2D)Resources.Load("acr1_d");
				}
				else if (this.handguardsave == 4)
				{
					this.acr1textures[4] = (Texture2D)Resources.Load("acr1_e");
				}
			}
			else if (this.handguardmaterial[2].GetComponent<Renderer>().enabled || this.handguardmaterial[1].GetComponent<Renderer>().enabled)
			{
				if (this.handguardsave == 0)
				{
					this.acr2textures[0] = (Texture2D)Resources.Load("acr2_a");
				}
				else if (this.handguardsave == 1)
				{
					this.acr2textures[1] = (Texture2D)Resources.Load("acr2_b");
				}
				else if (this.handguardsave == 2)
				{
					this.acr2textures[2] = (Texture2D)Resources.Load("acr2_c");
				}
				else if (this.handguardsave == 3)
				{
					this.acr2textures[3] = (Texture2D)Resources.Load("acr2_d");
				}
				else if (this.handguardsave == 4)
				{
					this.acr2textures[4] = (Texture2D)Resources.Load("acr2_e");
				}
			}
			else if (this.handguardmaterial[3].GetComponent<Renderer>().enabled)
			{
				if (this.handguardsave == 0)
				{
					this.acr3textures[0] = (Texture2D)Resources.Load("acr3_a");
				}
				else if (this.handguardsave == 1)
				{
					this.acr3textures[1] = (Texture2D)Resources.Load("acr3_b");
				}
				else if (this.handguardsave == 2)
				{
					this.acr3textures[2] = (Texture2D)Resources.Load("acr3_c");
				}
				else if (this.handguardsave == 3)
				{
					this.acr3textures[3] = (Texture2D)Resources.Load("acr3_d");
				}
				else if (this.handguardsave == 4)
				{
					this.acr3textures[4] = (Texture2D)Resources.Load("acr3_e");
				}
			}
		}
		// Assigns textures to every slot, shown or hidden, by indexing each array with its part's
		// saved variant. An element that was not loaded in this call gives the slot whatever that
		// element already holds. For example, bottomrailsave 1 gives slots 0 and 1
		// handgriptextures[1], slots 10 to 15 arx2textures[1], and the other bottom rail slots
		// bottomrailtextures[1].
		this.bodymaterial[0].GetComponent<Renderer>().material.mainTexture = this.acr1textures[this.bodysave];
		this.bodymaterial[1].GetComponent<Renderer>().material.mainTexture = this.acr1textures[this.bodysave];
		this.bodymaterial[2].GetComponent<Renderer>().material.mainTexture = this.acr1textures[this.bodysave];
		this.bodymaterial[3].GetComponent<Renderer>().material.mainTexture = this.acr1textures[this.bodysave];
		// Body slots 4 to 7 follow gripsave, not bodysave, matching the "grip" piece in
		// changecolor.
		this.bodymaterial[4].GetComponent<Renderer>().material.mainTexture = this.acr3textures[this.gripsave];
		this.bodymaterial[5].GetComponent<Renderer>().material.mainTexture = this.acr3textures[this.gripsave];
		this.bodymaterial[6].GetComponent<Renderer>().material.mainTexture = this.acr3textures[this.gripsave];
		this.bodymaterial[7].GetComponent<Renderer>().material.mainTexture = this.acr3textures[this.gripsave];
		// Every muzzle slot is indexed by muzzlesave, so the arx1, muzzle and silencer arrays must
		// each have an element at that index.
		this.muzzlematerial[0].GetComponent<Renderer>().material.mainTexture = this.arx1textures[this.muzzlesave];
		this.muzzlematerial[1].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[this.muzzlesave];
		this.muzzlematerial[2].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[this.muzzlesave];
		this.muzzlematerial[3].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[this.muzzlesave];
		this.muzzlematerial[4].GetComponent<Renderer>().material.mainTexture = this.silencertextures[this.muzzlesave];
		this.muzzlematerial[5].GetComponent<Renderer>().material.mainTexture = this.arx1textures[this.muzzlesave];
		this.muzzlematerial[6].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[this.muzzlesave];
		this.muzzlematerial[7].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[this.muzzlesave];
		this.muzzlematerial[8].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[this.muzzlesave];
		this.muzzlematerial[9].GetComponent<Renderer>().material.mainTexture = this.silencertextures[this.muzzlesave];
		// The three buttstock groups read three arrays at the same buttstocksave index.
		this.buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = this.acr1textures[this.buttstocksave];
		this.buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = this.acr1textures[this.buttstocksave];
		this.buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = this.acr1textures[this.buttstocksave];
		this.buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = this.acr2textures[this.buttstocksave];
		this.buttstockmaterial[4].GetComponent<Renderer>().material.mainTexture = this.acr2textures[this.buttstocksave];
		this.buttstockmaterial[5].GetComponent<Renderer>().material.mainTexture = this.arx3textures[this.buttstocksave];
		this.buttstockmaterial[6].GetComponent<Renderer>().material.mainTexture = this.arx3textures[this.buttstocksave];
		this.buttstockmaterial[7].GetComponent<Renderer>().material.mainTexture = this.arx3textures[this.buttstocksave];
		// Sights slots 0 and 1 read acr1textures at the sights index. This can be the same element
		// that body or barrel slots read when the variants match.
		this.sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = this.acr1textures[this.sightssave];
		this.sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = this.acr1textures[this.sightssave];
		this.sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = this.sightstextures[this.sightssave];
		this.sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = this.sightstextures[this.sightssave];
		this.sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = this.sightstextures[this.sightssave];
		this.sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = this.sightstextures[this.sightssave];
		this.sightsmaterial[6].GetComponent<Renderer>().material.mainTexture = this.thermaltextures[this.sightssave];
		// Magazine slot 0 reads acr1textures and slots 1 to 3 read magazinetextures, all at
		// magazinesave.
		this.magazinematerial[0].GetComponent<Renderer>().material.mainTexture = this.acr1textures[this.magazinesave];
		this.magazinematerial[1].GetComponent<Renderer>().material.mainTexture = this.magazinetextures[this.magazinesave];
		this.magazinematerial[2].GetComponent<Renderer>().material.mainTexture = this.magazinetextures[this.magazinesave];
		this.magazinematerial[3].GetComponent<Renderer>().material.mainTexture = this.magazinetextures[this.magazinesave];
		// All bottom rail slots read at bottomrailsave, including groups whose elements the
		// else-if chain above did not load in this call.
		this.bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = this.handgriptextures[this.bottomrailsave];
		this.bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = this.handgriptextures[this.bottomrailsave];
		this.bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
		this.bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
		this.bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
		this.bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
		this.bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
		this.bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
		this.bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
		this.bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
		this.bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = this.arx2textures[this.bottomrailsave];
		this.bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = this.arx2textures[this.bottomrailsave];
		this.bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = this.arx2textures[this.bottomrailsave];
		this.bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = this.arx2textures[this.bottomrailsave];
		this.bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = this.arx2textures[this.bottomrailsave];
		this.bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture = this.arx2textures[this.bottomrailsave];
		this.bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
		this.bottomrailmaterial[17].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
		this.bottomrailmaterial[18].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
		this.bottomrailmaterial[19].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
		this.bottomrailmaterial[20].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
		this.bottomrailmaterial[21].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
		this.bottomrailmaterial[22].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
		this.bottomrailmaterial[23].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
		this.bottomrailmaterial[24].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
		this.bottomrailmaterial[25].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
		this.bottomrailmaterial[26].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
		this.bottomrailmaterial[27].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
		// Each handguard slot reads its own array at handguardsave. Slot 3 reads acr3textures,
		// whose element at that index may have been loaded for the grip rather than the handguard.
		this.handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = this.acr1textures[this.handguardsave];
		this.handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = this.acr2textures[this.handguardsave];
		this.handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = this.acr2textures[this.handguardsave];
		this.handguardmaterial[3].GetComponent<Renderer>().material.mainTexture = this.acr3textures[this.handguardsave];
		// The side rail reads topsiderailtextures at siderailsave and the top rail below reads it
		// at toprailsave, so the two rails can show different variants from one array.
		this.siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[this.siderailsave];
		this.siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[this.siderailsave];
		this.siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[this.siderailsave];
		this.siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[this.siderailsave];
		this.siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[this.siderailsave];
		this.siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[this.siderailsave];
		this.siderailmaterial[6].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[this.siderailsave];
		this.siderailmaterial[7].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[this.siderailsave];
		this.siderailmaterial[8].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[this.siderailsave];
		this.siderailmaterial[9].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[this.siderailsave];
		this.siderailmaterial[10].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[this.siderailsave];
		this.siderailmaterial[11].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[this.siderailsave];
		this.siderailmaterial[12].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[this.siderailsave];
		this.siderailmaterial[13].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[this.siderailsave];
		this.siderailmaterial[14].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[this.siderailsave];
		this.toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[this.toprailsave];
		this.toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[this.toprailsave];
		this.toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[this.toprailsave];
		// Barrel slots read acr1textures at barrelsave. That element was loaded unconditionally
		// above outside scene 221.
		this.barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = this.acr1textures[this.barrelsave];
		this.barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = this.acr1textures[this.barrelsave];
		// col is reused for every part, and each branch builds a fresh colour before calling
		// changecolor, so a skipped part never receives the previous part's tint. Parts with no
		// restored colour keep whatever colour their materials already had.
		Color col = Color.white;
		// A colour is restored only if its red channel key exists and the colour is not (0, 0, 0),
		// which savegun copies for a colour never saved. Green
		// and blue are read as stored, a missing key reads as 0, and alpha is always forced to 1.
		if (PlayerPrefs.HasKey(racknumber + "bodycolorr") && colorsaved(racknumber + "body"))
		{
			// With racknumber "2", the keys read here become "2bodycolorr", "2bodycolorg" and
			// "2bodycolorb". The same prefix rule applies to every part below.
			col = new Color(PlayerPrefs.GetFloat(racknumber + "bodycolorr"), PlayerPrefs.GetFloat(racknumber + "bodycolorg"), PlayerPrefs.GetFloat(racknumber + "bodycolorb"), 1f);
			// changecolor with "body" tints only body slots 0 to 3. The grip is restored
			// separately at the end.
			this.changecolor(col, "body");
		}
		if (PlayerPrefs.HasKey(racknumber + "muzzlecolorr") && colorsaved(racknumber + "muzzle"))
		{
			col = new Color(PlayerPrefs.GetFloat(racknumber + "muzzlecolorr"), PlayerPrefs.GetFloat(racknumber + "muzzlecolorg"), PlayerPrefs.GetFloat(racknumber + "muzzlecolorb"), 1f);
			// One colour covers all ten muzzle slots, whichever of the three muzzle texture arrays
			// they show.
			this.changecolor(col, "muzzle");
		}
		if (PlayerPrefs.HasKey(racknumber + "buttstockcolorr") && colorsaved(racknumber + "buttstock"))
		{
			col = new Color(PlayerPrefs.GetFloat(racknumber + "buttstockcolorr"), PlayerPrefs.GetFloat(racknumber + "buttstockcolorg"), PlayerPrefs.GetFloat(racknumber + "buttstockcolorb"), 1f);
			// Restores the buttstock tint across all eight slots, shown or hidden.
			this.changecolor(col, "buttstock");
		}
		if (PlayerPrefs.HasKey(racknumber + "sightscolorr") && colorsaved(racknumber + "sights"))
		{
			col = new Color(PlayerPrefs.GetFloat(racknumber + "sightscolorr"), PlayerPrefs.GetFloat(racknumber + "sightscolorg"), PlayerPrefs.GetFloat(racknumber + "sightscolorb"), 1f);
			// Restores the sights tint, including the thermal slot 6.
			this.changecolor(col, "sights");
		}
		if (PlayerPrefs.HasKey(racknumber + "magazinecolorr") && colorsaved(racknumber + "magazine"))
		{
			col = new Color(PlayerPrefs.GetFloat(racknumber + "magazinecolorr"), PlayerPrefs.GetFloat(racknumber + "magazinecolorg"), PlayerPrefs.GetFloat(racknumber + "magazinecolorb"), 1f);
			// Restores the magazine tint for slots 0 to 3.
			this.changecolor(col, "magazine");
		}
		if (PlayerPrefs.HasKey(racknumber + "bottomrailcolorr") && colorsaved(racknumber + "bottomrail"))
		{
			col = new Color(PlayerPrefs.GetFloat(racknumber + "bottomrailcolorr"), PlayerPrefs.GetFloat(racknumber + "bottomrailcolorg"), PlayerPrefs.GetFloat(racknumber + "bottomrailcolorb"), 1f);
			// Restores the bottom rail tint across all 28 slots, whichever of the three bottom
			// rail groups was loaded.
			this.changecolor(col, "bottomrail");
		}
		if (PlayerPrefs.HasKey(racknumber + "handguardcolorr") && colorsaved(racknumber + "handguard"))
		{
			col = new Color(PlayerPrefs.GetFloat(racknumber + "handguardcolorr"), PlayerPrefs.GetFloat(racknumber + "handguardcolorg"), PlayerPrefs.GetFloat(racknumber + "handguardcolorb"), 1f);
			// Restores the handguard tint for all four slots.
			this.changecolor(col, "handguard");
		}
		if (PlayerPrefs.HasKey(racknumber + "siderailcolorr") && colorsaved(racknumber + "siderail"))
		{
			col = new Color(PlayerPrefs.GetFloat(racknumber + "siderailcolorr"), PlayerPrefs.GetFloat(racknumber + "siderailcolorg"), PlayerPrefs.GetFloat(racknumber + "siderailcolorb"), 1f);
			// The side rail and top rail colours are separate keys and separate calls, although
			// both rails share one texture array.
			this.changecolor(col, "siderail");
		}
		if (PlayerPrefs.HasKey(racknumber + "toprailcolorr") && colorsaved(racknumber + "toprail"))
		{
			col = new Color(PlayerPrefs.GetFloat(racknumber + "toprailcolorr"), PlayerPrefs.GetFloat(racknumber + "toprailcolorg"), PlayerPrefs.GetFloat(racknumber + "toprailcolorb"), 1f);
			// Restores the top rail tint for slots 0 to 2 only.
			this.changecolor(col, "toprail");
		}
		if (PlayerPrefs.HasKey(racknumber + "barrelcolorr") && colorsaved(racknumber + "barrel"))
		{
			col = new Color(PlayerPrefs.GetFloat(racknumber + "barrelcolorr"), PlayerPrefs.GetFloat(racknumber + "barrelcolorg"), PlayerPrefs.GetFloat(racknumber + "barrelcolorb"), 1f);
			// Restores the barrel tint for both barrel slots.
			this.changecolor(col, "barrel");
		}
		if (PlayerPrefs.HasKey(racknumber + "gripcolorr") && colorsaved(racknumber + "grip"))
		{
			col = new Color(PlayerPrefs.GetFloat(racknumber + "gripcolorr"), PlayerPrefs.GetFloat(racknumber + "gripcolorg"), PlayerPrefs.GetFloat(racknumber + "gripcolorb"), 1f);
			// The grip colour reaches body slots 4 to 7, which the "body" call left untouched, so
			// the body and grip calls do not overwrite each other in either order.
			this.changecolor(col, "grip");
		}
	}
}
