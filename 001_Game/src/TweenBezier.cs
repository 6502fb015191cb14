/*
 * Moves its object along a quadratic or cubic Bezier curve from from to to over duration seconds,
 * in local or world space. Awake snaps to the start and enables itself only if TweenOnStart is
 * set. Update advances curTime and writes the curve point, and at the end either stops and calls
 * onTweenEnd or restarts for Loop. ResetToBeginning and Play restart it from outside.
 */
using UnityEngine;

/// <summary>
/// 贝塞尔曲线相关
/// </summary>
public class TweenBezier : MonoBehaviour
{
    public enum Style
    {
        Once = 1,
        Loop = 2,
    }
    public enum Method
    {
        Quad = 1, // 二次方
        Cube = 2,  // 三次方
    }

    /// 是否世界坐标
    public bool WorldPosition = false;

    // 开始和结束坐标
    public Vector3 from = Vector3.zero;
    public Vector3 to = Vector3.zero;

    /// 一次tween持续时间
    public float duration = 1.0f;

    /// 循环也好，一次也好
    public Style TweenStyle = Style.Once;

    /// 贝塞尔曲线参数
    public Method BesizerType = Method.Quad;
    public Vector3 ControlPoint1 = Vector3.zero;
    public Vector3 ControlPoint2 = Vector3.zero;

    // 是否启动时自动触发
    public bool TweenOnStart = true;

    // tween结束回调
    public System.Action onTweenEnd = null;

    // 当前时间
    float curTime = 0;

    void Awake()
    {
        curTime = 0;
        if (WorldPosition)
            transform.position = from;
        else
            transform.localPosition = from;
        if (TweenOnStart)
            enabled = true;
        else
            enabled = false;
    }

    void Update()
    {
        // The end check runs before advancing, so the frame that reaches factor 1 places the
        // object at to, and the next frame fires the callback or wraps.
        if (curTime >= duration)
        {
            if (TweenStyle == Style.Once)
            {
                if (null != onTweenEnd)
                    onTweenEnd();
                enabled = false;
                return;
            }
            else if (TweenStyle == Style.Loop)
            {
                curTime = 0;
            }
        }

        curTime += Time.deltaTime;
        // Clamping keeps overshoot from extrapolating past to: with duration 1 and curTime 1.02,
        // factor is 1.
        float factor = Mathf.Clamp((curTime / duration), 0, 1);
        Vector3 pos;

        if (BesizerType == Method.Quad)
            pos = CalculateQuad(factor);
        else
            pos = CalculateCube(factor);

        if (WorldPosition)
            transform.position = pos;
        else
            transform.localPosition = pos;
    }

    Vector3 CalculateQuad(float factor)
    {
        // At factor 0.5 this is 0.25·from + 0.5·ControlPoint1 + 0.25·to.
        return (1 - factor) * (1 - factor) * from + 2 * factor * (1 - factor) * ControlPoint1 + factor * factor * to;
    }

    Vector3 CalculateCube(float factor)
    {
        // Cubic form using both control points; ControlPoint2 is ignored by the quadratic branch.
        return (1 - factor) * (1 - factor) * (1 - factor) * from + 3 * factor * (1 - factor) * (1 - factor) * ControlPoint1 + 3 * factor * factor * (1 - factor) * ControlPoint2 + factor * factor * factor * to;
    }

    /// <summary>
    /// 重置到开始位置
    /// </summary>
    public void ResetToBeginning()
    {
        enabled = false;
        curTime = 0;
        if (WorldPosition)
            transform.position = from;
        else
            transform.localPosition = from;
    }

    /// <summary>
    /// 手动播放
    /// </summary>
    public void Play()
    {
        // Does not move back to from; the first Update jumps straight to the curve point for one
        // frame's time.
        curTime = 0;
        enabled = true;
    }
}
