// NGUI replacement: UIAtlas, a sprite atlas component (nothing is drawn).
public class UIAtlas : UnityEngine.MonoBehaviour
{
}
