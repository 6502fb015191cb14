/*
 * Detects whether a movement step crosses a straight wall segment that starts at posCenter and
 * runs m_fltLineLen along the normalized Header, ending at posLeft. The sign of
 * UtilsV2Linear.Cross against the wall line tells which side a point is on. Entering means moving
 * from the negative side to the positive side, and leaving is the reverse. The Get* methods run
 * the same tests and, on a hit, replace the step with GetEnterHeader or GetLeaveHeader given the
 * wall vector posCenter - posLeft.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class SegmentLine : ILinear
    {
        private float m_fltLineLen;
        public SegmentLine(float fltLineLength)
        {
            m_fltLineLen = fltLineLength;
        }

        public float fltLineLen
        {
            get
            {
                return m_fltLineLen;
            }
        }

        public bool BeEnterLine(Vector2 posCenter, Vector2 Header, Vector2 posFrom, Vector2 header)
        {
            // A zero Header normalizes to zero, which shrinks the wall to the single point
            // posCenter.
            Vector2 posLeft = posCenter + Header.normalized * m_fltLineLen;
            Vector2 end = posFrom + header;
            float fltSqr1 = UtilsV2Linear.Cross(posCenter, posLeft, posFrom);
            float fltSqr2 = UtilsV2Linear.Cross(posCenter, posLeft, end);
            // The product is negative only when the wall's two ends lie strictly on opposite sides
            // of the step's line; together with the side change, this means the two segments
            // cross.
            if (fltSqr1 < 0 && fltSqr2 > 0 && UtilsV2Linear.Cross(posFrom, end, posCenter) * UtilsV2Linear.Cross(posFrom, end, posLeft) < 0)
            {
                return true;
            }
            // A step that ends exactly on the wall also counts when the end lies on the segment. A
            // step that starts on the wall line (fltSqr1 == 0) is never entering.
            if (fltSqr2 == 0 && fltSqr1 < 0 && UtilsV2Linear.OnSegment(posCenter, posLeft, end))
            {
                return true;
            }
            return false;
        }

        public bool GetEnterCollision(Vector2 posCenter, Vector2 Header, Vector2 posFrom,ref Vector2 header)
        {
            Vector2 posLeft = posCenter + Header.normalized * m_fltLineLen;
            Vector2 end = posFrom + header;
            float fltSqr1 = UtilsV2Linear.Cross(posCenter, posLeft, posFrom);
            float fltSqr2 = UtilsV2Linear.Cross(posCenter, posLeft, end);
            if (fltSqr1 < 0 && fltSqr2 > 0 && UtilsV2Linear.Cross(posFrom, end, posCenter) * UtilsV2Linear.Cross(posFrom, end, posLeft) < 0)
            {
                header = UtilsV2Linear.GetEnterHeader(posFrom, end, posCenter - posLeft);
                return true;
            }
            if (fltSqr2 == 0 && fltSqr1 < 0 && UtilsV2Linear.OnSegment(posCenter, posLeft, end))
            {
                header = UtilsV2Linear.GetEnterHeader(posFrom, end, posCenter - posLeft);
                return true;
            }
            return false;
        }

        public bool BeLeaveLine(Vector2 posCenter, Vector2 Header, Vector2 posFrom, Vector2 header)
        {
            Vector2 posLeft = posCenter +Header.normalized * m_fltLineLen;
            Vector2 end = posFrom + header;
            float fltSqr1 = UtilsV2Linear.Cross(posCenter, posLeft, posFrom);
            float fltSqr2 = UtilsV2Linear.Cross(posCenter, posLeft, end);
            // These are the same tests with the signs swapped, so one step can be entering or
            // leaving but not both.
            if (fltSqr1 > 0 && fltSqr2 < 0 && UtilsV2Linear.Cross(posFrom, end, posCenter) * UtilsV2Linear.Cross(posFrom, end, posLeft) < 0)
            {
                return true;
            }
            if (fltSqr2 == 0 && fltSqr1 > 0 && UtilsV2Linear.OnSegment(posCenter, posLeft, end))
            {
                return true;
            }
            return false;
        }

        public bool GetLeaveCollision(Vector2 posCenter, Vector2 Header, Vector2 posFrom, ref Vector2 header)
        {
            Vector2 posLeft = posCenter + Header.normalized * m_fltLineLen;
            Vector2 end = posFrom + header;
            float fltSqr1 = UtilsV2Linear.Cross(posCenter, posLeft, posFrom);
            float fltSqr2 = UtilsV2Linear.Cross(posCenter, posLeft, end);
            if (fltSqr1 > 0 && fltSqr2 < 0 && UtilsV2Linear.Cross(posFrom, end, posCenter) * UtilsV2Linear.Cross(posFrom, end, posLeft) < 0)
            {
                header = UtilsV2Linear.GetLeaveHeader(posFrom, end, posCenter - posLeft);
                return true;
            }
            if (fltSqr2 == 0 && fltSqr1 > 0 && UtilsV2Linear.OnSegment(posCenter, posLeft, end))
            {
                header = UtilsV2Linear.GetLeaveHeader(posFrom, end, posCenter - posLeft);
                return true;
            }
            return false;
        }

        public void DrawLine(Vector2 posCenter, Vector2 Header, int height, Color drawColor)
        {
            Vector2 posLeft = posCenter + Header.normalized * m_fltLineLen;
            // Drawn at world (x, height, y) with Debug.DrawLine's default duration.
            UnityEngine.Debug.DrawLine(new Vector3(posCenter.x, height, posCenter.y), new Vector3(posLeft.x, height, posLeft.y), drawColor);
        }
    }
}
