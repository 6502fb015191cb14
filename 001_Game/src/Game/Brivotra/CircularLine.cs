/*
 * Detects whether one movement step crosses a circle of radius m_fltRadio around a centre, inward
 * or outward. It compares squared distances, so no square root is taken. The Be* methods only
 * answer the test. The Get* methods run the same test and, on a hit, replace the step vector with
 * the result of the matching UtilsV2Linear helper. The Header parameter is not read.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class CircularLine : ILinear
    {
        private float m_fltRadio;
        public CircularLine(float fltRadio)
        {
            m_fltRadio = fltRadio;
        }

        public float fltRadio
        {
            get
            {
                return m_fltRadio;
            }
        }

        /// <summary>
        /// Entering means the start is strictly outside and the end, posFrom + header, is inside or
        /// on the circle. Example: centre (0,0), radius 2, from (3,0), step (-2,0): 9 &gt; 4 and 1
        /// &lt;= 4, so the result is true.
        /// </summary>
        public bool BeEnterLine(Vector2 posCenter, Vector2 Header, Vector2 posFrom, Vector2 header)
        {
            float fltRadioSqr = m_fltRadio * m_fltRadio;
            Vector2 end = posFrom + header;
            Vector2 head1 = posCenter - posFrom;
            if (head1.sqrMagnitude > fltRadioSqr)
            {
                if ((posCenter - end).sqrMagnitude <= fltRadioSqr)
                {
                    return true;
                }
            }
            return false;
        }

        public bool GetEnterCollision(Vector2 posCenter, Vector2 Header, Vector2 posFrom,ref Vector2 header)
        {
            float fltRadioSqr = m_fltRadio * m_fltRadio;
            Vector2 end = posFrom + header;
            Vector2 head1 = posCenter - posFrom;
            if (head1.sqrMagnitude > fltRadioSqr)
            {
                if ((posCenter - end).sqrMagnitude <= fltRadioSqr)
                {
                    // header is overwritten only on a hit; on a miss the caller's step is left
                    // unchanged.
                    header = UtilsV2Linear.GetCircleEnterHeader(posFrom, end, posCenter);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The mirror test: the start is inside or on the circle and the end strictly outside, so a
        /// step that begins exactly on the boundary counts as leaving, never entering.
        /// </summary>
        public bool BeLeaveLine(Vector2 posCenter, Vector2 Header, Vector2 posFrom, Vector2 header)
        {
            float fltRadioSqr = m_fltRadio * m_fltRadio;
            Vector2 end = posFrom + header;
            Vector2 head1 = posCenter - posFrom;
            if (head1.sqrMagnitude <= fltRadioSqr)
            {
                if ((posCenter - end).sqrMagnitude > fltRadioSqr)
                {
                    return true;
                }
            }
            return false;
        }

        public bool GetLeaveCollision(Vector2 posCenter, Vector2 Header, Vector2 posFrom, ref Vector2 header)
        {
            float fltRadioSqr = m_fltRadio * m_fltRadio;
            Vector2 end = posFrom + header;
            Vector2 head1 = posCenter - posFrom;
            if (head1.sqrMagnitude <= fltRadioSqr)
            {
                if ((posCenter - end).sqrMagnitude > fltRadioSqr)
                {
                    header = UtilsV2Linear.GetCircleLeaveHeader(posFrom, end, posCenter);
                    return true;
                }
            }
            return false;
        }

        public void DrawLine(Vector2 posCenter, Vector2 Header, int height, Color drawColor)
        {
           
        }
    }
}
