using UnityEngine;

/// <summary>
/// Creates the speed and slow buttons only if at least one level of each is owned.
/// </summary>
public class GUI_DrawSpeed : MonoBehaviour {
	
	public GUIElement GUI_buttonSpeed;
	public GUIElement GUI_buttonSlow;
	
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt("UPGRADE_Speed") > 0) Instantiate(this.GUI_buttonSpeed);
		if (PlayerPrefs.GetInt("UPGRADE_Slow") > 0) Instantiate(this.GUI_buttonSlow);
	}

	// Update is called once per frame
	void Update () {
	}
}
