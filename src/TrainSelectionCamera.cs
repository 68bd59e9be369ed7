/*
 * Places the camera at a given point facing a target, and shows the fade overlay.
 */
using UnityEngine;

public class TrainSelectionCamera : MonoBehaviour
{
	public GameObject _fadeOverlay;

	public void ChangeTrainCamera(Transform _cameraPoint, Transform _target)
	{
		transform.position = _cameraPoint.position;
		transform.LookAt(_target);
	}

	public void FadeToLoading()
	{
		_fadeOverlay.SetActive(true);
	}
}
