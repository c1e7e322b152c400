/*
 * Builds one model out of interchangeable parts by overriding the buildmain hooks. Each part
 * category keeps all its variants as renderer arrays on main, and a variant is picked only by
 * turning renderers on and off. changingpart is the hub. Several arrays are split into blocks
 * keyed by another part's current variant: muzzle by barrel, magazine by body, and side, top and
 * bottom rails by handguard. Switching the key part therefore moves the dependent part into the
 * matching block. changecolor, changecolors and guntexture restyle renderers and record texture
 * indexes that gunsave writes to PlayerPrefs, while seperate and unseperate tween the part holders
 * apart and back under shared flags.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Holds no fields of its own. Every member works on state from main (renderer arrays, texture
/// arrays, the *save ints and saving* strings) and on inherited members such as piece, touchable,
/// the *sep holders, crosshairobj and the audio clips. Any index change in one method has to be
/// mirrored in the others, because the block layouts are hard-coded in each of them.
/// </summary>
public class sigcontrol : buildmain
{
	/// <summary>
	/// Reacts only while the selected piece is barrel. The barreladd image is shown exactly when
	/// handguard renderer 2 is enabled, which is the same condition changingpart uses to accept
	/// barrel variant 2. The image therefore appears precisely when that third barrel can be
	/// chosen.
	/// </summary>
	public override void extras()
	{
		if (piece == barrel) {
			if (main.handguardmaterial [2].GetComponent<Renderer> ().enabled == true) {
				// GameObject.Find searches by name on every call and finds only active objects. An
				// active object named barreladd carrying an Image has to be in the scene, or
				// GetComponent is called on null.
				GameObject.Find ("barreladd").GetComponent<Image> ().enabled = true;
			} else {
				GameObject.Find ("barreladd").GetComponent<Image> ().enabled = false;
			}
		}

	}



	/// <summary>
	/// Works like changecolor, but the parameter named piece shadows the inherited piece field. The
	/// branch is therefore chosen by the string passed in, not by the current selection. A string
	/// that matches none of the eleven names changes nothing. Writing through Renderer.material
	/// gives each renderer its own material instance, so tinting one part does not recolor other
	/// objects that share the same material asset.
	/// </summary>
	public override void changecolors(Color col,string piece)
	{
		// All four body renderers are tinted, not only the visible pair. A later switch between
		// body variants (renderers 0,1 versus 2,3 in changingpart) then keeps the chosen color.
		if (piece == "body") {
			main.bodymaterial [0].GetComponent<Renderer> ().material.color = col;
			main.bodymaterial [1].GetComponent<Renderer> ().material.color = col;
			main.bodymaterial [2].GetComponent<Renderer> ().material.color = col;
			main.bodymaterial [3].GetComponent<Renderer> ().material.color = col;
			
		} else if (piece == "muzzle") {
			// Fifteen muzzle renderers make three blocks of five, one block per barrel variant.
			// Hidden blocks are tinted too, so swapping the barrel keeps the muzzle color.
			main.muzzlematerial [0].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [1].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [2].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [3].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [4].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [5].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [6].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [7].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [8].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [9].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [10].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [11].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [12].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [13].GetComponent<Renderer> ().material.color = col;
			main.muzzlematerial [14].GetComponent<Renderer> ().material.color = col;
	
		} else if (piece == "buttstock") {
			// Buttstock has four mutually exclusive variants. Each one is tinted so the color
			// holds whichever variant is shown.
			main.buttstockmaterial [0].GetComponent<Renderer> ().material.color = col;
			main.buttstockmaterial [1].GetComponent<Renderer> ().material.color = col;
			main.buttstockmaterial [2].GetComponent<Renderer> ().material.color = col;
			main.buttstockmaterial [3].GetComponent<Renderer> ().material.color = col;
			
		} else if (piece == "sights") {
			// The six sight renderers are each a separate sight variant. Tinting every one means a
			// later sight swap keeps the color.
			main.sightsmaterial [0].GetComponent<Renderer> ().material.color = col;
			main.sightsmaterial [1].GetComponent<Renderer> ().material.color = col;
			main.sightsmaterial [2].GetComponent<Renderer> ().material.color = col;
			main.sightsmaterial [3].GetComponent<Renderer> ().material.color = col;
			main.sightsmaterial [4].GetComponent<Renderer> ().material.color = col;
			main.sightsmaterial [5].GetComponent<Renderer> ().material.color = col; 
			
		} else if (piece == "magazine") {
			// Six magazine renderers are three magazine variants in two body blocks (0–2 for body
			// variant 0, 3–5 for body variant 1). Both blocks are tinted.
			main.magazinematerial [0].GetComponent<Renderer> ().material.color = col;
			main.magazinematerial [1].GetComponent<Renderer> ().material.color = col;
			main.magazinematerial [2].GetComponent<Renderer> ().material.color = col;
			main.magazinematerial [3].GetComponent<Renderer> ().material.color = col;
			main.magazinematerial [4].GetComponent<Renderer> ().material.color = col;
			main.magazinematerial [5].GetComponent<Renderer> ().material.color = col;
			
		} else if (piece == "bottomrail") {
			// Fifty-two bottom-rail renderers form four blocks of thirteen, one per handguard
			// variant (starting at 0, 13, 26, 39). Every slot is tinted so accessories keep their
			// color after a handguard change moves them between blocks.
			main.bottomrailmaterial [0].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial [1].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [2].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial [3].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial [4].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial [5].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial [6].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial [7].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial [8].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial [9].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial [10].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial [11].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial [12].GetComponent<Renderer> ().material.color = col;
			main.bottomrailmaterial [13].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [14].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [15].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [16].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [17].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [18].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [19].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [20].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [21].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [22].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [23].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [24].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [25].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [26].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [27].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [28].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [29].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [30].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [31].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [32].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [33].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [34].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [35].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [36].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [37].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [38].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [39].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [40].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [41].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [42].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [43].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [44].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [45].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [46].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [47].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [48].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [49].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [50].GetComponent<Renderer>().material.color = col;
			main.bottomrailmaterial [51].GetComponent<Renderer>().material.color = col;

		} else if (piece == "handguard") {
			// Handguard renderers 0–2 have one material each. Renderer 3 carries two material
			// slots and is handled separately below.
			main.handguardmaterial [0].GetComponent<Renderer> ().material.color = col;
			main.handguardmaterial [1].GetComponent<Renderer> ().material.color = col;
			main.handguardmaterial [2].GetComponent<Renderer> ().material.color = col;
			// Renderer.materials returns the renderer's own instantiated materials, so setting
			// color on elements 0 and 1 affects only this renderer. Both slots are set so the
			// whole of that handguard variant takes the color.
			main.handguardmaterial [3].GetComponent<Renderer> ().materials[0].color = col;
			main.handguardmaterial [3].GetComponent<Renderer> ().materials[1].color = col;
	
		} else if (piece == "siderail") {
			// Twelve side-rail renderers are three variants in each of four handguard blocks
			// (index = handguard × 3 + variant).
			main.siderailmaterial [0].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [1].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [2].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [3].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [4].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [5].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [6].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [7].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [8].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [9].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [10].GetComponent<Renderer> ().material.color = col;
			main.siderailmaterial [11].GetComponent<Renderer> ().material.color = col;
		} else if (piece == "toprail") 
		{
			// Nine top-rail renderers are three variants in three blocks. Handguard variants 0 and
			// 3 share the first block, as changingpart shows.
			main.toprailmaterial [0].GetComponent<Renderer> ().material.color = col;
			main.toprailmaterial [1].GetComponent<Renderer> ().material.color = col;
			main.toprailmaterial [2].GetComponent<Renderer> ().material.color = col;
			main.toprailmaterial [3].GetComponent<Renderer> ().material.color = col;
			main.toprailmaterial [4].GetComponent<Renderer> ().material.color = col;
			main.toprailmaterial [5].GetComponent<Renderer> ().material.color = col;
			main.toprailmaterial [6].GetComponent<Renderer> ().material.color = col;
			main.toprailmaterial [7].GetComponent<Renderer> ().material.color = col;
			main.toprailmaterial [8].GetComponent<Renderer> ().material.color = col;
		} else if (piece == "barrel") 
		{
			// Three barrel renderers, one per barrel variant. Variant 2 can only be selected while
			// handguard 2 is on.
			main.barrelmaterial [0].GetComponent<Renderer> ().material.color = col;
			main.barrelmaterial [1].GetComponent<Renderer> ().material.color = col;
			main.barrelmaterial [2].GetComponent<Renderer> ().material.color = col;

		} else if (piece == "grip") 
		{
			// Grip variants use renderer pairs (0,1 and 2,3), and all four are tinted.
			main.gripmaterial [0].GetComponent<Renderer> ().material.color = col;
			main.gripmaterial [1].GetComponent<Renderer> ().material.color = col;
			main.gripmaterial [2].GetComponent<Renderer> ().material.color = col;
			main.gripmaterial [3].GetComponent<Renderer> ().material.color = col;
		}
	}

	/// <summary>
	/// Applies a color to every renderer of the currently selected category, found by comparing the
	/// inherited piece field with the inherited category fields. If piece matches none of them,
	/// nothing changes. The index lists per category match changecolors, so both methods give the
	/// same result for the same part.
	/// </summary>
	public override void changecolor(Color col)
	{
		// Body variant 0 is renderers 0 and 1, variant 1 is 2 and 3, and all four are colored.
		if(piece==body)
		{
			main.bodymaterial[0].GetComponent<Renderer>().material.color=col;
			main.bodymaterial[1].GetComponent<Renderer>().material.color=col;
			main.bodymaterial[2].GetComponent<Renderer>().material.color=col;
			main.bodymaterial[3].GetComponent<Renderer>().material.color=col;

		}

		else if(piece==muzzle)
		{
			// Covers all three barrel blocks of the muzzle array (0–4, 5–9, 10–14). A muzzle
			// carried to another block by a barrel or handguard change therefore keeps its tint.
			main.muzzlematerial[0].GetComponent<Renderer>().material.color=col;
			main.muzzlematerial[1].GetComponent<Renderer>().material.color=col;
			main.muzzlematerial[2].GetComponent<Renderer>().material.color=col;
			main.muzzlematerial[3].GetComponent<Renderer>().material.color=col;
			main.muzzlematerial[4].GetComponent<Renderer>().material.color=col;
			main.muzzlematerial[5].GetComponent<Renderer>().material.color=col;
			main.muzzlematerial[6].GetComponent<Renderer>().material.color=col;
			main.muzzlematerial[7].GetComponent<Renderer>().material.color=col;
			main.muzzlematerial[8].GetComponent<Renderer>().material.color=col;
			main.muzzlematerial[9].GetComponent<Renderer>().material.color=col;
			main.muzzlematerial[10].GetComponent<Renderer>().material.color=col;
			main.muzzlematerial[11].GetComponent<Renderer>().material.color=col;
			main.muzzlematerial[12].GetComponent<Renderer>().material.color=col;
			main.muzzlematerial[13].GetComponent<Renderer>().material.color=col;
			main.muzzlematerial[14].GetComponent<Renderer>().material.color=col;
		}

		else if(piece==buttstock)
		{
			// Buttstock variants are single renderers 0 to 3, and each one is tinted.
			main.buttstockmaterial[0].GetComponent<Renderer>().material.color=col;
			main.buttstockmaterial[1].GetComponent<Renderer>().material.color=col;
			main.buttstockmaterial[2].GetComponent<Renderer>().material.color=col;
			main.buttstockmaterial[3].GetComponent<Renderer>().material.color=col;

		}
		else if(piece==sights)
		{
			// The sight variants are tinted together, including the ones currently hidden.
			main.sightsmaterial[0].GetComponent<Renderer>().material.color=col;
			main.sightsmaterial[1].GetComponent<Renderer>().material.color=col;
			main.sightsmaterial[2].GetComponent<Renderer>().material.color=col;
			main.sightsmaterial[3].GetComponent<Renderer>().material.color=col;
			main.sightsmaterial[4].GetComponent<Renderer>().material.color=col;
			main.sightsmaterial[5].GetComponent<Renderer>().material.color=col;
		}
		else if(piece==magazine)
		{
			// Both body blocks of the magazine array are tinted (0–2 and 3–5).
			main.magazinematerial[0].GetComponent<Renderer>().material.color=col;
			main.magazinematerial[1].GetComponent<Renderer>().material.color=col;
			main.magazinematerial[2].GetComponent<Renderer>().material.color=col;
			main.magazinematerial[3].GetComponent<Renderer>().material.color=col;
			main.magazinematerial[4].GetComponent<Renderer>().material.color=col;
			main.magazinematerial[5].GetComponent<Renderer>().material.color=col;
		}
		else if(piece==bottomrail)
		{
			// Colors the full 52-slot array across all four handguard blocks. The rail layout
			// stays consistent whatever handguard is shown.
			main.bottomrailmaterial[0].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[1].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[2].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[3].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[4].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[5].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[6].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[7].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[8].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[9].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[10].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[11].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[12].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[13].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[14].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[15].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[16].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[17].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[18].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[19].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[20].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[21].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[22].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[23].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[24].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[25].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[26].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[27].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[28].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[29].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[30].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[31].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[32].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[33].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[34].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[35].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[36].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[37].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[38].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[39].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[40].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[41].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[42].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[43].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[44].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[45].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[46].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[47].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[48].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[49].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[50].GetComponent<Renderer>().material.color=col;
			main.bottomrailmaterial[51].GetComponent<Renderer>().material.color=col;
		
		}
		else if(piece==handguard)
		{
			// Handguard 3 again needs both of its material slots set, because .material would only
			// reach the first one.
			main.handguardmaterial[0].GetComponent<Renderer>().material.color=col;
			main.handguardmaterial[1].GetComponent<Renderer>().material.color=col;
			main.handguardmaterial[2].GetComponent<Renderer>().material.color=col;
			main.handguardmaterial[3].GetComponent<Renderer>().materials[0].color=col;
			main.handguardmaterial[3].GetComponent<Renderer>().materials[1].color=col;
		}

		else if(piece==grip)
		{
			// Grip renderers are paired per variant, and both pairs are tinted.
			main.gripmaterial[0].GetComponent<Renderer>().material.color=col;
			main.gripmaterial[1].GetComponent<Renderer>().material.color=col;
			main.gripmaterial[2].GetComponent<Renderer>().material.color=col;
			main.gripmaterial[3].GetComponent<Renderer>().material.color=col;
		}

		else if(piece==siderail)
		{
			// All four handguard blocks of side-rail variants are tinted.
			main.siderailmaterial[0].GetComponent<Renderer>().material.color=col;
			main.siderailmaterial[1].GetComponent<Renderer>().material.color=col;
			main.siderailmaterial[2].GetComponent<Renderer>().material.color=col;
			main.siderailmaterial[3].GetComponent<Renderer>().material.color=col;
			main.siderailmaterial[4].GetComponent<Renderer>().material.color=col;
			main.siderailmaterial[5].GetComponent<Renderer>().material.color=col;
			main.siderailmaterial[6].GetComponent<Renderer>().material.color=col;
			main.siderailmaterial[7].GetComponent<Renderer>().material.color=col;
			main.siderailmaterial[8].GetComponent<Renderer>().material.color=col;
			main.siderailmaterial[9].GetComponent<Renderer>().material.color=col;
			main.siderailmaterial[10].GetComponent<Renderer>().material.color=col;
			main.siderailmaterial[11].GetComponent<Renderer>().material.color=col;
		}
		else if (piece == toprail) 
		{
			// All nine top-rail renderers are tinted, covering the three handguard blocks.
			main.toprailmaterial [0].GetComponent<Renderer> ().material.color = col;
			main.toprailmaterial [1].GetComponent<Renderer> ().material.color = col;
			main.toprailmaterial [2].GetComponent<Renderer> ().material.color = col;
			main.toprailmaterial [3].GetComponent<Renderer> ().material.color = col;
			main.toprailmaterial [4].GetComponent<Renderer> ().material.color = col;
			main.toprailmaterial [5].GetComponent<Renderer> ().material.color = col;
			main.toprailmaterial [6].GetComponent<Renderer> ().material.color = col;
			main.toprailmaterial [7].GetComponent<Renderer> ().material.color = col;
			main.toprailmaterial [8].GetComponent<Renderer> ().material.color = col;
		}
		else if (piece == barrel) 
		{
			// All three barrel variants are tinted, so switching barrels keeps the color.
			main.barrelmaterial [0].GetComponent<Renderer> ().material.color = col;
			main.barrelmaterial [1].GetComponent<Renderer> ().material.color = col;
			main.barrelmaterial [2].GetComponent<Renderer> ().material.color = col;

		}
		else if (piece == grip) 
		{
			main.gripmaterial [0].GetComponent<Renderer> ().material.color = col;
			main.gripmaterial [1].GetComponent<Renderer> ().material.color = col;
			main.gripmaterial [2].GetComponent<Renderer> ().material.color = col;
			main.gripmaterial [3].GetComponent<Renderer> ().material.color = col;
		}
	}

	/// <summary>
	/// Coroutine that pulls the part holders apart for an exploded view. It has to be run with
	/// StartCoroutine for the trailing wait to take effect. The two guards let at most one
	/// separation or reunion run at a time and keep it from repeating a state already reached.
	/// </summary>
	public override IEnumerator seperate()
	{
		// seperateprocess is shared with unseperate. While either one is animating, both return
		// immediately, so taps during the 0.6 s transition are ignored.
		if (seperateprocess == true)
		{
			yield break;
		}
		// Separating again while already apart would restart the tweens toward the same targets.
		// The method exits instead.
		if (seperated == true)
		{
            yield break;
        }
		
		// Both flags flip before any tween starts. A second call on the same frame then sees the
		// new state and backs out.
		seperated = true;
		seperateprocess = true;
		// DOTween moves the panel's anchored position to x 700 and the wheel down by 30 local
		// units, each over 0.5 s. Disabling wheelarea keeps the wheel inactive while parts are
		// spread out.
		panelseperator.DOAnchorPos (new Vector2 (700F, 0F), 0.5F);
		mainwheel.transform.DOLocalMoveY(-30f,0.5f);
		wheelarea.enabled = false;	
		// Each holder is moved in local space over 0.5 s with easeInOutCirc. Most move along one
		// axis: buttstock back on z, grip, magazine and bottom rail down on y, sights and top rail
		// up.
		iTween.MoveTo(buttstocksep,iTween.Hash("x",0f, "y",0f, "z",-0.5F,"time",0.5F,"easetype","easeInOutCirc","islocal",true));
		iTween.MoveTo(gripsep,iTween.Hash("x",0f, "y",-0.5f, "z",0F,"time",0.5F,"easetype","easeInOutCirc","islocal",true));
		iTween.MoveTo(magazinesep,iTween.Hash("x",0f, "y",-1.4f, "z",0F,"time",0.5F,"easetype","easeInOutCirc","islocal",true));
		iTween.MoveTo(sightssep,iTween.Hash("x",0f, "y",0.6f, "z",0F,"time",0.5F,"easetype","easeInOutCirc","islocal",true));
		iTween.MoveTo(barrelsep,iTween.Hash("x",0f, "y",1.1f, "z",0F,"time",0.5F,"easetype","easeInOutCirc","islocal",true));
		// The muzzle rises by the same 1.1 as the barrel and also moves 0.6 forward on z, so it
		// stays level with the lifted barrel and ahead of it.
		iTween.MoveTo(muzzlesep,iTween.Hash("x",0f, "y",1.1f, "z",0.6f,"time",0.5F,"easetype","easeInOutCirc","islocal",true));
		iTween.MoveTo(handguardsep,iTween.Hash("x",0f, "y",0f, "z",0.5f,"time",0.5F,"easetype","easeInOutCirc","islocal",true));
		iTween.MoveTo(bottomrailsep,iTween.Hash("x",0f, "y",-0.8f, "z",0F,"time",0.5F,"easetype","easeInOutCirc","islocal",true));
		// The side rail is the only holder moved along x, sliding 0.5 sideways.
		iTween.MoveTo(siderailsep,iTween.Hash("x",0.5f, "y",0f, "z",0F,"time",0.5F,"easetype","easeInOutCirc","islocal",true));
		iTween.MoveTo(toprailsep,iTween.Hash("x",0f, "y",1.4f, "z",0F,"time",0.5F,"easetype","easeInOutCirc","islocal",true));

		// PlayOneShot layers the clip over whatever this AudioSource is already playing, so the
		// separation sound starts together with the tweens.
		GetComponent<AudioSource>().PlayOneShot(pinchout);
		// 0.6 s is longer than the 0.5 s tweens. The busy flag is cleared only after every motion
		// has finished.
		yield return new WaitForSeconds(0.6F);
		seperateprocess = false; 
	}


	/// <summary>
	/// Reverses seperate. The assembled layout is each holder at its local origin, so every iTween
	/// target here is (0,0,0). The same two guards and flags make it a no-op while busy or when
	/// already assembled.
	/// </summary>
	public override IEnumerator unseperate ()
	{
		if (seperateprocess == true)
		{
			yield break;
		}
		// Nothing to rejoin if the parts were never separated.
		if (seperated == false)
		{
			yield break;
		}

		// As in seperate, the state flag changes before the tweens, so overlapping calls see the
		// target state at once.
		seperated = false;
		seperateprocess = true;
		// The panel returns to anchor (0,0) and the wheel to local y 0, undoing the 700 and −30
		// offsets from seperate. wheelarea is enabled again.
		panelseperator.DOAnchorPos (new Vector2 (0F, 0F), 0.5F);
		mainwheel.transform.DOLocalMoveY(0f,0.5f);
		wheelarea.enabled = true;
		// All ten holders are sent back to local (0,0,0) over the same 0.5 s and easing as the
		// separation.
		iTween.MoveTo(buttstocksep,iTween.Hash("x",0f, "y",0f, "z",0f,"time",0.5F,"easetype","easeInOutCirc","islocal",true));
		iTween.MoveTo(gripsep,iTween.Hash("x",0f, "y",0f, "z",0F,"time",0.5F,"easetype","easeInOutCirc","islocal",true));
		iTween.MoveTo(magazinesep,iTween.Hash("x",0f, "y",0f, "z",0F,"time",0.5F,"easetype","easeInOutCirc","islocal",true));
		iTween.MoveTo(sightssep,iTween.Hash("x",0f, "y",0f, "z",0F,"time",0.5F,"easetype","easeInOutCirc","islocal",true));
		iTween.MoveTo(barrelsep,iTween.Hash("x",0f, "y",0f, "z",0F,"time",0.5F,"easetype","easeInOutCirc","islocal",true));
		iTween.MoveTo(muzzlesep,iTween.Hash("x",0f, "y",0f, "z",0f,"time",0.5F,"easetype","easeInOutCirc","islocal",true));
		iTween.MoveTo(handguardsep,iTween.Hash("x",0f, "y",0f, "z",0f,"time",0.5F,"easetype","easeInOutCirc","islocal",true));
		iTween.MoveTo(bottomrailsep,iTween.Hash("x",0f, "y",0f, "z",0F,"time",0.5F,"easetype","easeInOutCirc","islocal",true));
		iTween.MoveTo(siderailsep,iTween.Hash("x",0f, "y",0f, "z",0F,"time",0.5F,"easetype","easeInOutCirc","islocal",true));
		iTween.MoveTo(toprailsep,iTween.Hash("x",0f, "y",0f, "z",0f,"time",0.5F,"easetype","easeInOutCirc","islocal",true));
	

		// Unlike seperate, the sound waits until the 0.6 s delay ends, so the closing clip plays
		// as the parts settle.
		yield return new WaitForSeconds(0.6F);
		// The busy flag is cleared only after the clip starts, ending the transition window.
		GetComponent<AudioSource>().PlayOneShot(pinchin);
		seperateprocess = false; 
	}

	/// <summary>
	/// Saves the current build to PlayerPrefs and then calls register.ins.loadlevel(2). For each
	/// part it stores the texture index held in main's *save fields, and a string with one digit
	/// per renderer: 1 if enabled, 0 otherwise. It also stores style, colornumber, a color per part
	/// through the inherited savecolor, and main.gunname. Every index-0 renderer used for colors
	/// must exist, or the later lines throw.
	/// </summary>
	public override void gunsave()
	{
		// These strings are built by appending below, so they are emptied first. Otherwise digits
		// from an earlier save would be kept in front.
		main.savingmuzzle = string.Empty;
		main.savingbuttstock = string.Empty;
		main.savinghandguard = string.Empty;
		main.savingmagazine = string.Empty;
		main.savingbottomrail = string.Empty;
		main.savingsights = string.Empty;
		main.savingsiderail = string.Empty;
		main.savingtoprail = string.Empty;
		main.savingbarrel = string.Empty;
		main.savinggrip = string.Empty;
	
		// 54 passes cover the longest array (bottomrail, 52). Each part's guard i < Length stops
		// its string at its own array size, so a string's length equals that part's renderer
		// count.
		for (int i = 0; i < 54; i++) {
			
			// The eleven texture indexes, style and colornumber go under fixed keys. The values do
			// not depend on i, so the writes inside the first five passes all store the same
			// numbers.
			if (i < 5) {
				PlayerPrefs.SetInt ("muzzlematerial", main.muzzlesave);
				PlayerPrefs.SetInt ("bodymaterial", main.bodysave);
				PlayerPrefs.SetInt ("buttstockmaterial", main.buttstocksave);
				PlayerPrefs.SetInt ("handguardmaterial", main.handguardsave);
				PlayerPrefs.SetInt ("magazinematerial", main.magazinesave);
				PlayerPrefs.SetInt ("bottomrailmaterial", main.bottomrailsave);
				PlayerPrefs.SetInt ("sightsmaterial", main.sightssave);
				PlayerPrefs.SetInt ("siderailmaterial", main.siderailsave);
				PlayerPrefs.SetInt ("toprailmaterial", main.toprailsave);
				PlayerPrefs.SetInt ("barrelmaterial", main.barrelsave);
				PlayerPrefs.SetInt ("gripmaterial", main.gripsave);
				PlayerPrefs.SetInt ("style", style);
				PlayerPrefs.SetInt ("color", colornumber);
			}
			// Builds one character per renderer, in array order. For example, body variant 1
			// (renderers 2 and 3 enabled) gives "0011".
			if (i < main.bodymaterial.Length) {
				if (main.bodymaterial [i].GetComponent<Renderer> ().enabled)
				{
					main.savenumber = 1;
					// main.savenumber is only scratch space. Concatenating string.Empty, the
					// string so far and an int appends the digit's text.
					main.savingbody = string.Empty + main.savingbody + main.savenumber;
				}else{
					main.savenumber = 0;
					main.savingbody = string.Empty + main.savingbody + main.savenumber;
				}
			}
			// Muzzle digits follow the three barrel blocks of five. Muzzle variant 3 on barrel 1
			// (renderer 8) gives 0000000010000000 minus one digit, that is fifteen characters with
			// a 1 in position 8.
			if(i < main.muzzlematerial.Length)
			{
				if (main.muzzlematerial [i].GetComponent<Renderer> ().enabled)
				{
					main.savenumber = 1;
					main.savingmuzzle = string.Empty + main.savingmuzzle + main.savenumber;
				}else{
					main.savenumber = 0;
					main.savingmuzzle = string.Empty + main.savingmuzzle + main.savenumber;
				}
			}
			if(i < main.buttstockmaterial.Length)
			{
				// From here on, a missing (null) slot is written as 0 instead of being
				// dereferenced. Body and muzzle have no such check and need every slot filled.
				if (main.buttstockmaterial[i] != null && main.buttstockmaterial [i].GetComponent<Renderer> ().enabled)
				{
					main.savenumber = 1;
					main.savingbuttstock = string.Empty + main.savingbuttstock + main.savenumber;
				}else{
					main.savenumber = 0;
					main.savingbuttstock = string.Empty + main.savingbuttstock + main.savenumber;
				}
			}
			if(i < main.handguardmaterial.Length)
			{
				if (main.handguardmaterial[i] != null && main.handguardmaterial [i].GetComponent<Renderer> ().enabled)
				{
					main.savenumber = 1;
					main.savinghandguard = string.Empty + main.savinghandguard + main.savenumber;
				}else{
					main.savenumber = 0;
					main.savinghandguard = string.Empty + main.savinghandguard + main.savenumber;
				}
			}
			if(i < main.magazinematerial.Length)
			{
				if (main.magazinematerial[i] != null && main.magazinematerial [i].GetComponent<Renderer> ().enabled)
				{
					main.savenumber = 1;
					main.savingmagazine = string.Empty + main.savingmagazine + main.savenumber;
				}else{
					main.savenumber = 0;
					main.savingmagazine = string.Empty + main.savingmagazine + main.savenumber;
				}
			}
			// For bottomrail, handguard 1 with rail option 3 enables slots 20–23. The 52-character
			// string then has 1s at positions 20 to 23 and 0s everywhere else.
			if(i < main.bottomrailmaterial.Length)
			{
				if (main.bottomrailmaterial[i] != null && main.bottomrailmaterial [i].GetComponent<Renderer> ().enabled)
				{
					main.savenumber = 1;
					main.savingbottomrail = string.Empty + main.savingbottomrail + main.savenumber;
				}else{
					main.savenumber = 0;
					main.savingbottomrail = string.Empty + main.savingbottomrail + main.savenumber;
				}
			}
			if(i < main.sightsmaterial.Length)
			{
				if (main.sightsmaterial[i] != null && main.sightsmaterial [i].GetComponent<Renderer> ().enabled)
				{
					main.savenumber = 1;
					main.savingsights = string.Empty + main.savingsights + main.savenumber;
				}else{
					main.savenumber = 0;
					main.savingsights = string.Empty + main.savingsights + main.savenumber;
				}
			}
			if(i < main.siderailmaterial.Length)
			{
				if (main.siderailmaterial[i] != null && main.siderailmaterial [i].GetComponent<Renderer> ().enabled)
				{
					main.savenumber = 1;
					main.savingsiderail = string.Empty + main.savingsiderail + main.savenumber;
				}else{
					main.savenumber = 0;
					main.savingsiderail = string.Empty + main.savingsiderail + main.savenumber;
				}
			}
			if(i < main.toprailmaterial.Length)
			{
				if (main.toprailmaterial[i] != null && main.toprailmaterial [i].GetComponent<Renderer> ().enabled)
				{
					main.savenumber = 1;
					main.savingtoprail = string.Empty + main.savingtoprail + main.savenumber;
				}else{
					main.savenumber = 0;
					main.savingtoprail = string.Empty + main.savingtoprail + main.savenumber;
				}
			}
			if(i < main.gripmaterial.Length)
			{
				if (main.gripmaterial[i] != null && main.gripmaterial [i].GetComponent<Renderer> ().enabled)
				{
					main.savenumber = 1;
					main.savinggrip = string.Empty + main.savinggrip + main.savenumber;
				}else{
					main.savenumber = 0;
					main.savinggrip = string.Empty + main.savinggrip + main.savenumber;
				}
			}
			if(i < main.barrelmaterial.Length)
			{
				if (main.barrelmaterial[i] != null && main.barrelmaterial [i].GetComponent<Renderer> ().enabled)
				{
					main.savenumber = 1;
					main.savingbarrel = string.Empty + main.savingbarrel + main.savenumber;
				}else{
					main.savenumber = 0;
					main.savingbarrel = string.Empty + main.savingbarrel + main.savenumber;
				}
			}
		}
		// The digit strings are saved under each part name plus "materialon". The texture indexes
		// use the same name plus "material", so a loader can pair the two.
		PlayerPrefs.SetString ("bodymaterialon", main.savingbody); 	
		PlayerPrefs.SetString ("muzzlematerialon",main.savingmuzzle);
		PlayerPrefs.SetString ("buttstockmaterialon",main.savingbuttstock);
		PlayerPrefs.SetString ("handguardmaterialon",main.savinghandguard);
		PlayerPrefs.SetString ("magazinematerialon",main.savingmagazine);
		PlayerPrefs.SetString ("bottomrailmaterialon",main.savingbottomrail);
		PlayerPrefs.SetString ("sightsmaterialon",main.savingsights);
		PlayerPrefs.SetString ("siderailmaterialon",main.savingsiderail);
		PlayerPrefs.SetString ("toprailmaterialon",main.savingtoprail);
		PlayerPrefs.SetString ("barrelmaterialon",main.savingbarrel);
		PlayerPrefs.SetString ("gripmaterialon",main.savinggrip);	
		// Each part's color is read from renderer 0 only. Both color methods give every renderer
		// of a part the same color, so slot 0 stands for the part.
		savecolor ("body", main.bodymaterial [0].GetComponent<Renderer> ().material.color);
		savecolor ("muzzle", main.muzzlematerial [0].GetComponent<Renderer> ().material.color);
		// Handguard renderer 0 also stands in for renderer 3's two material slots, which the color
		// methods set to the same value.
		savecolor ("handguard", main.handguardmaterial [0].GetComponent<Renderer> ().material.color);
		savecolor ("magazine", main.magazinematerial [0].GetComponent<Renderer> ().material.color);
		savecolor ("bottomrail", main.bottomrailmaterial [0].GetComponent<Renderer> ().material.color);
		savecolor ("sights", main.sightsmaterial [0].GetComponent<Renderer> ().material.color);
		savecolor ("siderail", main.siderailmaterial [0].GetComponent<Renderer> ().material.color);
		savecolor ("toprail", main.toprailmaterial [0].GetComponent<Renderer> ().material.color);
		savecolor ("barrel", main.barrelmaterial [0].GetComponent<Renderer> ().material.color);
		savecolor ("grip", main.gripmaterial [0].GetComponent<Renderer> ().material.color);
		savecolor ("buttstock", main.buttstockmaterial [0].GetComponent<Renderer> ().material.color);
		// main.gunname is stored under gunnumber alongside the part data.
		PlayerPrefs.SetString ("gunnumber", main.gunname);	
		// Called last, after every PlayerPrefs write, so the level load starts with the full build
		// already saved.
		register.ins.loadlevel(2);		
	}

	/// <summary>
	/// Hides every renderer of the selected part when it is sights, toprail, bottomrail, siderail
	/// or buttstock. Any other piece gets only the sound. After removal no variant of that part is
	/// visible, and gunsave records it as all zeros, for example "000000" for sights. A later
	/// changingpart call for that piece enables a variant again.
	/// </summary>
	public override void removingpart()
	{
		// The remove clip plays even when the selected piece is not one of the removable ones.
		GetComponent<AudioSource>().PlayOneShot(remove);
		if (piece == sights) {
			for (int i = 0; i < main.sightsmaterial.Length; i++) {
				main.sightsmaterial [i].GetComponent<Renderer> ().enabled = false;
			}
		} else if (piece == toprail) {
			for (int i = 0; i < main.toprailmaterial.Length; i++) {
				main.toprailmaterial [i].GetComponent<Renderer> ().enabled = false;
			}
		} else if (piece == bottomrail) {
			for (int i = 0; i < main.bottomrailmaterial.Length; i++) {
				main.bottomrailmaterial [i].GetComponent<Renderer> ().enabled = false;
			}
		} else if (piece == siderail) {
			for (int i = 0; i < main.siderailmaterial.Length; i++) {
				main.siderailmaterial [i].GetComponent<Renderer> ().enabled = false;
			}
		} else if (piece == buttstock) {
			for (int i = 0; i < main.buttstockmaterial.Length; i++) {
				main.buttstockmaterial [i].GetComponent<Renderer> ().enabled = false;
			}
		}
	}

	/// <summary>
	/// Switches the selected part to variant val by enabling its renderer or renderer group and
	/// disabling the rest of that array. Where another part's array depends on this one, the
	/// dependent part is moved into the matching block. The touchable flag gates most branches, but
	/// the handguard and magazine branches ignore it. A val with no branch changes no renderers,
	/// though the crosshair is still hidden.
	/// </summary>
	public override void changingpart(int val)
	{
		// The crosshair is hidden up front for every call. Only sight variants 0–2 turn it back
		// on, so changing any other part hides it.
		crosshairobj.SetActive(false);
		// Body variant 0 shows renderers 0,1 and variant 1 shows 2,3. The magazine array is split
		// by body, so the active magazine moves to the same position in the other block.
		if(piece == body)
		{
			// Moving to body 0 maps magazines 3→0, 4→1 and 5→2, keeping the chosen magazine type
			// while switching to the block for this body.
			if(val==0 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.bodymaterial[0].GetComponent<Renderer>().enabled=true;
				main.bodymaterial[1].GetComponent<Renderer>().enabled=true;
				main.bodymaterial[2].GetComponent<Renderer>().enabled=false;
				main.bodymaterial[3].GetComponent<Renderer>().enabled=false;
				// The else-if chain assumes at most one magazine renderer is enabled. Only the
				// first match found is moved.
				if(main.magazinematerial[3].GetComponent<Renderer>().enabled==true)
				{
					main.magazinematerial[0].GetComponent<Renderer>().enabled=true;
					main.magazinematerial[3].GetComponent<Renderer>().enabled=false;
				}
                else if (main.magazinematerial[4].GetComponent<Renderer>().enabled == true)
                {
                    main.magazinematerial[1].GetComponent<Renderer>().enabled = true;
                    main.magazinematerial[4].GetComponent<Renderer>().enabled = false;
                }
                else if (main.magazinematerial[5].GetComponent<Renderer>().enabled == true)
                {
                    main.magazinematerial[2].GetComponent<Renderer>().enabled = true;
                    main.magazinematerial[5].GetComponent<Renderer>().enabled = false;
                }
			}
			// The reverse mapping for body 1: magazines 0→3, 1→4 and 2→5.
			if(val==1 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.bodymaterial[0].GetComponent<Renderer>().enabled=false;
				main.bodymaterial[1].GetComponent<Renderer>().enabled=false;
				main.bodymaterial[2].GetComponent<Renderer>().enabled=true;
				main.bodymaterial[3].GetComponent<Renderer>().enabled=true;
				if(main.magazinematerial[0].GetComponent<Renderer>().enabled==true)
				{
					main.magazinematerial[3].GetComponent<Renderer>().enabled=true;
					main.magazinematerial[0].GetComponent<Renderer>().enabled=false;
				}
                else if (main.magazinematerial[1].GetComponent<Renderer>().enabled == true)
                {
                    main.magazinematerial[4].GetComponent<Renderer>().enabled = true;
                    main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
                }
                else if (main.magazinematerial[2].GetComponent<Renderer>().enabled == true)
                {
                    main.magazinematerial[5].GetComponent<Renderer>().enabled = true;
                    main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
                }
			}
		}
		// Muzzle renderer index = barrel variant × 5 + muzzle variant. For example, val 3 with
		// barrel 1 enabled gives 1 × 5 + 3 = 8.
		if(piece == muzzle)
		{
			// Every muzzle renderer is disabled first, so exactly one remains on afterward,
			// provided a barrel renderer is enabled.
			if(val==0 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				for(int i = 0; i < main.muzzlematerial.Length;i++)
				{
					main.muzzlematerial[i].GetComponent<Renderer>().enabled=false;
				}
				// The first enabled barrel decides the block. If none of the three barrels is
				// enabled, every muzzle stays hidden.
				if(main.barrelmaterial[0].GetComponent<Renderer>().enabled==true)
					main.muzzlematerial[0].GetComponent<Renderer>().enabled=true;
				else if(main.barrelmaterial[1].GetComponent<Renderer>().enabled==true)
					main.muzzlematerial[5].GetComponent<Renderer>().enabled=true;
				else if(main.barrelmaterial[2].GetComponent<Renderer>().enabled==true)
					main.muzzlematerial[10].GetComponent<Renderer>().enabled=true;
			}
			if(val==1 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				for(int i = 0; i < main.muzzlematerial.Length;i++)
				{
					main.muzzlematerial[i].GetComponent<Renderer>().enabled=false;
				}
				if(main.barrelmaterial[0].GetComponent<Renderer>().enabled==true)
					main.muzzlematerial[1].GetComponent<Renderer>().enabled=true;
				else if(main.barrelmaterial[1].GetComponent<Renderer>().enabled==true)
					main.muzzlematerial[6].GetComponent<Renderer>().enabled=true;
				else if(main.barrelmaterial[2].GetComponent<Renderer>().enabled==true)
					main.muzzlematerial[11].GetComponent<Renderer>().enabled=true;
			}
			if(val==2 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				for(int i = 0; i < main.muzzlematerial.Length;i++)
				{
					main.muzzlematerial[i].GetComponent<Renderer>().enabled=false;
				}
				if(main.barrelmaterial[0].GetComponent<Renderer>().enabled==true)
					main.muzzlematerial[2].GetComponent<Renderer>().enabled=true;
				else if(main.barrelmaterial[1].GetComponent<Renderer>().enabled==true)
					main.muzzlematerial[7].GetComponent<Renderer>().enabled=true;
				else if(main.barrelmaterial[2].GetComponent<Renderer>().enabled==true)
					main.muzzlematerial[12].GetComponent<Renderer>().enabled=true;
			}
			if(val==3 && touchable)
			{
				
				GetComponent<AudioSource>().PlayOneShot(equip3);
				for(int i = 0; i < main.muzzlematerial.Length;i++)
				{
					main.muzzlematerial[i].GetComponent<Renderer>().enabled=false;
				}
				if(main.barrelmaterial[0].GetComponent<Renderer>().enabled==true)
					main.muzzlematerial[3].GetComponent<Renderer>().enabled=true;
				else if(main.barrelmaterial[1].GetComponent<Renderer>().enabled==true)
					main.muzzlematerial[8].GetComponent<Renderer>().enabled=true;
				else if(main.barrelmaterial[2].GetComponent<Renderer>().enabled==true)
					main.muzzlematerial[13].GetComponent<Renderer>().enabled=true;
			}
			if(val==4 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				for(int i = 0; i < main.muzzlematerial.Length;i++)
				{
					main.muzzlematerial[i].GetComponent<Renderer>().enabled=false;
				}
				// Muzzle variant 4 takes the last slot of each barrel block: 4, 9 or 14.
				if(main.barrelmaterial[0].GetComponent<Renderer>().enabled==true)
					main.muzzlematerial[4].GetComponent<Renderer>().enabled=true;
				else if(main.barrelmaterial[1].GetComponent<Renderer>().enabled==true)
					main.muzzlematerial[9].GetComponent<Renderer>().enabled=true;
				else if(main.barrelmaterial[2].GetComponent<Renderer>().enabled==true)
					main.muzzlematerial[14].GetComponent<Renderer>().enabled=true;
			}
			
		}
		// Sight values do not map to renderers in order: val 0→1, 1→3, 2→2, 3→0, 4→4, 5→5. Each
		// case enables exactly one of the six.
		if(piece == sights)
		{
			if(val==0 && touchable)
			{
				// Sight variants 0–2 switch the crosshair back on after the hide at the top of the
				// method. Variants 3–5 leave it off.
				crosshairobj.SetActive(true);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled=false;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled=true;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled=false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled=false;
				main.sightsmaterial[4].GetComponent<Renderer>().enabled=false;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled=false;
				
			}
			if(val==1 && touchable)
			{
				crosshairobj.SetActive(true);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled=false;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled=false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled=false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled=true;
				main.sightsmaterial[4].GetComponent<Renderer>().enabled=false;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled=false;
			}
			if(val==2 && touchable)
			{
				crosshairobj.SetActive(true);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled=false;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled=false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled=true;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled=false;
				main.sightsmaterial[4].GetComponent<Renderer>().enabled=false;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled=false;
			}
			// val 3 shows renderer 0 and keeps the crosshair hidden.
			if(val==3 && touchable)
			{
				crosshairobj.SetActive(false);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled=true;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled=false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled=false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled=false;
				main.sightsmaterial[4].GetComponent<Renderer>().enabled=false;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled=false;
				
			}
			// Renderer 4 gets sigscopetextures in guntexture, while renderers 0–3 share
			// sightstextures.
			if(val==4 && touchable)
			{
				crosshairobj.SetActive(false);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled=false;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled=false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled=false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled=false;
				main.sightsmaterial[4].GetComponent<Renderer>().enabled=true;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled=false;
			}
			// Renderer 5 is the sight given thermaltextures in guntexture.
			if(val==5 && touchable)
			{
				crosshairobj.SetActive(false);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled=false;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled=false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled=false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled=false;
				main.sightsmaterial[4].GetComponent<Renderer>().enabled=false;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled=true;
			}
		}
		// Buttstock variants are single renderers, so val picks renderer val and the other three
		// are disabled.
		if(piece == buttstock)
		{
			if(val==0 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled=true;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled=false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled=false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled=false;
			}
			if(val==1 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled=false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled=true;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled=false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled=false;
			}
			if(val==2 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled=false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled=false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled=true;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled=false;
			}
			if(val==3 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled=false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled=false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled=false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled=true;
			}
	
		}
		// Each handguard owns a block of 13 bottom-rail slots starting at handguard × 13. Within a
		// block, val 6→slot 0, 1→1, 0→2, 5→3, 2→slots 4–6, 3→slots 7–10 and 4→slots 11–12. For
		// example, val 3 with handguard 2 enables 33–36.
		if(piece == bottomrail)
		{
			// The whole array is cleared first, so leftovers from any block or option disappear
			// before the new slot is enabled.
			if(val==0 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				for(int i =0; i < main.bottomrailmaterial.Length;i++)
				{
					main.bottomrailmaterial[i].GetComponent<Renderer>().enabled=false;
				}
				// The first enabled handguard renderer picks the block. With no handguard renderer
				// enabled, the rail stays fully hidden.
				if(main.handguardmaterial[0].GetComponent<Renderer>().enabled==true)
					main.bottomrailmaterial[2].GetComponent<Renderer>().enabled=true;
				else if(main.handguardmaterial[1].GetComponent<Renderer>().enabled==true)
					main.bottomrailmaterial[15].GetComponent<Renderer>().enabled=true;
				else if(main.handguardmaterial[2].GetComponent<Renderer>().enabled==true)
					main.bottomrailmaterial[28].GetComponent<Renderer>().enabled=true;
				else if(main.handguardmaterial[3].GetComponent<Renderer>().enabled==true)
					main.bottomrailmaterial[41].GetComponent<Renderer>().enabled=true;
			}
			// Option 1 is slot 1 of each block: 1, 14, 27 or 40.
			if(val==1 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				for(int i =0; i < main.bottomrailmaterial.Length;i++)
				{
					main.bottomrailmaterial[i].GetComponent<Renderer>().enabled=false;
				}
				if(main.handguardmaterial[0].GetComponent<Renderer>().enabled==true)
					main.bottomrailmaterial[1].GetComponent<Renderer>().enabled=true;
				else if(main.handguardmaterial[1].GetComponent<Renderer>().enabled==true)
					main.bottomrailmaterial[14].GetComponent<Renderer>().enabled=true;
				else if(main.handguardmaterial[2].GetComponent<Renderer>().enabled==true)
					main.bottomrailmaterial[27].GetComponent<Renderer>().enabled=true;
				else if(main.handguardmaterial[3].GetComponent<Renderer>().enabled==true)
					main.bottomrailmaterial[40].GetComponent<Renderer>().enabled=true;
			}
			// Option 2 is a three-renderer group at slots 4–6 of the block, and all three are
			// enabled together.
			if(val==2 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				for(int i =0; i < main.bottomrailmaterial.Length;i++)
				{
					main.bottomrailmaterial[i].GetComponent<Renderer>().enabled=false;
				}
				// The handguard 0 block starts at 0, so the group is 4, 5 and 6. Handguard 1 adds
				// 13 to give 17–19.
				if(main.handguardmaterial[0].GetComponent<Renderer>().enabled==true)
				{
					main.bottomrailmaterial[4].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[5].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[6].GetComponent<Renderer>().enabled=true;
				}
				else if(main.handguardmaterial[1].GetComponent<Renderer>().enabled==true)
				{main.bottomrailmaterial[17].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[18].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[19].GetComponent<Renderer>().enabled=true;
				}
				else if(main.handguardmaterial[2].GetComponent<Renderer>().enabled==true)
				{	main.bottomrailmaterial[30].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[31].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[32].GetComponent<Renderer>().enabled=true;
				}
				else if(main.handguardmaterial[3].GetComponent<Renderer>().enabled==true)
				{
					main.bottomrailmaterial[43].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[44].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[45].GetComponent<Renderer>().enabled=true;
				}
				
			}
			// Option 3 is the largest group, four renderers at slots 7–10 of the block.
			if(val==3 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				for(int i =0; i < main.bottomrailmaterial.Length;i++)
				{
					main.bottomrailmaterial[i].GetComponent<Renderer>().enabled=false;
				}
				if(main.handguardmaterial[0].GetComponent<Renderer>().enabled==true)
				{
					main.bottomrailmaterial[7].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[8].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[9].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[10].GetComponent<Renderer>().enabled=true;
				}
				else if(main.handguardmaterial[1].GetComponent<Renderer>().enabled==true)
				{
					main.bottomrailmaterial[20].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[21].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[22].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[23].GetComponent<Renderer>().enabled=true;
				}
				else if(main.handguardmaterial[2].GetComponent<Renderer>().enabled==true)
				{
					main.bottomrailmaterial[33].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[34].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[35].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[36].GetComponent<Renderer>().enabled=true;
				}
				else if(main.handguardmaterial[3].GetComponent<Renderer>().enabled==true)
				{
					main.bottomrailmaterial[46].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[47].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[48].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[49].GetComponent<Renderer>().enabled=true;
				}
				
			}
			// Option 4 is the two-renderer group at slots 11–12: 11–12, 24–25, 37–38 or 50–51.
			if(val==4 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				for(int i =0; i < main.bottomrailmaterial.Length;i++)
				{
					main.bottomrailmaterial[i].GetComponent<Renderer>().enabled=false;
				}
				if(main.handguardmaterial[0].GetComponent<Renderer>().enabled==true)
				{
					main.bottomrailmaterial[11].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[12].GetComponent<Renderer>().enabled=true;
				}
				else if(main.handguardmaterial[1].GetComponent<Renderer>().enabled==true)
				{
					main.bottomrailmaterial[24].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[25].GetComponent<Renderer>().enabled=true;
				}
				else if(main.handguardmaterial[2].GetComponent<Renderer>().enabled==true)
				{
					main.bottomrailmaterial[37].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[38].GetComponent<Renderer>().enabled=true;
				}
				else if(main.handguardmaterial[3].GetComponent<Renderer>().enabled==true)
				{
					main.bottomrailmaterial[50].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[51].GetComponent<Renderer>().enabled=true;
				}
				
			}
			// Option 5 takes slot 3 of the block. guntexture gives that slot bottomrailtextures.
			if(val==5 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				for(int i =0; i < main.bottomrailmaterial.Length;i++)
				{
					main.bottomrailmaterial[i].GetComponent<Renderer>().enabled=false;
				}
				if(main.handguardmaterial[0].GetComponent<Renderer>().enabled==true)
				{
					main.bottomrailmaterial[3].GetComponent<Renderer>().enabled=true;
				}
				else if(main.handguardmaterial[1].GetComponent<Renderer>().enabled==true)
				{
					main.bottomrailmaterial[16].GetComponent<Renderer>().enabled=true;
				}
				else if(main.handguardmaterial[2].GetComponent<Renderer>().enabled==true)
				{
					main.bottomrailmaterial[29].GetComponent<Renderer>().enabled=true;
				}
				else if(main.handguardmaterial[3].GetComponent<Renderer>().enabled==true)
				{
					main.bottomrailmaterial[42].GetComponent<Renderer>().enabled=true;
				}
				
			}
			// Option 6 takes slot 0 of each block, the only slot guntexture gives
			// handgriptextures.
			if(val==6 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				for(int i =0; i < main.bottomrailmaterial.Length;i++)
				{
					main.bottomrailmaterial[i].GetComponent<Renderer>().enabled=false;
				}
				if(main.handguardmaterial[0].GetComponent<Renderer>().enabled==true)
				{
					main.bottomrailmaterial[0].GetComponent<Renderer>().enabled=true;
				}
				else if(main.handguardmaterial[1].GetComponent<Renderer>().enabled==true)
				{
					main.bottomrailmaterial[13].GetComponent<Renderer>().enabled=true;
				}
				else if(main.handguardmaterial[2].GetComponent<Renderer>().enabled==true)
				{
					main.bottomrailmaterial[26].GetComponent<Renderer>().enabled=true;
				}
				else if(main.handguardmaterial[3].GetComponent<Renderer>().enabled==true)
				{
					main.bottomrailmaterial[39].GetComponent<Renderer>().enabled=true;
				}
				
			}
		}

		// Changing the handguard moves every rail accessory into the new handguard's block. Each
		// accessory keeps its position within the block, checked one by one. The barrel also falls
		// back from variant 2 when the new handguard is not 2. None of these cases checks
		// touchable.
		if(piece == handguard)
		{
			// For handguard 0 the target blocks are siderail 0–2, toprail 0–2 and bottomrail 0–12.
			if(val==0)
			{
				GetComponent<AudioSource>().PlayOneShot(equip5);
				main.handguardmaterial[0].GetComponent<Renderer>().enabled=true;
				main.handguardmaterial[1].GetComponent<Renderer>().enabled=false;
				main.handguardmaterial[2].GetComponent<Renderer>().enabled=false;
				main.handguardmaterial[3].GetComponent<Renderer>().enabled=false;
				// Barrel 2 requires handguard 2, so it is swapped to barrel 0. Any muzzle in the
				// barrel-2 block is moved down by 10 into the barrel-0 block.
				if(main.barrelmaterial[2].GetComponent<Renderer>().enabled==true)
				{
					main.barrelmaterial[0].GetComponent<Renderer>().enabled=true;
					main.barrelmaterial[2].GetComponent<Renderer>().enabled=false;
					// Each muzzle slot 10–14 is checked separately and moved to slot −10. For
					// example, muzzle 13 becomes 3, keeping the same muzzle variant.
					if(main.muzzlematerial[10].GetComponent<Renderer>().enabled==true)
					{
						main.muzzlematerial[10].GetComponent<Renderer>().enabled=false;
						main.muzzlematerial[0].GetComponent<Renderer>().enabled=true;
					}
					if(main.muzzlematerial[11].GetComponent<Renderer>().enabled==true)
					{
						main.muzzlematerial[11].GetComponent<Renderer>().enabled=false;
						main.muzzlematerial[1].GetComponent<Renderer>().enabled=true;
					}
					if(main.muzzlematerial[12].GetComponent<Renderer>().enabled==true)
					{
						main.muzzlematerial[12].GetComponent<Renderer>().enabled=false;
						main.muzzlematerial[2].GetComponent<Renderer>().enabled=true;
					}
					if(main.muzzlematerial[13].GetComponent<Renderer>().enabled==true)
					{
						main.muzzlematerial[13].GetComponent<Renderer>().enabled=false;
						main.muzzlematerial[3].GetComponent<Renderer>().enabled=true;
					}
					if(main.muzzlematerial[14].GetComponent<Renderer>().enabled==true)
					{
						main.muzzlematerial[14].GetComponent<Renderer>().enabled=false;
						main.muzzlematerial[4].GetComponent<Renderer>().enabled=true;
					}
				}	
				// A side-rail variant in any other block (3/6/9, 4/7/10, 5/8/11) is moved to the
				// same position in block 0. A variant already in block 0 matches no condition and
				// is left alone.
				if(main.siderailmaterial[3].GetComponent<Renderer>().enabled || main.siderailmaterial[6].GetComponent<Renderer>().enabled || main.siderailmaterial[9].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[0].GetComponent<Renderer>().enabled=true;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled=false;
					main.siderailmaterial[6].GetComponent<Renderer>().enabled=false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled=false;
				}
				if(main.siderailmaterial[4].GetComponent<Renderer>().enabled || main.siderailmaterial[7].GetComponent<Renderer>().enabled || main.siderailmaterial[10].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[1].GetComponent<Renderer>().enabled=true;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled=false;
					main.siderailmaterial[7].GetComponent<Renderer>().enabled=false;
					main.siderailmaterial[10].GetComponent<Renderer>().enabled=false;
				}
				if(main.siderailmaterial[5].GetComponent<Renderer>().enabled || main.siderailmaterial[8].GetComponent<Renderer>().enabled || main.siderailmaterial[11].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[2].GetComponent<Renderer>().enabled=true;
					main.siderailmaterial[5].GetComponent<Renderer>().enabled=false;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled=false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled=false;
				}
				// Top-rail slots 3 and 6 fold back to 0. Handguard 3 has no top-rail block of its
				// own and shares block 0.
				if(main.toprailmaterial[3].GetComponent<Renderer>().enabled || main.toprailmaterial[6].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[0].GetComponent<Renderer>().enabled=true;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled=false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled=false;
				}
				if(main.toprailmaterial[4].GetComponent<Renderer>().enabled || main.toprailmaterial[7].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[1].GetComponent<Renderer>().enabled=true;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled=false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled=false;
				}
				if(main.toprailmaterial[5].GetComponent<Renderer>().enabled || main.toprailmaterial[8].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[2].GetComponent<Renderer>().enabled=true;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled=false;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled=false;
				}
				// The single-slot bottom-rail options (slots 0–3 of each block) are moved one by
				// one from blocks 13, 26 and 39 to block 0.
				if(main.bottomrailmaterial[13].GetComponent<Renderer>().enabled || main.bottomrailmaterial[26].GetComponent<Renderer>().enabled || main.bottomrailmaterial[39].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[0].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[13].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[26].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[39].GetComponent<Renderer>().enabled=false;
				}
				if(main.bottomrailmaterial[14].GetComponent<Renderer>().enabled || main.bottomrailmaterial[27].GetComponent<Renderer>().enabled || main.bottomrailmaterial[40].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[1].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[14].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[27].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[40].GetComponent<Renderer>().enabled=false;
				}
				if(main.bottomrailmaterial[15].GetComponent<Renderer>().enabled || main.bottomrailmaterial[28].GetComponent<Renderer>().enabled || main.bottomrailmaterial[41].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[2].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[15].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[28].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[41].GetComponent<Renderer>().enabled=false;
				}
				if(main.bottomrailmaterial[16].GetComponent<Renderer>().enabled || main.bottomrailmaterial[29].GetComponent<Renderer>().enabled || main.bottomrailmaterial[42].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[3].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[16].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[29].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[42].GetComponent<Renderer>().enabled=false;
				}
				// Multi-renderer options are recognised by the first renderer of their group in
				// another block. The whole group there is disabled and the full group 4–6 is
				// enabled here.
				if(main.bottomrailmaterial[17].GetComponent<Renderer>().enabled || main.bottomrailmaterial[30].GetComponent<Renderer>().enabled || main.bottomrailmaterial[43].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[4].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[5].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[6].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[17].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[18].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[19].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[30].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[31].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[32].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[43].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[44].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[45].GetComponent<Renderer>().enabled=false;
				}
				// The four-renderer option is moved the same way: 20–23, 33–36 and 46–49 all
				// become 7–10.
				if(main.bottomrailmaterial[20].GetComponent<Renderer>().enabled || main.bottomrailmaterial[33].GetComponent<Renderer>().enabled || main.bottomrailmaterial[46].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[7].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[8].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[9].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[10].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[20].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[21].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[22].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[23].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[33].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[34].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[35].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[36].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[46].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[47].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[48].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[49].GetComponent<Renderer>().enabled=false;
				}
				// The two-renderer option moves from 24–25, 37–38 or 50–51 to 11–12.
				if(main.bottomrailmaterial[24].GetComponent<Renderer>().enabled || main.bottomrailmaterial[37].GetComponent<Renderer>().enabled || main.bottomrailmaterial[50].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[11].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[12].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[24].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[25].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[37].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[38].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[50].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[51].GetComponent<Renderer>().enabled=false;
				}
			}
			// Handguard 1 targets siderail 3–5, toprail 3–5 and bottomrail 13–25. The barrel
			// fallback is the same as for handguard 0.
			if(val==1)
			{
				GetComponent<AudioSource>().PlayOneShot(equip5);
				main.handguardmaterial[0].GetComponent<Renderer>().enabled=false;
				main.handguardmaterial[1].GetComponent<Renderer>().enabled=true;
				main.handguardmaterial[2].GetComponent<Renderer>().enabled=false;
				main.handguardmaterial[3].GetComponent<Renderer>().enabled=false;
				// Barrel 2 and any muzzle in slots 10–14 fall back to barrel 0 and slots 0–4,
				// exactly as in the handguard 0 case.
				if(main.barrelmaterial[2].GetComponent<Renderer>().enabled==true)
				{
					main.barrelmaterial[0].GetComponent<Renderer>().enabled=true;
					main.barrelmaterial[2].GetComponent<Renderer>().enabled=false;
					if(main.muzzlematerial[10].GetComponent<Renderer>().enabled==true)
					{
						main.muzzlematerial[10].GetComponent<Renderer>().enabled=false;
						main.muzzlematerial[0].GetComponent<Renderer>().enabled=true;
					}
					if(main.muzzlematerial[11].GetComponent<Renderer>().enabled==true)
					{
						main.muzzlematerial[11].GetComponent<Renderer>().enabled=false;
						main.muzzlematerial[1].GetComponent<Renderer>().enabled=true;
					}
					if(main.muzzlematerial[12].GetComponent<Renderer>().enabled==true)
					{
						main.muzzlematerial[12].GetComponent<Renderer>().enabled=false;
						main.muzzlematerial[2].GetComponent<Renderer>().enabled=true;
					}
					if(main.muzzlematerial[13].GetComponent<Renderer>().enabled==true)
					{
						main.muzzlematerial[13].GetComponent<Renderer>().enabled=false;
						main.muzzlematerial[3].GetComponent<Renderer>().enabled=true;
					}
					if(main.muzzlematerial[14].GetComponent<Renderer>().enabled==true)
					{
						main.muzzlematerial[14].GetComponent<Renderer>().enabled=false;
						main.muzzlematerial[4].GetComponent<Renderer>().enabled=true;
					}
				}	
				// Side rails from blocks 0, 2 and 3 move into block 1. For example, side rail 7
				// (handguard 2, variant 1) becomes 4.
				if(main.siderailmaterial[0].GetComponent<Renderer>().enabled || main.siderailmaterial[6].GetComponent<Renderer>().enabled || main.siderailmaterial[9].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[3].GetComponent<Renderer>().enabled=true;
					main.siderailmaterial[0].GetComponent<Renderer>().enabled=false;
					main.siderailmaterial[6].GetComponent<Renderer>().enabled=false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled=false;
				}
				if(main.siderailmaterial[1].GetComponent<Renderer>().enabled || main.siderailmaterial[7].GetComponent<Renderer>().enabled|| main.siderailmaterial[10].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[4].GetComponent<Renderer>().enabled=true;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled=false;
					main.siderailmaterial[7].GetComponent<Renderer>().enabled=false;
					main.siderailmaterial[10].GetComponent<Renderer>().enabled=false;
				}
				if(main.siderailmaterial[2].GetComponent<Renderer>().enabled || main.siderailmaterial[8].GetComponent<Renderer>().enabled || main.siderailmaterial[11].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[5].GetComponent<Renderer>().enabled=true;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled=false;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled=false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled=false;
				}
				// Top rails in block 0 (used by both handguard 0 and 3) or block 2 move into block
				// 1.
				if(main.toprailmaterial[0].GetComponent<Renderer>().enabled || main.toprailmaterial[6].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[3].GetComponent<Renderer>().enabled=true;
					main.toprailmaterial[0].GetComponent<Renderer>().enabled=false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled=false;
				}
				if(main.toprailmaterial[1].GetComponent<Renderer>().enabled || main.toprailmaterial[7].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[4].GetComponent<Renderer>().enabled=true;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled=false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled=false;
				}
				if(main.toprailmaterial[2].GetComponent<Renderer>().enabled || main.toprailmaterial[8].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[5].GetComponent<Renderer>().enabled=true;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled=false;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled=false;
				}
				// Bottom-rail slots move by whole blocks into the 13–25 range. For example, slot 2
				// of handguard 0 becomes 15.
				if(main.bottomrailmaterial[0].GetComponent<Renderer>().enabled || main.bottomrailmaterial[26].GetComponent<Renderer>().enabled || main.bottomrailmaterial[39].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[13].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[0].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[26].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[39].GetComponent<Renderer>().enabled=false;
				}
				if(main.bottomrailmaterial[1].GetComponent<Renderer>().enabled || main.bottomrailmaterial[27].GetComponent<Renderer>().enabled || main.bottomrailmaterial[40].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[14].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[1].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[27].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[40].GetComponent<Renderer>().enabled=false;
				}
				if(main.bottomrailmaterial[2].GetComponent<Renderer>().enabled || main.bottomrailmaterial[28].GetComponent<Renderer>().enabled || main.bottomrailmaterial[41].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[15].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[2].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[28].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[41].GetComponent<Renderer>().enabled=false;
				}
				if(main.bottomrailmaterial[3].GetComponent<Renderer>().enabled || main.bottomrailmaterial[29].GetComponent<Renderer>().enabled || main.bottomrailmaterial[42].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[16].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[3].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[29].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[42].GetComponent<Renderer>().enabled=false;
				}
				// The three-renderer group is found through slot 4, 30 or 43, and its two
				// companions in each source block are cleared with it.
				if(main.bottomrailmaterial[4].GetComponent<Renderer>().enabled || main.bottomrailmaterial[30].GetComponent<Renderer>().enabled || main.bottomrailmaterial[43].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[17].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[18].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[19].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[4].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[5].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[6].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[30].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[31].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[32].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[43].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[44].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[45].GetComponent<Renderer>().enabled=false;
				}
				if(main.bottomrailmaterial[7].GetComponent<Renderer>().enabled || main.bottomrailmaterial[33].GetComponent<Renderer>().enabled || main.bottomrailmaterial[46].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[20].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[21].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[22].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[23].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[7].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[8].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[9].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[10].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[33].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[34].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[35].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[36].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[46].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[47].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[48].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[49].GetComponent<Renderer>().enabled=false;
				}
				if(main.bottomrailmaterial[11].GetComponent<Renderer>().enabled || main.bottomrailmaterial[37].GetComponent<Renderer>().enabled || main.bottomrailmaterial[50].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[24].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[25].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[11].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[12].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[37].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[38].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[50].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[51].GetComponent<Renderer>().enabled=false;
				}
			}
			// Handguard 2 is the one handguard that allows barrel 2, so this case leaves barrel
			// and muzzle untouched. It only moves rails into siderail 6–8, toprail 6–8 and
			// bottomrail 26–38.
			if(val==2)
			{
				GetComponent<AudioSource>().PlayOneShot(equip5);
				main.handguardmaterial[0].GetComponent<Renderer>().enabled=false;
				main.handguardmaterial[1].GetComponent<Renderer>().enabled=false;
				main.handguardmaterial[2].GetComponent<Renderer>().enabled=true;
				main.handguardmaterial[3].GetComponent<Renderer>().enabled=false;
				// Side rails from blocks 0, 1 and 3 move to the same position in block 2, slots
				// 6–8.
				if(main.siderailmaterial[3].GetComponent<Renderer>().enabled||main.siderailmaterial[0].GetComponent<Renderer>().enabled||main.siderailmaterial[9].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[6].GetComponent<Renderer>().enabled=true;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled=false;
					main.siderailmaterial[0].GetComponent<Renderer>().enabled=false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled=false;
				}
				if(main.siderailmaterial[4].GetComponent<Renderer>().enabled || main.siderailmaterial[1].GetComponent<Renderer>().enabled || main.siderailmaterial[10].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[7].GetComponent<Renderer>().enabled=true;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled=false;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled=false;
					main.siderailmaterial[10].GetComponent<Renderer>().enabled=false;
				}
				if(main.siderailmaterial[5].GetComponent<Renderer>().enabled||main.siderailmaterial[2].GetComponent<Renderer>().enabled||main.siderailmaterial[11].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[8].GetComponent<Renderer>().enabled=true;
					main.siderailmaterial[5].GetComponent<Renderer>().enabled=false;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled=false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled=false;
				}
				// Top rails from blocks 0 and 1 move into block 2, slots 6–8.
				if(main.toprailmaterial[3].GetComponent<Renderer>().enabled || main.toprailmaterial[0].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[6].GetComponent<Renderer>().enabled=true;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled=false;
					main.toprailmaterial[0].GetComponent<Renderer>().enabled=false;
				}
				if(main.toprailmaterial[4].GetComponent<Renderer>().enabled || main.toprailmaterial[1].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[7].GetComponent<Renderer>().enabled=true;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled=false;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled=false;
				}
				if(main.toprailmaterial[5].GetComponent<Renderer>().enabled || main.toprailmaterial[2].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[8].GetComponent<Renderer>().enabled=true;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled=false;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled=false;
				}
				// Bottom-rail single slots move into block 26. For example, 13 (handguard 1, slot
				// 0) becomes 26.
				if(main.bottomrailmaterial[13].GetComponent<Renderer>().enabled || main.bottomrailmaterial[0].GetComponent<Renderer>().enabled || main.bottomrailmaterial[39].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[26].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[13].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[0].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[39].GetComponent<Renderer>().enabled=false;
				}
				if(main.bottomrailmaterial[14].GetComponent<Renderer>().enabled || main.bottomrailmaterial[1].GetComponent<Renderer>().enabled || main.bottomrailmaterial[40].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[27].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[14].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[1].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[40].GetComponent<Renderer>().enabled=false;
				}
				if(main.bottomrailmaterial[15].GetComponent<Renderer>().enabled || main.bottomrailmaterial[2].GetComponent<Renderer>().enabled || main.bottomrailmaterial[41].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[28].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[15].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[2].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[41].GetComponent<Renderer>().enabled=false;
				}
				if(main.bottomrailmaterial[16].GetComponent<Renderer>().enabled || main.bottomrailmaterial[3].GetComponent<Renderer>().enabled || main.bottomrailmaterial[42].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[29].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[16].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[3].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[42].GetComponent<Renderer>().enabled=false;
				}
				// The groups move the same way into 30–32, 33–36 and 37–38, and all members of the
				// other blocks are cleared.
				if(main.bottomrailmaterial[17].GetComponent<Renderer>().enabled || main.bottomrailmaterial[4].GetComponent<Renderer>().enabled || main.bottomrailmaterial[43].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[30].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[31].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[32].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[17].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[18].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[19].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[4].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[5].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[6].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[43].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[44].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[45].GetComponent<Renderer>().enabled=false;
				}
				if(main.bottomrailmaterial[20].GetComponent<Renderer>().enabled || main.bottomrailmaterial[7].GetComponent<Renderer>().enabled || main.bottomrailmaterial[46].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[33].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[34].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[35].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[36].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[20].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[21].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[22].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[23].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[7].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[8].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[9].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[10].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[46].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[47].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[48].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[49].GetComponent<Renderer>().enabled=false;
				}
				if(main.bottomrailmaterial[24].GetComponent<Renderer>().enabled || main.bottomrailmaterial[11].GetComponent<Renderer>().enabled || main.bottomrailmaterial[50].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[37].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[38].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[24].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[25].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[11].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[12].GetComponent<Renderer>().enabled=false;	
					main.bottomrailmaterial[50].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[51].GetComponent<Renderer>().enabled=false;
				}
			}
			// Handguard 3 targets siderail 9–11, the shared top-rail block 0–2 and bottomrail
			// 39–51. The barrel fallback applies again.
			if(val==3)
			{
				GetComponent<AudioSource>().PlayOneShot(equip5);
				main.handguardmaterial[0].GetComponent<Renderer>().enabled=false;
				main.handguardmaterial[1].GetComponent<Renderer>().enabled=false;
				main.handguardmaterial[2].GetComponent<Renderer>().enabled=false;
				main.handguardmaterial[3].GetComponent<Renderer>().enabled=true;
				// Barrel 2 is again not allowed, so barrel and muzzle drop back to barrel 0 and
				// slots 0–4.
				if(main.barrelmaterial[2].GetComponent<Renderer>().enabled==true)
				{
					main.barrelmaterial[0].GetComponent<Renderer>().enabled=true;
					main.barrelmaterial[2].GetComponent<Renderer>().enabled=false;
					if(main.muzzlematerial[10].GetComponent<Renderer>().enabled==true)
				{
						main.muzzlematerial[10].GetComponent<Renderer>().enabled=false;
						main.muzzlematerial[0].GetComponent<Renderer>().enabled=true;
					}
					if(main.muzzlematerial[11].GetComponent<Renderer>().enabled==true)
					{
						main.muzzlematerial[11].GetComponent<Renderer>().enabled=false;
						main.muzzlematerial[1].GetComponent<Renderer>().enabled=true;
					}
					if(main.muzzlematerial[12].GetComponent<Renderer>().enabled==true)
					{
						main.muzzlematerial[12].GetComponent<Renderer>().enabled=false;
						main.muzzlematerial[2].GetComponent<Renderer>().enabled=true;
					}
					if(main.muzzlematerial[13].GetComponent<Renderer>().enabled==true)
					{
						main.muzzlematerial[13].GetComponent<Renderer>().enabled=false;
						main.muzzlematerial[3].GetComponent<Renderer>().enabled=true;
					}
					if(main.muzzlematerial[14].GetComponent<Renderer>().enabled==true)
					{
						main.muzzlematerial[14].GetComponent<Renderer>().enabled=false;
						main.muzzlematerial[4].GetComponent<Renderer>().enabled=true;
					}
				}	
				// Side rails from the other three blocks move into the last block, slots 9–11.
				if(main.siderailmaterial[3].GetComponent<Renderer>().enabled || main.siderailmaterial[6].GetComponent<Renderer>().enabled || main.siderailmaterial[0].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[9].GetComponent<Renderer>().enabled=true;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled=false;
					main.siderailmaterial[6].GetComponent<Renderer>().enabled=false;
					main.siderailmaterial[0].GetComponent<Renderer>().enabled=false;
				}
				if(main.siderailmaterial[4].GetComponent<Renderer>().enabled || main.siderailmaterial[7].GetComponent<Renderer>().enabled || main.siderailmaterial[1].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[10].GetComponent<Renderer>().enabled=true;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled=false;
					main.siderailmaterial[7].GetComponent<Renderer>().enabled=false;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled=false;
				}
				if(main.siderailmaterial[5].GetComponent<Renderer>().enabled || main.siderailmaterial[8].GetComponent<Renderer>().enabled || main.siderailmaterial[2].GetComponent<Renderer>().enabled)
				{
					main.siderailmaterial[11].GetComponent<Renderer>().enabled=true;
					main.siderailmaterial[5].GetComponent<Renderer>().enabled=false;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled=false;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled=false;
				}
				// The top-rail moves match the handguard 0 case because handguard 3 reuses block
				// 0. A top rail already in 0–2 stays where it is.
				if(main.toprailmaterial[3].GetComponent<Renderer>().enabled || main.toprailmaterial[6].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[0].GetComponent<Renderer>().enabled=true;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled=false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled=false;
				}
				if(main.toprailmaterial[4].GetComponent<Renderer>().enabled || main.toprailmaterial[7].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[1].GetComponent<Renderer>().enabled=true;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled=false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled=false;
				}
				if(main.toprailmaterial[5].GetComponent<Renderer>().enabled || main.toprailmaterial[8].GetComponent<Renderer>().enabled)
				{
					main.toprailmaterial[2].GetComponent<Renderer>().enabled=true;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled=false;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled=false;
				}
				// Bottom-rail single slots from blocks 0, 13 and 26 move into block 39.
				if(main.bottomrailmaterial[13].GetComponent<Renderer>().enabled || main.bottomrailmaterial[26].GetComponent<Renderer>().enabled || main.bottomrailmaterial[0].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[39].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[13].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[26].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[0].GetComponent<Renderer>().enabled=false;
				}
				if(main.bottomrailmaterial[14].GetComponent<Renderer>().enabled || main.bottomrailmaterial[27].GetComponent<Renderer>().enabled || main.bottomrailmaterial[1].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[40].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[14].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[27].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[1].GetComponent<Renderer>().enabled=false;
				}
				if(main.bottomrailmaterial[15].GetComponent<Renderer>().enabled || main.bottomrailmaterial[28].GetComponent<Renderer>().enabled || main.bottomrailmaterial[2].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[41].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[15].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[28].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[2].GetComponent<Renderer>().enabled=false;
				}
				if(main.bottomrailmaterial[16].GetComponent<Renderer>().enabled || main.bottomrailmaterial[29].GetComponent<Renderer>().enabled || main.bottomrailmaterial[3].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[42].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[16].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[29].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[3].GetComponent<Renderer>().enabled=false;
				}
				// Here the group's source renderers are disabled before 43–45 are enabled. The
				// source and target sets never overlap, so the order makes no difference.
				if(main.bottomrailmaterial[17].GetComponent<Renderer>().enabled || main.bottomrailmaterial[30].GetComponent<Renderer>().enabled || main.bottomrailmaterial[4].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[4].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[5].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[6].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[17].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[18].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[19].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[30].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[31].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[32].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[43].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[44].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[45].GetComponent<Renderer>().enabled=true;
				}
				if(main.bottomrailmaterial[20].GetComponent<Renderer>().enabled || main.bottomrailmaterial[33].GetComponent<Renderer>().enabled || main.bottomrailmaterial[7].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[7].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[8].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[9].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[10].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[20].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[21].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[22].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[23].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[33].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[34].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[35].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[36].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[46].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[47].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[48].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[49].GetComponent<Renderer>().enabled=true;
				}
				if(main.bottomrailmaterial[24].GetComponent<Renderer>().enabled || main.bottomrailmaterial[37].GetComponent<Renderer>().enabled || main.bottomrailmaterial[11].GetComponent<Renderer>().enabled)
				{
					main.bottomrailmaterial[11].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[12].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[24].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[25].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[37].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[38].GetComponent<Renderer>().enabled=false;
					main.bottomrailmaterial[50].GetComponent<Renderer>().enabled=true;
					main.bottomrailmaterial[51].GetComponent<Renderer>().enabled=true;
				}
			}
		}

		// Magazine index = magazine variant + 3 × body variant. For example, val 2 on body 1 gives
		// renderer 5. Like the handguard case, this runs whether or not touchable is set.
		if(piece==magazine)
		{
			if(val==0)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				for(int i = 0; i < main.magazinematerial.Length;i++)
				{
					main.magazinematerial[i].GetComponent<Renderer>().enabled=false;
				}
				// Only body renderer 0 is consulted. Whenever it is off, the magazine goes into
				// the second block (3–5), even if no body renderer is shown.
				if(main.bodymaterial[0].GetComponent<Renderer>().enabled==true)
					main.magazinematerial[0].GetComponent<Renderer>().enabled=true;
				else
					main.magazinematerial[3].GetComponent<Renderer>().enabled=true;
			}
			if(val==1)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				for(int i = 0; i < main.magazinematerial.Length;i++)
				{
					main.magazinematerial[i].GetComponent<Renderer>().enabled=false;
				}
				if(main.bodymaterial[0].GetComponent<Renderer>().enabled==true)
					main.magazinematerial[1].GetComponent<Renderer>().enabled=true;
				else
					main.magazinematerial[4].GetComponent<Renderer>().enabled=true;
			}
			if(val==2)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				for(int i = 0; i < main.magazinematerial.Length;i++)
				{
					main.magazinematerial[i].GetComponent<Renderer>().enabled=false;
				}
				if(main.bodymaterial[0].GetComponent<Renderer>().enabled==true)
					main.magazinematerial[2].GetComponent<Renderer>().enabled=true;
				else
					main.magazinematerial[5].GetComponent<Renderer>().enabled=true;
			}
		}

		// Changing the barrel moves the current muzzle into the matching block of five. Each
		// muzzle variant is checked separately, so whichever one is enabled stays the same type.
		if(piece==barrel)
		{
			if(val==0 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.barrelmaterial[0].GetComponent<Renderer>().enabled=true;
				main.barrelmaterial[1].GetComponent<Renderer>().enabled=false;
				main.barrelmaterial[2].GetComponent<Renderer>().enabled=false;
			// Muzzles in the barrel-1 or barrel-2 block (5–9 or 10–14) drop by 5 or 10 into 0–4.
			if(main.muzzlematerial[5].GetComponent<Renderer>().enabled==true || main.muzzlematerial[10].GetComponent<Renderer>().enabled==true )
				{
					main.muzzlematerial[0].GetComponent<Renderer>().enabled=true;
					main.muzzlematerial[5].GetComponent<Renderer>().enabled=false;
					main.muzzlematerial[10].GetComponent<Renderer>().enabled=false;
				}
				if(main.muzzlematerial[6].GetComponent<Renderer>().enabled==true || main.muzzlematerial[11].GetComponent<Renderer>().enabled==true)
				{
					main.muzzlematerial[1].GetComponent<Renderer>().enabled=true;
					main.muzzlematerial[6].GetComponent<Renderer>().enabled=false;
					main.muzzlematerial[11].GetComponent<Renderer>().enabled=false;
				}
				if(main.muzzlematerial[7].GetComponent<Renderer>().enabled==true || main.muzzlematerial[12].GetComponent<Renderer>().enabled==true)
				{
					main.muzzlematerial[2].GetComponent<Renderer>().enabled=true;
					main.muzzlematerial[7].GetComponent<Renderer>().enabled=false;
					main.muzzlematerial[12].GetComponent<Renderer>().enabled=false;
				}
				if(main.muzzlematerial[8].GetComponent<Renderer>().enabled==true  || main.muzzlematerial[13].GetComponent<Renderer>().enabled==true)
				{
					main.muzzlematerial[3].GetComponent<Renderer>().enabled=true;
					main.muzzlematerial[8].GetComponent<Renderer>().enabled=false;
					main.muzzlematerial[13].GetComponent<Renderer>().enabled=false;
				}
				if(main.muzzlematerial[9].GetComponent<Renderer>().enabled==true  || main.muzzlematerial[14].GetComponent<Renderer>().enabled==true)
				{
					main.muzzlematerial[4].GetComponent<Renderer>().enabled=true;
					main.muzzlematerial[9].GetComponent<Renderer>().enabled=false;
					main.muzzlematerial[14].GetComponent<Renderer>().enabled=false;
				}
			}
			// For barrel 1, muzzles from blocks 0 and 2 are moved into 5–9.
			if(val==1 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.barrelmaterial[0].GetComponent<Renderer>().enabled=false;
				main.barrelmaterial[1].GetComponent<Renderer>().enabled=true;
				main.barrelmaterial[2].GetComponent<Renderer>().enabled=false;
				if(main.muzzlematerial[0].GetComponent<Renderer>().enabled==true || main.muzzlematerial[10].GetComponent<Renderer>().enabled==true )
				{
					main.muzzlematerial[5].GetComponent<Renderer>().enabled=true;
					main.muzzlematerial[0].GetComponent<Renderer>().enabled=false;
					main.muzzlematerial[10].GetComponent<Renderer>().enabled=false;
				}
				if(main.muzzlematerial[1].GetComponent<Renderer>().enabled==true || main.muzzlematerial[11].GetComponent<Renderer>().enabled==true)
				{
					main.muzzlematerial[6].GetComponent<Renderer>().enabled=true;
					main.muzzlematerial[1].GetComponent<Renderer>().enabled=false;
					main.muzzlematerial[11].GetComponent<Renderer>().enabled=false;
				}
				if(main.muzzlematerial[2].GetComponent<Renderer>().enabled==true || main.muzzlematerial[12].GetComponent<Renderer>().enabled==true)
				{
					main.muzzlematerial[7].GetComponent<Renderer>().enabled=true;
					main.muzzlematerial[2].GetComponent<Renderer>().enabled=false;
					main.muzzlematerial[12].GetComponent<Renderer>().enabled=false;
				}
				if(main.muzzlematerial[3].GetComponent<Renderer>().enabled==true  || main.muzzlematerial[13].GetComponent<Renderer>().enabled==true)
				{
					main.muzzlematerial[8].GetComponent<Renderer>().enabled=true;
					main.muzzlematerial[3].GetComponent<Renderer>().enabled=false;
					main.muzzlematerial[13].GetComponent<Renderer>().enabled=false;
				}
				if(main.muzzlematerial[4].GetComponent<Renderer>().enabled==true  || main.muzzlematerial[14].GetComponent<Renderer>().enabled==true)
				{
					main.muzzlematerial[9].GetComponent<Renderer>().enabled=true;
					main.muzzlematerial[4].GetComponent<Renderer>().enabled=false;
					main.muzzlematerial[14].GetComponent<Renderer>().enabled=false;
				}
			}
			// Barrel 2 is offered only while handguard renderer 2 is enabled, the same condition
			// extras uses for the barreladd image. Otherwise val 2 changes nothing for the barrel.
			if(main.handguardmaterial[2].GetComponent<Renderer>().enabled==true)
			{
				if(val==2 && touchable)
				{
					GetComponent<AudioSource>().PlayOneShot(equip4);
					main.barrelmaterial[0].GetComponent<Renderer>().enabled=false;
					main.barrelmaterial[1].GetComponent<Renderer>().enabled=false;
					main.barrelmaterial[2].GetComponent<Renderer>().enabled=true;
					// Muzzles in 0–4 or 5–9 are moved to 10–14 at the same position within the
					// block.
					if(main.muzzlematerial[5].GetComponent<Renderer>().enabled==true || main.muzzlematerial[0].GetComponent<Renderer>().enabled==true )
					{
						main.muzzlematerial[10].GetComponent<Renderer>().enabled=true;
						main.muzzlematerial[0].GetComponent<Renderer>().enabled=false;
						main.muzzlematerial[5].GetComponent<Renderer>().enabled=false;
					}
					if(main.muzzlematerial[6].GetComponent<Renderer>().enabled==true || main.muzzlematerial[1].GetComponent<Renderer>().enabled==true)
					{
						main.muzzlematerial[11].GetComponent<Renderer>().enabled=true;
						main.muzzlematerial[1].GetComponent<Renderer>().enabled=false;
						main.muzzlematerial[6].GetComponent<Renderer>().enabled=false;
					}
					if(main.muzzlematerial[7].GetComponent<Renderer>().enabled==true || main.muzzlematerial[2].GetComponent<Renderer>().enabled==true)
					{
						main.muzzlematerial[12].GetComponent<Renderer>().enabled=true;
						main.muzzlematerial[2].GetComponent<Renderer>().enabled=false;
						main.muzzlematerial[7].GetComponent<Renderer>().enabled=false;
					}
					if(main.muzzlematerial[8].GetComponent<Renderer>().enabled==true  || main.muzzlematerial[3].GetComponent<Renderer>().enabled==true)
					{
						main.muzzlematerial[13].GetComponent<Renderer>().enabled=true;
						main.muzzlematerial[3].GetComponent<Renderer>().enabled=false;
						main.muzzlematerial[8].GetComponent<Renderer>().enabled=false;
					}
					if(main.muzzlematerial[9].GetComponent<Renderer>().enabled==true  || main.muzzlematerial[4].GetComponent<Renderer>().enabled==true)
					{
						main.muzzlematerial[14].GetComponent<Renderer>().enabled=true;
						main.muzzlematerial[4].GetComponent<Renderer>().enabled=false;
						main.muzzlematerial[9].GetComponent<Renderer>().enabled=false;
					}
					
				}	
			}
		}


		// Top-rail index = handguard × 3 + val for handguards 0–2. Handguard 3 reuses block 0, so
		// val 1 with handguard 3 enables renderer 1.
		if(piece==toprail)
		{
			if(val==0 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				for(int i =0; i < main.toprailmaterial.Length;i++)
				{
					main.toprailmaterial[i].GetComponent<Renderer>().enabled=false;
				}
				// Handguard 3 maps back to slot val in block 0, which is consistent with the
				// handguard 3 case in the handguard branch.
				if(main.handguardmaterial[0].GetComponent<Renderer>().enabled==true)
					main.toprailmaterial[0].GetComponent<Renderer>().enabled=true;
				else if(main.handguardmaterial[1].GetComponent<Renderer>().enabled==true)
					main.toprailmaterial[3].GetComponent<Renderer>().enabled=true;
				else if(main.handguardmaterial[2].GetComponent<Renderer>().enabled==true)
					main.toprailmaterial[6].GetComponent<Renderer>().enabled=true;
				else if(main.handguardmaterial[3].GetComponent<Renderer>().enabled==true)
					main.toprailmaterial[0].GetComponent<Renderer>().enabled=true;
			}
			
			// Same pattern for variant 1: renderer 1, 4 or 7, and 1 again for handguard 3.
			if(val==1&&touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				for(int i =0; i < main.toprailmaterial.Length;i++)
				{
					main.toprailmaterial[i].GetComponent<Renderer>().enabled=false;
				}
				if(main.handguardmaterial[0].GetComponent<Renderer>().enabled==true)
					main.toprailmaterial[1].GetComponent<Renderer>().enabled=true;
				else if(main.handguardmaterial[1].GetComponent<Renderer>().enabled==true)
					main.toprailmaterial[4].GetComponent<Renderer>().enabled=true;
				else if(main.handguardmaterial[2].GetComponent<Renderer>().enabled==true)
					main.toprailmaterial[7].GetComponent<Renderer>().enabled=true;
				else if(main.handguardmaterial[3].GetComponent<Renderer>().enabled==true)
					main.toprailmaterial[1].GetComponent<Renderer>().enabled=true;
			}
			if(val==2&&touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				for(int i =0; i < main.toprailmaterial.Length;i++)
				{
					main.toprailmaterial[i].GetComponent<Renderer>().enabled=false;
				}
				if(main.handguardmaterial[0].GetComponent<Renderer>().enabled==true)
					main.toprailmaterial[2].GetComponent<Renderer>().enabled=true;
				else if(main.handguardmaterial[1].GetComponent<Renderer>().enabled==true)
					main.toprailmaterial[5].GetComponent<Renderer>().enabled=true;
				else if(main.handguardmaterial[2].GetComponent<Renderer>().enabled==true)
					main.toprailmaterial[8].GetComponent<Renderer>().enabled=true;
				else if(main.handguardmaterial[3].GetComponent<Renderer>().enabled==true)
					main.toprailmaterial[2].GetComponent<Renderer>().enabled=true;
			}
		}

		

		// Grip variants are pairs of renderers: val 0 shows 0 and 1, val 1 shows 2 and 3.
		if(piece==grip)
		{
			if(val==0 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.gripmaterial[0].GetComponent<Renderer>().enabled=true;
				main.gripmaterial[1].GetComponent<Renderer>().enabled=true;
				main.gripmaterial[2].GetComponent<Renderer>().enabled=false;
				main.gripmaterial[3].GetComponent<Renderer>().enabled=false;
			}
			if(val==1 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.gripmaterial[0].GetComponent<Renderer>().enabled=false;
				main.gripmaterial[1].GetComponent<Renderer>().enabled=false;
				main.gripmaterial[2].GetComponent<Renderer>().enabled=true;
				main.gripmaterial[3].GetComponent<Renderer>().enabled=true;
			}

		}

		// Side-rail index = handguard × 3 + val. For example, val 1 with handguard 2 enabled gives
		// 2 × 3 + 1 = 7. Unlike the top rail, handguard 3 has its own block at 9–11.
		if(piece==siderail)
		{
			if(val==0 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				for(int i =0; i < main.siderailmaterial.Length;i++)
				{
					main.siderailmaterial[i].GetComponent<Renderer>().enabled=false;
				}
				// The first enabled handguard picks the block. With none enabled, the side rail
				// stays hidden after the clear above.
				if(main.handguardmaterial[0].GetComponent<Renderer>().enabled==true)
					main.siderailmaterial[0].GetComponent<Renderer>().enabled=true;
				else if(main.handguardmaterial[1].GetComponent<Renderer>().enabled==true)
					main.siderailmaterial[3].GetComponent<Renderer>().enabled=true;
				else if(main.handguardmaterial[2].GetComponent<Renderer>().enabled==true)
					main.siderailmaterial[6].GetComponent<Renderer>().enabled=true;
				else if(main.handguardmaterial[3].GetComponent<Renderer>().enabled==true)
					main.siderailmaterial[9].GetComponent<Renderer>().enabled=true;
			}
			if(val==1 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				for(int i =0; i < main.siderailmaterial.Length;i++)
				{
					main.siderailmaterial[i].GetComponent<Renderer>().enabled=false;
				}
				if(main.handguardmaterial[0].GetComponent<Renderer>().enabled==true)
					main.siderailmaterial[1].GetComponent<Renderer>().enabled=true;
				else if(main.handguardmaterial[1].GetComponent<Renderer>().enabled==true)
					main.siderailmaterial[4].GetComponent<Renderer>().enabled=true;
				else if(main.handguardmaterial[2].GetComponent<Renderer>().enabled==true)
					main.siderailmaterial[7].GetComponent<Renderer>().enabled=true;
				else if(main.handguardmaterial[3].GetComponent<Renderer>().enabled==true)
					main.siderailmaterial[10].GetComponent<Renderer>().enabled=true;
			}
			if(val==2 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				for(int i =0; i < main.siderailmaterial.Length;i++)
				{
					main.siderailmaterial[i].GetComponent<Renderer>().enabled=false;
				}
				if(main.handguardmaterial[0].GetComponent<Renderer>().enabled==true)
					main.siderailmaterial[2].GetComponent<Renderer>().enabled=true;
				else if(main.handguardmaterial[1].GetComponent<Renderer>().enabled==true)
					main.siderailmaterial[5].GetComponent<Renderer>().enabled=true;
				else if(main.handguardmaterial[2].GetComponent<Renderer>().enabled==true)
					main.siderailmaterial[8].GetComponent<Renderer>().enabled=true;
				else if(main.handguardmaterial[3].GetComponent<Renderer>().enabled==true)
					main.siderailmaterial[11].GetComponent<Renderer>().enabled=true;
			}
			
		}

	}

	/// <summary>
	/// Applies texture index i to every renderer of the selected part and stores i in main's
	/// matching *save field. gunsave later writes that field to PlayerPrefs. Every texture array
	/// read for the part must have an element at i. Renderers in a part can use different arrays,
	/// as the assignments below show.
	/// </summary>
	public override void guntexture(int i)
	{
		if(piece==body)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// Body variant 0 (renderers 0,1) takes sigtextures and variant 1 (renderers 2,3) takes
			// sig2textures, both at the same index.
			main.bodymaterial[0].GetComponent<Renderer>().material.mainTexture=main.sigtextures[i];
			main.bodymaterial[1].GetComponent<Renderer>().material.mainTexture=main.sigtextures[i];
			main.bodymaterial[2].GetComponent<Renderer>().material.mainTexture=main.sig2textures[i];
			main.bodymaterial[3].GetComponent<Renderer>().material.mainTexture=main.sig2textures[i];
			main.bodysave=i;
		}
		else if(piece==muzzle)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// Each barrel block of five repeats one pattern. Slot 0 takes the barrel's own array
			// (sigtextures, sig2textures, sigtextures for blocks 0, 1, 2, the same arrays the
			// barrels use below), slots 1–3 take muzzletextures and slot 4 takes silencertextures.
			main.muzzlematerial[0].GetComponent<Renderer>().material.mainTexture=main.sigtextures[i];
			main.muzzlematerial[1].GetComponent<Renderer>().material.mainTexture=main.muzzletextures[i];
			main.muzzlematerial[2].GetComponent<Renderer>().material.mainTexture=main.muzzletextures[i];
			main.muzzlematerial[3].GetComponent<Renderer>().material.mainTexture=main.muzzletextures[i];
			main.muzzlematerial[4].GetComponent<Renderer>().material.mainTexture=main.silencertextures[i];
			main.muzzlematerial[5].GetComponent<Renderer>().material.mainTexture=main.sig2textures[i];
			main.muzzlematerial[6].GetComponent<Renderer>().material.mainTexture=main.muzzletextures[i];
			main.muzzlematerial[7].GetComponent<Renderer>().material.mainTexture=main.muzzletextures[i];
			main.muzzlematerial[8].GetComponent<Renderer>().material.mainTexture=main.muzzletextures[i];
			main.muzzlematerial[9].GetComponent<Renderer>().material.mainTexture=main.silencertextures[i];
			main.muzzlematerial[10].GetComponent<Renderer>().material.mainTexture=main.sigtextures[i];
			main.muzzlematerial[11].GetComponent<Renderer>().material.mainTexture=main.muzzletextures[i];
			main.muzzlematerial[12].GetComponent<Renderer>().material.mainTexture=main.muzzletextures[i];
			main.muzzlematerial[13].GetComponent<Renderer>().material.mainTexture=main.muzzletextures[i];
			main.muzzlematerial[14].GetComponent<Renderer>().material.mainTexture=main.silencertextures[i];
			main.muzzlesave=i;
						
		}
		else if(piece==buttstock)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// Buttstock 0 takes sigtextures, buttstock 1 sig2textures, and buttstocks 2 and 3
			// sig3textures.
			main.buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture=main.sigtextures[i];
			main.buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture=main.sig2textures[i];
			main.buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture=main.sig3textures[i];
			main.buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture=main.sig3textures[i];
			main.buttstocksave=i;
		}
		else if(piece==sights)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// Sight renderers 0–3 share sightstextures. Renderer 4 takes sigscopetextures and
			// renderer 5 thermaltextures, all at index i.
			main.sightsmaterial[0].GetComponent<Renderer>().material.mainTexture=main.sightstextures[i];
			main.sightsmaterial[1].GetComponent<Renderer>().material.mainTexture=main.sightstextures[i];
			main.sightsmaterial[2].GetComponent<Renderer>().material.mainTexture=main.sightstextures[i];
			main.sightsmaterial[3].GetComponent<Renderer>().material.mainTexture=main.sightstextures[i];
			main.sightsmaterial[4].GetComponent<Renderer>().material.mainTexture=main.sigscopetextures[i];
			main.sightsmaterial[5].GetComponent<Renderer>().material.mainTexture=main.thermaltextures[i];
			main.sightssave=i;
		}
		else if(piece==magazine)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// Magazine variant 0 takes sigtextures in both body blocks (renderers 0 and 3). The
			// other four magazines take sig2textures.
			main.magazinematerial[0].GetComponent<Renderer>().material.mainTexture=main.sigtextures[i];
			main.magazinematerial[1].GetComponent<Renderer>().material.mainTexture=main.sig2textures[i];
			main.magazinematerial[2].GetComponent<Renderer>().material.mainTexture=main.sig2textures[i];
			main.magazinematerial[3].GetComponent<Renderer>().material.mainTexture=main.sigtextures[i];
			main.magazinematerial[4].GetComponent<Renderer>().material.mainTexture=main.sig2textures[i];
			main.magazinematerial[5].GetComponent<Renderer>().material.mainTexture=main.sig2textures[i];
			main.magazinesave=i;
		}
		else if(piece==bottomrail)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// Each block of thirteen has the same pattern: slot 0 takes handgriptextures, slots
			// 1–2 bipodtextures and slots 3–12 bottomrailtextures. The blocks start at 0, 13, 26
			// and 39.
			main.bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture=main.handgriptextures[i];
			main.bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture=main.bipodtextures[i];
			main.bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture=main.bipodtextures[i];
			main.bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			// Slot 13 opens the handguard 1 block, so it repeats the slot 0 choice of
			// handgriptextures.
			main.bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture=main.handgriptextures[i];
			main.bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture=main.bipodtextures[i];
			main.bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture=main.bipodtextures[i];
			main.bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[17].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[18].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[19].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[20].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[21].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[22].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[23].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[24].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[25].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[26].GetComponent<Renderer>().material.mainTexture=main.handgriptextures[i];
			main.bottomrailmaterial[27].GetComponent<Renderer>().material.mainTexture=main.bipodtextures[i];
			main.bottomrailmaterial[28].GetComponent<Renderer>().material.mainTexture=main.bipodtextures[i];
			main.bottomrailmaterial[29].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[30].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[31].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[32].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[33].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[34].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[35].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[36].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[37].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[38].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[39].GetComponent<Renderer>().material.mainTexture=main.handgriptextures[i];
			main.bottomrailmaterial[40].GetComponent<Renderer>().material.mainTexture=main.bipodtextures[i];
			main.bottomrailmaterial[41].GetComponent<Renderer>().material.mainTexture=main.bipodtextures[i];
			main.bottomrailmaterial[42].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[43].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[44].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[45].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[46].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[47].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[48].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[49].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[50].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailmaterial[51].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];
			main.bottomrailsave=i;
		}
		else if(piece==handguard)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// Handguard 0 takes sigtextures, handguard 1 sig2textures, handguard 2 sig3textures.
			// Both material slots of handguard 3 also take sig3textures.
			main.handguardmaterial[0].GetComponent<Renderer>().material.mainTexture=main.sigtextures[i];
			main.handguardmaterial[1].GetComponent<Renderer>().material.mainTexture=main.sig2textures[i];
			main.handguardmaterial[2].GetComponent<Renderer>().material.mainTexture=main.sig3textures[i];
			// materials reaches renderer 3's second material slot, which .material would leave
			// untextured.
			main.handguardmaterial[3].GetComponent<Renderer>().materials[0].mainTexture=main.sig3textures[i];
			main.handguardmaterial[3].GetComponent<Renderer>().materials[1].mainTexture=main.sig3textures[i];
			main.handguardsave=i;
		}
		else if(piece==grip)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// Grip variant 0 (renderers 0,1) takes sigtextures and variant 1 (renderers 2,3) takes
			// sig2textures.
			main.gripmaterial[0].GetComponent<Renderer>().material.mainTexture=main.sigtextures[i];
			main.gripmaterial[1].GetComponent<Renderer>().material.mainTexture=main.sigtextures[i];
			main.gripmaterial[2].GetComponent<Renderer>().material.mainTexture=main.sig2textures[i];
			main.gripmaterial[3].GetComponent<Renderer>().material.mainTexture=main.sig2textures[i];
			main.gripsave=i;
		}
		else if(piece==siderail)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// Side and top rails both read topsiderailtextures, so one index gives them matching
			// textures. Each part still keeps its own save field.
			main.siderailmaterial[0].GetComponent<Renderer>().material.mainTexture=main.topsiderailtextures[i];
			main.siderailmaterial[1].GetComponent<Renderer>().material.mainTexture=main.topsiderailtextures[i];
			main.siderailmaterial[2].GetComponent<Renderer>().material.mainTexture=main.topsiderailtextures[i];
			main.siderailmaterial[3].GetComponent<Renderer>().material.mainTexture=main.topsiderailtextures[i];
			main.siderailmaterial[4].GetComponent<Renderer>().material.mainTexture=main.topsiderailtextures[i];
			main.siderailmaterial[5].GetComponent<Renderer>().material.mainTexture=main.topsiderailtextures[i];
			main.siderailmaterial[6].GetComponent<Renderer>().material.mainTexture=main.topsiderailtextures[i];
			main.siderailmaterial[7].GetComponent<Renderer>().material.mainTexture=main.topsiderailtextures[i];
			main.siderailmaterial[8].GetComponent<Renderer>().material.mainTexture=main.topsiderailtextures[i];
			main.siderailmaterial[9].GetComponent<Renderer>().material.mainTexture=main.topsiderailtextures[i];
			main.siderailmaterial[10].GetComponent<Renderer>().material.mainTexture=main.topsiderailtextures[i];
			main.siderailmaterial[11].GetComponent<Renderer>().material.mainTexture=main.topsiderailtextures[i];
			main.siderailsave=i;
		}
		else if(piece==toprail)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// All nine top-rail renderers, across the three handguard blocks, take the same
			// topsiderailtextures entry.
			main.toprailmaterial[0].GetComponent<Renderer>().material.mainTexture=main.topsiderailtextures[i];
			main.toprailmaterial[1].GetComponent<Renderer>().material.mainTexture=main.topsiderailtextures[i];
			main.toprailmaterial[2].GetComponent<Renderer>().material.mainTexture=main.topsiderailtextures[i];
			main.toprailmaterial[3].GetComponent<Renderer>().material.mainTexture=main.topsiderailtextures[i];
			main.toprailmaterial[4].GetComponent<Renderer>().material.mainTexture=main.topsiderailtextures[i];
			main.toprailmaterial[5].GetComponent<Renderer>().material.mainTexture=main.topsiderailtextures[i];
			main.toprailmaterial[6].GetComponent<Renderer>().material.mainTexture=main.topsiderailtextures[i];
			main.toprailmaterial[7].GetComponent<Renderer>().material.mainTexture=main.topsiderailtextures[i];
			main.toprailmaterial[8].GetComponent<Renderer>().material.mainTexture=main.topsiderailtextures[i];
			main.toprailsave=i;
		}
		else if (piece == barrel) 
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// Barrels 0 and 2 take sigtextures and barrel 1 takes sig2textures. These are the same
			// arrays used for the matching muzzle block slots above.
			main.barrelmaterial [0].GetComponent<Renderer> ().material.mainTexture = main.sigtextures [i];
			main.barrelmaterial [1].GetComponent<Renderer> ().material.mainTexture = main.sig2textures [i];
			main.barrelmaterial [2].GetComponent<Renderer> ().material.mainTexture = main.sigtextures [i];
			// The index is recorded only after all three barrels are textured. gunsave writes it
			// under barrelmaterial.
			main.barrelsave = i;
						
		}

	}
}
