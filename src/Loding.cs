using UnityEngine;
using System.Collections;

public class Loding : MonoBehaviour {
    public GameObject loding;
	// Use this for initialization
	void Start () {

        print(" load now! ");
        // Loads the HuaXiang scene as soon as this object starts.
        Application.LoadLevel("HuaXiang");
    }

    IEnumerator loadbanner()
    {
        print(" load now!s ");
        
        yield return new WaitForSeconds(3f);

        print(" load now!g ");

        Application.LoadLevel("HuaXiang");


    }

	// Update is called once per frame
	void Update () {
	
	}
}
