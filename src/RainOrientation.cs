/*
 * Eases the rain's rotation toward its starting angle or, when set to Right, toward a yaw-mirrored
 * angle that sways up to 10 degrees either way.
 */
using UnityEngine;

public class RainOrientation : MonoBehaviour
{
	public static RainOrientation instance;
	public enum Orientation { Left, Right }
	public Orientation orientation;

	private Vector3 left;
	private Vector3 right;

	void Awake()
	{
		instance = this;

		left = transform.rotation.eulerAngles;
		// Mirrors the yaw, so 30 degrees becomes -30.
		right = new Vector3(left.x, -left.y, left.z);
	}

	// Update is called once per frame
	void Update()
	{
		if(orientation == Orientation.Left)
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(left), 0.33f * Time.deltaTime);
		else
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(right + Mathf.Sin(Time.time) * Vector3.up * 10f), 0.33f * Time.deltaTime);
	}
}
