using UnityEngine;

/// <summary>
/// Shows as many trophies as the stars saved under "leave0".
/// </summary>
public class leave0 : MonoBehaviour {
	
	public GameObject[] jiangbei;
	
	// Use this for initialization
	void Start ()
	{
		for(int i=0;i<jiangbei.Length;i++)
		{
			jiangbei[i].SetActive(false);
		}
		// With no saved key every trophy stays hidden; a saved count above jiangbei.Length would
		// overrun.
		if(PlayerPrefs.HasKey("leave0"))
		{
			for(int n=0;n<PlayerPrefs.GetInt("leave0");n++)
			{
				jiangbei[n].SetActive(true);
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
