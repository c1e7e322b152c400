/*
 * Draws a scaled GUI with a button that loads scene 0, and moves this object vertically while the
 * left mouse button is dragged.
 */
using UnityEngine;

public class RackGui : MonoBehaviour
{
    public GUISkin gui;

    public int oldposm;
    public float oldposc;
    public float campos;
    public float updownspeed = 1f;

    public void OnGUI()
    {
        GUI.skin = gui;
        // Scales the layout to a 320-unit-tall screen; at 640 pixels high, everything draws twice
        // as large.
        GUIUtility.ScaleAroundPivot(new Vector2(1,1) * Screen.height / 320, Vector2.zero);

        if (GUI.Button(new Rect(0, 0, 17*4, 26), string.Empty, GUI.skin.customStyles[81])) {
            Application.LoadLevel(0);
        }

        GUI.Box(new Rect(65.25f*4, 0, 54.75f*4, 9.25f*4), string.Empty, GUI.skin.customStyles[82]);
    }

    public void Update()
    {
        if (Input.GetMouseButtonDown(0)){
            oldposm = (int)Input.mousePosition.y;
            oldposc = transform.position.y;
        }
        if (Input.GetMouseButton(0))
        {
            var pos = transform.position;
            // Dragging down raises the object: 10 pixels down at speed 1 adds 10 to y, capped at
            // 2.5.
            pos.y = Mathf.Clamp((oldposc + ((oldposm - Input.mousePosition.y) / updownspeed)), -12.5f, 2.5f);
            transform.position = pos;
        }
    }
}
