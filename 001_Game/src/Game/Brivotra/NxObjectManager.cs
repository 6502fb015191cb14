/*
 * Singleton that owns every live NxObj and defers additions and removals. Queued changes are
 * applied at the start of UpdateAll, so the live list does not change while objects are processed.
 * Only valid, unpaused objects get Process and Render. The manager's own Pause stops updating,
 * rendering and queue handling until Resume.
 */
namespace Game.Brivotra
{
    using System;
    using System.Collections.Generic;

    public class NxObjectManager
    {
        private bool m_isPlay = true;
        private IList<NxObj> m_objsToAdd = new List<NxObj>();
        private IList<NxObj> m_objsToDelete = new List<NxObj>();
        private IList<NxObj> nxobjs = new List<NxObj>();
        private static NxObjectManager mInstance;

        public NxObj AddNxObject(NxObjectVO param)
        {
            NxObj _obj = null;
            // Unknown class types create nothing and return null. A new object is queued and
            // created at once but first processed in the next UpdateAll, and only after StartLogic
            // or Resume unpauses it.
            switch (param.nClassType)
            {
                case ObjType.OBJ_MAP:
                    _obj = new NxMapObj(param.nObjectID);
                    break;
                case ObjType.OBJ_SCENCE:
                    _obj = new NxSceneObj(param.nObjectID);
                    break;
                case ObjType.OBJ_MAP_SPIRIT:
                    _obj = new NxSpriteObj(param.nObjectID);
                    break;
                default:
                    break;
            }
            if (_obj != null)
            {
                m_objsToAdd.Add(_obj);
                _obj.Create(param);
            }
            return _obj;
        }

        public NxObj AddNxObject(NxObjectVO param, NxObj obj)
        {
            // An object waiting for deletion is taken off that queue and kept, with Create not
            // re-run. A live object is re-created in place. Anything else is queued like a new
            // object.
            if (m_objsToDelete.Contains(obj))
            {
                m_objsToDelete.Remove(obj);
            }
            else if (this.nxobjs.Contains(obj))
            {
                obj.Create(param);
                return obj;
            }
            else
            {
                m_objsToAdd.Add(obj);
                obj.Create(param);
            }
            return obj;
        }

        public void RemoveNxObject(NxObj obj, int time = 0)
        {
            // Removal is deferred, and Destroy runs in the next UpdateAll. An object the manager
            // does not hold only produces a log line.
            if (nxobjs.Contains(obj))
            {
                m_objsToDelete.Add(obj);
            }
            else
            {
                if (m_objsToAdd.Contains(obj))
                {
                    m_objsToDelete.Add(obj);
                }
                else
                {
                    Debugger.Log("find no id" + obj + " in RemoveNxObject");
                }
            }
        }

        public void RemoveAllNxObject()
        {
            // Destroys everything in the live list and both queues immediately and empties them,
            // bypassing the deferred path. This also runs while the manager is paused.
            for (int i = this.nxobjs.Count - 1; 0 <= i; i--)
            {
                this.nxobjs[i].Destroy(0f);
            }
            for (int j = 0; j < this.m_objsToAdd.Count; j++)
            {
                this.m_objsToAdd[j].Destroy(0f);
            }
            for (int k = 0; k < this.m_objsToDelete.Count; k++)
            {
                this.m_objsToDelete[k].Destroy(0f);
            }
            this.nxobjs.Clear();
            this.m_objsToAdd.Clear();
            this.m_objsToDelete.Clear();
        }

        public void UpdateAll(float curTime, float tick)
        {
            if (m_isPlay == false)
                return;

            // Deletions are applied before additions, so an object added and removed in the same
            // frame is destroyed and never joins the live list.
            for (int i = 0; i < m_objsToDelete.Count; i++)
            {
                m_objsToDelete[i].Destroy();
                this.nxobjs.Remove(this.m_objsToDelete[i]);
                this.m_objsToAdd.Remove(this.m_objsToDelete[i]);
            }
            m_objsToDelete.Clear();

            for (int i = 0; i < m_objsToAdd.Count; i++)
            {
                this.nxobjs.Add(this.m_objsToAdd[i]);
            }
            m_objsToAdd.Clear();

            // Objects added earlier in this call get their first Process in the same frame, if
            // they are unpaused.
            for (int i = 0; i < nxobjs.Count; i++)
            {
                if (nxobjs[i].valid && nxobjs[i].isPause() == false)
                    nxobjs[i].Process(curTime, tick);
            }
        }

        public void RenderAll(float curTime, float tick)
        {
            if (m_isPlay == false)
                return;

            for (int i = 0; i < this.nxobjs.Count; i++)
            {
                if (this.nxobjs[i].valid && nxobjs[i].isPause() == false)
                    this.nxobjs[i].Render(curTime, tick);
            }
        }

        public static NxObjectManager Instance
        {
            get
            {
                // Created on first access and reused afterwards.
                if (mInstance == null)
                {
                    mInstance = new NxObjectManager();
                }
                return mInstance;
            }
        }

        public void Pause()
        {
            // While paused, UpdateAll also stops applying the queues, so queued objects are
            // neither added nor destroyed until Resume.
            m_isPlay = false;
        }

        public void Resume()
        {
            m_isPlay = true;
        }

    }
}
