/*
 * Holds one navigation request: the target scene, block and point, a target sprite's id and group
 * code, the request kind from SceneNaviMVoType, and a callback for when it ends.
 */
using System;

namespace Game.Brivotra
{
    public class SceneNaviMVo
    {
        public bool bTrigger;           //触发导航
        public int intToSceneId;			//目标场景
        /// <summary>
        /// World coordinates of the target point; SceneNaviManager sets both to -9999 to mark a
        /// target that is a block only.
        /// </summary>
        public float fltEndPox;			//目标点坐标
        public float fltEndPoy;
        public int intSpriteId;            //寻路目标精灵id
        public int strSpriteGroup;				 //寻路目标精灵类型
        public int intNaviType = SceneNaviMVoType.NaviNone;           //寻路需求类型
        public Action onNaviEnd;         //寻路结束后的事件

        public bool resetBlockAtScene;  //目标场景屏障不是特定的,需要跳转过去后进行屏障寻址
        public int intToBlock = 1;            //目标场景屏障 
    }
}
