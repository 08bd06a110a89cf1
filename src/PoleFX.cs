/*
 * Pushes this object's Rigidbody2D rightward each physics step while it is inside a trigger tagged
 * "Wind", scaled by that zone's intensity and forceMultiplier.
 */
using UnityEngine;

public class PoleFX : MonoBehaviour {
	public float forceMultiplier = 1.0f;
	private Rigidbody2D rb2DComponent;
	private Wind currentWindzone;

	private void Awake() {
		rb2DComponent = GetComponent<Rigidbody2D>();
	}

	private void FixedUpdate() {
		if (currentWindzone != null) {
			rb2DComponent.AddForce(Vector3.right * currentWindzone.windIntensityMultiplier * forceMultiplier);
		}
	}

	void OnTriggerEnter2D(Collider2D coll) {
		if (coll.tag == "Wind") {
			currentWindzone = coll.GetComponent<Wind>();
		}
	}

	void OnTriggerExit2D(Collider2D coll) {
		if (currentWindzone != null) {
			// Only leaving the stored zone clears it, so exiting unrelated triggers keeps the push
			// going.
			if (coll.transform == currentWindzone.transform) {
				currentWindzone = null;
			}
		}
	}
}
