/*
 * Widget identified by an integer gid given at construction and exposed as luaGID; it drops its
 * Lua table reference on destruction. SetPosition and SetRotation write world-space values
 * straight to gv's transform, do nothing while gv is null, and are excluded from Lua export.
 */
using UnityEngine;
using LuaInterface;

namespace Game.Brivotra
{
    public class NxLuaWidget : NxWidget
    {
        private object m_luaTable = null;
        private int _gid;

        public NxLuaWidget(int gid)
        {
            _gid = gid;
        }

        #region 设置信息
        public override void Destroy()
        {
            
            base.Destroy();
            // base.Destroy calls OnDestroy, which clears the table, only when loading had
            // finished; this check also clears it for a widget destroyed while still loading.
            if (m_state == WidgetState.Destory)
            {
                m_luaTable = null;
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            m_luaTable = null;
        }

        [NoToLuaAttribute]
        public void SetPosition(Vector3 pos)
        {
            if (null != gv)
            {
                gv.transform.position = pos;
            }
        }

        [NoToLuaAttribute]
        public void SetRotation(Quaternion value)
        {
            if (null != gv)
            {
                gv.transform.rotation = value;
            }
        }

        #endregion

        #region property
        public int luaGID
        {
            get { return _gid; }
        }
        #endregion
    }
}
