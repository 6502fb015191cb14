/*
 * Shows a debug panel through OnGUI while the static isActive flag is set, listing effects read
 * from a config asset and spawning copies of the chosen one in front of the main camera. Start
 * loads the list through UpdateManager. m_effectFileList keeps the full asset paths and m_effects
 * the names after the last '/', in the same order, so the grid index picks the path to load.
 * PlayEffect instantiates the chosen asset m_effectCount times, and a coroutine destroys the
 * copies after three seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Resource;

public class TestToolsEffect : MonoBehaviour
{

    public static bool isActive = false;

    Vector2 m_scrollPos = Vector2.zero;
    string[] m_effects;
    int m_effectIndex = 0;

    float m_elapseTime;
    float m_lastTime;
    float m_updateInterval = 1;
    int m_updateFrame = 0;
    int m_fps = 0;

    /// <summary>
    /// Kept as a float but set only from the slider, truncated to a whole number from 1 to 200.
    /// </summary>
    float m_effectCount = 1;
    string m_curEffectName = string.Empty;

    GameObject m_effectRootObj;

    List<string> m_effectFileList = new List<string>();

    void Start()
    {
        m_effectRootObj = new GameObject("EffectPerformanceRoot");

        UpdateManager.Instance.LoadOrDownload(new AssetBundleFileInfo("Config/effect_info", true, false), (fileInfo) =>
        {
            TextAsset text = Object.Instantiate(fileInfo.bundle.mainAsset) as TextAsset;
            if (!string.IsNullOrEmpty(text.text))
            {
                // Splitting on both CR and LF with empty entries dropped means CRLF line ends and
                // blank lines add no entries.
                string[] lines = text.text.Split(new char[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries);

                for (int i = 0; i < lines.Length; ++i)
                {
                    m_effectFileList.Add(lines[i]);
                }
            }

            List<string> allEffects = new List<string>();

            foreach (var effectFile in m_effectFileList)
            {
                // Keeps the text after the last '/', so fx/fire gives fire; with no '/',
                // LastIndexOf returns -1 and the whole line is kept.
                string name = effectFile.Substring(effectFile.LastIndexOf("/") + 1, effectFile.Length - effectFile.LastIndexOf("/") - 1);
                allEffects.Add(name);
            }

            m_effects = allEffects.ToArray();
        }, true, true);
    }

    void OnDestroy()
    {
        // Stops any DestroyEffect coroutines still waiting when this object is destroyed.
        this.StopAllCoroutines();
    }

    void Update()
    {
        m_updateFrame++;
    }

    void FixedUpdate()
    {
        m_elapseTime += Time.fixedDeltaTime;
        if (m_elapseTime > m_updateInterval)
        {
            m_elapseTime = 0;
            // Frames counted in Update divided by the interval; with the default 1 second, 58
            // frames give an FPS of 58.
            m_fps = (int)(m_updateFrame / m_updateInterval);
            m_updateFrame = 0;
        }
    }

    void PlayEffect(int index)
    {
        // Ignores indices outside the loaded path list, including any index before the config has
        // loaded.
        if (index < 0 || index >= m_effectFileList.Count) return;

        UpdateManager.Instance.LoadOrDownload(new AssetBundleFileInfo(m_effectFileList[index], true, false), (fileInfo) =>
        {
            List<GameObject> gameObjectList = new List<GameObject>();
            for (int i = 0; i < m_effectCount; ++i)
            {
                GameObject go = Object.Instantiate(fileInfo.bundle.mainAsset) as GameObject;
                go.transform.parent = m_effectRootObj.transform;
                // Only direct children move to the Default layer; the root and deeper objects keep
                // their layers.
                for (int j = 0; j < go.transform.childCount; j++)
                {
                    GameObject cgo = go.transform.GetChild(j).gameObject;

                    cgo.layer = LayerMask.NameToLayer("Default");
                }

                Transform camT = Camera.main.transform;
                float offset = 2.0f;
                // Each copy is placed 10 to 15 units ahead of the camera and up to 2 units off to
                // the side and up or down.
                go.transform.position = camT.position + camT.forward * UnityEngine.Random.Range(10.0f, 15.0f) + camT.right * UnityEngine.Random.Range(-offset, offset) + camT.up * UnityEngine.Random.Range(-offset, offset);

                gameObjectList.Add(go);
            }

            // Each press starts its own coroutine, which destroys that batch after three seconds.
            StartCoroutine(DestroyEffect(gameObjectList));
        }, true, true);
    }

    IEnumerator DestroyEffect(List<GameObject> list)
    {
        yield return new WaitForSeconds(3);
        list.ForEach((obj)=>
        {
            Object.Destroy(obj);
        });
    }

    void OnGUI()
    {
        // Nothing is drawn while isActive is false; the Close button clears it.
        if (!isActive) return;

        GUI.skin.label.fontSize = 30;
        GUI.skin.button.fontSize = 30;

        float buttonHeight = 80;
        // The panel area is half the screen in each dimension and centred, with 80-pixel rows laid
        // out above and below its top edge.
        float moduleWidth = Screen.width * 0.5f;
        float modelHeight = Screen.height * 0.5f;
        float moduleX = Screen.width * 0.5f - moduleWidth * 0.5f;
        float moduleY = Screen.height * 0.5f - modelHeight * 0.5f;

        if (GUI.Button(new Rect(moduleX + moduleWidth * 0.3f, moduleY - buttonHeight * 0.25f, moduleWidth*0.5f, buttonHeight), "Play effect"))
        {
            PlayEffect(m_effectIndex);
        }

        if (GUI.Button(new Rect(moduleX + moduleWidth * 0.8f + 20, moduleY - buttonHeight * 0.25f, moduleWidth * 0.25f, buttonHeight), "Close test"))
        {
            isActive = false;
        }

        if (GUI.Button(new Rect(moduleX + moduleWidth + 80, moduleY + buttonHeight * 2, moduleWidth * 0.25f, buttonHeight), "Up"))
        {
            m_scrollPos.y -= buttonHeight * 3;
        }

        if (GUI.Button(new Rect(moduleX + moduleWidth + 80, moduleY + buttonHeight + modelHeight, moduleWidth * 0.25f, buttonHeight), "Bot"))
        {
            m_scrollPos.y += buttonHeight * 3;
        }

        GUI.Label(new Rect(moduleX, moduleY - buttonHeight * 2, moduleWidth, buttonHeight), string.Format("FPS：{0}", m_fps));

        GUI.Label(new Rect(moduleX, moduleY - buttonHeight, moduleWidth, buttonHeight), string.Format("Chosen effect: {0}", m_curEffectName));

        GUI.Label(new Rect(moduleX, moduleY , moduleWidth, buttonHeight), string.Format("Effect amount: " + m_effectCount));
        m_effectCount = (int)GUI.HorizontalSlider(new Rect(moduleX, moduleY + buttonHeight, moduleWidth, buttonHeight), m_effectCount, 1, 200);

        

        if (m_effects != null)
        {
            // The slider range gives one 80-pixel row per effect; Up and Bot move the view by
            // three rows.
            m_scrollPos.y = (int)GUI.VerticalSlider(new Rect(moduleX + moduleWidth + 30, moduleY + buttonHeight * 2, moduleWidth, modelHeight), m_scrollPos.y, 0.0f, buttonHeight * m_effects.Length);
            m_scrollPos = GUI.BeginScrollView(new Rect(moduleX, moduleY + buttonHeight * 2, moduleWidth, modelHeight), m_scrollPos, new Rect(moduleX, moduleY + buttonHeight * 2, moduleWidth, buttonHeight * m_effects.Length));

            m_effectIndex = GUI.SelectionGrid(new Rect(moduleX + 50, moduleY + buttonHeight * 2, moduleWidth - 100, buttonHeight * m_effects.Length), m_effectIndex, m_effects, 1);

            // The displayed name changes only for a valid index.
            if (m_effectIndex >= 0 && m_effectIndex < m_effects.Length)
            {
                m_curEffectName = m_effects[m_effectIndex];
            }

            GUI.EndScrollView();
        }
    }
}
