using System;
using UnityEngine;

/// <summary>
/// Grows the bar's x scale from 0 to just past 2 while it follows above the ball shadow object.
/// </summary>
[Serializable]
public class progressBar : MonoBehaviour
{
	public bool flagStartProgress;

	public float curScale;

	public float scaleFactor;

	public progressBar()
	{
		this.scaleFactor = 0.0072f;
	}

	public virtual void Update()
	{
		// Stops once the scale exceeds 2, about 278 frames at 0.0072 per frame.
		if (this.flagStartProgress && !(this.curScale > (float)2))
		{
			// y and z are forced to 1 and 0.3 each frame, and only x is driven by curScale.
			this.transform.localScale = new Vector3(this.curScale, (float)1, 0.3f);
			this.transform.localScale += new Vector3(this.scaleFactor, (float)0, (float)0);
			this.curScale = this.transform.localScale.x;
			float x = GameObject.Find("ballEmpt_forShadow").transform.position.x;
			Vector3 vector = this.transform.position;
			vector.x = x;
			this.transform.position = vector;
			// Sits 1 unit above the shadow object.
			float num = GameObject.Find("ballEmpt_forShadow").transform.position.y + (float)1;
			Vector3 vector2 = this.transform.position;
			vector2.y = num;
			this.transform.position = vector2;
		}
	}

	/// <summary>
	/// Shows the bar at its on-screen height and restarts growth from zero.
	/// </summary>
	public virtual void flagStartScale()
	{
		float num = 17.59798f;
		Vector3 vector = this.transform.position;
		vector.y = num;
		this.transform.position = vector;
		float x = GameObject.Find("ballEmpt_forShadow").transform.position.x;
		Vector3 vector2 = this.transform.position;
		vector2.x = x;
		this.transform.position = vector2;
		this.curScale = (float)0;
		this.flagStartProgress = true;
	}

	public virtual void flagStopScale()
	{
		// Moving the bar to y = -17 hides it.
		int num = -17;
		Vector3 vector = this.transform.position;
		vector.y = (float)num;
		this.transform.position = vector;
		this.flagStartProgress = false;
	}
}
