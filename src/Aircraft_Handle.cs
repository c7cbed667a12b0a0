/*
 * The handle of the on-screen joystick. Dragged, it follows the pointer but stays within radius
 * of where it rests; released, it goes back there. The static position is its offset from the
 * rest point divided by radius, so each axis runs from -1 to 1: HeliController turns and banks
 * with x and pitches with y. Start zeroes position, since a static value outlives its scene.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Aircraft_Handle : MonoBehaviour, IDragHandler, IPointerUpHandler {

	public static Vector2 position;

	public float radius = 50;

	Vector3 restPosition;

	void Start () {
		restPosition = transform.position;
		position = Vector2.zero;
	}

	public void OnDrag (PointerEventData eventData) {
		Vector2 offset = Vector2.ClampMagnitude (eventData.position - (Vector2)restPosition, radius);
		transform.position = restPosition + (Vector3)offset;
		position = offset / radius;
	}

	public void OnPointerUp (PointerEventData eventData) {
		transform.position = restPosition;
		position = Vector2.zero;
	}
}
