// Stand-in for the Unity engine's built-in components (Camera, Renderer, Material, ParticleSystem,
// AudioSource, BoxCollider): only what the game's scripts and the player call. Nothing is drawn and
// nothing is heard; a renderer keeps its order and material, a sound or effect whether it plays.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// An orthographic camera looking along z at a screen of pixelWidth by pixelHeight.
	/// </summary>
	public class Camera : Behaviour
	{
		public const float pixelWidth = 1280, pixelHeight = 720;
		public float orthographicSize = 3.6f;

		public static Camera main
		{
			get { return Engine.objects.Where (o => o.activeInHierarchy).Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c != null); }
		}

		float unitsPerPixel { get { return 2 * orthographicSize / pixelHeight; } }

		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3 (eye.x + (position.x - pixelWidth / 2) * unitsPerPixel, eye.y + (position.y - pixelHeight / 2) * unitsPerPixel, eye.z + position.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3 (pixelWidth / 2 + (position.x - eye.x) / unitsPerPixel, pixelHeight / 2 + (position.y - eye.y) / unitsPerPixel, position.z - eye.z);
		}
	}

	public class Material
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2> ();

		public Vector2 GetTextureOffset (string name)
		{
			return offsets.TryGetValue (name, out Vector2 offset) ? offset : new Vector2 (0, 0);
		}

		public void SetTextureOffset (string name, Vector2 offset)
		{
			offsets[name] = offset;
		}
	}

	public class Renderer : Component
	{
		public int sortingOrder;
		public Material sharedMaterial;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		int startFrame;

		/// <summary>
		/// The playback position in seconds: Play starts the clip from its beginning.
		/// </summary>
		public float time { get { return isPlaying ? (float)(Engine.frameCount - startFrame) / Engine.framesPerSecond : 0; } }

		public void Play ()
		{
			isPlaying = true;
			startFrame = Engine.frameCount;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	public class BoxCollider : Component
	{
	}
}
