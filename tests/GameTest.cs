using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game afresh through the host example, with its own saved progress.
public abstract class GameTest {
	protected GameTest() {
		Environment.SetEnvironmentVariable("GLIDER_PREFS", Path.Combine(Path.GetTempPath(), "glider-test-" + Guid.NewGuid() + ".txt"));
		MyTool.initData();
		Music.purge();
		Host.Boot();
	}

	protected static void Step(int frames) {
		Host.Run("step " + frames);
	}

	protected static void Press(string button, int frames = 2) {
		Assert.StartsWith("pressed", Host.Run("press " + button));
		Step(frames);
	}

	protected static int Count(string call) {
		return AudioController.calls.Count(c => c == call);
	}

	protected static GameObject Child(string parent, string child) {
		return GameObject.Find(parent).transform.FindChild(child).gameObject;
	}

	// From the main menu through the level select and the loading screen.
	protected static void OpenLevel(int level) {
		Press("Play");
		Press("BasicButton" + level, 3);
		Assert.Equal("HuaXiang", Engine.scene);
	}

	protected static void Launch() {
		Step(240);
		Assert.Equal(1, MyTool.P_start);
	}

	// Frame by frame until the level has ended; the glider's height then.
	protected static float GlideToTheEnd() {
		for (int i = 0; i < 3000 && MyTool.Game_star == MyTool.Game_star0; i++)
			Step(1);
		return GameObject.Find("glider").transform.position.y;
	}
}
