// Stand-in for the game engine's built-in components (UnityEngine, UnityEngine.UI, UnityEngine.AI):
// audio, animation, light, camera and simple physics (sphere colliders, bodies, agents). Sound is
// not rebuilt: a sound played prints one line.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1f;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Engine.Device("play " + clip?.name + (loop ? " looped" : "") + " on " + name);
		}

		public void Stop()
		{
			isPlaying = false;
			Engine.Device("stop " + clip?.name + " on " + name);
		}

		public void PlayOneShot(AudioClip sound) => Engine.Device("play " + sound?.name + " on " + name);
	}

	public static class AudioListener
	{
		static bool paused;

		public static bool pause
		{
			get => paused;
			set
			{
				paused = value;
				Engine.Device(value ? "pause all audio" : "resume all audio");
			}
		}
	}

	public enum WrapMode { Default, Once, Loop }

	public class AnimationClip : Object
	{
		public float length;
		public WrapMode wrapMode;
	}

	/// <summary>Plays the clips that the scene adds; a WrapMode.Once clip ends after its length, any other loops.</summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
		AnimationClip current, queued;
		float playing;

		public void AddClip(string name, float length) => clips[name] = new AnimationClip { name = name, length = length };
		public AnimationClip GetClip(string name) => clips[name];
		public AnimationClip this[string name] => clips[name];

		public bool Play(string name)
		{
			current = clips[name];
			queued = null;
			playing = 0f;
			return true;
		}

		public void PlayQueued(string name)
		{
			if (current == null) Play(name);
			else queued = clips[name];
		}

		public void Stop() => current = queued = null;
		public bool IsPlaying(string name) => current != null && current.name == name;

		internal void Advance(float seconds)
		{
			if (current == null || current.wrapMode != WrapMode.Once || (playing += seconds) < current.length) return;
			current = queued;
			queued = null;
			playing = 0f;
		}
	}

	public class Light : Behaviour
	{
		public float range = 10f;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		/// <summary>The first enabled camera tagged MainCamera on an active object.</summary>
		public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
	}

	/// <summary>A sphere of radius around its object.</summary>
	public class Collider : Component
	{
		public float radius = 0.5f;
	}

	/// <summary>Forces change the velocity (one physics step of 0.02 s); each frame moves the body. No gravity.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1f;

		public void AddRelativeForce(float x, float y, float z) => velocity += transform.rotation * new Vector3(x, y, z) * (Time.fixedDeltaTime / mass);

		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			Vector3 away = transform.position - explosionPosition;
			float distance = away.magnitude;
			if (distance > explosionRadius) return;
			velocity += (distance > 0f ? away / distance : Vector3.up) * (explosionForce * (1f - distance / explosionRadius) * Time.fixedDeltaTime / mass);
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
		public Transform transform => collider.transform;
	}

	public static class Physics
	{
		internal static List<Collider> Active() => Engine.Live().SelectMany(g => g.components.OfType<Collider>()).ToList();

		public static Collider[] OverlapSphere(Vector3 position, float radius) =>
			Active().Where(c => Vector3.Distance(c.transform.position, position) <= c.radius + radius).ToArray();

		/// <summary>The nearest collider that the ray meets within maxDistance; a ray that starts inside a collider passes through it.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit { distance = maxDistance };
			Vector3 ray = direction.normalized;
			foreach (Collider c in Active())
			{
				Vector3 toCentre = c.transform.position - origin;
				float along = Vector3.Dot(toCentre, ray), miss = toCentre.magnitude * toCentre.magnitude - along * along;
				if (toCentre.magnitude <= c.radius || along < 0f || miss > c.radius * c.radius) continue;
				float distance = along - (float)Math.Sqrt(c.radius * c.radius - miss);
				if (distance <= hitInfo.distance) hitInfo = new RaycastHit { collider = c, distance = distance };
			}
			return hitInfo.collider != null;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
		public float fillAmount = 1f;
	}
}

namespace UnityEngine.AI
{
	/// <summary>Moves straight toward its destination at its speed each frame.</summary>
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		Vector3? destination;

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			return true;
		}

		internal void Move(float seconds)
		{
			if (destination.HasValue) transform.position = Vector3.MoveTowards(transform.position, destination.Value, speed * seconds);
		}
	}
}

// Named by the scripts' using directives only.
namespace UnityEngine.Advertisements { internal class Namespace { } }
namespace UnityEngine.Networking { internal class Namespace { } }
namespace UnityEngine.SceneManagement { internal class Namespace { } }
