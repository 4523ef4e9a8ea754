/*
 * Each frame copies the parent's x and z to this object and places it just below the parent.
 */
using System;
using UnityEngine;

[Serializable]
public class myShadowMove : MonoBehaviour
{
	public Transform parent;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Vector3 vector = this.transform.position;
		vector.x = this.parent.position.x;
		this.transform.position = vector;
		Vector3 vector2 = this.transform.position;
		// Half the parent's y scale below its centre, plus 0.1: a parent at y 5 with y scale 2
		// puts this at 4.1.
		vector2.y = this.parent.position.y - this.parent.localScale.y / 2 + 0.1f;
		this.transform.position = vector2;
		Vector3 vector3 = this.transform.position;
		vector3.z = this.parent.position.z;
		this.transform.position = vector3;
	}
}
