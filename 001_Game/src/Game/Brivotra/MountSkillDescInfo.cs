/*
 * Holds one mount skill description, made up of its phase, name, description text and icon number,
 * all set once by the constructor into public fields.
 */
using PureMVC.Patterns;
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// 坐骑数据结构, passive table
    /// </summary>
    public class MountSkillDescInfo
    {
        public int phase;
        public string name;
        public string desc;
        public int icon;

        public MountSkillDescInfo(int phase, string name, string desc, int icon)
        {
            this.phase = phase;
            this.name = name;
            this.desc = desc;
            this.icon = icon;
        }
    }
}
