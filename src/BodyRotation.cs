using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The truck body sliders: each slider turns its part (bucket, boom, bed) from its starting local
/// rotation by the slider's value in degrees about the part's hinge axis.
/// </summary>
public class BodyRotation : MonoBehaviour
{
	public Slider[] RotationSlider;
	public Transform[] RotationPart;
	public Vector3[] RotationAxis;
	Quaternion[] startRotation;

	void Start ()
	{
		startRotation = new Quaternion[RotationPart.Length];
		for (int i = 0; i < RotationPart.Length; i++) {
			startRotation [i] = RotationPart [i].localRotation;
		}
	}
	void Update ()
	{
		for (int i = 0; i < RotationSlider.Length; i++) {
			RotationPart [i].localRotation = startRotation [i] * Quaternion.AngleAxis (RotationSlider [i].value, RotationAxis [i]);
		}
	}
	/// <summary>
	/// Every slider back to its minimum and every part back to its starting rotation.
	/// </summary>
	public void resetTruckBody()
	{
		for (int i = 0; i < RotationSlider.Length; i++) {
			RotationSlider [i].value = RotationSlider [i].minValue;
			RotationPart [i].localRotation = startRotation [i];
		}
	}
}
