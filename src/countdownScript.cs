/*
 * Shows the countdown image "cd" plus num loaded from Resources, so 3 loads "cd3", at viewport
 * position (0.6, 0.5) with alpha 0.7. Each frame it then drifts right by 0.005 and fades by 1.5
 * times scaleFactor, 0.009 by default, until flagStopScale parks it at x = -2.
 */
using UnityEngine;

public class countdownScript : MonoBehaviour {

	public bool flagStartScaleDown = false;
	
	public float scaleFactor = 0.006f;
	
	// Use this for initialization
	void Start () {
		// Starts fully transparent, so nothing shows before the first flagStartScale.
		Color col = guiTexture.color;
		col.a = 0;
		guiTexture.color = col;
	}
	
	// Update is called once per frame
	void Update () {
		
	   if (flagStartScaleDown == true) {
			Vector3 pos = transform.position;
			pos.x = transform.position.x + 0.005f;
			transform.position = pos;
			Color col = guiTexture.color;
			// At the default rate alpha goes from 0.7 to 0 in about 78 frames; the step is per
			// frame, not per second, and alpha keeps falling below zero.
			col.a = col.a - scaleFactor*1.5f;
			guiTexture.color = col;
	   }   
	}
	
	void flagStartScale(int num) {
		guiTexture.texture = (Texture)Resources.Load("cd" + num);
		Vector3 pos = transform.position;
		pos.y = 0.5f;
		transform.position = pos;
		pos = transform.position;
		pos.z = 0;
		transform.position = pos;
		pos = transform.position;
		pos.x = 0.6f;
		transform.position = pos;
		Color col = guiTexture.color;
		col.a = 0.7f;
		guiTexture.color = col;
		
		flagStartScaleDown = true;
	}
	
	void flagStopScale() {
		Vector3 pos = transform.position;
		pos.x = -2;
		transform.position = pos;
		flagStartScaleDown = false;
	}
}
