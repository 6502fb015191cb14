// NGUI replacement: TweenFill, tweening the fill amount of the sprite on its object.
using UnityEngine;

public class TweenFill : UITweener
{
	public float from = 1f;
	public float to = 1f;

	public float value
	{
		get { UIBasicSprite sprite = GetComponent<UIBasicSprite>(); return sprite != null ? sprite.fillAmount : 1f; }
		set { UIBasicSprite sprite = GetComponent<UIBasicSprite>(); if (sprite != null) sprite.fillAmount = value; }
	}

	protected override void OnUpdate(float factor, bool isFinished) { value = from + (to - from) * factor; }

	public static TweenFill Begin(GameObject go, float duration, float fill)
	{
		TweenFill comp = Begin<TweenFill>(go, duration);
		comp.from = comp.value;
		comp.to = fill;
		return comp;
	}
}
