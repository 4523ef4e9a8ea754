/*
 * Drives an upgrade shop button for jump, speed or slow, whose level 0 to 3 is stored in
 * PlayerPrefs. Start reads the level and shows its texture; a click spends POINTS to raise the
 * level by one, writes the new level and balance back, and has the digit displays repaint. An
 * exchange button instead trades 100 STARS for 50 POINTS. At level 3 the button is faded to alpha
 * 0.1 and ignores clicks and hover. A click that matches no affordable branch loads the "BUY"
 * scene.
 */
using UnityEngine;

public class GUI_Upgr_Button : MonoBehaviour {
	
	public Texture2D buttonX1;
	public Texture2D buttonX1Hover;
	
	public Texture2D buttonX2;
	public Texture2D buttonX2Hover;
	
	public Texture2D buttonX3;
	public Texture2D buttonX3Hover;
	
	public Texture2D buttonXMax;
	public Texture2D blankTexture;
	
	/// <summary>
	/// Current upgrade level; it stays 0 on exchange or buy buttons because Start reads no key for
	/// them.
	/// </summary>
	private int x;
	private int pts;
	private int stars;
	public bool thisIsJumpButton;
	public bool thisIsSpeedButton;
	public bool thisIsSlowButton;
	public bool thisIsExchangeButton;
	public bool thisIsBuyButton;
	
	
	// Use this for initialization
	void Start () {
		
		// These checks are independent, so if several role flags are set the last matching key
		// wins.
		if (thisIsJumpButton == true) x = PlayerPrefs.GetInt("UPGRADE_Jump");
		
		if (thisIsSpeedButton == true) x = PlayerPrefs.GetInt("UPGRADE_Speed");
		
		if (thisIsSlowButton == true) x = PlayerPrefs.GetInt("UPGRADE_Slow");
		
		// A stored value outside 0 to 3 leaves whatever texture the scene assigned.
		if (x == 0) 		guiTexture.texture = buttonX1;
		else if (x == 1) 	guiTexture.texture = buttonX2;
		else if (x == 2) 	guiTexture.texture = buttonX3;
		else if (x == 3) {
			
			guiTexture.texture = buttonXMax;
			
			guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, 0.1f);
		}
	}

	// Update is called once per frame
	void Update () {
	}
	
	void OnMouseDown () {
		
		// At level 3 the whole click is a no-op, including the scene load at the end of the chain.
		if (x != 3) {
		
			// pts and stars are read once here to pick a branch; each subtraction below reads
			// POINTS again from PlayerPrefs.
			pts = PlayerPrefs.GetInt("POINTS");
			stars = PlayerPrefs.GetInt("STARS");
			
			// Jump costs 25 per level. Example: 30 points at level 0 gives level 1 and 5 points
			// left. With fewer than 25 points the chain falls through, and a jump button with no
			// exchange flag ends in LoadLevel("BUY").
			if (thisIsJumpButton == true && pts >= 25) {
				if (x == 0) {
					x = 1;
					// The hover texture of the new level is shown because the pointer is still
					// over the button.
					guiTexture.texture = buttonX2Hover;
					PlayerPrefs.SetInt("UPGRADE_Jump", 1);
					PlayerPrefs.SetInt("POINTS", PlayerPrefs.GetInt("POINTS") -25);
					
					reDrawPTS();
					
				} else
				if (x == 1) {
					x = 2;
					guiTexture.texture = buttonX3Hover;
					PlayerPrefs.SetInt("UPGRADE_Jump", 2);
					PlayerPrefs.SetInt("POINTS", PlayerPrefs.GetInt("POINTS") -25);
							
							reDrawPTS();
				} else
				if (x == 2) {
					x = 3;
					guiTexture.texture = buttonXMax;
					
					// Reaching the top level fades the button the same way Start does for a stored
					// level 3.
					guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, 0.1f);
					PlayerPrefs.SetInt("UPGRADE_Jump", 3);
					PlayerPrefs.SetInt("POINTS", PlayerPrefs.GetInt("POINTS") -25);
				
							reDrawPTS();
				}
			} else if (thisIsSpeedButton == true && pts >= 60) {
				if (x == 0) {
					x = 1;
					guiTexture.texture = buttonX2Hover;
					PlayerPrefs.SetInt("UPGRADE_Speed", 1);
					PlayerPrefs.SetInt("POINTS", PlayerPrefs.GetInt("POINTS") -60);
					
					reDrawPTS();
				} else
				if (x == 1) {
					x = 2;
					guiTexture.texture = buttonX3Hover;
					PlayerPrefs.SetInt("UPGRADE_Speed", 2);
					PlayerPrefs.SetInt("POINTS", PlayerPrefs.GetInt("POINTS") -60);
				
							reDrawPTS();
				} else
				if (x == 2) {
					x = 3;
					guiTexture.texture = buttonXMax;
					
					guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, 0.1f);
					PlayerPrefs.SetInt("UPGRADE_Speed", 3);
					PlayerPrefs.SetInt("POINTS", PlayerPrefs.GetInt("POINTS") -60);
				
							reDrawPTS();
				}
			} else if (thisIsSlowButton == true && pts >= 60) {
				if (x == 0) {
					x = 1;
					guiTexture.texture = buttonX2Hover;
					PlayerPrefs.SetInt("UPGRADE_Slow", 1);
					PlayerPrefs.SetInt("POINTS", PlayerPrefs.GetInt("POINTS") -60);
					
					reDrawPTS();
				} else
				if (x == 1) {
					x = 2;
					guiTexture.texture = buttonX3Hover;
					PlayerPrefs.SetInt("UPGRADE_Slow", 2);
					PlayerPrefs.SetInt("POINTS", PlayerPrefs.GetInt("POINTS") -60);
				
							reDrawPTS();
				} else
				if (x == 2) {
					x = 3;
					guiTexture.texture = buttonXMax;
					
					guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, 0.1f);
					PlayerPrefs.SetInt("UPGRADE_Slow", 3);
					PlayerPrefs.SetInt("POINTS", PlayerPrefs.GetInt("POINTS") -60);
				
							reDrawPTS();
				}
			} else if (thisIsExchangeButton == true && stars >= 100) {
						
						PlayerPrefs.SetInt("STARS", PlayerPrefs.GetInt("STARS") -100);
						PlayerPrefs.SetInt("POINTS", PlayerPrefs.GetInt("POINTS") +50);
						
							reDrawPTS();
							reDrawSTARS();
							
			} else		Application.LoadLevel("BUY");
		}
		
	}
	
	/// <summary>
	/// At level 3 there is no hover texture, so the faded max texture stays.
	/// </summary>
	void OnMouseEnter() {

		if (x == 0) 		guiTexture.texture = buttonX1Hover;
		else if (x == 1) 	guiTexture.texture = buttonX2Hover;
		else if (x == 2) 	guiTexture.texture = buttonX3Hover;
	}
	
	void OnMouseExit() {
		
		if (x == 0) 		guiTexture.texture = buttonX1;
		else if (x == 1) 	guiTexture.texture = buttonX2;
		else if (x == 2) 	guiTexture.texture = buttonX3;
	}
	
	/// <summary>
	/// Each digit is set to blankTexture before it is asked to redraw, so a digit whose handler
	/// assigns no texture stays blank.
	/// </summary>
	void reDrawPTS() {
		
		GameObject.Find("GUI_digit0_pts").guiTexture.texture = blankTexture;
		GameObject.Find("GUI_digit1_pts").guiTexture.texture = blankTexture;
		GameObject.Find("GUI_digit2_pts").guiTexture.texture = blankTexture;
		GameObject.Find("GUI_digit3_pts").guiTexture.texture = blankTexture;
	
		GameObject.Find("GUI_digit0_pts").SendMessage("reDrawPTS");
		GameObject.Find("GUI_digit1_pts").SendMessage("reDrawPTS");
		GameObject.Find("GUI_digit2_pts").SendMessage("reDrawPTS");
		GameObject.Find("GUI_digit3_pts").SendMessage("reDrawPTS");
		
	}
	
		/// <summary>
		/// Same blank-then-redraw order as the points version, over the five star digits.
		/// </summary>
		void reDrawSTARS() {
			GameObject.Find("GUI_digit0").guiTexture.texture = blankTexture;
			GameObject.Find("GUI_digit1").guiTexture.texture = blankTexture;
			GameObject.Find("GUI_digit2").guiTexture.texture = blankTexture;
			GameObject.Find("GUI_digit3").guiTexture.texture = blankTexture;
			GameObject.Find("GUI_digit4").guiTexture.texture = blankTexture;
			
		GameObject.Find("GUI_digit0").SendMessage("reDrawSTARS");
		GameObject.Find("GUI_digit1").SendMessage("reDrawSTARS");
		GameObject.Find("GUI_digit2").SendMessage("reDrawSTARS");
		GameObject.Find("GUI_digit3").SendMessage("reDrawSTARS");
		GameObject.Find("GUI_digit4").SendMessage("reDrawSTARS");
	}
}
