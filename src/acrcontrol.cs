/*
 * Lets the user build one modular gun out of parts, by showing and hiding the renderers of each
 * part's variants, recolouring and retexturing them, animating an exploded view, and saving the
 * result. Every action works on the renderer arrays held on main, and most actions pick their
 * target through the inherited piece field. The state these methods share is which renderers are
 * enabled. Rails, the bottom rail and the muzzle choose their variant by checking which handguard
 * or barrel renderer is currently enabled, so swapping a handguard or barrel remaps parts already
 * fitted. gunsave turns the visible set and the chosen texture indices into PlayerPrefs entries
 * and then calls register.ins.loadlevel(2).
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// Overrides the virtual members of buildmain for this model. It relies on inherited fields for the
/// selected piece, the part identities it is compared against (body, muzzle, barrel and so on), the
/// sound clips, the separation transforms, the separation flags and the UI objects. The mapping
/// from a value to a variant index, and the rules that tie parts together, live only in the method
/// bodies below.
/// </summary>
public class acrcontrol : buildmain
{
    /// <summary>
    /// Selects which of the two body renderer sets is active. Only changingpart writes it, when the
    /// body piece is edited. Both colour methods read it: 0 means body indices 0 to 3, and any
    /// other value means indices 4 to 7. As a field it starts at 0 unless the inspector sets it, so
    /// colour goes to the first set until a body change says otherwise.
    /// </summary>
    public int activebody;
    /// <summary>
    /// Coroutine for the exploded view. It only runs when started with StartCoroutine. It moves
    /// every part holder outward, slides the panel and wheel, plays a sound, and then holds a busy
    /// flag for 0.6 seconds. The two flags let it share a gate with unseperate: either call is
    /// ignored while the other animation is still running.
    /// </summary>
    public override IEnumerator seperate()
    {
        // The busy flag is cleared only at the end of either coroutine. While it is set, a second
        // tap is dropped before any tween starts, so overlapping iTween moves on the same holders
        // cannot begin from a half-finished position.
        if (seperateprocess)
        {
            yield break;
        }
        // If the view is already exploded, calling again does nothing. Repeated requests cannot
        // push the holders further out or replay the sound.
        if (seperated)
        {
            yield break;
        }

        // Both flags are set before the first yield. Another call to seperate or unseperate in the
        // same frame therefore sees the new state at once and leaves through one of the guards.
        seperated = true;
        seperateprocess = true;
        // DOTween animates the panel's anchored position to x = 700 over 0.5 seconds. unseperate
        // tweens it back to (0, 0), so the two positions must stay paired if either is changed.
        panelseperator.DOAnchorPos(new Vector2(700f, 0f), 0.5f);
        // The wheel drops 30 local units on y, and the wheel area component is disabled. The wheel
        // cannot be used while the parts are spread out, and unseperate restores both the y
        // position and the enabled state.
        mainwheel.transform.DOLocalMoveY(-30f, 0.5f);
		wheelarea.enabled = false;
        // iTween moves each holder in its parent's local space ("islocal" true) over 0.5 seconds
        // with the easeInOutCirc curve. unseperate sends every holder back to (0, 0, 0), so the
        // assembled pose is each holder's local origin and these numbers are pure offsets from it.
        iTween.MoveTo(handguardsep, iTween.Hash("x", 0f, "y", -0.29f, "z", -0.3f, "time",0.5f, "easetype", "easeInOutCirc", "islocal", true));
        iTween.MoveTo(magazinesep, iTween.Hash("x", 0f, "y", -0.62f, "z", 0f, "time",0.5f, "easetype", "easeInOutCirc", "islocal", true));
        // Barrel and muzzle both move back along z. The muzzle goes to -0.6 against the barrel's
        // -0.4, so it ends 0.2 further out in the same direction.
        iTween.MoveTo(barrelsep, iTween.Hash("x", 0f, "y", 0f, "z", -0.4f, "time",0.5f, "easetype", "easeInOutCirc", "islocal", true));
        iTween.MoveTo(muzzlesep, iTween.Hash("x", 0f, "y", 0f, "z", -0.6f, "time",0.5f, "easetype", "easeInOutCirc", "islocal", true));
        iTween.MoveTo(sightssep, iTween.Hash("x", 0f, "y", 0.36f, "z", 0f, "time",0.5f, "easetype", "easeInOutCirc", "islocal", true));
        iTween.MoveTo(bottomrailsep, iTween.Hash("x", 0f, "y", -0.58f, "z", 0f, "time",0.5f, "easetype", "easeInOutCirc", "islocal", true));
        iTween.MoveTo(toprailsep, iTween.Hash("x", 0f, "y", 0.66f, "z", 0f, "time",0.5f, "easetype", "easeInOutCirc", "islocal", true));
        // The two side holders get mirrored x offsets, +0.5 here and -0.5 on the next line.
        // Changing one without the other breaks the symmetry of the exploded view.
        iTween.MoveTo(siderailsep, iTween.Hash("x", 0.5f, "y", 0f, "z", 0f, "time",0.5f, "easetype", "easeInOutCirc", "islocal", true));
        iTween.MoveTo(sideraillsep, iTween.Hash("x", -0.5f, "y", 0f, "z", 0f, "time",0.5f, "easetype", "easeInOutCirc", "islocal", true));
        iTween.MoveTo(buttstocksep, iTween.Hash("x", 0f, "y", 0f, "z", 0.45f, "time",0.5f, "easetype", "easeInOutCirc", "islocal", true));

        // In this direction the sound plays as the motion starts. unseperate plays its sound only
        // after its wait.
        GetComponent<AudioSource>().PlayOneShot(pinchout);

        // The 0.6-second wait is 0.1 s longer than every 0.5-second tween started above.
        // Everything has landed before the busy flag is released.
        yield return new WaitForSeconds(0.6f);
        // From here either coroutine may run again. Only unseperate will act, because seperated is
        // now true.
        seperateprocess = false;
    }

    /// <summary>
    /// Sets the colour of every renderer of the part named by the string argument. The parameter is
    /// also called piece, so it hides the inherited field, and each test below compares against
    /// string literals. A name that matches nothing changes nothing. Writing through
    /// Renderer.material gives each renderer its own material instance, so the colour is set per
    /// renderer rather than on a shared asset.
    /// </summary>
    public override void changecolors(Color col, string piece)
    {
        // For the body, only the active set is coloured. For example, with activebody 1, indices 4
        // to 7 get the colour and 0 to 3 keep their old one. If the body is switched later, the
        // newly shown set appears in whatever colour it last had.
        if(piece == "body"){
            if(activebody == 0){
                main.bodymaterial[0].GetComponent<Renderer>().material.color = col;
                main.bodymaterial[1].GetComponent<Renderer>().material.color = col;
                main.bodymaterial[2].GetComponent<Renderer>().material.color = col;
                main.bodymaterial[3].GetComponent<Renderer>().material.color = col;
            }else{
                main.bodymaterial[4].GetComponent<Renderer>().material.color = col;
                main.bodymaterial[5].GetComponent<Renderer>().material.color = col;
                main.bodymaterial[6].GetComponent<Renderer>().material.color = col;
                main.bodymaterial[7].GetComponent<Renderer>().material.color = col;
            }
        }
        // All ten muzzle renderers are coloured, both the five used with barrel 0 and the five
        // used with barrel 1. A barrel swap, which moves the muzzle between those groups, keeps
        // its colour.
        if(piece == "muzzle"){
            main.muzzlematerial[0].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[1].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[2].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[3].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[4].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[5].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[6].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[7].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[8].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[9].GetComponent<Renderer>().material.color = col;
        }

        // All eight buttstock variants are coloured, shown or hidden, so the colour carries over
        // when changingpart picks another stock.
        if(piece == "buttstock"){
            main.buttstockmaterial[0].GetComponent<Renderer>().material.color = col;
            main.buttstockmaterial[1].GetComponent<Renderer>().material.color = col;
            main.buttstockmaterial[2].GetComponent<Renderer>().material.color = col;
            main.buttstockmaterial[3].GetComponent<Renderer>().material.color = col;
            main.buttstockmaterial[4].GetComponent<Renderer>().material.color = col;
            main.buttstockmaterial[5].GetComponent<Renderer>().material.color = col;
            main.buttstockmaterial[6].GetComponent<Renderer>().material.color = col;
            main.buttstockmaterial[7].GetComponent<Renderer>().material.color = col;
        }

        // All seven sights renderers are coloured, including index 1, which changingpart shows
        // together with the chosen optic for values 2 to 6.
        if(piece == "sights"){
            main.sightsmaterial[0].GetComponent<Renderer>().material.color = col;
            main.sightsmaterial[1].GetComponent<Renderer>().material.color = col;
            main.sightsmaterial[2].GetComponent<Renderer>().material.color = col;
            main.sightsmaterial[3].GetComponent<Renderer>().material.color = col;
            main.sightsmaterial[4].GetComponent<Renderer>().material.color = col;
            main.sightsmaterial[5].GetComponent<Renderer>().material.color = col;
            main.sightsmaterial[6].GetComponent<Renderer>().material.color = col;
        }

        // All four magazine variants are coloured at once, so choosing another magazine keeps the
        // colour.
        if(piece == "magazine"){
            main.magazinematerial[0].GetComponent<Renderer>().material.color = col;
            main.magazinematerial[1].GetComponent<Renderer>().material.color = col;
            main.magazinematerial[2].GetComponent<Renderer>().material.color = col;
            main.magazinematerial[3].GetComponent<Renderer>().material.color = col;
        }

        // The bottom rail has 28 renderers in variant groups tied to the handguard. Colouring all
        // of them keeps the colour when a handguard change remaps which group is visible.
        if(piece == "bottomrail"){
            main.bottomrailmaterial[0].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[1].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[2].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[3].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[4].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[5].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[6].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[7].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[8].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[9].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[10].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[11].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[12].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[13].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[14].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[15].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[16].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[17].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[18].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[19].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[20].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[21].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[22].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[23].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[24].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[25].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[26].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[27].GetComponent<Renderer>().material.color = col;
        }

        // Each of the four handguards is coloured. Only one is shown at a time, but the others
        // keep this colour for later swaps.
        if(piece == "handguard"){
            main.handguardmaterial[0].GetComponent<Renderer>().material.color = col;
            main.handguardmaterial[1].GetComponent<Renderer>().material.color = col;
            main.handguardmaterial[2].GetComponent<Renderer>().material.color = col;
            main.handguardmaterial[3].GetComponent<Renderer>().material.color = col;
        }

        // All fifteen side rail renderers, three banks of five, one bank per handguard family,
        // take the colour. It therefore survives the bank remap in the handguard branch of
        // changingpart.
        if(piece == "siderail"){
            main.siderailmaterial[0].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[1].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[2].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[3].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[4].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[5].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[6].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[7].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[8].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[9].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[10].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[11].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[12].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[13].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[14].GetComponent<Renderer>().material.color = col;
        }

        // The top rail's three variants, then the barrel's two on the following branch, are
        // coloured the same way.
        if(piece == "toprail"){
            main.toprailmaterial[0].GetComponent<Renderer>().material.color = col;
            main.toprailmaterial[1].GetComponent<Renderer>().material.color = col;
            main.toprailmaterial[2].GetComponent<Renderer>().material.color = col;
        }
        if(piece == "barrel"){
            main.barrelmaterial[0].GetComponent<Renderer>().material.color = col;
            main.barrelmaterial[1].GetComponent<Renderer>().material.color = col;
        }
    }

    /// <summary>
    /// Same colour mapping as changecolors, but the target part comes from the inherited piece
    /// field compared with the part fields using ==. The caller only supplies the colour. If piece
    /// matches none of them, nothing is coloured.
    /// </summary>
    public override void changecolor(Color col){
        // The same activebody rule as in changecolors applies. A value of 0 colours indices 0 to
        // 3, and anything else colours 4 to 7.
        if(piece == body){
            if(activebody == 0){
                main.bodymaterial[0].GetComponent<Renderer>().material.color = col;
                main.bodymaterial[1].GetComponent<Renderer>().material.color = col;
                main.bodymaterial[2].GetComponent<Renderer>().material.color = col;
                main.bodymaterial[3].GetComponent<Renderer>().material.color = col;
            }else{
                main.bodymaterial[4].GetComponent<Renderer>().material.color = col;
                main.bodymaterial[5].GetComponent<Renderer>().material.color = col;
                main.bodymaterial[6].GetComponent<Renderer>().material.color = col;
                main.bodymaterial[7].GetComponent<Renderer>().material.color = col;
            }
        }
        // Both barrel groups of the muzzle are coloured, so the current muzzle keeps its colour
        // when the barrel branch of changingpart moves it from index k to k + 5 or back.
        if(piece == muzzle){
            main.muzzlematerial[0].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[1].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[2].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[3].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[4].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[5].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[6].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[7].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[8].GetComponent<Renderer>().material.color = col;
            main.muzzlematerial[9].GetComponent<Renderer>().material.color = col;
        }

        if(piece == buttstock){
            main.buttstockmaterial[0].GetComponent<Renderer>().material.color = col;
            main.buttstockmaterial[1].GetComponent<Renderer>().material.color = col;
            main.buttstockmaterial[2].GetComponent<Renderer>().material.color = col;
            main.buttstockmaterial[3].GetComponent<Renderer>().material.color = col;
            main.buttstockmaterial[4].GetComponent<Renderer>().material.color = col;
            main.buttstockmaterial[5].GetComponent<Renderer>().material.color = col;
            main.buttstockmaterial[6].GetComponent<Renderer>().material.color = col;
            main.buttstockmaterial[7].GetComponent<Renderer>().material.color = col;
        }

        if(piece == sights){
            main.sightsmaterial[0].GetComponent<Renderer>().material.color = col;
            main.sightsmaterial[1].GetComponent<Renderer>().material.color = col;
            main.sightsmaterial[2].GetComponent<Renderer>().material.color = col;
            main.sightsmaterial[3].GetComponent<Renderer>().material.color = col;
            main.sightsmaterial[4].GetComponent<Renderer>().material.color = col;
            main.sightsmaterial[5].GetComponent<Renderer>().material.color = col;
            main.sightsmaterial[6].GetComponent<Renderer>().material.color = col;
        }

        if(piece == magazine){
            main.magazinematerial[0].GetComponent<Renderer>().material.color = col;
            main.magazinematerial[1].GetComponent<Renderer>().material.color = col;
            main.magazinematerial[2].GetComponent<Renderer>().material.color = col;
            main.magazinematerial[3].GetComponent<Renderer>().material.color = col;
        }

        // All 28 bottom rail entries are coloured, including the groups used only with handguard 3
        // (1, 3, 6, 9, 10 to 12, 20 to 23, 26 and 27). A remap after a handguard change shows an
        // already coloured renderer.
        if(piece == bottomrail){
            main.bottomrailmaterial[0].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[1].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[2].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[3].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[4].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[5].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[6].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[7].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[8].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[9].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[10].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[11].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[12].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[13].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[14].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[15].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[16].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[17].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[18].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[19].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[20].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[21].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[22].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[23].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[24].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[25].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[26].GetComponent<Renderer>().material.color = col;
            main.bottomrailmaterial[27].GetComponent<Renderer>().material.color = col;
        }

        if(piece == handguard){
            main.handguardmaterial[0].GetComponent<Renderer>().material.color = col;
            main.handguardmaterial[1].GetComponent<Renderer>().material.color = col;
            main.handguardmaterial[2].GetComponent<Renderer>().material.color = col;
            main.handguardmaterial[3].GetComponent<Renderer>().material.color = col;
        }
        // All fifteen side rail renderers are coloured. Which bank is visible depends on the
        // handguard, so colouring only the visible bank would lose the colour on the next
        // handguard change.
        if(piece == siderail){
            main.siderailmaterial[0].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[1].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[2].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[3].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[4].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[5].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[6].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[7].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[8].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[9].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[10].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[11].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[12].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[13].GetComponent<Renderer>().material.color = col;
            main.siderailmaterial[14].GetComponent<Renderer>().material.color = col;
        }
        if(piece == toprail){
            main.toprailmaterial[0].GetComponent<Renderer>().material.color = col;
            main.toprailmaterial[1].GetComponent<Renderer>().material.color = col;
            main.toprailmaterial[2].GetComponent<Renderer>().material.color = col;
        }
        // The barrel has two renderers. The shown one decides which muzzle group changingpart
        // uses, and both get the colour.
        if(piece == barrel){
            main.barrelmaterial[0].GetComponent<Renderer>().material.color = col;
            main.barrelmaterial[1].GetComponent<Renderer>().material.color = col;
        }
    }

    /// <summary>
    /// Reverses seperate. It returns the panel, the wheel and every part holder to their assembled
    /// positions, then plays a sound once the motion is done. It shares the busy flag with
    /// seperate, so it is ignored while either animation runs and does nothing if the view is
    /// already assembled.
    /// </summary>
    public override IEnumerator unseperate()
    {
        if (seperateprocess)
        {
            yield break;
        }
        // Calling while assembled is a no-op. This and the guard in seperate make the pair of
        // coroutines toggle-safe.
        if (!seperated)
        {
            yield break;
        }
        // The flags are updated before any tween starts, for the same reason as in seperate: a
        // call in this frame must already see the new state.
        seperated = false;
        seperateprocess = true;
        // Panel and wheel return to the (0, 0) anchor and local y = 0, and the wheel area
        // component is switched back on. This undoes the three changes made by seperate.
        panelseperator.DOAnchorPos(new Vector2(0f, 0f), 0.5f);
        mainwheel.transform.DOLocalMoveY(0f, 0.5f);
		wheelarea.enabled = true;
        // Every holder goes back to its local origin over 0.5 seconds with the same easing. The
        // whole assembled layout depends on the holders resting at (0, 0, 0) under their parents.
        iTween.MoveTo(handguardsep, iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time",0.5f, "easetype", "easeInOutCirc", "islocal", true));
        iTween.MoveTo(magazinesep, iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time",0.5f, "easetype", "easeInOutCirc", "islocal", true));
        iTween.MoveTo(barrelsep, iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time",0.5f, "easetype", "easeInOutCirc", "islocal", true));
        iTween.MoveTo(muzzlesep, iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time",0.5f, "easetype", "easeInOutCirc", "islocal", true));
        iTween.MoveTo(sightssep, iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time",0.5f, "easetype", "easeInOutCirc", "islocal", true));
        iTween.MoveTo(bottomrailsep, iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time",0.5f, "easetype", "easeInOutCirc", "islocal", true));
        iTween.MoveTo(toprailsep, iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time",0.5f, "easetype", "easeInOutCirc", "islocal", true));
        iTween.MoveTo(siderailsep, iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time",0.5f, "easetype", "easeInOutCirc", "islocal", true));
        iTween.MoveTo(sideraillsep, iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time",0.5f, "easetype", "easeInOutCirc", "islocal", true));
        iTween.MoveTo(buttstocksep, iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time",0.5f, "easetype", "easeInOutCirc", "islocal", true));
        // The wait comes before the sound, so the sound marks the end of the reassembly. The 0.6 s
        // again covers the 0.5 s tweens.
        yield return new WaitForSeconds(0.6f);
        GetComponent<AudioSource>().PlayOneShot(pinchin);
        // The busy flag is released only after the wait and the sound, so no new separation can
        // start while the parts are still moving in.
        seperateprocess = false;
    }

    /// <summary>
    /// Applies the variant choice val to the part held in piece. It shows the matching renderers,
    /// hides the rest of that part, and plays that part's sound. Some parts read other parts'
    /// enabled renderers to pick a variant: the muzzle reads the barrel, and the bottom rail and
    /// side rail read the handguard. The handguard and barrel branches remap those dependants in
    /// turn. Outside each branch's handled range nothing but the crosshair changes, except that for
    /// the body activebody is still overwritten.
    /// </summary>
    public override void changingpart(int val)
    {
        // The crosshair is hidden before any branch runs. Only sights values 2, 3 and 4 turn it
        // back on, so editing any other part, or choosing another sight, leaves it hidden.
        crosshairobj.SetActive(false);
        // activebody takes val before it is checked. A body value other than 0 or 1 leaves both
        // sets as they were but still changes which set the colour methods will target: any
        // nonzero value means 4 to 7.
        if (piece == body)
        {
            GetComponent<AudioSource>().PlayOneShot(equip3);
            activebody = val;
            // The two body sets are exclusive. Value 0 shows 0 to 3 and hides 4 to 7, and value 1
            // does the reverse, so exactly one set is visible after either choice.
            if (val == 0)
            {
                main.bodymaterial[0].GetComponent<Renderer>().GetComponent<Renderer>().enabled = true;
                main.bodymaterial[1].GetComponent<Renderer>().GetComponent<Renderer>().enabled = true;
                main.bodymaterial[2].GetComponent<Renderer>().GetComponent<Renderer>().enabled = true;
                main.bodymaterial[3].GetComponent<Renderer>().GetComponent<Renderer>().enabled = true;
                main.bodymaterial[4].GetComponent<Renderer>().GetComponent<Renderer>().enabled = false;
                main.bodymaterial[5].GetComponent<Renderer>().GetComponent<Renderer>().enabled = false;
                main.bodymaterial[6].GetComponent<Renderer>().GetComponent<Renderer>().enabled = false;
                main.bodymaterial[7].GetComponent<Renderer>().GetComponent<Renderer>().enabled = false;
            }
            if (val == 1)
            {
                main.bodymaterial[0].GetComponent<Renderer>().GetComponent<Renderer>().enabled = false;
                main.bodymaterial[1].GetComponent<Renderer>().GetComponent<Renderer>().enabled = false;
                main.bodymaterial[2].GetComponent<Renderer>().GetComponent<Renderer>().enabled = false;
                main.bodymaterial[3].GetComponent<Renderer>().GetComponent<Renderer>().enabled = false;
                main.bodymaterial[4].GetComponent<Renderer>().GetComponent<Renderer>().enabled = true;
                main.bodymaterial[5].GetComponent<Renderer>().GetComponent<Renderer>().enabled = true;
                main.bodymaterial[6].GetComponent<Renderer>().GetComponent<Renderer>().enabled = true;
                main.bodymaterial[7].GetComponent<Renderer>().GetComponent<Renderer>().enabled = true;
            }
        }

        // The ten muzzle renderers form two groups of five, one per barrel. Value v shows index v
        // when barrel 0 is enabled and v + 5 when barrel 1 is. For example, val 3 with barrel 1
        // shown enables index 8. Values outside 0 to 4 change nothing.
        if (piece == muzzle)
        {
            if (val == 0)
            {
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[6].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[7].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[8].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[9].GetComponent<Renderer>().enabled = false;
                // The barrel test runs after all ten muzzles are hidden. If neither barrel
                // renderer is enabled, no muzzle is shown at all, although the sound still plays.
                if (main.barrelmaterial[0].GetComponent<Renderer>().enabled)
                {
                    main.muzzlematerial[0].GetComponent<Renderer>().enabled = true;
                }
                else if (main.barrelmaterial[1].GetComponent<Renderer>().enabled)
                {
                    main.muzzlematerial[5].GetComponent<Renderer>().enabled = true;
                }
            }
            // Same pattern with slot 1: index 1 with barrel 0, index 6 with barrel 1.
            if (val == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[6].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[7].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[8].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[9].GetComponent<Renderer>().enabled = false;
                if (main.barrelmaterial[0].GetComponent<Renderer>().enabled)
                {
                    main.muzzlematerial[1].GetComponent<Renderer>().enabled = true;
                }
                else if (main.barrelmaterial[1].GetComponent<Renderer>().enabled)
                {
                    main.muzzlematerial[6].GetComponent<Renderer>().enabled = true;
                }
            }

            // Slots 2, 3 and 4 follow the same rule below, giving indices 2 or 7, 3 or 8, and 4 or
            // 9.
            if (val == 2)
            {
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[6].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[7].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[8].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[9].GetComponent<Renderer>().enabled = false;
                if (main.barrelmaterial[0].GetComponent<Renderer>().enabled)
                {
                    main.muzzlematerial[2].GetComponent<Renderer>().enabled = true;
                }
                else if (main.barrelmaterial[1].GetComponent<Renderer>().enabled)
                {
                    main.muzzlematerial[7].GetComponent<Renderer>().enabled = true;
                }
            }
            if (val == 3)
            {
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[6].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[7].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[8].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[9].GetComponent<Renderer>().enabled = false;
                if (main.barrelmaterial[0].GetComponent<Renderer>().enabled)
                {
                    main.muzzlematerial[3].GetComponent<Renderer>().enabled = true;
                }
                else if (main.barrelmaterial[1].GetComponent<Renderer>().enabled)
                {
                    main.muzzlematerial[8].GetComponent<Renderer>().enabled = true;
                }
            }
            if (val == 4)
            {
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[6].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[7].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[8].GetComponent<Renderer>().enabled = false;
                main.muzzlematerial[9].GetComponent<Renderer>().enabled = false;
                if (main.barrelmaterial[0].GetComponent<Renderer>().enabled)
                {
                    main.muzzlematerial[4].GetComponent<Renderer>().enabled = true;
                }
                else if (main.barrelmaterial[1].GetComponent<Renderer>().enabled)
                {
                    main.muzzlematerial[9].GetComponent<Renderer>().enabled = true;
                }
            }
        }

        // Sights value 1 shows only index 0. Values 2 to 6 show index 1 together with the index
        // equal to val. For example, val 4 shows 1 and 4. The crosshair is on for 2, 3 and 4 and
        // off for 1, 5 and 6. Value 0 and anything above 6 leave the sights renderers untouched,
        // with the crosshair already hidden by the first line of the method.
        if (piece == sights)
        {
            // All seven are hidden before index 0 is enabled, so any earlier optic, including
            // index 1, disappears.
            if (val == 1)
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
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = true;
            }
            // Index 1 is set true among the hides, and then index 2 is added. These two renderers
            // are the visible result of value 2.
            if (val == 2)
            {
                crosshairobj.SetActive(true);
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = true;
            }
            if (val == 3)
            {
                crosshairobj.SetActive(true);
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = true;
            }
            if (val == 4)
            {
                crosshairobj.SetActive(true);
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[4].GetComponent<Renderer>().enabled = true;
            }
            // Values 5 and 6 show index 1 plus index 5 or 6, like 2 to 4, but they switch the
            // crosshair off instead of on.
            if (val == 5)
            {
                crosshairobj.SetActive(false);
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[5].GetComponent<Renderer>().enabled = true;
            }
            if (val == 6)
            {
                crosshairobj.SetActive(false);
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.sightsmaterial[0].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[1].GetComponent<Renderer>().enabled = true;
                main.sightsmaterial[2].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[3].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[4].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[5].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[6].GetComponent<Renderer>().enabled = false;
                main.sightsmaterial[6].GetComponent<Renderer>().enabled = true;
            }
        }

        // The buttstock has eight exclusive variants. Value v from 0 to 7 shows exactly index v
        // and hides the others, for example val 5 leaves only index 5 on. Other values play no
        // sound and change nothing.
        if (piece == buttstock)
        {
            if (val == 0)
            {
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.buttstockmaterial[0].GetComponent<Renderer>().enabled = true;
                main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[7].GetComponent<Renderer>().enabled = false;
            }
            if (val == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[1].GetComponent<Renderer>().enabled = true;
                main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[7].GetComponent<Renderer>().enabled = false;
            }
            if (val == 2)
            {
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[2].GetComponent<Renderer>().enabled = true;
                main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[7].GetComponent<Renderer>().enabled = false;
            }
            if (val == 3)
            {
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[3].GetComponent<Renderer>().enabled = true;
                main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[7].GetComponent<Renderer>().enabled = false;
            }
            if (val == 4)
            {
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[4].GetComponent<Renderer>().enabled = true;
                main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[7].GetComponent<Renderer>().enabled = false;
            }
            if (val == 5)
            {
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[5].GetComponent<Renderer>().enabled = true;
                main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[7].GetComponent<Renderer>().enabled = false;
            }
            if (val == 6)
            {
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[6].GetComponent<Renderer>().enabled = true;
                main.buttstockmaterial[7].GetComponent<Renderer>().enabled = false;
            }
            if (val == 7)
            {
                GetComponent<AudioSource>().PlayOneShot(equip3);
                main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
                main.buttstockmaterial[7].GetComponent<Renderer>().enabled = true;
            }
        }

        // The bottom rail variant depends on val and on the enabled handguard. Each branch first
        // hides all entries and then picks: 0 gives 1 with handguard 3, else 0; 1 gives 3 or 2; 2
        // gives 4 for handguard 0 or 1, 5 for 2, 6 for 3; 3 gives 7, 8 or 9 the same way; 4 gives
        // 10 to 12 for handguard 0 or 3, else 13 to 15; 5 gives 20 to 23 with handguard 3, else 16
        // to 19; 6 gives 26 and 27, else 24 and 25.
        if (piece == bottomrail)
        {
            if (val == 0)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                // The loop runs to the array's Length rather than a fixed count, so every bottom
                // rail renderer is hidden before one variant is chosen.
                for (int i = 0; i < main.bottomrailmaterial.Length; i++)
                {
                    main.bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
                }
                // Only handguard 3 has its own renderer here. Any other handguard, or none
                // enabled, falls to the else branch and gets the base variant.
                if (main.handguardmaterial[3].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
                }
            }
            if (val == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                for (int i = 0; i < main.bottomrailmaterial.Length; i++)
                {
                    main.bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
                }
                if (main.handguardmaterial[3].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
                }

            }
            if (val == 2)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                for (int i = 0; i < main.bottomrailmaterial.Length; i++)
                {
                    main.bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
                }

                // A three-way choice with no final else. If no handguard renderer is enabled, this
                // value hides everything and shows nothing.
                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[1].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[2].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[3].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
                }
            }
            if (val == 3)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                for (int i = 0; i < main.bottomrailmaterial.Length; i++)
                {
                    main.bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
                }
                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[1].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[2].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[3].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
                }
            }
            if (val == 4)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                for (int i = 0; i < main.bottomrailmaterial.Length; i++)
                {
                    main.bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
                }
                // Handguards 0 and 3 share the 10 to 12 group. Handguard 1, handguard 2 or no
                // handguard at all takes 13 to 15, so this value always shows one group of three.
                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[3].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = true;
                }
            }
            if (val == 5)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                for (int i = 0; i < main.bottomrailmaterial.Length; i++)
                {
                    main.bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
                }
                // The 20 to 23 group of four belongs to handguard 3, and 16 to 19 is used for
                // every other case.
                if (main.handguardmaterial[3].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = true;
                }
            }
            if (val == 6)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                for (int i = 0; i < main.bottomrailmaterial.Length; i++)
                {
                    main.bottomrailmaterial[i].GetComponent<Renderer>().enabled = false;
                }
                // The last pair works the same way: 26 and 27 with handguard 3, otherwise 24 and
                // 25.
                if (main.handguardmaterial[3].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = true;
                }
            }
        }
        // Shows handguard val from 0 to 3 and hides the other three. It then moves any fitted
        // bottom rail and side rail variant to the one that matches the new handguard, following
        // the same table that the bottom rail and side rail branches use. A rail that is not
        // showing stays hidden, so a removed rail is not brought back by a handguard swap.
        if (piece == handguard)
        {
            if (val == 0)
            {
                GetComponent<AudioSource>().PlayOneShot(equip5);
                main.handguardmaterial[0].GetComponent<Renderer>().enabled = true;
                main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
                // Remapping happens after the handguard renderers change. Each check looks at the
                // handguard-specific variant (1, 3, 5 or 6, 8 or 9) and swaps it for the variant
                // handguard 0 uses (0, 2, 4, 7). For example, a bottom rail showing index 6 under
                // handguard 3 becomes index 4.
                if (main.bottomrailmaterial[1].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
                }
                if (main.bottomrailmaterial[3].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
                }
                if (main.bottomrailmaterial[5].GetComponent<Renderer>().enabled|| main.bottomrailmaterial[6].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
                }
                if (main.bottomrailmaterial[8].GetComponent<Renderer>().enabled || main.bottomrailmaterial[9].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
                }
                // Groups are detected by their first index, 13 for 13 to 15, 20 for 20 to 23 and
                // 26 for 26 and 27. The whole group is then swapped, so these multi-part variants
                // are always toggled as a unit.
                if (main.bottomrailmaterial[13].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
                }
                if (main.bottomrailmaterial[20].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
                }
                if (main.bottomrailmaterial[26].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
                }

                // The side rail has three banks of five: 0 to 4 for handguards 0 and 2, 5 to 9 for
                // handguard 1, and 10 to 14 for handguard 3. Slot k of another bank is moved to
                // slot k of bank 0. For example, index 12 becomes index 2.
                if (main.siderailmaterial[10].GetComponent<Renderer>().enabled || main.siderailmaterial[5].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
                }
                if (main.siderailmaterial[11].GetComponent<Renderer>().enabled || main.siderailmaterial[6].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
                }
                if (main.siderailmaterial[12].GetComponent<Renderer>().enabled || main.siderailmaterial[7].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
                }
                // Slot 3 uses two renderers in every bank (3 and 4, 8 and 9, 13 and 14), so both
                // are switched together. The test only needs the first one of each pair.
                if (main.siderailmaterial[13].GetComponent<Renderer>().enabled || main.siderailmaterial[8].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
                }
            }

            // Handguard 1 differs from 0 in two places. The 10 to 12 bottom rail group becomes 13
            // to 15, matching the bottom rail rule that only handguards 0 and 3 use 10 to 12. Side
            // rails move into bank 5 to 9.
            if (val == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(equip5);
                main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[1].GetComponent<Renderer>().enabled = true;
                main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
                if (main.bottomrailmaterial[1].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
                }
                if (main.bottomrailmaterial[3].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
                }
                if (main.bottomrailmaterial[5].GetComponent<Renderer>().enabled || main.bottomrailmaterial[6].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
                }
                if (main.bottomrailmaterial[8].GetComponent<Renderer>().enabled || main.bottomrailmaterial[9].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
                }
                // This remaps in the opposite direction from the handguard 0 branch. A bottom rail
                // showing 10 to 12 is moved to 13 to 15 when handguard 1 is chosen.
                if (main.bottomrailmaterial[10].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
                }
                if (main.bottomrailmaterial[20].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
                }
                if (main.bottomrailmaterial[26].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
                }

                // Side rails from bank 0 or bank 10 move to the same slot in bank 5. For example,
                // index 1 becomes 6, and a slot 3 pair at 3 and 4 becomes 8 and 9.
                if (main.siderailmaterial[10].GetComponent<Renderer>().enabled || main.siderailmaterial[0].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[5].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
                }
                if (main.siderailmaterial[11].GetComponent<Renderer>().enabled || main.siderailmaterial[1].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[6].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
                }
                if (main.siderailmaterial[12].GetComponent<Renderer>().enabled || main.siderailmaterial[2].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[7].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
                }
                if (main.siderailmaterial[13].GetComponent<Renderer>().enabled || main.siderailmaterial[3].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[8].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[9].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
                }
            }

            // Handguard 2 shares side rail bank 0 with handguard 0. It has its own middle bottom
            // rail variants, 5 and 8, and uses 13 to 15 for the value 4 group like handguard 1.
            if (val == 2)
            {
                GetComponent<AudioSource>().PlayOneShot(equip5);
                main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[2].GetComponent<Renderer>().enabled = true;
                main.handguardmaterial[3].GetComponent<Renderer>().enabled = false;
                if (main.bottomrailmaterial[1].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = false;
                }
                if (main.bottomrailmaterial[3].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = false;
                }
                // Either neighbour in the 4, 5, 6 trio, and in the 7, 8, 9 trio two checks down,
                // is replaced by the handguard 2 member, 5 or 8.
                if (main.bottomrailmaterial[4].GetComponent<Renderer>().enabled || main.bottomrailmaterial[6].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = false;
                }
                if (main.bottomrailmaterial[7].GetComponent<Renderer>().enabled || main.bottomrailmaterial[9].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = false;
                }
                if (main.bottomrailmaterial[10].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = false;
                }
                if (main.bottomrailmaterial[20].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = false;
                }
                if (main.bottomrailmaterial[26].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = false;
                }

                // Handguard 2 pulls side rails into bank 0, the same target as handguard 0,
                // because the side rail branch below maps handguards 0 and 2 to the same base.
                if (main.siderailmaterial[10].GetComponent<Renderer>().enabled|| main.siderailmaterial[5].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[10].GetComponent<Renderer>().enabled = false;
                }
                if (main.siderailmaterial[11].GetComponent<Renderer>().enabled || main.siderailmaterial[6].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[11].GetComponent<Renderer>().enabled = false;
                }
                if (main.siderailmaterial[12].GetComponent<Renderer>().enabled || main.siderailmaterial[7].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[12].GetComponent<Renderer>().enabled = false;
                }
                if (main.siderailmaterial[13].GetComponent<Renderer>().enabled || main.siderailmaterial[8].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[13].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[14].GetComponent<Renderer>().enabled = false;
                }
            }
            // Handguard 3 has its own variant of almost every bottom rail group and its own side
            // rail bank 10 to 14. This branch is the reverse of the other three: base variants
            // move to the handguard 3 versions.
            if (val == 3)
            {
                GetComponent<AudioSource>().PlayOneShot(equip5);
                main.handguardmaterial[0].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[1].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[2].GetComponent<Renderer>().enabled = false;
                main.handguardmaterial[3].GetComponent<Renderer>().enabled = true;
                // Index 0 becomes 1 and index 2 becomes 3, the handguard 3 forms of bottom rail
                // values 0 and 1.
                if (main.bottomrailmaterial[0].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[1].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[0].GetComponent<Renderer>().enabled = false;
                }
                if (main.bottomrailmaterial[2].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[3].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[2].GetComponent<Renderer>().enabled = false;
                }
                // This matches the bottomrail branch: with handguard 3, the 4/5/6 and 7/8/9 trios
                // use index 6 and index 9.
                if (main.bottomrailmaterial[4].GetComponent<Renderer>().enabled || main.bottomrailmaterial[5].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[6].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[4].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[5].GetComponent<Renderer>().enabled = false;
                }
                if (main.bottomrailmaterial[7].GetComponent<Renderer>().enabled || main.bottomrailmaterial[8].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[9].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[7].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[8].GetComponent<Renderer>().enabled = false;
                }
                // Handguard 3 shares the 10 to 12 group with handguard 0, so a rail showing 13 to
                // 15 is moved there.
                if (main.bottomrailmaterial[13].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[10].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[11].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[12].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[13].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[14].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[15].GetComponent<Renderer>().enabled = false;
                }
                // The group of four at 16 to 19 is replaced by 20 to 23, and two checks down, 24
                // and 25 are replaced by 26 and 27. These are the handguard 3 forms of bottom rail
                // values 5 and 6.
                if (main.bottomrailmaterial[16].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[20].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[21].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[22].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[23].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[16].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[17].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[18].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[19].GetComponent<Renderer>().enabled = false;
                }
                if (main.bottomrailmaterial[24].GetComponent<Renderer>().enabled)
                {
                    main.bottomrailmaterial[26].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[27].GetComponent<Renderer>().enabled = true;
                    main.bottomrailmaterial[24].GetComponent<Renderer>().enabled = false;
                    main.bottomrailmaterial[25].GetComponent<Renderer>().enabled = false;
                }

                // Slot k of bank 0 or bank 5 moves to slot k of bank 10. For example, index 7
                // becomes 12, and a slot 3 pair at 8 and 9 becomes 13 and 14.
                if (main.siderailmaterial[0].GetComponent<Renderer>().enabled || main.siderailmaterial[5].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[10].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[5].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[0].GetComponent<Renderer>().enabled = false;
                }
                if (main.siderailmaterial[1].GetComponent<Renderer>().enabled || main.siderailmaterial[6].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[11].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[6].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[1].GetComponent<Renderer>().enabled = false;
                }
                if (main.siderailmaterial[2].GetComponent<Renderer>().enabled || main.siderailmaterial[7].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[12].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[7].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[2].GetComponent<Renderer>().enabled = false;
                }
                if (main.siderailmaterial[3].GetComponent<Renderer>().enabled || main.siderailmaterial[8].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[13].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[14].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[8].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[9].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[3].GetComponent<Renderer>().enabled = false;
                    main.siderailmaterial[4].GetComponent<Renderer>().enabled = false;
                }
            }

        }

        // The magazine has four exclusive variants. Value v from 0 to 3 shows only index v, and
        // other values change nothing. No other part reads or remaps the magazine.
        if (piece == magazine)
        {
            if (val == 0)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                main.magazinematerial[0].GetComponent<Renderer>().enabled = true;
                main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
            }
            if (val == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[1].GetComponent<Renderer>().enabled = true;
                main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
            }
            if (val == 2)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[2].GetComponent<Renderer>().enabled = true;
                main.magazinematerial[3].GetComponent<Renderer>().enabled = false;
            }
            if (val == 3)
            {
                GetComponent<AudioSource>().PlayOneShot(equip2);
                main.magazinematerial[0].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[1].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[2].GetComponent<Renderer>().enabled = false;
                main.magazinematerial[3].GetComponent<Renderer>().enabled = true;
            }

        }
        // Switching barrels moves the fitted muzzle to the group that matches the new barrel,
        // keeping its slot. With val 1, index k becomes k + 5, and with val 0, k + 5 becomes k.
        // For example, muzzle index 2 becomes 7. If no muzzle is shown, none is added.
        if (piece == barrel)
        {
            if (val == 0)
            {
                GetComponent<AudioSource>().PlayOneShot(equip4);
                main.barrelmaterial[0].GetComponent<Renderer>().enabled = true;
                main.barrelmaterial[1].GetComponent<Renderer>().enabled = false;
                // Each muzzle check runs after the barrel renderers are already swapped, but it
                // only reads muzzle state, so the order of the five checks does not matter. At
                // most one of them matches when a single muzzle is shown.
                if (main.muzzlematerial[5].GetComponent<Renderer>().enabled)
                {
                    main.muzzlematerial[0].GetComponent<Renderer>().enabled = true;
                    main.muzzlematerial[5].GetComponent<Renderer>().enabled = false;
                }
                if (main.muzzlematerial[6].GetComponent<Renderer>().enabled)
                {
                    main.muzzlematerial[1].GetComponent<Renderer>().enabled = true;
                    main.muzzlematerial[6].GetComponent<Renderer>().enabled = false;
                }
                if (main.muzzlematerial[7].GetComponent<Renderer>().enabled)
                {
                    main.muzzlematerial[2].GetComponent<Renderer>().enabled = true;
                    main.muzzlematerial[7].GetComponent<Renderer>().enabled = false;
                }
                if (main.muzzlematerial[8].GetComponent<Renderer>().enabled)
                {
                    main.muzzlematerial[3].GetComponent<Renderer>().enabled = true;
                    main.muzzlematerial[8].GetComponent<Renderer>().enabled = false;
                }
                if (main.muzzlematerial[9].GetComponent<Renderer>().enabled)
                {
                    main.muzzlematerial[4].GetComponent<Renderer>().enabled = true;
                    main.muzzlematerial[9].GetComponent<Renderer>().enabled = false;
                }
            }
            if (val == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(equip4);
                main.barrelmaterial[0].GetComponent<Renderer>().enabled = false;
                main.barrelmaterial[1].GetComponent<Renderer>().enabled = true;
                // This is the mirror of the val 0 branch, moving from the barrel 0 group to the
                // barrel 1 group.
                if (main.muzzlematerial[0].GetComponent<Renderer>().enabled)
                {
                    main.muzzlematerial[5].GetComponent<Renderer>().enabled = true;
                    main.muzzlematerial[0].GetComponent<Renderer>().enabled = false;
                }
                if (main.muzzlematerial[1].GetComponent<Renderer>().enabled)
                {
                    main.muzzlematerial[6].GetComponent<Renderer>().enabled = true;
                    main.muzzlematerial[1].GetComponent<Renderer>().enabled = false;
                }
                if (main.muzzlematerial[2].GetComponent<Renderer>().enabled)
                {
                    main.muzzlematerial[7].GetComponent<Renderer>().enabled = true;
                    main.muzzlematerial[2].GetComponent<Renderer>().enabled = false;
                }
                if (main.muzzlematerial[3].GetComponent<Renderer>().enabled)
                {
                    main.muzzlematerial[8].GetComponent<Renderer>().enabled = true;
                    main.muzzlematerial[3].GetComponent<Renderer>().enabled = false;
                }
                if (main.muzzlematerial[4].GetComponent<Renderer>().enabled)
                {
                    main.muzzlematerial[9].GetComponent<Renderer>().enabled = true;
                    main.muzzlematerial[4].GetComponent<Renderer>().enabled = false;
                }
            }
        }
        // The top rail has three exclusive variants. Value v from 0 to 2 shows index v. It does
        // not depend on the handguard, so the handguard branch never touches it.
        if (piece == toprail)
        {
            if (val == 0)
            {
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.toprailmaterial[0].GetComponent<Renderer>().enabled = true;
                main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
            }
            if (val == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[1].GetComponent<Renderer>().enabled = true;
                main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
            }
            if (val == 2)
            {
                GetComponent<AudioSource>().PlayOneShot(equip1);
                main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
                main.toprailmaterial[2].GetComponent<Renderer>().enabled = true;
            }
        }

        // Value v from 0 to 3 shows slot v in the bank for the current handguard. The base is 0
        // for handguard 0 or 2, 5 for handguard 1, and 10 for handguard 3. Slot 3 lights two
        // renderers. For example, val 2 with handguard 3 shows index 12. Other values change
        // nothing.
        if (piece == siderail)
        {
            if (val == 0)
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
                // The bank is chosen only after all fifteen are hidden. With no handguard renderer
                // enabled, none of the three tests passes and the side rail stays hidden even
                // though the sound plays.
                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[2].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[0].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[1].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[5].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[3].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[10].GetComponent<Renderer>().enabled = true;
                }
            }
            if (val == 1)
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
                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[2].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[1].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[1].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[6].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[3].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[11].GetComponent<Renderer>().enabled = true;
                }
            }
            if (val == 2)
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
                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[2].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[2].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[1].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[7].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[3].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[12].GetComponent<Renderer>().enabled = true;
                }
            }
            // Slot 3 is the two-renderer variant, so base + 3 and base + 4 are both enabled. For
            // example, handguard 1 gives indices 8 and 9.
            if (val == 3)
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
                if (main.handguardmaterial[0].GetComponent<Renderer>().enabled || main.handguardmaterial[2].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[3].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[4].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[1].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[8].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[9].GetComponent<Renderer>().enabled = true;
                }
                else if (main.handguardmaterial[3].GetComponent<Renderer>().enabled)
                {
                    main.siderailmaterial[13].GetComponent<Renderer>().enabled = true;
                    main.siderailmaterial[14].GetComponent<Renderer>().enabled = true;
                }
            }
        }
    }

    /// <summary>
    /// Hides every renderer of the buttstock, top rail, bottom rail or side rail, depending on
    /// piece. The remove sound plays first for any piece, including parts with no branch here,
    /// which are left as they are. Once a part is hidden, the handguard and barrel remaps find
    /// nothing enabled and keep it hidden until changingpart picks a variant again.
    /// </summary>
    public override void removingpart()
    {
        GetComponent<AudioSource>().PlayOneShot(remove);
        // The branches are exclusive through else if, and each lists every index of its array
        // explicitly: 8 for the buttstock, 3 for the top rail, 28 for the bottom rail and 15 for
        // the side rail.
        if (piece == buttstock)
        {
            main.buttstockmaterial[0].GetComponent<Renderer>().enabled = false;
            main.buttstockmaterial[1].GetComponent<Renderer>().enabled = false;
            main.buttstockmaterial[2].GetComponent<Renderer>().enabled = false;
            main.buttstockmaterial[3].GetComponent<Renderer>().enabled = false;
            main.buttstockmaterial[4].GetComponent<Renderer>().enabled = false;
            main.buttstockmaterial[5].GetComponent<Renderer>().enabled = false;
            main.buttstockmaterial[6].GetComponent<Renderer>().enabled = false;
            main.buttstockmaterial[7].GetComponent<Renderer>().enabled = false;
        }
        else if (piece == toprail)
        {
            main.toprailmaterial[0].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[1].GetComponent<Renderer>().enabled = false;
            main.toprailmaterial[2].GetComponent<Renderer>().enabled = false;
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
        }
        else if (piece == siderail)
        {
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

        }
    }

    /// <summary>
    /// Applies texture index i to every renderer of the selected part, shown or hidden. It then
    /// stores i in that part's save field, which gunsave writes to PlayerPrefs. Several parts draw
    /// from more than one texture array, so i must be a valid index in each array that part uses.
    /// </summary>
    public override void guntexture(int i){
        if(piece == body)
        {
            // Both body sets are textured whatever activebody is: 0 to 3 from acr1textures and 4
            // to 7 from acr3textures. This differs from the colour methods, which only touch the
            // active set.
            main.bodymaterial[0].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.acr1textures[i];
            main.bodymaterial[1].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.acr1textures[i];
            main.bodymaterial[2].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.acr1textures[i];
            main.bodymaterial[3].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.acr1textures[i];
            main.bodymaterial[4].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.acr3textures[i];
            main.bodymaterial[5].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.acr3textures[i];
            main.bodymaterial[6].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.acr3textures[i];
            main.bodymaterial[7].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.acr3textures[i];

            // The body index is stored twice, as bodysave and gripsave. gunsave writes them under
            // separate keys ("bodymaterial" and "gripmaterial"), which therefore always hold the
            // same number after a body texture change.
            main.bodysave = i;
            main.gripsave = i;
        }
        if(piece == muzzle)
        {
            // The texture arrays follow the two muzzle groups: indices 0 and 5 use arx1textures, 1
            // to 3 and 6 to 8 use muzzletextures, and 4 and 9 use silencertextures. A muzzle keeps
            // the same kind of texture after a barrel swap moves it by five.
            main.muzzlematerial[0].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.arx1textures[i];
            main.muzzlematerial[1].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.muzzletextures[i];
            main.muzzlematerial[2].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.muzzletextures[i];
            main.muzzlematerial[3].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.muzzletextures[i];
            main.muzzlematerial[4].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.silencertextures[i];
            main.muzzlematerial[5].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.arx1textures[i];
            main.muzzlematerial[6].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.muzzletextures[i];
            main.muzzlematerial[7].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.muzzletextures[i];
            main.muzzlematerial[8].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.muzzletextures[i];
            main.muzzlematerial[9].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.silencertextures[i];

            main.muzzlesave = i;
        }
        if(piece == buttstock)
        {
            // The buttstock variants use three arrays: 0 to 2 acr1textures, 3 and 4 acr2textures,
            // 5 to 7 arx3textures. i is read from all three.
            main.buttstockmaterial[0].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.acr1textures[i];
            main.buttstockmaterial[1].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.acr1textures[i];
            main.buttstockmaterial[2].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.acr1textures[i];
            main.buttstockmaterial[3].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.acr2textures[i];
            main.buttstockmaterial[4].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.acr2textures[i];
            main.buttstockmaterial[5].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.arx3textures[i];
            main.buttstockmaterial[6].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.arx3textures[i];
            main.buttstockmaterial[7].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.arx3textures[i];

            main.buttstocksave = i;
        }
        if(piece == sights)
        {
            // Sights indices 0 and 1 use acr1textures, 2 to 5 use sightstextures and 6 uses
            // thermaltextures.
            main.sightsmaterial[0].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.acr1textures[i];
            main.sightsmaterial[1].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.acr1textures[i];
            main.sightsmaterial[2].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
            main.sightsmaterial[3].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
            main.sightsmaterial[4].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
            main.sightsmaterial[5].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.sightstextures[i];
            main.sightsmaterial[6].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.thermaltextures[i];

            main.sightssave = i;
        }
        if(piece == magazine)
        {
            // Magazine index 0 takes acr1textures, and the other three take magazinetextures.
            main.magazinematerial[0].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.acr1textures[i];
            main.magazinematerial[1].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.magazinetextures[i];
            main.magazinematerial[2].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.magazinetextures[i];
            main.magazinematerial[3].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.magazinetextures[i];

            main.magazinesave = i;
        }
        if(piece == bottomrail)
        {
            // The bottom rail spreads over three arrays: 0 and 1 from handgriptextures, 2 to 9 and
            // 16 to 27 from bottomrailtextures, and 10 to 15 from arx2textures. Each group's
            // handguard variants share one array, so a remap on handguard change keeps the texture
            // type.
            main.bottomrailmaterial[0].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.handgriptextures[i];
            main.bottomrailmaterial[1].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.handgriptextures[i];
            main.bottomrailmaterial[2].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[3].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[4].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[5].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[6].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[7].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[8].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[9].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[10].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.arx2textures[i];
            main.bottomrailmaterial[11].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.arx2textures[i];
            main.bottomrailmaterial[12].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.arx2textures[i];
            main.bottomrailmaterial[13].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.arx2textures[i];
            main.bottomrailmaterial[14].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.arx2textures[i];
            main.bottomrailmaterial[15].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.arx2textures[i];
            main.bottomrailmaterial[16].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[17].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[18].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[19].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[20].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[21].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[22].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[23].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[24].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[25].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[26].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];
            main.bottomrailmaterial[27].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.bottomrailtextures[i];

            main.bottomrailsave = i;
        }
        if(piece == handguard)
        {
            // Handguard 0 takes acr1textures, 1 and 2 take acr2textures, and 3 takes acr3textures.
            main.handguardmaterial[0].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.acr1textures[i];
            main.handguardmaterial[1].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.acr2textures[i];
            main.handguardmaterial[2].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.acr2textures[i];
            main.handguardmaterial[3].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.acr3textures[i];

            main.handguardsave = i;
        }
        if(piece == siderail)
        {
            // All three side rail banks, and the top rail below, draw from topsiderailtextures, so
            // one index range serves both parts.
            main.siderailmaterial[0].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.topsiderailtextures[i];
            main.siderailmaterial[1].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.topsiderailtextures[i];
            main.siderailmaterial[2].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.topsiderailtextures[i];
            main.siderailmaterial[3].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.topsiderailtextures[i];
            main.siderailmaterial[4].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.topsiderailtextures[i];
            main.siderailmaterial[5].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.topsiderailtextures[i];
            main.siderailmaterial[6].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.topsiderailtextures[i];
            main.siderailmaterial[7].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.topsiderailtextures[i];
            main.siderailmaterial[8].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.topsiderailtextures[i];
            main.siderailmaterial[9].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.topsiderailtextures[i];
            main.siderailmaterial[10].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.topsiderailtextures[i];
            main.siderailmaterial[11].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.topsiderailtextures[i];
            main.siderailmaterial[12].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.topsiderailtextures[i];
            main.siderailmaterial[13].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.topsiderailtextures[i];
            main.siderailmaterial[14].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.topsiderailtextures[i];

            main.siderailsave = i;
        }
        if(piece == toprail)
        {
            main.toprailmaterial[0].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.topsiderailtextures[i];
            main.toprailmaterial[1].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.topsiderailtextures[i];
            main.toprailmaterial[2].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.topsiderailtextures[i];

            main.toprailsave = i;
        }
        if(piece == barrel)
        {
            // Both barrels use acr1textures, and barrelsave records the index.
            main.barrelmaterial[0].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.acr1textures[i];
            main.barrelmaterial[1].GetComponent<Renderer>().GetComponent<Renderer>().material.mainTexture = main.acr1textures[i];

            main.barrelsave = i;
        }
    }

    /// <summary>
    /// Writes the current build to PlayerPrefs and then calls register.ins.loadlevel(2). It stores
    /// the texture indices and the inherited style and colornumber as ints, one 0/1 string per part
    /// giving the visibility of each renderer in index order, and each part's colour through
    /// savecolor. The call to loadlevel comes only after every value is written.
    /// </summary>
    public override void gunsave(){
        // The loop below appends one character per renderer, so each of these strings must start
        // empty or the old save would be extended.
        main.savingmuzzle = string.Empty;
        main.savingbuttstock = string.Empty;
        main.savinghandguard = string.Empty;
        main.savingmagazine = string.Empty;
        main.savingbottomrail = string.Empty;
        main.savingsights = string.Empty;
        main.savingsiderail = string.Empty;
        main.savingtoprail = string.Empty;
        main.savingbarrel = string.Empty;
        // One pass per index y, up to 37. Each part's block runs only while y is inside that
        // part's array, so the shorter arrays simply stop contributing. An entry at index 37 or
        // beyond would not be recorded; the largest array indexed in this file has 28 entries.
        for (int y = 0; y < 37; y++)
        {
            // The integer keys are written during the first five passes. Their values do not
            // change inside the loop, so the stored result is the same as a single write.
            if (y < 5)
            {
                PlayerPrefs.SetInt("muzzlematerial", main.muzzlesave);
                PlayerPrefs.SetInt("bodymaterial", main.bodysave);
                PlayerPrefs.SetInt("buttstockmaterial", main.buttstocksave);
                PlayerPrefs.SetInt("handguardmaterial", main.handguardsave);
                PlayerPrefs.SetInt("magazinematerial", main.magazinesave);
                PlayerPrefs.SetInt("bottomrailmaterial", main.bottomrailsave);
                PlayerPrefs.SetInt("sightsmaterial", main.sightssave);
                PlayerPrefs.SetInt("siderailmaterial", main.siderailsave);
                PlayerPrefs.SetInt("toprailmaterial", main.toprailsave);
                PlayerPrefs.SetInt("barrelmaterial", main.barrelsave);
                PlayerPrefs.SetInt("gripmaterial", main.gripsave);
                // style and colornumber are inherited fields. They are saved next to the per-part
                // texture indices under the keys "style" and "color".
                PlayerPrefs.SetInt("style", style);
                PlayerPrefs.SetInt("color", colornumber);
            }
            // Each renderer contributes '1' if enabled and '0' if not, appended through the int
            // savenumber. For example, a magazine showing variant 2 produces "0010", and sights
            // value 3 produces "0101000" (indices 1 and 3 on).
            if (y < main.bodymaterial.Length)
            {
                if (main.bodymaterial[y].GetComponent<Renderer>().enabled)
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
            if (y < main.muzzlematerial.Length)
            {
                if (main.muzzlematerial[y].GetComponent<Renderer>().enabled)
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
            if (y < main.buttstockmaterial.Length)
            {
                // From the buttstock on, a null array entry is recorded as '0' instead of being
                // read. The string length still matches the array length, so the positions of
                // later entries do not shift.
                if (main.buttstockmaterial[y] != null && main.buttstockmaterial[y].GetComponent<Renderer>().enabled)
                {
                    main.savenumber = 1;
                    main.savingbuttstock = string.Empty + main.savingbuttstock + main.savenumber;
                }
                else
                {
                    main.savenumber = 0;
                    main.savingbuttstock = string.Empty + main.savingbuttstock + main.savenumber;

                }
            }
            if (y < main.handguardmaterial.Length)
            {
                if (main.handguardmaterial[y] != null && main.handguardmaterial[y].GetComponent<Renderer>().enabled)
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
            if (y < main.magazinematerial.Length)
            {
                if (main.magazinematerial[y] != null && main.magazinematerial[y].GetComponent<Renderer>().enabled)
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
            // The bottom rail string has 28 characters. Because the variants depend on the
            // handguard, the saved pattern records the exact handguard-specific group that was
            // visible, not just the value the user chose.
            if (y < main.bottomrailmaterial.Length)
            {
                if (main.bottomrailmaterial[y] != null && main.bottomrailmaterial[y].GetComponent<Renderer>().enabled)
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
            if (y < main.sightsmaterial.Length)
            {
                if (main.sightsmaterial[y] != null && main.sightsmaterial[y].GetComponent<Renderer>().enabled)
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
            if (y < main.siderailmaterial.Length)
            {
                if (main.siderailmaterial[y] != null && main.siderailmaterial[y].GetComponent<Renderer>().enabled)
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
            if (y < main.toprailmaterial.Length)
            {
                if (main.toprailmaterial[y] != null && main.toprailmaterial[y].GetComponent<Renderer>().enabled)
                {
                    main.savenumber = 1;
                    main.savingtoprail = string.Empty + main.savingtoprail + main.savenumber;
                }
                else
                {
                    main.savenumber = 0;
                    main.savingtoprail = string.Empty + main.savingtoprail + main.savenumber;

                }
            }
            if (y < main.barrelmaterial.Length)
            {
                if (main.barrelmaterial[y] != null && main.barrelmaterial[y].GetComponent<Renderer>().enabled)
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
        // The ten visibility strings are stored under keys formed from the part name plus
        // "materialon". Each character's position is the renderer index, so the order of the
        // arrays on main must not change between saving and reading.
        PlayerPrefs.SetString("bodymaterialon", main.savingbody);
        PlayerPrefs.SetString("muzzlematerialon", main.savingmuzzle);
        PlayerPrefs.SetString("buttstockmaterialon", main.savingbuttstock);
        PlayerPrefs.SetString("handguardmaterialon", main.savinghandguard);
        PlayerPrefs.SetString("magazinematerialon", main.savingmagazine);
        PlayerPrefs.SetString("bottomrailmaterialon", main.savingbottomrail);
        PlayerPrefs.SetString("sightsmaterialon", main.savingsights);
        PlayerPrefs.SetString("siderailmaterialon", main.savingsiderail);
        PlayerPrefs.SetString("toprailmaterialon", main.savingtoprail);
        PlayerPrefs.SetString("barrelmaterialon", main.savingbarrel);

        // Each part's colour is read from its renderer at index 0. The colour methods set all
        // renderers of a part alike, except the body, where only the active set is coloured. So
        // "body" comes from index 0, in the first set, and "grip" from index 4, in the second.
        savecolor("body", main.bodymaterial[0].GetComponent<Renderer>().material.color);
        savecolor("muzzle", main.muzzlematerial[0].GetComponent<Renderer>().material.color);
        savecolor("handguard", main.handguardmaterial[0].GetComponent<Renderer>().material.color);
        savecolor("magazine", main.magazinematerial[0].GetComponent<Renderer>().material.color);
        savecolor("bottomrail", main.bottomrailmaterial[0].GetComponent<Renderer>().material.color);
        savecolor("sights", main.sightsmaterial[0].GetComponent<Renderer>().material.color);
        savecolor("siderail", main.siderailmaterial[0].GetComponent<Renderer>().material.color);
        savecolor("toprail", main.toprailmaterial[0].GetComponent<Renderer>().material.color);
        savecolor("barrel", main.barrelmaterial[0].GetComponent<Renderer>().material.color);
        savecolor("grip", main.bodymaterial[4].GetComponent<Renderer>().material.color);
        savecolor("buttstock", main.buttstockmaterial[0].GetComponent<Renderer>().material.color);
        // main.gunname is stored under "gunnumber" next to the part data. The hand-off through
        // register.ins is the final step, after every PlayerPrefs entry above has been set.
        PlayerPrefs.SetString("gunnumber", main.gunname);
        register.ins.loadlevel(2);
    }


}
