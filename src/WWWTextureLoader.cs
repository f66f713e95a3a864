/*
 * Creates its own GameObject through Create, downloads an image from a URL with WWW, and raises
 * OnLoad with the texture, or null on error.
 */
using UnityEngine;
using System.Collections;

public class WWWTextureLoader : MonoBehaviour
{
	private string _url;

	/// <summary>
	/// The empty default handler lets OnLoad be raised even when no one has subscribed.
	/// </summary>
	public event System.Action<Texture2D> OnLoad = (Texture2D a) =>
	{
	};

	public static WWWTextureLoader Create()
	{
		return new GameObject("WWWTextureLoader").AddComponent<WWWTextureLoader>();
	}
		

	public void LoadTexture(string url)
	{
		_url = url;
		StartCoroutine(LoadCoroutin());
	}

	private IEnumerator LoadCoroutin()
	{
		WWW www = new WWW(_url);
		yield return www;

		if (www.error == null)
			OnLoad(www.texture);
		else
			OnLoad(null);
	}
}
