using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the example's scenes as the host does: a fresh scene a test, clicks and frames.</summary>
public static class Play
{
	/// <summary>Builds the named scene from scratch, with saved values in a new file.</summary>
	public static void Scene(string name, int? savedTutorialStep = null)
	{
		Engine.Reset();
		Random.InitState(1);
		PlayerPrefs.path = System.IO.Path.GetTempFileName();
		if (savedTutorialStep != null)
			PlayerPrefs.SetInt("tstep", savedTutorialStep.Value);
		// Statics that no Start of the game's sets back.
		score.tstep_r = 0;
		score.roop = 0;
		score.con_tinue = 0;
		player.muteki = 0;
		player.shot_button = 0;
		player.jump_button = 0;
		player.humi = 0;
		camera_s.shake = 0;
		size.size_tri1 = 0;
		size.size_tri2 = 0;
		warning.tri = 0;
		mainGame.bom_t = 0;
		Scenes.Register();
		SceneManager.LoadScene(name);
		Engine.Step();
	}

	/// <summary>
	/// The main scene opened from its title panel, the tutorial done unless asked, the hero landed. The
	/// waves stay off unless asked, so that only the enemies a test places walk.
	/// </summary>
	public static void Game(int savedTutorialStep = 0, bool waves = false)
	{
		Scene("main", savedTutorialStep);
		Find("wave").SetActive(waves);
		Click("OnClickMainGame");
		Frames(2);
	}

	public static void Frames(int count)
	{
		Engine.Run(count);
	}

	public static void Click(string handler)
	{
		Assert.True(Program.Click(handler), handler);
		Engine.Step();
	}

	public static GameObject Find(string name)
	{
		return Engine.sceneObjects.First(o => o.name == name);
	}

	public static bool Shown(string name)
	{
		return Engine.sceneObjects.Any(o => o.name == name && o.activeInHierarchy);
	}

	public static List<GameObject> Tagged(string tag)
	{
		return Engine.sceneObjects.Where(o => o.tag == tag && o.activeInHierarchy).ToList();
	}

	public static List<GameObject> Named(string name)
	{
		return Engine.sceneObjects.Where(o => o.name == name && o.activeInHierarchy).ToList();
	}

	public static GameObject Hero
	{
		get { return Find("player"); }
	}

	/// <summary>A walker of the given prefab name, placed and turned toward the centre as a spawner would.</summary>
	public static GameObject Spawn(string prefab, float x, float z)
	{
		GameObject original = Scenes.enemies.First(o => o.name == prefab);
		return Object.Instantiate(original, new Vector3(x, 0.5f, z), Scenes.TowardCentre(x, z));
	}
}
