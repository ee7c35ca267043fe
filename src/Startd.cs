/*
 * Holds the rigidbody at the velocity passed to init every frame during its one-second life. From
 * 0.6 s after Start, it sets MyTool.P_start to 1 and hides p_Camera. Also once, it plays the wind
 * sound unless MyTool.musicc is set.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public class Startd : MonoBehaviour
{
	Rigidbody rigi;
	float time;
	Vector3 first = Vector3.zero;
	GameObject cam;
	bool iswind;
	// Use this for initialization
	void Start ()
	{		
				iswind = true;
				cam = GameObject.Find ("p_Camera");
				rigi = gameObject.rigidbody;
				time = Time.time + 0.6f;
				Destroy (gameObject,1f);
		
	}

	// Update is called once per frame
	void Update ()
	{	
				if (Time.time > time) {
						MyTool.P_start=1;
						cam.SetActive (false);
						if (iswind) {
								if (!MyTool.musicc) {		
										AudioController.Play ("wind");
								}
			
								iswind = false;

						}
				}
				rigi.velocity = first;
		 
	}
	
	
	public void init (Vector3 v3)
	{
				first = v3;
	}

}
