/*
 * Builds and saves one configurable gun model by turning part variants on and off through their
 * renderers' enabled flags. The variant renderers and texture arrays are held in arrays on main.
 * The player first separates the model with seperate, which spreads the parts out with tweens, and
 * joins it back with unseperate. The shared flags seperated and seperateprocess let only one of
 * the two run at a time. changingpart, removingpart and guntexture act on whichever part the piece
 * field currently equals. Removing or fitting the handguard changes which bottom-rail and top-rail
 * variants may be shown. gunsave then turns the enabled flags and the chosen texture indices into
 * PlayerPrefs entries and loads another level.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.Advertisements;

/// <summary>
/// Overrides the buildmain hooks for this model. Each hook is a hand-written table of renderer
/// indices, so the array sizes on main set hard limits: bottomrailmaterial needs at least 29
/// entries, sightsmaterial 7, toprailmaterial 6, barrelmaterial 4, and front, buttstock, siderail
/// and body need 3 each. A shorter array throws IndexOutOfRangeException on the first index that
/// falls outside it.
/// </summary>
public class dsrcontrol : buildmain {
	/// <summary>
	/// True after removingpart takes off the handguard, and false again once changingpart fits
	/// handguard variant 0 or 1. While it is true, changingpart only accepts top-rail value 0 and
	/// shows top-rail renderer 1 instead of 0.
	/// </summary>
	public bool handguardremoved;
	/// <summary>
	/// Coroutine that pulls the model apart. It must be started with StartCoroutine. Calling it as
	/// a plain method only builds the iterator, so nothing moves.
	/// </summary>
	public override IEnumerator seperate(){
		// A separate or join animation is still running, so this call is dropped. It is not
		// queued.
		if (seperateprocess) {
			yield break;
		}
		// The model is already apart. Returning here keeps a second call from restarting the
		// tweens and replaying the sound.
		if (seperated) {
			yield break;
		}

		// Both flags are set before any tween starts. A call to seperate or unseperate made in the
		// same frame then sees them and exits, instead of starting tweens that fight these ones.
		seperated = true;
		seperateprocess = true;

		// Slides the separator panel's anchored position to x 700 and lowers the main wheel by 30
		// local units, both over 0.5 s. wheelarea is disabled so the wheel can't be used while the
		// parts are spread out. unseperate brings all three back.
		panelseperator.DOAnchorPos (new Vector2 (700, 0), 0.5f);
		mainwheel.transform.DOLocalMoveY (-30f, 0.5f);
		wheelarea.enabled = false;
		// The pull-apart sound plays right away, at the start of the motion. In unseperate the
		// join sound comes near the end of the motion instead.
		GetComponent<AudioSource> ().PlayOneShot (pinchout);

		// Each part moves along a single local axis to a fixed offset, and its other coordinates
		// stay as they are. The buttstock goes back along z to 0.23 while the barrel and handguard
		// go forward to -0.1 and -0.15. Every target here has a matching return to 0 in
		// unseperate, so the parts' resting local positions must be 0 on the axis they move along.
		iTween.MoveTo (buttstocksep, iTween.Hash ("z", 0.23f,
			"time", waitTime,
			"easetype", "easeInQuad", 
			"islocal", true));

		iTween.MoveTo (barrelsep, iTween.Hash ("z", -0.1f,
			"time", waitTime,
			"easetype", "easeInQuad", 
			"islocal", true));

		iTween.MoveTo (handguardsep, iTween.Hash ("z", -0.15f,
			"time", waitTime,
			"easetype", "easeInQuad", 
			"islocal", true));

		// Top rail and sights both lift to local y 0.06. The two use the same value, so they rise
		// together as a pair.
		iTween.MoveTo (toprailsep, iTween.Hash ("y", 0.06f,
			"time", waitTime,
			"easetype", "easeInQuad", 
			"islocal", true));

		iTween.MoveTo (sightssep, iTween.Hash ("y", 0.06f,
			"time", waitTime,
			"easetype", "easeInQuad", 
			"islocal", true));

		// Magazine and front drop to local y -0.12 and the bottom rail to -0.06, which spaces the
		// lower parts apart from each other.
		iTween.MoveTo (magazinesep, iTween.Hash ("y", -0.12f,
			"time", waitTime,
			"easetype", "easeInQuad", 
			"islocal", true));

		iTween.MoveTo (bottomrailsep, iTween.Hash ("y", -0.06f,
			"time", waitTime,
			"easetype", "easeInQuad", 
			"islocal", true));

		iTween.MoveTo (frontsep, iTween.Hash ("y", -0.12f,
			"time", waitTime,
			"easetype", "easeInQuad", 
			"islocal", true));

		// The side rail is the only part moved along local x. unseperate returns it to x 0.
		iTween.MoveTo (sideraillsep, iTween.Hash ("x", -0.1f,
			"time", waitTime,
			"easetype", "easeInQuad", 
			"islocal", true));

		// The wait is the tween length plus 0.1 s. With waitTime 0.5, for example, seperateprocess
		// stays true for 0.6 s, so no reverse call can start until the parts have reached their
		// targets.
		yield return new WaitForSeconds (waitTime + 0.1f);

		// Clearing the flag here is what lets unseperate run. If this coroutine is stopped before
		// this line, the flag stays true and both seperate and unseperate will keep exiting early.
		seperateprocess = false;
	}

	/// <summary>
	/// Coroutine that reverses seperate. It uses the same guard pattern, but the check on seperated
	/// is inverted.
	/// </summary>
	public override IEnumerator unseperate(){
		// Dropped while any separate or join animation is running.
		if (seperateprocess) {
			yield break;
		}

		// The model is already joined, so there is nothing to undo.
		if (!seperated) {
			yield break;
		}

		// seperated is cleared at the start rather than at the end. A later seperate call is still
		// blocked by seperateprocess until this coroutine finishes.
		seperated = false;
		seperateprocess = true;

		// Undoes the UI changes from seperate: the panel returns to anchor (0,0) and the wheel to
		// local y 0, and wheelarea is enabled again so the wheel can be used.
		panelseperator.DOAnchorPos (new Vector2 (0, 0), 0.5f);
		mainwheel.transform.DOLocalMoveY (0, 0.5f);
		wheelarea.enabled = true;

		// Each part tweens back to 0 on the same local axis it left on, with the same easing and
		// duration as the separation.
		iTween.MoveTo (buttstocksep, iTween.Hash ("z", 0f,
			"time", waitTime,
			"easetype", "easeInQuad", 
			"islocal", true));

		iTween.MoveTo (barrelsep, iTween.Hash ("z", 0f,
			"time", waitTime,
			"easetype", "easeInQuad", 
			"islocal", true));

		iTween.MoveTo (handguardsep, iTween.Hash ("z", 0f,
			"time", waitTime,
			"easetype", "easeInQuad", 
			"islocal", true));

		iTween.MoveTo (toprailsep, iTween.Hash ("y", 0f,
			"time", waitTime,
			"easetype", "easeInQuad", 
			"islocal", true));

		iTween.MoveTo (sightssep, iTween.Hash ("y", 0f,
			"time", waitTime,
			"easetype", "easeInQuad", 
			"islocal", true));

		iTween.MoveTo (magazinesep, iTween.Hash ("y", 0f,
			"time", waitTime,
			"easetype", "easeInQuad", 
			"islocal", true));

		iTween.MoveTo (bottomrailsep, iTween.Hash ("y", 0f,
			"time", waitTime,
			"easetype", "easeInQuad", 
			"islocal", true));

		iTween.MoveTo (frontsep, iTween.Hash ("y", 0f,
			"time", waitTime,
			"easetype", "easeInQuad", 
			"islocal", true));

		iTween.MoveTo (sideraillsep, iTween.Hash ("x", 0f,
			"time", waitTime,
			"easetype", "easeInQuad", 
			"islocal", true));

		// The join sound is timed to play 0.1 s before the tweens finish. The flag is then cleared
		// 0.2 s later. With waitTime 0.5, for example, the sound plays at 0.4 s and the flag
		// clears at 0.6 s, which matches the lock time in seperate.
		yield return new WaitForSeconds (waitTime - 0.1f);
		GetComponent<AudioSource> ().PlayOneShot (pinchin);
		yield return new WaitForSeconds(0.2f);

		// Lets the next seperate call through.
		seperateprocess = false;
	}

	/// <summary>
	/// Saves the current build into PlayerPrefs and then loads level 2. Texture choices are saved
	/// as ints taken from main's *save fields, which guntexture sets. Which variants are visible is
	/// saved as strings of '0' and '1', one character per renderer.
	/// </summary>
	public override void gunsave(){
		// The nine strings are built by appending to them, so they have to start empty. Otherwise
		// a second save would add its characters after the first save's characters.
		main.savingfront = string.Empty;
		main.savingbuttstock = string.Empty;
		main.savinghandguard = string.Empty;
		main.savingmagazine = string.Empty;
		main.savingbottomrail = string.Empty;
		main.savingsights = string.Empty;
		main.savingsiderail = string.Empty;
		main.savingtoprail = string.Empty;
		main.savingbarrel = string.Empty;

		// A single loop covers every part array. Pass i adds character i to each array's string
		// when the array is long enough. Only indices 0–36 are recorded, so an array with more
		// than 37 entries has its extra renderers left out of the saved string.
		for(int i = 0; i < 37; i++){
			// The integer keys do not depend on i. Writing them on the first five passes stores
			// the same values as writing them once would.
			if (i < 5) {
				PlayerPrefs.SetInt ("frontmaterial", main.frontsave);
				PlayerPrefs.SetInt ("bodymaterial", main.bodysave);
				PlayerPrefs.SetInt ("buttstockmaterial", main.buttstocksave);
				PlayerPrefs.SetInt ("handguardmaterial", main.handguardsave);
				PlayerPrefs.SetInt ("magazinematerial", main.magazinesave);
				PlayerPrefs.SetInt ("bottomrailmaterial", main.bottomrailsave);
				PlayerPrefs.SetInt ("sightsmaterial", main.sightssave);
				PlayerPrefs.SetInt ("siderailmaterial", main.siderailsave);
				PlayerPrefs.SetInt ("toprailmaterial", main.toprailsave);
				PlayerPrefs.SetInt ("barrelmaterial", main.barrelsave);
				// style and colornumber are saved next to the per-part texture indices. Both are
				// taken from this object, not from main.
				PlayerPrefs.SetInt ("style", style);
				PlayerPrefs.SetInt ("color", colornumber);
			}

			// The front array's entries are not null-checked here, unlike the other eight arrays.
			// Every front slot must therefore be assigned, or GetComponent will throw.
			if (i < main.frontmaterial.Length) {
				if(main.frontmaterial[i].GetComponent<Renderer>().enabled){
					// savenumber is only a scratch value that is turned into one character. For
					// example, three front renderers where only the second is enabled give "010".
					main.savenumber = 1;
					main.savingfront = string.Empty + main.savingfront + main.savenumber;
				}else{
					main.savenumber = 0;
					main.savingfront = string.Empty + main.savingfront + main.savenumber;
				}
			}

			if (i < main.buttstockmaterial.Length) {
				// A null slot is saved as '0', the same as a hidden renderer. This keeps each
				// string's length equal to its array's length, capped at 37, so character
				// positions still line up with array indices.
				if(main.buttstockmaterial[i] != null && main.buttstockmaterial[i].GetComponent<Renderer>().enabled){
					main.savenumber = 1;
					main.savingbuttstock = string.Empty + main.savingbuttstock + main.savenumber;
				}else{
					main.savenumber = 0;
					main.savingbuttstock = string.Empty + main.savingbuttstock + main.savenumber;
				}
			}

			if (i < main.handguardmaterial.Length) {
				if(main.handguardmaterial[i] != null && main.handguardmaterial[i].GetComponent<Renderer>().enabled){
					main.savenumber = 1;
					main.savinghandguard = string.Empty + main.savinghandguard + main.savenumber;
				}else{
					main.savenumber = 0;
					main.savinghandguard = string.Empty + main.savinghandguard + main.savenumber;
				}
			}

			if (i < main.magazinematerial.Length) {
				if(main.magazinematerial[i] != null && main.magazinematerial[i].GetComponent<Renderer>().enabled){
					main.savenumber = 1;
					main.savingmagazine = string.Empty + main.savingmagazine + main.savenumber;
				}else{
					main.savenumber = 0;
					main.savingmagazine = string.Empty + main.savingmagazine + main.savenumber;
				}
			}

			if (i < main.bottomrailmaterial.Length) {
				if(main.bottomrailmaterial[i] != null && main.bottomrailmaterial[i].GetComponent<Renderer>().enabled){
					main.savenumber = 1;
					main.savingbottomrail = string.Empty + main.savingbottomrail + main.savenumber;
				}else{
					main.savenumber = 0;
					main.savingbottomrail = string.Empty + main.savingbottomrail + main.savenumber;
				}
			}

			if (i < main.sightsmaterial.Length) {
				if(main.sightsmaterial[i] != null && main.sightsmaterial[i].GetComponent<Renderer>().enabled){
					main.savenumber = 1;
					main.savingsights = string.Empty + main.savingsights + main.savenumber;
				}else{
					main.savenumber = 0;
					main.savingsights = string.Empty + main.savingsights + main.savenumber;
				}
			}

			if (i < main.siderailmaterial.Length) {
				if(main.siderailmaterial[i] != null && main.siderailmaterial[i].GetComponent<Renderer>().enabled){
					main.savenumber = 1;
					main.savingsiderail = string.Empty + main.savingsiderail + main.savenumber;
				}else{
					main.savenumber = 0;
					main.savingsiderail = string.Empty + main.savingsiderail + main.savenumber;
				}
			}

			if (i < main.toprailmaterial.Length) {
				if(main.toprailmaterial[i] != null && main.toprailmaterial[i].GetComponent<Renderer>().enabled){
					main.savenumber = 1;
					main.savingtoprail = string.Empty + main.savingtoprail + main.savenumber;
				}else{
					main.savenumber = 0;
					main.savingtoprail = string.Empty + main.savingtoprail + main.savenumber;
				}
			}

			if (i < main.barrelmaterial.Length) {
				if(main.barrelmaterial[i] != null && main.barrelmaterial[i].GetComponent<Renderer>().enabled){
					main.savenumber = 1;
					main.savingbarrel = string.Empty + main.savingbarrel + main.savenumber;
				}else{
					main.savenumber = 0;
					main.savingbarrel = string.Empty + main.savingbarrel + main.savenumber;
				}
			}
		}

		// Each string goes under its own key ending in "materialon". The body has no string,
		// because its renderers are never switched on or off, only retextured.
		PlayerPrefs.SetString ("frontmaterialon", main.savingfront);
		PlayerPrefs.SetString ("buttstockmaterialon", main.savingbuttstock);
		PlayerPrefs.SetString ("handguardmaterialon", main.savinghandguard);
		PlayerPrefs.SetString ("magazinematerialon", main.savingmagazine);
		PlayerPrefs.SetString ("bottomrailmaterialon", main.savingbottomrail);
		PlayerPrefs.SetString ("sightsmaterialon", main.savingsights);
		PlayerPrefs.SetString ("siderailmaterialon", main.savingsiderail);
		PlayerPrefs.SetString ("toprailmaterialon", main.savingtoprail);
		PlayerPrefs.SetString ("barrelmaterialon", main.savingbarrel);
		// main.gunname is stored under the key "gunnumber".
		PlayerPrefs.SetString ("gunnumber", main.gunname);

		// The level is loaded only after every PlayerPrefs write above has been made.
		register.ins.loadlevel (2);
	}

	/// <summary>
	/// Hides every variant of the selected part. For the handguard it also swaps dependent top-rail
	/// and bottom-rail renderers to the variants used when no handguard is fitted.
	/// </summary>
	public override void removingpart(){
		// The remove sound plays for any piece, even one that matches none of the branches below
		// and so changes nothing.
		GetComponent<AudioSource> ().PlayOneShot (remove);
		// Renderers 0–2 cover every buttstock variant that changingpart can show, so hiding all
		// three clears the part.
		if (piece == buttstock) {
			main.buttstockmaterial [0].GetComponent<Renderer> ().enabled = false;
			main.buttstockmaterial [1].GetComponent<Renderer> ().enabled = false;
			main.buttstockmaterial [2].GetComponent<Renderer> ().enabled = false;
		}else if(piece == front){
			main.frontmaterial [0].GetComponent<Renderer> ().enabled = false;
			main.frontmaterial [1].GetComponent<Renderer> ().enabled = false;
			main.frontmaterial [2].GetComponent<Renderer> ().enabled = false;
		}else if(piece == handguard){
			// Both handguard variants are hidden. The parts that depend on the handguard are then
			// moved over to their no-handguard renderers.
			main.handguardmaterial [0].GetComponent<Renderer> ().enabled = false;
			main.handguardmaterial [1].GetComponent<Renderer> ().enabled = false;

			// Top-rail renderers 2–5 are hidden without any check. changingpart only allows them
			// while a handguard is fitted, so none of them may stay visible once it is gone.
			main.toprailmaterial [2].GetComponent<Renderer> ().enabled = false;
			main.toprailmaterial [3].GetComponent<Renderer> ().enabled = false;
			main.toprailmaterial [4].GetComponent<Renderer> ().enabled = false;
			main.toprailmaterial [5].GetComponent<Renderer> ().enabled = false;

			// Top-rail renderer 0 is the with-handguard form of value 0, and renderer 1 is the
			// same option without one. The swap only happens if 0 was showing.
			if(main.toprailmaterial[0].GetComponent<Renderer> ().enabled == true){
				main.toprailmaterial[0].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial[1].GetComponent<Renderer> ().enabled = true;
			}

			// Bottom-rail renderers 0–13 are the with-handguard variants, and 14–27 are the same
			// variants shifted by 14. Each visible one is hidden and its partner is shown, so 0
			// becomes 14, 1 becomes 15, and so on.
			if(main.bottomrailmaterial[0].GetComponent<Renderer> ().enabled == true){
				main.bottomrailmaterial[0].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [14].GetComponent<Renderer> ().enabled = true;
			}
			if(main.bottomrailmaterial[1].GetComponent<Renderer> ().enabled == true){
				main.bottomrailmaterial[1].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [15].GetComponent<Renderer> ().enabled = true;
			}
			if(main.bottomrailmaterial[2].GetComponent<Renderer> ().enabled == true){
				main.bottomrailmaterial[2].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [16].GetComponent<Renderer> ().enabled = true;
			}
			// Renderer 28 is the form of value 3 that changingpart shows when handguard variant 1
			// is fitted. Without a handguard, 3 and 28 both map to 17.
			if(main.bottomrailmaterial[3].GetComponent<Renderer> ().enabled == true || main.bottomrailmaterial[28].GetComponent<Renderer> ().enabled == true){
				main.bottomrailmaterial[3].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [28].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [17].GetComponent<Renderer> ().enabled = true;
			}
			if(main.bottomrailmaterial[4].GetComponent<Renderer> ().enabled == true){
				main.bottomrailmaterial[4].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [18].GetComponent<Renderer> ().enabled = true;
			}
			// A variant made of several renderers is detected by looking only at its first
			// renderer. The whole set 5–7 is then swapped for 19–21.
			if(main.bottomrailmaterial[5].GetComponent<Renderer> ().enabled == true){
				main.bottomrailmaterial[5].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [6].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [7].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [19].GetComponent<Renderer> ().enabled = true;
				main.bottomrailmaterial [20].GetComponent<Renderer> ().enabled = true;
				main.bottomrailmaterial [21].GetComponent<Renderer> ().enabled = true;
			}
			// Value 6 uses four renderers. The set 8–11 is swapped for 22–25 by checking renderer
			// 8.
			if(main.bottomrailmaterial[8].GetComponent<Renderer> ().enabled == true){
				main.bottomrailmaterial[8].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [9].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [10].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [11].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [22].GetComponent<Renderer> ().enabled = true;
				main.bottomrailmaterial [23].GetComponent<Renderer> ().enabled = true;
				main.bottomrailmaterial [24].GetComponent<Renderer> ().enabled = true;
				main.bottomrailmaterial [25].GetComponent<Renderer> ().enabled = true;
			}
			// Value 7 uses a pair. Renderers 12 and 13 are swapped for 26 and 27 by checking
			// renderer 12.
			if(main.bottomrailmaterial[12].GetComponent<Renderer> ().enabled == true){
				main.bottomrailmaterial[12].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [13].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial [26].GetComponent<Renderer> ().enabled = true;
				main.bottomrailmaterial [27].GetComponent<Renderer> ().enabled = true;
			}
			// The flag is set only after the swaps above. changingpart reads it to choose top-rail
			// renderers and to lock top-rail values 1–4.
			handguardremoved = true;
		}else if(piece == toprail){
			main.toprailmaterial [0].GetComponent<Renderer> ().enabled = false;
			main.toprailmaterial [1].GetComponent<Renderer> ().enabled = false;
			main.toprailmaterial [2].GetComponent<Renderer> ().enabled = false;
			main.toprailmaterial [3].GetComponent<Renderer> ().enabled = false;
			main.toprailmaterial [4].GetComponent<Renderer> ().enabled = false;
			main.toprailmaterial [5].GetComponent<Renderer> ().enabled = false;
		}else if(piece == bottomrail){
			main.bottomrailmaterial[0].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial[1].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial[2].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial[3].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial[4].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial[5].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial[6].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial[7].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial[8].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial[9].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial[10].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial[11].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial[12].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial[13].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial[14].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial[15].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial[16].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial[17].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial[18].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial[19].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial[20].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial[21].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial[22].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial[23].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial[24].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial[25].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial[26].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial[27].GetComponent<Renderer> ().enabled = false;
			main.bottomrailmaterial[28].GetComponent<Renderer> ().enabled = false;
		}else if(piece == siderail){
			main.siderailmaterial [0].GetComponent<Renderer> ().enabled = false;
			main.siderailmaterial [1].GetComponent<Renderer> ().enabled = false;
			main.siderailmaterial [2].GetComponent<Renderer> ().enabled = false;
		}
	}

	/// <summary>
	/// Shows variant val of the selected part and hides that part's other variants, playing an
	/// equip sound. Most branches do nothing when touchable is false, but the handguard and
	/// magazine branches ignore touchable. A val with no matching case changes nothing and plays no
	/// sound, but the crosshair is still hidden.
	/// </summary>
	public override void changingpart(int val){
		// The crosshair object is deactivated for every call, whatever the piece or val, and even
		// when touchable is false.
		crosshairobj.SetActive (false);

		// Front, sights, barrel and siderail use the same one-hot pattern: value n shows renderer
		// n and hides the rest of the part.
		if (piece == front) {
			if (val == 0 && touchable) {
				GetComponent<AudioSource> ().PlayOneShot (equip3);
				main.frontmaterial [0].GetComponent<Renderer> ().enabled = true;
				main.frontmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.frontmaterial [2].GetComponent<Renderer> ().enabled = false;
			}
			if (val == 1 && touchable) {
				GetComponent<AudioSource> ().PlayOneShot (equip3);
				main.frontmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.frontmaterial [1].GetComponent<Renderer> ().enabled = true;
				main.frontmaterial [2].GetComponent<Renderer> ().enabled = false;
			}
			if (val == 2 && touchable) {
				GetComponent<AudioSource> ().PlayOneShot (equip3);
				main.frontmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.frontmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.frontmaterial [2].GetComponent<Renderer> ().enabled = true;
			}
		}

		// Seven sight variants map one to one onto sightsmaterial 0–6, and each value leaves
		// exactly one visible.
		if (piece == sights) {
			if (val == 0 && touchable) {
				GetComponent<AudioSource> ().PlayOneShot (equip1);
				main.sightsmaterial [0].GetComponent<Renderer> ().enabled = true;
				main.sightsmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [4].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [5].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [6].GetComponent<Renderer> ().enabled = false;
			}
			if (val == 1 && touchable) {
				GetComponent<AudioSource> ().PlayOneShot (equip1);
				main.sightsmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [1].GetComponent<Renderer> ().enabled = true;
				main.sightsmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [4].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [5].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [6].GetComponent<Renderer> ().enabled = false;
			}
			if (val == 2 && touchable) {
				GetComponent<AudioSource> ().PlayOneShot (equip1);
				main.sightsmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [2].GetComponent<Renderer> ().enabled = true;
				main.sightsmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [4].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [5].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [6].GetComponent<Renderer> ().enabled = false;
			}
			if (val == 3 && touchable) {
				GetComponent<AudioSource> ().PlayOneShot (equip1);
				main.sightsmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [3].GetComponent<Renderer> ().enabled = true;
				main.sightsmaterial [4].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [5].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [6].GetComponent<Renderer> ().enabled = false;
			}
			if (val == 4 && touchable) {
				GetComponent<AudioSource> ().PlayOneShot (equip1);
				main.sightsmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [4].GetComponent<Renderer> ().enabled = true;
				main.sightsmaterial [5].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [6].GetComponent<Renderer> ().enabled = false;
			}
			if (val == 5 && touchable) {
				GetComponent<AudioSource> ().PlayOneShot (equip1);
				main.sightsmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [4].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [5].GetComponent<Renderer> ().enabled = true;
				main.sightsmaterial [6].GetComponent<Renderer> ().enabled = false;
			}
			if (val == 6 && touchable) {
				GetComponent<AudioSource> ().PlayOneShot (equip1);
				main.sightsmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [4].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [5].GetComponent<Renderer> ().enabled = false;
				main.sightsmaterial [6].GetComponent<Renderer> ().enabled = true;
			}
		}

		// Buttstock values 0 and 1 swap renderers 0 and 1 and leave renderer 2 alone. Value 2 only
		// turns renderer 2 on, so it can show alongside whichever of 0 or 1 is already visible.
		if (piece == buttstock) {
			if (val == 0 && touchable) {
				GetComponent<AudioSource> ().PlayOneShot (equip3);
				main.buttstockmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.buttstockmaterial [0].GetComponent<Renderer> ().enabled = true;
			}
			if (val == 1 && touchable) {
				GetComponent<AudioSource> ().PlayOneShot (equip3);
				main.buttstockmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.buttstockmaterial [1].GetComponent<Renderer> ().enabled = true;
			}
			if (val == 2 && touchable) {
				GetComponent<AudioSource> ().PlayOneShot (equip3);
				main.buttstockmaterial [2].GetComponent<Renderer> ().enabled = true;
			}
		}

		// Each bottom-rail value first hides all 29 renderers and then shows one group. The group
		// is taken from 0–13 when either handguard variant is visible, and from the same group
		// shifted by 14 when neither is. For example, value 4 shows renderer 4 with a handguard
		// fitted and renderer 18 without one.
		if (piece == bottomrail) {
			if (val == 0 && touchable) {
				GetComponent<AudioSource> ().PlayOneShot (equip2);
				main.bottomrailmaterial[0].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[1].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[2].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[3].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[4].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[5].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[6].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[7].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[8].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[9].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[10].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[11].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[12].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[13].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[14].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[15].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[16].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[17].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[18].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[19].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[20].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[21].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[22].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[23].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[24].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[25].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[26].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[27].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[28].GetComponent<Renderer> ().enabled = false;
				// The handguard check reads the renderers directly and does not use
				// handguardremoved, so it follows what is actually on screen.
				if (main.handguardmaterial[0].GetComponent<Renderer> ().enabled || main.handguardmaterial[1].GetComponent<Renderer> ().enabled) {
					main.bottomrailmaterial[0].GetComponent<Renderer> ().enabled = true;
				} else {
					main.bottomrailmaterial[14].GetComponent<Renderer> ().enabled = true;
				}
			}
			if (val == 1 && touchable) {
				GetComponent<AudioSource> ().PlayOneShot (equip2);
				main.bottomrailmaterial[0].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[1].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[2].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[3].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[4].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[5].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[6].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[7].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[8].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[9].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[10].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[11].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[12].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[13].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[14].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[15].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[16].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[17].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[18].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[19].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[20].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[21].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[22].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[23].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[24].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[25].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[26].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[27].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[28].GetComponent<Renderer> ().enabled = false;
				// Value 1 shows renderer 1 when a handguard is fitted and 15 when none is.
				if (main.handguardmaterial[0].GetComponent<Renderer> ().enabled || main.handguardmaterial[1].GetComponent<Renderer> ().enabled) {
					main.bottomrailmaterial[1].GetComponent<Renderer> ().enabled = true;
				} else {
					main.bottomrailmaterial[15].GetComponent<Renderer> ().enabled = true;
				}
			}
			if (val == 2 && touchable) {
				GetComponent<AudioSource> ().PlayOneShot (equip2);
				main.bottomrailmaterial[0].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[1].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[2].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[3].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[4].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[5].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[6].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[7].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[8].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[9].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[10].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[11].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[12].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[13].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[14].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[15].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[16].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[17].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[18].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[19].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[20].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[21].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[22].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[23].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[24].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[25].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[26].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[27].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[28].GetComponent<Renderer> ().enabled = false;
				// Value 2 shows renderer 2 when a handguard is fitted and 16 when none is.
				if (main.handguardmaterial[0].GetComponent<Renderer> ().enabled || main.handguardmaterial[1].GetComponent<Renderer> ().enabled) {
					main.bottomrailmaterial[2].GetComponent<Renderer> ().enabled = true;
				} else {
					main.bottomrailmaterial[16].GetComponent<Renderer> ().enabled = true;
				}
			}
			if (val == 3 && touchable) {
				GetComponent<AudioSource> ().PlayOneShot (equip2);
				main.bottomrailmaterial[0].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[1].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[2].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[3].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[4].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[5].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[6].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[7].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[8].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[9].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[10].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[11].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[12].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[13].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[14].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[15].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[16].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[17].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[18].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[19].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[20].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[21].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[22].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[23].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[24].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[25].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[26].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[27].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[28].GetComponent<Renderer> ().enabled = false;
				// Value 3 is the only bottom-rail case with three outcomes. Handguard variant 0
				// gives renderer 3, variant 1 gives renderer 28, and no handguard gives renderer
				// 17. removingpart depends on this mapping when it sends both 3 and 28 to 17.
				if (main.handguardmaterial[0].GetComponent<Renderer> ().enabled) {
					main.bottomrailmaterial[3].GetComponent<Renderer> ().enabled = true;
				} else if(main.handguardmaterial[1].GetComponent<Renderer> ().enabled) {
					main.bottomrailmaterial[28].GetComponent<Renderer> ().enabled = true;
				} else {
					main.bottomrailmaterial[17].GetComponent<Renderer> ().enabled = true;
				}
			}
			if (val == 4 && touchable) {
				GetComponent<AudioSource> ().PlayOneShot (equip2);
				main.bottomrailmaterial[0].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[1].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[2].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[3].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[4].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[5].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[6].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[7].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[8].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[9].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[10].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[11].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[12].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[13].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[14].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[15].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[16].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[17].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[18].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[19].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[20].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[21].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[22].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[23].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[24].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[25].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[26].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[27].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[28].GetComponent<Renderer> ().enabled = false;
				// Value 4 shows renderer 4 when a handguard is fitted and 18 when none is.
				if (main.handguardmaterial[0].GetComponent<Renderer> ().enabled || main.handguardmaterial[1].GetComponent<Renderer> ().enabled) {
					main.bottomrailmaterial[4].GetComponent<Renderer> ().enabled = true;
				} else {
					main.bottomrailmaterial[18].GetComponent<Renderer> ().enabled = true;
				}
			}
			if (val == 5 && touchable) {
				GetComponent<AudioSource> ().PlayOneShot (equip2);
				main.bottomrailmaterial[0].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[1].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[2].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[3].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[4].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[5].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[6].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[7].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[8].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[9].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[10].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[11].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[12].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[13].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[14].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[15].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[16].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[17].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[18].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[19].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[20].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[21].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[22].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[23].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[24].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[25].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[26].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[27].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[28].GetComponent<Renderer> ().enabled = false;
				// Value 5 shows renderers 5–7 together, or 19–21 when no handguard is fitted.
				if (main.handguardmaterial[0].GetComponent<Renderer> ().enabled || main.handguardmaterial[1].GetComponent<Renderer> ().enabled) {
					main.bottomrailmaterial[5].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial[6].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial[7].GetComponent<Renderer> ().enabled = true;
				} else {
					main.bottomrailmaterial[19].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial[20].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial[21].GetComponent<Renderer> ().enabled = true;
				}
			}
			if (val == 6 && touchable) {
				GetComponent<AudioSource> ().PlayOneShot (equip2);
				main.bottomrailmaterial[0].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[1].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[2].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[3].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[4].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[5].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[6].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[7].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[8].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[9].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[10].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[11].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[12].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[13].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[14].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[15].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[16].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[17].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[18].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[19].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[20].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[21].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[22].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[23].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[24].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[25].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[26].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[27].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[28].GetComponent<Renderer> ().enabled = false;
				// Value 6 shows renderers 8–11 together, or 22–25 when no handguard is fitted.
				if (main.handguardmaterial[0].GetComponent<Renderer> ().enabled || main.handguardmaterial[1].GetComponent<Renderer> ().enabled) {
					main.bottomrailmaterial[8].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial[9].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial[10].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial[11].GetComponent<Renderer> ().enabled = true;
				} else {
					main.bottomrailmaterial[22].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial[23].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial[24].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial[25].GetComponent<Renderer> ().enabled = true;
				}
			}
			if (val == 7 && touchable) {
				GetComponent<AudioSource> ().PlayOneShot (equip2);
				main.bottomrailmaterial[0].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[1].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[2].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[3].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[4].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[5].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[6].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[7].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[8].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[9].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[10].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[11].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[12].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[13].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[14].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[15].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[16].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[17].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[18].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[19].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[20].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[21].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[22].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[23].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[24].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[25].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[26].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[27].GetComponent<Renderer> ().enabled = false;
				main.bottomrailmaterial[28].GetComponent<Renderer> ().enabled = false;
				// Value 7 shows renderers 12–13, or 26–27 when no handguard is fitted.
				if (main.handguardmaterial[0].GetComponent<Renderer> ().enabled || main.handguardmaterial[1].GetComponent<Renderer> ().enabled) {
					main.bottomrailmaterial[12].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial[13].GetComponent<Renderer> ().enabled = true;
				} else {
					main.bottomrailmaterial[26].GetComponent<Renderer> ().enabled = true;
					main.bottomrailmaterial[27].GetComponent<Renderer> ().enabled = true;
				}
			}
		}

		// Fitting a handguard does not check touchable, and it clears handguardremoved. Only the
		// handguard renderers and the flag change. The bottom-rail and top-rail renderers keep
		// whichever variants removingpart left until those parts are chosen again.
		if (piece == handguard) {
			if (val == 0) {
				GetComponent<AudioSource> ().PlayOneShot (equip5);
				handguardremoved = false;
				main.handguardmaterial[0].GetComponent<Renderer> ().enabled = true;
				main.handguardmaterial[1].GetComponent<Renderer> ().enabled = false;
			}
			if (val == 1) {
				GetComponent<AudioSource> ().PlayOneShot (equip5);
				handguardremoved = false;
				main.handguardmaterial[0].GetComponent<Renderer> ().enabled = false;
				main.handguardmaterial[1].GetComponent<Renderer> ().enabled = true;
			}
		}

		// Swaps between the two magazine renderers. This branch does not check touchable.
		if (piece == magazine) {
			if (val == 0) {
				GetComponent<AudioSource> ().PlayOneShot (equip2);
				main.magazinematerial [0].GetComponent<Renderer> ().enabled = true;
				main.magazinematerial [1].GetComponent<Renderer> ().enabled = false;
			}
			if (val == 1) {
				GetComponent<AudioSource> ().PlayOneShot (equip2);
				main.magazinematerial [0].GetComponent<Renderer> ().enabled = false;
				main.magazinematerial [1].GetComponent<Renderer> ().enabled = true;
			}
		}

		// Value n shows barrel renderer n, for n from 0 to 3, and hides the other three.
		if (piece == barrel) {
			if (val == 0 && touchable) {
				GetComponent<AudioSource> ().PlayOneShot (equip4);
				main.barrelmaterial [0].GetComponent<Renderer> ().enabled = true;
				main.barrelmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.barrelmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.barrelmaterial [3].GetComponent<Renderer> ().enabled = false;
			}
			if (val == 1 && touchable) {
				GetComponent<AudioSource> ().PlayOneShot (equip4);
				main.barrelmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.barrelmaterial [1].GetComponent<Renderer> ().enabled = true;
				main.barrelmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.barrelmaterial [3].GetComponent<Renderer> ().enabled = false;
			}
			if (val == 2 && touchable) {
				GetComponent<AudioSource> ().PlayOneShot (equip4);
				main.barrelmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.barrelmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.barrelmaterial [2].GetComponent<Renderer> ().enabled = true;
				main.barrelmaterial [3].GetComponent<Renderer> ().enabled = false;
			}
			if (val == 3 && touchable) {
				GetComponent<AudioSource> ().PlayOneShot (equip4);
				main.barrelmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.barrelmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.barrelmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.barrelmaterial [3].GetComponent<Renderer> ().enabled = true;
			}
		}

		// Top-rail value 0 is accepted whether or not a handguard is fitted. It clears all six
		// renderers and then shows renderer 1 if the handguard is off and renderer 0 otherwise,
		// matching the swap in removingpart.
		if (piece == toprail) {
			if (val == 0 && touchable) {
				GetComponent<AudioSource> ().PlayOneShot (equip1);
				main.toprailmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [2].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [3].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [4].GetComponent<Renderer> ().enabled = false;
				main.toprailmaterial [5].GetComponent<Renderer> ().enabled = false;

				if (handguardremoved) {
					main.toprailmaterial [1].GetComponent<Renderer> ().enabled = true;
				} else {
					main.toprailmaterial [0].GetComponent<Renderer> ().enabled = true;
				}
			}
			// Values 1–4 show renderers 2–5, which exist only with a handguard. While
			// handguardremoved is true, these values are ignored and play no sound.
			if (!handguardremoved) {
				if (val == 1 && touchable) {
					GetComponent<AudioSource> ().PlayOneShot (equip1);
					main.toprailmaterial [0].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [1].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [2].GetComponent<Renderer> ().enabled = true;
					main.toprailmaterial [3].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [4].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [5].GetComponent<Renderer> ().enabled = false;
				}
				if (val == 2 && touchable) {
					GetComponent<AudioSource> ().PlayOneShot (equip1);
					main.toprailmaterial [0].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [1].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [2].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [3].GetComponent<Renderer> ().enabled = true;
					main.toprailmaterial [4].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [5].GetComponent<Renderer> ().enabled = false;
				}
				if (val == 3 && touchable) {
					GetComponent<AudioSource> ().PlayOneShot (equip1);
					main.toprailmaterial [0].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [1].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [2].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [3].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [4].GetComponent<Renderer> ().enabled = true;
					main.toprailmaterial [5].GetComponent<Renderer> ().enabled = false;
				}
				if (val == 4 && touchable) {
					GetComponent<AudioSource> ().PlayOneShot (equip1);
					main.toprailmaterial [0].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [1].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [2].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [3].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [4].GetComponent<Renderer> ().enabled = false;
					main.toprailmaterial [5].GetComponent<Renderer> ().enabled = true;
				}
			}
		}

		// The three side-rail values show renderers 0–2 one at a time.
		if (piece == siderail) {
			if (val == 0 && touchable) {
				GetComponent<AudioSource> ().PlayOneShot (equip1);
				main.siderailmaterial [0].GetComponent<Renderer> ().enabled = true;
				main.siderailmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [2].GetComponent<Renderer> ().enabled = false;
			}
			if (val == 1 && touchable) {
				GetComponent<AudioSource> ().PlayOneShot (equip1);
				main.siderailmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [1].GetComponent<Renderer> ().enabled = true;
				main.siderailmaterial [2].GetComponent<Renderer> ().enabled = false;
			}
			if (val == 2 && touchable) {
				GetComponent<AudioSource> ().PlayOneShot (equip1);
				main.siderailmaterial [0].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [1].GetComponent<Renderer> ().enabled = false;
				main.siderailmaterial [2].GetComponent<Renderer> ().enabled = true;
			}
		}
	}

	/// <summary>
	/// Applies texture index i to every renderer of the selected part and stores i in that part's
	/// *save field on main. gunsave later writes those fields to PlayerPrefs. Every texture array a
	/// branch reads must have an entry at i.
	/// </summary>
	public override void guntexture(int i){
		// The body is only ever retextured, never switched on or off. All three of its renderers
		// get the same texture.
		if (piece == body) {
			GetComponent<AudioSource> ().PlayOneShot (camo);
			// Renderer.material hands back a material instance for that renderer. Changing
			// mainTexture therefore affects only this renderer and not other objects that share
			// the material asset.
			main.bodymaterial[0].GetComponent<Renderer> ().material.mainTexture = main.dsrtextures [i];
			main.bodymaterial[1].GetComponent<Renderer> ().material.mainTexture = main.dsrtextures [i];
			main.bodymaterial[2].GetComponent<Renderer> ().material.mainTexture = main.dsrtextures [i];
			main.bodysave = i;
		}else if (piece == front) {
			GetComponent<AudioSource> ().PlayOneShot (camo);
			main.frontmaterial[0].GetComponent<Renderer> ().material.mainTexture = main.dsrtextures [i];
			main.frontmaterial[1].GetComponent<Renderer> ().material.mainTexture = main.dsrpartstextures [i];
			main.frontmaterial[2].GetComponent<Renderer> ().material.mainTexture = main.dsrpartstextures [i];
			main.frontsave = i;
		}else if(piece == buttstock){
			GetComponent<AudioSource> ().PlayOneShot (camo);
			main.buttstockmaterial[0].GetComponent<Renderer> ().material.mainTexture = main.dsrtextures [i];
			main.buttstockmaterial[1].GetComponent<Renderer> ().material.mainTexture = main.dsrtextures [i];
			main.buttstockmaterial[2].GetComponent<Renderer> ().material.mainTexture = main.dsrtextures [i];
			main.buttstocksave = i;
		}else if(piece == sights){
			GetComponent<AudioSource> ().PlayOneShot (camo);
			main.sightsmaterial[0].GetComponent<Renderer> ().material.mainTexture = main.dsrtextures [i];
			main.sightsmaterial[1].GetComponent<Renderer> ().material.mainTexture = main.doublezoomtextures [i];
			main.sightsmaterial[2].GetComponent<Renderer> ().material.mainTexture = main.intsightstextures[i];
			main.sightsmaterial[3].GetComponent<Renderer> ().material.mainTexture = main.intsightstextures [i];
			main.sightsmaterial[4].GetComponent<Renderer> ().material.mainTexture = main.intsightstextures [i];
			main.sightsmaterial[5].GetComponent<Renderer> ().material.mainTexture = main.sightstextures [i];
			main.sightsmaterial[6].GetComponent<Renderer> ().material.mainTexture = main.thermaltextures [i];
			main.sightssave = i;
		}else if(piece == magazine){
			GetComponent<AudioSource> ().PlayOneShot (camo);
			main.magazinematerial[0].GetComponent<Renderer> ().material.mainTexture = main.dsrtextures [i];
			main.magazinematerial[1].GetComponent<Renderer> ().material.mainTexture = main.dsrpartstextures [i];
			main.magazinesave = i;
		}else if(piece == bottomrail){
			GetComponent<AudioSource> ().PlayOneShot (camo);
			main.bottomrailmaterial[0].GetComponent<Renderer> ().material.mainTexture = main.sniperbipodtextures [i];
			main.bottomrailmaterial[1].GetComponent<Renderer> ().material.mainTexture = main.sniperbipodtextures [i];
			main.bottomrailmaterial[2].GetComponent<Renderer> ().material.mainTexture = main.tripodtextures [i];
			main.bottomrailmaterial[3].GetComponent<Renderer> ().material.mainTexture = main.handgriptextures [i];
			main.bottomrailmaterial[4].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial[5].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial[6].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial[7].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial[8].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial[9].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial[10].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial[11].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial[12].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial[13].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial[14].GetComponent<Renderer> ().material.mainTexture = main.sniperbipodtextures [i];
			main.bottomrailmaterial[15].GetComponent<Renderer> ().material.mainTexture = main.sniperbipodtextures [i];
			main.bottomrailmaterial[16].GetComponent<Renderer> ().material.mainTexture = main.tripodtextures [i];
			main.bottomrailmaterial[17].GetComponent<Renderer> ().material.mainTexture = main.handgriptextures [i];
			main.bottomrailmaterial[18].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial[19].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial[20].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial[21].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial[22].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial[23].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial[24].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial[25].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial[26].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			main.bottomrailmaterial[27].GetComponent<Renderer> ().material.mainTexture = main.bottomrailtextures [i];
			// Renderer 28, the with-handguard form of value 3, uses the handgrip textures like 3
			// and 17.
			main.bottomrailmaterial[28].GetComponent<Renderer> ().material.mainTexture = main.handgriptextures [i];
			main.bottomrailsave = i;
		}else if(piece == handguard){
			GetComponent<AudioSource> ().PlayOneShot (camo);
			main.handguardmaterial[0].GetComponent<Renderer> ().material.mainTexture = main.dsrtextures [i];
			main.handguardmaterial[1].GetComponent<Renderer> ().material.mainTexture = main.dsrpartstextures [i];
			main.handguardsave = i;
		}else if(piece == siderail){
			GetComponent<AudioSource> ().PlayOneShot (camo);
			main.siderailmaterial[0].GetComponent<Renderer> ().material.mainTexture = main.siderailtextures [i];
			main.siderailmaterial[1].GetComponent<Renderer> ().material.mainTexture = main.siderailtextures [i];
			main.siderailmaterial[2].GetComponent<Renderer> ().material.mainTexture = main.siderailtextures [i];
			main.siderailsave = i;
		}else if(piece == toprail){
			GetComponent<AudioSource> ().PlayOneShot (camo);
			main.toprailmaterial[0].GetComponent<Renderer> ().material.mainTexture = main.dsrtextures [i];
			main.toprailmaterial[1].GetComponent<Renderer> ().material.mainTexture = main.dsrtextures [i];
			main.toprailmaterial[2].GetComponent<Renderer> ().material.mainTexture = main.pvstextures [i];
			main.toprailmaterial[3].GetComponent<Renderer> ().material.mainTexture = main.toprailtextures [i];
			main.toprailmaterial[4].GetComponent<Renderer> ().material.mainTexture = main.toprailtextures [i];
			main.toprailmaterial[5].GetComponent<Renderer> ().material.mainTexture = main.toprailtextures [i];
			main.toprailsave = i;
		}else if(piece == barrel){
			GetComponent<AudioSource> ().PlayOneShot (camo);
			main.barrelmaterial[0].GetComponent<Renderer> ().material.mainTexture = main.dsrtextures [i];
			main.barrelmaterial[1].GetComponent<Renderer> ().material.mainTexture = main.dsrtextures [i];
			main.barrelmaterial[2].GetComponent<Renderer> ().material.mainTexture = main.dsrpartstextures [i];
			main.barrelmaterial[3].GetComponent<Renderer> ().material.mainTexture = main.dsrtextures [i];
			main.barrelsave = i;
		}
	}
}
