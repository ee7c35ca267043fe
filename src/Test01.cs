using UnityEngine;

public class Test01 : MonoBehaviour {

    public tk2dUIProgressBar bar;
    
	// Use this for initialization
	void Start () {
        // The bar starts half full; its value runs from 0 to 1.
        bar.Value = 0.5f;
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
}
