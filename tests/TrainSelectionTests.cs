/*
 * Drives the train-selection scene as a player would: each test starts it with saved data, clicks
 * buttons by name, and checks saved data, texts and button states. The constructor resets, before
 * each test, the static state that Engine.Clear leaves alone. Specs joins the four spec texts, and
 * Pressable tells whether a button is shown and can be pressed.
 */
using System;
using UnityEngine;
using Xunit;

// One class, so that the tests, which share the engine's static state, run one at a time.
public class TrainSelectionTests
{
	public TrainSelectionTests()
	{
		PlayerPrefs.DeleteAll();
		GlobalVariables.i_CurrentTrainSelected = 0;
		GlobalVariables.mMenuState = eMENU_STATE.TrainSelection;
		GlobalVariables.sSceneToBeLoaded = null;
		Application.loadedLevelName = null;
		AdsManager.SetAnswerPaid(false);
		Environment.SetEnvironmentVariable("INSTALLED_PACKAGES", null);
	}

	static string Specs(TrainSelectionScene _scene)
	{
		TrainSelectionHandler _handler = _scene.Handler;
		return string.Join(" ", _handler.Train_name_txt.text, _handler.Train_pType_txt.text, _handler.Train_Guage_txt.text, _handler.Train_pOut_txt.text);
	}

	static bool Pressable(Component _button)
	{
		return TrainSelectionScene.State(_button) == "shown";
	}

	[Fact]
	public void OpeningShowsTheTotalsTheFirstTrainAndThePrices()
	{
		// Stars are summed over the per-level keys: 3 for level 1 plus 2 for level 30 makes 5, so
		// level 30, the last of iTotalLevels, is counted.
		TrainSelectionScene _scene = TrainSelectionScene.Start("TotalCoinsAvaliable=1200", "StarsGainedInLevel1=3", "StarsGainedInLevel30=2");
		Assert.Equal("1200", _scene.Coins.text);
		Assert.Equal("5", _scene.Stars.text);
		Assert.Equal("Royal Chugger COAL 1800MM 750KW", Specs(_scene));
		Assert.True(Pressable(_scene.Play.transform));
		Assert.All(_scene.Handler.Pricetexts, t => Assert.Equal("BUY", t.text));
	}

	[Fact]
	public void NextAndPrevChangeTheTrainAndPrevStopsAtTheFirst()
	{
		TrainSelectionScene _scene = TrainSelectionScene.Start();
		// Two Nexts select index 2, train 3, whose cost of 10000 shows with a group separator as
		// "10,000"; being locked, it has Buy pressable and Play hidden.
		_scene.Click("Next");
		_scene.Click("Next");
		Assert.Equal("Bullet Breeze COAL 1625MM 910KW", Specs(_scene));
		Assert.Equal("10,000", _scene.Cost.text);
		Assert.True(Pressable(_scene.Buy) && Pressable(_scene.Handler._PrevButton[0]));
		Assert.False(_scene.Play.activeInHierarchy);
		_scene.Click("Prev");
		_scene.Click("Prev");
		Assert.Equal("Royal Chugger COAL 1800MM 750KW", Specs(_scene));
		Assert.False(Pressable(_scene.Handler._PrevButton[0]));
		// Prev can't be pressed at the first train, so Click would refuse it; calling
		// OnButtonClick directly checks that the handler itself keeps the index at 0.
		_scene.Handler.OnButtonClick("Prev");
		Assert.Equal(0, GlobalVariables.i_CurrentTrainSelected);
		Assert.Equal("Royal Chugger COAL 1800MM 750KW", Specs(_scene));
	}

	[Fact]
	public void BuyUnlocksWithEnoughCoinsAndOpensTheShopWithTooFew()
	{
		TrainSelectionScene _scene = TrainSelectionScene.Start("TotalCoinsAvaliable=10000");
		_scene.Click("Next");
		_scene.Click("Next");
		// Exactly 10000 coins buy train 3: its char in the unlock string, one per train with train
		// 1 already set, becomes '1' and the coins fall to 0.
		_scene.Click("Buy");
		Assert.Equal("1010000000", PlayerPrefs.GetString(GlobalVariables.sTrainsUnlockedString));
		Assert.Equal(1, PlayerPrefs.GetInt(GlobalVariables.sTotalTrainsUnlocked));
		Assert.Equal("0", _scene.Coins.text);
		Assert.True(Pressable(_scene.Play.transform));
		_scene.Click("Next");
		// Train 4 costs 15000 and no coins are left, so Buy opens the shop instead;
		// CheckWhetherTrainUnlocked takes the train number counted from 1, as the Connect test
		// also shows.
		_scene.Click("Buy");
		Assert.False(_scene.Handler.CheckWhetherTrainUnlocked(4));
		Assert.True(_scene.StorePage.activeInHierarchy);
	}

	[Fact]
	public void PlayLoadsLevelSelectionForAnUnlockedTrainOnlyAndBackLoadsTheMenu()
	{
		TrainSelectionScene _scene = TrainSelectionScene.Start();
		_scene.Click("Next");
		// Called directly because Play is hidden on a locked train; nothing is loaded.
		_scene.Handler.OnButtonClick("Play");
		Assert.Null(Application.loadedLevelName);
		_scene.Click("Prev");
		_scene.Click("Play");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		TrainSelectionScene.Start().Click("Back");
		Assert.Equal("LoadingScene", Application.loadedLevelName);
		Assert.Equal("MenuScene", GlobalVariables.sSceneToBeLoaded);
	}

	[Fact]
	public void ShopOpensAndClosesBackToTheTrainPage()
	{
		TrainSelectionScene _scene = TrainSelectionScene.Start();
		_scene.Click("Shop");
		Assert.True(_scene.StorePage.activeInHierarchy);
		Assert.False(_scene.TrainPage.activeSelf);
		Assert.Equal(eMENU_STATE.Store, GlobalVariables.mMenuState);
		_scene.Click("Close");
		Assert.False(_scene.StorePage.activeInHierarchy);
		Assert.True(_scene.TrainPage.activeSelf);
		Assert.Equal(eMENU_STATE.TrainSelection, GlobalVariables.mMenuState);
	}

	[Fact]
	public void UnlockAllTrainsChangesNothingUnpaidAndUnlocksEveryTrainPaid()
	{
		TrainSelectionScene _scene = TrainSelectionScene.Start();
		_scene.Click("Shop");
		_scene.Click("UnlockAllTrains");
		Assert.Equal("1000000000", PlayerPrefs.GetString(GlobalVariables.sTrainsUnlockedString));
		AdsManager.SetAnswerPaid(true);
		// Paid, every train unlocks, the count reaches 10, the train page's unlock-all button is
		// hidden, and the shop's own is hidden when the shop reopens.
		_scene.Click("UnlockAllTrains");
		Assert.Equal("1111111111", PlayerPrefs.GetString(GlobalVariables.sTrainsUnlockedString));
		Assert.Equal(10, PlayerPrefs.GetInt(GlobalVariables.sTotalTrainsUnlocked));
		Assert.False(_scene.UnlockAllTrains.gameObject.activeSelf);
		_scene.Click("Close");
		_scene.Click("Shop");
		Assert.False(_scene.ShopUnlockAllTrains.activeSelf);
	}

	[Fact]
	public void ConnectUnlocksTheSecondTrainOnlyWithTheFacebookApp()
	{
		TrainSelectionScene _scene = TrainSelectionScene.Start();
		_scene.Click("Next");
		_scene.Click("Connect");
		Assert.False(_scene.Handler.CheckWhetherTrainUnlocked(2));
		// BigCodeLibHandler reads the installed packages from this variable, so Connect unlocks
		// train 2 only once the package is listed.
		Environment.SetEnvironmentVariable("INSTALLED_PACKAGES", "com.facebook.katana");
		_scene.Click("Connect");
		Assert.True(_scene.Handler.CheckWhetherTrainUnlocked(2));
		Assert.True(Pressable(_scene.Play.transform));
	}

	[Fact]
	public void FreeCashOpensItsPopupAndHidesForADayAfterAClaim()
	{
		TrainSelectionScene _scene = TrainSelectionScene.Start();
		Assert.Equal("Free Cash", _scene.Handler.FreeCashText.text);
		_scene.Click("freeCash");
		Assert.True(_scene.Handler.GiftPop.activeSelf);

		// A claim 23 hours ago is within the 24 hours, so the button stays hidden; at 25 hours it
		// shows again.
		_scene = TrainSelectionScene.Start("IsGameInstalling=0", "CurrentlangIndex=11", "FreeCashAddedTime=" + DateTime.Now.AddHours(-23).ToString("o"));
		// "Claim" in Arabic, joined and in visual order: teh marbuta, dal, final alef, initial feh, alef with hamza below.
		Assert.Equal("\uFE93\uFEA9\uFE8E\uFED3\uFE87", _scene.Handler.FreeCashText.text);
		Assert.False(_scene.Handler.freeCash_btn.activeInHierarchy);
		_scene = TrainSelectionScene.Start("FreeCashAddedTime=" + DateTime.Now.AddHours(-25).ToString("o"));
		Assert.True(_scene.Handler.freeCash_btn.activeInHierarchy);
	}

	[Fact]
	public void UnlockStringAndCountKeepInStepAndTheCountIsCapped()
	{
		// Start brings the unlock string and the count into step both ways: ten set chars give a
		// count of 10, and a count of 10 gives ten set chars.
		TrainSelectionScene.Start("TrainsUnlockedString=1111111111");
		Assert.Equal(10, PlayerPrefs.GetInt(GlobalVariables.sTotalTrainsUnlocked));
		PlayerPrefs.DeleteAll();
		TrainSelectionScene.Start("TotalTrainsUnlocked=10");
		Assert.Equal("1111111111", PlayerPrefs.GetString(GlobalVariables.sTrainsUnlockedString));
		PlayerPrefs.DeleteAll();
		// A saved count of 11, above the 10 trains, is back at 10 after a purchase.
		TrainSelectionScene _scene = TrainSelectionScene.Start("TotalTrainsUnlocked=11", "TotalCoinsAvaliable=10000");
		_scene.Click("Next");
		_scene.Click("Next");
		_scene.Click("Buy");
		Assert.Equal(10, PlayerPrefs.GetInt(GlobalVariables.sTotalTrainsUnlocked));
	}
}
