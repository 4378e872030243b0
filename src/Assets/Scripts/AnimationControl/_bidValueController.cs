/*
 * Owns the Animator of the bid display and switches its three per-seat bool parameters on one at a
 * time or off together. Raising one seat does not lower the others, and BidValueAnimationOff
 * clears all three. The Animator is cached in Start, so no method may run before Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class _bidValueController : MonoBehaviour
{
    //References
    private Animator BidValueAnimator;

    // Use this for initialization
    void Start()
    {
        BidValueAnimator = GetComponent<Animator>();
    }

    public void AllyBidAnimation()
    {
        BidValueAnimator.SetBool("AllyBid", true);
    }

    public void OpponentLeftBidAnimation()
    {
        BidValueAnimator.SetBool("OpponentLeftBid", true);
    }

    public void OpponentRightBidAnimation()
    {
        BidValueAnimator.SetBool("OpponentRightBid", true);
    }

    public void BidValueAnimationOff()
    {
        BidValueAnimator.SetBool("AllyBid", false);
        BidValueAnimator.SetBool("OpponentLeftBid", false);
        BidValueAnimator.SetBool("OpponentRightBid", false);
    }
}
