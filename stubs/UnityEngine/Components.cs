// Stand-in for the Unity engine: physics bodies and colliders, cameras, renderers, animation and
// audio components. Art (meshes, clips, sounds) is blank: clips only have a name and a length.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity's physics, rendering, animation and audio components with no art behind them:
	/// rigidbodies fall under a fixed gravity, raycasts test boxes only, and audio sources only
	/// record and time the clips they play.
	/// </summary>
	public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		public float mass = 1f;
		public bool freezeRotation;
		public RigidbodyConstraints constraints;

		public void AddForce(Vector3 force) { velocity += force / mass * Time.fixedDeltaTime; }

		internal void Move(float dt)
		{
			if (constraints == RigidbodyConstraints.FreezeAll) return;
			if (useGravity) velocity += new Vector3(0, -9.81f, 0) * dt;
			// Bodies never collide here, unlike in Unity, and freezeRotation has no effect; only
			// FreezeAll holds a body still.
			transform.position += velocity * dt;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class CapsuleCollider : Collider { }

	public class Collision
	{
		public Collider collider { get; internal set; }
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
	}

	public static class Physics
	{
		/// <summary>The ray against the axis-aligned boxes of the enabled BoxColliders; the nearest hit.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			Vector3 d = direction.normalized;
			// Only BoxColliders are tested, placed by position and center alone, so capsules are
			// never hit and a box's rotation and scale are ignored, unlike in Unity.
			foreach (BoxCollider box in Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<BoxCollider>()))
			{
				if (!box.enabled) continue;
				Vector3 c = box.transform.position + box.center, h = box.size / 2;
				// As in Unity, a box that the ray starts inside is not hit.
				float near = float.MinValue, far = float.MaxValue;
				float[] o = { origin.x, origin.y, origin.z }, dir = { d.x, d.y, d.z }, lo = { c.x - h.x, c.y - h.y, c.z - h.z }, hi = { c.x + h.x, c.y + h.y, c.z + h.z };
				bool miss = false;
				for (int i = 0; i < 3 && !miss; i++)
				{
					if (System.Math.Abs(dir[i]) < 1e-8f) { miss = o[i] < lo[i] || o[i] > hi[i]; continue; }
					float t1 = (lo[i] - o[i]) / dir[i], t2 = (hi[i] - o[i]) / dir[i];
					near = System.Math.Max(near, System.Math.Min(t1, t2));
					far = System.Math.Min(far, System.Math.Max(t1, t2));
					miss = near > far;
				}
				if (!miss && near >= 0 && near < hitInfo.distance)
					hitInfo = new RaycastHit { collider = box, point = origin + d * near, distance = near };
			}
			return hitInfo.collider != null;
		}
	}

	public class Camera : Behaviour { }

	public class Material
	{
		public Color color = Color.white;
		public void SetColor(string name, Color value) { color = value; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();

		internal override Component CloneFor(GameObject go)
		{
			Renderer r = (Renderer)base.CloneFor(go);
			r.material = new Material { color = material.color };
			return r;
		}
	}

	public class SpriteRenderer : Renderer { }
	public class MeshRenderer : Renderer { }

	public class Animator : Behaviour { }

	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

	public class AnimationState
	{
		public string name;
		public float speed = 1f;
		public float time;
		public float length = 1f;
		internal bool playing;
	}

	/// <summary>Legacy animation: states by clip name, each a blank clip of a second unless the scene says otherwise.</summary>
	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				// An unknown name makes a new state here, where Unity's indexer returns null.
				if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState { name = name };
				return s;
			}
		}

		public bool isPlaying { get { return states.Values.Any(s => s.playing); } }
		public bool IsPlaying(string name) { return this[name].playing; }

		public bool Play(string name, PlayMode mode = PlayMode.StopSameLayer)
		{
			// Every state stops whatever the mode, and Play always returns true, even for a clip
			// Unity would not find.
			foreach (AnimationState s in states.Values) s.playing = false;
			this[name].playing = true;
			return true;
		}

		internal void Advance(float dt)
		{
			foreach (AnimationState s in states.Values.Where(s => s.playing))
			{
				s.time += s.speed * dt;
				if (s.time > s.length || s.time < 0)
				{
					s.playing = false;
					s.time = 0;
				}
			}
		}

		internal override Component CloneFor(GameObject go)
		{
			Animation a = (Animation)base.CloneFor(go);
			a.states = new Dictionary<string, AnimationState>();
			return a;
		}
	}

	public class Texture : Object
	{
		public int height = 64;
	}

	public class Texture2D : Texture { }

	public class AudioClip : Object
	{
		public float length { get; internal set; }

		/// <summary>The player's: a blank clip of the given name and length (sound is art).</summary>
		internal AudioClip(string name, float length = 1f)
		{
			this.name = name;
			this.length = length;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute;
		public bool loop;
		public float pitch = 1f;
		public float volume = 1f;
		bool playing, paused;
		float left;

		/// <summary>The player's: the clips this source has played, the looping clip and each one-shot.</summary>
		internal List<AudioClip> played = new List<AudioClip>();

		public bool isPlaying { get { return playing && !paused; } }

		public void Play()
		{
			playing = clip != null;
			paused = false;
			left = clip != null ? clip.length : 0;
			if (clip != null) played.Add(clip);
		}

		public void Pause() { paused = true; }

		public void PlayOneShot(AudioClip oneShot, float volumeScale = 1f)
		{
			if (oneShot == null) return;
			played.Add(oneShot);
			playing = true;
			paused = false;
			left = System.Math.Max(left, oneShot.length);
		}

		internal void Advance(float dt)
		{
			if (!isPlaying || loop) return;
			left -= dt;
			if (left <= 0) playing = false;
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1f)
		{
			GameObject go = new GameObject("One shot audio");
			go.transform.position = position;
			AudioSource source = go.AddComponent<AudioSource>();
			source.clip = clip;
			source.volume = volume;
			source.Play();
			Object.Destroy(go, clip.length);
		}

		internal override Component CloneFor(GameObject go)
		{
			AudioSource a = (AudioSource)base.CloneFor(go);
			a.played = new List<AudioClip>();
			return a;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}
}
