/*
 * Deserializes protobuf bytes on a new thread for each request and hands the result back to the
 * main thread through Loom.RunOnMainThread. Each request gets an id kept in a locked list, and a
 * worker delivers its result only if its id is still listed, so ClearAllRequest cancels every
 * pending delivery.
 */
using UnityEngine;
using System.Threading;
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.IO;
using System.Collections.Generic;
using Game.Brivotra;

class ThreadSerializeInfo
{
    public byte[] mStm;
    public Type type;
    public Game.Brivotra.SerializeProxy.UnSerializeFinish callback;
    public object data;
    public int requestId = -1;
    public string name = string.Empty;
    /// <summary>
    /// Dropping the references lets the bytes and the result be collected once the request is
    /// delivered or discarded.
    /// </summary>
    public void Clear()
    {
        requestId = -1;
        name = string.Empty;
        mStm = null;
        type = null;
        data = null;
        callback = null;
    }
}


public class ThreadUtils
{
    private static ThreadUtils instance;
    public static ThreadUtils Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ThreadUtils();
            }
            return instance;
        }
    }

    private int requestId = 0;
    private object lockObj = new object();
    private List<int> requestList = new List<int>();

    public bool RequestThread<T>(string name, byte[] mStm, Game.Brivotra.SerializeProxy.UnSerializeFinish callBack) where T : IExtensible
    {
        lock (lockObj)
        {
            ThreadSerializeInfo info = new ThreadSerializeInfo();
            info.requestId = GetNextRequestId();
            info.name = name;
            info.mStm = mStm;
            info.type = typeof(T);
            info.callback = callBack;
            requestList.Add(info.requestId);
            // One thread is started per call, and the call returns true without waiting for it.
            Thread thread = new Thread(Deserialize);
            thread.Start(info);
        }
        return true;
    }

    private void Deserialize(object info)
    {
        ThreadSerializeInfo thinfo = info as ThreadSerializeInfo;
        try
        {
            MemoryStream ms = new MemoryStream(thinfo.mStm);
            // Runs on the worker thread, where RuntimeTypeModel builds a new instance of the
            // requested type from the bytes.
            thinfo.data = RuntimeTypeModel.Default.Deserialize(ms,null,thinfo.type);
            lock (lockObj)
            {
                // A missing id means ClearAllRequest ran after the request was made, so the result
                // is dropped instead of delivered.
                if (requestList.Contains(thinfo.requestId))
                {
                    requestList.Remove(thinfo.requestId);
                    Game.Brivotra.Loom.Instance.RunOnMainThread(CallBackData, thinfo);
                }
                else
                {
                    thinfo.Clear();
                }
            }
        }
        catch (Exception ex)
        {
            // On failure the message is logged on the main thread and the callback is not called.
            string exMsg = string.Format("loaded xml failed! filePath:{0} ex:{1}", thinfo.name, ex.Message);
            Game.Brivotra.Loom.Instance.RunOnMainThread(OnLogException, exMsg);
        }
    }

    private void OnLogException(object exMsg)
    {
        Debugger.LogError((string)exMsg);
    }

    private void CallBackData(object info)
    {
        ThreadSerializeInfo thinfo = info as ThreadSerializeInfo;
        if (thinfo.callback != null)
        {
            thinfo.callback.Invoke(thinfo.data);
        }
        thinfo.Clear();
    }

    /// <summary>
    /// Called only under lockObj. Ids start at 1; once the counter reaches int.MaxValue, the next
    /// call resets it and returns 1, so it never overflows.
    /// </summary>
    private int GetNextRequestId()
    {
        if (requestId >= int.MaxValue)
        {
            requestId = 0;
        }

        return ++requestId;
    }

    public void ClearAllRequest()
    {
        lock (lockObj)
        {
            // Only pending deliveries are cancelled; threads already running still finish their
            // work.
            requestList.Clear();
        }
    }
}
