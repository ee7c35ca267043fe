// Stand-in for the screen manager plugin (not served by NuGet): loads a screen as a scene of the
// engine stand-in.
using UnityEngine;

public class SMGameEnvironment {
	public static readonly SMGameEnvironment Instance = new SMGameEnvironment();
	public readonly SMSceneManager SceneManager = new SMSceneManager();
}

public class SMSceneManager {
	public void LoadScreen(string screenId) {
		Application.LoadLevel(screenId);
	}
}
