/*
 * Flashes a hit-marker image and plays a sound each time onshot is raised, using audios[0] when
 * the passed zombie-mode flag is false and audios[1] when it is true.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class hit : MonoBehaviour
{
    public AudioClip[] audios;

    private Image img;

    bool alreadyshot;

    private void Awake()
    {
        img = GetComponent<Image>();
    }

    private void OnEnable()
    {
        alreadyshot = false;
        fpsrangemain.onshot += shot;
    }

    private void OnDisable()
    {
        fpsrangemain.onshot -= shot;
    }

    void shot(bool val)
    {
        StartCoroutine("shotnow", val);
    }

    /// <summary>
    /// alreadyshot drops hits that arrive during a flash; the marker appears 0.05 s after the shot
    /// and stays for 0.02 s. OnEnable clears the flag in case the object was disabled mid-flash.
    /// </summary>
    IEnumerator shotnow(bool val)
    {
        if (alreadyshot) { yield break; }
        alreadyshot = true;
        yield return new WaitForSeconds(0.05f);
        img.enabled = true;
        if (!val)
        {
            GetComponent<AudioSource>().PlayOneShot(audios[0]);
        }
        else
        {
            GetComponent<AudioSource>().PlayOneShot(audios[1]);
        }
        yield return new WaitForSeconds(0.02f);
        img.enabled = false;
        alreadyshot = false;
    }
}
