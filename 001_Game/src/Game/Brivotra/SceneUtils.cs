using UnityEngine;

namespace Game.Brivotra
{
    public class SceneUtils
    {
        /// <summary>
        /// 米到厘米转换比例
        /// </summary>
        public static float fltCtoCCmSize = 100;

        /// <summary>
        /// 精准度
        /// </summary>
        public static float fltHeaderAccuracy = 100;

        /// <summary>
        /// M值转换成厘米值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int MToCmValue(float value)
        {
            // Truncates toward zero: 1.239 m gives 123 cm.
            return (int)(value * fltCtoCCmSize);
        }

        /// <summary>
        /// 厘米值转换成M值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static float CmToMValue(float value)
        {
            return value / fltCtoCCmSize;
        }

        /// <summary>
        /// 厘米向量转换成M向量s
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Vector2 CmToMValue(float x, float y)
        {
            return new Vector2(x, y) / fltCtoCCmSize;
        }

        /// <summary>
        /// 缩放到指定精度
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Vector2 Normalized(Vector2 value)
        {
            // Each part is cut to two decimal places and normalised again: (0.6, 0.8) stays (0.6,
            // 0.8), and a zero vector stays zero.
            value = value.normalized;
            Vector2 v2 = new Vector2((float)(int)(value.x * fltHeaderAccuracy), (float)(int)(value.y * fltHeaderAccuracy));
            return v2.normalized;
        }

        /// <summary>
        /// 缩放到指定精度
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Vector2 Normalized(float x, float y)
        {
            Vector2 v2 = new Vector2((float)(int)(x * fltHeaderAccuracy), (float)(int)(y * fltHeaderAccuracy));
            return v2.normalized;
        }

        /// <summary>
        /// 过滤向量到标准精度
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static float FliterAccuracy(float value)
        {
            // Truncates, it does not round: 1.239 gives 1.23 and -1.239 gives -1.23.
            return (int)(value * fltHeaderAccuracy) / fltHeaderAccuracy;
        }

        /// <summary>
        /// 过滤向量到标准精度
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Vector2 FliterAccuracy(Vector2 value)
        {
            return new Vector2(FliterAccuracy(value.x), FliterAccuracy(value.y));
        }

        /// <summary>
        /// 从格子寻址位置
        /// </summary>
        /// <param name="cellPos"></param>
        /// <returns></returns>
        public static Vector2 CellToPosition(int x, int y)
        {
            return new Vector2(x * TerrainData.cellSize, y * TerrainData.cellSize);
        }

        /// <summary>
        /// 从格子寻址位置
        /// </summary>
        /// <param name="cellPos"></param>
        /// <returns></returns>
        public static Vector2 CellToPosition(Vector2 cellPos)
        {
            return cellPos * TerrainData.cellSize;
        }

        /// <summary>
        /// 从位置寻址格子
        /// </summary>
        /// <param name="cellPos"></param>
        /// <returns></returns>
        public static Vector2 PositionToCell(float x, float y)
        {
            // Truncating toward zero puts positions just below 0 into cell 0 together with the
            // cells above 0.
            return new Vector2((int)(x / TerrainData.cellSize), (int)(y / TerrainData.cellSize));
        }

        /// <summary>
        /// 从位置寻址格子
        /// </summary>
        /// <param name="cellPos"></param>
        /// <returns></returns>
        public static Vector2 PositionToCell(Vector2 pos)
        {
            return new Vector2((int)(pos.x / TerrainData.cellSize), (int)(pos.y / TerrainData.cellSize));
        }

        /// <summary>
        /// 获取点的高度
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="objSprite"></param>
        /// <returns></returns>
        public static float GetPositionAltitude(Vector2 pos, NxSpriteObj objSprite)
        {
            if (objSprite != null && objSprite.mapObj != null && objSprite.mapObj.terrain != null)
                return objSprite.mapObj.terrain.PositionToAltitude(pos);
            return 0;
        }

        /// <summary>
        /// 获取目标身边某个格子位置
        /// </summary>
        /// <returns>The near position.</returns>
        /// <param name="fromPos">From position.</param>
        /// <param name="toPos">To position.</param>
        /// <param name="terrain">Terrain.</param>
        /// <param name="fltDis">Flt dis.</param>
        /// <param name="fltAngle">Flt angle.</param>
        public static Vector2 GetNearPosition(Vector2 fromPos, Vector2 toPos, TerrainCache terrain, float fltDis = 1.2f, float fltAngle = 30)
        {
            Vector2 normal = (toPos - fromPos).normalized;
            Vector2 firstPos = toPos - normal * fltDis;
            // With the default 30 degrees this tries 12 turns before giving up.
            int maxForLoop = (int)(360 / fltAngle);
            int passLoop = 0;
            while (!terrain.IsStand(firstPos))
            {
                normal = UtilsV2Rotate.ClockWise(normal, fltAngle).normalized;
                firstPos = toPos - normal * fltDis;
                passLoop++;
                if (passLoop > maxForLoop)
                {
                    // Falls back to the starting point if no cell around the target can be stood
                    // on, and to Vector2.zero if the starting point cannot be stood on either.
                    if (terrain.IsStand(fromPos))
                        return fromPos;
                    return Vector2.zero;
                }
            }

            return firstPos;
        }
    }
}
