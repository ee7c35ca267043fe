/*
 * Places this object as a radar blip: the world x and z offsets from heromy to the static l_huan,
 * divided by 100, become its local x and y. Setting the static dead destroys it on the next
 * Update.
 */
using UnityEngine;

public class Leida : MonoBehaviour {
	public  GameObject heromy ;
	public static GameObject l_huan;
	float Distance;
	public static int inhuan;
	public static bool dead;
	// Use this for initialization
	void Start () 
	{
		dead=false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(l_huan!=null)
		{
				Vector3 v3 = new Vector3(0,0,-0.1f);
				v3.y = (l_huan.transform.position.z - heromy.transform.position.z )/100;
				v3.x = (l_huan.transform.position.x - heromy.transform.position.x )/100;
				transform.localPosition = v3;
		}
		deads();
	}
	
	public void deads()
	{
		if(dead)
		{
			Destroy(gameObject);
		}
	}
}
