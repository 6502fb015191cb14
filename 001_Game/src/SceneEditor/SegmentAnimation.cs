/*
 * A serializable pairing of a skill id with a career, defaulting to Warrior.
 */
using System;

namespace SceneEditor
{
    [Serializable]
    public class SegmentAnimation
    {
        public int skillId;
        public PlayerCareer career = PlayerCareer.Warrior;
    }
}
