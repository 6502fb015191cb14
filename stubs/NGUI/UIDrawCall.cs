// NGUI replacement: UIDrawCall; nothing is drawn, so widgets have none unless one is set.
public class UIDrawCall : UnityEngine.MonoBehaviour
{
	public int renderQueue = 3000;
}
