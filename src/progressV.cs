/*
 * Nudges a GUI texture up by scale on each move call, and sets its alpha to half with fadeOut or
 * to full with fadeIn.
 */
using System;
using UnityEngine;

[Serializable]
public class progressV : MonoBehaviour
{
	public float scale;

	public progressV()
	{
		this.scale = 0.005f;
	}

	public virtual void Start()
	{
	}

	public virtual void move()
	{
		Vector3 vector = this.transform.position;
		// At 0.005 per call, 200 calls raise it one unit.
		vector.y += this.scale;
		this.transform.position = vector;
	}

	public virtual void fadeOut()
	{
		Color color = this.guiTexture.color;
		color.a = 0.5f;
		this.guiTexture.color = color;
	}

	public virtual void fadeIn()
	{
		Color color = this.guiTexture.color;
		color.a = 1;
		this.guiTexture.color = color;
	}
}
