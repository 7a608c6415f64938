/*
 * Checks the hero's controls, death, the over panel and the continue through the main scene, with
 * clicks on handler names and frames run in between. The Die helper kills the hero with a walker
 * and is followed by about 125 frames before the panel checks, because the panel appears between
 * 110 and 125 frames after death. Statics such as score.ads_num, player.muteki and
 * Application.internetReachability are set between steps so that the next frames read them.
 */
using UnityEngine;
using Xunit;

/// <summary>The hero: shooting, jumping, death, the over panel and the continue.</summary>
public class PlayerTests
{
	static void Die()
	{
		// The walker starts at x -7 and is given up to 300 frames to reach the hero.
		Play.Spawn("enemy", -7, 0);
		for (int i = 0; i < 300 && Play.Hero.activeSelf; i++)
			Play.Frames(1);
		Assert.False(Play.Hero.activeSelf);
	}

	[Fact]
	public void EachShotButtonTurnsTheHeroAndFiresThatWayOncePerCooldown()
	{
		Play.Game();
		Play.Click("ninja_shot0");
		Play.Frames(1);
		GameObject shot = Assert.Single(Play.Tagged("tama"));
		Assert.Equal(new Vector3(-8, 0, 0), shot.GetComponent<Rigidbody>().velocity);
		Assert.Equal(0, player.muki);
		Assert.Equal(1, Play.Hero.GetComponents<AudioSource>()[0].playCount);

		// The second button turns the hero to +z at once, but no new shot appears while the first
		// one's cooldown is still running.
		Play.Click("ninja_shot1");
		Assert.Equal(1, player.muki);
		Assert.Equal(1f, Play.Hero.transform.forward.z, 3);
		Assert.Single(Play.Tagged("tama"));

		// After 18 more frames the cooldown has run out, so the same button now fires a second
		// shot, heading +z at 8.
		Play.Frames(18);
		Play.Click("ninja_shot1");
		Play.Frames(1);
		Assert.Equal(2, Play.Tagged("tama").Count);
		Assert.Equal(8, Play.Tagged("tama")[1].GetComponent<Rigidbody>().velocity.z);
		Assert.False(Play.Shown("touch1"));
		Assert.True(Play.Shown("touch2"));
	}

	[Fact]
	public void JumpsTwiceKeepsAThirdPressUntilLandingAndAStompBouncesWithSparks()
	{
		Play.Game();
		Rigidbody body = Play.Hero.GetComponent<Rigidbody>();
		Play.Click("ninja_jump");
		Assert.True(body.velocity.y > 5);
		Play.Frames(10);
		Play.Click("ninja_jump");
		// A second press in the air sets the upward speed to about 5.5.
		Assert.Equal(5.5f, body.velocity.y, 1);
		Play.Click("ninja_jump");
		Play.Frames(10);
		// The third press is kept pending, and the second sound has played twice, once for each
		// jump.
		Assert.Equal(1, player.jump_button);
		Assert.Equal(2, Play.Hero.GetComponents<AudioSource>()[1].playCount);
		Play.Frames(120);
		Assert.Equal(0, player.jump_button);
		// After landing, the pending press fires as a third jump and the count is cleared.
		Assert.Equal(3, Play.Hero.GetComponents<AudioSource>()[1].playCount);

		Play.Frames(120);
		player.humi = 1;
		Play.Frames(1);
		// A stomp, marked by humi set to 1, replaces the whole velocity with a straight 4 up and
		// throws one spark.
		Assert.Equal(new Vector3(0, 4, 0), body.velocity);
		Assert.Single(Play.Named("hibana(Clone)"));
	}

	[Fact]
	public void ContactKillsTheHeroIntoPiecesAndTheOverPanelComesAboutTwoSecondsLater()
	{
		Play.Game();
		Die();
		Assert.Equal(0, player.hitpoint);
		Assert.False(Play.Shown("controls"));
		Assert.Equal(2, Play.Named("doutai(Clone)").Count);
		Assert.Equal(2, Play.Named("atama(Clone)").Count);
		Play.Frames(110);
		Assert.False(Play.Shown("over"));
		Play.Frames(15);
		Assert.True(Play.Shown("over"));
		Assert.True(Play.Shown("reborn"));
		Assert.False(Play.Shown("game over"));
	}

	[Fact]
	public void AnAdShownOffersTheContinueWhichRevivesWithInvincibilityAndAPoint()
	{
		Play.Game();
		Die();
		Play.Frames(125);
		Play.Click("ShowAd");
		// With an ad ready, huta becomes 2, which shows the continue panel instead of reborn.
		Assert.Equal(2, score.huta);
		Assert.True(Play.Shown("continue"));
		Assert.False(Play.Shown("reborn"));

		Play.Click("con_tinue");
		Play.Frames(1);
		Assert.True(Play.Hero.activeSelf);
		Assert.True(Play.Shown("controls"));
		Assert.False(Play.Shown("over"));
		Assert.Equal(1, player.hitpoint);
		Assert.Equal(8, score.left);
		Assert.Equal(1, score.ads_num);
		Assert.Equal("1", Play.Find("score text").GetComponent<UnityEngine.UI.Text>().text);
		Assert.Equal("=8", Play.Find("continues text").GetComponent<UnityEngine.UI.Text>().text);
		// Invincibility lasts past 85 frames and is over by 185.
		Assert.Equal(1, player.muteki);
		Play.Frames(85);
		Assert.Equal(1, player.muteki);
		Play.Frames(100);
		Assert.Equal(0, player.muteki);
	}

	[Fact]
	public void NoAdReadyCoversTheOverPanel()
	{
		Play.Game();
		Die();
		Play.Frames(125);
		UnityEngine.Advertisements.Advertisement.loaded = false;
		Play.Click("ShowAd");
		// With no ad loaded, huta is 1 and the cover is shown over the panel.
		Assert.Equal(1, score.huta);
		Assert.True(Play.Shown("cover"));
		Assert.True(Play.Shown("reborn"));
		Assert.False(Play.Shown("continue"));
	}

	[Fact]
	public void NineAdsWatchedOrNoNetworkLeaveOnlyGameOver()
	{
		Play.Game();
		Die();
		// Set after death but before the panel appears, so the panel sees nine ads already
		// watched.
		score.ads_num = 9;
		Play.Frames(125);
		Assert.True(Play.Shown("game over"));
		Assert.False(Play.Shown("reborn"));

		Play.Game();
		Die();
		Application.internetReachability = NetworkReachability.NotReachable;
		Play.Frames(125);
		Assert.True(Play.Shown("game over"));
		Assert.False(Play.Shown("reborn"));
		Assert.Equal(0, score.left);
	}

	[Fact]
	public void InvincibilityIgnoresEnemiesButNotTheTrain()
	{
		Play.Game();
		Play.Spawn("enemy", -7, 0);
		GameObject train = Play.Find("train north").GetComponent<trans_train>().enemy;
		Object.Instantiate(train, new Vector3(0, 0.5f, 11), Quaternion.Euler(0, 180, 0));
		for (int i = 0; i < 140; i++)
		{
			// Set again on every frame so that invincibility stays on for the whole stretch; the
			// walker dies against the hero, but 60 more frames bring the train, which kills the
			// hero anyway.
			player.muteki = 1;
			Play.Frames(1);
		}
		Assert.True(Play.Hero.activeSelf);
		Assert.Empty(Play.Named("enemy(Clone)"));
		for (int i = 0; i < 60; i++)
		{
			player.muteki = 1;
			Play.Frames(1);
		}
		Assert.False(Play.Hero.activeSelf);
	}
}
