/*
 * Shows a centre-screen laser dot that toggles on each onlasered event; the static laseropen flag,
 * reset in Awake, lets fpsrangemain's button handler see whether it is on. While zoomed, the dot
 * is hidden and its sizing loop is stopped.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class laser : MonoBehaviour
{
    public static bool laseropen = false;
    RectTransform rect; Image img;

    private void Awake()
    {
        laseropen = false;
        rect = GetComponent<RectTransform>();
        img = GetComponent<Image>();
    }

    private void OnEnable()
    {
        fpsrangemain.onlasered += lasered;
        fpsrangemain.onzoomed += zoomed;
    }

    private void OnDisable()
    {
        fpsrangemain.onlasered -= lasered;
        fpsrangemain.onzoomed -= zoomed;
    }

    /// <summary>
    /// The loop is started and stopped by the name "size", so a later call can stop the loop
    /// started here.
    /// </summary>
    public void lasered()
    {
        if (laseropen)
        {
            StopCoroutine("size");
            img.enabled = false;
            laseropen = false;
        }
        else
        {
            img.enabled = true;
            StartCoroutine("size");
            laseropen = true;
        }
    }

    /// <summary>
    /// Unzooming restarts the loop only if the laser was switched on.
    /// </summary>
    public void zoomed(bool answer)
    {
        if (answer)
        {
            StopCoroutine("size");
            img.enabled = false;
        }
        else
        {
            if (laseropen)
            {
                StartCoroutine("size");
                img.enabled = true;
            }

        }
    }

    /// <summary>
    /// Every 0.05 s sets size = 32.5 − clamp(2 × hit distance, 0, 27.5), so a hit 5 units away
    /// gives 22.5 and anything past 13.75 units gives the minimum of 5. With no hit the dot shrinks
    /// to nothing, and its alpha flickers between 0.6 and 0.9.
    /// </summary>
    public IEnumerator size()
    {
        while (true)
        {
            Ray ray = Camera.main.ScreenPointToRay(new Vector2(Screen.width / 2f, Screen.height / 2f));
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, 1000f))
            {
                float tempdistance = Vector3.Distance(hit.point, Camera.main.transform.position) * 2;
                tempdistance = 32.5f - Mathf.Clamp(tempdistance, 0, 27.5f);
                rect.sizeDelta = new Vector2(tempdistance, tempdistance);
                img.color = new Color(1, 1, 1, Random.Range(0.6f, 0.9f));
            }
            else
            {
                rect.sizeDelta = new Vector2(0, 0);
            }
            yield return new WaitForSeconds(0.05f);

        }
    }
}
