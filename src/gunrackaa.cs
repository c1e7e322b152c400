/*
 * Builds the look of one rifle model from stored player preferences: which sub-renderers of each
 * part are shown, which texture variant each part uses, and an optional RGB tint per part. Start
 * picks a path by scene. In scene index 242 it either rebuilds from the unprefixed stored keys
 * when the "construct" flag is 1, or applies slot 0 of every texture array. In the "loadgun" and
 * "savegun" scenes it also moves and scales the model. Startbuild settles visibility first,
 * because most texture loads are gated on which renderers are enabled; it then reads variant
 * indexes, loads and assigns textures, and finally applies tints through changecolor.
 */
using UnityEngine;

/// <summary>
/// Parts are addressed by fixed renderer indexes. Body and sights need at least four entries,
/// siderail three, bottomrail thirteen, buttstock, magazine and barrel two, and muzzle and
/// handguard one. A shorter array throws IndexOutOfRangeException in changecolor, in Startbuild1
/// and in the texture steps of Startbuild; the visibility loop is the only place that checks
/// lengths.
/// </summary>
public class gunrackaa : gunrackmain
{

	// Use this for initialization
	public void Start()
	{
		// The "construct" test has to come first because both branches match scene 242. When that
		// key is absent, GetInt returns 0, so the scene falls through to Startbuild1. That path
		// shows only the slot-0 textures and leaves visibility and colour untouched.
		if (Application.loadedLevel == 242 && PlayerPrefs.GetInt ("construct") == 1) 
		{
			Startbuild ("");
		}
		else
		if (Application.loadedLevel == 242)
		{
			Startbuild1 ("");
		} 
		// This check is separate from the build branches above, so the transform change happens
		// whether or not a build ran.
		if (Application.loadedLevelName == "loadgun" ||
		    Application.loadedLevelName == "savegun")
		{
			transform.localScale = new Vector3 (1.5f, 1.5f, 1.5f);
			// The offset is added to the current local position rather than replacing it, so the
			// result depends on where the model was placed. A model at (0, 0, 0) ends at (0, 1,
			// 2.35).
			transform.localPosition = transform.localPosition + new Vector3 (0, 1, 2.35f);
			transform.localEulerAngles = new Vector3 (0, 225, 0);
		}
	}




	/// <summary>
	/// Sets material.color on every renderer of the named part by fixed index. Names are compared
	/// exactly in one else-if chain, so at most one part changes, and an unrecognised name matches
	/// no branch and changes nothing. Reading Renderer.material gives that renderer its own
	/// material instance, so the tint does not spread to other objects that share the asset.
	/// </summary>
	public override void changecolor(Color col , string piece )
	{
		if (piece == "body")
		{
			// Hidden renderers are tinted too, since no branch here looks at enabled.
			bodymaterial[0].GetComponent<Renderer>().material.color = col;
			bodymaterial[1].GetComponent<Renderer>().material.color = col;
			bodymaterial[2].GetComponent<Renderer>().material.color = col;
			bodymaterial[3].GetComponent<Renderer>().material.color = col;
		}
		else
			if(piece == "muzzle")
			{
				muzzlematerial[0].GetComponent<Renderer>().material.color = col;
			}
			else
				if(piece == "buttstock")
				{
					buttstockmaterial[0].GetComponent<Renderer>().material.color = col;
					buttstockmaterial[1].GetComponent<Renderer>().material.color = col;
				}
				else
					if(piece == "sights")
					{
						sightsmaterial[0].GetComponent<Renderer>().material.color = col;
						sightsmaterial[1].GetComponent<Renderer>().material.color = col;
						sightsmaterial[2].GetComponent<Renderer>().material.color = col;
						sightsmaterial[3].GetComponent<Renderer>().material.color = col;
					}
					else
						if(piece == "magazine")
						{
							magazinematerial[0].GetComponent<Renderer>().material.color = col;
							magazinematerial[1].GetComponent<Renderer>().material.color = col;
						}
						else
							if(piece == "bottomrail")
							{
								// All thirteen bottomrail renderers get the same tint, even though
								// they draw from three different texture families.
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
							}
							else
								if(piece == "handguard")
								{
									handguardmaterial[0].GetComponent<Renderer>().material.color = col;
								}
								else
									if(piece == "siderail")
									{
										siderailmaterial[0].GetComponent<Renderer>().material.color = col;
										siderailmaterial[1].GetComponent<Renderer>().material.color = col;
										siderailmaterial[2].GetComponent<Renderer>().material.color = col;
									}
									else
										if(piece == "barrel")
										{
											barrelmaterial[0].GetComponent<Renderer>().material.color = col;
											barrelmaterial[1].GetComponent<Renderer>().material.color = col;
										}
	}








	/// <summary>
	/// Gives every part the texture in slot 0 of its arrays, using the same renderer-to-array
	/// pairing that Startbuild uses at its end. It reads no preferences, loads nothing, and leaves
	/// visibility and colour as they are. Slot 0 of each texture array must therefore already hold
	/// a texture when this runs.
	/// </summary>
	public void Startbuild1(string racknumber)
	{
		bodymaterial[0].GetComponent<Renderer>().material.mainTexture = aa1textures[0];
		bodymaterial[1].GetComponent<Renderer>().material.mainTexture = aa1textures[0];
		bodymaterial[2].GetComponent<Renderer>().material.mainTexture = aa1textures[0];
		bodymaterial[3].GetComponent<Renderer>().material.mainTexture = aa1textures[0];

		muzzlematerial[0].GetComponent<Renderer>().material.mainTexture = silencertextures[0];

		// Buttstock and magazine renderer 0 draw from aa2textures, while magazine renderer 1,
		// sights renderer 0, handguard and barrel share aa1textures with the body.
		buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = aa2textures[0];
		buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = aa2textures[0];

		sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = aa1textures[0];
		sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
		sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
		sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = sightstextures[0];

		magazinematerial[0].GetComponent<Renderer>().material.mainTexture = aa2textures[0];
		magazinematerial[1].GetComponent<Renderer>().material.mainTexture = aa1textures[0];

		// Bottomrail renderers take three families: index 0 the handgrip texture, indexes 2 to 11
		// the bottomrail texture, and indexes 1 and 12 an aa2 texture.
		bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = handgriptextures[0];
		bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
		bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = aa2textures[0];
		bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = aa2textures[0];

		handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = aa1textures[0];

		siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
		siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
		siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];

		barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = aa1textures[0];
		barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = aa1textures[0];
	}


	/// <summary>
	/// racknumber prefixes every preference key, so "3" reads "3bodymaterialon", "3bodymaterial",
	/// "3bodycolorr" and so on; an empty argument reads the bare keys. The loop visits indexes 0 to
	/// 35, so a part's renderers beyond index 35 keep whatever enabled state they already had.
	/// </summary>
	public override void Startbuild(string racknumber)
	{
			for (int i=0;i<36;i++)
			{ 
			 // Each "...materialon" string holds one character per renderer, and "1" means
			 // visible. A string shorter than its array reads as "0" past its end, so those
			 // renderers are hidden. Null slots are skipped but still take a position in the string.
			 if ( i<buttstockmaterial.Length && null!=buttstockmaterial[i])
			 { 
				// Take a two-renderer buttstock. With "10", index 0 is shown and index 1 hidden.
				// With just "1", padding turns it into "10" at i = 1, which gives the same result.
				if ( PlayerPrefs.GetString(racknumber + "buttstockmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
				{ 
					buttstockmaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{ 
					buttstockmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			 }
		
			if ( i<handguardmaterial.Length && null!=handguardmaterial[i])
			{ 
				if ( PlayerPrefs.GetString(racknumber + "handguardmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
				{ 
					handguardmaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{ 
					handguardmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			 }
		
			if ( i<magazinematerial.Length && null!=magazinematerial[i])
			{ 
				if ( PlayerPrefs.GetString(racknumber + "magazinematerialon").PadRight(i + 1, '0').Substring(i,1) == "1")
				{ 
					magazinematerial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{ 
					magazinematerial[i].GetComponent<Renderer>().enabled = false;
				}
			 }
		
			if ( i<bottomrailmaterial.Length && null!=bottomrailmaterial[i])
			{ 
				if ( PlayerPrefs.GetString(racknumber + "bottomrailmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
				{ 
					bottomrailmaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{ 
					bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			 }
		
			if ( i<sightsmaterial.Length && null!=sightsmaterial[i])
			{ 
				if ( PlayerPrefs.GetString(racknumber + "sightsmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
				{ 
					sightsmaterial[i].GetComponent<Renderer>().enabled = true;
					// The loop runs upward and overwrites, so this ends as the highest visible
					// sights index: "0101" leaves it at 3. If no sights renderer is visible, it
					// keeps the value it had before the call.
					sightsnumber= i;
				}
				else
				{ 
					sightsmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			 }
		
			if ( i<siderailmaterial.Length && null!=siderailmaterial[i])
			{ 
				if ( PlayerPrefs.GetString(racknumber + "siderailmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
				{ 
					siderailmaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{ 
					siderailmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			 }
		
			if ( i<barrelmaterial.Length && null!=barrelmaterial[i])
			{ 
				if ( PlayerPrefs.GetString(racknumber + "barrelmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
				{ 
					barrelmaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{ 
					barrelmaterial[i].GetComponent<Renderer>().enabled = false;
				}
			 }
		
			if ( i<bodymaterial.Length && null!=bodymaterial[i])
			{ 
				if ( PlayerPrefs.GetString(racknumber + "bodymaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
				{
					bodymaterial[i].GetComponent<Renderer>().enabled = true;
				}
				else
				{ 
					bodymaterial[i].GetComponent<Renderer>().enabled = false;
				}
			 }
		
			if ( i<muzzlematerial.Length && null!=muzzlematerial[i])
			{ 
				if ( PlayerPrefs.GetString(racknumber + "muzzlematerialon").PadRight(i + 1, '0').Substring(i,1) == "1")
				{
					muzzlematerial[i].GetComponent<Renderer>().enabled =true;
				}
				else
				{ 
					muzzlematerial[i].GetComponent<Renderer>().enabled = false;
				}
			}
		   } 
		   

		// GetInt returns 0 for a missing key, so a part with no stored variant uses slot 0. Each
		// value is later used directly as an array index, so it must lie within every texture
		// array that part reads. Only the values 0 to 4 have a load branch below.
		bodysave = PlayerPrefs.GetInt(racknumber + "bodymaterial");
		buttstocksave = PlayerPrefs.GetInt(racknumber + "buttstockmaterial");
		handguardsave = PlayerPrefs.GetInt(racknumber + "handguardmaterial");
		magazinesave = PlayerPrefs.GetInt(racknumber + "magazinematerial");
		bottomrailsave = PlayerPrefs.GetInt(racknumber + "bottomrailmaterial");
		sightssave =  PlayerPrefs.GetInt(racknumber + "sightsmaterial");
		siderailsave =  PlayerPrefs.GetInt(racknumber + "siderailmaterial");
		barrelsave =  PlayerPrefs.GetInt(racknumber + "barrelmaterial");
		muzzlesave =  PlayerPrefs.GetInt(racknumber + "muzzlematerial");
		 
		// Outside scene 242, only the slot named by each stored index is filled from Resources,
		// and for most parts only when their renderers are enabled. Inside scene 242 nothing is
		// loaded, so the arrays must already hold textures at those indexes. Loaded textures stay
		// in the arrays across calls, and a later call loads over the same slot again.
		if(Application.loadedLevel!= 242)
		{
			// Body loads without checking visibility, unlike most parts. With bodysave 2, "1aa_c"
			// goes into aa1textures[2], which is then assigned to all four body renderers.
			if(bodysave == 0)
			{aa1textures[0] =  (Texture2D)Resources.Load("1aa_a");}
			else
				if(bodysave == 1)
				{aa1textures[1] =  (Texture2D)Resources.Load("1aa_b");}
				else
					if(bodysave == 2)
					{aa1textures[2] =  (Texture2D)Resources.Load("1aa_c");}
					else
						if(bodysave == 3)
						{aa1textures[3] =  (Texture2D)Resources.Load("1aa_d");}
						else
							if(bodysave == 4)
							{aa1textures[4] =  (Texture2D)Resources.Load("1aa_e");}
						 
			// Only buttstock renderers 0 and 1 are tested, matching the two buttstock renderers
			// that receive a texture later.
			if(buttstockmaterial[0].GetComponent<Renderer>().enabled  ||buttstockmaterial[1].GetComponent<Renderer>().enabled    )
			{
				if(buttstocksave == 0)
				{aa2textures[0] =  (Texture2D)Resources.Load("2aa_a");}
				else
					if(buttstocksave == 1)
					{aa2textures[1] =  (Texture2D)Resources.Load("2aa_b");}
					else
						if(buttstocksave == 2)
						{aa2textures[2] =  (Texture2D)Resources.Load("2aa_c");}
						else
							if(buttstocksave == 3)
							{aa2textures[3] =  (Texture2D)Resources.Load("2aa_d");}
							else
								if(buttstocksave == 4)
								{aa2textures[4] =  (Texture2D)Resources.Load("2aa_e");}
			}

			// Only muzzle renderer 0 is tested; the slot filled is the one the muzzle renderer
			// reads when textures are assigned.
			if(muzzlematerial[0].GetComponent<Renderer>().enabled)
			{
				if(muzzlesave == 0)
				{silencertextures[0] =  (Texture2D)Resources.Load("mm_silencer_a");}
				else
					if(muzzlesave == 1)
					{silencertextures[1] =  (Texture2D)Resources.Load("awp_silencer_b");}
					else
						if(muzzlesave == 2)
						{silencertextures[2] =  (Texture2D)Resources.Load("awp_silencer_c");}
						else
							if(muzzlesave == 3)
							{silencertextures[3] =  (Texture2D)Resources.Load("awp_silencer_d");}
							else
								if(muzzlesave == 4)
								{silencertextures[4] =  (Texture2D)Resources.Load("awp_silencer_e");}
			}
			// Sights renderer 0 takes an aa1textures variant, while renderers 1 to 3 take
			// sightstextures. Both blocks use sightssave, so one call can fill the same-numbered
			// slot in both arrays.
			if(sightsmaterial[0].GetComponent<Renderer>().enabled)
			{
				if(sightssave == 0)
				{aa1textures[0] =  (Texture2D)Resources.Load("1aa_a");}
				else
					if(sightssave == 1)
					{aa1textures[1] =  (Texture2D)Resources.Load("1aa_b");}
					else
						if(sightssave == 2)
						{aa1textures[2] =  (Texture2D)Resources.Load("1aa_c");}
						else
							if(sightssave == 3)
							{aa1textures[3] =  (Texture2D)Resources.Load("1aa_d");}
							else
								if(sightssave == 4)
								{aa1textures[4] =  (Texture2D)Resources.Load("1aa_e");}
			}

			// Any one of sights renderers 1 to 3 being visible is enough to load the shared
			// sightstextures slot they all read.
			if(sightsmaterial[1].GetComponent<Renderer>().enabled || sightsmaterial[2].GetComponent<Renderer>().enabled || sightsmaterial[3].GetComponent<Renderer>().enabled)
			{
				if(sightssave == 0)
				{sightstextures[0] =  (Texture2D)Resources.Load("mm_sights_a");}
				else
					if(sightssave == 1)
					{sightstextures[1] =  (Texture2D)Resources.Load("aac_sights_b");}
					else
						if(sightssave == 2)
						{sightstextures[2] =  (Texture2D)Resources.Load("aac_sights_c");}
						else
							if(sightssave == 3)
							{sightstextures[3] =  (Texture2D)Resources.Load("aac_sights_e");}
							else
								if(sightssave == 4)
								{sightstextures[4] =  (Texture2D)Resources.Load("aac_sights_d");}
			}
			// This is an else-if. When renderer 0 is visible, only aa2textures is filled; the
			// aa1textures slot for renderer 1 is loaded here only when renderer 0 is hidden. With
			// "01", the texture goes into aa1textures[magazinesave].
			if(magazinematerial[0].GetComponent<Renderer>().enabled)
			{
				if(magazinesave == 0)
				{aa2textures[0] =  (Texture2D)Resources.Load("2aa_a");}
				else
					if(magazinesave == 1)
					{aa2textures[1] =  (Texture2D)Resources.Load("2aa_b");}
					else
						if(magazinesave == 2)
						{aa2textures[2] =  (Texture2D)Resources.Load("2aa_c");}
						else
							if(magazinesave == 3)
							{aa2textures[3] =  (Texture2D)Resources.Load("2aa_d");}
							else
								if(magazinesave == 4)
								{aa2textures[4] =  (Texture2D)Resources.Load("2aa_e");}

			}
			else
				if(magazinematerial[1].GetComponent<Renderer>().enabled)
				{
					if(magazinesave == 0)
					{aa1textures[0] =  (Texture2D)Resources.Load("1aa_a");}
					else
						if(magazinesave == 1)
						{aa1textures[1] =  (Texture2D)Resources.Load("1aa_b");}
						else
							if(magazinesave == 2)
							{aa1textures[2] =  (Texture2D)Resources.Load("1aa_c");}
							else
								if(magazinesave == 3)
								{aa1textures[3] =  (Texture2D)Resources.Load("1aa_d");}
								else
									if(magazinesave == 4)
									{aa1textures[4] =  (Texture2D)Resources.Load("1aa_e");}
				}

			// Barrel loads regardless of visibility. Body, sights, magazine, barrel and handguard
			// all share aa1textures, so each can fill a different slot of it when their stored
			// indexes differ. Each one later reads only its own slot.
			if(barrelsave == 0)
			{aa1textures[0] =  (Texture2D)Resources.Load("1aa_a");}
			else
				if(barrelsave == 1)
				{aa1textures[1] =  (Texture2D)Resources.Load("1aa_b");}
				else
					if(barrelsave == 2)
					{aa1textures[2] =  (Texture2D)Resources.Load("1aa_c");}
					else
						if(barrelsave == 3)
						{aa1textures[3] =  (Texture2D)Resources.Load("1aa_d");}
						else
							if(barrelsave == 4)
							{aa1textures[4] =  (Texture2D)Resources.Load("1aa_e");}

			// Bottomrail loading follows a priority order. Renderer 0 wins; otherwise any of 2 to
			// 11; otherwise 1 or 12. Only one family is loaded per call. With "0010000000000",
			// renderer 0 is hidden and renderer 2 is shown, so only
			// bottomrailtextures[bottomrailsave] is filled.
			if(bottomrailmaterial[0].GetComponent<Renderer>().enabled)
			{
				if(bottomrailsave == 0)
				{handgriptextures[0] =  (Texture2D)Resources.Load("mm_handgrip_a");}
				else
					if(bottomrailsave == 1)
					{handgriptextures[1] =  (Texture2D)Resources.Load("awp_handgrip_b");}
					else
						if(bottomrailsave == 2)
						{handgriptextures[2] =  (Texture2D)Resources.Load("awp_handgrip_c");}
						else
							if(bottomrailsave == 3)
							{handgriptextures[3] =  (Texture2D)Resources.Load("awp_handgrip_d");}
							else
								if(bottomrailsave == 4)
								{handgriptextures[4] =  (Texture2D)Resources.Load("awp_handgrip_e");}
			}
			else
				if(bottomrailmaterial[11].GetComponent<Renderer>().enabled || bottomrailmaterial[2].GetComponent<Renderer>().enabled || bottomrailmaterial[3].GetComponent<Renderer>().enabled || bottomrailmaterial[4].GetComponent<Renderer>().enabled || bottomrailmaterial[5].GetComponent<Renderer>().enabled || bottomrailmaterial[6].GetComponent<Renderer>().enabled || bottomrailmaterial[7].GetComponent<Renderer>().enabled || bottomrailmaterial[8].GetComponent<Renderer>().enabled || bottomrailmaterial[9].GetComponent<Renderer>().enabled || bottomrailmaterial[10].GetComponent<Renderer>().enabled)
				{
					if(bottomrailsave == 0)
					{bottomrailtextures[0] =  (Texture2D)Resources.Load("mm_bottomrail_a");}
					else
						if(bottomrailsave == 1)
						{bottomrailtextures[1] =  (Texture2D)Resources.Load("awp_bottomrail_b");}
						else
							if(bottomrailsave == 2)
							{bottomrailtextures[2] =  (Texture2D)Resources.Load("awp_bottomrail_c");}
							else
								if(bottomrailsave == 3)
								{bottomrailtextures[3] =  (Texture2D)Resources.Load("awp_bottomrail_d");}
								else
									if(bottomrailsave == 4)
									{bottomrailtextures[4] =  (Texture2D)Resources.Load("awp_bottomrail_e");}
				}
				else
					if(bottomrailmaterial[1].GetComponent<Renderer>().enabled || bottomrailmaterial[12].GetComponent<Renderer>().enabled)
					{
						if(bottomrailsave == 0)
						{aa2textures[0] =  (Texture2D)Resources.Load("2aa_a");}
						else
							if(bottomrailsave == 1)
							{aa2textures[1] =  (Texture2D)Resources.Load("2aa_b");}
							else
								if(bottomrailsave == 2)
								{aa2textures[2] =  (Texture2D)Resources.Load("2aa_c");}
								else
									if(bottomrailsave == 3)
									{aa2textures[3] =  (Texture2D)Resources.Load("2aa_d");}
									else
										if(bottomrailsave == 4)
										{aa2textures[4] =  (Texture2D)Resources.Load("2aa_e");}

					}

			// Any one of the three siderail renderers being visible loads the single
			// topsiderailtextures slot they share.
			if(siderailmaterial[0].GetComponent<Renderer>().enabled || siderailmaterial[1].GetComponent<Renderer>().enabled || siderailmaterial[2].GetComponent<Renderer>().enabled)
			{
				if(siderailsave == 0)
				{topsiderailtextures[0] =  (Texture2D)Resources.Load("mm_side_top_rail_a");}
				else
					if(siderailsave == 1)
					{topsiderailtextures[1] =  (Texture2D)Resources.Load("awp_side_top_rail_b");}
					else
						if(siderailsave == 2)
						{topsiderailtextures[2] =  (Texture2D)Resources.Load("awp_side_top_rail_c");}
						else
							if(siderailsave == 3)
							{topsiderailtextures[3] =  (Texture2D)Resources.Load("awp_side_top_rail_d");}
							else
								if(siderailsave == 4)
								{topsiderailtextures[4] =  (Texture2D)Resources.Load("awp_side_top_rail_e");}
			}

			// Only handguard renderer 0 exists in the pairing, so its visibility alone decides the
			// load.
			if(handguardmaterial[0].GetComponent<Renderer>().enabled)
			{
				if(handguardsave == 0)
				{aa1textures[0] =  (Texture2D)Resources.Load("1aa_a");}
				else
					if(handguardsave == 1)
					{aa1textures[1] =  (Texture2D)Resources.Load("1aa_b");}
					else
						if(handguardsave == 2)
						{aa1textures[2] =  (Texture2D)Resources.Load("1aa_c");}
						else
							if(handguardsave == 3)
							{aa1textures[3] =  (Texture2D)Resources.Load("1aa_d");}
							else
								if(handguardsave == 4)
								{aa1textures[4] =  (Texture2D)Resources.Load("1aa_e");}
			}

		}

		// Every renderer gets a texture whether or not it is shown. A hidden part therefore reads
		// whatever its slot holds, which may be a texture left from an earlier call.
		bodymaterial[0].GetComponent<Renderer>().material.mainTexture = aa1textures[bodysave];
		bodymaterial[1].GetComponent<Renderer>().material.mainTexture = aa1textures[bodysave];
		bodymaterial[2].GetComponent<Renderer>().material.mainTexture = aa1textures[bodysave];
		bodymaterial[3].GetComponent<Renderer>().material.mainTexture = aa1textures[bodysave];

		// The muzzle reads silencertextures at muzzlesave, the same slot the muzzle block fills
		// when the renderer is visible.
		muzzlematerial[0].GetComponent<Renderer>().material.mainTexture = silencertextures[muzzlesave];

		buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = aa2textures[buttstocksave];
		buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = aa2textures[buttstocksave];

		// Sights renderer 0 reads aa1textures while renderers 1 to 3 read sightstextures, both at
		// sightssave, mirroring the two sights load blocks.
		sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = aa1textures[sightssave];
		sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];

		// Magazine renderer 0 reads aa2textures and renderer 1 reads aa1textures, both at
		// magazinesave.
		magazinematerial[0].GetComponent<Renderer>().material.mainTexture = aa2textures[magazinesave];
		magazinematerial[1].GetComponent<Renderer>().material.mainTexture = aa1textures[magazinesave];

		// Same three-family split as in Startbuild1, with every family indexed by bottomrailsave.
		bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = handgriptextures[bottomrailsave];
		bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		 
		bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = aa2textures[bottomrailsave];
		bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = aa2textures[bottomrailsave];

		// Handguard reads aa1textures at its own index, so it can differ from the body even though
		// the array is shared.
		handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = aa1textures[handguardsave];

		// All three siderail renderers share one topsiderailtextures slot.
		siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
		siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
		siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];

		// Both barrel renderers read aa1textures at barrelsave, the slot the barrel block fills
		// without any visibility check.
		barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = aa1textures[barrelsave];
		barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = aa1textures[barrelsave];


		// savedcolor starts as white but is only passed on after being overwritten inside a
		// branch. Each part therefore either gets its stored tint or keeps its current material
		// colour.
		Color savedcolor = Color.white;

		//red green and blue
		if(PlayerPrefs.HasKey(racknumber + "bodycolorr") && colorsaved(racknumber + "body")) 
		{
			// Only the red key is checked for existence; a missing green or blue key reads as 0. A
			// stored red of 1 with no other channels tints the body pure red, because colorsaved
			// is not all zeros.
			savedcolor = new Color( PlayerPrefs.GetFloat(racknumber + "bodycolorr") ,  
			                         PlayerPrefs.GetFloat(racknumber + "bodycolorg"), 
			                         PlayerPrefs.GetFloat(racknumber + "bodycolorb"),
			                         1);
			// Tints are applied after textures are assigned, so a part's tint is set on the same
			// material instance that now holds its variant texture.
			changecolor(savedcolor,"body");
		}

		// A colour is applied only if its red key exists and it is not (0, 0, 0), which savegun
		// copies for a colour never saved. Alpha is always forced to 1.
		if(PlayerPrefs.HasKey(racknumber + "muzzlecolorr") && colorsaved(racknumber + "muzzle")) 
		{
			savedcolor = new Color( PlayerPrefs.GetFloat(racknumber + "muzzlecolorr") , 
			                         PlayerPrefs.GetFloat(racknumber + "muzzlecolorg"),
			                         PlayerPrefs.GetFloat(racknumber + "muzzlecolorb") , 
			                         1);
			changecolor(savedcolor,"muzzle");
		}

		// Buttstock tint reaches both buttstock renderers through changecolor, whether they are
		// visible or not.
		if(PlayerPrefs.HasKey(racknumber + "buttstockcolorr") && colorsaved(racknumber + "buttstock")) 
		{
			savedcolor = new Color( PlayerPrefs.GetFloat(racknumber + "buttstockcolorr") , 
			                         PlayerPrefs.GetFloat(racknumber + "buttstockcolorg") , 
			                         PlayerPrefs.GetFloat(racknumber + "buttstockcolorb") , 
			                         1);
			changecolor(savedcolor,"buttstock");
		}

		if(PlayerPrefs.HasKey(racknumber + "sightscolorr") && colorsaved(racknumber + "sights")) 
		{
			savedcolor = new Color( PlayerPrefs.GetFloat(racknumber + "sightscolorr") , 
			                         PlayerPrefs.GetFloat(racknumber + "sightscolorg") , 
			                         PlayerPrefs.GetFloat(racknumber + "sightscolorb") ,
			                         1);
			changecolor(savedcolor,"sights");
		}

		if(PlayerPrefs.HasKey(racknumber + "magazinecolorr") && colorsaved(racknumber + "magazine")) 
		{
			savedcolor = new Color( PlayerPrefs.GetFloat(racknumber + "magazinecolorr") , 
			                         PlayerPrefs.GetFloat(racknumber + "magazinecolorg") , 
			                         PlayerPrefs.GetFloat(racknumber + "magazinecolorb") ,
			                         1);
			changecolor(savedcolor,"magazine");
		}

		// A single stored bottomrail tint covers all thirteen renderers, including the handgrip
		// and aa2-textured ones.
		if(PlayerPrefs.HasKey(racknumber + "bottomrailcolorr") && colorsaved(racknumber + "bottomrail")) 
		{
			savedcolor = new Color( PlayerPrefs.GetFloat(racknumber + "bottomrailcolorr") , 
			                         PlayerPrefs.GetFloat(racknumber + "bottomrailcolorg") , 
			                         PlayerPrefs.GetFloat(racknumber + "bottomrailcolorb") ,
			                         1);
			changecolor(savedcolor,"bottomrail");
		}

		if(PlayerPrefs.HasKey(racknumber + "handguardcolorr") && colorsaved(racknumber + "handguard")) 
		{
			savedcolor = new Color( PlayerPrefs.GetFloat(racknumber + "handguardcolorr") , 
			                         PlayerPrefs.GetFloat(racknumber + "handguardcolorg") , 
			                         PlayerPrefs.GetFloat(racknumber + "handguardcolorb") ,
			                         1);
			changecolor(savedcolor,"handguard");
		}
		if(PlayerPrefs.HasKey(racknumber + "siderailcolorr") && colorsaved(racknumber + "siderail")) 
		{
			savedcolor = new Color( PlayerPrefs.GetFloat(racknumber + "siderailcolorr") , 
			                         PlayerPrefs.GetFloat(racknumber + "siderailcolorg") , 
			                         PlayerPrefs.GetFloat(racknumber + "siderailcolorb") ,
			                         1);
			changecolor(savedcolor,"siderail");
		}
		if(PlayerPrefs.HasKey(racknumber + "barrelcolorr") && colorsaved(racknumber + "barrel")) 
		{
			savedcolor = new Color( PlayerPrefs.GetFloat(racknumber + "barrelcolorr") , 
			                         PlayerPrefs.GetFloat(racknumber + "barrelcolorg") , 
			                         PlayerPrefs.GetFloat(racknumber + "barrelcolorb") ,
			                         1);
			changecolor(savedcolor,"barrel");
		}
		// changecolor has no "grip" branch, so this block reads the stored values and changes no
		// renderer.
		if(PlayerPrefs.HasKey(racknumber + "gripcolorr") && colorsaved(racknumber + "grip")) 
		{
			savedcolor = new Color( PlayerPrefs.GetFloat(racknumber + "gripcolorr") , 
			                         PlayerPrefs.GetFloat(racknumber + "gripcolorg") , 
			                         PlayerPrefs.GetFloat(racknumber + "gripcolorb") ,
			                         1);
			changecolor(savedcolor,"grip");
		}
	}

	 
}
