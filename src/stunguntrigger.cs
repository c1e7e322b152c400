/*
 * Handles fire messages. The down string starts activate, which shows the Renderer, plays the
 * sound and cycles bckgrtex one texture per physics step with no end. The up string stops the
 * cycle, hides the Renderer and stops the sound.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class stunguntrigger : MonoBehaviour
{
    public Texture2D[] bckgrtex;

    public void fire(string val)
    {
        if ((val == "bottomrailtriggerdown"))
        {
            StartCoroutine("activate");
        }
        else
        {
            if ((val == "bottomrailtriggerup"))
            {
                // Stopping by name works only because activate was started by name.
                StopCoroutine("activate");
                gameObject.GetComponent<Renderer>().enabled = false;
                GetComponent<AudioSource>().Stop();
            }
        }
    }

    public IEnumerator activate()
    {
        gameObject.GetComponent<Renderer>().enabled = true;
        int counter = -1;
        GetComponent<AudioSource>().Play();
        while (true)
        {
            counter++;
            if ((counter == bckgrtex.Length))
            {
                counter = 0;
            }
            GetComponent<Renderer>().material.mainTexture = bckgrtex[counter];
            yield return new WaitForFixedUpdate();
        }
    }
}
