// Stand-in for Facebook sharing, which is not rebuilt: a share is only logged.
using UnityEngine;

public class FacebookHandler : MonoBehaviour
{
	public static FacebookHandler Instance;

	void Awake()
	{
		Instance = this;
	}

	public void Share()
	{
		Debug.Log("Facebook share asked for");
	}
}
