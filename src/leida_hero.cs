using UnityEngine;

public class leida_hero : MonoBehaviour {
    public GameObject hero;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // LerpAngle clamps t to 1, so at 100 × deltaTime it usually snaps straight to the hero's
        // yaw.
        float x = Mathf.LerpAngle(-transform.rotation.eulerAngles.z, hero.transform.rotation.eulerAngles.y, 100 * Time.deltaTime);
        transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, -x);
	}
}
