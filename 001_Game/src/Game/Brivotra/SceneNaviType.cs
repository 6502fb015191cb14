/*
 * Integer codes 0 to 3 for how a sprite arrives at a scene's entry point. sceneConfigVo stores
 * them as intSceneNaviType.
 */
using UnityEngine;
namespace Game.Brivotra
{
    public class SceneNaviType
    {
        public const int intType0 = 0; //0：不寻路，从进点出发不渐隐  
        public const int intType1 = 1;//：不寻路，从进点出发渐隐
        public const int intType2 = 2;//：不寻路，直接放到进点
        public const int intType3 = 3;//：寻路
    }
}
