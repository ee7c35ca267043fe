/*
 * Drives one level scene end to end through the shared test harness. The constructor opens level
 * 0, and xUnit builds a new instance for every test, so each test starts from a newly opened
 * level. A test launches, advances frames, presses buttons or sends host commands, then checks
 * scene objects, playing audio, Time.timeScale and the MyTool globals.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest {
	public LevelTests() {
		OpenLevel(0);
	}

	static void HitTheObstacle() {
		Launch();
		// Moves the bird to 1.5 units along z from the glider and steps twice so the contact
		// registers; callers expect Game_lost and the bird gone afterwards.
		GameObject.Find("bird").transform.position = GameObject.Find("glider").transform.position + new Vector3(0, 0, 1.5f);
		Step(2);
	}

	[Fact]
	public void TheLaunchStartsPlayTurnsTheLaunchCameraOffAndPlaysWind() {
		Assert.NotNull(GameObject.Find("p_Camera"));
		Launch();
		Assert.Null(GameObject.Find("p_Camera"));
		Assert.Contains("wind", AudioController.playing);
	}

	[Fact]
	public void AStraightGlideEndsTheLevelOnceItSinksBelowTheEndHeight() {
		Launch();
		float height = GlideToTheEnd();
		// The end height must be caught within half a unit: a returned 199.7 passes, 199.4 would
		// mean the level ended late.
		Assert.InRange(height, 199.5f, 200);
	}

	[Fact]
	public void AHitOnTheObstacleEndsTheLevelLost() {
		HitTheObstacle();
		Assert.Equal(MyTool.Game_lost, MyTool.Game_star);
		Assert.Null(GameObject.Find("bird"));
	}

	[Fact]
	public void PauseFreezesTimeAndContinueRestoresIt() {
		Launch();
		Press("Pause_buttonDewon");
		Assert.Equal(0, Time.timeScale);
		Assert.DoesNotContain("wind", AudioController.playing);
		Press("P_Continue");
		Assert.Equal(1, Time.timeScale);
		// Continue must put the state back to Game_star0 as well as restoring time and wind.
		Assert.Equal(MyTool.Game_star0, MyTool.Game_star);
		Assert.Contains("wind", AudioController.playing);
	}

	[Fact]
	public void PauseDoesNothingOnceTheLevelHasEnded() {
		HitTheObstacle();
		Press("Pause_buttonDewon");
		Assert.Equal(MyTool.Game_lost, MyTool.Game_star);
		// Once lost, the pause button must leave both the state and timeScale untouched.
		Assert.Equal(1, Time.timeScale);
	}

	/// <summary>
	/// P_, L_ and S_ buttons leading to the same place share an expected scene; only S_NextLevel
	/// moves chooseLeave from 0 to 1.
	/// </summary>
	[Theory]
	[InlineData("P_Reset", "HuaXiang", 0)]
	[InlineData("L_TrgAgain", "HuaXiang", 0)]
	[InlineData("S_Reset", "HuaXiang", 0)]
	[InlineData("S_NextLevel", "HuaXiang", 1)]
	[InlineData("P_LevelSelect", "Change", 0)]
	[InlineData("L_LevelSelect", "Change", 0)]
	[InlineData("S_LevelSelect", "Change", 0)]
	[InlineData("P_MainMenu", "HMui", 0)]
	[InlineData("L_MainMenu", "HMui", 0)]
	[InlineData("S_MainMenu", "HMui", 0)]
	public void LeavingButtonsOpenTheirScenesAndStopWind(string button, string scene, int level) {
		Launch();
		Press(button, 3);
		Assert.Equal(scene, Engine.scene);
		Assert.Equal(level, MyTool.chooseLeave);
		Assert.DoesNotContain("wind", AudioController.playing);
	}

	[Fact]
	public void TheFollowCameraKeepsCloseBehindTheGlider() {
		Launch();
		Step(60);
		Vector3 camera = GameObject.Find("Camera1").transform.position;
		Assert.InRange((camera - GameObject.Find("camPoint").transform.position).magnitude, 0, 1);
		// The camera must sit within 1 unit of camPoint, and its distance from the fixed point (0,
		// 263, -10) must fall between 10 and 100.
		Assert.InRange((camera - new Vector3(0, 263, -10)).magnitude, 10, 100);
	}

	[Fact]
	public void TheHeightGaugeTurnsBackAsTheGliderSinks() {
		Launch();
		float before = GameObject.Find("hight1").transform.rotation.eulerAngles.z;
		Step(120);
		Assert.True(GameObject.Find("hight1").transform.rotation.eulerAngles.z < before);
	}

	[Fact]
	public void TheRadarMarksTheFirstRingAtItsOffsetFromTheGlider() {
		Launch();
		Vector3 offset = GameObject.Find("huan(Clone)").transform.position - GameObject.Find("glider").transform.position;
		Vector3 marker = GameObject.Find("Leida").transform.localPosition;
		// The marker scales the offset by 1/100 and maps world z onto its local y; an offset of
		// (250, 0, -80) gives a marker at (2.5, -0.8), checked to three decimals.
		Assert.Equal(offset.x / 100, marker.x, 3);
		Assert.Equal(offset.z / 100, marker.y, 3);
	}

	[Fact]
	public void TheRadarArrowSettlesOnTheGlidersHeadingAboveAHundredFramesASecond() {
		Launch();
		GameObject.Find("glider").transform.rotation = Quaternion.Euler(0, 40, 0);
		// 100 frames of 1/200 s each give half a second at 200 frames a second.
		for (int i = 0; i < 100; i++)
			Engine.Frame(1 / 200f);
		// A yaw of 40 degrees must show as 360 - 40 = 320 on the arrow's z angle, checked to one
		// decimal place.
		Assert.Equal(320, GameObject.Find("leida_hero").transform.rotation.eulerAngles.z, 1);
	}

	[Fact]
	public void TiltingBackPastTheLimitStallsTheGlider() {
		Launch();
		Host.Run("tilt 0 -0.5");
		Step(60);
		// After 60 steps at that tilt the glider must be falling faster than 4.5 units a second.
		Assert.True(GameObject.Find("glider").rigidbody.velocity.y < -4.5f);
	}

	[Fact]
	public void TheCameraSwitchLeavesExactlyOneCameraOn() {
		Launch();
		Press("Switching_buttonDewon");
		Assert.Null(GameObject.Find("Camera1"));
		Assert.NotNull(GameObject.Find("Camera2"));
		Press("Switching_buttonDewon");
		Assert.NotNull(GameObject.Find("Camera1"));
		Assert.Null(GameObject.Find("Camera2"));
	}
}
