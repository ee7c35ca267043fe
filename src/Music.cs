/*
 * Lazily created singleton holding two float levels that start at 1.0 and two flags that start
 * true; purge drops the instance, so the next Single access rebuilds those defaults.
 */
using UnityEngine;

//音乐单例模式
public class Music{
    public float menuNumb;
    public float songdNumb;
    public static GameObject Audio ;
    public bool T_music;
    public bool T_songd;
    private static Music single;
    private Music() {
        this.menuNumb = 1.0f;
        this.songdNumb = 1.0f;
        T_music = true;
        T_songd = true;

    }
    public static Music Single
    {
        get
        {
            if (single == null)
            {
                single = new Music();
            }
            return single;
        }
    }
    public static void purge(){
        single = null;
    }
    
}
