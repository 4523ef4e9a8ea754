using System;
using UnityEngine;

[Serializable]
public class START : MonoBehaviour
{

	/// <summary>
	/// Overwrites any existing save; the level loops must run before lvl1Status is set so level 1 ends
	/// available while 2 to 22 stay locked.
	/// </summary>
	public virtual void INITIATENEWGAME ()
	{
		for (int i = 1; i <= 22; i++)
		{
			// Key is built as "lvl" + i + "Status", e.g. "lvl7Status" for i = 7.
			PlayerPrefs.SetString("lvl" + i + "Status", "unavailable");
		}
		for (int i = 1; i <= 22; i++)
		{
			PlayerPrefs.SetInt("lvl" + i + "FirstLoad", 1);
		}
		PlayerPrefs.SetString("lvl1Status", "available");
		PlayerPrefs.SetInt("POINTS", 0);
		PlayerPrefs.SetInt("STARS", 51);
		PlayerPrefs.SetInt("ATTEMPTS", 1);
		PlayerPrefs.SetInt("PLAYED", 1);
		
		PlayerPrefs.SetInt("UPGRADE_Jump", 0);
		PlayerPrefs.SetInt("UPGRADE_Speed", 0);
		PlayerPrefs.SetInt("UPGRADE_Slow", 0);
		
		PlayerPrefs.SetInt("TotallySaved", 0);
		PlayerPrefs.SetInt("SOUND_ON", 1);
	}

	public virtual void Main ()
	{
	}
}
