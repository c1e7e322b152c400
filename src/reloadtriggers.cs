/*
 * Slides a part to positionval and back whenever the shared gunrackmain.ontriggerfiring event
 * carries this object's value string. It listens only while enabled, and it captures the start
 * pose once in Awake, so the return leg always goes to the original local position.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class reloadtriggers : MonoBehaviour
{
    public string value;
    private Vector3 positionstart;
    public Vector3 positionval;
    public float waittime;

    private void Awake()
    {
        positionstart = transform.localPosition;
    }

    private void OnEnable()
    {
        gunrackmain.ontriggerfiring += bolttrigger;
    }

    private void OnDisable()
    {
        gunrackmain.ontriggerfiring -= bolttrigger;
    }

    private void bolttrigger(string val)
    {
        if ((value != val))
        {
            return;
        }
        // Hidden parts ignore the trigger.
        if (!GetComponent<Renderer>().enabled)
        {
            return;
        }
        // Stopping by name first means a repeated trigger restarts the out, wait and back sequence
        // rather than running two copies of it.
        StopCoroutine("move");
        StartCoroutine("move");
    }

    private IEnumerator move()
    {
        yield return transform.DOLocalMove(positionval, 0.3f, false).WaitForCompletion();
        yield return new WaitForSeconds(waittime);
        yield return transform.DOLocalMove(positionstart, 0.3f, false).WaitForCompletion();
    }
}
