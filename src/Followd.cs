using UnityEngine;

public class Followd : MonoBehaviour
{
	public GameObject hero;
	public Transform obj;

	// Use this for initialization
	void Start ()
	{
				
	}

	/// <summary>
	/// Chases the target point only while Game_star is -1, the running level; at other states the
	/// camera stays put.
	/// </summary>
	void FixedUpdate ()
	{
		if (MyTool.Game_star == MyTool.Game_star0) {	
						// With factor 500 times deltaTime the lerp clamps to 1 at normal step
						// sizes, so the camera effectively snaps to obj.
						transform.position = Vector3.Lerp (transform.position, obj.position, Time.deltaTime * 500);
						transform.LookAt (hero.transform.position);
				}
		
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
