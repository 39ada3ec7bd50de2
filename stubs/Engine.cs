// Stand-in for the engine's player loop and the host's side of it (../shared/engine.md); not the
// engine's own code. The host registers scenes, runs frames and gives the input: clicks, slider
// values, axes, keys and contacts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static readonly List<string> layers = new List<string> { "Default" };
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<string> log = new List<string>();
		public static List<GUIControl> screen = new List<GUIControl>();
		public static bool quit;
		public static int levelsLoaded;

		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		internal static readonly List<Object> destroys = new List<Object>();
		static readonly List<Collider2D[]> contacts = new List<Collider2D[]>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static string pendingLevel;
		static double time;
		static int frame;

		public static void Print(string line)
		{
			log.Add(line);
			Console.WriteLine(line);
		}

		// A new run: no objects, no saved data, no input.
		public static void Reset()
		{
			objects.Clear(); routines.Clear(); destroys.Clear(); contacts.Clear(); log.Clear();
			PlayerPrefs.DeleteAll(); Input.axes.Clear(); Input.keys.Clear();
			screen = new List<GUIControl>();
			Time.timeScale = 1; AudioListener.volume = 1;
			quit = false; pendingLevel = null; GUI.click = null; GUI.slide = null;
		}

		public static void Click(string text) { GUI.click = text; }
		public static void Slide(float value) { GUI.slide = value; }
		public static void SetAxis(string axisName, float value) { Input.axes[axisName] = value; }
		public static void PressKey(KeyCode key) { Input.keys.Add(key); }

		// A collider pair where either is a trigger gets OnTriggerEnter2D; any other pair collides
		// and stays in contact until parted.
		public static void Touch(GameObject a, GameObject b)
		{
			if (!a.activeInHierarchy || !b.activeInHierarchy) return;
			StartNew();
			foreach (Collider2D ca in a.components.OfType<Collider2D>().Where(c => c.enabled).ToList())
				foreach (Collider2D cb in b.components.OfType<Collider2D>().Where(c => c.enabled).ToList())
				{
					if (ca.isTrigger || cb.isTrigger)
					{
						Broadcast(a, "OnTriggerEnter2D", cb, true);
						Broadcast(b, "OnTriggerEnter2D", ca, true);
						continue;
					}
					contacts.Add(new[] { ca, cb });
					Broadcast(a, "OnCollisionEnter2D", new Collision2D(b), true);
					Broadcast(b, "OnCollisionEnter2D", new Collision2D(a), true);
				}
		}

		public static void Part(GameObject a, GameObject b)
		{
			int parted = contacts.RemoveAll(c => (c[0].gameObject == a && c[1].gameObject == b) || (c[0].gameObject == b && c[1].gameObject == a));
			if (parted == 0) return;
			Broadcast(a, "OnCollisionExit2D", new Collision2D(b), true);
			Broadcast(b, "OnCollisionExit2D", new Collision2D(a), true);
		}

		public static void Frame(float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			StartNew();
			// In this stub FixedUpdate runs exactly once per frame, with that frame's time; Unity
			// runs it on its own fixed timestep, zero or more times per frame.
			Each("FixedUpdate");
			foreach (Collider2D[] c in contacts.ToList())
			{
				if (!Solid(c[0]) || !Solid(c[1])) { contacts.Remove(c); continue; }
				Broadcast(c[0].gameObject, "OnCollisionStay2D", new Collision2D(c[1].gameObject), true);
				Broadcast(c[1].gameObject, "OnCollisionStay2D", new Collision2D(c[0].gameObject), true);
			}
			Each("Update");
			foreach (Coroutine c in routines.ToList())
				if (!c.dead && c.steppedFrame < frame && time + 1e-4 >= c.resumeAt && !Step(c)) c.dead = true;
			routines.RemoveAll(c => c.dead);
			// Dynamic bodies move only by their velocity here, with no gravity and no collision
			// response, unlike Unity's 2D physics.
			foreach (GameObject o in objects.Where(o => o.activeInHierarchy && o.rigidbody2D != null && !o.rigidbody2D.isKinematic))
				o.transform.position = o.transform.position + (Vector3)(o.rigidbody2D.velocity * Time.deltaTime);
			GUI.drawn = new List<GUIControl>();
			GUI.color = new Color(1, 1, 1, 1);
			Each("OnGUI");
			screen = GUI.drawn;
			GUI.click = null;
			GUI.slide = null;
			// Only GameObjects are removed here, and with no OnDestroy call; a Destroy on a
			// component does nothing in this stub, while Unity removes the component.
			foreach (GameObject g in destroys.OfType<GameObject>().ToList())
				foreach (GameObject o in g.WithChildren().ToList()) { o.active = false; StopRoutines(o); objects.Remove(o); }
			destroys.Clear();
			Input.keys.Clear();
			if (pendingLevel != null) Load(pendingLevel);
		}

		// Start runs once, before the behaviour's first update or contact.
		static void StartNew()
		{
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.started && Runs(b)))
			{
				b.started = true;
				Call(b, "Start", null, false);
			}
		}

		static void Load(string name)
		{
			// Objects of the old scene are dropped without any OnDisable or OnDestroy call, unlike
			// Unity, which calls both when a scene unloads.
			foreach (GameObject o in objects) o.active = false;
			objects.Clear(); routines.Clear(); contacts.Clear();
			pendingLevel = null;
			levelsLoaded++;
			Application.loadedLevelName = name;
			Time.timeSinceLevelLoad = 0;
			scenes[name]();
		}

		static bool Solid(Collider2D c) { return c.enabled && !c.isTrigger && c.gameObject.activeInHierarchy; }
		static bool Runs(MonoBehaviour b) { return b.enabled && b.gameObject.activeInHierarchy && objects.Contains(b.gameObject); }
		static List<MonoBehaviour> Behaviours() { return objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList(); }

		static void Each(string methodName)
		{
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && Runs(b)) Call(b, methodName, null, false);
		}

		internal static void StopRoutines(GameObject o)
		{
			foreach (Coroutine c in routines.Where(c => c.owner.gameObject == o)) c.dead = true;
		}

		// Every behaviour of the object, disabled ones too, that has the method.
		internal static bool Broadcast(GameObject o, string methodName, object value, bool hasValue)
		{
			bool received = false;
			foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToList())
				received |= Call(b, methodName, value, hasValue);
			return received;
		}

		// Calls the method of that name at any access level, with 0 or 1 parameter; one that
		// returns IEnumerator runs as a coroutine. False when there is no such method.
		internal static bool Call(MonoBehaviour b, string methodName, object value, bool hasValue)
		{
			if (!methods.TryGetValue((b.GetType(), methodName), out MethodInfo method))
			{
				for (Type t = b.GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= 1);
				methods[(b.GetType(), methodName)] = method;
			}
			if (method == null) return false;
			ParameterInfo[] parameters = method.GetParameters();
			object[] args = null;
			if (parameters.Length == 1)
			{
				Type type = parameters[0].ParameterType;
				args = new[] { hasValue ? value : (type.IsValueType ? Activator.CreateInstance(type) : null) };
			}
			try
			{
				if (method.Invoke(b, args) is IEnumerator routine) b.StartCoroutine(routine);
			}
			catch (TargetInvocationException e) { Report(e.InnerException); }
			return true;
		}

		internal static bool Step(Coroutine c)
		{
			c.steppedFrame = frame;
			try
			{
				if (!c.body.MoveNext()) return false;
			}
			catch (Exception e) { Report(e); return false; }
			c.resumeAt = time + (c.body.Current is WaitForSeconds wait ? wait.seconds : 0);
			return true;
		}

		static void Report(Exception e)
		{
			Print("Exception: " + e.GetType().Name + ": " + e.Message + " at " + e.StackTrace?.Split('\n')[0].Trim());
		}
	}
}
