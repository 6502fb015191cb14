/*
 * Scene logic that turns a two-finger pinch into zoom events. A screen listener started in OnStart
 * reports press state through OnPress. While a press is held and exactly two touches are down,
 * OnProcess measures how far the finger spread has changed since the touches began. It sends each
 * registered ICameraZoomEvent the scaled change since the previous step. OnEnd clears the
 * registrations and stops the listener.
 */
using System;
using System.Collections.Generic;
using Dalmedex.NX;
using UnityEngine;


namespace Game.Brivotra
{
    public class CameraZoomLogic : BasicObjLogic
    {
		/// <summary>
		/// Spread value from the previous step. It is reset to 0 whenever the pinch stops, so a new
		/// pinch starts from zero.
		/// </summary>
		private float m_preDiff;

        List<ICameraZoomEvent> m_cameraEventList = new List<ICameraZoomEvent>();
		private NxScreenClickListener m_listener;
        private bool m_bPress = false;
		public bool isActive = true;

        public CameraZoomLogic()
        {
            intLogicName = LogicGroup.CameraZoom;
        }

        public override void OnStart()
        {
            base.OnStart();
			m_listener = new NxScreenClickListener(-99, IsIntercept, OnClick,OnPress);
			m_listener.Start();
        }

        public override void OnProcess(float curTime, float tick)
        {
            base.OnProcess(curTime, tick);
			// Returning early here skips the reset below, so m_preDiff keeps its last value while
			// inactive.
			if(!isActive){
				return;
			}
			if (m_bPress == true && Input.touchCount == 2)
			{
				Touch touchZero = Input.touches[0];
				Touch touchOne = Input.touches[1];
				// Positive values mean the fingers moved apart. Example: fingers that began 100 px
				// apart and are now 160 apart give 60. If the previous step gave 40, listeners
				// receive (60-40)*0.005 = 0.1.
				float curDiff = Vector2.Distance(touchZero.position, touchOne.position) - Vector2.Distance(touchZero.rawPosition, touchOne.rawPosition);
				for (int i = 0; i < m_cameraEventList.Count; i++)
				{
                    m_cameraEventList[i].OnCameraZoom((curDiff - m_preDiff) * 0.005f);
				}
				m_preDiff = curDiff;
			}
			else
			{
				m_preDiff = 0;
			}
        }

        public override void OnRender(float curTime, float tick)
        {
            base.OnRender(curTime, tick);
        }

        public override void OnEnd()
        {
            base.OnEnd();
            m_cameraEventList.Clear();
			m_listener.Stop(); 
        }


        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        public override void OnSpeed(float fltRate)
        {
            base.OnSpeed(fltRate);
        }


        public void RegisterZoomEvent(ICameraZoomEvent e)
        {
            // Duplicates are ignored, so each listener gets exactly one call per step.
            if (!m_cameraEventList.Contains(e))
            {
                m_cameraEventList.Add(e);
            }
        }

        public void UnRegisterZoomEvent(ICameraZoomEvent e)
        {
            if (m_cameraEventList.Contains(e))
            {
                m_cameraEventList.Remove(e);
            }
        }

		/// <summary>
		/// Runs the empty OnClick, then sets bubble and returns true for every touch.
		/// </summary>
		public bool IsIntercept(int intFingerId, Vector3 pos, ref bool bubble)
		{
			OnClick(intFingerId, pos);
			bubble = true;
			return true;
		}

		public void OnClick(int intFingerId, Vector3 pos)
		{
			
		}

        public void OnPress(int intFingerId, Vector3 pos, bool state)
        {
            m_bPress = state;
        }


    }
}
