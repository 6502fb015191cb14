/*
 * Looks up configured error text for a server command and its result code through a lazily created
 * singleton whose public dictionary is filled by other code. Both methods build the key by writing
 * the two numbers side by side as text, so cmd 51017 with result 3 gives "510173". ShowErrorMsg
 * pops the text up on screen, while GetErrorStr returns it or null.
 */
using System.Collections.Generic;

namespace Game.Brivotra
{
    public class ErrorManager
    {
        private static ErrorManager m_instance;

        public Dictionary<string, string> dicError = new Dictionary<string, string>();

        public static ErrorManager Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new ErrorManager();
                }
                return m_instance;
            }
        }

        public void ShowErrorMsg(int cmd, int result)
        {
            string value = string.Format("{0}{1}", cmd, result);

            if (dicError.ContainsKey(value))
            {
                MSG.Instance.Show(dicError[value]);
            }
            else if (result != 1)
            {
                // Reached only when no text is configured and the result is not 1, so a missing
                // entry for result 1 produces no log.
                Debugger.Log("no config the error message cmd=" + cmd + ",result=" + result);
            }
        }

        public string GetErrorStr(int cmd, int result)
        {
            string value = string.Format("{0}{1}", cmd, result);
            if (dicError.ContainsKey(value))
            {
                return dicError[value];
            }

            return null;
        }

    }
}
