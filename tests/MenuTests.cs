using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void FirstRunOpensOneLevelAndOnePlaneAndSlidesTheMenuIn()
	{
		Assert.False(OnScreen("Btn_Play"));
		Run("wait 1.5");
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedLevels));
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedPlanes));
		foreach (string button in new string[] { "Btn_Play", "Btn_Store", "Btn_Settings", "Btn_MoreGames", "Btn_Achievements", "Btn_LeaderBoard" })
			Assert.True(OnScreen(button), button);
		Assert.Contains("queryInventorySucceededEvent. total purchases: 0", Log);
	}
}
