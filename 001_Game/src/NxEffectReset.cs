/*
 * Restarts particle-effect animations whenever the object is enabled. Awake collects the
 * NcUvAnimation, NcCurveAnimation and NcRotation components on this object and its active
 * descendants into a per-object map; OnEnable calls Reset, which starts ResetEffect, and after a
 * 0.01-second wait that coroutine resets each collected component. The map is filled only once, so
 * components added later are not reset.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class NxEffectReset : MonoBehaviour
{
    /// <summary>
    /// Every transform under this object gets an entry, even one with no matching components,
    /// because AddScript adds a list for any non-null array.
    /// </summary>
    private Dictionary<GameObject, List<NcEffectBehaviour>> m_effectInfo = new Dictionary<GameObject, List<NcEffectBehaviour>>();
	// Use this for initialization
    void Awake()
    {
        // Without an includeInactive argument this finds only active children, so inactive ones at
        // Awake time are never tracked.
        Transform[] ts = gameObject.GetComponentsInChildren<Transform>();
        foreach (Transform t in ts)
        {
            GameObject obj = t.gameObject;
            AddScript(obj, obj.GetComponents<NcUvAnimation>());
            AddScript(obj, obj.GetComponents<NcCurveAnimation>());
            AddScript(obj, obj.GetComponents<NcRotation>());
        }
    }

    void OnDestroy()
    {
        m_effectInfo.Clear();
        StopCoroutine("ResetEffect");
    }

	void Start () 
	{
	}
	

    void OnEnable()
    {
        // Runs on every enable, so a pooled effect starts its animations from the beginning each
        // time it is shown again.
        Reset();
    }

    void OnDisable()
    {
        StopCoroutine("ResetEffect");
    }


	// Update is called once per frame
	void Update ()
	{
	}
	void OnBecameVisible()
	{
	}
	void OnBecameInvisible()
	{
	}
	void OnPreCull()
	{
	}
	void OnPreRender()
	{
	}
	void OnWillRenderObject()
	{
	}
	
	void OnRenderObject()
	{
	}
	
	void OnPostRender()
	{
	}

    public void Reset()
    {
        StopCoroutine("ResetEffect");
        StartCoroutine(ResetEffect());
    }

    IEnumerator ResetEffect()
    {
        // The short wait lets the components finish enabling before they are reset.
        yield return new WaitForSeconds(0.01f);
        Dictionary<GameObject, List<NcEffectBehaviour>>.Enumerator  effectInfoEtr = m_effectInfo.GetEnumerator();
        while (effectInfoEtr.MoveNext())
        {
            for (int i = 0; i < effectInfoEtr.Current.Value.Count; ++i )
            {
                KeyValuePair<GameObject, List<NcEffectBehaviour>> pair = effectInfoEtr.Current;
                NcEffectBehaviour script = pair.Value[i];
                // Unity's null check also skips components destroyed since Awake.
                if (null != script)
                {
                    // UV and curve animations are reset through ResetAnimation on
                    // NcEffectAniBehaviour; rotations use their own Reset.
                    if (script is NcUvAnimation || script is NcCurveAnimation)
                    {
                        (script as NcEffectAniBehaviour).ResetAnimation();
                    }
                    else if (script is NcRotation)
                    {
                        (script as NcRotation).Reset();
                    }
                }
            }
        }
    }

    void AddScript(GameObject obj, NcEffectBehaviour[] scripts)
    {
        if (null != scripts)
        {
            if (!m_effectInfo.ContainsKey(obj))
            {
                List<NcEffectBehaviour> behaviourList = new List<NcEffectBehaviour>();
                m_effectInfo.Add(obj, behaviourList);
            }
            for (int i = 0; i < scripts.Length; ++i)
            {
                
                m_effectInfo[obj].Add(scripts[i]);
            }
        }
    }
}
