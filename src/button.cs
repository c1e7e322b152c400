/*
 * Turns a UI press into an integer command sent through the static onpressed event, and that
 * integer is the buttontype value. A press fires once on pointer down, or, when continuous is set,
 * every frame from Update while it is held. The burstautobutton onauto event can flip continuous,
 * or swap a shoot button between shoot and burstshot.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class button : MonoBehaviour, IPointerUpHandler, IPointerDownHandler {

	public enum buttontype
	{
		/// <summary>
		/// The order sets the integers sent: shoot is 0, reload 10 and burstshot 15;
		/// shootgunmain.buttondata has no branch for aim through airstrike (16 to 20).
		/// </summary>
		shoot, sideanpeq, sidelaser, sideflash, topanpeq, toplaser, topflash, stungun, shotgun, bomb, reload, resetpos, bottomanpeq, bottomlaser, bottomflash, burstshot, aim, normalshot, tracershot, incendiaryshot, airstrike
	} 

	public delegate void refresh (int val);
	public static event refresh onpressed;

	public bool pressed, continuous, audioon;
	public buttontype buttonType;

	void enablethis()
	{
		GetComponent<UnityEngine.UI.Image>().enabled = true;
		enabled = true;
		fpsrangemain fpsmain = FindObjectOfType<fpsrangemain>();
		if(buttonType == buttontype.bomb && fpsmain)
		{
			fpsmain.m203 = true;
		}
	}
	void disablethis()
	{
		GetComponent<UnityEngine.UI.Image>().enabled = false;
		enabled = false;
	}


	void Awake()
	{
		burstautobutton.onauto += autodata;
	}

	void OnDestroy()
	{
		burstautobutton.onauto -= autodata;
	}

	void autodata(int val)
	{
		if (buttonType != buttontype.burstshot && buttonType != buttontype.shoot)
			return;
		if (val == 0)
			continuous = !continuous;
		else if (val == 1)
		{
			if(buttonType == buttontype.burstshot)
				buttonType = buttontype.shoot;
			else 
				buttonType = buttontype.burstshot;
		}
		pressed = false;
	}

	// Update is called once per frame
	void Update ()
	{
		if (pressed && continuous)
			onpressed((int)buttonType);
	}

	public void OnPointerUp(PointerEventData data)
	{
		pressed = false;
	}
	public void OnPointerDown(PointerEventData data)
	{
		pressed = true;
		if (!continuous)
			onpressed((int)buttonType);
		if (audioon)
			GetComponent<AudioSource>().Play();
	}
}
