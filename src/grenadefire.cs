/*
 * On an ontriggerfiring string equal to value while the renderer is visible, shows the grenade,
 * moves it linearly to positionforward over 0.6 s, jumps it to positiondown, tweens it back to its
 * start over 0.3 s, and hides it 0.3 s later.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;

public class grenadefire : MonoBehaviour
{
    public string  value;
    private Vector3 positionstart;
    public Vector3 positionforward;
    public Vector3 positiondown;
    public Transform grenade;
       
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
     // Stopping first makes a repeat trigger restart the sequence from the beginning instead of
     // running two sequences on the same grenade.
     StopCoroutine("move"); 
     StartCoroutine("move");
   }
   
   private IEnumerator move()
   {
   		grenade.GetComponent<Renderer>().enabled = true;
   		yield return grenade.DOLocalMove(positionforward,0.6f).SetEase(Ease.Linear).WaitForCompletion();
   		grenade.localPosition = positiondown;
   		yield return  grenade.DOLocalMove(positionstart, 0.3f).WaitForCompletion ();
   		yield return new WaitForSeconds(0.3f);
   		grenade.GetComponent<Renderer>().enabled = false;
   }
    
}
