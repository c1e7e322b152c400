/*
 * When fireit is run as a coroutine, it plays the attached AudioSource if there is one and then
 * flashes one effect chosen by effect. 0 shows the Renderer for one physics step, 1 turns particle
 * emission on for 0.3 seconds, and 2 lights the Light for one physics step.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class muzzleenabler : MonoBehaviour
{
    public int effect;

    public IEnumerator fireit()
    {
        if ((GetComponent<AudioSource>() != null))
        {
            GetComponent<AudioSource>().Play();
        }
        // Any effect value other than 0, 1 or 2 gives only the sound.
        if ((effect == 0))
        {
            gameObject.GetComponent<Renderer>().enabled = true;
            yield return new WaitForFixedUpdate();
            gameObject.GetComponent<Renderer>().enabled = false;
        }
        else
        {
            if ((effect == 1))
            {
                GetComponent<ParticleEmitter>().emit = true;
                yield return new WaitForSeconds(0.3f);
                GetComponent<ParticleEmitter>().emit = false;
            }
            else
            {
                if ((effect == 2))
                {
                    gameObject.GetComponent<Light>().enabled = true;
                    yield return new WaitForFixedUpdate();
                    gameObject.GetComponent<Light>().enabled = false;
                }
            }
        }
    }
}
