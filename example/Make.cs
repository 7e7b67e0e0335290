/*
 * Builds scene objects in code. Every builder goes through Object, which creates a GameObject,
 * parents it and sets its local position, then adds the components that kind of element needs.
 * Callers chain the results by passing one builder's object as the next one's parent, and Array
 * fills arrays of such elements by index.
 */
using System;
using UnityEngine;

/// <summary>
/// Small builders for the scenes: objects, labels, blank sprites and buttons, as the editor would
/// lay them out. Art is a blank placeholder.
/// </summary>
public static class Make
{
	/// <summary>
	/// A null parent leaves the object at the scene root. The position is set after parenting, so z
	/// is local to the parent, or world z at the root.
	/// </summary>
	public static GameObject Object(string name, Transform parent, float z = 0f)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent;
		go.transform.localPosition = new Vector3(0f, 0f, z);
		return go;
	}

	/// <summary>
	/// Turns a null GameObject into a null Transform so both overloads reach the root case.
	/// </summary>
	public static GameObject Object(string name, GameObject parent, float z = 0f)
	{
		return Object(name, parent == null ? null : parent.transform, z);
	}

	public static T Add<T>(string name, GameObject parent) where T : Component
	{
		return Object(name, parent).AddComponent<T>();
	}

	public static SpriteText Label(string name, GameObject parent, string text = "")
	{
		SpriteText label = Add<SpriteText>(name, parent);
		label.Text = text;
		return label;
	}

	/// <summary>
	/// A blank sprite: an object with a renderer.
	/// </summary>
	public static Renderer Sprite(string name, GameObject parent, float z = 0f)
	{
		return Object(name, parent, z).AddComponent<Renderer>();
	}

	/// <summary>
	/// pixelDimensions and width/height get the same numbers, 64 by 64 unless given.
	/// </summary>
	public static SimpleSprite Simple(string name, GameObject parent, float width = 64f, float height = 64f)
	{
		SimpleSprite sprite = Object(name, parent).AddComponent<SimpleSprite>();
		sprite.gameObject.AddComponent<Renderer>();
		sprite.pixelDimensions = new Vector2(width, height);
		sprite.width = width;
		sprite.height = height;
		return sprite;
	}

	public static UIButton Button(string name, GameObject parent, MonoBehaviour script, string method)
	{
		return Button<UIButton>(name, parent, script, method);
	}

	/// <summary>
	/// Every button gets a Renderer and a 100 by 40 size; callers that need another size overwrite
	/// width and height afterwards.
	/// </summary>
	public static T Button<T>(string name, GameObject parent, MonoBehaviour script, string method) where T : UIButton
	{
		T button = Object(name, parent).AddComponent<T>();
		button.gameObject.AddComponent<Renderer>();
		button.scriptWithMethodToInvoke = script;
		button.methodToInvoke = method;
		button.width = 100f;
		button.height = 40f;
		return button;
	}

	public static UIPanel Panel(string name, UIPanelManager manager)
	{
		return Add<UIPanel>(name, manager.gameObject);
	}

	public static AudioClip Clip(string name)
	{
		return new AudioClip(name, 1f);
	}

	public static AudioSource Source(GameObject go)
	{
		return go.AddComponent<AudioSource>();
	}

	/// <summary>
	/// The scene's AudioManager with its two sources and clips.
	/// </summary>
	public static AudioManager Audio(string music, string environment)
	{
		// Made at the scene root with its own source, plus a child named Music whose source plays
		// the music at half volume.
		AudioManager audio = Add<AudioManager>("AudioManager", null);
		audio.selfSource = Source(audio.gameObject);
		audio.musicSource = Source(Object("Music", audio.gameObject));
		audio.musicSource.volume = 0.5f;
		audio.ingameMusic = Clip(music);
		audio.environmentSound = Clip(environment);
		audio.victoryMusic = Clip("victory");
		audio.defeatMusic = Clip("defeat");
		return audio;
	}

	public static Texture Texture(int width, int height)
	{
		Texture t = new Texture();
		t.width = width;
		t.height = height;
		return t;
	}

	/// <summary>
	/// Calls make once for each index from 0 up to count minus 1, in order; a count of 0 gives an
	/// empty array.
	/// </summary>
	public static T[] Array<T>(int count, Func<int, T> make)
	{
		T[] items = new T[count];
		for (int i = 0; i < count; i++)
			items[i] = make(i);
		return items;
	}
}
