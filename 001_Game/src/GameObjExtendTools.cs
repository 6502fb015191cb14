/*
 * Hides a Transform, GameObject or UI widget by moving its local position to (-10000, 0, 0) while
 * it stays active. The old position is not saved, so showing it again needs a new position.
 */
using UnityEngine;

public static class GameObjExtendTools {

	/// <summary>
	/// 将TransForm隐藏
	/// </summary>
	/// <param name="tr">Tr.</param>
	public static void Hide(this Transform tr){
		tr.localPosition =  new Vector3(-10000, 0);
	}

	 
	public static void Hide(this GameObject go){
		go.transform.localPosition = new Vector3(-10000,0);
	}

	public static void Hide(this UILabel go)
	{
		go.transform.localPosition = new Vector3(-10000,0);
	}
	public static void Hide(this UIButton go)
	{
		go.transform.localPosition = new Vector3(-10000,0);
	}
	public static void Hide(this UISprite go)
	{
		go.transform.localPosition = new Vector3(-10000,0);
	}
	public static void Hide(this UITexture go)
	{
		go.transform.localPosition = new Vector3(-10000,0);
	}
}
