/*
 * Startbuild shows the Renderer and swaps its texture through bckgrtex once per physics step,
 * wrapping counter to 0 at the array's end. The loop tests the parameter, not the field, so it
 * ends only if called with false.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class stungun : MonoBehaviour
{
    public Texture2D[] bckgrtex;
    public bool continues = false;
    public int counter = -1;

    public IEnumerator Startbuild(bool continues)
    {
        gameObject.GetComponent<Renderer>().enabled = true;
        while (continues)
        {
            counter++;
            if ((counter == bckgrtex.Length))
            {
                counter = 0;
            }
            GetComponent<Renderer>().material.mainTexture = bckgrtex[counter];
            yield return new WaitForFixedUpdate();
        }
        gameObject.GetComponent<Renderer>().enabled = false;
    }
}
