// Stand-in for the Unity engine's objects: the members that the game's scripts call, and those that
// the player (example/) needs to build scenes and run frames. Nothing is drawn and nothing collides:
// the player says which collider entered which trigger.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		// As in Unity, a destroyed object compares equal to null and converts to false.
		public static bool operator ==(Object a, Object b)
		{
			bool aGone = a is null || a.destroyed;
			bool bGone = b is null || b.destroyed;
			return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object exists)
		{
			return exists != null;
		}

		// Takes effect at once, where Unity waits for the end of the frame.
		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			if(obj is GameObject gameObject)
			{
				GameObject.all.Remove(gameObject);
				foreach(var component in gameObject.components)
				{
					component.destroyed = true;
				}
			}
		}

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var copy = new GameObject(original.name + "(Clone)");
			copy.tag = original.tag;
			copy.SetActive(original.activeSelf);
			foreach(var component in original.components.Where(c => !(c is Transform)))
			{
				var copied = (Component)component.MemberwiseClone();
				copied.gameObject = copy;
				copy.components.Add(copied);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}
	}

	public class GameObject : Object
	{
		// Every object of the loaded scenes, active or not, in the order they were made.
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		public string tag = "Untagged";

		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			all.Add(this);
		}

		public Transform transform
		{
			get { return GetComponent<Transform>(); }
		}

		public static GameObject Find(string name)
		{
			return all.Find(g => g.activeSelf && g.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return all.Find(g => g.activeSelf && g.tag == tag);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		// The enabled scripts of this object, for the player's frames and messages.
		internal MonoBehaviour[] scripts
		{
			get { return components.OfType<MonoBehaviour>().Where(s => s.enabled).ToArray(); }
		}

		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach(var script in scripts)
			{
				received |= script.Receive(methodName, value);
			}
			if(!received)
			{
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message)
		{
			Debug.Log(message);
		}

		// Calls the script's own method of that name, private or not, as Unity does; an exception
		// is logged and play goes on. Returns false when the script has no such method.
		internal bool Receive(string methodName, object value = null)
		{
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(method == null)
			{
				return false;
			}
			try
			{
				method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch(TargetInvocationException e)
			{
				Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
			return true;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;

		// Nothing in the game turns, so the car's own axes are the world's.
		public void Translate(Vector3 translation)
		{
			position += translation;
		}
	}

	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;

		// There is no sound device: playing prints what would be heard.
		public void Play()
		{
			Debug.Log(name + " plays " + (clip ? clip.name : "nothing"));
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds)
		{
		}
	}
}
