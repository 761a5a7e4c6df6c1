/*
 * Plays a landing scene. Start places the camera and paraobj; Update then lowers paraobj until it
 * is near the ground and starts its animation. Next it unparents the rocket's connector children
 * and sets both objects bobbing and sinking while bom grows. mode steps from 40 to 43 by itself,
 * after which OnGUI offers a button that loads main06. The object carrying this script eases
 * toward paraobj every frame, and the same six-way pad steers it above a minimum height.
 */
using UnityEngine;

[ExecuteInEditMode]
public class BtnClk5 : MonoBehaviour {
	
	int mode = 40;
	int cnt1;
	
	public GUISkin skin;
	
	
	int sf, sb, sl, sr, su, sd;
	
	GUIStyle styleoff = new GUIStyle ();
	GUIStyle styleon = new GUIStyle ();
	
	
	float camSpeed = 0.5f;
	
	/// <summary>
	/// target and paraobj both end up holding the object named paraobj; camera holds Main Camera,
	/// which Start repositions.
	/// </summary>
	GameObject target, paraobj, rocketobj, bom, camera;
	
	/// <summary>
	/// Pad step per OnGUI call while a direction is held.
	/// </summary>
	float d = 0.04f;
	
	/// <summary>
	/// Phase angles, in radians, for the two bobs; t2 starts at 0.3 so paraobj's bob is offset from
	/// the rocket's.
	/// </summary>
	float t = 0f;
	float t2 = 0.3f;
	
	Vector3 rocketpos;
	Vector3 parapos;
	
	/// <summary>
	/// Scale of bom, growing from 0.1 in stage 42; it also sets how far both objects sink.
	/// </summary>
	float boms = 0.1f;
	
	int cnt42;
	
	// Use this for initialization
	void Start () {
		styleoff.normal.textColor = Color.white;
		styleon.normal.textColor = Color.red;
		
		mode = 40;
		cnt1 = 0;
		target =  GameObject.Find ("paraobj");
		camera = GameObject.Find("Main Camera");
		camera.transform.position = new Vector3(-76.29f,0.5f,26.77f);
		camera.transform.eulerAngles = new Vector3(11.2f,83.6f,0f);
		
		paraobj = GameObject.Find("paraobj");
		paraobj.transform.eulerAngles = new Vector3(0f,270f,0f);
		paraobj.transform.position = new Vector3(-52.5f,14.3f,40.86f);
		
		rocketobj = GameObject.Find("rocketobj");
		bom = GameObject.Find("bom");
		
		
		cnt42 = 0;
	}
	
	
	void Update () {
		if (Application.platform == RuntimePlatform.Android) {
			if ( Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Menu)) {
				   Application.Quit();
				   return;
		    }
		}
		
		if(mode==40){
			// Lowers paraobj 0.03 units a frame along its local y until its world y drops below
			// 0.1, then plays "Take 001" from its start at half speed.
			paraobj.transform.Translate(-0f,-0.03f,0f);
			if(paraobj.transform.position.y < 0.1f){
				paraobj.animation["Take 001"].speed = 0.5f;
				paraobj.animation["Take 001"].time = 0.0f;
				paraobj.animation.Play ("Take 001");     
				mode ++;
			}
		}
		
		// One-frame stage: unparents rocketconnect's children and records both positions as the
		// bases for stage 42, which runs in the same frame.
		if(mode == 41){
			GameObject.Find("rocketconnect").transform.DetachChildren();
			mode ++;
			rocketpos = rocketobj.transform.position;
			parapos = paraobj.transform.position;
		}
		
		if(mode == 42){
			// bom grows 0.05 a frame until it reaches about 1, roughly 18 frames.
			if(boms < 1f){
				bom.transform.localScale = new Vector3(boms,boms,boms);
				boms = boms+0.05f;
			}
			// Each object bobs 0.03 units about its recorded height and sinks by a share of boms:
			// at boms 0.5 the rocket sits 0.02 lower and paraobj 0.1 lower. With steps of 0.03 and
			// 0.023 radians, one bob cycle takes about 209 and 273 frames.
			rocketobj.transform.position = new Vector3(rocketpos.x,rocketpos.y+0.03f*Mathf.Sin(t) - boms*0.04f,rocketpos.z);
			t = t + 0.03f;
			paraobj.transform.position = new Vector3(parapos.x,parapos.y+0.03f*Mathf.Sin(t2) - boms*0.2f,parapos.z);
			t2 = t2 + 0.023f;
		}
		
		// Eases toward paraobj by Time.deltaTime × 0.5 of the remaining angle each frame, in every
		// stage.
		Quaternion targetrot = Quaternion.LookRotation (target.transform.position - transform.position);
		transform.rotation = Quaternion.Slerp(transform.rotation,targetrot,Time.deltaTime * camSpeed);
		
		// Stage 42 lasts 601 frames. At 43 the bobbing stops with both objects left where they
		// are, and the Control button appears.
		if(mode == 42){
			cnt42 = cnt42 + 1;
			if(cnt42 > 600){
				mode=mode+1;
			}
		}
	
		
	}
	void OnGUI(){
		if (GUI.Button (new Rect (10,10,100,100) , "Reset", skin.button)) {
			Application.LoadLevel("main01");
		}
		if(mode==43){
			if (GUI.Button (new Rect (Screen.width-120,Screen.height-120,100,100) , "Control\nyour vehicle", skin.button)) {
			Application.LoadLevel("main06");
			mode=mode+1;
		}}
		
		int buttonWidth, buttonHeight, cy;
	
		
		buttonWidth=60;
		buttonHeight=60;

		// Same pad layout and hold rule as BtnClk3: a press inside a box sets its flag, and any
		// mouse-up clears it.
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
			
		//set downside area
		float minHeight = 0.4f;
		if(transform.position.y<minHeight){
			transform.position = new Vector3(transform.position.x , minHeight , transform.position.z);
		}
		
		if (GUI.Button (new Rect (10,10,100,100) , "Reset", skin.button)) {
			Application.LoadLevel("main01");
		}
	}
	
}
