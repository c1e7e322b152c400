/*
 * Drives a weapon customisation screen for one model. It animates the parts apart and back
 * together, shows one variant per part group by toggling Renderer.enabled, recolors and retextures
 * groups, and writes the whole build to PlayerPrefs. The renderer arrays on the inherited main
 * object hold all the state: their enabled flags are the current selection, so changingpart reads
 * them to pick variants that fit the handguard or barrel now shown. The inherited piece field
 * selects which group changecolor, changingpart, removingpart and guntexture act on. guntexture
 * records texture indices in main's save fields, and gunsave later persists them along with one
 * on/off string per group.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;



/// <summary>
/// Overrides the buildmain hooks for this model. Every group is addressed by fixed array indices,
/// so the arrays on main need at least 4 body, 10 muzzle, 6 sights, 4 magazine, 27 bottom rail, 4
/// handguard, 15 side rail, 3 top rail and 2 barrel entries. With fewer, the assignments throw
/// IndexOutOfRangeException.
/// </summary>
public class mscontrol : buildmain
{
    /// <summary>
    /// Coroutine that spreads the parts out into an exploded view. The two flags make it one half
    /// of a toggle: it runs only when the parts are not already separated and no separate or
    /// unseperate animation is in progress.
    /// </summary>
    public override IEnumerator seperate()
    {
        // A second call made while an animation is still running ends at once and does nothing.
        if(seperateprocess)
        yield break;
        if(seperated)
        yield break;
        // seperated is set before the tweens start, so the state reads as separated for the whole
        // animation. seperateprocess blocks both this coroutine and unseperate until the wait
        // below ends.
        seperated=true;
        seperateprocess=true;
        // DOTween slides the RectTransform's anchored position to x=700 and lowers mainwheel's
        // local y to -30, both over 0.5 s. unseperate tweens both back to 0.
        panelseperator.DOAnchorPos(new Vector2(700,0),0.5f);
        mainwheel.transform.DOLocalMoveY(-30f,0.5f);
        // wheelarea stays disabled while the parts are separated. Only unseperate turns it back
        // on.
        wheelarea.enabled=false;
        // Each iTween call moves a part holder's local position (islocal) to a fixed offset over
        // 0.5 s with circular ease-in-out. unseperate returns every holder to local (0,0,0), so
        // these offsets are measured from the assembled pose. For example, magazinesep ends 0.7
        // units below its origin, and muzzlesep ends 0.55 down and 0.67 back along z.
        iTween.MoveTo(magazinesep,iTween.Hash("x",0f,"y",-0.7,"z",0f,"time",0.5f,"easetype","easeInOutCirc","islocal",true));
        iTween.MoveTo(sightssep,iTween.Hash("x",0f,"y",0.25,"z",0f,"time",0.5f,"easetype","easeInOutCirc","islocal",true));
        iTween.MoveTo(barrelsep,iTween.Hash("x",0f,"y",-0.55f,"z",-0.43f,"time",0.5f,"easetype","easeInOutCirc","islocal",true));
        iTween.MoveTo(muzzlesep,iTween.Hash("x",0f,"y",-0.55f,"z",-0.67f,"time",0.5f,"easetype","easeInOutCirc","islocal",true));
        iTween.MoveTo(handguardsep,iTween.Hash("x",0f,"y",-0.21f,"z",-0.29f,"time",0.5f,"easetype","easeInOutCirc","islocal",true));
        iTween.MoveTo(bottomrailsep,iTween.Hash("x",0f,"y",-0.72f,"z",0f,"time",0.5f,"easetype","easeInOutCirc","islocal",true));
        // The two side holders move in opposite x directions, +0.2 and -0.2, so they spread to
        // either side of the body.
        iTween.MoveTo(siderailsep,iTween.Hash("x",0.2f,"y",0f,"z",0f,"time",0.5f,"easetype","easeInOutCirc","islocal",true));
        iTween.MoveTo(sideraillsep,iTween.Hash("x",-0.2f,"y",0f,"z",0f,"time",0.5f,"easetype","easeInOutCirc","islocal",true));
        iTween.MoveTo(toprailsep,iTween.Hash("x",0f,"y",0.24f,"z",0f,"time",0.5f,"easetype","easeInOutCirc","islocal",true));
        // The pinchout clip plays as the parts start moving. unseperate plays pinchin only after
        // its wait.
        GetComponent<AudioSource>().PlayOneShot(pinchout);
        // The 0.6 s wait outlasts the 0.5 s tweens, so seperateprocess is cleared only after every
        // part has arrived.
        yield return new WaitForSeconds(0.6f);
        seperateprocess=false;

    }
/// <summary>
/// Sets material.color on every renderer of the group named by the string argument; an unmatched
/// name changes nothing. Renderer.material gives each renderer its own material instance, so the
/// color applies per object and not to the shared asset. The index lists match changecolor, but
/// here the group comes from the argument instead of the inherited piece field.
/// </summary>
public override void changecolors(Color col,string piece)
{
    if(piece=="body")
    {
        // Hidden variants are colored too, so a variant that changingpart shows later already
        // carries the group's current color.
        main.bodymaterial[0].GetComponent<Renderer>().material.color=col;
        main.bodymaterial[1].GetComponent<Renderer>().material.color=col;
        main.bodymaterial[2].GetComponent<Renderer>().material.color=col;
        main.bodymaterial[3].GetComponent<Renderer>().material.color=col;
    }
    else   if(piece=="muzzle")
    {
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
    }
    else   if(piece=="sights")
    {
        main.sightsmaterial[0].GetComponent<Renderer>().material.color=col;
        main.sightsmaterial[1].GetComponent<Renderer>().material.color=col;
        main.sightsmaterial[2].GetComponent<Renderer>().material.color=col;
        main.sightsmaterial[3].GetComponent<Renderer>().material.color=col;
        main.sightsmaterial[4].GetComponent<Renderer>().material.color=col;
        main.sightsmaterial[5].GetComponent<Renderer>().material.color=col;
    }
    else   if(piece=="magazine")
    {
        main.magazinematerial[0].GetComponent<Renderer>().material.color=col;
        main.magazinematerial[1].GetComponent<Renderer>().material.color=col;
        main.magazinematerial[2].GetComponent<Renderer>().material.color=col;
        main.magazinematerial[3].GetComponent<Renderer>().material.color=col;
    }
    else   if(piece=="bottomrail")
    {
        // All 27 bottom rail objects, indices 0 through 26, take the color. This is the same count
        // that changingpart, removingpart and guntexture address.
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
    }
    else   if(piece=="handguard")
    {
        main.handguardmaterial[0].GetComponent<Renderer>().material.color=col;
        main.handguardmaterial[1].GetComponent<Renderer>().material.color=col;
        main.handguardmaterial[2].GetComponent<Renderer>().material.color=col;
        main.handguardmaterial[3].GetComponent<Renderer>().material.color=col;
    }
     else   if(piece=="siderail")
    {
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
        main.siderailmaterial[12].GetComponent<Renderer>().material.color=col;
        main.siderailmaterial[13].GetComponent<Renderer>().material.color=col;
        main.siderailmaterial[14].GetComponent<Renderer>().material.color=col;
    }
     else   if(piece=="toprail")
    {
        main.toprailmaterial[0].GetComponent<Renderer>().material.color=col;
        main.toprailmaterial[1].GetComponent<Renderer>().material.color=col;
        main.toprailmaterial[2].GetComponent<Renderer>().material.color=col;
    }
     else   if(piece=="barrel")
    {
        main.barrelmaterial[0].GetComponent<Renderer>().material.color=col;
        main.barrelmaterial[1].GetComponent<Renderer>().material.color=col;
    }
    
}

    /// <summary>
    /// Same recoloring as changecolors, but the group is chosen by comparing the inherited piece
    /// field with the inherited body, muzzle and other group fields. If piece matches none of them,
    /// nothing changes.
    /// </summary>
    public override void changecolor(Color col)
    {
		if(piece==body)
		{
		main.bodymaterial[0].GetComponent<Renderer>().material.color=col;
		main.bodymaterial[1].GetComponent<Renderer>().material.color=col;
		main.bodymaterial[2].GetComponent<Renderer>().material.color=col;
		main.bodymaterial[3].GetComponent<Renderer>().material.color=col;
		}
        else 	if(piece==muzzle)
		{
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
		}
        else 	if(piece==sights)
		{
		main.sightsmaterial[0].GetComponent<Renderer>().material.color=col;
		main.sightsmaterial[1].GetComponent<Renderer>().material.color=col;
		main.sightsmaterial[2].GetComponent<Renderer>().material.color=col;
		main.sightsmaterial[3].GetComponent<Renderer>().material.color=col;
		main.sightsmaterial[4].GetComponent<Renderer>().material.color=col;
		main.sightsmaterial[5].GetComponent<Renderer>().material.color=col;
		}
		else 	if(piece==magazine)
		{
		main.magazinematerial[0].GetComponent<Renderer>().material.color=col;
		main.magazinematerial[1].GetComponent<Renderer>().material.color=col;
		main.magazinematerial[2].GetComponent<Renderer>().material.color=col;
		main.magazinematerial[3].GetComponent<Renderer>().material.color=col;
		}
        else 	if(piece==bottomrail)
		{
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
		}
		else 	if(piece==handguard)
		{
		main.handguardmaterial[0].GetComponent<Renderer>().material.color=col;
		main.handguardmaterial[1].GetComponent<Renderer>().material.color=col;
		main.handguardmaterial[2].GetComponent<Renderer>().material.color=col;
		main.handguardmaterial[3].GetComponent<Renderer>().material.color=col;
		}
		else 	if(piece==siderail)
		{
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
		main.siderailmaterial[12].GetComponent<Renderer>().material.color=col;
		main.siderailmaterial[13].GetComponent<Renderer>().material.color=col;
		main.siderailmaterial[14].GetComponent<Renderer>().material.color=col;
		}
		else 	if(piece==toprail)
		{
		main.toprailmaterial[0].GetComponent<Renderer>().material.color=col;
		main.toprailmaterial[1].GetComponent<Renderer>().material.color=col;
		main.toprailmaterial[2].GetComponent<Renderer>().material.color=col;
		}
		else 	if(piece==barrel)
		{
		main.barrelmaterial[0].GetComponent<Renderer>().material.color=col;
		main.barrelmaterial[1].GetComponent<Renderer>().material.color=col;
		}
    }


    /// <summary>
    /// Coroutine that reverses seperate. It runs only when the parts are separated and no animation
    /// is in progress. It flips seperated to false at once and holds seperateprocess for the
    /// duration.
    /// </summary>
    public override IEnumerator unseperate()
    {
        if(seperateprocess)
        yield break;
        // Calling this when the parts are already assembled does nothing, which keeps the two
        // coroutines strictly alternating.
        if(!seperated)
        yield break;
        seperated=false;
        seperateprocess=true;
        // The panel and wheel tween back to their home values, and wheelarea is re-enabled
        // immediately, before the parts finish moving.
        panelseperator.DOAnchorPos(new Vector2(0,0),0.5f);
        mainwheel.transform.DOLocalMoveY(0,0.5f);
        wheelarea.enabled=true;
        // Every holder returns to local (0,0,0) with the same 0.5 s ease as seperate, so each
        // holder's local origin is its assembled position.
        iTween.MoveTo(magazinesep,iTween.Hash("x",0f,"y",0f,"z",0f,"time",0.5f,"easetype","easeInOutCirc","islocal",true));
        iTween.MoveTo(sightssep,iTween.Hash("x",0f,"y",0f,"z",0f,"time",0.5f,"easetype","easeInOutCirc","islocal",true));
        iTween.MoveTo(barrelsep,iTween.Hash("x",0f,"y",0f,"z",0f,"time",0.5f,"easetype","easeInOutCirc","islocal",true));
        iTween.MoveTo(muzzlesep,iTween.Hash("x",0f,"y",0f,"z",0f,"time",0.5f,"easetype","easeInOutCirc","islocal",true));
        iTween.MoveTo(handguardsep,iTween.Hash("x",0f,"y",0f,"z",0f,"time",0.5f,"easetype","easeInOutCirc","islocal",true));
        iTween.MoveTo(bottomrailsep,iTween.Hash("x",0f,"y",0f,"z",0f,"time",0.5f,"easetype","easeInOutCirc","islocal",true));
        iTween.MoveTo(siderailsep,iTween.Hash("x",0f,"y",0f,"z",0f,"time",0.5f,"easetype","easeInOutCirc","islocal",true));
        iTween.MoveTo(sideraillsep,iTween.Hash("x",0f,"y",0f,"z",0f,"time",0.5f,"easetype","easeInOutCirc","islocal",true));
        iTween.MoveTo(toprailsep,iTween.Hash("x",0f,"y",0f,"z",0f,"time",0.5f,"easetype","easeInOutCirc","islocal",true));
        // The pinchin clip plays after the 0.6 s wait, once the parts have closed up. Only then is
        // seperateprocess released.
        yield return new WaitForSeconds(0.6f);
	
        GetComponent<AudioSource>().PlayOneShot(pinchin);
        seperateprocess=false;
    }

    /// <summary>
    /// Applies option val to the group chosen by piece, through one else-if chain keyed on the pair
    /// (piece, val). A branch plays a clip, hides the group's variants and shows one, chosen to fit
    /// the renderers shown in other groups: the barrel for muzzles, the handguard for rails.
    /// Handguard and barrel branches work the other way and swap the dependent groups' variants to
    /// match. A pair with no branch does nothing beyond hiding the crosshair.
    /// </summary>
    public override void changingpart(int val)
    { 
    // Every call hides crosshairobj first. Only sights options 2, 3 and 4 turn it back on, so
    // changing any other part also leaves the crosshair hidden.
    crosshairobj.SetActive(false);
    if(piece==body&&val==0) //main.bodymaterial[0]
	{
		
	}
    //muzzlematerial[0]=vallero official brake
    //muzzlematerial[1]=silent storm muzzle brake
    //muzzlematerial[2]=scarab muzzle brake
    //muzzlematerial[3]=octane muzzle brake
    //muzzlematerial[4]=c27 muzzle brake
    //muzzlematerial[5]=vallero official flashhide
    //muzzlematerial[6]=silent storm flashhide
    //muzzlematerial[7]=scarab flashhide
    //muzzlematerial[8]=octane flashhide
    //muzzlematerial[9]=c27 flashhide
    //barrelmaterial[0]=16 inch barrel
    //barrelmaterial[1]=24 inch barrel
	else if(piece==muzzle&&val==0) //main.muzzlematerial[0]precisionbrake
	{

		// Muzzle option: all ten muzzle renderers are hidden, then one is shown based on the
		// barrel. Indices 0–4 belong to barrel 0 and 5–9 to barrel 1, so option val maps to index
		// val or val+5.
		GetComponent<AudioSource>().PlayOneShot(equip3);
		main.muzzlematerial[0].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[1].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[2].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[3].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[4].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[5].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[6].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[7].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[8].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[9].GetComponent<Renderer>().enabled=false;
		
		
		// If neither barrel renderer is enabled, no muzzle is shown. Example: val 0 with barrel 1
		// enabled shows index 5.
		if(main.barrelmaterial[0].GetComponent<Renderer>().enabled)
		main.muzzlematerial[0].GetComponent<Renderer>().enabled=true;
		else if(main.barrelmaterial[1].GetComponent<Renderer>().enabled)
		main.muzzlematerial[5].GetComponent<Renderer>().enabled=true;
	}
	else if(piece==muzzle&&val==1) //main.muzzlematerial[1]
	{
		GetComponent<AudioSource>().PlayOneShot(equip3);
		main.muzzlematerial[0].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[1].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[2].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[3].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[4].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[5].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[6].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[7].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[8].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[9].GetComponent<Renderer>().enabled=false;
        
		// Barrel 0 gives index 1 and barrel 1 gives index 6, following the val or val+5 rule.
		if(main.barrelmaterial[0].GetComponent<Renderer>().enabled)
		main.muzzlematerial[1].GetComponent<Renderer>().enabled=true;
		else if(main.barrelmaterial[1].GetComponent<Renderer>().enabled)
		main.muzzlematerial[6].GetComponent<Renderer>().enabled=true;
	}
	else if(piece==muzzle&&val==2) //main.muzzlematerial[2]
	{
		GetComponent<AudioSource>().PlayOneShot(equip3);
		main.muzzlematerial[0].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[1].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[2].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[3].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[4].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[5].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[6].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[7].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[8].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[9].GetComponent<Renderer>().enabled=false;
		// Example: val 2 with barrel 1 enabled shows muzzlematerial[7].
		if(main.barrelmaterial[0].GetComponent<Renderer>().enabled)
		main.muzzlematerial[2].GetComponent<Renderer>().enabled=true;
		else if(main.barrelmaterial[1].GetComponent<Renderer>().enabled)
		main.muzzlematerial[7].GetComponent<Renderer>().enabled=true;
	}
	else if(piece==muzzle&&val==3) //main.muzzlematerial[3]
	{
		GetComponent<AudioSource>().PlayOneShot(equip3);
		main.muzzlematerial[0].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[1].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[2].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[3].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[4].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[5].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[6].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[7].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[8].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[9].GetComponent<Renderer>().enabled=false;
		if(main.barrelmaterial[0].GetComponent<Renderer>().enabled)
		main.muzzlematerial[3].GetComponent<Renderer>().enabled=true;
		else if(main.barrelmaterial[1].GetComponent<Renderer>().enabled)
		main.muzzlematerial[8].GetComponent<Renderer>().enabled=true;
	}
	else if(piece==muzzle&&val==4) //main.muzzlematerial[4]
	{
		GetComponent<AudioSource>().PlayOneShot(equip3);
		main.muzzlematerial[0].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[1].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[2].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[3].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[4].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[5].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[6].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[7].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[8].GetComponent<Renderer>().enabled=false;
		main.muzzlematerial[9].GetComponent<Renderer>().enabled=false;
		// Option 4 maps to index 4 or 9, the last pair of the two ranges.
		if(main.barrelmaterial[0].GetComponent<Renderer>().enabled)
		main.muzzlematerial[4].GetComponent<Renderer>().enabled=true;
		else if(main.barrelmaterial[1].GetComponent<Renderer>().enabled)
		main.muzzlematerial[9].GetComponent<Renderer>().enabled=true;
	}
    //sightsmaterial[5]=thermal
    //sightsmaterial[4]=RDS
    //sightsmaterial[3]=2.0X Acog
    //sightsmaterial[2]=1.5X Acog
    //sightsmaterial[1]=1-4x Variable
    //sightsmaterial[0]=noVariable
    else if(piece==sights&&val==1) //main.sightsmaterial[0]
	{
		// Sights options are numbered from 1, so val n shows sightsmaterial[n-1], and val 0
		// matches no sights branch. Option 1 keeps the crosshair off, repeating the step at the
		// top of the method.
		crosshairobj.SetActive(false);
		GetComponent<AudioSource>().PlayOneShot(equip1);
		main.sightsmaterial[0].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[1].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[2].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[3].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[4].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[5].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[0].GetComponent<Renderer>().enabled=true;
        
	}
	else if(piece==sights&&val==2) //main.sightsmaterial[1]
	{
		// Options 2, 3 and 4 (indices 1–3) are the only ones that show crosshairobj.
		crosshairobj.SetActive(true);
		GetComponent<AudioSource>().PlayOneShot(equip1);
		main.sightsmaterial[0].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[1].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[2].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[3].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[4].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[5].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[1].GetComponent<Renderer>().enabled=true;
	}
	else if(piece==sights&&val==3) //main.sightsmaterial[2]
	{
		crosshairobj.SetActive(true);
		GetComponent<AudioSource>().PlayOneShot(equip1);
		main.sightsmaterial[0].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[1].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[2].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[3].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[4].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[5].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[2].GetComponent<Renderer>().enabled=true;
	}
	else if(piece==sights&&val==4) //main.sightsmaterial[3]
	{
		crosshairobj.SetActive(true);
		GetComponent<AudioSource>().PlayOneShot(equip1);
		main.sightsmaterial[0].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[1].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[2].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[3].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[4].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[5].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[3].GetComponent<Renderer>().enabled=true;
	}
	else if(piece==sights&&val==5) //main.sightsmaterial[4]
	{
		// Option 5 (index 4) keeps the crosshair hidden.
		crosshairobj.SetActive(false);
		GetComponent<AudioSource>().PlayOneShot(equip1);
		main.sightsmaterial[0].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[1].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[2].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[3].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[4].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[5].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[4].GetComponent<Renderer>().enabled=true;
	}
	else if(piece==sights&&val==6) //main.sightsmaterial[5]
	{
		// Option 6 (index 5) also keeps the crosshair hidden. Like every sights branch, it leaves
		// exactly one of the six sights renderers enabled.
		crosshairobj.SetActive(false);
		GetComponent<AudioSource>().PlayOneShot(equip1);
		main.sightsmaterial[0].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[1].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[2].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[3].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[4].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[5].GetComponent<Renderer>().enabled=false;
		main.sightsmaterial[5].GetComponent<Renderer>().enabled=true;
	}
    
    //main.bottomrailmaterial[0]=modularfsbackup
    //main.bottomrailmaterial[1]=battleaxe
    //main.bottomrailmaterial[2]=yukonsport
    //main.bottomrailmaterial[3]=rival12inch
    //main.bottomrailmaterial[4]=aub12inch
    //main.bottomrailmaterial[5]=missionfirst12inchrail
    //main.bottomrailmaterial[6]=precisionarms12inch
    //main.bottomrailmaterial[7]=precisionarmsreinforcedrail
    //main.bottomrailmaterial[8]=scrpc12keymod
    //main.bottomrailmaterial[9]=rivalshortriflerail
    //main.bottomrailmaterial[10]=rivalshortriflerailsilencer
    //main.bottomrailmaterial[11]=rivalshortriflerailvariable
    //main.bottomrailmaterial[12]=aubshortriflerail
    //main.bottomrailmaterial[13]=aubshortriflesilencer
    //main.bottomrailmaterial[14]=aubshortrifleheavy
    //main.bottomrailmaterial[15]=missionfirstgripmount
    //main.bottomrailmaterial[16]=missionfirstgripsilencer
    //main.bottomrailmaterial[17]=missionfirstgripheavy
    //main.bottomrailmaterial[18]=precisionarmsgripmount
    //main.bottomrailmaterial[19]=precisionarmsgripsilencer
    //main.bottomrailmaterial[20]=precisionarmsgripheavy
    //main.bottomrailmaterial[21]=scrpceshortmount
    //main.bottomrailmaterial[22]=scrpceshortsilencer
    //main.bottomrailmaterial[23]=scrpceshortheavy
    //main.bottomrailmaterial[24]=missionfirstlonggrip
    //main.bottomrailmaterial[25]=precisionarmslonggrip
    //main.bottomrailmaterial[26]=scrpcelonggrip
    else if(piece==bottomrail&&val==0) //main.bottomrailmaterial[0]
	{
		// Bottom rail option: the loop hides every bottom rail renderer, using the array's own
		// Length, then shows the option in the variant that fits the enabled handguard. For
		// options 0 to 3, nothing is shown if no matching handguard is enabled. Options 4 to 6
		// fall back to an else variant.
		GetComponent<AudioSource>().PlayOneShot(equip2);
		for(int iu=0;iu<main.bottomrailmaterial.Length;iu++)
		{	
		main.bottomrailmaterial[iu].GetComponent<Renderer>().enabled=false;	
		}
		// Option 0 uses index 0 for handguard 0, index 1 for handguard 1 or 2, and index 2 for
		// handguard 3.
		if(main.handguardmaterial[0].GetComponent<Renderer>().enabled)
		main.bottomrailmaterial[0].GetComponent<Renderer>().enabled=true;	
		else if(main.handguardmaterial[1].GetComponent<Renderer>().enabled||main.handguardmaterial[2].GetComponent<Renderer>().enabled)
		main.bottomrailmaterial[1].GetComponent<Renderer>().enabled=true;	
		else if(main.handguardmaterial[3].GetComponent<Renderer>().enabled)
		main.bottomrailmaterial[2].GetComponent<Renderer>().enabled=true;	
	}
	else if(piece==bottomrail&&val==1) //main.bottomrailmaterial[1]
	{
		GetComponent<AudioSource>().PlayOneShot(equip2);
		for(int iu=0;iu<main.bottomrailmaterial.Length;iu++)
		{	
		main.bottomrailmaterial[iu].GetComponent<Renderer>().enabled=false;	
		}
		// Option 1 uses index 3 for handguards 0–2 and index 4 for handguard 3.
		if(main.handguardmaterial[0].GetComponent<Renderer>().enabled ||main.handguardmaterial[1].GetComponent<Renderer>().enabled ||main.handguardmaterial[2].GetComponent<Renderer>().enabled)
		main.bottomrailmaterial[3].GetComponent<Renderer>().enabled=true;
		else if(main.handguardmaterial[3].GetComponent<Renderer>().enabled)
		main.bottomrailmaterial[4].GetComponent<Renderer>().enabled=true;
	}
	else if(piece==bottomrail&&val==2) //main.bottomrailmaterial[2]
	{
		GetComponent<AudioSource>().PlayOneShot(equip2);
		for(int iu=0;iu<main.bottomrailmaterial.Length;iu++)
		{	
		main.bottomrailmaterial[iu].GetComponent<Renderer>().enabled=false;	
		}
		// Option 2 uses index 5, except with handguard 2, which gets index 6.
		if(main.handguardmaterial[0].GetComponent<Renderer>().enabled ||main.handguardmaterial[1].GetComponent<Renderer>().enabled ||main.handguardmaterial[3].GetComponent<Renderer>().enabled)
		main.bottomrailmaterial[5].GetComponent<Renderer>().enabled=true;
		else if(main.handguardmaterial[2].GetComponent<Renderer>().enabled)
		main.bottomrailmaterial[6].GetComponent<Renderer>().enabled=true;
	}
	else if(piece==bottomrail&&val==3) //main.bottomrailmaterial[3]
	{
		GetComponent<AudioSource>().PlayOneShot(equip2);
		for(int iu=0;iu<main.bottomrailmaterial.Length;iu++)
		{	
		main.bottomrailmaterial[iu].GetComponent<Renderer>().enabled=false;	
		}
		// Option 3 splits the same way as option 2: index 7 normally, index 8 with handguard 2.
		if(main.handguardmaterial[0].GetComponent<Renderer>().enabled ||main.handguardmaterial[1].GetComponent<Renderer>().enabled ||main.handguardmaterial[3].GetComponent<Renderer>().enabled)
		main.bottomrailmaterial[7].GetComponent<Renderer>().enabled=true;
		else if(main.handguardmaterial[2].GetComponent<Renderer>().enabled)
		main.bottomrailmaterial[8].GetComponent<Renderer>().enabled=true;
	}
	else if(piece==bottomrail&&val==4) //main.bottomrailmaterial[4]
	{
		GetComponent<AudioSource>().PlayOneShot(equip2);
		for(int iu=0;iu<main.bottomrailmaterial.Length;iu++)
		{	
		main.bottomrailmaterial[iu].GetComponent<Renderer>().enabled=false;	
		}
		// Option 4 is a set of three objects. Indices 9–11 are used with handguard 0 or 3;
		// otherwise 12–14 are used, including when no handguard is enabled.
		if(main.handguardmaterial[0].GetComponent<Renderer>().enabled||main.handguardmaterial[3].GetComponent<Renderer>().enabled)
		{
			main.bottomrailmaterial[9].GetComponent<Renderer>().enabled=true;
			main.bottomrailmaterial[10].GetComponent<Renderer>().enabled=true;
			main.bottomrailmaterial[11].GetComponent<Renderer>().enabled=true;
		}
		else
		{
			main.bottomrailmaterial[12].GetComponent<Renderer>().enabled=true;
			main.bottomrailmaterial[13].GetComponent<Renderer>().enabled=true;
			main.bottomrailmaterial[14].GetComponent<Renderer>().enabled=true;	
		}
		
	}
	else if(piece==bottomrail&&val==5) //main.bottomrailmaterial[5]
	{
		GetComponent<AudioSource>().PlayOneShot(equip2);
		for(int iu=0;iu<main.bottomrailmaterial.Length;iu++)
		{	
		main.bottomrailmaterial[iu].GetComponent<Renderer>().enabled=false;	
		}
		
		// Option 5 is a set of four objects: indices 19–22 with handguard 2, otherwise 15–18.
		if(main.handguardmaterial[2].GetComponent<Renderer>().enabled)
		{
			main.bottomrailmaterial[19].GetComponent<Renderer>().enabled=true;
			main.bottomrailmaterial[20].GetComponent<Renderer>().enabled=true;
			main.bottomrailmaterial[21].GetComponent<Renderer>().enabled=true;
			main.bottomrailmaterial[22].GetComponent<Renderer>().enabled=true;
			
		}
		else
		{
			main.bottomrailmaterial[15].GetComponent<Renderer>().enabled=true;
			main.bottomrailmaterial[16].GetComponent<Renderer>().enabled=true;
			main.bottomrailmaterial[17].GetComponent<Renderer>().enabled=true;
			main.bottomrailmaterial[18].GetComponent<Renderer>().enabled=true;
		}	
		
	}
	else if(piece==bottomrail&&val==6) //main.bottomrailmaterial[6]
	{
		GetComponent<AudioSource>().PlayOneShot(equip2);
		for(int iu=0;iu<main.bottomrailmaterial.Length;iu++)
		{	
		main.bottomrailmaterial[iu].GetComponent<Renderer>().enabled=false;	
		}
		
		// Option 6 is built from two objects: indices 25 and 26 with handguard 2, otherwise 23 and
		// 24.
		if(main.handguardmaterial[2].GetComponent<Renderer>().enabled)
		{
			main.bottomrailmaterial[25].GetComponent<Renderer>().enabled=true;
			main.bottomrailmaterial[26].GetComponent<Renderer>().enabled=true;
			
		}
		else
		{
			main.bottomrailmaterial[23].GetComponent<Renderer>().enabled=true;
			main.bottomrailmaterial[24].GetComponent<Renderer>().enabled=true;
		}
	}

    //black flash frame=main.handguardmaterial[0]
    //vallero bullpup inspired frame=main.handguardmaterial[1]
    //vallero hunter handguard mk5= main.handguardmaterial[2]
    //vanquish frame=main.handguardmaterial[3]
    else if(piece==handguard&&val==0) //main.handguardmaterial[0]
	{
		// Handguard option: the chosen handguard renderer is shown and the other three are hidden.
		// Then any bottom rail and side rail variants currently shown are swapped for the ones
		// this branch uses. Each swap tests only indices this branch never enables, so the order
		// of the ifs does not change the result. A group with nothing shown stays empty.
		GetComponent<AudioSource>().PlayOneShot(equip5);
		main.handguardmaterial[0].GetComponent<Renderer>().enabled=true;
		main.handguardmaterial[1].GetComponent<Renderer>().enabled=false;
		main.handguardmaterial[2].GetComponent<Renderer>().enabled=false;
		main.handguardmaterial[3].GetComponent<Renderer>().enabled=false;
		
		// For handguard 0, bottom rail option 0 moves to index 0. Example: if index 2 is shown, it
		// becomes index 0.
		if(main.bottomrailmaterial[1].GetComponent<Renderer>().enabled||main.bottomrailmaterial[2].GetComponent<Renderer>().enabled)
		{
		main.bottomrailmaterial[0].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[1].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[2].GetComponent<Renderer>().enabled=false;
		}
		// A shown index 4 is moved back to index 3.
		if(main.bottomrailmaterial[4].GetComponent<Renderer>().enabled)
		{
		main.bottomrailmaterial[3].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[4].GetComponent<Renderer>().enabled=false;	
		}
		if(main.bottomrailmaterial[6].GetComponent<Renderer>().enabled)
		{
		main.bottomrailmaterial[5].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[6].GetComponent<Renderer>().enabled=false;	
		}
		if(main.bottomrailmaterial[8].GetComponent<Renderer>().enabled)
		{
		main.bottomrailmaterial[7].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[8].GetComponent<Renderer>().enabled=false;	
		}
		// Multi-object options are detected by one member only. Index 12 stands for the group
		// 12–14, which is replaced by 9–11.
		if(main.bottomrailmaterial[12].GetComponent<Renderer>().enabled)
		{
		main.bottomrailmaterial[9].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[10].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[11].GetComponent<Renderer>().enabled=true;
		
		
		main.bottomrailmaterial[12].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[13].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[14].GetComponent<Renderer>().enabled=false;	
		}
		// Group 19–22 is detected through index 19 and replaced by 15–18.
		if(main.bottomrailmaterial[19].GetComponent<Renderer>().enabled)
		{
		main.bottomrailmaterial[15].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[16].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[17].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[18].GetComponent<Renderer>().enabled=true;
		
		main.bottomrailmaterial[19].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[20].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[21].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[22].GetComponent<Renderer>().enabled=false;	
		}
		// The pair 25–26 is detected through index 25 and replaced by 23–24.
		if(main.bottomrailmaterial[25].GetComponent<Renderer>().enabled)
		{
		main.bottomrailmaterial[23].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[24].GetComponent<Renderer>().enabled=true;
		
		main.bottomrailmaterial[25].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[26].GetComponent<Renderer>().enabled=false;	
		}
		
		// Side rail swaps for handguard 0: index 7 or 10 becomes 0, index 5, 8 or 11 becomes 1,
		// index 6, 9 or 12 becomes 2, and the pair 13–14 becomes 3–4.
		if(main.siderailmaterial[7].GetComponent<Renderer>().enabled||main.siderailmaterial[10].GetComponent<Renderer>().enabled)
		{
			main.siderailmaterial[0].GetComponent<Renderer>().enabled=true;
			main.siderailmaterial[7].GetComponent<Renderer>().enabled=false;
			main.siderailmaterial[10].GetComponent<Renderer>().enabled=false;
		}
		if(main.siderailmaterial[5].GetComponent<Renderer>().enabled||main.siderailmaterial[8].GetComponent<Renderer>().enabled||main.siderailmaterial[11].GetComponent<Renderer>().enabled)
		{
			main.siderailmaterial[1].GetComponent<Renderer>().enabled=true;
			main.siderailmaterial[5].GetComponent<Renderer>().enabled=false;
			main.siderailmaterial[8].GetComponent<Renderer>().enabled=false;
			main.siderailmaterial[11].GetComponent<Renderer>().enabled=false;
		}
		if(main.siderailmaterial[6].GetComponent<Renderer>().enabled||main.siderailmaterial[9].GetComponent<Renderer>().enabled||main.siderailmaterial[12].GetComponent<Renderer>().enabled)
		{
			main.siderailmaterial[2].GetComponent<Renderer>().enabled=true;
			main.siderailmaterial[6].GetComponent<Renderer>().enabled=false;
			main.siderailmaterial[9].GetComponent<Renderer>().enabled=false;
			main.siderailmaterial[12].GetComponent<Renderer>().enabled=false;			
		}
		// Only index 13 is tested for the 13–14 pair. Index 14 is hidden together with it.
		if(main.siderailmaterial[13].GetComponent<Renderer>().enabled)
		{
			main.siderailmaterial[3].GetComponent<Renderer>().enabled=true;
			main.siderailmaterial[4].GetComponent<Renderer>().enabled=true;
			
			main.siderailmaterial[13].GetComponent<Renderer>().enabled=false;
			main.siderailmaterial[14].GetComponent<Renderer>().enabled=false;
			
		}
	}
	else if(piece==handguard&&val==1) //main.handguardmaterial[1]
	{

		
		// Handguard 1 follows the same pattern. Its bottom rail targets are 1, 3, 5, 7, 12–14,
		// 15–18 and 23–24, and its side rail targets are 0, 5, 6 and 3–4.
		GetComponent<AudioSource>().PlayOneShot(equip5);
		main.handguardmaterial[0].GetComponent<Renderer>().enabled=false;
		main.handguardmaterial[1].GetComponent<Renderer>().enabled=true;
		main.handguardmaterial[2].GetComponent<Renderer>().enabled=false;
		main.handguardmaterial[3].GetComponent<Renderer>().enabled=false;
		
		// A shown index 0 or 2 is moved to index 1.
		if(main.bottomrailmaterial[0].GetComponent<Renderer>().enabled||main.bottomrailmaterial[2].GetComponent<Renderer>().enabled)
		{
		main.bottomrailmaterial[1].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[0].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[2].GetComponent<Renderer>().enabled=false;
		}
		if(main.bottomrailmaterial[4].GetComponent<Renderer>().enabled)
		{
		main.bottomrailmaterial[3].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[4].GetComponent<Renderer>().enabled=false;	
		}
		if(main.bottomrailmaterial[6].GetComponent<Renderer>().enabled)
		{
		main.bottomrailmaterial[5].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[6].GetComponent<Renderer>().enabled=false;	
		}
		if(main.bottomrailmaterial[8].GetComponent<Renderer>().enabled)
		{
		main.bottomrailmaterial[7].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[8].GetComponent<Renderer>().enabled=false;	
		}
		
		// Group 9–11, detected through index 9, becomes 12–14 for this handguard.
		if(main.bottomrailmaterial[9].GetComponent<Renderer>().enabled)
		{
		main.bottomrailmaterial[12].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[13].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[14].GetComponent<Renderer>().enabled=true;
		
		
		main.bottomrailmaterial[9].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[10].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[11].GetComponent<Renderer>().enabled=false;	
		}
		
		
		// As with handguard 0, group 19–22 becomes 15–18.
		if(main.bottomrailmaterial[19].GetComponent<Renderer>().enabled)
		{
		main.bottomrailmaterial[15].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[16].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[17].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[18].GetComponent<Renderer>().enabled=true;
		
		main.bottomrailmaterial[19].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[20].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[21].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[22].GetComponent<Renderer>().enabled=false;	
		}
		if(main.bottomrailmaterial[25].GetComponent<Renderer>().enabled)
		{
		main.bottomrailmaterial[23].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[24].GetComponent<Renderer>().enabled=true;
		
		main.bottomrailmaterial[25].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[26].GetComponent<Renderer>().enabled=false;	
		}
		
		// Index 7 or 10 becomes index 0, the same target as for handguard 0.
		if(main.siderailmaterial[7].GetComponent<Renderer>().enabled||main.siderailmaterial[10].GetComponent<Renderer>().enabled)
		{
			main.siderailmaterial[0].GetComponent<Renderer>().enabled=true;
			main.siderailmaterial[7].GetComponent<Renderer>().enabled=false;
			main.siderailmaterial[10].GetComponent<Renderer>().enabled=false;
		}
		// Index 1, 8 or 11 is replaced by index 5.
		if(main.siderailmaterial[1].GetComponent<Renderer>().enabled||main.siderailmaterial[8].GetComponent<Renderer>().enabled||main.siderailmaterial[11].GetComponent<Renderer>().enabled)
		{
			main.siderailmaterial[5].GetComponent<Renderer>().enabled=true;
			main.siderailmaterial[1].GetComponent<Renderer>().enabled=false;
			main.siderailmaterial[8].GetComponent<Renderer>().enabled=false;
			main.siderailmaterial[11].GetComponent<Renderer>().enabled=false;
		}
		// Index 2, 9 or 12 is replaced by index 6.
		if(main.siderailmaterial[2].GetComponent<Renderer>().enabled||main.siderailmaterial[9].GetComponent<Renderer>().enabled||main.siderailmaterial[12].GetComponent<Renderer>().enabled)
		{
			main.siderailmaterial[6].GetComponent<Renderer>().enabled=true;
			main.siderailmaterial[2].GetComponent<Renderer>().enabled=false;
			main.siderailmaterial[9].GetComponent<Renderer>().enabled=false;
			main.siderailmaterial[12].GetComponent<Renderer>().enabled=false;		
		}
		if(main.siderailmaterial[13].GetComponent<Renderer>().enabled)
		{
			main.siderailmaterial[3].GetComponent<Renderer>().enabled=true;
			main.siderailmaterial[4].GetComponent<Renderer>().enabled=true;
			
			main.siderailmaterial[13].GetComponent<Renderer>().enabled=false;
			main.siderailmaterial[14].GetComponent<Renderer>().enabled=false;
			
		}
	}
	else if(piece==handguard&&val==2) //main.handguardmaterial[2]
	{
		// Handguard 2 moves the dependent groups to these variants: bottom rail 2, 3, 6, 8, 12–14,
		// 19–22 and 25–26, and side rail 7, 8 and 9 and the pair 13–14.
		GetComponent<AudioSource>().PlayOneShot(equip5);
		main.handguardmaterial[0].GetComponent<Renderer>().enabled=false;
		main.handguardmaterial[1].GetComponent<Renderer>().enabled=false;
		main.handguardmaterial[2].GetComponent<Renderer>().enabled=true;
		main.handguardmaterial[3].GetComponent<Renderer>().enabled=false;
		
		// A shown index 0 or 1 becomes index 2.
		if(main.bottomrailmaterial[0].GetComponent<Renderer>().enabled||main.bottomrailmaterial[1].GetComponent<Renderer>().enabled)
		{
		main.bottomrailmaterial[2].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[0].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[1].GetComponent<Renderer>().enabled=false;
		}
		// A shown index 4 is moved back to index 3.
		if(main.bottomrailmaterial[4].GetComponent<Renderer>().enabled)
		{
		main.bottomrailmaterial[3].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[4].GetComponent<Renderer>().enabled=false;	
		}
		// Index 5 becomes 6 here, and below, index 7 becomes 8.
		if(main.bottomrailmaterial[5].GetComponent<Renderer>().enabled)
		{
		main.bottomrailmaterial[6].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[5].GetComponent<Renderer>().enabled=false;	
		}
		if(main.bottomrailmaterial[7].GetComponent<Renderer>().enabled)
		{
		main.bottomrailmaterial[8].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[7].GetComponent<Renderer>().enabled=false;	
		}
		if(main.bottomrailmaterial[9].GetComponent<Renderer>().enabled)
		{
		main.bottomrailmaterial[12].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[13].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[14].GetComponent<Renderer>().enabled=true;
		
		main.bottomrailmaterial[9].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[10].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[11].GetComponent<Renderer>().enabled=false;	
		}
		// Group 15–18, detected through index 15, becomes 19–22.
		if(main.bottomrailmaterial[15].GetComponent<Renderer>().enabled)
		{
		main.bottomrailmaterial[19].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[20].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[21].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[22].GetComponent<Renderer>().enabled=true;
		
		main.bottomrailmaterial[15].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[16].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[17].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[18].GetComponent<Renderer>().enabled=false;	
		}
		
		// The pair 23–24, detected through index 23, becomes 25–26.
		if(main.bottomrailmaterial[23].GetComponent<Renderer>().enabled)
		{
		main.bottomrailmaterial[25].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[26].GetComponent<Renderer>().enabled=true;
		
		main.bottomrailmaterial[23].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[24].GetComponent<Renderer>().enabled=false;	
		}
		
		// Side rail index 0 or 10 becomes 7. Below, index 5, 1 or 11 becomes 8, and index 6, 2 or
		// 12 becomes 9.
		if(main.siderailmaterial[0].GetComponent<Renderer>().enabled||main.siderailmaterial[10].GetComponent<Renderer>().enabled)
		{
			main.siderailmaterial[7].GetComponent<Renderer>().enabled=true;
			main.siderailmaterial[0].GetComponent<Renderer>().enabled=false;
			main.siderailmaterial[10].GetComponent<Renderer>().enabled=false;
		}
		if(main.siderailmaterial[5].GetComponent<Renderer>().enabled||main.siderailmaterial[1].GetComponent<Renderer>().enabled||main.siderailmaterial[11].GetComponent<Renderer>().enabled)
		{
			main.siderailmaterial[8].GetComponent<Renderer>().enabled=true;
			main.siderailmaterial[5].GetComponent<Renderer>().enabled=false;
			main.siderailmaterial[1].GetComponent<Renderer>().enabled=false;
			main.siderailmaterial[11].GetComponent<Renderer>().enabled=false;
		}
		if(main.siderailmaterial[6].GetComponent<Renderer>().enabled||main.siderailmaterial[2].GetComponent<Renderer>().enabled||main.siderailmaterial[12].GetComponent<Renderer>().enabled)
		{
			main.siderailmaterial[9].GetComponent<Renderer>().enabled=true;
			main.siderailmaterial[6].GetComponent<Renderer>().enabled=false;
			main.siderailmaterial[2].GetComponent<Renderer>().enabled=false;
			main.siderailmaterial[12].GetComponent<Renderer>().enabled=false;		
		}
		// The pair 3–4, detected through index 3, becomes 13–14.
		if(main.siderailmaterial[3].GetComponent<Renderer>().enabled)
		{
			main.siderailmaterial[13].GetComponent<Renderer>().enabled=true;
			main.siderailmaterial[14].GetComponent<Renderer>().enabled=true;
			
			main.siderailmaterial[3].GetComponent<Renderer>().enabled=false;
			main.siderailmaterial[4].GetComponent<Renderer>().enabled=false;
			
		}
	}
	else if(piece==handguard&&val==3) //main.handguardmaterial[3]
	{
		// Handguard 3 uses the same bottom rail targets as handguard 1, except that group 12–14
		// becomes 9–11. Its side rail targets are 10, 11 and 12 and the pair 13–14.
		GetComponent<AudioSource>().PlayOneShot(equip5);
		main.handguardmaterial[0].GetComponent<Renderer>().enabled=false;
		main.handguardmaterial[1].GetComponent<Renderer>().enabled=false;
		main.handguardmaterial[2].GetComponent<Renderer>().enabled=false;
		main.handguardmaterial[3].GetComponent<Renderer>().enabled=true;
		
		if(main.bottomrailmaterial[0].GetComponent<Renderer>().enabled||main.bottomrailmaterial[2].GetComponent<Renderer>().enabled)
		{
		main.bottomrailmaterial[1].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[0].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[2].GetComponent<Renderer>().enabled=false;
		}
		if(main.bottomrailmaterial[4].GetComponent<Renderer>().enabled)
		{
		main.bottomrailmaterial[3].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[4].GetComponent<Renderer>().enabled=false;	
		}
		if(main.bottomrailmaterial[6].GetComponent<Renderer>().enabled)
		{
		main.bottomrailmaterial[5].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[6].GetComponent<Renderer>().enabled=false;	
		}
		if(main.bottomrailmaterial[8].GetComponent<Renderer>().enabled)
		{
		main.bottomrailmaterial[7].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[8].GetComponent<Renderer>().enabled=false;	
		}
		// Group 12–14, detected through index 12, becomes 9–11, as with handguard 0.
		if(main.bottomrailmaterial[12].GetComponent<Renderer>().enabled)
		{
		main.bottomrailmaterial[9].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[10].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[11].GetComponent<Renderer>().enabled=true;
		
		main.bottomrailmaterial[12].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[13].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[14].GetComponent<Renderer>().enabled=false;	
		}
		if(main.bottomrailmaterial[19].GetComponent<Renderer>().enabled)
		{
		main.bottomrailmaterial[15].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[16].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[17].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[18].GetComponent<Renderer>().enabled=true;
		
		main.bottomrailmaterial[19].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[20].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[21].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[22].GetComponent<Renderer>().enabled=false;	
		}
		if(main.bottomrailmaterial[25].GetComponent<Renderer>().enabled)
		{
		main.bottomrailmaterial[23].GetComponent<Renderer>().enabled=true;
		main.bottomrailmaterial[24].GetComponent<Renderer>().enabled=true;
		
		main.bottomrailmaterial[25].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[26].GetComponent<Renderer>().enabled=false;	
		}
		
		// Side rail index 7 or 0 becomes 10. Below, index 5, 8 or 1 becomes 11, and index 6, 9 or
		// 2 becomes 12.
		if(main.siderailmaterial[7].GetComponent<Renderer>().enabled||main.siderailmaterial[0].GetComponent<Renderer>().enabled)
		{
			main.siderailmaterial[10].GetComponent<Renderer>().enabled=true;
			main.siderailmaterial[7].GetComponent<Renderer>().enabled=false;
			main.siderailmaterial[0].GetComponent<Renderer>().enabled=false;
		}
		if(main.siderailmaterial[5].GetComponent<Renderer>().enabled||main.siderailmaterial[8].GetComponent<Renderer>().enabled||main.siderailmaterial[1].GetComponent<Renderer>().enabled)
		{
			main.siderailmaterial[11].GetComponent<Renderer>().enabled=true;
			main.siderailmaterial[5].GetComponent<Renderer>().enabled=false;
			main.siderailmaterial[8].GetComponent<Renderer>().enabled=false;
			main.siderailmaterial[1].GetComponent<Renderer>().enabled=false;
		}
		if(main.siderailmaterial[6].GetComponent<Renderer>().enabled||main.siderailmaterial[9].GetComponent<Renderer>().enabled||main.siderailmaterial[2].GetComponent<Renderer>().enabled)
		{
			main.siderailmaterial[12].GetComponent<Renderer>().enabled=true;
			main.siderailmaterial[6].GetComponent<Renderer>().enabled=false;
			main.siderailmaterial[9].GetComponent<Renderer>().enabled=false;
			main.siderailmaterial[2].GetComponent<Renderer>().enabled=false;		
		}
		// The pair 3–4 becomes 13–14, as with handguard 2.
		if(main.siderailmaterial[3].GetComponent<Renderer>().enabled)
		{
			main.siderailmaterial[13].GetComponent<Renderer>().enabled=true;
			main.siderailmaterial[14].GetComponent<Renderer>().enabled=true;
			
			main.siderailmaterial[3].GetComponent<Renderer>().enabled=false;
			main.siderailmaterial[4].GetComponent<Renderer>().enabled=false;
			
		}
	}
    //main.magazinematerial[0]=pmag
    //main.magazinematerial[1]=stanag
    //main.magazinematerial[2]=l85
    //main.magazinematerial[3]=drum
    else if(piece==magazine&&val==0) //main.magazinematerial[0]
	{
		
		// Magazine option val shows exactly that index among the four magazine renderers. No other
		// group is checked or changed.
		GetComponent<AudioSource>().PlayOneShot(equip2);
		main.magazinematerial[0].GetComponent<Renderer>().enabled=true;
		main.magazinematerial[1].GetComponent<Renderer>().enabled=false;
		main.magazinematerial[2].GetComponent<Renderer>().enabled=false;
		main.magazinematerial[3].GetComponent<Renderer>().enabled=false;
	}
	else if(piece==magazine&&val==1) //main.magazinematerial[1]
	{
		
		GetComponent<AudioSource>().PlayOneShot(equip2);
		main.magazinematerial[0].GetComponent<Renderer>().enabled=false;
		main.magazinematerial[1].GetComponent<Renderer>().enabled=true;
		main.magazinematerial[2].GetComponent<Renderer>().enabled=false;
		main.magazinematerial[3].GetComponent<Renderer>().enabled=false;
	}
	else if(piece==magazine&&val==2) //main.magazinematerial[2]
	{
		GetComponent<AudioSource>().PlayOneShot(equip2);
		main.magazinematerial[0].GetComponent<Renderer>().enabled=false;
		main.magazinematerial[1].GetComponent<Renderer>().enabled=false;
		main.magazinematerial[2].GetComponent<Renderer>().enabled=true;
		main.magazinematerial[3].GetComponent<Renderer>().enabled=false;	
	}
	else if(piece==magazine&&val==3) //main.magazinematerial[3]
	{
		GetComponent<AudioSource>().PlayOneShot(equip2);
		main.magazinematerial[0].GetComponent<Renderer>().enabled=false;
		main.magazinematerial[1].GetComponent<Renderer>().enabled=false;
		main.magazinematerial[2].GetComponent<Renderer>().enabled=false;
		main.magazinematerial[3].GetComponent<Renderer>().enabled=true;
	}
    //barrelmaterial[0]=16inchbarrel
    //barrelmaterial[1]=24inchbarrel
    //muzzlematerial[0]=vallero official brake
    //muzzlematerial[1]=silent storm muzzle brake
    //muzzlematerial[2]=scarab muzzle brake
    //muzzlematerial[3]=octane muzzle brake
    //muzzlematerial[4]=c27 muzzle brake
    //muzzlematerial[5]=vallero official flashhide
    //muzzlematerial[6]=silent storm flashhide
    //muzzlematerial[7]=scarab flashhide
    //muzzlematerial[8]=octane flashhide
    //muzzlematerial[9]=c27 flashhide
    else if(piece==barrel&&val==0) //main.barrelmaterial[0]
	{
		
		// Barrel option 0 shows barrel 0, hides barrel 1, and moves any muzzle in the 5–9 range to
		// the matching index in 0–4, so the muzzle type is kept across the barrel change.
		GetComponent<AudioSource>().PlayOneShot(equip4);
		main.barrelmaterial[0].GetComponent<Renderer>().enabled=true;
		main.barrelmaterial[1].GetComponent<Renderer>().enabled=false;
		
			// Example: index 7 shown becomes index 2. These checks read only indices 5–9 and write
			// only 0–4, so their order doesn't matter. With no muzzle shown, none of them fires.
			if(main.muzzlematerial[5].GetComponent<Renderer>().enabled){
			main.muzzlematerial[0].GetComponent<Renderer>().enabled=true;
			main.muzzlematerial[5].GetComponent<Renderer>().enabled=false;
			}
			if(main.muzzlematerial[6].GetComponent<Renderer>().enabled){
			main.muzzlematerial[1].GetComponent<Renderer>().enabled=true;
			main.muzzlematerial[6].GetComponent<Renderer>().enabled=false;
			}
			if(main.muzzlematerial[7].GetComponent<Renderer>().enabled){
			main.muzzlematerial[2].GetComponent<Renderer>().enabled=true;
			main.muzzlematerial[7].GetComponent<Renderer>().enabled=false;
			}
			if(main.muzzlematerial[8].GetComponent<Renderer>().enabled){
			main.muzzlematerial[3].GetComponent<Renderer>().enabled=true;
			main.muzzlematerial[8].GetComponent<Renderer>().enabled=false;
			}
			if(main.muzzlematerial[9].GetComponent<Renderer>().enabled){
			main.muzzlematerial[4].GetComponent<Renderer>().enabled=true;
			main.muzzlematerial[9].GetComponent<Renderer>().enabled=false;
			}
			
	}
	else if(piece==barrel&&val==1) //main.barrelmaterial[1]
	{
		
		// Barrel option 1 does the reverse: a muzzle at index n in 0–4 moves to n+5.
		GetComponent<AudioSource>().PlayOneShot(equip4);
		main.barrelmaterial[0].GetComponent<Renderer>().enabled=false;
		main.barrelmaterial[1].GetComponent<Renderer>().enabled=true;
		
			// Example: index 0 becomes index 5.
			if(main.muzzlematerial[0].GetComponent<Renderer>().enabled){
			main.muzzlematerial[5].GetComponent<Renderer>().enabled=true;
			main.muzzlematerial[0].GetComponent<Renderer>().enabled=false;
			}
			if(main.muzzlematerial[1].GetComponent<Renderer>().enabled){
			main.muzzlematerial[6].GetComponent<Renderer>().enabled=true;
			main.muzzlematerial[1].GetComponent<Renderer>().enabled=false;
			}
			if(main.muzzlematerial[2].GetComponent<Renderer>().enabled){
			main.muzzlematerial[7].GetComponent<Renderer>().enabled=true;
			main.muzzlematerial[2].GetComponent<Renderer>().enabled=false;
			}
			if(main.muzzlematerial[3].GetComponent<Renderer>().enabled){
			main.muzzlematerial[8].GetComponent<Renderer>().enabled=true;
			main.muzzlematerial[3].GetComponent<Renderer>().enabled=false;
			}
			if(main.muzzlematerial[4].GetComponent<Renderer>().enabled){
			main.muzzlematerial[9].GetComponent<Renderer>().enabled=true;
			main.muzzlematerial[4].GetComponent<Renderer>().enabled=false;
			}
	}
    //fullsight=main.toprailmaterial[0]
    //ambi=main.toprailmaterial[1]
    //precisionarms=main.toprailmaterial[2]
    else if(piece==toprail&&val==0) //main.toprailmaterial[0]
	{
		// Top rail option val shows exactly that index among the three top rail renderers.
		GetComponent<AudioSource>().PlayOneShot(equip1);
		main.toprailmaterial[0].GetComponent<Renderer>().enabled=true;
		main.toprailmaterial[1].GetComponent<Renderer>().enabled=false;
		main.toprailmaterial[2].GetComponent<Renderer>().enabled=false;
	}
	else if(piece==toprail&&val==1) //main.toprailmaterial[1]
	{
		GetComponent<AudioSource>().PlayOneShot(equip1);
		main.toprailmaterial[0].GetComponent<Renderer>().enabled=false;
		main.toprailmaterial[1].GetComponent<Renderer>().enabled=true;
		main.toprailmaterial[2].GetComponent<Renderer>().enabled=false;
	}
	else if(piece==toprail&&val==2) //main.toprailmaterial[2]
	{
		GetComponent<AudioSource>().PlayOneShot(equip1);
		main.toprailmaterial[0].GetComponent<Renderer>().enabled=false;
		main.toprailmaterial[1].GetComponent<Renderer>().enabled=false;
		main.toprailmaterial[2].GetComponent<Renderer>().enabled=true;
	}
//handguardmaterial[0]=black flash frame
//handguardmaterial[1]=vallero bullpup inspired frame
//handguardmaterial[2]=vallero hunter handguard mk5
//handguardmaterial[3]=vanquish frame
//details on the siderails are below the handguards

//main.siderailmaterial[7] =yukon12inchside 
//main.siderailmaterial[10]=modules
//siderailmaterial[0]=scrpcsidemodule
//######################
//main.siderailmaterial[5]=rivalside6inch
//main.siderailmaterial[8]=silencerrivalside6
//main.siderailmaterial[11]=variablerivalside6
//siderailmaterial[1]=rivalside10inches
//##########################
//main.siderailmaterial[6]=aubside3inch
//main.siderailmaterial[9]=aubsilencerside3
//main.siderailmaterial[12]=aubvariableside3
//siderailmaterial[2]=aubside5inches
//############################
//main.siderailmaterial[13]=missionfirstside10inches
//siderailmaterial[14]=precisionarmsside10inches
//main.siderailmaterial[3]=precisionarmsside8inches
//siderailmaterial[4]=scrpcside8inches
    else if(piece==siderail&&val==0) //main.siderailmaterial[0]
	{
		// Side rail option: all fifteen side rail renderers are hidden, then the variant for the
		// enabled handguard is shown. For options 0–2, nothing appears if no handguard is enabled.
		GetComponent<AudioSource>().PlayOneShot(equip1);
		main.siderailmaterial[0].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[1].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[2].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[3].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[4].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[5].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[6].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[7].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[8].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[9].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[10].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[11].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[12].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[13].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[14].GetComponent<Renderer>().enabled=false;
		
		// Option 0 shares index 0 between handguards 0 and 1. Handguard 2 gets index 7 and
		// handguard 3 gets index 10.
		if(main.handguardmaterial[0].GetComponent<Renderer>().enabled||main.handguardmaterial[1].GetComponent<Renderer>().enabled) //main.siderailmaterial[0] or main.siderailmaterial[7] or main.siderailmaterial[10]
		{
		main.siderailmaterial[0].GetComponent<Renderer>().enabled=true;
		}else if(main.handguardmaterial[2].GetComponent<Renderer>().enabled){
		main.siderailmaterial[7].GetComponent<Renderer>().enabled=true;	
		}else if(main.handguardmaterial[3].GetComponent<Renderer>().enabled){
		main.siderailmaterial[10].GetComponent<Renderer>().enabled=true;
		}
	}
	else if(piece==siderail&&val==1) //main.siderailmaterial[1]
	{
		GetComponent<AudioSource>().PlayOneShot(equip1);
		main.siderailmaterial[0].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[1].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[2].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[3].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[4].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[5].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[6].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[7].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[8].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[9].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[10].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[11].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[12].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[13].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[14].GetComponent<Renderer>().enabled=false;
		
		
		// Option 1 has a variant per handguard: indices 1, 5, 8 and 11 for handguards 0–3.
		if(main.handguardmaterial[0].GetComponent<Renderer>().enabled)
		{
		main.siderailmaterial[1].GetComponent<Renderer>().enabled=true;
		}else if(main.handguardmaterial[1].GetComponent<Renderer>().enabled)
		{
		main.siderailmaterial[5].GetComponent<Renderer>().enabled=true;	
		}else if(main.handguardmaterial[2].GetComponent<Renderer>().enabled)
		{
		main.siderailmaterial[8].GetComponent<Renderer>().enabled=true;
		}else if(main.handguardmaterial[3].GetComponent<Renderer>().enabled)
		{
		main.siderailmaterial[11].GetComponent<Renderer>().enabled=true;
		}
	}
	else if(piece==siderail&&val==2) //main.siderailmaterial[2]
	{
		
		GetComponent<AudioSource>().PlayOneShot(equip1);
		main.siderailmaterial[0].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[1].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[2].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[3].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[4].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[5].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[6].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[7].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[8].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[9].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[10].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[11].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[12].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[13].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[14].GetComponent<Renderer>().enabled=false;
		
		// Option 2 maps handguards 0–3 to indices 2, 6, 9 and 12.
		if(main.handguardmaterial[0].GetComponent<Renderer>().enabled)
		{
		main.siderailmaterial[2].GetComponent<Renderer>().enabled=true;
		}else if(main.handguardmaterial[1].GetComponent<Renderer>().enabled)
		{
		main.siderailmaterial[6].GetComponent<Renderer>().enabled=true;	
		}else if(main.handguardmaterial[2].GetComponent<Renderer>().enabled)
		{
		main.siderailmaterial[9].GetComponent<Renderer>().enabled=true;
		}else if(main.handguardmaterial[3].GetComponent<Renderer>().enabled)
		{
		main.siderailmaterial[12].GetComponent<Renderer>().enabled=true;
		}
	}
	else if(piece==siderail&&val==3) //main.siderailmaterial[3]
	{
		GetComponent<AudioSource>().PlayOneShot(equip1);
		main.siderailmaterial[0].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[1].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[2].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[3].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[4].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[5].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[6].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[7].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[8].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[9].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[10].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[11].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[12].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[13].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[14].GetComponent<Renderer>().enabled=false;
		
		// Option 3 is a pair of objects: 13–14 with handguard 3, otherwise 3–4, including when no
		// handguard is enabled.
		if(main.handguardmaterial[3].GetComponent<Renderer>().enabled)
		{
			main.siderailmaterial[13].GetComponent<Renderer>().enabled=true;
			main.siderailmaterial[14].GetComponent<Renderer>().enabled=true;	
		}else
		{
			main.siderailmaterial[3].GetComponent<Renderer>().enabled=true;
			main.siderailmaterial[4].GetComponent<Renderer>().enabled=true;
		}	
	}
    }
    /// <summary>
    /// Hides every variant of the current group, but only for the top rail, bottom rail or side
    /// rail. For any other piece it just plays the remove clip. Once a group is emptied this way,
    /// handguard changes in changingpart find nothing to swap and leave it empty.
    /// </summary>
    public override void removingpart()
    {
		GetComponent<AudioSource>().PlayOneShot(remove);
        
		if(piece==toprail)
		{
		main.toprailmaterial[0].GetComponent<Renderer>().enabled=false;
		main.toprailmaterial[1].GetComponent<Renderer>().enabled=false;
		main.toprailmaterial[2].GetComponent<Renderer>().enabled=false;
		}
		else if(piece==bottomrail)
		{
		main.bottomrailmaterial[0].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[1].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[2].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[3].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[4].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[5].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[6].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[7].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[8].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[9].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[10].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[11].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[12].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[13].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[14].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[15].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[16].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[17].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[18].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[19].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[20].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[21].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[22].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[23].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[24].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[25].GetComponent<Renderer>().enabled=false;
		main.bottomrailmaterial[26].GetComponent<Renderer>().enabled=false;
		}
		else if(piece==siderail)
		{
        
		main.siderailmaterial[0].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[1].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[2].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[3].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[4].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[5].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[6].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[7].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[8].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[9].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[10].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[11].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[12].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[13].GetComponent<Renderer>().enabled=false;
		main.siderailmaterial[14].GetComponent<Renderer>().enabled=false;
		}
		
    }
	
	/// <summary>
	/// Puts texture i from main's texture arrays on every renderer of the current group, hidden
	/// variants included, and records i in that group's save field for gunsave. Different variants
	/// draw from different arrays, so i must be a valid index in every array the group uses.
	/// </summary>
	public override void guntexture(int i){

//for those using the preset model colors and textures
			if(piece==body){
				// All four body renderers read acr3textures, and bodysave keeps i.
				main.bodymaterial[0].GetComponent<Renderer>().material.mainTexture=main.acr3textures[i];
				main.bodymaterial[1].GetComponent<Renderer>().material.mainTexture=main.acr3textures[i];	
				main.bodymaterial[2].GetComponent<Renderer>().material.mainTexture=main.acr3textures[i];	
				main.bodymaterial[3].GetComponent<Renderer>().material.mainTexture=main.acr3textures[i];	
				main.bodysave=i;
			}
			else  if(piece==muzzle){
				// Muzzle indices 0 and 5 read acr1textures, 1–3 and 6–8 read muzzletextures, and 4
				// and 9 read silencertextures. As a result, the variant at index n and the one at
				// n+5 get the same texture.
				main.muzzlematerial[0].GetComponent<Renderer>().material.mainTexture=main.acr1textures[i];			
				main.muzzlematerial[1].GetComponent<Renderer>().material.mainTexture=main.muzzletextures[i];	
				main.muzzlematerial[2].GetComponent<Renderer>().material.mainTexture=main.muzzletextures[i];	
				main.muzzlematerial[3].GetComponent<Renderer>().material.mainTexture=main.muzzletextures[i];	
				main.muzzlematerial[4].GetComponent<Renderer>().material.mainTexture=main.silencertextures[i];
				main.muzzlematerial[5].GetComponent<Renderer>().material.mainTexture=main.acr1textures[i];			
				main.muzzlematerial[6].GetComponent<Renderer>().material.mainTexture=main.muzzletextures[i];	
				main.muzzlematerial[7].GetComponent<Renderer>().material.mainTexture=main.muzzletextures[i];	
				main.muzzlematerial[8].GetComponent<Renderer>().material.mainTexture=main.muzzletextures[i];	
				main.muzzlematerial[9].GetComponent<Renderer>().material.mainTexture=main.silencertextures[i];
				main.muzzlesave=i;
			}
			else  if(piece==sights){
				// Sights index 0 reads acr1textures, indices 1–4 read sightstextures, and index 5
				// reads thermaltextures.
				main.sightsmaterial[0].GetComponent<Renderer>().material.mainTexture=main.acr1textures[i];
				main.sightsmaterial[1].GetComponent<Renderer>().material.mainTexture=main.sightstextures[i];	
				main.sightsmaterial[2].GetComponent<Renderer>().material.mainTexture=main.sightstextures[i];	
				main.sightsmaterial[3].GetComponent<Renderer>().material.mainTexture=main.sightstextures[i];	
				main.sightsmaterial[4].GetComponent<Renderer>().material.mainTexture=main.sightstextures[i];	
				main.sightsmaterial[5].GetComponent<Renderer>().material.mainTexture=main.thermaltextures[i];
				main.sightssave=i;
			}
			else  if(piece==magazine){
				// Magazine index 0 reads acr1textures, and indices 1–3 read magazinetextures.
				main.magazinematerial[0].GetComponent<Renderer>().material.mainTexture=main.acr1textures[i];
				main.magazinematerial[1].GetComponent<Renderer>().material.mainTexture=main.magazinetextures[i];	
				main.magazinematerial[2].GetComponent<Renderer>().material.mainTexture=main.magazinetextures[i];	
				main.magazinematerial[3].GetComponent<Renderer>().material.mainTexture=main.magazinetextures[i];	
				main.magazinesave=i;
			}
			else  if(piece==bottomrail){
				// Bottom rail indices 0–2 read handgriptextures, 9–14 read arx2textures, and 3–8
				// and 15–26 read bottomrailtextures.
				main.bottomrailmaterial[0].GetComponent<Renderer>().material.mainTexture=main.handgriptextures[i];
				main.bottomrailmaterial[1].GetComponent<Renderer>().material.mainTexture=main.handgriptextures[i];			
				main.bottomrailmaterial[2].GetComponent<Renderer>().material.mainTexture=main.handgriptextures[i];	
				main.bottomrailmaterial[3].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];	
				main.bottomrailmaterial[4].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];	
				main.bottomrailmaterial[5].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];	
				main.bottomrailmaterial[6].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];	
				main.bottomrailmaterial[7].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];	
				main.bottomrailmaterial[8].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];	
				main.bottomrailmaterial[9].GetComponent<Renderer>().material.mainTexture=main.arx2textures[i];
				main.bottomrailmaterial[10].GetComponent<Renderer>().material.mainTexture=main.arx2textures[i];			
				main.bottomrailmaterial[11].GetComponent<Renderer>().material.mainTexture=main.arx2textures[i];	
				main.bottomrailmaterial[12].GetComponent<Renderer>().material.mainTexture=main.arx2textures[i];	
				main.bottomrailmaterial[13].GetComponent<Renderer>().material.mainTexture=main.arx2textures[i];	
				main.bottomrailmaterial[14].GetComponent<Renderer>().material.mainTexture=main.arx2textures[i];
                main.bottomrailmaterial[15].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];			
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
				main.bottomrailmaterial[26].GetComponent<Renderer>().material.mainTexture=main.bottomrailtextures[i];	
				main.bottomrailsave=i;
			}
			else   if(piece==handguard){
				// Handguard 0 reads acr1textures, handguards 1 and 2 read acr2textures, and
				// handguard 3 reads acr3textures.
				main.handguardmaterial[0].GetComponent<Renderer>().material.mainTexture=main.acr1textures[i];
				main.handguardmaterial[1].GetComponent<Renderer>().material.mainTexture=main.acr2textures[i];			
				main.handguardmaterial[2].GetComponent<Renderer>().material.mainTexture=main.acr2textures[i];	
				main.handguardmaterial[3].GetComponent<Renderer>().material.mainTexture=main.acr3textures[i];
				main.handguardsave=i;
			}
			else   if(piece==siderail){
				// The side rail and top rail renderers all read topsiderailtextures, so the same i
				// gives both groups the same texture.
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
				main.siderailmaterial[12].GetComponent<Renderer>().material.mainTexture=main.topsiderailtextures[i];	
				main.siderailmaterial[13].GetComponent<Renderer>().material.mainTexture=main.topsiderailtextures[i];	
				main.siderailmaterial[14].GetComponent<Renderer>().material.mainTexture=main.topsiderailtextures[i];
				main.siderailsave=i;
			}
			else   if(piece==toprail){
				main.toprailmaterial[0].GetComponent<Renderer>().material.mainTexture=main.topsiderailtextures[i];
				main.toprailmaterial[1].GetComponent<Renderer>().material.mainTexture=main.topsiderailtextures[i];			
				main.toprailmaterial[2].GetComponent<Renderer>().material.mainTexture=main.topsiderailtextures[i];
				main.toprailsave=i;
			}
			else   if(piece==barrel){
				// Both barrels read acr1textures.
				main.barrelmaterial[0].GetComponent<Renderer>().material.mainTexture=main.acr1textures[i];
				main.barrelmaterial[1].GetComponent<Renderer>().material.mainTexture=main.acr1textures[i];
				main.barrelsave=i;
			}
	}
	
	/// <summary>
	/// Persists the build to PlayerPrefs and then calls register.ins.loadlevel(2). It writes the
	/// texture indices and the style and color numbers, then a string of 0/1 flags per group giving
	/// each renderer's enabled state in array order. After that come each group's color and the gun
	/// name. The flag strings are built up in main's saving fields, one character per index.
	/// </summary>
	public override void gunsave(){
	
			// Empties these accumulators so the loop below builds each string from scratch.
			main.savingmuzzle="";
			main.savingbuttstock="";
			main.savinghandguard="";
			main.savingmagazine="";
			main.savingbottomrail="";
			main.savingsights="";
			main.savingsiderail="";
			main.savingtoprail="";
			main.savingbarrel="";
			
		// One pass over index ui covers all groups at once. Each group adds a character only while
		// ui is below its Length, so arrays of up to 37 entries are recorded in full. Example: a
		// top rail with index 2 shown yields "001".
		for(int ui=0;ui<37;ui++){
			// Stores the indices recorded by guntexture, plus style and colornumber, under fixed
			// integer keys. None of these values depend on ui.
			if(ui<5){
			    PlayerPrefs.SetInt("muzzlematerial",main.muzzlesave);
				PlayerPrefs.SetInt("bodymaterial",main.bodysave);	
				PlayerPrefs.SetInt("buttstockmaterial",main.buttstocksave);
				PlayerPrefs.SetInt("handguardmaterial",main.handguardsave);	
				PlayerPrefs.SetInt("magazinematerial",main.magazinesave);	
				PlayerPrefs.SetInt("bottomrailmaterial",main.bottomrailsave);	
				PlayerPrefs.SetInt("sightsmaterial",main.sightssave);	
				PlayerPrefs.SetInt("siderailmaterial",main.siderailsave);	
				PlayerPrefs.SetInt("toprailmaterial",main.toprailsave);	
				PlayerPrefs.SetInt("barrelmaterial",main.barrelsave);	
				PlayerPrefs.SetInt("gripmaterial",main.gripsave);
                PlayerPrefs.SetInt("style",style);
                PlayerPrefs.SetInt("color",colornumber);
			}
			// Body and muzzle entries are read without a null check, so every element of those two
			// arrays must be assigned.
			if(ui<main.bodymaterial.Length)
			{
				if(main.bodymaterial[ui].GetComponent<Renderer>().enabled){
				//1 is on
				main.savenumber=1;
				main.savingbody=""+main.savingbody+main.savenumber;
				}else{
				//0 is off
				main.savenumber=0;
				main.savingbody=""+main.savingbody+main.savenumber;
				}
			}
			if(ui<main.muzzlematerial.Length)
			{
				if(main.muzzlematerial[ui].GetComponent<Renderer>().enabled){
				//1 is on
				main.savenumber=1;
				main.savingmuzzle=""+main.savingmuzzle+main.savenumber;
				}else{
				//0 is off
				main.savenumber=0;
				main.savingmuzzle=""+main.savingmuzzle+main.savenumber;
				}
			}
			if(ui<main.buttstockmaterial.Length)
			{
				// From the buttstock group onward, a null array entry is recorded as 0 instead of
				// being read.
				if(main.buttstockmaterial[ui]!=null&&main.buttstockmaterial[ui].GetComponent<Renderer>().enabled){
				//1 is on
				main.savenumber=1;
				main.savingbuttstock=""+main.savingbuttstock+main.savenumber;
				}else{
				//0 is off
				main.savenumber=0;
				main.savingbuttstock=""+main.savingbuttstock+main.savenumber;
				}
			}
			if(ui<main.handguardmaterial.Length)
			{
				if(main.handguardmaterial[ui]!=null&&main.handguardmaterial[ui].GetComponent<Renderer>().enabled){
				//1 is on
				main.savenumber=1;
				main.savinghandguard=""+main.savinghandguard+main.savenumber;
				}else{
				//0 is off
				main.savenumber=0;
				main.savinghandguard=""+main.savinghandguard+main.savenumber;
				}
			}
			if(ui<main.magazinematerial.Length)
			{
				if(main.magazinematerial[ui]!=null&&main.magazinematerial[ui].GetComponent<Renderer>().enabled){
				//1 is on
				main.savenumber=1;
				main.savingmagazine=""+main.savingmagazine+main.savenumber;
				}else{
				//0 is off
				main.savenumber=0;
				main.savingmagazine=""+main.savingmagazine+main.savenumber;
				}
			}
			if(ui<main.bottomrailmaterial.Length)
			{
				if(main.bottomrailmaterial[ui]!=null&&main.bottomrailmaterial[ui].GetComponent<Renderer>().enabled){
				//1 is on
				main.savenumber=1;
				main.savingbottomrail=""+main.savingbottomrail+main.savenumber;
				}else{
				//0 is off
				main.savenumber=0;
				main.savingbottomrail=""+main.savingbottomrail+main.savenumber;
				}
			}
			if(ui<main.sightsmaterial.Length)
			{
				if(main.sightsmaterial[ui]!=null&&main.sightsmaterial[ui].GetComponent<Renderer>().enabled){
				//1 is on
				main.savenumber=1;
				main.savingsights=""+main.savingsights+main.savenumber;
				}else{
				//0 is off
				main.savenumber=0;
				main.savingsights=""+main.savingsights+main.savenumber;
				}
			}
			// Example: a side rail with the pair 3–4 shown gives the 15-character string
			// 000110000000000.
			if(ui<main.siderailmaterial.Length)
			{
				if(main.siderailmaterial[ui]!=null&&main.siderailmaterial[ui].GetComponent<Renderer>().enabled){
				//1 is on
				main.savenumber=1;
				main.savingsiderail=""+main.savingsiderail+main.savenumber;
				}else{
				//0 is off
				main.savenumber=0;
				main.savingsiderail=""+main.savingsiderail+main.savenumber;
				}
			}
			if(ui<main.toprailmaterial.Length)
			{
				if(main.toprailmaterial[ui]!=null&&main.toprailmaterial[ui].GetComponent<Renderer>().enabled){
				//1 is on
				main.savenumber=1;
				main.savingtoprail=""+main.savingtoprail+main.savenumber;
				}else{
				//0 is off
				main.savenumber=0;
				main.savingtoprail=""+main.savingtoprail+main.savenumber;
				}
			}
			if(ui<main.barrelmaterial.Length)
			{
				if(main.barrelmaterial[ui]!=null&&main.barrelmaterial[ui].GetComponent<Renderer>().enabled){
				//1 is on
				main.savenumber=1;
				main.savingbarrel=""+main.savingbarrel+main.savenumber;
				}else{
				//0 is off
				main.savenumber=0;
				main.savingbarrel=""+main.savingbarrel+main.savenumber;
				}
			}
		}
		// Each flag string is stored under the group name followed by "materialon".
		PlayerPrefs.SetString("bodymaterialon",main.savingbody);	
		PlayerPrefs.SetString("muzzlematerialon",main.savingmuzzle);	
		PlayerPrefs.SetString("buttstockmaterialon",main.savingbuttstock);	
		PlayerPrefs.SetString("handguardmaterialon",main.savinghandguard);	
		PlayerPrefs.SetString("magazinematerialon",main.savingmagazine);	
		PlayerPrefs.SetString("bottomrailmaterialon",main.savingbottomrail);	
		PlayerPrefs.SetString("sightsmaterialon",main.savingsights);	
		PlayerPrefs.SetString("siderailmaterialon",main.savingsiderail);	
		PlayerPrefs.SetString("toprailmaterialon",main.savingtoprail);	
		PlayerPrefs.SetString("barrelmaterialon",main.savingbarrel);	
		// Each group's color is read from its index 0 renderer. changecolor and changecolors set
		// every renderer of a group to one color, so the first renderer stands for the group.
		savecolor("body",main.bodymaterial[0].GetComponent<Renderer>().material.color);
		savecolor("muzzle",main.muzzlematerial[0].GetComponent<Renderer>().material.color);
		savecolor("handguard",main.handguardmaterial[0].GetComponent<Renderer>().material.color);
		savecolor("magazine",main.magazinematerial[0].GetComponent<Renderer>().material.color);
		savecolor("bottomrail",main.bottomrailmaterial[0].GetComponent<Renderer>().material.color);
		savecolor("sights",main.sightsmaterial[0].GetComponent<Renderer>().material.color);
		savecolor("siderail",main.siderailmaterial[0].GetComponent<Renderer>().material.color);
		savecolor("toprail",main.toprailmaterial[0].GetComponent<Renderer>().material.color);
		savecolor("barrel",main.barrelmaterial[0].GetComponent<Renderer>().material.color);
		// The gun name is stored under "gunnumber". The level call comes last, after every key has
		// been written.
		PlayerPrefs.SetString("gunnumber",main.gunname);
		register.ins.loadlevel(2);
		
	}
	
}
