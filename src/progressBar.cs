/*
 * Grows a bar along x from zero while it hovers over the object named ballEmpt_forShadow.
 * flagStartScale moves it into view, resets its width and starts growth; Update widens it by
 * scaleFactor each frame and follows one unit above that object until the width passes 2.
 * flagStopScale moves it to y -17 and halts growth.
 */
using System;
using UnityEngine;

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
		if (this.flagStartProgress && !(this.curScale > 2))
		{
			// At 0.0072 per frame the width passes 2 after 278 frames, reaching about 2.0016, and
			// growth stops there.
			this.transform.localScale = new Vector3(this.curScale, 1, 0.3f);
			this.transform.localScale += new Vector3(this.scaleFactor, 0, 0);
			this.curScale = this.transform.localScale.x;
			Vector3 vector = this.transform.position;
			vector.x = GameObject.Find("ballEmpt_forShadow").transform.position.x;
			this.transform.position = vector;
			Vector3 vector2 = this.transform.position;
			vector2.y = GameObject.Find("ballEmpt_forShadow").transform.position.y + 1;
			this.transform.position = vector2;
		}
	}

	public virtual void flagStartScale()
	{
		Vector3 vector = this.transform.position;
		vector.y = 17.59798f;
		this.transform.position = vector;
		Vector3 vector2 = this.transform.position;
		vector2.x = GameObject.Find("ballEmpt_forShadow").transform.position.x;
		this.transform.position = vector2;
		this.curScale = 0;
		this.flagStartProgress = true;
	}

	public virtual void flagStopScale()
	{
		Vector3 vector = this.transform.position;
		vector.y = -17;
		this.transform.position = vector;
		this.flagStartProgress = false;
	}
}
