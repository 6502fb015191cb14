/*
 * Computes a screen-space box around a sprite's model and, when drawing is active, outlines it
 * each frame through m_drawLine. The box size is fixed in OnStart from the UI scale, and its
 * position comes from projecting the sprite through the main camera. The bounds and render
 * properties give a world-space box: the Renderer's bounds when the model has one, else a fixed
 * box built once.
 */
using UnityEngine;
using PureMVC.Patterns;
using Game.Brivotra;

namespace Game.Brivotra
{
	/// <summary>
	/// 角色形状包围盒驱动
	/// </summary>
	public class SpriteBoundsDriver : SpriteSingleDriver<SpriteViewLogic>, IOnProcessHandle
	{
		private Renderer m_render;
		
		private bool m_activeDraw = false;
		
		private MonoNxDraw2D m_drawLine = null;
		
		private Vector2 m_vecSize = Vector2.zero;
        private Bounds m_bounds;
		
		private bool m_hasSize = false;
		
		public SpriteBoundsDriver() : base(DriverGroup.Bounds, LogicGroup.View) {}
		
		/// <summary>
		/// m_vecSize holds a half-width and a base height in screen units, scaled by
		/// UIArgumentManager.UIToScreenScaleSize.
		/// </summary>
		public override void OnStart()
		{
			//这里是因为图片宽高是50 86，模型高75 宽度45 多一点点可以看出人物模型包围盒
			m_vecSize = new Vector2(45.0f, 75.0f) * UIArgumentManager.UIToScreenScaleSize;
		}
		
		public override void OnEnd()
		{
			
		}
		
		/// <summary>
		/// 世界转屏点坐标
		/// </summary>
		public Vector4 GetBounds()
		{
			if( objSprite != null)
			{
				//计算包围盒
				Vector4 rect = Vector4.zero;
				Vector3 pos3d = Vector3.zero;
				// The sprite's 2D position maps to world x and z, with altitude as world y.
				pos3d = Camera.main.WorldToScreenPoint(new Vector3(objSprite.position.x, objSprite.altitude, objSprite.position.y));
				// The rect stores x = left, z = right, y = top and w = bottom. The box rises twice
				// the height above the projected point and drops a third of it below. With the
				// point at (100,200), size (45,75) and scale 1, it spans x 55..145 and y 175..350.
				rect.x = pos3d.x - m_vecSize.x;
				rect.z = pos3d.x + m_vecSize.x;
				rect.y = pos3d.y + m_vecSize.y * 2.0f;
				rect.w = pos3d.y - m_vecSize.y /3.0f;
				return rect;
			}
			return Vector4.zero;
		}
		
		private Bounds bounds
        {
            get
            {
                if ( null != viewBody.gameItem)
                {
                    if ( null != render)
                    {
                        m_bounds = render.bounds;
                    }
                    else if (!m_hasSize)
                    {
						// Without a Renderer, the box is made once: 1 wide, 2 tall and 1 deep,
						// with its base at the model's position. m_hasSize stops it from being
						// rebuilt.
						m_hasSize = true;
                        m_bounds.size = new Vector3(1,2,1);
                        Vector3 center = viewBody.gameItem.transform.position;
                        m_bounds.center = center;
						m_bounds.min = new Vector3(center.x - m_bounds.size.x/2, center.y , center.z);
						m_bounds.max = new Vector3(center.x + m_bounds.size.x/2, center.y + m_bounds.size.y, center.z);
                    }
                }
                return m_bounds;
            }
        }
		
		protected Renderer render
        {
            get
            {
                if ( null == m_render && null != viewBody.gameItem)
                {
                    // Once found, the Renderer is cached; while gameItem is null, the lookup is
                    // retried on each access.
                    m_render = viewBody.gameItem.GetComponentInChildren<Renderer>();
                }
                return m_render;
            }
        }	
		
		public void OnProcess(float time, float tick, object data)
		{
			if(m_activeDraw)
			{				
				Vector3 worldPos = GetWorldPosition();
				// A zero world position means there is no model object yet, so nothing is drawn.
				if(worldPos != Vector3.zero)
				{
					Vector4 rect = GetBounds();
					m_drawLine.DrawRect(new Vector2(rect.x, rect.y), new Vector2(rect.z, rect.w));
				}
			}
		}
		
		/// <summary>
		/// 世界坐标
		/// </summary>
		private Vector3 GetWorldPosition()
		{
			if (viewBody != null && null != viewBody.gameItem)
			{
                return viewBody.gameItem.transform.position;
			}
			return Vector3.zero;
		}
		
		private NxSpriteModel viewBody
		{
            get { return logic.GetView<NxSpriteModel>( SpriteModel.SpriteBody); }
		}
	}
}
