/*
 * Handlers for the menu, theme-selection and level-selection UI buttons, plus two in-app purchase
 * buttons. Each scene change first asks GameConfigs.mee for an ad, then stores the destination
 * scene name in LevelProgress.loadLevelName and opens the "Loading" scene instead of the
 * destination itself. Progress lives in PlayerPrefs: TotalUnlockedLevels holds the unlock count,
 * theme buttons write SelectedTheme, and level buttons read it to map a slot 1–5 to global level
 * (theme − 1) × 5 + slot. GoToGamePlay then picks the gameplay scene by theme alone. The Next and
 * Prev buttons slide the "Themes" or "Levels" container between pages spaced 1000 local x units
 * apart.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Prime31;

public class ButtonActions : MonoBehaviour {

		/// <summary>
		/// Empty; the class keeps no state of its own and needs no setup.
		/// </summary>
		void Start ()
		{
		
		}

		//******* Buttons in Menu Scene ********	//

		// play button
		public void MenuPlay ()
		{
                        GameConfigs.mee.ShowAd();
                        // PlayerPrefs.GetInt returns 0 for a missing key, which would fail every
                        // unlock check below and in LevelsLocksCheck, so first play seeds the
                        // count at 1 and opens only level 1.
                        if(!PlayerPrefs.HasKey("TotalUnlockedLevels"))
                        {
                                    PlayerPrefs.SetInt("TotalUnlockedLevels",1);
                        }
                        // The destination is parked here and the Loading scene is opened in its
                        // place; every navigation below follows the same pair of steps.
                        LevelProgress.loadLevelName = "ThemeSelection";

	        	SceneManager.LoadScene("Loading");
		}

		// More Games
		public void MoreGames()
		{
       			// Opens the developer's store page through GameConfigs; no scene change happens.
       			GameConfigs.mee.ShowMoreGames();

			Debug.Log("More games here");
		}

		
		// home or store buttons
		public void Home ()
		{
				// Home uses the video ad, while Store and the other buttons use the interstitial
				// through ShowAd.
				GameConfigs.mee.ShowVideoAd();
                        LevelProgress.loadLevelName = "NewMenu";
                        SceneManager.LoadScene("Loading");
		}
		public void Store ()
		{
				GameConfigs.mee.ShowAd();
                        LevelProgress.loadLevelName = "Store";
                        SceneManager.LoadScene("Loading");
		}


		//******* Buttons in Theme Sel Screen ********//
		public void ThemeSelNext ()
		{
			// Theme pages sit at x = 0, −1000, −2000 and −3000, one per theme. Exact float matches
			// mean that a press while a slide is still moving, or on the last page, hits no branch
			// and does nothing. Example: at −1000 the container slides to −2000 over 0.5 s after a
			// 0.1 s delay.
			GameObject obj = GameObject.Find("Themes");
			if(obj.transform.localPosition.x == 0)
			{
					iTween.MoveTo(obj, iTween.Hash( "x", -1000,  "time", .5f, "delay", .1f,"islocal",true , "easetype", iTween.EaseType.linear));
			}
                        else if(obj.transform.localPosition.x == -1000)
                        {
                                    iTween.MoveTo(obj, iTween.Hash("x", -2000, "time", .5f ,"delay", .1f,"islocal",true, "easetype", iTween.EaseType.linear));
                        }
                        else if(obj.transform.localPosition.x == -2000)
                        {
                                    iTween.MoveTo(obj, iTween.Hash("x", -3000, "time", .5f ,"delay", .1f,"islocal",true, "easetype", iTween.EaseType.linear));
                        }
			
		}
		/// <summary>
		/// Mirror of ThemeSelNext, stepping one page toward x = 0; on the first page nothing
		/// happens.
		/// </summary>
		public void ThemeSelPrev ()
		{
			GameObject obj = GameObject.Find("Themes");
			if(obj.transform.localPosition.x == -1000)
			{
					iTween.MoveTo(obj, iTween.Hash( "x", 0,  "time", .5f, "delay", .1f,"islocal",true , "easetype", iTween.EaseType.linear));
			}
			else if(obj.transform.localPosition.x == -2000)
			{
					iTween.MoveTo(obj, iTween.Hash( "x", -1000,  "time", .5f , "delay", .1f,"islocal",true, "easetype", iTween.EaseType.linear));
			}
			else if(obj.transform.localPosition.x == -3000)
			{
					iTween.MoveTo(obj, iTween.Hash( "x", -2000,  "time", .5f , "delay", .1f,"islocal",true, "easetype", iTween.EaseType.linear));
			}
			
		}

		/// <summary>
		/// Theme 1 has no unlock check. The theme is stored both in PlayerPrefs, for the level
		/// buttons and LevelsLocksCheck, and in StaticVariables.
		/// </summary>
		public void Theme1Sel ()
		{
                        GameConfigs.mee.ShowAd();
			PlayerPrefs.SetInt("SelectedTheme",1);
			StaticVariables.selectedThemeNumber = 1;
			LevelProgress.loadLevelName = "LevelSelection";
			SceneManager.LoadScene("Loading");

		}

		public void Theme2Sel ()
		{
			// Theme N opens once TotalUnlockedLevels reaches its first level, (N − 1) × 5 + 1: 6
			// here, then 11 and 16. A locked theme shows no ad and stays on this screen.
			if(PlayerPrefs.GetInt("TotalUnlockedLevels") >= 6)
			{
                                    GameConfigs.mee.ShowAd();
					PlayerPrefs.SetInt("SelectedTheme",2);
					StaticVariables.selectedThemeNumber = 2;
					LevelProgress.loadLevelName = "LevelSelection";
					SceneManager.LoadScene("Loading");
			}

		}

		public void Theme3Sel ()
		{
			if(PlayerPrefs.GetInt("TotalUnlockedLevels") >= 11)
			{
                                    GameConfigs.mee.ShowAd();
					PlayerPrefs.SetInt("SelectedTheme",3);
					StaticVariables.selectedThemeNumber = 3;
					LevelProgress.loadLevelName = "LevelSelection";
					SceneManager.LoadScene("Loading");
			}
		}

		public void Theme4Sel ()
		{
			if(PlayerPrefs.GetInt("TotalUnlockedLevels") >= 16)
			{
                                    GameConfigs.mee.ShowAd();
					PlayerPrefs.SetInt("SelectedTheme",4);
					StaticVariables.selectedThemeNumber = 4;
					LevelProgress.loadLevelName = "LevelSelection";
					SceneManager.LoadScene("Loading");
			}
		}

		//*************BUTTONS IN LEVEL SELECTION SCENE*******//
		public void LvlSelNext ()
		{
			// Five level pages, x = 0 to −4000, one per slot; the same exact-match rule as
			// ThemeSelNext applies.
			GameObject obj = GameObject.Find("Levels");
			if(obj.transform.localPosition.x == 0)
			{
					iTween.MoveTo(obj, iTween.Hash( "x", -1000,  "time", .5f, "delay", .1f,"islocal",true , "easetype", iTween.EaseType.linear));
			}
                        else if(obj.transform.localPosition.x == -1000)
                        {
                                    iTween.MoveTo(obj, iTween.Hash("x", -2000,  "time", .5f, "delay", .1f,"islocal",true , "easetype", iTween.EaseType.linear));
                        }
                        else if(obj.transform.localPosition.x == -2000)
                        {
                                    iTween.MoveTo(obj, iTween.Hash( "x", -3000,  "time", .5f , "delay", .1f,"islocal",true, "easetype", iTween.EaseType.linear));
                        }
                        else if(obj.transform.localPosition.x == -3000)
                        {
                                    iTween.MoveTo(obj, iTween.Hash( "x", -4000, "time", .5f , "delay", .1f,"islocal",true, "easetype", iTween.EaseType.linear));
                        }
			
		}
		/// <summary>
		/// Steps back one level page; at x = 0 nothing happens.
		/// </summary>
		public void LvlSelPrev ()
		{
			GameObject obj = GameObject.Find("Levels");
			if(obj.transform.localPosition.x == -1000)
			{
					iTween.MoveTo(obj, iTween.Hash( "x", 0,  "time", .5f, "delay", .1f,"islocal",true, "easetype", iTween.EaseType.linear));
			}
			else if(obj.transform.localPosition.x == -2000)
			{
					iTween.MoveTo(obj, iTween.Hash( "x", -1000,  "time", .5f, "delay", .1f,"islocal",true , "easetype", iTween.EaseType.linear));
			}
			else if(obj.transform.localPosition.x == -3000)
			{
					iTween.MoveTo(obj, iTween.Hash( "x", -2000,  "time", .5f , "delay", .1f,"islocal",true, "easetype", iTween.EaseType.linear));
			}
                        else if(obj.transform.localPosition.x == -4000)
                        {
                                    iTween.MoveTo(obj, iTween.Hash( "x", -3000,  "time", .5f , "delay", .1f,"islocal",true, "easetype", iTween.EaseType.linear));
                        }
			
		}

		/// <summary>
		/// Slot 1 is the only one that sets tutoShown to "false". Both static values are written
		/// before the unlock check, so they change even when the level is locked.
		/// </summary>
		public void Level1Sel ()
		{
			StaticVariables.tutoShown = "false";
			StaticVariables.selectedLevel = 0;
			// Slot 1 of theme 1 is level 1, which the menu's Play button always unlocks, so it
			// needs no check.
			if(PlayerPrefs.GetInt("SelectedTheme") == 1)
			{
					PlayerPrefs.SetInt("SelectedLevel",1);
					GoToGamePlay();
			}
			else if(PlayerPrefs.GetInt("SelectedTheme") == 2)
			{
					// Example: theme 2, slot 1 gives level (2 − 1) × 5 + 1 = 6, which needs
					// TotalUnlockedLevels ≥ 6.
					if(PlayerPrefs.GetInt("TotalUnlockedLevels") >= 6)
					{
							PlayerPrefs.SetInt("SelectedLevel",6);
							GoToGamePlay();
					}			
			}
			else if(PlayerPrefs.GetInt("SelectedTheme") == 3)
			{
					if(PlayerPrefs.GetInt("TotalUnlockedLevels") >= 11)
					{
							PlayerPrefs.SetInt("SelectedLevel",11);
							GoToGamePlay();
					}			
			}
			else if(PlayerPrefs.GetInt("SelectedTheme") == 4)
			{
					if(PlayerPrefs.GetInt("TotalUnlockedLevels") >= 16)
					{
							PlayerPrefs.SetInt("SelectedLevel",16);
							GoToGamePlay();
					}			
			}
		}

		/// <summary>
		/// Same pattern as Level1Sel for slot 2: levels 2, 7, 12 and 17. A SelectedTheme outside
		/// 1–4, such as 0 when the key was never set, matches no branch.
		/// </summary>
		public void Level2Sel ()
		{
			StaticVariables.tutoShown = "true";
			StaticVariables.selectedLevel = 1;
			if(PlayerPrefs.GetInt("SelectedTheme") == 1)
			{
					if(PlayerPrefs.GetInt("TotalUnlockedLevels") >= 2)
					{
							PlayerPrefs.SetInt("SelectedLevel",2);
							GoToGamePlay();
					}			
			}
			else if(PlayerPrefs.GetInt("SelectedTheme") == 2)
			{
					if(PlayerPrefs.GetInt("TotalUnlockedLevels") >= 7)
					{
							PlayerPrefs.SetInt("SelectedLevel",7);
							GoToGamePlay();
					}			
			}
			else if(PlayerPrefs.GetInt("SelectedTheme") == 3)
			{
					if(PlayerPrefs.GetInt("TotalUnlockedLevels") >= 12)
					{
							PlayerPrefs.SetInt("SelectedLevel",12);
							GoToGamePlay();
					}			
			}
			else if(PlayerPrefs.GetInt("SelectedTheme") == 4)
			{
					if(PlayerPrefs.GetInt("TotalUnlockedLevels") >= 17)
					{
							PlayerPrefs.SetInt("SelectedLevel",17);
							GoToGamePlay();
					}			
			}
		}

		/// <summary>
		/// Slot 3: levels 3, 8, 13 and 18, each gated on its own number.
		/// </summary>
		public void Level3Sel ()
		{
			StaticVariables.tutoShown = "true";
			StaticVariables.selectedLevel = 2;
			if(PlayerPrefs.GetInt("SelectedTheme") == 1)
			{
					if(PlayerPrefs.GetInt("TotalUnlockedLevels") >= 3)
					{
							PlayerPrefs.SetInt("SelectedLevel",3);
							GoToGamePlay();
					}			
			}
			else if(PlayerPrefs.GetInt("SelectedTheme") == 2)
			{
					if(PlayerPrefs.GetInt("TotalUnlockedLevels") >= 8)
					{
							PlayerPrefs.SetInt("SelectedLevel",8);
							GoToGamePlay();
					}			
			}
			else if(PlayerPrefs.GetInt("SelectedTheme") == 3)
			{
					if(PlayerPrefs.GetInt("TotalUnlockedLevels") >= 13)
					{
							PlayerPrefs.SetInt("SelectedLevel",13);
							GoToGamePlay();
					}			
			}
			else if(PlayerPrefs.GetInt("SelectedTheme") == 4)
			{
					if(PlayerPrefs.GetInt("TotalUnlockedLevels") >= 18)
					{
							PlayerPrefs.SetInt("SelectedLevel",18);
							GoToGamePlay();
					}			
			}
		}

		/// <summary>
		/// Slot 4: levels 4, 9, 14 and 19.
		/// </summary>
		public void Level4Sel ()
		{
			StaticVariables.tutoShown = "true";
			StaticVariables.selectedLevel = 3;
			if(PlayerPrefs.GetInt("SelectedTheme") == 1)
			{
					if(PlayerPrefs.GetInt("TotalUnlockedLevels") >= 4)
					{
							PlayerPrefs.SetInt("SelectedLevel",4);
							GoToGamePlay();
					}			
			}
			else if(PlayerPrefs.GetInt("SelectedTheme") == 2)
			{
					if(PlayerPrefs.GetInt("TotalUnlockedLevels") >= 9)
					{
							PlayerPrefs.SetInt("SelectedLevel",9);
							GoToGamePlay();
					}			
			}
			else if(PlayerPrefs.GetInt("SelectedTheme") == 3)
			{
					if(PlayerPrefs.GetInt("TotalUnlockedLevels") >= 14)
					{
							PlayerPrefs.SetInt("SelectedLevel",14);
							GoToGamePlay();
					}			
			}
			else if(PlayerPrefs.GetInt("SelectedTheme") == 4)
			{
					if(PlayerPrefs.GetInt("TotalUnlockedLevels") >= 19)
					{
							PlayerPrefs.SetInt("SelectedLevel",19);
							GoToGamePlay();
					}			
			}
		}

		/// <summary>
		/// Slot 5 is the last level of each theme: 5, 10, 15 and 20.
		/// </summary>
		public void Level5Sel ()
		{
			StaticVariables.tutoShown = "true";
			StaticVariables.selectedLevel = 4;
			if(PlayerPrefs.GetInt("SelectedTheme") == 1)
			{
					if(PlayerPrefs.GetInt("TotalUnlockedLevels") >= 5)
					{
							PlayerPrefs.SetInt("SelectedLevel",5);
							GoToGamePlay();
					}			
			}
			else if(PlayerPrefs.GetInt("SelectedTheme") == 2)
			{
					if(PlayerPrefs.GetInt("TotalUnlockedLevels") >= 10)
					{
							PlayerPrefs.SetInt("SelectedLevel",10);
							GoToGamePlay();
					}			
			}
			else if(PlayerPrefs.GetInt("SelectedTheme") == 3)
			{
					if(PlayerPrefs.GetInt("TotalUnlockedLevels") >= 15)
					{
							PlayerPrefs.SetInt("SelectedLevel",15);
							GoToGamePlay();
					}			
			}
			else if(PlayerPrefs.GetInt("SelectedTheme") == 4)
			{
					if(PlayerPrefs.GetInt("TotalUnlockedLevels") >= 20)
					{
							PlayerPrefs.SetInt("SelectedLevel",20);
							GoToGamePlay();
					}			
			}
		}


		/// <summary>
		/// Callers write SelectedLevel before calling. The scene is chosen by theme only, so all
		/// five levels of a theme share one gameplay scene. The ad is requested before the theme
		/// check, so a theme outside 1–4 still shows an ad but loads nothing.
		/// </summary>
		void GoToGamePlay ()
		{
                                    GameConfigs.mee.ShowAd();
				if(PlayerPrefs.GetInt("SelectedTheme") == 1)
				{
                        		LevelProgress.loadLevelName = "SS_Level1";
                        		SceneManager.LoadScene("Loading");
				}
				else if(PlayerPrefs.GetInt("SelectedTheme") == 2)
				{
                        		LevelProgress.loadLevelName = "SS_Level2";
                        		SceneManager.LoadScene("Loading");
				}
				else if(PlayerPrefs.GetInt("SelectedTheme") == 3)
				{
                        		LevelProgress.loadLevelName = "SS_Level3";
                        		SceneManager.LoadScene("Loading");
				}
				else if(PlayerPrefs.GetInt("SelectedTheme") == 4)
				{
                        		LevelProgress.loadLevelName = "SS_Level4";
                        		SceneManager.LoadScene("Loading");
				}

		}

		public void NoAds()
		{
			        // This only starts the Google Play purchase flow. Nothing here writes
			        // NoAdsBuy, the key GameConfigs checks before showing interstitials.
			        GoogleIAB.purchaseProduct("com.world.wrestling.rowdy.revolution.noads");
			        Debug.Log("No Ads");
		}

		public void UnlockAllRings()
		{
			        // Starts the purchase of the unlock-levels product; this method does not
			        // change TotalUnlockedLevels.
			        GoogleIAB.purchaseProduct("com.world.wrestling.rowdy.revolution.unlocklevels");
			        Debug.Log("unlock rings");
		}

}
