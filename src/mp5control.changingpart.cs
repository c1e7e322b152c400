/*
 * Applies one attachment choice to an assembled weapon model by switching Renderer components on
 * and off in the part arrays held by main. No objects are created or destroyed; every option
 * already exists in the scene and only its visibility changes. The single entry point,
 * changingpart, compares piece with each part field to pick a branch, then treats val as the
 * option number within that part. Several parts read which handguard group, barrel or body
 * renderer is visible to choose a matching variant, and changing the handguard or barrel moves the
 * dependent parts into the variant set that fits. The rendered state is the only record of the
 * current build, so the result of a call depends on the calls made before it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

public partial class mp5control : buildmain
{
	
    /// <summary>
    /// Applies option val to the part that piece refers to. The part branches are separate if
    /// statements, each comparing piece with one part field, and inside each branch the options are
    /// separate ifs on val. A val with no block of its own, such as 5 for the barrel or any
    /// negative number, changes no renderer and plays no sound. The body, handguard, magazine and
    /// barrel options run whatever touchable holds; the buttstock, bottom rail, sights, top rail
    /// and side rail options run only when touchable is true.
    /// </summary>
    public override void changingpart(int val)
	{
		// Hides the crosshair first, on every call and for every part. Only sights options 0 to 3
		// turn it back on. Changing the body, a rail or any other part, or choosing sights option
		// 4, leaves the crosshair hidden until one of those sights options is applied again. A
		// call that matches no branch still hides it.
		crosshairobj.SetActive(false);
		// Body block. The four body renderers form two pairs: 0 and 1 draw option 0, and 2 and 3
		// draw option 1. The magazine must follow the body. Magazine renderers 0 to 4 belong with
		// body renderers 0-1 and renderers 5 to 9 with body renderers 2-3, each magazine keeping
		// its position within its set, so the chosen magazine style survives a body change.
		if (piece == body)
		{
			if (val == 0)
			{
				// Plays equip1 through the AudioSource on this same object before any renderer
				// changes. GetComponent returns null when no AudioSource is attached; the call on
				// it then throws NullReferenceException, and none of the renderer changes after it
				// take place. Every sound in this method is played the same way.
				GetComponent<AudioSource>().PlayOneShot(equip1);
				
				// Body option 0 is drawn by renderers 0 and 1 together, while 2 and 3, the option
				// 1 pair, are hidden. Both halves of a pair are always set together here. Because
				// of that, the magazine branch can test only renderer 0 or renderer 2 to tell
				// which pair is showing.
				main.bodymaterial[0].GetComponent<Renderer>().enabled = true;
				main.bodymaterial[1].GetComponent<Renderer>().enabled = true;
				main.bodymaterial[2].GetComponent<Renderer>().enabled = false;
				main.bodymaterial[3].GetComponent<Renderer>().enabled = false;
			    // Moves the magazine from the second set to the first by a fixed offset of five.
			    // Example: if magazine renderer 7 is on, it is hidden and renderer 2 is shown. The
			    // chain tests 5 through 9 in order and stops at the first enabled one. If none of
			    // 5 to 9 is on, for example when the magazine is already in the first set, nothing
			    // changes.
			    if(main.magazinematerial[5].GetComponent<Renderer>().enabled == true){
				main.magazinematerial[5].GetComponent<Renderer>().enabled =false;
				main.magazinematerial[0].GetComponent<Renderer>().enabled =true;
			    }else if(main.magazinematerial[6].GetComponent<Renderer>().enabled == true){
				main.magazinematerial[6].GetComponent<Renderer>().enabled =false;
				main.magazinematerial[1].GetComponent<Renderer>().enabled =true;
		        }else if(main.magazinematerial[7].GetComponent<Renderer>().enabled == true){
				main.magazinematerial[7].GetComponent<Renderer>().enabled =false;
				main.magazinematerial[2].GetComponent<Renderer>().enabled =true;
		        }else if(main.magazinematerial[8].GetComponent<Renderer>().enabled == true){
				main.magazinematerial[8].GetComponent<Renderer>().enabled =false;
				main.magazinematerial[3].GetComponent<Renderer>().enabled =true;
		        }else if(main.magazinematerial[9].GetComponent<Renderer>().enabled == true){
				main.magazinematerial[9].GetComponent<Renderer>().enabled =false;
				main.magazinematerial[4].GetComponent<Renderer>().enabled =true;
				}
			}
			// Body option 1 shows the second pair, renderers 2 and 3, and hides 0 and 1, the exact
			// reverse of option 0. It plays the same equip1 clip.
			if (val == 1)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				
				main.bodymaterial[0].GetComponent<Renderer>().enabled = false;
				main.bodymaterial[1].GetComponent<Renderer>().enabled = false;
				main.bodymaterial[2].GetComponent<Renderer>().enabled = true;
				main.bodymaterial[3].GetComponent<Renderer>().enabled = true;
			    // Shifts the magazine up by five into the set that goes with body renderers 2 and
			    // 3: renderer 0 becomes 5, 1 becomes 6, and so on up to 4 becoming 9. Calling
			    // option 1 twice changes nothing the second time, because none of 0 to 4 is then
			    // enabled and the chain matches nothing.
			    if(main.magazinematerial[0].GetComponent<Renderer>().enabled == true){
				main.magazinematerial[0].GetComponent<Renderer>().enabled =false;
				main.magazinematerial[5].GetComponent<Renderer>().enabled =true;
			    }else if(main.magazinematerial[1].GetComponent<Renderer>().enabled == true){
				main.magazinematerial[1].GetComponent<Renderer>().enabled =false;
				main.magazinematerial[6].GetComponent<Renderer>().enabled =true;
		        }else if(main.magazinematerial[2].GetComponent<Renderer>().enabled == true){
				main.magazinematerial[2].GetComponent<Renderer>().enabled =false;
				main.magazinematerial[7].GetComponent<Renderer>().enabled =true;
		        }else if(main.magazinematerial[3].GetComponent<Renderer>().enabled == true){
				main.magazinematerial[3].GetComponent<Renderer>().enabled =false;
				main.magazinematerial[8].GetComponent<Renderer>().enabled =true;
		        }else if(main.magazinematerial[4].GetComponent<Renderer>().enabled == true){
				main.magazinematerial[4].GetComponent<Renderer>().enabled =false;
				main.magazinematerial[9].GetComponent<Renderer>().enabled =true;
				}
			}
		}
		// Buttstock block. The fourteen buttstock renderers hold seven styles twice: indices 0 to
		// 6 for ordinary use, and 7 to 13 for use while handguard renderer 3 is shown, the first
		// renderer of handguard option 1. Option n always ends with exactly one renderer visible,
		// either n or n + 7.
		if (piece == buttstock)
		{
			// Every buttstock option is gated by touchable. When it is false the whole option is
			// skipped, including the sound, and the buttstock renderers keep their previous state.
			if (val == 0 && touchable == true)
			{
				// equip3 is played only by the buttstock options, once per accepted option and
				// before the renderers change.
				GetComponent<AudioSource>().PlayOneShot(equip3);
				
				// Hides all fourteen buttstock renderers first, so exactly one is left on after
				// the choice below, even if an earlier call or the handguard branch left a
				// renderer from the other set visible. The indices 0 to 13 are written out, so
				// main.buttstockmaterial must hold at least fourteen entries or this sequence
				// throws at the first missing one.
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[7].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[8].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[9].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[10].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[11].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[12].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[13].GetComponent<Renderer>().enabled = false;
			    // Picks the set from the handguard. While handguard renderer 3 is visible, option
			    // 0 uses renderer 7; any other handguard uses renderer 0. This seven-apart pairing
			    // is the same one the handguard options use when they move an already chosen
			    // buttstock between the two sets.
			    if(main.handguardmaterial[3].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[7].GetComponent<Renderer>().enabled = true;
			    }else{
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 1 repeats the clear-then-enable pattern. The result is renderer 8 with
			// handguard renderer 3 visible, and renderer 1 otherwise.
			if (val == 1 && touchable == true)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[7].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[8].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[9].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[10].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[11].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[12].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[13].GetComponent<Renderer>().enabled = false;
			    if(main.handguardmaterial[3].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[8].GetComponent<Renderer>().enabled = true;
			    }else{
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 2 follows the same rule with index 2. For instance, after handguard option 1
			// has been applied, choosing option 2 shows renderer 9; after any other handguard it
			// shows renderer 2.
			if (val == 2 && touchable == true)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[7].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[8].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[9].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[10].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[11].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[12].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[13].GetComponent<Renderer>().enabled = false;
			    if(main.handguardmaterial[3].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[9].GetComponent<Renderer>().enabled = true;
			    }else{
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 3 gives renderer 10 under handguard renderer 3. Under every other handguard
			// group, including option 0's renderers 0-2 and the groups starting at 6, 9, 12 and
			// 15, it gives renderer 3.
			if (val == 3 && touchable == true)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[7].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[8].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[9].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[10].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[11].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[12].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[13].GetComponent<Renderer>().enabled = false;
			    if(main.handguardmaterial[3].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[10].GetComponent<Renderer>().enabled = true;
			    }else{
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 4 resolves to renderer 11 or renderer 4, chosen by the same handguard test.
			if (val == 4 && touchable == true)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[7].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[8].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[9].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[10].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[11].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[12].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[13].GetComponent<Renderer>().enabled = false;
			    if(main.handguardmaterial[3].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[11].GetComponent<Renderer>().enabled = true;
			    }else{
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 5 resolves to renderer 12 or renderer 5. Every option repeats the full
			// clear-then-enable pattern, so choosing the same option twice leaves the same single
			// renderer on.
			if (val == 5 && touchable == true)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[7].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[8].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[9].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[10].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[11].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[12].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[13].GetComponent<Renderer>().enabled = false;
			    if(main.handguardmaterial[3].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[12].GetComponent<Renderer>().enabled = true;
			    }else{
				main.buttstockmaterial[5].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 6 is the last buttstock option and resolves to renderer 13 or renderer 6. A
			// val of 7 or more matches no block, so the buttstock and its sound are left alone.
			if (val == 6 && touchable == true)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[7].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[8].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[9].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[10].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[11].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[12].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[13].GetComponent<Renderer>().enabled = false;
			    if(main.handguardmaterial[3].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[13].GetComponent<Renderer>().enabled = true;
			    }else{
				main.buttstockmaterial[6].GetComponent<Renderer>().enabled = true;
				}
			}
		}
		// Bottom rail block. There are forty-two renderers. Renderers 0 to 11 form the base set.
		// The other three sets each belong to one handguard renderer: 12 to 21 to renderer 3, 22
		// to 31 to renderer 6, and 32 to 41 to renderer 15. Options 2 and 5 are drawn by three and
		// two renderers, so one option may enable several entries. Each option hides all forty-two
		// first and then enables its own entries.
		if (piece == bottomrail)
		{
			// Every bottom rail option needs touchable to be true; otherwise the option, and its
			// sound, are skipped entirely.
			if(val == 0 && touchable == true)
			{
				// equip2 is the bottom rail sound; the magazine options play the same clip.
				GetComponent<AudioSource>().PlayOneShot(equip2);
				
				// Clears all forty-two renderers. The sets for the different handguards do not
				// share entries, so without this step a renderer left from another handguard set
				// could stay visible next to the new one.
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
			    // The handguard tests run in a fixed order, renderer 3, then 6, then 15, and the
			    // first visible one decides. For option 0 they give renderers 12, 22 and 32. With
			    // none of them shown, as under handguard options 0, 3 or 4, base renderer 0 is
			    // used.
			    if(main.handguardmaterial[3].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
			    }else if(main.handguardmaterial[6].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = true;
			    }else if(main.handguardmaterial[15].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = true;
			    }else{
				main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 1 clears the rail the same way before picking its variant.
			if(val == 1 && touchable == true)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				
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
			    // Option 1 gives 16, 26 or 41 for handguard renderers 3, 6 and 15, and 6
			    // otherwise. The renderer-15 set is not ordered like the others: option 1 is 41
			    // there, while 36 belongs to option 2. So an index cannot be found by adding a
			    // fixed step to the base index; each pairing has to be matched by hand.
			    if(main.handguardmaterial[3].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
			    }else if(main.handguardmaterial[6].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = true;
			    }else if(main.handguardmaterial[15].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = true;
			    }else{
				main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 2 is the three-renderer option. All forty-two renderers are cleared first, so
			// none of an earlier trio can remain.
			if (val == 2 && touchable == true)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				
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
			    // Option 2 draws three renderers at once: 17-19 with handguard renderer 3, 27-29
			    // with renderer 6, 36-38 with renderer 15, and 7-9 otherwise. The handguard
			    // options move these trios as a block and test only their first member.
			    if(main.handguardmaterial[3].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = true;
			    }else if(main.handguardmaterial[6].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = true;
			    }else if(main.handguardmaterial[15].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = true;
			    }else{
				main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 3 clears the rail before choosing its single renderer.
			if (val == 3 && touchable == true)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				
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
			    // Option 3 gives 15, 25 or 35 under handguard renderers 3, 6 and 15, and base
			    // renderer 5 otherwise. Here the three handguard sets line up at steps of ten from
			    // 5.
			    if(main.handguardmaterial[3].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = true;
			    }else if(main.handguardmaterial[6].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = true;
			    }else if(main.handguardmaterial[15].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = true;
			    }else{
				main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 4 clears the rail before choosing one of five variants.
			if (val == 4 && touchable == true)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				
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
			    // Option 4 is one of the two options with a separate variant for handguard
			    // renderer 12. With renderer 12 on it shows base renderer 2 instead of the default
			    // 1. The test order is 3, 6, 12, 15. Handguard option 4 (renderers 12-14)
			    // therefore gets 2, and handguard options 0 and 3 fall through to 1.
			    if(main.handguardmaterial[3].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
			    }else if(main.handguardmaterial[6].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = true;
			    }else if(main.handguardmaterial[12].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
			    }else if(main.handguardmaterial[15].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = true;
			    }else{
				main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 5 is drawn by a pair of renderers; all forty-two are cleared first, so no
			// half of another pair is left visible.
			if (val == 5 && touchable == true)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				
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
			    // Option 5 enables a pair: 20-21 with handguard renderer 3, 30-31 with renderer 6,
			    // 39-40 with renderer 15, and 10-11 otherwise. Both members of a pair must always
			    // be switched together; the handguard options test only the first of each pair.
			    if(main.handguardmaterial[3].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = true;
			    }else if(main.handguardmaterial[6].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = true;
			    }else if(main.handguardmaterial[15].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = true;
			    }else{
				main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 6 is the second option with a renderer-12 variant; it clears the whole rail
			// first like the others.
			if (val == 6 && touchable == true)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				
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
			    // Option 6 gives 14, 24 or 34 under handguard renderers 3, 6 and 15, and base 4
			    // under renderer 12. Otherwise it gives base 3. So base renderers 2 and 4 are only
			    // ever reached through handguard renderer 12, by options 4 and 6.
			    if(main.handguardmaterial[3].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
			    }else if(main.handguardmaterial[6].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = true;
			    }else if(main.handguardmaterial[12].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
			    }else if(main.handguardmaterial[15].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = true;
			    }else{
				main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
				}
			}
		}
		// Sights block. Ten renderers: 0 to 4 hold the ordinary styles, and 5 to 9 hold the same
		// styles for use while handguard renderer 3 is shown, five apart from their partners. The
		// option number is not the renderer index: options 0 to 4 map to base renderers 3, 1, 2, 0
		// and 4.
		if (piece == sights)
		{
			// Each sights option requires touchable; when it is false the crosshair stays hidden
			// from the first statement and no sight changes.
			if(val == 0 && touchable == true)
			{
				// Brings back the crosshair hidden by the first statement. Sights options 0 to 3
				// are the only places in the method that turn it on.
				crosshairobj.SetActive(true);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				
				// Hides all ten sight renderers, so exactly one stays visible once the handguard
				// test below enables its choice.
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
			    // Option 0 shows renderer 8 under handguard renderer 3 and renderer 3 otherwise.
			    // This is the same five-apart pairing the handguard options use to move the sights
			    // between sets.
			    if(main.handguardmaterial[3].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[8].GetComponent<Renderer>().enabled = true;
			    }else{
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 1 also restores the crosshair, plays equip1 and clears all ten sight
			// renderers.
			if (val == 1 && touchable == true)
			{
				crosshairobj.SetActive(true);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				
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
			    // Option 1 maps to renderer 6 under handguard renderer 3, and to renderer 1 under
			    // any other handguard.
			    if(main.handguardmaterial[3].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = true;
			    }else{
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 2 repeats the same steps for its own pair of renderers.
			if (val == 2 && touchable == true)
			{
				crosshairobj.SetActive(true);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				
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
			    // Option 2 maps to renderer 7 or renderer 2. Example: after handguard option 1,
			    // choosing option 2 leaves only renderer 7 visible.
			    if(main.handguardmaterial[3].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[7].GetComponent<Renderer>().enabled = true;
			    }else{
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 3 is the last option that turns the crosshair on.
			if (val == 3 && touchable == true)
			{
				crosshairobj.SetActive(true);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				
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
			    // Option 3 maps to renderer 5 under handguard renderer 3 and to renderer 0
			    // otherwise, so base renderer 0 belongs to option 3, not option 0.
			    if(main.handguardmaterial[3].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = true;
			    }else{
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = true;
				}
			}
			if (val == 4 && touchable == true)
			{
				// Option 4 hides the crosshair instead of showing it. Since the first statement
				// already hid it, the crosshair ends hidden either way; this is what sets option 4
				// apart from options 0 to 3.
				crosshairobj.SetActive(false);
				GetComponent<AudioSource>().PlayOneShot(equip1);
				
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
			    // Option 4 maps to renderer 9 under handguard renderer 3 and to renderer 4
			    // otherwise.
			    if(main.handguardmaterial[3].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[9].GetComponent<Renderer>().enabled = true;
			    }else{
				main.sightsmaterial[4].GetComponent<Renderer>().enabled = true;
				}
			}
		}
		// Handguard block. Eighteen renderers in six groups of three: option n shows renderers 3n
		// to 3n+2 and hides the rest. The first renderer of each group (0, 3, 6, 9, 12 or 15) is
		// what the other branches test to learn the current handguard. After switching, each
		// option moves the buttstock, sights, side rail, bottom rail and, for some options, top
		// rail and barrel into the variant set that fits, keeping their chosen styles. No
		// handguard option checks touchable.
		if (piece == handguard)
		{
			// Option 0 shows renderers 0 to 2. Their first renderer, 0, is tested only by the side
			// rail options, which treat it like renderers 6 and 9.
			if (val == 0)
			{
				// equip5 is played only by the handguard options.
				GetComponent<AudioSource>().PlayOneShot(equip5);
				
				// Sets every one of the eighteen renderers explicitly, three true and fifteen
				// false, so no renderer from an earlier handguard stays on, whatever the previous
				// group was.
				main.handguardmaterial[0].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[1].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[2].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[4].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[5].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[6].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[7].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[8].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[9].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[10].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[11].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[12].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[13].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[14].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[15].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[16].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[17].GetComponent<Renderer>().enabled = false;
			    // Moves the buttstock from the set used with handguard renderer 3 back to the
			    // ordinary set by subtracting seven; for example renderer 11 becomes 4. If the
			    // buttstock is already in the ordinary set, none of 7 to 13 is on and the chain
			    // has no effect. It also has no effect when no buttstock renderer is visible.
			    if(main.buttstockmaterial[7].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[7].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[8].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[8].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[9].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[9].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[10].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[10].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[11].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[11].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[12].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[12].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[5].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[13].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[13].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[6].GetComponent<Renderer>().enabled = true;
			    }
			    // Moves the sights back to the ordinary set by subtracting five; for example
			    // renderer 8 becomes 3. The chain tests only 5 to 9, so sights already in the 0-4
			    // set are untouched.
			    if(main.sightsmaterial[5].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = true;
			    }else if(main.sightsmaterial[6].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
			    }else if(main.sightsmaterial[7].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[7].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = true;
			    }else if(main.sightsmaterial[8].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[8].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = true;
			    }else if(main.sightsmaterial[9].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[9].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[4].GetComponent<Renderer>().enabled = true;
			    }
			    // Within this method, top rail renderer 5 is turned on only when handguard
			    // renderer 9 is, or becomes, visible. Moving to any other handguard therefore
			    // swaps it for renderer 4, the other form in the same group.
			    if(main.toprailmaterial[5].GetComponent<Renderer>().enabled == true){
				main.toprailmaterial[5].GetComponent<Renderer>().enabled =false;
				main.toprailmaterial[4].GetComponent<Renderer>().enabled =true;
			    }
			    // The side rail has three sets: 0-4 for handguard renderers 0, 6 and 9, 5-9 for
			    // renderer 3, and 10-14 for renderers 12 and 15. The first two entries of each set
			    // together draw one option. Option 0 brings a side rail from either other set back
			    // to the 0-4 set. The pairs 5-6 and 10-11 become 0-1, and 7 or 12, 8 or 13, and 9
			    // or 14 become 2, 3 and 4.
			    if(main.siderailmaterial[5].GetComponent<Renderer>().enabled == true || main.siderailmaterial[10].GetComponent<Renderer>().enabled == true){
				// Only renderer 5 or 10 is tested for the pair case; their partners 6 and 11 are
				// hidden along with them. The side rail options always enable both halves
				// together, so testing the first half is enough.
				main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
				main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
			    }else if(main.siderailmaterial[7].GetComponent<Renderer>().enabled == true || main.siderailmaterial[12].GetComponent<Renderer>().enabled == true){
				main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
			    }else if(main.siderailmaterial[8].GetComponent<Renderer>().enabled == true || main.siderailmaterial[13].GetComponent<Renderer>().enabled == true){
				main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
			    }else if(main.siderailmaterial[9].GetComponent<Renderer>().enabled == true || main.siderailmaterial[14].GetComponent<Renderer>().enabled == true){
				main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
				}
			    // Returns the bottom rail to the base set. Each condition lists the renderers that
			    // show one option under the other handguards, and the matching base renderer is
			    // then enabled. Example: renderer 23 (option 4 under handguard renderer 6) becomes
			    // base 1. Renderer 2 (option 4 under handguard renderer 12) also becomes 1,
			    // because handguard option 0 has no renderer-12 variant.
			    if(main.bottomrailmaterial[12].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[22].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[32].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[2].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[13].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[23].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[33].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[4].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[14].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[24].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[34].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[15].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[25].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[35].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[16].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[26].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[41].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[17].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[27].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[36].GetComponent<Renderer>().enabled == true){
				// Option 2 is drawn by three renderers, so all nine that draw it in the three
				// handguard sets are hidden and base 7, 8 and 9 are shown together. Only the first
				// of each trio (17, 27 or 36) is tested.
				main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[20].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[30].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[39].GetComponent<Renderer>().enabled == true){
				// Option 5 is drawn by a pair. All six pair renderers from the handguard sets are
				// hidden and base 10 and 11 are shown; only 20, 30 or 39 is tested.
				main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
				}
				// If barrel renderer 0 is shown, handguard option 0 replaces it with barrel
				// renderer 1. It then moves the top rail from its barrel-0 form to its barrel-1
				// form. With any other barrel visible, neither the barrel nor the top rail is
				// touched by this block.
				if(main.barrelmaterial[0].GetComponent<Renderer>().enabled == true){
					main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
					main.barrelmaterial[1].GetComponent<Renderer>().enabled = true;
					// The four top rail tests are separate ifs, not a chain. Each barrel-0 form
					// (0, 3, 7, 10) becomes the form one index up (1, 4, 8, 11). With a single top
					// rail visible only one test fires; renderer 5, the handguard-9 form, is never
					// produced here.
					if(main.toprailmaterial[0].GetComponent<Renderer>().enabled == true){
						main.toprailmaterial[1].GetComponent<Renderer>().enabled = true;
						main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					}
					if(main.toprailmaterial[3].GetComponent<Renderer>().enabled == true){
						main.toprailmaterial[4].GetComponent<Renderer>().enabled = true;
						main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					}
					if(main.toprailmaterial[7].GetComponent<Renderer>().enabled == true){
						main.toprailmaterial[8].GetComponent<Renderer>().enabled = true;
						main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
					}
					if(main.toprailmaterial[10].GetComponent<Renderer>().enabled == true){
						main.toprailmaterial[11].GetComponent<Renderer>().enabled = true;
						main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
					}
				}
			}
			// Option 1 shows renderers 3 to 5. Renderer 3 is the one the buttstock, sights, side
			// rail and bottom rail branches test, so this option moves those parts into their
			// renderer-3 sets instead of the base sets.
			if (val == 1)
			{
				GetComponent<AudioSource>().PlayOneShot(equip5);
				
				// As in every handguard option, all eighteen renderers are assigned, here with
				// only 3, 4 and 5 left visible.
				main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[3].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[4].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[5].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[6].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[7].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[8].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[9].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[10].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[11].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[12].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[13].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[14].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[15].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[16].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[17].GetComponent<Renderer>().enabled = false;
			    // Same top rail swap from 5 to 4 as option 0. It runs before the barrel test
			    // further down, and that test looks only at 0, 3, 7 and 10. A top rail moved to 4
			    // here is therefore not touched again.
			    if(main.toprailmaterial[5].GetComponent<Renderer>().enabled == true){
				main.toprailmaterial[5].GetComponent<Renderer>().enabled =false;
				main.toprailmaterial[4].GetComponent<Renderer>().enabled =true;
			    }
			    // Moves the buttstock into the renderer-3 set by adding seven, the reverse of
			    // option 0; renderer 2 becomes 9. If the buttstock is already in the 7-13 set the
			    // chain matches nothing, because it tests only 0 to 6.
			    if(main.buttstockmaterial[0].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[7].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[1].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[8].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[2].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[9].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[3].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[10].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[4].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[11].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[5].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[12].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[6].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[13].GetComponent<Renderer>().enabled = true;
			    }
			    // Moves the sights into the renderer-3 set by adding five; for example renderer 4
			    // becomes 9. Sights already in 5-9 are left alone.
			    if(main.sightsmaterial[0].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = true;
			    }else if(main.sightsmaterial[1].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = true;
			    }else if(main.sightsmaterial[2].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[7].GetComponent<Renderer>().enabled = true;
			    }else if(main.sightsmaterial[3].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[8].GetComponent<Renderer>().enabled = true;
			    }else if(main.sightsmaterial[4].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[9].GetComponent<Renderer>().enabled = true;
			    }
			    // Moves the side rail into the 5-9 set from either of the other sets. A pair 0-1
			    // or 10-11 becomes 5-6, and 2 or 12, 3 or 13, and 4 or 14 become 7, 8 and 9. Both
			    // other sets are tested in one condition, so the result is the same whichever set
			    // the previous handguard used.
			    if(main.siderailmaterial[0].GetComponent<Renderer>().enabled == true || main.siderailmaterial[10].GetComponent<Renderer>().enabled == true){
				main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[5].GetComponent<Renderer>().enabled = true;
				main.siderailmaterial[6].GetComponent<Renderer>().enabled = true;
			    }else if(main.siderailmaterial[2].GetComponent<Renderer>().enabled == true || main.siderailmaterial[12].GetComponent<Renderer>().enabled == true){
				main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[7].GetComponent<Renderer>().enabled = true;
			    }else if(main.siderailmaterial[3].GetComponent<Renderer>().enabled == true || main.siderailmaterial[13].GetComponent<Renderer>().enabled == true){
				main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[8].GetComponent<Renderer>().enabled = true;
			    }else if(main.siderailmaterial[4].GetComponent<Renderer>().enabled == true || main.siderailmaterial[14].GetComponent<Renderer>().enabled == true){
				main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[9].GetComponent<Renderer>().enabled = true;
				}
			    // Moves the bottom rail into the 12-21 set; for instance base 5, 25 or 35 becomes
			    // 15. The second test lists renderers 1 and 2 together because both are base forms
			    // of option 4 (2 only under handguard renderer 12), so either one becomes 13. Base
			    // 3 and 4 likewise both become 14.
			    if(main.bottomrailmaterial[0].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[22].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[32].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[2].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[1].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[23].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[33].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[4].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[3].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[24].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[34].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[5].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[25].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[35].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[6].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[26].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[41].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[7].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[27].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[36].GetComponent<Renderer>().enabled == true){
				// The option 2 trio from any other set (7-9, 27-29 or 36-38) is hidden in full and
				// 17, 18 and 19 are shown together.
				main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[10].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[30].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[39].GetComponent<Renderer>().enabled == true){
				// The option 5 pair from the base, renderer-6 or renderer-15 set is replaced by 20
				// and 21.
				main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = true;
				}
				// Repeats option 0's barrel test: barrel renderer 0 is exchanged for 1, and the
				// top rail moves to its barrel-1 form. Worked case: with barrel 0 and top rail 7
				// visible, the call ends with barrel 1 and top rail 8. With barrel 2 visible,
				// nothing in this block runs.
				if(main.barrelmaterial[0].GetComponent<Renderer>().enabled == true){
					main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
					main.barrelmaterial[1].GetComponent<Renderer>().enabled = true;
					if(main.toprailmaterial[0].GetComponent<Renderer>().enabled == true){
						main.toprailmaterial[1].GetComponent<Renderer>().enabled = true;
						main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					}
					if(main.toprailmaterial[3].GetComponent<Renderer>().enabled == true){
						main.toprailmaterial[4].GetComponent<Renderer>().enabled = true;
						main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					}
					if(main.toprailmaterial[7].GetComponent<Renderer>().enabled == true){
						main.toprailmaterial[8].GetComponent<Renderer>().enabled = true;
						main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
					}
					if(main.toprailmaterial[10].GetComponent<Renderer>().enabled == true){
						main.toprailmaterial[11].GetComponent<Renderer>().enabled = true;
						main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
					}
				}
			}
			// Option 2 shows renderers 6 to 8. It has no barrel test, unlike options 0, 1, 4 and
			// 5, so a visible barrel renderer 0 and its top rail form stay as they are.
			if (val == 2)
			{
				GetComponent<AudioSource>().PlayOneShot(equip5);
				
				// All eighteen renderers are assigned again, this time leaving 6, 7 and 8 on.
				main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[4].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[5].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[6].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[7].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[8].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[9].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[10].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[11].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[12].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[13].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[14].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[15].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[16].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[17].GetComponent<Renderer>().enabled = false;
			    // Like options 0 and 1, turns top rail 5 back into 4 when renderer 5 is on.
			    if(main.toprailmaterial[5].GetComponent<Renderer>().enabled == true){
				main.toprailmaterial[5].GetComponent<Renderer>().enabled =false;
				main.toprailmaterial[4].GetComponent<Renderer>().enabled =true;
			    }
			    // Handguard renderer 6 has no buttstock set of its own, so option 2 sends the
			    // buttstock to the ordinary 0-6 set, as option 0 does. Example: renderer 13
			    // becomes 6.
			    if(main.buttstockmaterial[7].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[7].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[8].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[8].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[9].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[9].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[10].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[10].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[11].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[11].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[12].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[12].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[5].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[13].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[13].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[6].GetComponent<Renderer>().enabled = true;
			    }
			    // The sights likewise have no renderer-6 set and return to 0-4, with 6 becoming 1.
			    if(main.sightsmaterial[5].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = true;
			    }else if(main.sightsmaterial[6].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
			    }else if(main.sightsmaterial[7].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[7].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = true;
			    }else if(main.sightsmaterial[8].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[8].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = true;
			    }else if(main.sightsmaterial[9].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[9].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[4].GetComponent<Renderer>().enabled = true;
			    }
			    // Option 2 shares the base side rail set 0-4 with options 0 and 3, so it uses the
			    // same mapping as option 0; for example renderer 12 becomes 2.
			    if(main.siderailmaterial[5].GetComponent<Renderer>().enabled == true || main.siderailmaterial[10].GetComponent<Renderer>().enabled == true){
				main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
				main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
			    }else if(main.siderailmaterial[7].GetComponent<Renderer>().enabled == true || main.siderailmaterial[12].GetComponent<Renderer>().enabled == true){
				main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
			    }else if(main.siderailmaterial[8].GetComponent<Renderer>().enabled == true || main.siderailmaterial[13].GetComponent<Renderer>().enabled == true){
				main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
			    }else if(main.siderailmaterial[9].GetComponent<Renderer>().enabled == true || main.siderailmaterial[14].GetComponent<Renderer>().enabled == true){
				main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
				}
			    // Moves the bottom rail into the 22-31 set used with handguard renderer 6.
			    // Renderer 0, 12 or 32 becomes 22; base 1 or 2 becomes 23, and base 3 or 4 becomes
			    // 24. Each condition includes the base form and the forms from the other two
			    // handguard sets.
			    if(main.bottomrailmaterial[12].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[0].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[32].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[2].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[13].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[1].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[33].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[4].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[14].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[3].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[34].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[15].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[5].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[35].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[16].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[6].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[41].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[17].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[7].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[36].GetComponent<Renderer>().enabled == true){
				// The option 2 trio, whichever set it came from, becomes 27, 28 and 29; all nine
				// trio renderers outside the target are hidden.
				main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[20].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[10].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[39].GetComponent<Renderer>().enabled == true){
				// The option 5 pair becomes 30 and 31; the base pair 10-11 and the other handguard
				// pairs are hidden.
				main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 3 shows renderers 9 to 11. The top rail and barrel options test renderer 9,
			// while the side rail options treat it like 0 and 6. It has no barrel test.
			if (val == 3)
			{
				GetComponent<AudioSource>().PlayOneShot(equip5);
				
				// Only handguard renderers 9, 10 and 11 stay enabled after this assignment.
				main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[4].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[5].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[6].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[7].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[8].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[9].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[10].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[11].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[12].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[13].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[14].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[15].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[16].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[17].GetComponent<Renderer>().enabled = false;
			    // Option 3 is the only handguard option that turns top rail 4 into 5; every other
			    // handguard option does the reverse. Example: with barrel 1 and top rail 4
			    // visible, this call leaves top rail 5. A top rail at 3, 6 or any other group is
			    // not affected.
			    if(main.toprailmaterial[4].GetComponent<Renderer>().enabled == true){
				main.toprailmaterial[4].GetComponent<Renderer>().enabled =false;
				main.toprailmaterial[5].GetComponent<Renderer>().enabled =true;
			    }
			    // Handguard renderer 9 has no buttstock set of its own, so the buttstock returns
			    // to 0-6 by subtracting seven, exactly as under option 0; renderer 13 becomes 6.
			    if(main.buttstockmaterial[7].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[7].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[8].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[8].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[9].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[9].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[10].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[10].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[11].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[11].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[12].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[12].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[5].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[13].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[13].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[6].GetComponent<Renderer>().enabled = true;
			    }
			    // The sights return to 0-4 by subtracting five; renderer 9 becomes 4.
			    if(main.sightsmaterial[5].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = true;
			    }else if(main.sightsmaterial[6].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
			    }else if(main.sightsmaterial[7].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[7].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = true;
			    }else if(main.sightsmaterial[8].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[8].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = true;
			    }else if(main.sightsmaterial[9].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[9].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[4].GetComponent<Renderer>().enabled = true;
			    }
			    // The side rail returns to the 0-4 set; a pair 10-11 becomes 0-1 and renderer 14
			    // becomes 4.
			    if(main.siderailmaterial[5].GetComponent<Renderer>().enabled == true || main.siderailmaterial[10].GetComponent<Renderer>().enabled == true){
				main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
				main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
			    }else if(main.siderailmaterial[7].GetComponent<Renderer>().enabled == true || main.siderailmaterial[12].GetComponent<Renderer>().enabled == true){
				main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
			    }else if(main.siderailmaterial[8].GetComponent<Renderer>().enabled == true || main.siderailmaterial[13].GetComponent<Renderer>().enabled == true){
				main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
			    }else if(main.siderailmaterial[9].GetComponent<Renderer>().enabled == true || main.siderailmaterial[14].GetComponent<Renderer>().enabled == true){
				main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
				}
			    // The bottom rail returns to the base set, matching what the bottom rail options
			    // pick when none of handguard renderers 3, 6, 12 or 15 is on. Example: the pair
			    // 39-40 becomes 10-11.
			    if(main.bottomrailmaterial[12].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[22].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[32].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[2].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[13].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[23].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[33].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[4].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[14].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[24].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[34].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[15].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[25].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[35].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[16].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[26].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[41].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[17].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[27].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[36].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[20].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[30].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[39].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 4 shows renderers 12 to 14. Renderer 12 selects the 10-14 side rail set and
			// the special base forms 2 and 4 of bottom rail options 4 and 6.
			if (val == 4)
			{
				GetComponent<AudioSource>().PlayOneShot(equip5);
				
				// Every handguard renderer is set; only 12, 13 and 14 end enabled.
				main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[4].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[5].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[6].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[7].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[8].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[9].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[10].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[11].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[12].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[13].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[14].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[15].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[16].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[17].GetComponent<Renderer>().enabled = false;
			    // The top rail at renderer 5 returns to 4 here too, since this option is not
			    // handguard group 9.
			    if(main.toprailmaterial[5].GetComponent<Renderer>().enabled == true){
				main.toprailmaterial[5].GetComponent<Renderer>().enabled =false;
				main.toprailmaterial[4].GetComponent<Renderer>().enabled =true;
			    }
			    // The buttstock returns to the ordinary set; for example 8 becomes 1.
			    if(main.buttstockmaterial[7].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[7].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[8].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[8].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[9].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[9].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[10].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[10].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[11].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[11].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[12].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[12].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[5].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[13].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[13].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[6].GetComponent<Renderer>().enabled = true;
			    }
			    // The sights return to the ordinary set; for example 7 becomes 2.
			    if(main.sightsmaterial[5].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = true;
			    }else if(main.sightsmaterial[6].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
			    }else if(main.sightsmaterial[7].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[7].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = true;
			    }else if(main.sightsmaterial[8].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[8].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = true;
			    }else if(main.sightsmaterial[9].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[9].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[4].GetComponent<Renderer>().enabled = true;
			    }
			    // Moves the side rail into the 10-14 set from either other set. A pair 0-1 or 5-6
			    // becomes 10-11, and 2 or 7, 3 or 8, and 4 or 9 become 12, 13 and 14.
			    if(main.siderailmaterial[5].GetComponent<Renderer>().enabled == true || main.siderailmaterial[0].GetComponent<Renderer>().enabled == true){
				main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[10].GetComponent<Renderer>().enabled = true;
				main.siderailmaterial[11].GetComponent<Renderer>().enabled = true;
			    }else if(main.siderailmaterial[7].GetComponent<Renderer>().enabled == true || main.siderailmaterial[2].GetComponent<Renderer>().enabled == true){
				main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[12].GetComponent<Renderer>().enabled = true;
			    }else if(main.siderailmaterial[8].GetComponent<Renderer>().enabled == true || main.siderailmaterial[3].GetComponent<Renderer>().enabled == true){
				main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[13].GetComponent<Renderer>().enabled = true;
			    }else if(main.siderailmaterial[9].GetComponent<Renderer>().enabled == true || main.siderailmaterial[4].GetComponent<Renderer>().enabled == true){
				main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[14].GetComponent<Renderer>().enabled = true;
				}
			    // Moves the bottom rail to the base set, using the renderer-12 forms for options 4
			    // and 6. Option 4 (1, 13, 23 or 33) becomes 2, and option 6 (3, 14, 24 or 34)
			    // becomes 4, matching what bottom rail options 4 and 6 pick when handguard
			    // renderer 12 is on. The other options go to the same base renderers as under
			    // handguard option 0.
			    if(main.bottomrailmaterial[12].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[22].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[32].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[1].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[13].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[23].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[33].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[3].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[14].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[24].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[34].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[15].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[25].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[35].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[16].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[26].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[41].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[17].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[27].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[36].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[20].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[30].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[39].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
				}
				// With barrel renderer 0 shown, option 4 exchanges it for barrel 1 and moves the
				// top rail through a single else-if chain. This chain also accepts barrel-3/4
				// forms. A top rail at 0 or 2 becomes 1, at 3 or 6 becomes 4, at 7 or 9 becomes 8,
				// and at 10 or 12 becomes 11.
				if(main.barrelmaterial[0].GetComponent<Renderer>().enabled == true){
					main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
					main.barrelmaterial[1].GetComponent<Renderer>().enabled = true;
					// Unlike options 0 and 1, each test here hides every other form in its group
					// before enabling the barrel-1 form. The second group also hides renderer 5,
					// even though the earlier swap has already turned it off.
					if(main.toprailmaterial[0].GetComponent<Renderer>().enabled == true || main.toprailmaterial[2].GetComponent<Renderer>().enabled == true){
						main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[1].GetComponent<Renderer>().enabled = true;
					}else if(main.toprailmaterial[3].GetComponent<Renderer>().enabled == true || main.toprailmaterial[6].GetComponent<Renderer>().enabled == true){
						main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[4].GetComponent<Renderer>().enabled = true;
					}else if(main.toprailmaterial[7].GetComponent<Renderer>().enabled == true || main.toprailmaterial[9].GetComponent<Renderer>().enabled == true){
						main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[8].GetComponent<Renderer>().enabled = true;
					}else if(main.toprailmaterial[10].GetComponent<Renderer>().enabled == true || main.toprailmaterial[12].GetComponent<Renderer>().enabled == true){
						main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[11].GetComponent<Renderer>().enabled = true;
					}
				}
			}
			// Option 5 shows renderers 15 to 17. Renderer 15 selects the 32-41 bottom rail set
			// and, shared with renderer 12, the 10-14 side rail set.
			if (val == 5)
			{
				GetComponent<AudioSource>().PlayOneShot(equip5);
				
				// All eighteen renderers are assigned, leaving 15, 16 and 17 visible.
				main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[4].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[5].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[6].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[7].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[8].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[9].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[10].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[11].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[12].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[13].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[14].GetComponent<Renderer>().enabled = false;
				main.handguardmaterial[15].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[16].GetComponent<Renderer>().enabled = true;
				main.handguardmaterial[17].GetComponent<Renderer>().enabled = true;
			    // Top rail renderer 5 turns back into 4, as in every option except 3.
			    if(main.toprailmaterial[5].GetComponent<Renderer>().enabled == true){
				main.toprailmaterial[5].GetComponent<Renderer>().enabled =false;
				main.toprailmaterial[4].GetComponent<Renderer>().enabled =true;
			    }
			    // The buttstock returns to the ordinary set; for example 10 becomes 3.
			    if(main.buttstockmaterial[7].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[7].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[8].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[8].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[9].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[9].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[10].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[10].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[11].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[11].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[12].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[12].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[5].GetComponent<Renderer>().enabled = true;
			    }else if(main.buttstockmaterial[13].GetComponent<Renderer>().enabled == true){
				main.buttstockmaterial[13].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[6].GetComponent<Renderer>().enabled = true;
			    }
			    // The sights return to the ordinary set; for example 5 becomes 0.
			    if(main.sightsmaterial[5].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = true;
			    }else if(main.sightsmaterial[6].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
			    }else if(main.sightsmaterial[7].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[7].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = true;
			    }else if(main.sightsmaterial[8].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[8].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = true;
			    }else if(main.sightsmaterial[9].GetComponent<Renderer>().enabled == true){
				main.sightsmaterial[9].GetComponent<Renderer>().enabled = false;
				main.sightsmaterial[4].GetComponent<Renderer>().enabled = true;
			    }
			    // Handguard renderers 12 and 15 share the 10-14 side rail set, so options 4 and 5
			    // use the same mapping; for example renderer 3 becomes 13.
			    if(main.siderailmaterial[5].GetComponent<Renderer>().enabled == true || main.siderailmaterial[0].GetComponent<Renderer>().enabled == true){
				main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[10].GetComponent<Renderer>().enabled = true;
				main.siderailmaterial[11].GetComponent<Renderer>().enabled = true;
			    }else if(main.siderailmaterial[7].GetComponent<Renderer>().enabled == true || main.siderailmaterial[2].GetComponent<Renderer>().enabled == true){
				main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[12].GetComponent<Renderer>().enabled = true;
			    }else if(main.siderailmaterial[8].GetComponent<Renderer>().enabled == true || main.siderailmaterial[3].GetComponent<Renderer>().enabled == true){
				main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[13].GetComponent<Renderer>().enabled = true;
			    }else if(main.siderailmaterial[9].GetComponent<Renderer>().enabled == true || main.siderailmaterial[4].GetComponent<Renderer>().enabled == true){
				main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[14].GetComponent<Renderer>().enabled = true;
				}
			    // Moves the bottom rail into the 32-41 set used with handguard renderer 15. Base 1
			    // or 2 becomes 33, and base 3 or 4 becomes 34. Option 1 in any set (6, 16 or 26)
			    // lands on 41 rather than 36, the same index bottom rail option 1 picks under
			    // renderer 15.
			    if(main.bottomrailmaterial[12].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[22].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[0].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[32].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[2].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[13].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[23].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[1].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[33].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[4].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[14].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[24].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[3].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[34].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[15].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[25].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[5].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[35].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[16].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[26].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[6].GetComponent<Renderer>().enabled == true){
				main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[41].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[17].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[27].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[7].GetComponent<Renderer>().enabled == true){
				// The option 2 trio from the base, renderer-3 or renderer-6 set becomes 36, 37 and
				// 38.
				main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[28].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[29].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[36].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[37].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[38].GetComponent<Renderer>().enabled = true;
			    }else if(main.bottomrailmaterial[20].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[30].GetComponent<Renderer>().enabled == true || main.bottomrailmaterial[10].GetComponent<Renderer>().enabled == true){
				// The option 5 pair becomes 39 and 40, after the base pair 10-11 and the other two
				// handguard pairs are hidden.
				main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[30].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[31].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[39].GetComponent<Renderer>().enabled = true;
				main.bottomrailmaterial[40].GetComponent<Renderer>().enabled = true;
				}
				// Same barrel and top rail change as option 4: barrel 0 becomes barrel 1, and the
				// top rail moves to the second form of its group.
				if(main.barrelmaterial[0].GetComponent<Renderer>().enabled == true){
					main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
					main.barrelmaterial[1].GetComponent<Renderer>().enabled = true;
					if(main.toprailmaterial[0].GetComponent<Renderer>().enabled == true || main.toprailmaterial[2].GetComponent<Renderer>().enabled == true){
						main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[1].GetComponent<Renderer>().enabled = true;
					}else if(main.toprailmaterial[3].GetComponent<Renderer>().enabled == true || main.toprailmaterial[6].GetComponent<Renderer>().enabled == true){
						main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[4].GetComponent<Renderer>().enabled = true;
					}else if(main.toprailmaterial[7].GetComponent<Renderer>().enabled == true || main.toprailmaterial[9].GetComponent<Renderer>().enabled == true){
						main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[8].GetComponent<Renderer>().enabled = true;
					}else if(main.toprailmaterial[10].GetComponent<Renderer>().enabled == true || main.toprailmaterial[12].GetComponent<Renderer>().enabled == true){
						main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[11].GetComponent<Renderer>().enabled = true;
					}
				}
			}
		}
		// Magazine block. Ten renderers: 0-4 for use with body renderer 0 and 5-9 with body
		// renderer 2. Each option shows one renderer in the set matching the visible body and
		// hides the other nine. Options 0 to 4 give renderers 1, 4, 2, 3 and 0 in the first set
		// and 6, 9, 7, 8 and 5 in the second. The option number is therefore not the renderer
		// index.
		if (piece == magazine)
		{
			if (val == 0)
			{
				// equip2 plays even when neither body renderer 0 nor 2 is on; in that case no
				// magazine renderer changes.
				GetComponent<AudioSource>().PlayOneShot(equip2);
				
				// Body renderer 0 is tested first, so if both body pairs were visible the first
				// magazine set would be used.
				if(main.bodymaterial[0].GetComponent<Renderer>().enabled == true){
					main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[1].GetComponent<Renderer>().enabled = true;
					main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[4].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[5].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[6].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[7].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[8].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[9].GetComponent<Renderer>().enabled = false;
				}else if(main.bodymaterial[2].GetComponent<Renderer>().enabled == true){
					// With the second body pair shown, option 0 maps to magazine renderer 6, five
					// above its first-set partner 1.
					main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[4].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[5].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[6].GetComponent<Renderer>().enabled = true;
					main.magazinematerial[7].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[8].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[9].GetComponent<Renderer>().enabled = false;
				}
			}
			// Option 1 shows renderer 4 with body renderer 0 and renderer 9 with body renderer 2.
			if (val == 1)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				
				if(main.bodymaterial[0].GetComponent<Renderer>().enabled == true){
					main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[4].GetComponent<Renderer>().enabled = true;
					main.magazinematerial[5].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[6].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[7].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[8].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[9].GetComponent<Renderer>().enabled = false;
				}else if(main.bodymaterial[2].GetComponent<Renderer>().enabled == true){
					main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[4].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[5].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[6].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[7].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[8].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[9].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 2 shows renderer 2 or renderer 7.
			if (val == 2)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				
				if(main.bodymaterial[0].GetComponent<Renderer>().enabled == true){
					main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[2].GetComponent<Renderer>().enabled = true;
					main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[4].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[5].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[6].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[7].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[8].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[9].GetComponent<Renderer>().enabled = false;
				}else if(main.bodymaterial[2].GetComponent<Renderer>().enabled == true){
					main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[4].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[5].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[6].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[7].GetComponent<Renderer>().enabled = true;
					main.magazinematerial[8].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[9].GetComponent<Renderer>().enabled = false;
				}
			}
			// Option 3 shows renderer 3 or renderer 8.
			if (val == 3)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				
				if(main.bodymaterial[0].GetComponent<Renderer>().enabled == true){
					main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[3].GetComponent<Renderer>().enabled = true;
					main.magazinematerial[4].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[5].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[6].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[7].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[8].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[9].GetComponent<Renderer>().enabled = false;
				}else if(main.bodymaterial[2].GetComponent<Renderer>().enabled == true){
					main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[4].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[5].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[6].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[7].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[8].GetComponent<Renderer>().enabled = true;
					main.magazinematerial[9].GetComponent<Renderer>().enabled = false;
				}
			}
			// Option 4 shows renderer 0 or renderer 5, so the first renderer of each set belongs
			// to the last option.
			if (val == 4)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				
				if(main.bodymaterial[0].GetComponent<Renderer>().enabled == true){
					main.magazinematerial[0].GetComponent<Renderer>().enabled = true;
					main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[4].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[5].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[6].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[7].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[8].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[9].GetComponent<Renderer>().enabled = false;
				}else if(main.bodymaterial[2].GetComponent<Renderer>().enabled == true){
					main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[4].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[5].GetComponent<Renderer>().enabled = true;
					main.magazinematerial[6].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[7].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[8].GetComponent<Renderer>().enabled = false;
					main.magazinematerial[9].GetComponent<Renderer>().enabled = false;
				}
			}
		}
		// Barrel block. Five renderers, one per option. The top rail has four styles, each drawn
		// in barrel-specific forms in groups 0-2, 3-6, 7-9 and 10-12. The first form in a group
		// goes with barrel 0, the second with barrels 1 and 2 (4, or 5 with handguard renderer 9,
		// in the second group), and the last with barrels 3 and 4. Each option moves the visible
		// top rail to the form for the new barrel, keeping its style.
		if (piece == barrel)
		{
			if (val == 0)
			{
				// equip4 is played only by the barrel options, which do not check touchable.
				GetComponent<AudioSource>().PlayOneShot(equip4);
				
				// Option 0 shows barrel renderer 0 and hides the other four; every barrel option
				// sets all five.
				main.barrelmaterial[0].GetComponent<Renderer>().enabled = true;
				main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
			    // With barrel 0 the top rail moves to the first renderer of its group: 1 or 2
			    // becomes 0, 4, 5 or 6 becomes 3, 8 or 9 becomes 7, and 11 or 12 becomes 10. If no
			    // top rail is shown, no test matches and none appears.
			    if(main.toprailmaterial[1].GetComponent<Renderer>().enabled == true || main.toprailmaterial[2].GetComponent<Renderer>().enabled == true){
				main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[0].GetComponent<Renderer>().enabled = true;
			    }else if(main.toprailmaterial[5].GetComponent<Renderer>().enabled == true|| main.toprailmaterial[4].GetComponent<Renderer>().enabled == true || main.toprailmaterial[6].GetComponent<Renderer>().enabled == true){
				main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[3].GetComponent<Renderer>().enabled = true;
			    }else if(main.toprailmaterial[8].GetComponent<Renderer>().enabled == true || main.toprailmaterial[9].GetComponent<Renderer>().enabled == true){
				main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[7].GetComponent<Renderer>().enabled = true;
			    }else if(main.toprailmaterial[11].GetComponent<Renderer>().enabled == true || main.toprailmaterial[12].GetComponent<Renderer>().enabled == true){
				main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[10].GetComponent<Renderer>().enabled = true;
				}
			}
			if (val == 1)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				
				// Option 1 shows barrel renderer 1 only.
				main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[1].GetComponent<Renderer>().enabled = true;
				main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
			    // A top rail at 0 or 2 becomes 1, the barrel-1/2 form of that style.
			    if(main.toprailmaterial[0].GetComponent<Renderer>().enabled == true || main.toprailmaterial[2].GetComponent<Renderer>().enabled == true){
				main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[1].GetComponent<Renderer>().enabled = true;
			    }else if(main.toprailmaterial[3].GetComponent<Renderer>().enabled == true || main.toprailmaterial[6].GetComponent<Renderer>().enabled == true){
				// For the second style, 3 or 6 is hidden and the handguard then decides the form.
				// A top rail already at 4 or 5 is not tested and is left as it is.
				main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
				// Example: with handguard renderer 9 visible and top rail 6 shown, barrel option 1
				// ends with top rail 5; under any other handguard it ends with 4.
				if(main.handguardmaterial[9].GetComponent<Renderer>().enabled == true){
				main.toprailmaterial[5].GetComponent<Renderer>().enabled = true;
				}else{
				main.toprailmaterial[4].GetComponent<Renderer>().enabled = true;
				}
			    }else if(main.toprailmaterial[7].GetComponent<Renderer>().enabled == true || main.toprailmaterial[9].GetComponent<Renderer>().enabled == true){
				main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[8].GetComponent<Renderer>().enabled = true;
			    }else if(main.toprailmaterial[10].GetComponent<Renderer>().enabled == true || main.toprailmaterial[12].GetComponent<Renderer>().enabled == true){
				main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[11].GetComponent<Renderer>().enabled = true;
				}
			}
			// Barrel option 2 shares top rail forms with option 1, so the same mapping follows,
			// including the handguard-9 case; only the barrel renderer differs.
			if (val == 2)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				
				// Shows barrel renderer 2 and hides the rest.
				main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[2].GetComponent<Renderer>().enabled = true;
				main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
			    if(main.toprailmaterial[0].GetComponent<Renderer>().enabled == true || main.toprailmaterial[2].GetComponent<Renderer>().enabled == true){
				main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[1].GetComponent<Renderer>().enabled = true;
			    }else if(main.toprailmaterial[3].GetComponent<Renderer>().enabled == true || main.toprailmaterial[6].GetComponent<Renderer>().enabled == true){
				main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
				if(main.handguardmaterial[9].GetComponent<Renderer>().enabled == true){
				main.toprailmaterial[5].GetComponent<Renderer>().enabled = true;
				}else{
				main.toprailmaterial[4].GetComponent<Renderer>().enabled = true;
				}
			    }else if(main.toprailmaterial[7].GetComponent<Renderer>().enabled == true || main.toprailmaterial[9].GetComponent<Renderer>().enabled == true){
				main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[8].GetComponent<Renderer>().enabled = true;
			    }else if(main.toprailmaterial[10].GetComponent<Renderer>().enabled == true || main.toprailmaterial[12].GetComponent<Renderer>().enabled == true){
				main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[11].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 3 shows barrel renderer 3 and moves the top rail to the last form in its
			// group.
			if (val == 3)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				
				main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[3].GetComponent<Renderer>().enabled = true;
				main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;
			    // A top rail at 0 or 1 becomes 2, 3, 4 or 5 becomes 6, 7 or 8 becomes 9, and 10 or
			    // 11 becomes 12. Renderer 5 is included here, so the handguard-9 form is also
			    // replaced.
			    if(main.toprailmaterial[0].GetComponent<Renderer>().enabled == true || main.toprailmaterial[1].GetComponent<Renderer>().enabled == true){
				main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[2].GetComponent<Renderer>().enabled = true;
			    }else if(main.toprailmaterial[3].GetComponent<Renderer>().enabled == true || main.toprailmaterial[4].GetComponent<Renderer>().enabled == true || main.toprailmaterial[5].GetComponent<Renderer>().enabled == true){
				main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[6].GetComponent<Renderer>().enabled = true;
			    }else if(main.toprailmaterial[7].GetComponent<Renderer>().enabled == true || main.toprailmaterial[8].GetComponent<Renderer>().enabled == true){
				main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[9].GetComponent<Renderer>().enabled = true;
			    }else if(main.toprailmaterial[10].GetComponent<Renderer>().enabled == true || main.toprailmaterial[11].GetComponent<Renderer>().enabled == true){
				main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[12].GetComponent<Renderer>().enabled = true;
				}
			}
			// Barrel option 4 uses the same top rail forms as option 3; only barrel renderer 4 is
			// shown instead of 3.
			if (val == 4)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				
				main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[4].GetComponent<Renderer>().enabled = true;
			    if(main.toprailmaterial[0].GetComponent<Renderer>().enabled == true || main.toprailmaterial[1].GetComponent<Renderer>().enabled == true){
				main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[2].GetComponent<Renderer>().enabled = true;
			    }else if(main.toprailmaterial[3].GetComponent<Renderer>().enabled == true || main.toprailmaterial[4].GetComponent<Renderer>().enabled == true || main.toprailmaterial[5].GetComponent<Renderer>().enabled == true){
				main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[6].GetComponent<Renderer>().enabled = true;
			    }else if(main.toprailmaterial[7].GetComponent<Renderer>().enabled == true || main.toprailmaterial[8].GetComponent<Renderer>().enabled == true){
				main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[9].GetComponent<Renderer>().enabled = true;
			    }else if(main.toprailmaterial[10].GetComponent<Renderer>().enabled == true || main.toprailmaterial[11].GetComponent<Renderer>().enabled == true){
				main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[12].GetComponent<Renderer>().enabled = true;
				}
			}
		}
		// Top rail block. Each option picks one of the four styles, and the visible barrel decides
		// which form of it is shown. Every accepted option sets all thirteen renderers, leaving
		// one on. When no barrel renderer is visible nothing happens, not even the sound, because
		// each barrel test holds its own PlayOneShot.
		if (piece == toprail)
		{
			// Option 0 chooses the first style: renderer 0 with barrel 0, 1 with barrel 1 or 2,
			// and 2 with barrel 3 or 4.
			if (val == 0 && touchable == true)
			{
				// The three barrel tests are separate ifs. With exactly one barrel renderer on, as
				// the barrel options leave it, only one of them runs.
				if(main.barrelmaterial[0].GetComponent<Renderer>().enabled == true){
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = true;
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
				// Barrels 1 and 2 share the middle form of each style.
				if(main.barrelmaterial[1].GetComponent<Renderer>().enabled == true || main.barrelmaterial[2].GetComponent<Renderer>().enabled == true){
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = true;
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
				// Barrels 3 and 4 share the last form of each style.
				if(main.barrelmaterial[3].GetComponent<Renderer>().enabled == true || main.barrelmaterial[4].GetComponent<Renderer>().enabled == true){
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = true;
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
			}
			// Option 1 chooses the second style: renderer 3 with barrel 0, 4 or 5 with barrel 1 or
			// 2, and 6 with barrel 3 or 4.
			if (val == 1 && touchable == true)
			{
				if(main.barrelmaterial[0].GetComponent<Renderer>().enabled == true){
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = true;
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
				if(main.barrelmaterial[1].GetComponent<Renderer>().enabled == true || main.barrelmaterial[2].GetComponent<Renderer>().enabled == true){
					GetComponent<AudioSource>().PlayOneShot(equip1);
					// This test is on enabled == false, so the first branch gives renderer 4 for
					// every handguard except the one with renderer 9, and the else branch gives
					// renderer 5.
					if(main.handguardmaterial[9].GetComponent<Renderer>().enabled == false){
						main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[4].GetComponent<Renderer>().enabled = true;
						main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
					}else{
						main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[5].GetComponent<Renderer>().enabled = true;
						main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
						main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
					}
				}
				// With barrel 3 or 4 the second style always shows renderer 6; the handguard is
				// not consulted here.
				if(main.barrelmaterial[3].GetComponent<Renderer>().enabled == true || main.barrelmaterial[4].GetComponent<Renderer>().enabled == true){
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
				}
			}
			// Option 2 chooses the third style: renderer 7, 8 or 9 for barrel 0, barrels 1-2, and
			// barrels 3-4.
			if (val == 2 && touchable == true)
			{
				if(main.barrelmaterial[0].GetComponent<Renderer>().enabled == true){
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
				}
				if(main.barrelmaterial[1].GetComponent<Renderer>().enabled == true || main.barrelmaterial[2].GetComponent<Renderer>().enabled == true){
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
				}
				if(main.barrelmaterial[3].GetComponent<Renderer>().enabled == true || main.barrelmaterial[4].GetComponent<Renderer>().enabled == true){
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[9].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
				}
			}
			// Option 3 chooses the fourth style: renderer 10, 11 or 12 for barrel 0, barrels 1-2,
			// and barrels 3-4.
			if (val == 3 && touchable == true)
			{
				if(main.barrelmaterial[0].GetComponent<Renderer>().enabled == true){
					GetComponent<AudioSource>().PlayOneShot(equip1);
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
					main.toprailmaterial[10].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
				}
				if(main.barrelmaterial[1].GetComponent<Renderer>().enabled == true || main.barrelmaterial[2].GetComponent<Renderer>().enabled == true){
					GetComponent<AudioSource>().PlayOneShot(equip1);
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
					main.toprailmaterial[11].GetComponent<Renderer>().enabled = true;
					main.toprailmaterial[12].GetComponent<Renderer>().enabled = false;
				}
				if(main.barrelmaterial[3].GetComponent<Renderer>().enabled == true || main.barrelmaterial[4].GetComponent<Renderer>().enabled == true){
					GetComponent<AudioSource>().PlayOneShot(equip1);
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
					main.toprailmaterial[12].GetComponent<Renderer>().enabled = true;
				}
			}
		}
		// Side rail block. The handguard group decides which of three sets is used: 0-4 with
		// handguard renderers 0, 6 or 9, 5-9 with renderer 3, and 10-14 with 12 or 15. Option 0 is
		// two renderers (0-1, 5-6 or 10-11). Options 1, 2 and 3 are single renderers at positions
		// 3, 4 and 2 within the set. Each handguard test is a separate if that plays equip1 and
		// assigns all fifteen renderers.
		if (piece == siderail)
		{
			// Option 0 needs touchable. It shows the two-renderer form in whichever set the
			// handguard selects.
			if (val == 0 && touchable == true)
			{
				// Handguard renderers 0, 6 and 9 all use the base set, so option 0 shows 0 and 1
				// under handguard options 0, 2 and 3.
				if(main.handguardmaterial[0].GetComponent<Renderer>().enabled == true || main.handguardmaterial[6].GetComponent<Renderer>().enabled == true || main.handguardmaterial[9].GetComponent<Renderer>().enabled == true){
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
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
				// With handguard renderer 3, option 0 shows 5 and 6. This block assigns the
				// indices out of order but still sets all fifteen.
				if(main.handguardmaterial[3].GetComponent<Renderer>().enabled == true){
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
				}
				// With handguard renderer 12 or 15, option 0 shows 10 and 11.
				if(main.handguardmaterial[12].GetComponent<Renderer>().enabled == true || main.handguardmaterial[15].GetComponent<Renderer>().enabled == true){
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
				}
			}
			// Option 1 gives renderer 3, 8 or 13 for the base, renderer-3 and renderer-12/15 sets.
			// Example: after handguard option 5, choosing option 1 leaves only 13.
			if (val == 1 && touchable == true)
			{
				if(main.handguardmaterial[0].GetComponent<Renderer>().enabled == true || main.handguardmaterial[6].GetComponent<Renderer>().enabled == true || main.handguardmaterial[9].GetComponent<Renderer>().enabled == true){
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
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
				if(main.handguardmaterial[3].GetComponent<Renderer>().enabled == true){
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
				}
				if(main.handguardmaterial[12].GetComponent<Renderer>().enabled == true || main.handguardmaterial[15].GetComponent<Renderer>().enabled == true){
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
				}
			}
			// Option 2 gives renderer 4, 9 or 14, the last entry of each set.
			if (val == 2 && touchable == true)
			{
				if(main.handguardmaterial[0].GetComponent<Renderer>().enabled == true || main.handguardmaterial[6].GetComponent<Renderer>().enabled == true || main.handguardmaterial[9].GetComponent<Renderer>().enabled == true){
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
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
				if(main.handguardmaterial[3].GetComponent<Renderer>().enabled == true){
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
				}
				if(main.handguardmaterial[12].GetComponent<Renderer>().enabled == true || main.handguardmaterial[15].GetComponent<Renderer>().enabled == true){
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = true;
				}
			}
			// Option 3 gives renderer 2, 7 or 12. If none of handguard renderers 0, 3, 6, 9, 12 or
			// 15 is visible, no test matches, so the side rail and the sound are left alone.
			if (val == 3 && touchable == true)
			{
				if(main.handguardmaterial[0].GetComponent<Renderer>().enabled == true || main.handguardmaterial[6].GetComponent<Renderer>().enabled == true || main.handguardmaterial[9].GetComponent<Renderer>().enabled == true){
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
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
				if(main.handguardmaterial[3].GetComponent<Renderer>().enabled == true){
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = true;
				}
				if(main.handguardmaterial[12].GetComponent<Renderer>().enabled == true || main.handguardmaterial[15].GetComponent<Renderer>().enabled == true){
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[12].GetComponent<Renderer>().enabled = true;
					main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
					main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
				}
			}
		}
	}
}
