/*
 * Lazily created singleton that flags slow round trips. When receive time minus send time exceeds
 * the static fltMaxDelayTime, it logs the times and tick indices and shows them in an alert.
 */
namespace Game.Brivotra
{
    public class CheatManager
    {
        private static CheatManager m_instance;
        public static CheatManager Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new CheatManager();
                }
                return m_instance;
            }
        }

        public void DealRoundTripTime(float fltSendTime,float fltReceiveTime,int intLast,int intNow)
        {
            // E.g. sent at 2.0 and received at 3.5 gives 1.5, which exceeds 1 and alerts; exactly
            // 1.0 does not.
            if (CheatManager.fltMaxDelayTime < fltReceiveTime - fltSendTime)
            {
                string str = "net delay, sendTime=" + fltSendTime + ", receiveTime=" + fltReceiveTime + "; tickIndex1= " + intLast + "; tickIndex2= " + intNow;
                Debugger.Log(str);
                NxComAlert.Show(str, null, "Confirm", "Cancel");
            }
        }

        public static float fltMaxDelayTime = 1f;
    }
}
