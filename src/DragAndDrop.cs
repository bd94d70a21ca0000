/*
 * Moves this object to the cursor's world position each frame, from a mouse press on its collider
 * until the release.
 */
using UnityEngine;

public class DragAndDrop : MonoBehaviour 
{
	bool MouseDown;

	void OnMouseDown()
	{
		MouseDown = true;
	}
	
	void OnMouseUp()
	{
		MouseDown = false;
    }

	void Update()
	{
		Vector3 MousePosition = Input.mousePosition;
		MousePosition = Camera.main.ScreenToWorldPoint(MousePosition);
		// Z is set to 0 so the object stays on the 2D plane.
		MousePosition.z = 0;

		if(MouseDown==true)
		{
			transform.position = MousePosition;
		}
	}
}
