// Stand-in for the Unity engine (UnityEngine.dll), which can't be had here: the built-in components.
// Nothing is rendered or heard: each sound played is recorded in Engine.events; colliders are spheres.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum PlayMode { StopSameLayer, StopAll }

	public enum WrapMode { Default = 0, Once = 1, Loop = 2, ClampForever = 8 }

	public class AnimationClip : Object
	{
		public float length = 1;
		public WrapMode wrapMode;

		public AnimationClip() { }
		public AnimationClip(string name, float length) { this.name = name; this.length = length; }
	}

	public class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public int layer;
		public float speed = 1;
		public float time;
		public float weight;
		public WrapMode wrapMode;
		public bool enabled;

		public float length { get { return clip.length; } }
		public float normalizedTime { get { return time / length; } set { time = value * length; } }

		internal AnimationState Copy() { return (AnimationState)MemberwiseClone(); }
	}

	public class Animation : Behaviour, IEnumerable
	{
		List<AnimationState> states = new List<AnimationState>();

		public AnimationState this[string name] { get { return states.FirstOrDefault(s => s.name == name); } }

		public void AddClip(AnimationClip clip, string newName) { states.Add(new AnimationState { name = newName, clip = clip }); }

		public bool IsPlaying(string name)
		{
			AnimationState s = this[name];
			return s != null && s.enabled;
		}

		public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }

		public bool Play(string animation, PlayMode mode)
		{
			AnimationState s = this[animation];
			if (s == null) return false;
			foreach (AnimationState other in states)
				if (other != s && (mode == PlayMode.StopAll || other.layer == s.layer)) Halt(other);
			if (!s.enabled)
			{
				s.enabled = true;
				s.time = s.speed < 0 ? s.length : 0;
			}
			s.weight = 1;
			return true;
		}

		/// <summary>
		/// These overloads switch clips at once through Play and ignore fadeLength, unlike Unity,
		/// which fades the clip in over fadeLength seconds (0.3 by default).
		/// </summary>
		public void CrossFade(string animation) { Play(animation); }
		public void CrossFade(string animation, float fadeLength) { Play(animation); }
		public void CrossFade(string animation, float fadeLength, PlayMode mode) { Play(animation, mode); }

		public void Stop() { states.ForEach(Halt); }

		public void Stop(string name)
		{
			if (this[name] != null) Halt(this[name]);
		}

		static void Halt(AnimationState s)
		{
			s.enabled = false;
			s.time = 0;
			s.weight = 0;
		}

		public IEnumerator GetEnumerator() { return states.ToList().GetEnumerator(); }

		internal void Advance(float deltaTime)
		{
			foreach (AnimationState s in states.Where(s => s.enabled))
			{
				s.time += deltaTime * s.speed;
				if (s.time >= 0 && s.time <= s.length) continue;
				WrapMode mode = s.wrapMode != WrapMode.Default ? s.wrapMode : s.clip.wrapMode;
				if (mode == WrapMode.Loop) s.time = (s.time % s.length + s.length) % s.length;
				else if (mode == WrapMode.ClampForever) s.time = Mathf.Clamp01(s.normalizedTime) * s.length;
				else Halt(s);
			}
		}

		internal override Component CopyTo(GameObject target)
		{
			Animation copy = (Animation)base.CopyTo(target);
			copy.states = states.Select(s => s.Copy()).ToList();
			return copy;
		}
	}

	public class AudioClip : Object { }

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		bool stopped;

		/// <summary>
		/// Stays true as long as a clip is set and Stop hasn't been called, unlike Unity, where a
		/// clip that doesn't loop stops playing when it runs out.
		/// </summary>
		public bool isPlaying { get { return clip != null && !stopped && enabled && gameObject.live; } }

		public void Stop() { stopped = true; }
		public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1); }

		/// <summary>
		/// volumeScale is ignored here, whereas Unity scales the one-shot's loudness by it.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			if (clip != null && enabled && gameObject.live) Engine.events.Add("sound " + clip.name);
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { PlayClipAtPoint(clip, position, 1); }

		/// <summary>
		/// position and volume are ignored here, whereas Unity plays the clip from a temporary
		/// source at that position.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			if (clip != null) Engine.events.Add("sound " + clip.name);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public float radius = 0.5f;
	}

	public class CapsuleCollider : Collider { }

	public class CharacterController : Collider
	{
		/// <summary>
		/// Ground here is the plane y = 0, unlike Unity, which reports whether the last Move
		/// touched ground below.
		/// </summary>
		public bool isGrounded { get { return transform.position.y <= 0; } }

		public void Move(Vector3 motion)
		{
			Vector3 p = transform.position + motion;
			if (p.y < 0) p.y = 0;
			transform.position = p;
		}

		public bool SimpleMove(Vector3 speed)
		{
			Vector3 p = transform.position + new Vector3(speed.x, 0, speed.z) * Time.deltaTime;
			// Sets the height straight to 0, unlike Unity, which applies gravity over time so the
			// controller falls.
			p.y = 0;
			transform.position = p;
			return true;
		}
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Collision(Collider other) { collider = other; }
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public bool useGravity = true;
		public Vector3 velocity;

		internal void Fall()
		{
			if (isKinematic || !useGravity || transform.position.y <= 0) return;
			velocity += Physics.gravity * Time.deltaTime;
			Vector3 p = transform.position + velocity * Time.deltaTime;
			if (p.y < 0) { p.y = 0; velocity = Vector3.zero; }
			transform.position = p;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point, normal;
		public float distance;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		// The nearest enabled collider of an active object on the ray; a collider that holds the ray's origin is not hit.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			foreach (Collider c in Engine.Live<Collider>().Where(c => c.enabled))
			{
				Vector3 center = c.transform.position, oc = ray.origin - center;
				float b = Vector3.Dot(oc, ray.direction), inside = oc.sqrMagnitude - c.radius * c.radius, disc = b * b - inside;
				if (inside <= 0 || disc < 0) continue;
				float t = -b - (float)System.Math.Sqrt(disc);
				if (t < 0 || t >= hitInfo.distance) continue;
				hitInfo.collider = c;
				hitInfo.distance = t;
				hitInfo.point = ray.GetPoint(t);
				hitInfo.normal = (hitInfo.point - center).normalized;
			}
			return hitInfo.collider != null;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public struct Particle { }

	public class ParticleSystem : Component
	{
		public float startSize = 1;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main { get { return Engine.Live<Camera>().FirstOrDefault(c => c.enabled && c.gameObject.tag == "MainCamera"); } }

		float tangent { get { return (float)System.Math.Tan(fieldOfView * Mathf.Deg2Rad / 2); } }
		float aspect { get { return (float)Screen.width / Screen.height; } }

		public Ray ViewportPointToRay(Vector3 position)
		{
			Vector3 local = new Vector3((position.x * 2 - 1) * tangent * aspect, (position.y * 2 - 1) * tangent, 1);
			return new Ray(transform.position, transform.rotation * local);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float x = local.x / (local.z * tangent * aspect), y = local.y / (local.z * tangent);
			return new Vector3((x + 1) / 2 * Screen.width, (y + 1) / 2 * Screen.height, local.z);
		}
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		/// <summary>
		/// The width and height are ignored here, whereas Unity creates a texture of that size.
		/// </summary>
		public Texture2D(int width, int height) { }
	}

	public static class Resources
	{
		// A named blank placeholder: the game's art is not in this repository.
		public static Object Load(string path, System.Type systemTypeInstance)
		{
			Object o = typeof(Texture).IsAssignableFrom(systemTypeInstance) ? new Texture2D(1, 1) : (Object)System.Activator.CreateInstance(systemTypeInstance);
			o.name = path;
			return o;
		}
	}

	public class GUIStyle
	{
		public string name;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles = new GUIStyle[0];
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static Matrix4x4 matrix = Matrix4x4.identity;

		static Rect Record(string kind, Rect position, Texture image, string text, GUIStyle style)
		{
			Vector3 a = matrix.MultiplyPoint3x4(new Vector3(position.x, position.y, 0)), b = matrix.MultiplyPoint3x4(new Vector3(position.xMax, position.yMax, 0));
			Rect screen = new Rect(a.x, a.y, b.x - a.x, b.y - a.y);
			Engine.gui.Add(new GUICall { kind = kind, rect = screen, texture = image != null ? image.name : null, text = text, style = style != null ? style.name : null });
			return screen;
		}

		public static void DrawTexture(Rect position, Texture image) { Record("texture", position, image, null, null); }
		public static void Label(Rect position, string text, GUIStyle style) { Record("label", position, null, text, style); }
		public static bool Button(Rect position, string text, GUIStyle style) { return Press(Record("button", position, null, text, style)); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Press(Record("button", position, image, null, style)); }

		// One click presses the first button of the frame that holds it.
		static bool Press(Rect screen)
		{
			if (!Input.guiClick.HasValue || !screen.Contains(Input.guiClick.Value)) return false;
			Input.guiClick = null;
			return true;
		}
	}
}
