/*
 * Builds one floating combat number from a HurtItemVo and animates it over the scene. The
 * constructor works out the text, a world-space anchor, a drift direction and a style entry from
 * one of two static tables, one for role targets and one for the rest. OnLoad fetches the label
 * prefab asynchronously, projects the anchor into UI space and builds the tween set chosen by the
 * style's tween type. Render advances those tweens only while the widget is Open. The tween given
 * a finish callback raises onEnd so the owner can dispose of the number.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


namespace Game.Brivotra 
{
    /**  角色伤害数值*/
    public class NxHurtNumber : NxBasicWidget
    {
        /// <summary>
        /// Callback signature for the end of the animation; the finished instance is passed back so
        /// one handler can serve many numbers.
        /// </summary>
        public delegate void OnTweenEnd(NxHurtNumber item);
        /// <summary>
        /// Set by the owner before the tweens run; called from the finish callback of whichever
        /// tween set is built, and skipped when null.
        /// </summary>
        public OnTweenEnd onEnd;
        private String m_strContent;
        private UILabel m_txtNumber;
        /// <summary>
        /// World-space anchor built as (x, altitude, y) from the sprite's 2D position, so altitude
        /// becomes the vertical axis seen by Camera.main.
        /// </summary>
        private Vector3 m_vecPos;
        /// <summary>
        /// Drift direction for the position tweens. For roles it is straight up; otherwise it ends
        /// as one of the static diagonals. OnLoad also reads its x sign to pick the label pivot.
        /// </summary>
        private Vector3 m_vecHeader;
        private GameObject m_objParent;
        /// <summary>
        /// Style chosen in the constructor; its prefab path is used both to fetch and to release
        /// the object, so it must not change between OnLoad and OnDestroy.
        /// </summary>
        private SpriteHurtFontVo m_ConfigVo;

        /// <summary>
        /// Unit-length diagonals shared by every instance; for example (1.4, 1, 0) has length about
        /// 1.72, so m_vecRight is about (0.814, 0.581, 0) and leans more sideways than up.
        /// </summary>
        private static Vector3 m_vecLeft, m_vecRight;
        /// <summary>
        /// Keyed by hurt type. The constructor reads them with the indexer, so the hurt type must
        /// be one of the keys added in the static constructor, or KeyNotFoundException is thrown.
        /// </summary>
        private static Dictionary<int, SpriteHurtFontVo> m_dicRoleFontStyle, m_dicOtherFontStyle;
        
        /// <summary>
        /// Runs once before the first instance is built. Both tables get the same six keys (0, 1,
        /// 3, 4, 10, 100) and differ only in some prefab paths and numeric arguments.
        /// </summary>
        static NxHurtNumber()
        {
            Vector3 vec;
            vec=  new Vector3(-1.4f, 1f, 0);
            m_vecLeft = vec.normalized;
            vec = new Vector3(1.4f, 1f, 0);
            m_vecRight = vec.normalized;
            Dictionary<int, SpriteHurtFontVo> dicTmp;
            dicTmp= new Dictionary<int, SpriteHurtFontVo>();
            dicTmp.Add(0, new SpriteHurtFontVo("UIComp/UICompNumber2", 30, 2));
            dicTmp.Add(3, new SpriteHurtFontVo("UIComp/UICompNumber2",30, 2));
            dicTmp.Add(4, new SpriteHurtFontVo("UIComp/UICompNumber6", 0, 2));
            dicTmp.Add(1, new SpriteHurtFontVo("UIScene/UISceneFightAvoid", 0, 1));
            dicTmp.Add(10,new SpriteHurtFontVo("UIComp/UICompNumber7", 0, 2));
            dicTmp.Add(100,new SpriteHurtFontVo("UIComp/UICompNumber11", 0, 2));
            m_dicRoleFontStyle = dicTmp;

            dicTmp = new Dictionary<int, SpriteHurtFontVo>();
            dicTmp.Add(0, new SpriteHurtFontVo("UIComp/UICompNumber9", 30, 0));
            dicTmp.Add(3, new SpriteHurtFontVo("UIComp/UICompNumber9",60, 0));
            dicTmp.Add(4, new SpriteHurtFontVo("UIComp/UICompNumber6", 0, 0));
            dicTmp.Add(1, new SpriteHurtFontVo("UIScene/UISceneFightAvoid", 0, 1));
            dicTmp.Add(10, new SpriteHurtFontVo("UIComp/UICompNumber7", 0, 0));
            dicTmp.Add(100, new SpriteHurtFontVo("UIComp/UICompNumber11", 0, 0));
            m_dicOtherFontStyle = dicTmp;
        }

        /// <summary>
        /// Filled only inside the load callback through AddTween and cleared in OnDestroy; Render
        /// walks it every frame.
        /// </summary>
        private List<NxTween> m_listTweens=new List<NxTween>();
        /// <summary>
        /// Only computes the text, anchor, direction and style; no game object exists yet, so
        /// nothing here may touch gv.
        /// </summary>
        public NxHurtNumber(HurtItemVo hurtVo, GameObject objParent) 
        {
            m_objParent = objParent;
            m_vecPos = new Vector3(hurtVo.sufferSprite.position.x, hurtVo.sufferSprite.altitude, hurtVo.sufferSprite.position.y);
            // Role targets get a fixed anchor 1.9 units above the sprite and drift straight up,
            // whatever the attacker's position.
            if (hurtVo.bRole)
            {
                m_vecPos += new Vector3(0f, 1.9f, 0f);
                m_vecHeader = Vector3.up;
                // Type 3 always carries a sign: -25 gives "-25", 25 gives "+25", and 0 takes the
                // first branch and gives "-0". Type 1 shows a fixed glyph with no number. Every
                // other type prints non-positive values as they are (0 gives "0") and prefixes
                // positive values with "+".
                switch (hurtVo.hurtType)
                {
                    case 3:
                        if (0 >= hurtVo.intValue)
                        {
                            m_strContent = String.Format("-{0}", -hurtVo.intValue);
                        }
                        else 
                        {
                            
                            m_strContent = String.Format("+{0}", hurtVo.intValue);
                           
                        }
                        break;
                    case 1:
                        m_strContent = ",";
                        break;
                    case 2:
                    default:
                        if (0 >= hurtVo.intValue)
                        {
                            m_strContent = hurtVo.intValue.ToString();
                        }
                        else
                        {
                            
                            m_strContent = String.Format("+{0}", hurtVo.intValue);
                        }
                        break;
                }
                m_ConfigVo = m_dicRoleFontStyle[hurtVo.hurtType] ;
            }
            else
            {
                // Without an attacker the direction is up, whose x is 0, so the check below takes
                // the left branch.
                if (null == hurtVo.acterSprite)
                {
                    m_vecHeader = Vector3.up;
                }
                else
                {
                    // Direction from attacker to victim in the ground plane; only the sign of its
                    // x is used below.
                    m_vecHeader = (hurtVo.sufferSprite.position - hurtVo.acterSprite.position).normalized;
                }
                // The anchor moves 0.5 units toward the side away from the attacker and 1.2 units
                // up, and the drift becomes the matching fixed diagonal. For example, an attacker
                // at x=2 and a victim at x=5 give a positive x, so the offset is (0.5, 1.2, 0)
                // with m_vecRight.
                if (0 < m_vecHeader.x)
                {
                    m_vecPos += new Vector3(0.5f, 1.2f, 0f);
                    m_vecHeader = m_vecRight;
                }
                else
                {
                    m_vecPos += new Vector3(-0.5f, 1.2f, 0f);
                    m_vecHeader = m_vecLeft;
                }


                // Same text rules as the role branch, except that non-positive type 3 values get a
                // ',' prefix.
                switch (hurtVo.hurtType)
                {
                    case 3:
                        if (0 >= hurtVo.intValue)
                        {
                            m_strContent = String.Format(",{0}", -hurtVo.intValue);
                        }
                        else 
                        {
                            m_strContent = String.Format("+{0}", hurtVo.intValue);
                        }
                        break;
                    case 1:
                        m_strContent = ",";
                        // Type 1 sits an extra 0.5 units higher than the other non-role types.
                        m_vecPos += new Vector3(0f, 0.5f, 0f);
                        break;
                    case 2:
                    default:
                        if (0 >= hurtVo.intValue)
                        {
                            m_strContent = hurtVo.intValue.ToString();
                        }
                        else 
                        {
                            m_strContent = String.Format("+{0}", hurtVo.intValue);
                        }
                        break;
                }
                m_ConfigVo = m_dicOtherFontStyle[hurtVo.hurtType];
            }
        }


        /// <summary>
        /// Advances each tween by the frame delta, but only while the widget is Open, so a number
        /// still loading or already closed stays frozen.
        /// </summary>
        public void Render(float t,float tick)
        {
            if (state == WidgetState.Open)
            { 
                for (int i = 0; i < m_listTweens.Count; i++)
                {
                    m_listTweens[i].Update(tick);
                }
            }
        }

        /// <summary>
        /// Binds the tween to the loaded object and rewinds it before storing it. This needs gv, so
        /// it is only valid inside the load callback.
        /// </summary>
        public void AddTween(NxTween tween)
        {

            tween.go = this.gv;
            tween.ResetToBeginning();
            m_listTweens.Add(tween);
        }


        /// <summary>
        /// Declares one load step, which the Step(1) call at the end of the asset callback reports
        /// done.
        /// </summary>
        protected override void OnLoad()
        {
            SetStepCount(1);
            UIModelManager.Instance.GetUIGameObject(m_ConfigVo.strModelUrl, (objNum, data2) =>
            {
                // gv is assigned before the destroyed check so OnDestroy can return this same
                // object to UIModelManager.
                this.gv = objNum;
                if (state == WidgetState.Destory)
                {
                    OnDestroy();
                    return;
                }
                m_txtNumber = NxUICommonTools.GetChild<UILabel>(objNum, null);
                m_txtNumber.pivot = UIWidget.Pivot.Center;
                // The negative depth places the label behind other widgets of higher depth under
                // the same panel.
                m_txtNumber.depth = -10;
                
                // A size of 0 keeps the prefab's own font size.
                if(m_ConfigVo.intFontSize!=0)
                    m_txtNumber.fontSize = m_ConfigVo.intFontSize ;
                m_txtNumber.text = m_strContent;
                // This must come before any tween is built, because the position tweens copy the
                // current localPosition as their vecOffset.
                SetPosition(m_vecPos, m_objParent);

                // Tween type 0: the pivot is set on the drift side so the text extends away from
                // the anchor. The scale pops from 0.75 to 1 over 0.1 and back to 0.75 from delay
                // 0.1. The move and the alpha fade from 1 to 0.7 both use delay 0.3 and duration
                // 0.4, and the move's finish raises onEnd.
                if (m_ConfigVo.intTweenType == 0)
                {
                    if (0 < m_vecHeader.x)
                    {
                        m_txtNumber.pivot = UIWidget.Pivot.BottomLeft;
                    }
                    else
                    {
                        m_txtNumber.pivot = UIWidget.Pivot.BottomRight;
                    }
                    NxTweenPosition tp = new NxTweenPosition();
                    tp.fltDelay = 0.3f;
                    tp.fltDuration = 0.4f;
                    tp.vecOffset = this.gv.transform.localPosition;
                    tp.from = Vector3.zero;
                    // With m_vecRight this is about (65.1, 46.5, 0) in the parent's local units.
                    tp.to =  80f * m_vecHeader;
                    tp.SetOnFinished(() =>
                    {
                        if (this.onEnd != null)
                        {
                            onEnd(this);
                        }
                    });


                    NxTweenAlpha ta = new NxTweenAlpha();
                    ta.from = 1f;
                    ta.to = 0.7f;
                    ta.fltDelay = 0.3f;
                    ta.fltDuration = 0.4f;


                    NxTweenScale scale = new NxTweenScale();
                    scale.to = Vector3.one*1f;
                    scale.from = Vector3.one * 0.75f;
                    scale.value = scale.from;
                    scale.fltDelay = 0.0f;
                    scale.fltDuration = 0.1f;


                    NxTweenScale scale2 = new NxTweenScale();
                    scale2.to = Vector3.one * 0.75f;
                    scale2.from = Vector3.one*1f;
                    scale2.value = scale2.from;
                    scale2.fltDelay = 0.1f;
                    scale2.fltDuration = 0.1f;

                    AddTween(ta);
                    AddTween(tp);
                    AddTween(scale);
                    AddTween(scale2);
                }
                else if(m_ConfigVo.intTweenType==1)
                {
                    // Tween type 1: scale only, with no movement or fade. It grows from 0.75 to 1,
                    // then shrinks back from delay 0.2, and the shrink's finish raises onEnd.
                    NxTweenScale scale = new NxTweenScale();
                    scale.to = Vector3.one * 1f;
                    scale.from = Vector3.one * 0.75f;
                    scale.value = scale.from;
                    scale.fltDelay = 0.0f;
                    scale.fltDuration = 0.1f;


                    NxTweenScale scale2 = new NxTweenScale();
                    scale2.to = Vector3.one * 0.75f;
                    scale2.from = Vector3.one * 1f;
                    scale2.value = scale2.from;
                    scale2.fltDelay = 0.2f;
                    scale2.fltDuration = 0.1f;
                    scale2.SetOnFinished(() =>
                    {
                        if (this.onEnd != null)
                        {
                            onEnd(this);
                        }
                    });

                    AddTween(scale);
                    AddTween(scale2);
                }
                else if (m_ConfigVo.intTweenType == 2)
                {

                    // Tween type 2: one 0.6-long move of 70 units along the drift direction, which
                    // raises onEnd, plus an alpha fade from 1 to 0.75 with delay 0.4 and duration
                    // 0.2.
                    NxTweenPosition tp = new NxTweenPosition();
                    tp.fltDelay = 0f;
                    tp.fltDuration = 0.6f;
                    tp.vecOffset = this.gv.transform.localPosition;
                    tp.from = Vector3.zero;
                    // For roles the drift is up, so this is 70 units straight up.
                    tp.to = 70f * m_vecHeader;
                    tp.SetOnFinished(() =>
                    {
                        if (this.onEnd != null)
                        {
                            onEnd(this);
                        }
                    });


                    NxTweenAlpha ta = new NxTweenAlpha();
                    ta.from = 1f;
                    ta.to = 0.75f;
                    ta.fltDelay = 0.4f;
                    ta.fltDuration = 0.2f;

                    AddTween(tp);
                    AddTween(ta);
                }
                Step(1);
            });
        }

        /// <summary>
        /// Also reached from the load callback when destruction came first. It releases the object
        /// through the same prefab path used to fetch it.
        /// </summary>
        protected override void OnDestroy()
        {
            m_listTweens.Clear();
            UIModelManager.Instance.DestroyUIGameObject(m_ConfigVo.strModelUrl, this.gv);
            this.gv = null;
        }

        protected override void OnOpen()
        {
            if (!this.gv.activeSelf) this.gv.SetActive(true);
            this.gv.SetActive(true);
        }

        protected override void OnClose()
        {
        }

        /// <summary>
        /// Projects the world point to the screen with the scene camera, then into the UI camera's
        /// world space. It re-parents the object and sets x and y with z at 0, putting the label on
        /// the UI plane.
        /// </summary>
        private void SetPosition(Vector3 vec, GameObject parentObj)
        {
            Vector3 vecTmp = Camera.main.WorldToScreenPoint(vec);
            vecTmp = UICamera.mainCamera.ScreenToWorldPoint(vecTmp);
            NxUICommonTools.SetGameObjectParent(this.gv, parentObj);
            NxUICommonTools.SetPosition(this.gv, vecTmp.x, vecTmp.y, 0);
        }
    }
}
