/*
 * Tests the game's scripts through the player. Each test points PlayerPrefs at a fresh temp file,
 * sends console output to a StringWriter and starts the player at Splash. It then feeds command
 * lines (waits, button names, texture addresses) and checks the current scene, object positions,
 * prefs and how often printed lines appear. Start must come before Run, Position or Count, since
 * the captured output and the loaded scene come from it. A wait of S seconds runs S × 60 frames,
 * and every command adds one more frame.
 */
using System;
using System.IO;
using Prime31;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test drives the player's own start, wait and tap code over the scene table.
/// </summary>
public class GameTests
{
	const string noads = "com.world.wrestling.rowdy.revolution.noads";
	const string unlocklevels = "com.world.wrestling.rowdy.revolution.unlocklevels";
	/// <summary>
	/// Replaced on each Start, so Count sees only text printed since the latest start.
	/// </summary>
	StringWriter output;

	// As in a new process: nothing paid, and no listeners left by an earlier test's players.
	public GameTests()
	{
		// queryInventory invokes every subscribed handler, so stale ones from earlier tests would
		// run again and add extra output.
		GoogleIAB.paidProducts.Clear();
		GoogleIABManager.purchaseSucceededEvent = null;
		GoogleIABManager.purchaseFailedEvent = null;
		GoogleIABManager.queryInventorySucceededEvent = null;
	}

	// Starts the player afresh on a new prefs file holding the given lines.
	void Start(params string[] prefs)
	{
		// PlayerPrefs reads the environment variable on every call, so the new file takes effect
		// at once, and nothing written by an earlier start carries over.
		string path = Path.GetTempFileName();
		File.WriteAllLines(path, prefs);
		Environment.SetEnvironmentVariable("PLAYERPREFS", path);
		// Redirected before Player.Start so lines printed while Splash starts are captured too.
		output = new StringWriter();
		Console.SetOut(output);
		Player.Start();
	}

	/// <summary>
	/// Each command runs its own extra frame after it acts.
	/// </summary>
	static void Run(params string[] lines)
	{
		foreach (string line in lines)
			Player.Command(line);
	}

	// From a fresh start with these prefs to the theme screen.
	void ToThemes(params string[] prefs)
	{
		Start(prefs);
		// MenuPlay loads Loading in the command's frame, and Loading's Start asks for the theme
		// screen. The first frame of the 0.1 s wait applies that load.
		Run("wait 3", "MenuPlay", "wait 0.1");
		Assert.Equal("ThemeSelection", Engine.scene);
	}

	/// <summary>
	/// Find skips inactive objects and returns null for them, so this throws on a hidden or missing
	/// object.
	/// </summary>
	static Vector3 Position(string name)
	{
		return GameObject.Find(name).transform.localPosition;
	}

	int Count(string text)
	{
		// Splitting on the text gives one more piece than it has occurrences: "a x b x" split on
		// "x" gives 3 pieces, so 2.
		return output.ToString().Split(text).Length - 1;
	}

	[Fact]
	public void SplashRequestsAnAdThenLoadsTheMenuKeepingGameConfigs()
	{
		Start();
		Assert.Equal(1, PlayerPrefs.GetInt("isFirstTime"));
		// The request comes between 0.9 s and 1.1 s of waiting.
		Run("wait 0.9");
		Assert.Equal(0, Count("interstitial requested"));
		Run("wait 0.2");
		Assert.Equal(1, Count("interstitial requested"));
		// 2.5 s in, still Splash. By 2.6 s the menu is loaded, and GameConfigs is still found
		// there.
		Run("wait 1.3");
		Assert.Equal("Splash", Engine.scene);
		Run("wait 0.1");
		Assert.Equal("NewMenu", Engine.scene);
		Assert.NotNull(GameObject.Find("GameConfigs"));

		// A new start on a new prefs file and a new output writer, so the count covers only this
		// run.
		Start("NoAdsBuy=1");
		Run("wait 3");
		Assert.Equal(0, Count("interstitial requested"));
	}

	[Fact]
	public void PaidProductsAreRestoredAtStart()
	{
		// Marked paid before Start so that the query made during start-up finds it.
		GoogleIAB.paidProducts.Add(noads);
		Start();
		Assert.Equal(1, PlayerPrefs.GetInt("NoAdsBuy"));
		Assert.False(PlayerPrefs.HasKey("TotalUnlockedLevels"));

		GoogleIAB.paidProducts.Clear();
		GoogleIAB.paidProducts.Add(unlocklevels);
		Start();
		Assert.Equal(20, PlayerPrefs.GetInt("TotalUnlockedLevels"));
		Assert.False(PlayerPrefs.HasKey("NoAdsBuy"));
	}

	[Fact]
	public void TitlePiecesEnterThenLoop()
	{
		Start();
		// From tweens put objects at their start values at once: Char1 sits at -2000, not its
		// placed -500.
		Run("wait 2.6");
		Assert.Equal(-2000, Position("Char1").x);
		Assert.Equal(-1000, Position("PlayBtn").y);
		Assert.Equal(0, GameObject.Find("WrestlingTitle").transform.localScale.x);
		Run("wait 5");
		// The tweens end exactly on their targets, so exact float equality holds.
		Assert.Equal(-500, Position("Char1").x);
		Assert.Equal(-200, Position("PlayBtn").y);
		Assert.Equal(-350, Position("StoreBtn").y);
		Assert.Equal(1, GameObject.Find("WrestlingTitle").transform.localScale.x);
		// Transform is a class, so these references show later changes to the objects.
		Transform belt = GameObject.Find("MenuBelt").transform, shine = GameObject.Find("MenuShine1").transform, character = GameObject.Find("Char2").transform;
		Run("wait 5");
		float turn = belt.localEulerAngles.z, shineScale = shine.localScale.x, characterScale = character.localScale.x;
		Run("wait 0.5");
		Assert.NotEqual(turn, belt.localEulerAngles.z);
		Assert.NotEqual(shineScale, shine.localScale.x);
		Assert.NotEqual(characterScale, character.localScale.x);
	}

	[Fact]
	public void PlayUnlocksTheFirstLevelAndGoesThroughLoading()
	{
		Start();
		Run("wait 3", "MenuPlay");
		Assert.Equal("Loading", Engine.scene);
		Assert.Equal(1, PlayerPrefs.GetInt("TotalUnlockedLevels"));
		Run("wait 0.1");
		Assert.Equal("ThemeSelection", Engine.scene);

		// A stored 7 is kept, not lowered to 1.
		ToThemes("TotalUnlockedLevels=7");
		Assert.Equal(7, PlayerPrefs.GetInt("TotalUnlockedLevels"));
	}

	[Fact]
	public void MenuButtonsOpenTheirPagesWithTheirAds()
	{
		Start();
		Run("wait 3", "MoreGames");
		Assert.Contains("open URL https://play.google.com/store/apps/developer", output.ToString());
		Run("Store", "wait 0.1");
		Assert.Equal(1, Count("interstitial shown"));
		Assert.Equal("Store", Engine.scene);
		Run("Home", "wait 0.1");
		Assert.Equal(1, Count("video ad shown"));
		Assert.Equal("NewMenu", Engine.scene);
	}

	// Prev on the first page, then Next and Prev once more than there are pages to go.
	static void AssertPagesStop(string panel, string next, string prev, float last)
	{
		Run(prev, "wait 1");
		Assert.Equal(0, Position(panel).x);
		// For -3000 this gives 3 pages, so the loop presses 4 times: one press past the end. The
		// one-second waits let each slide finish.
		for (int press = 0; press <= -last / 1000; press++)
			Run(next, "wait 1");
		Assert.Equal(last, Position(panel).x);
		for (int press = 0; press <= -last / 1000; press++)
			Run(prev, "wait 1");
		Assert.Equal(0, Position(panel).x);
	}

	[Fact]
	public void ThemePagesStopAtTheEnds()
	{
		ToThemes();
		AssertPagesStop("Themes", "ThemeSelNext", "ThemeSelPrev", -3000);
	}

	[Fact]
	public void OnlyAnUnlockedThemeOpens()
	{
		// With 6 levels unlocked, theme 3 stays shut and theme 2 opens.
		ToThemes("TotalUnlockedLevels=6");
		Run("Theme3Sel", "wait 0.1");
		Assert.Equal("ThemeSelection", Engine.scene);
		Assert.False(PlayerPrefs.HasKey("SelectedTheme"));
		Run("Theme2Sel", "wait 0.1");
		Assert.Equal("LevelSelection", Engine.scene);
		Assert.Equal(2, PlayerPrefs.GetInt("SelectedTheme"));
		Assert.Equal(2, StaticVariables.selectedThemeNumber);
	}

	[Fact]
	public void LevelScreenHidesUnlockedLocksAndOpensOnTheFurthestLevel()
	{
		ToThemes("TotalUnlockedLevels=8");
		Run("Theme2Sel", "wait 0.3");
		Assert.Null(GameObject.Find("Level2Lock"));
		Assert.Null(GameObject.Find("Level3Lock"));
		Assert.NotNull(GameObject.Find("Level4Lock"));
		Assert.NotNull(GameObject.Find("Level5Lock"));
		// At 1000 per page, -2000 is the third page.
		Assert.Equal(-2000, Position("Levels").x);
	}

	[Fact]
	public void LevelPagesStopAtTheEnds()
	{
		ToThemes();
		Run("Theme1Sel", "wait 0.3");
		AssertPagesStop("Levels", "LvlSelNext", "LvlSelPrev", -4000);
	}

	[Fact]
	public void OnlyAnUnlockedLevelStarts()
	{
		ToThemes("TotalUnlockedLevels=8");
		Run("Theme2Sel", "wait 0.3", "Level4Sel", "wait 0.1");
		Assert.Equal("LevelSelection", Engine.scene);
		Assert.False(PlayerPrefs.HasKey("SelectedLevel"));
		Run("Level3Sel");
		Assert.Equal("Loading", Engine.scene);
		// 8 is 5 + 3: Level3Sel on theme 2, with five level buttons on a theme.
		Assert.Equal(8, PlayerPrefs.GetInt("SelectedLevel"));
		Assert.Equal(2, StaticVariables.selectedLevel);
		Assert.Equal("true", StaticVariables.tutoShown);
		Run("wait 0.1");
		Assert.Equal("SS_Level2", Engine.scene);
	}

	[Fact]
	public void AShownInterstitialIsReplacedUnlessAdsAreBought()
	{
		ToThemes();
		// ToThemes tapped MenuPlay, which showed one interstitial.
		Assert.Equal(1, Count("interstitial shown"));
		Run("wait 0.3");
		Assert.Equal(2, Count("interstitial requested"));

		ToThemes("NoAdsBuy=1");
		Run("Theme1Sel", "wait 0.3");
		// "interstitial" matches both the requested and the shown lines.
		Assert.Equal(0, Count("interstitial"));
	}

	[Fact]
	public void PurchasesSetOnlyWhatIsPaid()
	{
		Start();
		Run("wait 3", "Store", "wait 0.1", "NoAds", "UnlockAllRings");
		Assert.Contains("purchase failed: " + noads, output.ToString());
		Assert.Equal(3, Count("queryInventorySucceededEvent"));
		Assert.False(PlayerPrefs.HasKey("NoAdsBuy"));
		Assert.False(PlayerPrefs.HasKey("TotalUnlockedLevels"));

		GoogleIAB.paidProducts.Add(noads);
		GoogleIAB.paidProducts.Add(unlocklevels);
		Run("NoAds", "UnlockAllRings");
		Assert.Equal(1, PlayerPrefs.GetInt("NoAdsBuy"));
		Assert.Equal(20, PlayerPrefs.GetInt("TotalUnlockedLevels"));
	}

	[Fact]
	public void TextureDownloadGivesTheFileOrFails()
	{
		string path = Path.GetTempFileName();
		File.WriteAllBytes(path, new byte[] { 1, 2, 3 });
		Start();
		// The second address names no file, so the download fails.
		Run("texture " + new Uri(path).AbsoluteUri, "texture " + new Uri(path + ".missing").AbsoluteUri);
		Assert.Contains("texture loaded: 3 bytes", output.ToString());
		Assert.Contains("texture failed", output.ToString());
	}
}
