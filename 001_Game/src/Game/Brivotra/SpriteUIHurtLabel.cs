/*
 * Number popup for the normal, critical, heal and player-hit types. Load finds the label and picks
 * a tween strategy by hurt type; SetValue formats the absolute value with a sign that suits the
 * type and restarts the tween.
 */
namespace Game.Brivotra
{
    using System.Runtime.CompilerServices;
    using UnityEngine;

    public class SpriteUIHurtLabel : SpriteHurtItem
    {
        private UILabel m_txtNum;

        public SpriteUIHurtLabel(int hurtType) : base(hurtType)
        {
        }

        public UILabel txtNum
        {
            get
            {
                return this.m_txtNum;
            }
        }

        public override void Load(UnityEngine.GameObject obj)
        {
            base.Load(obj);
            this.m_txtNum = NxUICommonTools.GetChild<UILabel>(obj, null);
            // SpriteShowHurtView creates this class only for types 0, 3, 4 and 0x65 (101,
            // RoleHurt), so every created label gets a tween strategy.
            switch (base.hurtType)
            {
                case 0:
                    this.m_tween = new NormalHurtTweenStrategy(this);
                    return;

                case 3:
                    this.m_tween = new BaojiTweenStrategy(this);
                    return;

                case 4:
                    this.m_tween = new AddHpTweenStrategy(this);
                    return;

                case 0x65:
                    this.m_tween = new RoleHurtTweenStrategy(this);
                    break;
            }
        }

        /// <summary>
        /// The sign comes from the type, not from the value. For example, a critical hit of -250
        /// shows "-250", a heal of 30 shows "+30", and a normal hit of -250 shows "250".
        /// </summary>
        public override void SetValue(HurtItemVo hurtVo)
        {
            base.SetValue(hurtVo);
            string text = null;
            int num = (hurtVo.intValue < 0) ? -hurtVo.intValue : hurtVo.intValue;
            switch (base.hurtType)
            {
                case 0:
                    text = num.ToString();
                    break;

                case 3:
                    text = string.Format("-{0}", num);
                    break;

                case 4:
                    text = string.Format("+{0}", num);
                    break;

                case 0x65:
                    text = num.ToString();
                    break;
            }
            // m_tween is assigned in Load, so Load must run before SetValue, as AddHurt and OnLoad
            // both do.
            this.m_tween.ResetTween(hurtVo);
            this.m_txtNum.text = text;
        }
    }
}
