/*
 * Defines the integer ids of the gravity states and the logic that owns them. SpriteGravtiyLogic
 * builds the shared hover data, with gravity 0 in air mode and 48 otherwise, and the roof data. It
 * registers the Land, Roof and Hover states before calling the base OnStart; Fly is not registered
 * here.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
	class GravtiyStateId
	{
		public static int Hover = 1;
		public static int Roof = 2;
		public static int Land = 3;
		public static int Fly = 4;
	}

	/// <summary>
	/// 重力逻辑
	/// 初期为对象状态机增加了重力状态
	/// 和状态机共同管理所有高度影响状态参数
	/// </summary>
	public class SpriteGravtiyLogic: SpriteStateLogic
	{
		public RoofMVo			m_Roof;
		public HoverMVo			m_Hover;

		public SpriteGravtiyLogic(bool bAirMode, IRegion region)
		{
			intLogicName = LogicGroup.Gravtiy;

			m_Hover = new HoverMVo(bAirMode ? 0 : 48);
			m_Roof = new RoofMVo(region);
		}

		public override void OnStart ()
		{
			RegisterState(GravtiyStateId.Land,  	new GravityStateLand(),  	GravtiyStateId.Hover, 	new List<int>(){GravtiyStateId.Hover}, false,	false);
			RegisterState(GravtiyStateId.Roof,  	new GravityStateRoof(),  	GravtiyStateId.Hover, 	new List<int>(){GravtiyStateId.Hover}, false,	false);
			RegisterState(GravtiyStateId.Hover, 	new GravityStateHover(),  	GravtiyStateId.Land, 	new List<int>(){GravtiyStateId.Roof},  true,	false);

			base.OnStart();
		}
	}
}
