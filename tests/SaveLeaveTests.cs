/*
 * Checks MyTool.saveLeave, which takes no arguments, so Clear first sets chooseLeave and jiangbei
 * for it to save.
 */
using UnityEngine;
using Xunit;

public class SaveLeaveTests : GameTest {
	static void Clear(int level, int trophies) {
		MyTool.chooseLeave = level;
		MyTool.jiangbei = trophies;
		MyTool.saveLeave();
	}

	[Fact]
	public void NextLevelUnlocksOnlyWhenTheHighestUnlockedLevelIsCleared() {
		Clear(0, 1);
		Clear(1, 2);
		Assert.Equal(2, PlayerPrefs.GetInt("T_leaves"));
		// Replaying an already cleared level must not raise T_leaves again.
		Clear(0, 3);
		Assert.Equal(2, PlayerPrefs.GetInt("T_leaves"));
		Assert.Equal(2, MyTool.T_leave);
	}

	[Fact]
	public void BestTrophyCountIsKeptAndTheFirstClearIsSavedEvenAtZero() {
		// Even zero trophies creates the key, and a later lower count must not replace a higher
		// one.
		Clear(0, 0);
		Assert.True(PlayerPrefs.HasKey("leave0"));
		Clear(0, 2);
		Clear(0, 1);
		Assert.Equal(2, PlayerPrefs.GetInt("leave0"));
	}
}
