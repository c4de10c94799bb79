using UnityEngine;

/// <summary>
/// The chase camera on MainCamera: it follows the current truck, distance behind and height above
/// it, turned angle degrees around it from straight behind.
/// </summary>
public class CarCamera : MonoBehaviour
{
	public float height, distance, angle;
	Transform target;

	/// <summary>
	/// Takes the truck stored in "MySnowTruck" as the target.
	/// </summary>
	public void StartMethod()
	{
		PlayArea play = GetComponent<PlayArea> ();
		target = play.UserCar [PlayerPrefs.GetInt ("MySnowTruck")].transform;
	}
	void LateUpdate ()
	{
		Quaternion around = target.rotation * Quaternion.AngleAxis (angle, Vector3.up);
		transform.position = target.position + around * Vector3.back * distance + Vector3.up * height;
		transform.LookAt (target);
	}
}
