/*
 * Checks the coins caught by the paddle: width, lives, magnet, extra balls and slowing. Each test
 * starts a level, sends a coin into PaddleParent, then reads statics or ball state.
 */
using UnityEngine;
using Xunit;

public class PowerUpTests : GameTest
{
	[Fact]
	public void WidthCoinWidensThePaddleAndLifeCoinsRefillOnlyTheActiveLevelUpToThree()
	{
		Level1.life_count = 1;
		Host.Start("Level2");
		Host.Do("hit large_pa PaddleParent");
		Assert.Equal(0.621933341f, Find("PaddleParent").transform.localScale.x);
		Assert.NotNull(Find("part_sy(Clone)"));
		Host.Do("wait 0.2");
		Assert.Null(Find("part_sy(Clone)"));
		Host.Do("move Ball 0 -5.5");
		// Losing the ball narrows the paddle from the 0.6219 scale to 0.5590.
		Assert.Equal(0.55897492f, Find("PaddleParent").transform.localScale.x);
		Host.Do("hit life_coin PaddleParent");
		Assert.Equal(3, Level2.life_count);
		Host.Do("hit life_coin1 PaddleParent");
		Assert.Equal(3, Level2.life_count);
		// Both coins only refill Level2.life_count, which stays at 3, while Level1.life_count
		// keeps the 1 set before the start.
		Assert.Equal(1, Level1.life_count);
	}

	[Fact]
	public void MagnetHoldsTheBallOnThePaddleUntilTheNextLaunchAndEndsWithALostBall()
	{
		for (int n = 4; n <= 5; n++)
		{
			Host.Start("Level" + n);
			Host.Do("hit mag_coin PaddleParent");
			Host.Do("click 240 300");
			// With the magnet on, the paddle hitting the ball holds it at y -3.47575688 with no
			// speed until the next click.
			Host.Do("hit PaddleParent Ball");
			Assert.Equal(-3.47575688f, Position("Ball").y);
			Assert.Equal(Vector3.zero, Velocity("Ball"));
			Host.Do("click 240 300");
			Assert.Equal(6, Velocity("Ball").magnitude, 3);
			Host.Do("move Ball 0 -5.5");
			Assert.False(Magnet.col_check);
		}
	}

	[Fact]
	public void ExtraBallsSplitAndTheSlowCoinSlowsTheBall()
	{
		Host.Start("Level5");
		Host.Do("hit double_ball PaddleParent");
		Assert.Equal("Ballone", MoreBalls.ball1.tag);
		Assert.Equal("Balltwo", MoreBalls.ball2.tag);
		Assert.Equal(new Vector3(2, 4, 0), MoreBalls.ball1.rigidbody.velocity);
		Assert.Equal(new Vector3(-2, 4, 0), MoreBalls.ball2.rigidbody.velocity);
		Host.Do("click 240 300");
		Vector3 launched = Velocity("Ball");
		Host.Do("hit slow_coin PaddleParent");
		// The slow coin takes 1 from x and 2 from y of the launched velocity.
		Assert.Equal(launched + new Vector3(-1, -2, 0), Velocity("Ball"));
	}
}
