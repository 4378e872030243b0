/*
 * Drives the connection-error popup through the ErrorOn flag on the attached Animator; confirming
 * clears the flag and loads scene 0.
 */
using UnityEngine;

public class _errorScript : MonoBehaviour {

    private Animator errorAnimator;

	void Start () 
    {
        errorAnimator = GetComponent<Animator>();
	}
	
	void Update () 
    {
	
	}



    public void ConnectionErrorAnimationOn()
    {
        errorAnimator.SetBool("ErrorOn", true);
    }








    public void OnErrorOkClicked()
    {
        errorAnimator.SetBool("ErrorOn", false);
        Application.LoadLevel(0);
    }







}
