using UnityEngine;
using Xunit;

public class LevelTests : Game
{
	[Fact]
	public void HeldAndReleasedShotFliesIntoTheTargetAndCompletesTheLevel()
	{
		Level(score => score.AddComponent<_ArrowBassedScore>().noOfArrows = 3, Ahead);
		Scenes.Shoot();
		Assert.NotNull(GameObject.Find("Arrow"));
		Scenes.Land();
		Assert.True(shooot.isLevelCompleted);
		Assert.Equal("ArcheryTarget", GameObject.Find("Arrow").transform.parent.name);
		Assert.Equal(50, PlayerPrefs.GetInt("CoinsPref"));
	}
}
