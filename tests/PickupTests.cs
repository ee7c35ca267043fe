/*
 * Checks what a glide collects and what that earns: ring and star counts, score, the win or loss
 * state, trophies shown, and progress saved to PlayerPrefs and shown on the level select screen.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PickupTests : GameTest {
	static int TrophiesShown() {
		// Counts how many of the three trophy objects exist, from 0 to 3.
		return new[] { "T_star0", "T_star1", "T_star2" }.Count(n => GameObject.Find(n) != null);
	}

	[Fact]
	public void AStraightGlideThroughLevelZeroCollectsEveryRingAndWins() {
		OpenLevel(0);
		Launch();
		GlideToTheEnd();
		Assert.Equal(MyTool.Game_suncc, MyTool.Game_star);
		Assert.Equal(5, MyTool.huannum);
		Assert.Equal(2, MyTool.xinnum);
		Assert.Null(GameObject.Find("huan(Clone)"));
		Assert.Null(GameObject.Find("xinxin(Clone)"));
		Assert.Equal(3, TrophiesShown());
		Assert.Equal(1, PlayerPrefs.GetInt("T_leaves"));
		Assert.Equal(3, PlayerPrefs.GetInt("leave0"));
		Press("S_LevelSelect");
		Assert.Null(GameObject.Find("lock1"));
		Assert.NotNull(GameObject.Find("lock2"));
		// Each of leave0's three jiangbei children must be active after three trophies.
		Assert.All(new[] { "jiangbei0", "jiangbei1", "jiangbei2" }, n => Assert.True(Child("leave0", n).activeSelf));
	}

	[Fact]
	public void AGlideThatTurnsAwayMissesRingsEndsLostAndUnlocksNothing() {
		OpenLevel(0);
		Launch();
		Host.Run("tilt 0.5 0.2");
		GlideToTheEnd();
		Assert.Equal(MyTool.Game_lost, MyTool.Game_star);
		Assert.InRange(MyTool.huannum, 0, 4);
		Assert.Equal(0, PlayerPrefs.GetInt("T_leaves"));
	}

	[Fact]
	public void TheQAndEKeysDropARingAndAStarThatTheGliderCollectsAtOnce() {
		OpenLevel(0);
		Launch();
		Host.Run("key Q");
		Host.Run("key E");
		Step(1);
		Host.Run("keyup Q");
		Host.Run("keyup E");
		Assert.Equal(1, MyTool.huannum);
		// A score of 8 for one ring matches the 120 / 15 per-ring share used below.
		Assert.Equal(8, MyTool.score);
		Assert.Equal(1, MyTool.xinnum);
	}

	// Level 16 has 15 rings, so a full score is 120: 71 is 59 percent, 72 is 60, and so on.
	[Fact]
	public void TrophyBandsFollowTheScoreAtTheirEdges() {
		OpenLevel(0);
		// Each pair holds an injected score and the expected trophy count; the edges are 72 (60%),
		// 96 (80%) and 108 (90%) of 120, and a count of 0 must end lost.
		int[,] cases = { { 71, 0 }, { 72, 1 }, { 95, 1 }, { 96, 2 }, { 107, 2 }, { 108, 3 }, { 120, 3 } };
		for (int i = 0; i < cases.GetLength(0); i++) {
			// chooseLeave is set and the level restarted on every pass, so each case starts with a
			// fresh level 16.
			MyTool.chooseLeave = 16;
			Press("L_TrgAgain", 3);
			Launch();
			MyTool.score = cases[i, 0];
			GameObject.Find("glider").transform.position = new Vector3(50, 40.1f, 0);
			GlideToTheEnd();
			Assert.Equal(cases[i, 1] == 0 ? MyTool.Game_lost : MyTool.Game_suncc, MyTool.Game_star);
			Assert.Equal(cases[i, 1], MyTool.jiangbei);
			Assert.Equal(cases[i, 1], TrophiesShown());
		}
	}
}
