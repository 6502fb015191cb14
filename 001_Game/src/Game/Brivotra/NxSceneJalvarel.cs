/*
 * Declares the texture-loaded callback, whose parms defaults to null, and the UI trigger callback
 * with a position.
 */
namespace Game.Brivotra
{
    using UnityEngine;

    public delegate void TextureLoadedCall(Texture obj, object parms = null);

    /// <summary>
    /// ui触发接口
    /// </summary>
    public delegate void UITriggerHandler(GameObject obj, Vector2 pos);
}
