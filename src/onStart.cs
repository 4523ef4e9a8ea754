/*
 * On the very first run seeds saved progress in PlayerPrefs, then spawns jailStart copies on a
 * timer. The NOTVERYFIRSTLOAD key records that seeding happened, so later loads keep existing
 * progress.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class onStart : MonoBehaviour
{
	public GameObject jailStart;

	public GameObject wallBG;

	public GameObject cinema;

	public GameObject particlesShine;

	public GameObject particlesFish;

	public virtual void Start()
	{
		if (PlayerPrefs.GetInt("NOTVERYFIRSTLOAD") != 1)
		{
			PlayerPrefs.SetInt("NOTVERYFIRSTLOAD", 1);
			PlayerPrefs.SetInt("PLAYED", 0);
			// All 22 levels start locked and flagged for first load; level 1 is unlocked below.
			for (int i = 1; i <= 22; i++)
			{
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
			PlayerPrefs.SetInt("UPGRADE_Jump", 0);
			PlayerPrefs.SetInt("UPGRADE_Speed", 0);
			PlayerPrefs.SetInt("UPGRADE_Slow", 0);
			PlayerPrefs.SetInt("TotallySaved", 0);
			PlayerPrefs.SetInt("SOUND_ON", 1);
		}
		// The spawning runs on every load, whether or not seeding happened.
		this.StartCoroutine(this.instantiate());
	}

	public virtual IEnumerator instantiate()
	{
		// Spawns one jailStart every 6 seconds, 20 in all.
		int count = 20;
		while (count > 0)
		{
			UnityEngine.Object.Instantiate(this.jailStart);
			count--;
			yield return new WaitForSeconds(6);
		}
	}
}
