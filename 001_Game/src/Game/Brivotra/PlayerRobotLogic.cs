/*
 * Auto-fight logic that owns the shared AutoMVo. It binds the RobotState face data to state
 * changes, then registers the manual Handle state and the Auto state before the base OnStart runs.
 */
using System.Collections.Generic;
using UnityEngine;


namespace Game.Brivotra
{
	class SpiritRobotId
	{
		/// <summary>
		/// Handle is manual control and Auto is automatic fighting.
		/// </summary>
		public static int Handle = 1;
		
		public static int Auto     = 2;
	}
	
	/// <summary>
	/// 自动战斗逻辑
	/// </summary>
	public class PlayerRobotLogic : SpriteStateLogic
	{
		public AutoMVo m_auto ;
		
		public PlayerRobotLogic()
		{
			intLogicName = LogicGroup.Robot;
			m_auto       = new AutoMVo(this);
		}

		public override void OnStart ()
		{
			RegisterDataState(objSprite.nxData.face["RobotState"],"fromState","toState","UpdateState");

			RegisterState(SpiritRobotId.Handle, new RobotHandleState(), SpiritRobotId.Handle, new List<int>(){SpiritRobotId.Auto}, true, false);
			RegisterState(SpiritRobotId.Auto,   new RobotAutoState(),   SpiritRobotId.Handle, new List<int>(){SpiritRobotId.Auto}, false, false);

			base.OnStart();
		}
	}
}
