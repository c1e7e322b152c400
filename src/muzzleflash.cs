/*
 * Empty component: its Start and Update do nothing.
 */
using UnityEngine;

public class muzzleflash : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
}
