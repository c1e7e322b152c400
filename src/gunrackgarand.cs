/*
 * Restores the look of a model made of part groups from PlayerPrefs keys that start with a rack
 * string: which renderers in each group show, which texture variant each group uses, and its tint.
 * Start chooses the path by scene index. In 201 it runs the full restore with an empty prefix when
 * "construct" is 1, and otherwise only puts slot-0 textures on every part; in loadgun and savegun
 * it resizes and turns the model. Startbuild's steps depend on their order: visibility, variant
 * numbers, texture loading keyed on the now-enabled renderers, texture assignment, then tints
 * through changecolor. The groups share g1textures and g2textures, and each writes the slot its
 * own variant number names.
 */
using UnityEngine;


public class gunrackgarand : gunrackmain
{
	public void Start()
	{
			// A missing "construct" key reads as 0 through GetInt's default, so scene 201 then
			// takes the Startbuild1 branch. Startbuild here reads keys with no rack prefix, and
			// Startbuild1 ignores its argument.
			if (Application.loadedLevel == 201 && PlayerPrefs.GetInt("construct")==1)
{
Startbuild("");
}
else if (Application.loadedLevel == 201)
{
Startbuild1("");

}

		// This test uses the scene name, not the index, and runs after the scene-201 branch. It
		// sets a uniform scale of 1.4 and a 315-degree turn about the local Y axis outright,
		// replacing the earlier local transform rather than adding to it.
		if (Application.loadedLevelName=="loadgun" || Application.loadedLevelName=="savegun")
		{
			this.transform.localScale = new Vector3(1.4f,1.4f,1.4f);
			this.transform.localEulerAngles = new Vector3(0,315,0);
		}

	}

/// <summary>
/// Tints every renderer of one named part group by writing material.color. Each branch touches
/// fixed indexes, so a group array shorter than its highest index used (11 for body, 7 for muzzle,
/// 5 for sights) throws IndexOutOfRangeException. Names must match exactly and case-sensitively,
/// and a name with no branch changes nothing. Reading Renderer.material gives that renderer its own
/// material instance, so the tint does not spread to other renderers that share the asset.
/// </summary>
public override void changecolor(Color col,string piece)
{
	if (piece == "body")
	{
		bodymaterial[0].GetComponent<Renderer> ().material.color = col;
		bodymaterial[1].GetComponent<Renderer> ().material.color = col;
		bodymaterial[2].GetComponent<Renderer> ().material.color = col;
		bodymaterial[3].GetComponent<Renderer> ().material.color = col;
		bodymaterial[4].GetComponent<Renderer> ().material.color = col;
		bodymaterial[5].GetComponent<Renderer> ().material.color = col;
		bodymaterial[6].GetComponent<Renderer> ().material.color = col;
		bodymaterial[7].GetComponent<Renderer> ().material.color = col;
		bodymaterial[8].GetComponent<Renderer> ().material.color = col;
		bodymaterial[9].GetComponent<Renderer> ().material.color = col;
		bodymaterial[10].GetComponent<Renderer> ().material.color = col;
		bodymaterial[11].GetComponent<Renderer> ().material.color = col;

		
		
	}
	
	else if (piece == "buttstock")
	{
		buttstockmaterial[0].GetComponent<Renderer> ().material.color = col;
		buttstockmaterial[1].GetComponent<Renderer> ().material.color = col;
		buttstockmaterial[2].GetComponent<Renderer> ().material.color = col;
		
		
		
	}
	
	else if (piece == "magazine")
	{
		// The magazine group is a single renderer here, so only entry 0 is tinted.
		magazinematerial[0].GetComponent<Renderer> ().material.color = col;
	
		
	}
	
	else if (piece == "barrel")
	{
		barrelmaterial[0].GetComponent<Renderer> ().material.color = col;
		barrelmaterial[1].GetComponent<Renderer> ().material.color = col;
		barrelmaterial[2].GetComponent<Renderer> ().material.color = col;
		
	}
	
	
	else if (piece == "muzzle")
	{
		muzzlematerial[0].GetComponent<Renderer> ().material.color = col;
		muzzlematerial[1].GetComponent<Renderer> ().material.color = col;
		muzzlematerial[2].GetComponent<Renderer> ().material.color = col;
		muzzlematerial[3].GetComponent<Renderer> ().material.color = col;
		muzzlematerial[4].GetComponent<Renderer> ().material.color = col;
		muzzlematerial[5].GetComponent<Renderer> ().material.color = col;
		muzzlematerial[6].GetComponent<Renderer> ().material.color = col;
		muzzlematerial[7].GetComponent<Renderer> ().material.color = col;
		
	}
	
	
	else if (piece == "front")
	{
		frontmaterial[0].GetComponent<Renderer> ().material.color = col;
		frontmaterial[1].GetComponent<Renderer> ().material.color = col;
		frontmaterial[2].GetComponent<Renderer> ().material.color = col;
		frontmaterial[3].GetComponent<Renderer> ().material.color = col;
		
		
	}
	
	else if (piece == "bottomrail")
	{
		bottomrailmaterial[0].GetComponent<Renderer> ().material.color = col;
		bottomrailmaterial[1].GetComponent<Renderer> ().material.color = col;
		bottomrailmaterial[2].GetComponent<Renderer> ().material.color = col;
		
	}
	

	
	else if (piece == "sights")
	{
		sightsmaterial[0].GetComponent<Renderer> ().material.color = col;
		sightsmaterial[1].GetComponent<Renderer> ().material.color = col;
		sightsmaterial[2].GetComponent<Renderer> ().material.color = col;
		sightsmaterial[3].GetComponent<Renderer> ().material.color = col;
		sightsmaterial[4].GetComponent<Renderer> ().material.color = col;
		sightsmaterial[5].GetComponent<Renderer> ().material.color = col;
	
	}
	else if (piece == "siderail")
	{
		siderailmaterial[0].GetComponent<Renderer> ().material.color = col;
		siderailmaterial[1].GetComponent<Renderer> ().material.color = col;
		siderailmaterial[2].GetComponent<Renderer> ().material.color = col;
		
		
	}

	else if (piece == "top")
	{
		topmaterial[0].GetComponent<Renderer> ().material.color = col;
		topmaterial[1].GetComponent<Renderer> ().material.color = col;
		topmaterial[2].GetComponent<Renderer> ().material.color = col;
	}

	

	
}


/// <summary>
/// Puts the texture from slot 0 of each texture array on every part, without touching visibility,
/// PlayerPrefs or tint; racknumber is not used. It follows the same part-to-array mapping as the
/// final assignment in Startbuild, with index 0 in place of each saved variant. Slot 0 holds
/// whatever the array contains at that moment, so a null entry leaves that material with no main
/// texture. Every index is fixed, so each part array must reach the highest index written here.
/// </summary>
public void Startbuild1(string racknumber)
{
	
	
// Body entries 4 and 8 to 11 take g2textures; the other body entries take g1textures.
bodymaterial[0].GetComponent<Renderer>().material.mainTexture = g1textures[0];
bodymaterial[1].GetComponent<Renderer>().material.mainTexture = g1textures[0];
bodymaterial[2].GetComponent<Renderer>().material.mainTexture = g1textures[0];
bodymaterial[3].GetComponent<Renderer>().material.mainTexture = g1textures[0];
bodymaterial[4].GetComponent<Renderer>().material.mainTexture = g2textures[0];
bodymaterial[5].GetComponent<Renderer>().material.mainTexture = g1textures[0];
bodymaterial[6].GetComponent<Renderer>().material.mainTexture = g1textures[0];
bodymaterial[7].GetComponent<Renderer>().material.mainTexture = g1textures[0];
bodymaterial[8].GetComponent<Renderer>().material.mainTexture = g2textures[0];
bodymaterial[9].GetComponent<Renderer>().material.mainTexture = g2textures[0];
bodymaterial[10].GetComponent<Renderer>().material.mainTexture = g2textures[0];
bodymaterial[11].GetComponent<Renderer>().material.mainTexture = g2textures[0];

// Muzzle entries 3 and 7 take silencertextures, and the other six take muzzletextures.
muzzlematerial[0].GetComponent<Renderer>().material.mainTexture = muzzletextures[0];
muzzlematerial[1].GetComponent<Renderer>().material.mainTexture = muzzletextures[0];
muzzlematerial[2].GetComponent<Renderer>().material.mainTexture = muzzletextures[0];
muzzlematerial[3].GetComponent<Renderer>().material.mainTexture = silencertextures[0];
muzzlematerial[4].GetComponent<Renderer>().material.mainTexture = muzzletextures[0];
muzzlematerial[5].GetComponent<Renderer>().material.mainTexture = muzzletextures[0];
muzzlematerial[6].GetComponent<Renderer>().material.mainTexture = muzzletextures[0];
muzzlematerial[7].GetComponent<Renderer>().material.mainTexture = silencertextures[0];

buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = g1textures[0];
buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = g2textures[0];
buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = g2textures[0];
// Sights 0 to 3 use sightstextures, sights 4 shares g1textures with the body, and sights 5 uses
// thermaltextures.
sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = g1textures[0];
sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = thermaltextures[0];
magazinematerial[0].GetComponent<Renderer>().material.mainTexture = g2textures[0];
// The first two bottom-rail entries use handgriptextures and the third uses bottomrailtextures.
bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = handgriptextures[0];
bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = handgriptextures[0];
bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
frontmaterial[0].GetComponent<Renderer>().material.mainTexture = g1textures[0];
frontmaterial[1].GetComponent<Renderer>().material.mainTexture = g1textures[0];
frontmaterial[2].GetComponent<Renderer>().material.mainTexture = g1textures[0];
frontmaterial[3].GetComponent<Renderer>().material.mainTexture = g1textures[0];
siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
topmaterial[0].GetComponent<Renderer>().material.mainTexture = g1textures[0];
topmaterial[1].GetComponent<Renderer>().material.mainTexture = g2textures[0];
topmaterial[2].GetComponent<Renderer>().material.mainTexture = g2textures[0];
barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = g1textures[0];
barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = g1textures[0];
barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = g1textures[0];
	
}

/// <summary>
/// Rebuilds the model from the keys under racknumber. Visibility comes first because the loading
/// block reads Renderer.enabled to pick which files to load; swapping the two would load for the
/// previous visibility. The variant numbers read next serve both as the choice of Resources file
/// and as the array slot the texture is stored in and later read from. Loading runs only outside
/// scene 201, so the restore that Start calls in that scene assigns whatever the texture arrays
/// already hold in those slots.
/// </summary>
public override void Startbuild(string racknumber)
	{

		

		// One index walks all ten part arrays together. The bound of 36 caps how many entries per
		// group can be switched, and the Length and null checks let groups of different sizes, or
		// with empty entries, share the loop. Entries at index 36 or above are never changed.
		for (int i=0;i<36;i++)
	{
		
      if (i < buttstockmaterial.Length  && null != buttstockmaterial[i])
		{
			
			// The stored on/off string holds one character per array entry, '1' meaning shown. A
			// shorter string is padded with "0", so the entries past its end are hidden.
			if (PlayerPrefs.GetString(racknumber + "buttstockmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
			{
		
				buttstockmaterial[i].GetComponent<Renderer>().enabled = true;
				
				 
			}
			else
			{
				buttstockmaterial[i].GetComponent<Renderer>().enabled = false;
				
			
				 
			
			}
		}
		

      if (i < frontmaterial.Length  && null != frontmaterial[i])
		{
			
			// Same rule as the buttstock: with a stored "1010", front entries 0 and 2 are shown
			// and entries 1 and 3 are hidden.
			if (PlayerPrefs.GetString(racknumber + "frontmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
			{
		
				frontmaterial[i].GetComponent<Renderer>().enabled = true;
				
				 
			}
			else
			{
				frontmaterial[i].GetComponent<Renderer>().enabled = false;
			
				 
			
			}
		}

      if (i < magazinematerial.Length  && null != magazinematerial[i])
		{
			
			if (PlayerPrefs.GetString(racknumber + "magazinematerialon").PadRight(i + 1, '0').Substring(i,1) == "1")
			{
		
				magazinematerial[i].GetComponent<Renderer>().enabled = true;
				
				 
			}
			else
			{
				magazinematerial[i].GetComponent<Renderer>().enabled = false;
			
				 
			
			}
		}

      if (i < bottomrailmaterial.Length  && null != bottomrailmaterial[i])
		{
			
			if (PlayerPrefs.GetString(racknumber + "bottomrailmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
			{
		
				bottomrailmaterial[i].GetComponent<Renderer>().enabled = true;
				
				 
			}
			else
			{
				bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
			
				 
			
			}
		}
		

      if (i < sightsmaterial.Length  && null != sightsmaterial[i])
		{
			
			if (PlayerPrefs.GetString(racknumber + "sightsmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
			{
				sightsmaterial[i].GetComponent<Renderer>().enabled = true;
				
				 
				// The loop also records the shown sights index. With several '1' characters the
				// highest index wins because later passes overwrite it; with none, sightsnumber
				// keeps its earlier value.
				sightsnumber = i;
				
				 
			}
			else
			{
				sightsmaterial[i].GetComponent<Renderer>().enabled = false;
			
				 
			
			}
		}

      if (i < siderailmaterial.Length  && null != siderailmaterial[i])
		{
			
			if (PlayerPrefs.GetString(racknumber + "siderailmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
			{
		
				siderailmaterial[i].GetComponent<Renderer>().enabled = true;
				
				 
			}
			else
			{
				siderailmaterial[i].GetComponent<Renderer>().enabled = false;
			
				 
			
			}
		}

      if (i < topmaterial.Length  && null != topmaterial[i])
		{
			
			if (PlayerPrefs.GetString(racknumber + "topmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
			{
		
				topmaterial[i].GetComponent<Renderer>().enabled = true;
				
				 
			}
			else
			{
				topmaterial[i].GetComponent<Renderer>().enabled = false;
			
				 
			
			}
		}
		

  if (i < barrelmaterial.Length  && null != barrelmaterial[i])
		{
			
			if (PlayerPrefs.GetString(racknumber + "barrelmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
			{
		
				barrelmaterial[i].GetComponent<Renderer>().enabled = true;
				
				 
			}
			else
			{
				barrelmaterial[i].GetComponent<Renderer>().enabled = false;
			
				 
			
			}
		}

     if (i < bodymaterial.Length && null != bodymaterial[i])
		{
			
			if (PlayerPrefs.GetString(racknumber + "bodymaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
			{
		
				bodymaterial[i].GetComponent<Renderer>().enabled = true;
				
				 
			}
			else
			{
				bodymaterial[i].GetComponent<Renderer>().enabled = false;
			
				 
			
			}
		}

		  if (i < muzzlematerial.Length  && null != muzzlematerial[i])
		{
			
			if (PlayerPrefs.GetString(racknumber + "muzzlematerialon").PadRight(i + 1, '0').Substring(i,1) == "1")
			{
		
				muzzlematerial[i].GetComponent<Renderer>().enabled = true;
				
				 
			}
			else
			{
				muzzlematerial[i].GetComponent<Renderer>().enabled = false;
			
				 
			
			}
		}

	}
			// Variant numbers for each group; a missing key reads as 0 through GetInt's default.
			// They later index the texture arrays directly. Only 0 to 4 have a loading branch, so
			// any other stored value loads nothing and later reads whatever that slot holds, or
			// throws IndexOutOfRangeException when past the array's end.
			bodysave = PlayerPrefs.GetInt(racknumber + "bodymaterial");
		buttstocksave = PlayerPrefs.GetInt(racknumber + "buttstockmaterial");
		frontsave = PlayerPrefs.GetInt(racknumber + "frontmaterial");
		magazinesave = PlayerPrefs.GetInt(racknumber + "magazinematerial");
		bottomrailsave = PlayerPrefs.GetInt(racknumber + "bottomrailmaterial");
		sightssave = PlayerPrefs.GetInt(racknumber + "sightsmaterial");
		siderailsave = PlayerPrefs.GetInt(racknumber + "siderailmaterial");
		topsave = PlayerPrefs.GetInt(racknumber + "topmaterial");
		barrelsave = PlayerPrefs.GetInt(racknumber + "barrelmaterial");
		muzzlesave = PlayerPrefs.GetInt(racknumber + "muzzlematerial");

	
	

		// Each file is loaded only for groups with a matching renderer shown, and it goes into the
		// slot equal to the variant number. So slot n of a shared array holds variant n once any
		// group with that number has loaded it.
		if (Application.loadedLevel != 201)
{

// Body materials get slot 0 here; the assignment after this block replaces them with the chosen
// variant's slot.
bodymaterial[0].GetComponent<Renderer>().material.mainTexture = g1textures[0];
bodymaterial[1].GetComponent<Renderer>().material.mainTexture = g1textures[0];
bodymaterial[2].GetComponent<Renderer>().material.mainTexture = g1textures[0];
bodymaterial[3].GetComponent<Renderer>().material.mainTexture = g1textures[0];
bodymaterial[4].GetComponent<Renderer>().material.mainTexture = g2textures[0];
bodymaterial[5].GetComponent<Renderer>().material.mainTexture = g1textures[0];
bodymaterial[6].GetComponent<Renderer>().material.mainTexture = g1textures[0];
bodymaterial[7].GetComponent<Renderer>().material.mainTexture = g1textures[0];
bodymaterial[8].GetComponent<Renderer>().material.mainTexture = g2textures[0];
bodymaterial[9].GetComponent<Renderer>().material.mainTexture = g2textures[0];
bodymaterial[10].GetComponent<Renderer>().material.mainTexture = g2textures[0];
bodymaterial[11].GetComponent<Renderer>().material.mainTexture = g2textures[0];


// Loads the body variant into g1textures when body entry 0 or 4 is shown. Body, buttstock, front,
// top, barrel and sights entry 4 all store into g1textures by their own number. So body variant 2
// with front variant 0 fills g1textures[2] and g1textures[0], and each group later reads its own
// slot.
if (bodymaterial[0].GetComponent<Renderer>().enabled || bodymaterial[4].GetComponent<Renderer>().enabled)
{
if (bodysave == 0)
{
// Resources.Load returns null when no asset exists at the path, and the cast keeps it null, so the
// slot is overwritten with null. An asset of another type makes the cast throw
// InvalidCastException.
g1textures[0] = (Texture2D)Resources.Load("gar1_a");
}

else if (bodysave == 1)
{

g1textures[1] = (Texture2D)Resources.Load("gar1_b");
}
else if (bodysave == 2)
{
g1textures[2] = (Texture2D)Resources.Load("gar1_c");
}
else if (bodysave == 3)
{
g1textures[3] = (Texture2D)Resources.Load("gar1_d");
}
else if (bodysave == 4)
{
g1textures[4] = (Texture2D)Resources.Load("gar1_e");
}
}

// Loads the body variant into g2textures when body entry 4 or 9 is shown. Entries 8, 10 and 11
// also read g2textures but do not trigger this load on their own.
if (bodymaterial[4].GetComponent<Renderer>().enabled || bodymaterial[9].GetComponent<Renderer>().enabled)
{
if (bodysave == 0)
{
g2textures[0] = (Texture2D)Resources.Load("gar2_a");
}

else if (bodysave == 1)
{

g2textures[1] = (Texture2D)Resources.Load("gar2_b");
}
else if (bodysave == 2)
{
g2textures[2] = (Texture2D)Resources.Load("gar2_c");
}
else if (bodysave == 3)
{
g2textures[3] = (Texture2D)Resources.Load("gar2_d");
}
else if (bodysave == 4)
{
g2textures[4] = (Texture2D)Resources.Load("gar2_e");
}
}

// Buttstock entry 0 reads g1textures and entries 1 and 2 read g2textures, so each half loads only
// when a renderer that uses it is shown.
if (buttstockmaterial[0].GetComponent<Renderer>().enabled)
{
if (buttstocksave == 0)
{
g1textures[0] = (Texture2D)Resources.Load("gar1_a");
}

else if (buttstocksave == 1)
{

g1textures[1] = (Texture2D)Resources.Load("gar1_b");
}
else if (buttstocksave == 2)
{
g1textures[2] = (Texture2D)Resources.Load("gar1_c");
}
else if (buttstocksave == 3)
{
g1textures[3] = (Texture2D)Resources.Load("gar1_d");
}
else if (buttstocksave == 4)
{
g1textures[4] = (Texture2D)Resources.Load("gar1_e");
}
}

if (buttstockmaterial[1].GetComponent<Renderer>().enabled || buttstockmaterial[2].GetComponent<Renderer>().enabled)
{
if (buttstocksave == 0)
{
g2textures[0] = (Texture2D)Resources.Load("gar2_a");
}

else if (buttstocksave == 1)
{

g2textures[1] = (Texture2D)Resources.Load("gar2_b");
}
else if (buttstocksave == 2)
{
g2textures[2] = (Texture2D)Resources.Load("gar2_c");
}
else if (buttstocksave == 3)
{
g2textures[3] = (Texture2D)Resources.Load("gar2_d");
}
else if (buttstocksave == 4)
{
g2textures[4] = (Texture2D)Resources.Load("gar2_e");
}
}


// Loads the muzzle variant into muzzletextures when any of muzzle entries 0, 1, 2, 5, 6 or 7 is
// shown; entry 4 alone does not trigger it.
if (muzzlematerial[1].GetComponent<Renderer>().enabled || muzzlematerial[2].GetComponent<Renderer>().enabled || muzzlematerial[0].GetComponent<Renderer>().enabled ||  muzzlematerial[6].GetComponent<Renderer>().enabled || muzzlematerial[7].GetComponent<Renderer>().enabled || muzzlematerial[5].GetComponent<Renderer>().enabled)
{
if (muzzlesave == 0)
{
muzzletextures[0] = (Texture2D)Resources.Load("muzzle_a");
}

else if (muzzlesave == 1)
{

muzzletextures[1] = (Texture2D)Resources.Load("tom_muzzle_b");
}
else if (muzzlesave == 2)
{
muzzletextures[2] = (Texture2D)Resources.Load("tom_muzzle_c");
}
else if (muzzlesave == 3)
{
muzzletextures[3] = (Texture2D)Resources.Load("tom_muzzle_d");
}
else if (muzzlesave == 4)
{
muzzletextures[4] = (Texture2D)Resources.Load("muzzle_e");
}
}

// The same muzzle variant number also picks the silencer file, loaded when entry 3 or 7 is shown,
// so the muzzle and silencer textures always share one variant.
if (muzzlematerial[3].GetComponent<Renderer>().enabled || muzzlematerial[7].GetComponent<Renderer>().enabled)
{
if (muzzlesave == 0)
{
silencertextures[0] = (Texture2D)Resources.Load("mm_silencer_a");
}

else if (muzzlesave == 1)
{

silencertextures[1] = (Texture2D)Resources.Load("tom_silencer_b");
}
else if (muzzlesave == 2)
{
silencertextures[2] = (Texture2D)Resources.Load("tom_silencer_c");
}
else if (muzzlesave == 3)
{
silencertextures[3] = (Texture2D)Resources.Load("tom_silencer_d");
}
else if (muzzlesave == 4)
{
silencertextures[4] = (Texture2D)Resources.Load("mm_silencer_e");
}
}





// Loads the sights variant into sightstextures when any of sights entries 0 to 3 is shown.
if (sightsmaterial[0].GetComponent<Renderer>().enabled || sightsmaterial[1].GetComponent<Renderer>().enabled || sightsmaterial[2].GetComponent<Renderer>().enabled || sightsmaterial[3].GetComponent<Renderer>().enabled)
{
if (sightssave == 0)
{
sightstextures[0] = (Texture2D)Resources.Load("mm_sights_a");
}

else if (sightssave == 1)
{

sightstextures[1] = (Texture2D)Resources.Load("tom_sights_b");
}
else if (sightssave == 2)
{
sightstextures[2] = (Texture2D)Resources.Load("tom_sights_c");
}
else if (sightssave == 3)
{
sightstextures[3] = (Texture2D)Resources.Load("tom_sights_d");
}
else if (sightssave == 4)
{
sightstextures[4] = (Texture2D)Resources.Load("mm_sights_e");
}
}

// Sights entry 4 takes its texture from g1textures at the sights variant's slot, so it can fill a
// slot that body or front also read.
if (sightsmaterial[4].GetComponent<Renderer>().enabled)
{
if (sightssave == 0)
{
g1textures[0] = (Texture2D)Resources.Load("gar1_a");
}

else if (sightssave == 1)
{

g1textures[1] = (Texture2D)Resources.Load("gar1_b");
}
else if (sightssave == 2)
{
g1textures[2] = (Texture2D)Resources.Load("gar1_c");
}
else if (sightssave == 3)
{
g1textures[3] = (Texture2D)Resources.Load("gar1_d");
}
else if (sightssave == 4)
{
g1textures[4] = (Texture2D)Resources.Load("gar1_e");
}
}

// Sights entry 5 reads thermaltextures, which are loaded with the same sights variant number.
if (sightsmaterial[5].GetComponent<Renderer>().enabled)
{
if (sightssave == 0)
{
thermaltextures[0] = (Texture2D)Resources.Load("mm_thermal_a");
}

else if (sightssave == 1)
{

thermaltextures[1] = (Texture2D)Resources.Load("tom_thermal_b");
}
else if (sightssave == 2)
{
thermaltextures[2] = (Texture2D)Resources.Load("tom_thermal_c");
}
else if (sightssave == 3)
{
thermaltextures[3] = (Texture2D)Resources.Load("tom_thermal_d");
}
else if (sightssave == 4)
{
thermaltextures[4] = (Texture2D)Resources.Load("mm_thermal_e");
}
}

// The magazine's single entry reads g2textures and is loaded into the slot of the magazine
// variant.
if (magazinematerial[0].GetComponent<Renderer>().enabled)
{
if (magazinesave == 0)
{
g2textures[0] = (Texture2D)Resources.Load("gar2_a");
}

else if (magazinesave == 1)
{

g2textures[1] = (Texture2D)Resources.Load("gar2_b");
}
else if (magazinesave == 2)
{
g2textures[2] = (Texture2D)Resources.Load("gar2_c");
}
else if (magazinesave == 3)
{
g2textures[3] = (Texture2D)Resources.Load("gar2_d");
}
else if (magazinesave == 4)
{
g2textures[4] = (Texture2D)Resources.Load("gar2_e");
}
}


// The barrel load has no visibility check. g1textures at the barrel variant's slot is loaded on
// every run outside scene 201, even with every barrel renderer hidden.
if (barrelsave == 0)
{
g1textures[0] = (Texture2D)Resources.Load("gar1_a");
}

else if (barrelsave == 1)
{

g1textures[1] = (Texture2D)Resources.Load("gar1_b");
}
else if (barrelsave == 2)
{
g1textures[2] = (Texture2D)Resources.Load("gar1_c");
}
else if (barrelsave == 3)
{
g1textures[3] = (Texture2D)Resources.Load("gar1_d");
}
else if (barrelsave == 4)
{
g1textures[4] = (Texture2D)Resources.Load("gar1_e");
}


// One bottom-rail variant drives two arrays. Entry 2 reads bottomrailtextures, loaded here, and
// entries 0 and 1 read handgriptextures, loaded below.
if (bottomrailmaterial[2].GetComponent<Renderer>().enabled)
{
if (bottomrailsave == 0)
{
bottomrailtextures[0] = (Texture2D)Resources.Load("mm_bottomrail_a");
}

else if (bottomrailsave == 1)
{

bottomrailtextures[1] = (Texture2D)Resources.Load("tom_bottomrail_b");
}
else if (bottomrailsave == 2)
{
bottomrailtextures[2] = (Texture2D)Resources.Load("tom_bottomrail_c");
}
else if (bottomrailsave == 3)
{
bottomrailtextures[3] = (Texture2D)Resources.Load("tom_bottomrail_d");
}

else if (bottomrailsave == 4)
{
bottomrailtextures[4] = (Texture2D)Resources.Load("mm_bottomrail_e");
}

}

if (bottomrailmaterial[1].GetComponent<Renderer>().enabled || bottomrailmaterial[0].GetComponent<Renderer>().enabled)
{
if (bottomrailsave == 0)
{
handgriptextures[0] = (Texture2D)Resources.Load("mm_handgrip_a");
}

else if (bottomrailsave == 1)
{

handgriptextures[1] = (Texture2D)Resources.Load("tom_handgrip_b");
}
else if (bottomrailsave == 2)
{
handgriptextures[2] = (Texture2D)Resources.Load("tom_handgrip_c");
}
else if (bottomrailsave == 3)
{
handgriptextures[3] = (Texture2D)Resources.Load("tom_handgrip_d");
}
else if (bottomrailsave == 4)
{
handgriptextures[4] = (Texture2D)Resources.Load("mm_handgrip_e");
}
}


// Loads the side-rail variant into topsiderailtextures when any of the three side-rail entries is
// shown.
if (siderailmaterial[0].GetComponent<Renderer>().enabled || siderailmaterial[1].GetComponent<Renderer>().enabled || siderailmaterial[2].GetComponent<Renderer>().enabled)
{
if (siderailsave == 0)
{
topsiderailtextures[0] = (Texture2D)Resources.Load("mm_side_top_rail_a");
}

else if (siderailsave == 1)
{

topsiderailtextures[1] = (Texture2D)Resources.Load("tom_side_top_rail_b");
}
else if (siderailsave == 2)
{
topsiderailtextures[2] = (Texture2D)Resources.Load("tom_side_top_rail_c");
}
else if (siderailsave == 3)
{
topsiderailtextures[3] = (Texture2D)Resources.Load("tom_side_top_rail_d");
}
else if (siderailsave == 4)
{
topsiderailtextures[4] = (Texture2D)Resources.Load("mm_side_top_rail_e");
}
}


// Top entry 0 loads into g1textures. Because the next branch is an else, the g2textures load for
// entries 1 and 2 happens here only when entry 0 is hidden.
if (topmaterial[0].GetComponent<Renderer>().enabled)
{
if (topsave == 0)
{
g1textures[0] = (Texture2D)Resources.Load("gar1_a");
}

else if (topsave == 1)
{

g1textures[1] = (Texture2D)Resources.Load("gar1_b");
}
else if (topsave == 2)
{
g1textures[2] = (Texture2D)Resources.Load("gar1_c");
}
else if (topsave == 3)
{
g1textures[3] = (Texture2D)Resources.Load("gar1_d");
}
else if (topsave == 4)
{
g1textures[4] = (Texture2D)Resources.Load("gar1_e");
}
}

else if (topmaterial[1].GetComponent<Renderer>().enabled || topmaterial[2].GetComponent<Renderer>().enabled)
{
if (topsave == 0)
{
g2textures[0] = (Texture2D)Resources.Load("gar2_a");
}

else if (topsave == 1)
{

g2textures[1] = (Texture2D)Resources.Load("gar2_b");
}
else if (topsave == 2)
{
g2textures[2] = (Texture2D)Resources.Load("gar2_c");
}
else if (topsave == 3)
{
g2textures[3] = (Texture2D)Resources.Load("gar2_d");
}
else if (topsave == 4)
{
g2textures[4] = (Texture2D)Resources.Load("gar2_e");
}
}

// Loads the front variant into g1textures when front entry 0 or 1 is shown; entries 2 and 3 alone
// do not trigger it.
if (frontmaterial[0].GetComponent<Renderer>().enabled || frontmaterial[1].GetComponent<Renderer>().enabled)
{
if (frontsave == 0)
{
g1textures[0] = (Texture2D)Resources.Load("gar1_a");
}

else if (frontsave == 1)
{

g1textures[1] = (Texture2D)Resources.Load("gar1_b");
}
else if (frontsave == 2)
{
g1textures[2] = (Texture2D)Resources.Load("gar1_c");
}
else if (frontsave == 3)
{
g1textures[3] = (Texture2D)Resources.Load("gar1_d");
}
else if (frontsave == 4)
{
g1textures[4] = (Texture2D)Resources.Load("gar1_e");
}
}

}

// Puts each group's chosen slot on its materials, using the same part-to-array mapping as
// Startbuild1. This runs in every scene, so in scene 201 the slots are whatever the arrays already
// hold. A slot never loaded, or holding null, leaves the material with no main texture, and a
// variant past an array's end throws.
bodymaterial[0].GetComponent<Renderer>().material.mainTexture = g1textures[bodysave];
bodymaterial[1].GetComponent<Renderer>().material.mainTexture = g1textures[bodysave];
bodymaterial[2].GetComponent<Renderer>().material.mainTexture = g1textures[bodysave];
bodymaterial[3].GetComponent<Renderer>().material.mainTexture = g1textures[bodysave];
bodymaterial[4].GetComponent<Renderer>().material.mainTexture = g2textures[bodysave];
bodymaterial[5].GetComponent<Renderer>().material.mainTexture = g1textures[bodysave];
bodymaterial[6].GetComponent<Renderer>().material.mainTexture = g1textures[bodysave];
bodymaterial[7].GetComponent<Renderer>().material.mainTexture = g1textures[bodysave];
bodymaterial[8].GetComponent<Renderer>().material.mainTexture = g2textures[bodysave];
bodymaterial[9].GetComponent<Renderer>().material.mainTexture = g2textures[bodysave];
bodymaterial[10].GetComponent<Renderer>().material.mainTexture = g2textures[bodysave];
bodymaterial[11].GetComponent<Renderer>().material.mainTexture = g2textures[bodysave];

muzzlematerial[0].GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];
muzzlematerial[1].GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];
muzzlematerial[2].GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];
muzzlematerial[3].GetComponent<Renderer>().material.mainTexture = silencertextures[muzzlesave];
muzzlematerial[4].GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];
muzzlematerial[5].GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];
muzzlematerial[6].GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];
muzzlematerial[7].GetComponent<Renderer>().material.mainTexture = silencertextures[muzzlesave];

// Buttstock entry 0 reads g1textures while entries 1 and 2 read g2textures, matching the load
// conditions above.
buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = g1textures[buttstocksave];
buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = g2textures[buttstocksave];
buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = g2textures[buttstocksave];
sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = g1textures[sightssave];
sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = thermaltextures[sightssave];
magazinematerial[0].GetComponent<Renderer>().material.mainTexture = g2textures[magazinesave];
// The handgrips and the bottom rail share bottomrailsave as their index.
bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = handgriptextures[bottomrailsave];
bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = handgriptextures[bottomrailsave];
bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
frontmaterial[0].GetComponent<Renderer>().material.mainTexture = g1textures[frontsave];
frontmaterial[1].GetComponent<Renderer>().material.mainTexture = g1textures[frontsave];
frontmaterial[2].GetComponent<Renderer>().material.mainTexture = g1textures[frontsave];
frontmaterial[3].GetComponent<Renderer>().material.mainTexture = g1textures[frontsave];
siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
topmaterial[0].GetComponent<Renderer>().material.mainTexture = g1textures[topsave];
topmaterial[1].GetComponent<Renderer>().material.mainTexture = g2textures[topsave];
topmaterial[2].GetComponent<Renderer>().material.mainTexture = g2textures[topsave];
barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = g1textures[barrelsave];
barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = g1textures[barrelsave];
barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = g1textures[barrelsave];

// bebe is only a holder: each branch sets it before use, so the white start value never reaches a
// material.
Color bebe = Color.white;

// A stored color of (0, 0, 0), which savegun copies for a color never saved, counts as no saved
// tint, and the part stays at its current color.
if (PlayerPrefs.HasKey(racknumber + "bodycolorr") && colorsaved(racknumber + "body"))
		{
		// Only the red key's presence is checked. A missing green or blue key reads as 0 through
		// GetFloat's default, so a stored red of 0.5 alone gives (0.5, 0, 0). Alpha is always 1.
		bebe = new Color(PlayerPrefs.GetFloat(racknumber + "bodycolorr"),PlayerPrefs.GetFloat(racknumber + "bodycolorg"),PlayerPrefs.GetFloat(racknumber + "bodycolorb"),1);
		// Tints run after the textures are assigned. changecolor writes material.color, which the
		// texture assignment above does not touch.
		changecolor(bebe,"body");
		}

// Every group follows this pattern: keys built from racknumber, the group name and "colorr",
// "colorg" or "colorb", with the same name passed to changecolor to pick which renderers are
// tinted.
if (PlayerPrefs.HasKey(racknumber + "muzzlecolorr") && colorsaved(racknumber + "muzzle"))
		{
		bebe = new Color(PlayerPrefs.GetFloat(racknumber + "muzzlecolorr"),PlayerPrefs.GetFloat(racknumber + "muzzlecolorg"),PlayerPrefs.GetFloat(racknumber + "muzzlecolorb"),1);
		changecolor(bebe,"muzzle");
		}

if (PlayerPrefs.HasKey(racknumber + "buttstockcolorr") && colorsaved(racknumber + "buttstock"))
		{
		bebe = new Color(PlayerPrefs.GetFloat(racknumber + "buttstockcolorr"),PlayerPrefs.GetFloat(racknumber + "buttstockcolorg"),PlayerPrefs.GetFloat(racknumber + "buttstockcolorb"),1);
		changecolor(bebe,"buttstock");
		}

if (PlayerPrefs.HasKey(racknumber + "sightscolorr") && colorsaved(racknumber + "sights"))
		{
		bebe = new Color(PlayerPrefs.GetFloat(racknumber + "sightscolorr"),PlayerPrefs.GetFloat(racknumber + "sightscolorg"),PlayerPrefs.GetFloat(racknumber + "sightscolorb"),1);
		changecolor(bebe,"sights");
		}

if (PlayerPrefs.HasKey(racknumber + "magazinecolorr") && colorsaved(racknumber + "magazine"))
		{
		bebe = new Color(PlayerPrefs.GetFloat(racknumber + "magazinecolorr"),PlayerPrefs.GetFloat(racknumber + "magazinecolorg"),PlayerPrefs.GetFloat(racknumber + "magazinecolorb"),1);
		changecolor(bebe,"magazine");
		}

if (PlayerPrefs.HasKey(racknumber + "bottomrailcolorr") && colorsaved(racknumber + "bottomrail"))
		{
		bebe = new Color(PlayerPrefs.GetFloat(racknumber + "bottomrailcolorr"),PlayerPrefs.GetFloat(racknumber + "bottomrailcolorg"),PlayerPrefs.GetFloat(racknumber + "bottomrailcolorb"),1);
		changecolor(bebe,"bottomrail");
		}

if (PlayerPrefs.HasKey(racknumber + "frontcolorr") && colorsaved(racknumber + "front"))
		{
		bebe = new Color(PlayerPrefs.GetFloat(racknumber + "frontcolorr"),PlayerPrefs.GetFloat(racknumber + "frontcolorg"),PlayerPrefs.GetFloat(racknumber + "frontcolorb"),1);
		changecolor(bebe,"front");
		}

if (PlayerPrefs.HasKey(racknumber + "siderailcolorr") && colorsaved(racknumber + "siderail"))
		{
		bebe = new Color(PlayerPrefs.GetFloat(racknumber + "siderailcolorr"),PlayerPrefs.GetFloat(racknumber + "siderailcolorg"),PlayerPrefs.GetFloat(racknumber + "siderailcolorb"),1);
		changecolor(bebe,"siderail");
		}

if (PlayerPrefs.HasKey(racknumber + "toprailcolorr") && colorsaved(racknumber + "toprail"))
		{
		bebe = new Color(PlayerPrefs.GetFloat(racknumber + "toprailcolorr"),PlayerPrefs.GetFloat(racknumber + "toprailcolorg"),PlayerPrefs.GetFloat(racknumber + "toprailcolorb"),1);
		changecolor(bebe,"toprail");
		}

if (PlayerPrefs.HasKey(racknumber + "barrelcolorr") && colorsaved(racknumber + "barrel"))
		{
		bebe = new Color(PlayerPrefs.GetFloat(racknumber + "barrelcolorr"),PlayerPrefs.GetFloat(racknumber + "barrelcolorg"),PlayerPrefs.GetFloat(racknumber + "barrelcolorb"),1);
		changecolor(bebe,"barrel");
		}

// Tints the top group's three renderers through changecolor's "top" branch.
if (PlayerPrefs.HasKey(racknumber + "topcolorr") && colorsaved(racknumber + "top"))
		{
		bebe = new Color(PlayerPrefs.GetFloat(racknumber + "topcolorr"),PlayerPrefs.GetFloat(racknumber + "topcolorg"),PlayerPrefs.GetFloat(racknumber + "topcolorb"),1);
		changecolor(bebe,"top");
		}

		
	}

}
