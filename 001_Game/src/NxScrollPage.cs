using UnityEngine;

/// <summary>
/// Paged scroll view component, known here only from its Lua registration (with Movement).
/// </summary>
public class NxScrollPage : MonoBehaviour
{
    public enum Movement
    {
        Horizontal,
        Vertical,
    }
}
