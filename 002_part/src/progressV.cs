using System;
using UnityEngine;

/// <summary>
/// Moves a GUI texture upward on request and switches its alpha between half and full.
/// </summary>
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
		// Each call raises the texture by scale, 0.005 by default.
		float y = this.transform.position.y + this.scale;
		Vector3 vector = this.transform.position;
		vector.y = y;
		this.transform.position = vector;
	}

	/// <summary>
	/// Half alpha is used as the faded state.
	/// </summary>
	public virtual void fadeOut()
	{
		float a = 0.5f;
		Color color = this.guiTexture.color;
		color.a = a;
		this.guiTexture.color = color;
	}

	public virtual void fadeIn()
	{
		int a = 1;
		Color color = this.guiTexture.color;
		color.a = (float)a;
		this.guiTexture.color = color;
	}
}
