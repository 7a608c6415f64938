/*
 * Drives the main scene through the Play helpers and checks several things: the score as it is
 * rendered, the best score kept across a scene reload, the limit on a large score, the continues
 * counter, and the tutorial steps saved under "tstep".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The score, the saved best, the continues counter and the tutorial.</summary>
public class ScoreTests
{
	/// <summary>
	/// Reads the label of the named object's UI Text, so the assertions compare the rendered
	/// strings rather than the fields behind them.
	/// </summary>
	static string Text(string name)
	{
		return Play.Find(name).GetComponent<UnityEngine.UI.Text>().text;
	}

	[Fact]
	public void TheScoreShowsClampsAndItsBestIsSavedForTheNextRun()
	{
		Play.Game();
		// One frame is enough for both labels to read 30, so the best score follows the current
		// one within that frame.
		score.point = 30;
		Play.Frames(1);
		Assert.Equal("30", Text("score text"));
		Assert.Equal("30", Text("high score text"));

		PlayerPrefs.path = PlayerPrefs.path;
		// Reloading main and starting again resets the score to 0, while the best of 30 stays.
		SceneManager.LoadScene("main");
		Play.Frames(1);
		Play.Click("OnClickMainGame");
		Assert.Equal("0", Text("score text"));
		Assert.Equal("30", Text("high score text"));

		score.point = 9999999;
		score.point_c = 2;
		Play.Frames(1);
		// A score of 9999999 is held at 9999980, and the label shows point plus point_c: 9999980 +
		// 2 = 9999982.
		Assert.Equal(9999980, score.point);
		Assert.Equal("9999982", Text("score text"));
		Assert.Equal("=9", Text("continues text"));
		// With the network unreachable, the continues label drops from =9 to =0 on the next frame.
		Application.internetReachability = NetworkReachability.NotReachable;
		Play.Frames(1);
		Assert.Equal("=0", Text("continues text"));
	}

	[Fact]
	public void TheTutorialCountsHitsAndJumpsDownIsSavedAndHoldsTheWavesBack()
	{
		// Starts at step 6 with the tutorial on. The four dummies are shot one at a time, 30
		// frames apart, which leaves tstep at 2, shows the jump hint and keeps wave0 from
		// spawning.
		Play.Game(6, true);
		Assert.True(Play.Shown("tutorial"));
		Assert.Equal(4, Play.Named("enemy_dammy").Count);
		foreach (string shot in new[] { "ninja_shot0", "ninja_shot1", "ninja_shot2", "ninja_shot3" })
		{
			Play.Click(shot);
			Play.Frames(30);
		}
		Assert.Empty(Play.Named("enemy_dammy"));
		Assert.Equal(2, score.tstep);
		Assert.True(Play.Shown("jump01"));
		Assert.False(Play.Shown("shoot hint"));
		Assert.Empty(Play.Named("wave0(Clone)"));

		// Two jumps five frames apart finish the tutorial: tstep becomes 0, it is saved so GetInt
		// no longer returns its default of 6, and the first wave appears.
		Play.Click("ninja_jump");
		Assert.True(Play.Shown("jump02"));
		Play.Frames(5);
		Play.Click("ninja_jump");
		Play.Frames(1);
		Assert.Equal(0, score.tstep);
		Assert.False(Play.Shown("tutorial"));
		Assert.Equal(0, PlayerPrefs.GetInt("tstep", 6));
		Assert.Single(Play.Named("wave0(Clone)"));
	}

	[Fact]
	public void ASavedStepAboveZeroRestartsTheTutorialAndTstepRForcesIt()
	{
		// Any saved step above zero restarts the tutorial at 6, while a saved 0 skips it.
		Play.Game(3);
		Assert.Equal(6, score.tstep);
		Play.Game(0);
		Assert.Equal(0, score.tstep);
		Assert.False(Play.Shown("tutorial"));

		Play.Scene("main", 0);
		// Setting tstep_r before starting forces step 6, and the flag is cleared back to 0.
		score.tstep_r = 1;
		Play.Click("OnClickMainGame");
		Assert.Equal(6, score.tstep);
		Assert.Equal(0, score.tstep_r);
		Assert.True(Play.Shown("tutorial dummies"));
	}
}
