/*
 * Relays matching gunrackmain.ontriggerfiring events to this object and its children. When the
 * string equals value or value2 and the Renderer is visible, it broadcasts fire with that string.
 */
using UnityEngine;

public class stungunfiring : MonoBehaviour
{
    public string value;
    public string value2;

    private void OnEnable()
    {
        gunrackmain.ontriggerfiring += stungunfire;
    }

    private void OnDisable()
    {
        gunrackmain.ontriggerfiring -= stungunfire;
    }

    public void stungunfire(string val)
    {
        if (((val != value) && (val != value2)))
        {
            return;
        }
        if (!GetComponent<Renderer>().enabled)
        {
            return;
        }
        gameObject.BroadcastMessage("fire", val);
    }
}
