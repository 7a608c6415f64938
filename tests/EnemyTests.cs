/*
 * Checks the walkers, shots and debris of the main scene by placing objects, running frames and
 * asserting on clones found by name or tag and on the game's statics. Each test begins with
 * Play.Game, which resets the engine and the listed statics; a test then sets statics such as
 * score.num or score.roop before running frames, so that the game reads the new values. Shots come
 * from the Shot helper, which places one directly, or from a shot-button click, which makes the
 * hero fire.
 */
using UnityEngine;
using Xunit;

/// <summary>The walkers, the shots that hit them and the debris they burst into.</summary>
public class EnemyTests
{
	/// <summary>A shot of the hero's, placed where the test needs it, flying the hero's way.</summary>
	static void Shot(int muki, float x, float z)
	{
		// Set before the shot is made because the shot is expected to take its heading from this
		// static: PlayerTests show 0 giving -8 along x and 1 giving +8 along z.
		player.muki = muki;
		Object.Instantiate(Play.Hero.GetComponent<player>().tama, new Vector3(x, 0.5f, z), Quaternion.identity);
	}

	[Fact]
	public void AShotKillsAnEnemyForTenPointsAndLeavesItsDebrisAtItsDeadPoints()
	{
		Play.Game();
		score.num = 5;
		GameObject enemy = Play.Spawn("enemy", -7, 0);
		Play.Frames(2);
		Assert.Equal(new Vector3(3, 0, 0), enemy.GetComponent<Rigidbody>().velocity);
		Play.Click("ninja_shot0");
		// Runs at most 60 frames and stops as soon as the walker is gone, so the debris is checked
		// near the point where the walker died.
		for (int i = 0; i < 60 && Play.Named("enemy(Clone)").Count > 0; i++)
			Play.Frames(1);
		Assert.Empty(Play.Named("enemy(Clone)"));
		Assert.Empty(Play.Tagged("tama"));
		Assert.Equal(10, score.point);
		// The count of walkers left falls by one, from the 5 set above to 4.
		Assert.Equal(4, score.num);
		Vector3 at = Play.Named("doutai(Clone)")[0].transform.position;
		// The walker starts at x -7 and walks at 3 a second, so its body piece should lie between
		// -6 and -4.
		Assert.InRange(at.x, -6, -4);
		Assert.Equal(at + new Vector3(0, 1, 0), Play.Named("atama(Clone)")[0].transform.position);
		Assert.Equal(at + new Vector3(0, 0.5f, 0), Play.Named("bakuhatsu(Clone)")[0].transform.position);
	}

	[Fact]
	public void WalkersGoFasterEachRoundAndLeaveAtTheDeadzoneWithoutPoints()
	{
		Play.Game();
		score.roop = 1;
		score.num = 1;
		GameObject enemy = Play.Spawn("enemy", -7, 5);
		GameObject runner = Play.Spawn("enemy4", 7, -5);
		GameObject slow = Play.Spawn("enemy_s", 5, 7);
		Play.Frames(2);
		// With score.roop at 1 the plain walker moves at 3.25 instead of the 3 seen at round 0.
		Assert.Equal(3.25f, enemy.GetComponent<Rigidbody>().velocity.x);
		Assert.Equal(-6.25f, runner.GetComponent<Rigidbody>().velocity.x);
		Assert.Equal(-3.85f, slow.GetComponent<Rigidbody>().velocity.z);
		Play.Frames(440);
		Assert.Empty(Play.Named("enemy(Clone)"));
		// With three walkers placed, num falls by three, from 1 to -2, and no points are given.
		Assert.Equal(-2, score.num);
		Assert.Equal(0, score.point);
	}

	[Fact]
	public void AShotOffAnEnemy3FrontSpraysAndOffAnEnemy4FrontComesBackToKillTheHero()
	{
		Play.Game();
		GameObject front = Play.Spawn("enemy2", -7, 0);
		Play.Click("ninja_shot0");
		// Waits up to 60 frames for the front hit, which sets bom_t to 3.
		for (int i = 0; i < 60 && mainGame.bom_t == 0; i++)
			Play.Frames(1);
		Assert.NotEmpty(Play.Named("choudan(Clone)"));
		Assert.Equal(3, mainGame.bom_t);
		Assert.True(Play.Named("enemy2(Clone)").Count == 1 && front.tag == "enemy3");
		Assert.Equal(0, score.point);

		Play.Game();
		Play.Spawn("enemy3", -7, 0);
		Play.Click("ninja_shot0");
		Play.Frames(30);
		Assert.Single(Play.Named("tama_r(Clone)"));
		Play.Frames(50);
		Assert.False(Play.Hero.activeSelf);
		Assert.Single(Play.Named("enemy3(Clone)"));
	}

	[Fact]
	public void Enemy2TakesNoDamageOnItsFrontAndDiesOfTwoShotsOnItsBack()
	{
		Play.Game();
		GameObject walker = Play.Spawn("enemy2", -7, 3);
		Play.Frames(2);
		// Heading 0 flies toward -x, so a shot at x -3 meets the walker coming from -7 face on.
		Shot(0, -3, 3);
		Play.Frames(30);
		Assert.Equal(3, mainGame.bom_t);
		Play.Frames(130);
		Assert.Equal("enemy3_", walker.tag);
		float x = walker.transform.position.x;
		// Placed two units on the walker's low-x side, from its current x, with heading 2; the
		// first back hit leaves it alive and the second kills it.
		Shot(2, x - 2, 3);
		Play.Frames(30);
		Assert.Single(Play.Named("enemy2(Clone)"));
		Shot(2, walker.transform.position.x - 2, 3);
		Play.Frames(30);
		Assert.Empty(Play.Named("enemy2(Clone)"));
		Assert.Equal(10, score.point);
	}

	[Fact]
	public void Enemy4CannotBeShot()
	{
		Play.Game();
		Play.Spawn("enemy4", -9, 0);
		Play.Click("ninja_shot0");
		Play.Frames(90);
		Assert.Single(Play.Named("enemy4(Clone)"));
		Assert.False(Play.Hero.activeSelf);
		Assert.Equal(0, score.point);
	}

	[Fact]
	public void Tama2CountsAtMostOnceEveryHalfSecond()
	{
		Play.Game();
		GameObject walker = Play.Spawn("enemy_s", -7, 5);
		GameObject hit = new GameObject("tama2") { tag = "tama2" };
		hit.AddComponent<Rigidbody>().useGravity = false;
		BoxCollider box = hit.AddComponent<BoxCollider>();
		hit.transform.SetParent(walker.transform);
		hit.transform.localPosition = Vector3.zero;
		Play.Frames(2);
		// Disabling the box for a frame drops the pair from the physics contacts, so enabling it
		// again sends a fresh OnCollisionEnter; the second contact comes within about two frames
		// of the first, so it is not counted.
		box.enabled = false;
		Play.Frames(1);
		box.enabled = true;
		Play.Frames(10);
		Assert.Single(Play.Named("enemy_s(Clone)"));
		// After 20 frames off, the next contact lands more than 30 frames, or half a second at 60
		// frames a second, after the first, so it counts and kills the walker.
		box.enabled = false;
		Play.Frames(20);
		box.enabled = true;
		Play.Frames(1);
		Assert.Empty(Play.Named("enemy_s(Clone)"));
		Assert.Equal(10, score.point);
	}

	[Fact]
	public void TheShieldsRayTakesTheShotAndBreaks()
	{
		Play.Game();
		Play.Spawn("shield", -7, 0);
		Play.Click("ninja_shot0");
		Play.Frames(40);
		Assert.Empty(Play.Tagged("sld"));
		Assert.Empty(Play.Tagged("tama"));
		Assert.Equal(2, mainGame.bom_t);
		Assert.Equal(0, score.point);
		Assert.True(Play.Hero.activeSelf);
	}

	[Fact]
	public void TwoRaysFindingShotsInOneFrameBreakTheShieldOnce()
	{
		Play.Game();
		Play.Spawn("shield", -7, 0);
		GameObject shot = Play.Hero.GetComponent<player>().tama;
		Object.Instantiate(shot, new Vector3(-6, 0.5f, 0), Quaternion.identity);
		Object.Instantiate(shot, new Vector3(-6, 0.5f, 0.4f), Quaternion.identity);
		Play.Frames(2);
		Assert.Empty(Play.Tagged("sld"));
		// Six baku pieces is the count from one burst, as the next test shows, so the shield broke
		// only once.
		Assert.Equal(6, Play.Named("baku(Clone)").Count);
	}

	[Fact]
	public void BurstsThrowFadingPiecesAndDebrisExplodesIntoBomsThatKillEnemiesNearThem()
	{
		Play.Game();
		player hero = Play.Hero.GetComponent<player>();
		Object.Instantiate(hero.bp, new Vector3(-4, 0, 4), Quaternion.identity);
		Play.Frames(2);
		Assert.Empty(Play.Named("bakuhatsu(Clone)"));
		Assert.Equal(6, Play.Named("baku(Clone)").Count);
		Assert.Equal(2, Play.Named("hibana_b(Clone)").Count);
		Play.Frames(90);
		Assert.Empty(Play.Named("baku(Clone)"));
		Assert.Empty(Play.Named("baku3(Clone)"));

		GameObject enemy = Play.Spawn("enemy", -7, 0);
		Object.Instantiate(hero.atama, new Vector3(-4, 0.5f, 0), Quaternion.identity);
		Play.Frames(70);
		Assert.Equal(1, mainGame.bom_t);
		Assert.Empty(Play.Named("enemy(Clone)"));
		GameObject bom = Play.Tagged("bom")[0];
		// An alpha below 1 shows that the bom is fading; 31 frames later it has left the scene.
		Assert.True(bom.GetComponent<Renderer>().material.color.a < 1);
		Assert.Equal(0, score.point);
		Play.Frames(31);
		Assert.False(bom.inScene);
	}
}
