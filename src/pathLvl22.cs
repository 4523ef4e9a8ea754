/*
 * Swaps textures on single material slots of this renderer. drawStart(n) loads tile19 into slot 3,
 * 6 or 4 for n of 1, 2 or 3, with n 3 also putting tile20 in slot 8; other values do nothing and
 * stages never undo earlier ones. respawn resets all four slots to tile11.
 */
using System;
using UnityEngine;

[Serializable]
public class pathLvl22 : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void drawStart(int myCount)
	{
		if (myCount == 1)
		{
			this.renderer.materials[3].mainTexture = (Texture)Resources.Load("tile19");
		}
		else if (myCount == 2)
		{
			this.renderer.materials[6].mainTexture = (Texture)Resources.Load("tile19");
		}
		else if (myCount == 3)
		{
			this.renderer.materials[4].mainTexture = (Texture)Resources.Load("tile19");
			this.renderer.materials[8].mainTexture = (Texture)Resources.Load("tile20");
		}
	}

	public virtual void respawn()
	{
		this.renderer.materials[3].mainTexture = (Texture)Resources.Load("tile11");
		this.renderer.materials[6].mainTexture = (Texture)Resources.Load("tile11");
		this.renderer.materials[4].mainTexture = (Texture)Resources.Load("tile11");
		this.renderer.materials[8].mainTexture = (Texture)Resources.Load("tile11");
	}
}
