/*
 * Switches the profile screen between history, achievements and ranking tabs. Three flags record
 * which tab is active, starting with history. Each button handler does nothing when its tab is
 * already active; otherwise it marks its own tab as the only active one, calls the matching
 * animation on profileController and swaps the button sprites so only its own button shows the
 * selected image.
 */
using UnityEngine;
using UnityEngine.UI;

public class ProfileButtons : MonoBehaviour {
    /// <summary>
    /// Starts true, so the History button has no effect until another tab has been chosen.
    /// </summary>
    bool historyCheck = true;
    bool achievementsCheck;
    bool RankingCheck;
    GameObject ProfileObject;

    public Sprite profileSelected;
    public Sprite profileNotSelected;

    public _profileController profileController;
    public void HistoryButton()
    {
        // The guard keeps a repeated press from replaying the animation or reassigning the
        // sprites.
        if (!historyCheck)
        {
            historyCheck = true;
            RankingCheck = false;
            achievementsCheck = false;
            profileController.HistoryAnimation();
            // Buttons are found by name on each press, so all three must be active in the scene.
            ProfileObject = GameObject.Find("PHistory_btn");
            ProfileObject.GetComponent<Image>().sprite = profileSelected;
            ProfileObject = GameObject.Find("PAchievements_btn");
            ProfileObject.GetComponent<Image>().sprite = profileNotSelected;
            ProfileObject = GameObject.Find("PRanking_btn");
            ProfileObject.GetComponent<Image>().sprite = profileNotSelected;
        }
    }

    public void AchievementsButton()
    {
        if (!achievementsCheck)
        {
            achievementsCheck = true;
            RankingCheck = false;
            historyCheck = false;
            profileController.AchievementsAnimation();
            ProfileObject = GameObject.Find("PAchievements_btn");
            ProfileObject.GetComponent<Image>().sprite = profileSelected;
            ProfileObject = GameObject.Find("PHistory_btn");
            ProfileObject.GetComponent<Image>().sprite = profileNotSelected;
            ProfileObject = GameObject.Find("PRanking_btn");
            ProfileObject.GetComponent<Image>().sprite = profileNotSelected;
        }
    }

    public void RankingButton()
    {
        if (!RankingCheck)
        {
            RankingCheck = true;
            historyCheck = false;
            achievementsCheck = false;
            profileController.RankingAnimation();
            ProfileObject = GameObject.Find("PRanking_btn");
            ProfileObject.GetComponent<Image>().sprite = profileSelected;
            ProfileObject = GameObject.Find("PHistory_btn");
            ProfileObject.GetComponent<Image>().sprite = profileNotSelected;
            ProfileObject = GameObject.Find("PAchievements_btn");
            ProfileObject.GetComponent<Image>().sprite = profileNotSelected;
        }
    }
}
