/*
 * Refreshes a 30-row friend list on screen from inside Update every 30 seconds. Each refresh first
 * greys every row and disables its button. It then asks the server for friendsInNeed with the API
 * key saved in PlayerPrefs and fills rows in order from the reply. The Inspector colours temp0,
 * temp1 and temp2 mark cleared rows, filled row backgrounds and filled row text.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using _Connector;

public class FriendList : MonoBehaviour
{
    private GameObject FriendListGameObject, FriendListGameObject1;
    public _playerInfo playerInfo;
    public _gameselectController gameselectController;

    public Color temp0, temp1, temp2;
    /// <summary>
    /// Starting at 29 rather than 0 makes the first refresh happen about one second after the scene
    /// starts. After that it repeats every 30 seconds, because the counter is reset to 0 below.
    /// </summary>
    private float timeCount = 29f;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

        timeCount += Time.deltaTime;
        if (timeCount > 30)
        {
            // All 30 rows are cleared first, so rows left over from a longer previous list don't
            // keep old names or stay clickable.
            for (int count = 0; count < 30; count++)
            {
                string Gameobject = "FriendName" + count.ToString() + "_pnl";
                FriendListGameObject = GameObject.Find(Gameobject);
                FriendListGameObject.GetComponent<Image>().color = temp0;
                FriendListGameObject.GetComponentInChildren<Text>().color = temp0;
                Gameobject = "FriendToAdd" + count.ToString() + "_btn";
                FriendListGameObject = GameObject.Find(Gameobject);
                FriendListGameObject.GetComponent<Image>().color = temp0;
                FriendListGameObject.GetComponent<Button>().interactable = false;
                FriendListGameObject.GetComponentInChildren<Text>().color = temp0;
            }
            timeCount = 0f;
            string apikey = PlayerPrefs.GetString("PlayerAPIKey");
            Client client = new Client();
            client.uri = playerInfo.GetMasterLink();
            client.Encode();
            client.Query("action", "friendsInNeed");
            client.Query("apikey", apikey);
            client.Connection();

            string status = client.Result("status");
            if(string.Equals(status, "ok"))
            {
                
                // inc walks the reply's numbered keys and friendNameObj walks the on-screen rows.
                // Each friend takes three keys: the first name is at inc, the last name at inc+1,
                // and inc+2 is skipped. For example, the second friend reads keys 3 and 4, and the
                // loop then tests key 6.
                int inc = 0, friendNameObj = 0;

                string nonePlayer;

                do
                {

                    string fName = client.Result(inc.ToString(), "firstname");
                    inc++;
                    string lName = client.Result(inc.ToString(), "lastname");
                    inc++;
                    string playerName = fName + " " + lName;
                    string friendlistObj = "FriendName" + friendNameObj.ToString() + "_pnl";

                    FriendListGameObject1 = GameObject.Find(friendlistObj);
                    FriendListGameObject1.GetComponentInChildren<Text>().text = playerName;
                    FriendListGameObject1.GetComponentInChildren<Text>().color = temp2;
                    FriendListGameObject1.GetComponent<Image>().color = temp1;

                    friendlistObj = "FriendToAdd" + friendNameObj.ToString() + "_btn";

                    FriendListGameObject1 = GameObject.Find(friendlistObj);
                    FriendListGameObject1.GetComponentInChildren<Text>().text = playerName;
                    FriendListGameObject1.GetComponentInChildren<Text>().color = temp2;
                    FriendListGameObject1.GetComponent<Image>().color = temp1;
                    FriendListGameObject1.GetComponent<Button>().interactable = true;

                    inc++;
                    friendNameObj++;
                    Debug.Log(inc);

                    // The loop stops when the first name under the next record's key equals the
                    // marker friendsInNeedDone. Because it is a do-while, one row is filled before
                    // the first test.
                    nonePlayer = client.Result(inc.ToString(), "firstname");
                }
                while (string.Equals(nonePlayer, "friendsInNeedDone") != true);

            }
            else
            {
                Debug.Log("FriendList Error...");
            }


        }


    }
}
