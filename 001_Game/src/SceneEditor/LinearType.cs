/*
 * Names two linear shapes, Circle = 0 and Line = 1, so Circle is the default.
 */
using Game.Brivotra;
using UnityEngine;

namespace SceneEditor
{
    /// <summary>
    /// 背景地形类型
    /// </summary>
    public enum LinearType
    {
        Circle,
        Line,
    }
}
