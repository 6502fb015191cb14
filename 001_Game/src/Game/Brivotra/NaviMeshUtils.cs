/*
 * Finds a walkable path between two ground points. Each 2D point becomes (x, altitude, y), with
 * the altitude taken from SceneUtils, and NavMesh searches all areas. The path corners come back
 * as (x, z) points, and the list can be empty when no path is found.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
    public class NaviMeshUtils
    {
        public static List<Vector2> GetNaviMeshPath(Vector2 from, Vector2 to, NxSpriteObj objSprite)
        {
            NavMeshPath navMeshPath = new NavMeshPath();
            float startAltitude = SceneUtils.GetPositionAltitude(from, objSprite);
            float endAltitude = SceneUtils.GetPositionAltitude(to, objSprite);
            Vector3 startPoint = new Vector3(from.x, startAltitude, from.y);
            Vector3 endPoint = new Vector3(to.x, endAltitude, to.y);
            NavMesh.CalculatePath(startPoint, endPoint, NavMesh.AllAreas, navMeshPath);
            List<Vector2> path = new List<Vector2>();
            for (int i = 0; i < navMeshPath.corners.Length; i++)
            {
                Vector3 tmpVec3 = navMeshPath.corners[i];
                path.Add(new Vector2(tmpVec3.x, tmpVec3.z));
            }
            return path;
        }
    }
}
