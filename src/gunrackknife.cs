/*
 * Sets up a knife model whose body and grip part objects get their textures from eight per-knife
 * texture arrays and their colors from a vertex-color gradient. On start in a build scene, it
 * either restores a saved layout from PlayerPrefs (which parts are visible, the texture index and
 * three gradient colors per piece) or applies texture index 0 with no saved data. Every public
 * color change ends in the private mesh routine, which paints each vertex by its position along
 * the local x axis across three colors. Body and grip parts read the same knife arrays, so the
 * slot order in processbody and processgrip must match how the arrays are laid out. In the load
 * and save scenes the object is also scaled and turned for display.
 */
using UnityEngine;

/// <summary>
/// The part lists bodymaterial and gripmaterial, buildscene, the color fields and the save ints are
/// inherited. This class supplies only the knife-specific texture and color behavior.
/// </summary>
public class gunrackknife : gunrackmain 
{

/// <summary>
/// Each array is indexed by texture choice. processbody and processgrip read element val of every
/// array, so each array needs an entry at every index a caller or a save can pass. Startbuild may
/// overwrite elements 0 to 4.
/// </summary>
public Texture2D[] knife1textures;
public Texture2D[] knife2textures;
public Texture2D[] knife3textures;
public Texture2D[] knife4textures;
public Texture2D[] knife5textures;
public Texture2D[] knife6textures;
public Texture2D[] knife7textures;
public Texture2D[] knife8textures;

public void Start()
{

if (buildscene)
    {
    // A value of 1 restores the layout saved under keys with an empty prefix. Any other value,
    // including a missing key, applies texture 0 and leaves part visibility as it is.
    if(PlayerPrefs.GetInt("construct") == 1)  
	    Startbuild(""); 
    else
	    Startbuild1("");
    }


if (Application.loadedLevelName == "loadgun" || Application.loadedLevelName == "savegun")
    {
	// Runs after any build step and applies in those two scenes whether or not buildscene is set.
	transform.localScale = new Vector3(15,15,15);
	transform.localEulerAngles = new Vector3(90,45,0);
    }

}


public override void changecolor(Color col , string piece)
{

// Any piece name other than "body" or "grip" is ignored.
if (piece == "body")
	{
	singlebodycolor = col;
	for (int i = 0; i < bodymaterial.Length; i++)
	        {
		// Passing the same color as all three gradient stops makes both halves of the blend
		// constant, so the whole mesh gets one solid color.
		changecolor(bodymaterial[i] , new Color[] {singlebodycolor , singlebodycolor , singlebodycolor});
	        }
	}
else if (piece == "grip")
	{
	singlegripcolor = col;
	for (int i = 0; i < gripmaterial.Length; i++)
	        {
		changecolor(gripmaterial[i] , new Color[] {singlegripcolor , singlegripcolor , singlegripcolor});
	        }
	}


}


public override void multichangecolor(int order ,Color col , string piece)
{

if (piece == "body")
	{
	// order must be a valid index into bodycolor. The whole array is reapplied, so the other stops
	// keep their current colors. The gradient reads only the first three entries.
	bodycolor[order] = col;
	for (int i = 0; i < bodymaterial.Length; i++)
	        {
		changecolor(bodymaterial[i] , bodycolor);
	        }
	}
else if (piece == "grip")
	{
	// Same rule as the body branch, applied to gripcolor.
	gripcolor[order] = col; 
	for (int i = 0; i < gripmaterial.Length; i++)
	        {
		changecolor(gripmaterial[i] , gripcolor);
	        }
	}

}



/// <summary>
/// col is applied as given and is not stored in bodycolor or gripcolor. It needs at least three
/// entries.
/// </summary>
public override void changetexturecolor(Color[] col , string piece) 
{ 

if (piece == "body")
	{
	for (int i = 0; i < bodymaterial.Length; i++)
	        {
		changecolor(bodymaterial[i] , col);
	        }
	}
else if (piece == "grip")
	{
	for (int i = 0; i < gripmaterial.Length; i++)
	        {
		changecolor(gripmaterial[i] , col);
	        }
	}

}


/// <summary>
/// racknumber is not used. Visibility is left unchanged, and both pieces get texture index 0.
/// </summary>
public void Startbuild1 (string racknumber) 
{

processbody(0);
processgrip(0);

}



public override void Startbuild (string racknumber) 
{

// The loop runs to a fixed 36 slots. The length and null checks skip slots a piece does not have,
// so shorter part lists are fine.
for (int i = 0; i < 36; i++)
    	{
    	if (i < bodymaterial.Length && null != bodymaterial[i])
        	{
    		// Each saved "...on" string holds one character per part slot, and "1" turns that part
    		// on. A string too short for the slot index, including the empty string of a missing
    		// key, is padded with "0", so the part is hidden.
    		if (PlayerPrefs.GetString(racknumber + "bodymaterialon").PadRight(i + 1, '0').Substring(i , 1) == "1")
        		bodymaterial[i].GetComponent<Renderer>().enabled = true;
    		else
        		bodymaterial[i].GetComponent<Renderer>().enabled = false;
        	}       

    	// Grip visibility uses the same one-character-per-slot rule, read from its own key.
    	if (i < gripmaterial.Length && null != gripmaterial[i])
        	{
    		if (PlayerPrefs.GetString(racknumber + "gripmaterialon").PadRight(i + 1, '0').Substring(i , 1) == "1")
        		gripmaterial[i].GetComponent<Renderer>().enabled = true;
    		else
        		gripmaterial[i].GetComponent<Renderer>().enabled = false;
        	}       
   	}


// A missing key reads as 0, so an unsaved layout falls back to texture 0.
bodysave = PlayerPrefs.GetInt(racknumber + "bodymaterial");
gripsave = PlayerPrefs.GetInt(racknumber + "gripmaterial");

processbody(bodysave);
processgrip(gripsave);

Color col1 = Color.white;
Color col2 = Color.white;
Color col3 = Color.white;

// Only the red channel of the first stop is checked. Any other missing channel reads as 0. Alpha
// is always 1.
if (PlayerPrefs.HasKey(racknumber + "body1colorr"))
	{ 
	col1 = new Color(PlayerPrefs.GetFloat(racknumber + "body1colorr") , PlayerPrefs.GetFloat(racknumber + "body1colorg") , PlayerPrefs.GetFloat(racknumber + "body1colorb") , 1); 
	col2 = new Color(PlayerPrefs.GetFloat(racknumber + "body2colorr") , PlayerPrefs.GetFloat(racknumber + "body2colorg") , PlayerPrefs.GetFloat(racknumber + "body2colorb") , 1); 
	col3 = new Color(PlayerPrefs.GetFloat(racknumber + "body3colorr") , PlayerPrefs.GetFloat(racknumber + "body3colorg") , PlayerPrefs.GetFloat(racknumber + "body3colorb") , 1); 
	changetexturecolor(new Color[]{col1,col2,col3} , "body");
	}

// col1 to col3 are reused. If both keys exist, the grip colors replace the body values, which have
// already been applied by this point.
if (PlayerPrefs.HasKey(racknumber + "grip1colorr"))
	{ 
	col1 = new Color(PlayerPrefs.GetFloat(racknumber + "grip1colorr") , PlayerPrefs.GetFloat(racknumber + "grip1colorg") , PlayerPrefs.GetFloat(racknumber + "grip1colorb") , 1); 
	col2 = new Color(PlayerPrefs.GetFloat(racknumber + "grip2colorr") , PlayerPrefs.GetFloat(racknumber + "grip2colorg") , PlayerPrefs.GetFloat(racknumber + "grip2colorb") , 1);
	col3 = new Color(PlayerPrefs.GetFloat(racknumber + "grip3colorr") , PlayerPrefs.GetFloat(racknumber + "grip3colorg") , PlayerPrefs.GetFloat(racknumber + "grip3colorb") , 1); 
	changetexturecolor(new Color[]{col1,col2,col3} , "grip");
	}
	

// In a build scene the method ends here, so the resource reloads below happen only outside it.
if (buildscene) return;


// Only the first visible body part among slots 0 to 7 counts. Its knife array gets slot bodysave
// reloaded from Resources. A bodysave outside 0 to 4 loads nothing. The reloaded texture is stored
// in the array, not on the material.
if (bodymaterial[0].GetComponent<Renderer>().enabled)
{
if (bodysave == 0)
	knife1textures[0] = (Texture2D)Resources.Load("1knife_a");
else if (bodysave == 1)
	knife1textures[1] = (Texture2D)Resources.Load("1knife_b");
else if (bodysave == 2)
	knife1textures[2] = (Texture2D)Resources.Load("1knife_c");
else if (bodysave == 3)
	knife1textures[3] = (Texture2D)Resources.Load("1knife_d");
else if (bodysave == 4)
	knife1textures[4] = (Texture2D)Resources.Load("1knife_a");
}
else if (bodymaterial[1].GetComponent<Renderer>().enabled)
{
if (bodysave == 0)
	knife2textures[0] = (Texture2D)Resources.Load("2knife_a");
else if (bodysave == 1)
	knife2textures[1] = (Texture2D)Resources.Load("2knife_b");
else if (bodysave == 2)
	knife2textures[2] = (Texture2D)Resources.Load("2knife_c");
else if (bodysave == 3)
	knife2textures[3] = (Texture2D)Resources.Load("2knife_d");
else if (bodysave == 4)
	knife2textures[4] = (Texture2D)Resources.Load("2knife_a");
}
else if (bodymaterial[2].GetComponent<Renderer>().enabled)
{
if (bodysave == 0)
	knife3textures[0] = (Texture2D)Resources.Load("3knife_a");
else if (bodysave == 1)
	knife3textures[1] = (Texture2D)Resources.Load("3knife_b");
else if (bodysave == 2)
	knife3textures[2] = (Texture2D)Resources.Load("3knife_c");
else if (bodysave == 3)
	knife3textures[3] = (Texture2D)Resources.Load("3knife_d");
else if (bodysave == 4)
	knife3textures[4] = (Texture2D)Resources.Load("3knife_a");
}
else if (bodymaterial[3].GetComponent<Renderer>().enabled)
{
if (bodysave == 0)
	knife4textures[0] = (Texture2D)Resources.Load("4knife_a");
else if (bodysave == 1)
	knife4textures[1] = (Texture2D)Resources.Load("4knife_b");
else if (bodysave == 2)
	knife4textures[2] = (Texture2D)Resources.Load("4knife_c");
else if (bodysave == 3)
	knife4textures[3] = (Texture2D)Resources.Load("4knife_d");
else if (bodysave == 4)
	knife4textures[4] = (Texture2D)Resources.Load("4knife_a");
}
else if (bodymaterial[4].GetComponent<Renderer>().enabled)
{
if (bodysave == 0)
	knife5textures[0] = (Texture2D)Resources.Load("5knife_a");
else if (bodysave == 1)
	knife5textures[1] = (Texture2D)Resources.Load("5knife_b");
else if (bodysave == 2)
	knife5textures[2] = (Texture2D)Resources.Load("5knife_c");
else if (bodysave == 3)
	knife5textures[3] = (Texture2D)Resources.Load("5knife_d");
else if (bodysave == 4)
	knife5textures[4] = (Texture2D)Resources.Load("5knife_a");
}
else if (bodymaterial[5].GetComponent<Renderer>().enabled)
{
if (bodysave == 0)
	knife6textures[0] = (Texture2D)Resources.Load("6knife_a");
else if (bodysave == 1)
	knife6textures[1] = (Texture2D)Resources.Load("6knife_b");
else if (bodysave == 2)
	knife6textures[2] = (Texture2D)Resources.Load("6knife_c");
else if (bodysave == 3)
	knife6textures[3] = (Texture2D)Resources.Load("6knife_d");
else if (bodysave == 4)
	knife6textures[4] = (Texture2D)Resources.Load("6knife_a");
}
else if (bodymaterial[6].GetComponent<Renderer>().enabled)
{
if (bodysave == 0)
	knife7textures[0] = (Texture2D)Resources.Load("7knife_a");
else if (bodysave == 1)
	knife7textures[1] = (Texture2D)Resources.Load("7knife_b");
else if (bodysave == 2)
	knife7textures[2] = (Texture2D)Resources.Load("7knife_c");
else if (bodysave == 3)
	knife7textures[3] = (Texture2D)Resources.Load("7knife_d");
else if (bodysave == 4)
	knife7textures[4] = (Texture2D)Resources.Load("7knife_a");
}
else if (bodymaterial[7].GetComponent<Renderer>().enabled)
{
if (bodysave == 0)
	knife8textures[0] = (Texture2D)Resources.Load("8knife_a");
else if (bodysave == 1)
	knife8textures[1] = (Texture2D)Resources.Load("8knife_b");
else if (bodysave == 2)
	knife8textures[2] = (Texture2D)Resources.Load("8knife_c");
else if (bodysave == 3)
	knife8textures[3] = (Texture2D)Resources.Load("8knife_d");
else if (bodysave == 4)
	knife8textures[4] = (Texture2D)Resources.Load("8knife_a");
}




// This chain follows the processgrip mapping, where grip slots 7, 8 and 9 read the knife 6, 7 and
// 8 arrays. Only the first match in the chain reloads, and it uses gripsave.
if (gripmaterial[0].GetComponent<Renderer>().enabled)
{
if (gripsave == 0)
	knife1textures[0] = (Texture2D)Resources.Load("1knife_a");
else if (gripsave == 1)
	knife1textures[1] = (Texture2D)Resources.Load("1knife_b");
else if (gripsave == 2)
	knife1textures[2] = (Texture2D)Resources.Load("1knife_c");
else if (gripsave == 3)
	knife1textures[3] = (Texture2D)Resources.Load("1knife_d");
else if (gripsave == 4)
	knife1textures[4] = (Texture2D)Resources.Load("1knife_a");
}
else if (gripmaterial[1].GetComponent<Renderer>().enabled)
{
if (gripsave == 0)
	knife2textures[0] = (Texture2D)Resources.Load("2knife_a");
else if (gripsave == 1)
	knife2textures[1] = (Texture2D)Resources.Load("2knife_b");
else if (gripsave == 2)
	knife2textures[2] = (Texture2D)Resources.Load("2knife_c");
else if (gripsave == 3)
	knife2textures[3] = (Texture2D)Resources.Load("2knife_d");
else if (gripsave == 4)
	knife2textures[4] = (Texture2D)Resources.Load("2knife_a");
}
else if (gripmaterial[2].GetComponent<Renderer>().enabled)
{
if (gripsave == 0)
	knife3textures[0] = (Texture2D)Resources.Load("3knife_a");
else if (gripsave == 1)
	knife3textures[1] = (Texture2D)Resources.Load("3knife_b");
else if (gripsave == 2)
	knife3textures[2] = (Texture2D)Resources.Load("3knife_c");
else if (gripsave == 3)
	knife3textures[3] = (Texture2D)Resources.Load("3knife_d");
else if (gripsave == 4)
	knife3textures[4] = (Texture2D)Resources.Load("3knife_a");
}
else if (gripmaterial[3].GetComponent<Renderer>().enabled)
{
if (gripsave == 0)
	knife4textures[0] = (Texture2D)Resources.Load("4knife_a");
else if (gripsave == 1)
	knife4textures[1] = (Texture2D)Resources.Load("4knife_b");
else if (gripsave == 2)
	knife4textures[2] = (Texture2D)Resources.Load("4knife_c");
else if (gripsave == 3)
	knife4textures[3] = (Texture2D)Resources.Load("4knife_d");
else if (gripsave == 4)
	knife4textures[4] = (Texture2D)Resources.Load("4knife_a");
}
else if (gripmaterial[4].GetComponent<Renderer>().enabled)
{
if (gripsave == 0)
	knife5textures[0] = (Texture2D)Resources.Load("5knife_a");
else if (gripsave == 1)
	knife5textures[1] = (Texture2D)Resources.Load("5knife_b");
else if (gripsave == 2)
	knife5textures[2] = (Texture2D)Resources.Load("5knife_c");
else if (gripsave == 3)
	knife5textures[3] = (Texture2D)Resources.Load("5knife_d");
else if (gripsave == 4)
	knife5textures[4] = (Texture2D)Resources.Load("5knife_a");
}
else if (gripmaterial[7].GetComponent<Renderer>().enabled)
{
if (gripsave == 0)
	knife6textures[0] = (Texture2D)Resources.Load("6knife_a");
else if (gripsave == 1)
	knife6textures[1] = (Texture2D)Resources.Load("6knife_b");
else if (gripsave == 2)
	knife6textures[2] = (Texture2D)Resources.Load("6knife_c");
else if (gripsave == 3)
	knife6textures[3] = (Texture2D)Resources.Load("6knife_d");
else if (gripsave == 4)
	knife6textures[4] = (Texture2D)Resources.Load("6knife_a");
}
else if (gripmaterial[8].GetComponent<Renderer>().enabled)
{
if (gripsave == 0)
	knife7textures[0] = (Texture2D)Resources.Load("7knife_a");
else if (gripsave == 1)
	knife7textures[1] = (Texture2D)Resources.Load("7knife_b");
else if (gripsave == 2)
	knife7textures[2] = (Texture2D)Resources.Load("7knife_c");
else if (gripsave == 3)
	knife7textures[3] = (Texture2D)Resources.Load("7knife_d");
else if (gripsave == 4)
	knife7textures[4] = (Texture2D)Resources.Load("7knife_a");
}
else if (gripmaterial[9].GetComponent<Renderer>().enabled)
{
if (gripsave == 0)
	knife8textures[0] = (Texture2D)Resources.Load("8knife_a");
else if (gripsave == 1)
	knife8textures[1] = (Texture2D)Resources.Load("8knife_b");
else if (gripsave == 2)
	knife8textures[2] = (Texture2D)Resources.Load("8knife_c");
else if (gripsave == 3)
	knife8textures[3] = (Texture2D)Resources.Load("8knife_d");
else if (gripsave == 4)
	knife8textures[4] = (Texture2D)Resources.Load("8knife_a");
}


}



/// <summary>
/// Body slot N takes element val of array N+1, so bodymaterial needs at least eight entries, each
/// with a Renderer. Every array needs an index val.
/// </summary>
public override void processbody(int val)
{

bodymaterial[0].GetComponent<Renderer>().material.mainTexture = knife1textures[val];
bodymaterial[1].GetComponent<Renderer>().material.mainTexture = knife2textures[val];
bodymaterial[2].GetComponent<Renderer>().material.mainTexture = knife3textures[val];
bodymaterial[3].GetComponent<Renderer>().material.mainTexture = knife4textures[val];
bodymaterial[4].GetComponent<Renderer>().material.mainTexture = knife5textures[val];
bodymaterial[5].GetComponent<Renderer>().material.mainTexture = knife6textures[val];
bodymaterial[6].GetComponent<Renderer>().material.mainTexture = knife7textures[val];
bodymaterial[7].GetComponent<Renderer>().material.mainTexture = knife8textures[val];

}



/// <summary>
/// Grip slots 4, 5 and 6 all take the knife 5 array, and slots 7 to 9 take arrays 6 to 8.
/// gripmaterial therefore needs at least ten entries.
/// </summary>
public override void processgrip(int val)
{

gripmaterial[0].GetComponent<Renderer>().material.mainTexture = knife1textures[val];
gripmaterial[1].GetComponent<Renderer>().material.mainTexture = knife2textures[val];
gripmaterial[2].GetComponent<Renderer>().material.mainTexture = knife3textures[val];
gripmaterial[3].GetComponent<Renderer>().material.mainTexture = knife4textures[val];
gripmaterial[4].GetComponent<Renderer>().material.mainTexture = knife5textures[val];
gripmaterial[5].GetComponent<Renderer>().material.mainTexture = knife5textures[val];
gripmaterial[6].GetComponent<Renderer>().material.mainTexture = knife5textures[val];
gripmaterial[7].GetComponent<Renderer>().material.mainTexture = knife6textures[val];
gripmaterial[8].GetComponent<Renderer>().material.mainTexture = knife7textures[val];
gripmaterial[9].GetComponent<Renderer>().material.mainTexture = knife8textures[val];


}



/// <summary>
/// Builds a three-stop gradient across the mesh from the lowest to the highest vertex coordinate.
/// newcolor[2] sits at the low end, newcolor[1] in the middle and newcolor[0] at the high end.
/// newcolor needs at least three entries.
/// </summary>
private void changecolor(GameObject currentobject , Color[] newcolor)
{

// order stays 0, so both passes read the x coordinate. The y and z branches are not taken.
int order = 0;
// The object must have a MeshFilter. The vertex colors are written onto the mesh that this
// property returns.
Mesh msh = currentobject.GetComponent<MeshFilter>().mesh;
Vector3[] verts = msh.vertices;
Color[] colors = new Color[verts.Length];

// The extreme starting values let the first vertex set both min and max.
float min = 99999999;
float max = -99999999;
float val = 0;


// The first pass only finds the coordinate range. The second pass needs that range before it can
// place any vertex on the gradient.
for(int i = 0 ; i < verts.Length ; i++)
	  {
	  if (order == 0)
   		val = verts[i].x;
	  else if (order == 1)
   		val = verts[i].y;   
	  else if (order == 2)
   		val = verts[i].z;

	  if (val > max)
    		max = val;
	  if (val < min)
    		min = val;
	  }

for(int i = 0 ; i < verts.Length ; i++)
	  {
	  if (order == 0)
   		val = verts[i].x;
	  else if (order == 1)
   		val = verts[i].y;   
	  else if (order == 2)
   		val = verts[i].z;


	  // Maps the coordinate into 0 to 1. For example, with x from -2 to 2, a vertex at x = 1 gives
	  // (1 + 2) / 4 = 0.75.
	  float valnew = (val - min) / (max - min);
	  

	  // For the upper half, the blend factor is rescaled from 0.5–1 to 0–1. At 0.75 that gives
	  // 0.75 × 2 − 1 = 0.5, halfway from newcolor[1] to newcolor[0]. Below that, 0.25 gives 0.5,
	  // halfway from newcolor[2] to newcolor[1]. A value of exactly 0.5 takes the lower branch and
	  // lands on newcolor[1].
	  if (valnew > 0.5f)
   		colors[i] = Color.Lerp(newcolor[1] , newcolor[0] , valnew*2-1);
	  else
        	colors[i] = Color.Lerp(newcolor[2] , newcolor[1] , valnew*2);
	      

	  }
// The color array has one entry per vertex, as a mesh color array must. With no vertices, an empty
// array is assigned.
msh.colors = colors;

}



}
