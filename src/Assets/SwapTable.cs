/*
 * Sets the Table_img background to the sprite at index TableNumber, read from PlayerPrefs, in the
 * Table array.
 */
using UnityEngine;

public class SwapTable : MonoBehaviour {

    private GameObject SwapTableGameobject;


    public Sprite[] Table = new Sprite[5];



	

    public void ChangeTableSprite()
    {
        int table_count = PlayerPrefs.GetInt("TableNumber");
        SwapTableGameobject = GameObject.Find("Table_img");

        SwapTableGameobject.GetComponent<UnityEngine.UI.Image>().sprite = Table[table_count];
    }

}
