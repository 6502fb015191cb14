/*
 * Declares an empty MonoBehaviour component with no behavior of its own.
 */
using UnityEngine;

public class LittleUI : MonoBehaviour {
}
