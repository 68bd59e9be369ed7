/*
 * Turns its object about y each frame by mf_RotationSpeed degrees a second, times the frame time.
 */
using UnityEngine;

public class CenterBaseRotation : MonoBehaviour
{
	public float mf_RotationSpeed = 10f;

	void Update()
	{
		Vector3 _angles = transform.localEulerAngles;
		transform.localRotation = Quaternion.Euler(_angles.x, _angles.y + mf_RotationSpeed * Time.deltaTime, _angles.z);
	}
}
