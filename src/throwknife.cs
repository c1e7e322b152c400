/*
 * Flies a thrown knife toward a point and can let a camera ride along with it. thrownow is the
 * entry point: it takes damage from the launching fpsrangeknife, shows only the body and grip
 * meshes that partson picks, and copies their materials and vertex colours from the gun. It then
 * starts either a straight flight or a spinning one. On trigger contact the tweens are killed, an
 * object tagged aims gets gotshot, and the camera is released a moment later. A knife that hits
 * nothing is destroyed after 7.5 seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class throwknife : MonoBehaviour
{
    public Transform child;
    public Renderer[] bodyrenderer;
    public Renderer[] griprenderer;
    public fpsrangeknife gun;
    public Camera followcamera;
    private Vector3 angle;
    public float down;
    public float speed;
    public Vector2 damage = new Vector2(10000f, 10000f);
    /// <summary>
    /// flying stays true until a trigger is hit, and it decides whether the timeout destroys the
    /// knife.
    /// </summary>
    private bool flying = true;

    private IEnumerator waitfordestroy(bool thereistarget)
    {
        yield return new WaitForSeconds(7.5f);
        if (flying)
        {
            // The gun's followcamera is cleared only if it still points at this knife's camera, so
            // a later throw that took it over is left alone.
            if ((gun.followcamera == followcamera))
            {
                gun.followcamera = null;
            }
            followcamera.enabled = false;
            Destroy(gameObject);
        }
    }

    public void OnTriggerEnter(Collider hit)
    {
        // Stops the flight and restores the angle chosen at launch so the knife sticks at a set
        // pose instead of its spin angle.
        transform.DOKill();
        transform.eulerAngles = angle;
        GetComponent<AudioSource>().Play();
        if ((hit.transform.tag == "aims"))
        {
            // DontRequireReceiver avoids an error when the hit object has no gotshot method.
            hit.transform.SendMessage("gotshot", damage, SendMessageOptions.DontRequireReceiver);
        }
        flying = false;
        StartCoroutine("waitforcamera");
    }

    /// <summary>
    /// Waits one physics step before ending followknife, then leaves the camera still for 0.6
    /// seconds before releasing it.
    /// </summary>
    private IEnumerator waitforcamera()
    {
        yield return new WaitForFixedUpdate();
        StopCoroutine("followknife");
        yield return new WaitForSeconds(0.6f);
        if ((gun.followcamera == followcamera))
        {
            gun.followcamera = null;
        }
        followcamera.enabled = false;
    }

    public void thrownow(bool thereistarget, Vector3 position, int[] partson, fpsrangeknife gunnow)
    {
        StartCoroutine("waitfordestroy", thereistarget);
        damage = gunnow.damage;
        gun = gunnow;
        float distance = Vector3.Distance(transform.position, position);
        // A camera follows only when the gun's followingcamera is set; the gun's followcamera then
        // points at this knife's camera.
        if (gun.followingcamera)
        {
            gun.followcamera = followcamera;
            StartCoroutine("followknife");
        }
        // Shows exactly one grip renderer, the one at index partson[1], with that grip's material
        // and mesh colours from the gun; the loop runs over the gun's array, so griprenderer must
        // be at least as long.
        for (int i = 0; (i < gun.guncode.gripmaterial.Length); i++)
        {
            if ((i == partson[1]))
            {
                griprenderer[i].enabled = true;
                griprenderer[i].material = gun.guncode.gripmaterial[i].GetComponent<Renderer>().material;
                griprenderer[i].gameObject.GetComponent<MeshFilter>().mesh.colors = gun.guncode.gripmaterial[i].gameObject.GetComponent<MeshFilter>().mesh.colors;
            }
            else
            {
                griprenderer[i].enabled = false;
            }
        }
        // For grip 4 the knife shows its renderer 5 instead, with the material of the gun's grip 4
        // and the colours of the gun's grip 5.
        if ((partson[1] == 4))
        {
            griprenderer[4].enabled = false;
            griprenderer[5].enabled = true;
            griprenderer[5].material = gun.guncode.gripmaterial[4].GetComponent<Renderer>().material;
            griprenderer[5].gameObject.GetComponent<MeshFilter>().mesh.colors = gun.guncode.gripmaterial[5].gameObject.GetComponent<MeshFilter>().mesh.colors;
            griprenderer[6].enabled = false;
        }
        // The body follows the same one-visible rule, keyed by partson[0].
        for (int i = 0; (i < gun.guncode.bodymaterial.Length); i++)
        {
            if ((i == partson[0]))
            {
                bodyrenderer[i].enabled = true;
                bodyrenderer[i].material = gun.guncode.bodymaterial[i].GetComponent<Renderer>().material;
                bodyrenderer[i].gameObject.GetComponent<MeshFilter>().mesh.colors = gun.guncode.bodymaterial[i].gameObject.GetComponent<MeshFilter>().mesh.colors;
            }
            else
            {
                bodyrenderer[i].enabled = false;
            }
        }
        // A grip 4 knife flies straight; every other grip spins end over end while it moves.
        if ((partson[1] == 4))
        {
            moveforward(position, distance);
        }
        else
        {
            rotatearound(position, distance);
            moveupdown();
        }
    }

    private IEnumerator followknife()
    {
        followcamera.transform.position = gun.transform.position;
        followcamera.transform.eulerAngles = gun.transform.eulerAngles;
        // The offset is taken after the camera snaps to the gun, so the camera trails the knife at
        // the gun's distance and keeps the gun's rotation.
        Vector3 difference = (followcamera.transform.position - transform.position);
        Quaternion newrotation = followcamera.transform.rotation;
        yield return null;
        followcamera.enabled = true;
        while (true)
        {
            followcamera.transform.rotation = newrotation;
            followcamera.transform.position = (difference + transform.position);
            yield return null;
        }
    }

    private void moveforward(Vector3 position, float distance)
    {
        transform.LookAt(position);
        // The aim direction is saved before the 90, 0, 90 tilt, so the flight follows the aim line
        // and not the tilted model axis.
        Vector3 forwardposition = transform.forward;
        transform.eulerAngles += new Vector3(90f, 0f, 90f);
        angle = transform.eulerAngles;
        // The two blendable moves add together. One is a linear push along the aim at 23 units per
        // second; its 10000 units would take about 435 seconds, so the trigger or the 7.5 second
        // timeout ends the flight first. The other is a vertical drop by down with sine ease-in,
        // which bends the path.
        transform.DOBlendableMoveBy((forwardposition * 10000f), 23f, false).SetSpeedBased().SetEase(Ease.Linear);
        transform.DOBlendableMoveBy(new Vector3(0f, down, 0f), speed, false).SetSpeedBased().SetEase(Ease.InSine);
    }

    private void moveupdown()
    {
        // This must run after rotatearound, whose LookAt sets the direction used here; the roll
        // about z leaves forward unchanged, so the knife still travels along the aim, at 15 units
        // per second.
        transform.DOBlendableMoveBy((transform.forward * 10000f), 15f, false).SetSpeedBased().SetEase(Ease.Linear);
        transform.DOBlendableMoveBy(new Vector3(0f, down, 0f), speed, false).SetSpeedBased().SetEase(Ease.InSine);
    }

    private void rotatearound(Vector3 position, float distance)
    {
        transform.LookAt(position);
        transform.eulerAngles += new Vector3(0f, 0f, 90f);
        // The impact pose uses a random pitch from 105 to 135 degrees with the aim's yaw and roll,
        // so stuck knives vary in tilt.
        angle = new Vector3(Random.Range(105f, 135f), transform.eulerAngles.y, transform.eulerAngles.z);
        // Adds a full turn on x every 0.2 seconds, restarted without end (-1 loops), which is five
        // spins a second until DOKill at impact.
        transform.DORotate((transform.eulerAngles + new Vector3(360f, 0f, 0f)), 0.2f, RotateMode.FastBeyond360).SetEase(Ease.Linear).SetLoops(-1, LoopType.Restart);
    }

    private void rotateforward(Vector3 position)
    {
        transform.DOLookAt(position, 0.1f, AxisConstraint.None, -(Vector3.right)).SetEase(Ease.Linear);
    }
}
