/*
 * Approximates a quintic Bézier curve over six 2D anchors as a polyline of evenly spaced parameter
 * samples, so a position can be looked up by distance travelled. The constructor runs Sample once.
 * Sample calls Solve for each parameter value and fills two parallel lists: the points and the
 * cumulative distance at each point. GetPoint searches the distances and interpolates within one
 * segment. The anchors are read only during construction.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
    //贝塞尔曲线路径
    public class BezierV2Path : IV2Path
    {
        private IList<Vector2> m_anchors = null;
        /// <summary>
        /// Parallel to m_sampledLenAcc: entry i there is the polyline distance from point 0 to
        /// point i, so entry 0 is 0 and the last entry equals m_sampledLength.
        /// </summary>
        private List<Vector2> m_sampledPoints = new List<Vector2>();
        private List<float> m_sampledLenAcc = new List<float>();
        private float m_sampledLength = 0;
        private int m_sampleCount = 0;//采样点

        public BezierV2Path(IList<Vector2> listAnchor, int intSampleCount)
        {
            m_anchors = listAnchor;
            Sample(intSampleCount);
        }

        public float fltLength
        {
            get
            {
                return m_sampledLength;
            }
        }

        /// <summary>
        /// Needs at least two sampled points. The tangent is the segment's un-normalized chord, so
        /// its length equals the segment length. Lengths past the end clamp to the last point, and
        /// zero or negative lengths return the first point. Returns false only when no cumulative
        /// entry compares &gt;= length, as with NaN.
        /// </summary>
        public bool GetPoint(float length, out Vector2 point, out Vector2 tagent)
        {
            if (length > m_sampledLength)
            {
                int index = m_sampledPoints.Count - 1;
                tagent = m_sampledPoints[index] - m_sampledPoints[index - 1];
                point = m_sampledPoints[index];
                return true;
            }

            for (int i = 0, icount = m_sampledLenAcc.Count; i < icount; i++)
            {
                if (m_sampledLenAcc[i] >= length)
                {
                    if (i != 0)
                    {
                        float fltLength = m_sampledLenAcc[i] - m_sampledLenAcc[i - 1];
                        // Example: cumulative [0, 2, 5] and length 3.5 stops at i = 2, with
                        // segment length 3 and offset 1.5, so the point is halfway from point 1 to
                        // point 2.
                        float fltStartPointLen = length - m_sampledLenAcc[i - 1];
                        Vector2 tagentInfo = m_sampledPoints[i] - m_sampledPoints[i - 1];
                        Vector2 startP = m_sampledPoints[i - 1];
                        tagent = tagentInfo;
                        point = startP + tagentInfo * fltStartPointLen / fltLength;
                        return true;
                    }
                    else
                    {
                        point = m_sampledPoints[0];
                        tagent = m_sampledPoints[1] - m_sampledPoints[0];
                        return true;
                    }
                }
            }
            tagent = Vector2.zero;
            point = Vector2.zero;
            return false;
        }

        //采样
        private void Sample(int sampleCount = 50)
        {
            m_sampledLenAcc.Clear();
            m_sampledPoints.Clear();
            m_sampledLength = 0;
            m_sampleCount = sampleCount;

            Vector2 preSamplePoint = Vector2.zero;
            float fltComplete = 0;
            float fltStep = 1.0f / m_sampleCount;
            // The bound is inclusive, so sampleCount 50 gives 51 points at t = 0, 0.02, ... 1.
            // Solve clamps t, so float steps that overshoot 1 still land on the curve end.
            for (int i = 0; i <= m_sampleCount; i++)
            {
                Vector2 sampledPoint = Solve(fltComplete);
                m_sampledPoints.Add(sampledPoint);
                if (i != 0)
                {
                    m_sampledLength += Vector2.Distance(sampledPoint, preSamplePoint);
                }
                preSamplePoint = sampledPoint;
                m_sampledLenAcc.Add(m_sampledLength);
                fltComplete += fltStep;
            }
        }

        //解贝塞尔曲线,通过已知的时间点插值，返还时间点的在曲线上的坐标
        private Vector2 Solve(float t)
        {
            t = Mathf.Clamp01(t);
            float a = 1 - t;
            // Quintic Bernstein form with coefficients 1, 5, 10, 10, 5, 1, so anchors 0 to 5 must
            // exist and any further entries are ignored. t = 0 gives anchor 0 and t = 1 gives
            // anchor 5.
            return m_anchors[0] * Mathf.Pow(a, 5) + 5 * m_anchors[1] * t * Mathf.Pow(a, 4)
                 + 10 * m_anchors[2] * t * t * Mathf.Pow(a, 3) + 10 * m_anchors[3] * Mathf.Pow(t, 3) * a * a
                 + 5 * m_anchors[4] * Mathf.Pow(t, 4) * a + m_anchors[5] * Mathf.Pow(t, 5);
        }

        public List<Vector2> GetPointsList()
        {
            // Returns the internal list itself, so a caller's changes alter what GetPoint uses.
            return m_sampledPoints;
        }
    }
}
