/*
 * Draws an on-screen pad of six hold-to-move buttons and a camera toggle, and moves this object
 * while a button is held. Start finds the camera-rig objects by name. On each GUI event, OnGUI
 * turns a MouseDown inside a box into a held flag and any MouseUp into a release, then translates
 * the object for every set flag. A final floor check undoes that call's movement.
 */
using UnityEngine;

[ExecuteInEditMode]
public class BtnClk : MonoBehaviour {

	/// <summary>
	/// Held flags, one per direction. Each becomes 1 on a MouseDown inside its box and 0 on the
	/// next MouseUp anywhere.
	/// </summary>
	int sf = 0;
	int sb = 0;
	int sl = 0;
	int sr = 0;
	int su = 0;
	int sd = 0;
	/// <summary>
	/// camship is the toggle's value and old_camship the value last acted on. Both start false, so
	/// no reparenting happens until the toggle first changes.
	/// </summary>
	bool camship = false;
	bool old_camship;

	GameObject connectcamera;
	GameObject rocketcamera;
	GameObject CameraObject;

	private GUIStyle styleoff = new GUIStyle();
	private GUIStyle styleon = new GUIStyle();
	private GUIStyle styletgl = new GUIStyle();
	
	float d = 2f;

	public GUISkin skin;

	void Start () {
		styleoff.normal.textColor = Color.black;
		styleon.normal.textColor = Color.red;
		connectcamera = GameObject.Find("connectcamera");
		rocketcamera = GameObject.Find("rocketcamera");
		CameraObject = GameObject.Find("CameraObject");
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void OnGUI() {
		int xpos = 60;
		int ypos = 60;
		// The pad's top edge sits four rows plus 10 pixels above the screen bottom. On an
		// 800-pixel screen upstart is 550, so Up spans 555–610, Forward, Left and Right start at
		// 610, Back at 670, and Down spans 730–785.
		var upstart = Screen.height-ypos*4-10;
		// Captured before any move so the floor check can undo this call's translations.
		Vector3 lastPosition = transform.position;

		camship = GUI.Toggle(new Rect(10+xpos-5,upstart+ypos-ypos -50,xpos+100,ypos),camship,"Rocket Camera",skin.toggle);
		// Acts only on a change. DetachChildren frees every child of the old holder, and assigning
		// parent keeps CameraObject's world position.
		if(old_camship != camship){
			if(camship == true){
				connectcamera.transform.DetachChildren();
				CameraObject.transform.parent = rocketcamera.transform;
			}else{
				rocketcamera.transform.DetachChildren();
				CameraObject.transform.parent = connectcamera.transform;
			}
			old_camship = camship;
		}


		Rect btn = new Rect(10+xpos-5,upstart+ypos,xpos+10,ypos);
		Rect label = new Rect(15+xpos-5,upstart+ypos+10,xpos+10,ypos);
		GUI.Box(btn,"");
		if(Event.current.type == EventType.MouseDown){
			Debug.Log("mouse down");
			if(btn.Contains(Event.current.mousePosition)){
				sf = 1;
				Debug.Log("mouse in");
			}
		}
		// Releasing outside the box still clears the flag.
		if(Event.current.type == EventType.MouseUp){
			sf=0;
			Debug.Log("mouse up");
		}
		if(sf==0){
			GUI.Label(label,"Foward",styleoff);
		}else{
			GUI.Label(label,"Foward",styleon);
			// Moves d in local axes on every OnGUI call while held. OnGUI runs once per GUI event,
			// so distance per frame varies.
			transform.Translate(0,0,d);
		}

		Rect btn_backward = new Rect(10+xpos-5,upstart+ypos*2,xpos+10,ypos);
		Rect label_backward = new Rect(15+xpos-5,upstart+ypos*2+10,xpos+10,ypos);
		GUI.Box(btn_backward,"");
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
		GUI.Box(btn_left,"");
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
		GUI.Box(btn_right,"");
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
		GUI.Box(btn_up,"");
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
		GUI.Box(btn_down,"");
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

		// Restores the whole position. At y 3, holding Down gives y 1, so the object returns to y
		// 3 and any same-call Forward or Left move is undone too.
		if (transform.position.y < 2.0f) {
			transform.position = lastPosition;
		}

	}
}
