/*
 * On each ontriggerfiring string equal to value, with no renderer check, snaps the local position
 * to positionval and tweens back to the Awake-time position over timer seconds (0.3 by default),
 * killing any earlier tween first.
 */
using UnityEngine;
using DG.Tweening;

public class gunmovetriggers : MonoBehaviour
{
    public string  value;
    private Vector3 positionstart;
    public Vector3 positionval;
    private Tween tween;
    public float timer = 0.3f;   
       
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
     tween.Kill();
     move();
   }
   
   private void move()
   {
        transform.localPosition = positionval;
        tween = transform.DOLocalMove(positionstart, timer);       
   }
    
}
