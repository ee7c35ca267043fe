/*
 * When the assigned tk2d button is pressed, plays the songd1 sound and asynchronously loads the
 * scene at build index 0.
 */
using UnityEngine;
using Holoville.HOTween;
public class Back : MonoBehaviour {
	public tk2dButton btn;
	
	// Use this for initialization
	void Start () {
			
		btn.ButtonDownEvent +=pressDown;
	}
	
	void Update () {
		
	}
	
	private void pressDown(tk2dButton buton)
	{
		
		AudioController.Play("songd1");
		Application.LoadLevelAsync(0);
		
		
	}
	
	
}
