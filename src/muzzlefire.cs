/*
 * Sends fireit to this object and its children when ontriggerfiring carries value and the renderer
 * is visible. A component marked barrel checks once, one fixed step after start, whether any
 * renderer in gunrackmain.muzzlematerial is enabled.
 */
using UnityEngine;

public class muzzlefire : MonoBehaviour
{
    public string value;
    public bool barrel;
    private bool disabled;
    private void OnEnable()
    {
        gunrackmain.ontriggerfiring += muzzletrigger;
    }
    
    private System.Collections.IEnumerator Start()
    {
        yield return new WaitForFixedUpdate();
        if (barrel)
        {
            gunrackmain mainn = GameObject.FindObjectOfType(typeof(gunrackmain)) as gunrackmain;
            GameObject[] mzl = mainn.muzzlematerial;
            foreach (GameObject go in mzl)
            {
                // A single enabled renderer is enough to mute this component for the rest of its
                // life.
                if(go.GetComponent<Renderer>().enabled)
                {
                    disabled = true;
                    yield break;
                }
            }
        }
    }

    private void OnDisable()
    {
        gunrackmain.ontriggerfiring -= muzzletrigger;
    }

    private void muzzletrigger(string val)
    {
        if (disabled)
            return;
        if (!GetComponent<Renderer>().enabled)
            return;
        if (value != val)
            return;
        gameObject.BroadcastMessage("fireit");
    }
}
