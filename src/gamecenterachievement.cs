/*
 * Forwards a UI button press to achs on the shared gamecenter instance.
 */
using UnityEngine;

public class gamecenterachievement : MonoBehaviour
{
    public void pressed()
    {
        gamecenter.ins.achs();
    }
}
