/// <summary>
/// Applies saved or default textures to a pistol model's attachment slots and places the object for
/// the scene that is loaded. Start picks the path. In level index 19 it either rebuilds from saved
/// settings through Startbuild or resets every slot to element 0 through Startbuild1; it then
/// adjusts the transform by scene name. Startbuild reads per-part variant indexes and per-slot
/// visibility strings from PlayerPrefs under a key prefix the caller gives. It shows or hides each
/// renderer, loads from Resources only what visible slots need when outside level 19, and then
/// assigns every slot's texture. Magazine, side rail and top rail slots share texture arrays.
/// </summary>
public class gunrackglock : gunrackmain {
    /// <summary>
    /// Runs once when the component starts. The build branch comes before the scene-name checks.
    /// Outside level index 19, Start calls neither build method, so the shootgunglock check reads
    /// whatever renderer enabled state the object already has at that moment.
    /// </summary>
    public void Start() {
        // An empty racknumber makes Startbuild read unprefixed keys such as buttstockmaterial and
        // buttstockmaterialon. PlayerPrefs.GetInt returns 0 for a missing construct key, so
        // without that key level 19 takes the Startbuild1 default path instead of the saved one.
        if (UnityEngine.Application.loadedLevel == 19 && UnityEngine.PlayerPrefs.GetInt("construct") == 1) Startbuild(string.Empty);
        else if (UnityEngine.Application.loadedLevel == 19) Startbuild1(string.Empty);
        // Enlarges and moves the model only when at least one of the first four buttstock
        // renderers is visible. The four elements are indexed directly, so buttstockmaterial must
        // hold at least four entries with renderers here, or the lookup throws before the
        // transform is touched.
        if (UnityEngine.Application.loadedLevelName == "shootgunglock" && (buttstockmaterial[0].GetComponent<UnityEngine.Renderer>().enabled || buttstockmaterial[1].GetComponent<UnityEngine.Renderer>().enabled || buttstockmaterial[2].GetComponent<UnityEngine.Renderer>().enabled ||
            buttstockmaterial[3].GetComponent<UnityEngine.Renderer>().enabled)) {
            // Assigns an absolute local position, replacing wherever the scene placed the object.
            // This differs from the loadgun and savegun branch below, which shifts y relative to
            // the current position.
            transform.localPosition = new UnityEngine.Vector3(0f, 1f, -3f);
            // Uniform scale of 2.3 on every axis. The unit scale set in the branch below cannot
            // override it, because loadedLevelName cannot match both scene names at once.
            transform.localScale = new UnityEngine.Vector3(2.3f, 2.3f, 2.3f);
        }
        // Both scenes get the same treatment: unit scale, a fixed yaw and a lowered position. None
        // of it depends on which slots are visible.
        if (UnityEngine.Application.loadedLevelName == "loadgun" || UnityEngine.Application.loadedLevelName == "savegun") {
            transform.localScale = new UnityEngine.Vector3(1f, 1f, 1f);
            // Sets the rotation to 270 degrees about the local y axis with no x or z tilt,
            // overwriting any rotation the object had.
            transform.localEulerAngles = new UnityEngine.Vector3(0f, 270f, 0f);
            // Vector3 is a struct, so the position is copied, edited and written back; assigning
            // transform.localPosition.y directly would not compile. The shift is relative: a local
            // y of 2.0 becomes 0.9.
            UnityEngine.Vector3 l = transform.localPosition;
            l.y -= 1.1f;
            transform.localPosition = l;
        }
    }
    /// <summary>
    /// Resets every slot to element 0 of its texture array without touching renderer visibility or
    /// PlayerPrefs. Nothing here loads from Resources, so each element 0 must already hold a
    /// texture when this runs. Renderer.material returns a material instance for that renderer, so
    /// these assignments change only this object's slots and not other objects that use the same
    /// material asset.
    /// </summary>
    public void Startbuild1(string racknumber) {
        // Buttstock slots 0 and 1 each have their own array, while slots 2 and 3 share
        // buttstocktextures. Startbuild uses the same slot-to-array mapping.
        buttstockmaterial[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = gbut1[0];
        buttstockmaterial[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = gbut2[0];
        buttstockmaterial[2].GetComponent<UnityEngine.Renderer>().material.mainTexture = buttstocktextures[0];
        buttstockmaterial[3].GetComponent<UnityEngine.Renderer>().material.mainTexture = buttstocktextures[0];
        // Sight slots 0 to 3 all take the same sightstextures element; slot 4 uses gsight and slot
        // 5 uses thermaltextures.
        sightsmaterial[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = sightstextures[0];
        sightsmaterial[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = sightstextures[0];
        sightsmaterial[2].GetComponent<UnityEngine.Renderer>().material.mainTexture = sightstextures[0];
        sightsmaterial[3].GetComponent<UnityEngine.Renderer>().material.mainTexture = sightstextures[0];
        sightsmaterial[4].GetComponent<UnityEngine.Renderer>().material.mainTexture = gsight[0];
        sightsmaterial[5].GetComponent<UnityEngine.Renderer>().material.mainTexture = thermaltextures[0];
        // Magazine slots 0 to 2 draw from g1tex, g2tex and g3tex, and slot 5 draws from gp99. The
        // side and top rail slots below use these same arrays, so an element loaded for one part
        // can be shown on another.
        magazinematerial[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = g1tex[0];
        magazinematerial[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = g2tex[0];
        magazinematerial[2].GetComponent<UnityEngine.Renderer>().material.mainTexture = g3tex[0];
        // Magazine slots 3 and 4 share magazinetextures.
        magazinematerial[3].GetComponent<UnityEngine.Renderer>().material.mainTexture = magazinetextures[0];
        magazinematerial[4].GetComponent<UnityEngine.Renderer>().material.mainTexture = magazinetextures[0];
        magazinematerial[5].GetComponent<UnityEngine.Renderer>().material.mainTexture = gp99[0];
        // Each of the three bottom rail slots has its own array.
        bottomrailmaterial[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = gflash[0];
        bottomrailmaterial[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = gforegrip[0];
        bottomrailmaterial[2].GetComponent<UnityEngine.Renderer>().material.mainTexture = glaser[0];
        // Handguard slots 0 and 1 use ghandle1 and ghandle2 respectively.
        handguardmaterial[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = ghandle1[0];
        handguardmaterial[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = ghandle2[0];
        // Side rail slots go in pairs: 0 and 1 take g1tex, 2 and 3 take g2tex, 4 and 5 take g3tex,
        // and 6 and 7 take gp99. The top rail slots below repeat the same pairing.
        siderailmaterial[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = g1tex[0];
        siderailmaterial[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = g1tex[0];
        siderailmaterial[2].GetComponent<UnityEngine.Renderer>().material.mainTexture = g2tex[0];
        siderailmaterial[3].GetComponent<UnityEngine.Renderer>().material.mainTexture = g2tex[0];
        siderailmaterial[4].GetComponent<UnityEngine.Renderer>().material.mainTexture = g3tex[0];
        siderailmaterial[5].GetComponent<UnityEngine.Renderer>().material.mainTexture = g3tex[0];
        siderailmaterial[6].GetComponent<UnityEngine.Renderer>().material.mainTexture = gp99[0];
        siderailmaterial[7].GetComponent<UnityEngine.Renderer>().material.mainTexture = gp99[0];
        toprailmaterial[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = g1tex[0];
        toprailmaterial[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = g1tex[0];
        toprailmaterial[2].GetComponent<UnityEngine.Renderer>().material.mainTexture = g2tex[0];
        toprailmaterial[3].GetComponent<UnityEngine.Renderer>().material.mainTexture = g2tex[0];
        toprailmaterial[4].GetComponent<UnityEngine.Renderer>().material.mainTexture = g3tex[0];
        toprailmaterial[5].GetComponent<UnityEngine.Renderer>().material.mainTexture = g3tex[0];
        toprailmaterial[6].GetComponent<UnityEngine.Renderer>().material.mainTexture = gp99[0];
        toprailmaterial[7].GetComponent<UnityEngine.Renderer>().material.mainTexture = gp99[0];
        // Barrel slots 0 to 3 share vectorbarrel, and slots 4 to 7 share barreltextures.
        barrelmaterial[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = vectorbarrel[0];
        barrelmaterial[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = vectorbarrel[0];
        barrelmaterial[2].GetComponent<UnityEngine.Renderer>().material.mainTexture = vectorbarrel[0];
        barrelmaterial[3].GetComponent<UnityEngine.Renderer>().material.mainTexture = vectorbarrel[0];
        barrelmaterial[4].GetComponent<UnityEngine.Renderer>().material.mainTexture = barreltextures[0];
        barrelmaterial[5].GetComponent<UnityEngine.Renderer>().material.mainTexture = barreltextures[0];
        barrelmaterial[6].GetComponent<UnityEngine.Renderer>().material.mainTexture = barreltextures[0];
        barrelmaterial[7].GetComponent<UnityEngine.Renderer>().material.mainTexture = barreltextures[0];
    }
    /// <summary>
    /// Rebuilds the model from settings stored under racknumber plus a part name. The steps run in
    /// a set order: read indexes, show or hide renderers from the flag strings, load the needed
    /// textures outside level 19, then assign textures to all slots. Loading depends on the enabled
    /// flags the loop sets, and the final assignments depend on the loaded elements. Reordering
    /// these steps would load for stale visibility or assign elements that were never filled.
    /// </summary>
    public override void Startbuild(string racknumber) {
        // Each int is a variant index for one part. PlayerPrefs.GetInt returns 0 when the key is
        // missing, so an unsaved part uses variant 0. The load branches below cover indexes 0 to
        // 4, and the same index selects the array element in the assignments at the end of the
        // method.
        bodysave = UnityEngine.PlayerPrefs.GetInt(racknumber + "bodymaterial");
        buttstocksave = UnityEngine.PlayerPrefs.GetInt(racknumber + "buttstockmaterial");
        handguardsave = UnityEngine.PlayerPrefs.GetInt(racknumber + "handguardmaterial");
        magazinesave = UnityEngine.PlayerPrefs.GetInt(racknumber + "magazinematerial");
        bottomrailsave = UnityEngine.PlayerPrefs.GetInt(racknumber + "bottomrailmaterial");
        sightssave = UnityEngine.PlayerPrefs.GetInt(racknumber + "sightsmaterial");
        siderailsave = UnityEngine.PlayerPrefs.GetInt(racknumber + "siderailmaterial");
        toprailsave = UnityEngine.PlayerPrefs.GetInt(racknumber + "toprailmaterial");
        barrelsave = UnityEngine.PlayerPrefs.GetInt(racknumber + "barrelmaterial");
        // While the stored sights flag string is shorter than the number of sight slots, each call
        // appends one 0 to it and saves it back to PlayerPrefs. With six slots and a stored value
        // of 1010, one call stores 10100. A missing key reads as empty and becomes 0. Only one
        // character is added per call, so the loop below still relies on PadRight for any
        // remaining gap.
        if (UnityEngine.PlayerPrefs.GetString(racknumber + "sightsmaterialon").Length < sightsmaterial.Length) UnityEngine.PlayerPrefs.SetString(racknumber + "sightsmaterialon", string.Empty + UnityEngine.PlayerPrefs.GetString(racknumber + "sightsmaterialon") + "0");
        // Walks slot positions 0 to 16 across all eight part arrays in one pass. Each array is
        // guarded by its own length, so an array shorter than 17 is skipped past its end, and any
        // element beyond index 16 keeps its current visibility.
        for (int i = 0; i < 17; i++) {
            // The length and null checks let the part arrays differ in size and contain empty
            // entries. A null entry is skipped without its flag being read.
            if (i < buttstockmaterial.Length && null != buttstockmaterial[i]) {
                // PadRight fills a flag string shorter than i + 1 characters with "0", so a
                // missing character reads as hidden. Any
                // character other than "1" hides the slot.
                if (UnityEngine.PlayerPrefs.GetString(racknumber + "buttstockmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") buttstockmaterial[i].GetComponent<UnityEngine.Renderer>().enabled = true;
                else buttstockmaterial[i].GetComponent<UnityEngine.Renderer>().enabled = false;
            }
            // Handguard visibility uses the same rule, reading position i of the
            // handguardmaterialon string.
            if (i < handguardmaterial.Length && null != handguardmaterial[i]) {
                if (UnityEngine.PlayerPrefs.GetString(racknumber + "handguardmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") handguardmaterial[i].GetComponent<UnityEngine.Renderer>().enabled = true;
                else handguardmaterial[i].GetComponent<UnityEngine.Renderer>().enabled = false;
            }
            // Magazine visibility comes from magazinematerialon, one character per slot, so
            // magazine slot 5 is controlled by the sixth character.
            if (i < magazinematerial.Length && null != magazinematerial[i]) {
                if (UnityEngine.PlayerPrefs.GetString(racknumber + "magazinematerialon").PadRight(i + 1, '0').Substring(i, 1) == "1") magazinematerial[i].GetComponent<UnityEngine.Renderer>().enabled = true;
                else magazinematerial[i].GetComponent<UnityEngine.Renderer>().enabled = false;
            }
            if (i < bottomrailmaterial.Length && null != bottomrailmaterial[i]) {
                if (UnityEngine.PlayerPrefs.GetString(racknumber + "bottomrailmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") bottomrailmaterial[i].GetComponent<UnityEngine.Renderer>().enabled = true;
                else bottomrailmaterial[i].GetComponent<UnityEngine.Renderer>().enabled = false;
            }
            // Sights differ from the other parts: besides turning on its renderer, a visible slot
            // can also update sightsnumber.
            if (i < sightsmaterial.Length && null != sightsmaterial[i]) {
                if (UnityEngine.PlayerPrefs.GetString(racknumber + "sightsmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
                    sightsmaterial[i].GetComponent<UnityEngine.Renderer>().enabled = true;
                    // Slot 4 never sets sightsnumber. Because i rises, the highest visible slot
                    // other than 4 wins: with flags 110011, slots 0, 1, 4 and 5 are visible and
                    // sightsnumber ends as 5. If no slot other than 4 is visible, sightsnumber
                    // keeps the value it had before this call.
                    if (i != 4) sightsnumber = i;
                } else sightsmaterial[i].GetComponent<UnityEngine.Renderer>().enabled = false;
            }
            // The side rail, top rail and barrel checks each read their own on string position by
            // position, so the flags of one part never affect another part's slots.
            if (i < siderailmaterial.Length && null != siderailmaterial[i]) {
                if (UnityEngine.PlayerPrefs.GetString(racknumber + "siderailmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") siderailmaterial[i].GetComponent<UnityEngine.Renderer>().enabled = true;
                else siderailmaterial[i].GetComponent<UnityEngine.Renderer>().enabled = false;
            }
            if (i < toprailmaterial.Length && null != toprailmaterial[i]) {
                if (UnityEngine.PlayerPrefs.GetString(racknumber + "toprailmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") toprailmaterial[i].GetComponent<UnityEngine.Renderer>().enabled = true;
                else toprailmaterial[i].GetComponent<UnityEngine.Renderer>().enabled = false;
            }
            if (i < barrelmaterial.Length && null != barrelmaterial[i]) {
                if (UnityEngine.PlayerPrefs.GetString(racknumber + "barrelmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") barrelmaterial[i].GetComponent<UnityEngine.Renderer>().enabled = true;
                else barrelmaterial[i].GetComponent<UnityEngine.Renderer>().enabled = false;
            }
        }
        // Outside level index 19, textures are loaded on demand: for each visible slot, only the
        // array element at the saved index is filled from Resources. In level 19 this block is
        // skipped and the final assignments use whatever the arrays already hold. Start calls this
        // method only when the level is 19, so that path never loads here.
        if (UnityEngine.Application.loadedLevel != 19) {
            // Reads the enabled flag the loop has just set, so a hidden slot causes no load.
            if (buttstockmaterial[0].GetComponent<UnityEngine.Renderer>().enabled) {
                // Only the element matching buttstocksave is written: with buttstocksave 2 the
                // load fills gbut1[2] and leaves the other elements untouched. An index outside 0
                // to 4 matches no branch, so nothing is loaded for it.
                if (buttstocksave == 0) gbut1[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_buttstock1_a");
                else if (buttstocksave == 1) gbut1[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_buttstock1_b");
                else if (buttstocksave == 2) gbut1[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_buttstock1_c");
                else if (buttstocksave == 3) gbut1[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_buttstock1_d");
                else if (buttstocksave == 4) gbut1[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_buttstock1_e");
            }
            // Buttstock slot 1 uses the same saved index but its own array, gbut2.
            if (buttstockmaterial[1].GetComponent<UnityEngine.Renderer>().enabled) {
                if (buttstocksave == 0) gbut2[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_buttstock2_a");
                else if (buttstocksave == 1) gbut2[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_buttstock2_b");
                else if (buttstocksave == 2) gbut2[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_buttstock2_c");
                else if (buttstocksave == 3) gbut2[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_buttstock2_d");
                else if (buttstocksave == 4) gbut2[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_buttstock2_e");
            }
            // Slots 2 and 3 share buttstocktextures, so one check covering both loads the element
            // once even when both are visible.
            if (buttstockmaterial[2].GetComponent<UnityEngine.Renderer>().enabled || buttstockmaterial[3].GetComponent<UnityEngine.Renderer>().enabled) {
                if (buttstocksave == 0) buttstocktextures[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_buttstock_a");
                else if (buttstocksave == 1) buttstocktextures[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_buttstock_b");
                else if (buttstocksave == 2) buttstocktextures[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_buttstock_c");
                else if (buttstocksave == 3) buttstocktextures[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_buttstock_d");
                else if (buttstocksave == 4) buttstocktextures[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_buttstock_e");
            }
            // The three bottom rail slots each load into their own array, all at bottomrailsave,
            // so every visible bottom rail piece uses the same saved index.
            if (bottomrailmaterial[0].GetComponent<UnityEngine.Renderer>().enabled) {
                if (bottomrailsave == 0) gflash[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_flashlight_a");
                else if (bottomrailsave == 1) gflash[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_flashlight_b");
                else if (bottomrailsave == 2) gflash[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_flashlight_c");
                else if (bottomrailsave == 3) gflash[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_flashlight_d");
                else if (bottomrailsave == 4) gflash[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_flashlight_e");
            }
            if (bottomrailmaterial[1].GetComponent<UnityEngine.Renderer>().enabled) {
                if (bottomrailsave == 0) gforegrip[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_foregrip_a");
                else if (bottomrailsave == 1) gforegrip[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_foregrip_b");
                else if (bottomrailsave == 2) gforegrip[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_foregrip_c");
                else if (bottomrailsave == 3) gforegrip[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_foregrip_d");
                else if (bottomrailsave == 4) gforegrip[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_foregrip_e");
            }
            if (bottomrailmaterial[2].GetComponent<UnityEngine.Renderer>().enabled) {
                if (bottomrailsave == 0) glaser[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_laser_a");
                else if (bottomrailsave == 1) glaser[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_laser_b");
                else if (bottomrailsave == 2) glaser[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_laser_c");
                else if (bottomrailsave == 3) glaser[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_laser_d");
                else if (bottomrailsave == 4) glaser[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_laser_e");
            }
            // g1tex is also filled by side rail slots 0 and 1 and top rail slots 0 and 1, each
            // with its own saved index. With magazinesave 1 and siderailsave 3, g1tex[1] and
            // g1tex[3] are loaded and each part later reads its own element. Equal indexes load
            // the same resource name into the same element again.
            if (magazinematerial[0].GetComponent<UnityEngine.Renderer>().enabled) {
                if (magazinesave == 0) g1tex[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g1_a");
                else if (magazinesave == 1) g1tex[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g1_b");
                else if (magazinesave == 2) g1tex[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g1_c");
                else if (magazinesave == 3) g1tex[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g1_d");
                else if (magazinesave == 4) g1tex[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g1_e");
            }
            // g2tex is shared in the same way with side and top rail slots 2 and 3.
            if (magazinematerial[1].GetComponent<UnityEngine.Renderer>().enabled) {
                if (magazinesave == 0) g2tex[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g2_a");
                else if (magazinesave == 1) g2tex[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g2_b");
                else if (magazinesave == 2) g2tex[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g2_c");
                else if (magazinesave == 3) g2tex[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g2_d");
                else if (magazinesave == 4) g2tex[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g2_e");
            }
            // g3tex is shared with side and top rail slots 4 and 5.
            if (magazinematerial[2].GetComponent<UnityEngine.Renderer>().enabled) {
                if (magazinesave == 0) g3tex[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g3_a");
                else if (magazinesave == 1) g3tex[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g3_b");
                else if (magazinesave == 2) g3tex[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g3_c");
                else if (magazinesave == 3) g3tex[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g3_d");
                else if (magazinesave == 4) g3tex[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g3_e");
            }
            // Slots 3 and 4 both fill magazinetextures at magazinesave. When both are visible, the
            // same resource name is loaded twice into the same element.
            if (magazinematerial[3].GetComponent<UnityEngine.Renderer>().enabled) {
                if (magazinesave == 0) magazinetextures[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_magazine_a");
                else if (magazinesave == 1) magazinetextures[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_magazine_b");
                else if (magazinesave == 2) magazinetextures[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_magazine_c");
                else if (magazinesave == 3) magazinetextures[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_magazine_d");
                else if (magazinesave == 4) magazinetextures[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_magazine_e");
            }
            if (magazinematerial[4].GetComponent<UnityEngine.Renderer>().enabled) {
                if (magazinesave == 0) magazinetextures[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_magazine_a");
                else if (magazinesave == 1) magazinetextures[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_magazine_b");
                else if (magazinesave == 2) magazinetextures[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_magazine_c");
                else if (magazinesave == 3) magazinetextures[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_magazine_d");
                else if (magazinesave == 4) magazinetextures[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_magazine_e");
            }
            // gp99 is also filled by side and top rail slots 6 and 7, each at its own saved index.
            if (magazinematerial[5].GetComponent<UnityEngine.Renderer>().enabled) {
                if (magazinesave == 0) gp99[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("p99_a");
                else if (magazinesave == 1) gp99[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("p99_b");
                else if (magazinesave == 2) gp99[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("p99_c");
                else if (magazinesave == 3) gp99[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("p99_d");
                else if (magazinesave == 4) gp99[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("p99_e");
            }
            // Sight slots 0 to 3 all write sightstextures at sightssave, so several visible sight
            // slots repeat the same load into one element.
            if (sightsmaterial[0].GetComponent<UnityEngine.Renderer>().enabled) {
                if (sightssave == 0) sightstextures[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("sights_a");
                else if (sightssave == 1) sightstextures[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("sights_b");
                else if (sightssave == 2) sightstextures[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("sights_c");
                else if (sightssave == 3) sightstextures[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("sights_d");
                else if (sightssave == 4) sightstextures[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("sights_e");
            }
            if (sightsmaterial[1].GetComponent<UnityEngine.Renderer>().enabled) {
                if (sightssave == 0) sightstextures[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("sights_a");
                else if (sightssave == 1) sightstextures[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("sights_b");
                else if (sightssave == 2) sightstextures[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("sights_c");
                else if (sightssave == 3) sightstextures[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("sights_d");
                else if (sightssave == 4) sightstextures[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("sights_e");
            }
            if (sightsmaterial[2].GetComponent<UnityEngine.Renderer>().enabled) {
                if (sightssave == 0) sightstextures[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("sights_a");
                else if (sightssave == 1) sightstextures[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("sights_b");
                else if (sightssave == 2) sightstextures[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("sights_c");
                else if (sightssave == 3) sightstextures[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("sights_d");
                else if (sightssave == 4) sightstextures[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("sights_e");
            }
            if (sightsmaterial[3].GetComponent<UnityEngine.Renderer>().enabled) {
                if (sightssave == 0) sightstextures[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("sights_a");
                else if (sightssave == 1) sightstextures[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("sights_b");
                else if (sightssave == 2) sightstextures[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("sights_c");
                else if (sightssave == 3) sightstextures[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("sights_d");
                else if (sightssave == 4) sightstextures[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("sights_e");
            }
            // Slot 4 is the one sight slot that does not set sightsnumber in the loop, and it
            // loads into its own array, gsight.
            if (sightsmaterial[4].GetComponent<UnityEngine.Renderer>().enabled) {
                if (sightssave == 0) gsight[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("sight_mount_a");
                else if (sightssave == 1) gsight[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("sight_mount_b");
                else if (sightssave == 2) gsight[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("sight_mount_c");
                else if (sightssave == 3) gsight[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("sight_mount_d");
                else if (sightssave == 4) gsight[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("sight_mount_e");
            }
            // Slot 5 loads into thermaltextures with the same sightssave index as the other sight
            // slots.
            if (sightsmaterial[5].GetComponent<UnityEngine.Renderer>().enabled) {
                if (sightssave == 0) thermaltextures[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("thermal_a");
                else if (sightssave == 1) thermaltextures[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("thermal_b");
                else if (sightssave == 2) thermaltextures[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("thermal_c");
                else if (sightssave == 3) thermaltextures[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("thermal_d");
                else if (sightssave == 4) thermaltextures[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("thermal_e");
            }
            // Side rail loads mirror the assignment pairs at the end: slots 0 and 1 feed g1tex, 2
            // and 3 feed g2tex, 4 and 5 feed g3tex, and 6 and 7 feed gp99, each at siderailsave.
            if (siderailmaterial[0].GetComponent<UnityEngine.Renderer>().enabled) {
                if (siderailsave == 0) g1tex[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g1_a");
                else if (siderailsave == 1) g1tex[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g1_b");
                else if (siderailsave == 2) g1tex[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g1_c");
                else if (siderailsave == 3) g1tex[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g1_d");
                else if (siderailsave == 4) g1tex[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g1_e");
            }
            if (siderailmaterial[1].GetComponent<UnityEngine.Renderer>().enabled) {
                if (siderailsave == 0) g1tex[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g1_a");
                else if (siderailsave == 1) g1tex[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g1_b");
                else if (siderailsave == 2) g1tex[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g1_c");
                else if (siderailsave == 3) g1tex[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g1_d");
                else if (siderailsave == 4) g1tex[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g1_e");
            }
            // g2tex may already have been filled at this index by magazine slot 1; a matching
            // siderailsave repeats that load into the same element.
            if (siderailmaterial[2].GetComponent<UnityEngine.Renderer>().enabled) {
                if (siderailsave == 0) g2tex[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g2_a");
                else if (siderailsave == 1) g2tex[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g2_b");
                else if (siderailsave == 2) g2tex[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g2_c");
                else if (siderailsave == 3) g2tex[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g2_d");
                else if (siderailsave == 4) g2tex[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g2_e");
            }
            if (siderailmaterial[3].GetComponent<UnityEngine.Renderer>().enabled) {
                if (siderailsave == 0) g2tex[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g2_a");
                else if (siderailsave == 1) g2tex[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g2_b");
                else if (siderailsave == 2) g2tex[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g2_c");
                else if (siderailsave == 3) g2tex[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g2_d");
                else if (siderailsave == 4) g2tex[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g2_e");
            }
            if (siderailmaterial[4].GetComponent<UnityEngine.Renderer>().enabled) {
                if (siderailsave == 0) g3tex[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g3_a");
                else if (siderailsave == 1) g3tex[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g3_b");
                else if (siderailsave == 2) g3tex[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g3_c");
                else if (siderailsave == 3) g3tex[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g3_d");
                else if (siderailsave == 4) g3tex[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g3_e");
            }
            if (siderailmaterial[5].GetComponent<UnityEngine.Renderer>().enabled) {
                if (siderailsave == 0) g3tex[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g3_a");
                else if (siderailsave == 1) g3tex[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g3_b");
                else if (siderailsave == 2) g3tex[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g3_c");
                else if (siderailsave == 3) g3tex[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g3_d");
                else if (siderailsave == 4) g3tex[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g3_e");
            }
            // gp99 may already hold an element loaded above for magazine slot 5. A matching
            // siderailsave repeats that load into the same element.
            if (siderailmaterial[6].GetComponent<UnityEngine.Renderer>().enabled) {
                if (siderailsave == 0) gp99[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("p99_a");
                else if (siderailsave == 1) gp99[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("p99_b");
                else if (siderailsave == 2) gp99[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("p99_c");
                else if (siderailsave == 3) gp99[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("p99_d");
                else if (siderailsave == 4) gp99[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("p99_e");
            }
            if (siderailmaterial[7].GetComponent<UnityEngine.Renderer>().enabled) {
                if (siderailsave == 0) gp99[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("p99_a");
                else if (siderailsave == 1) gp99[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("p99_b");
                else if (siderailsave == 2) gp99[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("p99_c");
                else if (siderailsave == 3) gp99[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("p99_d");
                else if (siderailsave == 4) gp99[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("p99_e");
            }
            // Top rail loads follow the side rail pairing but use toprailsave, so the top and side
            // rails can select different elements of the same shared arrays.
            if (toprailmaterial[0].GetComponent<UnityEngine.Renderer>().enabled) {
                if (toprailsave == 0) g1tex[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g1_a");
                else if (toprailsave == 1) g1tex[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g1_b");
                else if (toprailsave == 2) g1tex[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g1_c");
                else if (toprailsave == 3) g1tex[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g1_d");
                else if (toprailsave == 4) g1tex[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g1_e");
            }
            if (toprailmaterial[1].GetComponent<UnityEngine.Renderer>().enabled) {
                if (toprailsave == 0) g1tex[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g1_a");
                else if (toprailsave == 1) g1tex[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g1_b");
                else if (toprailsave == 2) g1tex[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g1_c");
                else if (toprailsave == 3) g1tex[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g1_d");
                else if (toprailsave == 4) g1tex[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g1_e");
            }
            if (toprailmaterial[2].GetComponent<UnityEngine.Renderer>().enabled) {
                if (toprailsave == 0) g2tex[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g2_a");
                else if (toprailsave == 1) g2tex[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g2_b");
                else if (toprailsave == 2) g2tex[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g2_c");
                else if (toprailsave == 3) g2tex[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g2_d");
                else if (toprailsave == 4) g2tex[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g2_e");
            }
            if (toprailmaterial[3].GetComponent<UnityEngine.Renderer>().enabled) {
                if (toprailsave == 0) g2tex[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g2_a");
                else if (toprailsave == 1) g2tex[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g2_b");
                else if (toprailsave == 2) g2tex[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g2_c");
                else if (toprailsave == 3) g2tex[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g2_d");
                else if (toprailsave == 4) g2tex[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g2_e");
            }
            if (toprailmaterial[4].GetComponent<UnityEngine.Renderer>().enabled) {
                if (toprailsave == 0) g3tex[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g3_a");
                else if (toprailsave == 1) g3tex[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g3_b");
                else if (toprailsave == 2) g3tex[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g3_c");
                else if (toprailsave == 3) g3tex[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g3_d");
                else if (toprailsave == 4) g3tex[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g3_e");
            }
            if (toprailmaterial[5].GetComponent<UnityEngine.Renderer>().enabled) {
                if (toprailsave == 0) g3tex[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g3_a");
                else if (toprailsave == 1) g3tex[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g3_b");
                else if (toprailsave == 2) g3tex[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g3_c");
                else if (toprailsave == 3) g3tex[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g3_d");
                else if (toprailsave == 4) g3tex[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("g3_e");
            }
            if (toprailmaterial[6].GetComponent<UnityEngine.Renderer>().enabled) {
                if (toprailsave == 0) gp99[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("p99_a");
                else if (toprailsave == 1) gp99[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("p99_b");
                else if (toprailsave == 2) gp99[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("p99_c");
                else if (toprailsave == 3) gp99[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("p99_d");
                else if (toprailsave == 4) gp99[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("p99_e");
            }
            if (toprailmaterial[7].GetComponent<UnityEngine.Renderer>().enabled) {
                if (toprailsave == 0) gp99[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("p99_a");
                else if (toprailsave == 1) gp99[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("p99_b");
                else if (toprailsave == 2) gp99[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("p99_c");
                else if (toprailsave == 3) gp99[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("p99_d");
                else if (toprailsave == 4) gp99[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("p99_e");
            }
            // Barrel slots 0 to 3 all write vectorbarrel at barrelsave, so each extra visible slot
            // repeats one load.
            if (barrelmaterial[0].GetComponent<UnityEngine.Renderer>().enabled) {
                if (barrelsave == 0) vectorbarrel[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_barrel_a");
                else if (barrelsave == 1) vectorbarrel[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_barrel_b");
                else if (barrelsave == 2) vectorbarrel[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_barrel_c");
                else if (barrelsave == 3) vectorbarrel[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_barrel_d");
                else if (barrelsave == 4) vectorbarrel[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_barrel_e");
            }
            if (barrelmaterial[1].GetComponent<UnityEngine.Renderer>().enabled) {
                if (barrelsave == 0) vectorbarrel[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_barrel_a");
                else if (barrelsave == 1) vectorbarrel[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_barrel_b");
                else if (barrelsave == 2) vectorbarrel[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_barrel_c");
                else if (barrelsave == 3) vectorbarrel[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_barrel_d");
                else if (barrelsave == 4) vectorbarrel[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_barrel_e");
            }
            if (barrelmaterial[2].GetComponent<UnityEngine.Renderer>().enabled) {
                if (barrelsave == 0) vectorbarrel[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_barrel_a");
                else if (barrelsave == 1) vectorbarrel[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_barrel_b");
                else if (barrelsave == 2) vectorbarrel[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_barrel_c");
                else if (barrelsave == 3) vectorbarrel[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_barrel_d");
                else if (barrelsave == 4) vectorbarrel[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_barrel_e");
            }
            if (barrelmaterial[3].GetComponent<UnityEngine.Renderer>().enabled) {
                if (barrelsave == 0) vectorbarrel[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_barrel_a");
                else if (barrelsave == 1) vectorbarrel[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_barrel_b");
                else if (barrelsave == 2) vectorbarrel[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_barrel_c");
                else if (barrelsave == 3) vectorbarrel[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_barrel_d");
                else if (barrelsave == 4) vectorbarrel[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("vector_barrel_e");
            }
            // Barrel slots 4 to 7 write barreltextures in the same way, again at barrelsave.
            if (barrelmaterial[4].GetComponent<UnityEngine.Renderer>().enabled) {
                if (barrelsave == 0) barreltextures[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4_barrelsilencer_a");
                else if (barrelsave == 1) barreltextures[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4_barrelsilencer_b");
                else if (barrelsave == 2) barreltextures[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4_barrelsilencer_c");
                else if (barrelsave == 3) barreltextures[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4_barrelsilencer_d");
                else if (barrelsave == 4) barreltextures[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4_barrelsilencer_e");
            }
            if (barrelmaterial[5].GetComponent<UnityEngine.Renderer>().enabled) {
                if (barrelsave == 0) barreltextures[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4_barrelsilencer_a");
                else if (barrelsave == 1) barreltextures[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4_barrelsilencer_b");
                else if (barrelsave == 2) barreltextures[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4_barrelsilencer_c");
                else if (barrelsave == 3) barreltextures[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4_barrelsilencer_d");
                else if (barrelsave == 4) barreltextures[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4_barrelsilencer_e");
            }
            if (barrelmaterial[6].GetComponent<UnityEngine.Renderer>().enabled) {
                if (barrelsave == 0) barreltextures[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4_barrelsilencer_a");
                else if (barrelsave == 1) barreltextures[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4_barrelsilencer_b");
                else if (barrelsave == 2) barreltextures[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4_barrelsilencer_c");
                else if (barrelsave == 3) barreltextures[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4_barrelsilencer_d");
                else if (barrelsave == 4) barreltextures[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4_barrelsilencer_e");
            }
            if (barrelmaterial[7].GetComponent<UnityEngine.Renderer>().enabled) {
                if (barrelsave == 0) barreltextures[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4_barrelsilencer_a");
                else if (barrelsave == 1) barreltextures[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4_barrelsilencer_b");
                else if (barrelsave == 2) barreltextures[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4_barrelsilencer_c");
                else if (barrelsave == 3) barreltextures[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4_barrelsilencer_d");
                else if (barrelsave == 4) barreltextures[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("m4_barrelsilencer_e");
            }
            // Each handguard slot has its own array, indexed by handguardsave.
            if (handguardmaterial[0].GetComponent<UnityEngine.Renderer>().enabled) {
                if (handguardsave == 0) ghandle1[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_handle1_a");
                else if (handguardsave == 1) ghandle1[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_handle1_b");
                else if (handguardsave == 2) ghandle1[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_handle1_c");
                else if (handguardsave == 3) ghandle1[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_handle1_d");
                else if (handguardsave == 4) ghandle1[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_handle1_e");
            }
            if (handguardmaterial[1].GetComponent<UnityEngine.Renderer>().enabled) {
                if (handguardsave == 0) ghandle2[0] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_handle2_a");
                else if (handguardsave == 1) ghandle2[1] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_handle2_b");
                else if (handguardsave == 2) ghandle2[2] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_handle2_c");
                else if (handguardsave == 3) ghandle2[3] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_handle2_d");
                else if (handguardsave == 4) ghandle2[4] = (UnityEngine.Texture2D)UnityEngine.Resources.Load("glock_handle2_e");
            }
        }
        // Assigns a texture to every slot, visible or not, always reading the element at the saved
        // index. A hidden slot may receive an element this call did not load, which can be null or
        // left from an earlier call; this shows nothing while its renderer stays disabled. These
        // lines index the part arrays directly, so each part array needs the slot counts used
        // here, such as eight side rail slots.
        buttstockmaterial[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = gbut1[buttstocksave];
        buttstockmaterial[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = gbut2[buttstocksave];
        buttstockmaterial[2].GetComponent<UnityEngine.Renderer>().material.mainTexture = buttstocktextures[buttstocksave];
        buttstockmaterial[3].GetComponent<UnityEngine.Renderer>().material.mainTexture = buttstocktextures[buttstocksave];
        // Sight slots 0 to 3 all show the same sightstextures element.
        sightsmaterial[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = sightstextures[sightssave];
        sightsmaterial[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = sightstextures[sightssave];
        sightsmaterial[2].GetComponent<UnityEngine.Renderer>().material.mainTexture = sightstextures[sightssave];
        sightsmaterial[3].GetComponent<UnityEngine.Renderer>().material.mainTexture = sightstextures[sightssave];
        // Slots 4 and 5 read gsight and thermaltextures at the same sightssave index.
        sightsmaterial[4].GetComponent<UnityEngine.Renderer>().material.mainTexture = gsight[sightssave];
        sightsmaterial[5].GetComponent<UnityEngine.Renderer>().material.mainTexture = thermaltextures[sightssave];
        // Magazine slots read the shared g1tex, g2tex, g3tex and gp99 arrays at magazinesave,
        // while the rail slots below read the same arrays at their own saved indexes.
        magazinematerial[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = g1tex[magazinesave];
        magazinematerial[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = g2tex[magazinesave];
        magazinematerial[2].GetComponent<UnityEngine.Renderer>().material.mainTexture = g3tex[magazinesave];
        magazinematerial[3].GetComponent<UnityEngine.Renderer>().material.mainTexture = magazinetextures[magazinesave];
        magazinematerial[4].GetComponent<UnityEngine.Renderer>().material.mainTexture = magazinetextures[magazinesave];
        magazinematerial[5].GetComponent<UnityEngine.Renderer>().material.mainTexture = gp99[magazinesave];
        // Each bottom rail slot reads its own array at bottomrailsave.
        bottomrailmaterial[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = gflash[bottomrailsave];
        bottomrailmaterial[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = gforegrip[bottomrailsave];
        bottomrailmaterial[2].GetComponent<UnityEngine.Renderer>().material.mainTexture = glaser[bottomrailsave];
        // Handguard slots read ghandle1 and ghandle2 at handguardsave.
        handguardmaterial[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = ghandle1[handguardsave];
        handguardmaterial[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = ghandle2[handguardsave];
        // Side rail pairs read g1tex, g2tex, g3tex and gp99 at siderailsave, matching the elements
        // loaded for them above.
        siderailmaterial[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = g1tex[siderailsave];
        siderailmaterial[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = g1tex[siderailsave];
        siderailmaterial[2].GetComponent<UnityEngine.Renderer>().material.mainTexture = g2tex[siderailsave];
        siderailmaterial[3].GetComponent<UnityEngine.Renderer>().material.mainTexture = g2tex[siderailsave];
        siderailmaterial[4].GetComponent<UnityEngine.Renderer>().material.mainTexture = g3tex[siderailsave];
        siderailmaterial[5].GetComponent<UnityEngine.Renderer>().material.mainTexture = g3tex[siderailsave];
        siderailmaterial[6].GetComponent<UnityEngine.Renderer>().material.mainTexture = gp99[siderailsave];
        siderailmaterial[7].GetComponent<UnityEngine.Renderer>().material.mainTexture = gp99[siderailsave];
        // Top rail pairs read the same shared arrays at toprailsave.
        toprailmaterial[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = g1tex[toprailsave];
        toprailmaterial[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = g1tex[toprailsave];
        toprailmaterial[2].GetComponent<UnityEngine.Renderer>().material.mainTexture = g2tex[toprailsave];
        toprailmaterial[3].GetComponent<UnityEngine.Renderer>().material.mainTexture = g2tex[toprailsave];
        toprailmaterial[4].GetComponent<UnityEngine.Renderer>().material.mainTexture = g3tex[toprailsave];
        toprailmaterial[5].GetComponent<UnityEngine.Renderer>().material.mainTexture = g3tex[toprailsave];
        toprailmaterial[6].GetComponent<UnityEngine.Renderer>().material.mainTexture = gp99[toprailsave];
        toprailmaterial[7].GetComponent<UnityEngine.Renderer>().material.mainTexture = gp99[toprailsave];
        // Barrel slots 0 to 3 read vectorbarrel, and slots 4 to 7 read barreltextures, all at
        // barrelsave.
        barrelmaterial[0].GetComponent<UnityEngine.Renderer>().material.mainTexture = vectorbarrel[barrelsave];
        barrelmaterial[1].GetComponent<UnityEngine.Renderer>().material.mainTexture = vectorbarrel[barrelsave];
        barrelmaterial[2].GetComponent<UnityEngine.Renderer>().material.mainTexture = vectorbarrel[barrelsave];
        barrelmaterial[3].GetComponent<UnityEngine.Renderer>().material.mainTexture = vectorbarrel[barrelsave];
        barrelmaterial[4].GetComponent<UnityEngine.Renderer>().material.mainTexture = barreltextures[barrelsave];
        barrelmaterial[5].GetComponent<UnityEngine.Renderer>().material.mainTexture = barreltextures[barrelsave];
        barrelmaterial[6].GetComponent<UnityEngine.Renderer>().material.mainTexture = barreltextures[barrelsave];
        barrelmaterial[7].GetComponent<UnityEngine.Renderer>().material.mainTexture = barreltextures[barrelsave];
    }
}
