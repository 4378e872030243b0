/*
 * Keeps a rolling record of the last ten finished games in PlayerPrefs and draws it into a ten-row
 * history panel. SetNewHistory saves the game just played under the C-prefixed keys, increments
 * GameCount and calls ArrangeHistoryPref, which moves each numbered slot up by one and copies the
 * C keys into slot 1. ArrangeHistory reads these keys back: row 0 shows the C keys and row i shows
 * slot i+1, so rows run from newest to oldest. All state lives in PlayerPrefs, and the scene
 * objects are looked up by name on every call.
 */
using UnityEngine;
using UnityEngine.UI;

public class History : MonoBehaviour {
    /// <summary>
    /// Scratch reference reused for each GameObject.Find result in ArrangeHistory; it carries
    /// nothing between calls.
    /// </summary>
    GameObject HistoryObject;
    GameObject HistoryObject1;
    /// <summary>
    /// All six values are stored as strings. GameCount counts every saved game and keeps growing
    /// past ten although only ten slots exist; GetInt returns 0 for a missing key, so the first
    /// call sets it to 1.
    /// </summary>
    public void SetNewHistory(string gameType, string WinLose, string setType,string coin,string LPoint,string date)
    {
        PlayerPrefs.SetString("CGameType", gameType);
        PlayerPrefs.SetString("CWinLose", WinLose);
        PlayerPrefs.SetString("CSetType", setType);
        PlayerPrefs.SetString("CCoin", coin);
        PlayerPrefs.SetString("CLPoint", LPoint);
        PlayerPrefs.SetString("CDate", date);
        int gameCount = PlayerPrefs.GetInt("GameCount");
        PlayerPrefs.SetInt("GameCount", gameCount + 1);
        // Runs last because ArrangeHistoryPref reads both the C keys and the new count written
        // above.
        ArrangeHistoryPref();
    }
    
    /// <summary>
    /// Moves every stored game one slot down to make room for the newest. The loop runs from the
    /// highest slot downward so each slot is copied before it is overwritten: with GameCount 3,
    /// slot 3 takes slot 2, slot 2 takes slot 1, then slot 1 takes the C keys.
    /// </summary>
    public void ArrangeHistoryPref()
    {
        int gameCount = PlayerPrefs.GetInt("GameCount");
        for (int i = gameCount; i > 0; i--)
        {
            string pref;
            string current;
            if (i == 1)
            {
                pref = "GameType" + i;
                current = "CGameType";
                PlayerPrefs.SetString(pref, PlayerPrefs.GetString(current));
                pref = "WinLose" + i;
                current = "CWinLose";
                PlayerPrefs.SetString(pref, PlayerPrefs.GetString(current));
                pref = "SetType" + i;
                current = "CSetType";
                PlayerPrefs.SetString(pref, PlayerPrefs.GetString(current));
                pref = "Coin" + i;
                current = "CCoin";
                PlayerPrefs.SetString(pref, PlayerPrefs.GetString(current));
                pref = "LPoint" + i;
                current = "CLPoint";
                PlayerPrefs.SetString(pref, PlayerPrefs.GetString(current));
                pref = "Date" + i;
                current = "CDate";
                PlayerPrefs.SetString(pref, PlayerPrefs.GetString(current));
            }
            else if (i <= 10)
            {
                // Counts above 10 match neither branch, so slots beyond 10 are never written; slot
                // 10 takes slot 9 and its old game is dropped.
                pref = "GameType" + i;
                current = "GameType" + (i - 1);
                PlayerPrefs.SetString(pref, PlayerPrefs.GetString(current));
                pref = "WinLose" + i;
                current = "WinLose" + (i - 1);
                PlayerPrefs.SetString(pref, PlayerPrefs.GetString(current));
                pref = "SetType" + i;
                current = "SetType" + (i - 1);
                PlayerPrefs.SetString(pref, PlayerPrefs.GetString(current));
                pref = "Coin" + i;
                current = "Coin" + (i - 1);
                PlayerPrefs.SetString(pref, PlayerPrefs.GetString(current));
                pref = "LPoint" + i;
                current = "LPoint" + (i - 1);
                PlayerPrefs.SetString(pref, PlayerPrefs.GetString(current));
                pref = "Date" + i;
                current = "Date" + (i - 1);
                PlayerPrefs.SetString(pref, PlayerPrefs.GetString(current));
            }
        }
    }

    /// <summary>
    /// Hides all ten rows, then reveals and fills only as many rows as there are saved games, up to
    /// ten. Every named object must exist and be active, since GameObject.Find returns null
    /// otherwise and the GetComponent call after it would throw.
    /// </summary>
    public void ArrangeHistory()
    {
        Color off;
        HistoryObject = GameObject.Find("Coin_img");
        off = HistoryObject.GetComponent<Image>().color;
        Color on;
        on = HistoryObject.GetComponent<Image>().color;
        // Both colors keep the RGB of the Coin_img image and differ only in alpha, so off is fully
        // opaque and on is fully transparent.
        off.a = 1f;
        on.a = 0f;

        Color defeatC;
        // The defeat and victory colors are read from the Red and Green text objects, so restyling
        // those objects changes the result colors.
        HistoryObject = GameObject.Find("Red");
        defeatC = HistoryObject.GetComponent<Text>().color;

        Color victoryC;
        HistoryObject = GameObject.Find("Green");
        victoryC = HistoryObject.GetComponent<Text>().color;

        // Every row is hidden first so rows beyond the saved-game count stay invisible.
        for (int i=0; i < 10; i++)
        {
            string str = "Coin_img" + i;
            HistoryObject = GameObject.Find(str);
            HistoryObject.GetComponent<Image>().color = on;
            str = "LP_name" + i;
            HistoryObject = GameObject.Find(str);
            HistoryObject.GetComponent<Text>().color = on;
        }
        int gameCount = PlayerPrefs.GetInt("GameCount");
        // Caps the shown rows at ten: with GameCount 0 the start index is -1 and no row is filled,
        // with GameCount 15 rows 9 down to 0 are filled.
        for(int i=Mathf.Min(gameCount, 10)-1; i > -1; i--)
        {
            string str = "Coin_img" + i;
            HistoryObject = GameObject.Find(str);
            HistoryObject.GetComponent<Image>().color = off;
            str = "LP_name" + i;
            HistoryObject = GameObject.Find(str);
            HistoryObject.GetComponent<Text>().color = off;

            if(i == 0)
            {
                HistoryObject = GameObject.Find("GameType_txt0");
                HistoryObject.GetComponent<Text>().text = PlayerPrefs.GetString("CGameType");
                Debug.Log(PlayerPrefs.GetString("CGameType"));
                HistoryObject = GameObject.Find("VictoryOrDefeat_txt0");
                HistoryObject.GetComponent<Text>().text = PlayerPrefs.GetString("CWinLose");

                // Only the exact text Defeat gets the defeat color; any other value, including an
                // empty string, gets the victory color.
                if (string.Equals(HistoryObject.GetComponent<Text>().text, "Defeat"))
                {
                    HistoryObject.GetComponent<Text>().color = defeatC;
                }
                else
                {
                    HistoryObject.GetComponent<Text>().color = victoryC;
                }
                Debug.Log(PlayerPrefs.GetString("CWinLose"));
                HistoryObject = GameObject.Find("SetType_txt0");
                HistoryObject.GetComponent<Text>().text = PlayerPrefs.GetString("CSetType");
                Debug.Log(PlayerPrefs.GetString("CSetType"));

                HistoryObject = GameObject.Find("Coin_txt0");
                HistoryObject.GetComponent<Text>().text = PlayerPrefs.GetString("CCoin");
                Debug.Log(PlayerPrefs.GetString("CCoin"));
                HistoryObject = GameObject.Find("LP_txt0");
                HistoryObject.GetComponent<Text>().text = PlayerPrefs.GetString("CLPoint");
                Debug.Log(PlayerPrefs.GetString("CLPoint"));
                HistoryObject = GameObject.Find("Date_txt0");
                HistoryObject.GetComponent<Text>().text = PlayerPrefs.GetString("CDate");
                Debug.Log(PlayerPrefs.GetString("CDate"));
            }
            else if(i <= 9)
            {
                // Row i reads slot i+1 because slot 1 duplicates the C keys already shown in row
                // 0; for example, row 3 shows slot 4, the game played three games before the
                // latest.
                str = "GameType_txt" + i;
                string current = "GameType" + (i + 1);
                HistoryObject = GameObject.Find(str);
                HistoryObject.GetComponent<Text>().text = PlayerPrefs.GetString(current);
                str = "VictoryOrDefeat_txt" + i;
                current = "WinLose" + (i + 1);
                HistoryObject = GameObject.Find(str);
                HistoryObject.GetComponent<Text>().text = PlayerPrefs.GetString(current);
                if (string.Equals(HistoryObject.GetComponent<Text>().text, "Defeat"))
                {
                    HistoryObject.GetComponent<Text>().color = defeatC;
                }
                else
                {
                    HistoryObject.GetComponent<Text>().color = victoryC;
                }
                str = "SetType_txt" + i;
                current = "SetType" + (i + 1);
                HistoryObject = GameObject.Find(str);
                HistoryObject.GetComponent<Text>().text = PlayerPrefs.GetString(current);
                str = "Coin_txt" + i;
                current = "Coin" + (i + 1);
                HistoryObject = GameObject.Find(str);
                HistoryObject.GetComponent<Text>().text = PlayerPrefs.GetString(current);
                str = "LP_txt" + i;
                current = "LPoint" + (i + 1);
                HistoryObject = GameObject.Find(str);
                HistoryObject.GetComponent<Text>().text = PlayerPrefs.GetString(current);
                str = "Date_txt" + i;
                current = "Date" + (i + 1);
                HistoryObject = GameObject.Find(str);
                HistoryObject.GetComponent<Text>().text = PlayerPrefs.GetString(current);
            }
        }
    }
}
