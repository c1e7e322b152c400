/*
 * Lets the player rebuild a gun model from interchangeable parts. Each part kind is an array of
 * renderer slots on main, and a slot counts as fitted while its Renderer is enabled. changingpart
 * and removingpart switch those flags for the current piece, and a handguard change also moves the
 * rail and barrel choices to the slots that fit the new handguard. guntexture puts a texture on
 * every slot of the piece and records its index; gunsave writes the flags and indices to
 * PlayerPrefs and then calls register.ins.loadlevel(2). seperate and unseperate are coroutines
 * that move the part holders apart and back, and they share the seperated and seperateprocess
 * flags.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// piece, main, touchable, crosshairobj, the audio clips, the holder transforms ending in sep, and
/// the values piece is compared with (barrel, buttstock and so on) are not declared here, so they
/// come from buildmain. Every slot below is reached by a fixed index, so each array on main must be
/// at least as long as the highest index used for it, or the access throws
/// IndexOutOfRangeException.
/// </summary>
public class g36control : buildmain
{
	/// <summary>
	/// Extra UI upkeep for the current piece, where only the barrel piece does anything. The two
	/// images are shown exactly when handguard slot 0 is fitted. Separately, changingpart swaps
	/// barrel slots 4 and 5 back to slot 0 whenever handguards 1 to 4 are chosen.
	/// </summary>
	public override void extras()
	{
		
		if (this.piece==barrel)
		{
			// Reads handguard slot 0 at the moment extras runs. Nothing in this method reacts to a
			// handguard change made later, so the images show the state as of the last call.
			if (main.handguardmaterial[0].GetComponent<Renderer>().enabled)
			{
				// GameObject.Find searches active objects by name and returns null when none
				// matches. Both images must therefore exist and be active whenever the barrel
				// piece is current, or GetComponent is called on null and throws. The lookups run
				// again on every call.
				GameObject.Find("barrelremove1").GetComponent<UnityEngine.UI.Image>().enabled=true;
				GameObject.Find("barrelremove2").GetComponent<UnityEngine.UI.Image>().enabled=true;
			}
			else
			{
				GameObject.Find("barrelremove1").GetComponent<UnityEngine.UI.Image>().enabled=false;
				GameObject.Find("barrelremove2").GetComponent<UnityEngine.UI.Image>().enabled=false;
			}
				
		}
	}
	
	/// <summary>
	/// Coroutine that moves every part holder out to its exploded offset while the panel and wheel
	/// slide aside. It returns at once, changing nothing, if a move is already running or the parts
	/// are already apart. Otherwise it eases each holder toward its target once per physics step
	/// until the magazine holder passes y = -0.1.
	/// </summary>
	public override IEnumerator seperate()
	{
		// seperateprocess is the lock shared with unseperate. While either coroutine holds it, the
		// other exits at once, so the two loops never write the same transforms together.
		if (seperateprocess) yield break;
		if (this.seperated) yield break;
		
		// Both flags are set before the first yield, so a second start in the same frame already
		// sees them and exits. seperated changes at the start, not at the end, so during the
		// animation the state already reads as apart.
		this.seperated=true;
		this.seperateprocess=true;
		
		
		// The DOTween moves run by themselves over 0.5 s next to the loop below, and nothing waits
		// for them. The panel goes to x 700 and the wheel to local y -30. unseperate sends both
		// back to 0, which it treats as their rest positions.
		this.panelseperator.DOAnchorPos(new Vector2(700,0),0.5f);
		
		this.mainwheel.transform.DOLocalMoveY(-30,0.5f);
		// The wheel area stays disabled until unseperate turns it back on, so it is off for as
		// long as the parts are apart.
		this.wheelarea.enabled=false;
		
		// PlayOneShot needs an AudioSource on this object. pinchout plays once at the start of the
		// move out, while unseperate plays pinchin only after its loop ends.
		this.GetComponent<AudioSource>().PlayOneShot(this.pinchout);
		
		// Only the magazine holder decides when the loop ends. Each pass closes 15% of its gap to
		// -0.11. Starting from y 0, the gap after n passes is 0.11 × 0.85^n, and y passes -0.1
		// once that gap drops below 0.01, at n = 15. With Unity's default 0.02 s fixed step this
		// is about 0.3 s. The target lies beyond the stop value because this easing never reaches
		// its target.
		while (this.magazinesep.transform.localPosition.y>-0.1f)
		{
			// Mathf.LerpAngle treats values as degrees and takes the shorter way round 360, which
			// matters only for gaps over 180. For offsets well under 1, as here, it gives the same
			// result as Mathf.Lerp. Only the y of the magazine holder changes.
			this.magazinesep.transform.localPosition=new Vector3(this.magazinesep.transform.localPosition.x,Mathf.LerpAngle(this.magazinesep.transform.localPosition.y,-0.11f,0.15f),this.magazinesep.transform.localPosition.z);
			// The bottom rail holder eases on two axes, toward x 0.16 and y -0.21, at the
			// magazine's 15% per pass.
			this.bottomrailsep.transform.localPosition=new Vector3(Mathf.LerpAngle(this.bottomrailsep.transform.localPosition.x,0.16f,0.15f),Mathf.LerpAngle(this.bottomrailsep.transform.localPosition.y,-0.21f,0.15f),this.bottomrailsep.transform.localPosition.z);
			// The handguard holder moves toward (0.11, -0.11) a little faster, 16% per pass. After
			// the 15 passes of the magazine example, 0.84^15 ≈ 0.073 of its gap remains, so it
			// stops near x 0.102 rather than 0.11.
			this.handguardsep.transform.localPosition=new Vector3(Mathf.LerpAngle(this.handguardsep.transform.localPosition.x,0.11f,0.16f),Mathf.LerpAngle(this.handguardsep.transform.localPosition.y,-0.11f,0.16f),this.handguardsep.transform.localPosition.z);
			// The handle holder rises toward y 0.055, the smallest offset in the move, at 15% per
			// pass.
			this.handlesep.transform.localPosition=new Vector3(this.handlesep.transform.localPosition.x,Mathf.LerpAngle(this.handlesep.transform.localPosition.y,0.055f,0.15f),this.handlesep.transform.localPosition.z);
			
			// Each side rail holder gets its x step in this statement and its z step two lines
			// down. The z statement rebuilds the vector from the position just written, so the x
			// step is kept.
			this.sideraillsep.transform.localPosition=new Vector3(Mathf.LerpAngle(this.sideraillsep.transform.localPosition.x,0.11f,0.16f),this.sideraillsep.transform.localPosition.y,this.sideraillsep.transform.localPosition.z);
			this.siderailrsep.transform.localPosition=new Vector3(Mathf.LerpAngle(this.siderailrsep.transform.localPosition.x,0.11f,0.16f),this.siderailrsep.transform.localPosition.y,this.siderailrsep.transform.localPosition.z);
			
			// The z targets have opposite signs, +0.11 for sideraillsep and -0.11 for
			// siderailrsep. The two holders therefore part to either side while both move the same
			// way in x.
			this.sideraillsep.transform.localPosition=new Vector3(this.sideraillsep.transform.localPosition.x,this.sideraillsep.transform.localPosition.y,Mathf.LerpAngle(this.sideraillsep.transform.localPosition.z,0.11f,0.16f));
			this.siderailrsep.transform.localPosition=new Vector3(this.siderailrsep.transform.localPosition.x,this.siderailrsep.transform.localPosition.y,Mathf.LerpAngle(this.siderailrsep.transform.localPosition.z,-0.11f,0.16f));
			
			// The top rail holder eases toward (0.11, 0.11) at 16% per pass.
			this.toprailsep.transform.localPosition=new Vector3(Mathf.LerpAngle(this.toprailsep.transform.localPosition.x,0.11f,0.16f),Mathf.LerpAngle(this.toprailsep.transform.localPosition.y,0.11f,0.16f),this.toprailsep.transform.localPosition.z);
			
			// The barrel holder uses the fastest rate, 20%, toward the largest offset, x 0.3.
			// After 15 passes 0.8^15 ≈ 0.035 of the gap remains, so from x 0 it stops near 0.289.
			// unseperate eases it back toward -0.02 and then sets x to 0.
			this.barrelsep.transform.localPosition=new Vector3(Mathf.LerpAngle(this.barrelsep.transform.localPosition.x,0.3f,0.2f),this.barrelsep.transform.localPosition.y,this.barrelsep.transform.localPosition.z);
			
			// The buttstock holder moves toward x -0.12, the opposite sign to the barrel and
			// handguard offsets, so the two ends spread in opposite directions.
			this.buttstocksep.transform.localPosition=new Vector3(Mathf.LerpAngle(this.buttstocksep.transform.localPosition.x,-0.12f,0.16f),this.buttstocksep.transform.localPosition.y,this.buttstocksep.transform.localPosition.z);
			// The sights holder rises toward y 0.16 at 20% per pass, as fast as the barrel.
			this.sightssep.transform.localPosition=new Vector3(this.sightssep.transform.localPosition.x,Mathf.LerpAngle(this.sightssep.transform.localPosition.y,0.16f,0.2f),this.sightssep.transform.localPosition.z);
			// WaitForFixedUpdate resumes after the next physics step, so the easing pace follows
			// the fixed timestep rather than the frame rate. Changing that timestep changes how
			// long the animation takes.
			yield return new WaitForFixedUpdate();
		}			
		// The lock is released only here, after the loop, so unseperate cannot start until the
		// holders have stopped. Holders other than the magazine stay wherever the last pass left
		// them, short of their targets.
		this.seperateprocess=false;
	}
	
	/// <summary>
	/// Coroutine that reverses seperate, easing every holder back toward rest and then setting
	/// exact rest values. It needs the parts to be apart and no move running, and it shares both
	/// flags with seperate.
	/// </summary>
	public override IEnumerator unseperate()
	{
		// Exits unless the parts are apart and no move is running. seperated is cleared straight
		// away, as in seperate, so during the move the state already reads as together.
		if (seperateprocess) yield break;
		if (!this.seperated) yield break;
		this.seperated=false;
		this.seperateprocess=true;
			
		// The panel and wheel go back to their rest positions over 0.5 s, and the wheel area is
		// enabled at the start while the parts are still moving in.
		this.panelseperator.DOAnchorPos(new Vector2(0,0),0.5f);
		
		this.mainwheel.transform.DOLocalMoveY(0,0.5f);
		this.wheelarea.enabled=true;
		
		// Targets are set just past rest, for example 0.01 for the magazine rather than 0. Easing
		// toward exactly 0 only shrinks y by 15% a pass, so y would stay below 0 for many passes.
		// From -0.1004, where seperate leaves it, the gap to 0.01 is 0.1104 × 0.85^n. That gap
		// drops below 0.01 at n = 15, when y reaches 0 and the loop stops.
		while (this.magazinesep.transform.localPosition.y<0.00f)
		{
			// Each holder returns at the same rate it used going out, so the barrel and sights,
			// which moved out fastest, also come back fastest.
			this.magazinesep.transform.localPosition=new Vector3(this.magazinesep.transform.localPosition.x,Mathf.LerpAngle(this.magazinesep.transform.localPosition.y,0.01f,0.15f),this.magazinesep.transform.localPosition.z);
			this.bottomrailsep.transform.localPosition=new Vector3(Mathf.LerpAngle(this.bottomrailsep.transform.localPosition.x,-0.01f,0.15f),Mathf.LerpAngle(this.bottomrailsep.transform.localPosition.y,0.01f,0.15f),this.bottomrailsep.transform.localPosition.z);
			this.handguardsep.transform.localPosition=new Vector3(Mathf.LerpAngle(this.handguardsep.transform.localPosition.x,0.00f,0.16f),Mathf.LerpAngle(this.handguardsep.transform.localPosition.y,0,0.16f),this.handguardsep.transform.localPosition.z);
			this.handlesep.transform.localPosition=new Vector3(this.handlesep.transform.localPosition.x,Mathf.LerpAngle(this.handlesep.transform.localPosition.y,0,0.15f),this.handlesep.transform.localPosition.z);
			
			this.sideraillsep.transform.localPosition=new Vector3(Mathf.LerpAngle(this.sideraillsep.transform.localPosition.x,-0.01f,0.16f),this.sideraillsep.transform.localPosition.y,this.sideraillsep.transform.localPosition.z);
			this.siderailrsep.transform.localPosition=new Vector3(Mathf.LerpAngle(this.siderailrsep.transform.localPosition.x,-0.01f,0.16f),this.siderailrsep.transform.localPosition.y,this.siderailrsep.transform.localPosition.z);
			
			this.sideraillsep.transform.localPosition=new Vector3(this.sideraillsep.transform.localPosition.x,this.sideraillsep.transform.localPosition.y,Mathf.LerpAngle(this.sideraillsep.transform.localPosition.z,-0.01f,0.16f));
			this.siderailrsep.transform.localPosition=new Vector3(this.siderailrsep.transform.localPosition.x,this.siderailrsep.transform.localPosition.y,Mathf.LerpAngle(this.siderailrsep.transform.localPosition.z,0.01f,0.16f));
			
			// The top rail, like the bottom rail, side rails and barrel, aims past zero at -0.01
			// (the barrel at -0.02). The handguard, handle, buttstock and sights aim at exactly 0,
			// and only the settings after the loop bring them there.
			this.toprailsep.transform.localPosition=new Vector3(Mathf.LerpAngle(this.toprailsep.transform.localPosition.x,-0.01f,0.16f),Mathf.LerpAngle(this.toprailsep.transform.localPosition.y,-0.01f,0.16f),this.toprailsep.transform.localPosition.z);
			
			this.barrelsep.transform.localPosition=new Vector3(Mathf.LerpAngle(this.barrelsep.transform.localPosition.x,-0.02f,0.2f),this.barrelsep.transform.localPosition.y,this.barrelsep.transform.localPosition.z);
			
			this.buttstocksep.transform.localPosition=new Vector3(Mathf.LerpAngle(this.buttstocksep.transform.localPosition.x,0.00f,0.16f),this.buttstocksep.transform.localPosition.y,this.buttstocksep.transform.localPosition.z);
			this.sightssep.transform.localPosition=new Vector3(this.sightssep.transform.localPosition.x,Mathf.LerpAngle(this.sightssep.transform.localPosition.y,0.0f,0.2f),this.sightssep.transform.localPosition.z);
			// Same fixed-step pacing as seperate, so the return also lasts about as many physics
			// steps as the move out.
			yield return new WaitForFixedUpdate();
		}	
		// pinchin plays once the magazine holder is back at y 0. The assignments after it set
		// exact rest values, because the eased values stop near zero but not at it.
		this.GetComponent<AudioSource>().PlayOneShot(this.pinchin);
		this.magazinesep.transform.localPosition=new Vector3(this.magazinesep.transform.localPosition.x,0,this.magazinesep.transform.localPosition.z);
		this.handlesep.transform.localPosition=new Vector3(this.handlesep.transform.localPosition.x,0,this.handlesep.transform.localPosition.z);
		// For the bottom rail and handguard holders, y and z are set to 0 and x keeps whatever
		// value the loop left. Neither loop moved their z.
		this.bottomrailsep.transform.localPosition=new Vector3(this.bottomrailsep.transform.localPosition.x,0,0);
		this.handguardsep.transform.localPosition=new Vector3(this.handguardsep.transform.localPosition.x,0,0);
		
		// Each side rail holder has its x and then its z set to 0 in two statements, the second
		// reading back the x just written.
		this.sideraillsep.transform.localPosition=new Vector3(0,this.sideraillsep.transform.localPosition.y,this.sideraillsep.transform.localPosition.z);
		this.siderailrsep.transform.localPosition=new Vector3(0,this.siderailrsep.transform.localPosition.y,this.siderailrsep.transform.localPosition.z);
		
		this.sideraillsep.transform.localPosition=new Vector3(this.sideraillsep.transform.localPosition.x,this.sideraillsep.transform.localPosition.y,0);
		this.siderailrsep.transform.localPosition=new Vector3(this.siderailrsep.transform.localPosition.x,this.siderailrsep.transform.localPosition.y,0);
		
		// The top rail gets x and y set to 0, and below, the barrel and buttstock get x set to 0
		// and the sights y. These are the axes seperate moved for each of them.
		this.toprailsep.transform.localPosition=new Vector3(0,0,this.toprailsep.transform.localPosition.z);
		
		this.barrelsep.transform.localPosition=new Vector3(0,this.barrelsep.transform.localPosition.y,this.barrelsep.transform.localPosition.z);
		
		this.buttstocksep.transform.localPosition=new Vector3(0,this.buttstocksep.transform.localPosition.y,this.buttstocksep.transform.localPosition.z);
		this.sightssep.transform.localPosition=new Vector3(this.sightssep.transform.localPosition.x,0,this.sightssep.transform.localPosition.z);
		
		// The lock is released last, so seperate can run again only once every holder has its rest
		// values.
		this.seperateprocess=false;
	}
	
	
	/// <summary>
	/// Saves the current build and then calls register.ins.loadlevel(2). For each part kind it
	/// builds a string with one digit per slot, 1 if that slot's Renderer is enabled and 0
	/// otherwise, and stores it under a key ending in materialon. The texture index each piece last
	/// got from guntexture is stored as an int under the matching key ending in material.
	/// </summary>
	public override void gunsave()
	{
		// The strings are fields on main and are appended to below, so they are cleared first.
		// Without this, a second save would add its digits after those of the first.
		this.main.savingfront="";
		this.main.savingbuttstock="";
		this.main.savinghandguard="";
		this.main.savingmagazine="";
		this.main.savingbottomrail="";
		this.main.savingsights="";
		this.main.savingsiderail="";
		this.main.savingtoprail="";
		this.main.savingbarrel="";
		
		// One pass per slot index. Each kind adds a digit only while a is below its array length,
		// so each string is as long as its array, and indices from 37 up are never recorded.
		// Example: five buttstock slots with slot 2 fitted give, for a = 0 to 4, the string 00100.
		for(int a=0; a<37; a++)
		{
			// The int settings use no value of a. They store frontsave, bodysave and the other
			// indices that guntexture writes, plus this object's style and colornumber.
			if (a<5)
			{
				// A piece that was never retextured is saved with whatever value main's save field
				// already held.
				PlayerPrefs.SetInt("frontmaterial",this.main.frontsave);
				PlayerPrefs.SetInt("bodymaterial",this.main.bodysave);
				PlayerPrefs.SetInt("buttstockmaterial",this.main.buttstocksave);
				PlayerPrefs.SetInt("handguardmaterial",this.main.handguardsave);
				PlayerPrefs.SetInt("magazinematerial",this.main.magazinesave);
				PlayerPrefs.SetInt("bottomrailmaterial",this.main.bottomrailsave);
				PlayerPrefs.SetInt("sightsmaterial",this.main.sightssave);
				PlayerPrefs.SetInt("siderailmaterial",this.main.siderailsave);
				PlayerPrefs.SetInt("toprailmaterial",this.main.toprailsave);
				PlayerPrefs.SetInt("barrelmaterial",this.main.barrelsave);
				
				PlayerPrefs.SetInt("style",this.style);
				PlayerPrefs.SetInt("color",this.colornumber);
				
				

				
			}
			
			
			// Unlike the other kinds, handle slots are read with no null test, so every element of
			// handlematerial must be set. In the other arrays a null element is saved as 0.
			if (a<this.main.handlematerial.Length)
			{
				// savenumber is only a scratch value. Each branch sets it to 1 or 0 and appends
				// it, and C# string concatenation turns the int into the single character 1 or 0.
				// After the loop it holds the last digit written.
				if (this.main.handlematerial[a].GetComponent<Renderer>().enabled)
				{
					this.main.savenumber=1;
					// Digits are appended in index order, so the first character stands for slot
					// 0. The front string is therefore two digits if handlematerial has the two
					// slots used here.
					this.main.savingfront=""+this.main.savingfront+""+this.main.savenumber;
				}
				else
				{
					this.main.savenumber=0;
					this.main.savingfront=""+this.main.savingfront+""+this.main.savenumber;
				}
			}
			
			
			// The same pattern repeats for each kind below: a bounds test on a, then a test for
			// null and enabled that chooses the digit.
			if (a<this.main.buttstockmaterial.Length)
			{
				// A null slot counts as not fitted and still adds a 0, so the string keeps one
				// position per array element.
				if (this.main.buttstockmaterial[a]!=null&&this.main.buttstockmaterial[a].GetComponent<Renderer>().enabled)
				{
					this.main.savenumber=1;
					this.main.savingbuttstock=""+this.main.savingbuttstock+""+this.main.savenumber;
				}
				else
				{
					this.main.savenumber=0;
					this.main.savingbuttstock=""+this.main.savingbuttstock+""+this.main.savenumber;
				}
			}
			if (a<this.main.handguardmaterial.Length)
			{
				if (this.main.handguardmaterial[a]!=null&&this.main.handguardmaterial[a].GetComponent<Renderer>().enabled)
				{
					this.main.savenumber=1;
					this.main.savinghandguard=""+this.main.savinghandguard+""+this.main.savenumber;
				}
				else
				{
					this.main.savenumber=0;
					this.main.savinghandguard=""+this.main.savinghandguard+""+this.main.savenumber;
				}
			}
			// After any magazine choice, one of slots 0 to 4 is enabled and the others of those
			// five are off, so this string has a single 1 in its first five places.
			if (a<this.main.magazinematerial.Length)
			{
				if (this.main.magazinematerial[a]!=null&&this.main.magazinematerial[a].GetComponent<Renderer>().enabled)
				{
					this.main.savenumber=1;
					this.main.savingmagazine=""+this.main.savingmagazine+""+this.main.savenumber;
				}
				else
				{
					this.main.savenumber=0;
					this.main.savingmagazine=""+this.main.savingmagazine+""+this.main.savenumber;
				}
			}
			// If bottomrailmaterial has the 28 slots this file indexes, this gives 28 digits.
			// Several can be 1 at once, because some bottom rail choices show sets of two to four
			// slots.
			if (a<this.main.bottomrailmaterial.Length)
			{
				if (this.main.bottomrailmaterial[a]!=null&&this.main.bottomrailmaterial[a].GetComponent<Renderer>().enabled)
				{
					this.main.savenumber=1;
					this.main.savingbottomrail=""+this.main.savingbottomrail+""+this.main.savenumber;
				}
				else
				{
					this.main.savenumber=0;
					this.main.savingbottomrail=""+this.main.savingbottomrail+""+this.main.savenumber;
				}
			}
			// Sights give one digit for every slot in both banks and for slots 8 and 9, so the
			// saved string also records which bank is in use.
			if (a<this.main.sightsmaterial.Length)
			{
				if (this.main.sightsmaterial[a]!=null&&this.main.sightsmaterial[a].GetComponent<Renderer>().enabled)
				{
					this.main.savenumber=1;
					this.main.savingsights=""+this.main.savingsights+""+this.main.savenumber;
				}
				else
				{
					this.main.savenumber=0;
					this.main.savingsights=""+this.main.savingsights+""+this.main.savenumber;
				}
			}
			// A side rail pair choice shows up as two adjacent 1s, for example at positions 13 and
			// 14 when handguard 2 is fitted.
			if (a<this.main.siderailmaterial.Length)
			{
				if (this.main.siderailmaterial[a]!=null&&this.main.siderailmaterial[a].GetComponent<Renderer>().enabled)
				{
					this.main.savenumber=1;
					this.main.savingsiderail=""+this.main.savingsiderail+""+this.main.savenumber;
				}
				else
				{
					this.main.savenumber=0;
					this.main.savingsiderail=""+this.main.savingsiderail+""+this.main.savenumber;
				}
			}
			// After a top rail choice or a handguard change, at most one of the nine top rail
			// digits is 1. After removal all of them are 0.
			if (a<this.main.toprailmaterial.Length)
			{
				if (this.main.toprailmaterial[a]!=null&&this.main.toprailmaterial[a].GetComponent<Renderer>().enabled)
				{
					this.main.savenumber=1;
					this.main.savingtoprail=""+this.main.savingtoprail+""+this.main.savenumber;
				}
				else
				{
					this.main.savenumber=0;
					this.main.savingtoprail=""+this.main.savingtoprail+""+this.main.savenumber;
				}
			}
			// The barrel has no case in removingpart, so after a barrel choice one of its six
			// digits is 1 unless the array holds more slots than this file sets.
			if (a<this.main.barrelmaterial.Length)
			{
				if (this.main.barrelmaterial[a]!=null&&this.main.barrelmaterial[a].GetComponent<Renderer>().enabled)
				{
					this.main.savenumber=1;
					this.main.savingbarrel=""+this.main.savingbarrel+""+this.main.savenumber;
				}
				else
				{
					this.main.savenumber=0;
					this.main.savingbarrel=""+this.main.savingbarrel+""+this.main.savenumber;
				}
			}
		}
		
		
		// Each key here pairs with an int key written above: frontmaterial holds a texture index
		// and frontmaterialon the slot string for the same kind. The front kind's string is built
		// from handlematerial.
		PlayerPrefs.SetString("frontmaterialon",this.main.savingfront);
		PlayerPrefs.SetString("buttstockmaterialon",this.main.savingbuttstock);
		PlayerPrefs.SetString("handguardmaterialon",this.main.savinghandguard);
		PlayerPrefs.SetString("magazinematerialon",this.main.savingmagazine);
		PlayerPrefs.SetString("bottomrailmaterialon",this.main.savingbottomrail);
		PlayerPrefs.SetString("sightsmaterialon",this.main.savingsights);
		PlayerPrefs.SetString("siderailmaterialon",this.main.savingsiderail);
		PlayerPrefs.SetString("toprailmaterialon",this.main.savingtoprail);
		PlayerPrefs.SetString("barrelmaterialon",this.main.savingbarrel);
		// gunnumber stores main.gunname, a string, alongside the part data.
		PlayerPrefs.SetString("gunnumber",this.main.gunname);
		
		
		// Called last, once every key is set, so whatever loadlevel does next finds a complete
		// save.
		register.ins.loadlevel(2);
	}

	
	/// <summary>
	/// Plays the remove clip and hides every slot of the current piece, so that kind has nothing
	/// fitted. The buttstock, sights, top rail, bottom rail and side rail are handled. For the
	/// front, handguard, magazine, barrel or body, the clip plays and no slot changes. Nothing else
	/// is adjusted, not even the crosshair object.
	/// </summary>
	public override void removingpart()
	{
		this.GetComponent<AudioSource>().PlayOneShot(this.remove);
		

		// Indices are fixed, so buttstockmaterial needs at least 5 entries here. The later
		// branches need 10 for sights, 9 for the top rail, 28 for the bottom rail and 20 for the
		// side rail.
		if (this.piece==buttstock)
		{
			this.main.buttstockmaterial[0].GetComponent<Renderer>().enabled=false;
			this.main.buttstockmaterial[1].GetComponent<Renderer>().enabled=false;
			this.main.buttstockmaterial[2].GetComponent<Renderer>().enabled=false;
			this.main.buttstockmaterial[3].GetComponent<Renderer>().enabled=false;
			this.main.buttstockmaterial[4].GetComponent<Renderer>().enabled=false;
		}
		else if (this.piece==sights)
		{
			// All ten sight slots are hidden, both banks and slots 8 and 9. A later sight choice
			// then picks its bank again from handle slot 0.
			this.main.sightsmaterial[0].GetComponent<Renderer>().enabled=false;
			this.main.sightsmaterial[1].GetComponent<Renderer>().enabled=false;
			this.main.sightsmaterial[2].GetComponent<Renderer>().enabled=false;
			this.main.sightsmaterial[3].GetComponent<Renderer>().enabled=false;
			this.main.sightsmaterial[4].GetComponent<Renderer>().enabled=false;
			this.main.sightsmaterial[5].GetComponent<Renderer>().enabled=false;
			this.main.sightsmaterial[6].GetComponent<Renderer>().enabled=false;
			this.main.sightsmaterial[7].GetComponent<Renderer>().enabled=false;
			this.main.sightsmaterial[8].GetComponent<Renderer>().enabled=false;
			this.main.sightsmaterial[9].GetComponent<Renderer>().enabled=false;
		}
		else if (this.piece==toprail)
		{
			// Nine top rail slots: three choices, each in three copies, one for handguard 3, one
			// for handguard 4 and one for the rest.
			this.main.toprailmaterial[0].GetComponent<Renderer>().enabled=false;
			this.main.toprailmaterial[1].GetComponent<Renderer>().enabled=false;
			this.main.toprailmaterial[2].GetComponent<Renderer>().enabled=false;
			this.main.toprailmaterial[3].GetComponent<Renderer>().enabled=false;
			this.main.toprailmaterial[4].GetComponent<Renderer>().enabled=false;
			this.main.toprailmaterial[5].GetComponent<Renderer>().enabled=false;
			this.main.toprailmaterial[6].GetComponent<Renderer>().enabled=false;
			this.main.toprailmaterial[7].GetComponent<Renderer>().enabled=false;
			this.main.toprailmaterial[8].GetComponent<Renderer>().enabled=false;
		}
		else if (this.piece==bottomrail)
		{
			// Hides all 28 bottom rail slots, including the sets of two to four that some bottom
			// rail choices show together.
			this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled=false;
			this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled=false;
			this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled=false;
			this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled=false;
			this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled=false;
			this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled=false;
			this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled=false;
			this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled=false;
			this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled=false;
			this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled=false;
			this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled=false;
			this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled=false;
			this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled=false;
			this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled=false;
			this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled=false;
			this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled=false;
			this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled=false;
			this.main.bottomrailmaterial[17].GetComponent<Renderer>().enabled=false;
			this.main.bottomrailmaterial[18].GetComponent<Renderer>().enabled=false;
			this.main.bottomrailmaterial[19].GetComponent<Renderer>().enabled=false;
			this.main.bottomrailmaterial[20].GetComponent<Renderer>().enabled=false;
			this.main.bottomrailmaterial[21].GetComponent<Renderer>().enabled=false;
			this.main.bottomrailmaterial[22].GetComponent<Renderer>().enabled=false;
			this.main.bottomrailmaterial[23].GetComponent<Renderer>().enabled=false;
			this.main.bottomrailmaterial[24].GetComponent<Renderer>().enabled=false;
			this.main.bottomrailmaterial[25].GetComponent<Renderer>().enabled=false;
			this.main.bottomrailmaterial[26].GetComponent<Renderer>().enabled=false;
			this.main.bottomrailmaterial[27].GetComponent<Renderer>().enabled=false;
		}
		else if (this.piece==siderail)
		{
			// Twenty side rail slots, in four blocks of five, one block per handguard.
			this.main.siderailmaterial[0].GetComponent<Renderer>().enabled=false;
			this.main.siderailmaterial[1].GetComponent<Renderer>().enabled=false;
			this.main.siderailmaterial[2].GetComponent<Renderer>().enabled=false;
			this.main.siderailmaterial[3].GetComponent<Renderer>().enabled=false;
			this.main.siderailmaterial[4].GetComponent<Renderer>().enabled=false;
			this.main.siderailmaterial[5].GetComponent<Renderer>().enabled=false;
			this.main.siderailmaterial[6].GetComponent<Renderer>().enabled=false;
			this.main.siderailmaterial[7].GetComponent<Renderer>().enabled=false;
			this.main.siderailmaterial[8].GetComponent<Renderer>().enabled=false;
			this.main.siderailmaterial[9].GetComponent<Renderer>().enabled=false;
			this.main.siderailmaterial[10].GetComponent<Renderer>().enabled=false;
			this.main.siderailmaterial[11].GetComponent<Renderer>().enabled=false;
			this.main.siderailmaterial[12].GetComponent<Renderer>().enabled=false;
			this.main.siderailmaterial[13].GetComponent<Renderer>().enabled=false;
			this.main.siderailmaterial[14].GetComponent<Renderer>().enabled=false;
			this.main.siderailmaterial[15].GetComponent<Renderer>().enabled=false;
			this.main.siderailmaterial[16].GetComponent<Renderer>().enabled=false;
			this.main.siderailmaterial[17].GetComponent<Renderer>().enabled=false;
			this.main.siderailmaterial[18].GetComponent<Renderer>().enabled=false;
			this.main.siderailmaterial[19].GetComponent<Renderer>().enabled=false;
		}
	}

	
	/// <summary>
	/// Applies choice val to the current piece, fitting one variant and hiding the rest of that
	/// kind. Many variants exist in several copies, one per handguard (or per front slot for
	/// sights), so the copy shown is picked by testing which handguard or handle slot is enabled. A
	/// val with no case for the piece changes no slot. The handguard and magazine cases run
	/// whatever touchable is; every other case needs touchable to be true.
	/// </summary>
	public override void changingpart(int val)
	{
		// The crosshair object is hidden first, on every call, for any piece, and even when
		// touchable is false. Only sight choices 0, 1 and 2 turn it back on.
		crosshairobj.SetActive(false);
		// The front has two slots, and sights 0–3 and 4–7 are the same four sights in two
		// positions, one bank per front slot. Changing the front moves whichever of sights 0–7 is
		// shown to the same position in the other bank, four slots up or down, and the thermal
		// sight between its two slots, 8 and 9. Only the first shown slot found by the chain is
		// moved.
		if (this.piece==front)
		{
			// If no sight is fitted, the chain below matches nothing and only the handle slots
			// change. The same holds for front 1.
			if (val==0&&touchable)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip3);
				// Handle slot 0 is the flag the rest of the code reads for the front: sight
				// choices pick their bank from it, and gunsave's front string starts with it.
				this.main.handlematerial[0].GetComponent<Renderer>().enabled=true;
				this.main.handlematerial[1].GetComponent<Renderer>().enabled=false;
				
				if (this.main.sightsmaterial[4].GetComponent<Renderer>().enabled)
				{
					this.main.sightsmaterial[4].GetComponent<Renderer>().enabled=false;
					this.main.sightsmaterial[0].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.sightsmaterial[5].GetComponent<Renderer>().enabled)
				{
					this.main.sightsmaterial[5].GetComponent<Renderer>().enabled=false;
					this.main.sightsmaterial[1].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.sightsmaterial[6].GetComponent<Renderer>().enabled)
				{
					this.main.sightsmaterial[6].GetComponent<Renderer>().enabled=false;
					this.main.sightsmaterial[2].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.sightsmaterial[7].GetComponent<Renderer>().enabled)
				{
					this.main.sightsmaterial[7].GetComponent<Renderer>().enabled=false;
					this.main.sightsmaterial[3].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.sightsmaterial[9].GetComponent<Renderer>().enabled)
				{
					this.main.sightsmaterial[9].GetComponent<Renderer>().enabled=false;
					this.main.sightsmaterial[8].GetComponent<Renderer>().enabled=true;
				}
				
				
			}
		
			// Front 1 mirrors front 0: it enables handle slot 1 and sends a fitted sight the other
			// way, from slots 0 to 3 up to 4 to 7, or from 8 to 9.
			if (val==1&&touchable)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip3);
				this.main.handlematerial[0].GetComponent<Renderer>().enabled=false;
				this.main.handlematerial[1].GetComponent<Renderer>().enabled=true;
				
				if (this.main.sightsmaterial[0].GetComponent<Renderer>().enabled)
				{
					this.main.sightsmaterial[0].GetComponent<Renderer>().enabled=false;
					this.main.sightsmaterial[4].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.sightsmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.sightsmaterial[1].GetComponent<Renderer>().enabled=false;
					this.main.sightsmaterial[5].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.sightsmaterial[2].GetComponent<Renderer>().enabled)
				{
					this.main.sightsmaterial[2].GetComponent<Renderer>().enabled=false;
					this.main.sightsmaterial[6].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.sightsmaterial[3].GetComponent<Renderer>().enabled)
				{
					this.main.sightsmaterial[3].GetComponent<Renderer>().enabled=false;
					this.main.sightsmaterial[7].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.sightsmaterial[8].GetComponent<Renderer>().enabled)
				{
					this.main.sightsmaterial[8].GetComponent<Renderer>().enabled=false;
					this.main.sightsmaterial[9].GetComponent<Renderer>().enabled=true;
				}
				
			}
		}
		
		// Buttstock choices 0 to 3 here, and 4 further down, each enable one of five slots and
		// hide the other four. No other part depends on the buttstock.
		if (this.piece==buttstock)
		{
			// When touchable is false, the buttstock stays as it was and no clip plays.
			if (val==0&&touchable)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip3);
				this.main.buttstockmaterial[0].GetComponent<Renderer>().enabled=true;
				this.main.buttstockmaterial[1].GetComponent<Renderer>().enabled=false;
				this.main.buttstockmaterial[2].GetComponent<Renderer>().enabled=false;
				this.main.buttstockmaterial[3].GetComponent<Renderer>().enabled=false;
				this.main.buttstockmaterial[4].GetComponent<Renderer>().enabled=false;
			}
			if (val==1&&touchable)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip3);
				this.main.buttstockmaterial[0].GetComponent<Renderer>().enabled=false;
				this.main.buttstockmaterial[1].GetComponent<Renderer>().enabled=true;
				this.main.buttstockmaterial[2].GetComponent<Renderer>().enabled=false;
				this.main.buttstockmaterial[3].GetComponent<Renderer>().enabled=false;
				this.main.buttstockmaterial[4].GetComponent<Renderer>().enabled=false;
			}
			if (val==2&&touchable)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip3);
				this.main.buttstockmaterial[0].GetComponent<Renderer>().enabled=false;
				this.main.buttstockmaterial[1].GetComponent<Renderer>().enabled=false;
				this.main.buttstockmaterial[2].GetComponent<Renderer>().enabled=true;
				this.main.buttstockmaterial[3].GetComponent<Renderer>().enabled=false;
				this.main.buttstockmaterial[4].GetComponent<Renderer>().enabled=false;
			}
			if (val==3&&touchable)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip3);
				this.main.buttstockmaterial[0].GetComponent<Renderer>().enabled=false;
				this.main.buttstockmaterial[1].GetComponent<Renderer>().enabled=false;
				this.main.buttstockmaterial[2].GetComponent<Renderer>().enabled=false;
				this.main.buttstockmaterial[3].GetComponent<Renderer>().enabled=true;
				this.main.buttstockmaterial[4].GetComponent<Renderer>().enabled=false;
			}
		}
		
		// Each bottom rail choice maps to a group of slots, and the copy within the group is
		// picked by which handguard slot is enabled. Each case first hides all 28 slots, so only
		// the chosen copy is left, or nothing when no handguard slot matches and the case has no
		// fallback.
		if (this.piece==bottomrail)
		{
			if (val==0&&touchable)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip2);
				this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[17].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[18].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[19].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[20].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[21].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[22].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[23].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[24].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[25].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[26].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[27].GetComponent<Renderer>().enabled=false;
				
				// Choice 0 uses slots 0 to 2: handguard 0 or 1 gives slot 0, handguard 2 or 4
				// gives slot 1, and handguard 3 gives slot 2. With no handguard slot enabled,
				// every bottom rail slot stays hidden.
				if(this.main.handguardmaterial[0].GetComponent<Renderer>().enabled||this.main.handguardmaterial[1].GetComponent<Renderer>().enabled)
					this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled=true;
				else if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled||this.main.handguardmaterial[4].GetComponent<Renderer>().enabled)
					this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled=true;
				else if (this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
					this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled=true;
			}
			if (val==1&&touchable)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip2);
				this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[17].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[18].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[19].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[20].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[21].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[22].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[23].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[24].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[25].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[26].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[27].GetComponent<Renderer>().enabled=false;
				
				// Choice 1 uses slots 10 to 13: handguard 0 or 4 gives 10, and handguards 1, 2 and
				// 3 give 11, 12 and 13.
				if(this.main.handguardmaterial[0].GetComponent<Renderer>().enabled||this.main.handguardmaterial[4].GetComponent<Renderer>().enabled)
					this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled=true;
				else if (this.main.handguardmaterial[1].GetComponent<Renderer>().enabled)
					this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled=true;
				else if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled)
					this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled=true;
				else if (this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
					this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled=true;
			}
			if (val==2&&touchable)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip2);
				this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[17].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[18].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[19].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[20].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[21].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[22].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[23].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[24].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[25].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[26].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[27].GetComponent<Renderer>().enabled=false;
				
				// Choice 2 uses slots 3 to 5 and has a fallback: handguard 2 gives 4, handguard 3
				// gives 5, and anything else, including no handguard at all, gives 3.
				if(this.main.handguardmaterial[2].GetComponent<Renderer>().enabled)
					this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled=true;
				else if (this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
					this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled=true;
				else
					this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled=true;
			}
			if (val==3&&touchable)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip2);
				this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[17].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[18].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[19].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[20].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[21].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[22].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[23].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[24].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[25].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[26].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[27].GetComponent<Renderer>().enabled=false;
				
				// Choice 3 shows three slots together: 16, 17 and 24 with handguard 3, otherwise
				// 14, 15 and 23. Handguard changes recognise this set by slot 24 or slot 23 alone
				// and swap all three.
				if(this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled=true;
					this.main.bottomrailmaterial[17].GetComponent<Renderer>().enabled=true;
					this.main.bottomrailmaterial[24].GetComponent<Renderer>().enabled=true;
				}
				else
				{
					this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled=true;
					this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled=true;
					this.main.bottomrailmaterial[23].GetComponent<Renderer>().enabled=true;
				}
			}
		}
		
		// Sight choices do not follow slot order: 3 gives slot 0, 0 gives 1, 2 gives 2, 1 gives 3,
		// and 4 gives the thermal slot 8. When handle slot 0 is not enabled, the same slot plus
		// four is used instead (9 for the thermal).
		if (this.piece==sights)
		{
			// Choice 4 keeps the crosshair hidden. The SetActive(false) below repeats the call at
			// the top of the method.
			if (val==4&&touchable)
			{
				this.crosshairobj.SetActive(false);
				this.GetComponent<AudioSource>().PlayOneShot(this.equip1);
				this.main.sightsmaterial[0].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[1].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[2].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[3].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[4].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[5].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[6].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[7].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[8].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[9].GetComponent<Renderer>().enabled=false;
				
				// With handle slot 0 enabled the thermal goes in slot 8. Otherwise it goes in slot
				// 9, including when neither handle slot is enabled.
				if(this.main.handlematerial[0].GetComponent<Renderer>().enabled)
					this.main.sightsmaterial[8].GetComponent<Renderer>().enabled=true;
				else
					this.main.sightsmaterial[9].GetComponent<Renderer>().enabled=true;
			}
			if (val==0&&touchable)
			{
				// Choices 0, 1 and 2 bring the crosshair back, undoing the hide at the top of the
				// method.
				this.crosshairobj.SetActive(true);
				this.GetComponent<AudioSource>().PlayOneShot(this.equip1);
				this.main.sightsmaterial[0].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[1].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[2].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[3].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[4].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[5].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[6].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[7].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[8].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[9].GetComponent<Renderer>().enabled=false;
				
				// Choice 0 fits slot 1, or slot 5 in the other bank.
				if(this.main.handlematerial[0].GetComponent<Renderer>().enabled)
					this.main.sightsmaterial[1].GetComponent<Renderer>().enabled=true;
				else
					this.main.sightsmaterial[5].GetComponent<Renderer>().enabled=true;
			}
			if (val==1&&touchable)
			{
				this.crosshairobj.SetActive(true);
				this.GetComponent<AudioSource>().PlayOneShot(this.equip1);
				this.main.sightsmaterial[0].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[1].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[2].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[3].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[4].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[5].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[6].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[7].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[8].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[9].GetComponent<Renderer>().enabled=false;
				
				// Choice 1 fits slot 3, or slot 7 in the other bank.
				if(this.main.handlematerial[0].GetComponent<Renderer>().enabled)
					this.main.sightsmaterial[3].GetComponent<Renderer>().enabled=true;
				else
					this.main.sightsmaterial[7].GetComponent<Renderer>().enabled=true;
			}
			if (val==2&&touchable)
			{
				this.crosshairobj.SetActive(true);
				this.GetComponent<AudioSource>().PlayOneShot(this.equip1);
				this.main.sightsmaterial[0].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[1].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[2].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[3].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[4].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[5].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[6].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[7].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[8].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[9].GetComponent<Renderer>().enabled=false;
				
				// Choice 2 fits slot 2, or slot 6 in the other bank.
				if(this.main.handlematerial[0].GetComponent<Renderer>().enabled)
					this.main.sightsmaterial[2].GetComponent<Renderer>().enabled=true;
				else
					this.main.sightsmaterial[6].GetComponent<Renderer>().enabled=true;
			}
			if (val==3&&touchable)
			{
				// Choice 3 fits slot 0 or 4 and, like the thermal, leaves the crosshair hidden.
				this.crosshairobj.SetActive(false);
				this.GetComponent<AudioSource>().PlayOneShot(this.equip1);
				this.main.sightsmaterial[0].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[1].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[2].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[3].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[4].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[5].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[6].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[7].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[8].GetComponent<Renderer>().enabled=false;
				this.main.sightsmaterial[9].GetComponent<Renderer>().enabled=false;
				
				if(this.main.handlematerial[0].GetComponent<Renderer>().enabled)
					this.main.sightsmaterial[0].GetComponent<Renderer>().enabled=true;
				else
					this.main.sightsmaterial[4].GetComponent<Renderer>().enabled=true;
			}
		}
		
		// This block adds the fifth buttstock choice. The else if after it is reached only when
		// piece is not the buttstock, so bottom rail choice 4 is handled there.
		if (this.piece==buttstock)
		{
			if (val==4&&touchable)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip3);
				this.main.buttstockmaterial[0].GetComponent<Renderer>().enabled=false;
				this.main.buttstockmaterial[1].GetComponent<Renderer>().enabled=false;
				this.main.buttstockmaterial[2].GetComponent<Renderer>().enabled=false;
				this.main.buttstockmaterial[3].GetComponent<Renderer>().enabled=false;
				this.main.buttstockmaterial[4].GetComponent<Renderer>().enabled=true;
			}
		}
		
		else if (this.piece==bottomrail)
		{
			// Choice 4 shows slots 18, 19, 20 and 25 whatever the handguard. Handguard changes
			// leave this set as it is, because none of their tests read these slots.
			if (val==4&&touchable)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip2);
				this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[17].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[18].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[19].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[20].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[21].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[22].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[23].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[24].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[25].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[26].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[27].GetComponent<Renderer>().enabled=false;
				
				this.main.bottomrailmaterial[25].GetComponent<Renderer>().enabled=true;
				this.main.bottomrailmaterial[18].GetComponent<Renderer>().enabled=true;
				this.main.bottomrailmaterial[19].GetComponent<Renderer>().enabled=true;
				this.main.bottomrailmaterial[20].GetComponent<Renderer>().enabled=true;
				
				
			}
		}
		
		
		// A handguard change enables one of five handguard slots and then moves each dependent
		// choice to the copy for the new handguard: barrel, bottom rail, top rail and side rails.
		// Each test names only the copies meant for other handguards, so a choice already in the
		// right copy matches nothing and stays. In each chain only the first matching group is
		// moved.
		if (this.piece==handguard)
		{
			// Handguard 0 leaves the barrel alone. Handguards 1 to 4 replace barrel slot 4 or 5
			// with slot 0.
			if (val==0)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip5);
				this.main.handguardmaterial[0].GetComponent<Renderer>().enabled=true;
				this.main.handguardmaterial[1].GetComponent<Renderer>().enabled=false;
				this.main.handguardmaterial[2].GetComponent<Renderer>().enabled=false;
				this.main.handguardmaterial[3].GetComponent<Renderer>().enabled=false;
				this.main.handguardmaterial[4].GetComponent<Renderer>().enabled=false;
				
				// Bottom rail groups and their handguard 0 copies: slot 0 of 0 to 2, 3 of 3 to 5,
				// 6 of 6 to 9, 10 of 10 to 13, the set 14, 15, 23 and the pair 21, 26. These are
				// the copies the bottom rail choices themselves pick with handguard 0.
				if(this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled
				   ||this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled
						 ||this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled
						 ||this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled
						 ||this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled
						 ||this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled
						 ||this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.bottomrailmaterial[24].GetComponent<Renderer>().enabled
						 )
				{
					// The three-slot set is detected by slot 24 and swapped as a whole to 14, 15
					// and 23.
					this.main.bottomrailmaterial[24].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[17].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled=true;
					this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled=true;
					this.main.bottomrailmaterial[23].GetComponent<Renderer>().enabled=true;
				}
				else if(this.main.bottomrailmaterial[27].GetComponent<Renderer>().enabled)
				{
					// The pair 22 and 27 becomes 21 and 26, the pair bottom rail choice 5 shows
					// for any handguard but 3.
					this.main.bottomrailmaterial[27].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[22].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[26].GetComponent<Renderer>().enabled=true;
					this.main.bottomrailmaterial[21].GetComponent<Renderer>().enabled=true;
				}
				
				// Top rail copies are arranged in columns: slots 0 to 2 for handguards 0 to 2, 3
				// to 5 for handguard 3, and 6 to 8 for handguard 4. Here each choice moves back to
				// column 0 to 2, one column over from its own.
				if (this.main.toprailmaterial[3].GetComponent<Renderer>().enabled
						 ||this.main.toprailmaterial[6].GetComponent<Renderer>().enabled)
				{
					this.main.toprailmaterial[3].GetComponent<Renderer>().enabled=false;
					this.main.toprailmaterial[6].GetComponent<Renderer>().enabled=false;
					this.main.toprailmaterial[0].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.toprailmaterial[4].GetComponent<Renderer>().enabled
						 ||this.main.toprailmaterial[7].GetComponent<Renderer>().enabled)
				{
					this.main.toprailmaterial[4].GetComponent<Renderer>().enabled=false;
					this.main.toprailmaterial[7].GetComponent<Renderer>().enabled=false;
					this.main.toprailmaterial[1].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.toprailmaterial[5].GetComponent<Renderer>().enabled
						 ||this.main.toprailmaterial[8].GetComponent<Renderer>().enabled)
				{
					this.main.toprailmaterial[5].GetComponent<Renderer>().enabled=false;
					this.main.toprailmaterial[8].GetComponent<Renderer>().enabled=false;
					this.main.toprailmaterial[2].GetComponent<Renderer>().enabled=true;
				}
				
				// Side rail copies come in blocks of five, one per handguard 0 to 3, with
				// handguard 4 sharing block 0 to 4. In each block the first three slots are single
				// choices and the last two form a pair. Here each choice moves to block 0 to 4.
				if (this.main.siderailmaterial[5].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[10].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[15].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[5].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[10].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[15].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[0].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.siderailmaterial[6].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[11].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[16].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[6].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[11].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[16].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[1].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.siderailmaterial[7].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[12].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[17].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[7].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[12].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[17].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[2].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.siderailmaterial[8].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[13].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[18].GetComponent<Renderer>().enabled)
				{
					// The pair choice is found through slot 8, 13 or 18. Every other pair slot is
					// hidden before 3 and 4 are shown.
					this.main.siderailmaterial[8].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[9].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[14].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[19].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[13].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[18].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[3].GetComponent<Renderer>().enabled=true;
					this.main.siderailmaterial[4].GetComponent<Renderer>().enabled=true;
				} 
				
			}
			// Handguard 1 moves the bottom rail to 0, 3, 7 or 11, to the set 14, 15, 23 or to the
			// pair 21, 26. It moves the top rail to column 0 to 2 and the side rails to block 5 to
			// 9.
			if (val==1)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip5);
				this.main.handguardmaterial[0].GetComponent<Renderer>().enabled=false;
				this.main.handguardmaterial[1].GetComponent<Renderer>().enabled=true;
				this.main.handguardmaterial[2].GetComponent<Renderer>().enabled=false;
				this.main.handguardmaterial[3].GetComponent<Renderer>().enabled=false;
				this.main.handguardmaterial[4].GetComponent<Renderer>().enabled=false;
				
				// Barrel slots 4 and 5 give way to slot 0 here and for handguards 2 to 4. Barrel
				// choices themselves do not read the handguard.
				if(this.main.barrelmaterial[4].GetComponent<Renderer>().enabled
				   ||this.main.barrelmaterial[5].GetComponent<Renderer>().enabled)
				{
					this.main.barrelmaterial[4].GetComponent<Renderer>().enabled=false;
					this.main.barrelmaterial[5].GetComponent<Renderer>().enabled=false;
					this.main.barrelmaterial[0].GetComponent<Renderer>().enabled=true;
				}
				
				
				// Same groups as for handguard 0, each now moved to its handguard 1 copy. Each
				// test lists the other copies of the group, for example 6, 8 and 9 when the target
				// is 7.
				if(this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled
				   ||this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled
						 ||this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled
						 ||this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled
						 ||this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled
						 ||this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled
						 ||this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.bottomrailmaterial[24].GetComponent<Renderer>().enabled
						 )
				{
					this.main.bottomrailmaterial[24].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[17].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled=true;
					this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled=true;
					this.main.bottomrailmaterial[23].GetComponent<Renderer>().enabled=true;
				}
				else if(this.main.bottomrailmaterial[27].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[27].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[22].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[26].GetComponent<Renderer>().enabled=true;
					this.main.bottomrailmaterial[21].GetComponent<Renderer>().enabled=true;
				}
				
				// The top rail goes back to column 0 to 2, with the same tests as for handguard 0.
				if (this.main.toprailmaterial[3].GetComponent<Renderer>().enabled
						 ||this.main.toprailmaterial[6].GetComponent<Renderer>().enabled)
				{
					this.main.toprailmaterial[3].GetComponent<Renderer>().enabled=false;
					this.main.toprailmaterial[6].GetComponent<Renderer>().enabled=false;
					this.main.toprailmaterial[0].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.toprailmaterial[4].GetComponent<Renderer>().enabled
						 ||this.main.toprailmaterial[7].GetComponent<Renderer>().enabled)
				{
					this.main.toprailmaterial[4].GetComponent<Renderer>().enabled=false;
					this.main.toprailmaterial[7].GetComponent<Renderer>().enabled=false;
					this.main.toprailmaterial[1].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.toprailmaterial[5].GetComponent<Renderer>().enabled
						 ||this.main.toprailmaterial[8].GetComponent<Renderer>().enabled)
				{
					this.main.toprailmaterial[5].GetComponent<Renderer>().enabled=false;
					this.main.toprailmaterial[8].GetComponent<Renderer>().enabled=false;
					this.main.toprailmaterial[2].GetComponent<Renderer>().enabled=true;
				}
				// The test for block 5 to 9 lists slots 0, 10 and 15 of the other blocks. Slots 1
				// to 4 of block 0 to 4 are caught by the tests that follow.
				if (this.main.siderailmaterial[0].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[10].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[15].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[0].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[10].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[15].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[5].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.siderailmaterial[1].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[11].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[16].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[1].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[11].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[16].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[6].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.siderailmaterial[2].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[12].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[17].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[2].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[12].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[17].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[7].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.siderailmaterial[3].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[13].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[18].GetComponent<Renderer>().enabled)
				{
					// This pair test matches 3, 13 or 18, then hides all the other pair slots, 3,
					// 4, 13, 14, 18 and 19, before showing 8 and 9.
					this.main.siderailmaterial[3].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[4].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[14].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[19].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[13].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[18].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[8].GetComponent<Renderer>().enabled=true;
					this.main.siderailmaterial[9].GetComponent<Renderer>().enabled=true;
				} 
				
				
			}
			// Handguard 2 moves the bottom rail to 1, 4, 8 or 12, to the set 14, 15, 23 or to the
			// pair 21, 26. It moves the top rail to column 0 to 2 and the side rails to block 10
			// to 14.
			if (val==2)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip5);
				this.main.handguardmaterial[0].GetComponent<Renderer>().enabled=false;
				this.main.handguardmaterial[1].GetComponent<Renderer>().enabled=false;
				this.main.handguardmaterial[2].GetComponent<Renderer>().enabled=true;
				this.main.handguardmaterial[3].GetComponent<Renderer>().enabled=false;
				this.main.handguardmaterial[4].GetComponent<Renderer>().enabled=false;
				
				
				if(this.main.barrelmaterial[4].GetComponent<Renderer>().enabled
				   ||this.main.barrelmaterial[5].GetComponent<Renderer>().enabled)
				{
					this.main.barrelmaterial[4].GetComponent<Renderer>().enabled=false;
					this.main.barrelmaterial[5].GetComponent<Renderer>().enabled=false;
					this.main.barrelmaterial[0].GetComponent<Renderer>().enabled=true;
				}
				
				// Group 0 to 2 goes to slot 1, the copy bottom rail choice 0 gives with handguard
				// 2 or 4.
				if (this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled
						 ||this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled
						 ||this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled
						 ||this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled
						 ||this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled
						 ||this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled
						 ||this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.bottomrailmaterial[24].GetComponent<Renderer>().enabled
						 )
				{
					this.main.bottomrailmaterial[24].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[17].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled=true;
					this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled=true;
					this.main.bottomrailmaterial[23].GetComponent<Renderer>().enabled=true;
				}
				else if(this.main.bottomrailmaterial[27].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[27].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[22].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[26].GetComponent<Renderer>().enabled=true;
					this.main.bottomrailmaterial[21].GetComponent<Renderer>().enabled=true;
				}
				
				if (this.main.toprailmaterial[3].GetComponent<Renderer>().enabled
						 ||this.main.toprailmaterial[6].GetComponent<Renderer>().enabled)
				{
					this.main.toprailmaterial[3].GetComponent<Renderer>().enabled=false;
					this.main.toprailmaterial[6].GetComponent<Renderer>().enabled=false;
					this.main.toprailmaterial[0].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.toprailmaterial[4].GetComponent<Renderer>().enabled
						 ||this.main.toprailmaterial[7].GetComponent<Renderer>().enabled)
				{
					this.main.toprailmaterial[4].GetComponent<Renderer>().enabled=false;
					this.main.toprailmaterial[7].GetComponent<Renderer>().enabled=false;
					this.main.toprailmaterial[1].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.toprailmaterial[5].GetComponent<Renderer>().enabled
						 ||this.main.toprailmaterial[8].GetComponent<Renderer>().enabled)
				{
					this.main.toprailmaterial[5].GetComponent<Renderer>().enabled=false;
					this.main.toprailmaterial[8].GetComponent<Renderer>().enabled=false;
					this.main.toprailmaterial[2].GetComponent<Renderer>().enabled=true;
				}
				
				
				// Block 10 to 14 is for handguard 2. Each test lists the matching slot in blocks 0
				// to 4, 5 to 9 and 15 to 19.
				if ( this.main.siderailmaterial[5].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[0].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[15].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[5].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[0].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[15].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[10].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.siderailmaterial[6].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[1].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[16].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[6].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[1].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[16].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[11].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.siderailmaterial[7].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[2].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[17].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[7].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[2].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[17].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[12].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.siderailmaterial[8].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[3].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[18].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[8].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[9].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[4].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[19].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[3].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[18].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[13].GetComponent<Renderer>().enabled=true;
					this.main.siderailmaterial[14].GetComponent<Renderer>().enabled=true;
				} 
				
				
			}
			// Handguard 3 has copies of its own everywhere: bottom rail 2, 5, 9 or 13, the set 16,
			// 17, 24 or the pair 22, 27; top rail column 3 to 5; side rail block 15 to 19.
			if (val==3)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip5);
				this.main.handguardmaterial[0].GetComponent<Renderer>().enabled=false;
				this.main.handguardmaterial[1].GetComponent<Renderer>().enabled=false;
				this.main.handguardmaterial[2].GetComponent<Renderer>().enabled=false;
				this.main.handguardmaterial[3].GetComponent<Renderer>().enabled=true;
				this.main.handguardmaterial[4].GetComponent<Renderer>().enabled=false;
				
				if(this.main.barrelmaterial[4].GetComponent<Renderer>().enabled
				   ||this.main.barrelmaterial[5].GetComponent<Renderer>().enabled)
				{
					this.main.barrelmaterial[4].GetComponent<Renderer>().enabled=false;
					this.main.barrelmaterial[5].GetComponent<Renderer>().enabled=false;
					this.main.barrelmaterial[0].GetComponent<Renderer>().enabled=true;
				}
				
				// Group 0 to 2 goes to slot 2, which bottom rail choice 0 uses only with handguard
				// 3.
				if(this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled
						 ||this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled
						 ||this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled
						 ||this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled
						 ||this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled
						 ||this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled
						 ||this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.bottomrailmaterial[23].GetComponent<Renderer>().enabled
						 )
				{
					// Here the set is found by slot 23 and swapped to 16, 17 and 24, the reverse
					// of the other handguard cases.
					this.main.bottomrailmaterial[24].GetComponent<Renderer>().enabled=true;
					this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled=true;
					this.main.bottomrailmaterial[17].GetComponent<Renderer>().enabled=true;
					this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[23].GetComponent<Renderer>().enabled=false;
				}
				else if(this.main.bottomrailmaterial[26].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[26].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[21].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[27].GetComponent<Renderer>().enabled=true;
					this.main.bottomrailmaterial[22].GetComponent<Renderer>().enabled=true;
				}
				
				// The top rail moves into column 3 to 5. The tests list the matching slots of
				// columns 0 to 2 and 6 to 8.
				if (this.main.toprailmaterial[0].GetComponent<Renderer>().enabled
						 ||this.main.toprailmaterial[6].GetComponent<Renderer>().enabled)
				{
					this.main.toprailmaterial[0].GetComponent<Renderer>().enabled=false;
					this.main.toprailmaterial[6].GetComponent<Renderer>().enabled=false;
					this.main.toprailmaterial[3].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.toprailmaterial[1].GetComponent<Renderer>().enabled
						 ||this.main.toprailmaterial[7].GetComponent<Renderer>().enabled)
				{
					this.main.toprailmaterial[1].GetComponent<Renderer>().enabled=false;
					this.main.toprailmaterial[7].GetComponent<Renderer>().enabled=false;
					this.main.toprailmaterial[4].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.toprailmaterial[2].GetComponent<Renderer>().enabled
						 ||this.main.toprailmaterial[8].GetComponent<Renderer>().enabled)
				{
					this.main.toprailmaterial[2].GetComponent<Renderer>().enabled=false;
					this.main.toprailmaterial[8].GetComponent<Renderer>().enabled=false;
					this.main.toprailmaterial[5].GetComponent<Renderer>().enabled=true;
				}
				
				// The side rails move into block 15 to 19. For the pair, slots 18 and 19 replace
				// whichever of the other pairs was shown.
				if (this.main.siderailmaterial[5].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[10].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[0].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[5].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[10].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[0].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[15].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.siderailmaterial[6].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[11].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[6].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[11].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[1].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[16].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.siderailmaterial[7].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[12].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[2].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[7].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[12].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[2].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[17].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.siderailmaterial[8].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[13].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[3].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[8].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[9].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[14].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[3].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[13].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[4].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[18].GetComponent<Renderer>().enabled=true;
					this.main.siderailmaterial[19].GetComponent<Renderer>().enabled=true;
				} 
				
				
			}
			// Handguard 4 mostly shares copies with handguard 0: bottom rail 1 (not 0, as with
			// bottom rail choice 0), 3, 6 or 10, the same three-slot set and pair, and side rail
			// block 0 to 4. Only the top rail has a column of its own, 6 to 8.
			if (val==4)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip5);
				this.main.handguardmaterial[0].GetComponent<Renderer>().enabled=false;
				this.main.handguardmaterial[1].GetComponent<Renderer>().enabled=false;
				this.main.handguardmaterial[2].GetComponent<Renderer>().enabled=false;
				this.main.handguardmaterial[3].GetComponent<Renderer>().enabled=false;
				this.main.handguardmaterial[4].GetComponent<Renderer>().enabled=true;
				
				if(this.main.barrelmaterial[4].GetComponent<Renderer>().enabled
				   ||this.main.barrelmaterial[5].GetComponent<Renderer>().enabled)
				{
					this.main.barrelmaterial[4].GetComponent<Renderer>().enabled=false;
					this.main.barrelmaterial[5].GetComponent<Renderer>().enabled=false;
					this.main.barrelmaterial[0].GetComponent<Renderer>().enabled=true;
				}
				
				if (this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled
						 ||this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled
						 ||this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled
						 ||this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled
						 ||this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled
						 ||this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled
						 ||this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.bottomrailmaterial[24].GetComponent<Renderer>().enabled
						 )
				{
					this.main.bottomrailmaterial[24].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[17].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled=true;
					this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled=true;
					this.main.bottomrailmaterial[23].GetComponent<Renderer>().enabled=true;
				}
				else if(this.main.bottomrailmaterial[27].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[27].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[22].GetComponent<Renderer>().enabled=false;
					this.main.bottomrailmaterial[26].GetComponent<Renderer>().enabled=true;
					this.main.bottomrailmaterial[21].GetComponent<Renderer>().enabled=true;
				}
				
				// The top rail moves into column 6 to 8, which no other handguard uses.
				if (this.main.toprailmaterial[3].GetComponent<Renderer>().enabled
						 ||this.main.toprailmaterial[0].GetComponent<Renderer>().enabled)
				{
					this.main.toprailmaterial[3].GetComponent<Renderer>().enabled=false;
					this.main.toprailmaterial[0].GetComponent<Renderer>().enabled=false;
					this.main.toprailmaterial[6].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.toprailmaterial[4].GetComponent<Renderer>().enabled
						 ||this.main.toprailmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.toprailmaterial[4].GetComponent<Renderer>().enabled=false;
					this.main.toprailmaterial[1].GetComponent<Renderer>().enabled=false;
					this.main.toprailmaterial[7].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.toprailmaterial[5].GetComponent<Renderer>().enabled
						 ||this.main.toprailmaterial[2].GetComponent<Renderer>().enabled)
				{
					this.main.toprailmaterial[5].GetComponent<Renderer>().enabled=false;
					this.main.toprailmaterial[2].GetComponent<Renderer>().enabled=false;
					this.main.toprailmaterial[8].GetComponent<Renderer>().enabled=true;
				}
				
				// The side rails go to block 0 to 4 with the same tests as for handguard 0, since
				// handguard 4 has no block of its own.
				if (this.main.siderailmaterial[5].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[10].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[15].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[5].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[10].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[15].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[0].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.siderailmaterial[6].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[11].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[16].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[6].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[11].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[16].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[1].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.siderailmaterial[7].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[12].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[17].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[7].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[12].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[17].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[2].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.siderailmaterial[8].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[13].GetComponent<Renderer>().enabled
						 ||this.main.siderailmaterial[18].GetComponent<Renderer>().enabled)
				{
					this.main.siderailmaterial[8].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[9].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[14].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[19].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[13].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[18].GetComponent<Renderer>().enabled=false;
					this.main.siderailmaterial[3].GetComponent<Renderer>().enabled=true;
					this.main.siderailmaterial[4].GetComponent<Renderer>().enabled=true;
				} 
				
			}
		}
		// Magazine choices 0 to 4 each enable one slot of five and hide the rest. No other part
		// reads the magazine, and touchable is not tested.
		if (this.piece==magazine)
		{
			if (val==0)
			{
				// Each kind has its own clip: equip2 for the magazine and bottom rail, equip1 for
				// sights and the top and side rails, equip3 for the front and buttstock, equip4
				// for the barrel and equip5 for the handguard.
				this.GetComponent<AudioSource>().PlayOneShot(this.equip2);
				this.main.magazinematerial[0].GetComponent<Renderer>().enabled=true;
				this.main.magazinematerial[1].GetComponent<Renderer>().enabled=false;
				this.main.magazinematerial[2].GetComponent<Renderer>().enabled=false;
				this.main.magazinematerial[3].GetComponent<Renderer>().enabled=false;
				this.main.magazinematerial[4].GetComponent<Renderer>().enabled=false;
			}
			if (val==1)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip2);
				this.main.magazinematerial[0].GetComponent<Renderer>().enabled=false;
				this.main.magazinematerial[1].GetComponent<Renderer>().enabled=true;
				this.main.magazinematerial[2].GetComponent<Renderer>().enabled=false;
				this.main.magazinematerial[3].GetComponent<Renderer>().enabled=false;
				this.main.magazinematerial[4].GetComponent<Renderer>().enabled=false;
			}
			if (val==2)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip2);
				this.main.magazinematerial[0].GetComponent<Renderer>().enabled=false;
				this.main.magazinematerial[1].GetComponent<Renderer>().enabled=false;
				this.main.magazinematerial[2].GetComponent<Renderer>().enabled=true;
				this.main.magazinematerial[3].GetComponent<Renderer>().enabled=false;
				this.main.magazinematerial[4].GetComponent<Renderer>().enabled=false;
			}
			if (val==3)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip2);
				this.main.magazinematerial[0].GetComponent<Renderer>().enabled=false;
				this.main.magazinematerial[1].GetComponent<Renderer>().enabled=false;
				this.main.magazinematerial[2].GetComponent<Renderer>().enabled=false;
				this.main.magazinematerial[3].GetComponent<Renderer>().enabled=true;
				this.main.magazinematerial[4].GetComponent<Renderer>().enabled=false;
			}
			if (val==4)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip2);
				this.main.magazinematerial[0].GetComponent<Renderer>().enabled=false;
				this.main.magazinematerial[1].GetComponent<Renderer>().enabled=false;
				this.main.magazinematerial[2].GetComponent<Renderer>().enabled=false;
				this.main.magazinematerial[3].GetComponent<Renderer>().enabled=false;
				this.main.magazinematerial[4].GetComponent<Renderer>().enabled=true;
			}
		}
		
		// Barrel choices 0 to 5 each enable one of six slots. Fitting 4 or 5 does not check the
		// handguard, and a later change to handguards 1 to 4 swaps them back to 0.
		if (this.piece==barrel)
		{
			if (val==0&&touchable)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip4);
				this.main.barrelmaterial[0].GetComponent<Renderer>().enabled=true;
				this.main.barrelmaterial[1].GetComponent<Renderer>().enabled=false;
				this.main.barrelmaterial[2].GetComponent<Renderer>().enabled=false;
				this.main.barrelmaterial[3].GetComponent<Renderer>().enabled=false;
				this.main.barrelmaterial[4].GetComponent<Renderer>().enabled=false;
				this.main.barrelmaterial[5].GetComponent<Renderer>().enabled=false;
			}
			if (val==1&&touchable)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip4);
				this.main.barrelmaterial[0].GetComponent<Renderer>().enabled=false;
				this.main.barrelmaterial[1].GetComponent<Renderer>().enabled=true;
				this.main.barrelmaterial[2].GetComponent<Renderer>().enabled=false;
				this.main.barrelmaterial[3].GetComponent<Renderer>().enabled=false;
				this.main.barrelmaterial[4].GetComponent<Renderer>().enabled=false;
				this.main.barrelmaterial[5].GetComponent<Renderer>().enabled=false;
			}
			if (val==2&&touchable)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip4);
				this.main.barrelmaterial[0].GetComponent<Renderer>().enabled=false;
				this.main.barrelmaterial[1].GetComponent<Renderer>().enabled=false;
				this.main.barrelmaterial[2].GetComponent<Renderer>().enabled=true;
				this.main.barrelmaterial[3].GetComponent<Renderer>().enabled=false;
				this.main.barrelmaterial[4].GetComponent<Renderer>().enabled=false;
				this.main.barrelmaterial[5].GetComponent<Renderer>().enabled=false;
			}
			if (val==3&&touchable)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip4);
				this.main.barrelmaterial[0].GetComponent<Renderer>().enabled=false;
				this.main.barrelmaterial[1].GetComponent<Renderer>().enabled=false;
				this.main.barrelmaterial[2].GetComponent<Renderer>().enabled=false;
				this.main.barrelmaterial[3].GetComponent<Renderer>().enabled=true;
				this.main.barrelmaterial[4].GetComponent<Renderer>().enabled=false;
				this.main.barrelmaterial[5].GetComponent<Renderer>().enabled=false;
			}
			if (val==4&&touchable)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip4);
				this.main.barrelmaterial[0].GetComponent<Renderer>().enabled=false;
				this.main.barrelmaterial[1].GetComponent<Renderer>().enabled=false;
				this.main.barrelmaterial[2].GetComponent<Renderer>().enabled=false;
				this.main.barrelmaterial[3].GetComponent<Renderer>().enabled=false;
				this.main.barrelmaterial[4].GetComponent<Renderer>().enabled=true;
				this.main.barrelmaterial[5].GetComponent<Renderer>().enabled=false;
			}
			if (val==5&&touchable)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip4);
				this.main.barrelmaterial[0].GetComponent<Renderer>().enabled=false;
				this.main.barrelmaterial[1].GetComponent<Renderer>().enabled=false;
				this.main.barrelmaterial[2].GetComponent<Renderer>().enabled=false;
				this.main.barrelmaterial[3].GetComponent<Renderer>().enabled=false;
				this.main.barrelmaterial[4].GetComponent<Renderer>().enabled=false;
				this.main.barrelmaterial[5].GetComponent<Renderer>().enabled=true;
			}
		}
		
		if (this.piece==bottomrail)
		{
			// Choice 5 shows a pair, 22 and 27 with handguard 3 and otherwise 21 and 26. Handguard
			// changes swap this pair as a unit.
			if (val==5&&touchable)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip2);
				this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[17].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[18].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[19].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[20].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[21].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[22].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[23].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[24].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[25].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[26].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[27].GetComponent<Renderer>().enabled=false;
				
				if(this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[22].GetComponent<Renderer>().enabled=true;
					this.main.bottomrailmaterial[27].GetComponent<Renderer>().enabled=true;
				}
				else
				{
					this.main.bottomrailmaterial[21].GetComponent<Renderer>().enabled=true;
					this.main.bottomrailmaterial[26].GetComponent<Renderer>().enabled=true;
				}
			}
			if (val==6&&touchable)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip2);
				this.main.bottomrailmaterial[0].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[1].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[2].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[3].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[4].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[5].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[10].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[11].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[12].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[13].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[14].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[15].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[16].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[17].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[18].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[19].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[20].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[21].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[22].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[23].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[24].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[25].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[26].GetComponent<Renderer>().enabled=false;
				this.main.bottomrailmaterial[27].GetComponent<Renderer>().enabled=false;
				
				// Choice 6 uses slots 6 to 9: handguard 0 or 4 gives 6, and handguards 1, 2 and 3
				// give 7, 8 and 9. With no handguard slot enabled nothing is shown.
				if(this.main.handguardmaterial[0].GetComponent<Renderer>().enabled
				  ||this.main.handguardmaterial[4].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[6].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.handguardmaterial[1].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[7].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[8].GetComponent<Renderer>().enabled=true;
				}
				else if (this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
				{
					this.main.bottomrailmaterial[9].GetComponent<Renderer>().enabled=true;
				}
			}
		}
		
		
		// Top rail choices pick a position within the column for the handguard: 0 gives the second
		// slot, 1 the third and 2 the first. Columns are 0 to 2, 3 to 5 for handguard 3, and 6 to
		// 8 for handguard 4. Handguards 0 to 2, and no handguard at all, reach column 0 to 2
		// through the else.
		if (this.piece==toprail)
		{
			if (val==0&&touchable)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip1);
				this.main.toprailmaterial[0].GetComponent<Renderer>().enabled=false;
				this.main.toprailmaterial[1].GetComponent<Renderer>().enabled=false;
				this.main.toprailmaterial[2].GetComponent<Renderer>().enabled=false;
				this.main.toprailmaterial[3].GetComponent<Renderer>().enabled=false;
				this.main.toprailmaterial[4].GetComponent<Renderer>().enabled=false;
				this.main.toprailmaterial[5].GetComponent<Renderer>().enabled=false;
				this.main.toprailmaterial[6].GetComponent<Renderer>().enabled=false;
				this.main.toprailmaterial[7].GetComponent<Renderer>().enabled=false;
				this.main.toprailmaterial[8].GetComponent<Renderer>().enabled=false;
				
				// Choice 0 gives slot 1, 4 or 7. Handguard 3 is tested before 4, so if both were
				// enabled, column 3 to 5 would be used.
				if(this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
					this.main.toprailmaterial[4].GetComponent<Renderer>().enabled=true;
				else if (this.main.handguardmaterial[4].GetComponent<Renderer>().enabled)
					this.main.toprailmaterial[7].GetComponent<Renderer>().enabled=true;
				else
					this.main.toprailmaterial[1].GetComponent<Renderer>().enabled=true;
			}
			if (val==1&&touchable)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip1);

				this.main.toprailmaterial[0].GetComponent<Renderer>().enabled=false;
				this.main.toprailmaterial[1].GetComponent<Renderer>().enabled=false;
				this.main.toprailmaterial[2].GetComponent<Renderer>().enabled=false;
				this.main.toprailmaterial[3].GetComponent<Renderer>().enabled=false;
				this.main.toprailmaterial[4].GetComponent<Renderer>().enabled=false;
				this.main.toprailmaterial[5].GetComponent<Renderer>().enabled=false;
				this.main.toprailmaterial[6].GetComponent<Renderer>().enabled=false;
				this.main.toprailmaterial[7].GetComponent<Renderer>().enabled=false;
				this.main.toprailmaterial[8].GetComponent<Renderer>().enabled=false;
				
				// Choice 1 gives slot 2, 5 or 8.
				if(this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
					this.main.toprailmaterial[5].GetComponent<Renderer>().enabled=true;
				else if (this.main.handguardmaterial[4].GetComponent<Renderer>().enabled)
					this.main.toprailmaterial[8].GetComponent<Renderer>().enabled=true;
				else
					this.main.toprailmaterial[2].GetComponent<Renderer>().enabled=true;
			}
			if (val==2&&touchable)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip1);
				this.main.toprailmaterial[0].GetComponent<Renderer>().enabled=false;
				this.main.toprailmaterial[1].GetComponent<Renderer>().enabled=false;
				this.main.toprailmaterial[2].GetComponent<Renderer>().enabled=false;
				this.main.toprailmaterial[3].GetComponent<Renderer>().enabled=false;
				this.main.toprailmaterial[4].GetComponent<Renderer>().enabled=false;
				this.main.toprailmaterial[5].GetComponent<Renderer>().enabled=false;
				this.main.toprailmaterial[6].GetComponent<Renderer>().enabled=false;
				this.main.toprailmaterial[7].GetComponent<Renderer>().enabled=false;
				this.main.toprailmaterial[8].GetComponent<Renderer>().enabled=false;
				
				// Choice 2 gives slot 0, 3 or 6.
				if(this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
					this.main.toprailmaterial[3].GetComponent<Renderer>().enabled=true;
				else if (this.main.handguardmaterial[4].GetComponent<Renderer>().enabled)
					this.main.toprailmaterial[6].GetComponent<Renderer>().enabled=true;
				else
					this.main.toprailmaterial[0].GetComponent<Renderer>().enabled=true;
			}
		}
		
		// Side rail choices pick a position within the block for the handguard: 3 gives the first
		// slot, 1 the second, 2 the third, and 0 the last two together. Blocks start at 0, 5, 10
		// and 15 for handguards 0 to 3, and handguard 4 uses block 0. With no handguard enabled,
		// all twenty stay hidden.
		if (this.piece==siderail)
		{
			if (val==3&&touchable)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip1);
				this.main.siderailmaterial[0].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[1].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[2].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[3].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[4].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[5].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[6].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[7].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[8].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[9].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[10].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[11].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[12].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[13].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[14].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[15].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[16].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[17].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[18].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[19].GetComponent<Renderer>().enabled=false;
				
				// Example: with handguard 2 enabled, the first two tests fail and slot 10, the
				// first slot of block 10 to 14, is shown.
				if(this.main.handguardmaterial[0].GetComponent<Renderer>().enabled)
					this.main.siderailmaterial[0].GetComponent<Renderer>().enabled=true;
				else if (this.main.handguardmaterial[1].GetComponent<Renderer>().enabled)
					this.main.siderailmaterial[5].GetComponent<Renderer>().enabled=true;
				else if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled)
					this.main.siderailmaterial[10].GetComponent<Renderer>().enabled=true;
				else if (this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
					this.main.siderailmaterial[15].GetComponent<Renderer>().enabled=true;
				else if (this.main.handguardmaterial[4].GetComponent<Renderer>().enabled)
					this.main.siderailmaterial[0].GetComponent<Renderer>().enabled=true;
			}
			
			
			if (val==1&&touchable)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip1);
				this.main.siderailmaterial[0].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[1].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[2].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[3].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[4].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[5].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[6].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[7].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[8].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[9].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[10].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[11].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[12].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[13].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[14].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[15].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[16].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[17].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[18].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[19].GetComponent<Renderer>().enabled=false;
				
				// Choice 1 gives the second slot of the block: 1, 6, 11 or 16, or 1 again for
				// handguard 4.
				if(this.main.handguardmaterial[0].GetComponent<Renderer>().enabled)
					this.main.siderailmaterial[1].GetComponent<Renderer>().enabled=true;
				else if (this.main.handguardmaterial[1].GetComponent<Renderer>().enabled)
					this.main.siderailmaterial[6].GetComponent<Renderer>().enabled=true;
				else if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled)
					this.main.siderailmaterial[11].GetComponent<Renderer>().enabled=true;
				else if (this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
					this.main.siderailmaterial[16].GetComponent<Renderer>().enabled=true;
				else if (this.main.handguardmaterial[4].GetComponent<Renderer>().enabled)
					this.main.siderailmaterial[1].GetComponent<Renderer>().enabled=true;
			}
			
			if (val==2&&touchable)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip1);
				this.main.siderailmaterial[0].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[1].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[2].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[3].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[4].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[5].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[6].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[7].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[8].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[9].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[10].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[11].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[12].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[13].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[14].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[15].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[16].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[17].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[18].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[19].GetComponent<Renderer>().enabled=false;
				
				// Choice 2 gives the third slot: 2, 7, 12 or 17, or 2 for handguard 4.
				if(this.main.handguardmaterial[0].GetComponent<Renderer>().enabled)
					this.main.siderailmaterial[2].GetComponent<Renderer>().enabled=true;
				else if (this.main.handguardmaterial[1].GetComponent<Renderer>().enabled)
					this.main.siderailmaterial[7].GetComponent<Renderer>().enabled=true;
				else if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled)
					this.main.siderailmaterial[12].GetComponent<Renderer>().enabled=true;
				else if (this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
					this.main.siderailmaterial[17].GetComponent<Renderer>().enabled=true;
				else if (this.main.handguardmaterial[4].GetComponent<Renderer>().enabled)
					this.main.siderailmaterial[2].GetComponent<Renderer>().enabled=true;
			}
			
			
			
			if (val==0&&touchable)
			{
				this.GetComponent<AudioSource>().PlayOneShot(this.equip1);
				this.main.siderailmaterial[0].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[1].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[2].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[3].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[4].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[5].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[6].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[7].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[8].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[9].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[10].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[11].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[12].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[13].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[14].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[15].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[16].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[17].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[18].GetComponent<Renderer>().enabled=false;
				this.main.siderailmaterial[19].GetComponent<Renderer>().enabled=false;
				
				// The pair choice shows two slots, for example 13 and 14 with handguard 2.
				// Handguard changes carry the pair as a unit through their tests on slots 3, 8, 13
				// and 18.
				if(this.main.handguardmaterial[0].GetComponent<Renderer>().enabled)
					{
						this.main.siderailmaterial[3].GetComponent<Renderer>().enabled=true;
						this.main.siderailmaterial[4].GetComponent<Renderer>().enabled=true;
					}
				else if (this.main.handguardmaterial[1].GetComponent<Renderer>().enabled)
					{
						this.main.siderailmaterial[8].GetComponent<Renderer>().enabled=true;
						this.main.siderailmaterial[9].GetComponent<Renderer>().enabled=true;
					}
				else if (this.main.handguardmaterial[2].GetComponent<Renderer>().enabled)
					{
						this.main.siderailmaterial[13].GetComponent<Renderer>().enabled=true;
						this.main.siderailmaterial[14].GetComponent<Renderer>().enabled=true;
					}
				else if (this.main.handguardmaterial[3].GetComponent<Renderer>().enabled)
					{
						this.main.siderailmaterial[18].GetComponent<Renderer>().enabled=true;
						this.main.siderailmaterial[19].GetComponent<Renderer>().enabled=true;
					}
				else if (this.main.handguardmaterial[4].GetComponent<Renderer>().enabled)
					{
						this.main.siderailmaterial[3].GetComponent<Renderer>().enabled=true;
						this.main.siderailmaterial[4].GetComponent<Renderer>().enabled=true;
					}
			}
		}
	}
	
	/// <summary>
	/// Puts texture i from main's arrays on every slot of the current piece, fitted or hidden, so a
	/// later part change keeps the chosen finish. It also stores i in main's save field, which
	/// gunsave writes out. i must be a valid index in each array the branch reads, several arrays
	/// for some kinds. The camo clip plays before any lookup, so an out-of-range i still plays the
	/// clip and then throws.
	/// </summary>
	public override void guntexture(int i)
	{
		
		if (this.piece==body)
		{
			// The body has no case in changingpart or removingpart, so its three slots are only
			// ever retextured, here with bodytextures[i].
			this.GetComponent<AudioSource>().PlayOneShot(this.camo);


			// Writing through material rather than sharedMaterial gives each renderer its own
			// material instance, so objects sharing the original material are not retextured.
			this.main.bodymaterial[0].GetComponent<Renderer>().material.mainTexture=this.main.bodytextures[i];
			this.main.bodymaterial[1].GetComponent<Renderer>().material.mainTexture=this.main.bodytextures[i];
			this.main.bodymaterial[2].GetComponent<Renderer>().material.mainTexture=this.main.bodytextures[i];
			this.main.bodysave=i;
		}
		else if (this.piece==front)
		{
			this.GetComponent<AudioSource>().PlayOneShot(this.camo);

			// The front retextures both handle slots from partstextures and saves the index to
			// frontsave, stored under frontmaterial.
			this.main.handlematerial[0].GetComponent<Renderer>().material.mainTexture=this.main.partstextures[i];
			this.main.handlematerial[1].GetComponent<Renderer>().material.mainTexture=this.main.partstextures[i];
			this.main.frontsave=i;
		}
		else if (this.piece==buttstock)
		{
			this.GetComponent<AudioSource>().PlayOneShot(this.camo);

			// All five buttstock slots share buttstocktextures.
			this.main.buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture=this.main.buttstocktextures[i];
			this.main.buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture=this.main.buttstocktextures[i];
			this.main.buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture=this.main.buttstocktextures[i];
			this.main.buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture=this.main.buttstocktextures[i];
			this.main.buttstockmaterial[4].GetComponent<Renderer>().material.mainTexture=this.main.buttstocktextures[i];
			this.main.buttstocksave=i;
		}
		else if (this.piece==sights)
		{
			this.GetComponent<AudioSource>().PlayOneShot(this.camo);


			// The eight sight slots of both banks use sightstextures.
			this.main.sightsmaterial[0].GetComponent<Renderer>().material.mainTexture=this.main.sightstextures[i];
			this.main.sightsmaterial[1].GetComponent<Renderer>().material.mainTexture=this.main.sightstextures[i];
			this.main.sightsmaterial[2].GetComponent<Renderer>().material.mainTexture=this.main.sightstextures[i];
			this.main.sightsmaterial[3].GetComponent<Renderer>().material.mainTexture=this.main.sightstextures[i];
			this.main.sightsmaterial[4].GetComponent<Renderer>().material.mainTexture=this.main.sightstextures[i];
			this.main.sightsmaterial[5].GetComponent<Renderer>().material.mainTexture=this.main.sightstextures[i];
			this.main.sightsmaterial[6].GetComponent<Renderer>().material.mainTexture=this.main.sightstextures[i];
			this.main.sightsmaterial[7].GetComponent<Renderer>().material.mainTexture=this.main.sightstextures[i];
			// Slots 8 and 9 read thermaltextures at the same index, so i must also be valid there.
			this.main.sightsmaterial[8].GetComponent<Renderer>().material.mainTexture=this.main.thermaltextures[i];
			this.main.sightsmaterial[9].GetComponent<Renderer>().material.mainTexture=this.main.thermaltextures[i];
			this.main.sightssave=i;
		}
		else if (this.piece==magazine)
		{
			this.GetComponent<AudioSource>().PlayOneShot(this.camo);

			// Magazine slot 0 takes bodytextures, slots 1 to 3 magazinetextures and slot 4
			// drumtextures, all at index i.
			this.main.magazinematerial[0].GetComponent<Renderer>().material.mainTexture=this.main.bodytextures[i];
			this.main.magazinematerial[1].GetComponent<Renderer>().material.mainTexture=this.main.magazinetextures[i];
			this.main.magazinematerial[2].GetComponent<Renderer>().material.mainTexture=this.main.magazinetextures[i];
			this.main.magazinematerial[3].GetComponent<Renderer>().material.mainTexture=this.main.magazinetextures[i];
			this.main.magazinematerial[4].GetComponent<Renderer>().material.mainTexture=this.main.drumtextures[i];
			this.main.magazinesave=i;
		}
		
		else if (this.piece==bottomrail)
		{
			this.GetComponent<AudioSource>().PlayOneShot(this.camo);

			// Bottom rail slots draw on four arrays by slot: 0 to 2 griptextures; 3 to 5, 10 to
			// 13, 18 to 22 and 25 to 27 bottomrailtextures; 6 to 9 scarbarreltextures; 14 to 17,
			// 23 and 24 partstextures. Each of the four must hold index i.
			this.main.bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture=this.main.griptextures[i];
			this.main.bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture=this.main.griptextures[i];
			this.main.bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture=this.main.griptextures[i];

			this.main.bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture=this.main.bottomrailtextures[i];
			this.main.bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture=this.main.bottomrailtextures[i];
			this.main.bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture=this.main.bottomrailtextures[i];

			this.main.bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture=this.main.scarbarreltextures[i];
			this.main.bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture=this.main.scarbarreltextures[i];
			this.main.bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture=this.main.scarbarreltextures[i];
			this.main.bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture=this.main.scarbarreltextures[i];

			this.main.bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture=this.main.bottomrailtextures[i];
			this.main.bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture=this.main.bottomrailtextures[i];
			this.main.bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture=this.main.bottomrailtextures[i];
			this.main.bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture=this.main.bottomrailtextures[i];	

			this.main.bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture=this.main.partstextures[i];
			this.main.bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture=this.main.partstextures[i];
			this.main.bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture=this.main.partstextures[i];
			this.main.bottomrailmaterial[17].GetComponent<Renderer>().material.mainTexture=this.main.partstextures[i];
			this.main.bottomrailmaterial[18].GetComponent<Renderer>().material.mainTexture=this.main.bottomrailtextures[i];
			this.main.bottomrailmaterial[19].GetComponent<Renderer>().material.mainTexture=this.main.bottomrailtextures[i];
			this.main.bottomrailmaterial[20].GetComponent<Renderer>().material.mainTexture=this.main.bottomrailtextures[i];
			this.main.bottomrailmaterial[21].GetComponent<Renderer>().material.mainTexture=this.main.bottomrailtextures[i];
			this.main.bottomrailmaterial[22].GetComponent<Renderer>().material.mainTexture=this.main.bottomrailtextures[i];

			this.main.bottomrailmaterial[23].GetComponent<Renderer>().material.mainTexture=this.main.partstextures[i];
			this.main.bottomrailmaterial[24].GetComponent<Renderer>().material.mainTexture=this.main.partstextures[i];
			this.main.bottomrailmaterial[25].GetComponent<Renderer>().material.mainTexture=this.main.bottomrailtextures[i];
			this.main.bottomrailmaterial[26].GetComponent<Renderer>().material.mainTexture=this.main.bottomrailtextures[i];
			this.main.bottomrailmaterial[27].GetComponent<Renderer>().material.mainTexture=this.main.bottomrailtextures[i];

			// One index covers all 28 bottom rail slots, even though they draw on four arrays.
			this.main.bottomrailsave=i;
		}
		
		else if (this.piece==handguard)
		{
			this.GetComponent<AudioSource>().PlayOneShot(this.camo);

			// Handguard slots 0 to 3 use handguardtextures and slot 4 uses partstextures.
			this.main.handguardmaterial[0].GetComponent<Renderer>().material.mainTexture=this.main.handguardtextures[i];
			this.main.handguardmaterial[1].GetComponent<Renderer>().material.mainTexture=this.main.handguardtextures[i];
			this.main.handguardmaterial[2].GetComponent<Renderer>().material.mainTexture=this.main.handguardtextures[i];
			this.main.handguardmaterial[3].GetComponent<Renderer>().material.mainTexture=this.main.handguardtextures[i];
			this.main.handguardmaterial[4].GetComponent<Renderer>().material.mainTexture=this.main.partstextures[i];
			this.main.handguardsave=i;
		}
		
		else if (this.piece==siderail)
		{
			this.GetComponent<AudioSource>().PlayOneShot(this.camo);

			// In each side rail block of five, the three single-choice slots use siderailtextures
			// and the two pair slots use scarbarreltextures.
			this.main.siderailmaterial[0].GetComponent<Renderer>().material.mainTexture=this.main.siderailtextures[i];
			this.main.siderailmaterial[1].GetComponent<Renderer>().material.mainTexture=this.main.siderailtextures[i];
			this.main.siderailmaterial[2].GetComponent<Renderer>().material.mainTexture=this.main.siderailtextures[i];
			this.main.siderailmaterial[3].GetComponent<Renderer>().material.mainTexture=this.main.scarbarreltextures[i];
			this.main.siderailmaterial[4].GetComponent<Renderer>().material.mainTexture=this.main.scarbarreltextures[i];

			this.main.siderailmaterial[5].GetComponent<Renderer>().material.mainTexture=this.main.siderailtextures[i];
			this.main.siderailmaterial[6].GetComponent<Renderer>().material.mainTexture=this.main.siderailtextures[i];
			this.main.siderailmaterial[7].GetComponent<Renderer>().material.mainTexture=this.main.siderailtextures[i];
			this.main.siderailmaterial[8].GetComponent<Renderer>().material.mainTexture=this.main.scarbarreltextures[i];
			this.main.siderailmaterial[9].GetComponent<Renderer>().material.mainTexture=this.main.scarbarreltextures[i];

			this.main.siderailmaterial[10].GetComponent<Renderer>().material.mainTexture=this.main.siderailtextures[i];
			this.main.siderailmaterial[11].GetComponent<Renderer>().material.mainTexture=this.main.siderailtextures[i];
			this.main.siderailmaterial[12].GetComponent<Renderer>().material.mainTexture=this.main.siderailtextures[i];
			this.main.siderailmaterial[13].GetComponent<Renderer>().material.mainTexture=this.main.scarbarreltextures[i];
			this.main.siderailmaterial[14].GetComponent<Renderer>().material.mainTexture=this.main.scarbarreltextures[i];

			this.main.siderailmaterial[15].GetComponent<Renderer>().material.mainTexture=this.main.siderailtextures[i];
			this.main.siderailmaterial[16].GetComponent<Renderer>().material.mainTexture=this.main.siderailtextures[i];
			this.main.siderailmaterial[17].GetComponent<Renderer>().material.mainTexture=this.main.siderailtextures[i];
			this.main.siderailmaterial[18].GetComponent<Renderer>().material.mainTexture=this.main.scarbarreltextures[i];
			this.main.siderailmaterial[19].GetComponent<Renderer>().material.mainTexture=this.main.scarbarreltextures[i];

			this.main.siderailsave=i;
		}
		else if (this.piece==toprail)
		{
			this.GetComponent<AudioSource>().PlayOneShot(this.camo);

			// All nine top rail slots share toprailtextures.
			this.main.toprailmaterial[0].GetComponent<Renderer>().material.mainTexture=this.main.toprailtextures[i];
			this.main.toprailmaterial[1].GetComponent<Renderer>().material.mainTexture=this.main.toprailtextures[i];
			this.main.toprailmaterial[2].GetComponent<Renderer>().material.mainTexture=this.main.toprailtextures[i];
			this.main.toprailmaterial[3].GetComponent<Renderer>().material.mainTexture=this.main.toprailtextures[i];
			this.main.toprailmaterial[4].GetComponent<Renderer>().material.mainTexture=this.main.toprailtextures[i];
			this.main.toprailmaterial[5].GetComponent<Renderer>().material.mainTexture=this.main.toprailtextures[i];
			this.main.toprailmaterial[6].GetComponent<Renderer>().material.mainTexture=this.main.toprailtextures[i];
			this.main.toprailmaterial[7].GetComponent<Renderer>().material.mainTexture=this.main.toprailtextures[i];
			this.main.toprailmaterial[8].GetComponent<Renderer>().material.mainTexture=this.main.toprailtextures[i];
			this.main.toprailsave=i;
		}	
		
		else if (this.piece==barrel)
		{
			this.GetComponent<AudioSource>().PlayOneShot(this.camo);

			// Barrel slots alternate: 0, 2 and 4 use bodytextures, and 1, 3 and 5 use
			// scarbarreltextures.
			this.main.barrelmaterial[0].GetComponent<Renderer>().material.mainTexture=this.main.bodytextures[i];
			this.main.barrelmaterial[1].GetComponent<Renderer>().material.mainTexture=this.main.scarbarreltextures[i];
			this.main.barrelmaterial[2].GetComponent<Renderer>().material.mainTexture=this.main.bodytextures[i];
			this.main.barrelmaterial[3].GetComponent<Renderer>().material.mainTexture=this.main.scarbarreltextures[i];
			this.main.barrelmaterial[4].GetComponent<Renderer>().material.mainTexture=this.main.bodytextures[i];
			this.main.barrelmaterial[5].GetComponent<Renderer>().material.mainTexture=this.main.scarbarreltextures[i];
			this.main.barrelsave=i;
		}	
	}
}
