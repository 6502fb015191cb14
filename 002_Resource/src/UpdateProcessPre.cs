/*
 * Sizes the launch background (Bg2 on pads, Bg1 otherwise) to the UIRoot's manual height and
 * screen aspect, then shows it.
 */
using UnityEngine;
using Resource;

public class UpdateProcessPre : MonoBehaviour
{
    public UpdateProcessPre()
    {

    }

    private void Awake()
    {
        UITexture tex = null;
        UIRoot root = gameObject.GetComponent<UIRoot>();

        if (Resource.UpdateManager.Instance.isPad())
        {
            tex = NxUICommonTools.GetChild<UITexture>(gameObject, "Bg2");
        }
        else {
            tex = NxUICommonTools.GetChild<UITexture>(gameObject, "Bg1");
        }

        if (root != null && tex != null)
        {
            // Example: height 720 on a 1920x1080 screen gives width 720 × 1920 / 1080 = 1280.
            tex.width = root.manualHeight * Screen.width / Screen.height;
            tex.height = root.manualHeight;
            tex.gameObject.SetActive(true);
        }
    }
}
