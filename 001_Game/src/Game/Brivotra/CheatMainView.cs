/*
 * Runs the in-game cheat panel. Once the prefab loads asynchronously, it fills a recycled scroll
 * list with the grouped entries from CheatProxy, and a clicked entry fills the input box. The send
 * button then runs the entry locally, sends the text to the server through a "Cheat"/"SEND_MIJI"
 * notification, or both. m_currentData links the click handler to the send handler and is cleared
 * on every open. Closing always goes through a "Cheat"/"close" notification instead of hiding the
 * view directly.
 */
using System;
using UnityEngine;
namespace Game.Brivotra
{
    public class CheatMainView : NxBasicWidget
    {
        public CheatMainView()
        {
            bScreenShot = true;
        }

        private UIPanel m_panel;
        private UILabel m_txtCheat;
        private UILabel m_txtBtn;
        private UIInput m_inputCheat;

        private GameObject m_prefabLine;
        private NxOptimalScollView m_scrollView;

        /// <summary>
        /// Entry picked in the list, or null while the player types free text; OnSendCheat branches
        /// on it.
        /// </summary>
        private CheatConfigVo m_currentData;

        protected override void OnLoad()
        {
            // One load step is declared here and stepped only at the end of the prefab callback,
            // so the widget is not counted as loaded before every child is wired.
            SetStepCount(1);

            UIModelManager.Instance.GetUIGameObject("UICheat/UICheatView", (GameObject obj, object param) =>
            {
                gv = obj;

                m_panel = NxUICommonTools.GetChild<UIPanel>(gv, (string)null);
                m_scrollView = new NxOptimalScollView();
                m_scrollView.Load(NxUICommonTools.GetChild(gv, "UIScrollView"));
                // Lines are 80 units apart on the scroll axis, one cell per line, and GetCell
                // builds a cell when the pool is empty. This must follow Load and precede
                // OnConfigUI, because setting listData counts lines with the sub count and redraws
                // at once.
                m_scrollView.SetOptimalParms(80, GetCell);

                m_prefabLine = NxUICommonTools.GetChild(m_scrollView.cellParent, "Line");
                m_prefabLine.SetActive(false);
                // The UIInput and the UILabel are taken from the same object; OnSendCheat reads
                // the label's text.
                m_inputCheat = NxUICommonTools.GetChild<UIInput>(gv, "UICheatItem/InputLabel");
                m_txtCheat = NxUICommonTools.GetChild<UILabel>(gv, "UICheatItem/InputLabel");
                m_txtBtn = NxUICommonTools.GetChild<UILabel>(gv, "UICheatItem/Button/Label");
                NxUICommonTools.GetChild<UIButton>(gv, "UICheatItem/Button").onClick.Add(new EventDelegate(new EventDelegate.Callback(OnSendCheat)));
                // The close button only sends a notification; CheatMediator receives it and closes
                // the widget through the layout.
                NxUICommonTools.GetChild<UIButton>(gv, "Close/CloseBtn").onClick.Add(new EventDelegate(new EventDelegate.Callback(() =>
                {
                    SendNotification("Cheat", null, "close");
                })));

                OnConfigUI();


                Step(1);

            }, null, true, "UIPrefabs/{0}", null);
        }

        protected override void OnDestroy()
        {
            UIModelManager.Instance.DestroyUIGameObject("UICheat/UICheatView", gv);
        }

        protected override void OnOpen()
        {
            // Clearing the pick makes each fresh open act as free-text mode, with the plain
            // caption, until an entry is clicked.
            m_currentData = null;
            m_txtBtn.text = "Send scroll";

            m_panel.depth = nextPanelDepth;
            m_scrollView.AutoSetDepth();
            gv.SetActive(true);
        }

        protected override void OnClose()
        {
            gv.SetActive(false);
        }

        private void OnConfigUI()
        {
            // Each element of listCheatConfig is a group of up to five entries and the view has
            // one cell per line, so each line's cell gets a whole group. The setter also rebuilds
            // the visible cells and scrolls back to the start.
            m_scrollView.listData = CheatProxy.listCheatConfig;
        }

        private IOptimalScrollPanelCell GetCell()
        {
            // Called by the scroll view only when it has no pooled line. The new cell is a clone
            // of the hidden "Line" template and reports clicks to OnClickItem.
            CheatLineCell cell = new CheatLineCell();
            cell.Load(NGUITools.AddChild(m_scrollView.cellParent, m_prefabLine));

            cell.onClick = new Game.Brivotra.CheatLineCell.CheatItemClick(OnClickItem);

            return cell;
        }

        private void OnClickItem(CheatConfigVo configVo)
        {
            // The command goes into the label, the input value and the placeholder alike. The
            // caption names the entry, e.g. "Send scroll (Dungeon)".
            m_txtCheat.text = configVo.strCheat;
            m_inputCheat.value = configVo.strCheat;
            m_inputCheat.defaultText = configVo.strCheat;
            m_currentData = configVo;
            m_txtBtn.text = string.Format("Send scroll ({0})", configVo.strTitle);
        }

        /// <summary>
        /// Has three paths. A local entry runs client code chosen by its title, and a server entry
        /// sends the label text and then runs any client step for its title. With no pick, the
        /// typed text is sent if it is not empty. Every path ends by closing the widget, except the
        /// early returns for too-short camera input, which leave it open.
        /// </summary>
        private void OnSendCheat()
        {
            if (m_currentData != null)
            {
                if (m_currentData.bLocal ==true)
                {
                    string strText = m_txtCheat.text;
                    switch (m_currentData.strTitle)
                    {
                        case "Dungeon":
                            // The text must be an integer, since int.Parse throws otherwise; it
                            // becomes the last argument of the scene-enter request.
                            SendNotification("Scene", new RequestArgs(0,1,1,int.Parse(strText)), "scene_enter_request");
                            break;
                        case "Rapid":
                            break;
                        case "Game quality":
                            int iValue = 0;
                            int.TryParse(strText,out iValue);
                            break;
                        case "Scene movement":
                            // Needs at least five comma-separated numbers, e.g. "1,2,3,4,0.5". The
                            // first four build the follow-camera strategy and the fifth is the
                            // last argument of ReplaceTruckStrategy.
                            string[] strTemp = Tools.GetStrSplice(strText,",");
                            if (strTemp.Length < 5)
                            {
                                return;
                            }
                            SceneManager.Instance.scene.sceneObj.camera.ReplaceTruckStrategy(string.Empty, new FollowPlayerCameraStrategy(
                                float.Parse(strTemp[0]), float.Parse(strTemp[1]),
                                float.Parse(strTemp[2]), float.Parse(strTemp[3])), float.Parse(strTemp[4]));
                            break;
                        case "Scene feature":
                            string[] strTem = Tools.GetStrSplice(strText,",");
                            // Nine parts are required but only the first six are read, as two
                            // Vector3 values from parts 0-2 and 3-5; 15 is passed as the last
                            // argument.
                            if (strTem.Length < 9)
                            {
                                return;
                            }
                            SceneManager.Instance.scene.sceneObj.camera.SetFaceStrategy("TargetCameraStrategy", new TargetCameraStrategy(
                                new Vector3(float.Parse(strTem[0]), float.Parse(strTem[1]), float.Parse(strTem[2])),
                                new Vector3(float.Parse(strTem[3]), float.Parse(strTem[4]), float.Parse(strTem[5]))), 15f);
                            break;
                        case "Search route":
                            RoleInfoModel.Instance.roleBasicInfo.Set("bDrawNaviRoute", true);
                            break;
                        case "Landscpae grid":
                            // Needs a spawned player and text such as "12,34". The two integers
                            // are checked against the player's terrain data and the result is
                            // shown as a message; fewer than two parts do nothing.
                            if (SceneManager.Instance.player != null)
                            {
                                string[] strBlock = strText.Split(new char[] { ',' });
                                if (strBlock != null && strBlock.Length >= 2)
                                {
                                    if (SceneManager.Instance.player.mapObj.terrain.data.ValidBlock(int.Parse(strBlock[0]), int.Parse(strBlock[1])))
                                    {
                                        MSG.Instance.Show("Able to move to grid");
                                    }
                                    else
                                    {
                                        MSG.Instance.Show("Unable to move to grid");
                                    }
                                }
                            }
                            break;
                        case "Play story":
                            break;
                        case "Open arena":
                            System.DateTime dateTime = System.DateTime.Now;
                            // Builds a window from ten minutes before now to ten minutes after. At
                            // 14:30 the text is "jjcstart_14_20_14_40", and it goes out the same
                            // way as typed commands.
                            string time = dateTime.Hour + "_" + (System.DateTime.Now.Minute - 10);
                            System.DateTime dateTimee = System.DateTime.Now;
                            string timee = dateTimee.Hour + "_" + (System.DateTime.Now.Minute + 10);
                            string text = "jjcstart_" + time + "_" + timee;
                            SendNotification("Cheat", text, "SEND_MIJI");
                            break;
                        case "Deploy mount":
                            PureMVC.Patterns.Facade.Instance.SendNotification("Mount", null, MountNotifyDef.EnableMount);
                            break;
                        case "Skill CD":
                            break;
                        case "Logout SDK":
                            break;
                        case "Camera distance":
                            SceneManager.Instance.scene.sceneObj.logic<CameraZoomLogic>(LogicGroup.CameraZoom).isActive = true;
                            SendNotification("Cheat", null, "close");
                            break;
                        case "Effect function test":
                            // Adds the component to the main camera if it is missing, then flips
                            // the static switch shared by all instances.
                            TestToolsEffect toolsEffect = UtilsGameObj.CheckComponent<TestToolsEffect>(Camera.main.gameObject);
                            TestToolsEffect.isActive = !TestToolsEffect.isActive;
                            break;
                        case "Resolution":
                            int width;
                            Resolution reso = Screen.currentResolution;
                            width = reso.width;
                            int height = Screen.currentResolution.height;
                            const int suggestHeight = 720;
                            if (height > suggestHeight)//屏幕分辨率改成720的高度
                            {
                                // Keeps the aspect ratio: 1920x1080 gives 1920/1080*720 = 1280, so
                                // the mode becomes 1280x720 full screen. Screens 720 high or less
                                // are left as they are.
                                int index = (int)((float)width / height * suggestHeight);
                                Screen.SetResolution(index, suggestHeight, true);
                            }
                            break;
                        case "Clear Lua":
                            break;
                        case "Clear UI":
                            break;
                        case "Clear Model":
                            break;
                        case "Open Guide Interface":
                            break;
                        case "NxLogger":
                            // Reuses an object of that name or creates one, and adds the logger
                            // only if it is missing, so repeated sends do not stack components.
                            GameObject loggerObj  = GameObject.Find("NxLogger");
                            if (null == loggerObj)
                            {
                                loggerObj = new GameObject("NxLogger");
                            }
                            if (null != loggerObj)
                            {
                                NxLogger loggerComp = loggerObj.GetComponent<NxLogger>();
                                if (null == loggerComp)
                                {
                                    loggerObj.AddComponent<NxLogger>();
                                }
                            }
                            break;
                        case "Check Lua Memory":
                            break;
                        case "Clear PlayerPrefs":
                            break;
                        case "Open Recording Scroll":
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // Server entries are sent first with the current label text; the switch below
                    // only adds client steps afterwards.
                    SendNotification("Cheat", m_txtCheat.text, "SEND_MIJI");
                    switch (m_currentData.strTitle)
                    {
                        case "Change Scene":
                            {
                                Debugger.Log("切换场景...");
                                // Before the switch, navigation is cancelled, the robot state's
                                // target is set and the player's free-target trigger is raised. If
                                // the Lua-side player object is valid, its action 29 is also
                                // called with false.
                                SceneNaviManager.Instance.CancelNavi();
                                RoleInfoModel.Instance.roleBasicInfo.face["RobotState"]["toState"] = SpiritRobotId.Handle;
                                SceneManager.Instance.player.logic<PlayerTargetLogic>(LogicGroup.PlayerTarget).m_Free.bTrigger = true;
                                var spriteObj = SceneManager.Instance.playerLua;
                                if (spriteObj != null && spriteObj.valid)
                                {
                                    spriteObj.DoAction(29, new object[] { false });
                                }
                            }
                            break;
                        case "Delete account":
                            GameNetWork.Instance.Disconnect();
                            SendNotification("Scene", 97, "GotoScene");
                            break;
                    }
                }
            }
            else
            {
                // Empty text sends nothing, but the widget is still closed below.
                if (!string.IsNullOrEmpty(m_txtCheat.text))
                    SendNotification("Cheat", m_txtCheat.text, "SEND_MIJI");
            }
            SendNotification("Cheat", null, "close");
        }
    }
}
