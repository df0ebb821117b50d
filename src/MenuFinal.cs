/// <summary>
/// Two static fields, shared by every script and kept across scene loads.
/// </summary>
public class MenuFinal {
	public static int check;
	public static bool cameFromLevelCompeter;
}
