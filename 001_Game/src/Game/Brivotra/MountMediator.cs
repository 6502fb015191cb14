/*
 * Reacts to "Mount" notifications of type RideMount by checking the local player's state and, if
 * nothing blocks it, asking MountManager to mount. RideMount checks the player's involve, appear
 * and move logic in turn. It returns early on fighting, collecting, meditating, jumping or
 * boot-flying, or while the newbie horse guide view is open, and it calls Ride only when no mount
 * figure is set. The notification path passes the default isShowMsg of false, so the blocking
 * messages are not shown there.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;
using LuaInterface;

namespace Game.Brivotra
{
    public class MountMediator : BaseMediator
    {
        #region Member

        private MountState m_state = MountState.Null;
        private bool m_isAutoAdvance = false;
        private Vector2 m_startPos = new Vector2();
        private int m_upgradeCdTime = 0;
        private int m_fosterCdTime = 0;
        private bool m_operationFlag = true;

        NxScreenClickListener m_listener;

        #endregion

        public MountMediator():base("MountMediator")
        {
            
        }

        /// <summary>
        /// PureMVC delivers only the notification names listed here to HandleNotification.
        /// </summary>
        public override IList<string> ListNotificationInterests()
        {
            IList<string> notiList = new List<string>();
            notiList.Add("Mount");
            notiList.Add("RoleInfo");
            return notiList;
            
        }

        public override void HandleNotification(INotification notification)
        {
            string name = notification.Name;
            switch (name)
            {
                case "Mount":
                    {
                        // Only the RideMount type triggers an action; other "Mount" notification
                        // types fall through with no effect.
                        if (notification.Type == MountNotifyDef.RideMount)
                        {
                            RideMount();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// When isShowMsg is true, a blocked ride explains itself with an on-screen message, and an
        /// open horse guide view no longer blocks the ride.
        /// </summary>
        private void RideMount(bool isShowMsg = false)
        {
            NxSpriteObj playerSprite = SceneManager.Instance.player;
            // Without a valid player sprite nothing happens and no message is shown.
            if(playerSprite != null && playerSprite.valid)
            {
                SpriteInvolveLogic involveLogic = playerSprite.logic<SpriteInvolveLogic>(LogicGroup.Involve);
                int involveState = involveLogic.curStateId;
                //正在战斗中
                if (involveState == SpiritInvolveId.Fight)
                {
                    if(isShowMsg)
                    {
                        MSG.Instance.Show("Unable to mount in battling state");
                    }
                    return;
                }

                SpriteAppearLogic spriteAppearLogic = playerSprite.logic<SpriteAppearLogic>(LogicGroup.Appear);
                int appearState = spriteAppearLogic.curStateId;
                //正在采集中
                if (appearState == SpiritAppearId.Collect)
                {
                    if(isShowMsg)
                    {
                        MSG.Instance.Show("Unable to mount in when collecting");
                    }
                    return;
                }
                //正在打坐中
                if (appearState == SpiritAppearId.SitDown)
                {
                    if(isShowMsg)
                    {
                        MSG.Instance.Show("Unable to mount in during meditation");
                    }
                    return;
                }

                SpriteMoveLogic moveLogic = playerSprite.logic<SpriteMoveLogic>(LogicGroup.Move);
                int moveState = moveLogic.curStateId;
                if(moveState == SpiritMoveId.Jump || moveState == SpiritMoveId.BootFly)
                {
                    return;
                }

                // The guide view blocks only silent requests; with isShowMsg true this check is
                // skipped.
                NxWidget widget = NxLayout.Instance.GetWidget("NewBieHorseGuideView", false);
                if(widget != null && widget.state == WidgetState.Open && (isShowMsg == false))
                {
                    return;
                }

                // A mount figure of 0 is required before a ride is requested, and
                // MountManager.Ride then also requires mount status 1.
                int intCurMout = RoleInfoModel.Instance.roleBasicInfo.Get<int>(MountNxDataDef.intMountFigure, 0);
                if(intCurMout == 0)
                {
                    MountManager.Instance.Ride();
                }
            }
        }

        #region Data
        private static string AutoAdvanceMountTimerKey = "AutoAdvanceMountTimerKey";
        private static string AutoRideMountKey = "AutoRideMountKey";
        private static string MountOperationFlagKey = "MountOperationFlagKey";
        private const string UpgradeCDCountDownTimerKey = "UpgradeCDCountDownTimerKey";
        private const string FosterCDCountDownTimerKey = "FosterCDCountDownTimerKey";
        #endregion
    }
}
