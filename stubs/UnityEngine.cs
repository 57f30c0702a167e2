// A plain stand-in for the Unity engine: only the members that src/, the start and the tests call.
// No physics: a body's moves set its transform at once.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public enum KeyCode { E }

	public static class Input {
		// The host holds a key here for one step.
		public static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		public static bool GetKeyDown (KeyCode key) { return keysDown.Contains(key); }
	}

	public static class Time {
		/// <summary>
		/// Both stay zero until the host sets them, unlike Unity, where fixedDeltaTime defaults to
		/// 0.02.
		/// </summary>
		public static float deltaTime, fixedDeltaTime;
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		// Degrees about Z, then X, then Y.
		public static Quaternion Euler (Vector3 euler) {
			return Axis(0, 1, 0, euler.y) * Axis(1, 0, 0, euler.x) * Axis(0, 0, 1, euler.z);
		}
		static Quaternion Axis (float x, float y, float z, float degrees) {
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(x * s, y * s, z * s, (float)Math.Cos(half));
		}
		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
	}

	[Flags]
	public enum RigidbodyConstraints { FreezePositionY = 1, FreezePositionZ = 2, FreezeRotation = 4 }

	public struct JointMotor {
		public float force, targetVelocity;
	}

	public class Transform {
		public Vector3 position;
		public Quaternion rotation = new Quaternion(0, 0, 0, 1);
	}

	public class GameObject {
		public Transform transform = new Transform();
		private List<Component> components = new List<Component>();

		/// <summary>
		/// No Awake or OnEnable is called here, unlike Unity, which calls Awake when a component is
		/// added to an active object.
		/// </summary>
		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		public T GetComponent<T> () where T : Component {
			foreach (Component component in components) {
				if (component is T found) return found;
			}
			return null;
		}
		// Calls the named method, private or not, on each component that has it.
		public void SendMessage (string methodName) {
			// A method name that no component has does nothing here, unlike Unity's default
			// SendMessage, which logs an error when there is no receiver.
			foreach (Component component in components) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null) method.Invoke(component, null);
			}
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component {}

	public class HingeJoint : Component {
		public bool useMotor;
		public JointMotor motor;
	}

	public class Rigidbody : Component {
		public bool isKinematic;
		public RigidbodyConstraints constraints;
		public Quaternion rotation { get { return transform.rotation; } }
		public void MovePosition (Vector3 position) { transform.position = position; }
		public void MoveRotation (Quaternion rotation) { transform.rotation = rotation; }
	}
}
