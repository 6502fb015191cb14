/*
 * Mediator registered under the name "HellMediator". It subscribes to an empty notification list,
 * so PureMVC routes nothing to its empty HandleNotification.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using UnityEngine;

namespace Game.Brivotra
{
    class HallMediator:BaseMediator
    {
        public HallMediator() : base("HellMediator")
        {

        }
        public override IList<string> ListNotificationInterests()
        {
            return new List<string>();
        }

        public override void HandleNotification(INotification notification)
        {
            
        }
    }
}
