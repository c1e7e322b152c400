/// <summary>
/// Restores the textures and part visibility of a rack-displayed rifle model whose parts are held
/// in inherited arrays of renderer-bearing objects. Start acts only when the loaded level index is
/// 1. If the PlayerPrefs int "construct" is 1 it calls Startbuild with an empty prefix; otherwise
/// it calls Startbuild1, which paints each listed part with element 0 of its texture array.
/// Startbuild reads one saved variant index per part group and a string of per-slot on/off flags,
/// using keys built as prefix plus group name, then toggles renderers. Outside level 1 it loads
/// only the chosen variant from Resources, and then it assigns textures by those indices.
/// </summary>
public class gunrackm4 : gunrackmain {
    /// <summary>
    /// Does no setup of its own. All state used below comes from inherited fields and PlayerPrefs.
    /// </summary>
    public gunrackm4() {
    }
    /// <summary>
    /// Unity calls Start once before the script's first frame. When the loaded level index is
    /// anything other than 1, neither branch runs and this method changes nothing.
    /// </summary>
    public void Start() {
        // PlayerPrefs.GetInt returns 0 for a missing key. With no "construct" value saved, level 1
        // therefore takes the Startbuild1 branch.
        if (UnityEngine.Application.loadedLevel == 1 && UnityEngine.PlayerPrefs.GetInt("construct") == 1) {
            // An empty prefix makes Startbuild read bare keys such as "bodymaterial",
            // "buttstockmaterialon" and "sightsmaterialon".
            Startbuild(string.Empty);
        } else if (UnityEngine.Application.loadedLevel == 1) {
            // The empty string passed here is never read by Startbuild1.
            Startbuild1(string.Empty);
        }
    }
    /// <summary>
    /// Paints the default look: every listed renderer gets element 0 of its group's texture array.
    /// Renderer visibility is left as it stands, and racknumber is ignored. Nothing is loaded here,
    /// so element 0 of each texture array must already hold a texture. The fixed indices also set
    /// minimum array sizes: bottomrailmaterial needs 15 entries and toprailmaterial 16. Slots 11
    /// and 12 of bottomrailmaterial are not textured. The slot-to-array mapping is the same one
    /// Startbuild applies with saved indices.
    /// </summary>
    public void Startbuild1(string racknumber) {
        // The body renderers, buttstock slot 0, sights slots 3 and 4, handguard slot 0 and barrel
        // slots 0 and 1 all take their texture from the body set, not from their own group's set.
        bodymaterial[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = bodytextures[0];
        bodymaterial[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = bodytextures[0];
        bodymaterial[2].GetComponent<UnityEngine.Renderer>().material.mainTexture = bodytextures[0];
        buttstockmaterial[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = bodytextures[0];
        // Buttstock slots 1 to 4 use the buttstock set. Only slot 0 borrows the body texture.
        buttstockmaterial[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = buttstocktextures[0];
        buttstockmaterial[2].GetComponent<UnityEngine.Renderer>().material.mainTexture = buttstocktextures[0];
        buttstockmaterial[3].GetComponent<UnityEngine.Renderer>().material.mainTexture = buttstocktextures[0];
        buttstockmaterial[4].GetComponent<UnityEngine.Renderer>().material.mainTexture = buttstocktextures[0];
        sightsmaterial[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = sightstextures[0];
        sightsmaterial[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = sightstextures[0];
        sightsmaterial[2].GetComponent<UnityEngine.Renderer>().material.mainTexture = sightstextures[0];
        // Sights slots 3 and 4 take the body texture, while slots 0 to 2 and 5 use the sights set.
        sightsmaterial[3].GetComponent<UnityEngine.Renderer>().material.mainTexture = bodytextures[0];
        sightsmaterial[4].GetComponent<UnityEngine.Renderer>().material.mainTexture = bodytextures[0];
        sightsmaterial[5].GetComponent<UnityEngine.Renderer>().material.mainTexture = sightstextures[0];
        // Sights slot 6 is the only renderer fed from the thermal set.
        sightsmaterial[6].GetComponent<UnityEngine.Renderer>().material.mainTexture = thermaltextures[0];
        magazinematerial[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = magazinetextures[0];
        magazinematerial[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = magazinetextures[0];
        magazinematerial[2].GetComponent<UnityEngine.Renderer>().material.mainTexture = magazinetextures[0];
        magazinematerial[3].GetComponent<UnityEngine.Renderer>().material.mainTexture = magazinetextures[0];
        bottomrailmaterial[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[2].GetComponent<UnityEngine.Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[3].GetComponent<UnityEngine.Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[4].GetComponent<UnityEngine.Renderer>().material.mainTexture = bottomrailtextures[0];
        // Bottom rail slot 5 is painted from the side-rail set rather than the bottom-rail set.
        bottomrailmaterial[5].GetComponent<UnityEngine.Renderer>().material.mainTexture = siderailtextures[0];
        bottomrailmaterial[6].GetComponent<UnityEngine.Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[7].GetComponent<UnityEngine.Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[8].GetComponent<UnityEngine.Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[9].GetComponent<UnityEngine.Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[10].GetComponent<UnityEngine.Renderer>().material.mainTexture = bottomrailtextures[0];
        // Bottom rail indices jump from 10 to 13 here, so slots 11 and 12 keep whatever texture
        // they already have.
        bottomrailmaterial[13].GetComponent<UnityEngine.Renderer>().material.mainTexture = bottomrailtextures[0];
        // Bottom rail slot 14 is the only renderer fed from the grip set.
        bottomrailmaterial[14].GetComponent<UnityEngine.Renderer>().material.mainTexture = griptextures[0];
        // Handguard slot 0 shares the body texture; slots 1 to 3 use the handguard set.
        handguardmaterial[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = bodytextures[0];
        handguardmaterial[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = handguardtextures[0];
        handguardmaterial[2].GetComponent<UnityEngine.Renderer>().material.mainTexture = handguardtextures[0];
        handguardmaterial[3].GetComponent<UnityEngine.Renderer>().material.mainTexture = handguardtextures[0];
        siderailmaterial[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[2].GetComponent<UnityEngine.Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[3].GetComponent<UnityEngine.Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[4].GetComponent<UnityEngine.Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[5].GetComponent<UnityEngine.Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[6].GetComponent<UnityEngine.Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[7].GetComponent<UnityEngine.Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[8].GetComponent<UnityEngine.Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[9].GetComponent<UnityEngine.Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[10].GetComponent<UnityEngine.Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[11].GetComponent<UnityEngine.Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[12].GetComponent<UnityEngine.Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[13].GetComponent<UnityEngine.Renderer>().material.mainTexture = siderailtextures[0];
        siderailmaterial[14].GetComponent<UnityEngine.Renderer>().material.mainTexture = siderailtextures[0];
        toprailmaterial[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = toprailtextures[0];
        toprailmaterial[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = toprailtextures[0];
        toprailmaterial[2].GetComponent<UnityEngine.Renderer>().material.mainTexture = toprailtextures[0];
        toprailmaterial[3].GetComponent<UnityEngine.Renderer>().material.mainTexture = toprailtextures[0];
        toprailmaterial[4].GetComponent<UnityEngine.Renderer>().material.mainTexture = toprailtextures[0];
        toprailmaterial[5].GetComponent<UnityEngine.Renderer>().material.mainTexture = toprailtextures[0];
        toprailmaterial[6].GetComponent<UnityEngine.Renderer>().material.mainTexture = toprailtextures[0];
        toprailmaterial[7].GetComponent<UnityEngine.Renderer>().material.mainTexture = toprailtextures[0];
        toprailmaterial[8].GetComponent<UnityEngine.Renderer>().material.mainTexture = toprailtextures[0];
        toprailmaterial[9].GetComponent<UnityEngine.Renderer>().material.mainTexture = toprailtextures[0];
        toprailmaterial[10].GetComponent<UnityEngine.Renderer>().material.mainTexture = toprailtextures[0];
        toprailmaterial[11].GetComponent<UnityEngine.Renderer>().material.mainTexture = toprailtextures[0];
        toprailmaterial[12].GetComponent<UnityEngine.Renderer>().material.mainTexture = toprailtextures[0];
        toprailmaterial[13].GetComponent<UnityEngine.Renderer>().material.mainTexture = toprailtextures[0];
        toprailmaterial[14].GetComponent<UnityEngine.Renderer>().material.mainTexture = toprailtextures[0];
        toprailmaterial[15].GetComponent<UnityEngine.Renderer>().material.mainTexture = toprailtextures[0];
        // Barrel slots 0 and 1 use the body set; slots 2 and 3 use the barrel set.
        barrelmaterial[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = bodytextures[0];
        barrelmaterial[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = bodytextures[0];
        barrelmaterial[2].GetComponent<UnityEngine.Renderer>().material.mainTexture = barreltextures[0];
        barrelmaterial[3].GetComponent<UnityEngine.Renderer>().material.mainTexture = barreltextures[0];
    }
    /// <summary>
    /// Restores a saved configuration under the key prefix racknumber. The order of its steps
    /// matters. Saved indices are read first, then the flag loop enables or disables renderers. The
    /// Resources loads that follow test those fresh visibility states to choose which texture array
    /// receives the variant, so moving the loop after them would route loads by stale visibility.
    /// The final block indexes each texture array by its group's saved value, whatever the level.
    /// </summary>
    public override void Startbuild(string racknumber) {
        // GetInt returns 0 for a missing key, so an unsaved group uses variant 0. Values 0 to 4
        // select which Resources variant is loaded below. Any other value loads nothing, and the
        // final block still indexes the texture arrays with it as stored.
        bodysave = UnityEngine.PlayerPrefs.GetInt(racknumber + "bodymaterial");
        buttstocksave = UnityEngine.PlayerPrefs.GetInt(racknumber + "buttstockmaterial");
        handguardsave = UnityEngine.PlayerPrefs.GetInt(racknumber + "handguardmaterial");
        magazinesave = UnityEngine.PlayerPrefs.GetInt(racknumber + "magazinematerial");
        bottomrailsave = UnityEngine.PlayerPrefs.GetInt(racknumber + "bottomrailmaterial");
        sightssave = UnityEngine.PlayerPrefs.GetInt(racknumber + "sightsmaterial");
        siderailsave = UnityEngine.PlayerPrefs.GetInt(racknumber + "siderailmaterial");
        toprailsave = UnityEngine.PlayerPrefs.GetInt(racknumber + "toprailmaterial");
        barrelsave = UnityEngine.PlayerPrefs.GetInt(racknumber + "barrelmaterial");
        // Appends a single "0" to the stored sights flag string when it is shorter than the sight
        // slot count. Example: with 7 slots and a saved "001", the string becomes "0010" and is
        // written back. A missing key reads as empty and becomes "0". Only one character is added
        // per call.
        if (UnityEngine.PlayerPrefs.GetString(racknumber + "sightsmaterialon").Length < sightsmaterial.Length) {
            UnityEngine.PlayerPrefs.SetString(racknumber + "sightsmaterialon", string.Empty + UnityEngine.PlayerPrefs.GetString(racknumber + "sightsmaterialon") + "0");
        }
        // Walks slot indices 0 to 16 for all groups in one pass. Each group has its own guard: the
        // array Length for buttstock, handguard, magazine and sights, or a fixed count for the
        // others. Null slots are skipped. Character i of the flag string controls slot i. Example:
        // "0101" shows slots 1 and 3. For slot 5 the string is padded to "010100", so that slot is
        // hidden.
        for (int i = 0; i < 17; i++) {
            if (i < buttstockmaterial.Length && null != buttstockmaterial[i]) {
                // A saved flag string shorter than i + 1 characters is padded with "0". Only the
                // character "1" shows the part; any other character hides it.
                if (UnityEngine.PlayerPrefs.GetString(racknumber + "buttstockmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
                    buttstockmaterial[i].GetComponent<UnityEngine.Renderer>().enabled = true;
                } else {
                    buttstockmaterial[i].GetComponent<UnityEngine.Renderer>().enabled = false;
                }
            }
            // Handguard flags come from the "handguardmaterialon" key under the same prefix and
            // follow the same per-character rule.
            if (i < handguardmaterial.Length && null != handguardmaterial[i]) {
                if (UnityEngine.PlayerPrefs.GetString(racknumber + "handguardmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
                    handguardmaterial[i].GetComponent<UnityEngine.Renderer>().enabled = true;
                } else {
                    handguardmaterial[i].GetComponent<UnityEngine.Renderer>().enabled = false;
                }
            }
            // Magazine visibility is set here, but the magazine texture choice below does not
            // depend on it.
            if (i < magazinematerial.Length && null != magazinematerial[i]) {
                if (UnityEngine.PlayerPrefs.GetString(racknumber + "magazinematerialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
                    magazinematerial[i].GetComponent<UnityEngine.Renderer>().enabled = true;
                } else {
                    magazinematerial[i].GetComponent<UnityEngine.Renderer>().enabled = false;
                }
            }
            // The fixed bound 15 replaces a Length check, so bottomrailmaterial must hold at least
            // 15 entries. The null test only runs after indexing succeeds.
            if (i < 15 && null != bottomrailmaterial[i]) {
                if (UnityEngine.PlayerPrefs.GetString(racknumber + "bottomrailmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
                    bottomrailmaterial[i].GetComponent<UnityEngine.Renderer>().enabled = true;
                } else {
                    bottomrailmaterial[i].GetComponent<UnityEngine.Renderer>().enabled = false;
                }
            }
            // Sights are the only group whose loop body records extra state besides visibility.
            if (i < sightsmaterial.Length && null != sightsmaterial[i]) {
                if (UnityEngine.PlayerPrefs.GetString(racknumber + "sightsmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
                    sightsmaterial[i].GetComponent<UnityEngine.Renderer>().enabled = true;
                    // Later slots overwrite this value, so sightsnumber ends as the highest
                    // enabled sight slot. Example: flags "0100010" leave it at 5. If no sight is
                    // enabled, it keeps its previous value.
                    sightsnumber = i;
                } else {
                    sightsmaterial[i].GetComponent<UnityEngine.Renderer>().enabled = false;
                }
            }
            // Side rails use the same fixed bound of 15 as bottom rails, so that array also needs
            // at least 15 entries.
            if (i < 15 && null != siderailmaterial[i]) {
                if (UnityEngine.PlayerPrefs.GetString(racknumber + "siderailmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
                    siderailmaterial[i].GetComponent<UnityEngine.Renderer>().enabled = true;
                } else {
                    siderailmaterial[i].GetComponent<UnityEngine.Renderer>().enabled = false;
                }
            }
            // Top rails are bounded at 16 slots, covering indices 0 to 15.
            if (i < 16 && null != toprailmaterial[i]) {
                if (UnityEngine.PlayerPrefs.GetString(racknumber + "toprailmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
                    toprailmaterial[i].GetComponent<UnityEngine.Renderer>().enabled = true;
                } else {
                    toprailmaterial[i].GetComponent<UnityEngine.Renderer>().enabled = false;
                }
            }
            // Barrels are bounded at 4 slots. Slots 0 and 1 are the ones whose visibility steers
            // the barrel texture load below.
            if (i < 4 && null != barrelmaterial[i]) {
                if (UnityEngine.PlayerPrefs.GetString(racknumber + "barrelmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
                    barrelmaterial[i].GetComponent<UnityEngine.Renderer>().enabled = true;
                } else {
                    barrelmaterial[i].GetComponent<UnityEngine.Renderer>().enabled = false;
                }
            }
        }
        // Resources loads happen only when the level index is not 1; on level 1 the arrays are
        // used as they already stand. Each chain loads just the one variant selected by the save
        // value into the element of the same index. Suffixes a to e pair with values 0 to 4, and
        // other elements keep whatever they held.
        if (UnityEngine.Application.loadedLevel != 1) {
            // The body variant is always loaded for bodysave values 0 to 4, with no visibility
            // check, because the three body renderers are always textured from this set.
            if (bodysave == 0) {
                bodytextures[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4A1_main_a");
            } else if (bodysave == 1) {
                bodytextures[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4A1_main_b");
            } else if (bodysave == 2) {
                bodytextures[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4A1_main_c");
            } else if (bodysave == 3) {
                bodytextures[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4A1_main_d");
            } else if (bodysave == 4) {
                bodytextures[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4A1_main_e");
            }
            // Buttstock slot 0 is painted from the body set below. If that slot is visible, the
            // buttstock save loads a body variant; if not, it loads a buttstock variant. Example:
            // buttstocksave 2 with slot 0 shown fills bodytextures[2] and leaves
            // buttstocktextures[2] as it was.
            if (buttstockmaterial[0].GetComponent<UnityEngine.Renderer>().enabled) {
                if (buttstocksave == 0) {
                    bodytextures[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4A1_main_a");
                } else if (buttstocksave == 1) {
                    bodytextures[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4A1_main_b");
                } else if (buttstocksave == 2) {
                    bodytextures[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4A1_main_c");
                } else if (buttstocksave == 3) {
                    bodytextures[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4A1_main_d");
                } else if (buttstocksave == 4) {
                    bodytextures[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4A1_main_e");
                }
            } else if (buttstocksave == 0) {
                buttstocktextures[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4buttstock_2345_a");
            } else if (buttstocksave == 1) {
                buttstocktextures[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4buttstock_2345_b");
            } else if (buttstocksave == 2) {
                buttstocktextures[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4buttstock_2345_c");
            } else if (buttstocksave == 3) {
                buttstocktextures[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4buttstock_2345_d");
            } else if (buttstocksave == 4) {
                buttstocktextures[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4buttstock_2345_e");
            }
            // Magazine loads depend only on the saved value, never on which magazine slots are
            // visible.
            if (magazinesave == 0) {
                magazinetextures[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("magazine_a");
            } else if (magazinesave == 1) {
                magazinetextures[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("magazine_b");
            } else if (magazinesave == 2) {
                magazinetextures[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("magazine_c");
            } else if (magazinesave == 3) {
                magazinetextures[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("magazine_d");
            } else if (magazinesave == 4) {
                magazinetextures[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("magazine_e");
            }
            // Routes the bottom rail save three ways. If slot 5 is visible, the variant goes to
            // the side-rail set, which slot 5 reads below. Otherwise, if slot 14 is visible, it
            // goes to the grip set. Otherwise it goes to the bottom-rail set. Slot 5 wins when
            // both slots are visible.
            if (bottomrailmaterial[5].GetComponent<UnityEngine.Renderer>().enabled) {
                if (bottomrailsave == 0) {
                    siderailtextures[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("Side_Top_rail_a");
                } else if (bottomrailsave == 1) {
                    siderailtextures[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("Side_Top_rail_b");
                } else if (bottomrailsave == 2) {
                    siderailtextures[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("Side_Top_rail_c");
                } else if (bottomrailsave == 3) {
                    siderailtextures[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("Side_Top_rail_d");
                } else if (bottomrailsave == 4) {
                    siderailtextures[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("Side_Top_rail_e");
                }
            } else if (bottomrailmaterial[14].GetComponent<UnityEngine.Renderer>().enabled) {
                if (bottomrailsave == 0) {
                    griptextures[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("handgrip_a");
                } else if (bottomrailsave == 1) {
                    griptextures[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("handgrip_b");
                } else if (bottomrailsave == 2) {
                    griptextures[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("handgrip_c");
                } else if (bottomrailsave == 3) {
                    griptextures[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("handgrip_d");
                } else if (bottomrailsave == 4) {
                    griptextures[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("handgrip_e");
                }
            } else if (bottomrailsave == 0) {
                bottomrailtextures[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("bottomrail_a");
            } else if (bottomrailsave == 1) {
                bottomrailtextures[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("bottomrail_b");
            } else if (bottomrailsave == 2) {
                bottomrailtextures[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("bottomrail_c");
            } else if (bottomrailsave == 3) {
                bottomrailtextures[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("bottomrail_d");
            } else if (bottomrailsave == 4) {
                bottomrailtextures[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("bottomrail_e");
            }
            // Whichever branch ran above, this loads siderailtextures[bottomrailsave] again. So
            // outside level 1, with a save from 0 to 4, the element read by bottom rail slot 5
            // always holds a loaded texture.
            if (bottomrailsave == 0) {
                siderailtextures[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("Side_Top_rail_a");
            } else if (bottomrailsave == 1) {
                siderailtextures[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("Side_Top_rail_b");
            } else if (bottomrailsave == 2) {
                siderailtextures[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("Side_Top_rail_c");
            } else if (bottomrailsave == 3) {
                siderailtextures[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("Side_Top_rail_d");
            } else if (bottomrailsave == 4) {
                siderailtextures[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("Side_Top_rail_e");
            }
            // If sights slot 3 or 4 is visible, the sights save goes to the body set. Otherwise,
            // if slot 6 is visible, it goes to the thermal set. Otherwise it goes to the sights
            // set. These are the arrays the final block reads for those slots.
            if (sightsmaterial[3].GetComponent<UnityEngine.Renderer>().enabled || sightsmaterial[4].GetComponent<UnityEngine.Renderer>().enabled) {
                if (sightssave == 0) {
                    bodytextures[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4A1_main_a");
                } else if (sightssave == 1) {
                    bodytextures[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4A1_main_b");
                } else if (sightssave == 2) {
                    bodytextures[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4A1_main_c");
                } else if (sightssave == 3) {
                    bodytextures[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4A1_main_d");
                } else if (sightssave == 4) {
                    bodytextures[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4A1_main_e");
                }
            } else if (sightsmaterial[6].GetComponent<UnityEngine.Renderer>().enabled) {
                if (sightssave == 0) {
                    thermaltextures[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("thermal_a");
                } else if (sightssave == 1) {
                    thermaltextures[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("thermal_b");
                } else if (sightssave == 2) {
                    thermaltextures[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("thermal_c");
                } else if (sightssave == 3) {
                    thermaltextures[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("thermal_d");
                } else if (sightssave == 4) {
                    thermaltextures[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("thermal_e");
                }
            } else if (sightssave == 0) {
                sightstextures[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("sights_a");
            } else if (sightssave == 1) {
                sightstextures[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("sights_b");
            } else if (sightssave == 2) {
                sightstextures[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("sights_c");
            } else if (sightssave == 3) {
                sightstextures[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("sights_d");
            } else if (sightssave == 4) {
                sightstextures[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("sights_e");
            }
            // The side rail save loads from the same resource names as the bottom rail's side-rail
            // branch. The two can fill different elements of siderailtextures when the saves
            // differ.
            if (siderailsave == 0) {
                siderailtextures[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("Side_Top_rail_a");
            } else if (siderailsave == 1) {
                siderailtextures[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("Side_Top_rail_b");
            } else if (siderailsave == 2) {
                siderailtextures[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("Side_Top_rail_c");
            } else if (siderailsave == 3) {
                siderailtextures[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("Side_Top_rail_d");
            } else if (siderailsave == 4) {
                siderailtextures[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("Side_Top_rail_e");
            }
            // Top rails load the same resource names as side rails but store them in their own
            // array, indexed by toprailsave.
            if (toprailsave == 0) {
                toprailtextures[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("Side_Top_rail_a");
            } else if (toprailsave == 1) {
                toprailtextures[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("Side_Top_rail_b");
            } else if (toprailsave == 2) {
                toprailtextures[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("Side_Top_rail_c");
            } else if (toprailsave == 3) {
                toprailtextures[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("Side_Top_rail_d");
            } else if (toprailsave == 4) {
                toprailtextures[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("Side_Top_rail_e");
            }
            // If barrel slot 0 or 1 is visible, the barrel save goes to the body set, since those
            // slots read bodytextures below. Otherwise it goes to the barrel set.
            if (barrelmaterial[0].GetComponent<UnityEngine.Renderer>().enabled || barrelmaterial[1].GetComponent<UnityEngine.Renderer>().enabled) {
                if (barrelsave == 0) {
                    bodytextures[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4A1_main_a");
                } else if (barrelsave == 1) {
                    bodytextures[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4A1_main_b");
                } else if (barrelsave == 2) {
                    bodytextures[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4A1_main_c");
                } else if (barrelsave == 3) {
                    bodytextures[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4A1_main_d");
                } else if (barrelsave == 4) {
                    bodytextures[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4A1_main_e");
                }
            } else if (barrelsave == 0) {
                barreltextures[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4_barrelsilencer_a");
            } else if (barrelsave == 1) {
                barreltextures[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4_barrelsilencer_b");
            } else if (barrelsave == 2) {
                barreltextures[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4_barrelsilencer_c");
            } else if (barrelsave == 3) {
                barreltextures[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4_barrelsilencer_d");
            } else if (barrelsave == 4) {
                barreltextures[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4_barrelsilencer_e");
            }
            // If handguard slot 0 is visible, the handguard save loads a body variant. Otherwise
            // it loads a handguard variant.
            if (handguardmaterial[0].GetComponent<UnityEngine.Renderer>().enabled) {
                if (handguardsave == 0) {
                    bodytextures[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4A1_main_a");
                } else if (handguardsave == 1) {
                    bodytextures[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4A1_main_b");
                } else if (handguardsave == 2) {
                    bodytextures[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4A1_main_c");
                } else if (handguardsave == 3) {
                    bodytextures[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4A1_main_d");
                } else if (handguardsave == 4) {
                    bodytextures[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4A1_main_e");
                }
            } else if (handguardsave == 0) {
                handguardtextures[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4_handguard234_a");
            } else if (handguardsave == 1) {
                handguardtextures[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4_handguard234_b");
            } else if (handguardsave == 2) {
                handguardtextures[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4_handguard234_c");
            } else if (handguardsave == 3) {
                handguardtextures[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4_handguard234_d");
            } else if (handguardsave == 4) {
                handguardtextures[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4_handguard234_e");
            }
        }
        // Assigns textures to every listed slot, visible or hidden, with each group indexed by its
        // own save. Several groups index bodytextures with their own values. Example: bodysave 1
        // and barrelsave 3 give the body renderers bodytextures[1] and barrel slots 0 and 1
        // bodytextures[3]. Reading Renderer.material gives each renderer its own material
        // instance, so setting mainTexture leaves the shared material unchanged.
        bodymaterial[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = bodytextures[bodysave];
        bodymaterial[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = bodytextures[bodysave];
        bodymaterial[2].GetComponent<UnityEngine.Renderer>().material.mainTexture = bodytextures[bodysave];
        // Buttstock slot 0 is indexed into the body set by buttstocksave, not by bodysave.
        buttstockmaterial[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = bodytextures[buttstocksave];
        buttstockmaterial[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = buttstocktextures[buttstocksave];
        buttstockmaterial[2].GetComponent<UnityEngine.Renderer>().material.mainTexture = buttstocktextures[buttstocksave];
        buttstockmaterial[3].GetComponent<UnityEngine.Renderer>().material.mainTexture = buttstocktextures[buttstocksave];
        buttstockmaterial[4].GetComponent<UnityEngine.Renderer>().material.mainTexture = buttstocktextures[buttstocksave];
        sightsmaterial[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = sightstextures[sightssave];
        sightsmaterial[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = sightstextures[sightssave];
        sightsmaterial[2].GetComponent<UnityEngine.Renderer>().material.mainTexture = sightstextures[sightssave];
        // Sights slots 3 and 4 read the body set by sightssave.
        sightsmaterial[3].GetComponent<UnityEngine.Renderer>().material.mainTexture = bodytextures[sightssave];
        sightsmaterial[4].GetComponent<UnityEngine.Renderer>().material.mainTexture = bodytextures[sightssave];
        sightsmaterial[5].GetComponent<UnityEngine.Renderer>().material.mainTexture = sightstextures[sightssave];
        // Slot 6 reads the thermal set at sightssave, matching the thermal branch above.
        sightsmaterial[6].GetComponent<UnityEngine.Renderer>().material.mainTexture = thermaltextures[sightssave];
        // Magazine slots are all painted from one variant, so every visible magazine looks the
        // same.
        magazinematerial[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = magazinetextures[magazinesave];
        magazinematerial[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = magazinetextures[magazinesave];
        magazinematerial[2].GetComponent<UnityEngine.Renderer>().material.mainTexture = magazinetextures[magazinesave];
        magazinematerial[3].GetComponent<UnityEngine.Renderer>().material.mainTexture = magazinetextures[magazinesave];
        bottomrailmaterial[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[2].GetComponent<UnityEngine.Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[3].GetComponent<UnityEngine.Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[4].GetComponent<UnityEngine.Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        // Slot 5 reads the side-rail set using bottomrailsave, not siderailsave. That is why the
        // load at the top of that chain fills siderailtextures at the bottom rail's index.
        bottomrailmaterial[5].GetComponent<UnityEngine.Renderer>().material.mainTexture = siderailtextures[bottomrailsave];
        bottomrailmaterial[6].GetComponent<UnityEngine.Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[7].GetComponent<UnityEngine.Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[8].GetComponent<UnityEngine.Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[9].GetComponent<UnityEngine.Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[10].GetComponent<UnityEngine.Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        // As in Startbuild1, slots 11 and 12 are skipped and keep their current texture.
        bottomrailmaterial[13].GetComponent<UnityEngine.Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        // Slot 14 reads the grip set at bottomrailsave.
        bottomrailmaterial[14].GetComponent<UnityEngine.Renderer>().material.mainTexture = griptextures[bottomrailsave];
        // Handguard slot 0 reads the body set by handguardsave; slots 1 to 3 read the handguard
        // set.
        handguardmaterial[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = bodytextures[handguardsave];
        handguardmaterial[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = handguardtextures[handguardsave];
        handguardmaterial[2].GetComponent<UnityEngine.Renderer>().material.mainTexture = handguardtextures[handguardsave];
        handguardmaterial[3].GetComponent<UnityEngine.Renderer>().material.mainTexture = handguardtextures[handguardsave];
        siderailmaterial[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[2].GetComponent<UnityEngine.Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[3].GetComponent<UnityEngine.Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[4].GetComponent<UnityEngine.Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[5].GetComponent<UnityEngine.Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[6].GetComponent<UnityEngine.Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[7].GetComponent<UnityEngine.Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[8].GetComponent<UnityEngine.Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[9].GetComponent<UnityEngine.Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[10].GetComponent<UnityEngine.Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[11].GetComponent<UnityEngine.Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[12].GetComponent<UnityEngine.Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[13].GetComponent<UnityEngine.Renderer>().material.mainTexture = siderailtextures[siderailsave];
        siderailmaterial[14].GetComponent<UnityEngine.Renderer>().material.mainTexture = siderailtextures[siderailsave];
        // All sixteen top rail slots share one variant chosen by toprailsave.
        toprailmaterial[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = toprailtextures[toprailsave];
        toprailmaterial[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = toprailtextures[toprailsave];
        toprailmaterial[2].GetComponent<UnityEngine.Renderer>().material.mainTexture = toprailtextures[toprailsave];
        toprailmaterial[3].GetComponent<UnityEngine.Renderer>().material.mainTexture = toprailtextures[toprailsave];
        toprailmaterial[4].GetComponent<UnityEngine.Renderer>().material.mainTexture = toprailtextures[toprailsave];
        toprailmaterial[5].GetComponent<UnityEngine.Renderer>().material.mainTexture = toprailtextures[toprailsave];
        toprailmaterial[6].GetComponent<UnityEngine.Renderer>().material.mainTexture = toprailtextures[toprailsave];
        toprailmaterial[7].GetComponent<UnityEngine.Renderer>().material.mainTexture = toprailtextures[toprailsave];
        toprailmaterial[8].GetComponent<UnityEngine.Renderer>().material.mainTexture = toprailtextures[toprailsave];
        toprailmaterial[9].GetComponent<UnityEngine.Renderer>().material.mainTexture = toprailtextures[toprailsave];
        toprailmaterial[10].GetComponent<UnityEngine.Renderer>().material.mainTexture = toprailtextures[toprailsave];
        toprailmaterial[11].GetComponent<UnityEngine.Renderer>().material.mainTexture = toprailtextures[toprailsave];
        toprailmaterial[12].GetComponent<UnityEngine.Renderer>().material.mainTexture = toprailtextures[toprailsave];
        toprailmaterial[13].GetComponent<UnityEngine.Renderer>().material.mainTexture = toprailtextures[toprailsave];
        toprailmaterial[14].GetComponent<UnityEngine.Renderer>().material.mainTexture = toprailtextures[toprailsave];
        toprailmaterial[15].GetComponent<UnityEngine.Renderer>().material.mainTexture = toprailtextures[toprailsave];
        // Barrel slots 0 and 1 read the body set and slots 2 and 3 the barrel set, both indexed by
        // barrelsave.
        barrelmaterial[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = bodytextures[barrelsave];
        barrelmaterial[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = bodytextures[barrelsave];
        barrelmaterial[2].GetComponent<UnityEngine.Renderer>().material.mainTexture = barreltextures[barrelsave];
        barrelmaterial[3].GetComponent<UnityEngine.Renderer>().material.mainTexture = barreltextures[barrelsave];
    }
}
