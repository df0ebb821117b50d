/// <summary>
/// Key names, each constant equal to its own identifier.
/// </summary>
public class gameEnumsAeroplane {
	public const string totalUnlockedLevels = "totalUnlockedLevels";
	public const string totalUnlockedPlanes = "totalUnlockedPlanes";
}
