/*
 * Bobs the object along y by scaleFactor per frame, reversing once it strays past range + 2 from
 * the y recorded in Start, after an optional delay of myYieldTime seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class moveUpDown : MonoBehaviour
{
	public float myYieldTime;

	public float range;

	/// <summary>
	/// Direction of travel: -1 moves down, 1 moves up; Update flips it at the band edges.
	/// </summary>
	public int minus = -1;

	public float scaleFactor = 0.1f;

	private float startPosY;

	private bool startAfterYield;

	public virtual IEnumerator Start()
	{
		if (!(this.myYieldTime <= 0))
		{
			this.startAfterYield = true;
			yield return new WaitForSeconds(this.myYieldTime);
			this.startAfterYield = false;
		}
		this.startPosY = this.transform.position.y;
		Vector3 vector = this.transform.position;
		// Dropping 0.01 starts the object just below the recorded origin.
		vector.y -= 0.01f;
		this.transform.position = vector;
	}

	public virtual void Update()
	{
		if (!this.startAfterYield)
		{
			if (!(this.transform.position.y >= this.startPosY - (this.range + 2)))
			{
				this.minus = 1;
			}
			if (!(this.transform.position.y <= this.startPosY + (this.range + 2)))
			{
				this.minus = -1;
			}
			this.move();
		}
	}

	public virtual void move()
	{
		Vector3 vector = this.transform.position;
		vector.y += this.scaleFactor * this.minus;
		this.transform.position = vector;
	}
}
