using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

// Horizontal strip of the picked gun's images in the menu; the images past the gun's list are hidden.
public class horizontalgunscroll : MonoBehaviour {

	public Image[] images;

	public void changegraphics (List<Sprite> sprites) {
		for (int i = 0; i < images.Length; i++) {
			images[i].gameObject.SetActive(i < sprites.Count);
			if (i < sprites.Count) images[i].sprite = sprites[i];
		}
	}
}
