using UnityEngine;

public class languageSetup : MonoBehaviour
{
	/// <summary>
	/// The player's saved language: 0 English, 1 French, 2 Spanish, 3 Portuguese, 4 Italian, 5 Dutch, 6 Russian,
	/// 7 German, 8 Korean, 9 Japanese, 10 Chinese, 11 Arabic.
	/// </summary>
	public static int CurrentlangIndex
	{
		get { return PlayerPrefs.GetInt("CurrentlangIndex"); }
	}
}
