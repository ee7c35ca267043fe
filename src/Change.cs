using UnityEngine;

/// <summary>
/// Hides the lock covers of every level up to the saved progress.
/// </summary>
public class Change : MonoBehaviour {
	
	public GameObject[] T_sdf;
	
	// Use this for initialization
	void Start ()
	{	Time.timeScale = 1;
		// Inclusive bound: progress 3 hides covers 0..3, so T_sdf needs progress+1 entries.
		for(int i=0;i<=PlayerPrefs.GetInt("T_leaves");i++)
		{
			T_sdf[i].SetActive(false);
		}
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
