/*
 * Builds achievement rows, the collect badge, the achievement pop-up, a scalable character piece,
 * the rate pop-up background and the internet check by hand on created objects, then drives them
 * through PlayerPrefs values and frames. Goals and OnFire seed the PlayerPrefs key their row
 * reads, fill in the kind-specific fields, then activate the row and run one frame so it shows its
 * state. Tests that need CoinManager or the Menu object load MainMenu first.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : EngineTest
{
	/// <summary>
	/// An achievement row as the menu holds it, built inactive with the fields both kinds share.
	/// </summary>
	static T Achievement<T>(string tag) where T : MonoBehaviour, new()
	{
		GameObject root = Engine.Create(tag);
		// dynamic binds the field names at run time, so one helper serves both achievement types.
		dynamic achievement = root.AddComponent<T>();
		achievement.achievementTag = tag;
		achievement.coinsToBeGivenOnUnlock = 100;
		achievement.complete = Engine.Create("Complete", root);
		achievement.incomplete = Engine.Create("Incomplete", root);
		achievement.totalCoinsText = Engine.Create("Coins", root).AddComponent<Text>();
		achievement.collect = Engine.Create("Collect", root).AddComponent<Button>();
		return achievement;
	}

	GoalsAchievement Goals(int goals)
	{
		// The goal count is stored before activation so the row reads it when it starts.
		PlayerPrefs.SetInt("Goals", goals);
		GoalsAchievement achievement = Achievement<GoalsAchievement>("GoalsCollected");
		achievement.totalGoals = 10;
		achievement.goalsTag = "Goals";
		achievement.currentGoalsText = Engine.Create("Count", achievement.gameObject).AddComponent<Text>();
		achievement.gameObject.SetActive(true);
		Engine.Frame();
		return achievement;
	}

	OnFireAchievement OnFire(int state)
	{
		// Each OnFire row uses its own key holding the state number: 0 not done, 1 ready to
		// collect, 2 collected, as the tests below check.
		PlayerPrefs.SetInt("OnFire" + state, state);
		OnFireAchievement achievement = Achievement<OnFireAchievement>("OnFire" + state);
		achievement.gameObject.SetActive(true);
		Engine.Frame();
		return achievement;
	}

	[Fact]
	public void GoalsAchievementCapsCountAndPaysOnceReached()
	{
		Load("MainMenu");
		// 3 of 10 goals: the text shows 3/10 and collect stays off.
		GoalsAchievement short3 = Goals(3);
		Assert.Equal("3/10 GOAL", short3.currentGoalsText.text);
		Assert.False(short3.collect.interactable);
		Assert.False(short3.CheckIfCollectable());
		// 12 is capped to 10/10; once unlocked the row pays 100 coins, shows the complete marker
		// and is no longer collectable.
		GoalsAchievement done = Goals(12);
		Assert.Equal("10/10 GOAL", done.currentGoalsText.text);
		Assert.True(done.collect.interactable);
		Assert.True(done.CheckIfCollectable());
		Assert.False(done.complete.activeSelf);
		done.UnlockAchievement();
		Assert.Equal(100, PlayerPrefs.GetInt("Coins"));
		Assert.True(done.complete.activeSelf);
		Assert.False(done.incomplete.activeSelf);
		Assert.False(done.CheckIfCollectable());
	}

	[Fact]
	public void OnFireStatesAndCollect()
	{
		Load("MainMenu");
		OnFireAchievement notDone = OnFire(0);
		OnFireAchievement toCollect = OnFire(1);
		OnFireAchievement collected = OnFire(2);
		Assert.False(notDone.collect.interactable);
		Assert.False(notDone.CheckIfCollectable());
		Assert.True(toCollect.collect.interactable);
		Assert.True(toCollect.incomplete.activeSelf);
		Assert.True(toCollect.CheckIfCollectable());
		Assert.True(collected.complete.activeSelf);
		Assert.False(collected.incomplete.activeSelf);
		// Collecting moves the stored state from 1 to 2, and the coin text shows 100 at once.
		toCollect.UnlockAchievement();
		Assert.Equal(2, PlayerPrefs.GetInt("OnFire1"));
		Assert.Equal("100", CoinManager.instance.coinsText.text);
		Assert.True(toCollect.complete.activeSelf);
	}

	[Fact]
	public void BadgeCountsCollectableAchievements()
	{
		Load("MainMenu");
		GameObject root = Engine.Create("Badge");
		AnyAchievementsToCollect badge = root.AddComponent<AnyAchievementsToCollect>();
		badge.boxImage = Engine.Create("Box", root).AddComponent<Image>();
		badge.boxText = Engine.Create("Count", root).AddComponent<Text>();
		// The goal row at 12 and the OnFire row in state 1 are collectable, the state 0 row is
		// not, so the badge shows 2.
		badge.goalAchievements = new List<GoalsAchievement> { Goals(12) };
		badge.otherAchievements = new List<OnFireAchievement> { OnFire(1), OnFire(0) };
		root.SetActive(true);
		Assert.Equal("2", badge.boxText.text);
		Assert.True(badge.boxImage.gameObject.activeSelf);
		badge.goalAchievements[0].UnlockAchievement();
		badge.otherAchievements[0].UnlockAchievement();
		// Disabling and enabling again makes the badge recount; with both collected the box is
		// hidden.
		root.SetActive(false);
		root.SetActive(true);
		Assert.False(badge.boxImage.gameObject.activeSelf);
	}

	[Fact]
	public void AchievementPopUpHidesMenuLateShowsItAtOnceAndStaysSingle()
	{
		Load("MainMenu");
		GameObject menu = GameObject.Find("Menu");
		GameObject root = Engine.Create("AchievementPopUp");
		AchievementPopUp popUp = root.AddComponent<AchievementPopUp>();
		popUp.achievementAnimator = root.AddComponent<Animator>();
		root.SetActive(true);
		// IsIn is set at once, but the menu is hidden only after a delay: still shown after 50
		// frames, hidden by 60.
		popUp.EnableStoreManager(menu);
		Assert.True(popUp.achievementAnimator.GetBool("IsIn"));
		Frames(50);
		Assert.True(menu.activeSelf);
		Frames(10);
		Assert.False(menu.activeSelf);
		// Closing clears IsIn and shows the menu immediately.
		popUp.DisableStoreManager();
		Assert.False(popUp.achievementAnimator.GetBool("IsIn"));
		Assert.True(menu.activeSelf);
		// A second AchievementPopUp destroys its object on activation, and instance keeps the
		// first.
		GameObject second = Engine.Create("Second");
		second.AddComponent<AchievementPopUp>();
		second.SetActive(true);
		Assert.False(second);
		Assert.Same(popUp, AchievementPopUp.instance);
	}

	[Fact]
	public void CharacterPieceScalesAtOnceAndOverTime()
	{
		GameObject piece = Engine.Create("Piece");
		CharacterPiece character = piece.AddComponent<CharacterPiece>();
		character.activeScale = 1.2f;
		character.inactiveScale = 0.8f;
		piece.SetActive(true);
		Engine.Frame();
		// SetActiveScale and SetInActiveScale snap the scale; TransformToActiveScale animates,
		// still 0.8 after 10 frames and 1.2 by 50.
		character.SetActiveScale();
		Assert.Equal(Vector3.one * 1.2f, piece.transform.localScale);
		character.SetInActiveScale();
		Assert.Equal(Vector3.one * 0.8f, piece.transform.localScale);
		character.TransformToActiveScale();
		Frames(10);
		Assert.Equal(Vector3.one * 0.8f, piece.transform.localScale);
		Frames(40);
		Assert.Equal(Vector3.one * 1.2f, piece.transform.localScale);
		// Starting the grow then the shrink leaves 0.8 after 60 frames, so the later call decides
		// the result.
		character.TransformToActiveScale();
		character.TransformToInactiveScale();
		Frames(60);
		Assert.Equal(Vector3.one * 0.8f, piece.transform.localScale);
	}

	[Fact]
	public void ChangeRatePopupPicksBackground()
	{
		GameObject popup = Engine.Create("RatePopup");
		Image image = popup.AddComponent<Image>();
		ChangeRatePopup rate = popup.AddComponent<ChangeRatePopup>();
		rate.NormalBg = new Sprite();
		rate.CharBg = new Sprite();
		// "True" gives CharBg while "true" gives NormalBg, so only the exact lower-case string
		// picks the normal background.
		PlayerPrefs.SetString("NormalPopup", "True");
		popup.SetActive(true);
		Assert.Same(rate.CharBg, image.sprite);
		PlayerPrefs.SetString("NormalPopup", "true");
		// Toggling the object makes the background choice run again with the new value.
		popup.SetActive(false);
		popup.SetActive(true);
		Assert.Same(rate.NormalBg, image.sprite);
	}

	[Fact]
	public void CheckInternetShowsPopupOnlyWhenUnreachable()
	{
		GameObject circle = Engine.Create("ProgressCircle");
		GameObject spinner = Engine.Create("progressCircle", circle);
		GameObject noInternet = Engine.Create("NoInternetPopup");
		GameObject root = Engine.Create("CheckInternet");
		CheckInternet check = root.AddComponent<CheckInternet>();
		check.NoInternetPopup = noInternet;
		circle.SetActive(true);
		root.SetActive(true);
		// When reachable, 100 frames pass with the spinner on and no pop-up.
		Engine.Reachability(NetworkReachability.ReachableViaLocalAreaNetwork);
		check.EnableInternetMsg();
		Frames(100);
		Assert.True(spinner.activeSelf);
		Assert.False(noInternet.activeSelf);
		// When unreachable, the spinner stays for 80 frames, then by 100 it is hidden and the
		// pop-up shown; CloseNoInternetPopup hides the pop-up again.
		Engine.Reachability(NetworkReachability.NotReachable);
		check.EnableInternetMsg();
		Frames(80);
		Assert.True(spinner.activeSelf);
		Frames(20);
		Assert.False(spinner.activeSelf);
		Assert.True(noInternet.activeSelf);
		check.CloseNoInternetPopup();
		Assert.False(noInternet.activeSelf);
	}
}
