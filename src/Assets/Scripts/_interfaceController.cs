/*
 * An empty MonoBehaviour component with no fields, methods or behavior.
 */
using UnityEngine;

public class _interfaceController : MonoBehaviour {

}
