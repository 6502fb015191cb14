/*
 * Geometry tests: segment crossing on Vector2 x and y, and point-in-polygon, point-in-circle and
 * point-in-mesh tests on the x-z plane. Each class keeps its shape in public fields set by its
 * constructor and tests points against it. Polygon2D, Circle2D and Mesh3D ignore y and compare
 * only x and z.
 */
using UnityEngine;

namespace SceneEditor
{
    /// <summary>
    /// 线段
    /// </summary>
    public class Segment2D {
        public Vector2 startPoint;
        public Vector2 endPoint;
        public Segment2D(Vector2 startPoint, Vector2 endPoint) {
            this.startPoint = startPoint;
            this.endPoint = endPoint;
        }
        /// <summary>
        /// Each product below multiplies the cross products for one segment's two endpoints against
        /// the other segment, so a negative result means those endpoints lie on opposite sides. For
        /// (0,0)-(2,2) and (0,2)-(2,0), mul1 = 4 and mul2 = -4, and the same holds for the swapped
        /// roles, so the result is true.
        /// </summary>
        public static bool IsSegmentIntersect(Segment2D s1,Segment2D s2) {
            //跨立实验， 若P1P2跨立Q1Q2,P1P2相交;否则两线段不相交。

            //（1）将两条直线看成向量，其x,y坐标为对应值。设第一条直线为ab，第二条为cd，有：

            //ac = { c.x - a.x, c.y - a.y }
            //        ad = { d.x - a.x, d.y - a.y }
            //        bc = { c.x - b.x, c.y - b.y }
            //        bd = { d.x - b.x, d.y - b.y }
            //然后通过叉乘， 判断两个向量（直线）是否跨立。

            //（2）若直线1和直线2相交， 则向
            //量a x ac和量a x ad一定是一正一负（或等于0，等于0时表示线段的端点在线段上），同理b x bc和 b x bd也是一正一负。

            //（3）求解向量 a = { a.x, a.y}, b = { b.x, b.y}的叉集的方法为：
            //a x b=|a||b|sin θ = a.x * b.y - a.y * b.x (若结果值向外则为正， 向内为负)
            float mul1 = (s1.startPoint.x - s2.startPoint.x) * (s1.endPoint.y - s2.startPoint.y) - (s1.startPoint.y - s2.startPoint.y) * (s1.endPoint.x - s2.startPoint.x);
            float mul2 = (s1.startPoint.x - s2.endPoint.x) * (s1.endPoint.y - s2.endPoint.y) - (s1.startPoint.y - s2.endPoint.y) * (s1.endPoint.x - s2.endPoint.x);
            // A zero product, where an endpoint lies on the other segment's line, returns false,
            // so touching or collinear segments count as not intersecting.
            if (mul1 * mul2 >= 0)
                return false;
             // The test is repeated with the roles swapped, so each segment must straddle the
             // other's line.
             mul1 = (s2.startPoint.x - s1.startPoint.x) * (s2.endPoint.y - s1.startPoint.y) - (s2.startPoint.y - s1.startPoint.y) * (s2.endPoint.x - s1.startPoint.x);
             mul2 = (s2.startPoint.x - s1.endPoint.x) * (s2.endPoint.y - s1.endPoint.y) - (s2.startPoint.y - s1.endPoint.y) * (s2.endPoint.x - s1.endPoint.x);
            if (mul1 * mul2 >= 0)
                return false;
            return true;
        }
    }
    /// <summary>
    /// 多边形
    /// </summary>
    public class Polygon2D {
        public Vector3 center;
        public System.Collections.Generic.List<Vector3> pointList = new System.Collections.Generic.List<Vector3>();
        /// <summary>
        /// The given list is stored, not copied, so later changes made by the caller affect the
        /// tests.
        /// </summary>
        public Polygon2D(System.Collections.Generic.List<Vector3> pointList) {
            this.pointList = pointList;
        }
        /// <summary>
        /// 判断一个点是否在多边形内
        /// </summary>
        /// <param name="P"></param>
        /// <returns></returns>
        public bool IsInPolygon(Vector3 P)
        {
            // Casts a ray from P toward +x in the x-z plane and counts the edges it crosses. An
            // empty list gives a count of 0, which is outside.
            int count = 0;

            int nVertics = pointList.Count;
            for (int i = 0; i < nVertics; i++)
            {
                Vector3 vert1 = pointList[i];
                Vector3 vert2 = pointList[(i + 1) % nVertics];
                //两个点重合  
                if (vert1.z == vert2.z)
                {
                    continue;
                }

                //点的范围小于多边形的需要的点  
                if (P.z < Mathf.Min(vert1.z, vert2.z))
                {
                    continue;
                }

                //点的范围大于多边形的需要的点  
                if (P.z >= Mathf.Max(vert1.z, vert2.z))
                {
                    // With >= at the top and < at the bottom, each edge's z range is half-open, so
                    // a ray through a shared vertex is counted for only one of its two edges.
                    continue;
                }

                //通行坐标系的点  算出 x 的坐标，算出直线  
                //(P.z-vert1.z)/(vert2.z-vert1.z) =(x - vert1.x)/(vert2.x - vert1.x);
                double x = (P.z - vert1.z) * (vert2.x - vert1.x) / (vert2.z - vert1.z) + vert1.x;


                // Only crossings strictly on the +x side of P are counted.
                if (x > P.x)
                {
                    count++;
                }

            }
            // For the square (1,-1), (1,1), (-1,1), (-1,-1) and P = (0,0), only the edge at x = 1
            // is counted, so the count is 1 and the point is inside.
            bool isIn = count % 2 == 1 ? true:false;//如果共有N个交点，若是N为奇数表示该点在多边形内部 ，否则，该点在多边形外部。

            return isIn;
        }

        /// <summary>
        /// 判断一个点是否在一个三角形内
        /// </summary>
        /// <param name="P"></param>
        /// <param name="A"></param>
        /// <param name="B"></param>
        /// <param name="C"></param>
        /// <returns></returns>
        bool IsInTriangle(Vector3 P, Vector3 A, Vector3 B, Vector3 C)
        {
            //三个点重合
            if ((A.x == B.x && A.z == B.z) || (A.x == C.x && A.z == C.z) || (B.x == C.x && B.z == C.z))
            {
                return false;
            }

            //计算三个向量  
            Vector3 v0 = C - A;
            Vector3 v1 = B - A;
            Vector3 v2 = P - A;

            float dot00 = Vector3.Dot(v0, v0);
            float dot01 = Vector3.Dot(v0, v1);
            float dot02 = Vector3.Dot(v0, v2);
            float dot11 = Vector3.Dot(v1, v1);
            float dot12 = Vector3.Dot(v1, v2);

            float invDenom = 1 / (dot00 * dot11 - dot01 * dot01);

            if ((dot00 * dot11 - dot01 * dot01) <= 0.00001f)
            {
                return false;
            }

            float u = (dot11 * dot02 - dot01 * dot12) * invDenom;
            if (u < 0 || u > 1)
            {
                return false;
            }

            float v = (dot00 * dot12 - dot01 * dot02) * invDenom;
            if (v < 0 || v > 1)
            {
                return false;
            }

            return u + v <= 1;
        }


    }
    /// <summary>
    /// 圆形
    /// </summary>
    public class Circle2D { 
    public Vector3 center;
    public float range;
        public Circle2D(Vector3 center,float range) {
            this.center = center;
            this.range = range;
        }
    /// <summary>
    /// 判断一个点是否在圆内
    /// </summary>
    /// <param name="P"></param>
    /// <returns></returns>
    public bool IsInCircle(Vector3 P) {
            // y is zeroed, so only the horizontal distance counts, and the boundary is inclusive.
            // With a centre of (0,5,0) and range 2, P = (1,0,1) is at about 1.41 and is inside.
            Vector3 dis = P - center;
            dis.y = 0;
        return dis.magnitude <= range;
    }
}
    public class Mesh3D {
        public Mesh mesh;
        public int trigleNum;
        public int[] indexList;
        public Vector3[] vertex;
        /// <summary>
        /// mesh.vertices and mesh.triangles return copies, so later edits to the mesh are not seen
        /// here. Every three indices form one triangle.
        /// </summary>
        public Mesh3D(Mesh mesh) {
            this.mesh = mesh;
            this.vertex = mesh.vertices;
            this.indexList = mesh.triangles;
            this.trigleNum = indexList.Length / 3;
        }
        /// <summary>
        /// 判断2D点是否在mesh内
        /// </summary>
        /// <param name="P"></param>
        /// <returns></returns>
        public bool IsInMesh(Vector3 P) {

            // Vertices are used in the mesh's own local space with no transform, so P must be
            // given in that space. The method returns true at the first triangle that contains P,
            // and false for a mesh with no triangles.
            for (int i = 0; i < trigleNum; ++i)
            {
                int index = i * 3;
                var A = vertex[indexList[index]];
                var B = vertex[indexList[index + 1]];
                var C = vertex[indexList[index + 2]];

                // The vertices are flattened to y = 0. P's y then drops out of the dot products as
                // well, because v0 and v1 have no y component.
                var tempA = A;
                tempA.y = 0;
                var tempB = B;
                tempB.y = 0;
                var tempC = C;
                tempC.y = 0;
                //以A为原点坐标系,判断P是否在三角形內
                if (IsInTriangle(P, tempA, tempB, tempC))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 判断一个点是否在一个三角形内
        /// </summary>
        /// <param name="P"></param>
        /// <param name="A"></param>
        /// <param name="B"></param>
        /// <param name="C"></param>
        /// <returns></returns>
        bool IsInTriangle(Vector3 P, Vector3 A, Vector3 B, Vector3 C)
        {
            //三个点重合
            if ((A.x == B.x && A.z == B.z) || (A.x == C.x && A.z == C.z) || (B.x == C.x && B.z == C.z))
            {
                return false;
            }

            //计算三个向量  
            Vector3 v0 = C - A;
            Vector3 v1 = B - A;
            Vector3 v2 = P - A;

            float dot00 = Vector3.Dot(v0, v0);
            float dot01 = Vector3.Dot(v0, v1);
            float dot02 = Vector3.Dot(v0, v2);
            float dot11 = Vector3.Dot(v1, v1);
            float dot12 = Vector3.Dot(v1, v2);

            float invDenom = 1 / (dot00 * dot11 - dot01 * dot01);

            // A near-zero denominator means the three points are collinear, and that case is
            // reported as outside.
            if ((dot00 * dot11 - dot01 * dot01) <= 0.00001f)
            {
                return false;
            }

            float u = (dot11 * dot02 - dot01 * dot12) * invDenom;
            if (u < 0 || u > 1)
            {
                return false;
            }

            float v = (dot00 * dot12 - dot01 * dot02) * invDenom;
            if (v < 0 || v > 1)
            {
                return false;
            }

            // For A = (0,0,0), B = (2,0,0), C = (0,0,2) and P = (0.5,0,0.5), the dot products give
            // u = 0.25 and v = 0.25, so u + v = 0.5 and P is inside.
            return u + v <= 1;
        }

    }
}
