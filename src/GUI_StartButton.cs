/*
 * Holds the inspector settings for a menu button: normal, hover and off textures, flags saying
 * which menu action the button stands for, and references to a background and a loading
 * GUITexture. Unity calls the mouse callbacks below when the pointer clicks, enters or leaves the
 * element.
 */
using UnityEngine;

public class GUI_StartButton : MonoBehaviour {
	
	
	public Texture2D button;
	public Texture2D buttonHover;
	public Texture2D buttonOFF;
	public Texture2D buttonOFFHover;
	public bool thisIsSoundButton;
	
	public bool thisIsStartNewButton;
	public bool thisIsContinueButton;
	public bool thisIsUpgradesButton;
	public bool thisIsContinueLoadNextButton;
	public bool thisIsContinueToUpgradesButton;
	public bool thisIsBuyButton;
	
	private bool soundIsOn = true;
	private bool notPlayed = false;
	
	public GUITexture GUIBG;
	public GUITexture Loading;
	
	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	}
	
	void OnMouseDown () {
	}
	
	void OnMouseEnter() {
	}
	
	void OnMouseExit() {
	}
}
