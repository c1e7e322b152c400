/*
 * Forwards a UI button press to ldbs on the shared gamecenter instance.
 */
using UnityEngine;

public class gamecenterleaderboard : MonoBehaviour
{
    public void pressed()
    {
        gamecenter.ins.ldbs();
    }
}
