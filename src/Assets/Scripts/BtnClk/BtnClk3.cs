/*
 * Runs a scripted launch sequence as a frame-counted state machine in mode, while an on-screen pad
 * moves the object carrying this script. Update advances the timed stages 21–23 and 25–27 by
 * itself. OnGUI supplies the buttons that move mode on from 20, 24 and 26, so both methods share
 * mode, the counters and the particle switches. Each frame this object also eases its rotation
 * toward target, and stage 27 ends by loading main04.
 */
using UnityEngine;

[ExecuteInEditMode]
public class BtnClk3 : MonoBehaviour {
	
	/// <summary>
	/// Pad hold flags for forward, back, left, right, up and down. Each is 1 from a mouse-down
	/// inside its box until any mouse-up, and the pad moves this object only while a flag is 1.
	/// </summary>
	int sf, sb, sl, sr, su, sd;
	
	/// <summary>
	/// Step applied on each OnGUI call while a flag is held; OnGUI runs once per GUI event, not
	/// once per frame, so several steps can land in one frame.
	/// </summary>
	float d = 0.5f;
	float camSpeed = 1.0f;
	
	GUIStyle styleoff = new GUIStyle ();
	GUIStyle styleon = new GUIStyle ();
	GUIStyle styletgl = new GUIStyle ();

	public GUISkin skin;
	public GameObject target;
	GameObject center;
	GameObject moon;
	
	GameObject tansagrp;
	GameObject tansa;
	
	GameObject cap;
	
	GameObject boostertansa;
	
	
	GameObject rocketconnect;
	GameObject booster;
	GameObject cameraconnect;
	
	/// <summary>
	/// Stage: 20 waits for Open, 21–23 are timed moves and 24 waits for Release. In 25 the cap
	/// turns back while the group heads for the origin, 26 waits for Back, and 27 moves the rocket.
	/// </summary>
	int mode = 20;
	
	int cnt1, cnt2, 	cnt3,cnt4 ,cnt5,cnt6;
	
	
	// Use this for initialization
	void Start () {
		styleoff.normal.textColor = Color.white;
		styleon.normal.textColor = Color.red;
		
		center 	= GameObject.Find ("center");
		center.transform.eulerAngles = new Vector3(0f,90f,0f);
		target 	= GameObject.Find ("rocketobj");
		moon  = GameObject.Find("earth");
		cap = GameObject.Find("cap");
		tansagrp = GameObject.Find("tansagrp");
		tansa = GameObject.Find("tansa");
		
		boostertansa = GameObject.Find("boostertansa");
		boostertansa.particleSystem.enableEmission = false;
		
		rocketconnect = GameObject.Find("rocketconnect");
		booster  = GameObject.Find("booster");
		booster.particleSystem.enableEmission = false;
		cameraconnect = GameObject.Find("cameraconnect");
		
		mode = 20;
		
		cnt1 = 0;
		cnt2 = 0;
		cnt3 = 0;
		cnt4 = 0;
		cnt5 = 0;
		cnt6 = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Application.platform == RuntimePlatform.Android) {
			if ( Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Menu)) {
				   Application.Quit();
				   return;
		    }
		}
		
		// Stage checks are sequential ifs, so a stage that finishes falls into the next stage's
		// block in the same frame, e.g. 21 into 22 and 22 into 23.
		if(mode==21){
			// 180 frames at 0.5 degrees open the cap 90 degrees and leave cnt1 at 180, which stage
			// 25 counts back down.
			if(cnt1<180){
				cap.transform.Rotate(0f,0f,0.5f);
				cnt1=cnt1+1;
			}else{
				cnt2=0;
				mode=mode+1;
			}
		}
		
		if(mode==22){
			// 140 × -0.03 moves the group 4.2 units along its local x; stage 23 then lifts it 200
			// × 0.03 = 6 units.
			if(cnt2<140){
				tansagrp.transform.Translate(-0.03f,0f,0f);
				cnt2=cnt2+1;
			}else{
				cnt5=0;
				mode=mode+1;
			}
		}
		
		if(mode==23){
			if(cnt5<200){
				tansagrp.transform.Translate(0f,0.03f,0f);
				cnt5=cnt5+1;
			}else{
				mode=mode+1;
				
			}
			
		}
		
		//open cap end
		if(mode==25){
			if(cnt1>=0){
				cap.transform.Rotate(0f,0f,-0.5f);
				cnt1=cnt1-1;
			}else{
				mode=mode+1;
			}
		}
		
				
		// Shared by stages 25–27, so the approach continues after the cap closes and past both
		// buttons. Release zeroes cnt3, which stops the approach after 13000 frames.
		if (mode==25 || mode==26 || mode==27) {
			if(cnt3<13000){
				// Steps 0.05 units along the unit vector toward the world origin: from (0,0,10)
				// the direction is (0,0,-1) and the next position is (0,0,9.95).
				Vector3 direction = new Vector3(0f - tansagrp.transform.position.x , 0f - tansagrp.transform.position.y , 0f - tansagrp.transform.position.z);
				direction=direction.normalized;
				float spd= 0.05f;
				tansagrp.transform.position = new Vector3(tansagrp.transform.position.x+(spd*direction.x),tansagrp.transform.position.y+(spd * direction.y),tansagrp.transform.position.z + (spd * direction.z));
				if(cnt3<360){
					tansa.transform.Rotate(0f,0.5f,0f);
				}
				
				if(cnt3==5)
				boostertansa.particleSystem.enableEmission = false;
				
				cnt3 = cnt3 + 1;
			
		}
			
		}
		
		
		if(mode==27){
			// The rocket moves 0.5 units a frame along its local -z; booster emission stops at
			// frame 1000 and main04 loads at frame 2501.
			target.transform.Translate(0f,0f,-0.5f);
			cnt6=cnt6+1;
			if(cnt6 == 1000)
			booster.particleSystem.enableEmission = false;
			
			if(cnt6>2500){
				mode=mode+1;
				Application.LoadLevel("main04");
			}
			
		}
			
		center.transform.Rotate(0f,-0.01f,0f);
		moon.transform.Rotate(0.001f,0.001f,0.001f);
		Quaternion targetrot = Quaternion.LookRotation (target.transform.position - transform.position);
		transform.rotation = Quaternion.Slerp(transform.rotation,targetrot,Time.deltaTime * camSpeed);
	}
	
	void OnGUI () {
		
		if(mode == 20){
			if (GUI.Button (new Rect (Screen.width-120,Screen.height-120,100,100) , "Open\nRocket Cap", skin.button)) {
			cnt1=0;
			mode = mode + 1;
		}}
		
		if(mode == 24){
			if (GUI.Button (new Rect (Screen.width-120,Screen.height-120,100,100) , "Release\nVehicle", skin.button)) {
			// Detaches the children of tansaconnect and zeroes cnt3 so the stage 25–27 approach
			// counts from zero. It also starts boostertansa emitting until that count reaches 5.
			GameObject.Find("tansaconnect").transform.DetachChildren();
			
			cnt3 = 0;
			boostertansa.particleSystem.enableEmission = true;
			mode = mode + 1;
		}}
		
		if(mode == 26){
			// Back shows only while center's yaw is within 75–100. center starts at 90 and turns
			// -0.01 degrees a frame, so the window closes after 1500 frames and reopens only after
			// the yaw wraps round through 360.
			if(center.transform.eulerAngles.y>=75f){
				if(center.transform.eulerAngles.y<=100f){
			if (GUI.Button (new Rect (Screen.width-120,Screen.height-120,100,100) , "Back to\nthe earth", skin.button)) {
			rocketconnect.transform.DetachChildren();
			cameraconnect.transform.DetachChildren();
			
			booster.particleSystem.enableEmission = true;
			
			cnt6=0;
			mode = mode + 1;
		}
					
				}
			}
			
		}
		
		
		
		int buttonWidth, buttonHeight, cy;
	
		
		buttonWidth=60;
		buttonHeight=60;

		// cy puts the pad 250 pixels above the bottom edge. On an 800-pixel screen, Up sits at y
		// 555, Forward, Left and Right at 610, Back at 670 and Down at 730.
		cy = Screen.height-buttonHeight*4-10;	//Foward

		Rect r 		= new Rect(10+buttonWidth-5,cy+buttonHeight,buttonWidth+10,buttonHeight);
		Rect r_tgl	= new Rect(15+buttonWidth-5,cy+buttonHeight+10,buttonWidth+10,buttonHeight);
		GUI.Box (r, string.Empty, skin.box);
		//response
		if (Event.current.type == EventType.mouseDown) {
			Debug.Log("mouse down");
			if(r.Contains(Event.current.mousePosition)){
				sf=1;Debug.Log("mouse in");}
		}
		if (Event.current.type == EventType.mouseUp) {sf=0;
			Debug.Log("mouse up");}

		//status of T.G.L 
		if (sf == 0) {
			GUI.Label(r_tgl, "Foward", styleoff);
		} else {
			GUI.Label(r_tgl, "Foward", styleon);
			transform.Translate(0,0,d);
		}
		//End of Foward

		//Back
		Rect r3		= new Rect(10+buttonWidth-5,cy+buttonHeight*2,buttonWidth+10,buttonHeight);
		Rect r3_tgl	= new Rect(15+buttonWidth-5,cy+buttonHeight*2+10,buttonWidth+10,buttonHeight);
		GUI.Box (r3, string.Empty, skin.box);
		//response
		if (Event.current.type == EventType.mouseDown) {
			Debug.Log("mouse down");
			if(r3.Contains(Event.current.mousePosition)){
				sb=1;Debug.Log("mouse in");}
		}
		if (Event.current.type == EventType.mouseUp) {sb=0;
			Debug.Log("mouse up");}

		//status of T.G.L 
		if (sb == 0) {
			GUI.Label(r3_tgl, "Back", styleoff);
		} else {
			GUI.Label(r3_tgl, "Back", styleon);
			transform.Translate(0,0,-d);
		}
		//End of Back

		//Left
		Rect r2 = new Rect(10f,cy+buttonHeight,buttonWidth-5,buttonHeight*2);
		Rect r2_tgl	= new Rect(15f,cy+buttonHeight+10,buttonWidth-5,buttonHeight*2);
		GUI.Box (r2, string.Empty, skin.box);
		//response
		if (Event.current.type == EventType.mouseDown) {
			Debug.Log("mouse down");
			if(r2.Contains(Event.current.mousePosition)){
				sl=1;Debug.Log("mouse in");}
		}
		if (Event.current.type == EventType.mouseUp) {sl=0;
			Debug.Log("mouse up");}

		//status of T.G.L 
		if (sl == 0) {
			GUI.Label(r2_tgl, "Left", styleoff);
		} else {
			GUI.Label(r2_tgl, "Left", styleon);
			transform.Translate(-d,0,0);
		}
		//End of Left

		//Right
		Rect r4 = new Rect(10+buttonWidth*2+5,cy+buttonHeight,buttonWidth-5,buttonHeight*2);
		Rect r4_tgl	= new Rect(15+buttonWidth*2+5,cy+buttonHeight+10,buttonWidth-5,buttonHeight*2);
		GUI.Box (r4, string.Empty, skin.box);
		//response
		if (Event.current.type == EventType.mouseDown) {
			Debug.Log("mouse down");
			if(r4.Contains(Event.current.mousePosition)){
				sr=1;Debug.Log("mouse in");}
		}
		if (Event.current.type == EventType.mouseUp) {sr=0;
			Debug.Log("mouse up");}

		//status of T.G.L 
		if (sr == 0) {
			GUI.Label(r4_tgl, "Right", styleoff);
		} else {
			GUI.Label(r4_tgl, "Right", styleon);
			transform.Translate(d,0,0);
		}
		//End of Right

		//Up
		Rect r5 = new Rect(10f,cy+5,buttonWidth*3,buttonHeight-5);
		Rect r5_tgl	= new Rect(15f,cy+10+5,buttonWidth*3,buttonHeight-5);
		GUI.Box (r5, string.Empty, skin.box);
		//response
		if (Event.current.type == EventType.mouseDown) {
			Debug.Log("mouse down");
			if(r5.Contains(Event.current.mousePosition)){
				su=1;Debug.Log("mouse in");}
		}
		if (Event.current.type == EventType.mouseUp) {su=0;
			Debug.Log("mouse up");}

		//status of T.G.L 
		if (su == 0) {
			GUI.Label(r5_tgl, "Up", styleoff);
		} else {
			GUI.Label(r5_tgl, "Up", styleon);
			transform.Translate(0,d,0);
		}
		//End of Up

		//Down
		Rect r6 = new Rect(10f,cy+buttonHeight*3,buttonWidth*3,buttonHeight-5);
		Rect r6_tgl	= new Rect(15f,cy+buttonHeight*3+10,buttonWidth*3,buttonHeight-5);
		GUI.Box (r6, string.Empty, skin.box);
		//response
		if (Event.current.type == EventType.mouseDown) {
			Debug.Log("mouse down");
			if(r6.Contains(Event.current.mousePosition)){
				sd=1;Debug.Log("mouse in");}
		}
		if (Event.current.type == EventType.mouseUp) {sd=0;
			Debug.Log("mouse up");}

		//status of T.G.L 
		if (sd == 0) {
			GUI.Label(r6_tgl, "Down", styleoff);
		} else {
			GUI.Label(r6_tgl, "Down", styleon);
			transform.Translate(0,-d,0);
		}
		//End of Down
		
		if (GUI.Button (new Rect (10,10,100,100) , "Reset", skin.button)) {
			Application.LoadLevel("main01");
		}
		
		
		
		
		
	}
}
