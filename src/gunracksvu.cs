/*
 * Builds and tints one customizable rifle model from per-part renderer arrays that it inherits
 * from gunrackmain. Start chooses a build path from the loaded level and, for some scenes, resizes
 * and turns the model. Startbuild reads a saved configuration from PlayerPrefs under a key prefix:
 * visibility flags for each renderer, one texture-variant index per part, and an optional RGB tint
 * per part. Its loading step must run after the visibility loop because it only loads texture
 * variants for visible renderers. Startbuild1 puts texture slot 0 on every renderer. changecolor
 * tints every renderer of one named part.
 */
using UnityEngine;

/// <summary>
/// Each part (body, muzzle, buttstock, sights, magazine, bottomrail, handguard, grip, siderail,
/// toprail, barrel) has an inherited array of objects with renderers, together with texture arrays
/// indexed by a variant number, usually 0 to 4. The fixed indexes used here need each part array to
/// hold at least as many entries as the code touches: for example 10 for muzzle and 13 for
/// bottomrail.
/// </summary>
public class gunracksvu : gunrackmain
{
    public gunracksvu() {
    }

    /// <summary>
    /// Runs once when the component starts. Only level 159 builds the model here, and it uses an
    /// empty key prefix. The scene-name checks that follow do not depend on the level-number
    /// checks, so a scene can get both a build and a transform change.
    /// </summary>
    public void Start() {
        // A stored "construct" value of 1 makes level 159 rebuild from saved settings. With the
        // empty prefix, the keys read are the bare names such as "bodymaterialon" and
        // "bodymaterial". PlayerPrefs.GetInt returns 0 for a missing key, so a missing "construct"
        // key leads to the default build below.
        if (Application.loadedLevel == 159 && PlayerPrefs.GetInt("construct") == 1) {
            Startbuild(string.Empty);
        } else if (Application.loadedLevel == 159) {
            // When "construct" is anything other than 1, level 159 shows the default look: every
            // renderer gets texture slot 0. Visibility and colors are left as they are.
            Startbuild1(string.Empty);
        }
        // In this scene the model is enlarged to 1.5 times its size and turned -90 degrees about
        // the vertical axis. Both values are local, so they are relative to the parent transform.
        if (Application.loadedLevelName == "shootgunak47") {
            this.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
            this.transform.localEulerAngles = new Vector3(0f, -90f, 0f);
        }
        // Both of these scenes use the same pose: 1.35 scale and a 315-degree yaw. The values
        // replace the existing local scale and rotation; they are not combined with them.
        if (Application.loadedLevelName == "loadgun" || Application.loadedLevelName == "savegun") {
            this.transform.localScale = new Vector3(1.35f, 1.35f, 1.35f);
            this.transform.localEulerAngles = new Vector3(0f, 315f, 0f);
        }
    }

    /// <summary>
    /// Applies one color to the material of every renderer in the part named by piece. Only exact,
    /// case-sensitive names match. Any other string, including null, falls through every comparison
    /// and changes nothing. "body" covers body entries 0 and 1, and "front" covers body entry 2, so
    /// the two can be tinted separately. Startbuild calls this once per part that has a saved tint.
    /// </summary>
    public override void changecolor(Color col, string piece) {
        // Body entries 0 and 1 are the main body. Entry 2 is handled separately under "front", so
        // a body tint leaves the front piece's color alone.
        if (piece == "body") {
            this.bodymaterial[0].GetComponent<Renderer>().material.color = col;
            this.bodymaterial[1].GetComponent<Renderer>().material.color = col;
        } else {
            // Startbuild textures this single body entry from frontsave rather than bodysave,
            // which matches treating it here as its own piece.
            if (piece == "front") {
                this.bodymaterial[2].GetComponent<Renderer>().material.color = col;
            } else {
                // All ten muzzle entries are tinted, whatever the texture family each one uses:
                // entries 0 and 5 use the body texture, 4 and 9 the silencer texture, and the rest
                // the muzzle texture.
                if (piece == "muzzle") {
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
                } else {
                    // Buttstock entry 0 uses the svu texture family and entry 1 uses svu2. One
                    // tint covers both.
                    if (piece == "buttstock") {
                        this.buttstockmaterial[0].GetComponent<Renderer>().material.color = col;
                        this.buttstockmaterial[1].GetComponent<Renderer>().material.color = col;
                    } else {
                        // Sights is the only piece whose color is also kept in a field,
                        // sightscolor. Other code can read that field later without going back to
                        // the renderers.
                        if (piece == "sights") {
                            this.sightscolor = col;
                            this.sightsmaterial[0].GetComponent<Renderer>().material.color = col;
                            this.sightsmaterial[1].GetComponent<Renderer>().material.color = col;
                            this.sightsmaterial[2].GetComponent<Renderer>().material.color = col;
                            this.sightsmaterial[3].GetComponent<Renderer>().material.color = col;
                            this.sightsmaterial[4].GetComponent<Renderer>().material.color = col;
                            this.sightsmaterial[5].GetComponent<Renderer>().material.color = col;
                        } else {
                            // The two magazine entries share the svu texture family and are tinted
                            // together.
                            if (piece == "magazine") {
                                this.magazinematerial[0].GetComponent<Renderer>().material.color = col;
                                this.magazinematerial[1].GetComponent<Renderer>().material.color = col;
                            } else {
                                // All thirteen bottom rail entries are tinted, across the three
                                // texture families they use: handgrip for entry 0, svu for 1 and
                                // 2, and bottomrail for 3 to 12.
                                if (piece == "bottomrail") {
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
                                } else {
                                    // The handguard tint reaches both entries, even though
                                    // Startbuild textures them from two different arrays.
                                    if (piece == "handguard") {
                                        this.handguardmaterial[0].GetComponent<Renderer>().material.color = col;
                                        this.handguardmaterial[1].GetComponent<Renderer>().material.color = col;
                                    } else {
                                        // The four grip entries are tinted together. Entries 0 and
                                        // 1 use svu textures and entries 2 and 3 use svu2.
                                        if (piece == "grip") {
                                            this.gripmaterial[0].GetComponent<Renderer>().material.color = col;
                                            this.gripmaterial[1].GetComponent<Renderer>().material.color = col;
                                            this.gripmaterial[2].GetComponent<Renderer>().material.color = col;
                                            this.gripmaterial[3].GetComponent<Renderer>().material.color = col;
                                        } else {
                                            // Side and top rails share the topsiderailtextures
                                            // array but are tinted under separate names, so each
                                            // rail can keep its own color.
                                            if (piece == "siderail") {
                                                this.siderailmaterial[0].GetComponent<Renderer>().material.color = col;
                                                this.siderailmaterial[1].GetComponent<Renderer>().material.color = col;
                                                this.siderailmaterial[2].GetComponent<Renderer>().material.color = col;
                                            } else {
                                                // The three top rail entries are tinted here, apart
                                                // from the side rail.
                                                if (piece == "toprail") {
                                                    this.toprailmaterial[0].GetComponent<Renderer>().material.color = col;
                                                    this.toprailmaterial[1].GetComponent<Renderer>().material.color = col;
                                                    this.toprailmaterial[2].GetComponent<Renderer>().material.color = col;
                                                } else {
                                                    // Barrel is the last name checked. A piece that
                                                    // matches none of the names above ends here with no
                                                    // change.
                                                    if (piece == "barrel") {
                                                        this.barrelmaterial[0].GetComponent<Renderer>().material.color = col;
                                                        this.barrelmaterial[1].GetComponent<Renderer>().material.color = col;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }


    /// <summary>
    /// Assigns texture slot 0 of the matching array to every renderer. The part-to-array mapping is
    /// the same as the final assignments in Startbuild, with the saved indices replaced by 0.
    /// Nothing is loaded from Resources, so slot 0 of each array must already hold a texture.
    /// Visibility and colors are not touched.
    /// </summary>
    public void Startbuild1(string racknumber) {
        // Body entry 2, the front piece, also gets svu slot 0 here. Startbuild, by contrast, picks
        // its slot from the separate front index.
        this.bodymaterial[0].GetComponent<Renderer>().material.mainTexture = this.svutextures[0];
        this.bodymaterial[1].GetComponent<Renderer>().material.mainTexture = this.svutextures[0];
        this.bodymaterial[2].GetComponent<Renderer>().material.mainTexture = this.svutextures[0];
        // Muzzle entries take three families: 0 and 5 take svu, 4 and 9 take silencer, and the
        // other six take muzzle textures. Startbuild uses the same split.
        this.muzzlematerial[0].GetComponent<Renderer>().material.mainTexture = this.svutextures[0];
        this.muzzlematerial[1].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[0];
        this.muzzlematerial[2].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[0];
        this.muzzlematerial[3].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[0];
        this.muzzlematerial[4].GetComponent<Renderer>().material.mainTexture = this.silencertextures[0];
        this.muzzlematerial[5].GetComponent<Renderer>().material.mainTexture = this.svutextures[0];
        this.muzzlematerial[6].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[0];
        this.muzzlematerial[7].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[0];
        this.muzzlematerial[8].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[0];
        this.muzzlematerial[9].GetComponent<Renderer>().material.mainTexture = this.silencertextures[0];
        // The buttstock spans svu (entry 0) and svu2 (entry 1).
        this.buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = this.svutextures[0];
        this.buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = this.svu2textures[0];
        // Sights entries 0 to 3 take sights textures, entry 4 takes svu, and entry 5 takes
        // thermal.
        this.sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = this.sightstextures[0];
        this.sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = this.sightstextures[0];
        this.sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = this.sightstextures[0];
        this.sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = this.sightstextures[0];
        this.sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = this.svutextures[0];
        this.sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = this.thermaltextures[0];
        this.magazinematerial[0].GetComponent<Renderer>().material.mainTexture = this.svutextures[0];
        this.magazinematerial[1].GetComponent<Renderer>().material.mainTexture = this.svutextures[0];
        // Bottom rail entry 0 takes the handgrip family, entries 1 and 2 take svu, and entries 3
        // to 12 take the bottomrail family.
        this.bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = this.handgriptextures[0];
        this.bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = this.svutextures[0];
        this.bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = this.svutextures[0];
        this.bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
        this.bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
        this.bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
        this.bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
        this.bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
        this.bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
        this.bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
        this.bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
        this.bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
        this.bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[0];
        // Handguard entry 0 takes svu and entry 1 takes svu2, the same split used for the
        // buttstock.
        this.handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = this.svutextures[0];
        this.handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = this.svu2textures[0];
        // Grip entries 0 and 1 take svu, and entries 2 and 3 take svu2.
        this.gripmaterial[0].GetComponent<Renderer>().material.mainTexture = this.svutextures[0];
        this.gripmaterial[1].GetComponent<Renderer>().material.mainTexture = this.svutextures[0];
        this.gripmaterial[2].GetComponent<Renderer>().material.mainTexture = this.svu2textures[0];
        this.gripmaterial[3].GetComponent<Renderer>().material.mainTexture = this.svu2textures[0];
        // Side and top rails both read from topsiderailtextures.
        this.siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[0];
        this.siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[0];
        this.siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[0];
        this.toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[0];
        this.toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[0];
        this.toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[0];
        // Both barrel entries take svu slot 0, so with default settings most of the weapon shows
        // the same svu texture.
        this.barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = this.svutextures[0];
        this.barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = this.svutextures[0];
    }

    /// <summary>
    /// Rebuilds the saved weapon in four ordered stages. Visibility is set from the flag strings,
    /// then the variant index of each part is read, then the Resources textures for visible parts
    /// are loaded, and finally textures and saved tints are applied. racknumber is used as a prefix
    /// on every key, so one prefix selects one stored configuration. The loading stage reads the
    /// renderer states from the first stage, so the two must stay in this order.
    /// </summary>
    public override void Startbuild(string racknumber) {
        // 53 is an upper limit on how many entries any part array can have. Each part is checked
        // against its own length inside the loop, so shorter arrays just stop taking part once the
        // index passes their end.
        for (int i = 0; i < 53; ++i) {
            // Null and length guards let a part array be shorter than 53 or contain empty entries
            // without breaking the loop. The later stages index entries directly and do not have
            // these guards.
            if (i < this.buttstockmaterial.Length && null != this.buttstockmaterial[i]) {
                // Each "...materialon" value is a string of '0'/'1' flags, one per array index.
                // Past its end, or for a missing key, it is padded with '0'. Any character other
                // than '1' hides the part.
                if (PlayerPrefs.GetString(racknumber + "buttstockmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
                    // Example: with a stored "101" and i = 4, PadRight(5, '0') gives "10100", and
                    // character 4 is '0', so entry 4 is hidden. At i = 2 the character is '1', so
                    // entry 2 is shown.
                    this.buttstockmaterial[i].GetComponent<Renderer>().enabled = true;
                } else {
                    this.buttstockmaterial[i].GetComponent<Renderer>().enabled = false;
                }
            }
            if (i < this.handguardmaterial.Length && null != this.handguardmaterial[i]) {
                if (PlayerPrefs.GetString(racknumber + "handguardmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
                    this.handguardmaterial[i].GetComponent<Renderer>().enabled = true;
                } else {
                    this.handguardmaterial[i].GetComponent<Renderer>().enabled = false;
                }
            }
            if (i < this.magazinematerial.Length && null != this.magazinematerial[i]) {
                if (PlayerPrefs.GetString(racknumber + "magazinematerialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
                    this.magazinematerial[i].GetComponent<Renderer>().enabled = true;
                } else {
                    this.magazinematerial[i].GetComponent<Renderer>().enabled = false;
                }
            }
            if (i < this.bottomrailmaterial.Length && null != this.bottomrailmaterial[i]) {
                if (PlayerPrefs.GetString(racknumber + "bottomrailmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
                    this.bottomrailmaterial[i].GetComponent<Renderer>().enabled = true;
                } else {
                    this.bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
                }
            }
            if (i < this.sightsmaterial.Length && null != this.sightsmaterial[i]) {
                if (PlayerPrefs.GetString(racknumber + "sightsmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
                    this.sightsmaterial[i].GetComponent<Renderer>().enabled = true;
                    // The loop runs upward, so sightsnumber ends as the highest visible sights
                    // index. With flags "000101" it becomes 5. If no sights entry is visible, the
                    // field keeps its earlier value.
                    this.sightsnumber = i;
                } else {
                    this.sightsmaterial[i].GetComponent<Renderer>().enabled = false;
                }
            }
            if (i < this.siderailmaterial.Length && null != this.siderailmaterial[i]) {
                if (PlayerPrefs.GetString(racknumber + "siderailmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
                    this.siderailmaterial[i].GetComponent<Renderer>().enabled = true;
                } else {
                    this.siderailmaterial[i].GetComponent<Renderer>().enabled = false;
                }
            }
            if (i < this.toprailmaterial.Length && null != this.toprailmaterial[i]) {
                if (PlayerPrefs.GetString(racknumber + "toprailmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
                    this.toprailmaterial[i].GetComponent<Renderer>().enabled = true;
                } else {
                    this.toprailmaterial[i].GetComponent<Renderer>().enabled = false;
                }
            }
            if (i < this.barrelmaterial.Length && null != this.barrelmaterial[i]) {
                if (PlayerPrefs.GetString(racknumber + "barrelmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
                    this.barrelmaterial[i].GetComponent<Renderer>().enabled = true;
                } else {
                    this.barrelmaterial[i].GetComponent<Renderer>().enabled = false;
                }
            }
            if (i < this.bodymaterial.Length && null != this.bodymaterial[i]) {
                if (PlayerPrefs.GetString(racknumber + "bodymaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
                    this.bodymaterial[i].GetComponent<Renderer>().enabled = true;
                } else {
                    this.bodymaterial[i].GetComponent<Renderer>().enabled = false;
                }
            }
            if (i < this.muzzlematerial.Length && null != this.muzzlematerial[i]) {
                if (PlayerPrefs.GetString(racknumber + "muzzlematerialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
                    this.muzzlematerial[i].GetComponent<Renderer>().enabled = true;
                } else {
                    this.muzzlematerial[i].GetComponent<Renderer>().enabled = false;
                }
            }
            if (i < this.gripmaterial.Length && null != this.gripmaterial[i]) {
                if (PlayerPrefs.GetString(racknumber + "gripmaterialon").PadRight(i + 1, '0').Substring(i, 1) == "1") {
                    this.gripmaterial[i].GetComponent<Renderer>().enabled = true;
                } else {
                    this.gripmaterial[i].GetComponent<Renderer>().enabled = false;
                }
            }
        }
        // Each value is a texture-variant index for one part. A missing key gives 0. The final
        // assignments use these values directly as array indices, so each one must be a valid slot
        // of the arrays it indexes. Front has its own index, separate from body.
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
        this.gripsave = PlayerPrefs.GetInt(racknumber + "gripmaterial");
        this.frontsave = PlayerPrefs.GetInt(racknumber + "frontmaterial");
        // In level 159 no textures are loaded, and the final assignments use whatever the texture
        // arrays already hold. In other levels, only the slot that matches each saved index is
        // filled from Resources. For example, bodysave 2 loads "svu_c" into svutextures[2], and
        // slots 0, 1, 3 and 4 are left alone. An index outside 0 to 4 loads nothing.
        if (Application.loadedLevel != 159) {
            // The body slot is loaded without a visibility check. The other parts below are loaded
            // only when at least one of their renderers is visible.
            if (this.bodysave == 0) {
                this.svutextures[0] = (Texture2D)Resources.Load("svu_a");
            } else if (this.bodysave == 1) {
                this.svutextures[1] = (Texture2D)Resources.Load("svu_b");
            } else if (this.bodysave == 2) {
                this.svutextures[2] = (Texture2D)Resources.Load("svu_c");
            } else if (this.bodysave == 3) {
                this.svutextures[3] = (Texture2D)Resources.Load("svu_d");
            } else if (this.bodysave == 4) {
                this.svutextures[4] = (Texture2D)Resources.Load("svu_e");
            }
            // Front visibility comes from body entry 2. Front loads into the same svutextures
            // array as the body, so frontsave 0 with bodysave 3 fills slots 0 and 3, and each
            // piece then reads its own slot.
            if (this.bodymaterial[2].GetComponent<Renderer>().enabled) {
                if (this.frontsave == 0) {
                    this.svutextures[0] = (Texture2D)Resources.Load("svu_a");
                } else if (this.frontsave == 1) {
                    this.svutextures[1] = (Texture2D)Resources.Load("svu_b");
                } else if (this.frontsave == 2) {
                    this.svutextures[2] = (Texture2D)Resources.Load("svu_c");
                } else if (this.frontsave == 3) {
                    this.svutextures[3] = (Texture2D)Resources.Load("svu_d");
                } else if (this.frontsave == 4) {
                    this.svutextures[4] = (Texture2D)Resources.Load("svu_e");
                }
            }
            // Several parts share svutextures. Each visible part fills the slot named by its own
            // index, so more than one slot can end up loaded. When two parts pick the same index,
            // the same resource is loaded into the same slot again.
            if (this.buttstockmaterial[0].GetComponent<Renderer>().enabled) {
                if (this.buttstocksave == 0) {
                    this.svutextures[0] = (Texture2D)Resources.Load("svu_a");
                } else if (this.buttstocksave == 1) {
                    this.svutextures[1] = (Texture2D)Resources.Load("svu_b");
                } else if (this.buttstocksave == 2) {
                    this.svutextures[2] = (Texture2D)Resources.Load("svu_c");
                } else if (this.buttstocksave == 3) {
                    this.svutextures[3] = (Texture2D)Resources.Load("svu_d");
                } else if (this.buttstocksave == 4) {
                    this.svutextures[4] = (Texture2D)Resources.Load("svu_e");
                }
            }
            // Buttstock entry 1 reads from svu2textures, so the buttstock index fills a slot there
            // as well when that entry is visible.
            if (this.buttstockmaterial[1].GetComponent<Renderer>().enabled) {
                if (this.buttstocksave == 0) {
                    this.svu2textures[0] = (Texture2D)Resources.Load("2svu_a");
                } else if (this.buttstocksave == 1) {
                    this.svu2textures[1] = (Texture2D)Resources.Load("2svu_b");
                } else if (this.buttstocksave == 2) {
                    this.svu2textures[2] = (Texture2D)Resources.Load("2svu_c");
                } else if (this.buttstocksave == 3) {
                    this.svu2textures[3] = (Texture2D)Resources.Load("2svu_d");
                } else if (this.buttstocksave == 4) {
                    this.svu2textures[4] = (Texture2D)Resources.Load("2svu_e");
                }
            }
            // Muzzle entries 0 and 5 show svu textures, so either being visible makes the muzzle
            // index load an svu slot.
            if (this.muzzlematerial[0].GetComponent<Renderer>().enabled || this.muzzlematerial[5].GetComponent<Renderer>().enabled) {
                if (this.muzzlesave == 0) {
                    this.svutextures[0] = (Texture2D)Resources.Load("svu_a");
                } else if (this.muzzlesave == 1) {
                    this.svutextures[1] = (Texture2D)Resources.Load("svu_b");
                } else if (this.muzzlesave == 2) {
                    this.svutextures[2] = (Texture2D)Resources.Load("svu_c");
                } else if (this.muzzlesave == 3) {
                    this.svutextures[3] = (Texture2D)Resources.Load("svu_d");
                } else if (this.muzzlesave == 4) {
                    this.svutextures[4] = (Texture2D)Resources.Load("svu_e");
                }
            }
            // Entries 4 and 9 show silencer textures. One shared muzzle index selects the variant
            // across all three muzzle families.
            if (this.muzzlematerial[4].GetComponent<Renderer>().enabled || this.muzzlematerial[9].GetComponent<Renderer>().enabled) {
                if (this.muzzlesave == 0) {
                    this.silencertextures[0] = (Texture2D)Resources.Load("mm_silencer_a");
                } else if (this.muzzlesave == 1) {
                    this.silencertextures[1] = (Texture2D)Resources.Load("mm_silencer_b");
                } else if (this.muzzlesave == 2) {
                    this.silencertextures[2] = (Texture2D)Resources.Load("mm_silencer_c");
                } else if (this.muzzlesave == 3) {
                    this.silencertextures[3] = (Texture2D)Resources.Load("mm_silencer_d");
                } else if (this.muzzlesave == 4) {
                    this.silencertextures[4] = (Texture2D)Resources.Load("mm_silencer_e");
                }
            }
            // The six remaining muzzle entries (1, 2, 3, 6, 7, 8) use the muzzle family. If any
            // one of them is visible, the muzzle slot is filled.
            if (this.muzzlematerial[1].GetComponent<Renderer>().enabled || this.muzzlematerial[2].GetComponent<Renderer>().enabled || this.muzzlematerial[3].GetComponent<Renderer>().enabled || this.muzzlematerial[6].GetComponent<Renderer>().enabled || this.muzzlematerial[7].GetComponent<Renderer>().enabled || this.muzzlematerial[8].GetComponent<Renderer>().enabled) {
                if (this.muzzlesave == 0) {
                    this.muzzletextures[0] = (Texture2D)Resources.Load("muzzle_a");
                } else if (this.muzzlesave == 1) {
                    this.muzzletextures[1] = (Texture2D)Resources.Load("muzzle_b");
                } else if (this.muzzlesave == 2) {
                    this.muzzletextures[2] = (Texture2D)Resources.Load("muzzle_c");
                } else if (this.muzzlesave == 3) {
                    this.muzzletextures[3] = (Texture2D)Resources.Load("muzzle_d");
                } else if (this.muzzlesave == 4) {
                    this.muzzletextures[4] = (Texture2D)Resources.Load("muzzle_e");
                }
            }
            // Sights entries 0 to 3 share the sights family. Any visible one loads the sights
            // slot.
            if (this.sightsmaterial[0].GetComponent<Renderer>().enabled || this.sightsmaterial[1].GetComponent<Renderer>().enabled || this.sightsmaterial[2].GetComponent<Renderer>().enabled || this.sightsmaterial[3].GetComponent<Renderer>().enabled) {
                if (this.sightssave == 0) {
                    this.sightstextures[0] = (Texture2D)Resources.Load("mm_sights_a");
                } else if (this.sightssave == 1) {
                    this.sightstextures[1] = (Texture2D)Resources.Load("mm_sights_b");
                } else if (this.sightssave == 2) {
                    this.sightstextures[2] = (Texture2D)Resources.Load("mm_sights_c");
                } else if (this.sightssave == 3) {
                    this.sightstextures[3] = (Texture2D)Resources.Load("mm_sights_d");
                } else if (this.sightssave == 4) {
                    this.sightstextures[4] = (Texture2D)Resources.Load("mm_sights_e");
                }
            }
            // Sights entry 4 uses the svu family, so the sights index can also fill an svu slot.
            if (this.sightsmaterial[4].GetComponent<Renderer>().enabled) {
                if (this.sightssave == 0) {
                    this.svutextures[0] = (Texture2D)Resources.Load("svu_a");
                } else if (this.sightssave == 1) {
                    this.svutextures[1] = (Texture2D)Resources.Load("svu_b");
                } else if (this.sightssave == 2) {
                    this.svutextures[2] = (Texture2D)Resources.Load("svu_c");
                } else if (this.sightssave == 3) {
                    this.svutextures[3] = (Texture2D)Resources.Load("svu_d");
                } else if (this.sightssave == 4) {
                    this.svutextures[4] = (Texture2D)Resources.Load("svu_e");
                }
            }
            // Sights entry 5 uses the thermal family and has its own load.
            if (this.sightsmaterial[5].GetComponent<Renderer>().enabled) {
                if (this.sightssave == 0) {
                    this.thermaltextures[0] = (Texture2D)Resources.Load("thermal_a");
                } else if (this.sightssave == 1) {
                    this.thermaltextures[1] = (Texture2D)Resources.Load("thermal_b");
                } else if (this.sightssave == 2) {
                    this.thermaltextures[2] = (Texture2D)Resources.Load("thermal_c");
                } else if (this.sightssave == 3) {
                    this.thermaltextures[3] = (Texture2D)Resources.Load("thermal_d");
                } else if (this.sightssave == 4) {
                    this.thermaltextures[4] = (Texture2D)Resources.Load("thermal_e");
                }
            }
            // Both magazine entries use svu. The magazine index fills a slot there if either entry
            // is visible.
            if (this.magazinematerial[0].GetComponent<Renderer>().enabled || this.magazinematerial[1].GetComponent<Renderer>().enabled) {
                if (this.magazinesave == 0) {
                    this.svutextures[0] = (Texture2D)Resources.Load("svu_a");
                } else if (this.magazinesave == 1) {
                    this.svutextures[1] = (Texture2D)Resources.Load("svu_b");
                } else if (this.magazinesave == 2) {
                    this.svutextures[2] = (Texture2D)Resources.Load("svu_c");
                } else if (this.magazinesave == 3) {
                    this.svutextures[3] = (Texture2D)Resources.Load("svu_d");
                } else if (this.magazinesave == 4) {
                    this.svutextures[4] = (Texture2D)Resources.Load("svu_e");
                }
            }
            // The barrel index fills an svu slot if either barrel entry is visible.
            if (this.barrelmaterial[0].GetComponent<Renderer>().enabled || this.barrelmaterial[1].GetComponent<Renderer>().enabled) {
                if (this.barrelsave == 0) {
                    this.svutextures[0] = (Texture2D)Resources.Load("svu_a");
                } else if (this.barrelsave == 1) {
                    this.svutextures[1] = (Texture2D)Resources.Load("svu_b");
                } else if (this.barrelsave == 2) {
                    this.svutextures[2] = (Texture2D)Resources.Load("svu_c");
                } else if (this.barrelsave == 3) {
                    this.svutextures[3] = (Texture2D)Resources.Load("svu_d");
                } else if (this.barrelsave == 4) {
                    this.svutextures[4] = (Texture2D)Resources.Load("svu_e");
                }
            }
            // The three bottom rail families, entry 0, entries 1 and 2, and entries 3 to 12, are
            // each loaded when one of their own renderers is visible.
            if (this.bottomrailmaterial[0].GetComponent<Renderer>().enabled) {
                if (this.bottomrailsave == 0) {
                    this.handgriptextures[0] = (Texture2D)Resources.Load("mm_handgrip_a");
                } else if (this.bottomrailsave == 1) {
                    this.handgriptextures[1] = (Texture2D)Resources.Load("mm_handgrip_b");
                } else if (this.bottomrailsave == 2) {
                    this.handgriptextures[2] = (Texture2D)Resources.Load("mm_handgrip_c");
                } else if (this.bottomrailsave == 3) {
                    this.handgriptextures[3] = (Texture2D)Resources.Load("mm_handgrip_d");
                } else if (this.bottomrailsave == 4) {
                    this.handgriptextures[4] = (Texture2D)Resources.Load("mm_handgrip_e");
                }
            }
            // Bottom rail entries 1 and 2 use svu, so the bottom rail index can add one more svu
            // slot.
            if (this.bottomrailmaterial[1].GetComponent<Renderer>().enabled || this.bottomrailmaterial[2].GetComponent<Renderer>().enabled) {
                if (this.bottomrailsave == 0) {
                    this.svutextures[0] = (Texture2D)Resources.Load("svu_a");
                } else if (this.bottomrailsave == 1) {
                    this.svutextures[1] = (Texture2D)Resources.Load("svu_b");
                } else if (this.bottomrailsave == 2) {
                    this.svutextures[2] = (Texture2D)Resources.Load("svu_c");
                } else if (this.bottomrailsave == 3) {
                    this.svutextures[3] = (Texture2D)Resources.Load("svu_d");
                } else if (this.bottomrailsave == 4) {
                    this.svutextures[4] = (Texture2D)Resources.Load("svu_e");
                }
            }
            // Any visible entry among bottom rail entries 3 to 12 loads the bottomrail family
            // slot.
            if (this.bottomrailmaterial[3].GetComponent<Renderer>().enabled || this.bottomrailmaterial[4].GetComponent<Renderer>().enabled || this.bottomrailmaterial[5].GetComponent<Renderer>().enabled || this.bottomrailmaterial[6].GetComponent<Renderer>().enabled || this.bottomrailmaterial[7].GetComponent<Renderer>().enabled || this.bottomrailmaterial[8].GetComponent<Renderer>().enabled || this.bottomrailmaterial[9].GetComponent<Renderer>().enabled || this.bottomrailmaterial[10].GetComponent<Renderer>().enabled || this.bottomrailmaterial[11].GetComponent<Renderer>().enabled || this.bottomrailmaterial[12].GetComponent<Renderer>().enabled) {
                if (this.bottomrailsave == 0) {
                    this.bottomrailtextures[0] = (Texture2D)Resources.Load("mm_bottomrail_a");
                } else if (this.bottomrailsave == 1) {
                    this.bottomrailtextures[1] = (Texture2D)Resources.Load("mm_bottomrail_b");
                } else if (this.bottomrailsave == 2) {
                    this.bottomrailtextures[2] = (Texture2D)Resources.Load("mm_bottomrail_c");
                } else if (this.bottomrailsave == 3) {
                    this.bottomrailtextures[3] = (Texture2D)Resources.Load("mm_bottomrail_d");
                } else if (this.bottomrailsave == 4) {
                    this.bottomrailtextures[4] = (Texture2D)Resources.Load("mm_bottomrail_e");
                }
            }
            // The side rail loads into topsiderailtextures, which the top rail also uses.
            if (this.siderailmaterial[0].GetComponent<Renderer>().enabled || this.siderailmaterial[1].GetComponent<Renderer>().enabled || this.siderailmaterial[2].GetComponent<Renderer>().enabled) {
                if (this.siderailsave == 0) {
                    this.topsiderailtextures[0] = (Texture2D)Resources.Load("mm_side_top_rail_a");
                } else if (this.siderailsave == 1) {
                    this.topsiderailtextures[1] = (Texture2D)Resources.Load("mm_side_top_rail_b");
                } else if (this.siderailsave == 2) {
                    this.topsiderailtextures[2] = (Texture2D)Resources.Load("mm_side_top_rail_c");
                } else if (this.siderailsave == 3) {
                    this.topsiderailtextures[3] = (Texture2D)Resources.Load("mm_side_top_rail_d");
                } else if (this.siderailsave == 4) {
                    this.topsiderailtextures[4] = (Texture2D)Resources.Load("mm_side_top_rail_e");
                }
            }
            // The top rail writes to the same array as the side rail. With siderailsave 1 and
            // toprailsave 3, slots 1 and 3 are both loaded, and each rail reads its own slot.
            if (this.toprailmaterial[0].GetComponent<Renderer>().enabled || this.toprailmaterial[1].GetComponent<Renderer>().enabled || this.toprailmaterial[2].GetComponent<Renderer>().enabled) {
                if (this.toprailsave == 0) {
                    this.topsiderailtextures[0] = (Texture2D)Resources.Load("mm_side_top_rail_a");
                } else if (this.toprailsave == 1) {
                    this.topsiderailtextures[1] = (Texture2D)Resources.Load("mm_side_top_rail_b");
                } else if (this.toprailsave == 2) {
                    this.topsiderailtextures[2] = (Texture2D)Resources.Load("mm_side_top_rail_c");
                } else if (this.toprailsave == 3) {
                    this.topsiderailtextures[3] = (Texture2D)Resources.Load("mm_side_top_rail_d");
                } else if (this.toprailsave == 4) {
                    this.topsiderailtextures[4] = (Texture2D)Resources.Load("mm_side_top_rail_e");
                }
            }
            // Handguard entry 0 reads from svutextures and entry 1 from svu2textures. Each array
            // is loaded when its own renderer is visible.
            if (this.handguardmaterial[0].GetComponent<Renderer>().enabled) {
                if (this.handguardsave == 0) {
                    this.svutextures[0] = (Texture2D)Resources.Load("svu_a");
                } else if (this.handguardsave == 1) {
                    this.svutextures[1] = (Texture2D)Resources.Load("svu_b");
                } else if (this.handguardsave == 2) {
                    this.svutextures[2] = (Texture2D)Resources.Load("svu_c");
                } else if (this.handguardsave == 3) {
                    this.svutextures[3] = (Texture2D)Resources.Load("svu_d");
                } else if (this.handguardsave == 4) {
                    this.svutextures[4] = (Texture2D)Resources.Load("svu_e");
                }
            }
            // The handguard index fills an svu2 slot, just as the buttstock and grip indices can.
            if (this.handguardmaterial[1].GetComponent<Renderer>().enabled) {
                if (this.handguardsave == 0) {
                    this.svu2textures[0] = (Texture2D)Resources.Load("2svu_a");
                } else if (this.handguardsave == 1) {
                    this.svu2textures[1] = (Texture2D)Resources.Load("2svu_b");
                } else if (this.handguardsave == 2) {
                    this.svu2textures[2] = (Texture2D)Resources.Load("2svu_c");
                } else if (this.handguardsave == 3) {
                    this.svu2textures[3] = (Texture2D)Resources.Load("2svu_d");
                } else if (this.handguardsave == 4) {
                    this.svu2textures[4] = (Texture2D)Resources.Load("2svu_e");
                }
            }
            // Grip entries 0 and 1 read from svutextures and entries 2 and 3 from svu2textures,
            // The svu slot is loaded when entry 0 is visible, and the svu2 slot when entry 2 or 3
            // is visible.
            if (this.gripmaterial[0].GetComponent<Renderer>().enabled) {
                if (this.gripsave == 0) {
                    this.svutextures[0] = (Texture2D)Resources.Load("svu_a");
                } else if (this.gripsave == 1) {
                    this.svutextures[1] = (Texture2D)Resources.Load("svu_b");
                } else if (this.gripsave == 2) {
                    this.svutextures[2] = (Texture2D)Resources.Load("svu_c");
                } else if (this.gripsave == 3) {
                    this.svutextures[3] = (Texture2D)Resources.Load("svu_d");
                } else if (this.gripsave == 4) {
                    this.svutextures[4] = (Texture2D)Resources.Load("svu_e");
                }
            }
            // Grip entries 2 and 3 read svu2. Either one being visible loads the svu2 slot.
            if (this.gripmaterial[2].GetComponent<Renderer>().enabled || this.gripmaterial[3].GetComponent<Renderer>().enabled) {
                if (this.gripsave == 0) {
                    this.svu2textures[0] = (Texture2D)Resources.Load("2svu_a");
                } else if (this.gripsave == 1) {
                    this.svu2textures[1] = (Texture2D)Resources.Load("2svu_b");
                } else if (this.gripsave == 2) {
                    this.svu2textures[2] = (Texture2D)Resources.Load("2svu_c");
                } else if (this.gripsave == 3) {
                    this.svu2textures[3] = (Texture2D)Resources.Load("2svu_d");
                } else if (this.gripsave == 4) {
                    this.svu2textures[4] = (Texture2D)Resources.Load("2svu_e");
                }
            }
        }
        // Textures are applied to every renderer, visible or hidden. A hidden renderer whose slot
        // was never loaded simply gets whatever that slot holds; it does not trigger a load. The
        // part-to-array mapping is the same as in Startbuild1, with the saved indices in place of
        // 0.
        this.bodymaterial[0].GetComponent<Renderer>().material.mainTexture = this.svutextures[this.bodysave];
        this.bodymaterial[1].GetComponent<Renderer>().material.mainTexture = this.svutextures[this.bodysave];
        // The front piece gets its texture from frontsave, so it can differ from the rest of the
        // body.
        this.bodymaterial[2].GetComponent<Renderer>().material.mainTexture = this.svutextures[this.frontsave];
        // Muzzle entries 0 and 5 use svu at the muzzle index. Entries 4 and 9 use silencer
        // textures and the rest use muzzle textures, all at the same index.
        this.muzzlematerial[0].GetComponent<Renderer>().material.mainTexture = this.svutextures[this.muzzlesave];
        this.muzzlematerial[1].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[this.muzzlesave];
        this.muzzlematerial[2].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[this.muzzlesave];
        this.muzzlematerial[3].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[this.muzzlesave];
        this.muzzlematerial[4].GetComponent<Renderer>().material.mainTexture = this.silencertextures[this.muzzlesave];
        this.muzzlematerial[5].GetComponent<Renderer>().material.mainTexture = this.svutextures[this.muzzlesave];
        this.muzzlematerial[6].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[this.muzzlesave];
        this.muzzlematerial[7].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[this.muzzlesave];
        this.muzzlematerial[8].GetComponent<Renderer>().material.mainTexture = this.muzzletextures[this.muzzlesave];
        this.muzzlematerial[9].GetComponent<Renderer>().material.mainTexture = this.silencertextures[this.muzzlesave];
        this.buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = this.svutextures[this.buttstocksave];
        // Buttstock entry 1 takes svu2 at the buttstock index, matching the slot loaded when that
        // entry was visible.
        this.buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = this.svu2textures[this.buttstocksave];
        this.sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = this.sightstextures[this.sightssave];
        this.sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = this.sightstextures[this.sightssave];
        this.sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = this.sightstextures[this.sightssave];
        this.sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = this.sightstextures[this.sightssave];
        // Sights entry 4 reads svu at the sights index, and entry 5 reads thermal at that index.
        this.sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = this.svutextures[this.sightssave];
        this.sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = this.thermaltextures[this.sightssave];
        this.magazinematerial[0].GetComponent<Renderer>().material.mainTexture = this.svutextures[this.magazinesave];
        this.magazinematerial[1].GetComponent<Renderer>().material.mainTexture = this.svutextures[this.magazinesave];
        // The single bottom rail index chooses across all three of its families: handgrip for
        // entry 0, svu for 1 and 2, and bottomrail for 3 to 12.
        this.bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = this.handgriptextures[this.bottomrailsave];
        this.bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = this.svutextures[this.bottomrailsave];
        this.bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = this.svutextures[this.bottomrailsave];
        this.bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
        this.bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
        this.bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
        this.bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
        this.bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
        this.bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
        this.bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
        this.bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
        this.bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
        this.bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = this.bottomrailtextures[this.bottomrailsave];
        this.handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = this.svutextures[this.handguardsave];
        this.handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = this.svu2textures[this.handguardsave];
        this.gripmaterial[0].GetComponent<Renderer>().material.mainTexture = this.svutextures[this.gripsave];
        this.gripmaterial[1].GetComponent<Renderer>().material.mainTexture = this.svutextures[this.gripsave];
        this.gripmaterial[2].GetComponent<Renderer>().material.mainTexture = this.svu2textures[this.gripsave];
        this.gripmaterial[3].GetComponent<Renderer>().material.mainTexture = this.svu2textures[this.gripsave];
        // Side and top rails index the shared rail array with their own saved values.
        this.siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[this.siderailsave];
        this.siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[this.siderailsave];
        this.siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[this.siderailsave];
        this.toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[this.toprailsave];
        this.toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[this.toprailsave];
        this.toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = this.topsiderailtextures[this.toprailsave];
        this.barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = this.svutextures[this.barrelsave];
        this.barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = this.svutextures[this.barrelsave];
        // Tints are applied after the textures. Only parts with a stored red value are changed,
        // and every other part keeps its current material color.
        Color color = Color.white;
        // A tint is applied only when its red key exists and is non-zero. Green and blue are read
        // without a check, and PlayerPrefs.GetFloat returns 0 for a missing key. A saved color of
        // (0, 0.5, 1) is therefore not applied at all, while (0.2, 0, 0) is applied with green and
        // blue set to 0. Alpha is fixed at 1.
        if (PlayerPrefs.HasKey(racknumber + "bodycolorr") && PlayerPrefs.GetFloat(racknumber + "bodycolorr") != 0f) {
            color = new Color(PlayerPrefs.GetFloat(racknumber + "bodycolorr"), PlayerPrefs.GetFloat(racknumber + "bodycolorg"), PlayerPrefs.GetFloat(racknumber + "bodycolorb"), 1f);
            this.changecolor(color, "body");
        }
        // The muzzle tint reaches all ten muzzle entries through changecolor.
        if (PlayerPrefs.HasKey(racknumber + "muzzlecolorr") && PlayerPrefs.GetFloat(racknumber + "muzzlecolorr") != 0f) {
            color = new Color(PlayerPrefs.GetFloat(racknumber + "muzzlecolorr"), PlayerPrefs.GetFloat(racknumber + "muzzlecolorg"), PlayerPrefs.GetFloat(racknumber + "muzzlecolorb"), 1f);
            this.changecolor(color, "muzzle");
        }
        if (PlayerPrefs.HasKey(racknumber + "buttstockcolorr") && PlayerPrefs.GetFloat(racknumber + "buttstockcolorr") != 0f) {
            color = new Color(PlayerPrefs.GetFloat(racknumber + "buttstockcolorr"), PlayerPrefs.GetFloat(racknumber + "buttstockcolorg"), PlayerPrefs.GetFloat(racknumber + "buttstockcolorb"), 1f);
            this.changecolor(color, "buttstock");
        }
        // Going through changecolor also updates the sightscolor field whenever a sights tint is
        // stored.
        if (PlayerPrefs.HasKey(racknumber + "sightscolorr") && PlayerPrefs.GetFloat(racknumber + "sightscolorr") != 0f) {
            color = new Color(PlayerPrefs.GetFloat(racknumber + "sightscolorr"), PlayerPrefs.GetFloat(racknumber + "sightscolorg"), PlayerPrefs.GetFloat(racknumber + "sightscolorb"), 1f);
            this.changecolor(color, "sights");
        }
        if (PlayerPrefs.HasKey(racknumber + "magazinecolorr") && PlayerPrefs.GetFloat(racknumber + "magazinecolorr") != 0f) {
            color = new Color(PlayerPrefs.GetFloat(racknumber + "magazinecolorr"), PlayerPrefs.GetFloat(racknumber + "magazinecolorg"), PlayerPrefs.GetFloat(racknumber + "magazinecolorb"), 1f);
            this.changecolor(color, "magazine");
        }
        if (PlayerPrefs.HasKey(racknumber + "bottomrailcolorr") && PlayerPrefs.GetFloat(racknumber + "bottomrailcolorr") != 0f) {
            color = new Color(PlayerPrefs.GetFloat(racknumber + "bottomrailcolorr"), PlayerPrefs.GetFloat(racknumber + "bottomrailcolorg"), PlayerPrefs.GetFloat(racknumber + "bottomrailcolorb"), 1f);
            this.changecolor(color, "bottomrail");
        }
        if (PlayerPrefs.HasKey(racknumber + "handguardcolorr") && PlayerPrefs.GetFloat(racknumber + "handguardcolorr") != 0f) {
            color = new Color(PlayerPrefs.GetFloat(racknumber + "handguardcolorr"), PlayerPrefs.GetFloat(racknumber + "handguardcolorg"), PlayerPrefs.GetFloat(racknumber + "handguardcolorb"), 1f);
            this.changecolor(color, "handguard");
        }
        // The side and top rails are tinted from separate keys, so they can differ even though
        // they share a texture array.
        if (PlayerPrefs.HasKey(racknumber + "siderailcolorr") && PlayerPrefs.GetFloat(racknumber + "siderailcolorr") != 0f) {
            color = new Color(PlayerPrefs.GetFloat(racknumber + "siderailcolorr"), PlayerPrefs.GetFloat(racknumber + "siderailcolorg"), PlayerPrefs.GetFloat(racknumber + "siderailcolorb"), 1f);
            this.changecolor(color, "siderail");
        }
        if (PlayerPrefs.HasKey(racknumber + "toprailcolorr") && PlayerPrefs.GetFloat(racknumber + "toprailcolorr") != 0f) {
            color = new Color(PlayerPrefs.GetFloat(racknumber + "toprailcolorr"), PlayerPrefs.GetFloat(racknumber + "toprailcolorg"), PlayerPrefs.GetFloat(racknumber + "toprailcolorb"), 1f);
            this.changecolor(color, "toprail");
        }
        if (PlayerPrefs.HasKey(racknumber + "barrelcolorr") && PlayerPrefs.GetFloat(racknumber + "barrelcolorr") != 0f) {
            color = new Color(PlayerPrefs.GetFloat(racknumber + "barrelcolorr"), PlayerPrefs.GetFloat(racknumber + "barrelcolorg"), PlayerPrefs.GetFloat(racknumber + "barrelcolorb"), 1f);
            this.changecolor(color, "barrel");
        }
        if (PlayerPrefs.HasKey(racknumber + "gripcolorr") && PlayerPrefs.GetFloat(racknumber + "gripcolorr") != 0f) {
            color = new Color(PlayerPrefs.GetFloat(racknumber + "gripcolorr"), PlayerPrefs.GetFloat(racknumber + "gripcolorg"), PlayerPrefs.GetFloat(racknumber + "gripcolorb"), 1f);
            this.changecolor(color, "grip");
        }
        // Front is tinted last and, in changecolor, only touches body entry 2. A saved front tint
        // therefore sits alongside the body tint on entries 0 and 1 without replacing it.
        if (PlayerPrefs.HasKey(racknumber + "frontcolorr") && PlayerPrefs.GetFloat(racknumber + "frontcolorr") != 0f) {
            color = new Color(PlayerPrefs.GetFloat(racknumber + "frontcolorr"), PlayerPrefs.GetFloat(racknumber + "frontcolorg"), PlayerPrefs.GetFloat(racknumber + "frontcolorb"), 1f);
            this.changecolor(color, "front");
        }
    }
}
