// Stand-in for the Unity engine (not Unity): scenes are built by builders that the host registers
// by name. A load happens at the start of the next frame: it clears the scene and keeps statics.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public static class SceneManager
	{
		static readonly Dictionary<string, System.Action> builders = new Dictionary<string, System.Action>();
		static string pending;
		static Scene active;

		public static void Register(string name, System.Action builder)
		{
			builders[name] = builder;
		}

		public static Scene GetActiveScene()
		{
			return active;
		}

		public static void LoadScene(string sceneName)
		{
			pending = sceneName;
		}

		internal static void Cancel()
		{
			pending = null;
		}

		internal static void LoadPending()
		{
			string name = pending;
			pending = null;
			if (name == null)
				return;
			System.Action builder;
			if (!builders.TryGetValue(name, out builder))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			Engine.Clear();
			active = new Scene { name = name };
			builder();
		}
	}
}
