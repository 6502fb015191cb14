/*
 * Declares scene editor enums for camps, trigger conditions, dungeon play modes, executable
 * actions and export server targets. It also declares the export hook through which an element
 * builds its own XML.
 */
using System.Xml;
using UnityEngine;

namespace SceneEditor
{
    public enum CampGroupType
    {
        /// <summary>
        /// Justice is 0, so an unset camp reads as Justice.
        /// </summary>
        Justice = 0,
        Evil = 1,
    }
    public enum ConditionType
    {
        trigger = 0,
        segmentBegin = 1,
        segmentEnd = 2,
        beginDelay = 3,
        monsterEvent = 4,
        spriteDead = 5,
        dramaEnd = 6,
        dungeonEnd = 7,
    }
    public enum DungeonPlayType
    {
        Null = 0,//空类型，默认此类型
        Boss = 1,//BOSS 类型
        Extinct = 2,//清场类型
        Guard = 3,//守护类型
        Escort = 4,//护送类型
        Solo = 5,//个人保卫战类型
        Moba = 6,//moba类型
    }
    public enum ExecutionType
    {
        monsterWave = 0,
        barrier = 1,
        cameraMove = 2,
        mapAction = 3,
        mapRoute = 4,
        skeletonCamera = 5,
        showBossHp = 6,
        cameraPos = 7,
        drama = 8,
        dungeonEnd = 9,
        spriteSkill = 10,
        directionTips = 11,
        newbieEvent = 12,
        slowMotion = 13,
        activeTrigger = 14,
    }
    /// <summary>
    /// 服务器类型
    /// </summary>
    public enum ExportServerType
    {
        Develop = 0,     //开发服
        Branch = 1,     //分支服
        Stable = 2,     //测试服
        IOSSH = 3,      //现网服 
        Fanti = 4,      //反体服
    }
    public interface IGameElementExportEvent
    {
        /// <summary>
        /// doc is passed in because an XmlElement belongs to the XmlDocument that created it;
        /// appending one made by another document fails unless it is imported first.
        /// </summary>
        XmlElement MakeXML(XmlDocument doc);
    }
}
