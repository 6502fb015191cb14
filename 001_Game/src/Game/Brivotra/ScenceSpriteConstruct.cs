/*
 * Holds the placement data a scene uses to build a sprite. SpriteConstructSceneData checks and
 * stores the position, facing, camp, data container, map and parent. ScenceSpriteConstruct wraps
 * that data and exposes the camp and data container as read-through properties. It also gives
 * subclasses a hook that runs when the built sprite is initialised.
 */
using System;
using UnityEngine;

namespace Game.Brivotra
{
    public class ScenceSpriteConstruct: IScenceSpriteConstruct
    {
        /// <summary>
        /// 阵营ID
        /// </summary>
        public int strGroupTag = 0;

        /// <summary>
        /// 对象半径
        /// </summary>
        public float radius;

        /// <summary>
        /// 对象重量
        /// </summary>
        public float weight = 0.0f;

        /// <summary>
        /// 模型高度
        /// </summary>
        public float modelRoof = 0.0f;

        /// <summary>
        /// 场景的数据文件
        /// </summary>
        protected SpriteConstructSceneData m_sceneData;

        /// <summary>
        /// The data object is kept by reference, so groupCamp and nxData read its current fields on
        /// every access.
        /// </summary>
        public ScenceSpriteConstruct(SpriteConstructSceneData sceneData)
        {
            m_sceneData = sceneData;
        }

        /// <summary>
        /// 对象的标识符,像迷雾宫(0倍),主城(1倍)，野外(2倍)，拍卖行(4倍)
        /// </summary>
        public int groupCamp
        {
            get { return m_sceneData.camp_group; }
        }

        public NxData nxData
        {
            get { return m_sceneData.nxData; }
        }

        /// <summary>
        /// Public entry point that only forwards to the virtual handler. Subclasses override
        /// OnScenceSpriteInitHandler; the base version does nothing.
        /// </summary>
        public void OnScenceSpriteInit(NxSpriteObj objSprite)
        {
            this.OnScenceSpriteInitHandler(objSprite);

        }

        //对象初始化后
        protected virtual void OnScenceSpriteInitHandler(NxSpriteObj objSprite)
        {

        }
    }

    /// <summary>
    /// 对象构造数据
    /// </summary>
    public class SpriteConstructSceneData
    {
        /// <summary>
        /// 生成对象的高度
        /// </summary>
        public float height;

        /// <summary>
        /// 对象阵营ID
        /// </summary>
        public int camp_group;

        /// <summary>
        /// 对象数据容器
        /// </summary>
        public NxData nxData;

        /// <summary>
        /// 位置
        /// </summary>
        public Vector2 position;

        /// <summary>
        /// 方向
        /// </summary>
        public Vector2 header;

        /// <summary>
        /// 地图对象
        /// </summary>
        public NxMapObj mapObj;

        /// <summary>
        /// 父对象
        /// </summary>
        public NxSpriteObj parentSprite;


        public SpriteConstructSceneData(Vector2 position, Vector2 header, int camp_group, NxData nxdata, NxMapObj mapObj, NxSpriteObj parentSprite = null, float height = 0)
        {
            this.height = height;
            this.position = position;
            this.header = header;
            // The constructor throws for a facing vector that is zero, or that has one zero
            // component with both components within 0.01. For example, (0, 0.005) throws, while
            // (0, 0.02) and (0.5, 0.5) pass.
            if (Vector2.zero == header || ((header.x * header.y) == 0 && Mathf.Abs(header.x) <= 0.01f && Mathf.Abs(header.y) <= 0.01f))
            {
                throw new System.ArgumentNullException("header");
            }
            this.mapObj = mapObj;
            // A camp of 0 is replaced with CampGroup.Evil, so the stored camp is never 0. Any
            // non-zero value is kept as given.
            this.camp_group = camp_group == 0 ? (int)CampGroup.Evil : camp_group;
            this.parentSprite = parentSprite;
            this.nxData = nxdata;
        }
    }
}
