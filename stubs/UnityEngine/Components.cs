// Stand-in for the Unity engine (not the engine): the built-in components that the game uses, done plainly.
using System.Linq;

namespace UnityEngine
{
	public class Camera : Component
	{
		public static Camera main => Application.objects.Where(g => g.tag == "MainCamera" && g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

		/// <summary>Orthographic on an 800x480 screen, 100 px to a unit, the screen's centre on the camera's axis.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 offset = new Vector3((position.x - 400) / 100, (position.y - 240) / 100, 0);
			return new Ray(transform.position + transform.rotation * offset, transform.rotation * Vector3.forward);
		}
	}

	/// <summary>A box round the object's position; its rotation is ignored.</summary>
	public class Collider : Component
	{
		/// <summary>Host side: the box's size.</summary>
		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;
	}

	public class CharacterController : Collider
	{
		public void Move(Vector3 motion) { transform.position += motion; }
	}

	public class Animation : Component
	{
		/// <summary>Host side: the clip last played or cross-faded.</summary>
		public string clip;

		public void Play(string animation) { clip = animation; }
		public void CrossFade(string animation) { clip = animation; }
	}

	/// <summary>Plays on awake; alive while it plays for its duration.</summary>
	public class ParticleSystem : Component
	{
		/// <summary>Host side: seconds one play lasts.</summary>
		public float duration = 1;
		public bool enableEmission = true;
		float end;

		void Awake() { Play(); }

		public void Play() { end = Time.time + duration; }

		public bool IsAlive(bool withChildren)
		{
			return (withChildren ? GetComponentsInChildren<ParticleSystem>() : new[] { this }).Any(p => Time.time < p.end);
		}
	}

	public class AudioClip : Object { }

	/// <summary>The speaker: nothing to play here.</summary>
	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip) { }
	}

	public class TextMesh : Component
	{
		public string text;
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
