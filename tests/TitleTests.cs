/*
 * Checks the title scene's buttons and scene changes, the logo sound, the title panel that rises
 * away once a game starts, and the exit dialog opened by Escape with the advert that follows it.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The title scene, the title panel of the main scene and the exit dialog.</summary>
public class TitleTests
{
	[Fact]
	public void TitleButtonsLoadTheirScenesWhileTheLogoSpeaksAndTheOrientationStays()
	{
		Play.Scene("title");
		Assert.False(Play.Shown("end dialog"));
		// Portrait is set before the frames run, so the last check shows the scene leaves the
		// orientation as it was. Within 100 frames the logo sound plays once and the logo hides.
		Screen.orientation = ScreenOrientation.Portrait;
		Play.Frames(100);
		Assert.Equal(1, Play.Find("logo").GetComponent<AudioSource>().playCount);
		Assert.False(Play.Shown("logo"));
		Assert.Equal(ScreenOrientation.Portrait, Screen.orientation);

		Play.Click("credit");
		Assert.Equal("credit", SceneManager.GetActiveScene().name);
		Play.Click("back_title");
		// tutorial_reborn loads main and sets tstep_r to 1, the flag that ScoreTests uses to force
		// the tutorial.
		Play.Click("tutorial_reborn");
		Assert.Equal("main", SceneManager.GetActiveScene().name);
		Assert.Equal(1, score.tstep_r);
		Play.Scene("title");
		Play.Click("GoMain");
		Assert.Equal("main", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void TitlePanelOpensTheGameAtOnceThenRisesAndHides()
	{
		Play.Scene("main");
		Assert.False(Play.Shown("game"));
		Play.Click("OnClickMainGame");
		Assert.True(Play.Shown("game"));
		// After 23 frames the panel is partway up, between 1 and 2; 25 more frames bring it to 6,
		// to three decimals, where it is hidden.
		Play.Frames(23);
		float y = Play.Find("title panel").transform.localPosition.y;
		Assert.InRange(y, 1f, 2f);
		Play.Frames(25);
		Assert.Equal(6f, Play.Find("title panel").transform.localPosition.y, 3);
		Assert.False(Play.Shown("title panel"));
	}

	[Fact]
	public void HeldEscapeOpensTheDialogOnceAndAnAdFollowsHalfASecondLater()
	{
		Play.Game();
		// Escape stays held, yet the dialog opens only once. The advert count is still 0 after 29
		// frames and is 1 by frame 89.
		Input.keys.Add(KeyCode.Escape);
		Play.Frames(1);
		Assert.True(Play.Shown("end dialog"));
		Play.Frames(28);
		Assert.Equal(0, Advertisement.shown);
		Play.Frames(60);
		Assert.Equal(1, Advertisement.shown);
		Input.keys.Clear();
		Play.Click("QuitBack");
		Assert.False(Play.Shown("end dialog"));
		// With no advert loaded, holding Escape again adds none. QuitEnd then sets the quitting
		// flag.
		Advertisement.loaded = false;
		Input.keys.Add(KeyCode.Escape);
		Play.Frames(60);
		Assert.Equal(1, Advertisement.shown);
		Play.Click("QuitEnd");
		Assert.True(Application.quitting);
	}
}
