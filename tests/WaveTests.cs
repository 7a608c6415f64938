/*
 * Checks how the game advances through its waves. Each wave prefab is spawned under the game root
 * and replaced when numTotal passes a threshold, and a loop past 500 rewinds or restarts by a
 * seeded random choice. Spawners stop on a full field or a dead hero, and the warning brings in a
 * train from the side its stage uses.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The waves with their spawners, the loop after 500, and the trains with their warning.</summary>
public class WaveTests
{
	[Fact]
	public void WavesAdvanceWithTheEnemiesSpawnedAndReplaceTheirPrefabUnderTheRoot()
	{
		// wave0 is spawned as a child of game. After 35 frames one enemy exists, and num and
		// numTotal are both 1.
		Play.Game(0, true);
		GameObject first = Assert.Single(Play.Named("wave0(Clone)"));
		Assert.Equal(Play.Find("game").transform, first.transform.parent);
		Play.Frames(35);
		Assert.Equal(1, score.num);
		Assert.Equal(1, score.numTotal);
		Assert.Single(Play.Named("enemy(Clone)"));

		// Passing the first threshold (11 > 10) raises wave on one frame and swaps wave0 for wave1
		// on the next, taking the old clone out of the scene.
		score.numTotal = 11;
		Play.Frames(1);
		Assert.Equal(1, score.wave);
		Play.Frames(1);
		Assert.Single(Play.Named("wave1(Clone)"));
		Assert.False(first.inScene);
	}

	[Fact]
	public void EachThresholdAdvancesOneWaveAFrame()
	{
		Play.Game();
		// These are the highest numTotal values that still keep each wave. At the listed value the
		// wave stays; at one more it advances by exactly one, so 40 keeps wave 1 and 41 gives wave
		// 2.
		int[] above = { 10, 40, 70, 100, 110, 140, 170, 200, 210, 240, 270, 300, 320, 380, 440 };
		for (int wave = 0; wave < above.Length; wave++)
		{
			score.numTotal = above[wave];
			Play.Frames(1);
			Assert.Equal(wave, score.wave);
			score.numTotal = above[wave] + 1;
			Play.Frames(1);
			Assert.Equal(wave + 1, score.wave);
		}
	}

	[Fact]
	public void PastFiveHundredTheLoopRewindsToWave12OrRestartsAndRoundsGetFaster()
	{
		Play.Game();
		// From wave 15 at 501, the seed decides the outcome. Seed 1 rewinds to wave 12 with
		// numTotal 320 and roop 1; seed 2 restarts at wave 0 with numTotal 0 and roop 2.
		score.wave = 15;
		score.numTotal = 501;
		Random.InitState(1);
		Play.Frames(1);
		Assert.Equal(12, score.wave);
		Assert.Equal(320, score.numTotal);
		Assert.Equal(1, score.roop);
		// change is reset so that the check at 331 shows the stage switch still fires after the
		// rewind.
		score.change = 0;
		score.numTotal = 331;
		Play.Frames(1);
		Assert.Equal(1, score.change);

		score.wave = 15;
		score.numTotal = 501;
		Random.InitState(2);
		Play.Frames(1);
		Assert.Equal(0, score.wave);
		Assert.Equal(0, score.numTotal);
		Assert.Equal(2, score.roop);
		// On loop 2, an enemy placed at x -7 moves at 3.5 along x after two frames.
		GameObject enemy = Play.Spawn("enemy", -7, 5);
		Play.Frames(2);
		Assert.Equal(3.5f, enemy.GetComponent<Rigidbody>().velocity.x);
	}

	[Fact]
	public void SpawnersStopAt24EnemiesAndOnceTheHeroIsDead()
	{
		Play.Game(0, true);
		// Twenty-four live enemies block spawning. With num back at 0, a hero at 0 hitpoints still
		// blocks it, and hitpoint 1 lets spawning resume within 180 frames.
		score.num = 24;
		Play.Frames(60);
		Assert.Equal(0, score.numTotal);
		score.num = 0;
		player.hitpoint = 0;
		Play.Frames(180);
		Assert.Equal(0, score.numTotal);
		player.hitpoint = 1;
		Play.Frames(180);
		Assert.True(score.numTotal > 0);
	}

	[Fact]
	public void TheWarningCallsATrainFromTheStagesSideOnItsFourthLoopWhichShakesTheCameraAndClosesAfterEight()
	{
		Play.Game();
		// numTotal 16 raises the warning and plays its sound once. The train appears only after
		// loopCount reaches 3 and 30 more frames pass; it arrives on the left, between x -11 and
		// -9, moving right at 3.
		score.numTotal = 16;
		Play.Frames(2);
		Assert.True(Play.Shown("warning"));
		Assert.Equal(1, Play.Find("size").GetComponent<AudioSource>().playCount);
		Play.Frames(200);
		Assert.Equal(3, warning.loopCount);
		Assert.Empty(Play.Tagged("enemy2"));
		Play.Frames(30);
		GameObject train = Assert.Single(Play.Tagged("enemy2"));
		Assert.InRange(train.transform.position.x, -11, -9);
		Assert.Equal(3, train.GetComponent<Rigidbody>().velocity.x);
		Transform camera = Play.Find("camera").transform;
		bool shook = false;
		// The test polls 60 frames because the shake only has to move the camera off x 0 on some
		// frame.
		for (int i = 0; i < 60; i++)
		{
			Play.Frames(1);
			shook |= camera.localPosition.x != 0;
		}
		Assert.True(shook);
		Play.Frames(80);
		// Two jumps 29 frames apart keep the hero active while the train passes x 1.5. The warning
		// closes 40 frames later, and loopCount returns to 0.
		Play.Click("ninja_jump");
		Play.Frames(29);
		Play.Click("ninja_jump");
		Play.Frames(90);
		Assert.True(Play.Hero.activeSelf);
		Assert.True(train.transform.position.x > 1.5f);
		Assert.True(Play.Shown("warning"));
		Play.Frames(40);
		Assert.False(Play.Shown("warning"));
		Assert.Equal(0, warning.loopCount);
		// Stopped by the far deadzone, clear of the walkers that appear at x 12.
		Play.Frames(200);
		Assert.Equal(14.5f, train.transform.position.x, 3);
	}

	[Fact]
	public void EachTrainStageSwitchesBeforeItsWarningAndSendsItsTrainFromItsSide()
	{
		Play.Game();
		score.numTotal = 16;
		Play.Frames(1);
		// The first warning is hidden by hand so that the next one can be seen to open.
		Play.Find("warning").SetActive(false);
		// At 61 the stage switches (change becomes 1) with no warning yet; at 63 the warning
		// shows.
		score.numTotal = 61;
		Play.Frames(2);
		Assert.Equal(1, score.change);
		Assert.False(Play.Shown("warning"));
		score.numTotal = 63;
		Play.Frames(1);
		Assert.True(Play.Shown("warning"));
		// trainGo set to 1 is cleared within two frames, and this stage's train starts at z 11
		// instead of on the left.
		score.trainGo = 1;
		Play.Frames(2);
		Assert.Equal(0, score.trainGo);
		GameObject train = Play.Tagged("enemy2").Single();
		Assert.Equal(new Vector3(0, 0.5f, 11), train.transform.position);
	}
}
