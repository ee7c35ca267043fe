using UnityEngine;

public class heroAnimal : MonoBehaviour {
    Animator anima;
	// Use this for initialization
	void Start () {
        anima = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
        
	}
    public void initanimal(float i) {
        // Does nothing until Start has cached the Animator, or if the object has none.
        if (anima)
        {
            AnimatorStateInfo stateInfo = anima.GetCurrentAnimatorStateInfo(0);
            if (stateInfo.IsName("Base Layer.ChanDou"))
            {
                if (i > 20)
                {
                    anima.SetBool("todown", true);
                }
                else {
                    anima.SetBool("todown", false);
                }
                if (MyTool.over == true)
                {
                    anima.SetBool("over", true);
                }
            }
            
            if (stateInfo.IsName("Base Layer.down"))
            {
                if (i  < 20)
                {
                    anima.SetBool("todown", false);
                }
                if (MyTool.over == true) {
                    anima.SetBool("over",true);
                }
            }
            if (stateInfo.IsName("Base Layer.down1"))
            {
                if (i < 20)
                {
                    anima.SetBool("todown", false);
                }
                if (MyTool.over == true)
                {
                    anima.SetBool("over", true);
                }
            }

            if (stateInfo.IsName("Base Layer.out")) {
                anima.SetBool("over", false);
                MyTool.over = false;
            }
            
        }
    }
}
