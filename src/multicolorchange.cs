/*
 * Turns a slider value into a colour sampled from column 27 of the image's sprite texture and
 * raises onmulticolorchange with that colour and this component's order.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class multicolorchange : MonoBehaviour {
	public Image img;
	public int order;
	public delegate void multicolorchanger(int order,Color val);
	public static event multicolorchanger onmulticolorchange;
	public void slidervalue(float val){
		Texture2D tex = img.sprite.texture;
		// A slider value of 0.5 reads row 119, since 238 × 0.5 is truncated to an int.
		Color col = tex.GetPixel(27,(int)(val*238));
		onmulticolorchange (order, col);
	}
}
