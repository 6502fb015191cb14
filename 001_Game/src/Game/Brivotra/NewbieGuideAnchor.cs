/*
 * Drives a guidance arrow that rides with the player and points toward a destination. OnProcess
 * samples the sprite's position and altitude once per logic tick and turns the change into speeds.
 * OnRender extrapolates from those speeds over the real time since the last update and eases the
 * heading toward the line from the sprite to m_toPos. SetTaskPoint picks m_toPos and runs again
 * whenever CheckTaskPoint sees the player change scene or block.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Game.Brivotra
{
public class NewbieGuideAnchor : BasicModelAnchor
{
    // 用于HMI动态补点的速度参数，来源于SpriteLogic
    private Vector2 m_horizFace = Vector2.zero;
    private float m_horizSpeed;
    private float m_vertiSpeed;
    /// <summary>
    /// Sprite position at the last OnProcess; each tick restarts extrapolation from here.
    /// </summary>
    private Vector2 m_lastPosition = Vector2.zero;
    private Vector2 m_modelPosition = Vector2.zero;
    private Vector2 m_modelHeder = Vector2.zero;
    private float m_lastAltitude;
    private float m_modelAltitude;
    /// <summary>
    /// Extra world height; SetTaskPoint sets 100 when no scene path is found, which lifts the arrow
    /// far above the player.
    /// </summary>
    private float m_offSetAltitude;

    // 玩家角色SPRITE指针
    private NxSpriteObj m_objSprite;

    // 任务箭头主体挂点地图模型指针
    private NxMapModel m_mapModel;

    // 应用角度、方位值
    private float m_angleRange = 30f;

    /// <summary>
    /// Stays -1 until SetTaskPoint records the player's scene and block; CheckTaskPoint compares
    /// against these.
    /// </summary>
    private int m_intFromBlock = -1;
    private int m_intFromScene = -1;
    private int m_intToScene = -1;
    private float m_pox = -1;
    private float m_poy = -1;
    private int m_intToBlock = -1;
    private Vector2 m_toPos = Vector2.zero;

    // 刷新时间
    private float m_updateTime = 0f;

    /// <summary>
    /// A target scene of -1 means the current scene; a target block of -1 is replaced by that
    /// scene's bornBlock when the blocks do not match.
    /// </summary>
    public NewbieGuideAnchor(NxSpriteObj objSprite,float pox = 0, float poy = 0, int intToScene = -1, int intToBlock = -1)
    {
        m_intToScene = intToScene;
        m_pox = pox;
        m_poy = poy;
        m_intToBlock = intToBlock;
        // SetTaskPoint reads the player from SceneManager, not m_objSprite, so it can run before
        // the sprite field is set.
        SetTaskPoint();
        m_objSprite = objSprite;
    }

    public override AnchorMoment frameType
    {
        get { return AnchorMoment.CurFrame; }
    }

    public override Vector3 position
    {
        get
        {
            // The map model is found lazily; the call that finds it still returns Vector3.zero,
            // and later calls return the offset position.
            if (m_mapModel == null)
            {
                if (m_objSprite.mapObj != null)
                {
                    m_mapModel = m_objSprite.mapObj.m_view;
                }
            }
            else
            {
                Vector3 vecPos = m_mapModel.position;
                return new Vector3(vecPos.x + m_modelPosition.x, m_mapModel.position.y + m_modelAltitude + m_offSetAltitude, m_mapModel.position.z + m_modelPosition.y);
            }
            return Vector3.zero;
        }
    }

    public override Quaternion rotation
    {
        get
        {
            Vector2 header = m_modelHeder;
            Vector3 v = new Vector3(header.x, 0, header.y);
            if (v != Vector3.zero)
            {
                Quaternion rot = Quaternion.LookRotation(v);
                return rot;
            }
            return Quaternion.identity;
        }
    }

    private bool CheckTaskPoint()
    {
        // True after a scene or block change, or while no start has been recorded; SetTaskPoint
        // then records the new values so the check settles.
        if (m_intFromScene != SceneManager.Instance.intSceneId || m_intFromBlock != SceneManager.Instance.player.intBlock)
        {
            return true;
        }
        return false;
    }
    private void SetTaskPoint()
    {
        NxSpriteObj player = SceneManager.Instance.player;
        if(m_intToScene == -1)
        {
            m_intToScene = SceneManager.Instance.intSceneId;
        }
        if (player != null && player.mapObj != null)
        {
            // 能得到当前场景和角色编号，设置初始的起点和终点坐标，以便首次刷新箭头的位置
            m_intFromScene = SceneManager.Instance.intSceneId;
            m_intFromBlock = player.intBlock;
            // Same scene and block: the target is the given coordinates halved, so pox 40 and poy
            // 20 give (20, 10).
            if (m_intFromScene == m_intToScene && m_intFromBlock == m_intToBlock)
            {
                m_offSetAltitude = 0;
                m_toPos = new Vector2(m_pox/2, m_poy/2);
            }
            else
            {
                SceneInfoConfigVo sceneConfig = SceneManager.Instance.GetSceneInfoConfigVo(m_intToScene);
                if (m_intToBlock == -1)
                {
                    m_intToBlock = sceneConfig.bornBlock;
                }
                List<int> pathScenes = SceneNaviManager.Instance.FindScenePath(m_intFromScene, m_intToScene, m_intFromBlock, m_intToBlock);
                // Only the first scene on the path is used: the arrow aims at the exit toward it,
                // and a zero exit position leaves the previous target and offset unchanged.
                if (pathScenes.Count > 0)
                {
                    //得出跳转的终点
                    int targetScene = pathScenes[0];
                    // 查询跳转点坐标
                    Vector2 endPoint = SceneNaviManager.Instance.GetExitPosition(targetScene);
                    if (endPoint != Vector2.zero)
                    {
                        m_offSetAltitude = 0f;
                        m_toPos = endPoint;
                    }
                }
                else
                {
                    m_offSetAltitude = 100;
                }
                
            }
        }
    }

    private void SetAltitudeByHeader(Vector2 header)
    {
        // A heading with positive y sets the offset to 3 when intMountStatus is 2 and to 2
        // otherwise; any other heading sets 0.
        if (m_modelHeder.y > 0)
        {
            int intMountStatus = RoleInfoModel.Instance.roleBasicInfo.Get<int>("intMountStatus",0);
            if (intMountStatus == 2)
            {
                m_offSetAltitude = 3f;
            }
            else
            {
                m_offSetAltitude = 2f;
            }
        }
        else
        {
            m_offSetAltitude = 0;
        }
    }

    public override void OnAttach()
    {
        // Setting the last values equal to the current ones means the first OnProcess sees no
        // movement unless the sprite has already moved.
        m_modelPosition = m_objSprite.position;
        m_lastPosition = m_modelPosition;
        m_modelHeder = m_objSprite.header;
        m_modelAltitude = m_objSprite.altitude;
        m_lastAltitude = m_objSprite.altitude;
        base.OnAttach();
    }
    // 其主要功能是补点
    public override void OnProcess(float curTime, float tick)
    {
        //挂点上次记录时间记为当前时间
        m_updateTime = Time.time;
        //挂点位置为 上次更新后 玩家的位置
        m_modelPosition = m_lastPosition;
        // While the sprite reports exactly the origin, horizontal sampling is skipped and the
        // previous speed stays in place.
        if (Vector2.zero != m_objSprite.position)
        {
            //记录挂点与玩家的位移间对准向量方向
            Vector2 curHoriz = m_objSprite.position - m_lastPosition;
            if (curHoriz.magnitude != 0)
            {
                // Speed is distance over the tick: moving 0.2 during a 0.1 tick gives 2 units per
                // second.
                m_horizSpeed = curHoriz.magnitude / tick;
                m_horizFace = curHoriz.normalized;
            }
            else
            {
                m_horizSpeed = 0;
                m_horizFace = Vector2.zero;
            }
            m_lastPosition = m_objSprite.position;
        }
        m_modelAltitude = m_lastAltitude;
        if (m_lastAltitude != m_objSprite.altitude)
        {
            m_vertiSpeed = (m_objSprite.altitude - m_modelAltitude) / tick;
        }
        else
        {
            m_vertiSpeed = 0;
        }
        m_lastAltitude = m_objSprite.altitude;
        if(CheckTaskPoint())
        {
            SetTaskPoint();
        }
    }
    public override bool OnRender(float curTime, float tick)
    {
        // The incoming tick is replaced by the real time since the last OnProcess or OnRender, so
        // extrapolation matches the time actually elapsed between samples.
        tick = Time.time - m_updateTime;
        m_updateTime = Time.time;
        if (0 < m_horizSpeed && Vector2.zero != m_horizFace)
        {
            // 加速度渲染补点
            m_modelPosition += m_horizSpeed * m_horizFace * tick;
        }
        if (0 != m_vertiSpeed)
        {
            // 加速度渲染补点
            m_modelAltitude += m_vertiSpeed * tick;
        }
        // The Lerp t is this frame's time over the fixed step, clamped to 1 by Vector2.Lerp: a
        // 0.01 frame with a 0.02 step moves the heading halfway.
        if (m_modelHeder != m_toPos - m_objSprite.position)
        {
            // 获取角色与终点连线向量，并平滑插值过到当前挂点
            m_modelHeder = Vector2.Lerp(m_modelHeder, (m_toPos - m_objSprite.position), (tick / Time.fixedDeltaTime));
        }
        return true;
    }

    public override void OnDetach()
    {
        base.OnDetach();
    }
}
}
