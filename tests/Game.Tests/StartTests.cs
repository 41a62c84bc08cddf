/*
 * Covers loading into the menu, changing scenes by name, and a full goal sequence in the Game
 * scene. The loading test reads the Percent text as frames pass; the goal test places
 * GameManager's transform below the bar at the right end and follows the slow-motion zoom until
 * the match restarts with new players at fixed positions.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartTests : EngineTest
{
	[Fact]
	public void LoadingFillsOverLoadingTimeAndOpensMainMenuWhenFull()
	{
		// LoadLevel is called without the helper's extra frame, so counts start at zero: 50% at 60
		// frames, no menu at 119, 100% and the menu by 121.
		Application.LoadLevel("Loading");
		Text percent = GameObject.Find("Percent").GetComponent<Text>();
		Frames(60);
		Assert.Equal("50%", percent.text);
		Frames(59);
		Assert.Null(GameObject.Find("Menu"));
		Frames(2);
		Assert.Equal("100%", percent.text);
		Assert.NotNull(GameObject.Find("Menu"));
	}

	[Fact]
	public void ScreenChangerLoadsSceneByName()
	{
		Load("MainMenu");
		ScreenChanger changer = Object.FindObjectOfType<ScreenChanger>();
		// An unknown name leaves the MainMenu scene loaded.
		changer.LoadScene("NoSuchScene");
		Assert.NotNull(GameObject.Find("Menu"));
		changer.LoadScene("Game");
		Assert.Null(GameObject.Find("Menu"));
		Assert.NotNull(GameManager.instance);
	}

	[Fact]
	public void GoalBelowBarScoresZoomsAndRestartsWithNewPlayers()
	{
		Load("Game");
		GameManager game = GameManager.instance;
		Camera camera = Object.FindObjectOfType<Camera>();
		game.StartGame();
		GameObject firstForward = game.leftForward;
		game.transform.position = new Vector3(17, 2, 0);
		// After the goal: score 1 - 0, time scale 0.2, camera zoomed under size 5 and moved right.
		Frames(100);
		Assert.Equal("1 - 0", game.scoreBoard.text);
		Assert.Equal(0.2f, Time.timeScale);
		Assert.True(camera.orthographicSize < 5);
		Assert.True(camera.transform.position.x > 0);
		// By 350 frames time, camera and ball position are restored and fresh players stand at ±5
		// and ±13; left forward push is 15, right defender 25.
		Frames(250);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(5, camera.orthographicSize);
		Assert.Equal(new Vector3(0, 0, -10), camera.transform.position);
		Assert.False(firstForward);
		Assert.True(game.game);
		Assert.Equal(new Vector3(2.5f, 3, 0), game.transform.position);
		Assert.Equal(new Vector3(-5, 0, 0), game.leftForward.transform.position);
		Assert.Equal(new Vector3(-13, 0, 0), game.leftDefender.transform.position);
		Assert.Equal(new Vector3(5, 0, 0), game.rightForward.transform.position);
		Assert.Equal(new Vector3(13, 0, 0), game.rightDefender.transform.position);
		Assert.Equal(15, game.leftForward.GetComponent<LeftPlayer>().backLeg.pushForce);
		Assert.Equal(25, game.rightDefender.GetComponent<RightPlayer>().backLeg.pushForce);
		Assert.Same(game.leftDefender.transform.Find("BackLeg").gameObject, game.leftDefender.GetComponent<LeftPlayer>().backLeg.gameObject);
	}
}
