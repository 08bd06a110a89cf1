/*
 * Lights a share of the indicator renderers that matches the transmitter's progress. When a
 * transmission succeeds, a three-second cooldown takes over: it keeps the top renderer lit while
 * the indicators count down, then switches the top off and hands the indicators back to Update.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PoleProgression : Transmitter_EventHook {
    public Material offMaterial;
    public Material onMaterial;
    public Material topOnMaterial;
    public Material topOffMaterial;
    public List<MeshRenderer> meshRenderers;
    private MeshRenderer myMeshRendererComponent;
    public bool cooling = false;


    protected override void Awake() {
        base.Awake();
        myMeshRendererComponent = GetComponent<MeshRenderer>();
    }

    protected override void OnTransmissionSuccessful_Callback() {
        cooling = true;
        StartCoroutine(CooldownCoroutine());
    }

    IEnumerator CooldownCoroutine() {
        // The lit count works out to floor(cd × renderer count), so with four renderers all stay
        // lit until cd drops below 1, then one goes off each quarter second.
        float cd = 3.0f;
        while (cd > 0) {
            cd -= Time.deltaTime;
            float percentile = 1.0f / meshRenderers.Count;
            float remainder = cd % percentile;
            int count = (int)((cd - remainder) / percentile);
            SetIndicatorsOn(count);
            myMeshRendererComponent.material = topOnMaterial;
            yield return null;
        }
        myMeshRendererComponent.material = topOffMaterial;
        cooling = false;
    }

    void Update() {
        if (!cooling) {
            float percentile = 1.0f / meshRenderers.Count;
            // Subtracting the remainder floors progress to whole steps: with four renderers, 0.6
            // gives (0.6 - 0.1) / 0.25 = 2 lit.
            float remainder = transmitter.transmissionPercentage % percentile;
            int count = (int)((transmitter.transmissionPercentage - remainder) / percentile);
            SetIndicatorsOn(count);
        }
    }

    void SetIndicatorsOn(int number) {
        for (int i = 0; i < meshRenderers.Count; i++) {
            if (i < number) {
                meshRenderers[i].material = onMaterial;
            } else {
                meshRenderers[i].material = offMaterial;
            }
        }
    }
}
