/*
 * Dresses one gun model on a rack by switching its part renderers on or off and giving each part a
 * texture. Start picks a path from the loaded scene. At build index 15 it either rebuilds from
 * saved PlayerPrefs through Startbuild or applies the first texture of every set through
 * Startbuild1, and in three named scenes it sets the model's scale and yaw. Startbuild reads
 * per-part integer choices and '0'/'1' visibility strings under keys prefixed by its argument, and
 * shows or hides each renderer. Outside index 15 it then loads textures from Resources into the
 * slots the saved choices point at, assigns them, and turns on extra renderers or whole
 * hierarchies for the visible magazine in certain scenes.
 */
using UnityEngine;

/// <summary>
/// Every part array, texture array and save field used here without a declaration is inherited from
/// gunrackmain; only chainparts is declared in this class.
/// </summary>
public class gunrackpara : gunrackmain {
    /// <summary>
    /// Renderers switched on one by one, indices 0 through 21, when magazine part 3 is visible at
    /// build index 2 or 3, so those scenes need at least 22 entries here.
    /// </summary>
    public Renderer[] chainparts;
	
	/// <summary>
	/// Unity calls this once before the first frame. At build index 15 the "construct" flag chooses
	/// the saved build when it is 1 and the default build for any other value, including a missing
	/// key, which reads as 0. In every other scene neither build runs here, and the parts are left
	/// as they are.
	/// </summary>
	void Start ()
    {
        // Both calls pass an empty prefix, so the keys read are the bare names such as
        // "bodymaterial". Because the level is 15 on this path, Startbuild skips its Resources
        // loading and assigns the textures the arrays already hold.
        if (Application.loadedLevel == (15) && PlayerPrefs.GetInt("construct") == 1)
        {
            Startbuild("");
        }
        else if(Application.loadedLevel == 15){
           Startbuild1("");
        }

        // The transform changes run after the build and touch only this object's local scale and
        // rotation. In "shootgunpara" the model is scaled to 1.5 on each axis and turned to a yaw
        // of -90 degrees. The load and save scenes use unit scale and a yaw of 315 degrees, and
        // other scenes keep the transform set in the scene.
        if (Application.loadedLevelName == "shootgunpara"){
            this.transform.localScale = new Vector3(1.5f,1.5f,1.5f); 
            this.transform.localEulerAngles= new Vector3(0,-90,0); 
        }
        if (Application.loadedLevelName == "loadgun" || Application.loadedLevelName == "savegun" )
        {
            this.transform.localScale = new Vector3(1f,1f,1f);
            this.transform.localEulerAngles= new Vector3(0,315,0); 
        }
	}
    /// <summary>
    /// Applies the first texture (index 0) of each set to every part without touching visibility or
    /// PlayerPrefs; the racknumber argument is never read. The part-to-set pairing matches the one
    /// Startbuild uses. Every indexed element must exist and hold a GameObject with a Renderer, or
    /// the call stops with an exception at that element and later parts keep their old textures.
    /// </summary>
    public void Startbuild1(string racknumber)
    {
        // The two front parts use the m2492 set, the same set that buttstock part 4 uses a few
        // steps below, while buttstock parts 0 to 3 use m2491.
        frontmaterial[0].GetComponent<Renderer>().material.mainTexture = m2492textures[0];
        frontmaterial[1].GetComponent<Renderer>().material.mainTexture = m2492textures[0];

        bodymaterial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
        bodymaterial[1].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
        bodymaterial[2].GetComponent<Renderer>().material.mainTexture = bodytextures[0];

        buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = m2491textures[0];
        buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = m2491textures[0];
        buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = m2491textures[0];
        buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = m2491textures[0];
        buttstockmaterial[4].GetComponent<Renderer>().material.mainTexture = m2492textures[0];

        // Sights part 3 takes the body set and part 6 the thermal set. Part 4 is given no texture
        // here or in Startbuild, so it keeps whatever texture it already has.
        sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
        sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
        sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
        sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
        sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
        sightsmaterial[6].GetComponent<Renderer>().material.mainTexture = thermaltextures[0];

        // Magazine parts 1 and 3 share the barrel set with the barrel parts, and part 2 uses the
        // drum set.
        magazinematerial[0].GetComponent<Renderer>().material.mainTexture = magazinetextures[0];
        magazinematerial[1].GetComponent<Renderer>().material.mainTexture = barreltextures[0];
        magazinematerial[2].GetComponent<Renderer>().material.mainTexture = drumtextures[0];
        magazinematerial[3].GetComponent<Renderer>().material.mainTexture = barreltextures[0];

        // Bottom rail slots 2, 14, 26 and 38, every twelfth slot from 2, use the grip set, and the
        // other 44 of the 48 slots use the rail set. Those same four slots decide whether
        // Startbuild loads grip or rail textures.
        bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = griptextures[0];
        bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = griptextures[0];
        bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[17].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[18].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[19].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[20].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[21].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[22].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[23].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[24].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[25].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[26].GetComponent<Renderer>().material.mainTexture = griptextures[0];
        bottomrailmaterial[27].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[28].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[29].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[30].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[31].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[32].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[33].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[34].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[35].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[36].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[37].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[38].GetComponent<Renderer>().material.mainTexture = griptextures[0];
        bottomrailmaterial[39].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[40].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[41].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[42].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[43].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[44].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[45].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[46].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[47].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];

        // Handguard part 4 has its own set, h5textures, while parts 0 to 3 share
        // handguardtextures.
        handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = handguardtextures[0];
        handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = handguardtextures[0];
        handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = handguardtextures[0];
        handguardmaterial[3].GetComponent<Renderer>().material.mainTexture = handguardtextures[0];
        handguardmaterial[4].GetComponent<Renderer>().material.mainTexture = h5textures[0];

        // Each of the 25 side rail parts and, below, each of the 16 top rail parts gets one
        // texture. These counts match the lengths that Startbuild pads the side and top rail
        // visibility strings to.
        siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[6].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[7].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[8].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[9].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[10].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[11].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[12].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[13].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[14].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[15].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[16].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[17].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[18].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[19].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[20].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[21].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[22].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[23].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[24].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];

        toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
        toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
        toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
        toprailmaterial[3].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
        toprailmaterial[4].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
        toprailmaterial[5].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
        toprailmaterial[6].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
        toprailmaterial[7].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
        toprailmaterial[8].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
        toprailmaterial[9].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
        toprailmaterial[10].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
        toprailmaterial[11].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
        toprailmaterial[12].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
        toprailmaterial[13].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
        toprailmaterial[14].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];
        toprailmaterial[15].GetComponent<Renderer>().material.mainTexture = toprailtextures[0];

        // Barrel part 2 uses intervbarreltextures, and parts 0 and 1 use the barrel set that
        // magazine parts 1 and 3 also read.
        barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = barreltextures[0];
        barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = barreltextures[0];
        barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = intervbarreltextures[0];
    }
    /// <summary>
    /// Rebuilds the saved look of one gun from PlayerPrefs keys that all begin with racknumber, so
    /// each prefix keeps its own configuration. The work runs in three steps that must stay in this
    /// order: read the choices and set renderer visibility, load textures for the visible variants,
    /// then assign textures and switch on scene extras. It also writes to PlayerPrefs when it pads
    /// visibility strings, so calling it can change the saved data.
    /// </summary>
    public override void Startbuild(string racknumber)
    {
        // Each save is an index into the matching texture arrays, and a missing key reads as 0, so
        // an unsaved gun gets the first texture of each set. Only values 0 to 4 load from
        // Resources below. Every value, loaded or not, is later used as an array index, so it must
        // stay below each array's length.
        bodysave = PlayerPrefs.GetInt(racknumber + "bodymaterial");
        buttstocksave = PlayerPrefs.GetInt(racknumber + "buttstockmaterial");
        handguardsave = PlayerPrefs.GetInt(racknumber + "handguardmaterial");
        magazinesave = PlayerPrefs.GetInt(racknumber + "magazinematerial");
        bottomrailsave = PlayerPrefs.GetInt(racknumber + "bottomrailmaterial");
        sightssave = PlayerPrefs.GetInt(racknumber + "sightsmaterial");
        siderailsave = PlayerPrefs.GetInt(racknumber + "siderailmaterial");
        toprailsave = PlayerPrefs.GetInt(racknumber + "toprailmaterial");
        barrelsave = PlayerPrefs.GetInt(racknumber + "barrelmaterial");
        frontsave = PlayerPrefs.GetInt(racknumber + "frontmaterial");

        // Each "...on" string holds one character per part, and '1' means visible. Short strings
        // get padded with '0' (hidden). Sights grows until it is as long as the array. Example:
        // with 7 sights and a 5-character string, two "0"s make it 7.
        while (PlayerPrefs.GetString(racknumber + "sightsmaterialon").Length < sightsmaterial.Length)
        {
            PlayerPrefs.SetString(racknumber + "sightsmaterialon", "" + PlayerPrefs.GetString(racknumber + "sightsmaterialon") + "0");
        }
        // One pass over indices 0 to 47 covers every part group; 48 is the bottom rail count, the
        // largest group. Each group has its own bound, so shorter arrays are skipped past their
        // end. Front and barrel use fixed bounds of 2 and 3 instead of their array lengths, so
        // those arrays must have at least that many entries.
        for (int i = 0; i < 48; i++)
        {
            // PadRight(i + 1, '0') makes the string at least i + 1 long, so Substring(i, 1) never
            // runs past its end, and a missing character counts as '0' and hides the part.
            // Example: "1" with i = 1 pads to "10", the character is '0', and front part 1 is
            // hidden. Null entries are skipped and keep their current state.
            if (((i) < 2) && ((null) != (frontmaterial[i])))
            {
                if ((PlayerPrefs.GetString(racknumber + "frontmaterialon")).PadRight(i + 1, '0').Substring(i, 1) == "1")
                {
                    frontmaterial[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    frontmaterial[i].GetComponent<Renderer>().enabled = false;
                }
            }
            // Buttstock, handguard, magazine, bottom rail, sights, side rail and top rail are
            // bounded by their own lengths, so any length up to 48 works. An entry past index 47
            // would never be visited and would keep its current visibility.
            if (((i) < (buttstockmaterial.Length)) && ((null) != (buttstockmaterial[i])))
            {
                if ((PlayerPrefs.GetString(racknumber + "buttstockmaterialon")).PadRight(i + 1, '0').Substring(i, 1) == "1")
                {
                    buttstockmaterial[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    buttstockmaterial[i].GetComponent<Renderer>().enabled = false;
                }
            }
            // A handguard string saved with 4 characters is stretched to 5 by appending a hidden
            // flag, matching the 5 handguard parts. The check runs on every pass, but once the
            // string is 5 long it no longer matches, so the append happens only once and is kept
            // in PlayerPrefs.
            if ((PlayerPrefs.GetString(racknumber + "handguardmaterialon")).Length == 4)
            {
                PlayerPrefs.SetString(racknumber + "handguardmaterialon", "" + PlayerPrefs.GetString(racknumber + "handguardmaterialon") + "0");
            }
            if (((i) < (handguardmaterial.Length)) && ((null) != (handguardmaterial[i])))
            {
                if ((PlayerPrefs.GetString(racknumber + "handguardmaterialon")).PadRight(i + 1, '0').Substring(i, 1) == "1")
                {
                    handguardmaterial[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    handguardmaterial[i].GetComponent<Renderer>().enabled = false;
                }
            }
            if (((i) < (magazinematerial.Length)) && ((null) != (magazinematerial[i])))
            {
                if ((PlayerPrefs.GetString(racknumber + "magazinematerialon")).PadRight(i + 1, '0').Substring(i, 1) == "1")
                {
                    magazinematerial[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    magazinematerial[i].GetComponent<Renderer>().enabled = false;
                }
            }
            // A 36-character bottom rail string gets 12 hidden flags appended, reaching 48. Short
            // strings of any other length are not rewritten, but PadRight still reads their
            // missing tail as hidden.
            if ((PlayerPrefs.GetString(racknumber + "bottomrailmaterialon")).Length == 36)
            {
                PlayerPrefs.SetString(racknumber + "bottomrailmaterialon", "" + PlayerPrefs.GetString(racknumber + "bottomrailmaterialon") + "000000000000");
            }
            if (((i) < (bottomrailmaterial.Length)) && ((null) != (bottomrailmaterial[i])))
            {
                if ((PlayerPrefs.GetString(racknumber + "bottomrailmaterialon")).PadRight(i + 1, '0').Substring(i, 1) == "1")
                {
                    bottomrailmaterial[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
                }
            }
            // sightsnumber ends as the highest index whose flag is '1'. With flags "0101000" it is
            // set to 1 and then to 3. If no sight is visible, it keeps the value it had before
            // this call.
            if (((i) < (sightsmaterial.Length)) && ((null) != (sightsmaterial[i])))
            {
                if ((PlayerPrefs.GetString(racknumber + "sightsmaterialon")).PadRight(i + 1, '0').Substring(i, 1) == "1")
                {
                    sightsmaterial[i].GetComponent<Renderer>().enabled = true;
                    sightsnumber = i;
                }
                else
                {
                    sightsmaterial[i].GetComponent<Renderer>().enabled = false;
                }
            }
            // Side rail strings of exactly 20 characters grow to 25, and top rail strings of
            // exactly 12 grow to 16, the part counts of those groups.
            if ((PlayerPrefs.GetString(racknumber + "siderailmaterialon")).Length == 20)
            {
                PlayerPrefs.SetString(racknumber + "siderailmaterialon", "" + PlayerPrefs.GetString(racknumber + "siderailmaterialon") + "00000");
            }
            if (((i) < (siderailmaterial.Length)) && ((null) != (siderailmaterial[i])))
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
            if ((PlayerPrefs.GetString(racknumber + "toprailmaterialon")).Length == 12)
            {
                PlayerPrefs.SetString(racknumber + "toprailmaterialon", "" + PlayerPrefs.GetString(racknumber + "toprailmaterialon") + "0000");
            }
            if (((i) < (toprailmaterial.Length)) && ((null) != (toprailmaterial[i])))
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
            // Barrel visibility reads up to 3 flags whatever the array's length, so barrelmaterial
            // must have at least 3 entries or indexing throws.
            if (((i) < (3)) && ((null) != (barrelmaterial[i])))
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
        // Resources loading happens only outside build index 15. At 15, which is the case when
        // Start calls this, the arrays must already hold a texture at each saved index. Each block
        // loads only the slot named by the save: bodysave = 2 stores "m249body_c" in
        // bodytextures[2] and leaves the other slots alone. Where a group has variants, the
        // renderer flags set above decide which array is loaded.
        if (Application.loadedLevel != (15))
        {
            if (bodysave == 0)
            {
                bodytextures[0] = (Texture2D)Resources.Load("m249body_a");
            }
            else if (bodysave == 1)
            {
                bodytextures[1] = (Texture2D)Resources.Load("m249body_b");
            }
            else if (bodysave == 2)
            {
                bodytextures[2] = (Texture2D)Resources.Load("m249body_c");
            }
            else if (bodysave == 3)
            {
                bodytextures[3] = (Texture2D)Resources.Load("m249body_d");
            }
            else if (bodysave == 4)
            {
                bodytextures[4] = (Texture2D)Resources.Load("m249body_e");
            }

            // The buttstock choice follows which buttstock part is visible: with part 4 shown it
            // goes to m2492textures, and otherwise to m2491textures. Only one of the two arrays is
            // loaded, yet the assignment step reads both, so the other keeps whatever it held at
            // that index.
            if (buttstockmaterial[4].GetComponent<Renderer>().enabled)
            {
                if (buttstocksave == 0)
                {
                    m2492textures[0] = (Texture2D)Resources.Load("m249_2a");
                }
                else if (buttstocksave == 1)
                {
                    m2492textures[1] = (Texture2D)Resources.Load("m249_2b");
                }
                else if (buttstocksave == 2)
                {
                    m2492textures[2] = (Texture2D)Resources.Load("m249_2c");
                }
                else if (buttstocksave == 3)
                {
                    m2492textures[3] = (Texture2D)Resources.Load("m249_2d");
                }
                else if (buttstocksave == 4)
                {
                    m2492textures[4] = (Texture2D)Resources.Load("m249_2e");
                }
            }
            else
            {
                if (buttstocksave == 0)
                {
                    m2491textures[0] = (Texture2D)Resources.Load("m249_1a");
                }
                else if (buttstocksave == 1)
                {
                    m2491textures[1] = (Texture2D)Resources.Load("m249_1b");
                }
                else if (buttstocksave == 2)
                {
                    m2491textures[2] = (Texture2D)Resources.Load("m249_1c");
                }
                else if (buttstocksave == 3)
                {
                    m2491textures[3] = (Texture2D)Resources.Load("m249_1d");
                }
                else if (buttstocksave == 4)
                {
                    m2491textures[4] = (Texture2D)Resources.Load("m249_1e");
                }
            }
            // The front parts read m2492textures, the array buttstock part 4 also uses. When
            // frontsave equals buttstocksave, this block and the buttstock block write the same
            // slot.
            if (frontsave == 0)
            {
                m2492textures[0] = (Texture2D)Resources.Load("m249_1a");
            }
            else if (frontsave == 1)
            {
                m2492textures[1] = (Texture2D)Resources.Load("m249_1b");
            }
            else if (frontsave == 2)
            {
                m2492textures[2] = (Texture2D)Resources.Load("m249_1c");
            }
            else if (frontsave == 3)
            {
                m2492textures[3] = (Texture2D)Resources.Load("m249_1d");
            }
            else if (frontsave == 4)
            {
                m2492textures[4] = (Texture2D)Resources.Load("m249_1e");
            }

            // Sights choose a set by visible variant in priority order: part 3 loads the body set,
            // else part 6 loads the thermal set, else the sights set is loaded. If parts 3 and 6
            // are both visible, only bodytextures is loaded. The slot written is sightssave, so it
            // can differ from the slot bodysave filled.
            if (sightsmaterial[3].GetComponent<Renderer>().enabled)
            {
                if (sightssave == 0)
                {
                    bodytextures[0] = (Texture2D)Resources.Load("m249body_a");
                }
                else if (sightssave == 1)
                {
                    bodytextures[1] = (Texture2D)Resources.Load("m249body_b");
                }
                else if (sightssave == 2)
                {
                    bodytextures[2] = (Texture2D)Resources.Load("m249body_c");
                }
                else if (sightssave == 3)
                {
                    bodytextures[3] = (Texture2D)Resources.Load("m249body_d");
                }
                else if (sightssave == 4)
                {
                    bodytextures[4] = (Texture2D)Resources.Load("m249body_e");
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

            // Magazine priority is part 1 or 3 for the barrel set, else part 2 for the drum set,
            // else part 0 for the magazine set. If no magazine part is visible, nothing is loaded
            // for this group.
            if (magazinematerial[1].GetComponent<Renderer>().enabled || magazinematerial[3].GetComponent<Renderer>().enabled)
            {
                if (magazinesave == 0)
                {
                    barreltextures[0] = (Texture2D)Resources.Load("barrel_mag_a");
                }
                else if (magazinesave == 1)
                {
                    barreltextures[1] = (Texture2D)Resources.Load("barrel_mag_b");
                }
                else if (magazinesave == 2)
                {
                    barreltextures[2] = (Texture2D)Resources.Load("barrel_mag_c");
                }
                else if (magazinesave == 3)
                {
                    barreltextures[3] = (Texture2D)Resources.Load("barrel_mag_d");
                }
                else if (magazinesave == 4)
                {
                    barreltextures[4] = (Texture2D)Resources.Load("barrel_mag_e");
                }
            }
            else if (magazinematerial[2].GetComponent<Renderer>().enabled)
            {
                if (magazinesave == 0)
                {
                    drumtextures[0] = (Texture2D)Resources.Load("drummag_a");
                }
                else if (magazinesave == 1)
                {
                    drumtextures[1] = (Texture2D)Resources.Load("drummag_b");
                }
                else if (magazinesave == 2)
                {
                    drumtextures[2] = (Texture2D)Resources.Load("drummag_c");
                }
                else if (magazinesave == 3)
                {
                    drumtextures[3] = (Texture2D)Resources.Load("drummag_d");
                }
                else if (magazinesave == 4)
                {
                    drumtextures[4] = (Texture2D)Resources.Load("drummag_e");
                }
            }
            else if (magazinematerial[0].GetComponent<Renderer>().enabled)
            {
                if (magazinesave == 0)
                {
                    magazinetextures[0] = (Texture2D)Resources.Load("magazine_a");
                }
                else if (magazinesave == 1)
                {
                    magazinetextures[1] = (Texture2D)Resources.Load("magazine_b");
                }
                else if (magazinesave == 2)
                {
                    magazinetextures[2] = (Texture2D)Resources.Load("magazine_c");
                }
                else if (magazinesave == 3)
                {
                    magazinetextures[3] = (Texture2D)Resources.Load("magazine_d");
                }
                else if (magazinesave == 4)
                {
                    magazinetextures[4] = (Texture2D)Resources.Load("magazine_e");
                }
            }
            // Handguard part 4 takes priority and loads the n_m249 set into h5textures. Otherwise
            // any visible part 0 to 3 loads the m249_2 set into handguardtextures. With no
            // handguard part visible, neither array is loaded.
            if (handguardmaterial[4].GetComponent<Renderer>().enabled)
            {
                if (handguardsave == 0)
                {
                    h5textures[0] = (Texture2D)Resources.Load("n_m249_a");
                }
                else if (handguardsave == 1)
                {
                    h5textures[1] = (Texture2D)Resources.Load("n_m249_b");
                }
                else if (handguardsave == 2)
                {
                    h5textures[2] = (Texture2D)Resources.Load("n_m249_c");
                }
                else if (handguardsave == 3)
                {
                    h5textures[3] = (Texture2D)Resources.Load("n_m249_d");
                }
                else if (handguardsave == 4)
                {
                    h5textures[4] = (Texture2D)Resources.Load("n_m249_e");
                }
            }
            else if (handguardmaterial[0].GetComponent<Renderer>().enabled || handguardmaterial[1].GetComponent<Renderer>().enabled || handguardmaterial[2].GetComponent<Renderer>().enabled || handguardmaterial[3].GetComponent<Renderer>().enabled)
            {
                if (handguardsave == 0)
                {
                    handguardtextures[0] = (Texture2D)Resources.Load("m249_2a");
                }
                else if (handguardsave == 1)
                {
                    handguardtextures[1] = (Texture2D)Resources.Load("m249_2b");
                }
                else if (handguardsave == 2)
                {
                    handguardtextures[2] = (Texture2D)Resources.Load("m249_2c");
                }
                else if (handguardsave == 3)
                {
                    handguardtextures[3] = (Texture2D)Resources.Load("m249_2d");
                }
                else if (handguardsave == 4)
                {
                    handguardtextures[4] = (Texture2D)Resources.Load("m249_2e");
                }
            }


            // Top and side rails load the same resource names into separate arrays, each at its
            // own saved index. Both always load, since these groups have no variants to choose
            // between.
            if (toprailsave == 0)
            {
                toprailtextures[0] = (Texture2D)Resources.Load("side_Top_rail_a");
            }
            else if (toprailsave == 1)
            {
                toprailtextures[1] = (Texture2D)Resources.Load("side_Top_rail_b");
            }
            else if (toprailsave == 2)
            {
                toprailtextures[2] = (Texture2D)Resources.Load("side_Top_rail_c");
            }
            else if (toprailsave == 3)
            {
                toprailtextures[3] = (Texture2D)Resources.Load("side_Top_rail_d");
            }
            else if (toprailsave == 4)
            {
                toprailtextures[4] = (Texture2D)Resources.Load("side_Top_rail_e");
            }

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
            // Barrel part 2 selects intervbarreltextures; otherwise the choice goes into
            // barreltextures, the array magazine parts 1 and 3 also read. When both the barrel and
            // magazine blocks load into barreltextures, each writes its own saved index, so two
            // slots may be filled.
            if (barrelmaterial[2].GetComponent<Renderer>().enabled)
            {
                if (barrelsave == 0)
                {
                    intervbarreltextures[0] = (Texture2D)Resources.Load("int_barrel_a");
                }
                else if (barrelsave == 1)
                {
                    intervbarreltextures[1] = (Texture2D)Resources.Load("int_barrel_b");
                }
                else if (barrelsave == 2)
                {
                    intervbarreltextures[2] = (Texture2D)Resources.Load("int_barrel_c");
                }
                else if (barrelsave == 3)
                {
                    intervbarreltextures[3] = (Texture2D)Resources.Load("int_barrel_d");
                }
                else if (barrelsave == 4)
                {
                    intervbarreltextures[4] = (Texture2D)Resources.Load("int_barrel_e");
                }
            }
            else
            {
                if (barrelsave == 0)
                {
                    barreltextures[0] = (Texture2D)Resources.Load("barrel_mag_a");
                }
                else if (barrelsave == 1)
                {
                    barreltextures[1] = (Texture2D)Resources.Load("barrel_mag_b");
                }
                else if (barrelsave == 2)
                {
                    barreltextures[2] = (Texture2D)Resources.Load("barrel_mag_c");
                }
                else if (barrelsave == 3)
                {
                    barreltextures[3] = (Texture2D)Resources.Load("barrel_mag_d");
                }
                else if (barrelsave == 4)
                {
                    barreltextures[4] = (Texture2D)Resources.Load("barrel_mag_e");
                }
            }

            // Any visible grip slot (2, 14, 26 or 38) sends the choice to griptextures, and
            // otherwise it goes to bottomrailtextures. With a grip shown, the rail texture at that
            // index is not loaded here, though the other 44 rail slots still read it.
            if (bottomrailmaterial[2].GetComponent<Renderer>().enabled || bottomrailmaterial[14].GetComponent<Renderer>().enabled || bottomrailmaterial[26].GetComponent<Renderer>().enabled || bottomrailmaterial[38].GetComponent<Renderer>().enabled)
            {
                if (bottomrailsave == 0)
                {
                    griptextures[0] = (Texture2D)Resources.Load("handgrip_a");
                }
                else if (bottomrailsave == 1)
                {
                    griptextures[1] = (Texture2D)Resources.Load("handgrip_b");
                }
                else if (bottomrailsave == 2)
                {
                    griptextures[2] = (Texture2D)Resources.Load("handgrip_c");
                }
                else if (bottomrailsave == 3)
                {
                    griptextures[3] = (Texture2D)Resources.Load("handgrip_d");
                }
                else if (bottomrailsave == 4)
                {
                    griptextures[4] = (Texture2D)Resources.Load("handgrip_e");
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
            // This block writes the same m2492textures slot as the earlier frontsave block and
            // runs after it. So the m249_2 texture of the matching letter is what the front parts
            // receive, e.g. frontsave = 3 leaves "m249_2d" in slot 3.
            if (frontsave == 0)
            {
                m2492textures[0] = (Texture2D)Resources.Load("m249_2a");
            }
            else if (frontsave == 1)
            {
                m2492textures[1] = (Texture2D)Resources.Load("m249_2b");
            }
            else if (frontsave == 2)
            {
                m2492textures[2] = (Texture2D)Resources.Load("m249_2c");
            }
            else if (frontsave == 3)
            {
                m2492textures[3] = (Texture2D)Resources.Load("m249_2d");
            }
            else if (frontsave == 4)
            {
                m2492textures[4] = (Texture2D)Resources.Load("m249_2e");
            }
        }
        // Assignment runs in every scene, and every indexed part gets a texture even when hidden,
        // so showing a part later needs no new texture. Example: with bodysave = 1 outside level
        // 15, the three body parts get the "m249body_b" loaded above. A save at or beyond an
        // array's length throws here, and later parts keep their old textures.
        bodymaterial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[bodysave];
        bodymaterial[1].GetComponent<Renderer>().material.mainTexture = bodytextures[bodysave];
        bodymaterial[2].GetComponent<Renderer>().material.mainTexture = bodytextures[bodysave];

        frontmaterial[0].GetComponent<Renderer>().material.mainTexture = m2492textures[frontsave];
        frontmaterial[1].GetComponent<Renderer>().material.mainTexture = m2492textures[frontsave];

        buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = m2491textures[buttstocksave];
        buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = m2491textures[buttstocksave];
        buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = m2491textures[buttstocksave];
        buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = m2491textures[buttstocksave];
        // Buttstock part 4 reads m2492textures at buttstocksave, the array the loading step fills
        // when that part is visible.
        buttstockmaterial[4].GetComponent<Renderer>().material.mainTexture = m2492textures[buttstocksave];

        sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
        sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
        sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
        // Sights part 3 reads bodytextures at sightssave, the slot the sights loading fills when
        // that part is visible.
        sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = bodytextures[sightssave];
        sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
        sightsmaterial[6].GetComponent<Renderer>().material.mainTexture = thermaltextures[sightssave];

        // The magazine parts read three arrays at the same magazinesave index. The loading step
        // filled only the array that matches the visible variant.
        magazinematerial[0].GetComponent<Renderer>().material.mainTexture = magazinetextures[magazinesave];
        magazinematerial[1].GetComponent<Renderer>().material.mainTexture = barreltextures[magazinesave];
        magazinematerial[2].GetComponent<Renderer>().material.mainTexture = drumtextures[magazinesave];
        magazinematerial[3].GetComponent<Renderer>().material.mainTexture = barreltextures[magazinesave];

        // Grip slots take griptextures at bottomrailsave and the rest take bottomrailtextures at
        // the same index. Outside level 15, only one of those two arrays was loaded above.
        bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = griptextures[bottomrailsave];
        bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = griptextures[bottomrailsave];
        bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[17].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[18].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[19].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[20].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[21].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[22].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[23].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[24].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[25].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[26].GetComponent<Renderer>().material.mainTexture = griptextures[bottomrailsave];
        bottomrailmaterial[27].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[28].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[29].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[30].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[31].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[32].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[33].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[34].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[35].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[36].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[37].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[38].GetComponent<Renderer>().material.mainTexture = griptextures[bottomrailsave];
        bottomrailmaterial[39].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[40].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[41].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[42].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[43].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[44].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[45].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[46].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[47].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];

        handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = handguardtextures[handguardsave];
        handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = handguardtextures[handguardsave];
        handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = handguardtextures[handguardsave];
        handguardmaterial[3].GetComponent<Renderer>().material.mainTexture = handguardtextures[handguardsave];
        // Handguard part 4 reads h5textures and parts 0 to 3 read handguardtextures, both at
        // handguardsave.
        handguardmaterial[4].GetComponent<Renderer>().material.mainTexture = h5textures[handguardsave];

        siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[6].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[7].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[8].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[9].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[10].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[11].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[12].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[13].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[14].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[15].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[16].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[17].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[18].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[19].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[20].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[21].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[22].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[23].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[24].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];

        toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
        toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
        toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
        toprailmaterial[3].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
        toprailmaterial[4].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
        toprailmaterial[5].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
        toprailmaterial[6].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
        toprailmaterial[7].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
        toprailmaterial[8].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
        toprailmaterial[9].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
        toprailmaterial[10].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
        toprailmaterial[11].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
        toprailmaterial[12].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
        toprailmaterial[13].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
        toprailmaterial[14].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];
        toprailmaterial[15].GetComponent<Renderer>().material.mainTexture = toprailtextures[toprailsave];

        // Barrel parts 0 and 1 read barreltextures at barrelsave, while magazine parts 1 and 3
        // read the same array at magazinesave.
        barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = barreltextures[barrelsave];
        barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = barreltextures[barrelsave];
        barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = intervbarreltextures[barrelsave];

        // The scene extras depend on the renderer flags set in the visibility loop. At build index
        // 16, a visible magazine part 1 switches on 11 bagmagbarrel renderers, indices 0 to 10.
        // That array needs that many entries holding GameObjects with Renderers.
        if (magazinematerial[1].GetComponent<Renderer>().enabled && Application.loadedLevel == 16)
        {
            bagmagbarrel[0].GetComponent<Renderer>().enabled = true;
            bagmagbarrel[1].GetComponent<Renderer>().enabled = true;
            bagmagbarrel[2].GetComponent<Renderer>().enabled = true;
            bagmagbarrel[3].GetComponent<Renderer>().enabled = true;
            bagmagbarrel[4].GetComponent<Renderer>().enabled = true;
            bagmagbarrel[5].GetComponent<Renderer>().enabled = true;
            bagmagbarrel[6].GetComponent<Renderer>().enabled = true;
            bagmagbarrel[7].GetComponent<Renderer>().enabled = true;
            bagmagbarrel[8].GetComponent<Renderer>().enabled = true;
            bagmagbarrel[9].GetComponent<Renderer>().enabled = true;
            bagmagbarrel[10].GetComponent<Renderer>().enabled = true;
        }
        // At build index 16, a visible magazine part 3 activates its whole hierarchy through
        // GameObject.SetActiveRecursively. Since 16 is not 3, the final else branch then activates
        // it again through the local helper.
        if (magazinematerial[3].GetComponent<Renderer>().enabled && Application.loadedLevel == 16)
        {
            magazinematerial[3].SetActiveRecursively(true);
        }

        // At build index 2, a visible magazine part 3 turns on the 22 chainparts renderers. This
        // check is separate from the next one, so at index 2 the else branch below also runs and
        // activates part 3's hierarchy.
        if (magazinematerial[3].GetComponent<Renderer>().enabled && Application.loadedLevel == 2)
        {
            chainparts[0].enabled = true;
            chainparts[1].enabled = true;
            chainparts[2].enabled = true;
            chainparts[3].enabled = true;
            chainparts[4].enabled = true;
            chainparts[5].enabled = true;
            chainparts[6].enabled = true;
            chainparts[7].enabled = true;
            chainparts[8].enabled = true;
            chainparts[9].enabled = true;
            chainparts[10].enabled = true;
            chainparts[11].enabled = true;
            chainparts[12].enabled = true;
            chainparts[13].enabled = true;
            chainparts[14].enabled = true;
            chainparts[15].enabled = true;
            chainparts[16].enabled = true;
            chainparts[17].enabled = true;
            chainparts[18].enabled = true;
            chainparts[19].enabled = true;
            chainparts[20].enabled = true;
            chainparts[21].enabled = true;
        }
        // This turns on the same 22 renderers at build index 3. Only at index 3 is the else branch
        // skipped, so there this method does not activate part 3's hierarchy.
        if (magazinematerial[3].GetComponent<Renderer>().enabled && Application.loadedLevel == 3)
        {
            chainparts[0].enabled = true;
            chainparts[1].enabled = true;
            chainparts[2].enabled = true;
            chainparts[3].enabled = true;
            chainparts[4].enabled = true;
            chainparts[5].enabled = true;
            chainparts[6].enabled = true;
            chainparts[7].enabled = true;
            chainparts[8].enabled = true;
            chainparts[9].enabled = true;
            chainparts[10].enabled = true;
            chainparts[11].enabled = true;
            chainparts[12].enabled = true;
            chainparts[13].enabled = true;
            chainparts[14].enabled = true;
            chainparts[15].enabled = true;
            chainparts[16].enabled = true;
            chainparts[17].enabled = true;
            chainparts[18].enabled = true;
            chainparts[19].enabled = true;
            chainparts[20].enabled = true;
            chainparts[21].enabled = true;
        }
        else if (magazinematerial[3].GetComponent<Renderer>().enabled)
        {
            SetActiveRecursively(magazinematerial[3], true);
        }
    }
    /// <summary>
    /// Sets the given object and every descendant active or inactive, depth first, by calling
    /// SetActive on the root and recursing into each child transform. Unlike setting only the root,
    /// this changes each child's own active flag, so children that were switched off are switched
    /// on when active is true. A null root throws on the first call; an object with no children
    /// ends after one call.
    /// </summary>
    public void SetActiveRecursively(GameObject rootObject, bool active)
    {
        rootObject.SetActive(active);

        foreach (Transform child in rootObject.transform)
        {
            SetActiveRecursively(child.gameObject, active);
        }
    }
}
