/*
 * A component for a pooled model instance. It records the model's url, its pool type and the pool
 * that owns it, shows or hides its GameObject, and hands itself back to that pool to be freed or
 * destroyed.
 */
using UnityEngine;

public class GameModelItem : MonoBehaviour
{
    protected string m_modelUrl;
    protected string m_itemPoolType;
    protected GameModelPool m_modelPool;
    protected bool m_freeInPool = false;
    public int expirteTime;
    protected float m_startNoUseTime = 0;

    public string modelUrl { get { return m_modelUrl; } set { m_modelUrl = value; } }
    public string itemPoolType { get { return m_itemPoolType; } set { m_itemPoolType = value; } }
    public GameModelPool modelPool { set { m_modelPool = value; } }
    public bool freeInPool { get { return m_freeInPool; } set { m_freeInPool = value; } }
    public float startNoUseTime { get { return m_startNoUseTime; } set { m_startNoUseTime = value; } }

    public void HideItem()
    {
        this.gameObject.SetActive(false);
    }

    public void ShowItem()
    {
        this.gameObject.SetActive(true);
    }

    public bool IsShow()
    {
        return this.gameObject.activeSelf;
    }

    /// <summary>
    /// Both Release and Destroy require modelPool to have been set; it has only a setter, and while
    /// it is unset both methods throw.
    /// </summary>
    public void Release()
    {
        m_modelPool.FreeModel(this);
    }

    public void Destroy()
    {
        m_modelPool.DestroyModel(this);
    }
}
