/*
 * Checks the pause menu, restart and the way back to the title, the turn of the camera axis and
 * two helpers, with each test starting from a fresh main scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Pause, restart and the way back to the title, the camera's turn, and the helpers.</summary>
public class MenuTests
{
	[Fact]
	public void PauseFreezesTheGameUntilResumed()
	{
		Play.Game();
		GameObject enemy = Play.Spawn("enemy", -7, 0);
		Play.Frames(2);
		Play.Click("pause");
		Vector3 at = enemy.transform.position;
		Play.Frames(30);
		// A timeScale of 0 makes deltaTime 0, so the physics step returns at once and the enemy
		// does not move.
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(at, enemy.transform.position);
		Assert.True(Play.Shown("pause menu"));
		Assert.False(Play.Shown("controls"));
		Play.Click("pause_re");
		Assert.Equal(1, Time.timeScale);
		// The resume click runs one engine step at scale 1, which already moves the enemy forward.
		Assert.True(enemy.transform.position.x > at.x);
		Assert.False(Play.Shown("pause menu"));
		Assert.True(Play.Shown("controls"));
	}

	[Fact]
	public void RestartAndBackToTitleKeepTheBestScoreRuleAndRunTimeAgain()
	{
		Play.Game();
		Play.Click("pause");
		score.point = 9999980;
		Play.Click("Restart");
		Assert.Equal(10, score.point_c);
		Assert.Equal(1, Time.timeScale);
		Assert.True(Play.Shown("title panel"));
		Assert.False(Play.Shown("game"));

		Play.Click("OnClickMainGame");
		score.point = 9999980;
		score.point_c = 3;
		Play.Click("pause");
		Play.Click("back_title");
		Assert.Equal(3, score.point_c);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("title", SceneManager.GetActiveScene().name);

		// Two frames are enough for reset2 to ask for the main scene and for the pending load to
		// run.
		new GameObject("reset").AddComponent<reset2>();
		Play.Frames(2);
		Assert.Equal("main", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void TheCameraTurnsWhileTheMouseIsHeld()
	{
		Play.Game();
		Transform axis = Play.Find("camera axis").transform;
		Transform camera = Assert.Single(Play.Tagged("MainCamera")).transform;
		Play.Frames(30);
		Assert.Equal(1f, axis.forward.z, 4);
		Vector3 seen = camera.position;
		Input.mouseButtons.Add(0);
		Play.Frames(60);
		Input.mouseButtons.Clear();
		Play.Frames(30);
		// The 60 held frames leave the axis turned by π/18, which is 10 degrees, and the 30 frames
		// after release add no further turn.
		Assert.Equal((float)System.Math.Sin(System.Math.PI / 18), axis.forward.x, 3);
		Assert.NotEqual(seen, camera.position);
	}

	[Fact]
	public void HelpersSetLayersDownTheTreeAndCopyVelocities()
	{
		Play.Game();
		Play.Hero.SetLayerRecursively(8);
		Assert.Equal(8, Play.Hero.layer);
		Assert.Equal(8, Play.Find("fire").layer);
		Assert.Equal(8, Play.Find("foot").layer);

		Play.Click("ninja_jump");
		RigidbodyVelocity copy = new RigidbodyVelocity(Play.Hero.GetComponent<Rigidbody>());
		Play.Frames(1);
		// The copy keeps the velocity from just after the jump, while one frame of gravity takes
		// about 0.16 off the live body's y speed.
		Assert.True(copy.velocity.y > Play.Hero.GetComponent<Rigidbody>().velocity.y);
		Assert.Equal(Vector3.zero, copy.angularVelocity);
	}
}
