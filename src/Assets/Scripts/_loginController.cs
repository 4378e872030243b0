/*
 * Moves the login screen between its states by setting Animator bools, and at Start jumps straight
 * to the post-login state when a saved API key is found. Start must run before any other method
 * here, because it fetches the Animator that all of them use.
 */
using UnityEngine;

public class _loginController : MonoBehaviour 
{
	protected Animator LoginAnimator;
	public Login login;

	void Start ()
	{
		LoginAnimator = GetComponent<Animator> ();

		// A key saved at an earlier start logs the player in by itself
		string apiKey = PlayerPrefs.GetString ("PlayerAPIKey");
		// A missing key reads as an empty string, and "0" also counts as no key.
		if (!string.IsNullOrEmpty (apiKey) && apiKey != "0") {
			login.FromLoginController ();
			PostLoginAnimation ();
		}
	}

	public void LoginAnimation()
	{
		LoginAnimator.SetBool ("PostLogin", false);
		LoginAnimator.SetBool ("SignUp", false);
	}

	public void PostLoginAnimation()
	{
		LoginAnimator.SetBool ("SignUp", false);
		LoginAnimator.SetBool ("PostLogin", true);
	}

	public void SignUpAnimation()
	{
		LoginAnimator.SetBool ("SignUp", true);
	}

	public void EnterEmailAnimation()
	{
		LoginAnimator.SetBool ("EnterEmail", true);
	}

	public void EmailSentAnimation()
	{
		LoginAnimator.SetBool ("EnterEmail", false);
		LoginAnimator.SetBool ("EmailSent", true);
	}

	public void BackToLoginAnimation()
	{
		LoginAnimator.SetBool ("EnterEmail", false);
		LoginAnimator.SetBool ("EmailSent", false);
	}
}
