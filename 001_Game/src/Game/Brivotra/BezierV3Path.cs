/*
 * Approximates a quintic Bézier curve over six 3D anchors as a polyline, so a point can be found
 * by distance along it. The constructor samples once through Sample, which evaluates Solve at
 * evenly spaced parameter values. Sample stores the points alongside a running total of segment
 * lengths. GetPoint finds the first total that reaches the requested distance and interpolates
 * linearly between that sample and the one before it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
    //贝塞尔曲线路径
    public class BezierV3Path : IV3Path
    {
        private IList<Vector3> m_anchors = null;
        /// <summary>
        /// Index-aligned with m_sampledLenAcc, whose entries start at 0 and rise monotonically to
        /// m_sampledLength.
        /// </summary>
        private List<Vector3> m_sampledPoints = new List<Vector3>();
        private List<float> m_sampledLenAcc = new List<float>();
        private float m_sampledLength = 0;
        private int m_sampleCount = 0;//采样点

        public BezierV3Path(IList<Vector3> listAnchor, int intSampleCount)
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
        /// Requires two or more samples. The tangent returned is the raw chord of the chosen
        /// segment, not a unit vector. A distance beyond the total gives the last point, and a
        /// distance of zero or less gives the first point. False is returned only when every
        /// comparison fails, as with NaN.
        /// </summary>
        public bool GetPoint(float length, out Vector3 point, out Vector3 tagent)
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
                        // Example: totals [0, 4, 6] and length 5 pick i = 2; the segment is 2 long
                        // and the offset is 1, so the point is midway between samples 1 and 2.
                        float fltStartPointLen = length - m_sampledLenAcc[i - 1];
                        Vector3 tagentInfo = m_sampledPoints[i] - m_sampledPoints[i - 1];
                        Vector3 startP = m_sampledPoints[i - 1];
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
            tagent = Vector3.zero;
            point = Vector3.zero;
            return false;
        }

        //采样
        private void Sample(int sampleCount = 50)
        {
            m_sampledLenAcc.Clear();
            m_sampledPoints.Clear();
            m_sampledLength = 0;
            m_sampleCount = sampleCount;

            Vector3 preSamplePoint = Vector3.zero;
            float fltComplete = 0;
            float fltStep = 1.0f / m_sampleCount;
            // Runs sampleCount + 1 times: 10 gives samples at t = 0, 0.1, ... 1. Any accumulated
            // step slightly past 1 is clamped inside Solve.
            for (int i = 0; i <= m_sampleCount; i++)
            {
                Vector3 sampledPoint = Solve(fltComplete);
                m_sampledPoints.Add(sampledPoint);
                if (i != 0)
                {
                    m_sampledLength += Vector3.Distance(sampledPoint, preSamplePoint);
                }
                preSamplePoint = sampledPoint;
                m_sampledLenAcc.Add(m_sampledLength);
                fltComplete += fltStep;
            }
        }

        //解贝塞尔曲线,通过已知的时间点插值，返还时间点的在曲线上的坐标
        private Vector3 Solve(float t)
        {
            t = Mathf.Clamp01(t);
            float a = 1 - t;
            // Weights 1, 5, 10, 10, 5, 1 form the degree-5 Bernstein basis, so anchors[0] through
            // anchors[5] are required. The curve starts at anchors[0] and ends at anchors[5].
            return m_anchors[0] * Mathf.Pow(a, 5) + 5 * m_anchors[1] * t * Mathf.Pow(a, 4)
                 + 10 * m_anchors[2] * t * t * Mathf.Pow(a, 3) + 10 * m_anchors[3] * Mathf.Pow(t, 3) * a * a
                 + 5 * m_anchors[4] * Mathf.Pow(t, 4) * a + m_anchors[5] * Mathf.Pow(t, 5);
        }

        public List<Vector3> GetPointsList()
        {
            // The live internal list is returned, not a copy.
            return m_sampledPoints;
        }
    }
}
