/*
 * Configures movement along a route as one protobuf-net message: mapRouteType and mapMoveType as
 * strings, a sampleNum count, a speed and an acceleration, and a nested MapElementPathConfigVo for
 * the path itself.
 */
using ProtoBuf;
using System;
using UnityEngine;
using LitJson;


namespace Game.Brivotra
{
	/// <summary>
	/// Member 7 travels under the wire name mapRouteId yet holds a whole MapElementPathConfigVo,
	/// not an id; it is null until set or read, and a null value is not written.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"MapRouteSegExecutionConfigVo")]
	public class MapRouteSegExecutionConfigVo : IExtensible
	{
		public MapRouteSegExecutionConfigVo()
		{
		}
		
		//编号
		
		[ProtoMember(1,Name = @"id",DataFormat = DataFormat.Default)]
		public int id;
		
		//寻路类型
		
		[ProtoMember(2,Name = @"mapRouteType",DataFormat = DataFormat.Default)]
		public string mapRouteType;
		
		//样条曲线采样数
		
		[ProtoMember(3,Name = @"sampleNum",DataFormat = DataFormat.Default)]
		public int sampleNum;
		
		//地图移动类型
		
		[ProtoMember(4,Name = @"mapMoveType",DataFormat = DataFormat.Default)]
		public string mapMoveType;
		
		//路点移动速度
		
		[ProtoMember(5,Name = @"speed",DataFormat = DataFormat.Default)]
		public float speed;
		
		//路点移动加速速度
		
		[ProtoMember(6,Name = @"acceleratedSpeed",DataFormat = DataFormat.Default)]
		public float acceleratedSpeed;
		//寻路路径配置
		
		[ProtoMember(7,Name = @"mapRouteId",DataFormat = DataFormat.Default)]
		public MapElementPathConfigVo mapRoute;
		
		
			
			/*-----------------------以下工具自动生成请勿删除或修改--------------------*/
		#region 工具自动生成
		#endregion 工具自动生成
		
		#region Extensible
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
