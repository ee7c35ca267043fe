/*
 * Tilt-steered flight of the hero. Start captures the device's resting pitch in jizhun. When
 * MyTool.P_start is 1, each physics step smooths the offset pitch and the roll into mandir, and
 * uses them to rotate the body and model and to pick a flight state. That state then sets the
 * rigidbody velocity. Any collision flags MyTool.deat.
 */
using UnityEngine;
using Holoville.HOTween;

public class body : MonoBehaviour {
	
	private Rigidbody man;
	private int  speed=0;
	private bool lzhuan = false;
	private int angle;
	private int zz;
	public GameObject f1 ;
	public float inpux;
	public float inpuy;
	public float inpuz;
	private bool pengZhuang;
	public Transform obj ;
	
	public GameObject huan ;
	
	private float maxspeed ;
	private float huantime;
	
	public float fSpeed = 10.0f;
	
	
	
	public int dir=1;
	
	private float xintime;
	public GameObject xinxin;
	
	public float jizhun;
	public Transform cam;
	private int[] T_speed =new int[360];
	
	private int[] abs;
	
	private float angles ;
	private float angles2 ;
	
	private int fly ;
	
	
	public Vector3 mandir = new Vector3(0f, 0f, 0f);
	public Transform angl;
	public GameObject hero;
	public Transform manmodel;
	public float fy = 0;
	public float miny = -0.5f;
	public float sy = 0;
	public float maxy;
	public PlayerState playState;
	public PlayFly playfly;
	protected heroAnimal ha;
	// Use this for initialization
	void Start () {
		
		// The cast binds before the multiply, so y 12.7 becomes 12 and then 120.
		MyTool.hight = (int)hero.transform.position.y*10;
		ha = gameObject.transform.FindChild("hero").FindChild("aaaa").GetComponent<heroAnimal>();	
		fly = -1;
		angles = 0;
		jizhun = Input.acceleration.y;
		man = hero.rigidbody;
		speed = 1;
		
		lzhuan = false;
		
		zz = 1;
		pengZhuang= false;
		
		maxspeed = 50;

	}
	
	
	//FixedUpdate管理游戏逻辑，合理使用Fixed，将Update里面管理游戏逻辑的代码移到这里
	
	void FixedUpdate () {
		// State 0 idles; only state 1 updates the height and flies.
		switch (MyTool.P_start) {
		case 0:

			break;
		case 1:
			MyTool.hight =(int)hero.transform.position.y*10;
			run ();
			break;
		}
	}
	
	void run(){
		if (Time.timeScale!=0) {
			// Expires the timed effect five seconds (butMaxtime) after buttime and hides
			// canves.speeds.
			if (MyTool.attribute[1]==1 && Time.time -MyTool.buttime>MyTool.butMaxtime) {
				MyTool.attribute[1] = 0;
				GameObject t_b = GameObject.Find("buttonTarget");
				t_b.GetComponent<canves>().speeds.SetActive(false);
			}
			
		sy = Input.acceleration.y - jizhun;

		// maxy is recomputed later in run, so this clamp uses the previous step's value.
		if (sy > maxy) {
			sy = maxy;
		}
		if (sy < miny) {
			sy = miny;
		}

		fy = Mathf.Lerp(fy, sy, 10 * Time.deltaTime);

		mandir.z = Mathf.LerpAngle(mandir.z, -Input.acceleration.x * 90, 5* Time.deltaTime);
		mandir.x = Mathf.LerpAngle(mandir.x, fy * 90, 4* Time.deltaTime);

		manmodel.localRotation = Quaternion.Euler(mandir.x, 0, 0);

		// Near-level roll with pitch inside -30..50 degrees glides; steeper pitch drops; a roll of
		// 10 degrees or more always glides.
		if (Mathf.Abs(mandir.z) < 10) {
			if(mandir.x < 50 && mandir.x > -30){
				playState = PlayerState.fly;
			}
			else {
				playState = PlayerState.nofly;
			}
		}
		else {
			playState = PlayerState.fly;
		}

		if (mandir.x > 0) {
			playfly = PlayFly.dowfly;
		
		}
		else {
			playfly = PlayFly.upfly;
		}


		//游戏方向
		transform.rotation = Quaternion.Euler(0, transform.rotation.eulerAngles.y, mandir.z);
		//游戏方向控制
		if (playfly == PlayFly.upfly) {
			transform.Rotate(0, -(Input.acceleration.y-jizhun)*Input.acceleration.x*500*Time.deltaTime, 0);
						} else {
			transform.Rotate(0,  (Input.acceleration.y-jizhun)*Input.acceleration.x*700*Time.deltaTime, 0);
				}

			// More sideways tilt narrows the pitch range: x 0.4 gives maxy 0.5 × 0.6 = 0.3.
			maxy = 0.5f * (1.0f - Mathf.Abs(Input.acceleration.x));
		
		//游戏上升下降
	
		switch (playState) {
		case PlayerState.fly:
			// Example with fSpeed 10 flying level and dir 1: y = 2 − 20.1 = −18.1, clamped to
			// −4.5, then lowered further by ten times the tilt offset.
			Vector3 vel = transform.forward * fSpeed;
			
			Vector3 up = transform.up * 2;
			if (dir == 1) {
				vel += up;
			}
			
			vel.y -= 20.1f;
			if (vel.y<-4.5f) {
				vel.y =-4.5f;
			}
			vel.y -= (Input.acceleration.y-jizhun)*10f;
			rigidbody.velocity = vel;
			break;

		// Keeps the physics velocity and adds a downward pull of 20 units per second squared.
		case PlayerState.nofly:
			Vector3 vels = rigidbody.velocity;
			vels.y -= 20.0f * Time.deltaTime;
			Debug.Log(vels.y);
			rigidbody.velocity = vels;
			break;
		}
		//游戏上升下降end



		//huanshi
		if (Input.GetKey(KeyCode.Q)&&Time.time>huantime){
			Instantiate(huan,hero.transform.position,hero.transform.rotation);//生成游戏对象
			huantime =Time.time +1f;
		}	
		//小心
		if (Input.GetKey(KeyCode.E)&&Time.time>xintime){
			Instantiate(xinxin,hero.transform.position,hero.transform.rotation);//生成游戏对象
			xintime =Time.time +0.1f;
		}
		ha.initanimal (mandir.x);
	 	} 	
	}
	
	

	public enum PlayerState{
		fly = 0,
		nofly = 1
	}
	public enum PlayFly{
		upfly = 0,
		dowfly = 1
	}
	void OnGUI(){
		GUI.skin.box.fontSize = 50;
	}

	/// <summary>
	/// Any contact at all counts as death.
	/// </summary>
	void OnCollisionEnter (Collision collisionInfo)
	{
		MyTool.deat = true;
	}
}
