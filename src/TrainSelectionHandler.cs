/*
 * Runs a train picker screen. It tracks which train is selected, shows that train's stats and
 * whether it can be played or bought, and routes UI button names through a menu-state switch to
 * navigation, coin purchases, store packs and popups. Unlock progress is kept in PlayerPrefs as a
 * string of '0'/'1' flags plus a separate count, and CheckAllTrainsUnlocked keeps the two in step.
 * Screen changes are chained through delayed Invoke calls by method name. During a transition
 * GlobalVariables.mMenuState is parked on LevelSelection, which OnButtonClick has no case for, so
 * clicks do nothing until ChnageState copies _state back.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrainSelectionHandler : MonoBehaviour
{
	/// <summary>
	/// Static handle to the live instance, assigned in Awake; a newer instance overwrites it.
	/// </summary>
	public static TrainSelectionHandler Instance;

	public bool IsResetData = false;

	/// <summary>
	/// Camera controller that is moved to the selected train's front view and asked to fade before
	/// any scene load.
	/// </summary>
	public TrainSelectionCamera _cameraScr;

	/// <summary>
	/// One entry per train, indexed by the zero-based GlobalVariables.i_CurrentTrainSelected. It
	/// must hold at least iTotalTrainsAvalaiable entries, because the neighbour resets and the
	/// animations index one slot either side of the current train.
	/// </summary>
	public SelectionTrainScript[] _selectionTrainScrs;

	public ButtonAnims _TrainSelectionUI;
	public ButtonAnims _ShopPage;
	public ButtonAnims _sharepop;

	public ButtonAnims _UnlockPopUp;
	public GameObject StorePage;

	/// <summary>
	/// Two images per arrow; SetVisibilityOfButtons toggles both the Image and its Button at
	/// indexes 0 and 1, so each array needs at least two entries.
	/// </summary>
	public Image[] _NextButton;
	public Image[] _PrevButton;

	public Transform _centerPos;
	public Transform _CenterRotatingBase;

	/// <summary>
	/// Cleared whenever the train or page changes, and set again by enableCameraRotation one second
	/// after the buttons are refreshed.
	/// </summary>
	public bool mb_IsCameraRotationEnable = false;

	/// <summary>
	/// Click gate: OnButtonClick ignores every button unless this is ButtonEnabled, and Play and
	/// Back set it to Animating so nothing fires while the scene loads.
	/// </summary>
	public e_TRAINSELECTIONPAGE_sSTATE mState;

	public Text Train_name_txt, Train_pType_txt, Train_Guage_txt, Train_pOut_txt;
	/// <summary>
	/// True only until the first SetButtonvisibilityInStart runs, so only the first refresh goes
	/// through CheckForUnlockPopUp.
	/// </summary>
	bool isCallFromStart = false;
    /// <summary>
    /// Filled in Start from PlayerPrefs keyed by AdsManager product ids at the same index, so this
    /// array must not be longer than that product list.
    /// </summary>
    public Text [] Pricetexts;
	public GameObject _trainselectionpage,_Shoppage;
	public Text FreeCashText,FreeCashText2;


	/// <summary>
	/// Parallel tables of ten entries indexed by trainID - 1, where trainID is the one-based train
	/// number; SetVisibilityOfBuyButton reads all four at once.
	/// </summary>
	private string[] Train_names = { "Royal Chugger", "Speedy Blaze", "Bullet Breeze", "Harrison Trail", "Loco Swifter",
	                                 "Ecostar Flite", "Smoky Runner", "Jetsetter Dream", "Flash Track", "Classic Trot"
	                               };
	private string[] Train_ptype = { "COAL", "STEAM", "COAL", "STEAM", "ELECTRIC", "SOLAR", "ELECTRIC", "SOLAR", "ELECTRIC", "STEAM" };
	private string[] Train_Guage = { "1800MM", "1970MM", "1625MM", "1762MM", "1824MM", "1400MM", "1600MM", "1700MM", "1865MM", "1926MM" };
	private string[] Train_pOut = { "750", "820", "910", "980", "1050", "1110", "1200", "1510", "1715", "1900" };

	/// <summary>
	/// Each localized table holds twelve entries indexed by languageSetup.CurrentlangIndex. The
	/// last entry goes through RevesreTxt when the field is initialized, so it is stored already
	/// fixed for display.
	/// </summary>
	string[] claimmm = {"Claim",
		"Réclamation",
		"Reclamar",
		"Reclamar",
		"Richiesta",
		"Vordering",
		"Получить",
		"Anspruch",
		"요청",
		"要請",
		"索取",
		RevesreTxt("إفادة")
	};
	string[] gameNtinstalled = {"Game not installed,Please try again",
		"Jeu non installés, Veuillez essayer à nouveau",
		"Juego no instalado, por favor inténtalo de nuevo",
		"O jogo não está instalado, por favor tente de novo",
		"Gioco non installato, Riprova",
		"Spel niet geïnstalleerd,probeer het opnieuw",
		"Игра не установлена, пожалуйста, попробуйте еще раз",
		"Spiel nicht installiert,Bitte versuchen Sie es erneut",
		"게임 설치되지 않았습니다. 다시 해보세요",
		"ゲームがインストールされていない、もう一度試してください",
		"游戏未被安装 请再试一次",
		RevesreTxt("لم يتم إعداد اللعبة، من فضلك حاول مرة أخرى")
	};
	string[] dnlnget = {"Download & get *** coins free",
		"Télécharger et obtient *** pièces gratuites",
		"Descarga y consigue *** monedas gratis",
		"Baixar o jogo & obter ***  moedas grátis",
		"Scarica e ottieni *** monete gratis",
		"Download & get *** munten",
		"Скачать игру и получить *** монет бесплатно",
		"Herunterladen von & um *** Münzen frei",
		"다운로드&무료로 *** 코인 얻기",
		"ダウンロード＆無料 *** コインの取得",
		"下载和获取 *** 免费金币",
		RevesreTxt("حمل و واحصل على *** عملة مجاناً")
	};
	string[] dnlgame = {"Download Game",
		"Télécharger le jeu",
		"Descargar juego",
		"Baixar o jogo",
		"Scarica Gioco",
		"Download spel",
		"Скачать игру",
		"Download Spiel",
		"게임 다운로드",
		"ゲームのダウンロード",
		"下载游戏",
		RevesreTxt("تحميل اللعبة")
	};
	string[] yess = {
		"Yes",
		"Oui",
		"Sí",
		"Sim",
		"Si",
		"Ja",
		"Да",
		"Ja",
		"예",
		"はい",
		"是",
		RevesreTxt("نعم")
	};
	string[] noo = {
		"No",
		"Non",
		"No",
		"Não",
		"No",
		"Nr.",
		"Нет",
		"Nr.",
		"아니",
		"いいえ",
		"否",
		RevesreTxt("لا")
	};
	string[] freecash = {
		"Free Cash",
		"Argent gratuit",
		"Dinero gratis",
		"Dinheiro Grátis",
		"Soldi Gratis",
		"Gratis Cash",
		"Бесплатные деньги",
		"Frei Bargeld",
		"무료 캐시",
		"フリー・キャッシュ",
		"免费现金",
		RevesreTxt("عملات مجانية")
	};

	/// <summary>
	/// Syncs the unlock flags and count before anything reads them, then registers the singleton
	/// and the current scene.
	/// </summary>
	void Awake()
	{
		CheckAllTrainsUnlocked();
		Instance = this;
		mState = e_TRAINSELECTIONPAGE_sSTATE.ButtonEnabled;
		GlobalVariables.mCurrentScene = eCURRENT_SCENE.TrainSelection;
	}

	void OnEnable()
	{
	}

	void OnDisable()
	{
	}

	void enableCameraRotation()
	{
		mb_IsCameraRotationEnable = true;
	}

	/// <summary>
	/// Marks only the second train (string index 1) as unlocked, creating the default flag string
	/// first if none exists. Unlike OnUnlockTrain, it leaves the unlocked count untouched and does
	/// nothing when that flag is already '1'.
	/// </summary>
	public void OnUnlockTraina()
	{

		if (!PlayerPrefs.HasKey(GlobalVariables.sTrainsUnlockedString))
		{
			PlayerPrefs.SetString(GlobalVariables.sTrainsUnlockedString, "1000000000");
		}
		string _sTrainsUnlocked = PlayerPrefs.GetString(GlobalVariables.sTrainsUnlockedString);
		if (_sTrainsUnlocked.Substring(1, 1) == "1")
		{
			return;
		}
		string _sStringToSaveInFile = string.Empty;
		// Rebuilds the flag string one character at a time, replacing position 1; for example
		// "1000000000" becomes "1100000000".
		for (int iIndex=0; iIndex<_sTrainsUnlocked.Length; iIndex++)
		{
			if (iIndex == 1) { _sStringToSaveInFile += "1";	}
			else{ _sStringToSaveInFile += _sTrainsUnlocked[iIndex]; }
		}
		_sTrainsUnlocked = _sStringToSaveInFile;
		PlayerPrefs.SetString(GlobalVariables.sTrainsUnlockedString, _sTrainsUnlocked);
		Debug.Log(" aa :: : " + _sTrainsUnlocked);
	}
	// Use this for initialization
	void Start()
	{
		// Set before scheduling the delayed refresh so that the refresh takes the first-visit
		// path.
		isCallFromStart = true;

		SetCoinAndStarData();

		SetCameraToCurrentlySelectedTrain();
		// Deferred by one second; the refresh then schedules camera rotation one second later
		// again.
		Invoke("SetButtonvisibilityInStart", 1f);
		SetFreeCashProperties();
		// Shows the train page and hides the shop page.
		DisablePages(true, false);
       
		for (int ii = 0; ii < Pricetexts.Length; ii++) {
			// A price string cached under each product id is shown when present; otherwise the
			// label reads "BUY".
			Pricetexts [ii].text = PlayerPrefs.GetString (AdsManager.Instance.productIds [ii].id, "BUY");
		
		}
	}
	/// <summary>
	/// Both flags default to false, so a bare call hides both pages.
	/// </summary>
	void DisablePages(bool trainsele = false, bool Shoppage = false)
	{
		_trainselectionpage.gameObject.SetActive (trainsele);
		_Shoppage.gameObject.SetActive (Shoppage);
	}

	/// <summary>
	/// Opens the gift popup; reached from the freeCash, Buy5 and Buy6 buttons while the train page
	/// is active.
	/// </summary>
	public void GetFreeCash()
	{
		Show_FreeCash_Popup();
	}




	/// <summary>
	/// Passes text through ArabicFixer.Fix so that right-to-left text displays correctly; it is
	/// static so the field initializers above can call it.
	/// </summary>
	public static string RevesreTxt(string _text)
	{

		return ArabicSupport.ArabicFixer.Fix (_text);
	}

	public void SetFreeCashProperties () {
		// The label reads "Claim" in the current language once the IsGameInstalling key exists,
		// otherwise "Free Cash".
		if (PlayerPrefs.HasKey ("IsGameInstalling")) {
			FreeCashText.text = claimmm [languageSetup.CurrentlangIndex];
		} else {
			FreeCashText.text =freecash [languageSetup.CurrentlangIndex];
		}

		if (PlayerPrefs.HasKey ("FreeCashAddedTime")) {
			// Hides the button's parent for 24 hours after the stored time. For example, a time
			// saved 10 hours ago gives TotalHours 10 < 24, so the button stays hidden; at 30 hours
			// it shows again. DateTime.Parse throws if the stored text is not a valid date.
			if ((System.DateTime.Now.Subtract (System.DateTime.Parse (PlayerPrefs.GetString ("FreeCashAddedTime")))).TotalHours < 24) {
				FreeCashText.transform.parent.gameObject.SetActive (false);
			} else {
				FreeCashText.transform.parent.gameObject.SetActive (true);
			}
		} else {
			FreeCashText.transform.parent.gameObject.SetActive (true);
		}
	}

	void CheckForAchievements()
	{
		AchievementsHandler.Instance.CheckForAchievements(eACHIEVEMENTSTAG.Unlock_AllTrains);
	}

	/// <summary>
	/// Shared refresh after start-up and after each train change: updates the arrows, shows the UI,
	/// refreshes buy/play controls for the current train and re-enables camera rotation a second
	/// later.
	/// </summary>
	void SetButtonvisibilityInStart()
	{
		SetVisibilityOfButtons();
		// The first call also bumps the unlock-popup counter through CheckForUnlockPopUp; later
		// calls just replay the UI entry animations.
		if (isCallFromStart)
		{
			CheckForUnlockPopUp();
		}
		else
		{
			trainSelectionUIVisibility(true);
		}
		isCallFromStart = false;

		SetVisibilityOfBuyButton(GlobalVariables.i_CurrentTrainSelected + 1);
		Invoke("enableCameraRotation", 1f);
	}

	/// <summary>
	/// Dispatches a button by its name string, first on the page gate mState and then on
	/// GlobalVariables.mMenuState. The same name can act differently per state: in the Store state
	/// Buy5 and Buy6 start purchases, while on the train page they open the gift popup.
	/// </summary>
	public void OnButtonClick(string _btnName)
	{
		if (mState != e_TRAINSELECTIONPAGE_sSTATE.ButtonEnabled)
		{
			return;
		}
		Debug.Log(_btnName + " mstate : " + GlobalVariables.mMenuState);
		switch (GlobalVariables.mMenuState)
		{
		case eMENU_STATE.TrainSelection:
			if (_btnName == "Next")
			{
				SoundController.Instance.OnButtonClick();
				// Parks the menu state so that further clicks fall through the switch. For
				// example, after Next the refresh runs 1.5 s later and schedules ChnageState after
				// another 0.75 s, so input is muted for about 2.25 s.
				GlobalVariables.mMenuState = eMENU_STATE.LevelSelection;
				OnNextClick();
			}
			else if (_btnName == "Prev")
			{
				SoundController.Instance.OnButtonClick();
				GlobalVariables.mMenuState = eMENU_STATE.LevelSelection;
				OnPrevClick();

			}
			else if (_btnName == "PrevStore")
			{
				SoundController.Instance.OnButtonClick();
				GlobalVariables.mMenuState = eMENU_STATE.LevelSelection;
				OnPrevClick();

			}
			else if (_btnName == "NextStore")
			{
				SoundController.Instance.OnButtonClick();
				GlobalVariables.mMenuState = eMENU_STATE.LevelSelection;
				OnNextClick();

			}
			else if (_btnName == "freeCash" || _btnName == "Buy5" || _btnName == "Buy6")
			{
				GetFreeCash ();
			}
			else if (_btnName == "Shop")
			{
                SoundController.Instance.OnButtonClick();
                mb_IsCameraRotationEnable = false;
				OnShopClick();
			}
			else if (_btnName == "Play")
			{
				// Play is refused silently for a locked train, without sound or state change.
				if (!CheckWhetherTrainUnlocked(GlobalVariables.i_CurrentTrainSelected + 1))
				{
					return;
				}
				SoundController.Instance.OnButtonClick();
				_cameraScr.FadeToLoading();
				mb_IsCameraRotationEnable = false;
				mState = e_TRAINSELECTIONPAGE_sSTATE.Animating;
				// The half-second delay lets the camera fade run before the scene changes.
				Invoke("OnPlayClick", 0.5f);
			}
			else if (_btnName == "Back" || _btnName == "UnityBackButton")
			{
				SoundController.Instance.OnButtonClick();
				mState = e_TRAINSELECTIONPAGE_sSTATE.Animating;
				_cameraScr.FadeToLoading();
				Invoke("OnBackButtonClick", 0.5f);
			}
			else if (_btnName == "Buy")
			{
				SoundController.Instance.OnButtonClick();
				OnBuyTrainClick();
			}
			else if (_btnName == "UnlockAllTrains")
			{
				SoundController.Instance.OnButtonClick();
				ExternalInterfaceHandler.Instance.OnExternalCallFromGame(eBUTTON_CALL_STATE.UnlockAllVehicles, string.Empty, this.CallBackFromInterfaceHandler, eACHIEVEMENTS_STATE.None, eADS_STATE.None);
			}
			else if (_btnName=="Connect"){
				SoundController.Instance.OnButtonClick();
				FacebookHandler.Instance.Share();
				// The train unlock is granted right after the share call whenever the app with
				// that package id is installed; the share's outcome is not waited for.
				if (BigCodeLibHandler.Instance.IsGameInstalled("com.facebook.katana"))
				{
					OnBFBConnectSuccess();
				}
			}

			// This test sits outside the else-if chain, so it runs after it; it only matches
			// "closeShare", which no branch above handles.
			if (_btnName == "closeShare")
			{
				if (_sharepop.gameObject.activeInHierarchy)
				{
					Debug.Log(_btnName + " hireerchy");
				}
				Debug.Log(_btnName + "---- hireerchy");
				SoundController.Instance.OnButtonClick();
				_sharepop.gameObject.SetActive (false);
				_UnlockPopUp.gameObject.SetActive (true);
				GlobalVariables.mMenuState = eMENU_STATE.TrainSelection;
			}
			break;
		case eMENU_STATE.Sharepop:
			if (_btnName == "closeShare")
			{
				SoundController.Instance.OnButtonClick();
				_sharepop.gameObject.SetActive (false);
				_UnlockPopUp.gameObject.SetActive (true);
				GlobalVariables.mMenuState = eMENU_STATE.TrainSelection;
			}
			break;
		case eMENU_STATE.Store:
			if (_btnName == "Close" || _btnName == "UnityBackButton")
			{
				SoundController.Instance.OnButtonClick();
                OnShopclose();
			}
			else if (_btnName == "NextStore")
			{
				SoundController.Instance.OnButtonClick();
			}
			else if (_btnName == "PrevStore")
			{
				SoundController.Instance.OnButtonClick();
			}
			else if (_btnName == "Buy1")
			{
				SoundController.Instance.OnButtonClick();
				ExternalInterfaceHandler.Instance.OnExternalCallFromGame(eBUTTON_CALL_STATE.MiniPack, string.Empty, this.CallBackFromInterfaceHandler, eACHIEVEMENTS_STATE.None, eADS_STATE.None);
			}
			else if (_btnName == "Buy2")
			{
				SoundController.Instance.OnButtonClick();
				ExternalInterfaceHandler.Instance.OnExternalCallFromGame(eBUTTON_CALL_STATE.BoosterPack, string.Empty, this.CallBackFromInterfaceHandler, eACHIEVEMENTS_STATE.None, eADS_STATE.None);
			}
			else if (_btnName == "Buy3")
			{
				SoundController.Instance.OnButtonClick();
				ExternalInterfaceHandler.Instance.OnExternalCallFromGame(eBUTTON_CALL_STATE.SuperPack, string.Empty, this.CallBackFromInterfaceHandler, eACHIEVEMENTS_STATE.None, eADS_STATE.None);
			}
			else if (_btnName == "Buy4")
			{
				SoundController.Instance.OnButtonClick();
				ExternalInterfaceHandler.Instance.OnExternalCallFromGame(eBUTTON_CALL_STATE.ProPack, string.Empty, this.CallBackFromInterfaceHandler, eACHIEVEMENTS_STATE.None, eADS_STATE.None);
			}
			else if (_btnName == "Buy5")
			{
				SoundController.Instance.OnButtonClick();
				ExternalInterfaceHandler.Instance.OnExternalCallFromGame(eBUTTON_CALL_STATE.MegaPack, string.Empty, this.CallBackFromInterfaceHandler, eACHIEVEMENTS_STATE.None, eADS_STATE.None);
			}
			else if (_btnName == "Buy6")
			{
				SoundController.Instance.OnButtonClick();
				ExternalInterfaceHandler.Instance.OnExternalCallFromGame(eBUTTON_CALL_STATE.UltraPack, string.Empty, this.CallBackFromInterfaceHandler, eACHIEVEMENTS_STATE.None, eADS_STATE.None);
			}
			else if (_btnName == "NoAds")
			{
				SoundController.Instance.OnButtonClick();
				ExternalInterfaceHandler.Instance.OnExternalCallFromGame(eBUTTON_CALL_STATE.RemoveAds, string.Empty, this.CallBackFromInterfaceHandler, eACHIEVEMENTS_STATE.None, eADS_STATE.None);
			}
			else if (_btnName == "UnlockAllLevels")
			{
				SoundController.Instance.OnButtonClick();
				ExternalInterfaceHandler.Instance.OnExternalCallFromGame(eBUTTON_CALL_STATE.UnlockAllLevels, string.Empty, this.CallBackFromInterfaceHandler, eACHIEVEMENTS_STATE.None, eADS_STATE.None);
			}
			else if (_btnName == "UnlockAllTrains")
			{
				SoundController.Instance.OnButtonClick();
				ExternalInterfaceHandler.Instance.OnExternalCallFromGame(eBUTTON_CALL_STATE.UnlockAllVehicles, string.Empty, this.CallBackFromInterfaceHandler, eACHIEVEMENTS_STATE.None, eADS_STATE.None);
			}
			else if (_btnName == "UnlockAllLevelsAndTrains")
			{
				SoundController.Instance.OnButtonClick();
				ExternalInterfaceHandler.Instance.OnExternalCallFromGame(eBUTTON_CALL_STATE.UnlockAllLevelsAndVehicles, string.Empty, this.CallBackFromInterfaceHandler, eACHIEVEMENTS_STATE.None, eADS_STATE.None);
			}
			break;
		case eMENU_STATE.UnlockTrainsPopUp:
			if (_btnName == "Close" || _btnName == "UnityBackButton")
			{
				SoundController.Instance.OnButtonClick();
				CloseUnlockTrainPopUp();
			}
			else if (_btnName == "UnlockAllTrains")
			{
				SoundController.Instance.OnButtonClick();
				ExternalInterfaceHandler.Instance.OnExternalCallFromGame(eBUTTON_CALL_STATE.UnlockAllVehicles, string.Empty, this.CallBackFromInterfaceHandler, eACHIEVEMENTS_STATE.None, eADS_STATE.None);
			}
			break;
		}
	}

	/// <summary>
	/// Unlocks the selected train, refreshes its controls, resyncs the all-unlocked state and
	/// records the TrainShare flag as 1.
	/// </summary>
	public void OnBFBConnectSuccess()
	{
        int _trainToUnlock = GlobalVariables.i_CurrentTrainSelected + 1;
        OnUnlockTrain(_trainToUnlock);
        CheckWhetherTrainUnlocked(_trainToUnlock);
        SetVisibilityOfBuyButton(GlobalVariables.i_CurrentTrainSelected + 1);
        CheckAllTrainsUnlocked();
		PlayerPrefs.SetInt("TrainShare", 1);
    }

	/// <summary>
	/// Receives results from ExternalInterfaceHandler. The status is compared case-insensitively
	/// with "TRUE" and "FALSE", and any other text does nothing. A successful UnlockAllVehicles
	/// unlocks every train, and a successful CheckInstalled opens the share popup.
	/// </summary>
	public void CallBackFromInterfaceHandler(eBUTTON_CALL_STATE _state, string _status)
	{
		if (_status.ToUpper() == "TRUE")
		{
			switch (_state)
			{
			case eBUTTON_CALL_STATE.UnlockAllVehicles:
				UnlockAllTrains();                
				SetVisibilityOfBuyButton(GlobalVariables.i_CurrentTrainSelected + 1);
				break;
			case eBUTTON_CALL_STATE.InstallLink:
				break;
			case eBUTTON_CALL_STATE.CheckInstalled:
			openpopup ();
				break;

			}
		}
		else if (_status.ToUpper() == "FALSE")
		{
			switch (_state)
			{
			case eBUTTON_CALL_STATE.CheckInstalled:
				break;

			}
		}
        _state = eBUTTON_CALL_STATE.None;
	}

	/// <summary>
	/// Shows the saved coin total and recomputes the star total from the per-level keys.
	/// </summary>
	public void SetCoinAndStarData()
	{
		_tAvaliableCoinCount.text = string.Empty + PlayerPrefs.GetInt(GlobalVariables.sTotalCoinsAvaliable);
		_tAvaliableStarCount.text = string.Empty + PlayerPrefs.GetInt(GlobalVariables.sTotalStarsGained);
		StarsCount();
	}

	public void UpdateCoins()
	{
		_tAvaliableCoinCount.text = string.Empty + PlayerPrefs.GetInt(GlobalVariables.sTotalCoinsAvaliable);
	}

	/// <summary>
	/// Refreshes coins and swaps the share popup back to the unlock popup, returning input to the
	/// train page state.
	/// </summary>
	public void SetCoinAndClose()
	{
		_tAvaliableCoinCount.text = string.Empty + PlayerPrefs.GetInt(GlobalVariables.sTotalCoinsAvaliable);
		_sharepop.gameObject.SetActive (false);
		_UnlockPopUp.gameObject.SetActive (true);
		GlobalVariables.mMenuState = eMENU_STATE.TrainSelection;
	}

	/// <summary>
	/// Sums the stars saved under keys sStarsGainedInEachLevel + level number for levels 1 to
	/// iTotalLevels, where missing keys count as 0. It stores the sum as the total and displays it;
	/// for example, levels with 3, 0 and 2 stars give 5.
	/// </summary>
	void StarsCount()
	{
		string _sLevelStarsKey;
		int _iStarSum = 0;
		for (int i = 1; i <= GlobalVariables.iTotalLevels; i++)
		{
			_sLevelStarsKey = GlobalVariables.sStarsGainedInEachLevel + i.ToString();
			_iStarSum += PlayerPrefs.GetInt(_sLevelStarsKey);
		}
		PlayerPrefs.SetInt(GlobalVariables.sTotalStarsGained, _iStarSum);
		Debug.Log("Total Stars : " + _iStarSum);
		_tAvaliableStarCount.text = PlayerPrefs.GetInt(GlobalVariables.sTotalStarsGained).ToString();
	}

	/// <summary>
	/// Buys the selected train with coins when the balance covers getTrainCost, otherwise it opens
	/// the shop. For example, with 12,000 coins and a cost of 10,000, the train is unlocked and
	/// 2,000 coins are saved.
	/// </summary>
	void OnBuyTrainClick()
	{
		int currentTrainOption = GlobalVariables.i_CurrentTrainSelected + 1;
		int trainCost = getTrainCost(GlobalVariables.i_CurrentTrainSelected + 1);
		int iTotalCoinsAvaliable = PlayerPrefs.GetInt(GlobalVariables.sTotalCoinsAvaliable);
		if (iTotalCoinsAvaliable >= trainCost)
		{
			iTotalCoinsAvaliable -= trainCost;
			// The train is unlocked before the new balance is written, and the UI is refreshed
			// only after both are saved.
			OnUnlockTrain(currentTrainOption);
			PlayerPrefs.SetInt(GlobalVariables.sTotalCoinsAvaliable, iTotalCoinsAvaliable);
			SetCoinAndStarData();
			CheckWhetherTrainUnlocked(currentTrainOption);
			SetVisibilityOfBuyButton(GlobalVariables.i_CurrentTrainSelected + 1);
			CheckAllTrainsUnlocked();
		}
		else
		{
			OnShopClick();
		}
	}

	void OnBackButtonClick()
	{
		// Sets the target scene, then loads the intermediate loading scene.
		GlobalVariables.sSceneToBeLoaded = "MenuScene";
		Application.LoadLevel("LoadingScene");
	}

	/// <summary>
	/// Plays the train UI entry animations and hands input back to the train page 0.75 s later;
	/// false plays them in reverse and leaves the menu state as it is.
	/// </summary>
	void trainSelectionUIVisibility(bool isVisible)
	{
		if (isVisible)
		{
			_TrainSelectionUI.CallAllAnims();
			_state = eMENU_STATE.TrainSelection;
			Invoke("ChnageState", 0.75f);
		}
		else
		{
			_TrainSelectionUI.ReverseAll();
		}
	}

	/// <summary>
	/// The camera move goes through Invoke with zero delay and not a direct call.
	/// </summary>
	void OnButtonClickForTrainChange()
	{
		mb_IsCameraRotationEnable = false;
		Invoke("SetCameraToCurrentlySelectedTrain", 0f);
	}

	/// <summary>
	/// Points the camera at the selected train's front view and engine target, then resets the
	/// trains on either side.
	/// </summary>
	void SetCameraToCurrentlySelectedTrain()
	{
		mb_IsCameraRotationEnable = false;
		_cameraScr.ChangeTrainCamera(_selectionTrainScrs[GlobalVariables.i_CurrentTrainSelected].TrainFrontViewCameraPos, _selectionTrainScrs[GlobalVariables.i_CurrentTrainSelected].TrainEngineTarget);
		ResetToOriginalPos();
	}

	/// <summary>
	/// Resets only the neighbours of the selected train. Index 0 resets index 1, a middle index
	/// such as 4 resets 3 and 5, and the last index resets the one before it.
	/// </summary>
	void ResetToOriginalPos()
	{
		if (GlobalVariables.i_CurrentTrainSelected > 0 && GlobalVariables.i_CurrentTrainSelected < GlobalVariables.iTotalTrainsAvalaiable - 1)
		{
			_selectionTrainScrs[GlobalVariables.i_CurrentTrainSelected - 1].ResetToOriginalPos();
			_selectionTrainScrs[GlobalVariables.i_CurrentTrainSelected + 1].ResetToOriginalPos();
		}
		else if (GlobalVariables.i_CurrentTrainSelected == 0)
		{
			_selectionTrainScrs[GlobalVariables.i_CurrentTrainSelected + 1].ResetToOriginalPos();
		}
		else if (GlobalVariables.i_CurrentTrainSelected == GlobalVariables.iTotalTrainsAvalaiable - 1)
		{
			_selectionTrainScrs[GlobalVariables.i_CurrentTrainSelected - 1].ResetToOriginalPos();
		}
	}

	#region Animations

	/// <summary>
	/// Entry step: turns the rotating base to the selected train's stored angle, then moves that
	/// train to the centre.
	/// </summary>
	void setRotatingBaseToProperEntryRotation()
	{
		_CenterRotatingBase.localRotation = Quaternion.Euler(_CenterRotatingBase.localEulerAngles.x, _selectionTrainScrs[GlobalVariables.i_CurrentTrainSelected].mf_AngleForTrain, _CenterRotatingBase.localEulerAngles.z);
		MoveTrainToCenterpart();
	}

	void MoveTrainToCenterpart()
    {
        GameObject _trainToAnimateObj = _selectionTrainScrs[GlobalVariables.i_CurrentTrainSelected].gameObject;
        // The tween runs 3 s after a 0.25 s delay, and parenting is scheduled at 3 s, slightly
        // before the tween's end at 3.25 s.
        iTween.MoveTo(_trainToAnimateObj, iTween.Hash("position", _centerPos, "time", 3f, "delay", 0.25f, "easetype", iTween.EaseType.easeInOutQuad));
        Invoke("SetParentAndStartRotation", 3f);
    }

	/// <summary>
	/// Once the train is parented to the base, enabling CenterBaseRotation spins it with the base,
	/// and the train UI is then shown.
	/// </summary>
	void SetParentAndStartRotation()
	{
		_selectionTrainScrs[GlobalVariables.i_CurrentTrainSelected].setParent(_CenterRotatingBase);
		_CenterRotatingBase.GetComponent<CenterBaseRotation>().enabled = true;
		trainSelectionUIVisibility(true);
	}

	/// <summary>
	/// Exit step for the train that was centred before the index changed, found at current index +
	/// multiplyVal. The base stops spinning, turns to that train's angle over 1 s, and the train is
	/// then sent home.
	/// </summary>
	void setRotationBaseToTrainProperExitAniamtion()
	{
        _CenterRotatingBase.GetComponent<CenterBaseRotation>().enabled = false;
        iTween.RotateTo(_CenterRotatingBase.gameObject, iTween.Hash("y", _selectionTrainScrs[GlobalVariables.i_CurrentTrainSelected + multiplyVal].mf_AngleForTrain, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		Invoke("MoveTrainToItsPosition", 1f);
	}

	void MoveTrainToItsPosition()
    {
        // The train is unparented before the move so that it leaves the rotating base, then it
        // tweens back to its _startPos. The entry step for the new train follows 3.1 s later.
        _selectionTrainScrs[GlobalVariables.i_CurrentTrainSelected + multiplyVal].setParent(null);
        GameObject _trainToAnimateObj = _selectionTrainScrs[GlobalVariables.i_CurrentTrainSelected + multiplyVal].gameObject;
        iTween.MoveTo(_trainToAnimateObj, iTween.Hash("position", _selectionTrainScrs[GlobalVariables.i_CurrentTrainSelected + multiplyVal]._startPos, "time", 3f, "delay", 0.25f, "easetype", iTween.EaseType.easeInOutQuad));
		Invoke("setRotatingBaseToProperEntryRotation", 3.1f);
	}
	#endregion animations

	/// <summary>
	/// Offset from the new index back to the previously selected train: Prev sets 1 because it
	/// decremented, Next sets -1 because it incremented.
	/// </summary>
	int multiplyVal = 1;
	void OnPrevClick()
	{
		// At the first train the index is clamped back to 0 and nothing else happens.
		GlobalVariables.i_CurrentTrainSelected--;
		if (GlobalVariables.i_CurrentTrainSelected < 0)
		{
			GlobalVariables.i_CurrentTrainSelected = 0;
			return;
		}
		multiplyVal = 1;
		OnButtonClickForTrainChange();
		trainSelectionUIVisibility(false);
		Invoke("SetButtonvisibilityInStart", 1.5f);
	}

	void OnNextClick()
	{
		// Past the last train the index is clamped to the last slot and nothing else happens.
		GlobalVariables.i_CurrentTrainSelected++;
		if (GlobalVariables.i_CurrentTrainSelected >= GlobalVariables.iTotalTrainsAvalaiable)
		{
			GlobalVariables.i_CurrentTrainSelected = GlobalVariables.iTotalTrainsAvalaiable - 1;
			return;
		}
		multiplyVal = -1;
		trainSelectionUIVisibility(false);
		Invoke("SetButtonvisibilityInStart", 1.5f);
		OnButtonClickForTrainChange();
	}

	/// <summary>
	/// Hides and disables Prev on the first train and Next on the last one; in between both are
	/// shown. With a single train, the first-train branch wins.
	/// </summary>
	void SetVisibilityOfButtons()
	{ 
		if (GlobalVariables.i_CurrentTrainSelected == 0)
		{
			_NextButton[0].enabled = true;
			_NextButton[1].enabled = true;
			_PrevButton[0].enabled = false;
			_PrevButton[1].enabled = false;

			_NextButton[0].gameObject.GetComponent<Button>().interactable = true;
			_NextButton[1].gameObject.GetComponent<Button>().interactable = true;
			_PrevButton[0].gameObject.GetComponent<Button>().interactable = false;
			_PrevButton[1].gameObject.GetComponent<Button>().interactable = false;
		}
		else if (GlobalVariables.i_CurrentTrainSelected == GlobalVariables.iTotalTrainsAvalaiable - 1)
		{
			_NextButton[0].enabled = false;
			_NextButton[1].enabled = false;
			_PrevButton[0].enabled = true;
			_PrevButton[1].enabled = true;

			_NextButton[0].gameObject.GetComponent<Button>().interactable = false;
			_NextButton[1].gameObject.GetComponent<Button>().interactable = false;
			_PrevButton[0].gameObject.GetComponent<Button>().interactable = true;
			_PrevButton[1].gameObject.GetComponent<Button>().interactable = true;
		}
		else
		{
			_NextButton[0].enabled = true;
			_NextButton[1].enabled = true;
			_PrevButton[0].enabled = true;
			_PrevButton[1].enabled = true;

			_NextButton[0].gameObject.GetComponent<Button>().interactable = true;
			_NextButton[1].gameObject.GetComponent<Button>().interactable = true;
			_PrevButton[0].gameObject.GetComponent<Button>().interactable = true;
			_PrevButton[1].gameObject.GetComponent<Button>().interactable = true;
		}
	}

	/// <summary>
	/// Repeats the Animating state, then loads the level selection scene directly.
	/// </summary>
	void OnPlayClick()
	{
		mState = e_TRAINSELECTIONPAGE_sSTATE.Animating;
		Application.LoadLevel("LevelSelection");
	}

    #region UnlockingTrainStuff

    /// <summary>
    /// Writes the unlocked count as the full total and a flag string of all '1's with one character
    /// per train, then refreshes the current train's controls and the all-unlocked check.
    /// </summary>
    public void UnlockAllTrains() {
        PlayerPrefs.SetInt(GlobalVariables.sTotalTrainsUnlocked, GlobalVariables.iTotalTrainsAvalaiable);
        string _sStringToSaveInFile = string.Empty;
        for (int iIndex = 0; iIndex < GlobalVariables.iTotalTrainsAvalaiable; iIndex++) {
            _sStringToSaveInFile += "1";
        }
        PlayerPrefs.SetString(GlobalVariables.sTrainsUnlockedString, _sStringToSaveInFile);
        CheckWhetherTrainUnlocked(GlobalVariables.i_CurrentTrainSelected + 1);
        SetVisibilityOfBuyButton(GlobalVariables.i_CurrentTrainSelected + 1);
        CheckAllTrainsUnlocked();
    }

    /// <summary>
    /// Keeps the flag string and the count consistent in both directions: a full flag string sets
    /// the count to the total, and a full count sets the flag string. The achievement check runs
    /// every time. Both full-string tests use ten characters.
    /// </summary>
    void CheckAllTrainsUnlocked()
	{
		if (PlayerPrefs.GetString(GlobalVariables.sTrainsUnlockedString) == "1111111111")
		{
			PlayerPrefs.SetInt(GlobalVariables.sTotalTrainsUnlocked, GlobalVariables.iTotalTrainsAvalaiable);
		}
		if (PlayerPrefs.GetInt(GlobalVariables.sTotalTrainsUnlocked) == GlobalVariables.iTotalTrainsAvalaiable)
		{
			PlayerPrefs.SetString(GlobalVariables.sTrainsUnlockedString, "1111111111");
		}
		CheckForAchievements();
	}

	/// <summary>
	/// trainID is one-based and selects character trainID - 1 of the flag string; a missing string
	/// is first created with only train 1 unlocked. Substring throws if trainID is below 1 or
	/// beyond the string length.
	/// </summary>
	public bool CheckWhetherTrainUnlocked(int trainID)
	{
		if (!PlayerPrefs.HasKey(GlobalVariables.sTrainsUnlockedString))
		{
			PlayerPrefs.SetString(GlobalVariables.sTrainsUnlockedString, "1000000000");
		}
		bool _isReturnIsUnlocked = false;
		string _sTrainsUnlocked = PlayerPrefs.GetString(GlobalVariables.sTrainsUnlockedString);
		if (_sTrainsUnlocked.Substring(trainID - 1, 1) == "1")
		{
			_isReturnIsUnlocked = true;
		}
		return _isReturnIsUnlocked;
	}

	/// <summary>
	/// Sets flag trainID - 1 to '1', for example "1000000000" with trainID 3 becomes "1010000000".
	/// The count goes up by one, capped at the total. An already unlocked train returns early, so
	/// the count is never raised twice for one train.
	/// </summary>
	public void OnUnlockTrain(int trainID)
	{
		if (!PlayerPrefs.HasKey(GlobalVariables.sTrainsUnlockedString))
		{
			PlayerPrefs.SetString(GlobalVariables.sTrainsUnlockedString, "1000000000");
		}
		string _sTrainsUnlocked = PlayerPrefs.GetString(GlobalVariables.sTrainsUnlockedString);
		if (_sTrainsUnlocked.Substring(trainID - 1, 1) == "1")
		{
			return;
		}
		string _sStringToSaveInFile = string.Empty;
		for (int iIndex=0; iIndex<_sTrainsUnlocked.Length; iIndex++)
		{
			if (iIndex == trainID-1) { _sStringToSaveInFile += "1";	}
			else{ _sStringToSaveInFile += _sTrainsUnlocked[iIndex]; }
		}
		_sTrainsUnlocked = _sStringToSaveInFile;
		int _iTotalTrainsUnlocked = PlayerPrefs.GetInt(GlobalVariables.sTotalTrainsUnlocked);
		_iTotalTrainsUnlocked++;
		if (_iTotalTrainsUnlocked > GlobalVariables.iTotalTrainsAvalaiable)
		{
			_iTotalTrainsUnlocked = GlobalVariables.iTotalTrainsAvalaiable;
		}
		Debug.Log(_sTrainsUnlocked);
		PlayerPrefs.SetInt(GlobalVariables.sTotalTrainsUnlocked, _iTotalTrainsUnlocked);
		PlayerPrefs.SetString(GlobalVariables.sTrainsUnlockedString, _sTrainsUnlocked);
		SetVisibilityOfBuyButton(trainID);
	}

	/// <summary>
	/// Shows the share popup in place of the unlock popup and moves input to the Sharepop state.
	/// </summary>
	private void openpopup()
	{
		Debug.Log ("open....");
		_sharepop.gameObject.SetActive (true);
		_UnlockPopUp.gameObject.SetActive (false);
		_sharepop.CallAllAnims();
		GlobalVariables.mMenuState = eMENU_STATE.Sharepop;
	}

	/// <summary>
	/// Shows play, buy or connect controls and the stats for one-based trainID. Train 2, while
	/// locked, shows the connect button in place of buy and hides free cash. The popupRaised key
	/// starts as "qwe" and becomes "DONE" once train 2 is seen unlocked; after that, every unlocked
	/// train hides the share popup.
	/// </summary>
	void SetVisibilityOfBuyButton(int trainID)
	{
		if(!PlayerPrefs.HasKey(GlobalVariables.popupRaised)){
            PlayerPrefs.SetString(GlobalVariables.popupRaised, "qwe");
		}
		_fconnect_btn.SetActive (false);
		freeCash_btn.SetActive (true);

		#region Setting the buttons
		if (CheckWhetherTrainUnlocked(trainID))
		{
			_gBuyButton.enabled = false;
			_gBuyText.enabled = false;
			_gPlayButton.SetActive(true);
			_gPriceTag.enabled = false;
			_gPlayButton.gameObject.GetComponent<Button>().interactable = true;
			_gBuyButton.gameObject.GetComponent<Button>().interactable = false;
			_tTrainCost.text = string.Empty;
			if(trainID == 2 && PlayerPrefs.GetString(GlobalVariables.popupRaised)=="qwe"){
				PlayerPrefs.SetString (GlobalVariables.popupRaised, "DONE");
			}
			else if(PlayerPrefs.GetString(GlobalVariables.popupRaised) == "DONE"){
                Debug.Log ("aaa----");
				_sharepop.gameObject.SetActive (false);
			}
		}
		else if(trainID == 2){
			_gBuyButton.enabled = false;
			_gBuyText.enabled = false;
			_gPriceTag.enabled = false;
			_gPlayButton.SetActive(false);
			_gPlayButton.gameObject.GetComponent<Button>().interactable = false;
			_gBuyButton.gameObject.GetComponent<Button>().interactable = false;
			_fconnect_btn.SetActive (true);
			freeCash_btn.SetActive (false);
			_tTrainCost.text = string.Empty;
			string _sTrainsUnlocked = PlayerPrefs.GetString(GlobalVariables.sTrainsUnlockedString);
			Debug.Log (_sTrainsUnlocked);
		}
		else
		{
			_gBuyButton.enabled = true;
			_gBuyText.enabled = true;
			_gPriceTag.enabled = true;
			_gPlayButton.SetActive(false);
			_gPlayButton.gameObject.GetComponent<Button>().interactable = false;
			_gBuyButton.gameObject.GetComponent<Button>().interactable = true;
			string _sCostText = string.Empty;
			// These are display strings only; the coins actually charged come from getTrainCost.
			switch (trainID)
			{
			case 1: _sCostText = string.Empty; break;
			case 2: _sCostText = "5,000"; break;
			case 3: _sCostText = "10,000"; break;
			case 4: _sCostText = "15,000"; break;
			case 5: _sCostText = "20,000"; break;
			case 6: _sCostText = "30,000"; break;
			case 7: _sCostText = "45,000"; break;
			case 8: _sCostText = "60,000"; break;
			case 9: _sCostText = "1,00,000"; break;
			case 10: _sCostText = "1,50,000"; break;
			}
			_tTrainCost.text = string.Empty + _sCostText;
		}
		#endregion Setting the buttons
		// All four info tables are indexed by trainID - 1, so trainID must be between 1 and 10.
		Train_name_txt.text = string.Empty + Train_names[trainID - 1];
		Train_pType_txt.text = string.Empty + Train_ptype[trainID - 1];
		Train_Guage_txt.text = string.Empty + Train_Guage[trainID - 1];
		Train_pOut_txt.text = string.Empty + Train_pOut[trainID - 1] + "KW";
		// The unlock-all button is hidden once at most one train remains locked, not only when all
		// are unlocked.
		if (PlayerPrefs.GetInt(GlobalVariables.sTotalTrainsUnlocked) >= GlobalVariables.iTotalTrainsAvalaiable - 1)
		{
			_gUnlockAllTrainButton.gameObject.SetActive(false);
			_gUnlockAllTrainButton.gameObject.GetComponent<Button>().interactable = false;
		}
	}

	/// <summary>
	/// Maps one-based train numbers 1 to 10 to the cost constants in GlobalVariables; any other
	/// number returns 0.
	/// </summary>
	int getTrainCost(int trainID)
	{
		int _trainCost = 0;
		switch (trainID)
		{
		case 1: _trainCost = GlobalVariables.iTrain1Cost; break;
		case 2: _trainCost = GlobalVariables.iTrain2Cost; break;
		case 3: _trainCost = GlobalVariables.iTrain3Cost; break;
		case 4: _trainCost = GlobalVariables.iTrain4Cost; break;
		case 5: _trainCost = GlobalVariables.iTrain5Cost; break;
		case 6: _trainCost = GlobalVariables.iTrain6Cost; break;
		case 7: _trainCost = GlobalVariables.iTrain7Cost; break;
		case 8: _trainCost = GlobalVariables.iTrain8Cost; break;
		case 9: _trainCost = GlobalVariables.iTrain9Cost; break;
		case 10: _trainCost = GlobalVariables.iTrain10Cost; break;
		}
		return _trainCost;
	}
	#endregion UnlockingTrainStuff
	#region Going to other pages
	/// <summary>
	/// Swaps to the shop page and refreshes its buttons. It mutes input, reverses the train UI,
	/// activates the store after 0.5 s, and ChnageState restores input in the Store state 1 s after
	/// that.
	/// </summary>
	void OnShopClick()
	{
		DisablePages (false, true);
		// The shop canvas is found by the object name "ShopCanvas", so renaming that object in the
		// scene breaks this lookup.
		ButtonVisibilityForShopAndChangeText buttonVisibilityForShop = GameObject.Find("ShopCanvas").GetComponent<ButtonVisibilityForShopAndChangeText>();
        if (buttonVisibilityForShop)
        {
            buttonVisibilityForShop.CheckButtonVisibility();
        }        
		GlobalVariables.mMenuState = eMENU_STATE.LevelSelection;
		_TrainSelectionUI.ReverseAll();
		Invoke("SetShopSelectionAfterDelay", 0.5f);
	}

	void SetShopSelectionAfterDelay()
	{
		StorePage.SetActive(true);
		_state = eMENU_STATE.Store;
		Invoke("ChnageState", 1f);
	}

	/// <summary>
	/// Target of every delayed Invoke that restores input; it copies whichever state was last
	/// stored in _state.
	/// </summary>
	void ChnageState()
	{
		GlobalVariables.mMenuState = _state;
	}

	/// <summary>
	/// Returns from the shop to the train page, muting input until SetTrainSelectionAfterDelay
	/// restores the TrainSelection state after its one-second wait.
	/// </summary>
	public void OnShopclose()
	{
		DisablePages (true, false);
		GlobalVariables.mMenuState = eMENU_STATE.LevelSelection;
		StorePage.SetActive(false);
		Invoke("SetTrainSelectionAfterDelay", 0f);
	}

	void SetTrainSelectionAfterDelay()
	{
		_state = eMENU_STATE.TrainSelection;
		_TrainSelectionUI.CallAllAnims();
		Invoke("ChnageState", 1f);
	}

	/// <summary>
	/// Counts how many times the screen was opened with trains still locked, stored under
	/// UnlockTrainPopUpCount. The train UI is shown either way.
	/// </summary>
	void CheckForUnlockPopUp()
	{
		if (PlayerPrefs.GetInt(GlobalVariables.sTotalTrainsUnlocked) == GlobalVariables.iTotalTrainsAvalaiable)
		{
			trainSelectionUIVisibility(true);
			return;
		}
		int _iPopUpCount = PlayerPrefs.GetInt("UnlockTrainPopUpCount");
		_iPopUpCount++;
		PlayerPrefs.SetInt("UnlockTrainPopUpCount", _iPopUpCount);
		trainSelectionUIVisibility(true);
	}

	/// <summary>
	/// Mutes input, hides the train UI, and fills the unlock-all label from
	/// ExternalInterfaceHandler's buy-button text 2. The popup appears 0.5 s later, and input
	/// returns in the UnlockTrainsPopUp state a second after that.
	/// </summary>
	void ShowUnlockTrainPopUP()
	{
		GlobalVariables.mMenuState = eMENU_STATE.LevelSelection;
		_TrainSelectionUI.ReverseAll();
		_AllTrainsText.text = ExternalInterfaceHandler.Instance.getStringForBuyButtons(2);
		Invoke("callTrainUnlockAfterDelay", 0.5f);
	}

	void callTrainUnlockAfterDelay()
	{
		_state = eMENU_STATE.UnlockTrainsPopUp;
		_UnlockPopUp.gameObject.SetActive (true);
		_UnlockPopUp.CallAllAnims();
		Invoke("ChnageState", 1f);
	}
	[SerializeField]
	private Image _gUnlockAllTrainButton;

	/// <summary>
	/// Reverses the popup animation and returns to the train page after 0.75 s plus the one-second
	/// state delay.
	/// </summary>
	void CloseUnlockTrainPopUp()
	{
		GlobalVariables.mMenuState = eMENU_STATE.LevelSelection;
		_UnlockPopUp.ReverseAll();
		Invoke("SetTrainSelectionAfterDelay", 0.75f);
	}
	#endregion

	#region No ads and other btn services
	public void Show_FreeCash_Popup()
	{
		GiftPop.SetActive(true);
	}

	public void Hide_FreeCash_Popup()
	{
		GiftPop.SetActive(false);
	}
	#endregion
	/// <summary>
	/// Connect and free-cash buttons; SetVisibilityOfBuyButton shows one or the other depending on
	/// whether train 2 is locked.
	/// </summary>
	public GameObject _fconnect_btn, freeCash_btn;
	public GameObject GiftPop;
	[SerializeField]
	private GameObject _gPlayButton;
	[SerializeField]
	private Image _gBuyButton;
	[SerializeField]
	private Text _gBuyText;
	[SerializeField]
	private Image _gPriceTag;
	[SerializeField]
	private Text _tTrainCost, _tAvaliableCoinCount, _tAvaliableStarCount;

	/// <summary>
	/// Menu state to restore later; written just before each delayed ChnageState call.
	/// </summary>
	private eMENU_STATE _state;
	[SerializeField]
	private Text _AllTrainsText;
}
