/*
 * Dresses one rack-mounted weapon model by choosing which part renderers are visible and which
 * texture variant each part group shows. On start it either rebuilds a saved layout or applies the
 * first texture of each set, depending on scene index 28 and the "construct" preference, and it
 * enlarges and turns the model in the loadgun and savegun scenes. Startbuild reads one variant
 * number and one string of "1"/"0" visibility flags per part group from PlayerPrefs, all keyed by
 * a rack prefix. Outside scene 28 it loads the needed variant textures from Resources into the
 * matching array slots, then every group reads its textures from those arrays at its saved variant
 * index.
 */
using UnityEngine;
using DG.Tweening;

public class gunrackmp7 : gunrackmain
{
    // Use this for initialization
    public new void Start()
    {
        if (Application.loadedLevel == 28 && PlayerPrefs.GetInt("construct") == 1)
        {
            // An empty prefix means the keys are read unprefixed, for example "bodymaterial" and
            // "sightsmaterialon".
            Startbuild("");
        }
        else if (Application.loadedLevel == 28)
        {
            // Reached in scene 28 whenever construct is anything but 1, including when the key was
            // never saved, because GetInt returns 0 for a missing key.
            Startbuild1("");
        }
        // This check stands apart from the scene-28 branches and tests scene names rather than the
        // index, so it can run whether or not a build ran above.
        if (Application.loadedLevelName == "loadgun" || Application.loadedLevelName == "savegun")
        {
            // Sets a uniform local scale of 1.57 and a 305 degree turn about the Y axis, replacing
            // whatever scale and rotation the object had.
            transform.localScale = new Vector3(1.57f, 1.57f, 1.57f); transform.localEulerAngles = new Vector3(0, 305, 0);
        }
    }

    /// <summary>
    /// Points every renderer in each part group at entry 0 of the texture array that slot uses,
    /// giving the default look. Visibility is left unchanged and nothing is loaded from Resources,
    /// so whatever each array already holds at entry 0 is what appears.
    /// </summary>
    public void Startbuild1(string racknumber)
    {
        // The body group has four renderers, all drawing from bodytextures.
        bodymaterial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
        bodymaterial[1].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
        bodymaterial[2].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
        bodymaterial[3].GetComponent<Renderer>().material.mainTexture = bodytextures[0];

        // Buttstock slots 0 and 1 share the body texture set while slots 2 and 3 use
        // mp5parts1textures; Startbuild keeps the same split when it picks which set to load.
        buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
        buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
        buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = mp5parts1textures[0];
        buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = mp5parts1textures[0];

        // Sights slot 0 uses the body set, slots 1 to 4 use sightstextures, and slot 5 uses
        // thermaltextures.
        sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
        sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
        sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
        sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
        sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
        sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = thermaltextures[0];

        // Magazine slots 0 and 1 use the body set, 2 and 3 use mp52textures, and 4 uses
        // magazinetextures.
        magazinematerial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
        magazinematerial[1].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
        magazinematerial[2].GetComponent<Renderer>().material.mainTexture = mp52textures[0];
        magazinematerial[3].GetComponent<Renderer>().material.mainTexture = mp52textures[0];
        magazinematerial[4].GetComponent<Renderer>().material.mainTexture = magazinetextures[0];

        // Bottom rail slots 0 and 1 use the body set, 2 and 3 gforegriptextures, 4 gflashtextures
        // and 5 glasertextures.
        bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
        bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
        bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = gforegriptextures[0];
        bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = gforegriptextures[0];
        bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = gflashtextures[0];
        bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = glasertextures[0];

        // All three side rail slots share siderailtextures.
        siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = siderailtextures[0];

        // The eight top rail slots repeat one pattern twice: 0 and 4 use mp51textures, 1 and 5 use
        // mp5parts2textures, and 2, 3, 6 and 7 use aktextures.
        toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = mp51textures[0];
        toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[0];
        toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = aktextures[0];
        toprailmaterial[3].GetComponent<Renderer>().material.mainTexture = aktextures[0];
        toprailmaterial[4].GetComponent<Renderer>().material.mainTexture = mp51textures[0];
        toprailmaterial[5].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[0];
        toprailmaterial[6].GetComponent<Renderer>().material.mainTexture = aktextures[0];
        toprailmaterial[7].GetComponent<Renderer>().material.mainTexture = aktextures[0];

        // Barrel slots 0 and 1 use the body set and slot 2 uses vectorbarrel.
        barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
        barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = bodytextures[0];
        barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = vectorbarrel[0];
    }


    /// <summary>
    /// Rebuilds the layout stored under the racknumber prefix in four stages: read variant numbers,
    /// set visibility per slot, load textures outside scene 28, then assign textures. Visibility
    /// has to come before loading, because the loading stage picks which texture set to load from
    /// which renderers are enabled.
    /// </summary>
    public override void Startbuild(string racknumber)
    {
        // A missing key gives 0, so an unsaved rack falls back to variant 0. Each value is later
        // used directly as an index into every texture array its group reads, so it must be within
        // each of those arrays' lengths or the final assignments throw IndexOutOfRangeException.
        bodysave = PlayerPrefs.GetInt(racknumber + "bodymaterial");
        buttstocksave = PlayerPrefs.GetInt(racknumber + "buttstockmaterial");
        magazinesave = PlayerPrefs.GetInt(racknumber + "magazinematerial");
        bottomrailsave = PlayerPrefs.GetInt(racknumber + "bottomrailmaterial");
        sightssave = PlayerPrefs.GetInt(racknumber + "sightsmaterial");
        siderailsave = PlayerPrefs.GetInt(racknumber + "siderailmaterial");
        toprailsave = PlayerPrefs.GetInt(racknumber + "toprailmaterial");
        barrelsave = PlayerPrefs.GetInt(racknumber + "barrelmaterial");

        // Pads the stored sights flag string by one "0" per call while it is shorter than
        // sightsmaterial; for example "01" with six sights slots becomes "010". Positions still
        // missing after this are treated as "0" by the PadRight reads in the loop.
        if (PlayerPrefs.GetString(racknumber + "sightsmaterialon").Length < sightsmaterial.Length)
        {
            PlayerPrefs.SetString(racknumber + "sightsmaterialon", "" + PlayerPrefs.GetString(racknumber + "sightsmaterialon") + "0");
        }

        // Slot i of each group is shown only when character i of that group's flag string is "1";
        // any other character hides it. The body group has no flag string and its visibility is
        // not touched. Only indices 0 to 42 are examined, and each group skips indices past its
        // array length and null entries.
        for (int i = 0; i < 43; i++)
        {
            if (i < buttstockmaterial.Length && null != buttstockmaterial[i])
            {
                // A stored string with i or fewer characters is padded with "0", so the slot is
                // hidden.
                if (PlayerPrefs.GetString(racknumber + "buttstockmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
                {
                    buttstockmaterial[i].GetComponent<Renderer>().enabled = true;
                }
                else { buttstockmaterial[i].GetComponent<Renderer>().enabled = false; }
            }
            if (i < magazinematerial.Length && null != magazinematerial[i])
            {
                // For example, a magazine flag string of "00100" shows slot 2 only and hides slots
                // 0, 1, 3 and 4.
                if (PlayerPrefs.GetString(racknumber + "magazinematerialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
                {
                    magazinematerial[i].GetComponent<Renderer>().enabled = true;
        }
                else{ magazinematerial[i].GetComponent<Renderer>().enabled = false; }
            }
            if (i < bottomrailmaterial.Length && null != bottomrailmaterial[i])
            {
                if (PlayerPrefs.GetString(racknumber + "bottomrailmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
                {
                    bottomrailmaterial[i].GetComponent<Renderer>().enabled = true;
                }
                else { bottomrailmaterial[i].GetComponent<Renderer>().enabled = false; }
            }
            if (i < sightsmaterial.Length && null != sightsmaterial[i])
            {
                if (PlayerPrefs.GetString(racknumber + "sightsmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
                {
                    // sightsnumber ends as the highest visible sights index, since each later
                    // match overwrites it; if no sights slot is flagged, it keeps the value it had
                    // before this call.
                    sightsmaterial[i].GetComponent<Renderer>().enabled = true; sightsnumber = i;
                }
                else { sightsmaterial[i].GetComponent<Renderer>().enabled = false; }
            }
            if (i < siderailmaterial.Length && null != siderailmaterial[i])
            {
                // The side rail flags gate visibility only; its textures are loaded below
                // regardless of which slots are shown.
                if (PlayerPrefs.GetString(racknumber + "siderailmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
                {
                    siderailmaterial[i].GetComponent<Renderer>().enabled = true;
                }
                else { siderailmaterial[i].GetComponent<Renderer>().enabled = false; }
            }
            if (i < toprailmaterial.Length && null != toprailmaterial[i])
            {
                // Which top rail slots are shown here decides which of its three texture sets is
                // loaded below.
                if (PlayerPrefs.GetString(racknumber + "toprailmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
                {
                    toprailmaterial[i].GetComponent<Renderer>().enabled = true;
                }
                else { toprailmaterial[i].GetComponent<Renderer>().enabled = false; }
            }
            if (i < barrelmaterial.Length && null != barrelmaterial[i])
            {
                // For example, a barrel flag string of "001" shows slot 2 only, which makes the
                // loading stage pick vectorbarrel.
                if (PlayerPrefs.GetString(racknumber + "barrelmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1")
                {
                    barrelmaterial[i].GetComponent<Renderer>().enabled = true;
                }
                else { barrelmaterial[i].GetComponent<Renderer>().enabled = false; }
            }
        }

        // In scene 28 nothing is loaded and the arrays are used as they stand. Elsewhere each load
        // writes the resource into the array slot equal to the saved variant number, which is the
        // slot the final assignments read; a saved value outside 0 to 4 loads nothing.
        if (Application.loadedLevel != 28)
        {
            // For example, bodysave 2 loads the "c" resource into bodytextures[2], and all four
            // body renderers then read bodytextures[2].
            if (bodysave == 0) { bodytextures[0] = (Texture2D)Resources.Load("mp7a"); }
            else if (bodysave == 1) { bodytextures[1] = (Texture2D)Resources.Load("mp7b"); }
            else if (bodysave == 2) { bodytextures[2] = (Texture2D)Resources.Load("mp7c"); }
            else if (bodysave == 3) { bodytextures[3] = (Texture2D)Resources.Load("mp7d"); }
            else if (bodysave == 4) { bodytextures[4] = (Texture2D)Resources.Load("mp7e"); }
            // Each group's sets are tested as an else-if chain, so only the first set with a
            // visible slot is loaded: if slot 0 or 1 is shown, mp5parts1textures is not loaded
            // even when slot 2 or 3 is also shown. These direct lookups need buttstockmaterial to
            // hold at least four renderers.
            if (buttstockmaterial[0].GetComponent<Renderer>().enabled || buttstockmaterial[1].GetComponent<Renderer>().enabled)
            {
                if (buttstocksave == 0) { bodytextures[0] = (Texture2D)Resources.Load("mp7a"); }
                else if (buttstocksave == 1) { bodytextures[1] = (Texture2D)Resources.Load("mp7b"); }
                else if (buttstocksave == 2) { bodytextures[2] = (Texture2D)Resources.Load("mp7c"); }
                else if (buttstocksave == 3) { bodytextures[3] = (Texture2D)Resources.Load("mp7d"); }
                else if (buttstocksave == 4) { bodytextures[4] = (Texture2D)Resources.Load("mp7e"); }
            }
            else if (buttstockmaterial[2].GetComponent<Renderer>().enabled || buttstockmaterial[3].GetComponent<Renderer>().enabled)
            {
                // Reached only when buttstock slots 0 and 1 are both hidden; the load goes into
                // mp5parts1textures at index buttstocksave.
                if (buttstocksave == 0) { mp5parts1textures[0] = (Texture2D)Resources.Load("mp5_parts1a"); }
                else if (buttstocksave == 1) { mp5parts1textures[1] = (Texture2D)Resources.Load("mp5_parts1b"); }
                else if (buttstocksave == 2) { mp5parts1textures[2] = (Texture2D)Resources.Load("mp5_parts1c"); }
                else if (buttstocksave == 3) { mp5parts1textures[3] = (Texture2D)Resources.Load("mp5_parts1d"); }
                else if (buttstocksave == 4) { mp5parts1textures[4] = (Texture2D)Resources.Load("mp5_parts1e"); }
            }
            // The magazine chain tests three sets in order: the body set for slots 0 and 1, then
            // mp52textures for slots 2 and 3, then magazinetextures for slot 4.
            if (magazinematerial[0].GetComponent<Renderer>().enabled || magazinematerial[1].GetComponent<Renderer>().enabled)
            {
                if (magazinesave == 0) { bodytextures[0] = (Texture2D)Resources.Load("mp7a"); }
                else if (magazinesave == 1) { bodytextures[1] = (Texture2D)Resources.Load("mp7b"); }
                else if (magazinesave == 2) { bodytextures[2] = (Texture2D)Resources.Load("mp7c"); }
                else if (magazinesave == 3) { bodytextures[3] = (Texture2D)Resources.Load("mp7d"); }
                else if (magazinesave == 4) { bodytextures[4] = (Texture2D)Resources.Load("mp7e"); }
            }
            else if (magazinematerial[2].GetComponent<Renderer>().enabled || magazinematerial[3].GetComponent<Renderer>().enabled)
            {
                if (magazinesave == 0) { mp52textures[0] = (Texture2D)Resources.Load("mp5_2a"); }
                else if (magazinesave == 1) { mp52textures[1] = (Texture2D)Resources.Load("mp5_2b"); }
                else if (magazinesave == 2) { mp52textures[2] = (Texture2D)Resources.Load("mp5_2c"); }
                else if (magazinesave == 3) { mp52textures[3] = (Texture2D)Resources.Load("mp5_2d"); }
                else if (magazinesave == 4) { mp52textures[4] = (Texture2D)Resources.Load("mp5_2e"); }
            }
            else if (magazinematerial[4].GetComponent<Renderer>().enabled)
            {
                if (magazinesave == 0) { magazinetextures[0] = (Texture2D)Resources.Load("vector_magazine_a"); }
                else if (magazinesave == 1) { magazinetextures[1] = (Texture2D)Resources.Load("vector_magazine_b"); }
                else if (magazinesave == 2) { magazinetextures[2] = (Texture2D)Resources.Load("vector_magazine_c"); }
                else if (magazinesave == 3) { magazinetextures[3] = (Texture2D)Resources.Load("vector_magazine_d"); }
                else if (magazinesave == 4) { magazinetextures[4] = (Texture2D)Resources.Load("vector_magazine_e"); }
            }

            // For example, with only bottom rail slot 5 shown and bottomrailsave 3, the first
            // three tests fail and the "d" resource is loaded into glasertextures[3].
            if (bottomrailmaterial[0].GetComponent<Renderer>().enabled || bottomrailmaterial[1].GetComponent<Renderer>().enabled)
            {
                if (bottomrailsave == 0) { bodytextures[0] = (Texture2D)Resources.Load("mp7a"); }
                else if (bottomrailsave == 1) { bodytextures[1] = (Texture2D)Resources.Load("mp7b"); }
                else if (bottomrailsave == 2) { bodytextures[2] = (Texture2D)Resources.Load("mp7c"); }
                else if (bottomrailsave == 3) { bodytextures[3] = (Texture2D)Resources.Load("mp7d"); }
                else if (bottomrailsave == 4) { bodytextures[4] = (Texture2D)Resources.Load("mp7e"); }
            }
            else if (bottomrailmaterial[2].GetComponent<Renderer>().enabled || bottomrailmaterial[3].GetComponent<Renderer>().enabled)
            {
                if (bottomrailsave == 0) { gforegriptextures[0] = (Texture2D)Resources.Load("glock_foregrip_a"); }
                else if (bottomrailsave == 1) { gforegriptextures[1] = (Texture2D)Resources.Load("glock_foregrip_b"); }
                else if (bottomrailsave == 2) { gforegriptextures[2] = (Texture2D)Resources.Load("glock_foregrip_c"); }
                else if (bottomrailsave == 3) { gforegriptextures[3] = (Texture2D)Resources.Load("glock_foregrip_d"); }
                else if (bottomrailsave == 4) { gforegriptextures[4] = (Texture2D)Resources.Load("glock_foregrip_e"); }
            }
            else if (bottomrailmaterial[4].GetComponent<Renderer>().enabled)
            {
                if (bottomrailsave == 0) { gflashtextures[0] = (Texture2D)Resources.Load("glock_flashlight_a"); }
                else if (bottomrailsave == 1) { gflashtextures[1] = (Texture2D)Resources.Load("glock_flashlight_b"); }
                else if (bottomrailsave == 2) { gflashtextures[2] = (Texture2D)Resources.Load("glock_flashlight_c"); }
                else if (bottomrailsave == 3) { gflashtextures[3] = (Texture2D)Resources.Load("glock_flashlight_d"); }
                else if (bottomrailsave == 4) { gflashtextures[4] = (Texture2D)Resources.Load("glock_flashlight_e"); }
            }
            else if (bottomrailmaterial[5].GetComponent<Renderer>().enabled)
            {
                if (bottomrailsave == 0) { glasertextures[0] = (Texture2D)Resources.Load("glock_laser_a"); }
                else if (bottomrailsave == 1) { glasertextures[1] = (Texture2D)Resources.Load("glock_laser_b"); }
                else if (bottomrailsave == 2) { glasertextures[2] = (Texture2D)Resources.Load("glock_laser_c"); }
                else if (bottomrailsave == 3) { glasertextures[3] = (Texture2D)Resources.Load("glock_laser_d"); }
                else if (bottomrailsave == 4) { glasertextures[4] = (Texture2D)Resources.Load("glock_laser_e"); }
            }

            // The sights chain tests slots 1 to 4 first, then slot 0 with the body set, then slot
            // 5 with thermaltextures; so if slots 0 and 1 are both shown, only sightstextures is
            // loaded.
            if (sightsmaterial[1].GetComponent<Renderer>().enabled || sightsmaterial[2].GetComponent<Renderer>().enabled ||
                sightsmaterial[3].GetComponent<Renderer>().enabled || sightsmaterial[4].GetComponent<Renderer>().enabled)
            {
                if (sightssave == 0) { sightstextures[0] = (Texture2D)Resources.Load("sights_a"); }
                else if (sightssave == 1) { sightstextures[1] = (Texture2D)Resources.Load("sights_b"); }
                else if (sightssave == 2) { sightstextures[2] = (Texture2D)Resources.Load("sights_c"); }
                else if (sightssave == 3) { sightstextures[3] = (Texture2D)Resources.Load("sights_d"); }
                else if (sightssave == 4) { sightstextures[4] = (Texture2D)Resources.Load("sights_e"); }
            }
            else if (sightsmaterial[0].GetComponent<Renderer>().enabled)
            {
                if (sightssave == 0) { bodytextures[0] = (Texture2D)Resources.Load("mp7a"); }
                else if (sightssave == 1) { bodytextures[1] = (Texture2D)Resources.Load("mp7b"); }
                else if (sightssave == 2) { bodytextures[2] = (Texture2D)Resources.Load("mp7c"); }
                else if (sightssave == 3) { bodytextures[3] = (Texture2D)Resources.Load("mp7d"); }
                else if (sightssave == 4) { bodytextures[4] = (Texture2D)Resources.Load("mp7e"); }
            }
            else if (sightsmaterial[5].GetComponent<Renderer>().enabled)
            {
                if (sightssave == 0) { thermaltextures[0] = (Texture2D)Resources.Load("thermal_a"); }
                else if (sightssave == 1) { thermaltextures[1] = (Texture2D)Resources.Load("thermal_b"); }
                else if (sightssave == 2) { thermaltextures[2] = (Texture2D)Resources.Load("thermal_c"); }
                else if (sightssave == 3) { thermaltextures[3] = (Texture2D)Resources.Load("thermal_d"); }
                else if (sightssave == 4) { thermaltextures[4] = (Texture2D)Resources.Load("thermal_e"); }
            }


            // Loaded whether or not any side rail slot is shown, because all three slots share one
            // array.
            if (siderailsave == 0) { siderailtextures[0] = (Texture2D)Resources.Load("Side_Top_rail_a"); }
            else if (siderailsave == 1) { siderailtextures[1] = (Texture2D)Resources.Load("Side_Top_rail_b"); }
            else if (siderailsave == 2) { siderailtextures[2] = (Texture2D)Resources.Load("Side_Top_rail_c"); }
            else if (siderailsave == 3) { siderailtextures[3] = (Texture2D)Resources.Load("Side_Top_rail_d"); }
            else if (siderailsave == 4) { siderailtextures[4] = (Texture2D)Resources.Load("Side_Top_rail_e"); }



            // Top rail slots are tested in pairs that share an array, 0 with 4 and 1 with 5, then
            // the four aktextures slots; toprailmaterial must hold at least eight renderers.
            if (toprailmaterial[0].GetComponent<Renderer>().enabled || toprailmaterial[4].GetComponent<Renderer>().enabled)
            {
                if (toprailsave == 0) { mp51textures[0] = (Texture2D)Resources.Load("mp5_1a"); }
                else if (toprailsave == 1) { mp51textures[1] = (Texture2D)Resources.Load("mp5_1b"); }
                else if (toprailsave == 2) { mp51textures[2] = (Texture2D)Resources.Load("mp5_1c"); }
                else if (toprailsave == 3) { mp51textures[3] = (Texture2D)Resources.Load("mp5_1d"); }
                else if (toprailsave == 4) { mp51textures[4] = (Texture2D)Resources.Load("mp5_1e"); }
            }
            else if (toprailmaterial[1].GetComponent<Renderer>().enabled || toprailmaterial[5].GetComponent<Renderer>().enabled)
            {
                if (toprailsave == 0) { mp5parts2textures[0] = (Texture2D)Resources.Load("mp5_parts2a"); }
                else if (toprailsave == 1) { mp5parts2textures[1] = (Texture2D)Resources.Load("mp5_parts2b"); }
                else if (toprailsave == 2) { mp5parts2textures[2] = (Texture2D)Resources.Load("mp5_parts2c"); }
                else if (toprailsave == 3) { mp5parts2textures[3] = (Texture2D)Resources.Load("mp5_parts2d"); }
                else if (toprailsave == 4) { mp5parts2textures[4] = (Texture2D)Resources.Load("mp5_parts2e"); }
            }
            else if (toprailmaterial[2].GetComponent<Renderer>().enabled || toprailmaterial[3].GetComponent<Renderer>().enabled ||
                    toprailmaterial[6].GetComponent<Renderer>().enabled || toprailmaterial[7].GetComponent<Renderer>().enabled)
            {
                if (toprailsave == 0) { aktextures[0] = (Texture2D)Resources.Load("ak4_a"); }
                else if (toprailsave == 1) { aktextures[1] = (Texture2D)Resources.Load("ak4_b"); }
                else if (toprailsave == 2) { aktextures[2] = (Texture2D)Resources.Load("ak4_c"); }
                else if (toprailsave == 3) { aktextures[3] = (Texture2D)Resources.Load("ak4_d"); }
                else if (toprailsave == 4) { aktextures[4] = (Texture2D)Resources.Load("ak4_e"); }
            }

            // Barrel tests the body set first, then vectorbarrel for slot 2; barrelmaterial must
            // hold at least three renderers.
            if (barrelmaterial[0].GetComponent<Renderer>().enabled || barrelmaterial[1].GetComponent<Renderer>().enabled)
            {
                if (barrelsave == 0) { bodytextures[0] = (Texture2D)Resources.Load("mp7a"); }
                else if (barrelsave == 1) { bodytextures[1] = (Texture2D)Resources.Load("mp7b"); }
                else if (barrelsave == 2) { bodytextures[2] = (Texture2D)Resources.Load("mp7c"); }
                else if (barrelsave == 3) { bodytextures[3] = (Texture2D)Resources.Load("mp7d"); }
                else if (barrelsave == 4) { bodytextures[4] = (Texture2D)Resources.Load("mp7e"); }
            }
            else if (barrelmaterial[2].GetComponent<Renderer>().enabled)
            {
                if (barrelsave == 0) { vectorbarrel[0] = (Texture2D)Resources.Load("vector_barrel_a"); }
                else if (barrelsave == 1) { vectorbarrel[1] = (Texture2D)Resources.Load("vector_barrel_b"); }
                else if (barrelsave == 2) { vectorbarrel[2] = (Texture2D)Resources.Load("vector_barrel_c"); }
                else if (barrelsave == 3) { vectorbarrel[3] = (Texture2D)Resources.Load("vector_barrel_d"); }
                else if (barrelsave == 4) { vectorbarrel[4] = (Texture2D)Resources.Load("vector_barrel_e"); }
            }
        }

        // The assignments run in every scene, after any loading, and set every slot in every
        // group, shown or hidden. A hidden slot whose set was not loaded still gets whatever that
        // array holds at the saved index.
        bodymaterial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[bodysave];
        bodymaterial[1].GetComponent<Renderer>().material.mainTexture = bodytextures[bodysave];
        bodymaterial[2].GetComponent<Renderer>().material.mainTexture = bodytextures[bodysave];
        bodymaterial[3].GetComponent<Renderer>().material.mainTexture = bodytextures[bodysave];

        // Buttstock reads bodytextures at buttstocksave, not bodysave, so body and buttstock can
        // show different variants though they share one array.
        buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[buttstocksave];
        buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = bodytextures[buttstocksave];
        buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = mp5parts1textures[buttstocksave];
        buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = mp5parts1textures[buttstocksave];

        // Sights slot 0 takes the body set at sightssave, so with sightssave 1 it shows
        // bodytextures[1] while slots 1 to 4 show sightstextures[1].
        sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[sightssave];
        sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
        sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
        sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
        sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
        sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = thermaltextures[sightssave];

        // One saved index serves the whole group; for example, magazinesave 1 gives slots 0 and 1
        // bodytextures[1], slots 2 and 3 mp52textures[1], and slot 4 magazinetextures[1].
        magazinematerial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[magazinesave];
        magazinematerial[1].GetComponent<Renderer>().material.mainTexture = bodytextures[magazinesave];
        magazinematerial[2].GetComponent<Renderer>().material.mainTexture = mp52textures[magazinesave];
        magazinematerial[3].GetComponent<Renderer>().material.mainTexture = mp52textures[magazinesave];
        magazinematerial[4].GetComponent<Renderer>().material.mainTexture = magazinetextures[magazinesave];

        // Each bottom rail array must have an entry at bottomrailsave, even when only one of the
        // four sets was loaded above.
        bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[bottomrailsave];
        bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = bodytextures[bottomrailsave];
        bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = gforegriptextures[bottomrailsave];
        bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = gforegriptextures[bottomrailsave];
        bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = gflashtextures[bottomrailsave];
        bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = glasertextures[bottomrailsave];

        // With siderailsave 0, all three side rail slots show siderailtextures[0], which the
        // loading stage filled outside scene 28.
        siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = siderailtextures[siderailsave];

        // All eight top rail slots take toprailsave as their index across three arrays, so a
        // single saved number colours every top rail part.
        toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = mp51textures[toprailsave];
        toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[toprailsave];
        toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = aktextures[toprailsave];
        toprailmaterial[3].GetComponent<Renderer>().material.mainTexture = aktextures[toprailsave];
        toprailmaterial[4].GetComponent<Renderer>().material.mainTexture = mp51textures[toprailsave];
        toprailmaterial[5].GetComponent<Renderer>().material.mainTexture = mp5parts2textures[toprailsave];
        toprailmaterial[6].GetComponent<Renderer>().material.mainTexture = aktextures[toprailsave];
        toprailmaterial[7].GetComponent<Renderer>().material.mainTexture = aktextures[toprailsave];

        // Last step: barrel slots take bodytextures and vectorbarrel at barrelsave, completing the
        // build.
        barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = bodytextures[barrelsave];
        barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = bodytextures[barrelsave];
        barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = vectorbarrel[barrelsave];
    }
}
