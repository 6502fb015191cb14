/*
 * Icon popup for the dodge and buff types. Load finds the sprite and picks a tween strategy;
 * SetValue restarts the tween and chooses the sprite name from the SpriteUIHurtDef tables, falling
 * back to an empty name.
 */
namespace Game.Brivotra
{
    using System.Runtime.CompilerServices;
    using UnityEngine;

    public class SpriteUIHurtSprite : SpriteHurtItem
    {
        private UISprite m_spState;

        public SpriteUIHurtSprite(int hurtType) : base(hurtType)
        {
        }

        public override void Load(UnityEngine.GameObject obj)
        {
            base.Load(obj);
            this.m_spState = NxUICommonTools.GetChild<UISprite>(obj, null);
            // 0x66 and 0x67 are 102 (Buffer) and 103 (AttackSkillBuff); both share one tween
            // strategy.
            switch (base.hurtType)
            {
                case 1:
                    this.m_tween = new AvoidTweenStrategy(this);
                    return;

                case 0x66:
                case 0x67:
                    this.m_tween = new BufferTweenStrategy(this);
                    return;
            }
        }

        public override void SetValue(HurtItemVo hurtVo)
        {
            base.SetValue(hurtVo);
            this.m_tween.ResetTween(hurtVo);
            // For AttackSkillBuff the icon is looked up by intValue in SkillAttackBuff, so one
            // pool can show different skills. Every other type looks up its icon by the hurt type
            // itself in SkillStatusBuff.
            if (hurtVo.hurtType == 0x67)
            {
                if (SpriteUIHurtDef.SkillAttackBuff.ContainsKey(hurtVo.intValue))
                {
                    this.m_spState.spriteName = SpriteUIHurtDef.SkillAttackBuff[hurtVo.intValue];
                }
                else
                {
                    this.m_spState.spriteName = string.Empty;
                }
            }
            else
            {
                int key = hurtVo.hurtType;
                if (SpriteUIHurtDef.SkillStatusBuff.ContainsKey(key))
                {
                    this.m_spState.spriteName = SpriteUIHurtDef.SkillStatusBuff[key];
                }
                else
                {
                    this.m_spState.spriteName = string.Empty;
                }
            }
        }
    }
}
