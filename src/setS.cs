using UnityEngine;

public class setS : MonoBehaviour {
	public tk2dUIScrollbar bar;
	
	// Use this for initialization
	void Start () {
		// Starts at the stored effects volume and writes back every frame for AllMusic.
		bar.Value = Music.Single.songdNumb;
	}
	
	// Update is called once per frame
	void Update () {
		Music.Single.songdNumb = bar.Value;
	}
}
