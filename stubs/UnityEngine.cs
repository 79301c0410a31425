// Stand-in for the Unity engine (namespace UnityEngine): objects, components, the frame and its
// callbacks, coroutines and messages. The engine itself is not here; this holds only what the
// game's scripts call, behaving as they rely on. The host (Player/) drives it through Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The host's side of the engine: the build list, the frame, input and what was printed.</summary>
	public static class Engine
	{
		public const float FrameTime = 0.02f;
		public static readonly List<string> Output = new List<string>();
		public static readonly List<Exception> Exceptions = new List<Exception>();
		public static IList<KeyValuePair<string, Action>> BuildList = new List<KeyValuePair<string, Action>>();
		public static bool QuitRequested;
		public static Vector3 acceleration;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static int frame, pendingLevel = -1;
		internal static double time;
		internal static string levelName = "";
		internal static System.Random random = new System.Random(1);
		internal static Vector3 pointer;
		internal static bool held, pressedNow, releasedNow, keyDown;
		internal static KeyCode? key;
		static int keyFrames;
		static GameObject pressed;

		/// <summary>Starts the engine afresh: nothing loaded, time 0, prefs kept under dataPath.</summary>
		public static void Reset(string dataPath, IList<KeyValuePair<string, Action>> buildList)
		{
			foreach (GameObject go in objects.ToList()) go.Kill();
			objects.Clear(); coroutines.Clear(); doomed.Clear(); Output.Clear(); Exceptions.Clear();
			frame = 0; time = 0; pendingLevel = -1; levelName = ""; QuitRequested = false;
			held = pressedNow = releasedNow = keyDown = false; key = null; keyFrames = 0; pressed = null; acceleration = Vector3.zero;
			random = new System.Random(1);
			BuildList = buildList;
			Application.platform = RuntimePlatform.Android;
			Application.persistentDataPath = dataPath;
			Screen.showCursor = true;
			PlayerPrefs.Load();
			Soomla.Store.StoreEvents.Clear();
			Facebook.FB.Posted.Clear();
			iOSNative.Connect();
		}

		public static void Print(string line)
		{
			Output.Add(line);
			Console.WriteLine(line);
		}

		internal static void Fail(Exception e)
		{
			while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			Exceptions.Add(e);
			string at = (e.StackTrace ?? "").Split('\n').FirstOrDefault() ?? "";
			Print(e.GetType().Name + ": " + e.Message + "\n" + at.Trim());
		}

		/// <summary>Loads level i now, as the engine does at start and at the end of a frame.</summary>
		public static void LoadLevel(int i)
		{
			if (i < 0 || i >= BuildList.Count)
			{
				Print("Level '" + i + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			foreach (GameObject go in objects.ToList())
				if (!go.Root.persistent) go.Kill();
			levelName = BuildList[i].Key;
			Print("Loaded level " + i + " (" + levelName + ")");
			try { BuildList[i].Value(); } catch (Exception e) { Fail(e); }
		}

		// Input, as the host gives it: a press, a move while held, a release, a key held for some frames.
		public static void Press(float x, float y) { pointer = new Vector3(x, y, 0); held = true; pressedNow = true; }
		public static void Move(float x, float y) { pointer = new Vector3(x, y, 0); }
		public static void Release() { held = false; releasedNow = true; }
		public static void HoldKey(KeyCode k, int frames = 1) { key = k; keyFrames = frames; keyDown = true; }

		public static void Run(float seconds)
		{
			int n = (int)Math.Round(seconds / FrameTime);
			for (int i = 0; i < n; i++) Frame();
		}

		public static void Frame()
		{
			if (QuitRequested) return;
			if (pressedNow)
			{
				pressed = Pick();
				if (pressed) pressed.Broadcast("OnMouseDown");
			}
			else if (held && pressed && pressed.activeInHierarchy) pressed.Broadcast("OnMouseDrag");
			if (releasedNow && pressed)
			{
				if (pressed.activeInHierarchy) pressed.Broadcast("OnMouseUp");
				pressed = null;
			}
			List<MonoBehaviour> scripts = Live().ToList();
			foreach (MonoBehaviour s in scripts)
				if (!s.started && s.Runs)
				{
					s.started = true;
					s.Call("Start");
				}
			foreach (MonoBehaviour s in scripts)
				if (s.started && s.Runs) s.Call("Update");
			foreach (Coroutine c in coroutines.ToList())
				if (!c.endOfFrame && c.Due) c.Step();
			foreach (Coroutine c in coroutines.ToList())
				if (c.endOfFrame) c.Step();
			foreach (Object o in doomed.ToList()) o.Kill();
			doomed.Clear();
			if (pendingLevel >= 0)
			{
				int level = pendingLevel;
				pendingLevel = -1;
				LoadLevel(level);
			}
			pressedNow = releasedNow = keyDown = false;
			if (--keyFrames <= 0) key = null;
			frame++;
			time = frame * (double)FrameTime;
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			foreach (GameObject go in objects.ToList())
				foreach (Component c in go.components.ToList())
					if (c is MonoBehaviour) yield return (MonoBehaviour)c;
		}

		/// <summary>The nearest enabled collider, 3D or 2D, under the pointer.</summary>
		static GameObject Pick()
		{
			Vector3 p = Camera.main.ScreenToWorldPoint(pointer);
			GameObject best = null;
			float bestZ = float.MaxValue;
			foreach (GameObject go in objects)
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components)
				{
					Bounds b;
					if (c is Collider && ((Collider)c).enabled) b = ((Collider)c).bounds;
					else if (c is Collider2D && ((Collider2D)c).enabled) b = ((Collider2D)c).bounds;
					else continue;
					if (p.x >= b.min.x && p.x <= b.max.x && p.y >= b.min.y && p.y <= b.max.y && b.center.z <= bestZ)
					{
						best = go;
						bestZ = b.center.z;
					}
				}
			}
			return best;
		}

		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		internal static MethodInfo Method(Type type, string name, int parameters)
		{
			string key = type.FullName + "." + name + "/" + parameters;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters);
			return methods[key] = found;
		}
	}

	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return !(o is null) && !o.destroyed; }

		public override bool Equals(object o) { return ReferenceEquals(this, o); }

		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>The first script of the type on an active object, or null.</summary>
		public static Object FindObjectOfType(Type type)
		{
			return Engine.objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components).FirstOrDefault(c => type.IsInstanceOfType(c));
		}

		/// <summary>Destroys at the end of the frame; a game object takes its children along.</summary>
		public static void Destroy(Object obj)
		{
			if (obj) Engine.doomed.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go) go.Root.persistent = true;
		}

		/// <summary>A copy of the object with the same components and their values.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.placeholder = source.placeholder;
			copy.activeField = source.activeField;
			copy.transform.position = position;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.eulerAngles = source.transform.eulerAngles;
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				Component clone = c.Copy();
				clone.gameObject = copy;
				copy.Attach(clone);
			}
			return original is GameObject ? (Object)copy : copy.GetComponent(original.GetType());
		}

		internal virtual void Kill() { destroyed = true; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;

		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeField = true, placeholder, persistent;
		public readonly Transform transform;

		public string tag { get; set; } = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public GameObject() : this("New Game Object") { }

		internal GameObject Root { get { return transform.parent == null ? this : transform.parent.gameObject.Root; } }

		public bool activeSelf { get { return activeField; } }

		public bool activeInHierarchy { get { return activeField && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (activeField == value) return;
			activeField = value;
			if (value) WakeAll();
			else foreach (Coroutine c in Engine.coroutines.ToList()) if (!c.owner.gameObject.activeInHierarchy) Engine.coroutines.Remove(c);
		}

		void WakeAll()
		{
			if (!activeInHierarchy) return;
			foreach (Component c in components.ToList())
				if (c is MonoBehaviour && !((MonoBehaviour)c).awake) ((MonoBehaviour)c).Wake();
			foreach (Transform child in transform.children.ToList()) child.gameObject.WakeAll();
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(string className)
		{
			Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).FirstOrDefault(t => t != null);
			if (type == null)
			{
				Engine.Print("AddComponent asking for invalid component name '" + className + "'");
				return null;
			}
			return AddComponent(type);
		}

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (Find(required.m_Type0) == null) AddComponent(required.m_Type0);
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			Attach(c);
			return c;
		}

		internal void Attach(Component c)
		{
			components.Add(c);
			if (c is MonoBehaviour && activeInHierarchy) ((MonoBehaviour)c).Wake();
		}

		Component Find(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed); }

		/// <summary>A blank placeholder adds a blank component of the type on first asking.</summary>
		public Component GetComponent(Type type)
		{
			Component c = Find(type);
			// On a placeholder, a missing component of a concrete type is added and returned,
			// unlike Unity, where GetComponent returns null when the object lacks that component.
			if (c == null && placeholder && !type.IsAbstract) c = AddComponent(type);
			return c;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		public void SendMessage(string methodName) { Send(methodName, null, false, true); }

		public void SendMessage(string methodName, object value) { Send(methodName, value, true, true); }

		internal void Broadcast(string methodName) { Send(methodName, null, false, false); }

		/// <summary>Calls the method on every script of the object, of any access; a coroutine is started.</summary>
		void Send(string methodName, object value, bool hasValue, bool needsReceiver)
		{
			bool received = false;
			foreach (MonoBehaviour s in components.OfType<MonoBehaviour>().ToList())
			{
				MethodInfo m = Engine.Method(s.GetType(), methodName, 0);
				MethodInfo m1 = Engine.Method(s.GetType(), methodName, 1);
				if (m == null || (hasValue && m1 != null)) m = m1 ?? m;
				if (m == null) continue;
				received = true;
				object[] args = new object[m.GetParameters().Length];
				if (args.Length == 1)
				{
					Type p = m.GetParameters()[0].ParameterType;
					args[0] = value != null && !p.IsInstanceOfType(value) && value is IConvertible ? Convert.ChangeType(value, p) : value;
					if (args[0] == null && p.IsValueType) args[0] = Activator.CreateInstance(p);
				}
				s.Call(m, args);
			}
			if (!received && needsReceiver) Engine.Print("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>The active object of that name; where none of that name exists, a blank placeholder.</summary>
		public static GameObject Find(string name)
		{
			bool exists = false;
			foreach (GameObject go in Engine.objects)
			{
				if (go.name != name) continue;
				if (go.activeInHierarchy) return go;
				exists = true;
			}
			// A name that no object carries gives a new blank placeholder here, marked so that
			// GetComponent fills it on demand, unlike Unity, where GameObject.Find returns null; a
			// name carried only by inactive objects still gives null, as in Unity.
			return exists ? null : new GameObject(name) { placeholder = true };
		}

		internal override void Kill()
		{
			if (destroyed) return;
			foreach (Transform child in transform.children.ToList()) child.gameObject.Kill();
			destroyed = true;
			foreach (Component c in components) c.destroyed = true;
			Engine.objects.Remove(this);
			Engine.coroutines.RemoveAll(c => c.owner.gameObject == null);
			if (transform.parent != null) transform.parent.children.Remove(transform);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public Renderer renderer { get { return gameObject.renderer; } }
		public Collider collider { get { return gameObject.collider; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }

		internal Component Copy() { Component c = (Component)MemberwiseClone(); c.Fresh(); return c; }

		internal virtual void Fresh() { }

		internal override void Kill()
		{
			destroyed = true;
			if (gameObject) gameObject.components.Remove(this);
			Engine.coroutines.RemoveAll(c => c.owner == this);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awake, started;

		internal bool Runs { get { return awake && enabled && !destroyed && gameObject.activeInHierarchy; } }

		internal override void Fresh() { awake = started = false; }

		internal void Wake()
		{
			awake = true;
			Call("Awake");
		}

		internal void Call(string method)
		{
			MethodInfo m = Engine.Method(GetType(), method, 0);
			if (m != null) Call(m, new object[0]);
		}

		internal void Call(MethodInfo m, object[] args)
		{
			try
			{
				object result = m.Invoke(m.IsStatic ? null : this, args);
				if (result is IEnumerator) StartCoroutine((IEnumerator)result);
			}
			catch (Exception e)
			{
				Engine.Fail(e);
			}
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = this, routine = routine };
			Engine.coroutines.Add(c);
			c.Step();
			return c;
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal bool endOfFrame;
		int resumeFrame;
		double resumeTime;

		internal bool Due { get { return Engine.frame >= resumeFrame && Engine.time >= resumeTime - 1e-6; } }

		internal void Step()
		{
			endOfFrame = false;
			bool more;
			try { more = routine.MoveNext(); }
			catch (Exception e) { Engine.Fail(e); more = false; }
			if (!more)
			{
				Engine.coroutines.Remove(this);
				return;
			}
			resumeFrame = Engine.frame + 1;
			resumeTime = 0;
			if (routine.Current is WaitForSeconds)
			{
				resumeFrame = Engine.frame;
				resumeTime = Engine.time + ((WaitForSeconds)routine.Current).seconds;
			}
			endOfFrame = routine.Current is WaitForEndOfFrame;
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public enum Space { World, Self }

	/// <summary>Position, scale and rotation; a child keeps its offset from its parent and moves with it.</summary>
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		Vector3 local;

		public Vector3 localScale = Vector3.one;
		public Vector3 eulerAngles;

		public Vector3 position
		{
			// The world position is the parent's world position plus the local offset, with the
			// parent's rotation and scale ignored, unlike Unity, which applies them. For example,
			// a child at offset (1, 0, 0) under a parent scaled by 2 sits 1 unit away here, where
			// Unity would place it 2 units away.
			get { return parentTransform == null ? local : parentTransform.position + local; }
			set { local = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = world;
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }

		public void Rotate(Vector3 eulers) { eulerAngles += eulers; }

		/// <summary>
		/// The move is added straight to the world position, and the object's rotation is ignored,
		/// unlike Unity, where Translate(Vector3) defaults to Space.Self and moves along the
		/// object's own rotated axes.
		/// </summary>
		public void Translate(Vector3 translation) { position += translation; }

		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }

		/// <summary>
		/// The relativeTo argument is ignored, so Space.Self and Space.World both move along world
		/// axes here; in Unity, Space.Self follows the object's rotation.
		/// </summary>
		public void Translate(float x, float y, float z, Space relativeTo) { Translate(new Vector3(x, y, z)); }
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
		public int sortingOrder { get; set; }
	}

	public class MeshRenderer : Renderer { }

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }

		/// <summary>A unit box scaled by the object's scale, at its position.</summary>
		public Bounds bounds { get { return Bounds.Box(transform); } }
	}

	public class BoxCollider : Collider { }

	public class Collider2D : Behaviour
	{
		public Bounds bounds { get { return Bounds.Box(transform); } }
	}

	public class BoxCollider2D : Collider2D { }

	public class Rigidbody : Component
	{
		/// <summary>
		/// No physics runs in this stub, so a body is never moved by gravity or forces whatever
		/// isKinematic holds, unlike Unity, where a non-kinematic Rigidbody is moved by the physics
		/// simulation.
		/// </summary>
		public bool isKinematic { get; set; }
	}

	/// <summary>Sound state only: nothing is heard.</summary>
	public class AudioSource : Behaviour
	{
		bool playing;
		double from;

		public bool isPlaying { get { return playing && Engine.time >= from - 1e-6; } }

		public void Play() { PlayDelayed(0); }

		public void PlayDelayed(float delay) { playing = true; from = Engine.time + delay; }

		public void Stop() { playing = false; }
	}

	/// <summary>Particle state only: nothing is drawn.</summary>
	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }

		public void Stop() { isPlaying = false; }
	}
}

namespace UnityEngine.UI
{
	internal static class Namespace { }
}
