using UnityEngine;

public class setm : MonoBehaviour {
	public tk2dUIScrollbar bar;
	private bool music;
	// Use this for initialization
	void Start () {
		// Starts at the stored music volume and writes back every frame for AllMusic.
		bar.Value = Music.Single.menuNumb;
	}
	
	// Update is called once per frame
	void Update () {
			Music.Single.menuNumb = bar.Value;
	}


}
