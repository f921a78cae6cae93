// Stand-in for Unity 4's renderer, audio and camera parts (UnityEngine): missing art and sounds are
// blank placeholders, named Texture, Material and AudioClip objects. Sounds that play are printed.
using System;

namespace UnityEngine
{
	public class Texture : Object
	{
		public Texture(string name)
		{
			this.name = name;
		}
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public Color color = Color.white;

		public Material(string name)
		{
			this.name = name;
		}

		public void SetTexture(string propertyName, Texture texture)
		{
			if (propertyName == "_MainTex")
				mainTexture = texture;
		}

		public void SetColor(string propertyName, Color value)
		{
			if (propertyName == "_Color")
				color = value;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}

	public class TrailRenderer : Renderer
	{
	}

	public class GUISkin : Object
	{
	}

	public class AudioClip : Object
	{
		public AudioClip(string name)
		{
			this.name = name;
		}
	}

	public class AudioSource : Behaviour
	{
		/// <summary>Plays only while this source is enabled and its object active.</summary>
		public void PlayOneShot(AudioClip clip)
		{
			if (enabled && gameObject.activeInHierarchy)
				Console.WriteLine("sound: " + clip.name);
		}
	}

	/// <summary>An orthographic camera: orthographicSize world units from the centre to the top of the screen.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		/// <summary>The camera tagged "MainCamera".</summary>
		public static Camera main
		{
			get
			{
				GameObject go = Engine.objects.Find(o => o.tag == "MainCamera" && o.activeInHierarchy);
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		float Scale { get { return orthographicSize / (Screen.height / 2f); } }

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (position.x - Screen.width / 2f) * Scale, c.y + (position.y - Screen.height / 2f) * Scale, c.z + position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3((position.x - c.x) / Scale + Screen.width / 2f, (position.y - c.y) / Scale + Screen.height / 2f, position.z - c.z);
		}
	}

	/// <summary>Counts the particles emitted while emit is on.</summary>
	public class ParticleEmitter : Component
	{
		public bool emit = true;
		public float emissionRate = 10f;
		public int particleCount;

		public void Simulate(float deltaTime)
		{
			if (emit)
				particleCount += (int)(emissionRate * deltaTime);
		}
	}
}
