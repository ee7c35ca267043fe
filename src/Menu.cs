/*
 * Menu screen: Start resets the time scale and hooks one tk2d button's down event to pressDown,
 * which plays the songd1 sound and then branches on the button's tag to load scene 3 or 4, log a
 * message, or switch to the Change screen.
 */
using UnityEngine;

//游戏菜单
public class Menu : MonoBehaviour {
    public tk2dButton btn;

	// Use this for initialization
	void Start () {
        // canves.run sets timeScale to 0 once overTime passes, so this restores normal time.
        Time.timeScale = 1;
        btn.ButtonDownEvent += pressDown;
}
	
	// Update is called once per frame
	void Update () {
        
	}
    void pressDown(tk2dButton source) {
        if (source.tag.Equals("Help")) {
            AudioController.Play("songd1");
            Application.LoadLevelAsync(3);
        }
        if (source.tag.Equals("Set")) {
            AudioController.Play("songd1");
            Application.LoadLevelAsync(4);
        }
        if (source.tag.Equals("More")) {
            AudioController.Play("songd1");
            Debug.Log("哈哈More" + 252);
        }
        if (source.tag.Equals("Play")) {
            AudioController.Play("songd1");
            SMGameEnvironment.Instance.SceneManager.LoadScreen("Change");

        }
    }
}
