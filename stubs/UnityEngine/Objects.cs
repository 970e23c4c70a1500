// Stands in for the Unity engine, which cannot be had here: the scene's objects, their components
// and the frame loop, with only what these scripts call and rely on. No collision detection,
// rendering or asset loading: the host builds the scenes and reports collisions and clicks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// The object leaves the scene at the end of the frame.
		/// </summary>
		public static void Destroy (Object obj)
		{
			Engine.destroyed.Add(obj as GameObject);
		}

		/// <summary>
		/// Copies a prefab with its children and each component's field values into the scene.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = Copy((GameObject)original, original.name + "(Clone)");
			clone.transform.position = position;
			Engine.scene.Add(clone);
			return clone;
		}

		static GameObject Copy (GameObject original, string name)
		{
			GameObject copy = new GameObject(name);
			copy.tag = original.tag;
			copy.transform.position = original.transform.position;
			copy.transform.localScale = original.transform.localScale;
			foreach (Component component in original.components)
			{
				Component component_copy = (Component)component.MemberwiseClone();
				component_copy.gameObject = copy;
				copy.components.Add(component_copy);
			}
			foreach (Transform child in original.transform.children)
			{
				Copy(child.gameObject, child.gameObject.name).transform.SetParent(copy.transform);
			}
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		public List<Component> components = new List<Component>();

		/// <summary>
		/// A new object is not in the scene until the host adds it to Engine.scene or a parent there.
		/// </summary>
		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SendMessage (string methodName, object value = null)
		{
			foreach (Component component in components.ToList())
			{
				Engine.Call(component, methodName, value);
			}
		}

		public static GameObject Find (string name)
		{
			return Engine.All().FirstOrDefault(o => o.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.All().Where(o => o.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public Rigidbody2D rigidbody2D
		{
			get { return GetComponent<Rigidbody2D>(); }
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Transform parent;
		public List<Transform> children = new List<Transform>();

		public void SetParent (Transform new_parent)
		{
			parent = new_parent;
			new_parent.children.Add(this);
		}

		public Transform FindChild (string name)
		{
			return children.FirstOrDefault(child => child.gameObject.name == name);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
	}

	public class Collider2D : Component
	{
	}

	public class Collision2D
	{
		public GameObject gameObject;

		public Collision2D (GameObject other)
		{
			gameObject = other;
		}
	}

	/// <summary>
	/// An orthographic camera: size 5 and aspect 2 at (0, 0, -10) see x -10..10, y -5..5.
	/// </summary>
	public class Camera : Component
	{
		public float orthographicSize = 5f;
		public float aspect = 2f;

		public static Camera main
		{
			get { return Engine.All().Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		public Vector3 ViewportToWorldPoint (Vector3 point)
		{
			Vector3 at = transform.position;
			return new Vector3(at.x + (point.x * 2f - 1f) * orthographicSize * aspect, at.y + (point.y * 2f - 1f) * orthographicSize, at.z + point.z);
		}
	}

	/// <summary>
	/// The host's side of the engine: the loaded scene, the scene builder and the frame loop.
	/// </summary>
	public static class Engine
	{
		public static List<GameObject> scene = new List<GameObject>();
		public static Action<string> load_scene;
		public static HashSet<KeyCode> keys_down = new HashSet<KeyCode>();
		internal static HashSet<GameObject> destroyed = new HashSet<GameObject>();
		internal static string level_to_load;

		/// <summary>
		/// The scene's objects, children included.
		/// </summary>
		public static IEnumerable<GameObject> All ()
		{
			return scene.ToList().SelectMany(Tree);
		}

		static IEnumerable<GameObject> Tree (GameObject o)
		{
			return new[] { o }.Concat(o.transform.children.SelectMany(child => Tree(child.gameObject)));
		}

		public static void Load (string name)
		{
			scene.Clear();
			load_scene(name);
		}

		/// <summary>
		/// Start for new scripts, then the physics step (FixedUpdate, bodies moved, the events the
		/// host reports), then Update; destroys, keys and a level load take effect at the end.
		/// </summary>
		public static void Frame (Action events = null)
		{
			List<MonoBehaviour> scripts = All().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour script in scripts.Where(s => !s.started).ToList())
			{
				script.started = true;
				Call(script, "Start");
			}
			scripts.ForEach(script => Call(script, "FixedUpdate"));
			float step = Time.fixedDeltaTime * Time.timeScale;
			foreach (Rigidbody2D body in All().Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b != null))
			{
				Vector3 p = body.transform.position;
				body.transform.position = new Vector3(p.x + body.velocity.x * step, p.y + body.velocity.y * step, p.z);
			}
			events?.Invoke();
			scripts.ForEach(script => Call(script, "Update"));
			foreach (GameObject o in destroyed.Where(o => o != null))
			{
				scene.Remove(o);
				o.transform.parent?.children.Remove(o.transform);
			}
			destroyed.Clear();
			keys_down.Clear();
			if (level_to_load != null)
			{
				string name = level_to_load;
				level_to_load = null;
				Load(name);
			}
		}

		/// <summary>
		/// Calls a method by name, private ones included; as in Unity, a script's exception is
		/// logged and the frame goes on.
		/// </summary>
		internal static void Call (Component component, string method, object value = null)
		{
			MethodInfo m = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				m?.Invoke(component, m.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException);
			}
		}
	}
}
