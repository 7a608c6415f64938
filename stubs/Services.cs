// Stand-in for the Unity engine (not Unity): time, randomness, input, screen, application,
// saved preferences, the log, sound and materials, as plain as the game's scripts allow.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public const float frameTime = 1f / 60;
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float timeScale = 1;
		public static int frameCount { get; private set; }

		internal static void Advance()
		{
			frameCount++;
			deltaTime = frameTime * timeScale;
			time += deltaTime;
		}

		internal static void Reset()
		{
			time = 0;
			deltaTime = 0;
			timeScale = 1;
			frameCount = 0;
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static void InitState(int seed)
		{
			random = new System.Random(seed);
		}

		public static float value { get { return (float)random.NextDouble(); } }

		public static int Range(int minInclusive, int maxExclusive)
		{
			return minInclusive < maxExclusive ? random.Next(minInclusive, maxExclusive) : minInclusive;
		}
	}

	public enum KeyCode { Escape }

	/// <summary>The keys and mouse buttons that the host holds down.</summary>
	public static class Input
	{
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static readonly HashSet<int> mouseButtons = new HashSet<int>();

		public static bool GetKey(KeyCode key)
		{
			return keys.Contains(key);
		}

		public static bool GetMouseButton(int button)
		{
			return mouseButtons.Contains(button);
		}
	}

	public enum ScreenOrientation { Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight }

	public static class Screen
	{
		public static int width = 1920;
		public static int height = 1080;
		public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		/// <summary>Set by the host or a test; reachable unless set otherwise.</summary>
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static bool quitting { get; private set; }

		/// <summary>Asks the host to stop.</summary>
		public static void Quit()
		{
			quitting = true;
		}

		internal static void Reset()
		{
			quitting = false;
			internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		}
	}

	/// <summary>Saved integers, kept in a file that the host or a test names, so that the next run loads them.</summary>
	public static class PlayerPrefs
	{
		static string file;
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static string path
		{
			get { return file; }
			set
			{
				file = value;
				values.Clear();
				if (File.Exists(file))
				{
					foreach (string line in File.ReadAllLines(file))
					{
						int split = line.LastIndexOf('=');
						values[line.Substring(0, split)] = int.Parse(line.Substring(split + 1));
					}
				}
			}
		}

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			int old;
			if (values.TryGetValue(key, out old) && old == value)
				return;
			values[key] = value;
			if (file != null)
				File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	/// <summary>The player's log, on standard error.</summary>
	public static class Debug
	{
		public static void Log(object message)
		{
			System.Console.Error.WriteLine(message);
		}

		public static void LogError(object message)
		{
			System.Console.Error.WriteLine("Error: " + message);
		}
	}

	/// <summary>No sound device: playing only records that it played.</summary>
	public class AudioSource : Behaviour
	{
		public int playCount;

		public void Play()
		{
			playCount++;
		}
	}

	public class Material
	{
		public Color color = new Color(1, 1, 1, 1);

		public Material()
		{
		}

		public Material(Material source)
		{
			color = source.color;
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}
}
