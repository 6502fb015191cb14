/*
 * Shows short messages and timed UI effects through one shared instance that is created on first
 * use. Show passes the text to the view manager, which opens the common message view. ShowEffect
 * loads an effect model and attaches it under the Root_normal widget at a local position. It then
 * starts a timer whose callback destroys the effect. If that root widget or its object is missing,
 * the effect is destroyed as soon as it has loaded.
 */
using UnityEngine;
using Game.Brivotra;

namespace Game.Brivotra
{
    public class MSG
    {
        private static MSG m_instance;
        /// <summary>
        /// Counter appended to each timer name so that effects running at the same time get
        /// distinct keys, such as MSGShowEffect0 and MSGShowEffect1. It only ever increases.
        /// </summary>
        private int showeffectnum = 0;

        public static MSG Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new MSG();
                }
                return m_instance;
            }
        }

        public void Show(string content)
        {
            NxUIOperateManager.Instance.OpenView(ModulesViewDef.ComMSG, content);
        }

        public void ShowEffect(string effectName, float time = 1.0f)
        {
            // Places the effect at the parent's local origin.
            ShowEffect(effectName, Vector3.zero, time);
        }

        public void ShowEffect(string effectName, Vector3 pos, float time = 1.0f)
        {
            NxUIEffectModel effect = new NxUIEffectModel(effectName);
            effect.Load((Game.Brivotra.NxWidget widget) =>
            {
                effect.Open();
                NxUINormalWidget parent = NxLayout.Instance.GetWidget<NxUINormalWidget>("Root_normal", false);
                if (parent != null && null != parent.go)
                {
                    Tools.SetParent(effect.go, parent.go);
                    effect.go.transform.localPosition = pos;
                    // The effect is handed over as the timer data so that OnShowEffectEnd can find
                    // it and destroy it when the timer fires.
                    NxTimer.Instance.AddTimer("MSGShowEffect" + showeffectnum++, time, OnShowEffectEnd, 1, effect, true);
                }
                else
                {
                    effect.Destroy();
                }
            });
        }

        private void OnShowEffectEnd(float curTime, float tick, int intCount, object data)
        {
            // Timer data that is not an effect model is ignored.
            NxUIEffectModel effect = data as NxUIEffectModel;
            if (effect != null)
            {
                effect.Destroy();
            }
        }
    }
}
