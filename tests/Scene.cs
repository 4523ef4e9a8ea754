using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene, an empty save and no billing calls.</summary>
public abstract class Scene
{
	protected Scene()
	{
		Host.Clear();
		PlayerPrefs.DeleteAll();
		IABAndroid.asked.Clear();
	}

	protected static Texture2D Tex(string name) => new Texture2D { name = name };

	/// <summary>A new object in the scene at (x, y, 0), with a GUITexture when gui is set, and a T.</summary>
	protected static T Put<T>(string name, float x = 0, float y = 0, bool gui = false) where T : Component, new()
	{
		var made = new GameObject(name);
		made.transform.position = new Vector3(x, y, 0);
		if (gui) made.AddComponent<GUITexture>();
		return made.AddComponent<T>();
	}
}

/// <summary>Stands in for the game's digit and ball scripts, which are not in this code: notes what they are sent.</summary>
public class Heard : MonoBehaviour
{
	public readonly List<string> got = new List<string>();

	void reDrawPTS() => got.Add("reDrawPTS");
	void reDrawSTARS() => got.Add("reDrawSTARS");
	void setFlagMouseDown(bool on) => got.Add("setFlagMouseDown " + on);
	void setFlagTapBegan(bool on) => got.Add("setFlagTapBegan " + on);
}
