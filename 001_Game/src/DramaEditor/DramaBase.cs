/*
 * Groups string constants used as type values in drama data: condition kinds, execution kinds for
 * drama segments, and kinds of termination. They are plain const strings, so code that uses them
 * compares by ordinary string equality.
 */
using UnityEngine;

namespace DramaEditor
{
    /// <summary>
    /// 剧情条件类型
    /// </summary>
    public class DramaConditionType
    {
        public const string Trigger = "trigger";              // 触发开始剧情条件
        public const string SegmentBegin = "segment_begin";   // 剧情段开始时触发
        public const string SegmentEnd = "segment_end";       // 剧情段播放完毕条件
    }

    /// <summary>
    /// 剧情片段播放类型
    /// </summary>
    public class DramaExecutionType
    {
        /// <summary>
        /// Each value is the literal text for one execution kind. Changing a string changes the
        /// value that is read or written, not only the identifier.
        /// </summary>
        public const string Dialog = "dialog";
        public const string Animation = "animation";
        public const string Gossip = "gossip";
        public const string CameraPos = "camera_pos";
        public const string CameraMove = "camera_move";
        public const string SkeletonCamera = "skeleton_camera";
        public const string MapAction = "map_action";
        public const string Tips = "tips";
        public const string CameraFade = "camera_fade";
        public const string SpriteFade = "sprite_fade";
        public const string FollowSprite = "follow_sprite";
        public const string CameraShake = "camera_shake";
        public const string SlowMotion = "slow_motion";
    }

    /// <summary>
    /// 剧情终止条件类型
    /// </summary>
    public class DramaTerminalType
    {
        public const string Touch = "touch";
        public const string Time = "time";
    }
}
