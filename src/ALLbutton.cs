/*
 * Handles in-level button callbacks: switching between two camera objects, pausing and resuming,
 * and leaving the level for the Loading, Change or HMui screen. Camera switching and pausing only
 * act once MyTool.P_start is 1. Every exit stops the "wind" sound.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;
public class ALLbutton : MonoBehaviour {
	
	
	public Transform comple,gameover,pause;
	public GameObject cam1,cam2;
	// Use this for initialization
	void Start () 
	{
		HOTween.Init(true,true,true);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void Switching_buttonDewon()/////切换镜头按钮
	{
		if(MyTool.P_start==1)
		{
			// Exactly one camera is left active after each press. If cam1 is off, cam1 is turned
			// on and cam2 off, whatever cam2's state was.
			if(cam1.activeSelf)
			{
				cam1.SetActive(false);
				cam2.SetActive(true);
			}
			else
			{
				cam1.SetActive(true);
				cam2.SetActive(false);
			}
		}
	}
	
	void Pause_buttonDewon()///暂停
	{
		if(MyTool.P_start==1)
		{
			AudioController.Stop ("wind");
			// Pausing only moves from the running state Game_star0 to Game_pase. In any other
			// state nothing changes, though the wind sound is still stopped.
			if(MyTool.Game_star==MyTool.Game_star0)
			{
				MyTool.setGame_star(MyTool.Game_pase);
			}
		}
	}
	
	void P_Continue()////继续游戏
	{
			// Unlike pausing, resuming has no P_start or state check and always sets the running
			// state.
			AudioController.Play("wind");
			MyTool.setGame_star(MyTool.Game_star0);
	}
	 
	 void P_Reset()	//重新开始
	{
		AudioController.Stop("wind");
		SMGameEnvironment.Instance.SceneManager.LoadScreen("Loading");

	}
	
	void P_LevelSelect()	//关卡选择
	{
		AudioController.Stop("wind");
		SMGameEnvironment.Instance.SceneManager.LoadScreen("Change");

	}
	
	void P_MainMenu()	//主界面
	{
		AudioController.Stop("wind");
		SMGameEnvironment.Instance.SceneManager.LoadScreen("HMui");

	}
	void L_TrgAgain()////再次挑战
	{
		AudioController.Stop ("wind");
		SMGameEnvironment.Instance.SceneManager.LoadScreen("Loading");

	}
	void L_LevelSelect()///返回选关场景
	{
		AudioController.Stop ("wind");
		SMGameEnvironment.Instance.SceneManager.LoadScreen("Change");

	}
	void L_MainMenu()//返回mainmenu
	{
		AudioController.Stop ("wind");
		SMGameEnvironment.Instance.SceneManager.LoadScreen("HMui");

	}
	void S_NextLevel()///下一关
	{
		// The level index is raised by one before Loading is requested, for example from 3 to 4.
		MyTool.chooseLeave++;
		SMGameEnvironment.Instance.SceneManager.LoadScreen("Loading");
		AudioController.Stop ("wind");
	}
	void S_Reset()//重新开始
	{
		AudioController.Stop ("wind");
		SMGameEnvironment.Instance.SceneManager.LoadScreen("Loading");

	}
	void S_LevelSelect()//返回选关场景
	{
		AudioController.Stop ("wind");
		SMGameEnvironment.Instance.SceneManager.LoadScreen("Change");

	}
	void S_MainMenu()//返回mainmenu
	{
		AudioController.Stop ("wind");
		SMGameEnvironment.Instance.SceneManager.LoadScreen("HMui");

	}
}
