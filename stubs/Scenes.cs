// Stand-in for the scene files, which are not written: for each scene that the scripts load, the
// objects that it holds, wired as the editor would wire them. Objects are blank placeholders.
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
	// Each scene's buttons, each calling the ButtonActions method of its name.
	public static Dictionary<string, string[]> buttons = new Dictionary<string, string[]>
	{
		{ "NewMenu", new[] { "MenuPlay", "MoreGames", "Store" } },
		{ "ThemeSelection", new[] { "ThemeSelNext", "ThemeSelPrev", "Theme1Sel", "Theme2Sel", "Theme3Sel", "Theme4Sel", "Home" } },
		{ "LevelSelection", new[] { "LvlSelNext", "LvlSelPrev", "Level1Sel", "Level2Sel", "Level3Sel", "Level4Sel", "Level5Sel", "Home" } },
		{ "Store", new[] { "NoAds", "UnlockAllRings", "Home" } }
	};

	// The current scene's ButtonActions, which its buttons call.
	public static ButtonActions actions;

	// The gameplay scenes, SS_Level1 to SS_Level4, are not in this code: they stay empty.
	public static void Build(string scene)
	{
		if (buttons.ContainsKey(scene))
			actions = new GameObject("ButtonActions").AddComponent<ButtonActions>();
		if (scene == "Splash")
		{
			// The billing handlers live on the object that survives scene loads.
			GameObject configs = new GameObject("GameConfigs");
			configs.AddComponent<GameConfigs>();
			configs.AddComponent<AndroidInApps>();
		}
		else if (scene == "NewMenu")
		{
			MenuPageAnims anims = new GameObject("MenuPageAnims").AddComponent<MenuPageAnims>();
			anims.MenuBelt = Place("MenuBelt", 0, 300, 1);
			anims.MenuTyre1 = Place("MenuTyre1", -400, 200, 1);
			anims.MenuTyre2 = Place("MenuTyre2", 400, 200, 1);
			anims.MenuShine1 = Place("MenuShine1", -300, 0, 1);
			anims.MenuShine2 = Place("MenuShine2", 300, 0, 1);
			anims.WrestlingTitle = Place("WrestlingTitle", 0, 150, 1);
			anims.ChamTitle = Place("ChamTitle", 0, 50, 1);
			anims.PlayBtn = Place("PlayBtn", 0, -200, 1);
			anims.StoreBtn = Place("StoreBtn", 0, -350, 1);
			anims.Char1 = Place("Char1", -500, -100, 0.5f);
			anims.Char2 = Place("Char2", 500, -100, 0.5f);
		}
		else if (scene == "ThemeSelection")
			new GameObject("Themes");
		else if (scene == "LevelSelection")
		{
			new GameObject("Levels");
			LevelsLocksCheck locks = new GameObject("LevelsLocksCheck").AddComponent<LevelsLocksCheck>();
			locks.Level2Lock = new GameObject("Level2Lock");
			locks.Level3Lock = new GameObject("Level3Lock");
			locks.Level4Lock = new GameObject("Level4Lock");
			locks.Level5Lock = new GameObject("Level5Lock");
		}
		else if (scene == "Loading")
			new GameObject("Loading").AddComponent<LevelProgress>();
	}

	static GameObject Place(string name, float x, float y, float scale)
	{
		GameObject placed = new GameObject(name);
		placed.transform.localPosition = new Vector3(x, y, 0);
		placed.transform.localScale = new Vector3(scale, scale, 1);
		return placed;
	}
}
