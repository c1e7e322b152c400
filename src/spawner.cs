/*
 * Runs endless zombie waves from a pool of spawn points. targets holds free points and
 * enabledtargets holds occupied ones: each spawn moves a random point from the first list to the
 * second, and spawnback moves it back. A sound plays while any point is occupied. Every pause goes
 * through waiter, which freezes while stopnow is set and ends early once working is false.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class spawner : MonoBehaviour
{
    public List<Transform> enabledtargets = new List<Transform>();
    public List<Transform> targets = new List<Transform>();
    public int wave = 1;
    public int tempwave = 1;
    public int randomtarget;
    public float waittimer;
    public bool working;
    public int zombiecount;
    public GameObject[] zombies;
    public GameObject curzombie;
    public int healthcounter;
    public Component[] transforms;
    public bool stopnow;
    public bool soundenabled;
    public GameObject grass;
    private GameObject zombieobj;


    public IEnumerator Start()
    {
        zombieobj = GameObject.Find("Zombie Menu");
        yield return new WaitForSeconds(6f);
        working = true;
        StartCoroutine(spawnprocess());
    }

    public IEnumerator spawnprocess()
    {
        while (true)
        {
            // The int Random.Range excludes its top, so a wave spawns 2+wave to 2+2*wave zombies;
            // wave 3 gives 5 to 8.
            zombiecount = (Random.Range((2 + wave), ((2 + (2 * wave)) + 1)));
            while ((zombiecount > 0))
            {
                zombiecount--;
                // Spawning holds while four or fewer points are free.
                while ((targets.Count <= 4))
                {
                    yield return null;
                }
                randomtarget = Random.Range(0, targets.Count);
                curzombie = ((GameObject)(Instantiate(zombies[Random.Range(0, zombies.Length)], targets[randomtarget].transform.position, Quaternion.identity)));
                if ((wave > 5))
                {
                    healthcounter = (wave * 20);
                    curzombie.SendMessage("healthup", healthcounter);
                }
                transforms = targets[randomtarget].gameObject.GetComponentsInChildren<Transform>();
                // GetComponentsInChildren lists the point's own transform first, so transforms[1]
                // is its first child, which is handed to the zombie.
                curzombie.SendMessage("starting", transforms[1]);
                enabledtargets.Add(targets[randomtarget]);
                targets.RemoveAt(randomtarget);
                if (((enabledtargets.Count > 0) && !soundenabled))
                {
                    soundenabled = true;
                    GetComponent<AudioSource>().Play();
                }
                // The gap shrinks with the wave: 5.0 seconds at wave 1 and 1.6 seconds at wave 18.
                yield return StartCoroutine(waiter((5.2f - (wave * 0.2f))));
            }
            // zombiecount is 0 here, so this waits until every occupied point has been handed back
            // through spawnback.
            while (((zombiecount == 0) && (enabledtargets.Count > 0)))
            {
                yield return new WaitForSeconds(0.1f);
            }
            yield return StartCoroutine(waiter(2f));
            wave++;
            tempwave++;
            // wave is held at 18 so spawn counts and gaps stop growing, while tempwave keeps
            // rising and is what the Zombie Menu object receives.
            if ((wave == 19))
            {
                wave = 18;
            }
            zombieobj.SendMessage("updatewave", tempwave);
            yield return StartCoroutine(waiter(3f));
        }
    }

    /// <summary>
    /// waittimer is a field, so setting stopnow freezes the countdown and clearing working ends it
    /// at once.
    /// </summary>
    public IEnumerator waiter(float seconds)
    {
        waittimer = seconds;
        while (((waittimer > 0f) && working))
        {
            if (!stopnow)
            {
                waittimer -= Time.deltaTime;
            }
            yield return null;
        }
    }

    /// <summary>
    /// Stops the sound when the last occupied point is freed.
    /// </summary>
    public void spawnback(Transform putback)
    {
        enabledtargets.Remove(putback);
        targets.Add(putback);
        if (((enabledtargets.Count == 0) && soundenabled))
        {
            soundenabled = false;
            GetComponent<AudioSource>().Stop();
        }
    }
}
