/*
 * Tests whether a point lies in a rectangle centred on posCenter and turned to follow the header
 * direction. Each IsInRegion call rebuilds the four corners in fields and rotates them by the
 * signed angle from +y to header. It then splits the rectangle into four triangles around the
 * centre for RegionUtility.IsInTriangle. DrawRegion reads those stored corners, so it shows the
 * rectangle from the latest IsInRegion call, not from its own centre and heading.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class RectRegion : IRegion
    {
        private float m_length;
        private float m_width;
        private float m_height;
        private Vector2 m_header;
        private Vector2 m_posCenter;
        /// <summary>
        /// Reference heading: a header of (0, 1) means no rotation.
        /// </summary>
        private Vector2 m_zForward = new Vector2(0, 1f);
        private Vector2 m_bottomLeft = new Vector2();
        private Vector2 m_topLeft = new Vector2();
        private Vector2 m_topRight = new Vector2();
        private Vector2 m_bottomRight = new Vector2();
        private Vector3[] m_rectPoints = new Vector3[4];
        private Vector3 m_transCenter = new Vector3();
        private Vector3 m_transPos = new Vector3();

        public RectRegion(float length, float width)
        {
            m_length = length;
            m_width = width;
        }



        /// <summary>
        /// Lifts both points to the x-z plane, rotates position about the centre around Vector3.up,
        /// and writes x and z back to x and y. A positive angle turns +y toward +x: (0, 1) becomes
        /// (1, 0) at 90 degrees.
        /// </summary>
        private void MatrixTransform(ref Vector2 position, float angle)
        {
            m_transCenter.x = m_posCenter.x;
            m_transCenter.y = 0;
            m_transCenter.z = m_posCenter.y;
            m_transPos.x = position.x;
            m_transPos.y = 0;
            m_transPos.z = position.y;
            Matrix4x4 matrixRoad = Matrix4x4.TRS(Vector3.zero, Quaternion.AngleAxis(angle, Vector3.up), Vector3.one);
            Vector3 nowPos = matrixRoad.MultiplyPoint(m_transPos - m_transCenter) + m_transCenter;
            position.x = nowPos.x;
            position.y = nowPos.z;
        }
        /// <summary>
        /// Before rotation, m_length runs along x and m_width along y. The Vector2 argument
        /// converts with z = 0, and only x and y are read.
        /// </summary>
        private void InitRect(Vector3 posCenter)
        {
            float hred = 0.5f;
            m_bottomLeft.x = posCenter.x - m_length * hred;
            m_bottomLeft.y = posCenter.y - m_width * hred;
            m_topLeft.x = posCenter.x - m_length * hred;
            m_topLeft.y = posCenter.y + m_width * hred;
            m_topRight.x = posCenter.x + m_length * hred;
            m_topRight.y = posCenter.y + m_width * hred;
            m_bottomRight.x = posCenter.x + m_length * hred;
            m_bottomRight.y = posCenter.y - m_width * hred;
        }

        private float Multiply(Vector2 p0, Vector2 p1, Vector2 p2)
        {
            return (p1.x - p0.x) * (p2.y - p0.y) - (p2.x - p0.x) * (p1.y - p0.y);
        }
        public bool IsInRegion(Vector2 posCenter, Vector2 header, Vector2 postion)
        {
            m_posCenter = posCenter;
            m_header = header;
            float angle = Vector2.Angle(m_zForward, m_header);
            // Vector2.Angle is unsigned, so the sign comes from header.x. Example: length 4 and
            // width 2 at the origin with header (1, 0) give angle 90, and bottom-left (-2, -1)
            // becomes (-1, 2), so the width now lies along the header.
            angle = m_header.x >= 0 ? angle : -angle;
            InitRect(posCenter);
            MatrixTransform(ref m_bottomLeft, angle);
            MatrixTransform(ref m_topLeft, angle);
            MatrixTransform(ref m_topRight, angle);
            MatrixTransform(ref m_bottomRight, angle);

            if (IsInRect(postion))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// extand is ignored, so the padded test equals the plain one.
        /// </summary>
        public virtual bool IsInRegion(Vector2 posCenter, Vector2 header, Vector2 postion,float extand)
        {
            return IsInRegion(posCenter, header, postion);
        }


        /// <summary>
        /// Each triangle test includes its edges, so points on the outline or on the inner
        /// diagonals count as inside.
        /// </summary>
        private bool IsInRect(Vector2 postion)
        {
            return (RegionUtility.IsInTriangle(m_posCenter, m_bottomLeft, m_topLeft, postion)
                || RegionUtility.IsInTriangle(m_posCenter, m_topLeft, m_topRight, postion)
                || RegionUtility.IsInTriangle(m_posCenter, m_topRight, m_bottomRight, postion)
                || RegionUtility.IsInTriangle(m_posCenter, m_bottomRight, m_bottomLeft, postion));
        }

        public void DrawRegion(NxMapObj objMap, Vector2 posCenter, Vector2 Header, float drawHeight)
        {
            if (objMap != null)
            {
                // The outline sits drawHeight above the y of the terrain view position at the
                // centre; nothing is drawn when objMap is null.
                Vector3 viewPos = objMap.terrain.PositionToView(posCenter);
                float height = drawHeight + viewPos.y;
                m_rectPoints[0] = new Vector3(m_bottomLeft.x, height, m_bottomLeft.y);
                m_rectPoints[1] = new Vector3(m_topLeft.x, height, m_topLeft.y);
                m_rectPoints[2] = new Vector3(m_topRight.x, height, m_topRight.y);
                m_rectPoints[3] = new Vector3(m_bottomRight.x, height, m_bottomRight.y);

                for (int i = 0; i < 4; i++)
                {
                    if (i == 3)
                    {
                        UnityEngine.Debug.DrawLine(m_rectPoints[i], m_rectPoints[0]);
                    }
                    else
                    {
                        UnityEngine.Debug.DrawLine(m_rectPoints[i], m_rectPoints[i + 1]);
                    }
                }
            }
        }
    }
}
