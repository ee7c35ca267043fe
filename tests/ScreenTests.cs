/*
 * Walks the menu screens: opening level select, help and settings, the single shared music object,
 * the music slider, saved progress on the level covers, and paging.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests : GameTest {
	[Fact]
	public void PlayOpensTheLevelSelectWithTheClickSound() {
		Press("Play");
		Assert.Equal("Change", Engine.scene);
		Assert.Equal(1, Count("Play songd1"));
	}

	[Fact]
	public void HelpOpensSceneThreeAndBackReturnsToTheMenu() {
		Press("Help");
		Assert.Equal("Help", Engine.scene);
		Press("Back");
		Assert.Equal("HMui", Engine.scene);
	}

	[Fact]
	public void TheMusicObjectIsMadeOnceHoweverOftenTheMenuIsShown() {
		for (int i = 0; i < 2; i++) {
			Press("Help");
			Press("Back");
		}
		// After two Help and Back round trips exactly one active object must carry the audio tag.
		Assert.Single(Engine.Active(), o => o.tag == "audio");
	}

	[Fact]
	public void TheMusicSliderAtZeroStopsMusic1AndRaisingItPlaysItAgainOnceEach() {
		Press("Set");
		Assert.Equal("Set", Engine.scene);
		// Entering Set plays Music1 once; a zero slider stops it, and raising it to 0.5 plays it
		// exactly once more and sets the Music category volume to 0.5.
		Assert.Equal(1, Count("Play Music1"));
		Host.Run("slide Music 0");
		Step(5);
		Assert.Equal(1, Count("Stop Music1"));
		Assert.DoesNotContain("Music1", AudioController.playing);
		Host.Run("slide Music 0.5");
		Step(5);
		Assert.Equal(2, Count("Play Music1"));
		Assert.Equal(0.5f, AudioController.GetCategoryVolume("Music"));
	}

	[Fact]
	public void CoversAndTrophiesFollowTheSavedProgress() {
		PlayerPrefs.SetInt("T_leaves", 2);
		PlayerPrefs.SetInt("leave0", 3);
		PlayerPrefs.SetInt("leave1", 1);
		Press("Play");
		Assert.Null(GameObject.Find("lock2"));
		Assert.NotNull(GameObject.Find("lock3"));
		int[] shown = Enumerable.Range(0, 3).Select(i => Enumerable.Range(0, 3).Count(n => Child("leave" + i, "jiangbei" + n).activeSelf)).ToArray();
		Assert.Equal(new[] { 3, 1, 0 }, shown);
	}

	[Fact]
	public void PagingStopsAtBothEnds() {
		Press("Play");
		Press("right");
		// Paging right from the first page leaves dong at 0; six presses left stop at 4.
		Assert.Equal(0, MyTool.dong);
		for (int i = 0; i < 6; i++)
			Press("left");
		Assert.Equal(4, MyTool.dong);
		Step(300);
		// After 300 steps gan must have settled at -28.8 to whole-number precision and pages
		// exactly at pages[4].
		Assert.Equal(-28.8f, GameObject.Find("gan").transform.position.x, 0);
		Assert.Equal(MyTool.pages[4], GameObject.Find("pages").transform.position.x);
	}

	[Fact]
	public void ALockedLevelDoesNothingAndAnUnlockedOneOpensTheLevel() {
		Press("Play");
		Press("BasicButton1", 3);
		Assert.Equal("Change", Engine.scene);
		// A locked level must keep the Change scene and play no change sound.
		Assert.Equal(0, Count("Play change"));
		Press("BasicButton0", 3);
		Assert.Equal("HuaXiang", Engine.scene);
	}
}
