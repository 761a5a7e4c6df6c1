/*
 * Runs a launch scene in which the rocket climbs every Update and this object eases its rotation
 * toward target. Start finds the rocket, camera, light, booster and stage objects by name, resets
 * their poses and lights only the first booster. OnGUI draws the release button, the same
 * hold-to-move pad as BtnClk, and a Reset button. A click moves mode from 10 to 11, the next OnGUI
 * call moves it to 12, and after 8 seconds above height 500, main03 loads.
 */
using UnityEngine;

[ExecuteInEditMode]
public class BtnClk2 : MonoBehaviour {

	int sf = 0;
	int sb = 0;
	int sl = 0;
	int sr = 0;
	int su = 0;
	int sd = 0;

	GameObject connectcamera;
	GameObject rocketcamera;
	GameObject CameraObject;
	GameObject connectmain2;
	GameObject game;
	GameObject rocket;
	GameObject light;
	GameObject main02;
	GameObject boostermain2;
	GameObject boostermain3;

	private GUIStyle styleoff = new GUIStyle();
	private GUIStyle styleon = new GUIStyle();
	private GUIStyle styletgl = new GUIStyle();
	
	float d = 2f;

	public GUISkin skin;
	GameObject zero;
	public GameObject target;
	float camSpeed = 2f;
	/// <summary>
	/// Stage state: 10 before release, 11 for one OnGUI call, then 12. Update tests mode with
	/// &gt;=, so stage movement starts at 11 and the timer at 12.
	/// </summary>
	int mode = 10;
	string gotext = "Release\nSecond\nRocket";
	/// <summary>
	/// Seconds spent above height 500 since mode reached 12. It is zeroed in Start and on the
	/// 11-to-12 step.
	/// </summary>
	float timer;

	void Start () {
		timer = 0f;
		styleoff.normal.textColor = Color.white;
		styleon.normal.textColor = Color.red;
		connectcamera = GameObject.Find("connectcamera");
		rocketcamera = GameObject.Find("rocketcamera");
		CameraObject = GameObject.Find("CameraObject");
		rocket = GameObject.Find("rocketroot");
		rocket.transform.localPosition =new Vector3(0,0,0);
		game = GameObject.Find("GameObject");
		game.transform.localPosition =new Vector3(0,0,0);
		connectcamera.transform.localPosition =new Vector3(0,0,0);
		CameraObject.transform.localPosition =new Vector3(183.4f,250.2f,270.8f);
		CameraObject.transform.eulerAngles =new Vector3(37.4f,214.1f,0);
		light = GameObject.Find("Directional light");
		light.transform.localPosition =new Vector3(0,0,0);
		light.transform.eulerAngles =new Vector3(10,280,120);
		connectmain2 = GameObject.Find("connectmain2");
		main02 = GameObject.Find("main02");
		boostermain2 = GameObject.Find("boostermain2");
		boostermain3 = GameObject.Find("boostermain3");
		// Only the first booster emits at start; the release click swaps this to the second.
		boostermain2.particleSystem.enableEmission = true;
		boostermain3.particleSystem.enableEmission = false;
		zero = GameObject.Find("zero");
		mode = 10;
	}
	
	// Update is called once per frame
	void Update () {

		//終了処理
		if(Application.platform==RuntimePlatform.Android){
			// On Android, Home, Back (Escape) or Menu quits and skips the rest of Update.
			if(Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Menu)){
				Application.Quit();
				return;
			}
		}

		if (mode >= 12) {
			// The timer grows only while the rocket is above 500 and keeps its value if the rocket
			// drops. At 60 frames a second it passes 8 after about 480 frames.
			if(rocket.transform.position.y>500){
				timer += Time.deltaTime;
				if(timer>8){
				    Application.LoadLevel("main03");
				}
			}
		}

		// Climbs 0.5 units per Update along the rocket's own y axis, so speed follows frame rate.
		rocket.transform.Translate(0,0.5f,0);
		Quaternion newRotation = Quaternion.LookRotation(target.transform.position - this.transform.position);
		// With t = deltaTime × camSpeed, at 60 frames a second t is about 0.033, turning roughly
		// 3% of the remaining angle per frame.
		this.transform.rotation = Quaternion.Slerp(this.transform.rotation,newRotation,Time.deltaTime*camSpeed);

		Vector3 direction;
		if(mode >= 11){
			direction = zero.transform.position - main02.transform.position;
			direction=direction.normalized;
			// Translate defaults to main02's local space, so this world-space offset toward zero
			// is applied along main02's own axes, 0.3 units per Update.
			main02.transform.Translate(direction*0.3f);
		}

	}

	public void OnGUI() {

		// Runs on the first OnGUI call after the release click, so counting starts from zero.
		if(mode == 11){
			timer = 0;
			mode+=1;
		}
		// The && short-circuits, so past mode 10 the release button is neither drawn nor
		// clickable.
		if(mode <= 10 && GUI.Button(new Rect( Screen.width-120, Screen.height-120, 100, 100), gotext, skin.button)){
			// Frees every child of connectmain2 so the released parts stop following it.
			connectmain2.transform.DetachChildren();
			boostermain2.particleSystem.enableEmission = false;
			boostermain3.particleSystem.enableEmission = true;
			mode+=1;
		}

		int xpos = 60;
		int ypos = 60;
		var upstart = Screen.height-ypos*4-10;
		Vector3 lastPosition = transform.position;

		Rect btn = new Rect(10+xpos-5,upstart+ypos,xpos+10,ypos);
		Rect label = new Rect(15+xpos-5,upstart+ypos+10,xpos+10,ypos);
		GUI.Box(btn,"",skin.box);
		if(Event.current.type == EventType.MouseDown){
			Debug.Log("mouse down");
			if(btn.Contains(Event.current.mousePosition)){
				sf = 1;
				Debug.Log("mouse in");
			}
		}
		if(Event.current.type == EventType.MouseUp){
			sf=0;
			Debug.Log("mouse up");
		}
		if(sf==0){
			GUI.Label(label,"Foward",styleoff);
		}else{
			GUI.Label(label,"Foward",styleon);
			transform.Translate(0,0,d);
		}

		Rect btn_backward = new Rect(10+xpos-5,upstart+ypos*2,xpos+10,ypos);
		Rect label_backward = new Rect(15+xpos-5,upstart+ypos*2+10,xpos+10,ypos);
		GUI.Box(btn_backward,"",skin.box);
		if(Event.current.type == EventType.MouseDown){
			Debug.Log("mouse down");
			if(btn_backward.Contains(Event.current.mousePosition)){
				sb = 1;
				Debug.Log("mouse in");
			}
		}
		if(Event.current.type == EventType.MouseUp){
			sb=0;
			Debug.Log("mouse up");
		}
		if(sb==0){
			GUI.Label(label_backward,"Back",styleoff);
		}else{
			GUI.Label(label_backward,"Back",styleon);
			transform.Translate(0,0,-d);
		}

		Rect btn_left = new Rect(10,upstart+ypos,xpos-5,ypos*2);
		Rect label_left = new Rect(15,upstart+ypos+10,xpos-5,ypos*2);
		GUI.Box(btn_left,"",skin.box);
		if(Event.current.type == EventType.MouseDown){
			Debug.Log("mouse down");
			if(btn_left.Contains(Event.current.mousePosition)){
				sl = 1;
				Debug.Log("mouse in");
			}
		}
		if(Event.current.type == EventType.MouseUp){
			sl=0;
			Debug.Log("mouse up");
		}
		if(sl==0){
			GUI.Label(label_left,"Left",styleoff);
		}else{
			GUI.Label(label_left,"Left",styleon);
			transform.Translate(-d,0,0);
		}

		Rect btn_right = new Rect(10+xpos*2+5,upstart+ypos,xpos-5,ypos*2);
		Rect label_right = new Rect(15+xpos*2+5,upstart+ypos+10,xpos-5,ypos*2);
		GUI.Box(btn_right,"",skin.box);
		if(Event.current.type == EventType.MouseDown){
			Debug.Log("mouse down");
			if(btn_right.Contains(Event.current.mousePosition)){
				sr = 1;
				Debug.Log("mouse in");
			}
		}
		if(Event.current.type == EventType.MouseUp){
			sr=0;
			Debug.Log("mouse up");
		}
		if(sr==0){
			GUI.Label(label_right,"Right",styleoff);
		}else{
			GUI.Label(label_right,"Right",styleon);
			transform.Translate(d,0,0);
		}

		Rect btn_up = new Rect(10,upstart+5,xpos*3,ypos-5);
		Rect label_up = new Rect(15,upstart+10+5,xpos*3,ypos-5);
		GUI.Box(btn_up,"",skin.box);
		if(Event.current.type == EventType.MouseDown){
			Debug.Log("mouse down");
			if(btn_up.Contains(Event.current.mousePosition)){
				su = 1;
				Debug.Log("mouse in");
			}
		}
		if(Event.current.type == EventType.MouseUp){
			su=0;
			Debug.Log("mouse up");
		}
		if(su==0){
			GUI.Label(label_up,"Up",styleoff);
		}else{
			GUI.Label(label_up,"Up",styleon);
			transform.Translate(0,d,0);
		}

		Rect btn_down = new Rect(10,upstart+ypos*3,xpos*3,ypos-5);
		Rect label_down = new Rect(15,upstart+ypos*3+10,xpos*3,ypos-5);
		GUI.Box(btn_down,"",skin.box);
		if(Event.current.type == EventType.MouseDown){
			Debug.Log("mouse down");
			if(btn_down.Contains(Event.current.mousePosition)){
				sd = 1;
				Debug.Log("mouse in");
			}
		}
		if(Event.current.type == EventType.MouseUp){
			sd=0;
			Debug.Log("mouse up");
		}
		if(sd==0){
			GUI.Label(label_down,"Down",styleoff);
		}else{
			GUI.Label(label_down,"Down",styleon);
			transform.Translate(0,-d,0);
		}

		// Reloads main01 from any mode, discarding this scene's state.
		if( GUI.Button(new Rect(10,10,100 ,100), "Reset",skin.button)){
			Application.LoadLevel("main01");
		}

	}
}
