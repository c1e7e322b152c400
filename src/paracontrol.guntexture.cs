/*
 * Retextures the gun part that is currently selected. guntexture compares the piece field against
 * each part reference in turn. For the first match it plays the camo clip once, copies texture
 * number i from main's texture arrays onto every listed renderer of that part, and stores i in
 * main's save field for that part. All the state it reads and writes lives on main, so main's
 * material and texture arrays must be filled before this runs. If piece matches none of the parts,
 * the call does nothing: no sound, no texture change and no save.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class paracontrol : buildmain {

	/// <summary>
	/// One index i is used on every texture array a branch reads, so each of those arrays needs at
	/// least i+1 entries; the sights branch, for example, reads sightstextures, bodytextures and
	/// thermaltextures with the same i. An out-of-range i throws partway through a branch, after
	/// the sound has played and after earlier renderers have changed. The save field keeps its old
	/// value in that case, because it is written last.
	/// </summary>
	public override void guntexture(int i) {
		// The order of this chain matters only if two part fields hold the same object: the
		// earlier branch then wins and the later one never runs.
		if (piece == body)
		{
			// The clip plays on the AudioSource fetched from this object on each call, before any
			// texture is set.
			GetComponent<AudioSource>().PlayOneShot(camo);
			// Reading Renderer.material gives this renderer its own material instance, so only
			// this renderer's look changes, not other objects that shared the same material asset.
			main.bodymaterial[0].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			main.bodymaterial[1].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			main.bodymaterial[2].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			// The save field keeps the index, not the texture: with i = 2 it holds 2, and the
			// texture shown is bodytextures[2].
			main.bodysave = i;
		}
		else if (piece == front)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// The front part has two renderers, entries 0 and 1, and both take their texture from
			// m2492textures.
			main.frontmaterial[0].GetComponent<Renderer>().material.mainTexture = main.m2492textures[i];
			main.frontmaterial[1].GetComponent<Renderer>().material.mainTexture = main.m2492textures[i];
			main.frontsave = i;
		}
		else if (piece == buttstock)
		{
			// Entries 0 to 3 use m2491textures.
			GetComponent<AudioSource>().PlayOneShot(camo);
			main.buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = main.m2491textures[i];
			main.buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = main.m2491textures[i];
			main.buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = main.m2491textures[i];
			main.buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = main.m2491textures[i];
			// Entry 4 takes m2492textures, the same array the front branch uses, so that array
			// must also cover i here.
			main.buttstockmaterial[4].GetComponent<Renderer>().material.mainTexture = main.m2492textures[i];
			main.buttstocksave = i;
		}
		else if (piece == sights)
		{
			// Entries 0 to 3, 5 and 6 are set; entry 4 of sightsmaterial is not touched and keeps
			// whatever texture it had.
			GetComponent<AudioSource>().PlayOneShot(camo);
			main.sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
			main.sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
			main.sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
			// Entry 3 draws from bodytextures, but only through the i passed to this call; a later
			// body change writes bodymaterial alone and does not reach this renderer.
			main.sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = main.bodytextures[i];
			// Entry 6 is set before entry 5; the two writes are independent, so their order has no
			// effect.
			main.sightsmaterial[6].GetComponent<Renderer>().material.mainTexture = main.thermaltextures[i];
			main.sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
			main.sightssave = i;
		}
		else if (piece == magazine)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// Four renderers use three source arrays: entry 0 from magazinetextures, entries 1 and
			// 3 from barreltextures, and entry 2 from drumtextures.
			main.magazinematerial[0].GetComponent<Renderer>().material.mainTexture = main.magazinetextures[i];
			main.magazinematerial[1].GetComponent<Renderer>().material.mainTexture = main.barreltextures[i];
			main.magazinematerial[2].GetComponent<Renderer>().material.mainTexture = main.drumtextures[i];
			main.magazinematerial[3].GetComponent<Renderer>().material.mainTexture = main.barreltextures[i];
			main.magazinesave = i;
		}
		else if (piece == bottomrail)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// The bottom rail covers entries 0 to 47, 48 renderers in all. Entries 2, 14, 26 and
			// 38, every twelfth starting at 2, take handgriptextures; all the others take
			// bottomrailtextures. For i = 3, the four handgrip entries get handgriptextures[3],
			// the other 44 get bottomrailtextures[3], and bottomrailsave becomes 3.
			main.bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			// First of the four handgrip entries; the pattern repeats at 14, 26 and 38.
			main.bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.handgriptextures[i];
			main.bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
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
			main.bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = main.handgriptextures[i];
			main.bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[17].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[18].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[19].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[20].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[21].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[22].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[23].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[24].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[25].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[26].GetComponent<Renderer>().material.mainTexture = main.handgriptextures[i];
			main.bottomrailmaterial[27].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[28].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[29].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[30].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[31].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[32].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[33].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[34].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[35].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[36].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[37].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[38].GetComponent<Renderer>().material.mainTexture = main.handgriptextures[i];
			main.bottomrailmaterial[39].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[40].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[41].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[42].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[43].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[44].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[45].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailmaterial[46].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			// Entry 47 is the last one set, so bottomrailmaterial needs at least 48 entries; any
			// entries beyond that are left unchanged.
			main.bottomrailmaterial[47].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
			main.bottomrailsave = i;
		}
		else if (piece == handguard)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// Entries 0 to 3 take handguardtextures.
			main.handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = main.handguardtextures[i];
			main.handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = main.handguardtextures[i];
			main.handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = main.handguardtextures[i];
			main.handguardmaterial[3].GetComponent<Renderer>().material.mainTexture = main.handguardtextures[i];
			// Entry 4 takes h5textures instead, so h5textures must also have an entry at i.
			main.handguardmaterial[4].GetComponent<Renderer>().material.mainTexture = main.h5textures[i];
			main.handguardsave = i;
		}
		else if (piece == siderail)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// All 25 side rail renderers, entries 0 to 24, take the same siderailtextures[i]; any
			// entries past 24 are not touched.
			main.siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[6].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[7].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[8].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[9].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[10].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[11].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[12].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[13].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[14].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[15].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[16].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[17].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[18].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[19].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[20].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[21].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[22].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[23].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[24].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailsave = i;
		}
		else if (piece == toprail)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// All 16 top rail renderers, entries 0 to 15, take the same toprailtextures[i].
			main.toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[3].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[4].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[5].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[6].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[7].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[8].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[9].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[10].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[11].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[12].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[13].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[14].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[15].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailsave = i;
		}
		else if (piece == barrel)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// Entries 0 and 1 use barreltextures, the same array the magazine branch reads for two
			// of its renderers.
			main.barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = main.barreltextures[i];
			main.barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = main.barreltextures[i];
			// Entry 2 takes intervbarreltextures, so that array must also cover i.
			main.barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = main.intervbarreltextures[i];
			// barrelsave is set even when i picks the texture already shown. No branch checks for
			// an unchanged choice, so repeated calls with the same i replay the sound and rewrite
			// every renderer.
			main.barrelsave = i;
		}
	}
}
