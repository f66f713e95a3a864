// Stand-in for the Unity engine's device services: PlayerPrefs in a text file, the log, the
// browser, WWW downloads and textures. Unity itself is not rebuilt here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;

namespace UnityEngine
{
	/// <summary>
	/// Kept in a plain key=value text file, so that progress and purchases survive a restart. Its
	/// path comes from the PLAYERPREFS environment variable, default PlayerPrefs.txt.
	/// </summary>
	public static class PlayerPrefs
	{
		static string path
		{
			get { return Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "PlayerPrefs.txt"; }
		}

		static Dictionary<string, int> Read()
		{
			Dictionary<string, int> prefs = new Dictionary<string, int>();
			if (File.Exists(path))
				foreach (string line in File.ReadAllLines(path).Where(l => l.Contains('=')))
					prefs[line.Split('=')[0]] = int.Parse(line.Split('=')[1]);
			return prefs;
		}

		// A missing key reads as 0.
		public static int GetInt(string key)
		{
			Read().TryGetValue(key, out int value);
			return value;
		}

		public static bool HasKey(string key)
		{
			return Read().ContainsKey(key);
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		// The device's browser isn't here: the address is printed.
		public static void OpenURL(string url)
		{
			Console.WriteLine("open URL " + url);
		}

		public static void LoadLevel(string name)
		{
			SceneManagement.SceneManager.LoadScene(name);
		}
	}

	// Holds the downloaded bytes; images are not decoded.
	public class Texture2D : Object
	{
		internal byte[] data;

		public byte[] GetRawTextureData()
		{
			return data;
		}
	}

	/// <summary>
	/// Downloads http, https and file:// addresses for real. The download finishes in the
	/// constructor, so a coroutine that yields it resumes with it done.
	/// </summary>
	public class WWW
	{
		static HttpClient client = new HttpClient();
		public string error;
		public Texture2D texture;

		public WWW(string url)
		{
			try
			{
				Uri uri = new Uri(url);
				texture = new Texture2D { data = uri.IsFile ? File.ReadAllBytes(uri.LocalPath) : client.GetByteArrayAsync(uri).Result };
			}
			catch (Exception e)
			{
				error = (e.InnerException ?? e).Message;
			}
		}
	}
}

// Empty, for the scripts' usings.
namespace UnityEngine.UI { }
namespace UnityEngine.SocialPlatforms { }
