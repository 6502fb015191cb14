/*
 * Gives the point at a distance along a straight segment, clamped to its ends, with the full
 * start-to-end vector as the tangent.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class StraightV3Path : IV3Path
    {
        private float m_length;
        private Vector3 m_startP = Vector3.zero;
        private Vector3 m_endP = Vector3.zero;

        public StraightV3Path(Vector3 startP, Vector3 endP)
        {
            m_startP = startP;
            m_endP = endP;
            m_length = Vector3.Distance(startP, endP);
        }

        public bool GetPoint(float length, out Vector3 point, out Vector3 tagent)
        {
            tagent = m_endP - m_startP;

            // Clamping first means a zero-length path never normalizes a zero vector: every length
            // returns one of the ends. The method always returns true.
            if (length <= 0)
            {
                point = m_startP;
            }
            else if (length >= m_length)
            {
                point = m_endP;
            }
            else
            {
                point = m_startP + tagent.normalized * length;
            }

            return true;
        }

        public float fltLength
        {
            get
            {
                return m_length;
            }
        }
    }
}
