using UnityEngine;

//星星
public class xinxin : MonoBehaviour {
	
	/// <summary>
	/// Only the glider (the object with body) collects a star: one more star, then the star goes.
	/// </summary>
	void OnTriggerEnter (Collider other)
	{
		if (other.GetComponent<body> ()) {
			MyTool.xinnum++;
			Destroy (gameObject);
		}
	}
}
