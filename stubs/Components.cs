// Stand-in for the engine's built-in components (UnityEngine), written from the callers in src/;
// not the engine's own code. No physics solver, renderer or sound: plain state that the host reads.
using System.Linq;

namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	public class Collision2D
	{
		public readonly GameObject gameObject;
		internal Collision2D(GameObject other) { gameObject = other; }
	}

	public class Rigidbody2D : Component
	{
		public bool isKinematic;
		public Vector2 velocity;

		public void AddForce(Vector2 force) { velocity = velocity + force * 0.02f; }
	}

	public class CharacterController : Component
	{
		// No gravity: moves by speed over the frame's time, on the ground plane.
		public void SimpleMove(Vector3 speed)
		{
			transform.position = transform.position + new Vector3(speed.x, 0, speed.z) * Time.deltaTime;
		}
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
		public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
	}

	public static class Physics2D
	{
		// Hits an active object on a masked layer, with an enabled collider, within half a unit of the line.
		public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int layerMask)
		{
			foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy && (layerMask & (1 << o.layer)) != 0))
			{
				Collider2D c = o.components.OfType<Collider2D>().FirstOrDefault(x => x.enabled);
				if (c != null && Distance(o.transform.position, start, end) <= 0.5f) return new RaycastHit2D { collider = c };
			}
			return new RaycastHit2D();
		}

		static float Distance(Vector2 p, Vector2 a, Vector2 b)
		{
			float dx = b.x - a.x, dy = b.y - a.y, length = dx * dx + dy * dy;
			float t = length == 0 ? 0 : System.Math.Clamp(((p.x - a.x) * dx + (p.y - a.y) * dy) / length, 0, 1);
			float ex = a.x + t * dx - p.x, ey = a.y + t * dy - p.y;
			return (float)System.Math.Sqrt(ex * ex + ey * ey);
		}
	}

	public static class LayerMask
	{
		public static int NameToLayer(string layerName) { return Engine.layers.IndexOf(layerName); }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1, volume = 1;
		public bool loop, isPlaying;

		public void Play() { isPlaying = true; }
		public void PlayDelayed(float delay) { isPlaying = true; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Animator : Behaviour { }

	public class Renderer : Behaviour
	{
		public string sortingLayerName = "Default";
	}

	public class Sprite : Object { }

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	[RequireComponent(typeof(Renderer))]
	public class ParticleSystem : Component
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Pause() { isPlaying = false; }
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get { return Engine.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
		}

		// Plain mapping: one unit a pixel, the camera's position at the screen's centre.
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 at = transform.position;
			return new Vector3(position.x - at.x + Screen.width / 2, position.y - at.y + Screen.height / 2, position.z);
		}
	}
}
