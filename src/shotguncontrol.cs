/*
 * Runs the shotgun build screen on top of the shared buildmain base. It slides the gun's parts
 * apart and back together, and shows one variant of each part by enabling or disabling renderers
 * held in the arrays on main. It also applies camo textures and writes the finished build to
 * PlayerPrefs. No chosen variant is kept as a number: the choice is simply which renderers are
 * enabled, and changingpart, removingpart and gunsave all read and write that same renderer state.
 * Sights follow the top receiver, the bottom and side rails follow the handguard, and the muzzle
 * follows the barrel, so each change re-picks the dependent variant. guntexture records the
 * texture index in the *save fields on main, and gunsave stores those indices along with one 0/1
 * digit string per part.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;
using UnityEngine.SceneManagement;

/// <summary>
/// Subclass of buildmain that supplies the shotgun bodies for the six overridden hooks. Every one
/// except the two animation coroutines branches on which part object the inherited piece field
/// currently equals, so the caller must set piece before calling them.
/// </summary>
public class shotguncontrol : buildmain {

/// <summary>
/// Part object compared against piece to recognise the top receiver. Unlike the other part
/// references used below, it is declared in this class. Only removingpart, changingpart and
/// guntexture test it.
/// </summary>
public GameObject topreceiver;

/// <summary>
/// Extra transform moved by the two animations. seperate eases it upward along local Y toward 0.1,
/// and unseperate eases it back and snaps it to 0.
/// </summary>
public GameObject receiversep;

/// <summary>
/// Coroutine that spreads the gun apart. It first starts two DOTween moves for the UI, then on each
/// fixed step eases every *sep transform a fraction of the way toward its offset, until the
/// magazine has dropped past -0.06 on local Y. It has to be started with StartCoroutine. The two
/// flags turn it into a no-op while any animation is running or when the gun is already apart.
/// </summary>
public override IEnumerator seperate()
{
// A request that arrives while either coroutine is animating is dropped, not queued. A tap during
// the reassembly glide therefore does nothing, and the user must tap again once seperateprocess is
// cleared.
if(seperateprocess)
yield break;

// If the gun is already apart, running again would restart the easing from the current offsets and
// replay the sound, so the coroutine exits instead.
if (seperated)
yield break;

// Both flags are set before the first yield, so a second call in the same frame already sees
// seperateprocess and returns. seperated flips at once, before any part has moved, which is what
// lets unseperate accept the reverse request afterwards.
seperated = true;
seperateprocess = true;

// DOTween runs these two tweens on its own clock over 0.5 s. They are independent of the easing
// loop below, which can finish before or after them.
panelseperator.DOAnchorPos(new Vector2(700,0f), 0.5f);
// The wheel drops 30 units on local Y. unseperate tweens it back to exactly 0, so the wheel's
// resting Y is assumed to be 0.
mainwheel.transform.DOLocalMoveY(-30f, 0.5f);
// The wheel area stays switched off for as long as the parts are apart. unseperate switches it
// back on at the start of its own animation, not at the end.
wheelarea.enabled = false;

		// The separation sound plays once, as the motion starts. The reverse sound, pinchin, plays
		// only when reassembly has finished gliding.
		GetComponent<AudioSource>().PlayOneShot(pinchout);
// The magazine's Y alone decides when the loop stops. From 0, with target -0.08 and fraction 0.08,
// the gap after n steps is 0.08*0.92^n. Y first passes -0.06 when the gap drops under 0.02, which
// happens at n = 17 (Y is then about -0.0606). If the magazine already sits at or below -0.06, the
// body never runs and no part moves.
while (magazinesep.transform.localPosition.y > -0.06f) {

            // Each step moves one axis a fixed fraction of the remaining distance (here 8% toward
            // -0.08), which gives an ease-out that slows on approach. LerpAngle wraps at 360
            // degrees, but for offsets this small it returns the same value as Lerp. The axes that
            // are not animated are copied back unchanged.
            magazinesep.transform.localPosition = new Vector3(magazinesep.transform.localPosition.x, Mathf.LerpAngle(magazinesep.transform.localPosition.y, -0.08f, 0.08f), magazinesep.transform.localPosition.z);
            // The bottom rail moves on both Y and Z, each with its own fraction. The loop stops on
            // the magazine's schedule, not on this part's, so it never reaches its target: after
            // 17 steps Y is about -0.15 + 0.15*0.85^17 = -0.1405.
            bottomrailsep.transform.localPosition = new Vector3(bottomrailsep.transform.localPosition.x, Mathf.LerpAngle(bottomrailsep.transform.localPosition.y, -0.15f, 0.15f), Mathf.LerpAngle(bottomrailsep.transform.localPosition.z, 0.1f, 0.1f));

            // The handguard drops on Y toward -0.1 at 10% per step and slides on Z toward 0.06 at
            // 6% per step. After 17 steps Z is near 0.06*(1-0.94^17), roughly 0.039.
            handguardsep.transform.localPosition = new Vector3(handguardsep.transform.localPosition.x, Mathf.LerpAngle(handguardsep.transform.localPosition.y, -0.1f, 0.1f), Mathf.LerpAngle(handguardsep.transform.localPosition.z, 0.06f, 0.06f));
            // The two side rails move in opposite X directions, left toward -0.1 and right toward
            // 0.1, so they spread out sideways by equal amounts.
            sideraillsep.transform.localPosition = new Vector3(Mathf.LerpAngle(sideraillsep.transform.localPosition.x, -0.1f, 0.1f), sideraillsep.transform.localPosition.y, sideraillsep.transform.localPosition.z);
            siderailrsep.transform.localPosition = new Vector3(Mathf.LerpAngle(siderailrsep.transform.localPosition.x, 0.1f, 0.1f), siderailrsep.transform.localPosition.y, siderailrsep.transform.localPosition.z);
            // The muzzle goes forward on Z toward 0.12 while the buttstock goes back on Z toward
            // -0.09, which opens the gun along its length.
            muzzlesep.transform.localPosition = new Vector3(muzzlesep.transform.localPosition.x, muzzlesep.transform.localPosition.y, Mathf.LerpAngle(muzzlesep.transform.localPosition.z, 0.12f, 0.12f));
			// receiversep rises on Y toward 0.1. The sights rise further, toward 0.15, and move at
			// 15% per step instead of 10%.
			receiversep.transform.localPosition = new Vector3(receiversep.transform.localPosition.x, Mathf.LerpAngle(receiversep.transform.localPosition.y, 0.1f, 0.1f), receiversep.transform.localPosition.z);
			// The barrel only creeps forward, at a fraction of 0.05 toward 0.05. After 17 steps it
			// sits at 0.05*(1-0.95^17), roughly 0.029.
			barrelsep.transform.localPosition = new Vector3(barrelsep.transform.localPosition.x, barrelsep.transform.localPosition.y, Mathf.LerpAngle(barrelsep.transform.localPosition.z, 0.05f, 0.05f));
            // The fraction is 0.09 while the target is -0.09. The third argument is a step size
            // between 0 and 1, not a signed offset, so the two values only happen to match in
            // size.
            buttstocksep.transform.localPosition = new Vector3(buttstocksep.transform.localPosition.x, buttstocksep.transform.localPosition.y, Mathf.LerpAngle(buttstocksep.transform.localPosition.z, -0.09f, 0.09f));
            // Sights are the last transform updated in a step. The order does not matter, because
            // no step reads another part's position.
            sightssep.transform.localPosition = new Vector3(sightssep.transform.localPosition.x, Mathf.LerpAngle(sightssep.transform.localPosition.y, 0.15f, 0.15f), sightssep.transform.localPosition.z);

            // Yielding WaitForFixedUpdate ties one easing step to each physics tick, so the
            // animation length follows Time.fixedDeltaTime rather than the frame rate. With a 0.02
            // s fixed step, 17 steps take about 0.34 s.
            yield return new WaitForFixedUpdate();
        }

// The flag is cleared only after the loop ends. The parts are left wherever the last step put
// them, with no snap to the targets, and unseperate starts from those positions.
seperateprocess = false;
}

/// <summary>
/// Reverse coroutine. It sends the panel and wheel back, eases every *sep transform toward 0 until
/// the magazine is above -0.02, then plays pinchin and snaps each animated axis to exactly 0. It
/// uses the same two flags as seperate, so it only runs after a completed seperate and never during
/// an animation.
/// </summary>
public override IEnumerator unseperate()
{
// Same in-progress guard as in seperate: a request made during either animation is ignored.
if(seperateprocess)
yield break;

// Only a separated gun can be reassembled. A call on an assembled gun returns without sound or
// motion.
if (!seperated)
yield break;

// seperated is cleared up front, so seperate will accept a new request as soon as seperateprocess
// is released at the end of this coroutine.
seperated = false;
seperateprocess = true;

// The panel returns to anchor (0,0) and the wheel to local Y 0, undoing the 700 and -30 offsets
// that seperate applied. Both are 0.5 s tweens running alongside the loop below.
panelseperator.DOAnchorPos(new Vector2(0,0f), 0.5f);
mainwheel.transform.DOLocalMoveY(0f, 0.5f);
// The wheel area becomes usable again straight away, before the parts have glided back.
wheelarea.enabled = true;

// The loop stops once the magazine is above -0.02. Starting from the -0.0606 that seperate leaves,
// with fraction 0.16 toward 0, Y shrinks by a factor of 0.84 per step: -0.0509, -0.0428 and so on.
// It passes -0.02 at step 7, at about -0.0178. The fractions here are larger than in seperate, so
// reassembly takes fewer steps.
while (magazinesep.transform.localPosition.y < -0.02f) {
           
			 // Every axis that seperate moved is eased toward 0, each with its own fraction.
			 // Whatever gap is left after the loop is removed by the snap that follows it.
			 magazinesep.transform.localPosition = new Vector3(magazinesep.transform.localPosition.x,Mathf.LerpAngle(magazinesep.transform.localPosition.y,0f, 0.16f), magazinesep.transform.localPosition.z);
             // The bottom rail's fractions (0.3 on Y, 0.2 on Z) are the largest here, so after 7
             // steps it is already within a few thousandths of 0.
             bottomrailsep.transform.localPosition = new Vector3(bottomrailsep.transform.localPosition.x, Mathf.LerpAngle(bottomrailsep.transform.localPosition.y, 0f, 0.3f), Mathf.LerpAngle(bottomrailsep.transform.localPosition.z,0f, 0.2f));
             handguardsep.transform.localPosition = new Vector3(handguardsep.transform.localPosition.x, Mathf.LerpAngle(handguardsep.transform.localPosition.y, 0f, 0.2f), Mathf.LerpAngle(handguardsep.transform.localPosition.z, 0f, 0.12f));
             receiversep.transform.localPosition = new Vector3(receiversep.transform.localPosition.x,Mathf.LerpAngle(receiversep.transform.localPosition.y,0f, 0.2f), receiversep.transform.localPosition.z);
             sideraillsep.transform.localPosition = new Vector3(Mathf.LerpAngle(sideraillsep.transform.localPosition.x,0f, 0.2f), sideraillsep.transform.localPosition.y, sideraillsep.transform.localPosition.z);
             siderailrsep.transform.localPosition = new Vector3(Mathf.LerpAngle(siderailrsep.transform.localPosition.x,0f, 0.2f), siderailrsep.transform.localPosition.y, siderailrsep.transform.localPosition.z);
             // The muzzle uses 0.24 per step, twice its separation fraction.
             muzzlesep.transform.localPosition = new Vector3(muzzlesep.transform.localPosition.x, muzzlesep.transform.localPosition.y, Mathf.LerpAngle(muzzlesep.transform.localPosition.z,0f, 0.24f));
			 // The barrel eases at only 10% per step. After 7 steps about 0.029*0.9^7, roughly
			 // 0.014, is still left, and the snap below removes it.
			 barrelsep.transform.localPosition = new Vector3(barrelsep.transform.localPosition.x, barrelsep.transform.localPosition.y, Mathf.LerpAngle(barrelsep.transform.localPosition.z, 0f, 0.1f));
             buttstocksep.transform.localPosition = new Vector3(buttstocksep.transform.localPosition.x, buttstocksep.transform.localPosition.y, Mathf.LerpAngle(buttstocksep.transform.localPosition.z, 0f, 0.18f));
             sightssep.transform.localPosition = new Vector3(sightssep.transform.localPosition.x, Mathf.LerpAngle(sightssep.transform.localPosition.y, 0f, 0.3f), sightssep.transform.localPosition.z);
 // One easing step per physics tick, as in seperate.
 yield return new WaitForFixedUpdate();
        }
					// The sound plays once the glide ends, just before the snap. The snap happens
					// in the same step, so there is no visible delay between them.
					GetComponent<AudioSource>().PlayOneShot(pinchin);
            	// Snap: each animated axis is set to exactly 0, removing the leftover that the
            	// easing never closes (the magazine still at about -0.0178, for example). Axes
            	// that were never animated keep their values, so the magazine's X and Z are
            	// preserved.
            	magazinesep.transform.localPosition = new Vector3(magazinesep.transform.localPosition.x, 0f, magazinesep.transform.localPosition.z);
                // The receiver moved only on Y, so only Y is reset.
                receiversep.transform.localPosition = new Vector3(receiversep.transform.localPosition.x, 0f, receiversep.transform.localPosition.z);
                // The bottom rail and handguard moved on two axes, so both Y and Z are zeroed and
                // X keeps its value.
                bottomrailsep.transform.localPosition = new Vector3(bottomrailsep.transform.localPosition.x, 0f, 0f);
                handguardsep.transform.localPosition = new Vector3(handguardsep.transform.localPosition.x, 0f, 0f);
                // The side rails moved only on X, so only X is reset, for both the left and the
                // right rail.
                sideraillsep.transform.localPosition = new Vector3(0f, sideraillsep.transform.localPosition.y, sideraillsep.transform.localPosition.z);
                siderailrsep.transform.localPosition = new Vector3(0f, siderailrsep.transform.localPosition.y, siderailrsep.transform.localPosition.z);
                // The muzzle, barrel and buttstock moved only on Z, so Z alone is set to 0.
                muzzlesep.transform.localPosition = new Vector3(muzzlesep.transform.localPosition.x, muzzlesep.transform.localPosition.y, 0);
                barrelsep.transform.localPosition = new Vector3(barrelsep.transform.localPosition.x, barrelsep.transform.localPosition.y, 0);
                buttstocksep.transform.localPosition = new Vector3(buttstocksep.transform.localPosition.x, buttstocksep.transform.localPosition.y, 0f);
                // The sights moved only on Y and are zeroed there.
                sightssep.transform.localPosition = new Vector3(sightssep.transform.localPosition.x, 0f, sightssep.transform.localPosition.z);




// The flag is released last, after the snap, so a new seperate cannot start from a half-reset
// position.
seperateprocess = false;
}
/// <summary>
/// Stores the build and then calls register.ins.loadlevel(2). For each of ten parts it encodes
/// which renderer slots are enabled as a string of 0/1 digits. It stores those strings, plus the
/// per-part texture indices, style and colour, under fixed PlayerPrefs keys. The texture indices
/// come from the *save fields that guntexture fills, so a part that was never retextured saves
/// whatever value main already held.
/// </summary>
public override void  gunsave() {

		// The accumulator strings on main are emptied first. Without this, a second save would
		// append to the previous digits and produce strings twice as long.
		main.savingmuzzle = string.Empty;
		main.savingtopreceiver = string.Empty;
		main.savingbuttstock = string.Empty;
		main.savinghandguard = string.Empty;
		main.savingmagazine = string.Empty;
		main.savingbottomrail = string.Empty;
		main.savingsiderail = string.Empty;
		main.savingsights = string.Empty;
        main.savingbarrel = string.Empty;
        main.savingbody = string.Empty;

        // 37 bounds the slot index. Each part string gets one digit per slot, up to the length of
        // its array, so arrays of 37 or fewer slots are fully encoded and any slot past index 36
        // is left out.
        for (int i = 0; i < 37; i++)
        {

            // The int writes do not depend on i, so the first five passes all store the same
            // numbers. The stored result is the same as one write of each.
            if (i < 5)
            {
                // Texture index per part, as last set by guntexture. Each is stored under the part
                // name followed by "material".
                PlayerPrefs.SetInt("topreceivermaterial", main.topreceiversave);
                // muzzlesave is set only by the muzzle branch of guntexture, and so on for each
                // part below.
                PlayerPrefs.SetInt("muzzlematerial", main.muzzlesave);

                // The body keeps a single texture index, although guntexture spreads it over three
                // texture arrays.
                PlayerPrefs.SetInt("bodymaterial", main.bodysave);

                PlayerPrefs.SetInt("buttstockmaterial", main.buttstocksave);
                PlayerPrefs.SetInt("handguardmaterial", main.handguardsave);
                PlayerPrefs.SetInt("magazinematerial", main.magazinesave);
                PlayerPrefs.SetInt("bottomrailmaterial", main.bottomrailsave);

                // The sights index applies to both sightstextures and thermaltextures, since
                // guntexture uses the same i for both.
                PlayerPrefs.SetInt("sightsmaterial", main.sightssave);
                PlayerPrefs.SetInt("siderailmaterial", main.siderailsave);

                PlayerPrefs.SetInt("barrelmaterial", main.barrelsave);

                // style and colornumber come from buildmain and are saved alongside the part data
                // under "style" and "color".
                PlayerPrefs.SetInt("style", style);
                PlayerPrefs.SetInt("color", colornumber);
            }
            // The length check lets arrays of different sizes share one loop. When i is beyond the
            // buttstock's slots this block is skipped and no digit is added.
            if (i < main.buttstockmaterial.Length)
            {
                // A null slot counts as off. The null test runs first, so GetComponent is never
                // called on a null slot and the digit is 0.
                if (main.buttstockmaterial[i] != null && main.buttstockmaterial[i].GetComponent<Renderer>().enabled == true)
                {
                    // savenumber on main serves only as a scratch value for the digit.
                    // Concatenating it to a string turns the int into its text.
                    main.savenumber = 1;
                    // Appends one character. With seven buttstock slots and only slot 2 enabled,
                    // the passes give 0, 00, 001 and so on, ending as 0010000. The position of
                    // each digit is the slot index.
                    main.savingbuttstock = string.Empty + main.savingbuttstock + main.savenumber;

                }
                else
                {
                    // An off slot still adds a 0, so string length always equals the number of
                    // slots encoded, and digit positions stay aligned with slot indices.
                    main.savenumber = 0;
                    main.savingbuttstock = string.Empty + main.savingbuttstock + main.savenumber;

                }
            }
            // Body slots are encoded the same way. changingpart lights them in threes, so with
            // nine slots and the second body choice shown the string reads 000111000.
            if (i < main.bodymaterial.Length)
            {
                if (main.bodymaterial[i] != null && main.bodymaterial[i].GetComponent<Renderer>().enabled == true)
                {
                    main.savenumber = 1;
                    main.savingbody = string.Empty + main.savingbody + main.savenumber;

                }
                else
                {
                    main.savenumber = 0;
                    main.savingbody = string.Empty + main.savingbody + main.savenumber;

                }
            }
            // Muzzle digits. After a muzzle choice, exactly one of slots 0 to 3 is lit, for
            // example 0100 for the first muzzle on barrel slot 4.
            if (i < main.muzzlematerial.Length)
            {

                if (main.muzzlematerial[i] != null && main.muzzlematerial[i].GetComponent<Renderer>().enabled == true)
                {
                    main.savenumber = 1;
                    main.savingmuzzle = string.Empty + main.savingmuzzle + main.savenumber;

                }
                else
                {
                    main.savenumber = 0;
                    main.savingmuzzle = string.Empty + main.savingmuzzle + main.savenumber;

                }
            }

            // Top receiver digits. After removingpart both slots are off and the string starts
            // with 00.
            if (i < main.topreceivermaterial.Length)
            {

                if (main.topreceivermaterial[i] != null && main.topreceivermaterial[i].GetComponent<Renderer>().enabled == true)
                {
                    main.savenumber = 1;
                    main.savingtopreceiver = string.Empty + main.savingtopreceiver + main.savenumber;

                }
                else
                {
                    main.savenumber = 0;
                    main.savingtopreceiver = string.Empty + main.savingtopreceiver + main.savenumber;

                }
            }

            // Handguard choices light slots in pairs (0-1, 2-3 up to 8-9). With ten slots, the
            // third choice saves as 0000110000.
            if (i < main.handguardmaterial.Length)
            {

                if (main.handguardmaterial[i] != null && main.handguardmaterial[i].GetComponent<Renderer>().enabled == true)
                {
                    main.savenumber = 1;
                    main.savinghandguard = string.Empty + main.savinghandguard + main.savenumber;

                }
                else
                {
                    main.savenumber = 0;
                    main.savinghandguard = string.Empty + main.savinghandguard + main.savenumber;

                }
            }
            // Magazine: one of its two slots is lit, or neither after removingpart.
            if (i < main.magazinematerial.Length)
            {

                if (main.magazinematerial[i] != null && main.magazinematerial[i].GetComponent<Renderer>().enabled == true)
                {
                    main.savenumber = 1;
                    main.savingmagazine = string.Empty + main.savingmagazine + main.savenumber;

                }
                else
                {
                    main.savenumber = 0;
                    main.savingmagazine = string.Empty + main.savingmagazine + main.savenumber;

                }
            }
            // Bottom rail digits record both the family and its handguard-matched variant, because
            // every variant has its own slot. For example, family 6 on handguard slot 2 gives 1s
            // at positions 18 and 19.
            if (i < main.bottomrailmaterial.Length)
            {

                if (main.bottomrailmaterial[i] != null && main.bottomrailmaterial[i].GetComponent<Renderer>().enabled == true)
                {
                    main.savenumber = 1;
                    main.savingbottomrail = string.Empty + main.savingbottomrail + main.savenumber;

                }
                else
                {
                    main.savenumber = 0;
                    main.savingbottomrail = string.Empty + main.savingbottomrail + main.savenumber;

                }

            }


            // Sight digits also show whether the receiver variant (slots 5 to 9) or the plain
            // variant (slots 0 to 4) is lit.
            if (i < main.sightsmaterial.Length)
            {

                if (main.sightsmaterial[i] != null && main.sightsmaterial[i].GetComponent<Renderer>().enabled == true)
                {
                    main.savenumber = 1;
                    main.savingsights = string.Empty + main.savingsights + main.savenumber;

                }
                else
                {
                    main.savenumber = 0;
                    main.savingsights = string.Empty + main.savingsights + main.savenumber;

                }

            }


            // Side rail digits. Variants of the first family can light two adjacent slots, such as
            // 0 and 1 or 3 and 4.
            if (i < main.siderailmaterial.Length)
            {

                if (main.siderailmaterial[i] != null && main.siderailmaterial[i].GetComponent<Renderer>().enabled == true)
                {
                    main.savenumber = 1;
                    main.savingsiderail = string.Empty + main.savingsiderail + main.savenumber;

                }
                else
                {
                    main.savenumber = 0;
                    main.savingsiderail = string.Empty + main.savingsiderail + main.savenumber;

                }

            }


            // Barrel: one of five slots, which also tells which muzzle pair is valid.
            if (i < main.barrelmaterial.Length)
            {
                if (main.barrelmaterial[i] != null && main.barrelmaterial[i].GetComponent<Renderer>().enabled == true)
                {
                    main.savenumber = 1;
                    main.savingbarrel = string.Empty + main.savingbarrel + main.savenumber;

                }
                else
                {
                    main.savenumber = 0;
                    main.savingbarrel = string.Empty + main.savingbarrel + main.savenumber;

                }

            }
        }



                        // The ten digit strings are written only after the loop has built all of
                        // them, each under the part name followed by "materialon".
                        PlayerPrefs.SetString("buttstockmaterialon", main.savingbuttstock);
                        PlayerPrefs.SetString("handguardmaterialon", main.savinghandguard);
                        PlayerPrefs.SetString("magazinematerialon", main.savingmagazine);
                        PlayerPrefs.SetString("bottomrailmaterialon", main.savingbottomrail);
                        PlayerPrefs.SetString("sightsmaterialon", main.savingsights);
                        PlayerPrefs.SetString("siderailmaterialon", main.savingsiderail);
                        PlayerPrefs.SetString("barrelmaterialon", main.savingbarrel);
                        PlayerPrefs.SetString("bodymaterialon", main.savingbody);
                        PlayerPrefs.SetString("topreceivermaterialon", main.savingtopreceiver);
                        PlayerPrefs.SetString("muzzlematerialon", main.savingmuzzle);

			// gunname on main is stored as text under "gunnumber".
			PlayerPrefs.SetString("gunnumber", main.gunname);


// Called last, after every PlayerPrefs value is set, so anything running after the level change
// can read the full build. The value 2 is passed unchanged to register.ins.loadlevel.
register.ins.loadlevel(2);
}
/// <summary>
/// Takes the selected part off the gun by disabling all of its renderer slots, so gunsave records
/// all zeros for it. Removing the top receiver also moves any lit sight from its receiver variant
/// (slots 5 to 9) back to its plain variant (0 to 4), so the sight stays visible. Seven parts are
/// handled: top receiver, buttstock, magazine, muzzle, sights, bottom rail and side rail. For any
/// other piece only the sound plays.
/// </summary>
public override void removingpart()
{
    // The sound plays on every call, before the part is identified.
    GetComponent<AudioSource>().PlayOneShot(remove);
    // Checked on its own rather than in the else-if chain below. piece can equal only one object,
    // so at most one branch does anything either way.
    if (piece == topreceiver)
    {
        // Slots 0 and 1 are the two top receiver choices; both are switched off.
        main.topreceivermaterial[0].GetComponent<Renderer>().enabled = false;
        main.topreceivermaterial[1].GetComponent<Renderer>().enabled = false;
        // Sight slots 5 to 9 mirror slots 0 to 4 at an offset of 5 and are used while receiver
        // slot 1 is lit. Whichever mirrored slot is lit is swapped back, so a lit slot 7 becomes
        // slot 2. Only the first lit slot is moved, and if no sight is lit nothing changes.
        if (main.sightsmaterial[5].GetComponent<Renderer>().enabled)
        {
            main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
            main.sightsmaterial[0].GetComponent<Renderer>().enabled = true;
        }
        else if (main.sightsmaterial[6].GetComponent<Renderer>().enabled)
        {
            main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
            main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
        }
        else if (main.sightsmaterial[7].GetComponent<Renderer>().enabled)
        {
            main.sightsmaterial[7].GetComponent<Renderer>().enabled = false;
            main.sightsmaterial[2].GetComponent<Renderer>().enabled = true;
        }
        else if (main.sightsmaterial[8].GetComponent<Renderer>().enabled)
        {
            main.sightsmaterial[8].GetComponent<Renderer>().enabled = false;
            main.sightsmaterial[3].GetComponent<Renderer>().enabled = true;
        }
        else if (main.sightsmaterial[9].GetComponent<Renderer>().enabled)
        {
            main.sightsmaterial[9].GetComponent<Renderer>().enabled = false;
            // Slot 9 maps to slot 4, the fifth sight. guntexture gives both of these the thermal
            // texture.
            main.sightsmaterial[4].GetComponent<Renderer>().enabled = true;
        }

    }

    if (piece == buttstock)
    {
        // All seven buttstock slots go off, matching the indices 0 to 6 that the buttstock choices
        // in changingpart use.
        main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
        main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
        main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
        main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
        main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
        main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
        main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;

    }
    else if (piece == magazine)
    {
        // Both magazine slots go off.
        main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
        main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
    }

    else if (piece == muzzle)
    {
        // All four muzzle slots go off, covering both barrel-dependent pairs (0/1 and 2/3).
        main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
        main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
        main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
        main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
    }
    else if (piece == sights)
    {
        // All ten sight slots go off, both plain and receiver variants. crosshairobj is not
        // changed here; only changingpart switches it.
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

    else if (piece == bottomrail)
    {
        // All 23 bottom rail slots go off, whatever the family or handguard variant. A later
        // bottom rail choice rebuilds the matching variant from the handguard.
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
    }
    else if (piece == siderail)
    {
        // All 16 side rail slots go off. Later handguard changes then find no lit side rail to
        // remap, so the rail stays off until it is chosen again.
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
    }



}

/// <summary>
/// Applies choice val to the part in piece by switching renderer slots on and off. For parts whose
/// look depends on another part, it re-picks the variant from that part's currently lit slots. The
/// top receiver, buttstock, bottom rail, sights, barrel and side rail branches need touchable; the
/// handguard, magazine, body and muzzle branches do not. A val with no matching branch changes
/// nothing except hiding the crosshair.
/// </summary>
public override void changingpart(int val)
{

    // Hidden on every call. Only sight choices 0, 1 and 2 turn it back on, so choosing any other
    // part, or sight 3 or 4, leaves it off.
    crosshairobj.SetActive(false);
    // These are separate ifs rather than else-if. piece equals only one part object, so just one
    // block does any work.
    if (piece == topreceiver)
    {
        // Choice 0 lights receiver slot 0 only; the other slot and the sights are left as they
        // are.
        if (val == 0)
        {
            // touchable gates the change. When it is false nothing happens here, not even the
            // sound.
            if (touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.topreceivermaterial[0].GetComponent<Renderer>().enabled = true;
            }

        }
        // Choice 1 lights receiver slot 1 and moves a lit plain sight to its receiver variant.
        // This is the inverse of the swap in removingpart.
        if (val == 1)
        {

            if (touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.topreceivermaterial[1].GetComponent<Renderer>().enabled = true;

                // Shift by 5: plain slot k becomes slot k+5, so a lit slot 3 becomes slot 8. Only
                // the first lit plain slot is moved, and if no sight is lit, none appears.
                if (main.sightsmaterial[0].GetComponent<Renderer>().enabled)
                {
                    main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.sightsmaterial[5].GetComponent<Renderer>().enabled = true;
                }
                else if (main.sightsmaterial[1].GetComponent<Renderer>().enabled)
                {
                    main.sightsmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.sightsmaterial[6].GetComponent<Renderer>().enabled = true;
                }
                else if (main.sightsmaterial[2].GetComponent<Renderer>().enabled)
                {
                    main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.sightsmaterial[7].GetComponent<Renderer>().enabled = true;
                }
                else if (main.sightsmaterial[3].GetComponent<Renderer>().enabled)
                {
                    main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.sightsmaterial[8].GetComponent<Renderer>().enabled = true;
                }
                else if (main.sightsmaterial[4].GetComponent<Renderer>().enabled)
                {
                    main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.sightsmaterial[9].GetComponent<Renderer>().enabled = true;
                }
            }
        }
    }
    // Buttstock: choice val lights slot val alone among slots 0 to 6. A val of 7 or more matches
    // no branch and leaves the buttstock as it was.
    if (piece == buttstock)
    {
        if (val == 0)
        {
            if (touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip3);
                // Every slot is written each time, so whichever buttstock was lit before is
                // switched off without needing to know which one it was.
                main.buttstockmaterial[0].GetComponent<Renderer>().enabled = true;
                main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;

            }
        }
        if (val == 1)
        {

            if (touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
                // Choice 1 lights slot 1 only; choices 2 to 6 below follow the same one-slot
                // pattern.
                main.buttstockmaterial[1].GetComponent<Renderer>().enabled = true;
                main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
            }
        }

        if (val == 2)
        {

            if (touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[2].GetComponent<Renderer>().enabled = true;
                main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
            }

        }

        if (val == 3)
        {

            if (touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[3].GetComponent<Renderer>().enabled = true;
                main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
            }

        }

        if (val == 4)
        {

            if (touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[4].GetComponent<Renderer>().enabled = true;
                main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
            }

        }
        if (val == 5)
        {

            if (touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[5].GetComponent<Renderer>().enabled = true;
                main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
            }

        }
        if (val == 6)
        {

            if (touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[6].GetComponent<Renderer>().enabled = true;
            }

        }
    }

    // Bottom rail: val picks a family from 0 to 7. Each family has one variant per handguard,
    // chosen from whichever of handguard slots 0, 2, 4, 6 or 8 is lit. Every branch first clears
    // all 23 slots, so only the chosen variant's slots end up lit, or none when no listed
    // handguard slot is lit.
    if (piece == bottomrail)
    {

        if (val == 0)
        {

            if (touchable)
            {
                // Every rail choice plays equip2.
                GetComponent<AudioSource>().PlayOneShot(equip2);

                // Clearing all 23 slots before enabling means that switching between families
                // never leaves two of them lit at once.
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
                // Family 0: handguard slot 0 uses rail slot 0, handguard 2 or 8 uses rail slot 1,
                // and handguard 4 or 6 uses rail slot 2. With no handguard lit, the rail stays
                // off.
                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[2].GetComponent<Renderer>().enabled || main.handguardmaterial[8].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[4].GetComponent<Renderer>().enabled || main.handguardmaterial[6].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
                }
            }
        }

        // Family 1 has only two variants, because handguards 0, 4 and 6 share one.
        if (val == 1)
        {

            if (touchable)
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
                // Family 1: handguard 0, 4 or 6 uses rail slot 3; handguard 2 or 8 uses slot 4.
                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[4].GetComponent<Renderer>().enabled || main.handguardmaterial[6].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[2].GetComponent<Renderer>().enabled || main.handguardmaterial[8].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
                }

            }
        }
        // Family 2 is the only family besides 7 with three single-slot variants.
        if (val == 2)
        {

            if (touchable)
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
                // Family 2: slot 5 for handguard 0, 4 or 6; slot 6 for handguard 2; slot 7 for
                // handguard 8.
                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[4].GetComponent<Renderer>().enabled || main.handguardmaterial[6].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[2].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[8].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
                }

            }
        }
        // Family 3 pairs handguards the same way as family 1.
        if (val == 3)
        {

            if (touchable)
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
                // Family 3: slot 8 for handguard 0, 4 or 6; slot 9 for handguard 2 or 8.
                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[4].GetComponent<Renderer>().enabled || main.handguardmaterial[6].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[2].GetComponent<Renderer>().enabled || main.handguardmaterial[8].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
                }

            }
        }

        // Family 4 lights three slots together with no handguard check.
        if (val == 4)
        {

            if (touchable)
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
                // Slots 10, 11 and 12 light together whatever handguard is fitted. Handguard
                // changes never remap this family, and it is the only one that shows even with no
                // handguard lit.
                main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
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
            }
        }

        // Family 5 groups the handguards differently from the others: handguard 8 shares a variant
        // with handguard 0.
        if (val == 5)
        {

            if (touchable)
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
                // Family 5: slot 13 for handguard 0 or 8, slot 14 for handguard 2, slot 15 for
                // handguard 4 or 6.
                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[8].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[2].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[4].GetComponent<Renderer>().enabled || main.handguardmaterial[6].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = true;
                }

            }
        }

        // Family 6 uses two slots per variant, and it has only two variants.
        if (val == 6)
        {

            if (touchable)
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
                // Family 6: slots 16 and 17 for handguard 0, 4 or 6. The else branch covers every
                // other case.
                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[4].GetComponent<Renderer>().enabled || main.handguardmaterial[6].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    // Unlike the other families, this else has no condition, so slots 18 and 19
                    // light even when no handguard slot is lit.
                    main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = true;
                }
            }
        }

        // Family 7 splits handguards like family 2.
        if (val == 7)
        {

            if (touchable)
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
                // Family 7: slot 20 for handguard 0, 4 or 6; slot 21 for handguard 2; slot 22 for
                // handguard 8.
                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[4].GetComponent<Renderer>().enabled || main.handguardmaterial[6].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[2].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[8].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = true;
                }

            }
        }
    }

    // Sights: val 0 to 4 picks the sight, and receiver slot 1 decides the variant, either plain
    // slot val or mirrored slot val+5. Only receiver slot 1 is tested; receiver slot 0 counts the
    // same as no receiver.
    if (piece == sights)
    {


        if (val == 0)
        {

            if (touchable)
            {
                // Sights 0 to 2 turn the crosshair object back on after the method hid it at the
                // start.
                crosshairobj.SetActive(true);
                GetComponent<AudioSource>().PlayOneShot(equip1);
                // All ten slots are cleared first, so switching between plain and receiver
                // variants can never leave both lit.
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

                // Example: with receiver slot 1 lit, choice 0 lights slot 5; otherwise it lights
                // slot 0.
                if (main.topreceivermaterial[1].GetComponent<Renderer>().enabled)
                {
                    main.sightsmaterial[5].GetComponent<Renderer>().enabled = true;
                }

                else
                {
                    main.sightsmaterial[0].GetComponent<Renderer>().enabled = true;
                }
            }
        }
        if (val == 1)
        {

            if (touchable)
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

                // Choice 1 gives slot 6 with receiver slot 1, otherwise slot 1.
                if (main.topreceivermaterial[1].GetComponent<Renderer>().enabled)
                {
                    main.sightsmaterial[6].GetComponent<Renderer>().enabled = true;
                }

                else
                {
                    main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
                }

            }
        }
        if (val == 2)
        {

            if (touchable)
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


                // Choice 2 gives slot 7 or slot 2 by the same rule.
                if (main.topreceivermaterial[1].GetComponent<Renderer>().enabled)
                {
                    main.sightsmaterial[7].GetComponent<Renderer>().enabled = true;
                }

                else
                {
                    main.sightsmaterial[2].GetComponent<Renderer>().enabled = true;
                }

            }
        }

        if (val == 3)
        {

            if (touchable)
            {
                // Sights 3 and 4 keep the crosshair off; this call sets the same state as the
                // start of the method.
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

                // Choice 3 gives slot 8 or slot 3.
                if (main.topreceivermaterial[1].GetComponent<Renderer>().enabled)
                {
                    main.sightsmaterial[8].GetComponent<Renderer>().enabled = true;
                }

                else
                {
                    main.sightsmaterial[3].GetComponent<Renderer>().enabled = true;
                }

            }
        }

        if (val == 4)
        {

            if (touchable)
            {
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


                // Choice 4 gives slot 9 or slot 4. guntexture gives both of these slots a
                // thermaltextures entry instead of sightstextures.
                if (main.topreceivermaterial[1].GetComponent<Renderer>().enabled)
                {
                    main.sightsmaterial[9].GetComponent<Renderer>().enabled = true;
                }

                else
                {
                    main.sightsmaterial[4].GetComponent<Renderer>().enabled = true;
                }

            }
        }
    }
    // Handguard: choice val lights the slot pair 2*val and 2*val+1 (choice 2 lights 4 and 5). It
    // then swaps any lit side rail and bottom rail to the variant that matches the new handguard.
    // None of these branches checks touchable.
    if (piece == handguard)
    {



        if (val == 0)
        {
            // equip5 is the handguard sound.
            GetComponent<AudioSource>().PlayOneShot(equip5);
            // Only even slots (0, 2, 4, 6, 8) are tested by the rail logic, so the odd slot of
            // each pair is purely visual.
            main.handguardmaterial[0].GetComponent<Renderer>().enabled = true;
            main.handguardmaterial[1].GetComponent<Renderer>().enabled = true;
            main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[4].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[5].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[6].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[7].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[8].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[9].GetComponent<Renderer>().enabled = false;

            // Side rail family A has variants {0,1}, {2}, {3,4} and {5,6}. Families B, C and D
            // each have three single slots (7 to 9, 10 to 12, 13 to 15). Whichever family is lit
            // moves to its slots for handguard 0. If the rail is already on that variant, or is
            // off, no condition holds and nothing changes.
            if (main.siderailmaterial[2].GetComponent<Renderer>().enabled || main.siderailmaterial[3].GetComponent<Renderer>().enabled || main.siderailmaterial[4].GetComponent<Renderer>().enabled || main.siderailmaterial[5].GetComponent<Renderer>().enabled || main.siderailmaterial[6].GetComponent<Renderer>().enabled)
            {
                main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;



            }
            else if (main.siderailmaterial[8].GetComponent<Renderer>().enabled || main.siderailmaterial[9].GetComponent<Renderer>().enabled)
            {
                // Family B for handguard 0 is slot 7, which handguard 2 shares.
                main.siderailmaterial[7].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;


            }
            else if (main.siderailmaterial[11].GetComponent<Renderer>().enabled || main.siderailmaterial[12].GetComponent<Renderer>().enabled)
            {
                // Family C moves to slot 10.
                main.siderailmaterial[10].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;


            }

            else if (main.siderailmaterial[14].GetComponent<Renderer>().enabled || main.siderailmaterial[15].GetComponent<Renderer>().enabled)
            {
                // Family D moves to slot 13.
                main.siderailmaterial[13].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[15].GetComponent<Renderer>().enabled = false;


            }

            // Bottom rail: the lit family is found through its other-handguard variants and moved
            // to its handguard 0 slot, matching the mapping that the bottom rail choices use.
            // Family 4 (slots 10 to 12) has no variants and is not checked. Only the first family
            // found is moved, which is enough because a rail choice leaves one family lit.
            if (main.bottomrailmaterial[1].GetComponent<Renderer>().enabled || main.bottomrailmaterial[2].GetComponent<Renderer>().enabled)
            {
                main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;

            }
            else if (main.bottomrailmaterial[4].GetComponent<Renderer>().enabled)
            {
                // Family 1: slot 4 becomes slot 3.
                main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;


            }
            else if (main.bottomrailmaterial[6].GetComponent<Renderer>().enabled || main.bottomrailmaterial[7].GetComponent<Renderer>().enabled)
            {
                // Family 2: slot 6 or 7 becomes slot 5.
                main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;


            }
            else if (main.bottomrailmaterial[9].GetComponent<Renderer>().enabled)
            {
                // Family 3: slot 9 becomes slot 8.
                main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;


            }
            else if (main.bottomrailmaterial[14].GetComponent<Renderer>().enabled || main.bottomrailmaterial[15].GetComponent<Renderer>().enabled)
            {
                // Family 5: slot 14 or 15 becomes slot 13.
                main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;


            }
            else if (main.bottomrailmaterial[18].GetComponent<Renderer>().enabled)
            {
                // Family 6 moves two slots at once: 18 and 19 go off, 16 and 17 come on. Only 18
                // is tested, because this class always switches 18 and 19 together.
                main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;


            }
            else if (main.bottomrailmaterial[21].GetComponent<Renderer>().enabled || main.bottomrailmaterial[22].GetComponent<Renderer>().enabled)
            {
                // Family 7: slot 21 or 22 becomes slot 20.
                main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;


            }





        }

        // Choice 1 lights slots 2 and 3.
        if (val == 1)
        {
            GetComponent<AudioSource>().PlayOneShot(equip5);
            main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[2].GetComponent<Renderer>().enabled = true;
            main.handguardmaterial[3].GetComponent<Renderer>().enabled = true;
            main.handguardmaterial[4].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[5].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[6].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[7].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[8].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[9].GetComponent<Renderer>().enabled = false;

            // Any family A variant other than {2} is replaced by slot 2 alone. The other families
            // move to slots 7, 10 and 13, the same slots as for handguard 0.
            if (main.siderailmaterial[0].GetComponent<Renderer>().enabled || main.siderailmaterial[1].GetComponent<Renderer>().enabled || main.siderailmaterial[3].GetComponent<Renderer>().enabled || main.siderailmaterial[4].GetComponent<Renderer>().enabled || main.siderailmaterial[5].GetComponent<Renderer>().enabled || main.siderailmaterial[6].GetComponent<Renderer>().enabled)
            {

                main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;



            }
            else if (main.siderailmaterial[8].GetComponent<Renderer>().enabled || main.siderailmaterial[9].GetComponent<Renderer>().enabled)
            {
                main.siderailmaterial[7].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;


            }
            else if (main.siderailmaterial[11].GetComponent<Renderer>().enabled || main.siderailmaterial[12].GetComponent<Renderer>().enabled)
            {
                main.siderailmaterial[10].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;


            }

            else if (main.siderailmaterial[14].GetComponent<Renderer>().enabled || main.siderailmaterial[15].GetComponent<Renderer>().enabled)
            {
                main.siderailmaterial[13].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[15].GetComponent<Renderer>().enabled = false;


            }

            // Bottom rail to handguard 2 variants: family 0 to slot 1, 1 to 4, 2 to 6, 3 to 9, 5
            // to 14, 6 to 18 and 19, 7 to 21.
            if (main.bottomrailmaterial[0].GetComponent<Renderer>().enabled || main.bottomrailmaterial[2].GetComponent<Renderer>().enabled)
            {
                main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;

            }
            else if (main.bottomrailmaterial[3].GetComponent<Renderer>().enabled)
            {
                main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;


            }
            else if (main.bottomrailmaterial[5].GetComponent<Renderer>().enabled || main.bottomrailmaterial[7].GetComponent<Renderer>().enabled)
            {
                main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;


            }
            else if (main.bottomrailmaterial[8].GetComponent<Renderer>().enabled)
            {
                main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;


            }
            else if (main.bottomrailmaterial[13].GetComponent<Renderer>().enabled || main.bottomrailmaterial[15].GetComponent<Renderer>().enabled)
            {
                main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;


            }
            else if (main.bottomrailmaterial[16].GetComponent<Renderer>().enabled)
            {
                // Family 6 moves from 16 and 17 to 18 and 19, since handguard 2 falls into that
                // family's else case.
                main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;


            }
            else if (main.bottomrailmaterial[20].GetComponent<Renderer>().enabled || main.bottomrailmaterial[22].GetComponent<Renderer>().enabled)
            {
                main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;


            }
        }

        // Choice 2 lights slots 4 and 5.
        if (val == 2)
        {
            GetComponent<AudioSource>().PlayOneShot(equip5);
            main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[4].GetComponent<Renderer>().enabled = true;
            main.handguardmaterial[5].GetComponent<Renderer>().enabled = true;
            main.handguardmaterial[6].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[7].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[8].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[9].GetComponent<Renderer>().enabled = false;
            // Handguard 4 variants: family A to {3,4}, B to 8, C to 11, D to 14.
            if (main.siderailmaterial[2].GetComponent<Renderer>().enabled || main.siderailmaterial[0].GetComponent<Renderer>().enabled || main.siderailmaterial[1].GetComponent<Renderer>().enabled || main.siderailmaterial[5].GetComponent<Renderer>().enabled || main.siderailmaterial[6].GetComponent<Renderer>().enabled)
            {

                main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;


            }
            else if (main.siderailmaterial[7].GetComponent<Renderer>().enabled || main.siderailmaterial[9].GetComponent<Renderer>().enabled)
            {
                main.siderailmaterial[8].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;


            }
            else if (main.siderailmaterial[10].GetComponent<Renderer>().enabled || main.siderailmaterial[12].GetComponent<Renderer>().enabled)
            {
                main.siderailmaterial[11].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;


            }
            else if (main.siderailmaterial[13].GetComponent<Renderer>().enabled || main.siderailmaterial[15].GetComponent<Renderer>().enabled)
            {
                main.siderailmaterial[14].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[15].GetComponent<Renderer>().enabled = false;


            }

            // Bottom rail to handguard 4 variants: family 0 to slot 2, 1 to 3, 2 to 5, 3 to 8, 5
            // to 15, 6 to 16 and 17, 7 to 20.
            if (main.bottomrailmaterial[1].GetComponent<Renderer>().enabled || main.bottomrailmaterial[0].GetComponent<Renderer>().enabled)
            {
                main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;

            }
            else if (main.bottomrailmaterial[4].GetComponent<Renderer>().enabled)
            {
                main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;


            }
            else if (main.bottomrailmaterial[6].GetComponent<Renderer>().enabled || main.bottomrailmaterial[7].GetComponent<Renderer>().enabled)
            {
                main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;


            }
            else if (main.bottomrailmaterial[9].GetComponent<Renderer>().enabled)
            {
                main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;


            }
            else if (main.bottomrailmaterial[14].GetComponent<Renderer>().enabled || main.bottomrailmaterial[13].GetComponent<Renderer>().enabled)
            {
                main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;


            }
            else if (main.bottomrailmaterial[18].GetComponent<Renderer>().enabled)
            {
                main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;


            }
            else if (main.bottomrailmaterial[21].GetComponent<Renderer>().enabled || main.bottomrailmaterial[22].GetComponent<Renderer>().enabled)
            {
                main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;


            }
        }



        // Choice 3 lights slots 6 and 7. The side and bottom rail remapping below repeats choice
        // 2, because every rail picks the same variant for handguard slots 4 and 6.
        if (val == 3)
        {
            GetComponent<AudioSource>().PlayOneShot(equip5);
            main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[4].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[5].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[6].GetComponent<Renderer>().enabled = true;
            main.handguardmaterial[7].GetComponent<Renderer>().enabled = true;
            main.handguardmaterial[8].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[9].GetComponent<Renderer>().enabled = false;
            // The same side rail targets as for handguard 4: {3,4}, 8, 11 and 14.
            if (main.siderailmaterial[2].GetComponent<Renderer>().enabled || main.siderailmaterial[0].GetComponent<Renderer>().enabled || main.siderailmaterial[1].GetComponent<Renderer>().enabled || main.siderailmaterial[5].GetComponent<Renderer>().enabled || main.siderailmaterial[6].GetComponent<Renderer>().enabled)
            {

                main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;



            }
            else if (main.siderailmaterial[7].GetComponent<Renderer>().enabled || main.siderailmaterial[9].GetComponent<Renderer>().enabled)
            {
                main.siderailmaterial[8].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;


            }
            else if (main.siderailmaterial[10].GetComponent<Renderer>().enabled || main.siderailmaterial[12].GetComponent<Renderer>().enabled)
            {
                main.siderailmaterial[11].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;


            }
            else if (main.siderailmaterial[13].GetComponent<Renderer>().enabled || main.siderailmaterial[15].GetComponent<Renderer>().enabled)
            {
                main.siderailmaterial[14].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[15].GetComponent<Renderer>().enabled = false;


            }

            // The same bottom rail targets as for handguard 4.
            if (main.bottomrailmaterial[1].GetComponent<Renderer>().enabled || main.bottomrailmaterial[0].GetComponent<Renderer>().enabled)
            {
                main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;

            }
            else if (main.bottomrailmaterial[4].GetComponent<Renderer>().enabled)
            {
                main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;


            }
            else if (main.bottomrailmaterial[6].GetComponent<Renderer>().enabled || main.bottomrailmaterial[7].GetComponent<Renderer>().enabled)
            {
                main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;


            }
            else if (main.bottomrailmaterial[9].GetComponent<Renderer>().enabled)
            {
                main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;


            }
            else if (main.bottomrailmaterial[14].GetComponent<Renderer>().enabled || main.bottomrailmaterial[13].GetComponent<Renderer>().enabled)
            {
                main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;


            }
            else if (main.bottomrailmaterial[18].GetComponent<Renderer>().enabled)
            {
                main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;


            }
            else if (main.bottomrailmaterial[21].GetComponent<Renderer>().enabled || main.bottomrailmaterial[22].GetComponent<Renderer>().enabled)
            {
                main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;


            }

        }



        // Choice 4 lights slots 8 and 9.
        if (val == 4)
        {
            GetComponent<AudioSource>().PlayOneShot(equip5);
            main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[4].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[5].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[6].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[7].GetComponent<Renderer>().enabled = false;
            main.handguardmaterial[8].GetComponent<Renderer>().enabled = true;
            main.handguardmaterial[9].GetComponent<Renderer>().enabled = true;
            // Handguard 8 variants: family A to {5,6}, B to 9, C to 12, D to 15.
            if (main.siderailmaterial[2].GetComponent<Renderer>().enabled || main.siderailmaterial[3].GetComponent<Renderer>().enabled || main.siderailmaterial[4].GetComponent<Renderer>().enabled || main.siderailmaterial[0].GetComponent<Renderer>().enabled || main.siderailmaterial[1].GetComponent<Renderer>().enabled)
            {

                main.siderailmaterial[5].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[6].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;



            }
            else if (main.siderailmaterial[7].GetComponent<Renderer>().enabled || main.siderailmaterial[8].GetComponent<Renderer>().enabled)
            {
                main.siderailmaterial[9].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;


            }
            else if (main.siderailmaterial[10].GetComponent<Renderer>().enabled || main.siderailmaterial[11].GetComponent<Renderer>().enabled)
            {
                main.siderailmaterial[12].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;


            }
            else if (main.siderailmaterial[13].GetComponent<Renderer>().enabled || main.siderailmaterial[14].GetComponent<Renderer>().enabled)
            {
                main.siderailmaterial[15].GetComponent<Renderer>().enabled = true;
                main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
                main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;


            }

            // Bottom rail to handguard 8 variants: family 0 to slot 1, 1 to 4, 2 to 7, 3 to 9, 5
            // to 13, 6 to 18 and 19, 7 to 22.
            if (main.bottomrailmaterial[0].GetComponent<Renderer>().enabled || main.bottomrailmaterial[2].GetComponent<Renderer>().enabled)
            {
                main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;

            }
            else if (main.bottomrailmaterial[3].GetComponent<Renderer>().enabled)
            {
                main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;


            }
            else if (main.bottomrailmaterial[6].GetComponent<Renderer>().enabled || main.bottomrailmaterial[5].GetComponent<Renderer>().enabled)
            {
                main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;


            }
            else if (main.bottomrailmaterial[8].GetComponent<Renderer>().enabled)
            {
                main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;


            }
            else if (main.bottomrailmaterial[14].GetComponent<Renderer>().enabled || main.bottomrailmaterial[15].GetComponent<Renderer>().enabled)
            {
                // Family 5 returns to slot 13, which handguards 0 and 8 share.
                main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;


            }
            else if (main.bottomrailmaterial[16].GetComponent<Renderer>().enabled)
            {
                main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;


            }
            else if (main.bottomrailmaterial[21].GetComponent<Renderer>().enabled || main.bottomrailmaterial[20].GetComponent<Renderer>().enabled)
            {
                main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = true;
                main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
                main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;


            }

        }





    }
    // Magazine: choice 0 or 1 lights that one slot and turns the other off. There is no touchable
    // check, and it plays equip2.
    if (piece == magazine)
    {
        if (val == 0)
        {
            GetComponent<AudioSource>().PlayOneShot(equip2);
            main.magazinematerial[0].GetComponent<Renderer>().enabled = true;
            main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
        }
        if (val == 1)
        {
            GetComponent<AudioSource>().PlayOneShot(equip2);
            main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
            main.magazinematerial[1].GetComponent<Renderer>().enabled = true;
        }
    }
    // Body: each choice lights a block of three slots (val 0 lights 0 to 2, 1 lights 3 to 5, 2
    // lights 6 to 8) and turns the other six off. No touchable check.
    if (piece == body)
    {

        if (val == 0)
        {
            GetComponent<AudioSource>().PlayOneShot(equip2);
            main.bodymaterial[0].GetComponent<Renderer>().enabled = true;
            main.bodymaterial[1].GetComponent<Renderer>().enabled = true;
            main.bodymaterial[2].GetComponent<Renderer>().enabled = true;
            main.bodymaterial[3].GetComponent<Renderer>().enabled = false;
            main.bodymaterial[4].GetComponent<Renderer>().enabled = false;
            main.bodymaterial[5].GetComponent<Renderer>().enabled = false;
            main.bodymaterial[6].GetComponent<Renderer>().enabled = false;
            main.bodymaterial[7].GetComponent<Renderer>().enabled = false;
            main.bodymaterial[8].GetComponent<Renderer>().enabled = false;
        }
        if (val == 1)
        {
            GetComponent<AudioSource>().PlayOneShot(equip2);
            main.bodymaterial[0].GetComponent<Renderer>().enabled = false;
            main.bodymaterial[1].GetComponent<Renderer>().enabled = false;
            main.bodymaterial[2].GetComponent<Renderer>().enabled = false;
            main.bodymaterial[3].GetComponent<Renderer>().enabled = true;
            main.bodymaterial[4].GetComponent<Renderer>().enabled = true;
            main.bodymaterial[5].GetComponent<Renderer>().enabled = true;
            main.bodymaterial[6].GetComponent<Renderer>().enabled = false;
            main.bodymaterial[7].GetComponent<Renderer>().enabled = false;
            main.bodymaterial[8].GetComponent<Renderer>().enabled = false;
        }
        if (val == 2)
        {
            GetComponent<AudioSource>().PlayOneShot(equip2);
            main.bodymaterial[0].GetComponent<Renderer>().enabled = false;
            main.bodymaterial[1].GetComponent<Renderer>().enabled = false;
            main.bodymaterial[2].GetComponent<Renderer>().enabled = false;
            main.bodymaterial[3].GetComponent<Renderer>().enabled = false;
            main.bodymaterial[4].GetComponent<Renderer>().enabled = false;
            main.bodymaterial[5].GetComponent<Renderer>().enabled = false;
            main.bodymaterial[6].GetComponent<Renderer>().enabled = true;
            main.bodymaterial[7].GetComponent<Renderer>().enabled = true;
            main.bodymaterial[8].GetComponent<Renderer>().enabled = true;
        }
    }
    // Barrel: choice val lights slot val among 0 to 4, then keeps the muzzle matched. Barrel slot
    // 4 needs the alternate muzzle slots 1 or 3, and barrel slots 0 to 3 need muzzle slots 0 or 2.
    if (piece == barrel)
    {


        if (val == 0)
        {
            if (touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip4);
                main.barrelmaterial[0].GetComponent<Renderer>().enabled = true;
                main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;


                // Back to the standard muzzle slot: 1 becomes 0 and 3 becomes 2. Both checks run,
                // but a muzzle choice leaves only one muzzle slot lit, so at most one swap
                // happens.
                if (main.muzzlematerial[1].GetComponent<Renderer>().enabled)
                {
                    main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
                    main.muzzlematerial[0].GetComponent<Renderer>().enabled = true;
                }
                if (main.muzzlematerial[3].GetComponent<Renderer>().enabled)
                {
                    main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
                    main.muzzlematerial[2].GetComponent<Renderer>().enabled = true;
                }
            }
        }
        if (val == 1)
        {

            if (touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip4);
                main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[1].GetComponent<Renderer>().enabled = true;
                main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;


                if (main.muzzlematerial[1].GetComponent<Renderer>().enabled)
                {
                    main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
                    main.muzzlematerial[0].GetComponent<Renderer>().enabled = true;
                }
                if (main.muzzlematerial[3].GetComponent<Renderer>().enabled)
                {
                    main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
                    main.muzzlematerial[2].GetComponent<Renderer>().enabled = true;
                }
            }
        }
        if (val == 2)
        {

            if (touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip4);
                main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[2].GetComponent<Renderer>().enabled = true;
                main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;

                if (main.muzzlematerial[1].GetComponent<Renderer>().enabled)
                {
                    main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
                    main.muzzlematerial[0].GetComponent<Renderer>().enabled = true;
                }
                if (main.muzzlematerial[3].GetComponent<Renderer>().enabled)
                {
                    main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
                    main.muzzlematerial[2].GetComponent<Renderer>().enabled = true;
                }
            }
        }

        if (val == 3)
        {

            if (touchable)
            {

                GetComponent<AudioSource>().PlayOneShot(equip4);
                main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[3].GetComponent<Renderer>().enabled = true;
                main.barrelmaterial[4].GetComponent<Renderer>().enabled = false;

                if (main.muzzlematerial[1].GetComponent<Renderer>().enabled)
                {
                    main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
                    main.muzzlematerial[0].GetComponent<Renderer>().enabled = true;
                }
                if (main.muzzlematerial[3].GetComponent<Renderer>().enabled)
                {
                    main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
                    main.muzzlematerial[2].GetComponent<Renderer>().enabled = true;
                }
            }
        }

        // Barrel slot 4 is the only barrel that moves the muzzle to its alternate slots.
        if (val == 4)
        {
            if (touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip4);
                main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[2].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[3].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[4].GetComponent<Renderer>().enabled = true;
                // Alternate muzzles: 0 becomes 1 and 2 becomes 3. If no muzzle is lit, none is
                // added.
                if (main.muzzlematerial[0].GetComponent<Renderer>().enabled)
                {
                    main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
                    main.muzzlematerial[1].GetComponent<Renderer>().enabled = true;
                }
                if (main.muzzlematerial[2].GetComponent<Renderer>().enabled)
                {
                    main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
                    main.muzzlematerial[3].GetComponent<Renderer>().enabled = true;
                }
            }
        }
    }
    // Side rail: val picks a family (0 is A, 1 is B, 2 is C, 3 is D) and the lit handguard slot
    // picks the variant. All 16 slots are cleared first, so the previous rail is always removed.
    if (piece == siderail)
    {

        if (val == 0)
        {
            if (touchable)
            {
                // Side rail choices play equip1, the same sound as sights and muzzle.
                GetComponent<AudioSource>().PlayOneShot(equip1);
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

                // Family A: handguard 0 lights slots 0 and 1, handguard 2 lights slot 2, handguard
                // 4 or 6 lights 3 and 4, handguard 8 lights 5 and 6. With no listed handguard slot
                // lit, nothing lights.
                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[2].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[4].GetComponent<Renderer>().enabled || main.handguardmaterial[6].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[8].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[5].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[6].GetComponent<Renderer>().enabled = true;
                }


            }
        }
        if (val == 1)
        {

            if (touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip1);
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

                // Family B: handguard 0 or 2 lights slot 7, handguard 4 or 6 lights slot 8,
                // handguard 8 lights slot 9.
                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[2].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[7].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[4].GetComponent<Renderer>().enabled || main.handguardmaterial[6].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[8].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[8].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[9].GetComponent<Renderer>().enabled = true;
                }


            }
        }
        if (val == 2)
        {

            if (touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip1);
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

                // Family C follows the same handguard order, using slots 10, 11 and 12.
                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[2].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[10].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[4].GetComponent<Renderer>().enabled || main.handguardmaterial[6].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[11].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[8].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[12].GetComponent<Renderer>().enabled = true;
                }


            }
        }

        if (val == 3)
        {

            if (touchable)
            {
                GetComponent<AudioSource>().PlayOneShot(equip1);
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

                // Family D follows it with slots 13, 14 and 15.
                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[2].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[13].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[4].GetComponent<Renderer>().enabled || main.handguardmaterial[6].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[14].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[8].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[15].GetComponent<Renderer>().enabled = true;
                }


            }
        }


    }
    // Muzzle: val 0 picks the pair 0/1 and val 1 the pair 2/3. The barrel decides which slot of
    // the pair, with barrel slot 4 selecting the second. No touchable check.
    if (piece == muzzle)
    {

        if (val == 0)
        {
            GetComponent<AudioSource>().PlayOneShot(equip1);
            main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
            main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
            main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
            main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
            // Example: choice 0 with barrel slot 4 lit lights muzzle 1; with any other barrel, or
            // none, it lights muzzle 0.
            if (main.barrelmaterial[4].GetComponent<Renderer>().enabled)
            {

                main.muzzlematerial[1].GetComponent<Renderer>().enabled = true;

            }
            else
            {
                main.muzzlematerial[0].GetComponent<Renderer>().enabled = true;
            }


        }
        if (val == 1)
        {

            GetComponent<AudioSource>().PlayOneShot(equip1);
            main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
            main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
            main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
            main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
            // Choice 1 gives slot 3 with barrel slot 4 lit, otherwise slot 2.
            if (main.barrelmaterial[4].GetComponent<Renderer>().enabled)
            {

                main.muzzlematerial[3].GetComponent<Renderer>().enabled = true;

            }
            else
            {
                main.muzzlematerial[2].GetComponent<Renderer>().enabled = true;
            }



        }
    }


}
/// <summary>
/// Applies texture index i to every slot of the selected part, hidden or shown, and records i in
/// that part's *save field on main for gunsave. For some parts i indexes several texture arrays, so
/// it must be in range for each one used. Writing through Renderer.material gives each renderer its
/// own material instance, so other objects that share the original material keep their texture. No
/// touchable check.
/// </summary>
public override void guntexture(int i)
{
    // Muzzle and top receiver use plain ifs, while body and the parts after it form an else-if
    // chain. Since piece matches only one object, only one branch runs.
    if (piece == muzzle)
    {

        GetComponent<AudioSource>().PlayOneShot(camo);
        // Hidden variants are textured too, so when changingpart later swaps the variant, the camo
        // is already in place.
        main.muzzlematerial[0].GetComponent<Renderer>().material.mainTexture = main.sg3textures[i];
        main.muzzlematerial[1].GetComponent<Renderer>().material.mainTexture = main.sg3textures[i];
        // The second muzzle pair takes its texture from scar3textures while the first uses
        // sg3textures, both at index i.
        main.muzzlematerial[2].GetComponent<Renderer>().material.mainTexture = main.scar3textures[i];
        main.muzzlematerial[3].GetComponent<Renderer>().material.mainTexture = main.scar3textures[i];


        // Saved after the textures are set; gunsave writes this value under "muzzlematerial".
        main.muzzlesave = i;

    }


    if (piece == topreceiver)
    {

        GetComponent<AudioSource>().PlayOneShot(camo);
        // Both receiver slots take sg2textures[i], so the texture carries over when switching
        // between them.
        main.topreceivermaterial[0].GetComponent<Renderer>().material.mainTexture = main.sg2textures[i];
        main.topreceivermaterial[1].GetComponent<Renderer>().material.mainTexture = main.sg2textures[i];
        main.topreceiversave = i;
    }




    if (piece == body)
    {

        GetComponent<AudioSource>().PlayOneShot(camo);
        // Each body block uses one texture array: slots 0 to 2 use sg1textures, 3 to 5 use
        // sg2textures, 6 to 8 use sg3textures, all at index i.
        main.bodymaterial[0].GetComponent<Renderer>().material.mainTexture = main.sg1textures[i];
        main.bodymaterial[1].GetComponent<Renderer>().material.mainTexture = main.sg1textures[i];
        main.bodymaterial[2].GetComponent<Renderer>().material.mainTexture = main.sg1textures[i];

        main.bodymaterial[3].GetComponent<Renderer>().material.mainTexture = main.sg2textures[i];
        main.bodymaterial[4].GetComponent<Renderer>().material.mainTexture = main.sg2textures[i];
        main.bodymaterial[5].GetComponent<Renderer>().material.mainTexture = main.sg2textures[i];

        main.bodymaterial[6].GetComponent<Renderer>().material.mainTexture = main.sg3textures[i];
        main.bodymaterial[7].GetComponent<Renderer>().material.mainTexture = main.sg3textures[i];
        main.bodymaterial[8].GetComponent<Renderer>().material.mainTexture = main.sg3textures[i];



        // gunsave writes bodysave under "bodymaterial".
        main.bodysave = i;

    }


    else if (piece == buttstock)
    {

        GetComponent<AudioSource>().PlayOneShot(camo);
        // Buttstock slots 0 to 2 take sg1, sg2 and sg3 textures in turn; slots 3 to 6 share
        // sgparts1textures.
        main.buttstockmaterial[0].GetComponent<Renderer>().material.mainTexture = main.sg1textures[i];
        main.buttstockmaterial[1].GetComponent<Renderer>().material.mainTexture = main.sg2textures[i];
        main.buttstockmaterial[2].GetComponent<Renderer>().material.mainTexture = main.sg3textures[i];

        main.buttstockmaterial[3].GetComponent<Renderer>().material.mainTexture = main.sgparts1textures[i];
        main.buttstockmaterial[4].GetComponent<Renderer>().material.mainTexture = main.sgparts1textures[i];
        main.buttstockmaterial[5].GetComponent<Renderer>().material.mainTexture = main.sgparts1textures[i];
        main.buttstockmaterial[6].GetComponent<Renderer>().material.mainTexture = main.sgparts1textures[i];


        // Stored for gunsave under "buttstockmaterial".
        main.buttstocksave = i;

    }
    else if (piece == sights)
    {
        GetComponent<AudioSource>().PlayOneShot(camo);
        // Sight slots 4 and 9, the fifth choice in its plain and receiver forms, use
        // thermaltextures; the rest use sightstextures.
        main.sightsmaterial[0].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
        main.sightsmaterial[1].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
        main.sightsmaterial[2].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
        main.sightsmaterial[3].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
        main.sightsmaterial[4].GetComponent<Renderer>().material.mainTexture = main.thermaltextures[i];

        main.sightsmaterial[5].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
        main.sightsmaterial[6].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
        main.sightsmaterial[7].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
        main.sightsmaterial[8].GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
        main.sightsmaterial[9].GetComponent<Renderer>().material.mainTexture = main.thermaltextures[i];



        // Stored for gunsave under "sightsmaterial".
        main.sightssave = i;

    }
    else if (piece == magazine)
    {
        GetComponent<AudioSource>().PlayOneShot(camo);
        // Both magazine slots use sgparts2textures.
        main.magazinematerial[0].GetComponent<Renderer>().material.mainTexture = main.sgparts2textures[i];
        main.magazinematerial[1].GetComponent<Renderer>().material.mainTexture = main.sgparts2textures[i];

        main.magazinesave = i;

    }
    else if (piece == bottomrail)
    {
        GetComponent<AudioSource>().PlayOneShot(camo);

        // Bottom rail slots draw from six texture arrays by slot: 0 to 2 handgrip, 3, 4 and 7
        // sgparts2, 5 and 6 glockflashlight, 8 and 9 glocklaser, 10 to 19 bottomrail, 20 to 22
        // sg2.
        main.bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.handgriptextures[i];
        main.bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.handgriptextures[i];
        main.bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.handgriptextures[i];

        main.bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture = main.sgparts2textures[i];
        main.bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture = main.sgparts2textures[i];

        main.bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture = main.glockflashlighttextures[i];
        main.bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture = main.glockflashlighttextures[i];

        main.bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture = main.sgparts2textures[i];
        main.bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture = main.glocklasertextures[i];
        main.bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture = main.glocklasertextures[i];

        main.bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
        main.bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
        main.bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];

        main.bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
        main.bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
        main.bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];

        main.bottomrailmaterial[16].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
        main.bottomrailmaterial[17].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
        main.bottomrailmaterial[18].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
        main.bottomrailmaterial[19].GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];

        main.bottomrailmaterial[20].GetComponent<Renderer>().material.mainTexture = main.sg2textures[i];
        main.bottomrailmaterial[21].GetComponent<Renderer>().material.mainTexture = main.sg2textures[i];
        main.bottomrailmaterial[22].GetComponent<Renderer>().material.mainTexture = main.sg2textures[i];


        // Stored for gunsave under "bottomrailmaterial".
        main.bottomrailsave = i;

    }
    else if (piece == handguard)
    {
        GetComponent<AudioSource>().PlayOneShot(camo);

        // Handguard pairs follow the handguard choices: slots 0 and 1 use sg1, 2 and 3 use sg2, 4
        // to 7 use sg3, 8 and 9 use sgparts2.
        main.handguardmaterial[0].GetComponent<Renderer>().material.mainTexture = main.sg1textures[i];
        main.handguardmaterial[1].GetComponent<Renderer>().material.mainTexture = main.sg1textures[i];
        main.handguardmaterial[2].GetComponent<Renderer>().material.mainTexture = main.sg2textures[i];
        main.handguardmaterial[3].GetComponent<Renderer>().material.mainTexture = main.sg2textures[i];
        main.handguardmaterial[4].GetComponent<Renderer>().material.mainTexture = main.sg3textures[i];
        main.handguardmaterial[5].GetComponent<Renderer>().material.mainTexture = main.sg3textures[i];
        main.handguardmaterial[6].GetComponent<Renderer>().material.mainTexture = main.sg3textures[i];
        main.handguardmaterial[7].GetComponent<Renderer>().material.mainTexture = main.sg3textures[i];
        main.handguardmaterial[8].GetComponent<Renderer>().material.mainTexture = main.sgparts2textures[i];
        main.handguardmaterial[9].GetComponent<Renderer>().material.mainTexture = main.sgparts2textures[i];


        // Stored for gunsave under "handguardmaterial".
        main.handguardsave = i;

    }
    else if (piece == siderail)
    {

        GetComponent<AudioSource>().PlayOneShot(camo);
        // Side rail family A (slots 0 to 6) uses sg2textures; families B to D (slots 7 to 15) use
        // siderailtextures.
        main.siderailmaterial[0].GetComponent<Renderer>().material.mainTexture = main.sg2textures[i];
        main.siderailmaterial[1].GetComponent<Renderer>().material.mainTexture = main.sg2textures[i];
        main.siderailmaterial[2].GetComponent<Renderer>().material.mainTexture = main.sg2textures[i];
        main.siderailmaterial[3].GetComponent<Renderer>().material.mainTexture = main.sg2textures[i];
        main.siderailmaterial[4].GetComponent<Renderer>().material.mainTexture = main.sg2textures[i];
        main.siderailmaterial[5].GetComponent<Renderer>().material.mainTexture = main.sg2textures[i];
        main.siderailmaterial[6].GetComponent<Renderer>().material.mainTexture = main.sg2textures[i];
        main.siderailmaterial[7].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
        main.siderailmaterial[8].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
        main.siderailmaterial[9].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
        main.siderailmaterial[10].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
        main.siderailmaterial[11].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
        main.siderailmaterial[12].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
        main.siderailmaterial[13].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
        main.siderailmaterial[14].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];
        main.siderailmaterial[15].GetComponent<Renderer>().material.mainTexture = main.siderailtextures[i];

        // Stored for gunsave under "siderailmaterial".
        main.siderailsave = i;

    }

    else if (piece == barrel)
    {
        GetComponent<AudioSource>().PlayOneShot(camo);
        // Barrel slot 0 uses sg1, slot 1 uses sg2, and slots 2 to 4 use sg3 textures.
        main.barrelmaterial[0].GetComponent<Renderer>().material.mainTexture = main.sg1textures[i];
        main.barrelmaterial[1].GetComponent<Renderer>().material.mainTexture = main.sg2textures[i];
        main.barrelmaterial[2].GetComponent<Renderer>().material.mainTexture = main.sg3textures[i];
        main.barrelmaterial[3].GetComponent<Renderer>().material.mainTexture = main.sg3textures[i];
        main.barrelmaterial[4].GetComponent<Renderer>().material.mainTexture = main.sg3textures[i];
        // Stored for gunsave under "barrelmaterial".
        main.barrelsave = i;

    }
}
}
