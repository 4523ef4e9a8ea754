/*
 * Places this renderer beside the ball passed to flagStartScale, at offset (+7, +4.5) and z 30
 * with full alpha. Each frame it follows the ball, adds incr to the x offset, 16 times scaleFactor
 * or 0.096 per frame by default, and fades by 3 times scaleFactor, going from 1 to 0 in about 56
 * frames. flagStopScale moves it to y = -30.
 */
using UnityEngine;

public class  resizeScript: MonoBehaviour {

	/// <summary>
	/// Assigned only by flagStartScale, which sets the flag afterwards, so Update does not read it
	/// before then.
	/// </summary>
	private GameObject ball;
	public bool flagStartScaleDown = false;
	
	public float curScale = 250f;
	public float scaleFactor = 0.006f;
	
	float incr = 0;
	
	// Use this for initialization
	void Start () {
		Color col = renderer.material.color;
		col.a = 0;
		renderer.material.color = col;
	}
	
	// Update is called once per frame
	void Update () {
		
	   if (flagStartScaleDown == true) {
			Vector3 pos = transform.position;
			pos.x = ball.transform.position.x + 7.0f + incr;
			transform.position = pos;
			pos = transform.position;
			pos.y = ball.transform.position.y + 4.5f;
			transform.position = pos;
			Color col = renderer.material.color;
			col.a = col.a - scaleFactor*3;
			renderer.material.color = col;
			
			incr += 16*scaleFactor;
	   }   
	}
	
	void flagStartScale(GameObject ballArg) {
		ball = ballArg;
		Vector3 pos = transform.position;
		pos.y = ball.transform.position.y + 4.5f;
		transform.position = pos;
		pos = transform.position;
		pos.z = 30.0f;
		transform.position = pos;
		pos = transform.position;
		pos.x = ball.transform.position.x + 7.0f;
		transform.position = pos;
		Color col = renderer.material.color;
		col.a = 1;
		renderer.material.color = col;
		
		flagStartScaleDown = true;
		
		// Resetting the drift makes every restart begin at the base offset from the ball.
		incr = 0;
	}
	
	void flagStopScale() {
		Vector3 pos = transform.position;
		pos.y = -30;
		transform.position = pos;
		flagStartScaleDown = false;
	}
}
