/*
 * Straight 2D segment with a test for whether two segments cross, which MapNavi uses to check path
 * legs against cell edges.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace Game.Brivotra
{
	public class Segment2D
	{
		public Vector2 start;

		public Vector2 end;

		public Segment2D(Vector2 start, Vector2 end)
		{
			this.start = start;
			this.end = end;
		}

		/// <summary>
		/// 2×2 determinant of rows (f1, f2) and (f3, f4).
		/// </summary>
		private static float determinant(float f1, float f2, float f3, float f4)
		{
			return f1 * f4 - f2 * f3;
		}

		/// <summary>
		/// Solves s1.start + t·(s1.end − s1.start) = s2.start + u·(s2.end − s2.start) by Cramer's
		/// rule; both fractions must lie in [0, 1], so touching at an endpoint counts. A zero
		/// denominator, from parallel or collinear segments or a zero-length one, returns false.
		/// </summary>
		public static bool IsIntersect(Segment2D s1, Segment2D s2)
		{
			Vector2 start = s1.start;
			Vector2 end = s1.end;
			Vector2 start2 = s2.start;
			Vector2 end2 = s2.end;
			float denominator = Segment2D.determinant(end.x - start.x, start2.x - end2.x, end.y - start.y, start2.y - end2.y);
			if (denominator == 0f)
			{
				return false;
			}
			float t = Segment2D.determinant(start2.x - start.x, start2.x - end2.x, start2.y - start.y, start2.y - end2.y) / denominator;
			if (t > 1f || t < 0f)
			{
				return false;
			}
			float u = Segment2D.determinant(end.x - start.x, start2.x - start.x, end.y - start.y, start2.y - start.y) / denominator;
			if (u > 1f || u < 0f)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// 0 when p, p1, p2 are collinear, 1 when they turn clockwise and 2 when counter-clockwise,
		/// taking y as up.
		/// </summary>
		private static float Orientation(Vector2 p, Vector2 p1, Vector2 p2)
		{
			float cross = (p1.y - p.y) * (p2.x - p1.x) - (p1.x - p.x) * (p2.y - p1.y);
			if (cross == 0f)
			{
				return 0f;
			}
			return !(cross > 0f) ? 2f : 1f;
		}

		/// <summary>
		/// Bounding-box test of whether p1 lies between p and p2, meaningful only when the three
		/// are collinear.
		/// </summary>
		private static bool OnSegment(Vector2 p, Vector2 p1, Vector2 p2)
		{
			return p1.x <= Math.Max(p.x, p2.x) && p1.x >= Math.Min(p.x, p2.x) && p1.y <= Math.Max(p.y, p2.y) && p1.y >= Math.Min(p.y, p2.y);
		}
	}
}
