/*
 * Moves its object along local x at 1/8 unit per second. Three seconds after Start it spawns plane
 * once, aimed at p2, and passes the unit direction to the clone's Startd.init. The object destroys
 * itself after six seconds.
 */
using UnityEngine;

public class start : MonoBehaviour {
    public GameObject plane;
     float time;
    int num;
     Vector3 p1;
    public Transform p2;
    Vector3 p3;
	// Use this for initialization
    void Start() {
        time = Time.time + 3;
        Destroy(gameObject, 6);//销毁自己
        num = 0 ;
    }
    void Update() {
        transform.Translate(Time.deltaTime / 8, 0, 0);
        if (Time.time > time && num < 1)
        {

            GameObject p = (GameObject)Instantiate(plane, transform.position, Quaternion.identity);
            num++;
            p1 = p.transform.position;

            p3 = p2.position - p1;
            p.transform.forward = p3.normalized;
            p.GetComponent<Startd>().init(p3.normalized);
        }
    } 
}
