/*
 * Turns a gotshot message into healthreduce on the root object, using damage y for headshot
 * colliders and x otherwise, truncated to int.
 */
using UnityEngine;

public class zombiecollider : MonoBehaviour
{
    public bool headshot;
    void gotshot(Vector2 val)
    {
        if (headshot)
        {
            transform.root.SendMessage("healthreduce", (int)val.y);
        } else
        {
            transform.root.SendMessage("healthreduce", (int)val.x);
        }
    }
}
