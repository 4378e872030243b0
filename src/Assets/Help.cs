/*
 * On start, requests and immediately shows an interstitial ad through the _AdMob singleton;
 * UrlClicked opens the help page in the browser.
 */
using UnityEngine;

public class Help : MonoBehaviour {





    void Start()
    {
        CallForAdd();
    }

	void Update () 
    {
	
	}






    public void CallForAdd()
    {
        _AdMob.instance.RequestInterstitial();
        _AdMob.instance.ShowInterstitial();
    }






    public void UrlClicked()
    {
        Application.OpenURL("http://gamehelp.example/help/");
    }



}
