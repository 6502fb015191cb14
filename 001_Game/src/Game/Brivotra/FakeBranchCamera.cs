/*
 * Value type carrying a position, a forward direction and a boolean result.
 */
namespace Game.Brivotra
{
    using UnityEngine;

    public struct FakeBranchCamera
    {
        public UnityEngine.Vector3 position { get; set; }
        public UnityEngine.Vector3 forward { get; set; }
        public bool result { get; set; }
    }
}
