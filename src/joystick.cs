/*
 * Drives an on-screen stick: a drag pulls the knob from its start point out to a radius scaled by
 * screen height, and while it is held Update sends the offset through onjoystick every frame. Only
 * the pointer that pressed first is followed, and release tweens the knob back.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class joystick : MonoBehaviour, IDragHandler, IPointerUpHandler, IPointerDownHandler {

	public delegate void refresh (Vector2 val);
	public static event refresh onjoystick;

	Vector2 startpos, lastpos;
	public float radius = 50.0f, sensitivity = 1.0f;

	Tween tween;
	bool moving;
	int touchid;

	// Use this for initialization
	void Start ()
	{
		startpos = transform.position; 
		radius *= (Screen.height / 640f);
	}

	void calculatepos(Vector2 curpos)
	{
		Vector2 dist = Vector2.ClampMagnitude(curpos - startpos, radius);
		transform.position = dist + startpos;
		// Example: on a 1280-high screen radius is 100, so a full pull of 100 pixels gives lastpos
		// 50, and Update sends 5 at sensitivity 1.
		lastpos = dist / (Screen.height / 640f);
	}

	public void OnPointerUp(PointerEventData data)
	{
		if (data.pointerId != touchid)
			return;
		moving = false;
		tween = transform.DOMove(startpos, 0.35f).SetEase(Ease.OutBack);
	}
	public void OnPointerDown(PointerEventData data)
	{
		if (moving)
			return;
		moving = true;
		touchid = data.pointerId;
		tween.Kill();
		calculatepos(data.position);
	}
	public void OnDrag(PointerEventData data)
	{
		if(data.pointerId == touchid)
			calculatepos(data.position);
	}
	// Update is called once per frame
	void Update ()
	{
		if (moving)
			onjoystick(lastpos * 0.1f * sensitivity);
	}
}
