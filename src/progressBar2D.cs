/*
 * Once flagStartScale is called, slides the object from its current position to (0.5, 1, 1) over 6
 * seconds; flagStopScale puts it back at x -0.5 and halts the slide.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class progressBar2D : MonoBehaviour
{
	public bool flagStartProgress;

	public float curScale;

	private float scaleFactor;

	public virtual void Start()
	{
		Vector3 vector = this.transform.position;
		vector.x = -0.5f;
		this.transform.position = vector;
	}

	public virtual void Update()
	{
	}

	public virtual void flagStartScale()
	{
		this.flagStartProgress = true;
		this.StartCoroutine(this.moveProgress(this.transform.position, new Vector3(0.5f, 1, 1), 6));
	}

	public virtual void flagStopScale()
	{
		Vector3 vector = this.transform.position;
		vector.x = -0.5f;
		this.transform.position = vector;
		this.flagStartProgress = false;
	}

	public virtual IEnumerator moveProgress(Vector3 startPos, Vector3 endPos, float time)
	{
		float i = 0f;
		float rate = 1f / time;
		// The flag is checked each frame, so flagStopScale ends the slide on the next frame; i
		// grows by deltaTime / 6 and reaches 1 after about 6 seconds.
		while (!(i >= 1f) && this.flagStartProgress)
		{
			i += Time.deltaTime * rate;
			this.transform.position = Vector3.Lerp(startPos, endPos, i);
			yield return null;
		}
	}
}
