/*
 * Node names for the UI layers. Root_normal is also the key that NxWidget.rootObj uses to find the
 * normal widget as its default parent.
 */
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// 层级节点
    /// </summary>
    public class NxUINodeNameDef
    {
        public const string Root = "NxUIRoot";
        public const string Root_drama = "Root_drama";
        public const string Root_newbie = "Root_newbie";
        public const string Root_normal = "Root_normal";
        public const string Root_top = "Root_top";
        public const string Root_liveAllway = "Root_liveAllway";
    }
}
