/*
 * Swaps this button's GUITexture between a normal and a hover texture as the pointer enters and
 * leaves, and forwards a click as an "onClick" message to its own game object. When both the buy-3
 * flag and buy3Bought are true, Start fades the button to alpha 0.1 and hover swapping is skipped.
 * The two redraw helpers ask the four points digit objects and the five star digit objects, found
 * by name, to repaint themselves.
 */
using UnityEngine;

public class GUI_Buy_Button : MonoBehaviour {
	
	public Texture2D buttonX1;
	public Texture2D buttonX1Hover;
	private bool buy3Bought = false;
	
	private int pts;
	private int stars;
	
	public bool thisIsBuy1Button;
	public bool thisIsBuy2Button;
	public bool thisIsBuy3Button;
	
	// Use this for initialization
	void Start () {
		if (thisIsBuy3Button == true && buy3Bought == true) {
		   guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, 0.1f);
		}
		
	}

	// Update is called once per frame
	void Update () {
	}
	
	void OnMouseDown () {
		// Unity's SendMessage reaches every script on this same game object that has an onClick
		// method, and by default it logs an error if none does.
		SendMessage("onClick");
	}
	
	void OnMouseEnter() {
	if (thisIsBuy3Button == true && buy3Bought == true) return;
	
		guiTexture.texture = buttonX1Hover;
	}
	
	void OnMouseExit() {
	if (thisIsBuy3Button == true && buy3Bought == true) return;
		
		guiTexture.texture = buttonX1;
	}
	
	/// <summary>
	/// Each digit object is looked up by name on every call; if one is missing, Find returns null
	/// and the SendMessage call on it throws.
	/// </summary>
	void reDrawPTS() {
		GameObject.Find("GUI_digit0_pts").SendMessage("reDrawPTS");
		GameObject.Find("GUI_digit1_pts").SendMessage("reDrawPTS");
		GameObject.Find("GUI_digit2_pts").SendMessage("reDrawPTS");
		GameObject.Find("GUI_digit3_pts").SendMessage("reDrawPTS");
	}
	
	void reDrawSTARS() {
		GameObject.Find("GUI_digit0").SendMessage("reDrawSTARS");
		GameObject.Find("GUI_digit1").SendMessage("reDrawSTARS");
		GameObject.Find("GUI_digit2").SendMessage("reDrawSTARS");
		GameObject.Find("GUI_digit3").SendMessage("reDrawSTARS");
		GameObject.Find("GUI_digit4").SendMessage("reDrawSTARS");
	}
}
