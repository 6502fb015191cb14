/*
 * Runs delayed callbacks in order on two queues, advanced by OnProcess each tick. DoPipline
 * appends a callback with its delay to one queue. OnProcess advances the clock of each non-empty
 * queue and fires the head callbacks whose delay has passed, so each delay counts from the
 * previous callback on the same queue. Queue state is static and is built only inside the Instance
 * getter.
 */
using System.Collections.Generic;

namespace Game.Brivotra
{
    public class PiplineManager
    {
        public struct ElementNode
        {
            public float fltDelay;
            public OnPipline onCall;
            public object args;
        }
        private static PiplineManager mInstance;
        public class PilpNode
        {
            public Queue<ElementNode> queueNode = new Queue<ElementNode>();
            public float fltTime = 0; 
        }
        protected static PilpNode[] m_PilpNode;
        protected static int        m_intPilpCount;
        public static PiplineManager Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new PiplineManager();
                    // Only two pipelines are created, so intPipline in DoPipline must be 0 or 1.
                    m_intPilpCount = 2;
                    m_PilpNode = new PilpNode[m_intPilpCount];
                    for (int i = 0; i < m_intPilpCount; i++)
                    {
                        m_PilpNode[i] = new PilpNode();
                    }

                }
                return mInstance;
            }
        }
        public void DoPipline(int intPipline, float fltDelay, OnPipline onCall, object args = null)
        {
            ElementNode nodeInfo = new ElementNode();
            nodeInfo.fltDelay = fltDelay;
            nodeInfo.onCall = onCall;
            nodeInfo.args = args;
            m_PilpNode[intPipline].queueNode.Enqueue(nodeInfo);
        }
        public void ClearPipline()
        {
            for (int i = 0; i < m_PilpNode.Length; i++)
            {
                m_PilpNode[i].queueNode.Clear();
            }
        }
        /// <summary>
        /// Example: delays of 0.5 then 0.3 with ticks of 0.4. After the first tick the clock is 0.4
        /// and nothing fires. After the second tick the clock is 0.8, the first callback fires
        /// leaving 0.3, then the second fires leaving 0.
        /// </summary>
        public void OnProcess(float curTime, float tick)
        {
            for (int i = 0; i < m_intPilpCount; i++)
            {
                if (m_PilpNode[i].queueNode.Count != 0)
                {
                    m_PilpNode[i].fltTime += tick;
                }
                else
                {
                    // An empty queue's clock restarts at zero, so idle time never counts toward
                    // callbacks added later.
                    m_PilpNode[i].fltTime = 0;
                }
                while (m_PilpNode[i].queueNode.Count != 0)
                {
                    ElementNode info = m_PilpNode[i].queueNode.Peek();
                    if (info.fltDelay <= m_PilpNode[i].fltTime)
                    {
                        // Subtracting instead of zeroing carries the leftover time to the next
                        // node, so several callbacks can fire in one tick.
                        m_PilpNode[i].fltTime -= info.fltDelay;
                        info.onCall(info.args);
                        m_PilpNode[i].queueNode.Dequeue();
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }
    }
}
