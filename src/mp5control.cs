/*
 * Holds the mp5control overrides of the save, extras and part-removal hooks, all working on the
 * per-part renderer arrays that main holds. removingpart hides every renderer of the selected
 * piece. extras shows or hides the barrelremove image depending on which handguard variants are
 * showing. gunsave reads the renderer states back into per-part strings of 1s and 0s, writes them
 * with the material indexes, style, color and gun name to PlayerPrefs, then loads level 2.
 * Whatever is visible when gunsave runs is what gets stored.
 */
using UnityEngine;

public partial class mp5control : buildmain
{ 

    /// <summary>
    /// Builds one character per renderer for each part array, in array order: '1' when that
    /// renderer is enabled and '0' when not. For example, a magazine array of 10 with only index 3
    /// showing yields "0001000000", and after removingpart on the magazine it yields ten 0s.
    /// </summary>
    public override void gunsave() 
    {
        // The eight part strings built below start empty so the loop does not append to digits
        // left from an earlier call.
        main.savingbuttstock = "";
        main.savinghandguard = "";
        main.savingmagazine = "";
        main.savingbottomrail = "";
        main.savingsights = "";
        main.savingsiderail = "";
        main.savingtoprail = "";
        main.savingbarrel = "";
        // Forty-five passes bound every string. An array longer than 45 has only its first 45
        // renderers recorded, and a shorter one stops adding digits once i reaches its length.
        for (int i = 0; i < 45; i++) //lets set the material save value on for the gun
        {

            // These writes do not depend on i, so the passes for i 0 to 4 write the same values
            // each time, and SetInt leaves one stored value per key.
            if(i < 5)
            {
                // The keys are fixed names, so each save overwrites the values from the previous
                // save rather than keeping a separate set per gun.
                PlayerPrefs.SetInt("bodymaterial",main.bodysave);
                PlayerPrefs.SetInt("buttstockmaterial", main.buttstocksave);
                PlayerPrefs.SetInt("handguardmaterial", main.handguardsave);
                PlayerPrefs.SetInt("magazinematerial", main.magazinesave);
                PlayerPrefs.SetInt("bottomrailmaterial", main.bottomrailsave);
                PlayerPrefs.SetInt("sightsmaterial", main.sightssave);
                PlayerPrefs.SetInt("siderailmaterial", main.siderailsave);
                PlayerPrefs.SetInt("toprailmaterial", main.toprailsave);
                PlayerPrefs.SetInt("barrelmaterial", main.barrelsave);
                PlayerPrefs.SetInt("style", style); // saving the style number
                PlayerPrefs.SetInt("color", colornumber);
            }

            // Every part block follows this pattern: the length check keeps i inside that array,
            // and main.savenumber is only a scratch value that becomes the appended digit.
            if(i < main.bodymaterial.Length)
            {
                // Reads Renderer.enabled rather than whether the GameObject is active, which
                // matches how removingpart hides parts.
                if (main.bodymaterial[i].GetComponent<Renderer>().enabled)
                {
                    main.savenumber = 1; // turning on part 1 so its costom set and save it
                    // Concatenation turns the int into a single digit, so the digit's position in
                    // the string equals the renderer's array index.
                    main.savingbody = "" + main.savingbody + main.savenumber;
                }
                else
                {
                    main.savenumber = 0;
                    main.savingbody = "" + main.savingbody + main.savenumber;
                }
            }



            // Each part string grows independently, so parts with different array lengths end up
            // with strings of different lengths.
            if (i < main.buttstockmaterial.Length)
            {
                if (main.buttstockmaterial[i].GetComponent<Renderer>().enabled == true)
                {
                    main.savenumber = 1; // turning on part 1 so its costom set and save it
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
                if (main.handguardmaterial[i].GetComponent<Renderer>().enabled == true)
                {
                    main.savenumber = 1; // turning on part 1 so its costom set and save it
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
                if (main.magazinematerial[i].GetComponent<Renderer>().enabled == true)
                {
                    main.savenumber = 1; // turning on part 1 so its costom set and save it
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
                if (main.bottomrailmaterial[i].GetComponent<Renderer>().enabled == true)
                {
                    main.savenumber = 1; // turning on part 1 so its costom set and save it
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
                if (main.sightsmaterial[i].GetComponent<Renderer>().enabled == true)
                {
                    main.savenumber = 1; // turning on part 1 so its costom set and save it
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
                if (main.siderailmaterial[i].GetComponent<Renderer>().enabled == true)
                {
                    main.savenumber = 1; // turning on part 1 so its costom set and save it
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
                if (main.toprailmaterial[i].GetComponent<Renderer>().enabled == true)
                {
                    main.savenumber = 1; // turning on part 1 so its costom set and save it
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
                if (main.barrelmaterial[i].GetComponent<Renderer>().enabled == true)
                {
                    main.savenumber = 1; // turning on part 1 so its costom set and save it
                    main.savingbarrel = "" + main.savingbarrel + main.savenumber;
                }
                else
                {
                    main.savenumber = 0;
                    main.savingbarrel = "" + main.savingbarrel + main.savenumber;
                }
            }
        }

        // The visibility strings go under keys ending in "materialon", apart from the integer
        // material keys above. The digits only map back to parts while each array keeps the same
        // order and length.
        PlayerPrefs.SetString("buttstockmaterialon", main.savingbuttstock); // save our part used from this gun
        PlayerPrefs.SetString("handguardmaterialon", main.savinghandguard);
        PlayerPrefs.SetString("magazinematerialon", main.savingmagazine);
        PlayerPrefs.SetString("bottomrailmaterialon", main.savingbottomrail);
        PlayerPrefs.SetString("sightsmaterialon", main.savingsights);
        PlayerPrefs.SetString("siderailmaterialon", main.savingsiderail);
        PlayerPrefs.SetString("toprailmaterialon", main.savingtoprail);
        PlayerPrefs.SetString("barrelmaterialon", main.savingbarrel);
        PlayerPrefs.SetString("bodymaterialon", main.savingbody);
        // main.gunname is stored as a string under the key "gunnumber".
        PlayerPrefs.SetString("gunnumber", main.gunname); //saying the gun number we built last
        // The level load comes last, after every PlayerPrefs write above has been made.
        register.ins.loadlevel(2);
    }

    /// <summary>
    /// When the selected piece is the barrel, shows the barrelremove image only if handguard
    /// variant 12 or 15 is visible, and hides it otherwise. For any other piece this changes
    /// nothing.
    /// </summary>
    public override void extras()
    {
        if (piece == barrel )
        {//barrel reset back on screen
            // Indexes 12 and 15 are read directly, so the handguard array needs at least 16
            // entries or this line throws IndexOutOfRangeException.
            if (main.handguardmaterial[12].GetComponent<Renderer>().enabled || main.handguardmaterial[15].GetComponent<Renderer>().enabled)
            {
                // GameObject.Find searches only active objects by name and returns null when none
                // matches, so a barrelremove object that is inactive or renamed makes this line
                // throw.
                GameObject.Find("barrelremove").GetComponent<UnityEngine.UI.Image>().enabled = true;
            } else
            {
                GameObject.Find("barrelremove").GetComponent<UnityEngine.UI.Image>().enabled = false;
            }
        }
    }

    /// <summary>
    /// Plays the remove clip, then disables every renderer of the selected piece's variants so none
    /// of them shows. The handguard, barrel and body have no branch here, so for them only the
    /// sound plays.
    /// </summary>
    public override void removingpart()
    {
        // PlayOneShot at volume 1 does not stop a clip already playing on this AudioSource, so
        // quick repeated removals overlap.
        GetComponent<AudioSource>().PlayOneShot(remove, 1); // play the sound material position effect
        // The piece is matched against each part field in turn, and only the first matching branch
        // runs.
        if (piece == buttstock)
        {
            // The buttstock has 14 variants, indices 0 to 6 and, with handguard option 1, 7 to 13.
            for (int i = 0; i < 14; i++) main.buttstockmaterial[i].GetComponent<Renderer>().enabled = false;
        }
        else if (piece == magazine)
        {
            // Indexes 0 to 9 are hard-coded, so the magazine array must hold at least 10
            // renderers. With all of them hidden, gunsave records the magazine as a row of 0s.
            main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
            main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
            main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
            main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
            main.magazinematerial[4].GetComponent<Renderer>().enabled = false;
            main.magazinematerial[5].GetComponent<Renderer>().enabled = false;
            main.magazinematerial[6].GetComponent<Renderer>().enabled = false;
            main.magazinematerial[7].GetComponent<Renderer>().enabled = false;
            main.magazinematerial[8].GetComponent<Renderer>().enabled = false;
            main.magazinematerial[9].GetComponent<Renderer>().enabled = false;
        }
        else if (piece == toprail)
        {
            // Thirteen top rail variants, indexes 0 to 12, are hidden.
            main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
        }
        else if (piece == bottomrail)
        {
            // Bottom rail variants 0 to 41 are hidden. Any renderer past index 41 would stay as it
            // is, and gunsave would still record its state.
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
            main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = false;
            main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = false;

        }
        else if (piece == siderail)
        {
            // Fifteen side rail variants, indexes 0 to 14, are hidden.
            main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
            main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
            main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
            main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
            main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
            main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
            main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
            main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
            main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
            main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
            main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
            main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
            main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
            main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
            main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
        }
        else if (piece == sights)
        {
            // Ten sight variants, indexes 0 to 9, are hidden, the same count as the magazine.
            main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
            main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
            main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
            main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
            main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
            main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
            main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
            main.sightsmaterial[7].GetComponent<Renderer>().enabled = false;
            main.sightsmaterial[8].GetComponent<Renderer>().enabled = false;
            main.sightsmaterial[9].GetComponent<Renderer>().enabled = false;
        }
    }
}
