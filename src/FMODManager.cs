/*
 * Keeps a static instance, set in Awake, and passes ocean intensity on as the emitter's
 * "OceanIntensity" parameter.
 */
using UnityEngine;

public class FMODManager : MonoBehaviour {
	public static FMODManager instance;
	public FMODUnity.StudioEventEmitter oceanEmitter;

	private void Awake() {
		instance = this;
	}

	public void OnSetOceanIntensity(float intensity) {
		oceanEmitter.SetParameter("OceanIntensity", intensity);
	}
}
