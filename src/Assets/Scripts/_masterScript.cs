using UnityEngine;

public class _masterScript : MonoBehaviour
{
	// The level being played: 0 login, 1 lobby, 2 match
	public static int currentLevel = 0;
}
