// Stand-in for UnityEngine, the game engine (not served by NuGet): its objects, components and
// transforms, with no renderer. Only what the game's scripts and the host example call.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>
		/// Only GameObjects are accepted: a Component fails the cast here, where Unity copies its
		/// object and returns the copy's component.
		/// </summary>
		public static Object Instantiate(Object original) {
			return Engine.Clone((GameObject)original, null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject copy = Engine.Clone((GameObject)original, null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy(Object obj) {
			Destroy(obj, 0);
		}

		/// <summary>
		/// Because of the cast, passing a Component throws here, where Unity removes just that
		/// component from its object.
		/// </summary>
		public static void Destroy(Object obj, float t) {
			Engine.doomed.Add(new KeyValuePair<GameObject, float>((GameObject)obj, Time.time + t));
		}

		public static void DontDestroyOnLoad(Object target) {
			((GameObject)target).keep = true;
		}

		public static implicit operator bool(Object o) {
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		public static bool operator ==(Object a, Object b) {
			if (!a || !b)
				return !a && !b;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals(object other) {
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, keep;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get; private set; }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public bool activeSelf { get { return active; } }
		internal bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value) {
			active = value;
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type) {
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		public static GameObject Find(string name) {
			return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			// A tag that is not defined gives null here, unlike Unity, which throws.
			return Engine.objects.Find(o => o.tag == tag && o.activeInHierarchy);
		}

		public void SendMessage(string methodName) {
			// A method that no script has is silently skipped, where Unity's SendMessage logs an
			// error for a missing receiver by default.
			Engine.Send(this, methodName);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		internal void CopyTo(GameObject owner) {
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			owner.components.Add(copy);
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public static void print(object message) {
			Debug.Log(message);
		}
	}

	public class Transform : Component {
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		// Set before the local values: a new parent does not keep the world position.
		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public Vector3 position {
			// Parent scale is left out here, where Unity's world position also scales a child's
			// offset by its parents' scale.
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 forward {
			get { return rotation * new Vector3(0, 0, 1); }
			set { rotation = Quaternion.LookRotation(value); }
		}

		public Vector3 up { get { return rotation * new Vector3(0, 1, 0); } }

		public void Translate(float x, float y, float z) {
			position += rotation * new Vector3(x, y, z);
		}

		public void Rotate(float x, float y, float z) {
			localRotation = localRotation * Quaternion.Euler(x, y, z);
		}

		public void LookAt(Vector3 worldPosition) {
			rotation = Quaternion.LookRotation(worldPosition - position);
		}

		public Vector3 InverseTransformPoint(Vector3 point) {
			return Quaternion.Inverse(rotation) * (point - position);
		}

		public Transform FindChild(string name) {
			return children.Find(c => c.name == name);
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
	}

	// A sphere: the only shape that the stand-in's physics knows.
	public class Collider : Component {
		public float radius = 0.5f;
		public bool isTrigger;
	}

	public class Collision {
	}

	// There is no animation controller asset: the host sets the state, and the bools are kept.
	public class Animator : Component {
		public string state = "";
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) {
			return new AnimatorStateInfo(state);
		}

		public void SetBool(string name, bool value) {
			bools[name] = value;
		}
	}

	public struct AnimatorStateInfo {
		readonly string stateName;

		public AnimatorStateInfo(string stateName) {
			this.stateName = stateName;
		}

		public bool IsName(string name) {
			return name == stateName;
		}
	}
}
