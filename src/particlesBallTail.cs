/*
 * Holds a stopped particle system behind the object named ball_Main, half the ball's x scale
 * toward -x and a quarter of its y scale below its centre; setEnableEmission emits a burst of 15.
 */
using System;
using UnityEngine;

[Serializable]
public class particlesBallTail : MonoBehaviour
{
	private ParticleSystem pe;

	private GameObject ball;

	public virtual void Start()
	{
		this.ball = GameObject.Find("ball_Main");
		this.pe = (ParticleSystem)this.gameObject.GetComponent(typeof(ParticleSystem));
		this.pe.Stop();
	}

	public virtual void Update()
	{
		Vector3 vector = this.transform.position;
		// A ball at x 3 with x scale 2 puts the emitter at x 2.
		vector.x = this.ball.transform.position.x - this.ball.transform.localScale.x / 2;
		this.transform.position = vector;
		Vector3 vector2 = this.transform.position;
		vector2.y = this.ball.transform.position.y - this.ball.transform.localScale.y / 4;
		this.transform.position = vector2;
		Vector3 vector3 = this.transform.position;
		vector3.z = this.ball.transform.position.z;
		this.transform.position = vector3;
	}

	public virtual void setEnableEmission(bool yesNo)
	{
		this.pe.Emit(15);
	}
}
