/// <summary>
/// Key names, each constant equal to its own identifier.
/// </summary>
public class gameEnum {
	public const string Score = "Score";
	public const string LevelsUnlocked = "LevelsUnlocked";
}
