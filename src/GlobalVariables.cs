/// <summary>
/// Holds the shared static state: saved-data key names, the scene and menu state, the selected
/// train index, the train and level totals, and each train's coin cost, with the enums they use.
/// Engine.Clear doesn't touch these statics, so they keep their values across
/// TrainSelectionScene.Start calls unless assigned.
/// </summary>
public class GlobalVariables
{
	// Saved-data key names
	public static string sTrainsUnlockedString = "TrainsUnlockedString";
	public static string sTotalTrainsUnlocked = "TotalTrainsUnlocked";
	public static string sTotalCoinsAvaliable = "TotalCoinsAvaliable";
	public static string sTotalStarsGained = "TotalStarsGained";
	public static string sStarsGainedInEachLevel = "StarsGainedInLevel";
	public static string popupRaised = "popupRaised";

	public static string sSceneToBeLoaded;
	public static eCURRENT_SCENE mCurrentScene;
	public static eMENU_STATE mMenuState;

	public static int i_CurrentTrainSelected = 0;
	/// <summary>
	/// Sizes the train array the scene builds, and is the count that means every train is unlocked.
	/// </summary>
	public static int iTotalTrainsAvalaiable = 10;
	public static int iTotalLevels = 30;

	public static int iTrain1Cost = 0;
	public static int iTrain2Cost = 5000;
	public static int iTrain3Cost = 10000;
	public static int iTrain4Cost = 15000;
	public static int iTrain5Cost = 20000;
	public static int iTrain6Cost = 30000;
	public static int iTrain7Cost = 45000;
	public static int iTrain8Cost = 60000;
	public static int iTrain9Cost = 100000;
	public static int iTrain10Cost = 150000;
}

public enum eMENU_STATE
{
	TrainSelection,
	LevelSelection,
	Sharepop,
	Store,
	UnlockTrainsPopUp
}

public enum eCURRENT_SCENE
{
	TrainSelection
}

public enum e_TRAINSELECTIONPAGE_sSTATE
{
	ButtonEnabled,
	Animating
}

/// <summary>
/// Subtracting RemoveAds gives a product's index in AdsManager.productIds: UnlockAllVehicles is 3,
/// minus 1 gives 2, "unlockalltrains".
/// </summary>
public enum eBUTTON_CALL_STATE
{
	None,
	// The store's products, in the order of AdsManager.productIds
	RemoveAds,
	UnlockAllLevels,
	UnlockAllVehicles,
	UnlockAllLevelsAndVehicles,
	MiniPack,
	BoosterPack,
	SuperPack,
	ProPack,
	MegaPack,
	UltraPack,
	InstallLink,
	CheckInstalled
}

public enum eACHIEVEMENTS_STATE
{
	None
}

public enum eADS_STATE
{
	None
}

public enum eACHIEVEMENTSTAG
{
	Unlock_AllTrains
}
