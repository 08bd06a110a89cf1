/*
 * Fills a 0 to 1 progress value while the pole stays in range of the next signal, drops it to 0 on
 * leaving range, and on reaching 1 resets it and raises the success event.
 */
using System;
using UnityEngine;

public class Transmitter : MonoBehaviour {
	public SignalManager signalManagerComponent;
	public float transmissionTime = 5.0f;
	public float transmissionPercentage;
	public event Action OnTransmissionSuccessful_Callback;

	private void Update() {
		// Each frame adds deltaTime / transmissionTime; with 0.3125 s frames and 5 s that is
		// 0.0625, so 16 frames reach exactly 1.
		transmissionPercentage = signalManagerComponent.InRange(transform.position) ? transmissionPercentage + Time.deltaTime / transmissionTime : 0;
		if (transmissionPercentage >= 1) {
			transmissionPercentage = 0;
			OnTransmissionSuccessful_Callback();
		}
	}
}
