/*
 * Each frame while the static isOpen flag is set, calls a Lua keyboard handler and turns W, A, S
 * and D input into player actions. The input direction is rotated by the main camera's facing so
 * movement follows the view.
 */
using System;
using UnityEngine;
using LuaInterface;
using Resource;
using Game.Brivotra;

namespace Game.Brivotra
{
	public class MonoKeyboard : MonoBehaviour 
	{
		public static bool isOpen =false;
		/// <summary>
		/// Looked up once from Lua and cached; it is cleared on any exception, so the next frame
		/// looks it up again.
		/// </summary>
		LuaFunction _onKeyBoardClickFun = null;

		private void Update()
		{
			if (!isOpen) 
			{
				return;
			}

			if (null != LuaManager.Instance) 
			{
				try{
					if ( null == _onKeyBoardClickFun) 
					{
						_onKeyBoardClickFun = LuaManager.Instance.GetFunction ("OnKeyBoardClick");
					}
					_onKeyBoardClickFun.Call ();
				}catch(Exception e) {
					_onKeyBoardClickFun = null;
				}
			}


			//控制玩家移动
			if (Input.GetKeyUp(KeyCode.A) || Input.GetKeyUp(KeyCode.D) || Input.GetKeyUp(KeyCode.W) || Input.GetKeyUp(KeyCode.S)) 
			{
				// The branches form one chain, so in a given frame a release of any movement key
				// wins over presses and holds. A press only cancels navigation; a release sends
				// action 20 with a zero vector.
				LuaSpriteObj player = SceneManager.Instance.playerLua;
				if(null != player && player.valid)
					player.DoAction(20, new Vector2(0 , 0));
			}
			else if (Input.GetKeyDown(KeyCode.A) || Input.GetKeyDown(KeyCode.D) || Input.GetKeyDown(KeyCode.W) || Input.GetKeyDown(KeyCode.S)) 
			{
				LuaSpriteObj player = SceneManager.Instance.playerLua;
				if(null != player && player.valid)
					SceneNaviManager.Instance.CancelNavi();
			}
			else if (Input.GetKey (KeyCode.A) && Input.GetKey (KeyCode.W)) 
			{
				// Held key pairs are checked before single keys, so A with W gives (-1, 1) and not
				// just (-1, 0).
				MoveDirection (-1, 1);
			} 
			else if (Input.GetKey (KeyCode.A) && Input.GetKey (KeyCode.S)) 
			{
				MoveDirection (-1, -1);
			}
			else if (Input.GetKey (KeyCode.D) && Input.GetKey (KeyCode.W)) 
			{
				MoveDirection (1, 1);
			}
			else if (Input.GetKey (KeyCode.D) && Input.GetKey (KeyCode.S)) 
			{
				MoveDirection (1, -1);
			}
			else if (Input.GetKey (KeyCode.A)) 
			{
				MoveDirection (-1, 0);
			}
			else if (Input.GetKey (KeyCode.D)) 
			{
				MoveDirection (1, 0);
			}
			else if (Input.GetKey (KeyCode.W)) 
			{
				MoveDirection (0, 1);
			}
			else if (Input.GetKey (KeyCode.S)) 
			{
				MoveDirection (0, -1);
			}
			else if (Input.GetKeyUp(KeyCode.F2) && !UpdateManager.isUseSDK)
			{
				// Reached only when no movement key is released, pressed or held this frame, and
				// only when isUseSDK is false.
				SceneManager.Instance.player.speed = 3;
			}
		}
		
		/// <summary>
		/// The rotated vector is normalized, because projecting a tilted camera's forward onto the
		/// ground makes it shorter than 1.
		/// </summary>
		private void MoveDirection(int x, int y)
		{
			LuaSpriteObj player = SceneManager.Instance.playerLua;
			if(null != player && player.valid)
				player.DoAction(20, RoteCameraHandler(new Vector2(x, y)).normalized);
		}
		
		private Vector2 RoteCameraHandler(Vector2 dragDirection)
		{
			if(dragDirection != Vector2.zero)
			{
				// Vector2.Angle returns 0 to 180; inputs with x of 0 or less are mapped to 360
				// minus the angle. For example, (1,0) gives 90 and (-1,0) gives 270, and the
				// camera's forward is rotated that many degrees about world up.
				float angle = Vector2.Angle(dragDirection, new Vector2(0,1));
				angle = dragDirection.x > 0?angle:(360 - angle);
				
				Quaternion q = Quaternion.AngleAxis(angle, Vector3.up);
				Vector3 nd = q * Camera.main.transform.forward;
				
				return new Vector2(nd.x , nd.z);
			}
			return Vector2.zero;
		}
	}
}
