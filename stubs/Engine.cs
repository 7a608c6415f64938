// Stand-in for the Unity engine (not Unity): the frame loop that the host steps, 60 frames a
// game-second, with cloning, queued destroys, Invoke and messages by method name.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Object> destroyQueue = new List<Object>();
		static readonly List<Invocation> invocations = new List<Invocation>();
		static readonly Dictionary<(System.Type, string, System.Type), MethodInfo> methods =
			new Dictionary<(System.Type, string, System.Type), MethodInfo>();

		class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public float due;
			public float repeat;
		}

		/// <summary>The objects of the running scene, prefab assets and destroyed ones left out.</summary>
		public static IEnumerable<GameObject> sceneObjects
		{
			get { return objects.Where(o => o.inScene).ToList(); }
		}

		/// <summary>Makes the object an asset: never started nor updated, only cloned.</summary>
		public static GameObject Prefab(GameObject gameObject)
		{
			gameObject.asset = true;
			return gameObject;
		}

		/// <summary>Empties the world and sets the engine's clock, input and services back.</summary>
		public static void Reset()
		{
			Clear();
			SceneManager.Cancel();
			Time.Reset();
			Input.keys.Clear();
			Input.mouseButtons.Clear();
			Application.Reset();
			Advertisement.loaded = true;
			Advertisement.shown = 0;
		}

		internal static void Clear()
		{
			foreach (GameObject o in objects)
				o.destroyed = true;
			objects.Clear();
			destroyQueue.Clear();
			invocations.Clear();
		}

		public static void Run(int frames)
		{
			for (int i = 0; i < frames && !Application.quitting; i++)
				Step();
		}

		/// <summary>
		/// Only Start and Update are sent here; unlike Unity, Awake, OnEnable, FixedUpdate and
		/// LateUpdate are never called.
		/// </summary>
		public static void Step()
		{
			SceneManager.LoadPending();
			Time.Advance();
			foreach (Behaviour behaviour in Behaviours())
			{
				if (!behaviour.started && Alive(behaviour))
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}
			// Physics steps once a frame by the frame's own delta, where Unity steps physics on a
			// fixed timestep.
			Physics.Step(Time.deltaTime);
			RunInvocations();
			foreach (Behaviour behaviour in Behaviours())
			{
				if (behaviour.started && Alive(behaviour))
					Call(behaviour, "Update");
			}
			foreach (Animator animator in Behaviours().OfType<Animator>())
			{
				if (Alive(animator))
					animator.Tick();
			}
			foreach (Object obj in destroyQueue.ToList())
				Remove(obj);
			destroyQueue.Clear();
		}

		static List<Behaviour> Behaviours()
		{
			return objects.Where(o => o.inScene && o.activeInHierarchy)
				.SelectMany(o => o.components.OfType<Behaviour>()).ToList();
		}

		static bool Alive(Behaviour behaviour)
		{
			GameObject o = behaviour.gameObject;
			return behaviour.enabled && !o.destroyed && o.activeInHierarchy && o.components.Contains(behaviour);
		}

		static void RunInvocations()
		{
			foreach (Invocation invocation in invocations.Where(i => i.due <= Time.time).OrderBy(i => i.due).ToList())
			{
				if (invocation.target.gameObject.destroyed)
				{
					invocations.Remove(invocation);
					continue;
				}
				if (invocation.repeat > 0)
					invocation.due += invocation.repeat;
				else
					invocations.Remove(invocation);
				if (!Call(invocation.target, invocation.method))
					Debug.LogError("Trying to Invoke method: " + invocation.target.GetType().Name + "." + invocation.method + " couldn't be called.");
			}
		}

		internal static void Schedule(MonoBehaviour target, string method, float time, float repeat)
		{
			invocations.Add(new Invocation { target = target, method = method, due = Time.time + time, repeat = repeat });
		}

		/// <summary>Calls a parameterless method by name, private ones too; false when the type has none.</summary>
		internal static bool Call(Component target, string method)
		{
			return Call(target, method, null);
		}

		internal static bool Call(Component target, string method, object argument)
		{
			System.Type type = target.GetType();
			System.Type argumentType = argument == null ? null : argument.GetType();
			MethodInfo info;
			if (!methods.TryGetValue((type, method, argumentType), out info))
			{
				System.Type[] parameters = argumentType == null ? System.Type.EmptyTypes : new[] { argumentType };
				for (System.Type t = type; info == null && t != typeof(Component); t = t.BaseType)
					info = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, parameters, null);
				methods[(type, method, argumentType)] = info;
			}
			if (info == null)
				return false;
			try
			{
				info.Invoke(target, argument == null ? null : new[] { argument });
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
			}
			return true;
		}

		internal static void Destroy(Object obj)
		{
			GameObject gameObject = obj as GameObject;
			if (gameObject != null)
				gameObject.dying = true;
			destroyQueue.Add(obj);
		}

		static void Remove(Object obj)
		{
			Component component = obj as Component;
			if (component != null)
			{
				component.gameObject.components.Remove(component);
				return;
			}
			GameObject gameObject = (GameObject)obj;
			if (gameObject.destroyed)
				return;
			foreach (Transform child in gameObject.transform)
				Remove(child.gameObject);
			if (gameObject.transform.parent != null)
				gameObject.transform.SetParent(null);
			gameObject.destroyed = true;
			objects.Remove(gameObject);
		}

		/// <summary>
		/// Copies the object with its children and components, field by field. Fields that point into
		/// the copied tree point to the copy's own parts, and each copy gets its own Material.
		/// </summary>
		internal static GameObject Clone(GameObject original)
		{
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			GameObject copy = CloneTree(original, copies);
			copy.name = original.name + "(Clone)";
			foreach (Component component in copies.Values.OfType<Component>().Where(c => !(c is Transform)))
			{
				for (System.Type t = component.GetType(); t != typeof(Component); t = t.BaseType)
				{
					foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object value = field.GetValue(component);
						Object target;
						if (value is Object && copies.TryGetValue((Object)value, out target))
							field.SetValue(component, target);
						else if (value is Material)
							field.SetValue(component, new Material((Material)value));
					}
				}
			}
			return copy;
		}

		static GameObject CloneTree(GameObject original, Dictionary<Object, Object> copies)
		{
			GameObject copy = new GameObject(original.name) { tag = original.tag, layer = original.layer, active = original.active };
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			copies[original] = copy;
			copies[original.transform] = copy.transform;
			foreach (Component component in original.components.Where(c => !(c is Transform)))
			{
				Component componentCopy = component.Copy();
				componentCopy.gameObject = copy;
				if (componentCopy is Behaviour)
					((Behaviour)componentCopy).started = false;
				copy.components.Add(componentCopy);
				copies[component] = componentCopy;
			}
			foreach (Transform child in original.transform)
			{
				Transform childCopy = CloneTree(child.gameObject, copies).transform;
				childCopy.SetParent(copy.transform);
				childCopy.localPosition = child.localPosition;
				childCopy.localRotation = child.localRotation;
			}
			return copy;
		}
	}
}
