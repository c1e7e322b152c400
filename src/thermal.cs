/*
 * Shows a RawImage overlay that jitters while zoomed, but only after work has loaded its texture
 * from Resources along with the material named "thermal" plus the same name. The name "blue" also
 * tints the overlay blue.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class thermal : MonoBehaviour
{
    RectTransform rect; RawImage img;
    private void Awake()
    {
        rect = GetComponent<RectTransform>();
        img = GetComponent<RawImage>();
    }

    private void OnEnable()
    {
        fpsrangemain.onzoomed += zoomed;
    }

    bool working;

    void work(string cursprite)
    {
        working = true;
        img.texture = Resources.Load<Texture2D>(string.Empty + cursprite);
        img.material = Resources.Load<Material>("thermal" + cursprite);
        if (cursprite == "blue")
        {
            img.color = Color.blue;
        }
    }

    private void OnDisable()
    {
        fpsrangemain.onzoomed -= zoomed;
    }

    /// <summary>
    /// Until work has run, zoom events are ignored and the overlay stays as it is.
    /// </summary>
    public void zoomed(bool answer)
    {
        if (!working) { return; }
        if (!answer)
        {
            StopCoroutine("flick");
            img.enabled = false;
        }
        else
        {
            img.enabled = true;
            StartCoroutine("flick");
        }
    }

    /// <summary>
    /// Every 0.05 s moves the overlay to a random anchored position between −100 and 0 on each
    /// axis.
    /// </summary>
    public IEnumerator flick()
    {
        while (true)
        {
            rect.anchoredPosition = new Vector2(Random.Range(-100f, 0f), Random.Range(-100f, 0f));
            yield return new WaitForSeconds(0.05f);
        }
    }
}
