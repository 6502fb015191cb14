using UnityEngine;

/// <summary>
/// Event listener of NxScrollPage, known here only from its Lua registration.
/// </summary>
public class NxScrollPageEvent : MonoBehaviour
{
}
