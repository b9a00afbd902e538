/*
 * Plays whole levels through Host and checks launches, scores carried between levels, saved
 * records and lost balls. Each test starts a scene, sends input or collisions with Host.Do, then
 * reads ball state, statics or PlayerPrefs. Static scores are set before a start because statics
 * outlive scene loads.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	[Fact]
	public void PressOnBoardLaunchesOnceInEveryLaterLevel()
	{
		for (int n = 2; n <= 5; n++)
		{
			Host.Start("Level" + n);
			// A click at the lower left must not launch. Only the click at 240 300 gives speed 6
			// with y/x of 2.5, and the later tap leaves that velocity unchanged.
			Host.Do("click 48 720");
			Assert.Equal(0, Velocity("Ball").magnitude);
			Host.Do("click 240 300");
			Vector3 launched = Velocity("Ball");
			Assert.Equal(6, launched.magnitude, 3);
			Assert.Equal(2.5f, launched.y / launched.x, 3);
			Host.Do("tap 240 300");
			Assert.Equal(launched, Velocity("Ball"));
		}
	}

	[Fact]
	public void ClearedLevelsMoveOnWithTheirScore()
	{
		Host.Start("Pongstyle11-9-14");
		for (int i = 1; i <= 25; i++)
		{
			Host.Do("hit Ball brick" + i);
		}
		Host.Do("hit Ball strong1");
		Host.Do("hit Ball strong1");
		Host.Do("hit Ball strong2");
		Host.Do("hit Ball strong2");
		// Twenty-five bricks plus two hits each on strong1 and strong2 must total 290 when Level2
		// loads.
		Assert.Equal("Level2: Score: 290 | Life: 3", Host.Do("wait 0.5"));
		for (int i = 1; i <= 6; i++)
		{
			Host.Do("hit Ball brick" + i);
		}
		// Six Level2 bricks add 60, or 10 each, and the level reached is saved as 3.
		Assert.Equal("Level3: Score: 350 | Life: 3", Host.Do("wait 0.5"));
		Assert.Equal(3, PlayerPrefs.GetInt("Level"));
		Assert.False(Level2.lvl2_check);
		Assert.False(Find("double_ball").renderer.enabled);
		Host.Start("Pongstyle11-9-14");
		// Starting from 280, the two strong1 hits alone must load Level2 with a score of 300.
		Level1.score = 280;
		Host.Do("hit Ball strong1");
		Host.Do("hit Ball strong1");
		Assert.Equal("Level2: Score: 300 | Life: 3", Host.Do("wait 0.5"));
	}

	[Fact]
	public void EscapeInLevelOneKeepsAHigherRecordAndReturnsToTheMenu()
	{
		PlayerPrefs.SetInt("highscore1", 5);
		Host.Start("Pongstyle11-9-14");
		Host.Do("hit Ball brick1");
		Host.Do("wait 0.1");
		Host.Do("key Escape");
		Assert.Equal(10, PlayerPrefs.GetInt("highscore1"));
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void MainGameBallIsPushedBricksScoreAndALostBallCostsALife()
	{
		MainGame.score = 0;
		MainGame.life_count = 3;
		Host.Start("MainGame");
		Host.Do("tap 238 149");
		Assert.Equal(new Vector3(2, 3, 0), Velocity("Ball"));
		// The click moves the velocity on from the tapped (2, 3, 0) to (3, 5, 0).
		Host.Do("click 238 149 3");
		Assert.Equal(new Vector3(3, 5, 0), Velocity("Ball"));
		Host.Do("hit Ball brick1");
		Assert.Equal(2.9f, Find("Bricks").transform.position.y, 4);
		Assert.Null(Find("10"));
		// Dropping the ball below the field puts it back at rest and costs a life, while the
		// brick's 10 points stay.
		Host.Do("move Ball 0 -5.5");
		Assert.Equal(new Vector3(-0.02464899f, -3.133498f, 0), Position("Ball"));
		Assert.Equal(Vector3.zero, Velocity("Ball"));
		Assert.Equal("MainGame: Score: 10 |  | Life: 2", Host.Do("wait 0.1"));
	}
}
