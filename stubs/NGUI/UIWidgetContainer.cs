// NGUI replacement: UIWidgetContainer, the base of buttons, toggles, lists, grids and tables.
public class UIWidgetContainer : UnityEngine.MonoBehaviour
{
}
