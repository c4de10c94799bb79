using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;

/// <summary>
/// The on-screen steering wheel (PlayArea's SteeringB): held, it turns with the pointer around its
/// centre; let go, it springs back. Its turn steers the current truck in controller mode 0.
/// </summary>
public class SteeringWheel : MonoBehaviour
{
	public float maximumSteeringAngle = 200f;
	public float wheelReleasedSpeed = 350f;
	CarDriver car;
	RectTransform wheel;
	float wheelAngle;
	float wheelPrevAngle;
	bool wheelBeingHeld;
	bool wired;

	/// <summary>
	/// Takes the truck stored in "MySnowTruck". The wheel's events are wired once, so a drag
	/// counts once however many levels were started.
	/// </summary>
	public void StartMethod()
	{
		PlayArea play = GetComponent<PlayArea> ();
		car = play.UserCar [PlayerPrefs.GetInt ("MySnowTruck")].GetComponent<CarDriver> ();
		wheel = play.SteeringB.rectTransform;
		if (!wired) {
			EventTrigger trigger = play.SteeringB.gameObject.GetComponent<EventTrigger> ();
			if (trigger == null)
				trigger = play.SteeringB.gameObject.AddComponent<EventTrigger> ();
			AddEntry (trigger, EventTriggerType.PointerDown, PressEvent);
			AddEntry (trigger, EventTriggerType.Drag, DragEvent);
			AddEntry (trigger, EventTriggerType.PointerUp, ReleaseEvent);
			wired = true;
		}
	}
	void AddEntry(EventTrigger trigger, EventTriggerType type, UnityAction<BaseEventData> callback)
	{
		EventTrigger.Entry entry = new EventTrigger.Entry ();
		entry.eventID = type;
		entry.callback.AddListener (callback);
		trigger.triggers.Add (entry);
	}
	float PointerAngle(BaseEventData eventData)
	{
		Vector2 d = ((PointerEventData)eventData).position - (Vector2)wheel.position;
		return Mathf.Atan2 (d.y, d.x) * Mathf.Rad2Deg;
	}
	public void PressEvent(BaseEventData eventData)
	{
		wheelBeingHeld = true;
		wheelPrevAngle = PointerAngle (eventData);
	}
	/// <summary>
	/// Turning clockwise on the screen, where the pointer's angle falls, steers right.
	/// </summary>
	public void DragEvent(BaseEventData eventData)
	{
		float angle = PointerAngle (eventData);
		wheelAngle = Mathf.Clamp (wheelAngle - Mathf.DeltaAngle (wheelPrevAngle, angle), -maximumSteeringAngle, maximumSteeringAngle);
		wheelPrevAngle = angle;
	}
	public void ReleaseEvent(BaseEventData eventData)
	{
		wheelBeingHeld = false;
	}
	void Update ()
	{
		if (!wheelBeingHeld) {
			wheelAngle = Mathf.MoveTowards (wheelAngle, 0f, wheelReleasedSpeed * Time.deltaTime);
		}
		wheel.localRotation = Quaternion.Euler (0f, 0f, -wheelAngle);
		// 30 degrees is CarDriver's low-speed steering limit. At the centre CarDriver clears the
		// steer itself, so tilt steering keeps its own value.
		if (wheelAngle != 0f) {
			car.currentsteer = wheelAngle / maximumSteeringAngle * 30f;
		}
		car.leftCheck = wheelAngle < 0f;
		car.rightCheck = wheelAngle > 0f;
	}
}
