using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays the game from commands on standard input, one a line: the name of a public handler of an
/// active component clicks it, "wait N" runs N frames, "key Escape" and "mouse N" press or let go a
/// key or a mouse button. Each command runs at least one frame; then the screen is printed.
/// </summary>
public static class Program
{
	public static void Main()
	{
		PlayerPrefs.path = System.IO.Path.Combine(System.AppContext.BaseDirectory, "PlayerPrefs.txt");
		Scenes.Register();
		SceneManager.LoadScene("title");
		Engine.Step();
		Print();
		string line;
		while (!Application.quitting && (line = System.Console.ReadLine()) != null)
		{
			Command(line.Trim());
			Print();
		}
	}

	public static void Command(string line)
	{
		string[] words = line.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
		string word = words.Length == 2 ? words[0] : null;
		int frames = 1, number = 0;
		KeyCode key;
		if (word == "wait" && int.TryParse(words[1], out number))
			frames = System.Math.Max(1, number);
		else if (word == "key" && System.Enum.TryParse(words[1], out key))
			Toggle(Input.keys, key);
		else if (word == "mouse" && int.TryParse(words[1], out number))
			Toggle(Input.mouseButtons, number);
		else if (words.Length != 1 || !Click(words[0]))
			System.Console.WriteLine("unknown command: " + line);
		Engine.Run(frames);
	}

	static void Toggle<T>(System.Collections.Generic.HashSet<T> held, T item)
	{
		if (!held.Remove(item))
			held.Add(item);
	}

	/// <summary>Calls the named public handler on the first active component of the game that has it.</summary>
	public static bool Click(string handler)
	{
		foreach (MonoBehaviour behaviour in Engine.sceneObjects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()))
		{
			MethodInfo method = behaviour.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.Public, null, System.Type.EmptyTypes, null);
			if (behaviour.enabled && method != null && method.DeclaringType.Assembly != typeof(MonoBehaviour).Assembly)
			{
				method.Invoke(behaviour, null);
				return true;
			}
		}
		return false;
	}

	/// <summary>The scene, the texts, the active panels, and the tagged objects of the world with their places.</summary>
	public static void Print()
	{
		GameObject[] shown = Engine.sceneObjects.Where(o => o.activeInHierarchy).ToArray();
		System.Console.WriteLine("scene: " + SceneManager.GetActiveScene().name + "   time: " + Time.time.ToString("F2"));
		System.Console.WriteLine("texts: " + string.Join(", ", shown.SelectMany(o => o.GetComponents<Text>()).Select(t => t.gameObject.name + " " + t.text)));
		System.Console.WriteLine("panels: " + string.Join(", ", shown.Where(o => o.layer == Scenes.uiLayer && o.GetComponent<Text>() == null).Select(o => o.name)));
		foreach (IGrouping<string, GameObject> tagged in shown.Where(o => o.tag != "Untagged").GroupBy(o => o.tag))
			System.Console.WriteLine("  " + tagged.Key + ": " + string.Join(" ", tagged.Select(o => o.transform.position)));
		System.Console.WriteLine();
	}
}
