using UnityEngine;

/// <summary>
/// Shows as many trophies as the stars saved under "leave15"; none without a key.
/// </summary>
public class leave15 : MonoBehaviour {
	
	
	public GameObject[] jiangbei;
	
	// Use this for initialization
	void Start () 
	{
		for(int i=0;i<jiangbei.Length;i++)
		{
			jiangbei[i].SetActive(false);
		}
		if(PlayerPrefs.HasKey("leave15"))
		{
			
			for(int i=0;i<PlayerPrefs.GetInt("leave15");i++)
			{
				jiangbei[i].SetActive(true);
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
