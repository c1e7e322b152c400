/*
 * Switches a part between two poses from ontriggerfiring strings. value applies rotationval and/or
 * positionval as the two flags allow, value2 restores both the rotation and position recorded in
 * Awake, and either is ignored while the renderer is hidden.
 */
using UnityEngine;

public class triggers : MonoBehaviour
{
    public string  value;
    public string  value2;
    private Vector3 positionstart;
    private Vector3 rotationstart;
    public Vector3 positionval;
    public Vector3 rotationval;
    public bool positionbased;
    public bool rotationbased;

    private void Awake(){
        rotationstart = transform.localEulerAngles;
        positionstart = transform.localPosition;
   }
   
   private void OnEnable(){      
        gunrackmain.ontriggerfiring += muzzletrigger;
   }
   
   private void OnDisable()
   {
   		gunrackmain.ontriggerfiring -= muzzletrigger;
   }
   
   private void muzzletrigger(string val)
   {
     if(value != val && value2 != val) return;
     if(!GetComponent<Renderer>().enabled)return;
     // If value and value2 hold the same string, this branch always wins and the reset branch
     // never runs.
     if(val == value)
     {
        if(rotationbased)transform.localEulerAngles = rotationval;
        if(positionbased)transform.localPosition = positionval;
     }else
     {
        transform.localEulerAngles = rotationstart;
        transform.localPosition = positionstart;
     }
        
   }
}
