/*
 * Drives a two-wheeled vehicle from an on-screen touch pad drawn with the immediate-mode GUI.
 * OnGUI turns presses on the Forward, Back, Left, Right and Change camera boxes into 0/1 flags.
 * Update reads those flags each frame: it moves two CharacterControllers ("ctrl1" and "ctrl2"),
 * places and tilts the "car" object from them, and eases this object's rotation toward the car.
 * Start must run first, because it finds those objects and positions them. camerachange, reached
 * by SendMessage, switches between a fixed view and riding on the car.
 */
using UnityEngine;
using System;
using System.Runtime;

public class BtnClk6 : MonoBehaviour
{
    private int mode = 0;
    private int cnt1 = 0;
    GameObject target;
    /// <summary>
    /// Camera position captured in Start, restored when follow mode is switched off.
    /// </summary>
    Vector3 cpos;
    /// <summary>
    /// While true, this object is parented to the car and Update skips the look-at easing.
    /// </summary>
    bool camship = false;
    GameObject ctrl;
    CharacterController box1;
    CharacterController box2;
    private float camSpeed = 0.5F;
    public GUISkin skin;

    /// <summary>
    /// Update's turn blocks declare locals named d and t2, which hide these fields there.
    /// </summary>
    float d  = 0.04f;
    float t2 = 0.3f;
    /// <summary>
    /// Distance each controller moves per frame while Forward or Back is held.
    /// </summary>
    float pw = 0.01f;
    float pwr= 0.06f;
    /// <summary>
    /// Downward move applied to both controllers every frame, so they settle onto whatever they
    /// collide with.
    /// </summary>
    float g  =-0.01f;
    /// <summary>
    /// Unit heading on the XZ plane; it starts along +Z and is rotated by the turn blocks.
    /// </summary>
    Vector3 movedir = new Vector3(0, 0, 1);
    float yy0 = 12.7f;
    
    /// <summary>
    /// Press flags for the pad boxes, set to 1 while held and 0 otherwise.
    /// </summary>
    int sf = 0;
    int sb = 0;
    int sl = 0;
    int sr = 0;
    int su = 0;
    int sd = 0;
    float t = 0;


	void OnGUI()
	{

        // Reloads the scene "main01", which runs Start again.
        if (GUI.Button(new Rect(10, 10, 100, 100), "Reset", skin.button)) { Application.LoadLevel("main01"); }

        GUI.Label(new Rect(Screen.width - 120, Screen.height - 120, 100, 100), "Congratulations!\nEnjoy moonwalk. Bye.", skin.label);

		int buttonHeight = 60;	
		int buttonWidth = 60;
		// Top of the pad area. For example, an 800 px high screen gives 800 - 240 - 10 = 550, so
		// Forward sits at y 610 and Back at y 670.
		int intv = Screen.height - buttonHeight * 4 - 10;

		Rect rect1	= new Rect(10 + buttonWidth - 5, intv + buttonHeight, buttonWidth + 10, buttonHeight);
		Rect rect11 = new Rect(15 + buttonWidth - 5, intv + buttonHeight + 10, buttonWidth + 10, buttonHeight);

		GUI.Box(rect1, string.Empty, skin.box);
		// A press sets the flag only when it lands inside the box. Any release anywhere clears it.
		if (Event.current.type == EventType.mouseDown)
		{
			Debug.Log("mouse down");
			if (rect1.Contains(Event.current.mousePosition))
			{
                sf = 1;
                Debug.Log("mouse in");
			}
		}
		if (Event.current.type == EventType.mouseUp)
		{
			sf = 0;
			Debug.Log("mouse up");
		}

		// Red text (styleon) while held, white otherwise.
		if (sf == 0)
		{
			GUI.Label(rect11, "Foward", styleoff);
		}
		else
		{
			GUI.Label(rect11, "Foward", styleon);
		}


		Rect rect2	= new Rect(10 + buttonWidth - 5, intv + buttonHeight * 2, buttonWidth + 10, buttonHeight);
		Rect rect21 = new Rect(15 + buttonWidth - 5, intv + buttonHeight * 2 + 10, buttonWidth + 10, buttonHeight);

		GUI.Box(rect2, string.Empty, skin.box);
		if (Event.current.type == EventType.mouseDown)
		{
			Debug.Log("mouse down");
			if (rect2.Contains(Event.current.mousePosition))
			{
                sb = 1;

                Debug.Log("mouse in");
			}
		}
		if (Event.current.type == EventType.mouseUp)
		{
            sb = 0;

            Debug.Log("mouse up");
		}

		if (sb == 0)
		{
			GUI.Label(rect21, "Back", styleoff);
		}
		else
		{
			GUI.Label(rect21, "Back", styleon);
		}


		Rect rect31	= new Rect(10, intv + buttonHeight, buttonWidth - 5, buttonHeight * 2);
		Rect rect32 = new Rect(15, intv + buttonHeight + 10, buttonWidth - 5, buttonHeight * 2);

		GUI.Box(rect31, string.Empty, skin.box);
		if (Event.current.type == EventType.mouseDown)
		{
			Debug.Log("mouse down");
			if (rect31.Contains(Event.current.mousePosition))
			{
                sl = 1;

				Debug.Log("mouse in");
			}
		}
		if (Event.current.type == EventType.mouseUp)
		{
            sl = 0;

            Debug.Log("mouse up");
		}

		if (sl == 0)
		{
			GUI.Label(rect32, "Left", styleoff);
		}
		else
		{
			GUI.Label(rect32, "Left", styleon);
		}


		Rect rect41	= new Rect(10 + buttonWidth * 2 + 5, intv + buttonHeight, buttonWidth - 5, buttonHeight * 2);
		Rect rect42 = new Rect(15 + buttonWidth * 2 + 5, intv + buttonHeight + 10, buttonWidth - 5, buttonHeight * 2);

		GUI.Box(rect41, string.Empty, skin.box);
		if (Event.current.type == EventType.mouseDown)
		{
			Debug.Log("mouse down");
			if (rect41.Contains(Event.current.mousePosition))
			{
                sr = 1;

				Debug.Log("mouse in");
			}
		}
		if (Event.current.type == EventType.mouseUp)
		{
            sr = 0;

            Debug.Log("mouse up");
		}

		if (sr == 0)
		{
			GUI.Label(rect42, "Right", styleoff);
		}
		else
		{
            GUI.Label(rect42, "Right", styleon);
		}

        // Placed 100 px above the pad's top, at y 455 in the 800 px example.
        Rect rect51 = new Rect(10, intv + 5 - 100, buttonWidth * 2, buttonHeight - 5);
        Rect rect52 = new Rect(15, intv + 10 + 5 - 100, buttonWidth * 2, buttonHeight - 5);

        GUI.Box(rect51, string.Empty, skin.box);
        if (Event.current.type == EventType.mouseDown)
        {
            Debug.Log("mouse down");
            if (rect51.Contains(Event.current.mousePosition))
            {
                su = 1;
                Debug.Log("mouse in");
            }
        }
        if (Event.current.type == EventType.mouseUp)
        {
            // The message is sent only on a release that follows a press inside this box, so each
            // click toggles the camera once.
            if (su == 1)
            {
                GameObject.Find("Main Camera").SendMessage("camerachange");
            }
            su = 0;
        }

        if (su == 0)
        {
            GUI.Label(rect52, "Change camera", styleoff);
        }
        else
        {
            GUI.Label(rect52, "Change camera", styleon);
        }

        if (GUI.Button(new Rect(10, 10, 100, 100), "Reset", skin.button))
        {
            Application.LoadLevel("main01");
        }
	}
	
    GUIStyle styleoff = new GUIStyle();
    GUIStyle styleon = new GUIStyle();

	void Start()
	{


        styleoff.normal.textColor = Color.white;
        styleon.normal.textColor = Color.red;

        mode = 50;
		cnt1 = 0;

        target = GameObject.Find("car");
        cpos = GameObject.Find("Main Camera").transform.position;

        // The controllers start 0.933 apart across X at height yy0, with the car between them.
        GameObject.Find("ctrl1").transform.position = new Vector3(0f + 0.4665f, yy0, 0f);
        GameObject.Find("ctrl2").transform.position = new Vector3(0f - 0.4665f, yy0, 0f);

        ctrl = GameObject.Find("ctrl");
        ctrl.transform.eulerAngles = new Vector3(0, 0, 0);

        target.transform.position = new Vector3(0f, yy0, 0f);

        box1 = GameObject.Find("ctrl1").GetComponent<CharacterController>();
        box2 = GameObject.Find("ctrl2").GetComponent<CharacterController>();

        mode = mode + 1;
	}

	void Update()
	{

        // On Android, Home, Escape or Menu quits at once and skips the frame's movement.
        if (Application.platform == RuntimePlatform.Android &&
           (Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Menu)))
        {
            Application.Quit();
            return;
        }
        // Moves are per frame and not scaled by Time.deltaTime.
        if (sf == 1)
        {
            box1.Move(movedir * pw);
            box2.Move(movedir * pw);
        }

        if (sb == 1)
        {
            box1.Move(-movedir * pw);
            box2.Move(-movedir * pw);
        }

        box1.Move(new Vector3(0, g, 0));
        box2.Move(new Vector3(0, g, 0));

        {
            Vector3 position;
            // The midpoint is taken before the turn moves. Those moves are opposite and equal, so
            // they leave it roughly unchanged.
            position.x = (box1.transform.position.x + box2.transform.position.x) / 2f;
            position.y = (box1.transform.position.y + box2.transform.position.y) / 2f;
            position.z = (box1.transform.position.z + box2.transform.position.z) / 2f;


            // Turn step in radians per frame.
            float a1 = 0.01f;
            if (sr == 1)
            {
                float t2 = -a1;
                // Rotates movedir by t2 on the XZ plane. This equals a Unity Y rotation of -t2.
                float x = Mathf.Cos(t2) * movedir.x - Mathf.Sin(t2) * movedir.z;
                float z = Mathf.Sin(t2) * movedir.x + Mathf.Cos(t2) * movedir.z;
                // Chord between the old and new unit headings, 2·sin(0.005) ≈ 0.01, so v ≈ 0.005.
                float d = (movedir.x - x) * (movedir.x - x) + (movedir.z - z) * (movedir.z - z);
                d = Mathf.Sqrt(d);
                float v = d / 2f;
                movedir = new Vector3(x, 0, z);

                // One controller backs up and the other goes forward by v, which spins the pair
                // about its midpoint.
                box1.Move(-movedir * v);
                box2.Move(movedir * v);

                // Converts radians to degrees using 3.1415 for π. With t2 = -0.01 this gives ≈
                // +0.573°, matching movedir's turn.
                target.transform.Rotate(new Vector3(0, -t2 / 3.1415f * 180f, 0));

            }

            if (sl == 1)
            {
                float t2 = a1;
                float x = Mathf.Cos(t2) * movedir.x - Mathf.Sin(t2) * movedir.z;
                float z = Mathf.Sin(t2) * movedir.x + Mathf.Cos(t2) * movedir.z;
                float d = (movedir.x - x) * (movedir.x - x) + (movedir.z - z) * (movedir.z - z);
                d = Mathf.Sqrt(d);
                float v = d / 2f;
                movedir = new Vector3(x, 0, z);

                box1.Move(movedir * v);
                box2.Move(-movedir * v);

                // Here t2 = 0.01, so the car turns ≈ -0.573°.
                target.transform.Rotate(new Vector3(0, -t2 / 3.1415f * 180f, 0));

            }




            // The height gap between the controllers sets the car's roll.
            float y1 = box1.transform.position.y - box2.transform.position.y;

            target.transform.position = position;

            float d3 = y1 * 50f;

            // Clamps the roll to ±45°. For example, a gap of 0.3 gives 15°, while a gap of 1.0
            // would give 50° and is held at 45°.
            if (d3 > 45f) d3 = 45f;
            if (d3 < -45f) d3 = -45f;

            target.transform.eulerAngles = new Vector3(target.transform.eulerAngles.x, target.transform.eulerAngles.y, d3);

		}

        if (!camship)
        {
            // Eases toward facing the car at a rate of deltaTime·0.5 per frame.
            Quaternion targetrot = Quaternion.LookRotation(target.transform.position - transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation, targetrot, Time.deltaTime * camSpeed);
        }
    }

    /// <summary>
    /// Toggles follow mode.
    /// </summary>
    void camerachange()
    {
        camship = !camship;
        if (camship)
        {
            // Parenting makes this object move and turn with the car.
            transform.parent = target.transform;
        }
        else
        {
            transform.parent = null;
            // Returns to the start position. Update's easing then re-aims it at the car.
            transform.position = cpos;
        }
    }


}
