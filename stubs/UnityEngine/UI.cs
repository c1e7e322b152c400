// Stand-in for UnityEngine.UI (Graphic, Image, RawImage, Text, Button, Slider, ScrollRect) and UnityEngine's
// Canvas: components that only hold the state the scripts set and read.
using UnityEngine.Events;
namespace UnityEngine { public class Canvas : Behaviour { } }
namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color { get; set; } = Color.white;
        public Material material { get; set; }
    }
    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
        public float fillAmount { get; set; } = 1;
    }
    public class RawImage : Graphic
    {
        public Texture texture { get; set; }
        public Rect uvRect { get; set; } = new Rect(0, 0, 1, 1);
    }
    public class Text : Graphic
    {
        public string text { get; set; } = "";
        public int fontSize { get; set; } = 14;
    }
    public class Button : MonoBehaviour
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
        // The engine's targetGraphic is the Image beside the button in these scenes.
        public Image image => GetComponent<Image>();
    }
    public class Slider : MonoBehaviour
    {
        public class SliderEvent : UnityEvent<float> { }
        public SliderEvent onValueChanged { get; set; } = new SliderEvent();
        float v;
        // As the engine's: the value stays in 0..1, and a change calls the listeners.
        public float value { get => v; set { value = Mathf.Clamp01(value); if (value != v) onValueChanged.Invoke(v = value); } }
    }
    public class ScrollRect : MonoBehaviour
    {
        public RectTransform content { get; set; }
    }
}
