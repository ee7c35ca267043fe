using UnityEngine;

//音乐
public class Audio : MonoBehaviour {
    public GameObject audio;
    GameObject music;
    
	// Use this for initialization
    void Start() {
        
        // A new music object is created only when none tagged "audio" exists, so repeat visits
        // don't stack copies.
        music = GameObject.FindGameObjectWithTag("audio");
        if (music == null)
        {
            Instantiate(audio);
        }
    }
    
	// Update is called once per frame
	void Update () {
	
	}
}
