/*
 * Builds the key "lvl" plus the stored LEVEL plus "Status", so level 4 reads "lvl4Status", and
 * shows the gold, silver or bronze title texture to match. Any other stored value leaves the
 * texture unchanged.
 */
using UnityEngine;

public class GUI_finishTitle : MonoBehaviour {
	
	public Texture2D titleGold;
	public Texture2D titleSilver;
	public Texture2D titleBronze;
	
	// Use this for initialization
	void Start () {
			
			if (PlayerPrefs.GetString("lvl" + PlayerPrefs.GetInt("LEVEL") + "Status") == "bronze") 	guiTexture.texture = titleBronze; else
			if (PlayerPrefs.GetString("lvl" + PlayerPrefs.GetInt("LEVEL") + "Status") == "silver") 	guiTexture.texture = titleSilver; else
			if (PlayerPrefs.GetString("lvl" + PlayerPrefs.GetInt("LEVEL") + "Status") == "gold") 	guiTexture.texture = titleGold;
			
	}

	// Update is called once per frame
	void Update () {
	
	}	
}
