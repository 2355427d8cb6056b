// Stand-in for the parts of the UnityEngine API that the scripts in src/ call, plus Host, which
// does what the Unity player does: it keeps the loaded scene's objects, calls Start and Update,
// runs coroutines, counts scaled time and loads scenes from a list the host program registers.
// It renders, simulates and plays nothing; a transform's position is its own and does not follow
// its parent.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Only a GameObject original works here, and only its own components are copied,
		/// shallowly. Unity also accepts a component, clones the children too, and remaps
		/// references that point inside the copy.
		/// </summary>
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object
		{
			var source = original as GameObject;
			var copy = new GameObject (source.name + "(Clone)") { tag = source.tag, activeSelf = source.activeSelf };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (var component in source.components.Where (c => !(c is Transform)))
				copy.components.Add (component.CopyFor (copy));
			return copy as T;
		}

		/// <summary>
		/// The argument is cast to GameObject, so destroying a component throws here, whereas Unity
		/// removes just that component.
		/// </summary>
		public static void Destroy (Object obj, float t = 0)
		{
			Host.destroys.Add (((GameObject)obj, Host.now + t));
		}

		public static T FindObjectOfType<T> () where T : Object
		{
			return Host.objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components).OfType<T> ().FirstOrDefault ();
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool destroyed;
		public string tag = "Untagged";
		public bool activeSelf { get; internal set; } = true;
		public Transform transform { get; }
		public GameObject gameObject => this;
		public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Host.objects.Add (this);
		}

		public T AddComponent<T> () where T : Component
		{
			// No Awake or OnEnable is called here; Unity runs Awake as soon as a component is
			// added to an active object.
			var component = (T)Activator.CreateInstance (typeof (T));
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public void SetActive (bool value)
		{
			activeSelf = value;
			Host.coroutines.RemoveAll (c => !c.owner.gameObject.activeInHierarchy);
		}

		/// <summary>Calls the named method on every script of this object, as physics and buttons do.</summary>
		public void SendMessage (string methodName, object value = null)
		{
			// A missing receiver is silently skipped here; Unity's SendMessage reports an error by
			// default.
			foreach (var script in components.OfType<MonoBehaviour> ().ToList ())
				Host.Call (script, methodName, value);
		}

		public static GameObject Find (string name) => Host.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);

		public static GameObject FindGameObjectWithTag (string tag) => Host.objects.FirstOrDefault (o => o.tag == tag && o.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }

		public T GetComponent<T> () => gameObject.GetComponent<T> ();

		internal Component CopyFor (GameObject owner)
		{
			var copy = (Component)MemberwiseClone ();
			copy.gameObject = owner;
			if (copy is MonoBehaviour script)
				script.started = false;
			return copy;
		}
	}

	public class Transform : Component
	{
		readonly List<Transform> children = new List<Transform> ();
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Transform parent { get; private set; }
		public int childCount => children.Count;
		public Vector3 forward => rotation * new Vector3 (0, 0, 1);

		public Transform GetChild (int index) => children [index];

		public void SetParent (Transform newParent)
		{
			parent?.children.Remove (this);
			parent = newParent;
			newParent?.children.Add (this);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			var coroutine = new Coroutine { owner = this, routine = routine };
			Host.Step (coroutine);
			return coroutine;
		}

		public static void print (object message) => Debug.Log (message);
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double wake;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds) => this.seconds = seconds;
	}

	public record struct Vector3 (float x, float y, float z)
	{
		public static Vector3 operator * (Vector3 v, float f) => new Vector3 (v.x * f, v.y * f, v.z * f);

		public override string ToString () => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public record struct Quaternion (float x, float y, float z, float w)
	{
		public static readonly Quaternion identity = new Quaternion (0, 0, 0, 1);

		/// <summary>Turns z degrees about z, then x about x, then y about y.</summary>
		public static Quaternion Euler (float x, float y, float z) => Turn (y, 0, 1, 0) * Turn (x, 1, 0, 0) * Turn (z, 0, 0, 1);

		static Quaternion Turn (float degrees, float ax, float ay, float az)
		{
			var half = degrees * Math.PI / 360;
			var s = (float)Math.Sin (half);
			return new Quaternion (ax * s, ay * s, az * s, (float)Math.Cos (half));
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) => new Quaternion (
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			var r = q * new Quaternion (v.x, v.y, v.z, 0) * new Quaternion (-q.x, -q.y, -q.z, q.w);
			return new Vector3 (r.x, r.y, r.z);
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public Collider collider { get; }

		public Collision (Collider collider) => this.collider = collider;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		/// <summary>Every clip played, in order, so that the host can see what was heard.</summary>
		public readonly List<AudioClip> played = new List<AudioClip> ();

		public void PlayOneShot (AudioClip clip, float volumeScale) => played.Add (clip);
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1;
	}

	public class Animation : Behaviour
	{
		string playing;

		/// <summary>
		/// Play always returns true and the animation never ends here. Unity returns false when the
		/// clip cannot be played, and IsPlaying turns false once the clip finishes.
		/// </summary>
		public bool Play (string animation)
		{
			playing = animation;
			return true;
		}

		public bool IsPlaying (string animation) => playing == animation;
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float time => (float)Host.now;
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine (message);
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory here, so they last across Launch calls but not across program
		/// runs; Unity saves them to disk.
		/// </summary>
		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public static int GetInt (string key, int defaultValue = 0) => values.TryGetValue (key, out var v) && v is int i ? i : defaultValue;
		public static void SetInt (string key, int value) => values [key] = value;
		public static void SetString (string key, string value) => values [key] = value;
		public static void DeleteAll () => values.Clear ();
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public enum KeyCode { None = 0, Escape = 27, Mouse0 = 323 }

	public static class Application
	{
		/// <summary>The device's network state; the host sets it.</summary>
		public static NetworkReachability internetReachability = NetworkReachability.NotReachable;

		public static void LoadLevel (string name) => SceneManagement.SceneManager.LoadScene (name);

		/// <summary>
		/// Only the request is recorded here and the process keeps running; in a player build Unity
		/// closes the application.
		/// </summary>
		public static void Quit () => Host.QuitAsked = true;
	}

	public static class Screen
	{
		public static int width { get; private set; }
		public static int height { get; private set; }
		public static bool fullScreen { get; private set; }

		public static void SetResolution (int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}
	}

	/// <summary>The host's side of the engine: the scene list, frames, input and quitting.</summary>
	public static class Host
	{
		/// <summary>The scenes in build order: a name and the code that creates its objects.</summary>
		public static readonly List<(string name, Action build)> Scenes = new List<(string, Action)> ();
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		internal static readonly List<(GameObject target, double at)> destroys = new List<(GameObject, double)> ();
		internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode> ();
		static readonly List<Action> contacts = new List<Action> ();
		internal static double now;
		internal static bool inFrame;
		internal static SceneManagement.Scene active;
		static string pending;

		public static bool QuitAsked { get; internal set; }

		/// <summary>Starts the game afresh at time 0 on the first scene of the list; saved prefs stay.</summary>
		public static void Launch ()
		{
			now = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			QuitAsked = inFrame = false;
			pending = null;
			pressed.Clear ();
			contacts.Clear ();
			Load (Scenes [0].name);
		}

		/// <summary>Holds the key or mouse button down for the next frame.</summary>
		public static void Press (KeyCode key) => pressed.Add (key);

		/// <summary>In the next frame's physics step, other enters the trigger on target.</summary>
		public static void Trigger (GameObject target, Collider other) => contacts.Add (() => target.SendMessage ("OnTriggerEnter", other));

		/// <summary>In the next frame's physics step, target collides with other.</summary>
		public static void Collide (GameObject target, Collider other) => contacts.Add (() => target.SendMessage ("OnCollisionEnter", new Collision (other)));

		/// <summary>Runs one frame of the given length: Start, physics contacts, Update, then coroutines and timed destroys.</summary>
		public static void Frame (float seconds)
		{
			now += seconds * Time.timeScale;
			inFrame = true;
			foreach (var script in Scripts ())
				if (!script.started && script.isActiveAndEnabled) {
					script.started = true;
					Call (script, "Start", null);
				}
			var touching = contacts.ToList ();
			contacts.Clear ();
			touching.ForEach (contact => contact ());
			foreach (var script in Scripts ())
				if (script.started && script.isActiveAndEnabled)
					Call (script, "Update", null);
			pressed.Clear ();
			foreach (var coroutine in coroutines.ToList ())
				if (now + 1e-5 >= coroutine.wake && coroutines.Contains (coroutine))
					Step (coroutine);
			foreach (var entry in destroys.ToList ())
				if (now + 1e-5 >= entry.at) {
					destroys.Remove (entry);
					Remove (entry.target);
				}
			inFrame = false;
			if (pending != null) {
				var name = pending;
				pending = null;
				Load (name);
			}
		}

		internal static void Load (string name)
		{
			// Called outside a frame, the scene loads at once here, whereas Unity finishes
			// LoadScene in the next frame.
			if (inFrame) {
				pending = name;
				return;
			}
			var index = Scenes.FindIndex (s => s.name == name);
			if (index < 0)
				throw new ArgumentException ("Scene '" + name + "' is not in the build list");
			foreach (var o in objects)
				o.destroyed = true;
			objects.Clear ();
			coroutines.Clear ();
			destroys.Clear ();
			active = new SceneManagement.Scene { name = name, buildIndex = index };
			Scenes [index].build ();
		}

		static List<MonoBehaviour> Scripts () => objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();

		static void Remove (GameObject target)
		{
			target.destroyed = true;
			objects.Remove (target);
			for (var i = 0; i < target.transform.childCount; i++)
				Remove (target.transform.GetChild (i).gameObject);
			coroutines.RemoveAll (c => c.owner.gameObject.destroyed);
		}

		internal static void Step (Coroutine coroutine)
		{
			coroutines.Remove (coroutine);
			if (!coroutine.owner.gameObject.activeInHierarchy || !coroutine.routine.MoveNext ())
				return;
			// Any yielded value other than WaitForSeconds, a Coroutine included, is treated as a
			// wait with no delay; Unity waits for a yielded Coroutine to finish.
			coroutine.wake = coroutine.routine.Current is WaitForSeconds wait ? now + wait.seconds : now;
			coroutines.Add (coroutine);
		}

		internal static void Call (MonoBehaviour script, string method, object value)
		{
			var m = script.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return;
			try {
				m.Invoke (script, m.GetParameters ().Length == 0 ? null : new [] { value });
			} catch (TargetInvocationException e) {
				// Here the exception leaves Frame and stops the caller; Unity logs a script
				// exception and goes on with the frame.
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
			}
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
		public int buildIndex;
	}

	public static class SceneManager
	{
		public static Scene GetActiveScene () => Host.active;

		public static void LoadScene (string sceneName) => Host.Load (sceneName);
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = "";
	}
}
