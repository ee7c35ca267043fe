/*
 * Holds static game state shared by every scene script: per-level tables, run counters, and a
 * game-state code that drives tweened panels and pausing. setGame_star stores the new state, finds
 * the panel for it into tran, and then calls setHotOut or setHotIn, which branch on that stored
 * state. Pausing saves Time.timeScale in time_speed and sets it to zero, and resuming restores it.
 * All panel tweens ignore the time scale, so they still move while the game is frozen. Progress is
 * kept in PlayerPrefs: the count of unlocked levels and the best jiangbei value for each level.
 */
using UnityEngine;
using Holoville.HOTween;

public class MyTool
{

	public const int Maxlea = 16;//关卡数

	public const float butMaxtime = 5;


	public static  int jiangbei;//分数

	public static int hight;
	public static int score;
	public static int huannum;
	public static int xinnum;
	public static float time;

	public static int chooseLeave;//关卡选择 

	public static  float buttime;//计时


	public static bool Debugs = false;
	public static bool musicc = false;


	/// <summary>
	/// These per-level tables have 20 entries each and are indexed by level number; each suncenum
	/// entry is eight times the matching allhuan entry, e.g. 5 gives 40 and 15 gives 120.
	/// </summary>
	public static int[] allhuan = new int[]{5,5,5,5,7,7,7,7,7,10,10,10,10,10,10,10,15,15,15,15};
	public static int[] ahight = new int[]{2000,1500,2000,2300,1700,1100,1400,1000,2000,1000,700,1000,1000,900,800,900,400,900,
		1000,700};
	public static int dong =0;

	public static float[] pages = new float[]{-0.6f,-0.3f,0,0.3f,0.6f};
	public static float[] leaves = new float[]{0f,-7.2f,-14.4f,-21.6f};

	/// <summary>
	/// Read when the class is first initialized; setHotOut overwrites it just before a pause, so
	/// setHotIn can put the pre-pause speed back.
	/// </summary>
	public static float time_speed = Time.timeScale;


	//下标 0关卡选择，-1，0，1功能
	public static  int Game_star = 0;
	public static  int Pgame_pause;
	public const int Game_star0 = -1;
	public const int Game_pase = 0;
	public const int Game_help = 1;
	public const int Game_about = 2;
	public const int Game_suncc = 3;
	public const int Game_lost = 4;
	public const int Game_Complete = 5;

	public const int Pgame_pause0 = -1;
	public const int Pgame_help = 0;
	public const int Pgame_set = 1;


	/// <summary>
	/// Static initializers run on first use of MyTool; GetInt gives 0 for a missing key, so a fresh
	/// install starts with T_leave at 0.
	/// </summary>
	public static int T_leave = PlayerPrefs.GetInt ("T_leaves");//解锁关卡

	/// <summary>
	/// Snapshot of the saved "leave"+n values taken at class initialization; saveLeave writes the
	/// same keys through PlayerPrefs and does not touch these fields.
	/// </summary>
	public static int leave0 = PlayerPrefs.GetInt("leave0");
	public static int leave1 = PlayerPrefs.GetInt("leave1");
	public static int leave2 = PlayerPrefs.GetInt("leave2");
	public static int leave3 = PlayerPrefs.GetInt("leave3");
	public static int leave4 = PlayerPrefs.GetInt("leave4");
	public static int leave5 = PlayerPrefs.GetInt("leave5");
	public static int leave6 = PlayerPrefs.GetInt("leave6");
	public static int leave7 = PlayerPrefs.GetInt("leave7");
	public static int leave8 = PlayerPrefs.GetInt("leave8");
	public static int leave9 = PlayerPrefs.GetInt("leave9");
	public static int leave10 = PlayerPrefs.GetInt("leave10");
	public static int leave11 = PlayerPrefs.GetInt("leave11");
	public static int leave12 = PlayerPrefs.GetInt("leave12");
	public static int leave13 = PlayerPrefs.GetInt("leave13");
	public static int leave14 = PlayerPrefs.GetInt("leave14");
	public static int leave15 = PlayerPrefs.GetInt("leave15");
	public static int leave16 = PlayerPrefs.GetInt("leave16");
	public static int leave17 = PlayerPrefs.GetInt("leave17");
	public static int leave18 = PlayerPrefs.GetInt("leave18");
	public static int leave19 = PlayerPrefs.GetInt("leave19");

	public static bool deat;//是否死亡

	public static  int P_start;

	private static Transform tran;//状态窗口位置

	/// <summary>
	/// Two slots; body.run treats attribute[1] == 1 as a timed effect that expires butMaxtime
	/// seconds after buttime.
	/// </summary>
	public static int[] attribute = new int[2];//状态

	public static int[] suncenum = new int[]{40,40,40,40,56,56,56,56,56,80,80,80,80,80,80,80,120,120,120,120
		
	};
	
	public static  int results= -1;

	public static bool over;

	/// <summary>
	/// Game_star must be assigned before the switch because setHotOut picks its branch from it, and
	/// tran must be found before either slide helper runs.
	/// </summary>
	public static void setGame_star (int star) {
		Game_star = star;
		switch (star) {
		// Resume: slides the pause panel back out and restores the saved time scale.
		case Game_star0:
				tran = GameObject.Find("M_pause").transform;
				setHotIn();

			break;
		case Game_pase:
				tran = GameObject.Find("M_pause").transform;
				setHotOut();

			break;
		case Game_help:
			break;
		case Game_about:
			break;

		// Win: the level is saved before the panel appears; musicc set to true suppresses the
		// jingle, and the Shuju object is hidden.
		case Game_suncc:
			if(!musicc){AudioController.Play("sun");}
			saveLeave();		
			tran = GameObject.Find("M_game completed").transform;
			setHotOut();
			Transform yuans = GameObject.Find("sunse_t").transform;
			HOTween.To(yuans,1f,new TweenParms()
			           .Prop("localScale",new Vector3(1,1,1))
			           .UpdateType(UpdateType.TimeScaleIndependentUpdate)
			           .Ease(EaseType.EaseInOutBack));
			GameObject Tshuju = GameObject.Find("Shuju");
			Tshuju.SetActive(false);

			break;
		case Game_lost:
			tran = GameObject.Find("M_gamover").transform;
			setHotOut();
			if(!musicc){AudioController.Play("lose");}
			GameObject lostshuju = GameObject.Find("Shuju");
			lostshuju.SetActive(false);
			Transform lostT = GameObject.Find("lost").transform;
			HOTween.To(lostT,1f,new TweenParms()
			           .Prop("localScale",new Vector3(1,1,1))
			           .UpdateType(UpdateType.TimeScaleIndependentUpdate)
			           .Ease(EaseType.EaseInOutBack));
			break;
		case Game_Complete:
			break;
		}
	}



	/// <summary>
	/// Only records the code; every case is empty.
	/// </summary>
	public static void setpause(int pause){
		switch (pause) {
		case Pgame_pause0:
			break;

		case Pgame_help:

			break;

		case Pgame_set:

			break;


		}
		Pgame_pause = pause;
	}

	/// <summary>
	/// Each branch kills tweens already running on tran so a new slide cannot fight an unfinished
	/// one.
	/// </summary>
	public static void setHotOut(){
		switch (Game_star) {
		case Game_pase:
			HOTween.Kill(tran);
			HOTween.To(tran,1f,new TweenParms()
			           .Prop("position",new Vector3(-39.34f,-274.9168f,-8.135439f))
			           .UpdateType(UpdateType.TimeScaleIndependentUpdate));
			// The current scale is saved before it is zeroed; otherwise setHotIn would have no
			// speed to restore.
			time_speed = Time.timeScale;
			Time.timeScale = 0f;
			break;
		case Game_suncc:
			HOTween.Kill(tran);
			HOTween.To(tran,1f,new TweenParms()
			           .Prop("position",new Vector3(-39.34f,-274.9168f,-8.135439f))
			           .UpdateType(UpdateType.TimeScaleIndependentUpdate));
			time_speed = Time.timeScale;
			// Win and loss leave time running and instead set canves.overTime two seconds ahead
			// and raise over.
			canves.overTime = Time.time+2;
			over=true;
			break;
		case Game_lost:
			HOTween.Kill(tran);
			HOTween.To(tran,1f,new TweenParms()
			           .Prop("position",new Vector3(-39.34f,-274.9168f,-8.135439f))
			           .UpdateType(UpdateType.TimeScaleIndependentUpdate));
			time_speed = Time.timeScale;
			canves.overTime = Time.time+2;
			over=true;
			break;
		}
	}
	/// <summary>
	/// Slides tran from x -39.34 to -52.92568 with y and z unchanged, then restores time_speed.
	/// </summary>
	public static void setHotIn(){
		HOTween.Kill(tran);
		HOTween.To(tran,1f,new TweenParms()
		           .Prop("position",new Vector3(-52.92568f,-274.9168f,-8.135439f))
		           .UpdateType(UpdateType.TimeScaleIndependentUpdate));
		Time.timeScale = time_speed;
	}

	/// <summary>
	/// Resets per-run counters before a level; P_start returns to 0, so body stays idle until it is
	/// set to 1.
	/// </summary>
	public static void  initData(){


		score = 0;
		for (int  i=0; i<2; i++) {
			attribute[i]=0;
		}
		over = false;

		huannum = 0;
		xinnum = 0;
		jiangbei = 0;
		deat = false;
		P_start = 0;
		T_leave = PlayerPrefs.GetInt ("T_leaves");
	}

	/// <summary>
	/// Unlocks the next level only when the finished level is at or beyond the frontier: with
	/// T_leave 3, finishing level 3 gives 4, while replaying level 1 leaves it at 4.
	/// </summary>
	public static void saveLeave(){
		if (chooseLeave>=T_leave) {
			PlayerPrefs.SetInt("T_leaves",T_leave+1);
			T_leave = PlayerPrefs.GetInt ("T_leaves");
		}
		
		// The best score is kept: jiangbei is written only when no value exists yet or when it
		// beats the stored one.
		if (PlayerPrefs.HasKey("leave"+chooseLeave)) {
			if (PlayerPrefs.GetInt ("leave"+chooseLeave)<jiangbei) {
				PlayerPrefs.SetInt("leave"+chooseLeave,jiangbei);
			}
		} else {
			PlayerPrefs.SetInt("leave"+chooseLeave,jiangbei);
		}
		PlayerPrefs.Save ();
	}

}
