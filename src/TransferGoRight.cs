/*
 * ClickRight raises the shared count at once and keeps it as the target index. Update moves the
 * panel toward Points[right] while moveRight is set and clears the flag on arrival.
 */
using UnityEngine;

public class TransferGoRight : MonoBehaviour
{
	public ValueForLevelMenu 	ValueForLevelMenu;
	public RectTransform		LevelPanel;
	public RectTransform[]		Points;
	private int	right;
	float speed = 3500f; 
	void Update()
	{
		float Speed = speed * Time.deltaTime;

		if(ValueForLevelMenu.moveRight && LevelPanel.position == Points[right].position) 
		{
			ValueForLevelMenu.moveRight = false;
		}
		else if(ValueForLevelMenu.moveRight)
		{
			LevelPanel.position = Vector2.MoveTowards(LevelPanel.position, Points[right].position, Speed);
		} 
	}

	public void ClickRight()
	{
		// Any count up to 3 is accepted, so count can reach 4 and Points needs at least five
		// entries.
		if(ValueForLevelMenu.count <= 3)
		{
            ButtonAudioSource.AudioButton();
            ValueForLevelMenu.count++;
			right = ValueForLevelMenu.count;					
			ValueForLevelMenu.moveRight = true;
			// Clearing moveLeft stops a left move in progress so the two scripts don't pull
			// against each other.
			ValueForLevelMenu.moveLeft = false;
		}
	}
}
