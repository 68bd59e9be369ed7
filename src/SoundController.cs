using UnityEngine;

public class SoundController : MonoBehaviour
{
	public static SoundController Instance;

	void Awake()
	{
		Instance = this;
	}

	/// <summary>Plays the click sound through this object's AudioSource.</summary>
	public void OnButtonClick()
	{
		GetComponent<AudioSource>().Play();
	}
}
