/*
 * ClickLeft lowers the shared count at once and keeps it as the target index. Update moves the
 * panel toward Points[left] while moveLeft is set and clears the flag on arrival.
 */
using UnityEngine;

public class TransferGoLeft : MonoBehaviour
{
	public ValueForLevelMenu ValueForLevelMenu;
	public RectTransform	 LevelPanel;
	public RectTransform[]   Points;
	private int	left;
	float speed = 3500f; 
	void Update()
	{
		float Speed = speed * Time.deltaTime;

		if(ValueForLevelMenu.moveLeft && LevelPanel.position == Points[left].position)
		{
			ValueForLevelMenu.moveLeft = false;
		}
		else if(ValueForLevelMenu.moveLeft)
		{
			LevelPanel.position = Vector2.MoveTowards(LevelPanel.position, Points[left].position, Speed);
		}
	}

	public void ClickLeft()
	{
		// Page 0 is the first page, so a click there does nothing; from page 2 the target becomes
		// Points[1].
		if(ValueForLevelMenu.count >= 1)
		{	
			ButtonAudioSource.AudioButton();
			ValueForLevelMenu.count--;	
			left = ValueForLevelMenu.count;			
			ValueForLevelMenu.moveLeft = true;
			// Clearing moveRight stops a right move in progress, so only one direction drives the
			// panel.
			ValueForLevelMenu.moveRight = false;
		}
	}

}
