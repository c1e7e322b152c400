/*
 * Deactivates its own GameObject when Start first runs, leaving it hidden.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class warnings : MonoBehaviour {
    private void Start() {
        gameObject.SetActive(false);
    }
}
