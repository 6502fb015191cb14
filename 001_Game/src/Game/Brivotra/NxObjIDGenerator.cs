/*
 * Hands out object ids from a single static IdGenerator that counts up from 501 to Int32.MaxValue
 * - 1, then wraps back to 501. The static constructor sets up this range before the first id is
 * requested.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Game.Brivotra;

namespace Game.Brivotra
{
    public static class NxObjIDGenerator
    {
        static IdGenerator m_idGenerator;//全自增Id产生器
        static Queue<int> m_idleIds;

        static int m_startId;
        //返回一个短整形Id
        public static int nextId
        {
            get
            {
                return m_idGenerator.nextId;
            }
        }

        static NxObjIDGenerator()
        {
            m_startId = 501;
            m_idGenerator = new IdGenerator(m_startId, Int32.MaxValue-1);
            m_idleIds = new Queue<int>();
        }

        //释放一个短整形Id
        public static void freeId(int idToFree)
        {
            if (idToFree < m_startId)
            {
                return;
            }
        }
    }
}
