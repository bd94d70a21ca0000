/*
 * Holds the level menu's page index and direction flags, which the TransferGo scripts read and
 * write. Each frame it shows or hides the arrow images to match the page. Page 0 hides the left
 * arrow and shows NoticeRight, page 1 shows the left arrow, page 3 shows the right arrow and
 * NoticeRight, and page 4 hides the right arrow and NoticeRight. Page 2 changes nothing, so it
 * keeps the previous state.
 */
using UnityEngine;
using UnityEngine.UI;

public class ValueForLevelMenu : MonoBehaviour
{
	public int 				count;
	public bool				moveRight;
	public bool				moveLeft;
	public Button 			ButtonRight;
	public Button 			ButtonLeft;
	public GameObject		NoticeRight;

	void Update() 
	{
		if(count == 0)
		{
            // Only Image components are toggled, so the button objects stay active.
            ButtonLeft.gameObject.GetComponent<Image>().enabled = false;
            ButtonLeft.gameObject.transform.GetChild(0).GetComponent<Image>().enabled = false;
			// The right arrow's child is looked up by the name Image, so renaming that child
			// breaks this lookup.
			ButtonRight.gameObject.transform.FindChild ("Image").GetComponent<Image>().enabled = true;
			// NoticeRight may be unassigned; the null check skips it in that case.
			if(NoticeRight != null && NoticeRight.activeSelf == false)
				NoticeRight.SetActive (true);
		}
		else if(count == 1)
		{
            ButtonLeft.gameObject.GetComponent<Image>().enabled = true;
            ButtonLeft.gameObject.transform.GetChild(0).GetComponent<Image>().enabled = true;
		}

		else if(count == 3)
		{
			ButtonRight.gameObject.GetComponent<Image>().enabled = true;
			ButtonRight.gameObject.transform.FindChild ("Image").GetComponent<Image>().enabled = true;
			if(NoticeRight != null && NoticeRight.activeSelf == false)
				NoticeRight.SetActive (true);
		}
		else if(count == 4)
		{
			ButtonRight.gameObject.GetComponent<Image>().enabled = false;
			ButtonRight.gameObject.transform.FindChild ("Image").GetComponent<Image>().enabled = false;
			if(NoticeRight != null && NoticeRight.activeSelf == true)
				NoticeRight.SetActive (false);
		}
	}
}
