/*
 * Shows a seat's bid. Each public method writes the bid string into a named Text object in the
 * scene and then asks _bidValueController to raise that seat's animation flag. BidValueOff lowers
 * all three flags at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class BidValue : MonoBehaviour
{
    //References
    GameObject BidValueGameobject;

    public _bidValueController bidValueController;

    public void AllyBid(string bidValue)
    {
        // GameObject.Find returns only active objects, so this label must be active or the next
        // line throws.
        BidValueGameobject = GameObject.Find("BVAllyBid_ver");
        BidValueGameobject.GetComponent<Text>().text = bidValue;
        bidValueController.AllyBidAnimation();
    }

    public void OpponentLeftBid(string bidValue)
    {
        BidValueGameobject = GameObject.Find("BVOpponentLeftBid_ver");
        BidValueGameobject.GetComponent<Text>().text = bidValue;
        bidValueController.OpponentLeftBidAnimation();
    }

    public void OpponentRightBid(string bidValue)
    {
        BidValueGameobject = GameObject.Find("BVOpponentRightBid_ver");
        BidValueGameobject.GetComponent<Text>().text = bidValue;
        bidValueController.OpponentRightBidAnimation();
    }

    public void BidValueOff()
    {
        bidValueController.BidValueAnimationOff();
    }
}
