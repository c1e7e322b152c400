/*
 * Controls one spawned zombie. starting fades it in, registers it with the zombiescene on the
 * Zombie Menu object and turns it toward a target that FixedUpdate then walks it to. A layer-12
 * trigger starts an endless attack loop that lowers house health. When healthreduce brings health
 * to zero, the zombie pays out, notifies the target root and scene, then fades and is destroyed.
 * All calls to the scene go through SendMessage by method name.
 */
using System.Collections;
using UnityEngine;

public class zombie : MonoBehaviour
{
    public int health = 100;
    public Collider[] colliders;
    public bool dead;
    public bool attacking;
    public Transform target;
    private zombiescene zombiecode;
    public float speed = 24f;
    public AnimationClip[] animations;
    public int i = 1;
    public int colnum;
    public int zombietype = 1;
    public bool accessory;
    public Renderer accessorypart;
    public AudioClip die;
    public bool attacked;
    public Renderer[] materialparts;
    public Shader shader1;
    public Shader shader2;

    private void Awake()
    {
        shader1 = Shader.Find("Diffuse");
        shader2 = Shader.Find("Transparent/Diffuse");
        zombiecode = GameObject.Find("Zombie Menu").GetComponent<zombiescene>();
    }

    public void starting(Transform turntarget)
    {
        // The type comes from the clone name, so an instance named otherwise keeps its inspector
        // value; type 3 has only two material parts, which is why index 2 is skipped throughout.
        if (transform.name == "zombie1(Clone)") zombietype = 1;
        if (transform.name == "zombie2(Clone)") zombietype = 2;
        if (transform.name == "zombie3(Clone)") zombietype = 3;
        materialparts[0].material.shader = shader2;
        materialparts[1].material.shader = shader2;
        if (zombietype != 3)
        {
            materialparts[2].material.shader = shader2;
        }
        Color mc = materialparts[0].material.color;
        mc.a = 0f;
        materialparts[0].material.color = mc;
        Color mc1 = materialparts[1].material.color;
        mc1.a = 0f;
        materialparts[1].material.color = mc1;
        if (zombietype != 3)
        {
            Color mc2 = materialparts[2].material.color;
            mc2.a = 0f;
            materialparts[2].material.color = mc2;
        }

        // Integer Random.Range(0, 2) returns 0 or 1, so an accessory is hidden half the time.
        if (accessory && Random.Range(0, 2) == 1)
        {
            accessorypart.enabled = false;
        }
        target = turntarget;
        // Clips are added under the names "1", "2", ... in array order, counting on from i, so the
        // lookups below need at least ten clips; i is reused later for the attack clip number.
        foreach (AnimationClip clip in animations)
        {
            GetComponent<Animation>().AddClip(clip, "" + i);
            i++;
        }
        // Clips 1-3 loop for walking, 4-6 are attacks played once, 7-9 are deaths that hold their
        // last frame, and 10 loops at double speed.
        GetComponent<Animation>()["1"].wrapMode = WrapMode.Loop;
        GetComponent<Animation>()["2"].wrapMode = WrapMode.Loop;
        GetComponent<Animation>()["3"].wrapMode = WrapMode.Loop;
        GetComponent<Animation>()["4"].wrapMode = WrapMode.Once;
        GetComponent<Animation>()["5"].wrapMode = WrapMode.Once;
        GetComponent<Animation>()["6"].wrapMode = WrapMode.Once;
        GetComponent<Animation>()["7"].wrapMode = WrapMode.ClampForever;
        GetComponent<Animation>()["8"].wrapMode = WrapMode.ClampForever;
        GetComponent<Animation>()["9"].wrapMode = WrapMode.ClampForever;
        GetComponent<Animation>()["10"].wrapMode = WrapMode.Loop;
        // Walk speed scales with speed (the default 24 gives 16x); attack speed is length / 1.5,
        // so every attack clip lasts about 1.5 s whatever its length.
        GetComponent<Animation>()["1"].speed = speed / 1.5f;
        GetComponent<Animation>()["2"].speed = speed / 1.5f;
        GetComponent<Animation>()["3"].speed = speed / 1.5f;
        GetComponent<Animation>()["4"].speed = GetComponent<Animation>()["4"].length / 1.5f;
        GetComponent<Animation>()["5"].speed = GetComponent<Animation>()["5"].length / 1.5f;
        GetComponent<Animation>()["6"].speed = GetComponent<Animation>()["6"].length / 1.5f;
        GetComponent<Animation>()["10"].speed *= 2f;
        if (zombietype != 3) GetComponent<Animation>().Play("" + Random.Range(1, 3));
        else GetComponent<Animation>().Play("" + 3);
        if (gameObject.name == "zombie3(Clone)")
        {
            Vector3 p = transform.localPosition;
            p.y = 0.14f;
            transform.localPosition = p;
        }
        // Clip 3 only plays for type 3, which was placed at 0.14, so it ends at 0.14 - 0.2 =
        // -0.06.
        if (GetComponent<Animation>().IsPlaying("3"))
        {
            Vector3 p = transform.localPosition;
            p.y -= 0.2f;
            transform.localPosition = p;
        }
        // This rename must come after the clone-name checks; the scene then receives the transform
        // under the target's name.
        transform.name = target.name;
        zombiecode.SendMessage("zombieadd", transform);
        transform.localScale *= Random.Range(0.9f, 1.1f);
        transform.LookAt(target);
        // Only the yaw from LookAt is kept so the zombie stays upright.
        transform.eulerAngles = new Vector3(0f, transform.eulerAngles.y, 0f);
        StartCoroutine(appear());
    }

    public IEnumerator appear()
    {
        // Alpha rises 0.01 every 0.03 s until part 0 reaches 0.5, about 50 steps or 1.5 s, then
        // jumps to 1 and the opaque shader is restored.
        while (materialparts[0].material.color.a < 0.5f)
        {
            Color mc = materialparts[0].material.color;
            mc.a += 0.01f;
            materialparts[0].material.color = mc;
            Color mc1 = materialparts[1].material.color;
            mc1.a += 0.01f;
            materialparts[1].material.color = mc1;
            if (zombietype != 3)
            {
                Color mc2 = materialparts[2].material.color;
                mc2.a += 0.01f;
                materialparts[2].material.color = mc2;
            }

            yield return new WaitForSeconds(0.03f);
        }
        Color mcf = materialparts[0].material.color;
        mcf.a = 1f;
        materialparts[0].material.color = mcf;
        Color mc1f = materialparts[1].material.color;
        mc1f.a = 1f;
        materialparts[1].material.color = mc1f;
        if (zombietype != 3)
        {
            Color mc2 = materialparts[2].material.color;
            mc2.a = 1f;
            materialparts[2].material.color = mc2;
        }
        materialparts[0].material.shader = shader1;
        materialparts[1].material.shader = shader1;
        if (zombietype != 3)
        {
            materialparts[2].material.shader = shader1;
        }
    }

    public IEnumerator disappear()
    {
        materialparts[0].material.shader = shader2;
        materialparts[1].material.shader = shader2;
        if (zombietype != 3)
        {
            materialparts[2].material.shader = shader2;
        }
        Color mc = materialparts[0].material.color;
        mc.a = 0.75f;
        materialparts[0].material.color = mc;
        Color mc1 = materialparts[1].material.color;
        mc1.a = 0.75f;
        materialparts[1].material.color = mc1;
        if (zombietype != 3)
        {
            Color mc2 = materialparts[2].material.color;
            mc2.a = 0.75f;
            materialparts[2].material.color = mc2;
        }

        // Starting at 0.75 and dropping 0.01 every 0.04 s takes about 75 steps or 3 s before the
        // object is destroyed.
        while (materialparts[0].material.color.a > 0f)
        {
            Color fc = materialparts[0].material.color;
            fc.a -= 0.01f;
            materialparts[0].material.color = fc;
            Color fc1 = materialparts[1].material.color;
            fc1.a -= 0.01f;
            materialparts[1].material.color = fc1;
            if (zombietype != 3)
            {
                Color fc2 = materialparts[2].material.color;
                fc2.a -= 0.01f;
                materialparts[2].material.color = fc2;
            }
            yield return new WaitForSeconds(0.04f);
        }
        Destroy(gameObject);
    }

    public void healthup(int addhealth)
    {
        this.health = this.health + addhealth;
    }

    public void FixedUpdate()
    {
        if (!dead && !attacking)
        {
            // Walks toward the target on x and z only, keeping its own height, at speed / 5 units
            // per second (4.8 with the default 24).
            transform.position = Vector3.MoveTowards(transform.position, new Vector3(target.position.x, transform.position.y, target.position.z), Time.deltaTime / 5f * speed);
        }
    }

    public void healthreduce(int reduce)
    {
        // Hits after death are ignored; the kill fires once, when health first reaches zero or
        // below, and health is then clamped to 0.
        if (!dead)
        {
            if (health > 0)
            {
                health = health - reduce;
                if (health <= 0)
                {
                    addcoin.ins.add(2, transform.position);
                    dead = true;
                    health = 0;
                    foreach (Collider col in colliders)
                    {
                        col.enabled = false;
                    }
                    transform.GetComponent<Collider>().enabled = false;
                    StartCoroutine(dieprocess());
                }
            }
        }
    }

    public IEnumerator dieprocess()
    {
        // Integer Random.Range(7, 9) excludes 9, so other types pick death clip 7 or 8 and type 3
        // always uses 9.
        if (zombietype == 3) GetComponent<Animation>().CrossFade("" + 9);
        else GetComponent<Animation>().CrossFade("" + Random.Range(7, 9));
        GetComponent<AudioSource>().PlayOneShot(die);
        zombiecode.SendMessage("goldadd", 10);
        // Two seconds into the death the target root, colnum slot and scene list are updated, and
        // the fade-out begins 3 s later.
        yield return new WaitForSeconds(2f);
        target.root.SendMessage("spawnback", target.parent);
        zombiecode.SendMessage("uncollided", colnum);
        zombiecode.SendMessage("zombieminus", transform);
        yield return new WaitForSeconds(3f);
        StartCoroutine(disappear());
    }

    public void OnTriggerEnter(Collider other)
    {
        if (!attacking)
        {
            // The layer-12 collider's name must parse as an integer or int.Parse throws; the
            // number is kept in colnum and released on death.
            if (other.gameObject.layer == 12)
            {
                colnum = int.Parse(other.name);
                zombiecode.SendMessage("collided", colnum);
                // attacking stops FixedUpdate movement and blocks further triggers; it is not
                // cleared anywhere in this class.
                attacking = true;
                StartCoroutine(attackprocess());
            }
        }
    }


    public IEnumerator attackprocess()
    {
        // Each pass plays one attack (clip 6 for type 3, else 4 or 5) and deals -15 house health
        // once, when the clip passes 32% for clip 4, 47% for clip 5 or 35% for clip 6.
        while (!dead)
        {
            attacked = false;
            if (zombietype == 3) i = 6;
            else i = Random.Range(4, 6);
            GetComponent<Animation>().Play("" + i);
            while (GetComponent<Animation>().isPlaying)
            {
                if (!attacked)
                {
                    if (i == 6 && GetComponent<Animation>()["6"].normalizedTime > 0.35f)
                    {
                        zombiecode.SendMessage("househealthadd", -15);
                        attacked = true;
                    }
                    if (i == 5 && GetComponent<Animation>()["5"].normalizedTime > 0.47f)
                    {
                        zombiecode.SendMessage("househealthadd", -15);
                        attacked = true;
                    }
                    if (i == 4 && GetComponent<Animation>()["4"].normalizedTime > 0.32f)
                    {
                        zombiecode.SendMessage("househealthadd", -15);
                        attacked = true;
                    }
                }
                yield return null;
            }
        }
    }
}
