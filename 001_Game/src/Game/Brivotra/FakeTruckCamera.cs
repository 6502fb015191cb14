/*
 * Value type carrying a position and a forward direction vector.
 */
namespace Game.Brivotra
{
    using UnityEngine;

    public struct FakeTruckCamera
    {
        public UnityEngine.Vector3 position { get; set; }
        public UnityEngine.Vector3 forward { get; set; }
    }
}
