/*
 * Survives scene loads, and each frame copies the Music.Single volumes into AudioController's
 * Music and Songd categories.
 */
using UnityEngine;

public class AllMusic : MonoBehaviour {
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(this.gameObject);
	}
	
	// Update is called once per frame
	void Update () {

		AudioController.SetCategoryVolume("Music",Music.Single.menuNumb);
		AudioController.SetCategoryVolume("Songd",Music.Single.songdNumb);
		// T_music marks Music1 as stopped, so the stop and the replay each happen once per
		// crossing of zero volume.
		if(AudioController. GetCategoryVolume("Music")<=0 && !Music.Single.T_music){
		    AudioController.Stop("Music1");
			Music.Single.T_music = true;
		}else if(AudioController. GetCategoryVolume("Music")>0 && Music.Single.T_music){
			AudioController.Play("Music1");
			Music.Single.T_music = false;
		}

	}
}
