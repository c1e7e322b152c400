/*
 * Builds the look of one rack-mounted rifle model from saved player preferences. It shows or hides
 * each part's renderers, loads each part's chosen texture variant from Resources, assigns those
 * textures and then applies any saved tint. Start runs only in build index 180, where it picks the
 * saved build (Startbuild) or a default build that puts every slot on texture index 0
 * (Startbuild1); it then sets scale and rotation by scene name. Startbuild must toggle visibility
 * before it loads textures, because the loading step reads the renderer flags it has just set. The
 * texture arrays are shared between parts and indexed by each part's saved variant number.
 */
using UnityEngine;

/// <summary>
/// Reuses the part arrays (bodymaterial, muzzlematerial and the rest), the texture arrays and the
/// *save fields of gunrackmain, and overrides its changecolor and Startbuild. Nearly every method
/// here indexes those arrays by fixed positions, so each array in the scene must be at least as
/// long as the highest index used for it: for example 21 entries for bottomrailmaterial, 10 for
/// sightsmaterial and 9 for magazinematerial.
/// </summary>
public class gunrackrpd : gunrackmain {

	/// <summary>
	/// Scratch list for the magazine slot currently being toggled in Startbuild. It is replaced for
	/// every magazine slot, so after the loop it holds only the renderers of the last existing,
	/// non-null magazine slot.
	/// </summary>
	private Component[] renderers;
	
	// Use this for initialization
	public void Start (){
		// Both branches test build index 180, so in any other scene neither build method runs from
		// here and the model keeps its current textures and visibility. The construct preference
		// selects the saved build only when it is exactly 1. Any other value selects the default
		// build, including a missing key, which reads as 0.
		if(Application.loadedLevel == 180 && PlayerPrefs.GetInt("construct") == 1){
			// Passing no prefix makes Startbuild read the unprefixed keys, such as bodymaterialon
			// and bodymaterial. Because the scene is 180, Startbuild then skips its Resources.Load
			// step and indexes the texture arrays as they already stand, so those arrays must
			// already hold textures at the saved variant numbers.
			Startbuild("");
		}
		else if(Application.loadedLevel == 180){
			// Resets every slot to variant 0 but leaves visibility alone, so the renderers keep
			// whatever enabled state they already have in the scene.
			Startbuild1("");
		}
		// These scene-name checks run after either build and are independent of the build index,
		// so a scene can match one of them and still have skipped both builds. The scale of 1.5 on
		// every axis and the -90 degree turn about Y are local values, relative to the parent
		// transform.
		if(Application.loadedLevelName == "shootgunrpd"){
			transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
			transform.localEulerAngles = new Vector3(0, -90, 0);
		}
		// The loadgun and savegun scenes share one pose: a uniform scale of 1.14 and 315 degrees
		// about Y.
		if(Application.loadedLevelName == "loadgun" || Application.loadedLevelName == "savegun"){
			transform.localScale = new Vector3(1.14f, 1.14f, 1.14f);
			transform.localEulerAngles = new Vector3(0, 315, 0);
		}
	}
	
	/// <summary>
	/// Tints every renderer listed for the named part by setting material.color. Colour and
	/// mainTexture are separate material properties, so the texture set by the build methods stays
	/// in place. Reading Renderer.material gives each renderer its own material instance, so
	/// tinting one part does not tint other objects that shared the material. A piece name that
	/// matches no branch changes nothing. Startbuild calls this once for each saved colour, after
	/// textures are assigned.
	/// </summary>
	public override void changecolor(Color col, string piece){
		if(piece == "body"){
			// The body covers slots 0-7, the same eight that both build methods texture. Slots 0-3
			// and 4-7 take textures from different arrays, but all eight receive the same tint.
			bodymaterial[0].gameObject.GetComponent<Renderer>().material.color = col;
			bodymaterial[1].gameObject.GetComponent<Renderer>().material.color = col;
			bodymaterial[2].gameObject.GetComponent<Renderer>().material.color = col;
			bodymaterial[3].gameObject.GetComponent<Renderer>().material.color = col;
			bodymaterial[4].gameObject.GetComponent<Renderer>().material.color = col;
			bodymaterial[5].gameObject.GetComponent<Renderer>().material.color = col;
			bodymaterial[6].gameObject.GetComponent<Renderer>().material.color = col;
			bodymaterial[7].gameObject.GetComponent<Renderer>().material.color = col;
		}
		else if(piece == "front"){
			frontmaterial[0].gameObject.GetComponent<Renderer>().material.color = col;
			frontmaterial[1].gameObject.GetComponent<Renderer>().material.color = col;
		}
		else if(piece == "barrel"){
			barrelmaterial[0].gameObject.GetComponent<Renderer>().material.color = col;
			barrelmaterial[1].gameObject.GetComponent<Renderer>().material.color = col;
		}
		else if(piece == "muzzle"){
			muzzlematerial[0].gameObject.GetComponent<Renderer>().material.color = col;
			muzzlematerial[1].gameObject.GetComponent<Renderer>().material.color = col;
			muzzlematerial[2].gameObject.GetComponent<Renderer>().material.color = col;
			muzzlematerial[3].gameObject.GetComponent<Renderer>().material.color = col;
			muzzlematerial[4].gameObject.GetComponent<Renderer>().material.color = col;
			muzzlematerial[5].gameObject.GetComponent<Renderer>().material.color = col;
		}
		else if(piece == "buttstock"){
			buttstockmaterial[0].gameObject.GetComponent<Renderer>().material.color = col;
			buttstockmaterial[1].gameObject.GetComponent<Renderer>().material.color = col;
			buttstockmaterial[2].gameObject.GetComponent<Renderer>().material.color = col;
			buttstockmaterial[3].gameObject.GetComponent<Renderer>().material.color = col;
		}
		else if(piece == "sights"){
			// Only the sights branch records the colour in a field as well as on the renderers.
			// sightscolor therefore holds the last tint applied to the sights, and it does not
			// change when other parts are tinted.
			sightscolor = col;
			sightsmaterial[0].gameObject.GetComponent<Renderer>().material.color = col;
			sightsmaterial[1].gameObject.GetComponent<Renderer>().material.color = col;
			sightsmaterial[2].gameObject.GetComponent<Renderer>().material.color = col;
			sightsmaterial[3].gameObject.GetComponent<Renderer>().material.color = col;
			sightsmaterial[4].gameObject.GetComponent<Renderer>().material.color = col;
			sightsmaterial[5].gameObject.GetComponent<Renderer>().material.color = col;
			sightsmaterial[6].gameObject.GetComponent<Renderer>().material.color = col;
			sightsmaterial[7].gameObject.GetComponent<Renderer>().material.color = col;
			sightsmaterial[8].gameObject.GetComponent<Renderer>().material.color = col;
			sightsmaterial[9].gameObject.GetComponent<Renderer>().material.color = col;
		}
		else if(piece == "magazine"){
			// Magazine slot 1 is not touched here or in either texture step; only the visibility
			// loop in Startbuild reaches it.
			magazinematerial[0].gameObject.GetComponent<Renderer>().material.color = col;
			magazinematerial[2].gameObject.GetComponent<Renderer>().material.color = col;
			magazinematerial[3].gameObject.GetComponent<Renderer>().material.color = col;
			magazinematerial[4].gameObject.GetComponent<Renderer>().material.color = col;
			magazinematerial[5].gameObject.GetComponent<Renderer>().material.color = col;
			magazinematerial[6].gameObject.GetComponent<Renderer>().material.color = col;
			magazinematerial[7].gameObject.GetComponent<Renderer>().material.color = col;
			magazinematerial[8].gameObject.GetComponent<Renderer>().material.color = col;
		}
		else if(piece == "bottomrail"){
			// All 21 bottom rail slots, 0-20, are tinted. This covers both the slots textured from
			// rpd2textures (1 and 2) and the slots that use bottomrailtextures.
			bottomrailmaterial[0].gameObject.GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[1].gameObject.GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[2].gameObject.GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[3].gameObject.GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[4].gameObject.GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[5].gameObject.GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[6].gameObject.GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[7].gameObject.GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[8].gameObject.GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[9].gameObject.GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[10].gameObject.GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[11].gameObject.GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[12].gameObject.GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[13].gameObject.GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[14].gameObject.GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[15].gameObject.GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[16].gameObject.GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[17].gameObject.GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[18].gameObject.GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[19].gameObject.GetComponent<Renderer>().material.color = col;
			bottomrailmaterial[20].gameObject.GetComponent<Renderer>().material.color = col;
		}
		else if(piece == "handguard"){
			handguardmaterial[0].gameObject.GetComponent<Renderer>().material.color = col;
			handguardmaterial[1].gameObject.GetComponent<Renderer>().material.color = col;
			handguardmaterial[2].gameObject.GetComponent<Renderer>().material.color = col;
			handguardmaterial[3].gameObject.GetComponent<Renderer>().material.color = col;
		}
		else if(piece == "siderail"){
			// The side rail (slots 0-8) and the top rail (slots 0-5) are tinted separately, even
			// though both take their textures from the same topsiderailtextures array.
			siderailmaterial[0].gameObject.GetComponent<Renderer>().material.color = col;
			siderailmaterial[1].gameObject.GetComponent<Renderer>().material.color = col;
			siderailmaterial[2].gameObject.GetComponent<Renderer>().material.color = col;
			siderailmaterial[3].gameObject.GetComponent<Renderer>().material.color = col;
			siderailmaterial[4].gameObject.GetComponent<Renderer>().material.color = col;
			siderailmaterial[5].gameObject.GetComponent<Renderer>().material.color = col;
			siderailmaterial[6].gameObject.GetComponent<Renderer>().material.color = col;
			siderailmaterial[7].gameObject.GetComponent<Renderer>().material.color = col;
			siderailmaterial[8].gameObject.GetComponent<Renderer>().material.color = col;
		}
		else if(piece == "toprail"){
			toprailmaterial[0].gameObject.GetComponent<Renderer>().material.color = col;
			toprailmaterial[1].gameObject.GetComponent<Renderer>().material.color = col;
			toprailmaterial[2].gameObject.GetComponent<Renderer>().material.color = col;
			toprailmaterial[3].gameObject.GetComponent<Renderer>().material.color = col;
			toprailmaterial[4].gameObject.GetComponent<Renderer>().material.color = col;
			toprailmaterial[5].gameObject.GetComponent<Renderer>().material.color = col;
		}
	}
	
	/// <summary>
	/// Puts every part back on texture variant 0. It reads index 0 of each texture array as it
	/// stands and loads nothing, so those entries must already hold a texture. Visibility and tint
	/// are left untouched. Each slot is paired with the same texture array as in Startbuild's final
	/// assignment, so a slot always draws from one array and only the index changes between the two
	/// builds.
	/// </summary>
	public void Startbuild1(string racknumber){
				
				// Body slots 0-3 take rpdtextures, and slots 4-7 take rpd2textures.
				bodymaterial[0].gameObject.GetComponent<Renderer>().material.mainTexture = rpdtextures[0];
				bodymaterial[1].gameObject.GetComponent<Renderer>().material.mainTexture = rpdtextures[0];
				bodymaterial[2].gameObject.GetComponent<Renderer>().material.mainTexture = rpdtextures[0];
				bodymaterial[3].gameObject.GetComponent<Renderer>().material.mainTexture = rpdtextures[0];
				bodymaterial[4].gameObject.GetComponent<Renderer>().material.mainTexture = rpd2textures[0];
				bodymaterial[5].gameObject.GetComponent<Renderer>().material.mainTexture = rpd2textures[0];
				bodymaterial[6].gameObject.GetComponent<Renderer>().material.mainTexture = rpd2textures[0];
				bodymaterial[7].gameObject.GetComponent<Renderer>().material.mainTexture = rpd2textures[0];
				
				// Muzzle slot 0 draws on rpdtextures, slot 1 on rpd2textures, slots 2-4 on
				// muzzletextures and slot 5 on silencertextures.
				muzzlematerial[0].gameObject.GetComponent<Renderer>().material.mainTexture = rpdtextures[0];
				muzzlematerial[1].gameObject.GetComponent<Renderer>().material.mainTexture = rpd2textures[0];
				muzzlematerial[2].gameObject.GetComponent<Renderer>().material.mainTexture = muzzletextures[0];
				muzzlematerial[3].gameObject.GetComponent<Renderer>().material.mainTexture = muzzletextures[0];
				muzzlematerial[4].gameObject.GetComponent<Renderer>().material.mainTexture = muzzletextures[0];
				muzzlematerial[5].gameObject.GetComponent<Renderer>().material.mainTexture = silencertextures[0];
				
				// Buttstock slots 1 and 3 share rpd3textures; slot 0 uses rpdtextures and slot 2
				// uses rpd2textures.
				buttstockmaterial[0].gameObject.GetComponent<Renderer>().material.mainTexture = rpdtextures[0];
				buttstockmaterial[1].gameObject.GetComponent<Renderer>().material.mainTexture = rpd3textures[0];
				buttstockmaterial[2].gameObject.GetComponent<Renderer>().material.mainTexture = rpd2textures[0];
				buttstockmaterial[3].gameObject.GetComponent<Renderer>().material.mainTexture = rpd3textures[0];
				
				// Sights slots 4 and 9 take thermaltextures; the other eight sights slots take
				// sightstextures.
				sightsmaterial[0].gameObject.GetComponent<Renderer>().material.mainTexture = sightstextures[0];
				sightsmaterial[1].gameObject.GetComponent<Renderer>().material.mainTexture = sightstextures[0];
				sightsmaterial[2].gameObject.GetComponent<Renderer>().material.mainTexture = sightstextures[0];
				sightsmaterial[3].gameObject.GetComponent<Renderer>().material.mainTexture = sightstextures[0];
				sightsmaterial[4].gameObject.GetComponent<Renderer>().material.mainTexture = thermaltextures[0];
				sightsmaterial[5].gameObject.GetComponent<Renderer>().material.mainTexture = sightstextures[0];
				sightsmaterial[6].gameObject.GetComponent<Renderer>().material.mainTexture = sightstextures[0];
				sightsmaterial[7].gameObject.GetComponent<Renderer>().material.mainTexture = sightstextures[0];
				sightsmaterial[8].gameObject.GetComponent<Renderer>().material.mainTexture = sightstextures[0];
				sightsmaterial[9].gameObject.GetComponent<Renderer>().material.mainTexture = thermaltextures[0];
				
				// Magazine slots 0 and 2-4 use magazinetextures, slot 5 uses rpd2textures and
				// slots 6-8 use rpdtextures.
				magazinematerial[0].gameObject.GetComponent<Renderer>().material.mainTexture = magazinetextures[0];
				magazinematerial[2].gameObject.GetComponent<Renderer>().material.mainTexture = magazinetextures[0];
				magazinematerial[3].gameObject.GetComponent<Renderer>().material.mainTexture = magazinetextures[0];
				magazinematerial[4].gameObject.GetComponent<Renderer>().material.mainTexture = magazinetextures[0];
				magazinematerial[5].gameObject.GetComponent<Renderer>().material.mainTexture = rpd2textures[0];
				magazinematerial[6].gameObject.GetComponent<Renderer>().material.mainTexture = rpdtextures[0];
				magazinematerial[7].gameObject.GetComponent<Renderer>().material.mainTexture = rpdtextures[0];
				magazinematerial[8].gameObject.GetComponent<Renderer>().material.mainTexture = rpdtextures[0];
				
				// Bottom rail slots 1 and 2 use rpd2textures; the other 19 slots use
				// bottomrailtextures.
				bottomrailmaterial[0].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
				bottomrailmaterial[1].gameObject.GetComponent<Renderer>().material.mainTexture = rpd2textures[0];
				bottomrailmaterial[2].gameObject.GetComponent<Renderer>().material.mainTexture = rpd2textures[0];
				bottomrailmaterial[3].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
				bottomrailmaterial[4].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
				bottomrailmaterial[5].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
				bottomrailmaterial[6].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
				bottomrailmaterial[7].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
				bottomrailmaterial[8].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
				bottomrailmaterial[9].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
				bottomrailmaterial[10].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
				bottomrailmaterial[11].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
				bottomrailmaterial[12].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
				bottomrailmaterial[13].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
				bottomrailmaterial[14].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
				bottomrailmaterial[15].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
				bottomrailmaterial[16].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
				bottomrailmaterial[17].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
				bottomrailmaterial[18].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
				bottomrailmaterial[19].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
				bottomrailmaterial[20].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[0];
				
				// The handguard follows the buttstock pattern: slot 0 takes rpdtextures, slot 2
				// takes rpd2textures, and slots 1 and 3 take rpd3textures.
				handguardmaterial[0].gameObject.GetComponent<Renderer>().material.mainTexture = rpdtextures[0];
				handguardmaterial[1].gameObject.GetComponent<Renderer>().material.mainTexture = rpd3textures[0];
				handguardmaterial[2].gameObject.GetComponent<Renderer>().material.mainTexture = rpd2textures[0];
				handguardmaterial[3].gameObject.GetComponent<Renderer>().material.mainTexture = rpd3textures[0];
				
				frontmaterial[0].gameObject.GetComponent<Renderer>().material.mainTexture = rpd2textures[0];
				frontmaterial[1].gameObject.GetComponent<Renderer>().material.mainTexture = rpd2textures[0];
				
				barrelmaterial[0].gameObject.GetComponent<Renderer>().material.mainTexture = rpdtextures[0];
				barrelmaterial[1].gameObject.GetComponent<Renderer>().material.mainTexture = rpd2textures[0];
				
				// The side rail and the top rail both draw on topsiderailtextures.
				siderailmaterial[0].gameObject.GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
				siderailmaterial[1].gameObject.GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
				siderailmaterial[2].gameObject.GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
				siderailmaterial[3].gameObject.GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
				siderailmaterial[4].gameObject.GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
				siderailmaterial[5].gameObject.GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
				siderailmaterial[6].gameObject.GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
				siderailmaterial[7].gameObject.GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
				siderailmaterial[8].gameObject.GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
				
				toprailmaterial[0].gameObject.GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
				toprailmaterial[1].gameObject.GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
				toprailmaterial[2].gameObject.GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
				toprailmaterial[3].gameObject.GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
				toprailmaterial[4].gameObject.GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
				toprailmaterial[5].gameObject.GetComponent<Renderer>().material.mainTexture = topsiderailtextures[0];
				
	}
	
	/// <summary>
	/// Rebuilds the model from the keys saved under the racknumber prefix, in five steps that must
	/// run in this order. It sets each slot's visibility from the ...materialon strings, reads each
	/// part's variant number, loads the needed texture variants (skipped in build index 180),
	/// assigns textures by variant number, and then applies saved tints through changecolor. The
	/// loading step reads the enabled flags set by the first step, so changing the order would load
	/// textures based on the previous visibility.
	/// </summary>
	public override void Startbuild(string racknumber){
		// 25 is an upper bound on the number of slots per part. Each part is checked against its
		// own Length and for null, so shorter arrays and empty entries are skipped, and a slot
		// past index 24 would never be toggled. The longest array in use, bottomrailmaterial,
		// needs 21 entries.
		for(int i = 0; i < 25; i++)
		{
			//buttsock
			if(i < buttstockmaterial.Length && null != buttstockmaterial[i])
			{
				// Each "...materialon" key holds one character per slot, and "1" means shown. A
				// missing key reads as an empty string, and any string shorter than i + 1
				// characters is padded with "0", so the slot is hidden. Example: a four-slot
				// buttstock saved as "1010".
				if(PlayerPrefs.GetString(racknumber + "buttstockmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
				{
					buttstockmaterial[i].gameObject.GetComponent<Renderer>().enabled = true;
				}
				else
				{
					buttstockmaterial[i].gameObject.GetComponent<Renderer>().enabled = false;
				}
			}	
			//barrel
			if(i < barrelmaterial.Length && null != barrelmaterial[i])
			{
				// The barrel, the handguard and every part below use the same
				// one-character-per-slot string as the buttstock, each under its own key.
				if(PlayerPrefs.GetString(racknumber + "barrelmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
				{
					barrelmaterial[i].gameObject.GetComponent<Renderer>().enabled = true;
				}
				else
				{
					barrelmaterial[i].gameObject.GetComponent<Renderer>().enabled = false;
				}
			}	
			//handguard
			if(i < handguardmaterial.Length && null != handguardmaterial[i])
			{
				if(PlayerPrefs.GetString(racknumber + "handguardmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
				{
					handguardmaterial[i].gameObject.GetComponent<Renderer>().enabled = true;
				}
				else
				{
					handguardmaterial[i].gameObject.GetComponent<Renderer>().enabled = false;
				}
			}	
			//magazine
			if(i < magazinematerial.Length && null != magazinematerial[i])
			{
				if(PlayerPrefs.GetString(racknumber + "magazinematerialon").PadRight(i + 1, '0').Substring(i,1) == "1")
				{
					// Magazine slots are toggled through GetComponentsInChildren, which returns
					// the renderer on the slot's own object plus those on its active children.
					// This means a magazine built from several meshes shows or hides as one. The
					// other parts toggle only the renderer on the slot's own object.
					renderers = magazinematerial[i].GetComponentsInChildren<Renderer>();
				    foreach (Renderer r in renderers)                                           
				    {
						r.enabled = true;
						
				    }
				}
				else
				{
					// Hiding uses the same child lookup, so the children stay in step with the
					// slot when the saved flag is 0 or missing.
					renderers = magazinematerial[i].GetComponentsInChildren<Renderer>();
				    foreach (Renderer r in renderers)                                           
				    {
						r.enabled = false;
						
				    }
				}
			}	
			//bottomrail
			if(i < bottomrailmaterial.Length && null != bottomrailmaterial[i])
			{
				if(PlayerPrefs.GetString(racknumber + "bottomrailmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
				{
					bottomrailmaterial[i].gameObject.GetComponent<Renderer>().enabled = true;
				}
				else
				{
					bottomrailmaterial[i].gameObject.GetComponent<Renderer>().enabled = false;
				}
			}	
			//sights
			if(i < sightsmaterial.Length && null != sightsmaterial[i])
			{
				if(PlayerPrefs.GetString(racknumber + "sightsmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
				{
					sightsmaterial[i].gameObject.GetComponent<Renderer>().enabled = true;
					// The loop counts upward, so when several sights slots are saved as shown,
					// sightsnumber ends on the highest shown index. When no sights slot is shown,
					// sightsnumber keeps the value it had before this call.
					sightsnumber = i;
				}
				else
				{
					sightsmaterial[i].gameObject.GetComponent<Renderer>().enabled = false;
				}
			}	
			//siderail
			if(i < siderailmaterial.Length && null != siderailmaterial[i])
			{
				if(PlayerPrefs.GetString(racknumber + "siderailmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
				{
					siderailmaterial[i].gameObject.GetComponent<Renderer>().enabled = true;
				}
				else
				{
					siderailmaterial[i].gameObject.GetComponent<Renderer>().enabled = false;
				}
			}	
			//toprail
			if(i < toprailmaterial.Length && null != toprailmaterial[i])
			{
				if(PlayerPrefs.GetString(racknumber + "toprailmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
				{
					toprailmaterial[i].gameObject.GetComponent<Renderer>().enabled = true;
				}
				else
				{
					toprailmaterial[i].gameObject.GetComponent<Renderer>().enabled = false;
				}
			}	
			//receiver1
			if(i < bodymaterial.Length && null != bodymaterial[i])
			{
				// Body slots are shown and hidden one by one here, but the loading step below
				// looks only at body slot 0.
				if(PlayerPrefs.GetString(racknumber + "bodymaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
				{
					bodymaterial[i].gameObject.GetComponent<Renderer>().enabled = true;
				}
				else
				{
					bodymaterial[i].gameObject.GetComponent<Renderer>().enabled = false;
				}
			}	
			//muzzle
			if(i < muzzlematerial.Length && null != muzzlematerial[i])
			{
				if(PlayerPrefs.GetString(racknumber + "muzzlematerialon").PadRight(i + 1, '0').Substring(i,1) == "1")
				{
					muzzlematerial[i].gameObject.GetComponent<Renderer>().enabled = true;
				}
				else
				{
					muzzlematerial[i].gameObject.GetComponent<Renderer>().enabled = false;
				}
			}	
			//front
			if(i < frontmaterial.Length && null != frontmaterial[i])
			{
				if(PlayerPrefs.GetString(racknumber + "frontmaterialon").PadRight(i + 1, '0').Substring(i,1) == "1")
				{
					frontmaterial[i].gameObject.GetComponent<Renderer>().enabled = true;
				}
				else
				{
					frontmaterial[i].gameObject.GetComponent<Renderer>().enabled = false;
				}
			}	
		}
		// A missing key reads as 0, so an unsaved part uses variant 0. These numbers are used
		// directly as indices into the texture arrays. The loading step handles only values 0-4,
		// so any other value loads nothing, and the assignment then reads whatever that array
		// already holds at that index.
		bodysave = PlayerPrefs.GetInt(racknumber + "bodymaterial");
		buttstocksave = PlayerPrefs.GetInt(racknumber + "buttstockmaterial");
		handguardsave = PlayerPrefs.GetInt(racknumber + "handguardmaterial");
		magazinesave = PlayerPrefs.GetInt(racknumber + "magazinematerial");
		bottomrailsave = PlayerPrefs.GetInt(racknumber + "bottomrailmaterial");
		sightssave = PlayerPrefs.GetInt(racknumber + "sightsmaterial");
		siderailsave = PlayerPrefs.GetInt(racknumber + "siderailmaterial");
		toprailsave = PlayerPrefs.GetInt(racknumber + "toprailmaterial");
		muzzlesave = PlayerPrefs.GetInt(racknumber + "muzzlematerial");
		frontsave = PlayerPrefs.GetInt(racknumber + "frontmaterial");
		barrelsave = PlayerPrefs.GetInt(racknumber + "barrelmaterial");
		
		// In build index 180 this whole loading step is skipped, and the assignments that follow
		// use the texture arrays as they are. In every other scene, each part's variant is loaded
		// from Resources by name into the matching array entry. For example, with bodysave 2 and
		// body slot 0 shown, the code stores Resources.Load("rpd_c") in rpdtextures[2].
		// Resources.Load returns null for a name it cannot find, so that entry would then be null.
		if(Application.loadedLevel != 180)
		{
//receiver		
			if(bodymaterial[0].gameObject.GetComponent<Renderer>().enabled == true)
			{
				// The body checks only slot 0. If slot 0 is shown, it fills rpdtextures; if slot 0
				// is hidden, it fills rpd2textures; it never fills both. The assignment below
				// still reads both arrays at bodysave (slots 0-3 and 4-7), so the array not
				// refreshed here keeps its earlier entry unless another part with the same variant
				// number loads it.
				if(bodysave == 0)
				{
					rpdtextures[0] = (Texture2D)Resources.Load("rpd_a");   
				}
				else if(bodysave == 1)
				{
					rpdtextures[1] = (Texture2D)Resources.Load("rpd_b");   
				}
				else if(bodysave == 2)
				{
					rpdtextures[2] = (Texture2D)Resources.Load("rpd_c");   				
				}
				else if(bodysave == 3)
				{
					rpdtextures[3] = (Texture2D)Resources.Load("rpd_d");   				
				}
				else if(bodysave == 4)
				{
					rpdtextures[4] = (Texture2D)Resources.Load("rpd_e");   				
				}
			}
			else
			{
				// This branch runs whenever body slot 0 is hidden, whatever the state of body
				// slots 4-7.
				if(bodysave == 0)
				{
					rpd2textures[0] = (Texture2D)Resources.Load("2rpd_a");   
				}
				else if(bodysave == 1)
				{
					rpd2textures[1] = (Texture2D)Resources.Load("2rpd_b");   
				}
				else if(bodysave == 2)
				{
					rpd2textures[2] = (Texture2D)Resources.Load("2rpd_c");   				
				}
				else if(bodysave == 3)
				{
					rpd2textures[3] = (Texture2D)Resources.Load("2rpd_d");   				
				}
				else if(bodysave == 4)
				{
					rpd2textures[4] = (Texture2D)Resources.Load("2rpd_e");   				
				}
			}
//barrel
			if(barrelmaterial[0].gameObject.GetComponent<Renderer>().enabled == true)
			{
				// The barrel uses if / else if. If slot 0 is shown, it loads into rpdtextures;
				// otherwise, if slot 1 is shown, it loads into rpd2textures; if both are hidden,
				// nothing is loaded for the barrel.
				if(barrelsave == 0)
				{
					rpdtextures[0] = (Texture2D)Resources.Load("rpd_a");   
				}
				else if(barrelsave == 1)
				{
					rpdtextures[1] = (Texture2D)Resources.Load("rpd_b");   
				}
				else if(barrelsave == 2)
				{
					rpdtextures[2] = (Texture2D)Resources.Load("rpd_c");   				
				}
				else if(barrelsave == 3)
				{
					rpdtextures[3] = (Texture2D)Resources.Load("rpd_d");   				
				}
				else if(barrelsave == 4)
				{
					rpdtextures[4] = (Texture2D)Resources.Load("rpd_e");   				
				}
			}
			else if(barrelmaterial[1].gameObject.GetComponent<Renderer>().enabled == true)
			{
				// This branch runs only when barrel slot 0 is hidden and barrel slot 1 is shown.
				if(barrelsave == 0)
				{
					rpd2textures[0] = (Texture2D)Resources.Load("2rpd_a");   
				}
				else if(barrelsave == 1)
				{
					rpd2textures[1] = (Texture2D)Resources.Load("2rpd_b");   
				}
				else if(barrelsave == 2)
				{
					rpd2textures[2] = (Texture2D)Resources.Load("2rpd_c");   				
				}
				else if(barrelsave == 3)
				{
					rpd2textures[3] = (Texture2D)Resources.Load("2rpd_d");   				
				}
				else if(barrelsave == 4)
				{
					rpd2textures[4] = (Texture2D)Resources.Load("2rpd_e");   				
				}
			}
//buttstock
			if(buttstockmaterial[0].gameObject.GetComponent<Renderer>().enabled == true)
			{
				// Unlike the body and the barrel, the three buttstock checks are separate ifs.
				// With slots 0, 1 and 2 all shown, the same buttstocksave index is filled in
				// rpdtextures, rpd2textures and rpd3textures in one call.
				if(buttstocksave == 0)
				{
					rpdtextures[0] = (Texture2D)Resources.Load("rpd_a");   
				}
				else if(buttstocksave == 1)
				{
					rpdtextures[1] = (Texture2D)Resources.Load("rpd_b");   
				}
				else if(buttstocksave == 2)
				{
					rpdtextures[2] = (Texture2D)Resources.Load("rpd_c");   				
				}
				else if(buttstocksave == 3)
				{
					rpdtextures[3] = (Texture2D)Resources.Load("rpd_d");   				
				}
				else if(buttstocksave == 4)
				{
					rpdtextures[4] = (Texture2D)Resources.Load("rpd_e");   				
				}
			}
			 // Buttstock slot 2 alone decides whether the buttstock loads into rpd2textures.
			 if(buttstockmaterial[2].gameObject.GetComponent<Renderer>().enabled == true)
			{
				if(buttstocksave == 0)
				{
					rpd2textures[0] = (Texture2D)Resources.Load("2rpd_a");   
				}
				else if(buttstocksave == 1)
				{
					rpd2textures[1] = (Texture2D)Resources.Load("2rpd_b");   
				}
				else if(buttstocksave == 2)
				{
					rpd2textures[2] = (Texture2D)Resources.Load("2rpd_c");   				
				}
				else if(buttstocksave == 3)
				{
					rpd2textures[3] = (Texture2D)Resources.Load("2rpd_d");   				
				}
				else if(buttstocksave == 4)
				{
					rpd2textures[4] = (Texture2D)Resources.Load("2rpd_e");   				
				}
			}
			 // Buttstock slots 1 and 3 share rpd3textures, so either one being shown is enough to
			 // load that array's entry.
			 if(buttstockmaterial[1].gameObject.GetComponent<Renderer>().enabled == true || buttstockmaterial[3].gameObject.GetComponent<Renderer>().enabled == true)
			{
				if(buttstocksave == 0)
				{
					rpd3textures[0] = (Texture2D)Resources.Load("3rpd_a");   
				}
				else if(buttstocksave == 1)
				{
					rpd3textures[1] = (Texture2D)Resources.Load("3rpd_b");   
				}
				else if(buttstocksave == 2)
				{
					rpd3textures[2] = (Texture2D)Resources.Load("3rpd_c");   				
				}
				else if(buttstocksave == 3)
				{
					rpd3textures[3] = (Texture2D)Resources.Load("3rpd_d");   				
				}
				else if(buttstocksave == 4)
				{
					rpd3textures[4] = (Texture2D)Resources.Load("3rpd_e");   				
				}
			}
//muzzle
			if(muzzlematerial[0].gameObject.GetComponent<Renderer>().enabled == true)
			{
				// The texture arrays are shared between parts, but each part uses its own variant
				// number. With bodysave 1 and muzzlesave 3, rpdtextures[1] and rpdtextures[3] are
				// both filled, and each part later reads its own entry. Two parts with the same
				// number load the same resource name into the same entry.
				if(muzzlesave == 0)
				{
					rpdtextures[0] = (Texture2D)Resources.Load("rpd_a");   
				}
				else if(muzzlesave == 1)
				{
					rpdtextures[1] = (Texture2D)Resources.Load("rpd_b");   
				}
				else if(muzzlesave == 2)
				{
					rpdtextures[2] = (Texture2D)Resources.Load("rpd_c");   				
				}
				else if(muzzlesave == 3)
				{
					rpdtextures[3] = (Texture2D)Resources.Load("rpd_d");   				
				}
				else if(muzzlesave == 4)
				{
					rpdtextures[4] = (Texture2D)Resources.Load("rpd_e");   				
				}
			}
			 // Muzzle slot 5 has its own array, silencertextures, which is filled only when that
			 // slot is shown.
			 if(muzzlematerial[5].gameObject.GetComponent<Renderer>().enabled == true)
			{
				if(muzzlesave == 0)
				{
					silencertextures[0] = (Texture2D)Resources.Load("mm_silencer_a");   
				}
				else if(muzzlesave == 1)
				{
					silencertextures[1] = (Texture2D)Resources.Load("m60_silencer_b");   
				}
				else if(muzzlesave == 2)
				{
					silencertextures[2] = (Texture2D)Resources.Load("m60_silencer_c");   				
				}
				else if(muzzlesave == 3)
				{
					silencertextures[3] = (Texture2D)Resources.Load("m60_silencer_d");   				
				}
				else if(muzzlesave == 4)
				{
					silencertextures[4] = (Texture2D)Resources.Load("m60_silencer_e");   				
				}
			}
			 // Muzzle slot 1 loads into rpd2textures independently of slot 0, so both rpdtextures
			 // and rpd2textures can be filled for the muzzle in one call.
			 if(muzzlematerial[1].gameObject.GetComponent<Renderer>().enabled == true)
			{
				if(muzzlesave == 0)
				{
					rpd2textures[0] = (Texture2D)Resources.Load("2rpd_a");   
				}
				else if(muzzlesave == 1)
				{
					rpd2textures[1] = (Texture2D)Resources.Load("2rpd_b");   
				}
				else if(muzzlesave == 2)
				{
					rpd2textures[2] = (Texture2D)Resources.Load("2rpd_c");   				
				}
				else if(muzzlesave == 3)
				{
					rpd2textures[3] = (Texture2D)Resources.Load("2rpd_d");   				
				}
				else if(muzzlesave == 4)
				{
					rpd2textures[4] = (Texture2D)Resources.Load("2rpd_e");   				
				}
			}
			// Muzzle slots 2-4 share muzzletextures, so any one of them being shown loads the
			// muzzlesave entry once.
			if(muzzlematerial[2].gameObject.GetComponent<Renderer>().enabled == true || muzzlematerial[3].gameObject.GetComponent<Renderer>().enabled == true || muzzlematerial[4].gameObject.GetComponent<Renderer>().enabled == true)
			{
				if(muzzlesave == 0)
				{
					muzzletextures[0] = (Texture2D)Resources.Load("muzzle_a");   
				}
				else if(muzzlesave == 1)
				{
					muzzletextures[1] = (Texture2D)Resources.Load("m60_muzzle_b");   
				}
				else if(muzzlesave == 2)
				{
					muzzletextures[2] = (Texture2D)Resources.Load("m60_muzzle_c");   				
				}
				else if(muzzlesave == 3)
				{
					muzzletextures[3] = (Texture2D)Resources.Load("m60_muzzle_d");   				
				}
				else if(muzzlesave == 4)
				{
					muzzletextures[4] = (Texture2D)Resources.Load("m60_muzzle_e");   				
				}
			}
//sights
			if(sightsmaterial[0].gameObject.GetComponent<Renderer>().enabled == true || sightsmaterial[1].gameObject.GetComponent<Renderer>().enabled == true || sightsmaterial[2].gameObject.GetComponent<Renderer>().enabled == true || sightsmaterial[3].gameObject.GetComponent<Renderer>().enabled == true || sightsmaterial[5].gameObject.GetComponent<Renderer>().enabled == true || sightsmaterial[6].gameObject.GetComponent<Renderer>().enabled == true || sightsmaterial[7].gameObject.GetComponent<Renderer>().enabled == true || sightsmaterial[8].gameObject.GetComponent<Renderer>().enabled == true)
			{
				// Eight of the ten sights slots, all but 4 and 9, share sightstextures, so any one
				// of them being shown loads the sightssave entry.
				if(sightssave == 0)
				{
					sightstextures[0] = (Texture2D)Resources.Load("mm_sights_a");   
				}
				else if(sightssave == 1)
				{
					sightstextures[1] = (Texture2D)Resources.Load("m60_sights_b");   
				}
				else if(sightssave == 2)
				{
					sightstextures[2] = (Texture2D)Resources.Load("m60_sights_c");   				
				}
				else if(sightssave == 3)
				{
					sightstextures[3] = (Texture2D)Resources.Load("m60_sights_d");   				
				}
				else if(sightssave == 4)
				{
					sightstextures[4] = (Texture2D)Resources.Load("m60_sights_e");   				
				}
			}
			 // Sights slots 4 and 9 are the only readers of thermaltextures, so this entry is
			 // loaded only when one of those two slots is shown.
			 if(sightsmaterial[4].gameObject.GetComponent<Renderer>().enabled == true || sightsmaterial[9].gameObject.GetComponent<Renderer>().enabled == true)
			{
				if(sightssave == 0)
				{
					thermaltextures[0] = (Texture2D)Resources.Load("mm_thermal_a");   
				}
				else if(sightssave == 1)
				{
					thermaltextures[1] = (Texture2D)Resources.Load("m60_thermal_b");   
				}
				else if(sightssave == 2)
				{
					thermaltextures[2] = (Texture2D)Resources.Load("m60_thermal_c");   				
				}
				else if(sightssave == 3)
				{
					thermaltextures[3] = (Texture2D)Resources.Load("m60_thermal_d");   				
				}
				else if(sightssave == 4)
				{
					thermaltextures[4] = (Texture2D)Resources.Load("m60_thermal_e");   				
				}
			}
//magazine
			if(magazinematerial[6].gameObject.GetComponent<Renderer>().enabled == true)
			{
				// For the magazine, slot 6 alone decides whether rpdtextures is loaded, although
				// slots 7 and 8 also read rpdtextures in the assignment below.
				if(magazinesave == 0)
				{
					rpdtextures[0] = (Texture2D)Resources.Load("rpd_a");   
				}
				else if(magazinesave == 1)
				{
					rpdtextures[1] = (Texture2D)Resources.Load("rpd_b");   
				}
				else if(magazinesave == 2)
				{
					rpdtextures[2] = (Texture2D)Resources.Load("rpd_c");   				
				}
				else if(magazinesave == 3)
				{
					rpdtextures[3] = (Texture2D)Resources.Load("rpd_d");   				
				}
				else if(magazinesave == 4)
				{
					rpdtextures[4] = (Texture2D)Resources.Load("rpd_e");   				
				}
			}
			// Magazine slots 0 and 2-4 share magazinetextures, so any one of them being shown
			// loads that entry.
			if(magazinematerial[0].gameObject.GetComponent<Renderer>().enabled == true || magazinematerial[2].gameObject.GetComponent<Renderer>().enabled == true || magazinematerial[3].gameObject.GetComponent<Renderer>().enabled == true || magazinematerial[4].gameObject.GetComponent<Renderer>().enabled == true)
			{
				if(magazinesave == 0)
				{
					magazinetextures[0] = (Texture2D)Resources.Load("m60_magazine_a");   
				}
				else if(magazinesave == 1)
				{
					magazinetextures[1] = (Texture2D)Resources.Load("m60_magazine_b");   
				}
				else if(magazinesave == 2)
				{
					magazinetextures[2] = (Texture2D)Resources.Load("m60_magazine_c");   				
				}
				else if(magazinesave == 3)
				{
					magazinetextures[3] = (Texture2D)Resources.Load("m60_magazine_d");   				
				}
				else if(magazinesave == 4)
				{
					magazinetextures[4] = (Texture2D)Resources.Load("m60_magazine_e");   				
				}
			}
			 // Magazine slot 5 is the only magazine slot that uses rpd2textures.
			 if(magazinematerial[5].gameObject.GetComponent<Renderer>().enabled == true)
			{
				if(magazinesave == 0)
				{
					rpd2textures[0] = (Texture2D)Resources.Load("2rpd_a");   
				}
				else if(magazinesave == 1)
				{
					rpd2textures[1] = (Texture2D)Resources.Load("2rpd_b");   
				}
				else if(magazinesave == 2)
				{
					rpd2textures[2] = (Texture2D)Resources.Load("2rpd_c");   				
				}
				else if(magazinesave == 3)
				{
					rpd2textures[3] = (Texture2D)Resources.Load("2rpd_d");   				
				}
				else if(magazinesave == 4)
				{
					rpd2textures[4] = (Texture2D)Resources.Load("2rpd_e");   				
				}
			}
//bottomrail
			if(bottomrailmaterial[1].gameObject.GetComponent<Renderer>().enabled == true || bottomrailmaterial[2].gameObject.GetComponent<Renderer>().enabled == true)
			{
				// Bottom rail slots 1 and 2 draw on rpd2textures, so either one being shown
				// refreshes the bottomrailsave entry of that array.
				if(bottomrailsave == 0)
				{
					rpd2textures[0] = (Texture2D)Resources.Load("2rpd_a");   
				}
				else if(bottomrailsave == 1)
				{
					rpd2textures[1] = (Texture2D)Resources.Load("2rpd_b");   
				}
				else if(bottomrailsave == 2)
				{
					rpd2textures[2] = (Texture2D)Resources.Load("2rpd_c");   				
				}
				else if(bottomrailsave == 3)
				{
					rpd2textures[3] = (Texture2D)Resources.Load("2rpd_d");   				
				}
				else if(bottomrailsave == 4)
				{
					rpd2textures[4] = (Texture2D)Resources.Load("2rpd_e");   				
				}
			}
			// The other 19 bottom rail slots share bottomrailtextures, so any one of them being
			// shown loads the bottomrailsave entry.
			if(bottomrailmaterial[0].gameObject.GetComponent<Renderer>().enabled == true || bottomrailmaterial[3].gameObject.GetComponent<Renderer>().enabled == true || bottomrailmaterial[4].gameObject.GetComponent<Renderer>().enabled == true  || bottomrailmaterial[5].gameObject.GetComponent<Renderer>().enabled == true || bottomrailmaterial[6].gameObject.GetComponent<Renderer>().enabled == true || bottomrailmaterial[7].gameObject.GetComponent<Renderer>().enabled == true || bottomrailmaterial[8].gameObject.GetComponent<Renderer>().enabled == true || bottomrailmaterial[9].gameObject.GetComponent<Renderer>().enabled == true || bottomrailmaterial[10].gameObject.GetComponent<Renderer>().enabled == true || bottomrailmaterial[11].gameObject.GetComponent<Renderer>().enabled == true || bottomrailmaterial[12].gameObject.GetComponent<Renderer>().enabled == true || bottomrailmaterial[13].gameObject.GetComponent<Renderer>().enabled == true || bottomrailmaterial[14].gameObject.GetComponent<Renderer>().enabled == true || bottomrailmaterial[15].gameObject.GetComponent<Renderer>().enabled == true || bottomrailmaterial[16].gameObject.GetComponent<Renderer>().enabled == true || bottomrailmaterial[17].gameObject.GetComponent<Renderer>().enabled == true || bottomrailmaterial[18].gameObject.GetComponent<Renderer>().enabled == true || bottomrailmaterial[19].gameObject.GetComponent<Renderer>().enabled == true || bottomrailmaterial[20].gameObject.GetComponent<Renderer>().enabled == true)
			{
				if(bottomrailsave == 0)
				{
					bottomrailtextures[0] = (Texture2D)Resources.Load("mm_bottomrail_a");   
				}
				else if(bottomrailsave == 1)
				{
					bottomrailtextures[1] = (Texture2D)Resources.Load("m60_bottomrail_b");   
				}
				else if(bottomrailsave == 2)
				{
					bottomrailtextures[2] = (Texture2D)Resources.Load("m60_bottomrail_c");   				
				}
				else if(bottomrailsave == 3)
				{
					bottomrailtextures[3] = (Texture2D)Resources.Load("m60_bottomrail_d");   				
				}
				else if(bottomrailsave == 4)
				{
					bottomrailtextures[4] = (Texture2D)Resources.Load("m60_bottomrail_e");   				
				}
			}
//siderail	
			if(siderailmaterial[0].gameObject.GetComponent<Renderer>().enabled == true || siderailmaterial[1].gameObject.GetComponent<Renderer>().enabled == true || siderailmaterial[2].gameObject.GetComponent<Renderer>().enabled == true || siderailmaterial[3].gameObject.GetComponent<Renderer>().enabled == true || siderailmaterial[4].gameObject.GetComponent<Renderer>().enabled == true || siderailmaterial[5].gameObject.GetComponent<Renderer>().enabled == true || siderailmaterial[6].gameObject.GetComponent<Renderer>().enabled == true || siderailmaterial[7].gameObject.GetComponent<Renderer>().enabled == true || siderailmaterial[8].gameObject.GetComponent<Renderer>().enabled == true)
			{
				// The side rail and the top rail load into the same topsiderailtextures array,
				// each at its own variant number. With siderailsave 1 and toprailsave 4, entries 1
				// and 4 are both filled, and each rail later reads its own entry.
				if(siderailsave == 0)
				{
					topsiderailtextures[0] = (Texture2D)Resources.Load("mm_side_top_rail_a");   
				}
				else if(siderailsave == 1)
				{
					topsiderailtextures[1] = (Texture2D)Resources.Load("m60_side_top_rail_b");   
				}
				else if(siderailsave == 2)
				{
					topsiderailtextures[2] = (Texture2D)Resources.Load("m60_side_top_rail_c");   				
				}
				else if(siderailsave == 3)
				{
					topsiderailtextures[3] = (Texture2D)Resources.Load("m60_side_top_rail_d");   				
				}
				else if(siderailsave == 4)
				{
					topsiderailtextures[4] = (Texture2D)Resources.Load("m60_side_top_rail_e");   				
				}
			}
//toprail
			if(toprailmaterial[0].gameObject.GetComponent<Renderer>().enabled == true || toprailmaterial[1].gameObject.GetComponent<Renderer>().enabled == true || toprailmaterial[2].gameObject.GetComponent<Renderer>().enabled == true || toprailmaterial[3].gameObject.GetComponent<Renderer>().enabled == true || toprailmaterial[4].gameObject.GetComponent<Renderer>().enabled == true || toprailmaterial[5].gameObject.GetComponent<Renderer>().enabled == true)
			{
				// The top rail uses the same resource names as the side rail, so equal variant
				// numbers just reload the same entry.
				if(toprailsave == 0)
				{
					topsiderailtextures[0] = (Texture2D)Resources.Load("mm_side_top_rail_a");   
				}
				else if(toprailsave == 1)
				{
					topsiderailtextures[1] = (Texture2D)Resources.Load("m60_side_top_rail_b");   
				}
				else if(toprailsave == 2)
				{
					topsiderailtextures[2] = (Texture2D)Resources.Load("m60_side_top_rail_c");   				
				}
				else if(toprailsave == 3)
				{
					topsiderailtextures[3] = (Texture2D)Resources.Load("m60_side_top_rail_d");   				
				}
				else if(toprailsave == 4)
				{
					topsiderailtextures[4] = (Texture2D)Resources.Load("m60_side_top_rail_e");   				
				}
			}	
//handguard
			if(handguardmaterial[0].gameObject.GetComponent<Renderer>().enabled == true)
			{
				// The handguard uses an if / else if chain. If slot 0 is shown, only rpdtextures
				// is loaded, even when slots 1-3 are shown too. Slot 2 is considered only when
				// slot 0 is hidden, and rpd3textures only when both slots 0 and 2 are hidden.
				if(handguardsave == 0)
				{
					rpdtextures[0] = (Texture2D)Resources.Load("rpd_a");   
				}
				else if(handguardsave == 1)
				{
					rpdtextures[1] = (Texture2D)Resources.Load("rpd_b");   
				}
				else if(handguardsave == 2)
				{
					rpdtextures[2] = (Texture2D)Resources.Load("rpd_c");   				
				}
				else if(handguardsave == 3)
				{
					rpdtextures[3] = (Texture2D)Resources.Load("rpd_d");   				
				}
				else if(handguardsave == 4)
				{
					rpdtextures[4] = (Texture2D)Resources.Load("rpd_e");   				
				}
			}
			else if(handguardmaterial[2].gameObject.GetComponent<Renderer>().enabled == true)
			{
				if(handguardsave == 0)
				{
					rpd2textures[0] = (Texture2D)Resources.Load("2rpd_a");   
				}
				else if(handguardsave == 1)
				{
					rpd2textures[1] = (Texture2D)Resources.Load("2rpd_b");   
				}
				else if(handguardsave == 2)
				{
					rpd2textures[2] = (Texture2D)Resources.Load("2rpd_c");   				
				}
				else if(handguardsave == 3)
				{
					rpd2textures[3] = (Texture2D)Resources.Load("2rpd_d");   				
				}
				else if(handguardsave == 4)
				{
					rpd2textures[4] = (Texture2D)Resources.Load("2rpd_e");   				
				}
			}
			else if(handguardmaterial[1].gameObject.GetComponent<Renderer>().enabled == true || handguardmaterial[3].gameObject.GetComponent<Renderer>().enabled == true)
			{
				if(handguardsave == 0)
				{
					rpd3textures[0] = (Texture2D)Resources.Load("3rpd_a");   
				}
				else if(handguardsave == 1)
				{
					rpd3textures[1] = (Texture2D)Resources.Load("3rpd_b");   
				}
				else if(handguardsave == 2)
				{
					rpd3textures[2] = (Texture2D)Resources.Load("3rpd_c");   				
				}
				else if(handguardsave == 3)
				{
					rpd3textures[3] = (Texture2D)Resources.Load("3rpd_d");   				
				}
				else if(handguardsave == 4)
				{
					rpd3textures[4] = (Texture2D)Resources.Load("3rpd_e");   				
				}
			}
//front
			if(frontmaterial[0].gameObject.GetComponent<Renderer>().enabled == true || frontmaterial[1].gameObject.GetComponent<Renderer>().enabled == true)
			{
				// The front part uses rpd2textures for both of its slots, so either slot being
				// shown loads the frontsave entry.
				if(frontsave == 0)
				{
					rpd2textures[0] = (Texture2D)Resources.Load("2rpd_a");   
				}
				else if(frontsave == 1)
				{
					rpd2textures[1] = (Texture2D)Resources.Load("2rpd_b");   
				}
				else if(frontsave == 2)
				{
					rpd2textures[2] = (Texture2D)Resources.Load("2rpd_c");   				
				}
				else if(frontsave == 3)
				{
					rpd2textures[3] = (Texture2D)Resources.Load("2rpd_d");   				
				}
				else if(frontsave == 4)
				{
					rpd2textures[4] = (Texture2D)Resources.Load("2rpd_e");   				
				}
			}
		}	
		// The assignment runs in every scene and ignores visibility, so hidden slots get a texture
		// too. Each slot reads its fixed array at the part's variant number. For example, with
		// bodysave 3, slots 0-3 get rpdtextures[3] and slots 4-7 get rpd2textures[3].
		bodymaterial[0].gameObject.GetComponent<Renderer>().material.mainTexture = rpdtextures[bodysave];
		bodymaterial[1].gameObject.GetComponent<Renderer>().material.mainTexture = rpdtextures[bodysave];
		bodymaterial[2].gameObject.GetComponent<Renderer>().material.mainTexture = rpdtextures[bodysave];
		bodymaterial[3].gameObject.GetComponent<Renderer>().material.mainTexture = rpdtextures[bodysave];
		bodymaterial[4].gameObject.GetComponent<Renderer>().material.mainTexture = rpd2textures[bodysave];
		bodymaterial[5].gameObject.GetComponent<Renderer>().material.mainTexture = rpd2textures[bodysave];
		bodymaterial[6].gameObject.GetComponent<Renderer>().material.mainTexture = rpd2textures[bodysave];
		bodymaterial[7].gameObject.GetComponent<Renderer>().material.mainTexture = rpd2textures[bodysave];
				
		// The muzzle, buttstock, magazine and handguard read several arrays at the same index.
		// Every array a part spans therefore needs an entry at that part's variant number.
		muzzlematerial[0].gameObject.GetComponent<Renderer>().material.mainTexture = rpdtextures[muzzlesave];
		muzzlematerial[1].gameObject.GetComponent<Renderer>().material.mainTexture = rpd2textures[muzzlesave];
		muzzlematerial[2].gameObject.GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];
		muzzlematerial[3].gameObject.GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];
		muzzlematerial[4].gameObject.GetComponent<Renderer>().material.mainTexture = muzzletextures[muzzlesave];
		muzzlematerial[5].gameObject.GetComponent<Renderer>().material.mainTexture = silencertextures[muzzlesave];
				
		buttstockmaterial[0].gameObject.GetComponent<Renderer>().material.mainTexture = rpdtextures[buttstocksave];
		buttstockmaterial[1].gameObject.GetComponent<Renderer>().material.mainTexture = rpd3textures[buttstocksave];
		buttstockmaterial[2].gameObject.GetComponent<Renderer>().material.mainTexture = rpd2textures[buttstocksave];
		buttstockmaterial[3].gameObject.GetComponent<Renderer>().material.mainTexture = rpd3textures[buttstocksave];
				
		sightsmaterial[0].gameObject.GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[1].gameObject.GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[2].gameObject.GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[3].gameObject.GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[4].gameObject.GetComponent<Renderer>().material.mainTexture = thermaltextures[sightssave];
		sightsmaterial[5].gameObject.GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[6].gameObject.GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[7].gameObject.GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[8].gameObject.GetComponent<Renderer>().material.mainTexture = sightstextures[sightssave];
		sightsmaterial[9].gameObject.GetComponent<Renderer>().material.mainTexture = thermaltextures[sightssave];
				
		magazinematerial[0].gameObject.GetComponent<Renderer>().material.mainTexture = magazinetextures[magazinesave];
		magazinematerial[2].gameObject.GetComponent<Renderer>().material.mainTexture = magazinetextures[magazinesave];
		magazinematerial[3].gameObject.GetComponent<Renderer>().material.mainTexture = magazinetextures[magazinesave];
		magazinematerial[4].gameObject.GetComponent<Renderer>().material.mainTexture = magazinetextures[magazinesave];
		magazinematerial[5].gameObject.GetComponent<Renderer>().material.mainTexture = rpd2textures[magazinesave];
		magazinematerial[6].gameObject.GetComponent<Renderer>().material.mainTexture = rpdtextures[magazinesave];
		magazinematerial[7].gameObject.GetComponent<Renderer>().material.mainTexture = rpdtextures[magazinesave];
		magazinematerial[8].gameObject.GetComponent<Renderer>().material.mainTexture = rpdtextures[magazinesave];
				
		bottomrailmaterial[0].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[1].gameObject.GetComponent<Renderer>().material.mainTexture = rpd2textures[bottomrailsave];
		bottomrailmaterial[2].gameObject.GetComponent<Renderer>().material.mainTexture = rpd2textures[bottomrailsave];
		bottomrailmaterial[3].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[4].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[5].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[6].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[7].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[8].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[9].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[10].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[11].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[12].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[13].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[14].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[15].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[16].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[17].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[18].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[19].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
		bottomrailmaterial[20].gameObject.GetComponent<Renderer>().material.mainTexture = bottomrailtextures[bottomrailsave];
				
		// The handguard reads the same three arrays as the buttstock, so handguardsave must be a
		// valid index in rpdtextures, rpd2textures and rpd3textures alike.
		handguardmaterial[0].gameObject.GetComponent<Renderer>().material.mainTexture = rpdtextures[handguardsave];
		handguardmaterial[1].gameObject.GetComponent<Renderer>().material.mainTexture = rpd3textures[handguardsave];
		handguardmaterial[2].gameObject.GetComponent<Renderer>().material.mainTexture = rpd2textures[handguardsave];
		handguardmaterial[3].gameObject.GetComponent<Renderer>().material.mainTexture = rpd3textures[handguardsave];
				
		frontmaterial[0].gameObject.GetComponent<Renderer>().material.mainTexture = rpd2textures[frontsave];
		frontmaterial[1].gameObject.GetComponent<Renderer>().material.mainTexture = rpd2textures[frontsave];
				
		barrelmaterial[0].gameObject.GetComponent<Renderer>().material.mainTexture = rpdtextures[barrelsave];
		barrelmaterial[1].gameObject.GetComponent<Renderer>().material.mainTexture = rpd2textures[barrelsave];
				
		// The side rail and the top rail both read topsiderailtextures, each with its own index,
		// so their variants can differ.
		siderailmaterial[0].gameObject.GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
		siderailmaterial[1].gameObject.GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
		siderailmaterial[2].gameObject.GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
		siderailmaterial[3].gameObject.GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
		siderailmaterial[4].gameObject.GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
		siderailmaterial[5].gameObject.GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
		siderailmaterial[6].gameObject.GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
		siderailmaterial[7].gameObject.GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];	
		siderailmaterial[8].gameObject.GetComponent<Renderer>().material.mainTexture = topsiderailtextures[siderailsave];
				
		toprailmaterial[0].gameObject.GetComponent<Renderer>().material.mainTexture = topsiderailtextures[toprailsave];
		toprailmaterial[1].gameObject.GetComponent<Renderer>().material.mainTexture = topsiderailtextures[toprailsave];
		toprailmaterial[2].gameObject.GetComponent<Renderer>().material.mainTexture = topsiderailtextures[toprailsave];
		toprailmaterial[3].gameObject.GetComponent<Renderer>().material.mainTexture = topsiderailtextures[toprailsave];
		toprailmaterial[4].gameObject.GetComponent<Renderer>().material.mainTexture = topsiderailtextures[toprailsave];
		toprailmaterial[5].gameObject.GetComponent<Renderer>().material.mainTexture = topsiderailtextures[toprailsave];
		
		// col is reassigned before each changecolor call, so its starting white is never the
		// colour that gets applied.
		Color col = Color.white;
		
		
		// A colour is applied only when its red key exists and is not (0, 0, 0), which savegun
		// copies for a colour never saved; then the part keeps its existing tint. Missing green
		// or blue keys read as 0, and alpha is always 1.
		if(PlayerPrefs.HasKey(racknumber + "bodycolorr"))
		{
			// The argument is the prefix plus the part name, which is the same stem the three
			// colour keys below are built from.
			if(colorsaved(racknumber + "body"))
			{
				// The stored floats go into Color unchanged; the Color constructor does not clamp
				// them.
				col = new Color(PlayerPrefs.GetFloat(racknumber + "bodycolorr"), PlayerPrefs.GetFloat(racknumber + "bodycolorg"), PlayerPrefs.GetFloat(racknumber + "bodycolorb"),1);
				// This goes through the override above, so only body slots 0-7 are tinted.
				changecolor(col,"body");
			}
		}

		if(PlayerPrefs.HasKey(racknumber + "barrelcolorr"))
		{
			if(colorsaved(racknumber + "barrel"))
			{
				col = new Color(PlayerPrefs.GetFloat(racknumber + "barrelcolorr"), PlayerPrefs.GetFloat(racknumber + "barrelcolorg"), PlayerPrefs.GetFloat(racknumber + "barrelcolorb"),1);
				// The barrel tint reaches both barrel slots, whichever one the visibility loop
				// showed.
				changecolor(col,"barrel");
			}
		}

		if(PlayerPrefs.HasKey(racknumber + "muzzlecolorr"))
		{
			if(colorsaved(racknumber + "muzzle"))
			{
				col = new Color(PlayerPrefs.GetFloat(racknumber + "muzzlecolorr"), PlayerPrefs.GetFloat(racknumber + "muzzlecolorg"), PlayerPrefs.GetFloat(racknumber + "muzzlecolorb"),1);
				changecolor(col,"muzzle");
			}
		}

		if(PlayerPrefs.HasKey(racknumber + "buttstockcolorr"))
		{
			if(colorsaved(racknumber + "buttstock"))
			{
				col = new Color(PlayerPrefs.GetFloat(racknumber + "buttstockcolorr"), PlayerPrefs.GetFloat(racknumber + "buttstockcolorg"), PlayerPrefs.GetFloat(racknumber + "buttstockcolorb"),1);
				changecolor(col,"buttstock");
			}
		}

		if(PlayerPrefs.HasKey(racknumber + "sightscolorr"))
		{
			if(colorsaved(racknumber + "sights"))
			{
				col = new Color(PlayerPrefs.GetFloat(racknumber + "sightscolorr"), PlayerPrefs.GetFloat(racknumber + "sightscolorg"), PlayerPrefs.GetFloat(racknumber + "sightscolorb"),1);
				// Tinting the sights through changecolor also updates sightscolor.
				changecolor(col,"sights");
			}
		}
		
		if(PlayerPrefs.HasKey(racknumber + "magazinecolorr"))
		{
			if(colorsaved(racknumber + "magazine"))
			{
				col = new Color(PlayerPrefs.GetFloat(racknumber + "magazinecolorr"), PlayerPrefs.GetFloat(racknumber + "magazinecolorg"), PlayerPrefs.GetFloat(racknumber + "magazinecolorb"),1);
				changecolor(col,"magazine");
			}
		}

		if(PlayerPrefs.HasKey(racknumber + "bottomrailcolorr"))
		{
			if(colorsaved(racknumber + "bottomrail"))
			{
				col = new Color(PlayerPrefs.GetFloat(racknumber + "bottomrailcolorr"), PlayerPrefs.GetFloat(racknumber + "bottomrailcolorg"), PlayerPrefs.GetFloat(racknumber + "bottomrailcolorb"),1);
				changecolor(col,"bottomrail");
			}
		}

		if(PlayerPrefs.HasKey(racknumber + "handguardcolorr"))
		{
			if(colorsaved(racknumber + "handguard"))
			{
				col = new Color(PlayerPrefs.GetFloat(racknumber + "handguardcolorr"), PlayerPrefs.GetFloat(racknumber + "handguardcolorg"), PlayerPrefs.GetFloat(racknumber + "handguardcolorb"),1);
				changecolor(col,"handguard");
			}
		}

		if(PlayerPrefs.HasKey(racknumber + "siderailcolorr"))
		{
			if(colorsaved(racknumber + "siderail"))
			{
				col = new Color(PlayerPrefs.GetFloat(racknumber + "siderailcolorr"), PlayerPrefs.GetFloat(racknumber + "siderailcolorg"), PlayerPrefs.GetFloat(racknumber + "siderailcolorb"),1);
				changecolor(col,"siderail");
			}
		}

		if(PlayerPrefs.HasKey(racknumber + "toprailcolorr"))
		{
			if(colorsaved(racknumber + "toprail"))
			{
				col = new Color(PlayerPrefs.GetFloat(racknumber + "toprailcolorr"), PlayerPrefs.GetFloat(racknumber + "toprailcolorg"), PlayerPrefs.GetFloat(racknumber + "toprailcolorb"),1);
				// The top rail is tinted separately from the side rail, even though both took
				// their textures from one array.
				changecolor(col,"toprail");
			}
		}
		
		if(PlayerPrefs.HasKey(racknumber + "frontcolorr"))
		{
			if(colorsaved(racknumber + "front"))
			{
				col = new Color(PlayerPrefs.GetFloat(racknumber + "frontcolorr"), PlayerPrefs.GetFloat(racknumber + "frontcolorg"), PlayerPrefs.GetFloat(racknumber + "frontcolorb"),1);
				// The front part is tinted last. The order between parts does not matter here,
				// because each call writes only the renderers in its own part array.
				changecolor(col,"front");
			}
		}
		
	}

}
