/*
 * Saves local position and rotation at Start. Reset restores both and leaves the parent and
 * physics as they are.
 */
using UnityEngine;

public class pospop : MonoBehaviour 
{
	Vector3 pos;
	Quaternion rot;
	void Start () {
		pos = transform.localPosition;
		
		rot = transform.localRotation;

	}
	public void Reset()
	{
		transform.localPosition=pos;
		transform.localRotation=rot;
	}
	
}
