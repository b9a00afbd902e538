/*
 * Checks bricks through typed commands: sound, delayed breaking, points, strong bricks, special
 * bricks releasing their coins, and MainGame's blast and bottom. Scores are read before each hit
 * because they are static and carry over between scenes and tests.
 */
using UnityEngine;
using Xunit;

public class BrickTests : GameTest
{
	[Fact]
	public void BrickSoundsThenBreaksATenthLaterForTenPoints()
	{
		Host.Start("Pongstyle11-9-14");
		// The hit sends OnCollisionEnter to both objects and then runs one frame.
		Host.Do("hit Ball brick2");
		Assert.True(Find("brick2").audio.isPlaying);
		// 0.06 s is 3 frames and the brick is still there. After 5 more frames, 0.16 s in all, it
		// is gone.
		Host.Do("wait 0.06");
		Assert.NotNull(Find("brick2"));
		// Do returns the scene name, then the TextMesh texts in creation order: ScoreText, then
		// life.
		Assert.Equal("Pongstyle11-9-14: Score: 10 | Life: 3", Host.Do("wait 0.1"));
		Assert.Null(Find("brick2"));
		for (int n = 2; n <= 5; n++)
		{
			Host.Start("Level" + n);
			int score = Static("Level" + n, "score");
			int score1 = Static("Level" + n, "score1");
			Host.Do("hit Ball brick2");
			Host.Do("wait 0.1");
			Assert.Equal(score + 10, Static("Level" + n, "score"));
			Assert.Equal(score1 + 10, Static("Level" + n, "score1"));
		}
	}

	[Fact]
	public void StrongBrickScoresOnlyOnItsSecondHitAndDropsItsLifeCoin()
	{
		Host.Start("Level2");
		int score = Level2.score;
		int score1 = Level2.score1;
		Host.Do("hit Ball strong1");
		Host.Do("wait 0.3");
		Assert.NotNull(Find("strong1"));
		Assert.Equal(score, Level2.score);
		Host.Do("hit Ball strong1");
		Host.Do("wait 0.3");
		Assert.Null(Find("strong1"));
		Assert.Equal(score + 20, Level2.score);
		Assert.Equal(score1 + 20, Level2.score1);
		Assert.True(Find("life_coin").renderer.enabled && Find("life_coin").rigidbody.useGravity);
	}

	[Fact]
	public void SpecialBricksBreakScoreTheirLevelAndReleaseTheirCoins()
	{
		string[] bricks = { "brick11a", "brick10", "brickMagnet", "brickSlow" };
		string[] coins = { "large_pa", "double_ball", "mag_coin", "slow_coin" };
		// brick10 needs two hits and gives 20 points; the others need one hit and give 10.
		int[] hits = { 1, 2, 1, 1 };
		int[] points = { 10, 20, 10, 10 };
		for (int n = 2; n <= 5; n++)
		{
			Host.Start("Level" + n);
			int score = Static("Level" + n, "score");
			for (int i = 0; i < hits[n - 2]; i++)
			{
				// Before each hit the coin is still held without gravity.
				Assert.False(Find(coins[n - 2]).rigidbody.useGravity);
				Host.Do("hit Ball " + bricks[n - 2]);
			}
			Host.Do("wait 0.1");
			Assert.Null(Find(bricks[n - 2]));
			Assert.Equal(score + points[n - 2], Static("Level" + n, "score"));
			Assert.True(Find(coins[n - 2]).renderer.enabled && Find(coins[n - 2]).rigidbody.useGravity);
		}
	}

	[Fact]
	public void BlastBrickTakesBrick12AlongAndBottomGoesOnAnyHit()
	{
		Host.Start("MainGame");
		Host.Do("hit Ball blastBrick");
		Assert.Null(Find("blastBrick"));
		Assert.Null(Find("brick12"));
		// The template part comes in as blast(Clone) and is gone 0.5 s later.
		Assert.NotNull(Find("blast(Clone)"));
		Host.Do("wait 0.5");
		Assert.Null(Find("blast(Clone)"));
		// One hit, with no damage count, removes Bottom.
		Host.Do("hit Ball Bottom");
		Assert.Null(Find("Bottom"));
	}
}
