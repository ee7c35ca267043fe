/*
 * Runs a paged level-select screen. The tagged left and right buttons shift the marker yidong by
 * 7.2 units and step the shared page index MyTool.dong between 0 and MaxD. Update eases gan toward
 * the marker and places the page indicator once close. Buttons named BasicButton0 to BasicButton19
 * start level N through Loading only when MyTool.T_leave is at least N.
 */
using UnityEngine;

public class Cbut : MonoBehaviour {
	
	public tk2dButton btn;
	public Transform yidong;
	/// <summary>
	/// These flags are never cleared, so after the first press Update keeps easing gan every frame.
	/// With both flags set, gan is eased twice per frame.
	/// </summary>
	bool left,right;
	public Transform gan;
	public Transform pages;
	/// <summary>
	/// With MaxD at 4, the page index runs over 0 to 4, so MyTool.pages needs at least five
	/// entries.
	/// </summary>
	int MaxD ;
	
	// Use this for initialization
	void Start () 
	{
		// Resetting the shared page index makes the screen open on page 0 each time this component
		// starts.
		MyTool.dong=0;
		btn.ButtonDownEvent+=down;
		left=false;
		right=false;
		MaxD=4;
	}
	
	// Update is called once per frame
	void Update () 
	{
			if(left)
			{	
				// A Lerp factor of 2*deltaTime closes that fraction of the gap each frame. At 60
				// fps that is about 0.033, so a 7.2-unit gap shrinks by about 0.24 in the first
				// frame. The y and z values are forced to 0 and 9.
				float v1 = Mathf.Lerp(gan.position.x,yidong.position.x,2f*Time.deltaTime);
				gan.position = new Vector3(v1,0,9);
				// Within 1 unit of the marker, the page indicator moves to the x stored for the
				// current page.
				if(Mathf.Abs(yidong.position.x - gan.position.x )<1f)
					pages.position = new Vector3(MyTool.pages[MyTool.dong],-1.56f,8.9f);
			}
			 if(right)
			{	
				float v2 = Mathf.Lerp(gan.position.x,yidong.position.x,2f*Time.deltaTime);
				gan.position = new Vector3(v2,0,9);
				if(Mathf.Abs(yidong.position.x - gan.position.x )<1f)
					pages.position = new Vector3(MyTool.pages[MyTool.dong],-1.56f,8.9f);
			}
	}
	
	void  down(tk2dButton tk)
	{
		// A press is ignored at MaxD, so the index never exceeds 4. A right press is ignored at 0,
		// so the index stays non-negative.
		if(tk.tag.Equals("left")&&MyTool.dong<MaxD)
		{
			left = true;
			yidong.Translate(-7.2f,0,0);
			MyTool.dong++;
		}
		if(tk.tag.Equals("right")&&MyTool.dong>0)
		{
			right = true;
			yidong.Translate(7.2f,0,0);
			MyTool.dong--;
		}
		
		
		
		// For example, with T_leave at 2, BasicButton0 to BasicButton2 load their level, while
		// BasicButton3 does nothing.
		if(tk.name.Equals("BasicButton0"))
		{
			if(MyTool.T_leave >=0)
			{
				MyTool.chooseLeave = 0;
				AudioController.Play("change");
				SMGameEnvironment.Instance.SceneManager.LoadScreen("Loading");

			}
		}
			
		if(tk.name.Equals("BasicButton1"))
		{	
			if(MyTool.T_leave >=1)
			{
				MyTool.chooseLeave = 1;
				AudioController.Play("change");
				SMGameEnvironment.Instance.SceneManager.LoadScreen("Loading");
			}
		}
		
		if(tk.name.Equals("BasicButton2"))
		{	
			if(MyTool.T_leave >=2)
			{
				MyTool.chooseLeave = 2;
				AudioController.Play("change");
				SMGameEnvironment.Instance.SceneManager.LoadScreen("Loading");
			}
		}
			
		if(tk.name.Equals("BasicButton3"))
		{
			if(MyTool.T_leave >=3)
			{
				MyTool.chooseLeave = 3;
				AudioController.Play("change");
				SMGameEnvironment.Instance.SceneManager.LoadScreen("Loading");
			}
		}
		if(tk.name.Equals("BasicButton4"))
		{
			if(MyTool.T_leave >=4)
			{
				MyTool.chooseLeave = 4;
				AudioController.Play("change");
				SMGameEnvironment.Instance.SceneManager.LoadScreen("Loading");
			}
		}
		if(tk.name.Equals("BasicButton5"))
		{	
			if(MyTool.T_leave >=5)
			{
				MyTool.chooseLeave = 5;
				AudioController.Play("change");
				SMGameEnvironment.Instance.SceneManager.LoadScreen("Loading");
			}
		}
		if(tk.name.Equals("BasicButton6"))
		{
			if(MyTool.T_leave >=6)
			{
				MyTool.chooseLeave = 6;
				AudioController.Play("change");
				SMGameEnvironment.Instance.SceneManager.LoadScreen("Loading");
			}
		}
		if(tk.name.Equals("BasicButton7"))
		{
			if(MyTool.T_leave >=7)
			{
				MyTool.chooseLeave = 7;
				AudioController.Play("change");
				SMGameEnvironment.Instance.SceneManager.LoadScreen("Loading");
			}
		}
		if(tk.name.Equals("BasicButton8"))
		{
			if(MyTool.T_leave >=8)
			{
				MyTool.chooseLeave = 8;
				AudioController.Play("change");
				SMGameEnvironment.Instance.SceneManager.LoadScreen("Loading");
			}
		}
		if(tk.name.Equals("BasicButton9"))
		{
			if(MyTool.T_leave >=9)
			{
				MyTool.chooseLeave = 9;
				AudioController.Play("change");
				SMGameEnvironment.Instance.SceneManager.LoadScreen("Loading");
			}
		}
		if(tk.name.Equals("BasicButton10"))
		{
			if(MyTool.T_leave >=10)
			{
				MyTool.chooseLeave = 10;
				AudioController.Play("change");
				SMGameEnvironment.Instance.SceneManager.LoadScreen("Loading");
			}
		}
		if(tk.name.Equals("BasicButton11"))
		{
			if(MyTool.T_leave >=11)
			{
				MyTool.chooseLeave = 11;
				AudioController.Play("change");
				SMGameEnvironment.Instance.SceneManager.LoadScreen("Loading");
			}
		}
		if(tk.name.Equals("BasicButton12"))
		{
			if(MyTool.T_leave >=12)
			{
				MyTool.chooseLeave = 12;
				AudioController.Play("change");
				SMGameEnvironment.Instance.SceneManager.LoadScreen("Loading");
			}
		}
		if(tk.name.Equals("BasicButton13"))
		{
			if(MyTool.T_leave >=13)
			{
				MyTool.chooseLeave = 13;
				AudioController.Play("change");
				SMGameEnvironment.Instance.SceneManager.LoadScreen("Loading");
			}
		}
		if(tk.name.Equals("BasicButton14"))
		{
			if(MyTool.T_leave >=14)
			{
				MyTool.chooseLeave = 14;
				AudioController.Play("change");
				SMGameEnvironment.Instance.SceneManager.LoadScreen("Loading");
			}
		}
		if(tk.name.Equals("BasicButton15"))
		{
			if(MyTool.T_leave >=15)
			{
				MyTool.chooseLeave = 15;
				AudioController.Play("change");
				SMGameEnvironment.Instance.SceneManager.LoadScreen("Loading");
			}
		}
		if(tk.name.Equals("BasicButton16"))
		{
			if(MyTool.T_leave >=16)
			{
				MyTool.chooseLeave = 16;
				AudioController.Play("change");
				SMGameEnvironment.Instance.SceneManager.LoadScreen("Loading");
			}
		}
		if(tk.name.Equals("BasicButton17"))
		{
			if(MyTool.T_leave >=17)
			{
				MyTool.chooseLeave = 17;
				AudioController.Play("change");
				SMGameEnvironment.Instance.SceneManager.LoadScreen("Loading");
			}
		}
		if(tk.name.Equals("BasicButton18"))
		{
			if(MyTool.T_leave >=18)
			{
				MyTool.chooseLeave = 18;
				AudioController.Play("change");
				SMGameEnvironment.Instance.SceneManager.LoadScreen("Loading");
			}
		}
		if(tk.name.Equals("BasicButton19"))
		{
			if(MyTool.T_leave >=19)
			{
				MyTool.chooseLeave = 19;
				AudioController.Play("change");
				SMGameEnvironment.Instance.SceneManager.LoadScreen("Loading");
			}
		}
	}
}
