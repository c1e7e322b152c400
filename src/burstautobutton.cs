/*
 * Toggles its image between the two sprites on each press, plays the attached AudioSource, and
 * raises the static onauto event with the button type as an int (auto 0, burst 1).
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class burstautobutton : MonoBehaviour,IPointerDownHandler {

	/// <summary>
	/// Starts false, so the first press shows sprite 1.
	/// </summary>
	private bool autoon=false;
	public Sprite[] autoburstSprites;
	public delegate void refresh(int val);
	public static event refresh onauto;
	public enum buttontype{
		auto,
		burst
	}
	public buttontype buttonType;
	private Image img;


	private void enablethis(){

		GetComponent<Image> ().enabled = true;
		enabled = true;
	}
	void Awake(){
		
		img = GetComponent<Image> ();
		
		
	}

	public  void OnPointerDown(PointerEventData data){
			if(autoon){
				img.sprite = autoburstSprites[0]; 
				autoon=false;
			}else{
				img.sprite = autoburstSprites[1]; 
				autoon=true;
			}		
		GetComponent<AudioSource> ().Play ();
		onauto ((int)buttonType);
	
	}
	
}
