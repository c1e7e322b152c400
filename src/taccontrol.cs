/*
 * Runs the weapon-builder screen for one weapon model by overriding the hooks of buildmain.
 * seperate and unseperate are coroutines that slide a UI panel and a wheel and tween each
 * attachment group out from or back onto the weapon; the seperated and seperateprocess flags let
 * only one run at a time, and each only from the opposite state. removingpart and changingpart
 * switch Renderer.enabled on main's per-slot arrays, and that visibility is the record of which
 * variant is fitted. guntexture swaps textures and stores the chosen index in main's *save fields.
 * gunsave reads both kinds of state, writes them to PlayerPrefs, and then calls
 * register.ins.loadlevel(2).
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using DG.Tweening;

/// <summary>
/// Holds the inherited piece, slot references and sound clips, and adds only handguardremoved.
/// Every slot branch below picks its slot by comparing piece against those references, so piece
/// must be set before any of these overrides is called.
/// </summary>
public class taccontrol : buildmain {

	/// <summary>
	/// Set to true by removingpart when the handguard is taken off, and set back to false by
	/// changingpart when a handguard variant is chosen. While it is true, changingpart ignores top
	/// rail values 1 to 4, so only top rail variant 0 can be fitted.
	/// </summary>
	public bool handguardremoved;

	///SEPERATE FUNCTION///
	public override IEnumerator seperate()
	{
		// A call that arrives while either animation is still playing returns at once, so a second
		// set of tweens is never started on top of the first.
		if (seperateprocess) {
			yield break;
		}
		// If the weapon is already apart, there is nothing to do; only unseperate can act from
		// this state.
		if (seperated) {
			yield break;
		}
		// Both flags are set before the first yield, so a call in a later frame already sees the
		// lock and the new state.
		seperated = true;
		seperateprocess = true;

		// Over 0.5 seconds the panel slides to x = 700 and the wheel drops 30 local units.
		// wheelarea is disabled so the wheel cannot be used while the parts are spread out.
		panelseperator.DOAnchorPos (new Vector2 (700, 0), 0.5f);

		mainwheel.transform.DOLocalMoveY (-30, 0.5f);
		wheelarea.enabled = false;

		GetComponent<AudioSource>().PlayOneShot(pinchout);
		
		// Each group moves along its local axes (islocal true) by a small offset over waitTime.
		// unseperate sends the same axes back to 0, so every group's assembled pose must sit at
		// local 0 on the axes it moves, or reassembly will shift it.
		iTween.MoveTo(buttstocksep, iTween.Hash("z", 0.12f, "time", waitTime, "easetype", "easeInQuad", "islocal",true));
		iTween.MoveTo(barrelsep, iTween.Hash("z", -0.10f, "time", waitTime, "easetype", "easeInQuad", "islocal",true));
		// The handguard and the bottom rail move on two axes at once (y and z), so they slide out
		// on a diagonal; the other groups move on one axis.
		iTween.MoveTo(handguardsep, iTween.Hash("y", -0.07f, "z", -0.05f, "time", waitTime, "easetype", "easeInQuad", "islocal",true));
		iTween.MoveTo(toprailsep, iTween.Hash("y", 0.06f, "time", waitTime, "easetype", "easeInQuad", "islocal",true));
		iTween.MoveTo(sightssep, iTween.Hash("y", 0.06f, "time", waitTime, "easetype", "easeInQuad", "islocal",true));
		iTween.MoveTo(magazinesep, iTween.Hash("y", -0.12f, "time", waitTime, "easetype", "easeInQuad", "islocal",true));
		iTween.MoveTo(bottomrailsep, iTween.Hash("y", -0.06f, "z", -0.10f, "time", waitTime, "easetype", "easeInQuad", "islocal",true));
		iTween.MoveTo(sideraillsep, iTween.Hash("x", -0.10f, "time", waitTime, "easetype", "easeInQuad", "islocal",true));

		// Waits 0.1 seconds longer than the tweens, so the lock is released only after every part
		// has stopped. For example, with waitTime 0.5 the lock clears at 0.6 s.
		yield return new WaitForSeconds (waitTime+0.1f);

		// Only the lock is released; seperated stays true, so the next accepted call is
		// unseperate.
		seperateprocess = false;
	}
	
	
	///UNSEPERATE FUNCTION///
	public override IEnumerator unseperate()
	{
		// Same guard as in seperate: a call during either animation is dropped.
		if (seperateprocess) {
			yield break;
		}
		// Works only when the weapon is apart; otherwise the flags are left as they are.
		if (!seperated) {
			yield break;
		}
		seperated = false;
		seperateprocess = true;

		// Panel, wheel and wheelarea go back to their resting state right away, while the parts
		// are still travelling home.
		panelseperator.DOAnchorPos (new Vector2 (0, 0), 0.5f);

		mainwheel.transform.DOLocalMoveY (0, 0.5f);
		wheelarea.enabled = true;
		
		// Each call sends back exactly the axes that seperate moved, to local 0.
		iTween.MoveTo(buttstocksep, iTween.Hash("z", 0f, "time", waitTime, "easetype", "easeInQuad", "islocal",true));
		iTween.MoveTo(barrelsep, iTween.Hash("z", 0f, "time", waitTime, "easetype", "easeInQuad", "islocal",true));
		iTween.MoveTo(handguardsep, iTween.Hash("y", 0f, "z", 0f, "time", waitTime, "easetype", "easeInQuad", "islocal",true));
		iTween.MoveTo(toprailsep, iTween.Hash("y", 0f, "time", waitTime, "easetype", "easeInQuad", "islocal",true));
		iTween.MoveTo(sightssep, iTween.Hash("y", 0f, "time", waitTime, "easetype", "easeInQuad", "islocal",true));
		iTween.MoveTo(magazinesep, iTween.Hash("y", 0f, "time", waitTime, "easetype", "easeInQuad", "islocal",true));
		iTween.MoveTo(bottomrailsep, iTween.Hash("y", 0f, "z", 0f, "time", waitTime, "easetype", "easeInQuad", "islocal",true));
		iTween.MoveTo(sideraillsep, iTween.Hash("x", 0f, "time", waitTime, "easetype", "easeInQuad", "islocal",true));
		
		// The click plays 0.1 s before the tweens end. The extra 0.2 s wait then releases the lock
		// at waitTime + 0.1, the same total as seperate; with waitTime 0.5 the sound plays at 0.4
		// s and the lock clears at 0.6 s.
		yield return new WaitForSeconds(waitTime-0.1f);

		GetComponent<AudioSource>().PlayOneShot(pinchin);

		yield return new WaitForSeconds(0.2f);

		seperateprocess = false;
	}
	
	/// <summary>
	/// Builds, for each slot, a string of '0' and '1' characters, one per element of that slot's
	/// renderer array. A '1' means the element is non-null and its renderer is enabled. The strings
	/// and the texture indices are written to PlayerPrefs before the level call.
	/// </summary>
	public override void gunsave(){
		// The strings are built by appending, so they are cleared first; otherwise a second save
		// would add to the characters of the first one.
		main.savingbuttstock = string.Empty;
		main.savinghandguard = string.Empty;
		main.savingmagazine = string.Empty;
		main.savingbottomrail = string.Empty;
		main.savingsights = string.Empty;
		main.savingsiderail = string.Empty;
		main.savingtoprail = string.Empty;
		main.savingbarrel = string.Empty;

		// Loops over a fixed 37 indices, and each slot is checked against its own array length. An
		// array of up to 37 elements adds one character per element, and elements past index 36
		// are never recorded.
		for (int i = 0; i < 37; i++)
		{
			// Writes the texture indices that guntexture stored in main's *save fields, plus the
			// inherited style and colornumber. None of these values depend on i.
			if(i<5){
				PlayerPrefs.SetInt("bodymaterial",main.bodysave);
				PlayerPrefs.SetInt("buttstockmaterial",main.buttstocksave);
				PlayerPrefs.SetInt("handguardmaterial",main.handguardsave);
				PlayerPrefs.SetInt("magazinematerial",main.magazinesave);
				PlayerPrefs.SetInt("bottomrailmaterial",main.bottomrailsave);
				PlayerPrefs.SetInt("sightsmaterial",main.sightssave);
				PlayerPrefs.SetInt("siderailmaterial",main.siderailsave);
				PlayerPrefs.SetInt("toprailmaterial",main.toprailsave);
				PlayerPrefs.SetInt("barrelmaterial",main.barrelsave);
				PlayerPrefs.SetInt("style",style);
				PlayerPrefs.SetInt("color",colornumber);
			}
			
			// Character position matches array index. For example, a three-element
			// buttstockmaterial whose element 1 alone is visible gives "010". A null element is
			// written as '0', the same as a hidden one.
			if (i < main.buttstockmaterial.Length)
			{
				if(main.buttstockmaterial[i] != null && main.buttstockmaterial[i].GetComponent<Renderer>().enabled == true) {
					// main.savenumber is only a shared scratch value that holds the digit being
					// appended.
					main.savenumber = 1;
					main.savingbuttstock = string.Empty+main.savingbuttstock+main.savenumber;
				}
				else{
					main.savenumber = 0;
					main.savingbuttstock = string.Empty+main.savingbuttstock+main.savenumber;
				}
			}
			// Same encoding for the handguard array.
			if (i < main.handguardmaterial.Length)
			{
				if(main.handguardmaterial[i] != null && main.handguardmaterial[i].GetComponent<Renderer>().enabled == true) {
					main.savenumber = 1;
					main.savinghandguard = string.Empty+main.savinghandguard+main.savenumber;
				}
				else{
					main.savenumber = 0;
					main.savinghandguard = string.Empty+main.savinghandguard+main.savenumber;
				}
			}
			// Same encoding for the magazine array.
			if (i < main.magazinematerial.Length)
			{
				if(main.magazinematerial[i] != null && main.magazinematerial[i].GetComponent<Renderer>().enabled == true) {
					main.savenumber = 1;
					main.savingmagazine = string.Empty+main.savingmagazine+main.savenumber;
				}
				else{
					main.savenumber = 0;
					main.savingmagazine = string.Empty+main.savingmagazine+main.savenumber;
				}
			}
			// Same encoding for the bottom rail array; all seven of its variants are recorded,
			// including the ones that differ only in which handguard they match.
			if (i < main.bottomrailmaterial.Length)
			{
				if(main.bottomrailmaterial[i] != null && main.bottomrailmaterial[i].GetComponent<Renderer>().enabled == true) {
					main.savenumber = 1;
					main.savingbottomrail = string.Empty+main.savingbottomrail+main.savenumber;
				}
				else{
					main.savenumber = 0;
					main.savingbottomrail = string.Empty+main.savingbottomrail+main.savenumber;
				}
			}
			// Same encoding for the sights array.
			if (i < main.sightsmaterial.Length)
			{
				if(main.sightsmaterial[i] != null && main.sightsmaterial[i].GetComponent<Renderer>().enabled == true) {
					main.savenumber = 1;
					main.savingsights = string.Empty+main.savingsights+main.savenumber;
				}
				else{
					main.savenumber = 0;
					main.savingsights = string.Empty+main.savingsights+main.savenumber;
				}
			}
			// Same encoding for the side rail array.
			if (i < main.siderailmaterial.Length)
			{
				if(main.siderailmaterial[i] != null && main.siderailmaterial[i].GetComponent<Renderer>().enabled == true) {
					main.savenumber = 1;
					main.savingsiderail = string.Empty+main.savingsiderail+main.savenumber;
				}
				else{
					main.savenumber = 0;
					main.savingsiderail = string.Empty+main.savingsiderail+main.savenumber;
				}
			}
			// Same encoding for the top rail array.
			if (i < main.toprailmaterial.Length)
			{
				if(main.toprailmaterial[i] != null && main.toprailmaterial[i].GetComponent<Renderer>().enabled == true) {
					main.savenumber = 1;
					main.savingtoprail = string.Empty+main.savingtoprail+main.savenumber;
				}
				else{
					main.savenumber = 0;
					main.savingtoprail = string.Empty+main.savingtoprail+main.savenumber;
				}
			}
			// Same encoding for the barrel array.
			if (i < main.barrelmaterial.Length)
			{
				if(main.barrelmaterial[i] != null && main.barrelmaterial[i].GetComponent<Renderer>().enabled == true) {
					main.savenumber = 1;
					main.savingbarrel = string.Empty+main.savingbarrel+main.savenumber;
				}
				else{
					main.savenumber = 0;
					main.savingbarrel = string.Empty+main.savingbarrel+main.savenumber;
				}
			}
		}
		// Each visibility string is stored under its slot name with the suffix "materialon", next
		// to the integer "material" keys written above.
		PlayerPrefs.SetString("buttstockmaterialon",main.savingbuttstock);
		PlayerPrefs.SetString("handguardmaterialon",main.savinghandguard);
		PlayerPrefs.SetString("magazinematerialon",main.savingmagazine);
		PlayerPrefs.SetString("bottomrailmaterialon",main.savingbottomrail);
		PlayerPrefs.SetString("sightsmaterialon",main.savingsights);
		PlayerPrefs.SetString("siderailmaterialon",main.savingsiderail);
		PlayerPrefs.SetString("toprailmaterialon",main.savingtoprail);
		PlayerPrefs.SetString("barrelmaterialon",main.savingbarrel);
		// gunnumber is stored as main.gunname, which is a string.
		PlayerPrefs.SetString("gunnumber",main.gunname);
		
		// Called only after every key has been written, so the level call comes after the whole
		// saved state is in PlayerPrefs.
		register.ins.loadlevel (2);
	}

	///REMOVING PART OF THE WEAPON///
	public override void removingpart(){
		
		// The remove sound plays on every call, even when piece matches no branch. Sights,
		// magazine, barrel and body have no branch here, so for them only the sound plays.
		GetComponent<AudioSource>().PlayOneShot(remove);
		
		// Hides every variant of the slot, leaving nothing fitted. The indices are fixed, so the
		// arrays need at least 3 (buttstock), 2 (handguard), 5 (top rail), 7 (bottom rail) and 3
		// (side rail) elements, or an IndexOutOfRangeException is thrown.
		if(piece == buttstock)
		{
			main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false; 
			main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false; 
			main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false; 
		}
		
		else if(piece  == handguard)
		{
			main.handguardmaterial[0].GetComponent<Renderer>().enabled = false; 
			main.handguardmaterial[1].GetComponent<Renderer>().enabled = false; 
			// Only the handguard removal sets a flag. The flag later limits the top rail choices
			// in changingpart.
			handguardremoved = true;
		}
		
		else if(piece  == toprail)
		{
			main.toprailmaterial[0].GetComponent<Renderer>().enabled = false; 
			main.toprailmaterial[1].GetComponent<Renderer>().enabled = false; 
			main.toprailmaterial[2].GetComponent<Renderer>().enabled = false; 
			main.toprailmaterial[3].GetComponent<Renderer>().enabled = false; 
			main.toprailmaterial[4].GetComponent<Renderer>().enabled = false; 
		}
		
		else if (piece == bottomrail)
		{
			main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false; 
			main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false; 
			main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false; 
			main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false; 
			main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false; 
			main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false; 
			main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false; 
		}
		
		else if (piece == siderail)
		{
			main.siderailmaterial[0].GetComponent<Renderer>().enabled = false; 
			main.siderailmaterial[1].GetComponent<Renderer>().enabled = false; 
			main.siderailmaterial[2].GetComponent<Renderer>().enabled = false; 
		}
	}
	
	
	///CHANGING PART OF THE WEAPON///
	public override void changingpart (int val){

		// The crosshair is hidden on every call, before any slot or value check, even when val
		// matches no branch.
		crosshairobj.SetActive (false);

		// Each case turns on element val and turns off the rest, so exactly one variant stays
		// visible. A val outside the handled range changes nothing apart from the crosshair.
		if(piece == sights)
		{
			// Sights, buttstock, bottom rail, barrel, top rail and side rail changes also require
			// touchable; handguard and magazine changes do not.
			if(val==0 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = true; 
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[4].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false; 
			}
			if(val==1 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = true; 
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[4].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false; 
			}
			if(val==2 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = true; 
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[4].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false; 
			}
			if(val==3 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = true; 
				main.sightsmaterial[4].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false; 
			}
			if(val==4 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[4].GetComponent<Renderer>().enabled = true; 
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
			}
			if(val==5 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[4].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = true; 
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
			}
			if(val==6 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.sightsmaterial[0].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[1].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[2].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[3].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[4].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[5].GetComponent<Renderer>().enabled = false; 
				main.sightsmaterial[6].GetComponent<Renderer>().enabled = true;
			}
		}
		
		// The buttstock has three variants, with indices 0 to 2 matching val directly.
		if(piece == buttstock)
		{
			if(val==0 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = true; 
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false; 
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false; 
			}
			if(val==1 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false; 
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = true; 
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false; 
			}
			if(val==2 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip3);
				main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false; 
				main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false; 
				main.buttstockmaterial[2].GetComponent<Renderer>().enabled = true; 
			}
		}
		
		// Bottom rail values 0 and 1 each map to one of three renderers, picked by which handguard
		// is visible at the moment of the call. Value 2 always maps to element 6.
		if(piece == bottomrail)
		{
			if(val==0 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false; 
				main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false; 
				main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false; 
				main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false; 
				main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false; 
				main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false; 
				main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false; 
				
				// Handguard 0 visible gives element 1, handguard 1 visible gives element 2, and
				// neither (handguard removed) gives element 0. Handguard 0 is tested first, so it
				// wins if both were ever visible.
				if(main.handguardmaterial[0].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true; 
				}
				else if (main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true; 					
				}
				else{
					main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true; 
				}
			}
			if(val==1 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false; 
				main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false; 
				main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false; 
				main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false; 
				main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false; 
				main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false; 
				main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
				// The same pattern for val 1: handguard 0 gives element 4, handguard 1 gives
				// element 5, and neither gives element 3. For example, with handguard[1] visible,
				// val 1 leaves only bottomrail[5] on.
				if(main.handguardmaterial[0].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true; 
				}
				else if (main.handguardmaterial[1].GetComponent<Renderer>().enabled == true)
				{
					main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true; 					
				}
				else{
					main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true; 
				}
			}
			if(val==2 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false; 
				main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false; 
				main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false; 
				main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false; 
				main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false; 
				main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false; 
				// Element 6 fits regardless of the handguard, so no check is made here.
				main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true; 
			}
		}
		
		// This branch switches only the handguard renderers. A bottom rail variant already fitted
		// stays as it is until the bottom rail is chosen again.
		if(piece == handguard)
		{
			if(val==0)
			{
				GetComponent<AudioSource>().PlayOneShot(equip5);
				// Choosing any handguard clears the removal flag, so top rail values 1 to 4 become
				// selectable again.
				handguardremoved = false;
				main.handguardmaterial[0].GetComponent<Renderer>().enabled = true; 
				main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
			}
			if(val==1)
			{
				GetComponent<AudioSource>().PlayOneShot(equip5);
				handguardremoved = false;
				main.handguardmaterial[0].GetComponent<Renderer>().enabled = false; 
				main.handguardmaterial[1].GetComponent<Renderer>().enabled = true; 
			}
		}
		
		// The magazine has two variants, and, like the handguard, changing it does not depend on
		// touchable.
		if(piece == magazine)
		{
			if(val==0)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.magazinematerial[0].GetComponent<Renderer>().enabled = true; 
				main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
			}
			if(val==1)
			{
				GetComponent<AudioSource>().PlayOneShot(equip2);
				main.magazinematerial[0].GetComponent<Renderer>().enabled = false; 
				main.magazinematerial[1].GetComponent<Renderer>().enabled = true; 
			}
		}
		
		// The barrel has four variants, with indices 0 to 3 matching val.
		if (piece == barrel)
		{
			if(val==0 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.barrelmaterial[0].GetComponent<Renderer>().enabled = true; 
				main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
				main.barrelmaterial[2].GetComponent<Renderer>().enabled = false; 
				main.barrelmaterial[3].GetComponent<Renderer>().enabled = false; 
			}
			if(val==1 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.barrelmaterial[0].GetComponent<Renderer>().enabled = false; 
				main.barrelmaterial[1].GetComponent<Renderer>().enabled = true;
				main.barrelmaterial[2].GetComponent<Renderer>().enabled = false; 
				main.barrelmaterial[3].GetComponent<Renderer>().enabled = false; 
			}
			if(val==2 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.barrelmaterial[0].GetComponent<Renderer>().enabled = false; 
				main.barrelmaterial[1].GetComponent<Renderer>().enabled = false; 
				main.barrelmaterial[2].GetComponent<Renderer>().enabled = true;
				main.barrelmaterial[3].GetComponent<Renderer>().enabled = false; 
			}
			if(val==3 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip4);
				main.barrelmaterial[0].GetComponent<Renderer>().enabled = false; 
				main.barrelmaterial[1].GetComponent<Renderer>().enabled = false; 
				main.barrelmaterial[2].GetComponent<Renderer>().enabled = false; 
				main.barrelmaterial[3].GetComponent<Renderer>().enabled = true;
			}
		}
		
		if (piece == toprail)
		{
			// Variant 0 can be chosen whether or not the handguard is fitted.
			if(val==0 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.toprailmaterial[0].GetComponent<Renderer>().enabled = true; 
				main.toprailmaterial[1].GetComponent<Renderer>().enabled = false; 
				main.toprailmaterial[2].GetComponent<Renderer>().enabled = false; 
				main.toprailmaterial[3].GetComponent<Renderer>().enabled = false; 
				main.toprailmaterial[4].GetComponent<Renderer>().enabled = false; 
			}
			
			// Values 1 to 4 are skipped while the handguard is removed. In that case no sound
			// plays and the current top rail stays visible.
			if(!handguardremoved)
			{
				if(val==1 && touchable)
				{
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false; 
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = true; 
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false; 
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false; 
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false; 
				}
				if(val==2 && touchable)
				{
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false; 
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false; 
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = true; 
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false; 
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false; 
				}
				if(val==3 && touchable)
				{
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false; 
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false; 
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false; 
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = true; 
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = false; 
				}
				if(val==4 && touchable)
				{
					GetComponent<AudioSource>().PlayOneShot(equip1);
					main.toprailmaterial[0].GetComponent<Renderer>().enabled = false; 
					main.toprailmaterial[1].GetComponent<Renderer>().enabled = false; 
					main.toprailmaterial[2].GetComponent<Renderer>().enabled = false; 
					main.toprailmaterial[3].GetComponent<Renderer>().enabled = false; 
					main.toprailmaterial[4].GetComponent<Renderer>().enabled = true; 
				}
			}
		}
		
		// The side rail has three variants, with indices 0 to 2 matching val.
		if (piece == siderail)
		{
			if(val==0 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.siderailmaterial[0].GetComponent<Renderer>().enabled = true; 
				main.siderailmaterial[1].GetComponent<Renderer>().enabled = false; 
				main.siderailmaterial[2].GetComponent<Renderer>().enabled = false; 
			}
			if(val==1 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.siderailmaterial[0].GetComponent<Renderer>().enabled = false; 
				main.siderailmaterial[1].GetComponent<Renderer>().enabled = true; 
				main.siderailmaterial[2].GetComponent<Renderer>().enabled = false; 
			}
			if(val==2 && touchable)
			{
				GetComponent<AudioSource>().PlayOneShot(equip1);
				main.siderailmaterial[0].GetComponent<Renderer>().enabled = false; 
				main.siderailmaterial[1].GetComponent<Renderer>().enabled = false; 
				main.siderailmaterial[2].GetComponent<Renderer>().enabled = true; 
			}
		}
		
	}
	
	
	///CHANGE WEAPON TEXTURE///
	public override void guntexture(int i){
		
		// One else-if chain, so each call retextures a single slot. The same index i is used
		// across several texture arrays for one slot, so every array that slot uses needs at least
		// i + 1 entries. Setting mainTexture through Renderer.material changes that renderer's own
		// material instance.
		if(piece == body)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			main.bodymaterial[0].GetComponent<Renderer>().material.mainTexture = main.tactextures[i];
			main.bodymaterial[1].GetComponent<Renderer>().material.mainTexture = main.tactextures[i];
			main.bodymaterial[2].GetComponent<Renderer>().material.mainTexture = main.tactextures[i];

				// The index is stored so gunsave can write it under "bodymaterial". This branch is
				// the only one that sets bodysave.
				main.bodysave = i;
		}
		
		
		else if (piece == buttstock)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// Element 0 takes a tactextures entry while elements 1 and 2 take tacpartstextures
			// entries, all at the same index.
			main.buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture =main.tactextures[i];
			main.buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = main.tacpartstextures[i];
			main.buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = main.tacpartstextures[i];

				main.buttstocksave = i;
		}
		
		
		else if (piece == sights)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// Each of the seven sights variants reads its own texture array. Elements 2 to 4 share
			// intsightstextures, and the body, magazine and barrel branches also use bar1textures
			// and tactextures.
			main.sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = main.tactextures[i];
			main.sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = main.bar1textures[i];
			main.sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = main.intsightstextures[i];
			main.sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = main.intsightstextures[i];
			main.sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = main.intsightstextures[i];
			main.sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
			main.sightsmaterial[6].GetComponent<Renderer>().material.mainTexture = main.thermaltextures[i];

				main.sightssave = i;
		}
		
		
		else if(piece == magazine)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// Magazine variant 0 uses tactextures and variant 1 uses bar1textures, at the same
			// index.
			main.magazinematerial[0].GetComponent<Renderer>().material.mainTexture = main.tactextures[i];
			main.magazinematerial[1].GetComponent<Renderer>().material.mainTexture = main.bar1textures[i];

				main.magazinesave = i;
		}

		
		else if (piece == bottomrail)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// All seven bottom rail renderers are retextured, including the handguard-matched ones
			// that are hidden, so whichever variant changingpart shows later already has the new
			// texture.
			main.bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.tactextures[i];
			main.bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.tacpartstextures[i];
			main.bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.tacpartstextures[i];
			main.bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = main.tactextures[i];
			main.bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = main.tacpartstextures[i];
			main.bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = main.tacpartstextures[i];
			main.bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = main.tripodtextures[i];

				main.bottomrailsave = i;
		}
		
		
		else if (piece == handguard)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// Both handguard variants read tacpartstextures.
			main.handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = main.tacpartstextures[i];
			main.handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = main.tacpartstextures[i];

				main.handguardsave = i;
		}
		
		
		else if (piece == siderail)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// All three side rail variants read siderailtextures.
			main.siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
			main.siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];

				main.siderailsave = i;
		}
		
		else if (piece == toprail)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// The top rail mixes three arrays: element 0 reads dsrtextures, element 1 reads
			// pvstextures, and elements 2 to 4 read toprailtextures.
			main.toprailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.dsrtextures[i];
			main.toprailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.pvstextures[i];
			main.toprailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[3].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];
			main.toprailmaterial[4].GetComponent<Renderer>().material.mainTexture = main.toprailtextures[i];

				main.toprailsave = i;
		}
		
		else if (piece == barrel)
		{
			GetComponent<AudioSource>().PlayOneShot(camo);
			// For example, i = 3 gives barrel[0] tactextures[3], barrel[1] and barrel[3]
			// bar1textures[3], barrel[2] dsrtextures[3], and sets barrelsave to 3.
			main.barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = main.tactextures[i];
			main.barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = main.bar1textures[i];
			main.barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = main.dsrtextures[i];
			main.barrelmaterial[3].GetComponent<Renderer>().material.mainTexture = main.bar1textures[i];

				main.barrelsave = i;
		}
	}
}
