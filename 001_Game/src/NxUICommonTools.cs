using Game.Brivotra;
using UnityEngine;

/// <summary>
/// GameObject helpers for the UI code; the lookups and setters shared with Lua are
/// CSToLuaInterManager's.
/// </summary>
public static class NxUICommonTools
{
    public static GameObject GetChild(GameObject obj, string path)
    {
        return CSToLuaInterManager.GetChild(obj, path);
    }

    /// <summary>
    /// The component on the child at path, or on obj itself when path is null or empty; null
    /// when either is missing.
    /// </summary>
    public static T GetChild<T>(GameObject obj, string path = null) where T : Component
    {
        GameObject go = string.IsNullOrEmpty(path) ? obj : CSToLuaInterManager.GetChild(obj, path);
        return null == go ? null : go.GetComponent<T>();
    }

    public static void SetGameObjectParent(GameObject obj, GameObject parent)
    {
        CSToLuaInterManager.SetGameObjectParent(obj, parent);
    }

    public static void SetGameObjectLayer(GameObject obj, int layer)
    {
        CSToLuaInterManager.SetGameObjectLayer(obj, layer);
    }

    public static void SetLocalPosition(GameObject go, float x, float y, float z)
    {
        CSToLuaInterManager.SetPosition(go, x, y, z);
    }

    public static void SetPosition(GameObject go, float x, float y, float z)
    {
        CSToLuaInterManager.SetPosition(go, x, y, z, true);
    }

    public static void SetRotation(GameObject go, Quaternion rotation)
    {
        SetRotation(go.transform, rotation);
    }

    public static void SetRotation(Transform tr, Quaternion rotation)
    {
        tr.rotation = rotation;
    }
}
