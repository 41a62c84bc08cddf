// Starts the game as the Unity player would: loads "Loading", then plays the store and a match with
// scripted input, printing each step.
using System;
using UnityEngine;

Scenes.Register();
Application.LoadLevel("Loading");
// Percent is looked up once while Loading is up. The loop then runs frames until an active object
// named Menu exists, which only the MainMenu scene builds, and prints progress every 30 frames.
UnityEngine.UI.Text percent = GameObject.Find("Percent").GetComponent<UnityEngine.UI.Text>();
for (int frame = 1; !GameObject.Find("Menu"); frame++)
{
	Engine.Frame();
	if (frame % 30 == 0)
	{
		Console.WriteLine("Loading " + percent.text);
	}
}
// One more frame lets Engine.Frame call Start on the new scene's behaviours before the coins text
// is read.
Engine.Frame();
Console.WriteLine("MainMenu is up; coins shown: " + CoinManager.instance.coinsText.text);

CoinManager.instance.TryPurchaseCoinsFromStore();
Console.WriteLine("Store opened from the coins button: " + StoreManager.instance.store.activeSelf);
StoreManager.instance.OnGlassPurchase();
Console.WriteLine("Buy25Coins declined by the billing stand-in; coins shown: " + CoinManager.instance.coinsText.text);
StoreManager.instance.DisableStoreManager();
Console.WriteLine("Store closed: " + !StoreManager.instance.store.activeSelf);

UnityEngine.Object.FindObjectOfType<ScreenChanger>().LoadScene("Game");
Engine.Frame();
GameManager.instance.StartGame();
// Holds the mouse button, so Input.GetMouseButton(0) reads true in every frame until it is
// released.
Engine.Press(true);
for (int i = 0; i < 5; i++)
{
	Engine.Frame();
}
Engine.Press(false);
Console.WriteLine("Match started, button held 5 frames");
// GameManager is on the Ball object, so this moves the ball itself.
GameManager.instance.transform.position = new Vector3(17, 2, 0);
Engine.Frame();
Console.WriteLine("Ball past the right goal line below the bar; time scale " + Time.timeScale);
while (!GameManager.instance.game)
{
	Engine.Frame();
}
Console.WriteLine("Kickoff; scoreboard: " + GameManager.instance.scoreBoard.text);
