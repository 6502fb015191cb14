/*
 * Base for a hurt display item. Load takes an instance, activates it and then hides it through
 * GameObjExtendTools, and Reset hides it again. A subclass supplies m_tween, a HurtTweenStrategy
 * that Render drives each frame and that raises onEnd when its main tween finishes.
 */
using UnityEngine;
namespace Game.Brivotra 
{
    /// <summary>
    /// 伤害ui基类
    /// </summary>
    public class SpriteHurtItem
    {
       
        
        public delegate void OnTweenEnd(SpriteHurtItem item);
        /// <summary>
        /// Raised by HurtTweenStrategy.OnTweenEnd with this item as the argument.
        /// </summary>
        public OnTweenEnd onEnd;
        private int m_hurtType;

        protected GameObject m_go;
    

       
        /// <summary>
        /// Render calls through this without a null check, so a subclass must assign it before the
        /// first Render.
        /// </summary>
        protected HurtTweenStrategy m_tween;
        
        
        public SpriteHurtItem(int hurtType) {
            this.m_hurtType = hurtType;
        }

        public int hurtType { get { return m_hurtType; } }
             

        public HurtTweenStrategy tween { get { return m_tween;} }
        
        public GameObject go { get { return this.m_go; } }



        public virtual void Load(GameObject obj)
        {
            this.m_go = obj;
            this.m_go.SetActive(true);
            GameObjExtendTools.Hide(this.m_go);
        }

        public virtual void Destroy()
        {
        }

        public virtual void SetValue(HurtItemVo vo)
        { 
        }

        public void Reset()
        {
            GameObjExtendTools.Hide(this.m_go);
        }

        public void Render(float t,float tick)
        {
            this.tween.Render(t, tick);
        }
    }
}
