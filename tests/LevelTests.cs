using UnityEngine;
using UnityEngine.SceneManagement;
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

	[Fact]
	public void PrevLoadsTheLevelBeforeWhileItStaysAboveZero()
	{
		Load("T2");
		Reload().onPrevClick();
		Host.Frame();
		Assert.Equal("T1", SceneManager.GetActiveScene().name);
		Object dialogs = Find<DailogBoxScript>("DialogBox");
		Reload().onPrevClick();
		Host.Frame();
		Assert.Same(dialogs, Find<DailogBoxScript>("DialogBox"));
	}

	[Fact]
	public void AiArrowThatHitsTheCartShowsTheMissText()
	{
		Host.Scene("T3", () => Scenes.Level(score => score.AddComponent<ArrowBassedScoreAI>().noOfArrows = 3, new Vector3[0], true));
		Load("T3");
		Button("cart", Ahead);
		Scenes.Shoot();
		Scenes.Land();
		Assert.Equal("Missed. 0 Points", Find<TextMesh>("rt").text);
	}
}
