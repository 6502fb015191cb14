using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// Keeps the object it is added to (its root) alive when a level loads.
    /// </summary>
    public class LiveAcrossLevels : MonoBehaviour
    {
        void Awake()
        {
            DontDestroyOnLoad(gameObject);
        }
    }
}
