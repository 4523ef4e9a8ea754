/*
 * Keeps a particle system at the object named ball_Main, matching its x and z and a quarter of the
 * ball's y scale below its centre. Emission is stopped in Start, and each setEnableEmission call
 * emits a burst of 15 particles.
 */
using System;
using UnityEngine;

[Serializable]
public class particlesBallJump : MonoBehaviour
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
		vector.x = this.ball.transform.position.x;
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
