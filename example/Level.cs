// The engine's part, which no machine here has: loads the level's scene as the scene file would,
// calls Start, then runs frames (Update, OnGUI, time, timers) and loads a scene when one is asked for.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Level
{
	public const float FrameLength = 1f / 30f;

	public static GameManager game;

	public static GameManager Load()
	{
		EngineHost.Clear();
		Screen.width = 1280;
		Screen.height = 720;
		Application.loadedLevel = 1;
		GameObject camera = new GameObject("Main Camera");
		Camera.main = camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		game = camera.AddComponent<GameManager>();
		foreach (FieldInfo field in typeof(GameManager).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (field.GetValue(game) == null)
			{
				field.SetValue(game, Placeholder(field.FieldType, field.Name));
			}
		}
		game.vehicle_endpoint.position = new Vector3(0f, 0f, 250f);
		game.GunMachine.AddComponent<Animation>();
		game.smokeEffect.SetActive(false);
		game.Start();
		return game;
	}

	/// <summary>A blank stand-in for what the scene would hand the field, named after it.</summary>
	private static object Placeholder(Type type, string name)
	{
		if (type == typeof(GameObject))
		{
			return new GameObject(name);
		}
		if (type == typeof(Transform))
		{
			return new GameObject(name).transform;
		}
		if (type.IsSubclassOf(typeof(Component)))
		{
			Component component = new GameObject(name).AddComponent(type);
			if (component is GUIText banner)
			{
				banner.text = name;
			}
			return component;
		}
		if (type == typeof(Texture))
		{
			return new Texture { name = name, width = 128, height = 128 };
		}
		if (type == typeof(AudioClip))
		{
			return new AudioClip { name = name };
		}
		if (type == typeof(GUIStyle))
		{
			return new GUIStyle { name = name };
		}
		if (type == typeof(GUISkin))
		{
			return new GUISkin { name = name, customStyles = Enumerable.Range(0, 14).Select(i => new GUIStyle { name = name + "[" + i + "]" }).ToArray() };
		}
		return null;
	}

	/// <summary>An object with that tag, a collider (radius 1) and an animation, as the level's enemies
	/// and props are.</summary>
	public static GameObject Place(string tag, Vector3 position)
	{
		GameObject placed = new GameObject(tag) { tag = tag };
		placed.transform.position = position;
		placed.AddComponent<Collider>().radius = 1f;
		placed.AddComponent<Animation>();
		return placed;
	}

	/// <summary>One frame: Update, OnGUI, at its end a level asked for other than the menu (level 0)
	/// is loaded anew, then time moves on and what is due runs.</summary>
	public static void Frame()
	{
		GUI.drawn.Clear();
		Application.levelAsked = -1;
		game.Update();
		game.OnGUI();
		Input.touches = new Touch[0];
		Input.keysDown.Clear();
		GUI.click = null;
		if (Application.levelAsked > 0)
		{
			Load();
		}
		EngineHost.Advance(FrameLength);
	}
}
