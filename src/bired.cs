/*
 * A projectile launched at 200 times the init vector, so init only matters before Start. It is
 * destroyed after 8 s or at its first collision. A hit first uses up a shield stored as
 * attribute[0] equal to 1. Otherwise, while running, it spawns housead and sets the lost state.
 */
using UnityEngine;

public class bired : MonoBehaviour
{
	Rigidbody rigi;
	Vector3 first = Vector3.zero;
	// Use this for initialization
	void Start ()
	{
		rigi = gameObject.rigidbody;
		rigi.velocity = first*200;
		Destroy (gameObject, 8f);
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
	
	public void init (Vector3 v3)
	{
		first = v3;
	}
	
	void OnCollisionEnter (Collision collisionInfo)
	{
		if (MyTool.attribute [0] == 1) {
			MyTool.attribute [0] = 0;
			GameObject bt = GameObject.Find ("buttonTarget");
			bt.GetComponent<canves> ().hudun.SetActive (false);
		} else if (MyTool.Game_star == MyTool.Game_star0) {
			Instantiate (Resources.Load ("housead"));
			MyTool.setGame_star (MyTool.Game_lost);
		
		}
		Destroy (gameObject);
	}
}
