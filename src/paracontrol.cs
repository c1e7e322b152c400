/*
 * Animates an exploded view of an assembled model and its reversal as coroutines, saves which
 * variant renderers of each part are visible before loading another level, and hides every variant
 * of a chosen part. The two coroutines share the seperated and seperateprocess flags: seperated
 * records whether the parts are apart, and seperateprocess blocks any new start while one
 * animation loop is still running, so opening and closing must alternate. removingpart and gunsave
 * both work on the renderer arrays held by main. removingpart switches renderers off, and gunsave
 * reads their enabled state into one digit string per part, stores those strings in PlayerPrefs
 * and then changes level.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public partial class paracontrol : buildmain
{
	/// <summary>
	/// Spreads the parts apart. On each physics step it moves every *sep object 20% of its
	/// remaining distance toward a spread-out target, and it stops once the magazine's local x
	/// passes 0.04. Only the magazine decides when the loop ends, so the other parts stop wherever
	/// that step leaves them and are never snapped to their targets.
	/// </summary>
	public override IEnumerator seperate()
	{
		// seperateprocess stays true while either coroutine is animating, and leaving here stops a
		// second loop from fighting over the same transforms.
		if (seperateprocess == true)
		{ yield break; }
		// Already apart; only unseperate clears this flag, so a second open call does nothing.
		if (seperated == true)
		{ yield break; }
		// Both flags are set before the first yield, so a call made during the animation already
		// sees them.
		seperated = true;
		seperateprocess = true;
		// DOTween runs these 0.5 s tweens on the panel and the wheel alongside the loop below; the
		// coroutine does not wait for them.
		panelseperator.DOAnchorPos(new Vector2 (700,0),0.5f);
		mainwheel.transform.DOLocalMoveY(-30,0.5f);
		// Turned back on only by unseperate.
		wheelarea.enabled = false;
		GetComponent<AudioSource>().PlayOneShot(pinchout);
		// The magazine aims at 0.041, just past the 0.04 exit bound, because a step that covers
		// 20% of the gap never reaches its target exactly. Starting from x = 0, where unseperate
		// leaves it, the gap after n steps is 0.041 × 0.8^n. This first falls to 0.001 or less at
		// n = 17, so the loop runs 17 physics steps.
		while (magazinesep.transform.localPosition.x < 0.04f) 
		{
			// LerpAngle with t = 0.2 covers a fifth of the remaining gap. It treats values as
			// degrees and wraps at 360, and for offsets this small that gives the same result as
			// Lerp. Example: x = 0 becomes 0.0082, then 0.01476.
			magazinesep.transform.localPosition = new Vector3 (Mathf.LerpAngle (magazinesep.transform.localPosition.x,0.041f,0.2f),magazinesep.transform.localPosition.y,magazinesep.transform.localPosition.z);
			bottomrailsep.transform.localPosition = new Vector3 (bottomrailsep.transform.localPosition.x,Mathf.LerpAngle (bottomrailsep.transform.localPosition.y,-0.04f,0.2f),Mathf.LerpAngle (bottomrailsep.transform.localPosition.z,-0.04f,0.2f));
			handguardsep.transform.localPosition = new Vector3 (handguardsep.transform.localPosition.x,Mathf.LerpAngle (handguardsep.transform.localPosition.y,0.06f,0.2f),Mathf.LerpAngle (handguardsep.transform.localPosition.z,-0.06f,0.2f));
			// Each side rail gets x here and y two lines below in a separate assignment; the
			// second one reads back the x just written, so both axes advance in the same step.
			sideraillsep.transform.localPosition = new Vector3 (Mathf.LerpAngle (sideraillsep.transform.localPosition.x,0.04f,0.2f),sideraillsep.transform.localPosition.y,sideraillsep.transform.localPosition.z);
			siderailrsep.transform.localPosition = new Vector3 (Mathf.LerpAngle (siderailrsep.transform.localPosition.x,-0.04f,0.2f),siderailrsep.transform.localPosition.y,siderailrsep.transform.localPosition.z);
			sideraillsep.transform.localPosition = new Vector3 (sideraillsep.transform.localPosition.x,Mathf.LerpAngle (sideraillsep.transform.localPosition.y,0.06f,0.2f),sideraillsep.transform.localPosition.z);
			siderailrsep.transform.localPosition = new Vector3 (siderailrsep.transform.localPosition.x,Mathf.LerpAngle (siderailrsep.transform.localPosition.y,0.06f,0.2f),siderailrsep.transform.localPosition.z);
			toprailsep.transform.localPosition = new Vector3 (toprailsep.transform.localPosition.x,Mathf.LerpAngle (toprailsep.transform.localPosition.y,0.2f,0.2f),Mathf.LerpAngle (toprailsep.transform.localPosition.z,-0.2f,0.2f));
			barrelsep.transform.localPosition = new Vector3 (barrelsep.transform.localPosition.x,barrelsep.transform.localPosition.y,Mathf.LerpAngle (barrelsep.transform.localPosition.z,-0.07f,0.2f));
			buttstocksep.transform.localPosition = new Vector3 (buttstocksep.transform.localPosition.x,buttstocksep.transform.localPosition.y,Mathf.LerpAngle (buttstocksep.transform.localPosition.z,0.04f,0.2f));
			sightssep.transform.localPosition = new Vector3 (sightssep.transform.localPosition.x,Mathf.LerpAngle (sightssep.transform.localPosition.y,0.12f,0.2f),sightssep.transform.localPosition.z);
			// Waiting for the physics step ties the speed of the motion to the fixed timestep
			// rather than to the frame rate.
			yield return new WaitForFixedUpdate ();
		}
		// Reached only after the loop exits; clearing the flag lets the next seperate or
		// unseperate call proceed.
		seperateprocess = false;
	}
	/// <summary>
	/// Reverses seperate. It tweens the panel and the wheel back to zero, re-enables wheelarea and
	/// draws the parts back in 20% steps until the magazine crosses x = 0. It then plays pinchin
	/// and snaps every part to exact assembled coordinates.
	/// </summary>
	public override IEnumerator unseperate()
	{
		// Like seperate, it refuses to start while any separation animation is still looping.
		if (seperateprocess == true)
		{ yield break; }
		// Nothing to close when the parts are already together.
		if (seperated == false)
		{ yield break; }
		// Both flags change before the first yield, so a seperate call made mid-animation exits at
		// its seperateprocess check.
		seperated = false;
		seperateprocess = true;
		panelseperator.DOAnchorPos(new Vector2 (0,0),0.5f);
		mainwheel.transform.DOLocalMoveY(0,0.5f);
		wheelarea.enabled = true;
		// The magazine aims at -0.01, beyond the 0 exit bound, so the 20% steps actually cross it.
		// From about x = 0.04, where seperate stops, the gap to -0.01 is 0.05, and after n steps
		// it is 0.05 × 0.8^n. This drops to 0.01 or less, which puts x at or below 0, at n = 8.
		while (magazinesep.transform.localPosition.x > 0f) 
		{
			// The loop targets differ slightly from the final rest values, for example 0.06
			// against 0.06266673 for the sights' y. The loop only brings the parts close, and the
			// block after it sets the exact positions.
			magazinesep.transform.localPosition = new Vector3 (Mathf.LerpAngle (magazinesep.transform.localPosition.x,-0.01f,0.2f),magazinesep.transform.localPosition.y,magazinesep.transform.localPosition.z);
			bottomrailsep.transform.localPosition = new Vector3 (bottomrailsep.transform.localPosition.x,Mathf.LerpAngle (bottomrailsep.transform.localPosition.y,0.02f,0.2f),Mathf.LerpAngle (bottomrailsep.transform.localPosition.z,0f,0.2f));
			handguardsep.transform.localPosition = new Vector3 (handguardsep.transform.localPosition.x,Mathf.LerpAngle (handguardsep.transform.localPosition.y,-0.01f,0.2f),Mathf.LerpAngle (handguardsep.transform.localPosition.z,+0.01f,0.2f));
			sideraillsep.transform.localPosition = new Vector3 (Mathf.LerpAngle (sideraillsep.transform.localPosition.x,0.006f,0.2f),sideraillsep.transform.localPosition.y,sideraillsep.transform.localPosition.z);
			siderailrsep.transform.localPosition = new Vector3 (Mathf.LerpAngle (siderailrsep.transform.localPosition.x,0.01f,0.2f),siderailrsep.transform.localPosition.y,siderailrsep.transform.localPosition.z);
			sideraillsep.transform.localPosition = new Vector3 (sideraillsep.transform.localPosition.x,Mathf.LerpAngle (sideraillsep.transform.localPosition.y,0.083f,0.2f),sideraillsep.transform.localPosition.z);
			siderailrsep.transform.localPosition = new Vector3 (siderailrsep.transform.localPosition.x,Mathf.LerpAngle (siderailrsep.transform.localPosition.y,0.083f,0.2f),siderailrsep.transform.localPosition.z);
			toprailsep.transform.localPosition = new Vector3 (toprailsep.transform.localPosition.x,Mathf.LerpAngle (toprailsep.transform.localPosition.y,0.09f,0.2f),Mathf.LerpAngle (toprailsep.transform.localPosition.z,-0.115f,0.2f));
			barrelsep.transform.localPosition = new Vector3 (barrelsep.transform.localPosition.x,barrelsep.transform.localPosition.y,Mathf.LerpAngle (barrelsep.transform.localPosition.z,0f,0.2f));
			buttstocksep.transform.localPosition = new Vector3 (buttstocksep.transform.localPosition.x,buttstocksep.transform.localPosition.y,Mathf.LerpAngle (buttstocksep.transform.localPosition.z,-0.01f,0.2f));
			sightssep.transform.localPosition = new Vector3 (sightssep.transform.localPosition.x,Mathf.LerpAngle (sightssep.transform.localPosition.y,0.06f,0.2f),sightssep.transform.localPosition.z);
			// One physics step per iteration, as in seperate.
			yield return new WaitForFixedUpdate ();
		}
		// This sound plays once the parts have closed, whereas pinchout plays at the start of
		// seperate.
		GetComponent<AudioSource>().PlayOneShot(pinchin);
		// The assembled layout is set exactly here, whatever the stepped loop reached. Putting the
		// magazine's x back at 0 also gives the next seperate call the starting point its step
		// count depends on.
		magazinesep.transform.localPosition = new Vector3 (0,magazinesep.transform.localPosition.y,magazinesep.transform.localPosition.z);
		bottomrailsep.transform.localPosition = new Vector3 (bottomrailsep.transform.localPosition.x,0.01985085f,-0.002321245f);
		handguardsep.transform.localPosition = new Vector3 (handguardsep.transform.localPosition.x,0f,0f);
		sideraillsep.transform.localPosition = new Vector3 (0.006106403f,sideraillsep.transform.localPosition.y,sideraillsep.transform.localPosition.z);
		siderailrsep.transform.localPosition = new Vector3 (0.006106412f,siderailrsep.transform.localPosition.y,siderailrsep.transform.localPosition.z);
		sideraillsep.transform.localPosition = new Vector3 (sideraillsep.transform.localPosition.x,0.08402057f,sideraillsep.transform.localPosition.z);
		siderailrsep.transform.localPosition = new Vector3 (siderailrsep.transform.localPosition.x,0.08402057f,siderailrsep.transform.localPosition.z);
		toprailsep.transform.localPosition = new Vector3 (toprailsep.transform.localPosition.x,0.09126658f,-0.1201584f);
		barrelsep.transform.localPosition = new Vector3 (barrelsep.transform.localPosition.x,barrelsep.transform.localPosition.y,0f);
		buttstocksep.transform.localPosition = new Vector3 (buttstocksep.transform.localPosition.x,buttstocksep.transform.localPosition.y,0f);
		sightssep.transform.localPosition = new Vector3 (sightssep.transform.localPosition.x,0.06266673f,sightssep.transform.localPosition.z);

		// Released only after the snap, so a new seperate cannot begin while the parts are still
		// between positions.
		seperateprocess = false;
	}
	/// <summary>
	/// Records the visible variant of each part as a string of 0s and 1s, one digit per array entry
	/// in index order. It stores these strings together with the per-part material ints, style,
	/// color and gunname in PlayerPrefs, then asks register.ins to load level 2.
	/// </summary>
	public override void gunsave()
	{
			// The strings grow by appending, so they must start empty; without this, a second save
			// would add its digits after the previous save's.
			main.savingfront = string.Empty;
			main.savingbuttstock = string.Empty;
			main.savinghandguard = string.Empty;
			main.savingmagazine = string.Empty;
			main.savingbottomrail = string.Empty;
			main.savingsights = string.Empty;
			main.savingsiderail = string.Empty;
			main.savingtoprail = string.Empty;
			main.savingbarrel = string.Empty;
			// One index walks every part array at once. Each array adds a digit only while i is
			// below its length, so each string is as long as its array, and entries past index 49
			// are not recorded.
			for (int i = 0;i<50;i++) 
			{
				// These ints do not depend on i, so each of the first five passes writes the same
				// values and the stored result equals a single write.
				if (i < 5) 
				{ 
					PlayerPrefs.SetInt ("frontmaterial",main.frontsave);
					PlayerPrefs.SetInt ("bodymaterial",main.bodysave);
					PlayerPrefs.SetInt ("buttstockmaterial",main.buttstocksave);
					PlayerPrefs.SetInt ("handguardmaterial",main.handguardsave);
					PlayerPrefs.SetInt ("magazinematerial",main.magazinesave);
					PlayerPrefs.SetInt ("bottomrailmaterial",main.bottomrailsave);
					PlayerPrefs.SetInt ("sightsmaterial",main.sightssave);
					PlayerPrefs.SetInt ("siderailmaterial",main.siderailsave);
					PlayerPrefs.SetInt ("toprailmaterial",main.toprailsave);
					PlayerPrefs.SetInt ("barrelmaterial",main.barrelsave);
					PlayerPrefs.SetInt ("style",style);
					PlayerPrefs.SetInt ("color",colornumber);
				}
				// Example: with two front renderers, the first visible and the second hidden,
				// savingfront becomes "1" and then "10".
				if (i<main.frontmaterial.Length) 
				{ 
					if (main.frontmaterial[i].GetComponent<Renderer>().enabled == true)
					{
					 // savenumber is a scratch field on main that holds only the latest digit.
					 // Adding the int to the string appends it as a single character, because it
					 // is always 0 or 1.
					 main.savenumber = 1;
					 main.savingfront = string.Empty +main.savingfront +main.savenumber;
					}
					else 
					{
					 main.savenumber = 0;
					 main.savingfront = string.Empty +main.savingfront +main.savenumber;
					}
				}
				// From here on, each array follows the same pattern with a null test added in
				// front of the renderer check.
				if (i<main.buttstockmaterial.Length) 
				{ 
					// A null slot counts as hidden and writes 0, so every digit still sits at the
					// same position as its array index.
					if (main.buttstockmaterial [i] != null && main.buttstockmaterial[i].GetComponent<Renderer>().enabled == true)
						{
							 main.savenumber = 1;
							 main.savingbuttstock = string.Empty +main.savingbuttstock +main.savenumber;
						}
						else 
						{
							 main.savenumber = 0;
							 main.savingbuttstock = string.Empty +main.savingbuttstock +main.savenumber;
					    }		
				}
				if (i<main.handguardmaterial.Length) 
				{ 
					if (main.handguardmaterial [i] != null && main.handguardmaterial[i].GetComponent<Renderer>().enabled == true)
						{
							 main.savenumber = 1;
							 main.savinghandguard = string.Empty +main.savinghandguard +main.savenumber;
						}
						else 
						{
							 main.savenumber = 0;
							 main.savinghandguard = string.Empty +main.savinghandguard +main.savenumber;
					    }		
				}
				if (i<main.magazinematerial.Length) 
				{ 
					if (main.magazinematerial [i] != null && main.magazinematerial[i].GetComponent<Renderer>().enabled == true)
						{
							 main.savenumber = 1;
							 main.savingmagazine = string.Empty +main.savingmagazine +main.savenumber;
						}
						else 
						{
							 main.savenumber = 0;
							 main.savingmagazine = string.Empty +main.savingmagazine +main.savenumber;
					    }		
				}
				if (i<main.bottomrailmaterial.Length) 
				{ 
					if (main.bottomrailmaterial [i] != null && main.bottomrailmaterial[i].GetComponent<Renderer>().enabled == true)
						{
							 main.savenumber = 1;
							 main.savingbottomrail = string.Empty +main.savingbottomrail +main.savenumber;
						}
						else 
						{
							 main.savenumber = 0;
							 main.savingbottomrail = string.Empty +main.savingbottomrail +main.savenumber;
					    }		
				}
				if (i<main.sightsmaterial.Length) 
				{ 
					if (main.sightsmaterial [i] != null && main.sightsmaterial[i].GetComponent<Renderer>().enabled == true)
						{
							 main.savenumber = 1;
							 main.savingsights = string.Empty +main.savingsights +main.savenumber;
						}
						else 
						{
							 main.savenumber = 0;
							 main.savingsights = string.Empty +main.savingsights +main.savenumber;
					    }		
				}
				if (i<main.siderailmaterial.Length) 
				{ 
					if (main.siderailmaterial [i] != null && main.siderailmaterial[i].GetComponent<Renderer>().enabled == true)
						{
							 main.savenumber = 1;
							 main.savingsiderail = string.Empty +main.savingsiderail +main.savenumber;
						}
						else 
						{
							 main.savenumber = 0;
							 main.savingsiderail = string.Empty +main.savingsiderail +main.savenumber;
					    }		
				}
				if (i<main.toprailmaterial.Length) 
				{ 
					if (main.toprailmaterial [i] != null && main.toprailmaterial[i].GetComponent<Renderer>().enabled == true)
						{
							 main.savenumber = 1;
							 main.savingtoprail = string.Empty +main.savingtoprail +main.savenumber;
						}
						else 
						{
							 main.savenumber = 0;
							 main.savingtoprail = string.Empty +main.savingtoprail +main.savenumber;
					    }		
				}
				if (i<main.barrelmaterial.Length) 
				{ 
					if (main.barrelmaterial [i] != null && main.barrelmaterial[i].GetComponent<Renderer>().enabled == true)
						{
							 main.savenumber = 1;
							 main.savingbarrel = string.Empty +main.savingbarrel +main.savenumber;
						}
						else 
						{
							 main.savenumber = 0;
							 main.savingbarrel = string.Empty +main.savingbarrel +main.savenumber;
					    }	
				}
		    }
				// Each string is stored under its part name plus "materialon", next to the
				// matching "material" int written in the loop.
				PlayerPrefs.SetString ("frontmaterialon",main.savingfront);
				PlayerPrefs.SetString ("buttstockmaterialon",main.savingbuttstock);
				PlayerPrefs.SetString ("handguardmaterialon",main.savinghandguard);
				PlayerPrefs.SetString ("magazinematerialon",main.savingmagazine);
				PlayerPrefs.SetString ("bottomrailmaterialon",main.savingbottomrail);
				PlayerPrefs.SetString ("sightsmaterialon",main.savingsights);
				PlayerPrefs.SetString ("siderailmaterialon",main.savingsiderail);
				PlayerPrefs.SetString ("toprailmaterialon",main.savingtoprail);
				PlayerPrefs.SetString ("barrelmaterialon",main.savingbarrel);
				// gunname is stored as a string under this key, alongside the part data.
				PlayerPrefs.SetString ("gunnumber",main.gunname);
				// The level changes only after every PlayerPrefs write above has been made.
				register.ins.loadlevel(2);
		}
	/// <summary>
	/// Plays the remove sound and switches off every variant renderer of the part that piece refers
	/// to, using a fixed index range for each part. The else-if chain acts on the first match only,
	/// and if piece matches none of these parts only the sound plays. gunsave later stores the
	/// hidden renderers as 0 digits.
	/// </summary>
	public override void removingpart()
	{
		// The sound plays before the part check, so it also plays when no part matches.
		GetComponent<AudioSource>().PlayOneShot(remove);
			// Parts are picked by comparing piece with each part field in turn.
			if (piece == buttstock) 
			{
				// Indices 0 to 4: the buttstock array needs at least five entries, each with a
				// Renderer, otherwise a failing line throws and the later entries stay visible.
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
				main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
		    }
			else if (piece == magazine) 
			{
				// Four magazine variants, indices 0 to 3.
				main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
				main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
		    } 
			else if (piece == toprail) 
			{
				// Sixteen top rail variants, indices 0 to 15.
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
				main.toprailmaterial[13].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[14].GetComponent<Renderer>().enabled = false;
				main.toprailmaterial[15].GetComponent<Renderer>().enabled = false;
		    }
		 				else if (piece == bottomrail) 
						 {
								 // Forty-eight bottom rail variants, indices 0 to 47, all inside
								 // the first 50 positions that gunsave records.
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
				main.bottomrailmaterial[42].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[43].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[44].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[45].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[46].GetComponent<Renderer>().enabled = false;
				main.bottomrailmaterial[47].GetComponent<Renderer>().enabled = false;
						 }
										else if (piece == siderail) 
											 {
													 // Twenty-five side rail variants, indices 0 to 24.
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
				main.siderailmaterial[15].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[16].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[17].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[18].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[19].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[20].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[21].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[22].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[23].GetComponent<Renderer>().enabled = false;
				main.siderailmaterial[24].GetComponent<Renderer>().enabled = false;
											 }
														else if (piece == front) 
														 {
									// Two front variants, indices 0 and 1, the same range the
									// front example in gunsave uses.
									main.frontmaterial[0].GetComponent<Renderer>().enabled = false;
				main.frontmaterial[1].GetComponent<Renderer>().enabled = false;
																 }

	}
}
