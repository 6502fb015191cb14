/*
 * Two static tables that map integer ids to string keys. In SkillAttackBuff several ids share one
 * key. SkillStatusBuff holds a single entry for id 1.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


namespace Game.Brivotra 
{
    public class SpriteUIHurtDef
    {

        public static Dictionary<int, String> SkillAttackBuff = new Dictionary<int, string>
        {
                {600731, "fight_teshu_huobu" },
                {600431, "fight_teshu_huobu" },
                {600231, "fight_teshu_huobu" },
                {600401, "fight_teshu_fanshan" },
                {600421, "fight_teshu_lianji"},
                {900011, "fight_teshu_xuanyun" },//眩晕
                {900021, "fight_teshu_jiansu" },//减速
                {900031, "fight_teshu_zhongdu" },//中毒
        };
        public static Dictionary<int, String> SkillStatusBuff = new Dictionary<int, string>
        {
                {1, "fight_teshu_shanbi" },
                
        };
    }
}
