/*
 * Shows "LEVEL n COMPLETE", with n read from the LEVEL preference.
 */
using System;
using UnityEngine;

[Serializable]
public class nextLevel : MonoBehaviour
{
	public virtual void Start()
	{
		this.guiText.text = "LEVEL " + PlayerPrefs.GetInt("LEVEL") + " COMPLETE";
	}
}
