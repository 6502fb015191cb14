// NGUI replacement: UIFont, a bitmap font component (nothing is drawn).
public class UIFont : UnityEngine.MonoBehaviour
{
}
