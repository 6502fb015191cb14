/*
 * Declares editor map element kinds. Inside SceneEditor its MapActiveElement enums hide the
 * same-named Game.Brivotra ones, because namespace members take precedence over using directives.
 */
namespace SceneEditor
{
    using Game.Brivotra;
    using System.IO;
    using UnityEngine;

    public enum MapActiveElementPlayType
    {
        sequence = 1,
        parallel = 2,
    }
    public enum MapActiveElementType
    {
        animation = 1,
    }

    public enum MapElementType
    {
        Line,
        Circle,
        Rect,
        Path,
        Polygon,
        Point,
        Cube,
        Jump,
    }
}
