/*
 * Tracks signals in list order: the base Awake hooks the transmitter's success event, each success
 * moves on to the next signal, and InRange looks only at the signal still to be reached.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SignalManager : Transmitter_EventHook {
	public List<Transform> signals;
	public float signalRadius;
	public event Action OnSignalCollected_Callback;
	public event Action OnAllSignalsCollected_Callback;
	private int collected;

	public bool InRange(Vector3 position) {
		// Once all are collected this gives false, and the count check comes first so
		// signals[collected] is never read past the end.
		return collected < signals.Count && Vector3.Distance(signals[collected].position, position) <= signalRadius;
	}

	protected override void OnTransmissionSuccessful_Callback() {
		collected++;
		OnSignalCollected_Callback();
		// Fires once: after the last signal InRange is false, so no further success arrives.
		if (collected == signals.Count) {
			OnAllSignalsCollected_Callback();
		}
	}
}
