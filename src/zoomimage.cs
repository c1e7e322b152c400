using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scope view on "zoom image": the range scripts send the fitted sight's reticle with
/// SendMessage("work", sprite); it shows while aimed. Sights that send none leave it hidden.
/// </summary>
public class zoomimage : MonoBehaviour
{
    private Image img;
    bool working;
    private void Awake()
    {
        img = GetComponent<Image>();
    }

    private void OnEnable()
    {
        fpsrangemain.onaimed += zoomed;
    }

    private void OnDisable()
    {
        fpsrangemain.onaimed -= zoomed;
    }

    void work(Sprite reticle)
    {
        img.sprite = reticle;
        working = true;
    }

    public void zoomed(bool answer)
    {
        if (!working) { return; }
        img.enabled = answer;
    }
}
