/*
 * Shared static height, set each active frame from Hight's y in canves.
 */
using UnityEngine;

//游戏常熟属性
public class Games {
    public static float Height;
	
}
