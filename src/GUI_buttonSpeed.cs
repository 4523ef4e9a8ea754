/*
 * Acts as an in-game speed button: the stored UPGRADE_Speed level gives up to 3 charges. Each
 * click uses one charge, pushes ball_Main forward along x by power, which is 200 by default, and
 * switches to the texture for the remaining count. The count lives only in x and is not saved, so
 * reloading the scene restores the stored level.
 */
using UnityEngine;

public class GUI_buttonSpeed : MonoBehaviour {
	
	public Texture2D buttonX0;
	public Texture2D buttonX1;
	public Texture2D buttonX1Hover;
	public Texture2D buttonX2;
	public Texture2D buttonX2Hover;
	public Texture2D buttonX3;
	public Texture2D buttonX3Hover;
	
	private GameObject ball;
	
	public float power = 200f;
	
	private int x;
	
	// Use this for initialization
	void Start () {
		ball = GameObject.Find("ball_Main");
		
		x = PlayerPrefs.GetInt("UPGRADE_Speed");
		
		// A level of 0 keeps the scene's own texture.
		if (x == 1) 		guiTexture.texture = buttonX1;
		else if (x == 2) 	guiTexture.texture = buttonX2;
		else if (x == 3) 	guiTexture.texture = buttonX3;

	}

	// Update is called once per frame
	void Update () {
	}
	
	void OnMouseDown () {
		// Once x reaches 0 further clicks are ignored.
		if (x > 0) {
			if (x == 3) {
				x = 2;
				guiTexture.texture = buttonX2Hover;
				
				// Each click applies one push for a single physics step through AddForce's default
				// mode.
				ball.rigidbody.AddForce(new Vector3(power, 0, 0));
			} else if (x == 2) {
				x = 1;
				guiTexture.texture = buttonX1Hover;
				
				ball.rigidbody.AddForce(new Vector3(power, 0, 0));
			} else if (x == 1) {
				x = 0;
				// buttonX0 has no hover pair, so the enter and exit handlers leave it untouched.
				guiTexture.texture = buttonX0;
				
				ball.rigidbody.AddForce(new Vector3(power, 0, 0));
			}  
		}
	}
	
	void OnMouseEnter() {
		
		if (x == 3) 		guiTexture.texture = buttonX3Hover;
		else if (x == 2)	guiTexture.texture = buttonX2Hover;
		else if (x == 1) 	guiTexture.texture = buttonX1Hover;
	}
	
	void OnMouseExit() {
		if (x == 3) 		guiTexture.texture = buttonX3;
		else if (x == 2) 	guiTexture.texture = buttonX2;
		else if (x == 1) 	guiTexture.texture = buttonX1;
	}
}
