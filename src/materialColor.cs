/*
 * Sets a renderer's or GUI text's material colour once at start from the inspector values, then
 * fades the renderer's alpha a step per frame once fade is called. Start takes one branch: full
 * colour on the renderer, else full colour on the GUI text, else only the renderer's alpha. Update
 * then moves alpha while a fade flag is set.
 */
using System;
using UnityEngine;

[Serializable]
public class materialColor : MonoBehaviour
{
	public float red;

	public float green;

	public float blue;

	public float alpha = 1;

	public bool changeColor;

	public bool changeAlphaOnly;

	private float scaleFactor;

	private bool flagFadeOut;

	private bool flagFadeIn;

	public materialColor()
	{
		this.red = 1;
		this.green = 1;
		this.blue = 1;
		this.alpha = 1;
		// Each fade step moves alpha by twice this, 0.018, so fading from 1 to 0 takes 56 frames
		// and ends slightly below 0, at about -0.008.
		this.scaleFactor = 0.009f;
	}

	public virtual void Start()
	{
		if (this.changeColor && this.renderer)
		{
			this.renderer.material.color = new Color(this.red, this.green, this.blue, this.alpha);
			Color color = this.renderer.material.color;
			color.a = this.alpha;
			this.renderer.material.color = color;
		}
		else if (this.changeColor && this.guiText)
		{
			this.guiText.material.color = new Color(this.red, this.green, this.blue, this.alpha);
		}
		else if (this.changeAlphaOnly)
		{
			Color color2 = this.renderer.material.color;
			color2.a = this.alpha;
			this.renderer.material.color = color2;
		}
	}

	public virtual void Update()
	{
		if (this.flagFadeOut && !(this.renderer.material.color.a <= 0))
		{
			Color color = this.renderer.material.color;
			color.a -= this.scaleFactor * 2;
			this.renderer.material.color = color;
		}
		if (this.flagFadeIn && !(this.renderer.material.color.a >= 1))
		{
			Color color2 = this.renderer.material.color;
			color2.a += this.scaleFactor * 2;
			this.renderer.material.color = color2;
		}
	}

	public virtual void fade(int flag)
	{
		// 1 starts a fade out and -1 a fade in; any other value leaves both flags as they were.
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
