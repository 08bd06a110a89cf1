/*
 * Caches its circle collider in Awake and drifts right by windMovementSpeed units per second, e.g.
 * 0.5 × 1/30 per frame.
 */
using UnityEngine;

public class Wind : MonoBehaviour {
	public float windMovementSpeed;
	public float windIntensityMultiplier;
	public CircleCollider2D circleColliderComponent;

	private void Awake() {
		circleColliderComponent = GetComponent<CircleCollider2D>();
	}

	private void Update() {
		transform.position += Vector3.right * windMovementSpeed * Time.deltaTime;
	}
}
