using UnityEngine;

//环
public class huan : MonoBehaviour {
	
	/// <summary>
	/// Only the glider (the object with body) collects a ring: one more ring and 8 points, then the
	/// ring goes.
	/// </summary>
	void OnTriggerEnter (Collider other)
	{
		if (other.GetComponent<body> ()) {
			MyTool.huannum++;
			MyTool.score += 8;
			Destroy (gameObject);
		}
	}
}
