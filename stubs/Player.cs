// The player: the engine's host part. It loads the first scene, then turns each typed line into
// a wait, a texture download or a button tap, runs one frame and prints the screen.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Player
{
	public static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null)
			if (line.Trim() != "")
				Command(line.Trim());
	}

	public static void Start()
	{
		Engine.Reset();
		SceneManager.LoadScene("Splash");
		Engine.Frame();
		Print();
	}

	// wait S, texture URL, or the name of a button.
	public static void Command(string line)
	{
		string[] words = line.Split(' ', 2);
		if (words[0] == "wait")
			for (int frame = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) * 60); frame > 0; frame--)
				Engine.Frame();
		else if (words[0] == "texture")
		{
			WWWTextureLoader loader = WWWTextureLoader.Create();
			loader.OnLoad += texture => Console.WriteLine(texture == null ? "texture failed" : "texture loaded: " + texture.GetRawTextureData().Length + " bytes");
			loader.LoadTexture(words[1]);
		}
		else if (Scenes.buttons.TryGetValue(Engine.scene, out string[] buttons) && buttons.Contains(words[0]))
			typeof(ButtonActions).GetMethod(words[0]).Invoke(Scenes.actions, null);
		else
			Console.WriteLine("no button " + words[0] + " in " + Engine.scene);
		Engine.Frame();
		Print();
	}

	// The renderer's stand-in: each active object's place, size and turn.
	static void Print()
	{
		Console.WriteLine("scene " + Engine.scene);
		foreach (GameObject shown in Engine.live.Where(o => o.activeSelf))
		{
			Transform t = shown.transform;
			Console.WriteLine("  " + shown.name + " pos " + Format(t.localPosition) + " scale " + Format(t.localScale) + " rot " + Round(t.localEulerAngles.z));
		}
	}

	static string Format(Vector3 v)
	{
		return "(" + Round(v.x) + ", " + Round(v.y) + ", " + Round(v.z) + ")";
	}

	// Adding 0 turns -0 into 0.
	static string Round(float value)
	{
		return (Math.Round(value, 2) + 0).ToString(CultureInfo.InvariantCulture);
	}
}
