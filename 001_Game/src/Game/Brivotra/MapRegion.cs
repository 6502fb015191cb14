/*
 * MapRegionType names the shape kinds. MapRegion pairs a movable centre and a fixed header point
 * with an IRegion shape, passing both points to the shape for hit tests and drawing, so placement
 * lives here and geometry in the shape.
 */
using UnityEngine;

namespace Game.Brivotra
{
	public class MapRegionType
	{
		public static string Circle = "Circle";

		public static string Sector = "Sector";

		public static string Polygon = "Polygon";
	}

	public class MapRegion
	{
		private Vector2 m_posCenter;

		private Vector2 m_posHeader;

		private IRegion m_region;

		public Vector2 posCenter
		{
			get
			{
				return this.m_posCenter;
			}
			set
			{
				this.m_posCenter = value;
			}
		}

		public Vector2 posHeader
		{
			get
			{
				return this.m_posHeader;
			}
		}

		public IRegion region
		{
			get
			{
				return this.m_region;
			}
		}

		public MapRegion(Vector2 posCenter, Vector2 posHeader, IRegion region)
		{
			this.m_posCenter = posCenter;
			this.m_posHeader = posHeader;
			this.m_region = region;
		}

		/// <summary>
		/// Reads posCenter at call time, so moving the centre moves the region.
		/// </summary>
		public bool IsInRegion(Vector2 position)
		{
			return this.m_region.IsInRegion(this.posCenter, this.posHeader, position);
		}

		public void DrawRegion(NxMapObj mapObj, float drawHeight)
		{
			this.m_region.DrawRegion(mapObj, this.posCenter, this.posHeader, drawHeight);
		}
	}
}
