// Stand-in for the engine's object model (UnityEngine), written from the callers in src/ and
// ../shared/engine.md; not the engine's own code. Objects, components, messages and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	/// <summary>
	/// Equality is plain reference equality here, so a destroyed object never compares equal to
	/// null; UnityEngine.Object's == reports a destroyed object as null.
	/// </summary>
	public class Object
	{
		public virtual string name { get; set; } = "";

		public static void Destroy(Object obj) { Engine.destroys.Add(obj); }

		public static Object FindObjectOfType(Type type)
		{
			return Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent(type)).FirstOrDefault(c => c != null);
		}

		public override string ToString() { return name; }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		internal IEnumerable<GameObject> WithChildren()
		{
			return Engine.objects.Where(o => o.IsUnder(this));
		}

		bool IsUnder(GameObject top)
		{
			return this == top || (transform.parent != null && transform.parent.gameObject.IsUnder(top));
		}

		/// <summary>
		/// Deactivating stops coroutines and reactivating wakes components, but no OnEnable or
		/// OnDisable is ever called here, unlike Unity, which sends them on activation changes.
		/// </summary>
		public void SetActive(bool value)
		{
			active = value;
			foreach (GameObject o in WithChildren().ToList())
			{
				if (!value) Engine.StopRoutines(o);
				else if (o.activeInHierarchy) foreach (MonoBehaviour m in o.components.OfType<MonoBehaviour>().ToList()) m.Wake();
			}
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.type) == null) AddComponent(r.type);
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			// As the serializer does: public strings and arrays are never null.
			foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (f.FieldType == typeof(string) && f.GetValue(c) == null) f.SetValue(c, "");
				if (f.FieldType.IsArray && f.GetValue(c) == null) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
			}
			if (c is MonoBehaviour m && activeInHierarchy) m.Wake();
			return c;
		}

		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }

		public static GameObject Find(string name) { return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy); }

		public void SendMessage(string methodName) { Send(methodName, null, false, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { Send(methodName, value, true, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { Send(methodName, null, false, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { Send(methodName, value, true, options); }

		void Send(string methodName, object value, bool hasValue, SendMessageOptions options)
		{
			bool received = activeInHierarchy && Engine.Broadcast(this, methodName, value, hasValue);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Engine.Print("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
		public void SendMessage(string methodName, SendMessageOptions options) { gameObject.SendMessage(methodName, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { gameObject.SendMessage(methodName, value, options); }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		public Vector3 localPosition;
		public Quaternion rotation;

		/// <summary>
		/// Parenting only adds the parent's position; rotation and scale are ignored, while Unity
		/// applies the parent's rotation and scale too.
		/// </summary>
		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set { Vector3 world = position; parentTransform = value; position = world; }
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator body;
		internal double resumeAt;
		internal int steppedFrame;
		internal bool dead;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal void Wake()
		{
			if (awoken) return;
			awoken = true;
			Engine.Call(this, "Awake", null, false);
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = this, body = routine };
			if (Engine.Step(c)) Engine.routines.Add(c);
			return c;
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine c in Engine.routines.Where(c => c.owner == this)) c.dead = true;
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
