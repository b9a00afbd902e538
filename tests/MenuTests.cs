/*
 * Checks that the menu shows the saved record and that both buttons load Pongstyle11-9-14, with
 * the one at 240 400 also zeroing Level3.score and DestroyBrick.count1.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void MenuShowsRecordAndButtonStartsLevelOne()
	{
		PlayerPrefs.SetInt("highscore1", 120);
		Level3.score = 50;
		DestroyBrick.count1 = 4;
		Assert.Equal("Menu: HighScore: 120 | ", Host.Start("Menu"));
		Host.Do("click 240 400");
		Assert.Equal(0, Level3.score);
		Assert.Equal(0, DestroyBrick.count1);
		Assert.Equal("Pongstyle11-9-14: Score: 0 | Life: 3", Host.Do("wait 0.1"));
		Host.Start("Menu");
		Host.Do("click 240 280");
		Assert.Equal("Pongstyle11-9-14", Application.loadedLevelName);
	}
}
