// Stand-in for the Unity engine's rendering, audio and physics pieces the scripts touch: Renderer, Material, Texture, TextAsset, AudioClip, AudioSource, AudioListener, Rigidbody, Collision.
namespace UnityEngine
{
	public class Renderer : Component
	{
		private Material instance;

		public bool enabled { get; set; } = true;

		// A material per renderer, blank until set.
		public Material material
		{
			get
			{
				if (this.instance == null)
				{
					this.instance = new Material();
				}
				return this.instance;
			}
			set
			{
				this.instance = value;
			}
		}

		// A copy made by Instantiate gets a copy of the original's material.
		internal void CopyMaterial()
		{
			if (this.instance != null)
			{
				this.instance = new Material(this.instance);
			}
		}
	}

	public class Material : Object
	{
		public Material()
		{
			this.color = Color.white;
		}

		public Material(Material source)
		{
			this.name = source.name;
			this.color = source.color;
			this.mainTexture = source.mainTexture;
		}

		public Color color { get; set; }
		public Texture mainTexture { get; set; }

		public void SetColor(string propertyName, Color color)
		{
			if (propertyName == "_Color")
			{
				this.color = color;
			}
		}

		public void SetTexture(string propertyName, Texture texture)
		{
			if (propertyName == "_MainTex")
			{
				this.mainTexture = texture;
			}
		}

	}

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public class TextAsset : Object
	{
		public TextAsset(string name, string text)
		{
			this.name = name;
			this.text = text;
		}

		public string text { get; set; } = "";
	}

	public class AudioClip : Object
	{
		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}

		public float length { get; set; }
	}

	// Keeps the play state; a clip that is not looped stops by itself after its length (real time).
	public class AudioSource : Behaviour
	{
		private bool playing;
		private float startedAt;

		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float volume { get; set; } = 1f;
		public bool isPlaying
		{
			get
			{
				if (this.playing && !this.loop && this.clip != null && this.clip.length > 0 && Time.realtimeSinceStartup - this.startedAt >= this.clip.length)
				{
					this.playing = false;
				}
				return this.playing;
			}
		}

		public void Play()
		{
			this.playing = true;
			this.startedAt = Time.realtimeSinceStartup;
			Engine.Log("Audio: play " + (this.clip == null ? "<none>" : this.clip.name));
		}

		public void Stop()
		{
			if (this.playing)
			{
				Engine.Log("Audio: stop " + (this.clip == null ? "<none>" : this.clip.name));
			}
			this.playing = false;
		}

	}

	public class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1f;
		private static bool paused;

		// Logs when it changes ("Audio: paused", "Audio: resumed"), as ads pause the game's audio while they play.
		public static bool pause
		{
			get { return paused; }
			set
			{
				if (paused != value)
				{
					Engine.Log("Audio: " + (value ? "paused" : "resumed"));
				}
				paused = value;
			}
		}
	}

	public class Rigidbody : Component
	{
		public bool isKinematic { get; set; }
	}

	public class Collision
	{
		public Collision(GameObject other)
		{
			this.gameObject = other;
		}

		public GameObject gameObject { get; private set; }
	}
}
