// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform), written from how the game's scripts call it; not the real engine.
// A child's world position is its parent's plus its local one: rotation and scale are not inherited.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void Destroy (Object obj)
		{
			Engine.destroyed.Add ((Component)obj);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Only an object that is active in its hierarchy is found.
		/// </summary>
		public static GameObject Find (string name)
		{
			return Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}

		public void SetActive (bool value)
		{
			List<GameObject> wasActive = Engine.objects.Where (o => o.activeInHierarchy).ToList ();
			activeSelf = value;
			foreach (GameObject o in wasActive.Where (o => !o.activeInHierarchy))
				Engine.Disable (o);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			return (T)AddComponent (new T ());
		}

		/// <summary>
		/// Attaches a component made elsewhere, as a scene file does; what its [RequireComponent]
		/// names is added first where it is missing.
		/// </summary>
		public Component AddComponent (Component component)
		{
			foreach (RequireComponent required in component.GetType ().GetCustomAttributes (typeof (RequireComponent), true))
				if (!components.Any (required.type.IsInstanceOfType))
					AddComponent ((Component)System.Activator.CreateInstance (required.type));
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// Calls the method on every behaviour of this object, private and static ones too.
		/// </summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (Behaviour behaviour in components.OfType<Behaviour> ().ToList ())
				Engine.Call (behaviour, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
		internal bool started;
		internal bool destroyed;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine (IEnumerator routine)
		{
			Engine.StartCoroutine (this, routine);
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		/// <summary>
		/// In degrees, not wrapped: -1080 is three turns.
		/// </summary>
		public Vector3 localEulerAngles;
		public Transform parent;

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public void Rotate (Vector3 eulers)
		{
			localEulerAngles += eulers;
		}

		public void Translate (Vector3 translation)
		{
			localPosition += translation;
		}
	}
}
