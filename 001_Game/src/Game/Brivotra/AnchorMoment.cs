/*
 * Enumerates three frame timings: previous frame, current frame and late frame.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public enum AnchorMoment
    {
        PreFrame = 0,
        CurFrame = 1,
        LateFrame = 2
    }
}
