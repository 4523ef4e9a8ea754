using System;
using UnityEngine;

/// <summary>
/// Keeps the shadow under the parent: same x and z, with y 0.1 above the parent's bottom.
/// </summary>
[Serializable]
public class myShadowMove : MonoBehaviour
{
	public Transform parent;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		float x = this.parent.position.x;
		Vector3 vector = this.transform.position;
		vector.x = x;
		this.transform.position = vector;
		// Example: parent y 5 with scale y 2 gives 5 - 1 + 0.1 = 4.1.
		float num = this.parent.position.y - this.parent.localScale.y / (float)2 + 0.1f;
		Vector3 vector2 = this.transform.position;
		vector2.y = num;
		this.transform.position = vector2;
		float z = this.parent.position.z;
		Vector3 vector3 = this.transform.position;
		vector3.z = z;
		this.transform.position = vector3;
	}
}
