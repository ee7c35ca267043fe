/*
 * Runs one level round from spawn to result. Start sizes allHuan from MyTool's ring count for
 * chooseLeave, zeroes overTime, calls MyTool.initData, fills the HUD counters, sets the game and
 * pause states and hides the stars. Unless MyTool.Debugs is set, it then spawns the level's huan
 * and xinxin prefabs and keeps the huan ones in allHuan. Each frame with MyTool.P_start at 1,
 * Update refreshes the counters, lets run settle win or loss, copies Hight's y into Games.Height
 * and lets initL_huan hand the current ring to Leida.
 */
using UnityEngine;

public class canves : MonoBehaviour {
    /// <summary>
    /// Shows MyTool.hight. Being a tk2dTextMesh, it is written through lowercase text, unlike the
    /// EasyFont fields.
    /// </summary>
    public tk2dTextMesh starCount3;
    /// <summary>
    /// Ring counter, written from MyTool.huannum in Start and every active frame.
    /// </summary>
    public EasyFontTextMesh starCount1;
    /// <summary>
    /// Star counter, written from MyTool.xinnum in Start and every active frame.
    /// </summary>
    public EasyFontTextMesh starCount2;
    /// <summary>
    /// Score counter, written from MyTool.score in Start and every active frame.
    /// </summary>
    public EasyFontTextMesh starCount4;
    //游戏截至
    public EasyFontTextMesh starCount5;
    //游戏完成
    public EasyFontTextMesh starCount6;
    /// <summary>
    /// Together with starCount6 and starCount8, receives huannum, xinnum and score inside run when
    /// MyTool.hight falls below the level's ahight entry.
    /// </summary>
    public EasyFontTextMesh starCount7;
    public EasyFontTextMesh starCount8;
    //游戏获奖
    public EasyFontTextMesh starCount9;
    /// <summary>
    /// With starCount9 and starCount11, repeats the same three values as starCount6 to 8, written
    /// in the same step.
    /// </summary>
    public EasyFontTextMesh starCount10;
    public EasyFontTextMesh starCount11;
    /// <summary>
    /// Star icons. Start hides indexes 0 to 2 and run re-enables the first one, two or three, so
    /// the array needs at least three entries.
    /// </summary>
    public GameObject[] T_star;
    //游戏高度
    public Transform Hight;
    //障碍物
    public GameObject[] zhangai;
    //角色s
    public GameObject hero;
    //启动面板
    public GameObject qidian;
    //护盾
    public GameObject hudun;
    //速度提升a
    public GameObject speeds;
    Vector3 p1;
    Vector3 p2;
    /// <summary>
    /// One array per level: case n in Start uses huan(n+1) and xinxin(n+1), so chooseLeave 0 picks
    /// huan1 and xinxin1, and 19 picks huan20.
    /// </summary>
    public GameObject[] huan1;
    public GameObject[] huan2;
    public GameObject[] huan3;
    public GameObject[] huan4;
    public GameObject[] huan5;
    public GameObject[] huan6;
    public GameObject[] huan7;
    public GameObject[] huan8;
    public GameObject[] huan9;
    public GameObject[] huan10; 
    public GameObject[] huan11;
    public GameObject[] huan12;
    public GameObject[] huan13;
    public GameObject[] huan14;
    public GameObject[] huan15;
    public GameObject[] huan16;
    public GameObject[] huan17;
    public GameObject[] huan18;
    public GameObject[] huan19;
    public GameObject[] huan20;
    /// <summary>
    /// Spawned next to the matching huan array but not stored in allHuan, so initL_huan ignores
    /// them.
    /// </summary>
    public GameObject[] xinxin1;
    public GameObject[] xinxin2;
    public GameObject[] xinxin3;
    public GameObject[] xinxin4;
    public GameObject[] xinxin5;
    public GameObject[] xinxin6;
    public GameObject[] xinxin7;
    public GameObject[] xinxin8;
    public GameObject[] xinxin9;
    public GameObject[] xinxin10;
    public GameObject[] xinxin11;
    public GameObject[] xinxin12;
    public GameObject[] xinxin13;
    public GameObject[] xinxin14;
    public GameObject[] xinxin15;
    public GameObject[] xinxin16;
    public GameObject[] xinxin17;
    public GameObject[] xinxin18;
    public GameObject[] xinxin19;
    public GameObject[] xinxin20;
    public GameObject t_sun;
    /// <summary>
    /// Static deadline in Time.time seconds, zeroed in Start. While it is 0, run never freezes
    /// time; any other value makes run set timeScale to 0 once Time.time passes it.
    /// </summary>
    public static float overTime;
    public GameObject heroheght;
    /// <summary>
    /// Its length must equal the level's huan array length. A longer huan array overruns it in
    /// Start, and a shorter one leaves null slots that initL_huan would dereference.
    /// </summary>
    GameObject[] allHuan;
    int huanmuc;
    int juli;
    /// <summary>
    /// Index into allHuan of the ring being checked. It starts at 0 and only moves forward, at most
    /// one step per frame.
    /// </summary>
    int nuber;
    public GameObject L_hun;
    public float adsfafda;
    int nums;
    // Use this for initialization
    void Start () {
        // Sized from the per-level ring count before any level array is read.
        allHuan = new GameObject[MyTool.allhuan[MyTool.chooseLeave]];
        // The field is static, so a deadline from an earlier round would carry over without this
        // reset.
        overTime = 0;
        // Runs before the counters are filled, so they show the values as they stand after
        // initData.
        MyTool.initData();
        starCount4.Text = MyTool.score.ToString();
        starCount5.Text = MyTool.suncenum[MyTool.chooseLeave].ToString();
        starCount1.Text = MyTool.huannum.ToString();
        starCount2.Text = MyTool.xinnum.ToString();
        // Puts the game into Game_star0, the only state in which run checks for a win or loss.
        initGame();
        nuber = 0;
        // All three stars start hidden; run lights a prefix of them at the end of the round.
        for (int i = 0; i < 3; i++)
            T_star[i].SetActive(false);
        // In debug mode nothing is spawned and allHuan stays all null. Update also skips
        // initL_huan then, so nothing reads it.
        if (!MyTool.Debugs) {
            // A chooseLeave outside 0 to 19 matches no case and spawns nothing.
            switch (MyTool.chooseLeave) {
                case 0:
                    // Each ring prefab is stored at the index it spawns in. Instantiate without a
                    // position keeps the original's position, so the stored prefab positions match
                    // where the rings appear.
                    for (int i = 0; i < huan1.Length; i++) {
                        allHuan[i] = huan1[i];
                        Instantiate(huan1[i]);
                    }
                    for (int i = 0; i < xinxin1.Length; i++) {
                        Instantiate(xinxin1[i]);
                    }
                    break;

                case 1:
                    for (int i = 0; i < huan2.Length; i++) {
                        allHuan[i] = huan2[i];
                        Instantiate(huan2[i]);
                    }
                    for (int i = 0; i < xinxin2.Length; i++) {
                        Instantiate(xinxin2[i]);
                    }
                    break;
                case 2:
                    for (int i = 0; i < huan3.Length; i++) {
                        allHuan[i] = huan3[i];
                        Instantiate(huan3[i]);
                    }
                    for (int i = 0; i < xinxin3.Length; i++) {
                        Instantiate(xinxin3[i]);
                    }
                    break;
                case 3:
                    for (int i = 0; i < huan4.Length; i++) {
                        allHuan[i] = huan4[i];
                        Instantiate(huan4[i]);
                    }
                    for (int i = 0; i < xinxin4.Length; i++) {
                        Instantiate(xinxin4[i]);
                    }
                    break;
                case 4:
                    for (int i = 0; i < huan5.Length; i++) {
                        allHuan[i] = huan5[i];
                        Instantiate(huan5[i]);
                    }
                    for (int i = 0; i < xinxin5.Length; i++) {
                        Instantiate(xinxin5[i]);
                    }
                    break;
                case 5:
                    for (int i = 0; i < huan6.Length; i++) {
                        allHuan[i] = huan6[i];
                        Instantiate(huan6[i]);
                    }
                    for (int i = 0; i < xinxin6.Length; i++) {
                        Instantiate(xinxin6[i]);
                    }
                    break;
                case 6:
                    for (int i = 0; i < huan7.Length; i++) {
                        allHuan[i] = huan7[i];
                        Instantiate(huan7[i]);
                    }
                    for (int i = 0; i < xinxin7.Length; i++) {
                        Instantiate(xinxin7[i]);
                    }
                    break;
                case 7:
                    for (int i = 0; i < huan8.Length; i++) {
                        allHuan[i] = huan8[i];
                        Instantiate(huan8[i]);
                    }
                    for (int i = 0; i < xinxin8.Length; i++) {
                        Instantiate(xinxin8[i]);
                    }
                    break;
                case 8:
                    for (int i = 0; i < huan9.Length; i++) {
                        allHuan[i] = huan9[i];
                        Instantiate(huan9[i]);
                    }
                    for (int i = 0; i < xinxin9.Length; i++) {
                        Instantiate(xinxin9[i]);
                    }
                    break;
                case 9:
                    for (int i = 0; i < huan10.Length; i++) {
                        allHuan[i] = huan10[i];
                        Instantiate(huan10[i]);
                    }
                    for (int i = 0; i < xinxin10.Length; i++) {
                        Instantiate(xinxin10[i]);
                    }
                    break;
                case 10:
                    for (int i = 0; i < huan11.Length; i++) {
                        allHuan[i] = huan11[i];
                        Instantiate(huan11[i]);
                    }
                    for (int i = 0; i < xinxin11.Length; i++) {
                        Instantiate(xinxin11[i]);
                    }
                    break;
                case 11:
                    for (int i = 0; i < huan12.Length; i++) {
                        allHuan[i] = huan12[i];
                        Instantiate(huan12[i]);
                    }
                    for (int i = 0; i < xinxin12.Length; i++) {
                        Instantiate(xinxin12[i]);
                    }
                    break;
                case 12:
                    for (int i = 0; i < huan13.Length; i++) {
                        allHuan[i] = huan13[i];
                        Instantiate(huan13[i]);
                    }
                    for (int i = 0; i < xinxin13.Length; i++) {
                        Instantiate(xinxin13[i]);
                    }
                    break;
                case 13:
                    for (int i = 0; i < huan14.Length; i++) {
                        allHuan[i] = huan14[i];
                        Instantiate(huan14[i]);
                    }
                    for (int i = 0; i < xinxin14.Length; i++) {
                        Instantiate(xinxin14[i]);
                    }
                    break;
                case 14:
                    for (int i = 0; i < huan15.Length; i++) {
                        allHuan[i] = huan15[i];
                        Instantiate(huan15[i]);
                    }
                    for (int i = 0; i < xinxin15.Length; i++) {
                        Instantiate(xinxin15[i]);
                    }
                    break;
                case 15:
                    for (int i = 0; i < huan16.Length; i++) {
                        allHuan[i] = huan16[i];
                        Instantiate(huan16[i]);
                    }
                    for (int i = 0; i < xinxin16.Length; i++) {
                        Instantiate(xinxin16[i]);
                    }
                    break;
                case 16:
                    for (int i = 0; i < huan17.Length; i++) {
                        allHuan[i] = huan17[i];
                        Instantiate(huan17[i]);
                    }
                    for (int i = 0; i < xinxin17.Length; i++) {
                        Instantiate(xinxin17[i]);
                    }
                    break;
                case 17:
                    for (int i = 0; i < huan18.Length; i++) {
                        allHuan[i] = huan18[i];
                        Instantiate(huan18[i]);
                    }
                    for (int i = 0; i < xinxin18.Length; i++) {
                        Instantiate(xinxin18[i]);
                    }
                    break;
                case 18:
                    for (int i = 0; i < huan19.Length; i++) {
                        allHuan[i] = huan19[i];
                        Instantiate(huan19[i]);
                    }
                    for (int i = 0; i < xinxin19.Length; i++) {
                        Instantiate(xinxin19[i]);
                    }
                    break;
                case 19:
                    for (int i = 0; i < huan20.Length; i++) {
                        allHuan[i] = huan20[i];
                        Instantiate(huan20[i]);
                    }
                    for (int i = 0; i < xinxin20.Length; i++) {
                        Instantiate(xinxin20[i]);
                    }
                    break;
                
            }
        }
        

    }
	
	// Update is called once per frame
	void Update () {
        // Only P_start 1 drives the round; any other value leaves the HUD and the logic idle.
        switch (MyTool.P_start) {
            case 0:
            break;
            case 1:
                //根据状态不同
                starCount1.Text = MyTool.huannum.ToString();
                starCount2.Text = MyTool.xinnum.ToString();
                starCount3.text = MyTool.hight.ToString();
                starCount4.Text = MyTool.score.ToString();
                run();
                // Published after run, so other scripts read this frame's Hight position through
                // Games.Height.
                Games.Height = Hight.position.y;
                 
                if (!MyTool.Debugs)
                {
                    initL_huan()    ;
                }
                break;
            default:
            break;
        }
	}
    /// <summary>
    /// Only Game_star0 carries logic. It ends the round either when the height goal is met, scoring
    /// it by percentage, or when MyTool.deat is set. The overTime freeze check at the end runs in
    /// every state.
    /// </summary>
    void run() {
        switch (MyTool.Game_star) {
            case MyTool.Game_star0:
                if (MyTool.hight < MyTool.ahight[MyTool.chooseLeave]) {
                    starCount6.Text = MyTool.huannum.ToString();
                    starCount7.Text = MyTool.xinnum.ToString();
                    starCount8.Text = MyTool.score.ToString();
                    starCount9.Text = MyTool.huannum.ToString();
                    starCount10.Text = MyTool.xinnum.ToString();
                    starCount11.Text = MyTool.score.ToString();
                    
                    // Integer percentage of the level's suncenum, truncated. For example, score 53
                    // of 60 gives 5300 / 60 = 88, which is two stars. A suncenum of 0 throws
                    // DivideByZeroException.
                    int f = ((MyTool.score * 100) / (MyTool.suncenum[MyTool.chooseLeave]));
                    // Bands are 60 to 79 for one star, 80 to 89 for two and 90 to 100 for three.
                    // They don't overlap, so at most one branch lights stars and sets jiangbei.
                    if (60 <= f && f < 80)
                    {
                        for (int i = 0; i < 1; i++)
                            T_star[i].SetActive(true);
                        MyTool.jiangbei = 1;
                        
                    }
                    if (80<=f && f<90 )
                    {
                        for (int i = 0; i < 2; i++)
                            T_star[i].SetActive(true);
                        MyTool.jiangbei = 2;
                    }
                    // An f above 100, when score exceeds suncenum, lights no star and leaves
                    // jiangbei unchanged, yet still counts as a win below.
                    if (90 <= f && f <= 100 )
                    {
                        for (int i = 0; i < 3; i++)
                            T_star[i].SetActive(true);
                        MyTool.jiangbei = 3;
                       
                    }
                    // Below 60 percent is a loss, anything else a win. Either way, loading the
                    // housead resource and leaving Game_star0 makes this block run once, since
                    // later frames no longer match the Game_star0 case.
                    if (60 > f) {
                        if (MyTool.Game_star == MyTool.Game_star0)
                        {
                            Instantiate(Resources.Load("housead"));
                            MyTool.setGame_star(MyTool.Game_lost);
                        }
                    } else {
                        if (MyTool.Game_star == MyTool.Game_star0)
                        {
                            Instantiate(Resources.Load("housead"));
                            MyTool.setGame_star(MyTool.Game_suncc);
                        }
                    }
                }
                // Death ends the round as a loss, but only if the height check above has not
                // already moved the state out of Game_star0 this frame.
                if (MyTool.deat && MyTool.Game_star == MyTool.Game_star0) {
                    Instantiate(Resources.Load("housead"));
                    MyTool.setGame_star(MyTool.Game_lost);
                }
                break;
            // This branch and the states after it only fall through to the overTime check below.
            case MyTool.Game_pase:

                switch (MyTool.Pgame_pause) {
                    case MyTool.Pgame_pause0:

                        break;
                    case MyTool.Pgame_help:

                        break;
                    case MyTool.Pgame_set:

                        break;
                }
                break;
            case MyTool.Game_help:
                break;
            case MyTool.Game_about:
                break;
            case MyTool.Game_suncc:
                break;
            case MyTool.Game_lost:
                break;
            case MyTool.Game_Complete:
                break;

        }
        // The overTime != 0 guard keeps the zero set in Start from freezing the game at once.
        if (overTime != 0 && Time.time > overTime) {

            Time.timeScale = 0;
        }
    }
    void initGame() {
        MyTool.setGame_star(MyTool.Game_star0);
        MyTool.setpause(MyTool.Pgame_pause0);
    }
    /// <summary>
    /// Handles one index per call. If the hero is above ring nuber, that ring becomes Leida.l_huan;
    /// otherwise nuber advances and the next ring is checked on the next frame. With rings at y
    /// 100, 80 and 60 and the hero at 90, ring 0 is skipped and ring 1 is tracked. At 70 the
    /// tracker moves to ring 2, and below 60 it runs off the end.
    /// </summary>
    void initL_huan() {
       
            if (nuber < allHuan.Length)
            {
                if (hero.transform.position.y > allHuan[nuber].transform.position.y)
                {
                    Leida.l_huan = allHuan[nuber];
                }
                else
                {
                    nuber++;
                }
            }
            else {
                // Once every ring is passed, Leida loses its target and dead is set again on each
                // later frame.
                Leida.l_huan = null;

                Leida.dead = true;
            }
        
    }
    }
