/*
 * Runs when the level-selection screen starts. It hides the lock overlays on slots 2–5 of the
 * selected theme for every level that TotalUnlockedLevels has reached, then snaps the "Levels"
 * container to the page of the highest unlocked level. Slot 1 has no lock object because
 * ButtonActions opens a theme's first level together with the theme.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelsLocksCheck : MonoBehaviour {

	/// <summary>
	/// Overlays for slots 2–5, assigned in the Inspector. They are only ever hidden here, never
	/// shown again.
	/// </summary>
	public GameObject Level2Lock;
	public GameObject Level3Lock;
	public GameObject Level4Lock;
	public GameObject Level5Lock;

		void Start ()
		{
			int selTheme = PlayerPrefs.GetInt("SelectedTheme");
			int unlockedLevels = PlayerPrefs.GetInt("TotalUnlockedLevels");

          		// The threshold is (theme − 1) × 5 + slot. Example: theme 3, slot 4 needs 14. The
          		// checks are separate ifs rather than else-ifs, so every threshold reached clears
          		// its own lock. Themes outside 1–4 leave all locks visible.
          		if(selTheme == 1)
         		{
                            		if(unlockedLevels >= 2)
                                                        {
							Level2Lock.SetActive(false);
						}
					if(unlockedLevels >= 3)
                                                        {
							Level3Lock.SetActive(false);
						}
					if(unlockedLevels >= 4)
                                                        {
							Level4Lock.SetActive(false);
						}
					if(unlockedLevels >= 5)
                                                        {
							Level5Lock.SetActive(false);
						}
         		}
			else if(selTheme == 2)
			{

					if(unlockedLevels >= 7)
                                                        {
							Level2Lock.SetActive(false);
						}
					if(unlockedLevels >= 8)
                                                        {
							Level3Lock.SetActive(false);
						}
					if(unlockedLevels >= 9)
                                                        {
							Level4Lock.SetActive(false);
						}
					if(unlockedLevels >= 10)
                                                        {
							Level5Lock.SetActive(false);
						}
			}
			else if(selTheme == 3)
			{
					if(unlockedLevels >= 12)
                                                        {
							Level2Lock.SetActive(false);
						}
					if(unlockedLevels >= 13)
                                                        {
							Level3Lock.SetActive(false);
						}
					if(unlockedLevels >= 14)
                                                        {
							Level4Lock.SetActive(false);
						}
					if(unlockedLevels >= 15)
                                                        {
							Level5Lock.SetActive(false);
						}
			}
                        else if(selTheme == 4)
			{
					if(unlockedLevels >= 17)
                                                        {
							Level2Lock.SetActive(false);
						}
					if(unlockedLevels >= 18)
                                                        {
							Level3Lock.SetActive(false);
						}
					if(unlockedLevels >= 19)
                                                        {
							Level4Lock.SetActive(false);
						}
					if(unlockedLevels >= 20)
                                                        {
							Level5Lock.SetActive(false);
						}
			}

			// Runs after the locks are set, using the same unlock count.
			MoveLevels ();
		}


		/// <summary>
		/// The page offset is −1000 × ((curStage − 1) mod 5). Example: curStage 13 gives (12 mod 5)
		/// = 2, so x = −2000, the third page. Only the unlock count is used, not the selected
		/// theme. Counts outside 1–20 match no branch and leave the container where it is. The 0.1
		/// s time makes the move a near-instant jump.
		/// </summary>
		void MoveLevels ()
		{
			int curStage = PlayerPrefs.GetInt("TotalUnlockedLevels");
			GameObject levels = GameObject.Find("Levels");
			if(curStage == 1 || curStage == 6 || curStage == 11 || curStage == 16)
			{
				iTween.MoveTo(levels, iTween.Hash( "x", 0,  "time", .1f , "islocal",true, "easetyle", iTween.EaseType.linear));
			}
			else if(curStage == 2 || curStage == 7 || curStage == 12 || curStage == 17)
			{
				iTween.MoveTo(levels, iTween.Hash("x", -1000,  "time", .1f , "islocal",true, "easetyle", iTween.EaseType.linear));
			}
			else if(curStage == 3 || curStage == 8 || curStage == 13 || curStage == 18)
			{
				iTween.MoveTo(levels, iTween.Hash("x", -2000,  "time", .1f , "islocal",true, "easetyle", iTween.EaseType.linear));
			}
			else if(curStage == 4 || curStage == 9 || curStage == 14 || curStage == 19)
			{
				iTween.MoveTo(levels, iTween.Hash("x", -3000,  "time", .1f , "islocal",true, "easetyle", iTween.EaseType.linear));
			}
			else if(curStage == 5 || curStage == 10 || curStage == 15 || curStage == 20)
			{
				iTween.MoveTo(levels, iTween.Hash("x", -4000,  "time", .1f , "islocal",true, "easetyle", iTween.EaseType.linear));
			}

				
		}
}
