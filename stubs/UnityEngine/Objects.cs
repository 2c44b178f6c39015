// Stand-in for the Unity engine: objects, components and the scripts' base class.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		internal virtual bool Gone => destroyed;

		/// <summary>A destroyed object equals null and is false as a bool, as in Unity.</summary>
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.Gone, bNull = b is null || b.Gone;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) => !(a == b);

		public static implicit operator bool(Object o) => o != null;

		public override bool Equals(object other) => other is Object o && this == o;

		public override int GetHashCode() => base.GetHashCode();

		public static GameObject Instantiate(GameObject original) => Host.Clone(original, null, null);

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) => Host.Clone(original, position, rotation);

		/// <summary>The object goes at the end of the frame, or t seconds of game time from now.</summary>
		public static void Destroy(GameObject obj, float t = 0f) => Host.Destroy(obj, t);
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal Transform t;
		internal bool inScene;
		internal long order;

		/// <summary>
		/// Any string is taken as a tag here, and an unknown one just finds nothing, while Unity
		/// throws for a tag missing from its tag list.
		/// </summary>
		public string tag = "Untagged";

		public Transform transform => t;

		/// <summary>A new object enters the scene at once.</summary>
		public GameObject(string name) : this(name, null)
		{
			Host.Enter(this);
		}

		internal GameObject(string name, Transform transform)
		{
			this.name = name;
			if (transform == null) {
				transform = new Transform();
				Attach(transform);
			}
			t = transform;
		}

		internal void Attach(Component c)
		{
			c.go = this;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Attach(c);
			// Only Awake is sent. Unity also sends OnEnable to a script added to an active object,
			// which this stub never does.
			if (inScene && c is MonoBehaviour b)
				Host.Call(b, "Awake");
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T found)
					return found;
			return null;
		}

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour b)
					received |= Host.Call(b, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.Log("SendMessage " + methodName + " has no receiver on " + name);
		}

		public static GameObject FindWithTag(string tag) => Host.FindWithTag(tag);

		public static GameObject FindGameObjectWithTag(string tag) => Host.FindWithTag(tag);
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject => go;

		public Transform transform => go.t;

		public string tag { get => go.tag; set => go.tag = value; }

		public override string name { get => go.name; set => go.name = value; }

		internal override bool Gone => destroyed || go == null || go.destroyed;

		public T GetComponent<T>() where T : Component => go.GetComponent<T>();

		/// <summary>The copy made for Instantiate; references are pointed at the copy's parts afterwards.</summary>
		internal virtual Component Copy() => (Component)MemberwiseClone();
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field: turning it off makes the host's loops skip the script but sends no
		/// OnDisable, unlike Unity's property, which does.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal override Component Copy()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Copy();
			copy.started = false;
			return copy;
		}

		public Coroutine StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);

		public void Invoke(string methodName, float time) => Host.AddTimer(this, methodName, time, 0f);

		public void InvokeRepeating(string methodName, float time, float repeatRate) => Host.AddTimer(this, methodName, time, repeatRate);

		public void CancelInvoke(string methodName) => Host.CancelTimers(this, methodName);

		public static void print(object message) => Debug.Log(message);
	}

	/// <summary>
	/// Position and rotation are kept relative to the parent; the world values follow it. Scale does
	/// not move children.
	/// </summary>
	public class Transform : Component
	{
		internal Transform parentT;
		internal List<Transform> children = new List<Transform>();
		internal Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;

		public Vector3 localScale = Vector3.one;

		public Vector3 position
		{
			get => parentT == null ? localPosition : parentT.position + parentT.rotation * localPosition;
			set => localPosition = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * (value - parentT.position);
		}

		public Quaternion rotation
		{
			get => parentT == null ? localRotation : parentT.rotation * localRotation;
			set => localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value;
		}

		/// <summary>Setting the parent keeps the world position and rotation.</summary>
		public Transform parent
		{
			get => parentT;
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parentT?.children.Remove(this);
				parentT = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo)
		{
			Quaternion q = Quaternion.Euler(xAngle, yAngle, zAngle);
			rotation = relativeTo == Space.World ? q * rotation : rotation * q;
		}
	}

	public enum Space { World, Self }

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class Coroutine
	{
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
