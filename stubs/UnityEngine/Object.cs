// Stand-in for the Unity engine (not the engine itself): the objects, components and maths that
// the game's scripts call, each doing the real work.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>
		/// Makes an empty object carrying only the name with "(Clone)", the tag, the position and
		/// the rotation; unlike Unity, which copies every component and child of the original, no
		/// component is copied.
		/// </summary>
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			GameObject o = new GameObject (original.name + "(Clone)");
			o.tag = original.tag;
			o.transform.position = position;
			o.transform.rotation = rotation;
			Engine.objects.Add (o);
			return o;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
		}
		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}
		public T[] GetComponents<T> () where T : Component {
			return components.OfType<T> ().ToArray ();
		}
		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof (T));
		}
		public Component AddComponent (Type type) {
			Component c = (Component)Activator.CreateInstance (type);
			// A component's name is copied once when it is added and does not follow a later
			// rename of its object, unlike Unity, where a component's name is always its
			// GameObject's.
			c.name = name;
			c.gameObject = this;
			components.Add (c);
			return c;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		// Degrees from 0 to 360 in the order of Quaternion.Euler.
		public Vector3 eulerAngles {
			get {
				Quaternion q = rotation;
				return new Vector3 (Degrees (Math.Asin (Math.Clamp (2 * (q.w * q.x - q.y * q.z), -1, 1))),
					Degrees (Math.Atan2 (2 * (q.x * q.z + q.w * q.y), 1 - 2 * (q.x * q.x + q.y * q.y))),
					Degrees (Math.Atan2 (2 * (q.x * q.y + q.w * q.z), 1 - 2 * (q.x * q.x + q.z * q.z))));
			}
		}
		static float Degrees (double radians) {
			return (float)((radians * 180 / Math.PI + 360) % 360);
		}

		public void Translate (float x, float y, float z) {
			position = position + rotation * new Vector3 (x, y, z);
		}
		public void Rotate (float x, float y, float z) {
			rotation = rotation * Quaternion.Euler (x, y, z);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
	}

	public class Light : Behaviour {
		public float intensity;
	}

	public class Collider : Component {
		public bool isTrigger;
	}

	public class Animator : Behaviour {
		Dictionary<string, float> parameters = new Dictionary<string, float> ();

		public void SetFloat (string name, float value) {
			parameters[name] = value;
		}
	}

	public class TextMesh : Component {
		public string text;
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}
		public override string ToString () {
			return FormattableString.Invariant ($"({x:F2}, {y:F2}, {z:F2})");
		}
	}

	public struct Quaternion {
		public float x, y, z, w;
		public static readonly Quaternion identity = new Quaternion (0, 0, 0, 1);

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
		// Unity's order: z first, then x, then y.
		public static Quaternion Euler (float x, float y, float z) {
			return Axis (0, 1, 0, y) * Axis (1, 0, 0, x) * Axis (0, 0, 1, z);
		}
		static Quaternion Axis (float ax, float ay, float az, float degrees) {
			double h = degrees * Math.PI / 360;
			float s = (float)Math.Sin (h);
			return new Quaternion (ax * s, ay * s, az * s, (float)Math.Cos (h));
		}
		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
		public static Vector3 operator * (Quaternion q, Vector3 v) {
			Quaternion r = q * new Quaternion (v.x, v.y, v.z, 0) * new Quaternion (-q.x, -q.y, -q.z, q.w);
			return new Vector3 (r.x, r.y, r.z);
		}
	}
}
