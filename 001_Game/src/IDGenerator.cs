/*
 * Cycles through ids in an inclusive range: nextId returns the current id and then advances it,
 * wrapping to the start after the end. With the range 1 to 3 the sequence is 1, 2, 3, 1.
 */
using UnityEngine;



//id的生成器，给定限制范围自动生成，如果达到上限则从头开始取
public class IdGenerator
{
    //helper class to generate an id for network objects
    private int m_startId;
    private int m_endId;
    private int m_currentId;
    public IdGenerator()
    {
        SetIdInterval(0, 2147483646);
    }    
    public IdGenerator(int startId, int endId)
    {
        SetIdInterval(startId, endId);
    }
    //重置短Id
    public void Reset()
    {
        m_currentId = m_startId;
    }
    //设置自增Id的范围
    private void SetIdInterval(int startId, int endId)
    {
        m_startId = startId;
        m_endId = endId;
        // Reversed bounds are swapped, so (10, 5) behaves like (5, 10).
        if (m_startId > m_endId)
        {
            m_startId = endId;
            m_endId = startId;
        }
        m_currentId = m_startId;

        // Capping the end at int.MaxValue - 1 keeps m_currentId++ from overflowing when the end is
        // reached.
        if (m_endId == int.MaxValue)
        {
            Debug.LogWarning("Warning: endId has been reset to int.MaxValue-1");
            m_endId--;
        }
    }
    //这里是返回一个Int的Id
    public int nextId
    {
        get
        {
            //先取值后自增
            int a = m_currentId;
            int t = m_currentId++;
            if (m_currentId > m_endId)
                m_currentId = m_startId;
            return a;
        }
    }

}
