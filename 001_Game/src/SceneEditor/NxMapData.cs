/*
 * Declares the enums for editor map data: grid cell kinds, move and path modes, route shapes,
 * monster activity, refresh and rank, player careers, region shapes and scene entry condition
 * kinds. Every value is explicit.
 */
namespace SceneEditor
{
    using UnityEngine;

    /// <summary>
    /// 格子类型
    /// </summary>
    public enum MapGridType
    {
        /// <summary>
        /// 可行走
        /// </summary>
        walkable = 1,
        /// <summary>
        /// 障碍不可行走
        /// </summary>
        barrier = 2,
        /// <summary>
        /// Grid values are not contiguous: 1, 2 and 5, then 100 to 102. Zero is not a member, so
        /// default(MapGridType) matches no cell kind.
        /// </summary>
        safe = 5,
        camera = 100,
        block = 101,
        action = 102,
    }
    public enum MapMoveType
    {
        single = 0,//单用户系统
        wonder = 1,//不限制系统
    }
    public enum MapPathType
    {
        Space = 0,
        Land = 1,
    }
    public enum MapRouteType
    {
        curve = 0,
        line = 1,
    }
    public enum MonsterActiveType
    {
        inactive = 0,
        active = 1,
    }
    public enum MonsterRefreshType
    {
        Normal = 0,
        Special = 1,
    }
    public enum MonsterType
    {
        Normal = 0,
        Boss = 1,
    }
    public enum PlayerCareer
    {
        Null = 0,
        Warrior = 1,
        Master = 2,
    }
    public enum RegionType
    {
        Circle = 0,
        Sector = 1,
        Polygon = 2,
    }
    public enum SceneEnterType
    {
        lv = 0,
        item = 1,
        team = 2,
        pkstate = 3,
        lv_down = 4,
        lv_up = 5,
        start_time = 6,
        end_time = 7,
        limit_time = 8,
        people = 9,
        less = 10,
        fighting_pet = 11,
        pet_level = 12,
    }
}
