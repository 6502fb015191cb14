/*
 * Mediator registered as "SettingMediator" that declares interest in "RoleInfo" notifications and
 * adds no notification handling of its own.
 */
using System.Collections;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace Game.Brivotra
{
    public class SettingMediator : BaseMediator
    {
        public SettingMediator():base("SettingMediator")
        {
            
        }

        public override IList<string> ListNotificationInterests()
        {
            IList<string> notiList = new List<string>();
            notiList.Add("RoleInfo");
            return notiList;

        }

    }
}
