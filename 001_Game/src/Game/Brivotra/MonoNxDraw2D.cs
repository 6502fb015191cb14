/*
 * Stores a rectangle or a polyline request and holds GL routines that draw either one as green
 * lines in screen-pixel coordinates. The material they use is built from inline shader source in
 * Start.
 */
using UnityEngine;
using System.Collections.Generic;
using LuaInterface;



namespace Game.Brivotra
{
	public class MonoNxDraw2D : MonoBehaviour
	{
		private Material rectMat;

		private DrawType m_drawType;
		
		private Vector2 m_start;

		private Vector2 m_end;

		private List<Vector2> m_pointList = new List<Vector2> ();

		/// <summary>
		/// Inline shader source with no depth writing or culling, which binds vertex colors so that
		/// GL.Color takes effect.
		/// </summary>
		private string shaderStr = "Shader \"Lines/Colored Blended\" {" +
			"SubShader { Pass { " +
			"    ZWrite Off Cull Off Fog { Mode Off } " +
			"    BindChannels {" +
			"      Bind \"vertex\", vertex Bind \"color\", color }"+
			"} } }";

		void Start ()
		{
			rectMat = new Material (shaderStr );
			// The hide flags keep the material and its shader out of the hierarchy and out of
			// saving and unloading.
			rectMat.hideFlags = HideFlags.HideAndDontSave;
			rectMat.shader.hideFlags = HideFlags.HideAndDontSave;

		}

		void Update()
		{

		}
		
		public void DrawRect(Vector2 start,Vector2 end)
		{
			m_drawType = DrawType.Rect;
			m_start = start;
			m_end = end;
		}

		public void DrawLine(List<Vector2> pointList)
		{
			m_drawType = DrawType.Line;
			// Stores the caller's list itself, so later changes the caller makes to it show in any
			// later drawing.
			m_pointList = pointList;
		}

		private void StartDrawLine(List<Vector2> pointList)
		{
			if(pointList != null)
			{
				// The material pass must be set before the GL calls so the lines render with this
				// shader.
				rectMat.SetPass (0);
				
				GL.PushMatrix ();
				
				// Pixel matrix: x and y are screen pixels with the origin at the bottom-left.
				GL.LoadPixelMatrix ();
				
				// n points give n-1 segments; a list with zero or one point draws nothing.
				for(int i=0;i<pointList.Count-1;i++)
				{
					GL.Begin (GL.LINES);
					
					GL.Color (Color.green);
					
					GL.Vertex3 (pointList[i].x, pointList[i].y, 0);
					
					GL.Vertex3(pointList[i + 1].x , pointList[i + 1].y , 0);
					
					GL.End ();
				}
				GL.PopMatrix ();
			}
		}

		private void StartDrawRect(Vector2 start,Vector2 end)
		{
			rectMat.SetPass (0);

			GL.PushMatrix ();
			
			GL.LoadPixelMatrix ();

			GL.Begin (GL.LINES);
			
			GL.Color (Color.green);
			
			// Draws the four edges as separate lines: bottom and top at start.y and end.y, then
			// the left and right sides, so the corners may be given in any order.
			GL.Vertex3 (start.x, start.y, 0);
			
			GL.Vertex3 (end.x, start.y, 0);
			
			GL.End ();

			GL.Begin (GL.LINES);
			
			GL.Color (Color.green);
			
			GL.Vertex3 (start.x, end.y, 0);
			
			GL.Vertex3 (end.x, end.y, 0);
			
			GL.End ();


			GL.Begin (GL.LINES);
			
			GL.Color (Color.green);
			
			GL.Vertex3 (start.x, start.y, 0);
			
			GL.Vertex3 (start.x, end.y , 0);
			
			GL.End ();

			GL.Begin (GL.LINES);
			
			GL.Color (Color.green);
			
			GL.Vertex3 (end.x, start.y, 0);
			
			GL.Vertex3 (end.x, end.y , 0);
			
			GL.End ();

			GL.PopMatrix ();
		}

	}
}
