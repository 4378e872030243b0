/*
 * Declares a component with a controller reference and three private fields, no methods.
 */
using UnityEngine;
using UnityEngine.UI;

public class CustomRoom : MonoBehaviour
{
    private GameObject CustomRoomGameobject;
    public _gameselectController gameselectController;
    private string apiKay;
    private string groupName;


}
