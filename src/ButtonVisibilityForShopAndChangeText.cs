/*
 * Hides the shop's unlock-all-trains button once the saved unlocked count reaches the total;
 * otherwise shows the third product's saved price, or "BUY".
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonVisibilityForShopAndChangeText : MonoBehaviour
{
	public GameObject _unlockAllTrainsButton;
	public Text _unlockAllTrainsPriceText;

	public void CheckButtonVisibility()
	{
		if (PlayerPrefs.GetInt(GlobalVariables.sTotalTrainsUnlocked) == GlobalVariables.iTotalTrainsAvalaiable)
		{
			_unlockAllTrainsButton.SetActive(false);
		}
		else
		{
			_unlockAllTrainsPriceText.text = ExternalInterfaceHandler.Instance.getStringForBuyButtons(2);
		}
	}
}
