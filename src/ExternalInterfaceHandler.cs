using UnityEngine;

public class ExternalInterfaceHandler : MonoBehaviour
{
	public static ExternalInterfaceHandler Instance;

	void Awake()
	{
		Instance = this;
	}

	/// <summary>
	/// Hands the purchase of the state's product to the store, and calls back with the state and "TRUE" when it is
	/// paid, "FALSE" when not.
	/// </summary>
	public void OnExternalCallFromGame(eBUTTON_CALL_STATE _state, string _value, System.Action<eBUTTON_CALL_STATE, string> _callBack, eACHIEVEMENTS_STATE _achievementState, eADS_STATE _adsState)
	{
		int _productIndex = (int)_state - (int)eBUTTON_CALL_STATE.RemoveAds;
		bool _isPaid = AdsManager.Instance.BuyProductID(AdsManager.Instance.productIds[_productIndex].id);
		_callBack(_state, _isPaid ? "TRUE" : "FALSE");
	}

	public string getStringForBuyButtons(int _index)
	{
		return PlayerPrefs.GetString(AdsManager.Instance.productIds[_index].id, "BUY");
	}
}
