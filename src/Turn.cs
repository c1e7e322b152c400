/*
 * Drives a parts-customisation screen in Unity. Dragging across a bottom strip of the screen spins
 * a wheel, and dragging above that strip turns or tilts a gun model. When the wheel is released,
 * placeit eases it onto the nearest of nine 40-degree slots and then starts goup, which stores the
 * matching part in piece and slides it out. A tilt release starts turnity, which eases the gun
 * back to level and then lets gun input resume through processdone. OnGUI draws a menu, a column
 * of buttstock variants and five texture swatches, which act on whichever part piece holds.
 * Update, the coroutines and OnGUI exchange all their state through the public fields below.
 */
using UnityEngine;
using System.Collections;

using DG.Tweening;

/// <summary>
/// goup reads piece.transform even when the wheel angle matches no slot, so piece keeps the last
/// chosen part, or whatever the Inspector assigned.
/// </summary>
public class Turn : MonoBehaviour
{
	/// <summary>
	/// OnGUI indexes customStyles 0 to 16, so this skin needs at least 17 custom styles.
	/// </summary>
	public GUISkin gui;

	/// <summary>
	/// The fifth buttstock variant button is drawn only while slideval exceeds this value. Start
	/// replaces the 80 with 160*Screen.height/640, which is 320 on a 1280-pixel-tall screen.
	/// </summary>
	public int slidemultip=80;
	/// <summary>
	/// Vertical offset, in OnGUI's 320-high virtual units, added to every button in the buttstock
	/// variant column.
	/// </summary>
	public int slideval=9;
	/// <summary>
	/// Indexed 0-4 by the five swatch buttons and written to bodymaterial.
	/// </summary>
	public Texture2D[] bodytextures;
	public Renderer bodymaterial;
	
	/// <summary>
	/// Indexed 0-4; one swatch click applies the same texture to all five buttstockmaterial
	/// renderers.
	/// </summary>
	public Texture2D[] buttstocktextures;
	/// <summary>
	/// Five alternative buttstock models at indices 0-4; the variant buttons toggle
	/// renderer.enabled so exactly one of them shows.
	/// </summary>
	public GameObject[] buttstockmaterial;
	
	/// <summary>
	/// Spun about its y axis by the bottom-strip drag; the angle it settles at decides which part
	/// goup raises.
	/// </summary>
	public GameObject mainwheel;
	public GameObject buttstock;
	public GameObject body;
	public GameObject sights;
	public GameObject magazine;
	public GameObject handguard;
	public GameObject bottomrail;
	public GameObject siderail;
	public GameObject toprail;
	public GameObject barrel;
	/// <summary>
	/// The part currently pulled out of the wheel. goup sets it, and the swatch and variant buttons
	/// compare against it.
	/// </summary>
	public GameObject piece;
	/// <summary>
	/// Turned about y and tilted about z by drags inside rectg.
	/// </summary>
	public GameObject gun;
	
	/// <summary>
	/// Position piece had before goup slid it out. A new wheel drag puts the part back here while
	/// oldposval is true.
	/// </summary>
	public Vector3 oldpos;
	/// <summary>
	/// Pointer position where the current gun drag began; the 5-pixel threshold and both rotation
	/// offsets are measured from it.
	/// </summary>
	public Vector2 oldposm;
	public bool oldposval=false;
	
	public int intmaker;
	/// <summary>
	/// Pointer x times stickyspeed at the start of a wheel drag. It is added back so the wheel
	/// follows the pointer's movement rather than its absolute position.
	/// </summary>
	public int tempval;
	/// <summary>
	/// Target angle that placeit eases the wheel toward.
	/// </summary>
	public int tempstop;
	/// <summary>
	/// Wheel y angle, as an int, captured when a wheel drag starts.
	/// </summary>
	public int tempang;
	
	/// <summary>
	/// Gun y and z angles captured when a gun drag starts; the turn and the tilt are offsets from
	/// these.
	/// </summary>
	public int tempangy;
	public int tempangz;
	
	/// <summary>
	/// pressed marks an active wheel drag and pressedg an active gun drag. No wheel drag can start
	/// while pressedg is true.
	/// </summary>
	public bool pressed=false;
	public bool pressedg=false;
	
	/// <summary>
	/// Axis lock for a gun drag: whichever flag becomes true first keeps the other false until
	/// release.
	/// </summary>
	public bool xmoved=false;
	public bool ymoved=false;
	
	/// <summary>
	/// degree is the gun's y angle during a turn. degreey is its z angle during a tilt, held
	/// between 91 and 269 and reset to 180 by turnity.
	/// </summary>
	public int degree=180;
	public int degreey=180;
	
	/// <summary>
	/// menu shows the collapsed menu button and menu1 the expanded three-button row; clicking swaps
	/// them.
	/// </summary>
	public bool menu1=false;
	public bool menu=true;
	
	public bool slotpage=false;
	public bool help=false;
	
	/// <summary>
	/// Pixel areas tested against Input.mousePosition, whose origin is the bottom-left corner. rect
	/// is the wheel strip, rectg the gun area above it, and rectf the buttstock variant column;
	/// Start rescales all three.
	/// </summary>
	public Rect rect=new Rect(0,0,700,80);
	public Rect rectg=new Rect(0,80,700,240);
	public Rect rectf=new Rect(0,80,700,240);
	
	/// <summary>
	/// Cleared when a press lands in rect during placeit, and set back at the end of goup. While it
	/// is false, the easing loops in both coroutines exit.
	/// </summary>
	public bool canturn=true;
	public bool inturn=false;
	/// <summary>
	/// Degrees of wheel rotation per pixel of horizontal drag: at 0.2, a 100-pixel drag turns the
	/// wheel 20 degrees.
	/// </summary>
	public float stickyspeed=0.2f;
	/// <summary>
	/// Pixels of drag per degree of gun rotation: at 1.5, a 150-pixel drag turns or tilts the gun
	/// 100 degrees.
	/// </summary>
	public float gunturningspeed=1.5f;
	
	/// <summary>
	/// These scale the 0.2 lerp fraction used in each eased step. menuturningspeed applies to the
	/// wheel snap and to the gun's return to level, and menumoveforward applies to the part slide.
	/// </summary>
	public float menuturningspeed=1;
	public float menumoveforward=1;
	
	/// <summary>
	/// True when the gun can take a new drag. It is false from the press until release, or after a
	/// tilt until turnity has levelled the gun.
	/// </summary>
	public bool processdone=true;
	
	/// <summary>
	/// True selects mouse-button input and false selects touch-count input; both paths read
	/// positions from Input.mousePosition.
	/// </summary>
	public bool keyboard=true;
	
	public bool menuprocess=false;
	
	/// <summary>
	/// Every rect and slidemultip is authored for a 640-pixel-tall screen and scaled by
	/// Screen.height/640 in integer arithmetic. At 1280 pixels, rect becomes 1360x440.
	/// </summary>
	void Start()
	{
		Screen.autorotateToPortrait=false;
		Screen.autorotateToPortraitUpsideDown=false;
	
		rect=new Rect(0,0,680*Screen.height/640,220*Screen.height/640);
		rectg=new Rect(0,220*Screen.height/640,680*Screen.height/640,420*Screen.height/640);
		rectf=new Rect(790*Screen.height/640,190*Screen.height/640,170*Screen.height/640,450*Screen.height/640);
		slidemultip=160*Screen.height/640;
	}
	
	/// <summary>
	/// Each frame runs, in order: start a gun drag, drive or release the wheel, release the gun,
	/// then apply the locked gun axis. Setting pressedg here keeps the wheel branch from reacting
	/// when a gun drag wanders into rect.
	/// </summary>
	void Update()
	{

		if(keyboard)
		{
			//-------------------MOUSE CONTROLLER01-----------
			if(Input.GetMouseButtonDown(0) && rectg.Contains(Input.mousePosition) && processdone)
			{
				pressedg=true;
				processdone=false;
			
				// Casting to int drops the fractional degrees, so the drag offsets start from
				// whole degrees.
				tempangy=(int)gun.transform.eulerAngles.y;
			
				tempangz=(int)gun.transform.eulerAngles.z;
			
				oldposm=Input.mousePosition;
			}
		}
		else
		{
			// For touch, a press is the first touch entering its Began phase, but its position is
			// still read from Input.mousePosition.
			if(Input.touchCount>0 && Input.GetTouch(0).phase==TouchPhase.Began && rectg.Contains(Input.mousePosition) && processdone)
			{
				pressedg=true;
				processdone=false;
			
				tempangy=(int)gun.transform.eulerAngles.y;
			
				tempangz=(int)gun.transform.eulerAngles.z;
			
				oldposm=Input.mousePosition;
			}
		}
		//------------------------------------------------
		
		//**************MOBILE CONTROLLER01*****************
		if(keyboard)
		{
			
			
			// The wheel follows the pointer while the button is held inside rect. Leaving rect
			// freezes the wheel without ending the drag, so placeit still runs on release.
			if(Input.GetMouseButton(0) && !pressedg && rect.Contains(Input.mousePosition))
			{
				// A new wheel drag first returns the raised part to oldpos; clearing oldposval
				// makes this happen only once.
				if(oldposval)
				{
					oldposval=false;
					piece.transform.position=oldpos;
				}
			
				// Only the first frame of a drag records the baseline pointer x and wheel angle.
				if(!pressed)
				{
					tempval=(int)(Input.mousePosition.x*stickyspeed);
			
					tempang=(int)mainwheel.transform.eulerAngles.y;
				}
				pressed=true;
			
				// Example: tempang 95, with the drag starting at x 400 and moving to x 300 at
				// stickyspeed 0.2: 95 - 60 + 80 = 115 degrees.
				mainwheel.transform.eulerAngles=new Vector3(mainwheel.transform.eulerAngles.x,tempang-Input.mousePosition.x*stickyspeed+tempval,mainwheel.transform.eulerAngles.z);
			}
		
			// Release snaps the wheel to a slot and then raises the matching part.
			if(Input.GetMouseButtonUp(0) && pressed)
			{
				pressed=false;
			
				StartCoroutine(placeit());
			}
		}
		else
		{
			
			// Any touch count above zero with the pointer inside rect drives the wheel, even if
			// the drag did not begin there.
			if(Input.touchCount>0 && !pressedg && rect.Contains(Input.mousePosition))
			{
				if(oldposval)
				{
					oldposval=false;
					piece.transform.position=oldpos;
				}
			
				if(!pressed)
				{
					tempval=(int)(Input.mousePosition.x*stickyspeed);
			
					tempang=(int)mainwheel.transform.eulerAngles.y;
				}
				pressed=true;
			
				mainwheel.transform.eulerAngles=new Vector3(mainwheel.transform.eulerAngles.x,tempang-Input.mousePosition.x*stickyspeed+tempval,mainwheel.transform.eulerAngles.z);
			}
		
			// For touch, release is detected as every finger having lifted.
			if(Input.touchCount==0 && pressed)
			{
				pressed=false;
			
				StartCoroutine(placeit());
			}
		}
		//*************************************************
		
		
		
		
		//-------------------MOUSE CONTROLLER02-----------
		if(keyboard)
		{
			// pressedg and inturn are cleared on every release, whatever the drag did.
			if(Input.GetMouseButtonUp(0) && pressedg)
			{
				pressedg=false;
			
				// A turn (or a tap) has no spring-back, so new gun drags are allowed again at once. A tilt
				// re-enables them only when turnity finishes.
				if(!ymoved)
				{
					xmoved=false;
					processdone=true;
				
				}
			
				// ymoved is cleared before turnity starts, so the tilt code below stops
				// overwriting the z angle that turnity is easing.
				if(ymoved)
				{
					ymoved=false;
				
					StartCoroutine(turnity());
				}
			
				inturn=false;
			}
		}
		else
		{
			// Touch version of the release above; it fires when the last finger lifts.
			if(Input.touchCount==0 && pressedg)
			{
				pressedg=false;
			
				if(!ymoved)
				{
					xmoved=false;
					processdone=true;
				
				}
			
				if(ymoved)
				{
					ymoved=false;
				
					StartCoroutine(turnity());
				}
			
				inturn=false;
			}
		}
		//-------------------------------------------
		
	
		//------------------MOUSE CONTROLLER03--------
		if(pressedg && (Mathf.Abs(oldposm.x-Input.mousePosition.x)>5 || Mathf.Abs(oldposm.y-Input.mousePosition.y)>5))
		{
		
			if(Mathf.Abs(oldposm.x-Input.mousePosition.x)>Mathf.Abs(oldposm.y-Input.mousePosition.y))
			{
			
				if(!ymoved)
				{
					xmoved=true;
	
					inturn=true;
				}
			 
			}
			else
			{
				if(!xmoved)
				{	
					ymoved=true;
	
					inturn=true;
				}	
			}
		
		}
		
		// Dragging left raises the y angle. Example: tempangy 180 and the pointer moves from x 300
		// to 150 at gunturningspeed 1.5, giving 180 + 100 = 280.
		if(xmoved)
		{
			degree=(int)(tempangy+(oldposm.x-Input.mousePosition.x)/gunturningspeed);
		
			gun.transform.eulerAngles=new Vector3(gun.transform.eulerAngles.x,degree,gun.transform.eulerAngles.z);
		}
		
		if(ymoved)
		{	
			// degreey is recomputed only inside (90, 270). The drag's vertical travel is added to
			// tempangz when the gun's y angle is at most 180 and subtracted when it is above.
			if(degreey>90 && degreey<270)
			{
				if(gun.transform.eulerAngles.y<=180)
				{
					degreey=(int)(tempangz+(-oldposm.y+Input.mousePosition.y)/gunturningspeed);
				}
			}
				
			if(degreey>90 && degreey<270)
			{
				if(gun.transform.eulerAngles.y>180)
				{
					degreey=(int)(tempangz-(-oldposm.y+Input.mousePosition.y)/gunturningspeed);	
				}
			}
	
			// The clamp keeps degreey inside the range the checks above require, so the tilt keeps
			// tracking the pointer. Example: tempangz 180 and a 200-pixel upward drag at 1.5 gives
			// 313, which becomes 269.
			if(degreey<=90)
			{
				degreey=91;
			}
			else
			if(degreey>=270)
			{
				degreey=269;
			}
		
			gun.transform.eulerAngles=new Vector3(gun.transform.eulerAngles.x,gun.transform.eulerAngles.y,degreey);
		}
		//-------------------------------------------
	}
	
	//---------------MOBILE CONTROLLER02-------------
	public IEnumerator placeit()
	{
		// Slots sit at 15 + 40k degrees (15, 55, ... 335). Shifting by 15, rounding to a multiple
		// of 40 and shifting back picks the nearest slot. Example: y 100 gives round(85/40) = 2,
		// so 95; y 359 gives round(344/40) = 9, so 375, which the modulo wraps to 15.
		tempstop=(int)((Mathf.Round((mainwheel.transform.eulerAngles.y-15)/40)*40)+15);
		tempstop=tempstop%360;
	
		mainwheel.transform.eulerAngles=new Vector3(mainwheel.transform.eulerAngles.x,Mathf.RoundToInt(mainwheel.transform.eulerAngles.y),mainwheel.transform.eulerAngles.z);
	
		tempang=(int)mainwheel.transform.eulerAngles.y;
	
		// Each fixed step covers 20% (times menuturningspeed) of the remaining angle. LerpAngle
		// takes the short way across 0/360. The loop ends when the rounded angle equals tempstop,
		// when the button is held, or when canturn is false.
		while(!Input.GetMouseButton(0) && tempstop!=Mathf.RoundToInt(mainwheel.transform.eulerAngles.y) && canturn)
		{
			mainwheel.transform.eulerAngles=new Vector3(mainwheel.transform.eulerAngles.x,Mathf.LerpAngle(mainwheel.transform.eulerAngles.y,tempstop,0.2f*menuturningspeed),mainwheel.transform.eulerAngles.z);
		
			if(Input.GetMouseButton(0) && rect.Contains(Input.mousePosition))
			{
				canturn=false;
			}
		
			yield return new WaitForFixedUpdate();
		}
	
		// Rounding gives goup whole-degree values such as 135. If the ease was cut short, the
		// angle may sit off a slot and goup matches no part.
		mainwheel.transform.localEulerAngles=new Vector3(mainwheel.transform.localEulerAngles.x,Mathf.RoundToInt(mainwheel.transform.localEulerAngles.y),mainwheel.transform.localEulerAngles.z);
	
	
	
		// goup runs after every placeit, even when the snap was interrupted.
		StartCoroutine(goup());
	}
	
	/// <summary>
	/// Eases the gun's z angle back to 180 by 20% (times menuturningspeed) per fixed step. It then
	/// resets degreey and processdone so the next gun drag can start. A press does not cut this
	/// loop short.
	/// </summary>
	public IEnumerator turnity()
	{
		gun.transform.eulerAngles=new Vector3(gun.transform.eulerAngles.x,gun.transform.eulerAngles.y,Mathf.RoundToInt(gun.transform.eulerAngles.z));
		while(Mathf.RoundToInt(gun.transform.eulerAngles.z)!=180)
		{
			gun.transform.eulerAngles=new Vector3(gun.transform.eulerAngles.x,gun.transform.eulerAngles.y,Mathf.LerpAngle(gun.transform.eulerAngles.z,180,0.2f*menuturningspeed));
		
		
			yield return new WaitForFixedUpdate();
		}
		
		degreey=180;
		
		
		processdone=true;
	}
	
	/// <summary>
	/// RoundToInt(y/10) - 0.5 matches a band of about 10 degrees around each slot. Example: 135
	/// gives 13.5, which rounds to 14, and 14 - 0.5 = 13.5 selects buttstock. The other slots map
	/// as 95 to body, 55 to sights, 15 to magazine, 335 to handguard, 295 to bottomrail, 255 to
	/// siderail, 215 to toprail and 175 to barrel.
	/// </summary>
	public IEnumerator goup()
	{
		if(Mathf.RoundToInt(mainwheel.transform.localEulerAngles.y/10)-0.5f==13.5f)
		{
			piece=buttstock;
		}
		else
		if(Mathf.RoundToInt(mainwheel.transform.localEulerAngles.y/10)-0.5f==9.5f)
		{
			piece=body;
		}
		else
		if(Mathf.RoundToInt(mainwheel.transform.localEulerAngles.y/10)-0.5f==5.5f)
		{
			piece=sights;
		}
		else
		if(Mathf.RoundToInt(mainwheel.transform.localEulerAngles.y/10)-0.5f==1.5f)
		{
			piece=magazine;
		}	
		else
		if(Mathf.RoundToInt(mainwheel.transform.localEulerAngles.y/10)-0.5f==33.5f)
		{
			piece=handguard;
		}	
		else
		if(Mathf.RoundToInt(mainwheel.transform.localEulerAngles.y/10)-0.5f==29.5f)
		{
			piece=bottomrail;
		}	
		else
		if(Mathf.RoundToInt(mainwheel.transform.localEulerAngles.y/10)-0.5f==25.5f)
		{
			piece=siderail;
		}	
		else
		if(Mathf.RoundToInt(mainwheel.transform.localEulerAngles.y/10)-0.5f==21.5f)
		{
			piece=toprail;
		}	
		else
		if(Mathf.RoundToInt(mainwheel.transform.localEulerAngles.y/10)-0.5f==17.5f)
		{
			piece=barrel;
		}	
	
		tempstop=0;
	
		// Recording oldpos before the slide lets the next wheel drag put the part back where it
		// was.
		oldposval=true;
		oldpos=piece.transform.position;
	
		// Each fixed step moves the part 20% (times menumoveforward) of the way toward +0.51 on x
		// and -4 on z. The loop stops on a press, when canturn is cleared, or when x equals
		// oldpos.x + 0.5.
		while(!Input.GetMouseButton(0) && piece.transform.position.x!=oldpos.x+0.5f && canturn)
		{
			piece.transform.position=new Vector3(Mathf.Lerp(piece.transform.position.x,oldpos.x+0.51f,0.2f*menumoveforward),piece.transform.position.y,Mathf.Lerp(piece.transform.position.z,oldpos.z-4,0.2f*menumoveforward));
		
			yield return new WaitForFixedUpdate();
		}
	
		// Re-arms canturn, which placeit may have cleared, for the next snap.
		canturn=true;
	}
	//---------------------------------------------
	
	void OnGUI()
	{
		GUI.skin=gui;

		// All rects below use a 320-high virtual layout. Scaling by Screen.height/320 around the
		// top-left corner stretches it to fit, so a 640-high screen doubles every rect.
		GUIUtility.ScaleAroundPivot((new Vector2 (1, 1))*Screen.height/320, Vector2.zero);
		
		if(menu)
		{
			if(GUI.Button (new Rect (0,0,58,22), string.Empty, GUI.skin.customStyles[0]))
			{
				menu=false;
				menu1=true;
			}
		}
		
		if(menu1)
		{
			if(GUI.Button (new Rect (4,4,58,22), string.Empty, GUI.skin.customStyles[1]))
			{
				menu1=false;
				menu=true;
			}
			if(GUI.Button (new Rect (69,4,58,22), string.Empty, GUI.skin.customStyles[2]))
			{
				slotpage=true;
			}
			if(GUI.Button (new Rect (134,4,58,22), string.Empty, GUI.skin.customStyles[3]))
			{
				help=true;
			}
		}
		
		// GUI.Button is evaluated before the piece test, so this button is drawn for every part.
		// It hides the five buttstock models only when the buttstock is raised.
		if(GUI.Button (new Rect (398,239,78,19), string.Empty, GUI.skin.customStyles[16]) && piece==buttstock)
		{
			buttstockmaterial[0].renderer.enabled=false;			
			buttstockmaterial[1].renderer.enabled=false;			
			buttstockmaterial[2].renderer.enabled=false;			
			buttstockmaterial[3].renderer.enabled=false;			
			buttstockmaterial[4].renderer.enabled=false;			
		}
		
		// Each variant button shows one buttstock model and hides the other four. A click also
		// needs the pointer inside rectf, which uses bottom-left screen pixels, unlike the button
		// rects in scaled GUI units.
		if(piece==buttstock)
		{
			if(GUI.Button (new Rect (394,slideval,87,62), string.Empty, GUI.skin.customStyles[10]) && rectf.Contains(Input.mousePosition))
			{
				buttstockmaterial[0].renderer.enabled=true;			
				buttstockmaterial[1].renderer.enabled=false;			
				buttstockmaterial[2].renderer.enabled=false;			
				buttstockmaterial[3].renderer.enabled=false;			
				buttstockmaterial[4].renderer.enabled=false;			
			}
		
			if(GUI.Button (new Rect (394,65+slideval,87,62), string.Empty, GUI.skin.customStyles[11]) && rectf.Contains(Input.mousePosition))
			{
				buttstockmaterial[0].renderer.enabled=false;			
				buttstockmaterial[1].renderer.enabled=true;			
				buttstockmaterial[2].renderer.enabled=false;			
				buttstockmaterial[3].renderer.enabled=false;			
				buttstockmaterial[4].renderer.enabled=false;				
			}
		
			if(GUI.Button (new Rect (394,130+slideval,87,62), string.Empty, GUI.skin.customStyles[12]) && rectf.Contains(Input.mousePosition))
			{
				buttstockmaterial[0].renderer.enabled=false;			
				buttstockmaterial[1].renderer.enabled=false;			
				buttstockmaterial[2].renderer.enabled=true;			
				buttstockmaterial[3].renderer.enabled=false;			
				buttstockmaterial[4].renderer.enabled=false;			
			}
		
			if(GUI.Button (new Rect (394,195+slideval,87,62), string.Empty, GUI.skin.customStyles[13]) && rectf.Contains(Input.mousePosition))
			{
				buttstockmaterial[0].renderer.enabled=false;			
				buttstockmaterial[1].renderer.enabled=false;			
				buttstockmaterial[2].renderer.enabled=false;			
				buttstockmaterial[3].renderer.enabled=true;			
				buttstockmaterial[4].renderer.enabled=false;				
			}
			
			if(slideval>slidemultip)
			{
			if(GUI.Button (new Rect (394,260+slideval,87,62), string.Empty, GUI.skin.customStyles[14]) && rectf.Contains(Input.mousePosition))
			{
				buttstockmaterial[0].renderer.enabled=false;			
				buttstockmaterial[1].renderer.enabled=false;			
				buttstockmaterial[2].renderer.enabled=false;			
				buttstockmaterial[3].renderer.enabled=false;			
				buttstockmaterial[4].renderer.enabled=true;			
			}
			}
		}
		
		// Background panel for the swatch row, drawn first so the swatches appear on top of it.
		GUI.Box (new Rect (335,264,145,56), string.Empty, GUI.skin.customStyles[15]);
		
		// The five swatches use styles 4-8 and textures 0-4 in the same order. The buttstock
		// branch textures all five buttstock models; every other branch writes to bodymaterial.
		if(piece==body)
		{
			if(GUI.Button (new Rect (338,278,27,41), string.Empty, GUI.skin.customStyles[4]))
			{
				bodymaterial.material.mainTexture=bodytextures[0];
			}
			if(GUI.Button (new Rect (366,278,27,41), string.Empty, GUI.skin.customStyles[5]))
			{
				bodymaterial.material.mainTexture=bodytextures[1];
			}
			if(GUI.Button (new Rect (394,278,27,41), string.Empty, GUI.skin.customStyles[6]))
			{
				bodymaterial.material.mainTexture=bodytextures[2];
			}
			if(GUI.Button (new Rect (422,278,28,41), string.Empty, GUI.skin.customStyles[7]))
			{
				bodymaterial.material.mainTexture=bodytextures[3];
			}
			if(GUI.Button (new Rect (451,278,27,41), string.Empty, GUI.skin.customStyles[8]))
			{
				bodymaterial.material.mainTexture=bodytextures[4];
			}
		}
		else
		if(piece==buttstock)
		{
			if(GUI.Button (new Rect (338,278,27,41), string.Empty, GUI.skin.customStyles[4]))
			{
				buttstockmaterial[0].renderer.material.mainTexture=buttstocktextures[0];			
				buttstockmaterial[1].renderer.material.mainTexture=buttstocktextures[0];			
				buttstockmaterial[2].renderer.material.mainTexture=buttstocktextures[0];			
				buttstockmaterial[3].renderer.material.mainTexture=buttstocktextures[0];			
				buttstockmaterial[4].renderer.material.mainTexture=buttstocktextures[0];			
			}
			if(GUI.Button (new Rect (366,278,27,41), string.Empty, GUI.skin.customStyles[5]))
			{
				buttstockmaterial[0].renderer.material.mainTexture=buttstocktextures[1];			
				buttstockmaterial[1].renderer.material.mainTexture=buttstocktextures[1];			
				buttstockmaterial[2].renderer.material.mainTexture=buttstocktextures[1];			
				buttstockmaterial[3].renderer.material.mainTexture=buttstocktextures[1];			
				buttstockmaterial[4].renderer.material.mainTexture=buttstocktextures[1];			
			}
			if(GUI.Button (new Rect (394,278,27,41), string.Empty, GUI.skin.customStyles[6]))
			{
				buttstockmaterial[0].renderer.material.mainTexture=buttstocktextures[2];			
				buttstockmaterial[1].renderer.material.mainTexture=buttstocktextures[2];			
				buttstockmaterial[2].renderer.material.mainTexture=buttstocktextures[2];			
				buttstockmaterial[3].renderer.material.mainTexture=buttstocktextures[2];			
				buttstockmaterial[4].renderer.material.mainTexture=buttstocktextures[2];			
			}
			if(GUI.Button (new Rect (422,278,28,41), string.Empty, GUI.skin.customStyles[7]))
			{
				buttstockmaterial[0].renderer.material.mainTexture=buttstocktextures[3];			
				buttstockmaterial[1].renderer.material.mainTexture=buttstocktextures[3];			
				buttstockmaterial[2].renderer.material.mainTexture=buttstocktextures[3];			
				buttstockmaterial[3].renderer.material.mainTexture=buttstocktextures[3];			
				buttstockmaterial[4].renderer.material.mainTexture=buttstocktextures[3];			
			}
			if(GUI.Button (new Rect (451,278,27,41), string.Empty, GUI.skin.customStyles[8]))
			{
				buttstockmaterial[0].renderer.material.mainTexture=buttstocktextures[4];			
				buttstockmaterial[1].renderer.material.mainTexture=buttstocktextures[4];			
				buttstockmaterial[2].renderer.material.mainTexture=buttstocktextures[4];			
				buttstockmaterial[3].renderer.material.mainTexture=buttstocktextures[4];			
				buttstockmaterial[4].renderer.material.mainTexture=buttstocktextures[4];			
			}
		}
		else
		if(piece==sights)
		{
			if(GUI.Button (new Rect (338,278,27,41), string.Empty, GUI.skin.customStyles[4]))
			{
				bodymaterial.material.mainTexture=bodytextures[0];
			}
			if(GUI.Button (new Rect (366,278,27,41), string.Empty, GUI.skin.customStyles[5]))
			{
				bodymaterial.material.mainTexture=bodytextures[1];
			}
			if(GUI.Button (new Rect (394,278,27,41), string.Empty, GUI.skin.customStyles[6]))
			{
				bodymaterial.material.mainTexture=bodytextures[2];
			}
			if(GUI.Button (new Rect (422,278,28,41), string.Empty, GUI.skin.customStyles[7]))
			{
				bodymaterial.material.mainTexture=bodytextures[3];
			}
			if(GUI.Button (new Rect (451,278,27,41), string.Empty, GUI.skin.customStyles[8]))
			{
				bodymaterial.material.mainTexture=bodytextures[4];
			}
		}	
		else
		if(piece==magazine)
		{
			if(GUI.Button (new Rect (338,278,27,41), string.Empty, GUI.skin.customStyles[4]))
			{
				bodymaterial.material.mainTexture=bodytextures[0];
			}
			if(GUI.Button (new Rect (366,278,27,41), string.Empty, GUI.skin.customStyles[5]))
			{
				bodymaterial.material.mainTexture=bodytextures[1];
			}
			if(GUI.Button (new Rect (394,278,27,41), string.Empty, GUI.skin.customStyles[6]))
			{
				bodymaterial.material.mainTexture=bodytextures[2];
			}
			if(GUI.Button (new Rect (422,278,28,41), string.Empty, GUI.skin.customStyles[7]))
			{
				bodymaterial.material.mainTexture=bodytextures[3];
			}
			if(GUI.Button (new Rect (451,278,27,41), string.Empty, GUI.skin.customStyles[8]))
			{
				bodymaterial.material.mainTexture=bodytextures[4];
			}
		}	
		else
		if(piece==bottomrail)
		{
			if(GUI.Button (new Rect (338,278,27,41), string.Empty, GUI.skin.customStyles[4]))
			{
				bodymaterial.material.mainTexture=bodytextures[0];
			}
			if(GUI.Button (new Rect (366,278,27,41), string.Empty, GUI.skin.customStyles[5]))
			{
				bodymaterial.material.mainTexture=bodytextures[1];
			}
			if(GUI.Button (new Rect (394,278,27,41), string.Empty, GUI.skin.customStyles[6]))
			{
				bodymaterial.material.mainTexture=bodytextures[2];
			}
			if(GUI.Button (new Rect (422,278,28,41), string.Empty, GUI.skin.customStyles[7]))
			{
				bodymaterial.material.mainTexture=bodytextures[3];
			}
			if(GUI.Button (new Rect (451,278,27,41), string.Empty, GUI.skin.customStyles[8]))
			{
				bodymaterial.material.mainTexture=bodytextures[4];
			}
		}
		else
		if(piece==handguard)
		{
			if(GUI.Button (new Rect (338,278,27,41), string.Empty, GUI.skin.customStyles[4]))
			{
				bodymaterial.material.mainTexture=bodytextures[0];
			}
			if(GUI.Button (new Rect (366,278,27,41), string.Empty, GUI.skin.customStyles[5]))
			{
				bodymaterial.material.mainTexture=bodytextures[1];
			}
			if(GUI.Button (new Rect (394,278,27,41), string.Empty, GUI.skin.customStyles[6]))
			{
				bodymaterial.material.mainTexture=bodytextures[2];
			}
			if(GUI.Button (new Rect (422,278,28,41), string.Empty, GUI.skin.customStyles[7]))
			{
				bodymaterial.material.mainTexture=bodytextures[3];
			}
			if(GUI.Button (new Rect (451,278,27,41), string.Empty, GUI.skin.customStyles[8]))
			{
				bodymaterial.material.mainTexture=bodytextures[4];
			}
		}
		else
		if(piece==siderail)
		{
			if(GUI.Button (new Rect (338,278,27,41), string.Empty, GUI.skin.customStyles[4]))
			{
				bodymaterial.material.mainTexture=bodytextures[0];
			}
			if(GUI.Button (new Rect (366,278,27,41), string.Empty, GUI.skin.customStyles[5]))
			{
				bodymaterial.material.mainTexture=bodytextures[1];
			}
			if(GUI.Button (new Rect (394,278,27,41), string.Empty, GUI.skin.customStyles[6]))
			{
				bodymaterial.material.mainTexture=bodytextures[2];
			}
			if(GUI.Button (new Rect (422,278,28,41), string.Empty, GUI.skin.customStyles[7]))
			{
				bodymaterial.material.mainTexture=bodytextures[3];
			}
			if(GUI.Button (new Rect (451,278,27,41), string.Empty, GUI.skin.customStyles[8]))
			{
				bodymaterial.material.mainTexture=bodytextures[4];
			}
		}
		else
		if(piece==toprail)
		{
			if(GUI.Button (new Rect (338,278,27,41), string.Empty, GUI.skin.customStyles[4]))
			{
				bodymaterial.material.mainTexture=bodytextures[0];
			}
			if(GUI.Button (new Rect (366,278,27,41), string.Empty, GUI.skin.customStyles[5]))
			{
				bodymaterial.material.mainTexture=bodytextures[1];
			}
			if(GUI.Button (new Rect (394,278,27,41), string.Empty, GUI.skin.customStyles[6]))
			{
				bodymaterial.material.mainTexture=bodytextures[2];
			}
			if(GUI.Button (new Rect (422,278,28,41), string.Empty, GUI.skin.customStyles[7]))
			{
				bodymaterial.material.mainTexture=bodytextures[3];
			}
			if(GUI.Button (new Rect (451,278,27,41), string.Empty, GUI.skin.customStyles[8]))
			{
				bodymaterial.material.mainTexture=bodytextures[4];
			}
		}
		else
		if(piece==barrel)
		{
			if(GUI.Button (new Rect (338,278,27,41), string.Empty, GUI.skin.customStyles[4]))
			{
				bodymaterial.material.mainTexture=bodytextures[0];
			}
			if(GUI.Button (new Rect (366,278,27,41), string.Empty, GUI.skin.customStyles[5]))
			{
				bodymaterial.material.mainTexture=bodytextures[1];
			}
			if(GUI.Button (new Rect (394,278,27,41), string.Empty, GUI.skin.customStyles[6]))
			{
				bodymaterial.material.mainTexture=bodytextures[2];
			}
			if(GUI.Button (new Rect (422,278,28,41), string.Empty, GUI.skin.customStyles[7]))
			{
				bodymaterial.material.mainTexture=bodytextures[3];
			}
			if(GUI.Button (new Rect (451,278,27,41), string.Empty, GUI.skin.customStyles[8]))
			{
				bodymaterial.material.mainTexture=bodytextures[4];
			}
		}
		
		// Drawn last with the same rect as the hide button, so this style-9 image sits over that
		// button.
		GUI.Box (new Rect (398,239,78,19), string.Empty, GUI.skin.customStyles[9]);
	}
}
