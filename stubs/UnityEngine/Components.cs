// Stand-in for Unity's rendering, audio, camera and animation components: they keep the values set on them.
// Animator also runs clip events that the host registers, as Unity's animation events do.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		/// <summary>
		/// Rect and pivot are ignored; Unity's Sprite keeps both.
		/// </summary>
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { texture = texture }; }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		public Material(string name) { this.name = name; }
		public void SetTexture(string property, Texture texture) { textures[property] = texture; if (property == "_MainTex") mainTexture = texture; }
		public Texture GetTexture(string property) { Texture t; return textures.TryGetValue(property, out t) ? t : null; }
		/// <summary>
		/// Only _Color is stored; Unity keeps a colour under any property name.
		/// </summary>
		public void SetColor(string property, Color c) { if (property == "_Color") color = c; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] materials = new Material[0];
		/// <summary>
		/// The getter gives materials[0] itself; Unity's getter first gives this renderer its own
		/// copy.
		/// </summary>
		public Material material { get { return materials.Length > 0 ? materials[0] : null; } set { materials = new[] { value }; } }
	}

	public class MeshRenderer : Renderer
	{
	}

	public class TrailRenderer : Renderer
	{
		public float time = 1;
	}

	public class ParticleSystem : Component
	{
		/// <summary>
		/// Does nothing here; Unity's starts the system emitting.
		/// </summary>
		public void Play() { }
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		public AudioClip lastPlayed { get; private set; }
		public void Play() { lastPlayed = clip; }
		public void PlayOneShot(AudioClip c) { lastPlayed = c; }
		/// <summary>
		/// volumeScale is ignored, no sound plays, and only the clip is recorded.
		/// </summary>
		public void PlayOneShot(AudioClip c, float volumeScale) { lastPlayed = c; }
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public bool orthographic;
		/// <summary>
		/// Always the screen size here; Unity's follows the camera's viewport rect.
		/// </summary>
		public int pixelWidth { get { return Screen.width; } }
		public int pixelHeight { get { return Screen.height; } }
		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindWithTag("MainCamera");
				return go != null ? go.GetComponent<Camera>() : null;
			}
		}
	}

	public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera }

	public class Canvas : Behaviour
	{
		public RenderMode renderMode;
	}

	public class Animator : Behaviour
	{
		public float speed = 1;
		public bool applyRootMotion;
		public string state { get; private set; }
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		readonly Dictionary<string, List<KeyValuePair<float, string>>> events = new Dictionary<string, List<KeyValuePair<float, string>>>();
		readonly List<Coroutine> running = new List<Coroutine>();

		// The host's part: the state entered when the animator's object becomes active (Unity's default state).
		public string defaultState;
		internal void Enter() { if (defaultState != null && enabled) Play(defaultState); }

		// The host's part: a clip event that calls method on this object delay seconds after the state (or bool) starts.
		public void AddClipEvent(string stateOrBool, float delay, string method)
		{
			if (!events.ContainsKey(stateOrBool)) events[stateOrBool] = new List<KeyValuePair<float, string>>();
			events[stateOrBool].Add(new KeyValuePair<float, string>(delay, method));
		}

		public void Play(string stateName)
		{
			state = stateName;
			foreach (Coroutine co in running) co.done = true;
			running.Clear();
			Fire(stateName);
		}

		public void SetBool(string name, bool value)
		{
			bool old;
			bools.TryGetValue(name, out old);
			bools[name] = value;
			if (value && !old) Fire(name);
		}

		void Fire(string key)
		{
			List<KeyValuePair<float, string>> list;
			if (!events.TryGetValue(key, out list)) return;
			foreach (var e in list) running.Add(Engine.StartCoroutine(null, ClipEvent(e.Key, e.Value), gameObject));
		}

		IEnumerator ClipEvent(float delay, string method)
		{
			float passed = 0;
			while (passed < delay)
			{
				yield return null;
				if (enabled) passed += Time.deltaTime * speed;
			}
			gameObject.SendMessage(method);
		}
	}
}
