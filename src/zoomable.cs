using UnityEngine;
using UnityEngine.EventSystems;

// Scroll zoom of the telescopic sight on the "zoom panel", enabled by the range scripts only for
// that sight: a vertical drag changes the range's zoomplus (field of view 2.5 + zoomplus) and
// applies it while zoomed.
public class zoomable : MonoBehaviour, IDragHandler, IEventSystemHandler {

	private fpsrangemain main;

	void Start () {
		main = FindObjectOfType<fpsrangemain>();
	}

	public void OnDrag (PointerEventData data) {
		// Dragging up zooms in. 0 to 7.5 keeps the view between 2.5 and 10 degrees (placeholder range).
		main.zoomplus = Mathf.Clamp(main.zoomplus - data.delta.y * 0.05f, 0f, 7.5f);
		if (main.zoom) main.fieldofview();
	}
}
