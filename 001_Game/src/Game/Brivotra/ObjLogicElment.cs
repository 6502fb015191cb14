namespace Game.Brivotra
{
    /// <summary>
    /// 逻辑元素
    /// </summary>
    public class ObjLogicElment
    {
        /// <summary>
        /// Wrapper holding a logic with its throttle step and the tick accumulated toward it.
        /// </summary>
        public BasicObjLogic pLogic;
        public float tickExpect;
        public float tickSum;
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="initLogic"></param>
        /// <param name="tickWish"></param>
        public ObjLogicElment(BasicObjLogic initLogic, float tickWish)
        {
            pLogic = initLogic;
            // A zero step means every tick is passed straight through.
            tickExpect = tickWish;
        }
    }

}
