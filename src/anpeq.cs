/*
 * Shows or hides a centre-screen Image on each onanpeqed toggle, hides it while onzoomed reports
 * zooming in, and brings it back on zooming out only if the toggle was on. While it is shown, the
 * size coroutine samples a raycast from screen centre every 0.05 s and shrinks or grows the image
 * with the hit distance.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class anpeq : MonoBehaviour 
{
   /// <summary>
   /// Static, so one flag is shared by every instance; Awake resets it and zoomed leaves it set so
   /// zooming out can restore the image.
   /// </summary>
   public static bool anpeqopen = false;
    private RectTransform rect;
    private Image img;
    private void Awake()
    {
        anpeqopen = false;
        rect = GetComponent<RectTransform>();
        img = GetComponent<Image>();
    }

    private void OnEnable()
    {
        fpsrangemain.onanpeqed += anpeqed;
        fpsrangemain.onzoomed += zoomed;
    }
    
    private void OnDisable()
    {
        fpsrangemain.onanpeqed -= anpeqed;
        fpsrangemain.onzoomed -= zoomed;
    }
    
    public void anpeqed()
    {
        if(anpeqopen)
        {
            StopCoroutine("size");
            img.enabled = false;
            anpeqopen = false;
        }else
        {
            img.enabled =true;
                StartCoroutine("size");
                anpeqopen = true;
        }
    }
    
    public void zoomed(bool answer)
    {
        if(answer) 
        {
            StopCoroutine("size");
            img.enabled = false;
            }else
        {
            if(anpeqopen)
            {
                StartCoroutine("size");
                img.enabled = true;
            }
        }
    }
    
    public System.Collections.IEnumerator size()
    {
        while(true)
        {
        Ray ray = Camera.main.ScreenPointToRay(new Vector2(Screen.width/2f, Screen.height/2f));
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit, 1000))
        {
            // The distance is doubled, clamped to 0..27.5 and subtracted from 32.5, so the image
            // shrinks with range: a hit 5 units away gives 32.5 - 10 = 22.5, and anything 13.75
            // units or further gives the minimum of 5.
            float tempdistance =  Vector3.Distance(hit.point, Camera.main.transform.position) * 2;
            tempdistance = 32.5f - Mathf.Clamp(tempdistance,0, 27.5f);
            rect.sizeDelta = new Vector2(tempdistance, tempdistance);
            img.color = new Color(1,1,1,Random.Range(0.6f,0.9f));
        }else
        {
            // With no hit within 1000 units the image collapses to zero size instead of being
            // disabled.
            rect.sizeDelta = new Vector2(0,0);
        }
        yield return new WaitForSeconds(0.05f);
        }
    }
}
