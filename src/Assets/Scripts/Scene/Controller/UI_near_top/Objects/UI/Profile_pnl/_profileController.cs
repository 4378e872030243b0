/*
 * Switches the profile panel between History, Achievements and Ranking tabs through three Animator
 * bools, refreshing a tab's content before showing it. Start opens History and asks _AdMob for an
 * interstitial. Update watches the static FromPreGame flag, so other code can request the
 * Achievements tab with its coin display on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class _profileController : MonoBehaviour {

    private Animator ProfileAnimator;
    public History history;
    public Achievements achievements;
    public Ranking ranking;
	// Use this for initialization
	void Start () {
        ProfileAnimator = GetComponent<Animator>();
        history.ArrangeHistory();
        ProfileAnimator.SetBool("History", true);
        CallForAdd();
	}

    /// <summary>
    /// Consumed once: Update clears it before acting, so setting it true produces exactly one
    /// switch.
    /// </summary>
    public static bool FromPreGame = false;
	// Update is called once per frame
	void Update () {

        if (FromPreGame)
        {
            FromPreGame = false;
            achievements.ArrangeAchievements();
            AchievementsAnimation();
            achievements.GetCoinOn();
        }
        
	}

    public void CallForAdd()
    {
        // Requesting first lets ShowInterstitial either find a loaded ad or fall back to its
        // delayed retry.
        _AdMob.instance.RequestInterstitial();
        _AdMob.instance.ShowInterstitial();
    }

    public void HistoryAnimation()
    {
        history.ArrangeHistory();
        
        // Only the first true bool of the other two is cleared. Each tab method sets exactly one
        // bool, so while tabs change only through these methods, at most one other bool is true.
        if (ProfileAnimator.GetBool("Achievements"))
        {
            ProfileAnimator.SetBool("Achievements", false);
        }
        else if (ProfileAnimator.GetBool("Ranking"))
        {
            ProfileAnimator.SetBool("Ranking", false);
        }
        ProfileAnimator.SetBool("History", true);
    }

    public void AchievementsAnimation()
    {
        achievements.ArrangeAchievements();
        if (ProfileAnimator.GetBool("History"))
        {
            ProfileAnimator.SetBool("History", false);
        }
        else if (ProfileAnimator.GetBool("Ranking"))
        {
            ProfileAnimator.SetBool("Ranking", false);
        }
        ProfileAnimator.SetBool("Achievements", true);
    }

    public void RankingAnimation()
    {
        ranking.ArangeRanked();
        if (ProfileAnimator.GetBool("History"))
        {
            ProfileAnimator.SetBool("History", false);
        }
        else if (ProfileAnimator.GetBool("Achievements"))
        {
            ProfileAnimator.SetBool("Achievements", false);
        }
        ProfileAnimator.SetBool("Ranking", true);
    }
}
