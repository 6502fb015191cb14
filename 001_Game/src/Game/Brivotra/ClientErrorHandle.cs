using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// On MainApp's object: hands every error and exception the engine logs to ClientErrorManager.
    /// </summary>
    public class ClientErrorHandle : MonoBehaviour
    {
        void OnEnable()
        {
            Application.logMessageReceived += HandleLog;
        }

        void OnDisable()
        {
            Application.logMessageReceived -= HandleLog;
        }

        private void HandleLog(string condition, string stackTrace, LogType type)
        {
            if (type == LogType.Error || type == LogType.Exception)
            {
                ClientErrorManager.Instance.AddClientErrorLog(condition, stackTrace, type.ToString());
            }
        }
    }
}
