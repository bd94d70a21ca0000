using UnityEngine;

public class MenuUIGo: MonoBehaviour 
{
	public Animator MenuUIAnimator;

	/// <summary>
	/// Passes the value straight to the animator's "MenuUI" parameter.
	/// </summary>
	public void MenuDirection(bool value)
	{
		MenuUIAnimator.SetBool("MenuUI", value);
	}
}
