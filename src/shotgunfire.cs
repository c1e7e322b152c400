/*
 * Empty component: its Start and Update do nothing.
 */
using UnityEngine;

public class shotgunfire : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
}
