/*
 * Provides static helpers that get or add a component, and that search a GameObject's ancestors or
 * descendants for a component or a named child.
 */
using UnityEngine;

public static class UtilsGameObj
{
    public static T CheckComponent<T>(GameObject go) where T : Component
    {
        // A component is added only when GetComponent finds none.
        T ret = go.GetComponent<T>();
        if (ret == null)
        {
            ret = go.AddComponent<T>();
        }

        return ret;
    }

    /// <summary>
    /// Checks go itself first, then each parent in turn; returns null for a null go or when the
    /// root is passed without a match.
    /// </summary>
    public static T GetComponentBackTracing<T>(GameObject go) where T : Component
    {
        GameObject temp_GameObj = go;
        while (true)
        {
            if (temp_GameObj == null)
            {
                return null;
            }

            T t = temp_GameObj.GetComponent<T>();
            if (t == null)
            {
                var parent_Trf = temp_GameObj.transform.parent;
                if (parent_Trf == null)
                {
                    return null;
                }

                temp_GameObj = parent_Trf.gameObject;
            }
            else
            {
                return t;
            }
        }
    }

    public static T GetComponentInChild<T>(Transform tr) where T : Component
    {
        T ret = null;
        // All direct children are checked before any deeper level, then the search recurses child
        // by child, so a deep match under an earlier child wins over a shallower one under a later
        // child. tr itself is not checked.
        for (int i = 0; i < tr.childCount; i++)
        {
            ret = tr.GetChild(i).GetComponent<T>();
            if (null != ret)
            {
                return ret;
            }
        }

        for (int i = 0; i < tr.childCount; i++)
        {
            ret = GetComponentInChild<T>(tr.GetChild(i));
            if (null != ret)
            {
                break;
            }
        }

        return ret;
    }

    public static GameObject GetGameObjChild(GameObject rootObj, string strChildName)
    {
        // Includes inactive objects and rootObj itself; returns the first name match in hierarchy
        // order, or rootObj when none matches.
        Transform[] transArray = rootObj.GetComponentsInChildren<Transform>(true);
        foreach (var temp in transArray)
        {
            if (temp.name == strChildName)
            {
                return temp.gameObject;
            }
        }

        return rootObj;
    }


}
