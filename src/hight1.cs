using UnityEngine;

public class hight1 : MonoBehaviour {
    public GameObject hight;
	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
        if (MyTool.hight > 60)
        {
            // Angle is hight/65 + 38 degrees. Example: 650 gives 48. The child is reset to zero
            // rotation to stay upright.
            transform.rotation = Quaternion.Euler(0,0,((float)MyTool.hight/65)+38);

            hight.transform.rotation = Quaternion.Euler(new Vector3(0,0,0));
        }
	}
}
