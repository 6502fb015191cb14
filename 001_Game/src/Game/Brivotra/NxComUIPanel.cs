/*
 * Hands out increasing panel depths from one static counter that starts at 100. Each read of
 * nextUnusedDepth increments the counter before returning it, so the first read after a reset
 * gives 101 and the next gives 102. intCurrentDepth reads the counter without changing it, and
 * ResetDepth sets it back to 100.
 */
namespace Game.Brivotra
{
    public class NxComUIPanel
    {
        /// <summary>
        ///控件界面层级 起始depth
        /// </summary>
        private const int intStartDepth = 100;
        /// <summary>
        /// 控件界面层级
        /// </summary>
        private static int m_intCurrentDepth = 100;

        /// <summary>
        /// 返回下一个可以用的depth，防止UI层级错乱覆盖
        /// </summary>
        public static int nextUnusedDepth
        {
            get
            {
                ++m_intCurrentDepth;
                return m_intCurrentDepth;
            }
        }

        /// <summary>
        /// 获取Panel当前深度
        /// </summary>
        public static int intCurrentDepth
        {
            get
            {
                return m_intCurrentDepth;
            }
        }

        /// <summary>
        /// 重置深度
        /// </summary>
        public static void ResetDepth()
        {
            m_intCurrentDepth = intStartDepth;
        }

        public static void DepthGC()
        {
        }
    }
}
