/*
 * On an ontriggerfiring string equal to value, while its renderer is visible, sends endis(false)
 * to this object and all its children.
 */
using UnityEngine;

public class sidetriggers : MonoBehaviour
{
    public string  value;
    private void OnEnable(){      
        gunrackmain.ontriggerfiring += sidetrigger;
   }
   
   private void OnDisable()
   {
   		gunrackmain.ontriggerfiring -= sidetrigger;
   }
   
   private void sidetrigger(string val)
   {
     if(value != val) return;
     if(!GetComponent<Renderer>().enabled)return;     
     gameObject.BroadcastMessage("endis",false);     
   }
}
