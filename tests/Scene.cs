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
}
