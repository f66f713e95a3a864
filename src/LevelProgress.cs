using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The Loading scene's script: every screen change stores its destination in loadLevelName and
/// loads this scene, which then loads that destination.
/// </summary>
public class LevelProgress : MonoBehaviour {

	public static string loadLevelName;

		void Start ()
		{
			SceneManager.LoadScene(loadLevelName);
		}
}
