// The host's part: the scenes that the scripts name, built in code as their scene files would hold
// them (each root built inactive, its public fields set, then activated), and the player prefabs.
// Sprites and sounds are blank placeholders.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Scene builders are only stored here; Engine.Load runs one after clearing every scene object.
	/// The prefabs are built now, and Engine.Prefab pulls their trees out of the scene, so they are
	/// reached only through Resources.Load and Instantiate copies.
	/// </summary>
	public static void Register()
	{
		Engine.Scene("Loading", Loading);
		Engine.Scene("MainMenu", MainMenu);
		Engine.Scene("Game", Game);
		Engine.Prefab("LeftForward", Player("LeftForward", true));
		Engine.Prefab("RightForward", Player("RightForward", false));
	}

	static void Loading()
	{
		// The root starts inactive, so LoadingScript's Awake waits for the SetActive below, when
		// loadingTime, loadingBar and percent are already set; its children are inactive in the
		// hierarchy until then.
		GameObject root = Engine.Create("Loading");
		LoadingScript loading = root.AddComponent<LoadingScript>();
		loading.loadingTime = 2;
		loading.loadingBar = Engine.Create("LoadingBar", root).AddComponent<Image>();
		loading.percent = Engine.Create("Percent", root).AddComponent<Text>();
		root.SetActive(true);
	}

	static void MainMenu()
	{
		GameObject menu = Engine.Create("Menu");
		Coins(menu);
		GameObject store = Engine.Create("Store");
		// Managers stays inactive until the end, so every Awake on it, such as AdsController
		// initializing with gameId, runs after all fields here are set.
		GameObject managers = Engine.Create("Managers");
		managers.AddComponent<AudioSource>();
		// Six blank clips, so SoundManager.PlaySound accepts indices 0 to 5; any other index
		// throws from the array access.
		managers.AddComponent<SoundManager>().sounds = Enumerable.Range(0, 6).Select(i => new AudioClip()).ToArray();
		managers.AddComponent<AdsController>().gameId = "1234567";
		managers.AddComponent<FacebookManager>();
		managers.AddComponent<Purchaser>();
		managers.AddComponent<StoreHandler>();
		managers.AddComponent<ScreenChanger>();
		StoreManager storeManager = managers.AddComponent<StoreManager>();
		// The Store root is never activated here, so the store starts hidden, with activeSelf
		// false.
		storeManager.store = store;
		storeManager.Crate = Engine.Create("Crate", store);
		storeManager.Crate.AddComponent<Image>();
		storeManager.FullVersion = Engine.Create("FullVersion", store);
		storeManager.FullVersion.AddComponent<Image>();
		storeManager.CoinsCrateFREE = new Sprite { name = "CoinsCrateFREE" };
		storeManager.CoinsCratePRO = new Sprite { name = "CoinsCratePRO" };
		storeManager.FullVersionFREE = new Sprite { name = "FullVersionFREE" };
		storeManager.FullVersionPRO = new Sprite { name = "FullVersionPRO" };
		menu.SetActive(true);
		managers.SetActive(true);
	}

	static void Game()
	{
		GameObject canvas = Engine.Create("Canvas");
		Coins(canvas);
		Text scoreBoard = Engine.Create("ScoreBoard", canvas).AddComponent<Text>();
		// The camera sits at z -10; CameraZoomIn keeps that z while it moves toward a target.
		GameObject cameraObject = Engine.Create("Main Camera");
		cameraObject.transform.position = new Vector3(0, 0, -10);
		cameraObject.AddComponent<Camera>();
		CameraZoomIn zoom = cameraObject.AddComponent<CameraZoomIn>();
		GameObject ball = Engine.Create("Ball");
		ball.transform.position = new Vector3(0, 3, 0);
		ball.AddComponent<Rigidbody2D>();
		// The zoom and scoreboard are set while the ball is inactive, so GameManager's Awake
		// already sees them.
		GameManager gameManager = ball.AddComponent<GameManager>();
		gameManager.cameraZoomIn = zoom;
		gameManager.scoreBoard = scoreBoard;
		canvas.SetActive(true);
		cameraObject.SetActive(true);
		ball.SetActive(true);
	}

	/// <summary>
	/// The coins button with its text, and the coin image that flies to it.
	/// </summary>
	static void Coins(GameObject canvas)
	{
		CoinManager coins = canvas.AddComponent<CoinManager>();
		coins.coinsText = Engine.Create("CoinsText", Engine.Create("CoinsButton", canvas)).AddComponent<Text>();
		coins.coin = Engine.Create("Coin", canvas).AddComponent<Image>();
		coins.coin.enabled = false;
	}

	/// <summary>
	/// The root stays inactive, so nothing on a prefab wakes, and Engine.Copy activates each copy.
	/// The left flag picks LeftPlayer or RightPlayer and sets FrontLeg.leftTeam.
	/// </summary>
	static GameObject Player(string name, bool left)
	{
		GameObject body = Engine.Create(name);
		body.AddComponent<Rigidbody2D>();
		GameObject head = Engine.Create("Head", body);
		head.AddComponent<ConstantForce2D>();
		HeadForce headForce = head.AddComponent<HeadForce>();
		headForce.maxForce = new Vector2(0, 10);
		GameObject backLegObject = Engine.Create("BackLeg", body);
		BackLeg backLeg = backLegObject.AddComponent<BackLeg>();
		backLeg.headForce = headForce;
		GameObject frontLegObject = Engine.Create("FrontLeg", body);
		frontLegObject.AddComponent<Rigidbody2D>();
		FrontLeg frontLeg = frontLegObject.AddComponent<FrontLeg>();
		// The BackLeg object's Rigidbody2D is created here and handed to the front leg, which also
		// has its own.
		frontLeg.backLegRigidBody2D = backLegObject.AddComponent<Rigidbody2D>();
		frontLeg.leftTeam = left;
		if (left)
		{
			body.AddComponent<LeftPlayer>().backLeg = backLeg;
		}
		else
		{
			body.AddComponent<RightPlayer>().backLeg = backLeg;
		}
		return body;
	}
}
