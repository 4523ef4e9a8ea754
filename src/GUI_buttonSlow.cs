/*
 * Acts as an in-game slow button: the stored UPGRADE_Slow level becomes a number of charges from 0
 * to 3. Each click spends one charge, pushes ball_Main along x by power, which is negative by
 * default, and shows the texture for the charges left. Charges are kept only in x and never
 * written back, so every scene start begins again from the stored level.
 */
using UnityEngine;

public class GUI_buttonSlow : MonoBehaviour {
	
	public Texture2D buttonX0;
	public Texture2D buttonX1;
	public Texture2D buttonX1Hover;
	public Texture2D buttonX2;
	public Texture2D buttonX2Hover;
	public Texture2D buttonX3;
	public Texture2D buttonX3Hover;
	
	private GameObject ball;
	
	public float power = -200f;
	
	private int x;
	
	// Use this for initialization
	void Start () {
	
		ball = GameObject.Find("ball_Main");
		
		x = PlayerPrefs.GetInt("UPGRADE_Slow");
		
		// With 0 charges the texture set in the scene is kept.
		if (x == 1) 		guiTexture.texture = buttonX1;
		else if (x == 2) 	guiTexture.texture = buttonX2;
		else if (x == 3) 	guiTexture.texture = buttonX3;
		
	}

	// Update is called once per frame
	void Update () {
	}
	
	void OnMouseDown () {
		// With no charges left, clicks do nothing.
		if (x > 0) {
			if (x == 3) {
				x = 2;
				guiTexture.texture = buttonX2Hover;
				
				// AddForce in its default force mode acts for one physics step, so each click is a
				// single push.
				ball.rigidbody.AddForce(new Vector3(power, 0, 0));
			} else if (x == 2) {
				x = 1;
				guiTexture.texture = buttonX1Hover;
				
				ball.rigidbody.AddForce(new Vector3(power, 0, 0));
			} else if (x == 1) {
				x = 0;
				// The empty state has no hover variant, so enter and exit leave buttonX0 in place.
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
