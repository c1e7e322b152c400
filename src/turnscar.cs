/*
 * Spins the object about its local y axis by one degree per physics step.
 */
using UnityEngine;

public class turnscar : MonoBehaviour
{
    public void FixedUpdate()
    {
        Vector3 euler = transform.localEulerAngles;
        euler.y++;
        transform.localEulerAngles = euler;
    }
}
