/// <summary>
/// Shared static settings: an ads flag, and MaxLevels, which starts at 10.
/// </summary>
public class StaticVariables {

	public static bool ads;
	public static int MaxLevels = 10;
}
