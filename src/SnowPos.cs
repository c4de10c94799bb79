/*
 * Records the local pose and the parent's name at Start. Reset finds the parent by that name,
 * reattaches to it, restores the pose and removes any Rigidbody.
 */
using UnityEngine;

public class SnowPos : MonoBehaviour 
{
	Vector3 pos;
	Quaternion rot;
	string parentname;
	void Start () {
		pos = transform.localPosition;

		rot = transform.localRotation;
		parentname = transform.parent.name;
	}
	public void Reset()
	{
		transform.parent = GameObject.Find(parentname).transform;
		transform.localPosition=pos;
		transform.localRotation=rot;
		if (GetComponent<Rigidbody> ()) {
			Destroy(GetComponent<Rigidbody>());
		}
	}

}
