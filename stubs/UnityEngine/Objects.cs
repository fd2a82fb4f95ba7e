// Stand-in for the Unity engine (not the engine): its object tree and scripts' base classes, only the
// members the game and the example call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity's objects, with differences: == is not overridden, so a destroyed object does
	/// not equal null, and Instantiate and Destroy cast to GameObject, so passing a component
	/// throws, where Unity accepts it.
	/// </summary>
	public class Object
	{
		public virtual string name { get; set; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = ((GameObject)original).Clone();
			clone.name = original.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Application.Wake(clone);
			return clone;
		}

		public static void Destroy(Object obj) { Destroy(obj, 0); }

		public static void Destroy(Object obj, float t) { Application.destroys.Add(((GameObject)obj, Time.time + t)); }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Application.objects.Add(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>Host side: what the inspector does when a component is added to an object.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		/// <summary>
		/// Includes inactive children, unlike Unity's overload without arguments, which skips them.
		/// </summary>
		public T[] GetComponentsInChildren<T>() where T : Component
		{
			return components.OfType<T>().Concat(transform.children.SelectMany(t => t.gameObject.GetComponentsInChildren<T>())).ToArray();
		}

		public static GameObject Find(string name) { return Application.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy); }

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			activeSelf = value;
			// Unlike Unity, deactivation calls no OnDisable; it only stops coroutines of objects
			// no longer live.
			if (value) Application.Wake(this);
			else Application.StopDeadRoutines();
		}

		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			if (!Application.Send(this, methodName, value == null ? new object[0] : new[] { value }) && options == SendMessageOptions.RequireReceiver)
				System.Console.Error.WriteLine("SendMessage " + methodName + " has no receiver!");
		}

		internal GameObject Clone()
		{
			GameObject clone = new GameObject(name) { tag = tag, activeSelf = activeSelf };
			// Fields are copied as they are, so references into the original keep pointing at it,
			// where Unity remaps them to the clone.
			foreach (Component c in components.Skip(1)) clone.components.Add(c.CloneTo(clone));
			foreach (Transform child in transform.children)
			{
				Transform t = child.gameObject.Clone().transform;
				t.SetParent(clone.transform);
				t.localPosition = child.localPosition;
				t.localRotation = child.localRotation;
			}
			return clone;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool awake, started;

		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Animation animation => GetComponent<Animation>();
		public ParticleSystem particleSystem => GetComponent<ParticleSystem>();

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		public T[] GetComponentsInChildren<T>() where T : Component { return gameObject.GetComponentsInChildren<T>(); }

		internal Component CloneTo(GameObject owner)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			c.awake = c.started = false;
			return c;
		}
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(string methodName) { StartCoroutine((IEnumerator)Application.Call(this, methodName)); }

		public void StartCoroutine(IEnumerator routine)
		{
			Application.Routine r = new Application.Routine { owner = this, it = routine };
			Application.routines.Add(r);
			Application.Advance(r);
		}
	}

	public class Transform : Component
	{
		internal Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent { get => parentTransform; set => SetParent(value); }

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? Valid(value) : Quaternion.Inverse(parent.rotation) * Valid(value);
		}

		public Vector3 eulerAngles { set => rotation = Quaternion.Euler(value); }
		public Vector3 localEulerAngles { set => localRotation = Quaternion.Euler(value); }

		/// <summary>Keeps the world position and rotation, as Unity does.</summary>
		public void SetParent(Transform newParent)
		{
			Vector3 p = position;
			Quaternion r = rotation;
			parentTransform?.children.Remove(this);
			parentTransform = newParent;
			newParent?.children.Add(this);
			position = p;
			rotation = r;
		}

		public Transform GetChild(int index) { return children[index]; }

		public void Translate(Vector3 translation) { position += rotation * translation; }

		public void Translate(Vector3 translation, Space relativeTo) { Translate(translation); }

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		// A zero quaternion, as new Quaternion() makes, turns nothing.
		static Quaternion Valid(Quaternion q) { return q.x == 0 && q.y == 0 && q.z == 0 && q.w == 0 ? Quaternion.identity : q; }
	}
}
