using System;
using UnityEngine;

/// <summary>
/// Fades the renderer material's alpha a fixed step each frame once fade() is called, and can tint
/// the renderer or GUI text at start.
/// </summary>
[Serializable]
public class materialColor : MonoBehaviour
{
	public float red;

	public float green;

	public float blue;

	public float alpha = (float)1;

	public bool changeColor;

	public bool changeAlphaOnly;

	private float scaleFactor;

	private bool flagFadeOut;

	private bool flagFadeIn;

	public materialColor()
	{
		this.red = (float)1;
		this.green = (float)1;
		this.blue = (float)1;
		this.alpha = (float)1;
		// Each frame the alpha moves by twice this, 0.018, so a full fade from 1 to 0 takes about
		// 56 frames.
		this.scaleFactor = 0.009f;
	}

	public virtual void Start()
	{
		// Renderer tint takes priority; the GUI text is tinted only when there is no renderer.
		if (this.changeColor && (bool)this.renderer)
		{
			this.renderer.material.color = new Color(this.red, this.green, this.blue, this.alpha);
			float num = this.alpha;
			Color color = this.renderer.material.color;
			color.a = num;
			this.renderer.material.color = color;
		}
		else if (this.changeColor && (bool)this.guiText)
		{
			this.guiText.material.color = new Color(this.red, this.green, this.blue, this.alpha);
		}
		else if (this.changeAlphaOnly)
		{
			// This branch assumes a renderer is present.
			float num2 = this.alpha;
			Color color2 = this.renderer.material.color;
			color2.a = num2;
			this.renderer.material.color = color2;
		}
	}

	public virtual void Update()
	{
		// The alpha can step slightly past 0 because the check happens before the subtraction.
		if (this.flagFadeOut && !(this.renderer.material.color.a <= (float)0))
		{
			float num = this.renderer.material.color.a - this.scaleFactor * (float)2;
			Color color = this.renderer.material.color;
			color.a = num;
			this.renderer.material.color = color;
		}
		if (this.flagFadeIn && !(this.renderer.material.color.a >= (float)1))
		{
			float num2 = this.renderer.material.color.a + this.scaleFactor * (float)2;
			Color color2 = this.renderer.material.color;
			color2.a = num2;
			this.renderer.material.color = color2;
		}
	}

	/// <summary>
	/// 1 starts a fade out and -1 a fade in; any other value leaves the current fade running.
	/// </summary>
	public virtual void fade(int flag)
	{
		if (flag == 1)
		{
			this.flagFadeOut = true;
			this.flagFadeIn = false;
		}
		else if (flag == -1)
		{
			this.flagFadeIn = true;
			this.flagFadeOut = false;
		}
	}
}
