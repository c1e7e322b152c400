/*
 * On an ontriggerfiring string equal to value while the renderer is visible, spawns a bomb at the
 * grenade's position and rotation, parents it to the grenade and sends it bombthrow. After 0.6 s
 * the grenade reappears at positiondown, tweens back to its Awake-time position over 0.3 s and is
 * hidden 0.3 s later.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;

public class grenadefirefps : MonoBehaviour
{
    public string  value;
    private Vector3 positionstart;
    public Vector3 positionforward;
    public Vector3 positiondown;
    public Transform grenade;
    public GameObject bomb;
       
	private void Awake () {
		positionstart = grenade.localPosition;
	}
   private void OnEnable(){       
        gunrackmain.ontriggerfiring += grenadetrigger;
   }
   
   private void OnDisable()
   {
   		gunrackmain.ontriggerfiring -= grenadetrigger;
   }
   
   private void grenadetrigger(string val)
   {
     if(value != val) return;
     if(!GetComponent<Renderer>().enabled) return;
     // Restarting cancels a pending return animation, but a bomb already spawned by the earlier
     // run stays.
     StopCoroutine("move"); 
     StartCoroutine("move");
   }
   
   private IEnumerator move()
   {   
   		GameObject newbomb = (GameObject) Instantiate(this.bomb, this.grenade.position, this.grenade.rotation);	
	    newbomb.transform.parent = this.grenade;	
        newbomb.SendMessage("bombthrow");
   		yield return new WaitForSeconds(0.6f);
   		grenade.localPosition = positiondown;
   		grenade.GetComponent<Renderer>().enabled = true;
   		yield return  grenade.DOLocalMove(positionstart, 0.3f).WaitForCompletion ();
   		yield return new WaitForSeconds(0.3f);
   		grenade.GetComponent<Renderer>().enabled = false;
   }
    
}
