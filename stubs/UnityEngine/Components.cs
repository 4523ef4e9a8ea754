// Stand-in for the Unity engine's value types, components and assets (old 3.x/4.x API): only the
// members the project's scripts call, with the plain behaviour they rely on.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class Material : Object
	{
		public Color color { get; set; } = new Color(1, 1, 1, 1);
		public Texture mainTexture { get; set; }
	}

	public class Renderer : Component
	{
		public Material[] materials { get; set; } = { new Material() };
		public Material material => materials[0];
	}

	public class Camera : Behaviour { }

	public class GUIElement : Behaviour { }

	public class GUITexture : GUIElement
	{
		public Texture texture { get; set; }
		public Color color { get; set; } = new Color(1, 1, 1, 1);

		/// <summary>True where the screen point lies in the rectangle the texture covers: centred at
		/// the position in viewport units, localScale screens wide and high.</summary>
		public bool HitTest(Vector2 point, Camera camera)
		{
			Vector3 centre = transform.position, size = transform.localScale;
			return Math.Abs(point.x - centre.x * Screen.width) <= size.x * Screen.width / 2
				&& Math.Abs(point.y - centre.y * Screen.height) <= size.y * Screen.height / 2;
		}
	}

	public class GUIText : GUIElement
	{
		public string text { get; set; }
		public Material material { get; set; } = new Material();
	}

	public class Rigidbody : Component
	{
		public float mass { get; set; } = 1;
		public Vector3 velocity { get; set; }

		/// <summary>The default force mode: the force acts over one physics step.</summary>
		public void AddForce(Vector3 force)
		{
			float step = Time.fixedDeltaTime / mass;
			velocity += new Vector3(force.x * step, force.y * step, force.z * step);
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; } = true;
		public int particleCount { get; private set; }

		public void Stop() => isPlaying = false;

		public void Emit(int count) => particleCount += count;
	}

	public class AudioClip : Object
	{
		public float length { get; set; }
	}

	public class AudioSource : Behaviour
	{
		public float volume { get; set; } = 1;
		public AudioClip clip { get; set; }
		public readonly List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip) => played.Add(clip);
	}
}
