// Stand-in for the game engine's core (UnityEngine): objects, components, messages, scenes and the
// frame loop. Not the engine itself: a small working replacement holding only what src/ calls, and
// the few host calls (Engine) that the example and the tests use to play the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		// A destroyed object or null is false in a bool test, and equal to null.
		public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
		public static bool operator ==(Object a, Object b) => (!a || !b) ? !a && !b : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => ReferenceEquals(this, o);
		public override int GetHashCode() => base.GetHashCode();

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			T copy = Instantiate(original);
			Transform t = copy is GameObject g ? g.transform : ((Component)(Object)copy).transform;
			t.position = position;
			t.rotation = rotation;
			return copy;
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			GameObject copy = Copy(source, null);
			foreach (Transform t in copy.transform.Subtree())
				if (t.gameObject.activeInHierarchy) Engine.Notify(t.gameObject, "OnEnable");
			return original is GameObject ? (T)(Object)copy : (T)(Object)copy.GetComponent(original.GetType().Name);
		}

		static GameObject Copy(GameObject source, Transform parent)
		{
			GameObject copy = new GameObject(parent == null ? source.name + "(Clone)" : source.name) { tag = source.tag, active = source.active };
			copy.transform.SetParent(parent);
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			foreach (Component c in source.components.Where(c => !(c is Transform)))
			{
				Component clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is Behaviour b) b.started = false;
				copy.components.Add(clone);
			}
			foreach (Transform child in source.transform) Copy(child.gameObject, copy.transform);
			return copy;
		}

		public static void Destroy(Object o, float t = 0f) => Engine.destroys.Add((o, Time.time + t));
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, inScene = true;
		/// <summary>
		/// Any string is accepted as a tag here; Unity throws when a tag not defined in the project
		/// is assigned.
		/// </summary>
		public string tag = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject => this;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			if (active == value) return;
			List<GameObject> subtree = transform.Subtree().Select(t => t.gameObject).ToList();
			List<bool> before = subtree.Select(g => g.activeInHierarchy).ToList();
			active = value;
			for (int i = 0; i < subtree.Count; i++)
				if (subtree[i].activeInHierarchy != before[i]) Engine.Notify(subtree[i], before[i] ? "OnDisable" : "OnEnable");
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components) if (c is T t) return t;
			return default(T);
		}

		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(r.type.IsInstanceOfType)) AddComponent(r.type);
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			// Only OnEnable is sent when a component is added, and only once the scene is live;
			// this stub never calls Awake, while Unity calls Awake and then OnEnable on a
			// component added to an active object.
			if (c is Behaviour && activeInHierarchy) Engine.Call(c, "OnEnable");
			return c;
		}

		public static GameObject Find(string path)
		{
			string[] parts = path.Split('/');
			return Engine.objects.FirstOrDefault(g => g.activeInHierarchy && Matches(g.transform, parts));
		}

		static bool Matches(Transform t, string[] parts)
		{
			for (int i = parts.Length - 1; i >= 0; i--, t = t.parent)
				if (t == null || t.name != parts[i]) return false;
			return true;
		}

		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
		/// <summary>
		/// A tag that is not defined gives an empty array here, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(g => g.activeInHierarchy && g.tag == tag).ToArray();

		public void SendMessage(string methodName) => Send(methodName, false, null, SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, SendMessageOptions options) => Send(methodName, false, null, options);
		public void SendMessage(string methodName, object value) => Send(methodName, true, value, SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, object value, SendMessageOptions options) => Send(methodName, true, value, options);

		// Calls the method of that name, whatever its access, on every behaviour of an active
		// object; a one-parameter method gets the value only when it is already of that type.
		internal void Send(string methodName, bool hasValue, object value, SendMessageOptions options)
		{
			bool received = false;
			if (activeInHierarchy) foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
			{
				MethodInfo m = Engine.Method(b.GetType(), methodName);
				if (m == null) continue;
				ParameterInfo[] ps = m.GetParameters();
				received = true;
				if (ps.Length == 1 && !(hasValue && (value == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value))))
				{
					Debug.LogError("SendMessage " + methodName + " on " + name + ": " + (hasValue ? value?.GetType().Name ?? "null" : "no value") + " does not fit " + ps[0].ParameterType.Name);
					continue;
				}
				Engine.Invoke(b, m, ps.Length == 1 ? new[] { value } : null);
			}
			if (!received && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public Component GetComponent(string type) => gameObject.GetComponent(type);
		public bool CompareTag(string tag) => gameObject.tag == tag;
		public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
		public void SendMessage(string methodName, SendMessageOptions options) => gameObject.SendMessage(methodName, options);
		public void SendMessage(string methodName, object value) => gameObject.SendMessage(methodName, value);
		public void SendMessage(string methodName, object value, SendMessageOptions options) => gameObject.SendMessage(methodName, value, options);
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool started;

		public bool enabled
		{
			get => isEnabled;
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (gameObject.activeInHierarchy) Engine.Call(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// Returns nothing, unlike Unity's StartCoroutine, which returns a Coroutine.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Routine r = new Engine.Routine { owner = this, steps = routine, frame = Engine.frameCount };
			if (r.Next()) Engine.routines.Add(r);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public Transform parent { get => parentTransform; set => SetParent(value); }

		// Keeps the world pose.
		public void SetParent(Transform p)
		{
			Vector3 pos = position;
			Quaternion rot = rotation;
			parentTransform?.children.Remove(this);
			parentTransform = p;
			p?.children.Add(this);
			position = pos;
			rotation = rot;
		}

		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
		public Vector3 forward => rotation * Vector3.forward;

		public void LookAt(Vector3 target)
		{
			if (target != position) rotation = Quaternion.LookRotation(target - position);
		}

		public void Rotate(float x, float y, float z) => localRotation = localRotation * Quaternion.Euler(x, y, z);

		internal IEnumerable<Transform> Subtree() => new[] { this }.Concat(children.ToList().SelectMany(c => c.Subtree()));
	}

	/// <summary>
	/// The host's side of the engine: scenes registered by index and name, loading, frames and the
	/// lines the device and the log would show.
	/// </summary>
	public static class Engine
	{
		internal class Routine
		{
			internal MonoBehaviour owner;
			internal IEnumerator steps;
			internal float wait;
			internal int frame;

			internal bool Next()
			{
				if (!steps.MoveNext()) return false;
				wait = steps.Current is WaitForSeconds w ? w.seconds : 0f;
				return true;
			}
		}

		static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		internal static List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<(Object obj, float due)> destroys = new List<(Object, float)>();
		internal static AsyncOperation loading;
		internal static int scene = -1, pending = -1, frameCount;
		static bool live;
		internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>(), held = new HashSet<KeyCode>();

		/// <summary>Every line printed: device requests, ads, log and errors.</summary>
		public static readonly List<string> Log = new List<string>();
		public static bool QuitRequested;
		public static IEnumerable<GameObject> Objects => objects;

		public static void AddScene(string name, Action build) => scenes.Add((name, build));
		internal static string SceneName(int index) => scenes[index].name;
		internal static int SceneIndex(string name) => scenes.FindIndex(s => s.name == name);

		/// <summary>Removes an object built for the scene from it, to serve as a prefab to copy.</summary>
		public static GameObject Asset(GameObject go)
		{
			foreach (Transform t in go.transform.Subtree())
			{
				t.gameObject.inScene = false;
				objects.Remove(t.gameObject);
			}
			return go;
		}

		/// <summary>Replaces every object: builds the scene, then OnEnable in creation order.</summary>
		public static void LoadScene(int index)
		{
			live = false;
			foreach (GameObject go in objects) go.destroyed = true;
			objects = new List<GameObject>();
			routines.Clear();
			destroys.Clear();
			touching.Clear();
			loading = null;
			pending = -1;
			scene = index;
			scenes[index].build();
			live = true;
			foreach (GameObject go in objects.ToList())
				if (go.activeInHierarchy) Notify(go, "OnEnable");
		}

		/// <summary>Holds a key down for the next frame.</summary>
		public static void Press(KeyCode key) => pressed.Add(key);

		/// <summary>One frame; input (the host's taps and messages) comes after the Starts, before the Updates.</summary>
		public static void Frame(float seconds, Action input = null)
		{
			frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			// Advances by the given frame seconds rather than by wall-clock time as in Unity, and
			// unlike deltaTime it ignores the time scale.
			Time.realtimeSinceStartup += seconds;
			held.UnionWith(pressed);
			pressed.Clear();
			List<Behaviour> all = Live().SelectMany(g => g.components.OfType<Behaviour>()).ToList();
			foreach (Behaviour b in all)
				if (!b.started && Running(b)) { b.started = true; Call(b, "Start"); }
			input?.Invoke();
			// Only Start and Update are called; this stub never sends FixedUpdate or LateUpdate,
			// which Unity also calls.
			foreach (Behaviour b in all)
				if (b.started && Running(b)) Call(b, "Update");
			foreach (Routine r in routines.ToList())
			{
				if (!r.owner.gameObject.activeInHierarchy || !r.owner.gameObject.inScene) routines.Remove(r);
				else if (r.frame != frameCount && (r.wait -= Time.deltaTime) <= 0f && !Step(r)) routines.Remove(r);
			}
			foreach (Component c in Live().SelectMany(g => g.components).ToList())
			{
				if (c is AI.NavMeshAgent agent && agent.enabled) agent.Move(Time.deltaTime);
				else if (c is Rigidbody body) body.transform.position += body.velocity * Time.deltaTime;
				else if (c is Animation anim) anim.Advance(Time.deltaTime);
			}
			Triggers();
			foreach ((Object obj, float due) d in destroys.Where(d => d.due <= Time.time).ToList())
			{
				destroys.Remove(d);
				Remove(d.obj);
			}
			held.Clear();
			if (loading != null)
			{
				if (loading.progress >= 0.9f) pending = loading.scene;
				else loading.progress = Math.Min(0.9f, loading.progress + 0.3f);
			}
			if (pending >= 0) LoadScene(pending);
		}

		static bool Step(Routine r)
		{
			try { return r.Next(); }
			catch (Exception e) { Debug.LogError(e); return false; }
		}

		internal static List<GameObject> Live() => objects.Where(g => g.activeInHierarchy).ToList();
		static bool Running(Behaviour b) => b.enabled && b.gameObject.activeInHierarchy && b.gameObject.inScene;

		// Two colliders that start to overlap each get OnTriggerEnter with the other.
		static void Triggers()
		{
			List<Collider> colliders = Physics.Active();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					// Any two overlapping colliders get OnTriggerEnter here, with no trigger flag
					// or Rigidbody needed and no OnTriggerStay or OnTriggerExit; in Unity a
					// trigger message needs a trigger collider and a Rigidbody on one of the pair.
					if (Vector3.Distance(a.transform.position, b.transform.position) > a.radius + b.radius) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					a.gameObject.Send("OnTriggerEnter", true, b, SendMessageOptions.DontRequireReceiver);
					b.gameObject.Send("OnTriggerEnter", true, a, SendMessageOptions.DontRequireReceiver);
				}
			touching = now;
		}

		static void Remove(Object obj)
		{
			if (obj is Component c)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			GameObject go = (GameObject)obj;
			if (go.destroyed) return;
			foreach (Transform t in go.transform.Subtree())
			{
				t.gameObject.destroyed = true;
				t.gameObject.inScene = false;
				objects.Remove(t.gameObject);
			}
			go.transform.SetParent(null);
		}

		internal static void Notify(GameObject go, string message)
		{
			foreach (Behaviour b in go.components.OfType<Behaviour>().ToList())
				if (b.enabled) Call(b, message);
		}

		internal static void Call(Component c, string message)
		{
			if (!live || !c.gameObject.inScene) return;
			MethodInfo m = Method(c.GetType(), message);
			if (m != null && m.GetParameters().Length == 0) Invoke(c, m, null);
		}

		internal static MethodInfo Method(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
			return methods[(type, name)] = found;
		}

		// A script's exception is printed and the frame goes on, as in the engine.
		internal static void Invoke(Component c, MethodInfo m, object[] args)
		{
			try { m.Invoke(c, args); }
			catch (TargetInvocationException e) { Debug.LogError(e.InnerException); }
		}

		internal static void Print(string line)
		{
			Console.WriteLine(line);
			Log.Add(line);
		}

		/// <summary>What the device would do: sound, pages, screenshots, quitting.</summary>
		public static void Device(string what) => Print("device: " + what);
	}
}
