// Stand-in for Unity's built-in components (physics and rendering are not rebuilt): a Rigidbody only
// records the impulse it is given, a camera maps screen to world as an orthographic camera does,
// every animation clip plays for one second, and sounds print a line.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Component
	{
		public float nearClipPlane = 0.3f, orthographicSize = 5f;
		public Rect rect = new Rect(0f, 0f, 1f, 1f);

		public static Camera main { get { return GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); } }

		// World units per screen pixel.
		float scale { get { return 2f * orthographicSize / Screen.height; } }

		public Vector3 ScreenToWorldPoint (Vector3 p)
		{
			return transform.position + new Vector3((p.x - Screen.width / 2f) * scale, (p.y - Screen.height / 2f) * scale, p.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 p)
		{
			Vector3 d = p - transform.position;
			return new Vector3(Screen.width / 2f + d.x / scale, Screen.height / 2f + d.y / scale, d.z);
		}

		public override string Describe () { return "camera rect " + rect + " size " + orthographicSize; }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public RigidbodyConstraints constraints;

		/// <summary>
		/// The mode and mass are ignored and the force is added straight to velocity, which Unity
		/// does only for ForceMode.VelocityChange.
		/// </summary>
		public void AddForce (Vector3 force, ForceMode mode) { velocity = velocity + force; }
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class Collision
	{
		public readonly GameObject gameObject;

		public Collision (GameObject other) { gameObject = other; }
	}

	public class Animation : Component
	{
		string clip;
		float left;

		public bool isPlaying { get { return clip != null; } }
		public bool IsPlaying (string name) { return clip == name; }
		public void Play (string name) { clip = name; left = 1f; }
		public void CrossFade (string name) { if (clip != name) Play(name); }

		void Update () { if (clip != null && (left -= Time.deltaTime) <= 0f) clip = null; }

		public override string Describe () { return clip == null ? null : "animation " + clip; }
	}

	public class AudioClip : Object
	{
		public AudioClip (string name) { this.name = name; }
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		public void Play () { PlayOneShot(clip); }
		public void PlayOneShot (AudioClip c) { Console.WriteLine("sound " + name + ": " + (c == null ? "none" : c.name)); }
	}

	public class TextMesh : Component
	{
		public string text = "";

		public override string Describe () { return "text \"" + text + "\""; }
	}

	public class Material : Object
	{
		public Material (string name) { this.name = name; }
	}

	public class Renderer : Component
	{
		public Material material;

		public override string Describe () { return material == null ? null : "material " + material.name; }
	}

	public class LineRenderer : Renderer
	{
		/// <summary>
		/// These do nothing in this stub, so no line is kept or drawn, unlike Unity's LineRenderer.
		/// </summary>
		public void SetVertexCount (int count) { }
		public void SetWidth (float start, float end) { }
		public void SetPosition (int index, Vector3 position) { }
	}
}
