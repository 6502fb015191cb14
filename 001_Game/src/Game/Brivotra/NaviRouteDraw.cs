/*
 * Provides a singleton component that Instance creates on first access by adding it to a new
 * GameObject named NaviRoute; DrawRoute takes two point lists, a speed and a map object.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Game.Brivotra
{
    public class NaviRouteDraw : MonoBehaviour
    {
        private static NaviRouteDraw m_instacne;
        public static NaviRouteDraw Instance
        {
            get
            {
                // Unity's overloaded null check also treats a destroyed component as null, so a
                // new GameObject is created in that case too.
                if (null == m_instacne)
                {
                    GameObject obj_temp = new GameObject("NaviRoute");
                    m_instacne = obj_temp.AddComponent<NaviRouteDraw>();
                }
                return m_instacne;
            }
        }
       

        void DrawOriRouteInside()
        {
           
        }

        void DrawOpmizeRouteInside()
        {
        }

        public void DrawRoute(List<Vector2> naviList, List<Vector2> opmizeList, float speed, NxMapObj map)
        {
        }
    }
}
