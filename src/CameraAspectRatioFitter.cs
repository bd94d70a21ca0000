/*
 * Sets the main camera's orthographic size once at start from a visible width in world units, with
 * levels 17 and 9 of the game scene using their own widths.
 */
using UnityEngine;

public sealed class CameraAspectRatioFitter : MonoBehaviour
{
	private void Start()
	{
		if(Application.loadedLevelName == "game") 
		{
			if(LevelSettings.level == 17)
				_size = 30;
			else if(LevelSettings.level == 9)
				_size = 4;
		}
			
		// Half the width times height over width gives half the visible height: 8.5 on a 1080 by
		// 1920 screen gives 4.25 * 1920 / 1080, about 7.56.
		Camera.main.orthographicSize = (_size / 2) * Screen.height / Screen.width;
	}
	
	[SerializeField]
	private float _size = 8.5f;
}
