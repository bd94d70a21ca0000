/*
 * Slides a UI bar horizontally between its own starting x and the x of EndBar, and each click
 * reverses the direction of travel.
 */
using UnityEngine;

public class ButtonLeftBar : MonoBehaviour {



	public GameObject EndBar;
	 float speed = 500;
	private bool flagDirection;
	private float xFalse, xTrue;
	

	void Start()
	{
		xFalse = gameObject.gameObject.GetComponent<RectTransform>().position.x;
		xTrue = EndBar.transform.position.x;
	}
	void Update()
	{
		if (!flagDirection)
		{
			// MoveTowards limits each step to speed times frame time, for example 500 × 0.016 ≈ 8
			// units at 60 fps, and never overshoots the target; y is kept, and z becomes 0 through
			// the Vector2.
			gameObject.transform.position = Vector2.MoveTowards(gameObject.transform.position, new Vector2(xTrue, gameObject.transform.position.y), speed*Time.deltaTime);
		}
		else
		{
			gameObject.transform.position = Vector2.MoveTowards(gameObject.transform.position, new Vector2(xFalse, gameObject.transform.position.y), speed * Time.deltaTime);
		}
	}

	public void Click()
	{
		ButtonAudioSource.AudioButton();

		if (!flagDirection)
		{
			flagDirection = true;
		}
		else
		{
			flagDirection = false;
		}    
	}
}
