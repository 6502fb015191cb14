using UnityEngine;

/// <summary>
/// Tweens the scroll position of the UIPanel on its object: the panel's local position, with the
/// clip offset moved the opposite way so the content scrolls under a fixed clip.
/// </summary>
public class TweenScrollPosition : UITweener
{
    public Vector2 from;
    public Vector2 to;

    private UIPanel mPanel;

    public UIPanel cachedWidget
    {
        get
        {
            if (mPanel == null)
            {
                mPanel = GetComponent<UIPanel>();
            }
            return mPanel;
        }
    }

    public Vector2 value
    {
        get { return cachedWidget.transform.localPosition; }
        set
        {
            Transform t = cachedWidget.transform;
            Vector2 delta = value - (Vector2)t.localPosition;
            t.localPosition = new Vector3(value.x, value.y, t.localPosition.z);
            cachedWidget.clipOffset -= delta;
        }
    }

    public Vector2 fillAmount
    {
        get { return value; }
        set { this.value = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = from * (1f - factor) + to * factor;
    }

    public static TweenScrollPosition Begin(GameObject go, float duration, Vector2 pos)
    {
        TweenScrollPosition comp = Begin<TweenScrollPosition>(go, duration);
        comp.from = comp.value;
        comp.to = pos;
        return comp;
    }

    public void SetStartToCurrentValue()
    {
        from = value;
    }

    public void SetEndToCurrentValue()
    {
        to = value;
    }
}
