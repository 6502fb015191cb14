/*
 * Pairs a reusable GameObject with a float time field that starts at 35 for every new record.
 */
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// 创建地图掉落物件保存数据结构体
    /// </summary>
    public class ObjReuseMesVo
    {
        public GameObject obj;

        public float fltTime = 35f;

        public ObjReuseMesVo(GameObject obj)
        {
            this.obj = obj;
        }
    }        
}
