/*
 * Copies CanvasMain's size onto this rect once at Start; later resizes are not followed.
 */
using UnityEngine;

public class CanvasStartingMenu : MonoBehaviour {

	public RectTransform CanvasMain;
	
	// Use this for initialization
	void Start () 
	{
		gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(CanvasMain.sizeDelta.x, CanvasMain.sizeDelta.y);
		
	}
	
	
}
