/*
 * Slides the level panel between four anchor points and shares page state with ValueForLevelMenu.
 * ClickRight and ClickLeft choose the target from the current count, set the direction flag and
 * start the move. Update moves the panel until it sits on the target. Only on arrival does count
 * change and the opposite button become interactable again.
 */
using UnityEngine;
using UnityEngine.UI;

public class TransferGo : MonoBehaviour
{
	public ValueForLevelMenu 	ValueForLevelMenu;
	public RectTransform		LevelPanel;
	public RectTransform		Point_1;
	public RectTransform		Point_2;
	public RectTransform		Point_3;
	public RectTransform		Point_0;
	RectTransform				Point;

	bool	move;
	float	speed = 5000f;
	void Update()
	{
		if(move)
		{
			// MoveTowards lands exactly on the target instead of overshooting; at 5000 units per
			// second and 60 fps it moves about 83 units per frame.
			LevelPanel.position = Vector2.MoveTowards (LevelPanel.position, Point.position, speed * Time.deltaTime);
			if(LevelPanel.position == Point.position) 
			{
				move = false;
				if (ValueForLevelMenu.moveRight) 
				{
					// These guards keep count within 0 to 3: moving right increments only up to 3,
					// moving left decrements only down from 1.
					if(ValueForLevelMenu.count <= 2)
						ValueForLevelMenu.count++;				

					// Arriving on page 1 from page 0 reactivates the left button.
					if (ValueForLevelMenu.count == 1)
						ValueForLevelMenu.ButtonLeft.gameObject.SetActive(true);

					ValueForLevelMenu.moveRight = false;
					ValueForLevelMenu.ButtonLeft.interactable = true;
				}
				if (ValueForLevelMenu.moveLeft) 
				{
					if(ValueForLevelMenu.count >= 1)
						ValueForLevelMenu.count--;	

					if (ValueForLevelMenu.count == 2)
						ValueForLevelMenu.ButtonRight.gameObject.SetActive(true);

					ValueForLevelMenu.moveLeft = false;
					ValueForLevelMenu.ButtonRight.interactable = true;
				}
			}
		} 
	}


	public void ClickRight()
	{
		// At count 3 no move starts, and no branch below changes Point.
		if(ValueForLevelMenu.count != 3)
		{
			// The left button is locked during a right move and unlocked on arrival. For example,
			// from count 1 the target is Point_2 and count becomes 2 on arrival.
			ValueForLevelMenu.ButtonLeft.interactable = false;
			ValueForLevelMenu.moveRight = true;
			move = true;
		}
		if(ValueForLevelMenu.count == 0)
			Point = Point_1;
		else if(ValueForLevelMenu.count == 1)
			Point = Point_2;
		else if(ValueForLevelMenu.count == 2)
			Point = Point_3;
	}
		

	public void ClickLeft()
	{
		if(ValueForLevelMenu.count != 0)
		{
			ValueForLevelMenu.ButtonRight.interactable = false;
			ValueForLevelMenu.moveLeft = true;
			move = true;
		}	
		// This mirrors ClickRight: from count 2 the target is Point_1, and count drops to 1 on
		// arrival.
		if(ValueForLevelMenu.count == 1)
			Point = Point_0;
		else if(ValueForLevelMenu.count == 2)
			Point = Point_1;
		else if(ValueForLevelMenu.count == 3)
			Point = Point_2;
	}
}
