/*
 * Checks what losing a ball does: lives, records, resets and extra balls. Each test loads a scene
 * through Host, drives it with typed commands, and reads scripts' static fields, PlayerPrefs and
 * scene objects. Moving a ball to y -5.5 is how each test loses it.
 */
using UnityEngine;
using Xunit;

public class BallLossTests : GameTest
{
	[Fact]
	public void LostBallCostsALifeKeepsTheRecordAndResetsTheLevel()
	{
		// PlayerPrefs lasts for the whole process, so a record left by another test would change
		// these checks.
		PlayerPrefs.DeleteAll();
		Host.Start("Level2");
		Host.Do("hit Ball brick2");
		Host.Do("wait 0.1");
		// The pickup before the loss makes the later checks show the paddle's place and width back
		// at the scene's values.
		Host.Do("hit large_pa PaddleParent");
		// The same click after the reset gives the ball speed 6, so this one sets the ball going
		// before it is lost.
		Host.Do("click 240 300");
		Host.Do("move PaddleParent 1 -3.741987");
		Host.Do("move Ball 0 -5.5");
		Assert.Equal(2, Level2.life_count);
		Assert.Equal(Level2.score, PlayerPrefs.GetInt("highscore1"));
		Assert.Equal(Level2.score1, PlayerPrefs.GetInt("highscore11"));
		Assert.Equal("fail", Find("Level2").audio.clip.name);
		Assert.Equal(new Vector3(-0.02464899f, -3.475757f, 0), Position("Ball"));
		Assert.Equal(Vector3.zero, Velocity("Ball"));
		Assert.Equal(new Vector3(0.02847147f, -3.741987f, 0), Position("PaddleParent"));
		Assert.Equal(0.55897492f, Find("PaddleParent").transform.localScale.x);
		Host.Do("click 240 300");
		Assert.Equal(6, Velocity("Ball").magnitude, 3);
	}

	[Fact]
	public void RecordIsKeptOnlyWhenHigherAndTheLastLifeReturnsToTheMenu()
	{
		// The stored record is above any score this game reaches.
		PlayerPrefs.SetInt("highscore1", 100000);
		Host.Start("Pongstyle11-9-14");
		// Three losses end the game; afterwards the life count reads 3 again.
		for (int i = 0; i < 3; i++)
		{
			Host.Do("move Ball 0 -5.5");
		}
		Assert.Equal(100000, PlayerPrefs.GetInt("highscore1"));
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(3, Level1.life_count);
	}

	[Fact]
	public void LostExtraBallCostsNoLifeAndTheLostMainBallTakesTheExtraBalls()
	{
		Host.Start("Level4");
		Host.Do("hit double_ball PaddleParent");
		// A clone is named after its template with (Clone) appended.
		Host.Do("move ballone(Clone) 0 -5.5");
		Assert.Equal(3, Level4.life_count);
		Host.Do("move Ball 0 -5.5");
		Assert.Equal(2, Level4.life_count);
		Assert.Null(Find("ballone(Clone)"));
		Assert.Null(Find("balltwo(Clone)"));
	}

	[Fact]
	public void ReleasedCoinsGoOnceTheBallIsBelowFourAndHiddenOnesStay()
	{
		for (int n = 1; n <= 5; n++)
		{
			// Indices 1 to 5 load Pongstyle11-9-14 and Level2 to Level5.
			Host.Start(n.ToString());
			Host.Do("hit Ball strong1");
			Host.Do("hit Ball strong1");
			Host.Do("wait 0.3");
			Host.Do("move Ball 0 -4.5");
			Assert.Null(Find("life_coin"));
			// life_coin1 exists only from level 2 on, and while hidden it stays.
			Assert.True(n == 1 || Find("life_coin1") != null);
			if (n > 1)
			{
				Host.Do("hit Ball brick11b");
				Assert.Null(Find("life_coin1"));
			}
		}
	}

	[Fact]
	public void LostExtraBallIsRemovedAndCounted()
	{
		Host.Start("Level3");
		Host.Do("hit double_ball PaddleParent");
		// The counter is static and carries over between tests, so it is compared with its value
		// read first.
		int count = DestroyBallPre.ball_count;
		Host.Do("move ballone(Clone) 0 -5.5");
		Assert.Null(Find("ballone(Clone)"));
		Assert.Equal(count + 1, DestroyBallPre.ball_count);
		Assert.Equal(3, Level3.life_count);
	}
}
