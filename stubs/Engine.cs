// Stand-in for the Unity engine's objects, components and player loop (UnityEngine): Unity itself
// can't be had here. Plain code written from the game's calls, doing only what they need.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		private string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static void Destroy(Object obj) { EngineHost.MarkForDestroy(obj); }

		public static void Destroy(Object obj, float t) { EngineHost.DestroyLater(obj, t); }

		public static void DontDestroyOnLoad(Object target)
		{
			// This stub keeps the whole root of a child object, while Unity's DontDestroyOnLoad
			// works only on root objects and gives a warning for any other.
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.transform.root.gameObject.keptOnLoad = true;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			return EngineHost.LiveObjects().SelectMany(go => go.components).Where(c => type.IsInstanceOfType(c)).ToArray();
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be cloned in this stub; Unity also accepts a component and
			// then clones that component's GameObject.
			return EngineHost.Clone((GameObject)original, position, rotation);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool markedForDestroy;
		internal bool keptOnLoad;
		internal bool isAsset;

		public int layer;

		public string tag = "Untagged";

		public GameObject(string name) : this(name, false) { }

		internal GameObject(string name, bool asset)
		{
			this.name = name;
			isAsset = asset;
			AddComponent<Transform>();
			if (!asset)
				EngineHost.Register(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }

		public static GameObject Find(string name)
		{
			return EngineHost.LiveObjects().FirstOrDefault(go => go.name == name);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.owner = this;
			components.Add(c);
			EngineHost.Added(c);
			return c;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }

		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }

		/// <summary>Calls the named method on every MonoBehaviour here; one that returns IEnumerator runs as a coroutine.</summary>
		public void SendMessage(string methodName) { SendMessage(methodName, null); }

		internal void SendMessage(string methodName, object argument)
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				EngineHost.Call(b, methodName, argument);
		}

		public void BroadcastMessage(string methodName)
		{
			SendMessage(methodName);
			foreach (Transform child in transform)
				child.gameObject.BroadcastMessage(methodName);
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }

		public Transform transform { get { return owner.transform; } }

		public override string name { get { return owner.name; } set { owner.name = value; } }

		public T GetComponent<T>() { return owner.GetComponent<T>(); }

		public Component GetComponent(Type type) { return owner.GetComponent(type); }

		public Component GetComponent(string type) { return owner.GetComponent(type); }

		public void SendMessage(string methodName) { owner.SendMessage(methodName); }

		internal virtual Component CloneFor(GameObject target)
		{
			Component c = (Component)MemberwiseClone();
			c.owner = target;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine) { return EngineHost.StartCoroutine(this, routine); }

		internal override Component CloneFor(GameObject target)
		{
			MonoBehaviour c = (MonoBehaviour)base.CloneFor(target);
			c.started = false;
			return c;
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float resumeAt;
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored in this stub, while Unity's AddComponent also adds the required
		/// component when it is missing.
		/// </summary>
		public RequireComponent(Type requiredComponent) { }
	}

	/// <summary>
	/// The player loop that Unity runs, driven by the host: scenes built by registered builders,
	/// a fixed 50 frames a second, and the calls and messages of each frame in Unity's order.
	/// </summary>
	public static class EngineHost
	{
		private static readonly List<GameObject> objects = new List<GameObject>();
		private static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		private static readonly List<Coroutine> coroutines = new List<Coroutine>();
		private static readonly Dictionary<Object, float> timedDestroys = new Dictionary<Object, float>();
		private static readonly List<Component> removedComponents = new List<Component>();
		private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		private static List<MonoBehaviour> waitingForAwake;
		private static string pendingScene;
		internal static string activeScene = "";
		internal static long frameCount;

		public static bool quitRequested;

		public static IEnumerable<GameObject> Objects { get { return LiveObjects(); } }

		public static void RegisterScene(string name, Action builder) { builders[name] = builder; }

		/// <summary>Builds the first scene at once, as the player does on launch.</summary>
		public static void LoadFirstScene(string name)
		{
			pendingScene = name;
			LoadPendingScene();
		}

		/// <summary>A GameObject that is not in any scene, as a prefab asset is.</summary>
		public static GameObject Prefab(string name) { return new GameObject(name, true); }

		internal static IEnumerable<GameObject> LiveObjects() { return objects.Where(go => !go.markedForDestroy); }

		/// <summary>The components of type T on the objects not marked for destruction.</summary>
		internal static List<T> Live<T>() { return LiveObjects().SelectMany(go => go.components.OfType<T>()).ToList(); }

		internal static void Register(GameObject go) { objects.Add(go); }

		internal static void Added(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b == null || c.owner.isAsset)
				return;
			if (waitingForAwake != null)
				waitingForAwake.Add(b);
			else
				Awaken(b);
		}

		private static void Awaken(MonoBehaviour b)
		{
			Call(b, "Awake", null);
			Call(b, "Main", null);
		}

		internal static void LoadScene(string name) { pendingScene = name; }

		/// <summary>
		/// Each frame runs FixedUpdate and the physics step exactly once here. Unity runs them as
		/// many times as fixed steps fit into the frame, which can be none or several.
		/// </summary>
		public static void Frame()
		{
			frameCount++;
			List<MonoBehaviour> behaviours = Behaviours();
			foreach (MonoBehaviour b in behaviours)
			{
				// Start is called here even for a disabled behaviour, while Unity waits until the
				// behaviour is enabled.
				if (!b.started && Alive(b))
				{
					b.started = true;
					Call(b, "Start", null);
				}
			}
			CallAll("FixedUpdate");
			Physics.Step(Time.deltaTime);
			CallAll("Update");
			StepCoroutines();
			CallAll("LateUpdate");
			Render();
			EndOfFrame();
		}

		/// <summary>The newest objects first, as Unity's player calls them: a scene's own objects run before the ones kept from the scene before.</summary>
		private static List<MonoBehaviour> Behaviours()
		{
			return LiveObjects().Reverse().SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
		}

		private static void CallAll(string methodName)
		{
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && b.enabled && Alive(b))
					Call(b, methodName, null);
		}

		internal static bool Alive(Component c) { return !c.owner.markedForDestroy && !removedComponents.Contains(c); }

		/// <summary>Calls a method by name; a missing one is no error, and an exception is printed as Unity's console does.</summary>
		internal static void Call(MonoBehaviour b, string methodName, object argument)
		{
			if (!Alive(b))
				return;
			MethodInfo m = Method(b.GetType(), methodName);
			if (m == null)
				return;
			try
			{
				object result = m.Invoke(b, m.GetParameters().Length == 1 ? new[] { argument } : null);
				if (result is IEnumerator routine)
					StartCoroutine(b, routine);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
			}
		}

		private static MethodInfo Method(Type type, string methodName)
		{
			if (!methods.TryGetValue((type, methodName), out MethodInfo m))
			{
				m = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(mi => mi.Name == methodName && mi.GetParameters().Length <= 1);
				methods[(type, methodName)] = m;
			}
			return m;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			if (Advance(c))
				coroutines.Add(c);
			return c;
		}

		/// <summary>Runs a coroutine to its next yield; false when it has ended.</summary>
		private static bool Advance(Coroutine c)
		{
			try
			{
				if (!c.routine.MoveNext())
					return false;
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
				return false;
			}
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.resumeAt = wait == null ? Time.time : Time.time + wait.seconds;
			return true;
		}

		private static void StepCoroutines()
		{
			foreach (Coroutine c in coroutines.ToList())
			{
				if (!Alive(c.owner))
					coroutines.Remove(c);
				else if (Time.time >= c.resumeAt && !Advance(c))
					coroutines.Remove(c);
			}
		}

		private static void Render()
		{
			List<Camera> cameras = Live<Camera>().Where(cam => cam.enabled).OrderBy(cam => cam.depth).ToList();
			foreach (Camera cam in cameras)
			{
				Camera.current = cam;
				cam.gameObject.SendMessage("OnPreCull");
			}
			Camera.current = null;
		}

		internal static void MarkForDestroy(Object obj)
		{
			if (obj is GameObject go)
			{
				go.markedForDestroy = true;
				foreach (Transform child in go.transform)
					MarkForDestroy(child.gameObject);
			}
			else if (obj is Component c)
				removedComponents.Add(c);
		}

		internal static void DestroyLater(Object obj, float seconds)
		{
			float when = Time.time + seconds;
			if (!timedDestroys.TryGetValue(obj, out float earlier) || when < earlier)
				timedDestroys[obj] = when;
		}

		private static void EndOfFrame()
		{
			foreach (KeyValuePair<Object, float> entry in timedDestroys.Where(e => e.Value <= Time.time).ToList())
			{
				timedDestroys.Remove(entry.Key);
				MarkForDestroy(entry.Key);
			}
			RemoveDestroyed();
			if (pendingScene != null)
				LoadPendingScene();
		}

		private static void RemoveDestroyed()
		{
			foreach (GameObject go in objects.Where(go => go.markedForDestroy).ToList())
			{
				objects.Remove(go);
				Transform parent = go.transform.parent;
				if (parent != null && !parent.gameObject.markedForDestroy)
					parent.children.Remove(go.transform);
				foreach (Component c in go.components)
					timedDestroys.Remove(c);
				timedDestroys.Remove(go);
			}
			foreach (Component c in removedComponents)
				c.owner.components.Remove(c);
			removedComponents.Clear();
		}

		/// <summary>Destroys all that is not kept, builds the scene and only then wakes what it holds.</summary>
		private static void LoadPendingScene()
		{
			string name = pendingScene;
			pendingScene = null;
			foreach (GameObject go in LiveObjects().Where(go => !go.transform.root.gameObject.keptOnLoad).ToList())
				MarkForDestroy(go);
			RemoveDestroyed();
			activeScene = name;
			waitingForAwake = new List<MonoBehaviour>();
			// A name with no builder throws KeyNotFoundException here after the old scene's
			// objects are gone. Unity instead logs an error and keeps the current scene.
			builders[name]();
			List<MonoBehaviour> built = waitingForAwake;
			waitingForAwake = null;
			foreach (MonoBehaviour b in built)
				Awaken(b);
		}

		internal static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.layer = original.layer;
			copy.tag = original.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			List<MonoBehaviour> toWake = new List<MonoBehaviour>();
			// Components after the Transform are copied but child objects are not, while Unity's
			// Instantiate clones the whole hierarchy.
			foreach (Component c in original.components.Skip(1))
			{
				Component cc = c.CloneFor(copy);
				copy.components.Add(cc);
				if (cc is MonoBehaviour b)
					toWake.Add(b);
			}
			foreach (MonoBehaviour b in toWake)
				Added(b);
			return copy;
		}
	}
}
