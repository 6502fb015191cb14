/*
 * Static helpers for the scene editor: an XmlElement extension that reads a tagged descendant's
 * text, a form POST that logs whether a scene export was accepted, and a GET that returns a
 * response body as text. Both HTTP helpers catch and log their errors instead of throwing.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using SceneEditor;
using UnityEngine;
using Object = UnityEngine.Object;

public static class SceneEditorUtility
{
    /// <summary>
    /// Reads the index-th descendant with the given tag, turning empty text into "0" so callers
    /// that parse integers get 0. When there are too few matching elements, the list returns null
    /// and the call throws a NullReferenceException.
    /// </summary>
    public static string GetStringByTag(this XmlElement node, string tag, int index = 0)
    {
        string s = node.GetElementsByTagName(tag)[index].InnerText;
        if (s == string.Empty)
            s = 0.ToString();

        return s;
    }

    public static void HttpPost(int sceneId, string url, string data)
    {
        HttpWebRequest request = null;
        Stream reqStream = null;

        try
        {
            // ASCIIEncoding turns any non-ASCII character into '?', so data should already be
            // URL-encoded form text.
            ASCIIEncoding encoding = new ASCIIEncoding();
            byte[] buffer = null;
            buffer = encoding.GetBytes(data);

            request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
            request.ContentLength = buffer.Length;
            // The timeout applies both to getting the request stream and to waiting for the
            // response.
            request.Timeout = 3 * 1000;                                         //请求超时3秒
            request.KeepAlive = false;
            reqStream = request.GetRequestStream();
            reqStream.Write(buffer, 0, buffer.Length);
            reqStream.Flush();

            HttpWebResponse response = null;
            StreamReader sr = null;
            Stream resStream = null;

            try
            {
                //发送Http请求
                response = (HttpWebResponse)request.GetResponse();
                resStream = response.GetResponseStream();
                sr = new StreamReader(resStream, Encoding.UTF8);
                string res = sr.ReadToEnd();
                int statusCode = (int)response.StatusCode;
                sr.Close();
                response.Close();
                sr.Dispose();
                // Only a body of exactly "true" counts as success; any other body is logged as a
                // failed export of sceneId.
                if (res == "true")
                {
                    Game.Brivotra.Debugger.Log(string.Format("场景{0}导出到服务器成功", sceneId));
                }
                else
                {
                    Debug.LogError(string.Format("场景{0}导出到服务器失败", sceneId));
                }
            }
            catch (Exception e)
            {
                // Failures while getting the response, including the WebException raised for an
                // error status code, are logged here and not rethrown.
                Debug.LogError(string.Format("----{0} HttpWebResponse Exception----: {1}", sceneId, e.Message));
            }
            finally
            {
                if (resStream != null)
                {
                    resStream.Close();
                }
                if (response != null)
                {
                    response.Close();
                }
                if (sr != null)
                {
                    sr.Close();
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogError(string.Format("----{0} HttpWebRequest Exception----: {1}", sceneId, e.Message));
        }
        finally
        {
            //释放
            if (reqStream != null)
            {
                reqStream.Close();
                reqStream.Dispose();
                request.Abort();
            }
        }
    }

    #region Http Method
    /// <summary>
    /// Returns the response body, or an empty string if any step fails, for example because the url
    /// is empty or invalid or the status is an error. No timeout is set, so HttpWebRequest's
    /// default applies. The body is decoded with Encoding.Default, which depends on the platform.
    /// </summary>
    public static string HttpGet(string url)
    {
        HttpWebRequest request = null;
        HttpWebResponse response = null;
        Stream responseStream = null;
        StreamReader sr = null;
        string text = string.Empty;
        int statusCode = -1;

        try
        {
            request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            request.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
            response = (HttpWebResponse)request.GetResponse();
            responseStream = response.GetResponseStream();
            sr = new StreamReader(responseStream, Encoding.Default);
            text = sr.ReadToEnd();
            statusCode = (int)response.StatusCode;
         }
        catch (Exception e)
        {
            Debug.LogError("----HttpGet Exception----: " + e.Message);
        }
        finally
        {
            //释放
            if (responseStream != null)
            {
                responseStream.Close();
                responseStream.Dispose();
            }

            if (response != null)
            {
                response.Close();
            }

            if (sr != null)
            {
                sr.Close();
                sr.Dispose();
            }

            if (request != null)
            {
                request.Abort();
            }
        }
        return text;
    }
    #endregion
}
