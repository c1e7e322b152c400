/*
 * On each ontriggerfiring string equal to value, while the renderer is visible, snaps the object
 * to positionval and tweens it back to its Awake-time local position over 0.1 s.
 */
using UnityEngine;
using DG.Tweening;

public class bolttriggers : MonoBehaviour
{
    public string  value;
    private Vector3 positionstart;
    public Vector3 positionval;
    private Tween tween;
    
       
    private void Awake(){
        positionstart = transform.localPosition;
   }
   
   private void OnEnable(){       
        gunrackmain.ontriggerfiring += bolttrigger;
   }
   
   private void OnDisable()
   {
   		gunrackmain.ontriggerfiring -= bolttrigger;
   }
   
   private void bolttrigger(string val)
   {
     if(value != val) return;
     if(!GetComponent<Renderer>().enabled)return;
     // Killing the previous tween lets a rapid repeat restart the kick from positionval.
     tween.Kill();
     move();
   }
   
   private void move()
   {
        transform.localPosition = positionval;
        tween = transform.DOLocalMove(positionstart, 0.1f);       
   }
    
}
