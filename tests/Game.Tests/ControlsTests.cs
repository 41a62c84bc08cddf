/*
 * Drives a started match through the engine's frame and input hooks and checks how the player
 * parts respond: front-leg kick forces, back-leg ground contact with head force and push, the
 * standalone Push component, and what happens when GameManager's position passes either end above
 * or below the bar. StartMatch loads the Game scene, starts the game and runs one frame before
 * returning the left forward. Kick sets a leg's angle and input state, runs one frame and returns
 * the force applied in that frame.
 */
using UnityEngine;
using Xunit;

public class ControlsTests : EngineTest
{
	GameObject StartMatch()
	{
		Load("Game");
		GameManager.instance.StartGame();
		Engine.Frame();
		return GameManager.instance.leftForward;
	}

	static Vector2 Kick(Transform leg, float angle, bool held)
	{
		Rigidbody2D body = leg.GetComponent<Rigidbody2D>();
		leg.localEulerAngles = new Vector3(0, 0, angle);
		// totalForce accumulates, so it is zeroed first to make the returned value the force from
		// this one frame only.
		body.totalForce = Vector2.zero;
		Engine.Press(held);
		Engine.Frame();
		return body.totalForce;
	}

	[Fact]
	public void FrontLegKicksWithinItsSwingAndReturnsWhenReleased()
	{
		Transform leg = StartMatch().transform.Find("FrontLeg");
		Rigidbody2D backLeg = leg.GetComponent<FrontLeg>().backLegRigidBody2D;
		backLeg.totalForce = Vector2.zero;
		// At angle 0 with input held the kick pushes +50 on x, and the back leg gets the opposite
		// -50.
		Assert.Equal(new Vector2(50, 0), Kick(leg, 0, true));
		Assert.Equal(new Vector2(-50, 0), backLeg.totalForce);
		// 310 degrees is still inside the swing; only the magnitude, 50, is compared.
		Assert.Equal(50, Kick(leg, 310, true).magnitude, 3);
		// 90 degrees lies outside the swing, so holding input there adds no force.
		Assert.Equal(Vector2.zero, Kick(leg, 90, true));
		// Released at 90 the leg is pulled back with (0, -5), while released at 20 it gets
		// nothing.
		Vector2 back = Kick(leg, 90, false);
		Assert.Equal(0, back.x, 3);
		Assert.Equal(-5, back.y, 3);
		Assert.Equal(Vector2.zero, Kick(leg, 20, false));
	}

	[Fact]
	public void BackLegOnStandDrivesHeadForceAndJump()
	{
		GameObject player = StartMatch();
		GameObject backLeg = player.transform.Find("BackLeg").gameObject;
		Transform head = player.transform.Find("Head");
		ConstantForce2D headForce = head.GetComponent<ConstantForce2D>();
		GameObject stand = Engine.Create("Ground");
		stand.tag = "Stand";
		// Leaving an object not tagged Stand keeps the head force on at (0, 10); leaving the Stand
		// turns it off.
		backLeg.SendMessage("OnCollisionExit2D", new Collision2D { gameObject = Engine.Create("Wall") });
		Assert.True(headForce.enabled);
		Assert.Equal(new Vector2(0, 10), headForce.force);
		backLeg.SendMessage("OnCollisionExit2D", new Collision2D { gameObject = stand });
		Assert.False(headForce.enabled);
		// While disabled, a frame with the head turned 90 degrees leaves the force unchanged.
		head.localEulerAngles = new Vector3(0, 0, 90);
		Engine.Frame();
		Assert.Equal(new Vector2(0, 10), headForce.force);
		// Landing on the Stand again, with the head at 90 degrees, re-enables the force with y 20.
		backLeg.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = stand });
		Assert.True(headForce.enabled);
		Assert.Equal(20, headForce.force.y, 3);
		// With the back leg at 90 degrees and input held, staying on the Stand sets the player's x
		// velocity to -15.
		backLeg.transform.localEulerAngles = new Vector3(0, 0, 90);
		Engine.Press(true);
		backLeg.SendMessage("OnCollisionStay2D", new Collision2D { gameObject = stand });
		Assert.Equal(-15, player.GetComponent<Rigidbody2D>().velocity.x, 3);
	}

	[Fact]
	public void PushSetsVelocityWhileHeld()
	{
		GameObject pusher = Engine.Create("Pusher");
		Rigidbody2D body = pusher.AddComponent<Rigidbody2D>();
		pusher.AddComponent<Push>();
		pusher.SetActive(true);
		Engine.Frame();
		Assert.Equal(Vector2.zero, body.velocity);
		Engine.Press(true);
		Engine.Frame();
		Assert.Equal(new Vector2(0, 25), body.velocity);
	}

	[Fact]
	public void BallOverTheBarIsOutAndScoresResetAndPlayersGo()
	{
		GameObject firstForward = StartMatch();
		GameManager game = GameManager.instance;
		// (17, 8) is above the bar: no score, the position resets to (-2.5, 3) and the first
		// players are gone.
		game.transform.position = new Vector3(17, 8, 0);
		Frames(65);
		Assert.Equal("0 - 0", game.scoreBoard.text);
		Assert.Equal(new Vector3(-2.5f, 3, 0), game.transform.position);
		Assert.False(firstForward);
		GameObject lastForward = game.leftForward;
		// After DestroyAllPlayers, one frame at (-17, 2) leaves the score at 0 - 0.
		game.DestroyAllPlayers();
		Assert.False(lastForward);
		Assert.False(game.rightDefender);
		game.transform.position = new Vector3(-17, 2, 0);
		Engine.Frame();
		Assert.Equal("0 - 0", game.scoreBoard.text);
		// After a restart the same spot scores 0 - 1 within 305 frames.
		game.StartGame();
		game.transform.position = new Vector3(-17, 2, 0);
		Frames(305);
		Assert.Equal("0 - 1", game.scoreBoard.text);
		// After ResetScores and one frame at the goal spot, the board text still reads 0 - 1.
		game.ResetScores();
		game.transform.position = new Vector3(-17, 2, 0);
		Engine.Frame();
		Assert.Equal("0 - 1", game.scoreBoard.text);
	}
}
