/*
 * Base for scripts reacting to a finished transmission: Awake subscribes the handler, so
 * transmitter must be set before the first frame.
 */
using UnityEngine;

public abstract class Transmitter_EventHook : MonoBehaviour {
	public Transmitter transmitter;

	protected virtual void Awake() {
		transmitter.OnTransmissionSuccessful_Callback += OnTransmissionSuccessful_Callback;
	}

	protected abstract void OnTransmissionSuccessful_Callback();
}
