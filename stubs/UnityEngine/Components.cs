// Stand-in of the Unity engine's built-in components and assets that the scripts use: Transform, Rigidbody
// (the physics stand-in: forces and velocity, no gravity and no collisions), Collider, Renderer and
// Material (the renderer's stand-in draws nothing), AudioSource and AudioClip (the audio device's
// stand-in: a sound plays for its clip's length), and Sprite and Texture2D as blank placeholders.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum Space { World, Self }

	public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
		{
			rotation = relativeTo == Space.World ? Quaternion.Euler(eulers) * rotation : rotation * Quaternion.Euler(eulers);
		}

		public void Translate(Vector3 translation, Space relativeTo = Space.Self)
		{
			position += relativeTo == Space.World ? translation : rotation * translation;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public RigidbodyConstraints constraints;
		Vector3 force;
		Vector3? target;

		/// <summary>Pushes along the body's own axes; the mass is 1.</summary>
		public void AddRelativeForce(Vector3 relativeForce)
		{
			force += transform.rotation * relativeForce;
		}

		public void MovePosition(Vector3 position)
		{
			target = position;
		}

		internal void Step(float step)
		{
			if (constraints == RigidbodyConstraints.FreezeAll)
				velocity = Vector3.zero;
			else
			{
				velocity += force * step;
				transform.position = target ?? transform.position + velocity * step;
			}
			force = Vector3.zero;
			target = null;
		}
	}

	public class Collider : Component
	{
	}

	public class Material : Object
	{
		public Color color = Color.white;
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public void SetFloat(string name, float value)
		{
			floats[name] = value;
		}

		public float GetFloat(string name)
		{
			return floats.TryGetValue(name, out float value) ? value : 0;
		}
	}

	public class Renderer : Component
	{
		Material own;

		public Material material { get { return own ??= new Material(); } set { own = value; } }
	}

	public class AudioClip : Object
	{
		public float length { get; private set; }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = (float) lengthSamples / frequency };
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		double startedAt = double.NaN;

		public void Play()
		{
			startedAt = Engine.realTime;
		}

		public bool isPlaying { get { return clip != null && Engine.realTime < startedAt + clip.length; } }
	}

	public class Sprite : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}
}
