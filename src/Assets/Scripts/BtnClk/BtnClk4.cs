/*
 * Counts 600 Update frames and then loads main05. A top-left Reset button reloads main01 at any
 * time, and on Android the Home, Escape or Menu key quits.
 */
using UnityEngine;

[ExecuteInEditMode]
public class BtnClk4 : MonoBehaviour {
	
	int mode = 30;
	int cnt1;
	
	public GUISkin skin;
	
	// Use this for initialization
	void Start () {
		mode = 30;
		cnt1 = 0;
	}
	
	
	void Update () {
		if (Application.platform == RuntimePlatform.Android) {
			if ( Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Menu)) {
				   Application.Quit();
				   return;
		    }
		}
		
		if(mode==30){
			if(cnt1<600){
				cnt1=cnt1+1;
			}else{
				mode=mode+1;
				Application.LoadLevel("main05");
				
			}
		}
	}
	
	void OnGUI(){
		if (GUI.Button (new Rect (10,10,100,100) , "Reset", skin.button)) {
			Application.LoadLevel("main01");
		}
	}
}
