// Stand-in for the Unity engine (not Unity itself): rendering, audio, animation and UI components.
// Nothing is drawn or heard: each keeps the state the scripts set and read (clips have a length,
// animations a time), and the host prints it as text.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Sprite : Object { public Sprite(string name) { this.name = name; } }

	public class Material : Object
	{
		[NonSerialized] public Vector2 textureOffset;
		public Material(string name) { this.name = name; }
		public void SetTextureOffset(string propertyName, Vector2 offset) { textureOffset = offset; }
	}

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public void CombineMeshes(CombineInstance[] combine)
		{
			vertices = combine.Where(c => c.mesh != null).SelectMany(c => c.mesh.vertices.Select(v => c.transform.MultiplyPoint3x4(v))).ToArray();
		}
	}

	public struct CombineInstance
	{
		public Mesh mesh;
		public Matrix4x4 transform;
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh;
		/// <summary>
		/// Reading mesh gives the shared mesh itself; Unity copies a shared mesh on first read, so
		/// in this stub edits reach every user of it.
		/// </summary>
		public Mesh mesh { get { return sharedMesh; } set { sharedMesh = value; } }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		/// <summary>
		/// A plain field, so reading it never copies the material; in Unity, reading
		/// Renderer.material gives the renderer its own instance.
		/// </summary>
		public Material material;
	}

	public class MeshRenderer : Renderer { }

	public class LineRenderer : Renderer
	{
		public Vector3[] positions = new Vector3[2];
		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
	}

	public class Light : Behaviour { public float range = 10f; }

	public class Camera : Behaviour { }

	public static class RenderSettings { public static Material skybox; }

	public class AudioClip : Object
	{
		public float length;
		public AudioClip(string name, float length) { this.name = name; this.length = length; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool loop;
		[NonSerialized] bool playing;
		[NonSerialized] float position;

		public float time { get { return position; } set { position = value; } }
		public bool isPlaying { get { return playing && clip != null && (loop || position < clip.length); } }
		public void Play()
		{
			if (clip == null) return;
			playing = true;
			position = 0f;
			Engine.soundsStarted.Add(name + ": " + clip.name);
		}
		public void Stop() { playing = false; }
		internal void Step()
		{
			if (!playing || clip == null) return;
			position += Time.deltaTime;
			if (position >= clip.length) {
				if (loop) position = clip.length > 0 ? position % clip.length : 0f;
				else { position = clip.length; playing = false; }
			}
		}
	}

	public static class AudioListener { public static float volume = 1f; }

	public class AnimationState
	{
		public string name;
		public float speed = 1f;
		public float time;
		public float length;
		public bool enabled;
	}

	public class Animation : Behaviour
	{
		public List<AnimationState> states = new List<AnimationState>();

		public AnimationState this[string name] { get { return states.FirstOrDefault(s => s.name == name); } }
		public bool isPlaying { get { return states.Any(s => s.enabled); } }

		public void AddClip(string name, float length) { states.Add(new AnimationState { name = name, length = length }); }

		public bool Play()
		{
			if (states.Count == 0) return false;
			AnimationState s = states[0];
			if (s.speed >= 0 && s.time >= s.length) s.time = 0f;
			if (s.speed < 0 && s.time <= 0f) s.time = s.length;
			s.enabled = true;
			return true;
		}

		internal void Step()
		{
			foreach (AnimationState s in states.Where(s => s.enabled)) {
				s.time += s.speed * Time.deltaTime;
				if (s.time > s.length || s.time < 0f) { s.enabled = false; s.time = 0f; }
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
		public Sprite overrideSprite;
		public Color color = Color.white;
		public bool raycastTarget = true;
	}

	public class Text : Behaviour { public string text = ""; }

	public class Button : Behaviour { public bool interactable = true; }
}
