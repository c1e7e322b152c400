using UnityEngine;
using System.Collections;
using System.Collections.Generic;

// The arctic round's targets on "Targets". starter(3) starts raising lowered targets one at a time;
// starter(1) (round stopped) and starter(2) (time up) stop and lower them all. A target that falls
// back on its own reports with add and may rise again.
public class arcticactivator : MonoBehaviour {

	// Lowered targets ready to rise.
	public List<arcticmove> targets = new List<arcticmove>();
	// Placeholder: one target rises per second.
	public float interval = 1f;

	public void starter (int mode) {
		StopCoroutine("raising");
		targets.Clear();
		foreach (arcticmove t in GetComponentsInChildren<arcticmove>()) {
			if (mode == 3) {
				t.deadf(false);
				targets.Add(t);
			} else {
				t.StartCoroutine(t.resetit());
			}
		}
		if (mode == 3) StartCoroutine("raising");
	}

	public void add (arcticmove t) {
		if (!targets.Contains(t)) targets.Add(t);
	}

	IEnumerator raising () {
		while (true) {
			if (targets.Count > 0) {
				arcticmove t = targets[Random.Range(0, targets.Count)];
				targets.Remove(t);
				t.StartCoroutine(t.goup());
			}
			yield return new WaitForSeconds(interval);
		}
	}
}
