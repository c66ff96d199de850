// Stand-in for the Unity engine's scene (Unity is not rebuilt here): game objects, their components
// and transforms, with only the calls that the game's scripts and the host (example/) make.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		// False for null or destroyed objects, as in Unity.
		public static implicit operator bool (Object exists) {
			return exists != null && !exists.destroyed;
		}

		// A copy of a game object: each component with its field values, active, at that place.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject source = (GameObject)original, copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			foreach (Component component in source.components.Skip(1)) {
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy (Object obj) {
			GameObject gone = (GameObject)obj;
			foreach (Transform child in gone.transform.children.ToArray())
				Destroy(child.gameObject);
			gone.transform.parent = null;
			gone.destroyed = true;
			gone.components.ForEach(component => component.destroyed = true);
			GameObject.scene.Remove(gone);
		}

		public static void DontDestroyOnLoad (Object target) {
			((GameObject)target).kept = true;
		}

		public static Object FindObjectOfType (Type type) {
			return FindObjectsOfType(type).FirstOrDefault();
		}

		public static Object[] FindObjectsOfType (Type type) {
			return GameObject.scene.Where(go => go.activeInHierarchy).SelectMany(go => go.components).Where(type.IsInstanceOfType).ToArray();
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			active = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return GetComponent(typeof(T)) as T;
		}

		public Component GetComponent (Type type) {
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public Component GetComponentInChildren (Type type) {
			return GetComponent(type) ?? transform.children.Select(child => child.gameObject.GetComponentInChildren(type)).FirstOrDefault(found => found != null);
		}

		// An active object by name; a name with '/' is a path from a root object, as "UI/Gameover".
		public static GameObject Find (string name) {
			string[] path = name.Split('/');
			return scene.FirstOrDefault(go => go.activeInHierarchy && go.IsAt(path, path.Length - 1));
		}

		bool IsAt (string[] path, int index) {
			if (name != path[index])
				return false;
			if (index == 0)
				return path.Length == 1 || transform.parent == null;
			return transform.parent != null && transform.parent.gameObject.IsAt(path, index - 1);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return FindGameObjectsWithTag(tag).FirstOrDefault();
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return scene.Where(go => go.activeInHierarchy && go.tag == tag).ToArray();
		}

		// Calls the method of that name, public or not, on each script of this object, as Unity
		// calls Start, Update or a button's method; what a script throws is printed, and play goes on.
		public void SendMessage (string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			bool received = false;
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray()) {
				MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				if (method == null)
					continue;
				received = true;
				try {
					method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
				} catch (TargetInvocationException e) {
					Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent (Type type) {
			return gameObject.GetComponent(type);
		}
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
	}

	public class Transform : Component, IEnumerable {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
		}

		// Degrees about its own axes.
		public void Rotate (float xAngle, float yAngle, float zAngle) {
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		// Turns +Z toward the target, with the world's up; a null target is ignored.
		public void LookAt (Transform target) {
			if (!target)
				return;
			System.Numerics.Vector3 forward = System.Numerics.Vector3.Normalize(target.position - position);
			if (!float.IsNaN(forward.X))
				rotation = Quaternion.Euler(MathF.Asin(-forward.Y) * Mathf.Rad2Deg, MathF.Atan2(forward.X, forward.Z) * Mathf.Rad2Deg, 0);
		}

		// The direct children.
		public IEnumerator GetEnumerator () {
			return children.ToList().GetEnumerator();
		}
	}

	public class Collider : Component {
	}

	public class WheelCollider : Collider {
		public WheelHit groundHit;	// the ground contact, set by the host's physics

		public bool GetGroundHit (out WheelHit hit) {
			hit = groundHit;
			return true;
		}
	}

	public struct WheelHit {
		public Vector3 point;
		public Vector3 normal;
		public float sidewaysSlip;
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
	}
}
