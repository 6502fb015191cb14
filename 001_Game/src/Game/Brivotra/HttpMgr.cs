/*
 * Runs HTTP GET and form POST requests as Unity coroutines hosted on PhoneTools.Instance and
 * passes the UTF-8 response body to a callback. All three public methods return immediately. The
 * callback fires later, and only when WWW reports no error; otherwise the failure is only logged.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Receives the response body decoded as UTF-8.
/// </summary>
public delegate void HttpCallback(string text);

namespace Game.Brivotra
{
    public class HttpMgr
    {
        static HttpMgr m_instance;
        public static HttpMgr Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new HttpMgr();
                }
                return m_instance;
            }
        }

        /// <summary>
        /// The coroutine runs on the PhoneTools.Instance component, so the request continues only
        /// while that component's GameObject stays active.
        /// </summary>
        public static void Get(string url, HttpCallback callBack)
        {
            PhoneTools.Instance.StartCoroutine(YiledGet(url, callBack));
        }

        public static void Post(string url, Dictionary<string, string> dic, HttpCallback callBack)
        {
            PhoneTools.Instance.StartCoroutine(YieldPost(url, dic, callBack));
        }

        public static void PostWithFile(string url, WWWForm form, HttpCallback callBack)
        {
            PhoneTools.Instance.StartCoroutine(YieldPostWithFile(url, form, callBack));
        }

        static IEnumerator YiledGet(string url, HttpCallback callBack)
        {
            WWW w = new WWW(url);
            yield return w;
            // On error the callback is never called, so callers get no failure signal.
            if (w.error != null)
            {
                Debug.LogError("get error is" + w.error + " ; url = " + url);
            }
            else
            {
                // The whole body is decoded as UTF-8, whatever charset the response declares.
                string strData = System.Text.Encoding.UTF8.GetString(w.bytes, 0, w.bytes.Length);
                if (callBack != null)
                {
                    callBack(strData);
                }
                w.Dispose();
            }
        }

        static IEnumerator YieldPost(string url, Dictionary<string, string> dic, HttpCallback callBack)
        {
            // Each dictionary entry becomes one form field; keys are unique, and field order
            // follows the dictionary's enumeration.
            WWWForm form = new WWWForm();
            var it = dic.GetEnumerator();
            while (it.MoveNext())
            {
                form.AddField(it.Current.Key, it.Current.Value);
            }
            WWW w = new WWW(url, form);
            yield return w;
            if (w.error != null)
            {
                Debug.LogError("post error is" + w.error + " ; url = " + url);
            }
            else
            {
                string strData = System.Text.Encoding.UTF8.GetString(w.bytes, 0, w.bytes.Length);
                if (callBack != null)
                {
                    callBack(strData);
                }
                w.Dispose();
            }
        }

        /// <summary>
        /// Posts a form the caller built itself, such as one carrying binary fields, with the same
        /// success and error handling as YieldPost.
        /// </summary>
        static IEnumerator YieldPostWithFile(string url, WWWForm form, HttpCallback callBack)
        {
            WWW w = new WWW(url, form);
            yield return w;
            if (w.error != null)
            {
                Debug.LogError("post error is" + w.error);
            }
            else
            {
                string strData = System.Text.Encoding.UTF8.GetString(w.bytes, 0, w.bytes.Length);
                if (callBack != null)
                {
                    callBack(strData);
                }
                w.Dispose();
            }
        }
    }
}
