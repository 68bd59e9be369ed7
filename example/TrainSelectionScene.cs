// The start: it does the engine's part for the train-selection screen. It builds the scene in code, as Unity's
// scene file would, runs it, then hands each button name read from standard input to OnButtonClick, as a UI
// button does, and prints the screen. Arguments Key=Value set saved data before the scene starts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the built scene: the handler, the UI objects that Screen and the tests read, and mButtons,
/// which lets Click refuse a hidden or unpressable button.
/// </summary>
public class TrainSelectionScene
{
	public TrainSelectionHandler Handler;
	public GameObject TrainPage, StorePage, ShopUnlockAllTrains;
	public Text Coins, Stars, Cost;
	public Image Buy, UnlockAllTrains;
	public GameObject Play;
	/// <summary>
	/// Only MakeButton adds entries, so names such as Shop, Close, Back and UnlockAllTrains are
	/// never in it, and Click passes them on whatever their state.
	/// </summary>
	Dictionary<string, Button> mButtons = new Dictionary<string, Button>();

	static void Main(string[] args)
	{
		TrainSelectionScene _scene = Start(args);
		Console.WriteLine(_scene.Screen());
		string _line;
		while ((_line = Console.ReadLine()) != null)
		{
			if (_line.Trim().Length > 0)
			{
				_scene.Click(_line.Trim());
				Console.WriteLine(_scene.Screen());
			}
		}
	}

	/// <summary>Saves the Key=Value data, builds the scene, sends Awake then Start, and runs the opening Invokes.</summary>
	public static TrainSelectionScene Start(params string[] _savedData)
	{
		foreach (string _pair in _savedData)
		{
			// Splitting into at most two parts keeps any later '=' in the value, so "A=b=c" saves
			// "b=c" under A; an argument without '=' gives one part, and _keyValue[1] throws
			// IndexOutOfRangeException.
			string[] _keyValue = _pair.Split('=', 2);
			// Saved data goes in before Build, Awake and Start so the handler reads it;
			// Engine.Clear leaves PlayerPrefs alone, so values from an earlier Start stay.
			PlayerPrefs.SetString(_keyValue[0], _keyValue[1]);
		}
		// Drops any earlier scene's objects and pending Invokes and sets the clock to 0, so Invoke
		// delays count from this scene's start.
		Engine.Clear();
		TrainSelectionScene _scene = new TrainSelectionScene();
		_scene.Build();
		// Every Awake runs before any Start, in the order behaviours were added; Build adds the
		// service objects first, so each Instance is set before the handler's Awake.
		Engine.SendToAll("Awake");
		Engine.SendToAll("Start");
		RunInvokes();
		return _scene;
	}

	/// <summary>A button that is hidden or can't be pressed sends nothing, as in Unity.</summary>
	public void Click(string _name)
	{
		Button _button;
		// A name with no registered button goes straight to the handler; a registered one goes
		// through only when interactable and active along with every parent.
		if (!mButtons.TryGetValue(_name, out _button) || (_button.interactable && _button.gameObject.activeInHierarchy))
		{
			Handler.OnButtonClick(_name);
		}
		else
		{
			Debug.Log(_name + " is hidden or can't be pressed");
		}
		RunInvokes();
	}

	/// <summary>
	/// Advances one frame at a time, calling Update on active behaviours each frame, until no
	/// Invoke is left; an Invoke that schedules another keeps the loop going.
	/// </summary>
	static void RunInvokes()
	{
		while (Engine.InvokesPending > 0)
		{
			Engine.Run(1);
		}
	}

	static GameObject Object(string _name, GameObject _parent = null, bool _isActive = true)
	{
		GameObject _object = new GameObject(_name);
		_object.transform.parent = _parent == null ? null : _parent.transform;
		_object.SetActive(_isActive);
		return _object;
	}

	static T Make<T>(string _name, GameObject _parent = null) where T : Component, new()
	{
		return Object(_name, _parent).AddComponent<T>();
	}

	/// <summary>
	/// The Image and the Button share one object; a later MakeButton with the same name replaces
	/// the stored Button.
	/// </summary>
	Image MakeButton(string _name, GameObject _parent)
	{
		Image _image = Make<Image>(_name, _parent);
		mButtons[_name] = _image.gameObject.AddComponent<Button>();
		return _image;
	}

	/// <summary>
	/// Writes a private instance field of the handler by reflection; a misspelt name makes GetField
	/// return null, so SetValue throws NullReferenceException.
	/// </summary>
	void Set(string _field, object _value)
	{
		typeof(TrainSelectionHandler).GetField(_field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Handler, _value);
	}

	void Build()
	{
		Make<AudioSource>("SoundController").gameObject.AddComponent<SoundController>();
		Make<AchievementsHandler>("AchievementsHandler");
		Make<ExternalInterfaceHandler>("ExternalInterfaceHandler");
		AdsManager _store = Make<AdsManager>("AdsManager");
		Make<FacebookHandler>("FacebookHandler");
		Make<BigCodeLibHandler>("BigCodeLibHandler");

		Handler = Make<TrainSelectionHandler>("TrainSelectionHandler");
		Handler._cameraScr = Make<TrainSelectionCamera>("Main Camera");
		Handler._cameraScr._fadeOverlay = Object("Fade", null, false);
		Handler._selectionTrainScrs = new SelectionTrainScript[GlobalVariables.iTotalTrainsAvalaiable];
		for (int i = 0; i < Handler._selectionTrainScrs.Length; i++)
		{
			SelectionTrainScript _train = Handler._selectionTrainScrs[i] = Make<SelectionTrainScript>("Train" + (i + 1));
			// Positions are set before Awake, so each train's _startPos keeps them; for train 3 (i
			// = 2) that is x 40 with angle 72, a camera point at (34, 3, 10) and an engine target
			// at (40, 1, 4).
			_train.transform.position = new Vector3(i * 20, 0, 0);
			_train.mf_AngleForTrain = i * 36;
			_train.TrainFrontViewCameraPos = Object("CameraPoint", _train.gameObject).transform;
			_train.TrainFrontViewCameraPos.position = new Vector3(i * 20 - 6, 3, 10);
			_train.TrainEngineTarget = Object("EngineTarget", _train.gameObject).transform;
			_train.TrainEngineTarget.position = new Vector3(i * 20, 1, 4);
		}
		Handler._CenterRotatingBase = Make<CenterBaseRotation>("CenterRotatingBase").transform;
		Handler._centerPos = Object("CenterPos").transform;

		TrainPage = Handler._trainselectionpage = Object("TrainSelectionPage");
		// The panel sits at the origin when ButtonAnims.Awake records its in-position, so bringing
		// it in returns it to (0, 0, 0), and taking it out moves it to (0, -600, 0).
		GameObject _panel = (Handler._TrainSelectionUI = Make<ButtonAnims>("TrainSelectionUI", TrainPage)).gameObject;
		Handler._TrainSelectionUI._outPos = new Vector3(0, -600, 0);
		Handler._UnlockPopUp = Make<ButtonAnims>("UnlockPopUp", TrainPage);
		Handler._sharepop = Make<ButtonAnims>("SharePopUp");
		Handler._sharepop.gameObject.SetActive(false);
		Handler.GiftPop = Object("GiftPop", null, false);
		// Element 0 of each array is the train-page button and element 1 the store one; Screen and
		// the tests read only element 0.
		Handler._NextButton = new[] { MakeButton("Next", _panel), MakeButton("NextStore", _panel) };
		Handler._PrevButton = new[] { MakeButton("Prev", _panel), MakeButton("PrevStore", _panel) };
		Set("_gBuyButton", Buy = MakeButton("Buy", _panel));
		Set("_gPlayButton", Play = MakeButton("Play", _panel).gameObject);
		Handler._fconnect_btn = MakeButton("Connect", _panel).gameObject;
		// The free-cash text's parent is hidden for 24 hours after a claim; the button alone gives way to Connect.
		GameObject _freeCash = Object("FreeCash", _panel);
		Handler.FreeCashText = Make<Text>("FreeCashText", _freeCash);
		Handler.freeCash_btn = MakeButton("freeCash", _freeCash).gameObject;
		Set("_gUnlockAllTrainButton", UnlockAllTrains = Make<Image>("UnlockAllTrains", _panel));
		UnlockAllTrains.gameObject.AddComponent<Button>();
		Set("_gPriceTag", Make<Image>("PriceTag", _panel));
		Set("_gBuyText", Make<Text>("BuyText", _panel));
		Set("_tTrainCost", Cost = Make<Text>("TrainCost", _panel));
		Set("_tAvaliableCoinCount", Coins = Make<Text>("Coins", TrainPage));
		Set("_tAvaliableStarCount", Stars = Make<Text>("Stars", TrainPage));
		Set("_AllTrainsText", Make<Text>("AllTrainsPrice", Handler._UnlockPopUp.gameObject));
		Handler.Train_name_txt = Make<Text>("TrainName", _panel);
		Handler.Train_pType_txt = Make<Text>("TrainPowerType", _panel);
		Handler.Train_Guage_txt = Make<Text>("TrainGauge", _panel);
		Handler.Train_pOut_txt = Make<Text>("TrainPowerOutput", _panel);

		ButtonVisibilityForShopAndChangeText _shop = Make<ButtonVisibilityForShopAndChangeText>("ShopCanvas");
		Handler._Shoppage = _shop.gameObject;
		StorePage = Handler.StorePage = Object("StorePage", _shop.gameObject, false);
		ShopUnlockAllTrains = _shop._unlockAllTrainsButton = Object("UnlockAllTrains", StorePage);
		_shop._unlockAllTrainsPriceText = Make<Text>("UnlockAllTrainsPrice", ShopUnlockAllTrains);
		// One price text per AdsManager product, 10 in all, named "Price " plus the id; productIds
		// is filled by its field initializer, so it is ready before any Awake.
		Handler.Pricetexts = _store.productIds.Select(p => Make<Text>("Price " + p.id, StorePage)).ToArray();
	}

	/// <summary>How the screen shows a button: hidden, shown, or shown but can't be pressed.</summary>
	public static string State(Component _button)
	{
		// Hidden when the object or any parent is inactive or its Image is disabled; otherwise
		// Button.interactable decides, so an object with no Button throws NullReferenceException.
		Image _image = _button.GetComponent<Image>();
		if (!_button.gameObject.activeInHierarchy || (_image && !_image.enabled))
		{
			return "hidden";
		}
		return _button.GetComponent<Button>().interactable ? "shown" : "shown, can't press";
	}

	public string Screen()
	{
		string _page = Handler.GiftPop.activeSelf ? "free-cash popup" : Handler._sharepop.gameObject.activeSelf ? "share popup"
			: StorePage.activeInHierarchy ? "shop" : TrainPage.activeSelf ? "train selection" : "none";
		// The train number is i_CurrentTrainSelected plus 1: index 2 shows "train 3".
		return "---- " + _page + " | menu " + GlobalVariables.mMenuState + " | coins " + Coins.text + " | stars " + Stars.text + "\n"
			+ "train " + (GlobalVariables.i_CurrentTrainSelected + 1) + ": " + Handler.Train_name_txt.text + " | " + Handler.Train_pType_txt.text
			+ " | " + Handler.Train_Guage_txt.text + " | " + Handler.Train_pOut_txt.text + " | cost " + Cost.text + "\n"
			+ "Next " + State(Handler._NextButton[0]) + " | Prev " + State(Handler._PrevButton[0]) + " | Buy " + State(Buy) + " | Play " + State(Play.transform) + "\n"
			+ "Connect " + State(Handler._fconnect_btn.transform) + " | free cash " + State(Handler.freeCash_btn.transform) + " (" + Handler.FreeCashText.text + ")"
			+ " | UnlockAllTrains " + State(UnlockAllTrains) + ", in the shop " + (ShopUnlockAllTrains.activeSelf ? "shown" : "hidden") + "\n"
			+ "prices " + string.Join(" ", Handler.Pricetexts.Select(t => t.text)) + "\n"
			+ "level asked for: " + (Application.loadedLevelName ?? "none") + (GlobalVariables.sSceneToBeLoaded == null ? "" : ", then " + GlobalVariables.sSceneToBeLoaded);
	}
}
