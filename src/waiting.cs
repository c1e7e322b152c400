using UnityEngine;

// Marks a child of a breakable target (barexplode, melon) that is removed when the target breaks.
public class waiting : MonoBehaviour {
}
