/*
 * Each frame, moves this object onto the position of myTransform, copying its x and z and placing
 * it 1.45 units lower in y.
 */
using System;
using UnityEngine;

[Serializable]
public class ballShadow : MonoBehaviour
{

	public virtual void Update ()
	{
		float x = myTransform.position.x;
		
		Vector3 vec1 = transform.position;
		transform.position = new Vector3(x, vec1.y, vec1.z);
		
		float y = myTransform.position.y;
		
		Vector3 vec2 = transform.position;
		transform.position = new Vector3(vec2.x, y - 1.45f, vec2.z);
		
		float z = myTransform.position.z;
		
		Vector3 vec3 = transform.position;
		transform.position = new Vector3(vec3.x, vec3.y, z);
	}

	public virtual void Main ()
	{
	}

	/// <summary>
	/// Must be assigned before Update runs, because every frame reads its position three times.
	/// </summary>
	public Transform myTransform;
}
