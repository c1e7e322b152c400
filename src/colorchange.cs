/*
 * Samples the color-wheel sprite's pixel under the dragged pointer, moves a marker circle there,
 * and broadcasts that color scaled by a brightness slider value.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class colorchange : MonoBehaviour, IDragHandler {

	public Image img;
	public Color col;
	public RectTransform trf;
	public RectTransform circle;
	public float radius = 120f;
	public float sliderval = 1;

	public delegate void colorchanger(Color val);
	public static event colorchanger oncolorchange;

	private void Awake() {
		col = new Color(1f, 1f, 1f, 1f);
	}

	public void OnDrag(PointerEventData data) {
		// Subtracting rect.x and rect.y, the corner's offset from the pivot, gives pointer
		// coordinates measured from the image's lower-left corner, which are then used as pixel
		// indices.
		Vector2 pos = data.position - new Vector2(trf.position.x + trf.rect.x, trf.position.y + trf.rect.y);
		Texture2D tex = img.sprite.texture;
		Color checkcolor = tex.GetPixel((int)pos.x, (int)pos.y);
		col = checkcolor;
		col.a = 1;
		// Recentres on the image middle so the marker can be clamped to a circle of the given
		// radius.
		pos = new Vector2(pos.x - trf.rect.width / 2, pos.y - trf.rect.height / 2);
		pos = Vector2.ClampMagnitude(pos, radius);
		circle.anchoredPosition = pos;
		oncolorchange(col * sliderval);
	}

	public void slidervalue(float val) {
		sliderval = val;
		// Maps a slider value of 0 to 1 onto 0.2 to 1; for example, 0 becomes 0.2, so brightness
		// never drops below that.
		sliderval = .8f*sliderval + .2f;
		oncolorchange(col * sliderval);
	}
}
