/// <summary>
/// Values that the menus hand on to the gameplay scenes.
/// </summary>
public static class StaticVariables {

	public static int selectedThemeNumber;
	public static int selectedLevel;
	public static string tutoShown;
}
