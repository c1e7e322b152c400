/*
 * Shows a tracer one frame after it spawns, moves it one unit along its own right axis on each of
 * the next four frames, then destroys it, covering four units in total.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class tracego : MonoBehaviour
{
    public IEnumerator Start()
    {
        yield return null;
        gameObject.GetComponent<Renderer>().enabled = true;
        yield return null;
        transform.position += transform.right;
        yield return null;
        transform.position += transform.right;
        yield return null;
        transform.position += transform.right;
        yield return null;
        transform.position += transform.right;
        yield return null;
        Destroy(gameObject);
    }
}
