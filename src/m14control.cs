/*
 * Controls which parts of a multi-part model held by main are shown, changes their textures and
 * colors, saves the build to PlayerPrefs, and animates an exploded view. Each part is an array of
 * renderers on main. An option is chosen by enabling one entry or a fixed set of entries and
 * disabling the rest. The set often depends on which handguard or barrel renderer is enabled at
 * that moment, so the renderers' enabled flags are the shared state that one part reads from
 * another. The inherited piece field selects the part that each override acts on, and hextra
 * splits the handguard into its grip renderer and the rest. gunsave turns the enabled flags into
 * strings of 0s and 1s before it calls loadlevel, and seperate and unseperate are coroutines whose
 * two flags keep them alternating without overlap.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Overrides the buildmain hooks for this model. Every method branches on the inherited piece, or
/// on a string in changecolors, and changes only arrays on main. The hard-coded indices here must
/// therefore match the order in which those arrays are filled.
/// </summary>
public class m14control : buildmain
{
    /// <summary>
    /// Set to true only by handguard option 2. While it is true, guntexture and changecolor act on
    /// handguardmaterial[2] alone and guntexture stores into gripsave. Otherwise they act on
    /// renderers 0, 1, 3 and 4 and store into handguardsave. Handguard options 0, 1, 3 and 4 reset
    /// it to false, and changing any other piece leaves it unchanged.
    /// </summary>
    public bool hextra = false;

    /// <summary>
    /// Applies option val to the part selected by piece. It plays that part's equip clip and then
    /// sets enabled flags so that only the chosen variant renders. If the current piece has no
    /// branch for val, the only effect is that the crosshair is hidden, and no sound plays. Several
    /// branches read another part's flags (barrel, handguard), so the result depends on earlier
    /// choices.
    /// </summary>
    public override void changingpart(int val)
    {
        // Hidden first for every piece and every val. Only sights options 0, 1 and 2 turn it back
        // on, so choosing any other part or any other sight leaves the crosshair off.
        crosshairobj.SetActive(false);
        // Muzzle renderers come in two halves of five. Index k fits barrel 0 and index k + 5 fits
        // barrel 1, and val gives k. For example, val 2 with barrel 1 visible shows muzzle 7. If
        // neither barrel renderer is enabled, all ten stay hidden after the clearing below.
        if (piece == muzzle)
        {
            // Option 0 shows index 0 or 5, the only muzzle pair that guntexture gives m14textures
            // rather than muzzletextures or silencertextures.
            if (val == 0)
            {
                // PlayOneShot layers the clip over anything this AudioSource is already playing,
                // so quick repeated choices overlap instead of cutting each other off. The muzzle
                // and buttstock branches both use equip3.
                GetComponent<AudioSource>().PlayOneShot(equip3);
                // All ten are cleared before one is enabled, so an earlier muzzle from either
                // half, or from the other barrel's half, never stays visible next to the new one.
                main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[6].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[7].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[8].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[9].GetComponent<Renderer>().enabled = false;
                // Barrel 0 is tested first, so if both barrel renderers were enabled the barrel-0
                // half would win and index 5 would not be shown.
                if (main.barrelmaterial[0].GetComponent<Renderer>().enabled == true)
                {
                    main.muzzlematerial[0].GetComponent<Renderer>().enabled = true;
                }
                else if (main.barrelmaterial[1].GetComponent<Renderer>().enabled == true)
                {
                    // The barrel-1 variant of option 0. The barrel branch further down moves
                    // between indices 0 and 5 with the same +5 offset.
                    main.muzzlematerial[5].GetComponent<Renderer>().enabled = true;
                }
            }
            // Option 1 follows the same pattern: index 1 under barrel 0, index 6 under barrel 1.
            // Both take muzzletextures.
            if (val == 1)
            {
                // The sound plays before the flags are checked, so it plays even when no barrel is
                // visible and nothing ends up shown.
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[6].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[7].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[8].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[9].GetComponent<Renderer>().enabled = false;
                // The same barrel test as option 0, repeated in each branch. The check is made at
                // the moment of choosing, so a later barrel change depends on the barrel branch's
                // remap.
                if (main.barrelmaterial[0].GetComponent<Renderer>().enabled == true)
                {
                    main.muzzlematerial[1].GetComponent<Renderer>().enabled = true;
                }
                else if (main.barrelmaterial[1].GetComponent<Renderer>().enabled == true)
                {
                    main.muzzlematerial[6].GetComponent<Renderer>().enabled = true;
                }
            }
            // Option 2 shows index 2 or 7, which also take muzzletextures.
            if (val == 2)
            {
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[6].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[7].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[8].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[9].GetComponent<Renderer>().enabled = false;
                // Barrel 0 again has priority over barrel 1.
                if (main.barrelmaterial[0].GetComponent<Renderer>().enabled == true)
                {
                    main.muzzlematerial[2].GetComponent<Renderer>().enabled = true;
                }
                else if (main.barrelmaterial[1].GetComponent<Renderer>().enabled == true)
                {
                    main.muzzlematerial[7].GetComponent<Renderer>().enabled = true;
                }
            }
            // Option 3 shows index 3 or 8, the last of the three muzzletextures pairs.
            if (val == 3)
            {
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[6].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[7].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[8].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[9].GetComponent<Renderer>().enabled = false;
                // The pairing stays +5, so the barrel branch can move this choice between 3 and 8.
                if (main.barrelmaterial[0].GetComponent<Renderer>().enabled == true)
                {
                    main.muzzlematerial[3].GetComponent<Renderer>().enabled = true;
                }
                else if (main.barrelmaterial[1].GetComponent<Renderer>().enabled == true)
                {
                    main.muzzlematerial[8].GetComponent<Renderer>().enabled = true;
                }
            }
            // Option 4 shows index 4 or 9. These are the two renderers that guntexture gives
            // silencertextures.
            if (val == 4)
            {
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[6].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[7].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[8].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[9].GetComponent<Renderer>().enabled = false;
                // As in the other options, nothing is shown if neither barrel renderer is enabled.
                // Values outside 0 to 4 match no branch and leave the muzzle renderers untouched.
                if (main.barrelmaterial[0].GetComponent<Renderer>().enabled == true)
                {
                    main.muzzlematerial[4].GetComponent<Renderer>().enabled = true;
                }
                else if (main.barrelmaterial[1].GetComponent<Renderer>().enabled == true)
                {
                    main.muzzlematerial[9].GetComponent<Renderer>().enabled = true;
                }
            }
        }

        // Sight options do not map to renderer indices one to one. val 0 shows index 1, val 1
        // shows 3, val 2 shows 2, val 3 shows 0, val 4 shows 4 and val 5 shows 5. Each branch sets
        // all six flags itself rather than clearing first, so all six are always written.
        if (piece == sights)
        {
            // Options 0 to 2 make the crosshair object visible again, after the unconditional hide
            // at the top of the method.
            if (val == 0)
            {
                // Must come after the hide on entry, or that hide would undo it. Reordering these
                // two steps would leave the crosshair hidden for every sight.
                crosshairobj.SetActive(true);
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
            }
            // Option 1 shows renderer 3. Renderers 0 to 3 all take sightstextures in guntexture.
            if (val == 1)
            {
                crosshairobj.SetActive(true);
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
            }
            // Option 2 shows renderer 2 and also turns the crosshair on.
            if (val == 2)
            {
                crosshairobj.SetActive(true);
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
            }
            // This branch tests 4 and is written before the branch for 3. Each branch tests a
            // different val, so the order among them does not change the result.
            if (val == 4)
            {
                // Options 3, 4 and 5 set the crosshair off explicitly, matching the state already
                // set on entry.
                crosshairobj.SetActive(false);
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                // Renderer 4 is the only sight renderer that guntexture gives m14textures.
                main.sightsmaterial[4].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
            }
            // Option 3 shows renderer 0, which comes first in the array but is reached by the
            // fourth option value.
            if (val == 3)
            {
                crosshairobj.SetActive(false);
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
            }
            // Option 5 shows renderer 5, which guntexture gives thermaltextures.
            if (val == 5)
            {
                crosshairobj.SetActive(false);
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
                // The sights have six renderers, so values above 5 match no branch and leave the
                // sights as they were, with the crosshair hidden.
                main.sightsmaterial[5].GetComponent<Renderer>().enabled = true;
            }
        }

        // Option val shows buttstock renderer val alone, for val 0 to 3. Any other value leaves
        // the buttstock unchanged.
        if (piece == buttstock)
        {
            // Renderer 0 takes m14textures. Options 1 and 2 take m142textures and option 3 takes
            // buttstocktextures, as set in guntexture.
            if (val == 0)
            {
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.buttstockmaterial[0].GetComponent<Renderer>().enabled = true;
                main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
            }
            if (val == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[1].GetComponent<Renderer>().enabled = true;
                main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
            }
            if (val == 2)
            {
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[2].GetComponent<Renderer>().enabled = true;
                main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
            }
            if (val == 3)
            {
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[3].GetComponent<Renderer>().enabled = true;
            }
        }

        // Bottom rail renderers 0 to 14 are variants for handguard renderer 0 or 1. Renderers 15
        // to 27 are used when neither is enabled, which covers handguards 3 and 4 or no handguard.
        // Options 0 to 4 use the same indices under handguard 0 and 1, while options 5 and 6 have
        // a separate index for each.
        if (piece == bottomrail)
        {
            // Every option clears the whole array and then enables one index or a block of
            // indices, chosen by the handguard test.
            if (val == 0)
            {
                // The bottom rail and the magazine both use equip2.
                GetComponent<AudioSource>().PlayOneShot(equip2);
                // The loop runs to Length, so it clears every entry whatever the array size.
                // removingpart instead clears indices 0 to 27 by number.
                for (int i = 0; i < main.bottomrailmaterial.Length; i++)
                {
                    main.bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
                }
                // The handguard is checked through its renderer flags, not a stored choice.
                // Handguard option 2 also enables renderer 1, so it counts as the handguard 0/1
                // case here.
                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled == true || main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
                {
                    // Option 0 shows index 3 under handguard 0 or 1 and index 17 otherwise.
                    // guntexture gives both indices bipodtextures.
                    main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
                }
            }
            // Option 1 shows index 2 or 16, the other bipodtextures pair.
            if (val == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                for (int i = 0; i < main.bottomrailmaterial.Length; i++)
                {
                    main.bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
                }
                // The handguard branch keeps this pairing: handguard 0 or 1 turns 16 into 2, and
                // handguard 3 or 4 turns 2 into 16.
                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled == true || main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
                }
            }
            // Option 2 shows three renderers together: 6 to 8, or 19 to 21.
            if (val == 2)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                for (int i = 0; i < main.bottomrailmaterial.Length; i++)
                {
                    main.bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
                }
                // The handguard branch treats this block as one unit and detects it by its first
                // index (6 or 19).
                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled == true || main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = true;
                }
            }
            // Option 3 shows four renderers: 9 to 12, or 22 to 25.
            if (val == 3)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                for (int i = 0; i < main.bottomrailmaterial.Length; i++)
                {
                    main.bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
                }
                // The handguard branch detects this block by index 9 or 22 and swaps all four
                // members.
                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled == true || main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = true;
                }
            }
            // Option 4 shows two renderers: 13 and 14, or 26 and 27.
            if (val == 4)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                for (int i = 0; i < main.bottomrailmaterial.Length; i++)
                {
                    main.bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
                }
                // Same two-way test as options 0 to 3. Only options 5 and 6 tell handguard 0 apart
                // from handguard 1.
                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled == true || main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = true;
                }
            }
            // Option 5 needs a three-way choice: index 4 under handguard 0, 5 under handguard 1,
            // and 18 otherwise.
            if (val == 5)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                for (int i = 0; i < main.bottomrailmaterial.Length; i++)
                {
                    main.bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
                }
                // Handguard 0 is tested before 1. Because handguard options 1 and 2 disable
                // renderer 0, only one of these tests normally holds.
                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = true;
                }
            }
            // Option 6 shows 0, 1 or 15 by the same three-way test. These three indices take
            // handgriptextures in guntexture.
            if (val == 6)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                for (int i = 0; i < main.bottomrailmaterial.Length; i++)
                {
                    main.bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
                }
                // The handguard branch moves this option between 0, 1 and 15 so the choice
                // survives a handguard change.
                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    // This is the index used when no handguard renderer from 0 or 1 is enabled.
                    // Handguard options 3 and 4 map indices 0 and 1 to it.
                    main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = true;
                }
            }
        }

        // Each handguard option moves the bottom rail to the matching variant of the same rail
        // option. Options 0 and 1 move it into indices 0 to 14, and options 3 and 4 move it into
        // 15 to 27. Option 2 shows the same renderers as option 1, but it only sets hextra and
        // touches neither the rail nor the remove image. The side rail is not remapped here.
        if (piece == handguard)
        {
            // Option 0 shows handguard renderer 0 alone and clears hextra, so texture and color
            // calls go back to the non-grip renderers.
            if (val == 0)
            {
                // The handguard branches are the only ones in this method that play equip5.
                GetComponent<AudioSource>().PlayOneShot(equip5);
                // Cleared before the renderers change, so any later guntexture or changecolor acts
                // on renderers 0, 1, 3 and 4.
                hextra = false;
                main.handguardmaterial[0].GetComponent<Renderer>().enabled = true;
                main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[4].GetComponent<Renderer>().enabled = false;
                // GameObject.Find searches by name on every call and finds only active objects. If
                // none is found, GetComponent is called on null and throws before the rail remap
                // below runs.
                GameObject.Find("handguardremove").GetComponent<Image>().enabled = false;
                // Only the first matching case runs. Example: rail option 6 under handguard 1 has
                // index 1 shown, so choosing handguard 0 enables 0 and disables 1 and 15. A rail
                // already on a handguard-0 index, such as 3, matches no case and stays as it is.
                if (main.bottomrailmaterial[1].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[15].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[5].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[18].GetComponent<Renderer>().enabled == true)
                {
                    // Rail option 5 is the other option with a handguard-specific index. It comes
                    // from 5 (handguard 1) or 18 (no 0/1 handguard) and lands on 4.
                    main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[16].GetComponent<Renderer>().enabled == true)
                {
                    // Options 0 and 1 share their index between handguards 0 and 1, so only a rail
                    // on the 15 to 27 half (16 or 17) has to move.
                    main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[17].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[19].GetComponent<Renderer>().enabled == true)
                {
                    // Multi-renderer blocks are detected by their first member alone (19, 22, 26),
                    // and then every member is swapped so no part of the old block stays visible.
                    main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[22].GetComponent<Renderer>().enabled == true)
                {
                    // The four-renderer block for rail option 3, moved from 22 to 25 into 9 to 12.
                    main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[26].GetComponent<Renderer>().enabled == true)
                {
                    // The two-renderer block for rail option 4. If no rail renderer was enabled,
                    // none of these cases matches and the rail stays empty.
                    main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
                }
            }
            // Option 1 shows handguard renderers 1 and 2 and remaps the rail toward handguard 1's
            // indices.
            if (val == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(equip5);
                // Only option 1 shows the handguardremove image. Options 0, 3 and 4 hide it, and
                // option 2 leaves it as it was.
                GameObject.Find("handguardremove").GetComponent<Image>().enabled = true;
                hextra = false;
                main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
                // Renderer 2 is shown together with 1. It is the grip renderer that hextra
                // targets, and changecolors sets its color under the name "grip".
                main.handguardmaterial[1].GetComponent<Renderer>().enabled = true;
                main.handguardmaterial[2].GetComponent<Renderer>().enabled = true;
                main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[4].GetComponent<Renderer>().enabled = false;
                // Remap toward handguard 1: 0 or 15 become 1, and 4 or 18 become 5. Indices shared
                // by handguards 0 and 1 (2, 3 and 6 to 14) need to move only when they sit in the
                // 15 to 27 half.
                if (main.bottomrailmaterial[0].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[15].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[4].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[18].GetComponent<Renderer>().enabled == true)
                {
                    // For rail option 5, handguard 1 uses 5 while handguard 0 uses 4, so 4 is
                    // cleared along with 18.
                    main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[16].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[17].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[19].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[22].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[26].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
                }
            }
            // Option 2 enables the same renderers as option 1, but it sets hextra so that later
            // texture and color calls reach only the grip renderer. It does not remap the bottom
            // rail. Coming from handguard 3 or 4, the rail keeps the 15 to 27 variant while
            // renderers 1 and 2 are shown.
            if (val == 2)
            {
                GetComponent<AudioSource>().PlayOneShot(equip5);
                // This is the only place hextra becomes true. Any other handguard option turns it
                // off again.
                hextra = true;
                main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[1].GetComponent<Renderer>().enabled = true;
                main.handguardmaterial[2].GetComponent<Renderer>().enabled = true;
                main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[4].GetComponent<Renderer>().enabled = false;
            }
            // Option 3 shows renderer 3 alone and moves the rail into the 15 to 27 half, which is
            // the half used when neither renderer 0 nor 1 is enabled.
            if (val == 3)
            {
                // Same lookup by name as in option 0. Here it runs before the sound, so a failed
                // lookup stops the branch before anything changes.
                GameObject.Find("handguardremove").GetComponent<Image>().enabled = false;
                GetComponent<AudioSource>().PlayOneShot(equip5);
                hextra = false;
                main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[3].GetComponent<Renderer>().enabled = true;
                main.handguardmaterial[4].GetComponent<Renderer>().enabled = false;
                // Remap toward the 15 to 27 half: 0 or 1 become 15, 4 or 5 become 18, 2 becomes 16
                // and 3 becomes 17. The blocks starting at 6, 9 and 13 become the blocks starting
                // at 19, 22 and 26. In this direction the blocks are detected by their first index
                // in the 0 to 14 half.
                if (main.bottomrailmaterial[0].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[1].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[4].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[5].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[2].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[3].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[6].GetComponent<Renderer>().enabled == true)
                {
                    // The old block is disabled before the new one is enabled. Both steps finish
                    // before any rendering, so the order does not matter for what is shown.
                    main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = true;
                }
                else if (main.bottomrailmaterial[9].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = true;
                }
                else if (main.bottomrailmaterial[13].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = true;
                }
            }
            // Option 4 differs from option 3 only in showing renderer 4 instead of 3. The rail
            // remap is the same because both use the 15 to 27 half.
            if (val == 4)
            {
                GameObject.Find("handguardremove").GetComponent<Image>().enabled = false;
                GetComponent<AudioSource>().PlayOneShot(equip5);
                hextra = false;
                main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
                // Renderer 4 is also the flag the side rail branch reads to choose indices 3 to 5
                // instead of 0 to 2.
                main.handguardmaterial[4].GetComponent<Renderer>().enabled = true;
                // Same first-match chain as option 3. A rail already in 15 to 27 matches nothing
                // and stays.
                if (main.bottomrailmaterial[0].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[1].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[4].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[5].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[2].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[3].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
                }
                else if (main.bottomrailmaterial[6].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = true;
                }
                else if (main.bottomrailmaterial[9].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = true;
                }
                else if (main.bottomrailmaterial[13].GetComponent<Renderer>().enabled == true)
                {
                    main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = true;
                }
            }
        }

        // There are two magazine variants, and val 0 or 1 shows that renderer alone. guntexture
        // gives both m14textures, and any other val does nothing.
        if (piece == magazine)
        {
            if (val == 0)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                main.magazinematerial[0].GetComponent<Renderer>().enabled = true;
                main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
            }
            if (val == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[1].GetComponent<Renderer>().enabled = true;
            }
        }

        // Switching the barrel moves whichever muzzle is shown to the same option in the other
        // half: k + 5 becomes k for barrel 0, and k becomes k + 5 for barrel 1. The muzzle choice
        // therefore survives the barrel change. Example: muzzle 8 is visible and barrel 0 is
        // chosen, so index 3 is enabled and 8 is disabled.
        if (piece == barrel)
        {
            if (val == 0)
            {
                // The barrel branches are the only ones that use equip4.
                GetComponent<AudioSource>().PlayOneShot(equip4);
                main.barrelmaterial[0].GetComponent<Renderer>().enabled = true;
                main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
                // These are separate ifs rather than a chain. Each reads an index from the half
                // being emptied and writes one in the other half, so a move cannot trigger a later
                // check.
                if (main.muzzlematerial[5].GetComponent<Renderer>().enabled == true)
                {
                    main.muzzlematerial[0].GetComponent<Renderer>().enabled = true;
                    main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
                }
                if (main.muzzlematerial[6].GetComponent<Renderer>().enabled == true)
                {
                    main.muzzlematerial[1].GetComponent<Renderer>().enabled = true;
                    main.muzzlematerial[6].GetComponent<Renderer>().enabled = false;
                }
                if (main.muzzlematerial[7].GetComponent<Renderer>().enabled == true)
                {
                    main.muzzlematerial[2].GetComponent<Renderer>().enabled = true;
                    main.muzzlematerial[7].GetComponent<Renderer>().enabled = false;
                }
                if (main.muzzlematerial[8].GetComponent<Renderer>().enabled == true)
                {
                    main.muzzlematerial[3].GetComponent<Renderer>().enabled = true;
                    main.muzzlematerial[8].GetComponent<Renderer>().enabled = false;
                }
                if (main.muzzlematerial[9].GetComponent<Renderer>().enabled == true)
                {
                    main.muzzlematerial[4].GetComponent<Renderer>().enabled = true;
                    main.muzzlematerial[9].GetComponent<Renderer>().enabled = false;
                }
            }
            // The reverse direction, for barrel 1.
            if (val == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(equip4);
                main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[1].GetComponent<Renderer>().enabled = true;
                // With no muzzle visible none of these checks fire, and the barrel changes alone.
                if (main.muzzlematerial[0].GetComponent<Renderer>().enabled == true)
                {
                    main.muzzlematerial[5].GetComponent<Renderer>().enabled = true;
                    main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
                }
                if (main.muzzlematerial[1].GetComponent<Renderer>().enabled == true)
                {
                    main.muzzlematerial[6].GetComponent<Renderer>().enabled = true;
                    main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
                }
                if (main.muzzlematerial[2].GetComponent<Renderer>().enabled == true)
                {
                    main.muzzlematerial[7].GetComponent<Renderer>().enabled = true;
                    main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
                }
                if (main.muzzlematerial[3].GetComponent<Renderer>().enabled == true)
                {
                    main.muzzlematerial[8].GetComponent<Renderer>().enabled = true;
                    main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
                }
                if (main.muzzlematerial[4].GetComponent<Renderer>().enabled == true)
                {
                    main.muzzlematerial[9].GetComponent<Renderer>().enabled = true;
                    main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
                }
            }
        }

        // Top rail option val shows renderer val alone, for val 0 to 2. Unlike the side rail, it
        // does not depend on the handguard.
        if (piece == toprail)
        {
            if (val == 0)
            {
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.toprailmaterial[0].GetComponent<Renderer>().enabled = true;
                main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
            }
            if (val == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[1].GetComponent<Renderer>().enabled = true;
                main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
            }
            if (val == 2)
            {
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[2].GetComponent<Renderer>().enabled = true;
            }
        }

        // Side rail indices 3 to 5 are used when handguard renderer 4 is visible, and 0 to 2
        // otherwise, with val as the offset. For example, val 1 under handguard 4 shows index 4.
        // The handguard branch does not remap the side rail, so the variant follows the handguard
        // that was shown when the side rail was chosen.
        if (piece == siderail)
        {
            if (val == 0)
            {
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
                // Only renderer 4 is tested. Handguards 0, 1 and 3, or no handguard, all get the 0
                // to 2 variant.
                if (main.handguardmaterial[4].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
                }
            }
            if (val == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
                // Option 1 shows renderer 4 or 1, with the same offset of 3 between the two
                // variants.
                if (main.handguardmaterial[4].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
                }
            }
            if (val == 2)
            {
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
                if (main.handguardmaterial[4].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[5].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
                }
            }
        }

    }

    /// <summary>
    /// Hides every renderer of the current piece, but only for the sights, top rail, bottom rail
    /// and side rail. The remove clip plays first for any piece, including pieces with no branch
    /// here, whose renderers stay as they are. This method does not change hextra, the crosshair or
    /// the handguardremove image.
    /// </summary>
    public override void removingpart()
    {
        // Played before the piece test, so the clip is heard even when nothing is removed.
        GetComponent<AudioSource>().PlayOneShot(remove);
        // These branches form an else-if chain on piece, so at most one group is cleared per call.
        if (piece == sights)
        {
            main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
            main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
            main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
            main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
            main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
            main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
        }
        else if (piece == toprail)
        {
            main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
        }
        else if (piece == bottomrail)
        {
            // Indices 0 to 27 are cleared by number, so bottomrailmaterial must have at least 28
            // entries. Any entries after 27 would keep their flags.
            main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
            // All 28 are cleared, so both handguard variants are gone and a later option choice
            // starts from an empty rail.
            main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
        }
        else if (piece == siderail)
        {
            main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
            main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
            main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
            main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
            main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
            main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
        }
    }

    /// <summary>
    /// Sets the main texture of every renderer of the current piece to entry i of the texture array
    /// for that renderer's kind. Hidden variants are included, so a later option change shows the
    /// same finish. i is then stored in the piece's save field on main, which gunsave writes to
    /// PlayerPrefs. i must be a valid index into every array that piece uses.
    /// </summary>
    public override void guntexture(int i)
    {
        // An else-if chain on piece. Only one part is retextured per call, and a piece with no
        // branch is ignored with nothing stored.
        if (piece == body)
        {
            main.bodymaterial[0].GetComponent<Renderer>().material.mainTexture = main.m14textures[i];
            main.bodymaterial[1].GetComponent<Renderer>().material.mainTexture = main.m14textures[i];
            main.bodymaterial[2].GetComponent<Renderer>().material.mainTexture = main.m14textures[i];
            // The save field is written after the textures, so it is not updated if an index error
            // is thrown above.
            main.bodysave = i;
        }
        else if (piece == muzzle)
        {
            // Muzzle textures follow the k / k + 5 pairing: indices 0 and 5 use m14textures, 1 to
            // 3 and 6 to 8 use muzzletextures, and 4 and 9 use silencertextures.
            main.muzzlematerial[0].GetComponent<Renderer>().material.mainTexture = main.m14textures[i];
            main.muzzlematerial[1].GetComponent<Renderer>().material.mainTexture = main.muzzletextures[i];
            main.muzzlematerial[2].GetComponent<Renderer>().material.mainTexture = main.muzzletextures[i];
            main.muzzlematerial[3].GetComponent<Renderer>().material.mainTexture = main.muzzletextures[i];
            main.muzzlematerial[4].GetComponent<Renderer>().material.mainTexture = main.silencertextures[i];
            main.muzzlematerial[5].GetComponent<Renderer>().material.mainTexture = main.m14textures[i];
            main.muzzlematerial[6].GetComponent<Renderer>().material.mainTexture = main.muzzletextures[i];
            main.muzzlematerial[7].GetComponent<Renderer>().material.mainTexture = main.muzzletextures[i];
            main.muzzlematerial[8].GetComponent<Renderer>().material.mainTexture = main.muzzletextures[i];
            main.muzzlematerial[9].GetComponent<Renderer>().material.mainTexture = main.silencertextures[i];
            // Stored once for all ten muzzle renderers. The arrays are indexed by the same i, so
            // they need matching layouts for the saved value to mean the same finish in each.
            main.muzzlesave = i;
        }
        else if (piece == buttstock)
        {
            // Renderer 0 uses m14textures like the body, renderers 1 and 2 use m142textures, and
            // renderer 3 uses buttstocktextures.
            main.buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = main.m14textures[i];
            main.buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = main.m142textures[i];
            main.buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = main.m142textures[i];
            main.buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = main.buttstocktextures[i];
            main.buttstocksave = i;
        }
        else if (piece == sights)
        {
            // Sight renderers 0 to 3 share sightstextures, while renderer 4 uses m14textures and
            // renderer 5 uses thermaltextures.
            main.sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
            main.sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
            main.sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
            main.sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
            main.sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = main.m14textures[i];
            main.sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = main.thermaltextures[i];
            main.sightssave = i;
        }
        else if (piece == magazine)
        {
            // Both magazine variants take the same m14textures entry.
            main.magazinematerial[0].GetComponent<Renderer>().material.mainTexture = main.m14textures[i];
            main.magazinematerial[1].GetComponent<Renderer>().material.mainTexture = main.m14textures[i];
            main.magazinesave = i;
        }
        else if (piece == bottomrail)
        {
            // The texture family follows the rail option, not the handguard half. Indices 0, 1 and
            // 15 (option 6) use handgriptextures, 2, 3, 16 and 17 (options 0 and 1) use
            // bipodtextures, and all others use bottomrailtextures.
            main.bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.handgriptextures[i];
            main.bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.handgriptextures[i];
            main.bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.bipodtextures[i];
            main.bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = main.bipodtextures[i];
            main.bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture = main.handgriptextures[i];
            main.bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture = main.bipodtextures[i];
            main.bottomrailmaterial[17].GetComponent<Renderer>().material.mainTexture = main.bipodtextures[i];
            main.bottomrailmaterial[18].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[19].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[20].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[21].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[22].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[23].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[24].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[25].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[26].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[27].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            // One index covers all 28 rail renderers, including those not shown.
            main.bottomrailsave = i;
        }
        else if (piece == handguard)
        {
            // hextra splits the handguard into two parts that are textured and saved separately:
            // the grip renderer 2, saved in gripsave, and renderers 0, 1, 3 and 4, saved in
            // handguardsave.
            if (hextra)
            {
                main.handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = main.m14textures[i];
                main.gripsave = i;
            }
            else
            {
                // Renderers 0 and 1 use m14textures and renderers 3 and 4 use m142textures.
                // Renderer 2 is left alone in this case.
                main.handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = main.m14textures[i];
                main.handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = main.m14textures[i];
                main.handguardmaterial[3].GetComponent<Renderer>().material.mainTexture = main.m142textures[i];
                main.handguardmaterial[4].GetComponent<Renderer>().material.mainTexture = main.m142textures[i];
                main.handguardsave = i;
            }
        }
        else if (piece == siderail)
        {
            // The side rail and top rail draw from the same topsiderailtextures array, but each
            // keeps its own save field.
            main.siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.topsiderailtextures[i];
            main.siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.topsiderailtextures[i];
            main.siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.topsiderailtextures[i];
            main.siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = main.topsiderailtextures[i];
            main.siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = main.topsiderailtextures[i];
            main.siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = main.topsiderailtextures[i];
            main.siderailsave = i;
        }
        else if (piece == toprail)
        {
            // All three top rail renderers take the same entry.
            main.toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.topsiderailtextures[i];
            main.toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.topsiderailtextures[i];
            main.toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.topsiderailtextures[i];
            main.toprailsave = i;
        }
        else if (piece == barrel)
        {
            // Both barrels use m14textures, so a barrel change keeps the finish.
            main.barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = main.m14textures[i];
            main.barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = main.m14textures[i];
            main.barrelsave = i;
        }
    }

    /// <summary>
    /// Tints the material color of every renderer in the current piece, hidden variants included,
    /// so each group holds a single color. gunsave relies on this when it reads the color from one
    /// renderer per group. The handguard is split by hextra in the same way as in guntexture.
    /// Nothing is saved here.
    /// </summary>
    public override void changecolor(Color col)
    {
        // An else-if chain like guntexture. A piece with no branch keeps its color.
        if (piece == body)
        {
            main.bodymaterial[0].GetComponent<Renderer>().material.color = col;
            main.bodymaterial[1].GetComponent<Renderer>().material.color = col;
            main.bodymaterial[2].GetComponent<Renderer>().material.color = col;
        }
        else if (piece == muzzle)
        {
            main.muzzlematerial[0].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[1].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[2].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[3].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[4].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[5].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[6].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[7].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[8].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[9].GetComponent<Renderer>().material.color = col;
        }
        else if (piece == buttstock)
        {
            main.buttstockmaterial[0].GetComponent<Renderer>().material.color = col;
            main.buttstockmaterial[1].GetComponent<Renderer>().material.color = col;
            main.buttstockmaterial[2].GetComponent<Renderer>().material.color = col;
            main.buttstockmaterial[3].GetComponent<Renderer>().material.color = col;
        }
        else if (piece == sights)
        {
            main.sightsmaterial[0].GetComponent<Renderer>().material.color = col;
            main.sightsmaterial[1].GetComponent<Renderer>().material.color = col;
            main.sightsmaterial[2].GetComponent<Renderer>().material.color = col;
            main.sightsmaterial[3].GetComponent<Renderer>().material.color = col;
            main.sightsmaterial[4].GetComponent<Renderer>().material.color = col;
            main.sightsmaterial[5].GetComponent<Renderer>().material.color = col;
        }
        else if (piece == magazine)
        {
            main.magazinematerial[0].GetComponent<Renderer>().material.color = col;
            main.magazinematerial[1].GetComponent<Renderer>().material.color = col;
        }
        else if (piece == bottomrail)
        {
            main.bottomrailmaterial[0].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[1].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[2].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[3].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[4].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[5].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[6].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[7].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[8].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[9].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[10].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[11].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[12].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[13].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[14].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[15].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[16].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[17].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[18].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[19].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[20].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[21].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[22].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[23].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[24].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[25].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[26].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[27].GetComponent<Renderer>().material.color = col;
        }
        else if (piece == handguard && !hextra)
        {
            // Grip renderer 2 is skipped here. It receives a color only from the hextra branch
            // below, or from changecolors with "grip".
            main.handguardmaterial[0].GetComponent<Renderer>().material.color = col;
            main.handguardmaterial[1].GetComponent<Renderer>().material.color = col;
            main.handguardmaterial[3].GetComponent<Renderer>().material.color = col;
            main.handguardmaterial[4].GetComponent<Renderer>().material.color = col;
        }
        else if (piece == handguard && hextra)
        {
            // The grip keeps its own color, which gunsave saves under "grip".
            main.handguardmaterial[2].GetComponent<Renderer>().material.color = col;
        }
        else if (piece == siderail)
        {
            main.siderailmaterial[0].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[1].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[2].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[3].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[4].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[5].GetComponent<Renderer>().material.color = col;
        }
        else if (piece == toprail)
        {
            main.toprailmaterial[0].GetComponent<Renderer>().material.color = col;
            main.toprailmaterial[1].GetComponent<Renderer>().material.color = col;
            main.toprailmaterial[2].GetComponent<Renderer>().material.color = col;
        }
        else if (piece == barrel)
        {
            main.barrelmaterial[0].GetComponent<Renderer>().material.color = col;
            main.barrelmaterial[1].GetComponent<Renderer>().material.color = col;
        }
    }

    /// <summary>
    /// Assigns colors the same way as changecolor, but the part is named by the string parameter,
    /// which hides the inherited piece field inside this method. The == comparison is exact and
    /// case-sensitive. "handguard" covers renderers 0, 1, 3 and 4 and "grip" covers renderer 2,
    /// whatever hextra holds. An unknown name does nothing.
    /// </summary>
    public override void changecolors(Color col, string piece)
    {
        // These names match the keys that gunsave passes to savecolor, so a color saved under a
        // name can be applied back to the same renderer group.
        if (piece == "body")
        {
            main.bodymaterial[0].GetComponent<Renderer>().material.color = col;
            main.bodymaterial[1].GetComponent<Renderer>().material.color = col;
            main.bodymaterial[2].GetComponent<Renderer>().material.color = col;
        }
        else if (piece == "muzzle")
        {
            main.muzzlematerial[0].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[1].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[2].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[3].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[4].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[5].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[6].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[7].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[8].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[9].GetComponent<Renderer>().material.color = col;
        }
        else if (piece == "buttstock")
        {
            main.buttstockmaterial[0].GetComponent<Renderer>().material.color = col;
            main.buttstockmaterial[1].GetComponent<Renderer>().material.color = col;
            main.buttstockmaterial[2].GetComponent<Renderer>().material.color = col;
            main.buttstockmaterial[3].GetComponent<Renderer>().material.color = col;
        }
        else if (piece == "sights")
        {
            main.sightsmaterial[0].GetComponent<Renderer>().material.color = col;
            main.sightsmaterial[1].GetComponent<Renderer>().material.color = col;
            main.sightsmaterial[2].GetComponent<Renderer>().material.color = col;
            main.sightsmaterial[3].GetComponent<Renderer>().material.color = col;
            main.sightsmaterial[4].GetComponent<Renderer>().material.color = col;
            main.sightsmaterial[5].GetComponent<Renderer>().material.color = col;
        }
        else if (piece == "magazine")
        {
            main.magazinematerial[0].GetComponent<Renderer>().material.color = col;
            main.magazinematerial[1].GetComponent<Renderer>().material.color = col;
        }
        else if (piece == "bottomrail")
        {
            main.bottomrailmaterial[0].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[1].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[2].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[3].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[4].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[5].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[6].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[7].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[8].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[9].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[10].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[11].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[12].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[13].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[14].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[15].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[16].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[17].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[18].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[19].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[20].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[21].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[22].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[23].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[24].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[25].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[26].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[27].GetComponent<Renderer>().material.color = col;
        }
        else if (piece == "handguard")
        {
            // Without hextra to split on, the grip is a separate name, and this list leaves out
            // renderer 2.
            main.handguardmaterial[0].GetComponent<Renderer>().material.color = col;
            main.handguardmaterial[1].GetComponent<Renderer>().material.color = col;
            main.handguardmaterial[3].GetComponent<Renderer>().material.color = col;
            main.handguardmaterial[4].GetComponent<Renderer>().material.color = col;
        }
        else if (piece == "grip")
        {
            // Only renderer 2 is affected, whether or not it is shown.
            main.handguardmaterial[2].GetComponent<Renderer>().material.color = col;
        }
        else if (piece == "siderail")
        {
            main.siderailmaterial[0].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[1].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[2].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[3].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[4].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[5].GetComponent<Renderer>().material.color = col;
        }
        else if (piece == "toprail")
        {
            main.toprailmaterial[0].GetComponent<Renderer>().material.color = col;
            main.toprailmaterial[1].GetComponent<Renderer>().material.color = col;
            main.toprailmaterial[2].GetComponent<Renderer>().material.color = col;
        }
        else if (piece == "barrel")
        {
            main.barrelmaterial[0].GetComponent<Renderer>().material.color = col;
            main.barrelmaterial[1].GetComponent<Renderer>().material.color = col;
        }
    }

    /// <summary>
    /// Writes the current build to PlayerPrefs. The texture indices, style and color number are
    /// saved as ints. Each part gets a string with one 0 or 1 per renderer for its enabled flag.
    /// One representative color per part goes through savecolor, and main.gunname is saved as a
    /// string. register.ins.loadlevel(2) is called only after all of these writes.
    /// </summary>
    public override void gunsave()
    {
        // Each string cleared here is rebuilt from empty by the loop below, one character per
        // renderer.
        main.savingmuzzle = "";
        main.savingbuttstock = "";
        main.savinghandguard = "";
        main.savingmagazine = "";
        main.savingbottomrail = "";
        main.savingsights = "";
        main.savingsiderail = "";
        main.savingtoprail = "";
        main.savingbarrel = "";
        // One pass per index from 0 to 36. Each array adds a character while i is below its
        // Length, so each string is as long as its array, capped at 37. Example: buttstock option
        // 2 with four renderers gives "0010".
        for (int i = 0; i < 37; i++)
        {
            // On the first five passes, writes the texture indices stored by guntexture under the
            // "material" keys, plus style and colornumber. These values do not change inside the
            // loop.
            if (i < 5)
            {
                PlayerPrefs.SetInt("muzzlematerial", main.muzzlesave);
                PlayerPrefs.SetInt("bodymaterial", main.bodysave);
                PlayerPrefs.SetInt("buttstockmaterial", main.buttstocksave);
                PlayerPrefs.SetInt("handguardmaterial", main.handguardsave);
                PlayerPrefs.SetInt("magazinematerial", main.magazinesave);
                PlayerPrefs.SetInt("bottomrailmaterial", main.bottomrailsave);
                PlayerPrefs.SetInt("sightsmaterial", main.sightssave);
                PlayerPrefs.SetInt("siderailmaterial", main.siderailsave);
                PlayerPrefs.SetInt("toprailmaterial", main.toprailsave);
                PlayerPrefs.SetInt("barrelmaterial", main.barrelsave);
                PlayerPrefs.SetInt("gripmaterial", main.gripsave);
                // style and colornumber come from buildmain, not from main, and are saved with the
                // texture indices.
                PlayerPrefs.SetInt("style", style);
                PlayerPrefs.SetInt("color", colornumber);
            }
            // Body and muzzle entries are read without a null test, so a null entry in either
            // array throws here. The other arrays treat a null entry as 0.
            if (i < main.bodymaterial.Length)
            {
                if (main.bodymaterial[i].GetComponent<Renderer>().enabled == true)
                {
                    // savenumber on main is set just before each append, and string concatenation
                    // turns the int into the digit 0 or 1.
                    main.savenumber = 1;
                    main.savingbody = "" + main.savingbody + main.savenumber;
                }
                else
                {
                    main.savenumber = 0;
                    main.savingbody = "" + main.savingbody + main.savenumber;
                }
            }
            // The muzzle string has ten characters, one per renderer, and holds a 1 at the shown
            // index (k or k + 5) if any muzzle is shown.
            if (i < main.muzzlematerial.Length)
            {
                if (main.muzzlematerial[i].GetComponent<Renderer>().enabled == true)
                {
                    main.savenumber = 1;
                    main.savingmuzzle = "" + main.savingmuzzle + main.savenumber;
                }
                else
                {
                    main.savenumber = 0;
                    main.savingmuzzle = "" + main.savingmuzzle + main.savenumber;
                }
            }
            // Character n of each string is the flag of array entry n, so anything reading these
            // strings must use the same array order.
            if (i < main.buttstockmaterial.Length)
            {
                // The null test uses short-circuit &&, so a missing entry goes to the else branch
                // and is saved as 0 without calling GetComponent.
                if (main.buttstockmaterial[i] != null && main.buttstockmaterial[i].GetComponent<Renderer>().enabled == true)
                {
                    main.savenumber = 1;
                    main.savingbuttstock = "" + main.savingbuttstock + main.savenumber;
                }
                else
                {
                    main.savenumber = 0;
                    main.savingbuttstock = "" + main.savingbuttstock + main.savenumber;
                }
            }
            if (i < main.handguardmaterial.Length)
            {
                if (main.handguardmaterial[i] != null && main.handguardmaterial[i].GetComponent<Renderer>().enabled == true)
                {
                    main.savenumber = 1;
                    main.savinghandguard = "" + main.savinghandguard + main.savenumber;
                }
                else
                {
                    main.savenumber = 0;
                    main.savinghandguard = "" + main.savinghandguard + main.savenumber;
                }
            }
            if (i < main.magazinematerial.Length)
            {
                if (main.magazinematerial[i] != null && main.magazinematerial[i].GetComponent<Renderer>().enabled == true)
                {
                    main.savenumber = 1;
                    main.savingmagazine = "" + main.savingmagazine + main.savenumber;
                }
                else
                {
                    main.savenumber = 0;
                    main.savingmagazine = "" + main.savingmagazine + main.savenumber;
                }
            }
            if (i < main.bottomrailmaterial.Length)
            {
                if (main.bottomrailmaterial[i] != null && main.bottomrailmaterial[i].GetComponent<Renderer>().enabled == true)
                {
                    main.savenumber = 1;
                    main.savingbottomrail = "" + main.savingbottomrail + main.savenumber;
                }
                else
                {
                    main.savenumber = 0;
                    main.savingbottomrail = "" + main.savingbottomrail + main.savenumber;
                }
            }
            if (i < main.sightsmaterial.Length)
            {
                if (main.sightsmaterial[i] != null && main.sightsmaterial[i].GetComponent<Renderer>().enabled == true)
                {
                    main.savenumber = 1;
                    main.savingsights = "" + main.savingsights + main.savenumber;
                }
                else
                {
                    main.savenumber = 0;
                    main.savingsights = "" + main.savingsights + main.savenumber;
                }
            }
            if (i < main.siderailmaterial.Length)
            {
                if (main.siderailmaterial[i] != null && main.siderailmaterial[i].GetComponent<Renderer>().enabled == true)
                {
                    main.savenumber = 1;
                    main.savingsiderail = "" + main.savingsiderail + main.savenumber;
                }
                else
                {
                    main.savenumber = 0;
                    main.savingsiderail = "" + main.savingsiderail + main.savenumber;
                }
            }
            if (i < main.toprailmaterial.Length)
            {
                if (main.toprailmaterial[i] != null && main.toprailmaterial[i].GetComponent<Renderer>().enabled == true)
                {
                    main.savenumber = 1;
                    main.savingtoprail = "" + main.savingtoprail + main.savenumber;
                }
                else
                {
                    main.savenumber = 0;
                    main.savingtoprail = "" + main.savingtoprail + main.savenumber;
                }
            }
            if (i < main.barrelmaterial.Length)
            {
                if (main.barrelmaterial[i] != null && main.barrelmaterial[i].GetComponent<Renderer>().enabled == true)
                {
                    main.savenumber = 1;
                    main.savingbarrel = "" + main.savingbarrel + main.savenumber;
                }
                else
                {
                    main.savenumber = 0;
                    main.savingbarrel = "" + main.savingbarrel + main.savenumber;
                }
            }
        }
        
        // Each key is the part name followed by "materialon", and the value is the flag string
        // built above.
        PlayerPrefs.SetString("bodymaterialon", main.savingbody);
        PlayerPrefs.SetString("muzzlematerialon", main.savingmuzzle);
        PlayerPrefs.SetString("buttstockmaterialon", main.savingbuttstock);
        PlayerPrefs.SetString("handguardmaterialon", main.savinghandguard);
        PlayerPrefs.SetString("magazinematerialon", main.savingmagazine);
        PlayerPrefs.SetString("bottomrailmaterialon", main.savingbottomrail);
        PlayerPrefs.SetString("sightsmaterialon", main.savingsights);
        PlayerPrefs.SetString("siderailmaterialon", main.savingsiderail);
        PlayerPrefs.SetString("toprailmaterialon", main.savingtoprail);
        PlayerPrefs.SetString("barrelmaterialon", main.savingbarrel);
        // changecolor colors each group as a whole, so index 0 stands for the group even when that
        // renderer is hidden.
        savecolor("body", main.bodymaterial[0].GetComponent<Renderer>().material.color);
        savecolor("muzzle", main.muzzlematerial[0].GetComponent<Renderer>().material.color);
        // Handguard renderer 0 stands for renderers 0, 1, 3 and 4. The grip is read separately
        // from renderer 2 below, since changecolor can give it its own color.
        savecolor("handguard", main.handguardmaterial[0].GetComponent<Renderer>().material.color);
        savecolor("magazine", main.magazinematerial[0].GetComponent<Renderer>().material.color);
        savecolor("bottomrail", main.bottomrailmaterial[0].GetComponent<Renderer>().material.color);
        savecolor("sights", main.sightsmaterial[0].GetComponent<Renderer>().material.color);
        savecolor("siderail", main.siderailmaterial[0].GetComponent<Renderer>().material.color);
        savecolor("toprail", main.toprailmaterial[0].GetComponent<Renderer>().material.color);
        savecolor("barrel", main.barrelmaterial[0].GetComponent<Renderer>().material.color);
        // Renderer 2 is the grip, colored on its own while hextra is true or through changecolors
        // with "grip".
        savecolor("grip", main.handguardmaterial[2].GetComponent<Renderer>().material.color);
        savecolor("buttstock", main.buttstockmaterial[0].GetComponent<Renderer>().material.color);
        // Stored under the "gunnumber" key with main.gunname as its value.
        PlayerPrefs.SetString("gunnumber", main.gunname);
        // Called only after every PlayerPrefs write above, so all values are set before control
        // passes to loadlevel(2).
        register.ins.loadlevel(2);
    }

    /// <summary>
    /// A coroutine that opens the exploded view. As an iterator it must be run through
    /// StartCoroutine, and nothing in it runs until it is enumerated. It moves the panel and wheel,
    /// disables wheelarea, and sends each part holder to a fixed local offset over 0.5 seconds. It
    /// then plays pinchout and keeps the busy flag set for 0.6 seconds.
    /// </summary>
    public override System.Collections.IEnumerator seperate()
    {
        // While seperate or unseperate is still inside its wait, another call exits here without
        // changing anything.
        if (seperateprocess == true)
        {
            yield break;
        }
        // Calling it again while already separated does nothing. Only unseperate clears this flag.
        if (seperated == true)
        {
            yield break;
        }
        // Both flags are set before any tween starts, so a second call within the next 0.6 seconds
        // hits the guards above and exits.
        seperated = true;
        seperateprocess = true;
        // DOTween moves the panel's anchored position to (700, 0) and the wheel's local Y to -30,
        // both over 0.5 seconds. The false argument turns off snapping to whole numbers.
        panelseperator.DOAnchorPos(new Vector2(700, 0), 0.5f, false);
        mainwheel.transform.DOLocalMoveY(-30, 0.5f, false);
        // wheelarea stays disabled until unseperate turns it back on.
        wheelarea.enabled = false;
        // iTween MoveTo with islocal sends each holder to the given local position, not by that
        // amount. unseperate sends them all to (0, 0, 0), so the holders must rest at their local
        // origin when the model is assembled.
        iTween.MoveTo(buttstocksep, iTween.Hash("x", 0f, "y", 0, "z", -0.6f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutCirc, "islocal", true));
        iTween.MoveTo(magazinesep, iTween.Hash("x", 0f, "y", -1, "z", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutCirc, "islocal", true));
        iTween.MoveTo(sightssep, iTween.Hash("x", 0f, "y", 1, "z", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutCirc, "islocal", true));
        // The barrel and muzzle holders go to the same y of 0.9, so the muzzle stays level with
        // the barrel, and the muzzle also moves 0.6 along z.
        iTween.MoveTo(barrelsep, iTween.Hash("x", 0f, "y", 0.9f, "z", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutCirc, "islocal", true));
        iTween.MoveTo(muzzlesep, iTween.Hash("x", 0f, "y", 0.9f, "z", 0.6f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutCirc, "islocal", true));
        iTween.MoveTo(handguardsep, iTween.Hash("x", 0f, "y", 0, "z", 0.5f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutCirc, "islocal", true));
        iTween.MoveTo(bottomrailsep, iTween.Hash("x", 0f, "y", -0.5f, "z", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutCirc, "islocal", true));
        // The side rail holder is the only one moved along x. The top rail goes to y 1.2, above
        // the sights at 1.
        iTween.MoveTo(siderailsep, iTween.Hash("x", 0.5f, "y", 0f, "z", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutCirc, "islocal", true));
        iTween.MoveTo(toprailsep, iTween.Hash("x", 0f, "y", 1.2f, "z", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutCirc, "islocal", true));
        // In this coroutine the clip plays as the tweens start. unseperate plays its clip after
        // the wait instead.
        GetComponent<AudioSource>().PlayOneShot(pinchout);
        // The wait is 0.1 seconds longer than the 0.5-second tweens, so the busy flag clears only
        // after they have had time to finish.
        yield return new WaitForSeconds(0.6f);
        // From here on, unseperate is allowed to run.
        seperateprocess = false;
    }

    /// <summary>
    /// Mirrors seperate with the opposite guard: it requires seperated to be true. It then returns
    /// the panel, the wheel and every holder to zero and enables wheelarea again.
    /// </summary>
    public override System.Collections.IEnumerator unseperate()
    {
        // Shares the seperateprocess guard with seperate, so neither can start while the other's
        // wait is running.
        if (seperateprocess == true)
        {
            yield break;
        }
        if (seperated == false)
        {
            yield break;
        }
        // Both flags change together here. seperate stays locked out by seperateprocess until the
        // wait below ends, even though seperated is already false.
        seperated = false;
        seperateprocess = true;
        // Returns the panel's anchored position and the wheel's local Y to 0 over the same 0.5
        // seconds as the opening.
        panelseperator.DOAnchorPos(new Vector2(0, 0), 0.5f, false);
        mainwheel.transform.DOLocalMoveY(0, 0.5f, false);
        // Input on wheelarea is allowed again as soon as the closing starts, not when it finishes.
        wheelarea.enabled = true;
        // Every holder goes back to local (0, 0, 0), including axes that seperate left at 0.
        iTween.MoveTo(buttstocksep, iTween.Hash("x", 0f, "y", 0, "z", 0, "time", 0.5f, "easetype", iTween.EaseType.easeInOutCirc, "islocal", true));
        iTween.MoveTo(magazinesep, iTween.Hash("x", 0f, "y", 0, "z", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutCirc, "islocal", true));
        iTween.MoveTo(sightssep, iTween.Hash("x", 0f, "y", 0, "z", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutCirc, "islocal", true));
        iTween.MoveTo(barrelsep, iTween.Hash("x", 0f, "y", 0, "z", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutCirc, "islocal", true));
        iTween.MoveTo(muzzlesep, iTween.Hash("x", 0f, "y", 0, "z", 0, "time", 0.5f, "easetype", iTween.EaseType.easeInOutCirc, "islocal", true));
        iTween.MoveTo(handguardsep, iTween.Hash("x", 0f, "y", 0, "z", 0, "time", 0.5f, "easetype", iTween.EaseType.easeInOutCirc, "islocal", true));
        iTween.MoveTo(bottomrailsep, iTween.Hash("x", 0f, "y", 0, "z", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutCirc, "islocal", true));
        iTween.MoveTo(siderailsep, iTween.Hash("x", 0, "y", 0, "z", 0, "time", 0.5f, "easetype", iTween.EaseType.easeInOutCirc, "islocal", true));
        iTween.MoveTo(toprailsep, iTween.Hash("x", 0, "y", 0, "z", 0, "time", 0.5f, "easetype", iTween.EaseType.easeInOutCirc, "islocal", true));
        // The same 0.6-second wait as seperate, which covers the 0.5-second tweens.
        yield return new WaitForSeconds(0.6f);
        // Unlike seperate, the clip plays after the wait, when the parts have had time to come
        // back together.
        GetComponent<AudioSource>().PlayOneShot(pinchin);
        // Cleared last, so seperate can run again only after the closing sound has started.
        seperateprocess = false;
    }
}
