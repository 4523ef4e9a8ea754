/*
 * Relays the first touch over this GUITexture to ball_Main as flag messages. In Update, a touch
 * that begins sets setFlagMouseDown and setFlagTapBegan true, and one that ends or is canceled
 * sets both false. In FixedUpdate, a touch that moves or stays still keeps setFlagMouseDown true.
 * Touches count only between 70 pixels from the bottom and 170 from the top.
 */
using UnityEngine;

public class GUI_forMouseDown : MonoBehaviour {
	
	private Camera myCamera;
	private bool flagWasPressed = false;
	
	private GameObject ball;
	
	private float screenHeight = 480f;
	private bool reactOrNot = true;
	
	// Use this for initialization
	void Start () {
		// This camera is passed to HitTest to decide whether the touch lies on this element.
		myCamera = GameObject.Find("camera_Main").camera;
		
		ball = GameObject.Find("ball_Main");
		
		// The default 480 is replaced once here; with an 800-pixel screen the band becomes 70 < y
		// < 630. Later resolution changes are not picked up.
		screenHeight = Screen.height;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Only touch index 0 is checked, so a second finger is ignored.
		if (Input.touchCount > 0)
		
		if (Input.GetTouch(0).position.y > 70) if (Input.GetTouch(0).position.y < screenHeight -170) {
		
		if (Input.GetTouch(0).phase == TouchPhase.Began)
			if (guiTexture.HitTest(Input.GetTouch(0).position, myCamera)) {
            	
				ball.SendMessage("setFlagMouseDown", true);
				ball.SendMessage("setFlagTapBegan", true);
				
			 	return;
				
			}
		
		if (Input.GetTouch(0).phase == TouchPhase.Ended)
			if (guiTexture.HitTest(Input.GetTouch(0).position, myCamera)) {
            	
				ball.SendMessage("setFlagMouseDown", false);
				ball.SendMessage("setFlagTapBegan", false);
				return;
			}
		
		if (Input.GetTouch(0).phase == TouchPhase.Canceled)
			if (guiTexture.HitTest(Input.GetTouch(0).position, myCamera)) {
				
				ball.SendMessage("setFlagMouseDown", false);
				ball.SendMessage("setFlagTapBegan", false);
				
			}
		}
	}
	
	/// <summary>
	/// FixedUpdate runs per physics step, which can be zero or several times in one frame, reading
	/// the same touch state each time.
	/// </summary>
	void FixedUpdate() {
		
		if (Input.touchCount > 0)
		
		if (Input.GetTouch(0).position.y > 70) if (Input.GetTouch(0).position.y < screenHeight -170) {
		
		if (Input.GetTouch(0).phase == TouchPhase.Moved)
			if (guiTexture.HitTest(Input.GetTouch(0).position, myCamera)) {
            	ball.SendMessage("setFlagMouseDown", true);
			 	return;
			}
		
		if (Input.GetTouch(0).phase == TouchPhase.Stationary)
			if (guiTexture.HitTest(Input.GetTouch(0).position, myCamera))
				ball.SendMessage("setFlagMouseDown", true);
		}
	}
	
	void setReactOrNot(bool yesNo) {
		reactOrNot = yesNo;
	}
	
}
