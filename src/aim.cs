/*
 * Hides the attached crosshair Image while fpsrangemain reports aiming and shows it again
 * otherwise, listening to onaimed only while enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class aim : MonoBehaviour
{
    private Image img;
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
    
    public void zoomed(bool answer)
    {       
            if(answer) 
                img.enabled = false;
            else
                img.enabled = true;
    }
}
