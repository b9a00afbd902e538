/*
 * Checks paddle movement by drag and arrow keys, its limits, the upward kicks in each scene and
 * the pause button, all by exact positions and velocities read after Host.Do steps.
 */
using UnityEngine;
using Xunit;

public class PlayTests : GameTest
{
	[Fact]
	public void PaddleFollowsDragsAndKeysAndSteersTheBall()
	{
		Host.Start("Pongstyle11-9-14");
		Host.Do("drag 10");
		// A drag of 10 moves the paddle by 0.6 from 0.02847147, and the ball at -0.02464899 moves
		// the same amount.
		Assert.Equal(0.02847147f + 0.6f, Position("PaddleParent").x, 4);
		Assert.Equal(-0.02464899f + 0.6f, Position("Ball").x, 4);
		Host.Do("key LeftArrow 3");
		// The three steps move 0.02 times 0.3, 0.6 and 0.9, so each step grows by 0.3, and after
		// the wait the next step is 0.3 again.
		Assert.Equal(0.62847147f - 0.02f * (0.3f + 0.6f + 0.9f), Position("PaddleParent").x, 4);
		Host.Do("wait 0.02");
		Host.Do("key LeftArrow");
		Assert.Equal(0.62847147f - 0.02f * (0.3f + 0.6f + 0.9f + 0.3f), Position("PaddleParent").x, 4);
		Host.Start("Level2");
		Host.Do("click 240 300");
		Host.Do("hit Ball PaddleParent");
		Vector3 steered = Velocity("Ball");
		Assert.Equal(6, steered.magnitude, 3);
		// The ball leaves at speed 6 with x/y equal to 8 times (ball x minus paddle x) over
		// 5.5708, about -0.076 here.
		Assert.Equal(8 * (-0.02464899f - 0.02847147f) / 5.5708f, steered.x / steered.y, 3);
		Host.Start("MainGame");
		Host.Do("hit Ball Wall");
		Assert.Equal(1.70752382f, Position("PaddleParent").x);
	}

	[Fact]
	public void PaddleIsHeldInsideItsEdges()
	{
		Host.Start("Pongstyle11-9-14");
		Host.Do("move PaddleParent 2.3 -3.741987");
		Host.Do("drag 10");
		Assert.Equal(2.200374f, Position("PaddleParent").x);
		Host.Do("move PaddleParent -1.7 -3.741987");
		Host.Do("key LeftArrow");
		Assert.Equal(-1.68561f, Position("PaddleParent").x);
		Host.Do("move PaddleParent 2.18 -3.741987");
		Host.Do("key RightArrow");
		Assert.Equal(2.18f, Position("PaddleParent").x);
	}

	[Fact]
	public void EachLevelsBallIsKickedUp()
	{
		// col_check is static, so it is cleared before the loop to keep a value from another test
		// out of these scenes.
		Magnet.col_check = false;
		string[] colliders = { "PaddleParent", "brick2", "brick2", "PaddleParent", "PaddleParent" };
		float[] kicks = { 4, 4, 7, 8, 9 };
		for (int n = 1; n <= 5; n++)
		{
			Host.Start(n.ToString());
			Host.Do("hit Ball " + colliders[n - 1]);
			Assert.Equal(kicks[n - 1], Velocity("Ball").y);
		}
	}

	[Fact]
	public void KicksComeOnlyFromTheirOwnColliders()
	{
		Magnet.col_check = false;
		// Each scene gets a collider that kicks the ball in some other scene, and here the ball
		// must gain no upward speed.
		string[] colliders = { "brick2", "PaddleParent", "PaddleParent", "brick2", "brick2" };
		for (int n = 1; n <= 5; n++)
		{
			Host.Start(n.ToString());
			Host.Do("hit Ball " + colliders[n - 1]);
			Assert.Equal(0, Velocity("Ball").y);
		}
	}

	[Fact]
	public void HoldingPauseStopsTheBall()
	{
		Host.Start("Pongstyle11-9-14");
		Host.Do("click 240 300");
		Host.Do("click 448 784");
		Assert.Equal(Vector3.zero, Velocity("Ball"));
	}
}
