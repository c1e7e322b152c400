/*
 * On each ontriggerfiring string equal to value, sets the local Euler angles to positionval, which
 * here holds angles, and tweens them back to the Awake-time angles over timer seconds, killing any
 * earlier tween first.
 */
using UnityEngine;
using DG.Tweening;

public class gunrotatetriggers : MonoBehaviour
{
    public string  value;
    private Vector3 positionstart;
    public Vector3 positionval;
    private Tween tween;
    public float timer = 0.3f;   
       
    private void Awake(){
        positionstart = transform.localEulerAngles;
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
        transform.localEulerAngles = positionval;
        tween = transform.DOLocalRotate(positionstart, timer);       
   }
    
}
