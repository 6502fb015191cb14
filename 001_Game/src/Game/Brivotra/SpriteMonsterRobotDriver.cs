/*
 * Gives a monster sprite automatic fighting as soon as its robot driver starts. It installs a
 * FightPatten with collect targets allowed and closest-target search, unless auto mode is already
 * open. The driver answers no requests.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class SpriteMonsterRobotDriver : SpriteSingleDriver<PlayerRobotLogic>
    {
        public SpriteMonsterRobotDriver() : base(DriverGroup.Robot, LogicGroup.Robot) { }

        public override void OnStart()
        {
            // The bAutoOpen check stops OnStart from replacing a pattern that is already running.
            if (!logic.m_auto.bAutoOpen)
            {
                logic.m_auto.pattern = new FightPatten();
                logic.m_auto.findClosest = true;
                logic.m_auto.bAutoOpen = true;
            }
        }
        public override void OnEnd()
        {
        }

        public override object OnRequest(int intCmd, RequestArgs args)
        {
            return null;
        }
    }
}
