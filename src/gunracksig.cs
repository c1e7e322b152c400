/*
 * Dresses a racked rifle model built from groups of renderers, one inherited array per part such
 * as body, muzzle, sights or rails. Start picks one of two builds. Startbuild1 gives each renderer
 * the first entry of its texture array. Startbuild reads a saved layout from PlayerPrefs under
 * keys prefixed with a rack string, switches renderers on or off, may load textures from
 * Resources, assigns them by each part's saved variant index, and then tints parts through
 * changecolor. Texture arrays such as sigtextures are shared by several parts, each reading its
 * own index.
 */
using UnityEngine;

/// <summary>
/// Every material array, texture array, save index and the sightscolor and sightsnumber fields come
/// from gunrackmain. This class defines only the methods below, and changecolor and Startbuild
/// override members of the base.
/// </summary>
public class gunracksig : gunrackmain
{
    

	
	/// <summary>
	/// Runs the build choice first and then the per-scene pose. The two sets of checks are
	/// independent, so a scene can match a build, a pose, both or neither.
	/// </summary>
	public void Start ()
	{
		// Only scene index 158 builds anything here. The int key construct, read without a rack
		// prefix, chooses between the saved build and the default build. A missing key reads as 0,
		// which selects the default.
		if(Application.loadedLevel == 158 && PlayerPrefs.GetInt("construct") == 1)
		{
			// The empty rack prefix makes Startbuild look up bare keys such as bodymaterialon and
			// bodymaterial. Startbuild skips its Resources loading when the loaded level is 158,
			// so on this path it assigns textures that the arrays already hold.
			Startbuild("");
		}
		else if(Application.loadedLevel == 158)
		{
			// The default build only swaps textures. It leaves every renderer's enabled state and
			// colour as they already were.
			Startbuild1("");
		}
		// In the scene named shootgunak47 the model is scaled uniformly by 1.5 and turned -90
		// degrees about its local Y axis. Both values are relative to the parent transform and
		// overwrite whatever the transform held.
		if(Application.loadedLevelName == "shootgunak47")
		{
			transform.localScale = new Vector3(1.5f,1.5f,1.5f);
			transform.localEulerAngles = new Vector3(0,-90,0);
		}
		// In the loadgun and savegun scenes the model is scaled by 1.35 and turned 315 degrees
		// about local Y. Any scale or rotation set on the object beforehand is replaced.
		if(Application.loadedLevelName == "loadgun" || Application.loadedLevelName == "savegun")
		{
		    transform.localScale = new Vector3(1.35f,1.35f,1.35f);
			transform.localEulerAngles = new Vector3(0,315,0);
		}
		
	}

    /// <summary>
    /// Tints one named part by setting the colour of each of its renderers' materials. The piece
    /// string must match one of the eleven names exactly, case included; any other string changes
    /// nothing. Each branch writes fixed indices, so the matching array needs at least that many
    /// entries. A shorter array throws IndexOutOfRangeException partway, and the renderers before
    /// it stay tinted.
    /// </summary>
    public override void changecolor(Color col, string piece)
    {
        if(piece == "body")
        {
            // Renderer.material gives the renderer its own material instance, so the tint reaches
            // only these objects and not other users of the shared material asset. Body uses
            // entries 0 to 3.
            bodymaterial[0].GetComponent<Renderer>().material.color = col;
            bodymaterial[1].GetComponent<Renderer>().material.color = col;
            bodymaterial[2].GetComponent<Renderer>().material.color = col;
            bodymaterial[3].GetComponent<Renderer>().material.color = col;
        }
        else if(piece == "muzzle")
        {
            // Muzzle covers fifteen entries, 0 to 14. Startbuild textures them from four different
            // arrays, yet here all of them get the one colour, shown or hidden.
            muzzlematerial[0].GetComponent<Renderer>().material.color = col;
            muzzlematerial[1].GetComponent<Renderer>().material.color = col;
            muzzlematerial[2].GetComponent<Renderer>().material.color = col;
            muzzlematerial[3].GetComponent<Renderer>().material.color = col;
            muzzlematerial[4].GetComponent<Renderer>().material.color = col;
            muzzlematerial[5].GetComponent<Renderer>().material.color = col;
            muzzlematerial[6].GetComponent<Renderer>().material.color = col;
            muzzlematerial[7].GetComponent<Renderer>().material.color = col;
            muzzlematerial[8].GetComponent<Renderer>().material.color = col;
            muzzlematerial[9].GetComponent<Renderer>().material.color = col;
            muzzlematerial[10].GetComponent<Renderer>().material.color = col;
            muzzlematerial[11].GetComponent<Renderer>().material.color = col;
            muzzlematerial[12].GetComponent<Renderer>().material.color = col;
            muzzlematerial[13].GetComponent<Renderer>().material.color = col;
            muzzlematerial[14].GetComponent<Renderer>().material.color = col;
        }
        else if(piece == "buttstock")
        {
            // Buttstock entries 0 to 3 take the colour even when their renderer is disabled. A
            // hidden entry that is switched on later already carries the tint.
            buttstockmaterial[0].GetComponent<Renderer>().material.color = col;
            buttstockmaterial[1].GetComponent<Renderer>().material.color = col;
            buttstockmaterial[2].GetComponent<Renderer>().material.color = col;
            buttstockmaterial[3].GetComponent<Renderer>().material.color = col;
        }
        else if(piece == "sights")
        {
           // The sights colour is also stored in the inherited sightscolor field before the
           // renderers are tinted. No other branch keeps its colour in a field.
           sightscolor = col;
            sightsmaterial[0].GetComponent<Renderer>().material.color = col;
            sightsmaterial[1].GetComponent<Renderer>().material.color = col;
            sightsmaterial[2].GetComponent<Renderer>().material.color = col;
            sightsmaterial[3].GetComponent<Renderer>().material.color = col;
            sightsmaterial[4].GetComponent<Renderer>().material.color = col;
            sightsmaterial[5].GetComponent<Renderer>().material.color = col;
        }
        else if(piece == "magazine")
        {
           // Magazine entries 0 to 5 are tinted alike, whether their texture comes from
           // sigtextures or sig2textures.
           magazinematerial[0].GetComponent<Renderer>().material.color = col;
            magazinematerial[1].GetComponent<Renderer>().material.color = col;
            magazinematerial[2].GetComponent<Renderer>().material.color = col;
            magazinematerial[3].GetComponent<Renderer>().material.color = col;
            magazinematerial[4].GetComponent<Renderer>().material.color = col;
            magazinematerial[5].GetComponent<Renderer>().material.color = col;
        }
        else if(piece == "bottomrail")
        {
           // Bottom rail is the largest group, entries 0 to 51. It covers the handgrip, bipod and
           // rail objects that Startbuild textures from three separate arrays. The loop bound of
           // 53 in Startbuild reaches these indices.
           bottomrailmaterial[0].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[1].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[2].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[3].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[4].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[5].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[6].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[7].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[8].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[9].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[10].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[11].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[12].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[13].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[14].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[15].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[16].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[17].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[18].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[19].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[20].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[21].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[22].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[23].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[24].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[25].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[26].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[27].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[28].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[29].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[30].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[31].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[32].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[33].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[34].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[35].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[36].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[37].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[38].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[39].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[40].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[41].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[42].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[43].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[44].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[45].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[46].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[47].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[48].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[49].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[50].GetComponent<Renderer>().material.color = col;
            bottomrailmaterial[51].GetComponent<Renderer>().material.color = col;
        }
        else if(piece == "handguard")
        {
           // Handguard entries 0 to 2 each have one material to tint.
           handguardmaterial[0].GetComponent<Renderer>().material.color = col;
            handguardmaterial[1].GetComponent<Renderer>().material.color = col;
            handguardmaterial[2].GetComponent<Renderer>().material.color = col;
            // Entry 3 carries two materials, so both slots of its materials array are tinted, and
            // that array must hold at least two. Renderer.materials hands back the renderer's
            // instanced materials, so the change stays on this object.
            handguardmaterial[3].GetComponent<Renderer>().materials[0].color = col;
            handguardmaterial[3].GetComponent<Renderer>().materials[1].color = col;
        }
        else if(piece == "siderail")
        {
           // Side rail entries 0 to 11 share topsiderailtextures with the top rail in Startbuild,
           // but each rail is tinted on its own here.
           siderailmaterial[0].GetComponent<Renderer>().material.color = col;
            siderailmaterial[1].GetComponent<Renderer>().material.color = col;
            siderailmaterial[2].GetComponent<Renderer>().material.color = col;
            siderailmaterial[3].GetComponent<Renderer>().material.color = col;
            siderailmaterial[4].GetComponent<Renderer>().material.color = col;
            siderailmaterial[5].GetComponent<Renderer>().material.color = col;
            siderailmaterial[6].GetComponent<Renderer>().material.color = col;
            siderailmaterial[7].GetComponent<Renderer>().material.color = col;
            siderailmaterial[8].GetComponent<Renderer>().material.color = col;
            siderailmaterial[9].GetComponent<Renderer>().material.color = col;
            siderailmaterial[10].GetComponent<Renderer>().material.color = col;
            siderailmaterial[11].GetComponent<Renderer>().material.color = col;
        }
        else if(piece == "toprail")
        {
            // Top rail uses entries 0 to 8.
            toprailmaterial[0].GetComponent<Renderer>().material.color = col;
            toprailmaterial[1].GetComponent<Renderer>().material.color = col;
            toprailmaterial[2].GetComponent<Renderer>().material.color = col;
            toprailmaterial[3].GetComponent<Renderer>().material.color = col;
            toprailmaterial[4].GetComponent<Renderer>().material.color = col;
            toprailmaterial[5].GetComponent<Renderer>().material.color = col;
            toprailmaterial[6].GetComponent<Renderer>().material.color = col;
            toprailmaterial[7].GetComponent<Renderer>().material.color = col;
            toprailmaterial[8].GetComponent<Renderer>().material.color = col;
        }
        else if(piece == "barrel")
        {
            // Barrel uses entries 0 to 2.
            barrelmaterial[0].GetComponent<Renderer>().material.color = col;
            barrelmaterial[1].GetComponent<Renderer>().material.color = col;
            barrelmaterial[2].GetComponent<Renderer>().material.color = col;
        }
        else if(piece == "grip")
        {
            // Grip uses entries 0 to 3. A piece name that matches no branch, for example an
            // upper-case "Grip", falls through every test and leaves all colours unchanged.
            gripmaterial[0].GetComponent<Renderer>().material.color = col;
            gripmaterial[1].GetComponent<Renderer>().material.color = col;
            gripmaterial[2].GetComponent<Renderer>().material.color = col;
            gripmaterial[3].GetComponent<Renderer>().material.color = col;
        }
    }

    /// <summary>
    /// Default build: gives each renderer the slot 0 texture of the array its part uses. It follows
    /// the same index-to-array mapping as Startbuild's final assignment, with every save index
    /// taken as 0. It loads nothing and sets no visibility or colour. A slot 0 that holds null
    /// leaves that material without a main texture.
    /// </summary>
    public void Startbuild1(string racknumber)
    {
        // Body entries 0 and 1 read sigtextures, and entries 2 and 3 read sig2textures.
        bodymaterial[0].GetComponent<Renderer>().material.mainTexture = sigtextures[0];
        bodymaterial[1].GetComponent<Renderer>().material.mainTexture = sigtextures[0];
        bodymaterial[2].GetComponent<Renderer>().material.mainTexture = sig2textures[0];
        bodymaterial[3].GetComponent<Renderer>().material.mainTexture = sig2textures[0];
        // Muzzle repeats a run of five three times, covering entries 0 to 4, 5 to 9 and 10 to 14.
        // Each run has one sig-family texture, three muzzletextures and then a silencer texture.
        // The first run uses sigtextures, the second sig2textures, and the third sigtextures
        // again.
        muzzlematerial[0].GetComponent<Renderer>().material.mainTexture = sigtextures[0];
        muzzlematerial[1].GetComponent<Renderer>().material.mainTexture = muzzletextures[0];
        muzzlematerial[2].GetComponent<Renderer>().material.mainTexture = muzzletextures[0];
        muzzlematerial[3].GetComponent<Renderer>().material.mainTexture = muzzletextures[0];
        muzzlematerial[4].GetComponent<Renderer>().material.mainTexture = silencertextures[0];
        muzzlematerial[5].GetComponent<Renderer>().material.mainTexture = sig2textures[0];
        muzzlematerial[6].GetComponent<Renderer>().material.mainTexture = muzzletextures[0];
        muzzlematerial[7].GetComponent<Renderer>().material.mainTexture = muzzletextures[0];
        muzzlematerial[8].GetComponent<Renderer>().material.mainTexture = muzzletextures[0];
        muzzlematerial[9].GetComponent<Renderer>().material.mainTexture = silencertextures[0];
        muzzlematerial[10].GetComponent<Renderer>().material.mainTexture = sigtextures[0];
        muzzlematerial[11].GetComponent<Renderer>().material.mainTexture = muzzletextures[0];
        muzzlematerial[12].GetComponent<Renderer>().material.mainTexture = muzzletextures[0];
        muzzlematerial[13].GetComponent<Renderer>().material.mainTexture = muzzletextures[0];
        muzzlematerial[14].GetComponent<Renderer>().material.mainTexture = silencertextures[0];
        // Buttstock entry 0 reads sigtextures, entry 1 reads sig2textures, and entries 2 and 3
        // read sig3textures.
        buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = sigtextures[0];
        buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = sig2textures[0];
        buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = sig3textures[0];
        buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = sig3textures[0];
        // Sights entries 0 to 3 share sightstextures. Entry 4 reads sigscopetextures and entry 5
        // reads thermaltextures.
        sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
        sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
        sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
        sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = sightstextures[0];
        sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = sigscopetextures[0];
        sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = thermaltextures[0];
        // Magazine entries 0 and 3 read sigtextures, and the other four read sig2textures.
        magazinematerial[0].GetComponent<Renderer>().material.mainTexture = sigtextures[0];
        magazinematerial[1].GetComponent<Renderer>().material.mainTexture = sig2textures[0];
        magazinematerial[2].GetComponent<Renderer>().material.mainTexture = sig2textures[0];
        magazinematerial[3].GetComponent<Renderer>().material.mainTexture = sigtextures[0];
        magazinematerial[4].GetComponent<Renderer>().material.mainTexture = sig2textures[0];
        magazinematerial[5].GetComponent<Renderer>().material.mainTexture = sig2textures[0];
        // Bottom rail repeats a block of thirteen entries four times, starting at 0, 13, 26 and
        // 39. Each block has one handgrip texture, two bipod textures and then ten bottom rail
        // textures, which makes 52 entries in all.
        bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = handgriptextures[0];
        bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = bipodtextures[0];
        bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = bipodtextures[0];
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
        bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = handgriptextures[0];
        bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = bipodtextures[0];
        bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture = bipodtextures[0];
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
        bottomrailmaterial[26].GetComponent<Renderer>().material.mainTexture = handgriptextures[0];
        bottomrailmaterial[27].GetComponent<Renderer>().material.mainTexture = bipodtextures[0];
        bottomrailmaterial[28].GetComponent<Renderer>().material.mainTexture = bipodtextures[0];
        bottomrailmaterial[29].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[30].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[31].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[32].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[33].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[34].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[35].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[36].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[37].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[38].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[39].GetComponent<Renderer>().material.mainTexture = handgriptextures[0];
        bottomrailmaterial[40].GetComponent<Renderer>().material.mainTexture = bipodtextures[0];
        bottomrailmaterial[41].GetComponent<Renderer>().material.mainTexture = bipodtextures[0];
        bottomrailmaterial[42].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[43].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[44].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[45].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[46].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[47].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[48].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[49].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[50].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        bottomrailmaterial[51].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
        // Handguard entry 0 reads sigtextures and entry 1 reads sig2textures. Entry 2 and both
        // materials of entry 3 read sig3textures.
        handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = sigtextures[0];
        handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = sig2textures[0];
        handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = sig3textures[0];
        handguardmaterial[3].GetComponent<Renderer>().materials[0].mainTexture = sig3textures[0];
        handguardmaterial[3].GetComponent<Renderer>().materials[1].mainTexture = sig3textures[0];
        // Grip entries 0 and 1 read sigtextures, and entries 2 and 3 read sig2textures.
        gripmaterial[0].GetComponent<Renderer>().material.mainTexture = sigtextures[0];
        gripmaterial[1].GetComponent<Renderer>().material.mainTexture = sigtextures[0];
        gripmaterial[2].GetComponent<Renderer>().material.mainTexture = sig2textures[0];
        gripmaterial[3].GetComponent<Renderer>().material.mainTexture = sig2textures[0];
        // Side rail entries read from the same topsiderailtextures array as the top rail below.
        siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
        siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
        siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
        siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
        siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
        siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
        siderailmaterial[6].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
        siderailmaterial[7].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
        siderailmaterial[8].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
        siderailmaterial[9].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
        siderailmaterial[10].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
        siderailmaterial[11].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
        // Top rail entries 0 to 8 all take topsiderailtextures slot 0.
        toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
        toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
        toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
        toprailmaterial[3].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
        toprailmaterial[4].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
        toprailmaterial[5].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
        toprailmaterial[6].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
        toprailmaterial[7].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
        toprailmaterial[8].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
        // Barrel entries 0 and 2 read sigtextures, and entry 1 reads sig2textures.
        barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = sigtextures[0];
        barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = sig2textures[0];
        barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = sigtextures[0];
    }

	/// <summary>
	/// Saved build for the rack whose string prefixes every PlayerPrefs key; with racknumber "3",
	/// for example, it reads 3bodymaterialon and 3bodymaterial. The steps run in this order: toggle
	/// renderers, read variant indices, load textures outside scene 158, assign textures to every
	/// entry, and apply saved tints. The loading step tests the enabled flags that the first step
	/// sets, so the steps can't be reordered.
	/// </summary>
	public override void Startbuild(string racknumber)
    {
        // A single pass over indices 0 to 52 handles every part array at once. Each part drops out
        // once i reaches its array's Length, while bottom rail runs on to index 51.
        for(int i = 0; i < 53; ++i)
        {
            // A null slot is skipped and keeps its current state instead of throwing.
            if(i < buttstockmaterial.Length && buttstockmaterial[i] != null)
            {
                // Each "...materialon" string holds one character per array entry. Only the
                // character "1" shows the entry; any other character hides it. Past the string's
                // end it reads as '0'. The same rule holds for every part below.
                if(PlayerPrefs.GetString(racknumber+"buttstockmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
                {
                    // With buttstockmaterialon stored as 0110 and i = 2, the third character is 1,
                    // so entry 2 is shown. At i = 6 the string pads to 0110000, its character is
                    // 0, and entry 6 would be hidden. A missing key pads to all zeros and hides
                    // every entry.
                    buttstockmaterial[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    buttstockmaterial[i].GetComponent<Renderer>().enabled = false;
                }
            }
            // Handguard visibility set here later decides the loading chain, which tests entries
            // 0, then 1, then 2 or 3. The lowest visible entry picks the one array that gets
            // loaded.
            if(i < handguardmaterial.Length && handguardmaterial[i] != null)
            {
                if(PlayerPrefs.GetString(racknumber+"handguardmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
                {
                    handguardmaterial[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    handguardmaterial[i].GetComponent<Renderer>().enabled = false;
                }
            }
            // Magazine entries follow the same one-character-per-entry flag string under the
            // magazinematerialon key.
            if(i < magazinematerial.Length && magazinematerial[i] != null)
            {
                if(PlayerPrefs.GetString(racknumber+"magazinematerialon").PadRight(i + 1, '0').Substring(i,1) == "1")
                {
                    magazinematerial[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    magazinematerial[i].GetComponent<Renderer>().enabled = false;
                }
            }
            // For bottom rail the flag string can carry up to 52 meaningful characters. Characters
            // beyond the array's Length are never read.
            if(i < bottomrailmaterial.Length && bottomrailmaterial[i] != null)
            {
                if(PlayerPrefs.GetString(racknumber+"bottomrailmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
                {
                    bottomrailmaterial[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
                }
            }
            // Sights visibility also feeds sightsnumber in the branch below.
            if(i < sightsmaterial.Length && sightsmaterial[i] != null)
            {
                if(PlayerPrefs.GetString(racknumber+"sightsmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
                {
                    sightsmaterial[i].GetComponent<Renderer>().enabled = true;
                    // sightsnumber is overwritten for every visible sights entry, so it ends at
                    // the highest visible index; sightsmaterialon of 100010, for example, leaves
                    // it at 4. If no sights entry is shown, it keeps whatever value it had before
                    // the call.
                    sightsnumber = i;
                }
                else
                {
                    sightsmaterial[i].GetComponent<Renderer>().enabled = false;
                }
            }
            // Side rail entries are toggled from siderailmaterialon, separately from the top
            // rail's key.
            if(i < siderailmaterial.Length && siderailmaterial[i] != null)
            {
                if(PlayerPrefs.GetString(racknumber+"siderailmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
                {
                    siderailmaterial[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    siderailmaterial[i].GetComponent<Renderer>().enabled = false;
                }
            }
            // Top rail entries are toggled from their own key even though the two rails share a
            // texture array.
            if(i < toprailmaterial.Length && toprailmaterial[i] != null)
            {
                if(PlayerPrefs.GetString(racknumber+"toprailmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
                {
                    toprailmaterial[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    toprailmaterial[i].GetComponent<Renderer>().enabled = false;
                }
            }
            // Barrel visibility here decides whether the sigtextures or sig2textures load runs for
            // the barrel.
            if(i < barrelmaterial.Length && barrelmaterial[i] != null)
            {
                if(PlayerPrefs.GetString(racknumber+"barrelmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
                {
                    barrelmaterial[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    barrelmaterial[i].GetComponent<Renderer>().enabled = false;
                }
            }
            // Body entries 0 and 2 toggled here are the ones the loading block tests for the body.
            if(i < bodymaterial.Length && bodymaterial[i] != null)
            {
                if(PlayerPrefs.GetString(racknumber+"bodymaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
                {
                    bodymaterial[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    bodymaterial[i].GetComponent<Renderer>().enabled = false;
                }
            }
            // The muzzle flags decide which of the four muzzle-related arrays receive a load
            // below.
            if(i < muzzlematerial.Length && muzzlematerial[i] != null)
            {
                if(PlayerPrefs.GetString(racknumber+"muzzlematerialon").PadRight(i + 1, '0').Substring(i,1) == "1")
                {
                    muzzlematerial[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    muzzlematerial[i].GetComponent<Renderer>().enabled = false;
                }
            }
            // Only grip entries 0 and 2 are tested in the loading block, but all four are toggled
            // here.
            if(i < gripmaterial.Length && gripmaterial[i] != null)
            {
                if(PlayerPrefs.GetString(racknumber+"gripmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
                {
                    gripmaterial[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    gripmaterial[i].GetComponent<Renderer>().enabled = false;
                }
            }
        }
        // Variant indices per part come from int keys, and a missing key reads as 0. They index
        // the texture arrays directly in the assignment below. A stored value beyond an array's
        // Length throws IndexOutOfRangeException there, and the loading block only recognises 0 to
        // 4.
        bodysave = PlayerPrefs.GetInt(racknumber+"bodymaterial");
        buttstocksave = PlayerPrefs.GetInt(racknumber+"buttstockmaterial");
        handguardsave = PlayerPrefs.GetInt(racknumber+"handguardmaterial");
        magazinesave = PlayerPrefs.GetInt(racknumber+"magazinematerial");
        bottomrailsave = PlayerPrefs.GetInt(racknumber+"bottomrailmaterial");
        sightssave = PlayerPrefs.GetInt(racknumber+"sightsmaterial");
        siderailsave = PlayerPrefs.GetInt(racknumber+"siderailmaterial");
        toprailsave = PlayerPrefs.GetInt(racknumber+"toprailmaterial");
        barrelsave = PlayerPrefs.GetInt(racknumber+"barrelmaterial");
        muzzlesave =  PlayerPrefs.GetInt(racknumber+"muzzlematerial");
        gripsave = PlayerPrefs.GetInt(racknumber+"gripmaterial");

        // Resources loading runs only outside scene 158. For each part, if certain of its
        // renderers are enabled, the texture for the part's variant is loaded into the matching
        // slot, with 0 to 4 mapped to the name suffixes a to e. Other slots keep their contents. A
        // variant outside 0 to 4 loads nothing.
        if(Application.loadedLevel != 158)
        {
            
            // Body entries 0 and 1 both draw from sigtextures, and this load is keyed on entry 0
            // being shown.
            if(bodymaterial[0].GetComponent<Renderer>().enabled)
            {
                if(bodysave == 0)
                {
                    // Resources.Load gives null when no asset of that name exists under a
                    // Resources folder, so the slot would then hold null.
                    sigtextures[0] = (Texture2D)Resources.Load("sig_a");
                }
                else if(bodysave == 1)
                {
                    sigtextures[1] = (Texture2D)Resources.Load("sig_b");
                }
                else if(bodysave == 2)
                {
                    sigtextures[2] = (Texture2D)Resources.Load("sig_c");
                }
                else if(bodysave == 3)
                {
                    sigtextures[3] = (Texture2D)Resources.Load("sig_d");
                }
                else if(bodysave == 4)
                {
                    sigtextures[4] = (Texture2D)Resources.Load("sig_e");
                }
            }
            // Body entries 2 and 3 use sig2textures, and this load is keyed on entry 2.
            if(bodymaterial[2].GetComponent<Renderer>().enabled)
            {
                if(bodysave == 0)
                {
                    sig2textures[0] = (Texture2D)Resources.Load("2sig_a");
                }
                else if(bodysave == 1)
                {
                    sig2textures[1] = (Texture2D)Resources.Load("2sig_b");
                }
                else if(bodysave == 2)
                {
                    sig2textures[2] = (Texture2D)Resources.Load("2sig_c");
                }
                else if(bodysave == 3)
                {
                    sig2textures[3] = (Texture2D)Resources.Load("2sig_d");
                }
                else if(bodysave == 4)
                {
                    sig2textures[4] = (Texture2D)Resources.Load("2sig_e");
                }
            }
            // Buttstock can write to the same sigtextures slot as the body. With bodysave 2 and
            // buttstocksave 0, for example, slots 2 and 0 are both filled in one call.
            if(buttstockmaterial[0].GetComponent<Renderer>().enabled)
            {
                if(buttstocksave == 0)
                {
                    sigtextures[0] = (Texture2D)Resources.Load("sig_a");
                }
                else if(buttstocksave == 1)
                {
                    sigtextures[1] = (Texture2D)Resources.Load("sig_b");
                }
                else if(buttstocksave == 2)
                {
                    sigtextures[2] = (Texture2D)Resources.Load("sig_c");
                }
                else if(buttstocksave == 3)
                {
                    sigtextures[3] = (Texture2D)Resources.Load("sig_d");
                }
                else if(buttstocksave == 4)
                {
                    sigtextures[4] = (Texture2D)Resources.Load("sig_e");
                }
            }
            // Buttstock entries 2 and 3 both use sig3textures, so either one being shown triggers
            // the load.
            if(buttstockmaterial[2].GetComponent<Renderer>().enabled || buttstockmaterial[3].GetComponent<Renderer>().enabled)
            {
                if(buttstocksave == 0)
                {
                    sig3textures[0] = (Texture2D)Resources.Load("3sig_a");
                }
                else if(buttstocksave == 1)
                {
                    sig3textures[1] = (Texture2D)Resources.Load("3sig_b");
                }
                else if(buttstocksave == 2)
                {
                    sig3textures[2] = (Texture2D)Resources.Load("3sig_c");
                }
                else if(buttstocksave == 3)
                {
                    sig3textures[3] = (Texture2D)Resources.Load("3sig_d");
                }
                else if(buttstocksave == 4)
                {
                    sig3textures[4] = (Texture2D)Resources.Load("3sig_e");
                }
            }
            // Buttstock entry 1 maps to sig2textures, so it gets its own test.
            if(buttstockmaterial[1].GetComponent<Renderer>().enabled)
            {
                if(buttstocksave == 0)
                {
                    sig2textures[0] = (Texture2D)Resources.Load("2sig_a");
                }
                else if(buttstocksave == 1)
                {
                    sig2textures[1] = (Texture2D)Resources.Load("2sig_b");
                }
                else if(buttstocksave == 2)
                {
                    sig2textures[2] = (Texture2D)Resources.Load("2sig_c");
                }
                else if(buttstocksave == 3)
                {
                    sig2textures[3] = (Texture2D)Resources.Load("2sig_d");
                }
                else if(buttstocksave == 4)
                {
                    sig2textures[4] = (Texture2D)Resources.Load("2sig_e");
                }
            }
            // Muzzle entry 5 takes sig2textures in the assignment below, so this block loads into
            // sig2textures.
            if(muzzlematerial[5].GetComponent<Renderer>().enabled)
            {
                if(muzzlesave == 0)
                {
                    sig2textures[0] = (Texture2D)Resources.Load("2sig_a");
                }
                else if(muzzlesave == 1)
                {
                    sig2textures[1] = (Texture2D)Resources.Load("2sig_b");
                }
                else if(muzzlesave == 2)
                {
                    sig2textures[2] = (Texture2D)Resources.Load("2sig_c");
                }
                else if(muzzlesave == 3)
                {
                    sig2textures[3] = (Texture2D)Resources.Load("2sig_d");
                }
                else if(muzzlesave == 4)
                {
                    sig2textures[4] = (Texture2D)Resources.Load("2sig_e");
                }
            }
            // Muzzle entries 0 and 10 draw from sigtextures, matching the first and third runs of
            // five.
            if(muzzlematerial[0].GetComponent<Renderer>().enabled || muzzlematerial[10].GetComponent<Renderer>().enabled)
            {
                 if(muzzlesave == 0)
                {
                    sigtextures[0] = (Texture2D)Resources.Load("sig_a");
                }
                else if(muzzlesave == 1)
                {
                    sigtextures[1] = (Texture2D)Resources.Load("sig_b");
                }
                else if(muzzlesave == 2)
                {
                    sigtextures[2] = (Texture2D)Resources.Load("sig_c");
                }
                else if(muzzlesave == 3)
                {
                    sigtextures[3] = (Texture2D)Resources.Load("sig_d");
                }
                else if(muzzlesave == 4)
                {
                    sigtextures[4] = (Texture2D)Resources.Load("sig_e");
                }
            }
            // Silencer textures serve muzzle entries 4, 9 and 14, the last entry of each run of
            // five.
            if(muzzlematerial[4].GetComponent<Renderer>().enabled || muzzlematerial[9].GetComponent<Renderer>().enabled || muzzlematerial[14].GetComponent<Renderer>().enabled)
            {
                 if(muzzlesave == 0)
                {
                    silencertextures[0] = (Texture2D)Resources.Load("mm_silencer_a");
                }
                else if(muzzlesave == 1)
                {
                    silencertextures[1] = (Texture2D)Resources.Load("mm_silencer_b");
                }
                else if(muzzlesave == 2)
                {
                    silencertextures[2] = (Texture2D)Resources.Load("mm_silencer_c");
                }
                else if(muzzlesave == 3)
                {
                    silencertextures[3] = (Texture2D)Resources.Load("mm_silencer_d");
                }
                else if(muzzlesave == 4)
                {
                    silencertextures[4] = (Texture2D)Resources.Load("mm_silencer_e");
                }
            }
            // Any of the nine plain muzzle entries triggers the muzzletextures load: 1 to 3, 6 to
            // 8 and 11 to 13.
            if(muzzlematerial[1].GetComponent<Renderer>().enabled || muzzlematerial[2].GetComponent<Renderer>().enabled || muzzlematerial[3].GetComponent<Renderer>().enabled || muzzlematerial[6].GetComponent<Renderer>().enabled || muzzlematerial[7].GetComponent<Renderer>().enabled || muzzlematerial[8].GetComponent<Renderer>().enabled || muzzlematerial[11].GetComponent<Renderer>().enabled || muzzlematerial[12].GetComponent<Renderer>().enabled || muzzlematerial[13].GetComponent<Renderer>().enabled)
            {
                 if(muzzlesave == 0)
                {
                    muzzletextures[0] = (Texture2D)Resources.Load("muzzle_a");
                }
                else if(muzzlesave == 1)
                {
                    muzzletextures[1] = (Texture2D)Resources.Load("muzzle_b");
                }
                else if(muzzlesave == 2)
                {
                    muzzletextures[2] = (Texture2D)Resources.Load("muzzle_c");
                }
                else if(muzzlesave == 3)
                {
                    muzzletextures[3] = (Texture2D)Resources.Load("muzzle_d");
                }
                else if(muzzlesave == 4)
                {
                    muzzletextures[4] = (Texture2D)Resources.Load("muzzle_e");
                }
            }
            // Sights entries 0 to 3 share sightstextures, while scope and thermal have their own
            // arrays. These are separate if statements, so several sights arrays can each be
            // loaded in one call.
            if(sightsmaterial[0].GetComponent<Renderer>().enabled || sightsmaterial[1].GetComponent<Renderer>().enabled || sightsmaterial[2].GetComponent<Renderer>().enabled || sightsmaterial[3].GetComponent<Renderer>().enabled)
            {
                 if(sightssave == 0)
                {
                    sightstextures[0] = (Texture2D)Resources.Load("mm_sights_a");
                }
                else if(sightssave == 1)
                {
                    sightstextures[1] = (Texture2D)Resources.Load("mm_sights_b");
                }
                else if(sightssave == 2)
                {
                    sightstextures[2] = (Texture2D)Resources.Load("mm_sights_c");
                }
                else if(sightssave == 3)
                {
                    sightstextures[3] = (Texture2D)Resources.Load("mm_sights_d");
                }
                else if(sightssave == 4)
                {
                    sightstextures[4] = (Texture2D)Resources.Load("mm_sights_e");
                }
            }
            // The scope array is loaded only when sights entry 4 is shown.
            if(sightsmaterial[4].GetComponent<Renderer>().enabled)
            {
                 if(sightssave == 0)
                {
                    sigscopetextures[0] = (Texture2D)Resources.Load("sig_scope_a");
                }
                else if(sightssave == 1)
                {
                    sigscopetextures[1] = (Texture2D)Resources.Load("sig_scope_b");
                }
                else if(sightssave == 2)
                {
                    sigscopetextures[2] = (Texture2D)Resources.Load("sig_scope_c");
                }
                else if(sightssave == 3)
                {
                    sigscopetextures[3] = (Texture2D)Resources.Load("sig_scope_d");
                }
                else if(sightssave == 4)
                {
                    sigscopetextures[4] = (Texture2D)Resources.Load("sig_scope_e");
                }
            }
            // The thermal array is loaded only when sights entry 5 is shown.
            if(sightsmaterial[5].GetComponent<Renderer>().enabled)
            {
                 if(sightssave == 0)
                {
                    thermaltextures[0] = (Texture2D)Resources.Load("thermal_a");
                }
                else if(sightssave == 1)
                {
                    thermaltextures[1] = (Texture2D)Resources.Load("thermal_b");
                }
                else if(sightssave == 2)
                {
                    thermaltextures[2] = (Texture2D)Resources.Load("thermal_c");
                }
                else if(sightssave == 3)
                {
                    thermaltextures[3] = (Texture2D)Resources.Load("thermal_d");
                }
                else if(sightssave == 4)
                {
                    thermaltextures[4] = (Texture2D)Resources.Load("thermal_e");
                }
            }
            // Magazine entries 0 and 3 use sigtextures, matching the assignment further down.
            if(magazinematerial[0].GetComponent<Renderer>().enabled || magazinematerial[3].GetComponent<Renderer>().enabled)
            {
                 if(magazinesave == 0)
                {
                    sigtextures[0] = (Texture2D)Resources.Load("sig_a");
                }
                else if(magazinesave == 1)
                {
                    sigtextures[1] = (Texture2D)Resources.Load("sig_b");
                }
                else if(magazinesave == 2)
                {
                    sigtextures[2] = (Texture2D)Resources.Load("sig_c");
                }
                else if(magazinesave == 3)
                {
                    sigtextures[3] = (Texture2D)Resources.Load("sig_d");
                }
                else if(magazinesave == 4)
                {
                    sigtextures[4] = (Texture2D)Resources.Load("sig_e");
                }
            }
            // Magazine entries 1, 2, 4 and 5 use sig2textures, so any of them triggers this load.
            if(magazinematerial[1].GetComponent<Renderer>().enabled || magazinematerial[2].GetComponent<Renderer>().enabled || magazinematerial[4].GetComponent<Renderer>().enabled || magazinematerial[5].GetComponent<Renderer>().enabled)
            {
                 if(magazinesave == 0)
                {
                    sig2textures[0] = (Texture2D)Resources.Load("2sig_a");
                }
                else if(magazinesave == 1)
                {
                    sig2textures[1] = (Texture2D)Resources.Load("2sig_b");
                }
                else if(magazinesave == 2)
                {
                    sig2textures[2] = (Texture2D)Resources.Load("2sig_c");
                }
                else if(magazinesave == 3)
                {
                    sig2textures[3] = (Texture2D)Resources.Load("2sig_d");
                }
                else if(magazinesave == 4)
                {
                    sig2textures[4] = (Texture2D)Resources.Load("2sig_e");
                }
            }
            // Barrel entries 0 and 2 share sigtextures at the barrel's own variant index.
            if(barrelmaterial[0].GetComponent<Renderer>().enabled || barrelmaterial[2].GetComponent<Renderer>().enabled)
            {
                 if(barrelsave == 0)
                {
                    sigtextures[0] = (Texture2D)Resources.Load("sig_a");
                }
                else if(barrelsave == 1)
                {
                    sigtextures[1] = (Texture2D)Resources.Load("sig_b");
                }
                else if(barrelsave == 2)
                {
                    sigtextures[2] = (Texture2D)Resources.Load("sig_c");
                }
                else if(barrelsave == 3)
                {
                    sigtextures[3] = (Texture2D)Resources.Load("sig_d");
                }
                else if(barrelsave == 4)
                {
                    sigtextures[4] = (Texture2D)Resources.Load("sig_e");
                }
            }
            // Barrel entry 1 alone uses sig2textures.
            if(barrelmaterial[1].GetComponent<Renderer>().enabled)
            {
                 if(barrelsave == 0)
                {
                    sig2textures[0] = (Texture2D)Resources.Load("2sig_a");
                }
                else if(barrelsave == 1)
                {
                    sig2textures[1] = (Texture2D)Resources.Load("2sig_b");
                }
                else if(barrelsave == 2)
                {
                    sig2textures[2] = (Texture2D)Resources.Load("2sig_c");
                }
                else if(barrelsave == 3)
                {
                    sig2textures[3] = (Texture2D)Resources.Load("2sig_d");
                }
                else if(barrelsave == 4)
                {
                    sig2textures[4] = (Texture2D)Resources.Load("2sig_e");
                }
            }
            // Bottom rail loads form an else-if chain. If any handgrip entry (0, 13, 26 or 39) is
            // shown, only handgriptextures is loaded. Otherwise the bipod entries are tested, and
            // after them a subset of rail entries. With a handgrip and a bipod both shown,
            // bipodtextures gets no load in this call.
            if(bottomrailmaterial[0].GetComponent<Renderer>().enabled || bottomrailmaterial[13].GetComponent<Renderer>().enabled || bottomrailmaterial[26].GetComponent<Renderer>().enabled || bottomrailmaterial[39].GetComponent<Renderer>().enabled)
            {
                 if(bottomrailsave == 0)
                {
                    handgriptextures[0] = (Texture2D)Resources.Load("mm_handgrip_a");
                }
                else if(bottomrailsave == 1)
                {
                    handgriptextures[1] = (Texture2D)Resources.Load("mm_handgrip_b");
                }
                else if(bottomrailsave == 2)
                {
                    handgriptextures[2] = (Texture2D)Resources.Load("mm_handgrip_c");
                }
                else if(bottomrailsave == 3)
                {
                    handgriptextures[3] = (Texture2D)Resources.Load("mm_handgrip_d");
                }
                else if(bottomrailsave == 4)
                {
                    handgriptextures[4] = (Texture2D)Resources.Load("mm_handgrip_e");
                }
            }
            else if(bottomrailmaterial[1].GetComponent<Renderer>().enabled || bottomrailmaterial[2].GetComponent<Renderer>().enabled || bottomrailmaterial[14].GetComponent<Renderer>().enabled || bottomrailmaterial[15].GetComponent<Renderer>().enabled || bottomrailmaterial[27].GetComponent<Renderer>().enabled || bottomrailmaterial[28].GetComponent<Renderer>().enabled || bottomrailmaterial[40].GetComponent<Renderer>().enabled || bottomrailmaterial[41].GetComponent<Renderer>().enabled)
            {
                // Reached only when no handgrip entry is shown and at least one of the eight bipod
                // entries is.
                if(bottomrailsave == 0)
                {
                    bipodtextures[0] = (Texture2D)Resources.Load("mm_bipod_a");
                }
                else if(bottomrailsave == 1)
                {
                    bipodtextures[1] = (Texture2D)Resources.Load("mm_bipod_b");
                }
                else if(bottomrailsave == 2)
                {
                    bipodtextures[2] = (Texture2D)Resources.Load("mm_bipod_c");
                }
                else if(bottomrailsave == 3)
                {
                    bipodtextures[3] = (Texture2D)Resources.Load("mm_bipod_d");
                }
                else if(bottomrailsave == 4)
                {
                    bipodtextures[4] = (Texture2D)Resources.Load("mm_bipod_e");
                }
            }
            else if(bottomrailmaterial[3].GetComponent<Renderer>().enabled || bottomrailmaterial[4].GetComponent<Renderer>().enabled || bottomrailmaterial[7].GetComponent<Renderer>().enabled || bottomrailmaterial[11].GetComponent<Renderer>().enabled || bottomrailmaterial[17].GetComponent<Renderer>().enabled || bottomrailmaterial[20].GetComponent<Renderer>().enabled || bottomrailmaterial[24].GetComponent<Renderer>().enabled || bottomrailmaterial[30].GetComponent<Renderer>().enabled || bottomrailmaterial[33].GetComponent<Renderer>().enabled || bottomrailmaterial[37].GetComponent<Renderer>().enabled || bottomrailmaterial[43].GetComponent<Renderer>().enabled || bottomrailmaterial[47].GetComponent<Renderer>().enabled || bottomrailmaterial[50].GetComponent<Renderer>().enabled)
            {
                 // Reached only when no handgrip or bipod entry is shown. It tests the thirteen
                 // listed rail indices, not all forty rail entries.
                 if(bottomrailsave == 0)
                {
                    bottomrailtextures[0] = (Texture2D)Resources.Load("mm_bottomrail_a");
                }
                else if(bottomrailsave == 1)
                {
                    bottomrailtextures[1] = (Texture2D)Resources.Load("mm_bottomrail_b");
                }
                else if(bottomrailsave == 2)
                {
                    bottomrailtextures[2] = (Texture2D)Resources.Load("mm_bottomrail_c");
                }
                else if(bottomrailsave == 3)
                {
                    bottomrailtextures[3] = (Texture2D)Resources.Load("mm_bottomrail_d");
                }
                else if(bottomrailsave == 4)
                {
                    bottomrailtextures[4] = (Texture2D)Resources.Load("mm_bottomrail_e");
                }
            }
            // Side rail and top rail both load into topsiderailtextures, each at its own saved
            // index. With siderailsave 1 and toprailsave 3, slots 1 and 3 are filled.
            if(siderailmaterial[0].GetComponent<Renderer>().enabled || siderailmaterial[1].GetComponent<Renderer>().enabled || siderailmaterial[2].GetComponent<Renderer>().enabled || siderailmaterial[3].GetComponent<Renderer>().enabled || siderailmaterial[4].GetComponent<Renderer>().enabled || siderailmaterial[5].GetComponent<Renderer>().enabled || siderailmaterial[6].GetComponent<Renderer>().enabled || siderailmaterial[7].GetComponent<Renderer>().enabled || siderailmaterial[8].GetComponent<Renderer>().enabled || siderailmaterial[9].GetComponent<Renderer>().enabled || siderailmaterial[10].GetComponent<Renderer>().enabled || siderailmaterial[11].GetComponent<Renderer>().enabled)
            {
                if(siderailsave == 0)
                {
                    topsiderailtextures[0] = (Texture2D)Resources.Load("mm_side_top_rail_a");
                }
                else if(siderailsave == 1)
                {
                    topsiderailtextures[1] = (Texture2D)Resources.Load("mm_side_top_rail_b");
                }
                else if(siderailsave == 2)
                {
                    topsiderailtextures[2] = (Texture2D)Resources.Load("mm_side_top_rail_c");
                }
                else if(siderailsave == 3)
                {
                    topsiderailtextures[3] = (Texture2D)Resources.Load("mm_side_top_rail_d");
                }
                else if(siderailsave == 4)
                {
                    topsiderailtextures[4] = (Texture2D)Resources.Load("mm_side_top_rail_e");
                }
            }
            // When both rails share a variant, the top rail loads the same named asset into the
            // slot the side rail just filled.
            if(toprailmaterial[0].GetComponent<Renderer>().enabled || toprailmaterial[1].GetComponent<Renderer>().enabled || toprailmaterial[2].GetComponent<Renderer>().enabled || toprailmaterial[3].GetComponent<Renderer>().enabled || toprailmaterial[4].GetComponent<Renderer>().enabled || toprailmaterial[5].GetComponent<Renderer>().enabled || toprailmaterial[6].GetComponent<Renderer>().enabled || toprailmaterial[7].GetComponent<Renderer>().enabled || toprailmaterial[8].GetComponent<Renderer>().enabled)
            {
                 if(toprailsave == 0)
                {
                    topsiderailtextures[0] = (Texture2D)Resources.Load("mm_side_top_rail_a");
                }
                else if(toprailsave == 1)
                {
                    topsiderailtextures[1] = (Texture2D)Resources.Load("mm_side_top_rail_b");
                }
                else if(toprailsave == 2)
                {
                    topsiderailtextures[2] = (Texture2D)Resources.Load("mm_side_top_rail_c");
                }
                else if(toprailsave == 3)
                {
                    topsiderailtextures[3] = (Texture2D)Resources.Load("mm_side_top_rail_d");
                }
                else if(toprailsave == 4)
                {
                    topsiderailtextures[4] = (Texture2D)Resources.Load("mm_side_top_rail_e");
                }

            }
            // Handguard uses an else-if chain keyed on entries 0, 1, then 2 or 3, so at most one
            // of sigtextures, sig2textures or sig3textures is loaded per call.
            if(handguardmaterial[0].GetComponent<Renderer>().enabled)
            {
                if(handguardsave == 0)
                {
                    sigtextures[0] = (Texture2D)Resources.Load("sig_a");
                }
                else if(handguardsave == 1)
                {
                    sigtextures[1] = (Texture2D)Resources.Load("sig_b");
                }
                else if(handguardsave == 2)
                {
                    sigtextures[2] = (Texture2D)Resources.Load("sig_c");
                }
                else if(handguardsave == 3)
                {
                    sigtextures[3] = (Texture2D)Resources.Load("sig_d");
                }
                else if(handguardsave == 4)
                {
                    sigtextures[4] = (Texture2D)Resources.Load("sig_e");
                }
            }
            else if(handguardmaterial[1].GetComponent<Renderer>().enabled)
            {
                // Reached only when handguard entry 0 is hidden and entry 1 is shown.
                if(handguardsave == 0)
                {
                    sig2textures[0] = (Texture2D)Resources.Load("2sig_a");
                }
                else if(handguardsave == 1)
                {
                    sig2textures[1] = (Texture2D)Resources.Load("2sig_b");
                }
                else if(handguardsave == 2)
                {
                    sig2textures[2] = (Texture2D)Resources.Load("2sig_c");
                }
                else if(handguardsave == 3)
                {
                    sig2textures[3] = (Texture2D)Resources.Load("2sig_d");
                }
                else if(handguardsave == 4)
                {
                    sig2textures[4] = (Texture2D)Resources.Load("2sig_e");
                }
            }
            else if(handguardmaterial[2].GetComponent<Renderer>().enabled || handguardmaterial[3].GetComponent<Renderer>().enabled)
            {
                // Reached only when entries 0 and 1 are hidden. Entry 3's two materials both use
                // sig3textures.
                if(handguardsave == 0)
                {
                    sig3textures[0] = (Texture2D)Resources.Load("3sig_a");
                }
                else if(handguardsave == 1)
                {
                    sig3textures[1] = (Texture2D)Resources.Load("3sig_b");
                }
                else if(handguardsave == 2)
                {
                    sig3textures[2] = (Texture2D)Resources.Load("3sig_c");
                }
                else if(handguardsave == 3)
                {
                    sig3textures[3] = (Texture2D)Resources.Load("3sig_d");
                }
                else if(handguardsave == 4)
                {
                    sig3textures[4] = (Texture2D)Resources.Load("3sig_e");
                }
            }
            // Grip tests entry 0 for sigtextures and otherwise entry 2 for sig2textures. Entries 1
            // and 3 are not tested.
            if(gripmaterial[0].GetComponent<Renderer>().enabled)
            {
                if(gripsave == 0)
                {
                    sigtextures[0] = (Texture2D)Resources.Load("sig_a");
                }
                else if(gripsave == 1)
                {
                    sigtextures[1] = (Texture2D)Resources.Load("sig_b");
                }
                else if(gripsave == 2)
                {
                    sigtextures[2] = (Texture2D)Resources.Load("sig_c");
                }
                else if(gripsave == 3)
                {
                    sigtextures[3] = (Texture2D)Resources.Load("sig_d");
                }
                else if(gripsave == 4)
                {
                    sigtextures[4] = (Texture2D)Resources.Load("sig_e");
                }
            }
            else if(gripmaterial[2].GetComponent<Renderer>().enabled)
            {
                // Reached only when grip entry 0 is hidden.
                if(gripsave == 0)
                {
                    sig2textures[0] = (Texture2D)Resources.Load("2sig_a");
                }
                else if(gripsave == 1)
                {
                    sig2textures[1] = (Texture2D)Resources.Load("2sig_b");
                }
                else if(gripsave == 2)
                {
                    sig2textures[2] = (Texture2D)Resources.Load("2sig_c");
                }
                else if(gripsave == 3)
                {
                    sig2textures[3] = (Texture2D)Resources.Load("2sig_d");
                }
                else if(gripsave == 4)
                {
                    sig2textures[4] = (Texture2D)Resources.Load("2sig_e");
                }
            }


        }
       
        // The final assignment runs in every scene and for every entry, shown or hidden, indexing
        // each part's arrays by its saved variant. In scene 158 nothing was loaded, so it assigns
        // whatever the arrays already held. An entry whose slot got no load in this call receives
        // that slot's earlier content.
        bodymaterial[0].GetComponent<Renderer>().material.mainTexture = sigtextures[bodysave];
        bodymaterial[1].GetComponent<Renderer>().material.mainTexture = sigtextures[bodysave];
        bodymaterial[2].GetComponent<Renderer>().material.mainTexture = sig2textures[bodysave];
        bodymaterial[3].GetComponent<Renderer>().material.mainTexture = sig2textures[bodysave];
        // With muzzlesave 3, entries 1 to 3, 6 to 8 and 11 to 13 get muzzletextures[3], and
        // entries 4, 9 and 14 get silencertextures[3]. Entries 0 and 10 get sigtextures[3], and
        // entry 5 gets sig2textures[3].
        muzzlematerial[0].GetComponent<Renderer>().material.mainTexture = sigtextures[muzzlesave];
        muzzlematerial[1].GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];
        muzzlematerial[2].GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];
        muzzlematerial[3].GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];
        muzzlematerial[4].GetComponent<Renderer>().material.mainTexture = silencertextures[muzzlesave];
        muzzlematerial[5].GetComponent<Renderer>().material.mainTexture = sig2textures[muzzlesave];
        muzzlematerial[6].GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];
        muzzlematerial[7].GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];
        muzzlematerial[8].GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];
        muzzlematerial[9].GetComponent<Renderer>().material.mainTexture = silencertextures[muzzlesave];
        muzzlematerial[10].GetComponent<Renderer>().material.mainTexture = sigtextures[muzzlesave];
        muzzlematerial[11].GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];
        muzzlematerial[12].GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];
        muzzlematerial[13].GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];
        muzzlematerial[14].GetComponent<Renderer>().material.mainTexture = silencertextures[muzzlesave];
        // Buttstock reads three arrays at the one index buttstocksave.
        buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = sigtextures[buttstocksave];
        buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = sig2textures[buttstocksave];
        buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = sig3textures[buttstocksave];
        buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = sig3textures[buttstocksave];
        // All six sights entries use sightssave, whichever kind of sight is shown.
        sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
        sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
        sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
        sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
        sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = sigscopetextures[sightssave];
        sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = thermaltextures[sightssave];
        // Magazine entries read sigtextures or sig2textures at magazinesave.
        magazinematerial[0].GetComponent<Renderer>().material.mainTexture = sigtextures[magazinesave];
        magazinematerial[1].GetComponent<Renderer>().material.mainTexture = sig2textures[magazinesave];
        magazinematerial[2].GetComponent<Renderer>().material.mainTexture = sig2textures[magazinesave];
        magazinematerial[3].GetComponent<Renderer>().material.mainTexture = sigtextures[magazinesave];
        magazinematerial[4].GetComponent<Renderer>().material.mainTexture = sig2textures[magazinesave];
        magazinematerial[5].GetComponent<Renderer>().material.mainTexture = sig2textures[magazinesave];
        // This is the same thirteen-entry pattern as Startbuild1, indexed by bottomrailsave. A
        // hidden bipod still receives bipodtextures[bottomrailsave], even when that slot got no
        // load here.
        bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = handgriptextures[bottomrailsave];
        bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = bipodtextures[bottomrailsave];
        bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = bipodtextures[bottomrailsave];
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
        bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = handgriptextures[bottomrailsave];
        bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = bipodtextures[bottomrailsave];
        bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture = bipodtextures[bottomrailsave];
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
        bottomrailmaterial[26].GetComponent<Renderer>().material.mainTexture = handgriptextures[bottomrailsave];
        bottomrailmaterial[27].GetComponent<Renderer>().material.mainTexture = bipodtextures[bottomrailsave];
        bottomrailmaterial[28].GetComponent<Renderer>().material.mainTexture = bipodtextures[bottomrailsave];
        bottomrailmaterial[29].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[30].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[31].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[32].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[33].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[34].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[35].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[36].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[37].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[38].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[39].GetComponent<Renderer>().material.mainTexture = handgriptextures[bottomrailsave];
        bottomrailmaterial[40].GetComponent<Renderer>().material.mainTexture = bipodtextures[bottomrailsave];
        bottomrailmaterial[41].GetComponent<Renderer>().material.mainTexture = bipodtextures[bottomrailsave];
        bottomrailmaterial[42].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[43].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[44].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[45].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[46].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[47].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[48].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[49].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[50].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        bottomrailmaterial[51].GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
        // Handguard entry 3's two materials both take sig3textures at handguardsave.
        handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = sigtextures[handguardsave];
        handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = sig2textures[handguardsave];
        handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = sig3textures[handguardsave];
        handguardmaterial[3].GetComponent<Renderer>().materials[0].mainTexture = sig3textures[handguardsave];
        handguardmaterial[3].GetComponent<Renderer>().materials[1].mainTexture = sig3textures[handguardsave];
        // Grip entries read sigtextures or sig2textures at gripsave.
        gripmaterial[0].GetComponent<Renderer>().material.mainTexture = sigtextures[gripsave];
        gripmaterial[1].GetComponent<Renderer>().material.mainTexture = sigtextures[gripsave];
        gripmaterial[2].GetComponent<Renderer>().material.mainTexture = sig2textures[gripsave];
        gripmaterial[3].GetComponent<Renderer>().material.mainTexture = sig2textures[gripsave];
        // Side rail reads topsiderailtextures at siderailsave.
        siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
        siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
        siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
        siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
        siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
        siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
        siderailmaterial[6].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
        siderailmaterial[7].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
        siderailmaterial[8].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
        siderailmaterial[9].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
        siderailmaterial[10].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
        siderailmaterial[11].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
        // Top rail reads the same array at toprailsave, so the two rails can show different
        // variants.
        toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[toprailsave];
        toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[toprailsave];
        toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[toprailsave];
        toprailmaterial[3].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[toprailsave];
        toprailmaterial[4].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[toprailsave];
        toprailmaterial[5].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[toprailsave];
        toprailmaterial[6].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[toprailsave];
        toprailmaterial[7].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[toprailsave];
        toprailmaterial[8].GetComponent<Renderer>().material.mainTexture = topsiderailtextures[toprailsave];
        // Barrel reads sigtextures and sig2textures at barrelsave.
        barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = sigtextures[barrelsave];
        barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = sig2textures[barrelsave];
        barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = sigtextures[barrelsave];

        // blank is replaced before every changecolor call, so the white starting value itself is
        // never applied.
        Color blank = Color.white;

        // A part's saved tint is applied only when its red key exists and is non-zero. A colour
        // with red exactly 0, such as a saved (0, 0.5, 1), is ignored, and the part keeps its
        // current material colour. Green and blue read as 0 when their keys are missing. Alpha is
        // always 1.
        if(PlayerPrefs.HasKey(racknumber + "bodycolorr") && PlayerPrefs.GetFloat(racknumber + "bodycolorr") != 0)
        {
            blank = new Color(PlayerPrefs.GetFloat(racknumber + "bodycolorr"), PlayerPrefs.GetFloat(racknumber + "bodycolorg"), PlayerPrefs.GetFloat(racknumber + "bodycolorb"),1);
            // The call goes to this class's changecolor override, which tints every entry of the
            // part, shown or hidden.
            changecolor(blank, "body");
        }
        // The muzzle tint reaches all fifteen muzzle entries, including silencers and muzzle
        // devices.
        if(PlayerPrefs.HasKey(racknumber + "muzzlecolorr") && PlayerPrefs.GetFloat(racknumber + "muzzlecolorr") != 0)
        {
            blank = new Color(PlayerPrefs.GetFloat(racknumber + "muzzlecolorr"), PlayerPrefs.GetFloat(racknumber + "muzzlecolorg"), PlayerPrefs.GetFloat(racknumber + "muzzlecolorb"),1);
            changecolor(blank, "muzzle");
        }
        // The buttstock tint follows the same red-must-be-non-zero rule.
        if(PlayerPrefs.HasKey(racknumber + "buttstockcolorr") && PlayerPrefs.GetFloat(racknumber + "buttstockcolorr") != 0)
        {
            blank = new Color(PlayerPrefs.GetFloat(racknumber + "buttstockcolorr"), PlayerPrefs.GetFloat(racknumber + "buttstockcolorg"), PlayerPrefs.GetFloat(racknumber + "buttstockcolorb"),1);
            changecolor(blank, "buttstock");
        }
        // Applying the sights tint also updates sightscolor through changecolor. Without a saved
        // sights colour that field is left unchanged.
        if(PlayerPrefs.HasKey(racknumber + "sightscolorr") && PlayerPrefs.GetFloat(racknumber + "sightscolorr") != 0)
        {
            blank = new Color(PlayerPrefs.GetFloat(racknumber + "sightscolorr"), PlayerPrefs.GetFloat(racknumber + "sightscolorg"), PlayerPrefs.GetFloat(racknumber + "sightscolorb"),1);
            changecolor(blank, "sights");
        }
        // The magazine tint covers entries 0 to 5.
        if(PlayerPrefs.HasKey(racknumber + "magazinecolorr") && PlayerPrefs.GetFloat(racknumber + "magazinecolorr") != 0)
        {
            blank = new Color(PlayerPrefs.GetFloat(racknumber + "magazinecolorr"), PlayerPrefs.GetFloat(racknumber + "magazinecolorg"), PlayerPrefs.GetFloat(racknumber + "magazinecolorb"),1);
            changecolor(blank, "magazine");
        }
        // The bottom rail tint sets all 52 entries, including handgrips and bipods.
        if(PlayerPrefs.HasKey(racknumber + "bottomrailcolorr") && PlayerPrefs.GetFloat(racknumber + "bottomrailcolorr") != 0)
        {
            blank = new Color(PlayerPrefs.GetFloat(racknumber + "bottomrailcolorr"), PlayerPrefs.GetFloat(racknumber + "bottomrailcolorg"), PlayerPrefs.GetFloat(racknumber + "bottomrailcolorb"),1);
            changecolor(blank, "bottomrail");
        }
        // The handguard tint reaches both materials of entry 3.
        if(PlayerPrefs.HasKey(racknumber + "handguardcolorr") && PlayerPrefs.GetFloat(racknumber + "handguardcolorr") != 0)
        {
            blank = new Color(PlayerPrefs.GetFloat(racknumber + "handguardcolorr"), PlayerPrefs.GetFloat(racknumber + "handguardcolorg"), PlayerPrefs.GetFloat(racknumber + "handguardcolorb"),1);
            changecolor(blank, "handguard");
        }
        // The side rail is tinted separately from the top rail, though the two share textures.
        if(PlayerPrefs.HasKey(racknumber + "siderailcolorr") && PlayerPrefs.GetFloat(racknumber + "siderailcolorr") != 0)
        {
            blank = new Color(PlayerPrefs.GetFloat(racknumber + "siderailcolorr"), PlayerPrefs.GetFloat(racknumber + "siderailcolorg"), PlayerPrefs.GetFloat(racknumber + "siderailcolorb"),1);
            changecolor(blank, "siderail");
        }
        // The top rail uses its own colour keys.
        if(PlayerPrefs.HasKey(racknumber + "toprailcolorr") && PlayerPrefs.GetFloat(racknumber + "toprailcolorr") != 0)
        {
            blank = new Color(PlayerPrefs.GetFloat(racknumber + "toprailcolorr"), PlayerPrefs.GetFloat(racknumber + "toprailcolorg"), PlayerPrefs.GetFloat(racknumber + "toprailcolorb"),1);
            changecolor(blank, "toprail");
        }
        // The barrel tint covers entries 0 to 2.
        if(PlayerPrefs.HasKey(racknumber + "barrelcolorr") && PlayerPrefs.GetFloat(racknumber + "barrelcolorr") != 0)
        {
            blank = new Color(PlayerPrefs.GetFloat(racknumber + "barrelcolorr"), PlayerPrefs.GetFloat(racknumber + "barrelcolorg"), PlayerPrefs.GetFloat(racknumber + "barrelcolorb"),1);
            changecolor(blank, "barrel");
        }
        // The grip tint is the last step, so every tint is applied after all textures are
        // assigned.
        if(PlayerPrefs.HasKey(racknumber + "gripcolorr") && PlayerPrefs.GetFloat(racknumber + "gripcolorr") != 0)
        {
            blank = new Color(PlayerPrefs.GetFloat(racknumber + "gripcolorr"), PlayerPrefs.GetFloat(racknumber + "gripcolorg"), PlayerPrefs.GetFloat(racknumber + "gripcolorb"),1);
            changecolor(blank, "grip");
        }
        
    }

   
}
