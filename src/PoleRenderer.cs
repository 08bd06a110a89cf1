/*
 * Draws a chain of line segments through the child LineRenderers found at Awake. Each frame, every
 * line runs from its own position to the previous one in the list, and the first line runs to this
 * object.
 */
using System.Collections.Generic;
using UnityEngine;

public class PoleRenderer : MonoBehaviour {
    private List<LineRenderer> lineRendererComponents = new List<LineRenderer>();


    void Awake() {
        lineRendererComponents.AddRange(GetComponentsInChildren<LineRenderer>());
    }

    void Update() {
        for (int i = lineRendererComponents.Count - 1; i >= 0; i--) {
            lineRendererComponents[i].SetPosition(0, lineRendererComponents[i].transform.position);
            if (i - 1 >= 0) {
                lineRendererComponents[i].SetPosition(1, lineRendererComponents[i - 1].transform.position);
            } else {
                lineRendererComponents[i].SetPosition(1, transform.position);
            }
        }
    }
}
