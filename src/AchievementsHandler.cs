/*
 * Reports the Unlock_AllTrains achievement at 100 only when the saved count of unlocked trains
 * equals the train total; Awake publishes the instance through Instance.
 */
using UnityEngine;

public class AchievementsHandler : MonoBehaviour
{
	public static AchievementsHandler Instance;

	void Awake()
	{
		Instance = this;
	}

	public void CheckForAchievements(eACHIEVEMENTSTAG _tag)
	{
		switch (_tag)
		{
		case eACHIEVEMENTSTAG.Unlock_AllTrains:
			if (PlayerPrefs.GetInt(GlobalVariables.sTotalTrainsUnlocked) == GlobalVariables.iTotalTrainsAvalaiable)
			{
				Social.ReportProgress(_tag.ToString(), 100.0, (bool _success) => Debug.Log(_tag + " reported : " + _success));
			}
			break;
		}
	}
}
