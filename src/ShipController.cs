/*
 * Each frame sets the z roll to sin(time × rollSpeed) × rollIntensity degrees; with both at zero
 * it stays level.
 */
using UnityEngine;

public class ShipController : MonoBehaviour {
	public float rollIntensity;
	public float rollSpeed;

	private void Update() {
		transform.rotation = Quaternion.Euler(new Vector3(0, 0, Mathf.Sin(Time.time * rollSpeed) * rollIntensity));
	}
}
