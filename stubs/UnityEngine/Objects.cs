/*
 * Stand-in for the Unity engine's objects and components (Unity is not on this machine): game
 * objects with a name, tag, active flag and components, and the components the game's scripts use.
 * An object that Engine.Reset destroyed compares equal to null, as in the engine.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool m_destroyed;

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.m_destroyed, bNull = b is null || b.m_destroyed;
			return aNull || bNull ? aNull == bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static Object[] FindObjectsOfType(Type type)
		{
			return Engine.s_objects.Where(g => g.activeInHierarchy).SelectMany(g => g.ml_components)
				.Where(type.IsInstanceOfType).ToArray();
		}

		public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> ml_components = new List<Component>();
		private bool m_active = true;

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.s_objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return m_active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) { m_active = value; }

		public T GetComponent<T>() { return ml_components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T>() where T : Component
		{
			T component = Activator.CreateInstance<T>();
			component.gameObject = this;
			ml_components.Add(component);
			return component;
		}

		public static GameObject Find(string name)
		{
			return Engine.s_objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		/// <summary>Calls the method of that name, private too, on each script of the object.</summary>
		public void SendMessage(string methodName, object value)
		{
			bool received = false;
			foreach (MonoBehaviour script in ml_components.OfType<MonoBehaviour>().ToArray())
				received |= Engine.Call(script, methodName, value);
			if (!received)
				Debug.Log("SendMessage " + methodName + " has no receiver on " + name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		public bool CompareTag(string tag) { return gameObject.tag == tag; }
	}

	/// <summary>The position is the parent's position plus the object's own offset.</summary>
	public class Transform : Component
	{
		public Transform parent;
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public class Renderer : Component
	{
		public int sortingOrder;
		public string sortingLayerName = "Default";
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}

	/// <summary>A blank picture with a name.</summary>
	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	/// <summary>Prints each play and stop; isPlaying is true from Play until Stop.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Debug.Log("play " + clip?.name);
		}

		public void Stop()
		{
			isPlaying = false;
			Debug.Log("stop " + clip?.name);
		}
	}

	/// <summary>Orthographic, one screen unit to one world unit, looking along +z.</summary>
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get { return FindObjectsOfType(typeof(Camera)).Cast<Camera>().FirstOrDefault(c => c.CompareTag("MainCamera")); }
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(new Vector3(position.x, position.y, transform.position.z), new Vector3(0, 0, 1));
		}
	}

	public class HideInInspector : Attribute { }
}
