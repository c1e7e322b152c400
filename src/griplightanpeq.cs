/*
 * Shows a centre-screen dot image that toggles on each onflashed event, hides while zoomed, and
 * resizes itself every 0.05 s by the distance to whatever the screen-centre ray hits. The static
 * anpeqopen flag records whether the dot is switched on and is reset in Awake.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class griplightanpeq : MonoBehaviour
{
    public static bool anpeqopen = false;
    RectTransform rect; Image img;

    private void Awake()
    {
        anpeqopen = false;
        rect = GetComponent<RectTransform>();
        img = GetComponent<Image>();
    }

    private void OnEnable()
    {
        fpsrangemain.onflashed += anpeqed;
        fpsrangemain.onzoomed += zoomed;
    }

    private void OnDisable()
    {
        fpsrangemain.onflashed -= anpeqed;
        fpsrangemain.onzoomed -= zoomed;
    }

    public void anpeqed()
    {
        if (anpeqopen)
        {
            StopCoroutine("size");
            img.enabled = false;
            anpeqopen = false;
        }
        else
        {
            img.enabled = true;
            StartCoroutine("size");
            anpeqopen = true;
        }
    }

    /// <summary>
    /// Zooming hides the dot without clearing anpeqopen, so unzooming brings it back only if it was
    /// on.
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
            if (anpeqopen)
            {
                StartCoroutine("size");
                img.enabled = true;
            }
        }
    }

    /// <summary>
    /// Size is 32.5 minus twice the hit distance clamped to 0–27.5: a hit 5 units away gives 22.5,
    /// and 13.75 units or more gives 5. No hit within 1000 units shrinks the dot to zero, and its
    /// alpha flickers between 0.6 and 0.9.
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
            } else
            {
                rect.sizeDelta = new Vector2(0, 0);
            }
            yield return new WaitForSeconds(0.05f);
        }
    }
}
