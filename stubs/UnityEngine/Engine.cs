// Stand-in for the Unity engine's player loop and its static services (Time, Input, Cursor,
// Application, Debug, WaitForSeconds, RequireComponent), written from how the game's scripts call
// them; not the real engine. OpenURL and Quit reach no browser and no system: they print.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode { Escape }

	public static class Time
	{
		public static float deltaTime { get { return 1f / Engine.framesPerSecond; } }
		public static float time { get { return (float)Engine.frameCount / Engine.framesPerSecond; } }
	}

	public static class Input
	{
		/// <summary>
		/// The keys pressed in this frame.
		/// </summary>
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode> ();
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKeyDown (KeyCode key)
		{
			return down.Contains (key);
		}
	}

	public static class Cursor
	{
		public static bool visible { get; set; } = true;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>
		/// The level loads at the end of the frame.
		/// </summary>
		public static void LoadLevel (int index)
		{
			Engine.levelToLoad = index;
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("open " + url);
		}

		public static void Quit ()
		{
			Console.WriteLine ("quit");
			Engine.quit = true;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.Error.WriteLine (message);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent (Type type)
		{
			this.type = type;
		}
	}

	/// <summary>
	/// The player loop: the scene's objects, its coroutines and the frames that drive them.
	/// </summary>
	public static class Engine
	{
		public const int framesPerSecond = 60;
		public static readonly List<GameObject> objects = new List<GameObject> ();
		/// <summary>
		/// The layout of each scene in build order, as the player lays it out.
		/// </summary>
		public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action> ();
		public static int frameCount { get; private set; }
		public static bool quit;
		internal static readonly HashSet<Component> destroyed = new HashSet<Component> ();
		internal static int levelToLoad = -1;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int since;
			public float wait;
		}

		static readonly List<Routine> routines = new List<Routine> ();

		/// <summary>
		/// Starts the game afresh at the given scene: game time starts again at zero.
		/// </summary>
		public static void Restart (int level)
		{
			frameCount = 0;
			quit = false;
			levelToLoad = level;
			Load ();
		}

		/// <summary>
		/// One frame: Start of new behaviours, the input, Update, coroutines, tweens, the frame's
		/// Destroys, then a level load asked for in the frame.
		/// </summary>
		public static void Frame (Action input)
		{
			frameCount++;
			foreach (Behaviour behaviour in Behaviours ())
			{
				if (!behaviour.started && Live (behaviour))
				{
					behaviour.started = true;
					Call (behaviour, "Start", null);
				}
			}
			input?.Invoke ();
			foreach (Behaviour behaviour in Behaviours ())
				if (behaviour.started && Live (behaviour))
					Call (behaviour, "Update", null);
			foreach (Routine routine in routines.ToList ())
			{
				bool due = frameCount > routine.since && frameCount - routine.since >= routine.wait * framesPerSecond - 1e-3;
				if (routine.owner.destroyed || due && !Step (routine))
					routines.Remove (routine);
			}
			iTween.Advance ();
			foreach (Component component in destroyed)
			{
				component.gameObject.components.Remove (component);
				if (component is Behaviour behaviour)
				{
					if (behaviour.gameObject.activeInHierarchy)
						Disable (behaviour);
					behaviour.destroyed = true;
				}
			}
			destroyed.Clear ();
			Load ();
		}

		static void Load ()
		{
			if (levelToLoad < 0)
				return;
			foreach (GameObject o in objects.Where (o => o.activeInHierarchy).ToList ())
				Disable (o);
			foreach (GameObject o in objects)
				iTween.Stop (o);
			objects.Clear ();
			routines.Clear ();
			Application.loadedLevel = levelToLoad;
			levelToLoad = -1;
			Console.WriteLine ("level " + Application.loadedLevel);
			if (scenes.TryGetValue (Application.loadedLevel, out Action layout))
				layout ();
		}

		static List<Behaviour> Behaviours ()
		{
			return objects.SelectMany (o => o.components).OfType<Behaviour> ().ToList ();
		}

		static bool Live (Behaviour behaviour)
		{
			return behaviour.enabled && !behaviour.destroyed && behaviour.gameObject.activeInHierarchy;
		}

		internal static void Disable (GameObject o)
		{
			foreach (Behaviour behaviour in o.components.OfType<Behaviour> ().ToList ())
				Disable (behaviour);
		}

		static void Disable (Behaviour behaviour)
		{
			if (behaviour.started && behaviour.enabled)
				Call (behaviour, "OnDisable", null);
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, body = body };
			if (Step (routine))
				routines.Add (routine);
		}

		/// <summary>
		/// Runs the routine to its next yield; false once it has ended.
		/// </summary>
		static bool Step (Routine routine)
		{
			try
			{
				if (!routine.body.MoveNext ())
					return false;
			}
			catch (Exception e)
			{
				Debug.Log (e);
				return false;
			}
			routine.since = frameCount;
			routine.wait = routine.body.Current is WaitForSeconds wait ? wait.seconds : 0;
			return true;
		}

		/// <summary>
		/// Sends a message as the engine does: private and static methods are reached, and an
		/// exception is logged without stopping the game.
		/// </summary>
		internal static void Call (Behaviour behaviour, string methodName, object value)
		{
			if (behaviour.destroyed)
				return;
			MethodInfo method = behaviour.GetType ().GetMethod (methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
			try
			{
				method?.Invoke (method.IsStatic ? null : behaviour, method.GetParameters ().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Debug.Log (e.InnerException);
			}
		}
	}
}
