/*
 * Each frame copies the parent's x and z to this object, leaving its own y as it was.
 */
using System;
using UnityEngine;

[Serializable]
public class myShadowMoveLvl4 : MonoBehaviour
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
		vector2.z = this.parent.position.z;
		this.transform.position = vector2;
	}
}
