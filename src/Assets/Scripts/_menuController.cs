/*
 * Holds the menu Animator's ShowMenu and ShowSettings bools; Menu calls these methods to open and
 * close its panels.
 */
using UnityEngine;

public class _menuController : MonoBehaviour 
{
	protected Animator MenuAnimator;

	void Start ()
	{
		MenuAnimator = GetComponent<Animator> ();
	}

	public void ShowMenuAnimation()
	{
		// Opening or closing the menu also closes the settings panel.
		if (MenuAnimator.GetBool ("ShowSettings")) {
			MenuAnimator.SetBool ("ShowSettings", false);
		}
		MenuAnimator.SetBool ("ShowMenu", true);
	}

	public void HideMenuAnimation()
	{
		if (MenuAnimator.GetBool ("ShowSettings")) {
			MenuAnimator.SetBool ("ShowSettings", false);
		}
		MenuAnimator.SetBool ("ShowMenu", false);
	}

	public void ShowSettingsAnimation()
	{
		MenuAnimator.SetBool ("ShowSettings", true);
	}

	public void HideSettingsAnimation ()
	{
		MenuAnimator.SetBool ("ShowSettings", false);
	}
}
