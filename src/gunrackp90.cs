/*
 * Dresses the weapon model on a gun rack by enabling or hiding its part renderers and giving each
 * one a texture. Start picks a path from the loaded scene index. In scene 29 it either restores
 * the saved build with an empty key prefix or applies the default index-0 textures. In scenes 2
 * and 3 it only rescales and turns the model. Startbuild reads the saved texture choices and
 * per-part on/off strings from PlayerPrefs, sets renderer visibility, loads the chosen textures
 * from Resources when not in scene 29, and then assigns textures by the saved indices. Its
 * visibility pass must run before the loading pass, which checks which sight and top rail
 * renderers are enabled.
 */
using UnityEngine;

/// <summary>
/// The part renderer arrays, texture arrays and saved index fields used here are not declared in
/// this class, so they come from gunrackmain; Startbuild overrides a method of that base.
/// </summary>
public class gunrackp90 : gunrackmain
{
    // Use this for initialization
    public void Start()
    {
        // The construct flag chooses between restoring saved choices and showing defaults;
        // PlayerPrefs.GetInt returns 0 for a missing key, so a never-set flag takes the default
        // branch.
        if (Application.loadedLevel == 29 && PlayerPrefs.GetInt("construct") == 1)
        {
            // The empty prefix makes Startbuild read the unprefixed keys, such as "bodymaterial"
            // and "sightsmaterialon".
            Startbuild("");
        }
        else if (Application.loadedLevel == 29)
        {

            // The argument is ignored, since Startbuild1 never reads PlayerPrefs.
            Startbuild1("");
        }

        if (Application.loadedLevel == 2 || Application.loadedLevel == 3)
        {
            // This runs independently of the scene 29 branches; in scenes 2 and 3 no build method
            // is called from Start, so only the transform changes here.
            transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
            // Euler angles are in degrees, so this turns the model 305 degrees about its local
            // vertical axis.
            transform.localEulerAngles = new Vector3(0, 305, 0);
        }
    
    }
    /// <summary>
    /// Gives every part renderer the first texture of its family without changing which renderers
    /// are enabled. Its mapping of parts to texture arrays matches the final assignments in
    /// Startbuild with every index fixed at 0, so each index-0 slot must already hold a texture.
    /// </summary>
    public void Startbuild1(string racknumber)
    {
        bodymaterial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
        bodymaterial[1].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
        bodymaterial[2].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
        // Sight renderer 0 takes the thermal texture, while sight renderers 1 to 4 take the
        // ordinary sights texture.
        sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = thermaltextures[0];
        sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
        sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
        sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
        sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
        // The magazine shares the body texture array.
        magazinematerial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
        siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
        toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
        // The ten top rail renderers form pairs that repeat after five: 0 and 5 use the body
        // textures, 1 and 6 the vector barrel textures, 2 and 7 the mp5 part textures, and 3, 4, 8
        // and 9 the ak textures.
        toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = vectorbarrel[0];
        toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[0];
        toprailmaterial[3].GetComponent<Renderer>().material.mainTexture = aktextures[0];
        toprailmaterial[4].GetComponent<Renderer>().material.mainTexture = aktextures[0];
        toprailmaterial[5].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
        toprailmaterial[6].GetComponent<Renderer>().material.mainTexture = vectorbarrel[0];
        toprailmaterial[7].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[0];
        toprailmaterial[8].GetComponent<Renderer>().material.mainTexture = aktextures[0];
        toprailmaterial[9].GetComponent<Renderer>().material.mainTexture = aktextures[0];
        barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = vectorbarrel[0];
        barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = vectorbarrel[0];
    }
    /// <summary>
    /// Restores a saved build whose PlayerPrefs keys start with racknumber. It first sets
    /// visibility from the on/off strings. Outside scene 29 it then loads only the texture each
    /// part family needs. Finally it points every renderer at the texture slot named by its saved
    /// index.
    /// </summary>
    public override void Startbuild(string racknumber)
    {
        // Each saved value is an index into a texture array and is 0 when the key is missing,
        // which selects the first texture of every family. These indices must lie inside each
        // texture array, because the final assignments index the arrays with them directly.
        bodysave = PlayerPrefs.GetInt(racknumber + "bodymaterial");
        buttstocksave = PlayerPrefs.GetInt(racknumber + "buttstockmaterial");
        magazinesave = PlayerPrefs.GetInt(racknumber + "magazinematerial");
        bottomrailsave = PlayerPrefs.GetInt(racknumber + "bottomrailmaterial");
        sightssave = PlayerPrefs.GetInt(racknumber + "sightsmaterial");
        siderailsave = PlayerPrefs.GetInt(racknumber + "siderailmaterial");
        toprailsave = PlayerPrefs.GetInt(racknumber + "toprailmaterial");
        barrelsave = PlayerPrefs.GetInt(racknumber + "barrelmaterial");
        // Pads the sight on/off string when it is shorter than the number of sight renderers. It
        // appends "0" until the string is as long as the sight renderer array.
        while (PlayerPrefs.GetString(racknumber + "sightsmaterialon").Length < sightsmaterial.Length)
        {
            // Writing the padded string back saves it, so the Substring call on sights in the loop
            // below finds a character for every sight renderer.
            PlayerPrefs.SetString(racknumber + "sightsmaterialon", "" + PlayerPrefs.GetString(racknumber + "sightsmaterialon") + "0");
        }

        // One pass walks index i across all part arrays at once. Each array is visited only while
        // i is below its length and its entry is not null, and nothing past index 42 is visited.
        for (int i = 0; i < 43; i++)
        {

            if (i < magazinematerial.Length && null != magazinematerial[i])
            {
                // Character i of the on string switches renderer i: "1" enables it and any other
                // character disables it. PadRight counts missing characters as "0", so with the
                // string "101" at i = 4 the padded text is "10100" and renderer 4 is hidden.
                if ((PlayerPrefs.GetString(racknumber + "magazinematerialon")).PadRight(i + 1, '0').Substring(i, 1) == "1")
                {
                    magazinematerial[i].GetComponent<Renderer>().enabled = true;

                }
                else
                {
                    magazinematerial[i].GetComponent<Renderer>().enabled = false;
                }
            }

            if (i < sightsmaterial.Length && null != sightsmaterial[i])
            {
                // No padding is needed here because the string was lengthened to the sight
                // renderer count before the loop.
                if ((PlayerPrefs.GetString(racknumber + "sightsmaterialon")).Substring(i, 1) == "1")
                {
                    sightsmaterial[i].GetComponent<Renderer>().enabled = true;
                    // Because i rises, sightsnumber ends as the highest enabled sight index: with
                    // "01010" it becomes 3. If no sight is enabled it keeps its earlier value.
                    sightsnumber = i;

                }
                else
                {
                    sightsmaterial[i].GetComponent<Renderer>().enabled = false;
                }
            }
            if (i < siderailmaterial.Length && null != siderailmaterial[i])
            {
                if ((PlayerPrefs.GetString(racknumber + "siderailmaterialon")).PadRight(i + 1, '0').Substring(i, 1) == "1")
                {
                    siderailmaterial[i].GetComponent<Renderer>().enabled = true;

                }
                else
                {
                    siderailmaterial[i].GetComponent<Renderer>().enabled = false;
                }
            }
            if (i < toprailmaterial.Length && null != toprailmaterial[i])
            {
                if ((PlayerPrefs.GetString(racknumber + "toprailmaterialon")).PadRight(i + 1, '0').Substring(i, 1) == "1")
                {
                    toprailmaterial[i].GetComponent<Renderer>().enabled = true;

                }
                else
                {
                    toprailmaterial[i].GetComponent<Renderer>().enabled = false;
                }
            }
            if (i < barrelmaterial.Length && null != barrelmaterial[i])
            {
                if ((PlayerPrefs.GetString(racknumber + "barrelmaterialon")).PadRight(i + 1, '0').Substring(i, 1) == "1")
                {
                    barrelmaterial[i].GetComponent<Renderer>().enabled = true;

                }
                else
                {
                    barrelmaterial[i].GetComponent<Renderer>().enabled = false;
                }
            }
           
        }
     
        // In scene 29 nothing is loaded, so the assignments at the end use whatever the texture
        // arrays already hold.
        if (Application.loadedLevel != 29)
        {
            // Each family loads only the one texture that the saved index picks, into the slot of
            // that same index, so save value 2 fills bodytextures[2] with "p90c". A value outside
            // 0 to 4 loads nothing.
            if (bodysave == 0)
            {
                bodytextures[0] = (Texture2D)Resources.Load("p90a");
            }
            else if (bodysave == 1)
            {
                bodytextures[1] = (Texture2D)Resources.Load("p90b");
            }
            else if (bodysave == 2)
            {
                bodytextures[2] = (Texture2D)Resources.Load("p90c");
            }
            else if (bodysave == 3)
            {
                bodytextures[3] = (Texture2D)Resources.Load("p90d");
            }
            else if (bodysave == 4)
            {
                bodytextures[4] = (Texture2D)Resources.Load("p90e");
            }
            // The magazine also draws from the body array, so this may load a second body slot
            // when its index differs from the body index.
            if (magazinesave == 0)
            {
                bodytextures[0] = (Texture2D)Resources.Load("p90a");
            }
            else if (magazinesave == 1)
            {
                bodytextures[1] = (Texture2D)Resources.Load("p90b");
            }
            else if (magazinesave == 2)
            {
                bodytextures[2] = (Texture2D)Resources.Load("p90c");
            }
            else if (magazinesave == 3)
            {
                bodytextures[3] = (Texture2D)Resources.Load("p90d");
            }
            else if (magazinesave == 4)
            {
                bodytextures[4] = (Texture2D)Resources.Load("p90e");
            }
            // Visibility set in the loop above decides which sights texture is loaded. Any enabled
            // ordinary sight loads into sightstextures, and the thermal array is loaded only when
            // none of those is on but renderer 0 is. Both arrays use the same sightssave index.
            if (sightsmaterial[1].GetComponent<Renderer>().enabled || sightsmaterial[2].GetComponent<Renderer>().enabled || sightsmaterial[3].GetComponent<Renderer>().enabled || sightsmaterial[4].GetComponent<Renderer>().enabled)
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
            else if (sightsmaterial[0].GetComponent<Renderer>().enabled)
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
            // Only the first top rail family with an enabled renderer in either of its paired
            // slots gets a texture loaded. The order is vector barrel, mp5 parts, body, then ak,
            // so if slots 1 and 3 are both on, only vectorbarrel is filled.
            if (toprailmaterial[1].GetComponent<Renderer>().enabled || toprailmaterial[6].GetComponent<Renderer>().enabled)
            {
                if (toprailsave == 0)
                {
                    vectorbarrel[0] = (Texture2D)Resources.Load("vector_barrel_a");
                }
                else if (toprailsave == 1)
                {
                    vectorbarrel[1] = (Texture2D)Resources.Load("vector_barrel_b");
                }
                else if (toprailsave == 2)
                {
                    vectorbarrel[2] = (Texture2D)Resources.Load("vector_barrel_c");
                }
                else if (toprailsave == 3)
                {
                    vectorbarrel[3] = (Texture2D)Resources.Load("vector_barrel_d");
                }
                else if (toprailsave == 4)
                {
                    vectorbarrel[4] = (Texture2D)Resources.Load("vector_barrel_e");
                }
            }
            else if (toprailmaterial[2].GetComponent<Renderer>().enabled || toprailmaterial[7].GetComponent<Renderer>().enabled)
            {
                if (toprailsave == 0)
                {
                    mp5parts2textures[0] = (Texture2D)Resources.Load("mp5_parts2a");
                }
                else if (toprailsave == 1)
                {
                    mp5parts2textures[1] = (Texture2D)Resources.Load("mp5_parts2b");
                }
                else if (toprailsave == 2)
                {
                    mp5parts2textures[2] = (Texture2D)Resources.Load("mp5_parts2c");
                }
                else if (toprailsave == 3)
                {
                    mp5parts2textures[3] = (Texture2D)Resources.Load("mp5_parts2d");
                }
                else if (toprailsave == 4)
                {
                    mp5parts2textures[4] = (Texture2D)Resources.Load("mp5_parts2e");
                }
            }
            else if (toprailmaterial[0].GetComponent<Renderer>().enabled || toprailmaterial[5].GetComponent<Renderer>().enabled)
            {
                // This branch may fill a different body slot than the body and magazine indices
                // chose, because it uses toprailsave.
                if (toprailsave == 0)
                {
                    bodytextures[0] = (Texture2D)Resources.Load("p90a");
                }
                else if (toprailsave == 1)
                {
                    bodytextures[1] = (Texture2D)Resources.Load("p90b");
                }
                else if (toprailsave == 2)
                {
                    bodytextures[2] = (Texture2D)Resources.Load("p90c");
                }
                else if (toprailsave == 3)
                {
                    bodytextures[3] = (Texture2D)Resources.Load("p90d");
                }
                else if (toprailsave == 4)
                {
                    bodytextures[4] = (Texture2D)Resources.Load("p90e");
                }
            }
            else if (toprailmaterial[3].GetComponent<Renderer>().enabled || toprailmaterial[4].GetComponent<Renderer>().enabled || toprailmaterial[8].GetComponent<Renderer>().enabled || toprailmaterial[9].GetComponent<Renderer>().enabled)
            {                
                if (toprailsave == 0)
                {
                    aktextures[0] = (Texture2D)Resources.Load("ak4_a");
                }
                else if (toprailsave == 1)
                {
                    aktextures[1] = (Texture2D)Resources.Load("ak4_b");
                }
                else if (toprailsave == 2)
                {
                    aktextures[2] = (Texture2D)Resources.Load("ak4_c");
                }
                else if (toprailsave == 3)
                {
                    aktextures[3] = (Texture2D)Resources.Load("ak4_d");
                }
                else if (toprailsave == 4)
                {
                    aktextures[4] = (Texture2D)Resources.Load("ak4_e");
                }
            }
            // The barrel uses the vector barrel array with its own index, so together with the top
            // rail branch above, up to two of its slots can be filled.
            if (barrelsave == 0)
            {
                vectorbarrel[0] = (Texture2D)Resources.Load("vector_barrel_a");
            }
            else if (barrelsave == 1)
            {
                vectorbarrel[1] = (Texture2D)Resources.Load("vector_barrel_b");
            }
            else if (barrelsave == 2)
            {
                vectorbarrel[2] = (Texture2D)Resources.Load("vector_barrel_c");
            }
            else if (barrelsave == 3)
            {
                vectorbarrel[3] = (Texture2D)Resources.Load("vector_barrel_d");
            }
            else if (barrelsave == 4)
            {
                vectorbarrel[4] = (Texture2D)Resources.Load("vector_barrel_e");
            }
        }

        // Every renderer gets a texture here, enabled or not, from the slot of its saved index;
        // slots not loaded in this call keep their previous content.
        bodymaterial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[bodysave];
        bodymaterial[1].GetComponent<Renderer>().material.mainTexture = bodytextures[bodysave];
        bodymaterial[2].GetComponent<Renderer>().material.mainTexture = bodytextures[bodysave];
        // Both sights arrays are indexed by sightssave, whichever one was loaded above.
        sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = thermaltextures[sightssave];
        sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
        sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
        sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
        sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
        magazinematerial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[magazinesave];
        siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
        // All ten top rail renderers share toprailsave; for example, with toprailsave 2, renderers
        // 3, 4, 8 and 9 take aktextures[2] and renderers 1 and 6 take vectorbarrel[2].
        toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[toprailsave];
        toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = vectorbarrel[toprailsave];
        toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[toprailsave];
        toprailmaterial[3].GetComponent<Renderer>().material.mainTexture = aktextures[toprailsave];
        toprailmaterial[4].GetComponent<Renderer>().material.mainTexture = aktextures[toprailsave];
        toprailmaterial[5].GetComponent<Renderer>().material.mainTexture = bodytextures[toprailsave];
        toprailmaterial[6].GetComponent<Renderer>().material.mainTexture = vectorbarrel[toprailsave];
        toprailmaterial[7].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[toprailsave];
        toprailmaterial[8].GetComponent<Renderer>().material.mainTexture = aktextures[toprailsave];
        toprailmaterial[9].GetComponent<Renderer>().material.mainTexture = aktextures[toprailsave];
        // These two renderers read vectorbarrel through barrelsave, while top rail renderers 1 and
        // 6 read the same array through toprailsave.
        barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = vectorbarrel[barrelsave];
        barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = vectorbarrel[barrelsave];
    }
}
