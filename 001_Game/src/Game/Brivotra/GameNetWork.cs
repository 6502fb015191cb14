/*
 * Manages two TCP connections, a game socket and a chat socket, behind a lazily created singleton.
 * Outgoing messages are serialized to bytes; until the matching login flag is set they are held in
 * a per-socket cache, which a timer later sends five at a time. Incoming payloads reach OnMessage
 * through the socket callbacks. OnMessage decodes each one with its registered converter or type
 * name and queues it under a lock. Update pumps the sockets and then hands the queued messages to
 * the registered C# and Lua handlers. Connection completion arrives as command 101 and runs the
 * callback given to ConnectGame or ConnectChat.
 */
using LitJson;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
    public class GameNetWork
    {
        /// <summary>
        /// One received message waiting to be dispatched: the command, the decoded object (or
        /// null), and the raw buffer, which is kept only when Lua handlers were registered for the
        /// command.
        /// </summary>
        private class SocketData
        {
            public ushort cmd;
            public object value;
            public ByteBuffer buffer;

            public SocketData(ushort cmd, object value, ByteBuffer buffer)
            {
                this.cmd = cmd;
                this.value = value;
                this.buffer = buffer;
            }
        }
        /// <summary>
        /// An outgoing message held back because login on its socket has not succeeded yet.
        /// </summary>
        private class CProtoData
        {
            public ushort cmd;
            public byte[] bytes;

            public CProtoData(ushort cmd, byte[] bytes)
            {
                this.cmd = cmd;
                this.bytes = bytes;
            }

            public void Clear()
            {
                this.cmd = 0;
                this.bytes = null;
            }
        }

        /// <summary>
        /// Timer keys passed to NxTimer, so HaseTimer can tell whether a flush is already running
        /// and RemoveTimer can stop it.
        /// </summary>
        private const string GameLoginSendMessageTimer = "GameLoginSendMessageTimer";
        private const string ChatLoginSendMessageTimer = "ChatLoginSendMessageTimer";
        private static GameNetWork m_instance;
        /// <summary>
        /// Set to the socket whose callback is running, only for the span of OnMessage, that is
        /// while a payload is decoded; otherwise null.
        /// </summary>
        public static TcpSocketClient current;

        private bool m_bLoginGameSus;
        private bool m_bLoginChatSus;
        /// <summary>
        /// Command of the most recently received message, overwritten on every call to OnMessage.
        /// </summary>
        public ushort m_cmd;
        private List<CProtoData> m_listGameCProtoCache = new List<CProtoData>();
        private List<CProtoData> m_listChatCProtoCache = new List<CProtoData>();
        private Action m_gameAction;
        private Action m_chatAction;
        private TcpSocketClient m_gameSocket;
        private TcpSocketClient m_chatSocket;
        private Dictionary<ushort, SocketProtoHandlerData> m_protoHandlers;
        private List<SocketData> m_listMeassge;
        private List<OnSocketMessage> m_tempList;
        private List<OnLuaSocketMessage> m_tempList2;

        public static GameNetWork Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new GameNetWork();
                }
                return m_instance;
            }
        }

        public TcpSocketClient gameSocket
        {
            get { return m_gameSocket; }
        }

        public TcpSocketClient chatSocket
        {
            get { return m_chatSocket; }
        }

        public bool bLoginGameSus
        {
            get { return m_bLoginGameSus; }
            // Setting true starts the cache flush unless its timer already exists. Setting false
            // discards every cached game message rather than sending it later.
            set
            {
                m_bLoginGameSus = value;
                if (value)
                {
                    if (!NxTimer.Instance.HaseTimer(GameLoginSendMessageTimer))
                    {
                        NxTimer.Instance.AddTimer(GameLoginSendMessageTimer, 0.1f, OnGameLoginSendMessage);
                    }
                }
                else
                {
                    for (int i = 0; i < m_listGameCProtoCache.Count; i++)
                    {
                        m_listGameCProtoCache[i].Clear();
                    }
                    m_listGameCProtoCache.Clear();
                }
            }
        }

        /// <summary>
        /// Sends up to five cached messages per timer callback, oldest first, then stops its own
        /// timer once the cache is empty. For example, 12 cached messages go out as 5, 5 and 2 over
        /// three callbacks. Because the login flag is true at this point, SendMessage sends each
        /// message directly instead of caching it again.
        /// </summary>
        private void OnGameLoginSendMessage(float curTime, float tick, int intCount, object data)
        {
            for (int i = 5; 0 < m_listGameCProtoCache.Count && 0 < i; i--)
            {
                var cc = m_listGameCProtoCache[0];
                m_listGameCProtoCache.RemoveAt(0);
                SendMessage(cc.cmd, cc.bytes);
                cc.Clear();
            }
            if (0 == m_listGameCProtoCache.Count)
            {
                NxTimer.Instance.RemoveTimer(GameLoginSendMessageTimer);
            }
        }

        public bool bLoginChatSus
        {
            get { return m_bLoginChatSus; }
            set
            {
                m_bLoginChatSus = value;
                if (value)
                {
                    if (!NxTimer.Instance.HaseTimer(ChatLoginSendMessageTimer))
                    {
                        NxTimer.Instance.AddTimer(ChatLoginSendMessageTimer, 0.1f, OnChatLoginSendMessage);
                    }
                }
                else
                {
                    for (int i = 0; i < m_listChatCProtoCache.Count; i++)
                    {
                        m_listChatCProtoCache[i].Clear();
                    }
                    m_listChatCProtoCache.Clear();
                }
            }
        }

        /// <summary>
        /// Chat counterpart of OnGameLoginSendMessage: up to five cached chat messages per
        /// callback, FIFO, and the timer is removed when the cache is empty.
        /// </summary>
        private void OnChatLoginSendMessage(float curTime, float tick, int intCount, object data)
        {
            for (int i = 5; 0 < m_listChatCProtoCache.Count && 0 < i; i--)
            {
                var cc = m_listChatCProtoCache[0];
                m_listChatCProtoCache.RemoveAt(0);
                SendChatMessage(cc.cmd, cc.bytes);
                cc.Clear();
            }
            if (0 == m_listChatCProtoCache.Count)
            {
                NxTimer.Instance.RemoveTimer(ChatLoginSendMessageTimer);
            }
        }

        /// <summary>
        /// Command 101 is registered here with the Pt100 type, so connect notifications are decoded
        /// and routed to OnConnentMessage without any caller setup.
        /// </summary>
        public GameNetWork()
        {
            m_listMeassge = new List<SocketData>();
            m_protoHandlers = new Dictionary<ushort, SocketProtoHandlerData>();
            AddProto(101, OnConnentMessage, typeof(Pt100));
        }

        /// <summary>
        /// Returns true while either socket has not been created yet; once both exist, returns true
        /// only when both report bConnected.
        /// </summary>
        public bool ChechConnect()
        {
            if (m_gameSocket == null || m_chatSocket == null)
                return true;
            if (m_gameSocket != null && m_gameSocket.bConnected && m_chatSocket != null && m_chatSocket.bConnected)
                return true;
            else
                return false;
        }

        /// <summary>
        /// A null action keeps the previously stored callback. The first call creates the socket.
        /// Later calls reconnect only from the OffLine, ConnectFail or Disconnect states, so a call
        /// made while a socket is connecting or connected only updates the callback.
        /// </summary>
        public void ConnectGame(string ip, int port, Action action)
        {
            if (action != null)
                m_gameAction = action;

            if (m_gameSocket == null)
            {
                m_gameSocket = new TcpSocketClient("game");
                m_gameSocket.strSocketName = "game";
                m_gameSocket.onMessage = OnGameMessage;
                m_gameSocket.SendConnect(ip, port);
            }
            else if (m_gameSocket.connectState == TcpSocketClient.ConnectState.OffLine ||
                m_gameSocket.connectState == TcpSocketClient.ConnectState.ConnectFail ||
                m_gameSocket.connectState == TcpSocketClient.ConnectState.Disconnect)
            {
                m_gameSocket.DoDisconnect();
                m_gameSocket.SendConnect(ip, port);
            }
        }
        /// <summary>
        /// Unhooks onMessage before dropping each socket, so callbacks from the old client no
        /// longer reach OnMessage; the next ConnectGame or ConnectChat builds a fresh client.
        /// </summary>
        public void Disconnect()
        {
            if (m_gameSocket != null)
            {
                m_gameSocket.DoDisconnect();
                m_gameSocket.onMessage = null;
                m_gameSocket = null;
            }
            if (m_chatSocket != null)
            {
                m_chatSocket.DoDisconnect();
                m_chatSocket.onMessage = null;
                m_chatSocket = null;
            }
        }
        public void ConnectChat(string ip, int port, Action action)
        {
            if (action != null)
                m_chatAction = action;

            if (m_chatSocket == null)
            {
                m_chatSocket = new TcpSocketClient("chat");
                m_chatSocket.strSocketName = "chat";
                m_chatSocket.onMessage = OnChatMessage;
                m_chatSocket.SendConnect(ip, port);
            }
            else if (m_chatSocket.connectState == TcpSocketClient.ConnectState.OffLine ||
                m_chatSocket.connectState == TcpSocketClient.ConnectState.ConnectFail ||
                m_chatSocket.connectState == TcpSocketClient.ConnectState.Disconnect)
            {
                m_chatSocket.DoDisconnect();
                m_chatSocket.SendConnect(ip, port);
            }
        }

        /// <summary>
        /// Keeps one SocketProtoHandlerData per command. The type name is filled in only if the
        /// entry has none yet, and onSpecialToObj is used only when the entry is created. A handler
        /// that is already registered is not added twice. With bInsertEnd false the handler goes
        /// first, so it runs before earlier handlers.
        /// </summary>
        public void AddProto(ushort cmd, OnSocketMessage handler, Type type, bool bInsertEnd = true, OnBytesToObject onSpecialToObj = null)
        {
            SocketProtoHandlerData data;
            if (!m_protoHandlers.ContainsKey(cmd))
            {
                data = new SocketProtoHandlerData(cmd, type == null ? null : type.ToString(), onSpecialToObj);
                m_protoHandlers.Add(cmd, data);
            }
            else
            {
                data = m_protoHandlers[cmd];
                if (data.m_typeName == null)
                {
                    data.m_typeName = type == null ? null : type.ToString();
                }
            }
            if (!data.m_onMessage.Contains(handler))
            {
                if (bInsertEnd)
                {
                    data.m_onMessage.Add(handler);
                }
                else
                {
                    data.m_onMessage.Insert(0, handler);
                }
            }
        }

        /// <summary>
        /// Creates the entry without a type when none exists, so a later AddProto call can still
        /// supply the type name. Duplicate Lua handlers are ignored.
        /// </summary>
        public void AddLuaProto(ushort cmd, OnLuaSocketMessage handler, bool bInsertEnd = true)
        {
            SocketProtoHandlerData data;
            if (!m_protoHandlers.ContainsKey(cmd))
            {
                data = new SocketProtoHandlerData(cmd, null, null);
                m_protoHandlers.Add(cmd, data);
            }
            else
            {
                data = m_protoHandlers[cmd];
            }
            if (!data.m_onLuaMessage.Contains(handler))
            {
                if (bInsertEnd)
                {
                    data.m_onLuaMessage.Add(handler);
                }
                else
                {
                    data.m_onLuaMessage.Insert(0, handler);
                }
            }
        }

        /// <summary>
        /// Only the handler is removed; the entry stays, so messages for this command are still
        /// decoded and queued even when no handlers remain.
        /// </summary>
        public void RemoveProto(ushort cmd, OnSocketMessage handler)
        {
            if (m_protoHandlers.ContainsKey(cmd))
            {
                m_protoHandlers[cmd].m_onMessage.Remove(handler);
            }
        }

        public void RemoveLuaProto(ushort cmd, OnLuaSocketMessage handler)
        {
            if (m_protoHandlers.ContainsKey(cmd))
            {
                m_protoHandlers[cmd].m_onLuaMessage.Remove(handler);
            }
        }

        /// <summary>
        /// The game socket is updated only while Connected, but the chat socket is updated in every
        /// state once it exists.
        /// </summary>
        public void Update(float curTime, float tick)
        {
            if (m_gameSocket != null && m_gameSocket.connectState == TcpSocketClient.ConnectState.Connected)
            {
                m_gameSocket.Update(curTime, tick);
            }
            if(m_chatSocket!=null)
            {
                m_chatSocket.Update(curTime, tick);
            }
            
            // Shares the lock with OnMessage, so messages queued during dispatch wait for the next
            // Update instead of changing the list being read.
            lock (m_listMeassge)
            {
                SocketData data;
                for (int i = 0; i < m_listMeassge.Count; i++)
                {
                    data = m_listMeassge[i];
                    if (data != null)
                    {
                        // OnMessage queues only commands with a registered entry, so the lookup
                        // here finds one. C# handlers receive the decoded object.
                        m_tempList = m_protoHandlers[data.cmd].m_onMessage;
                        for (int j = 0; j < m_tempList.Count; j++)
                        {
                            m_tempList[j].Invoke(data.value);
                        }
                        m_tempList2 = m_protoHandlers[data.cmd].m_onLuaMessage;
                        // The buffer is non-null only when Lua handlers existed when the message
                        // was received; Lua handlers get the command and the raw buffer.
                        if (data.buffer != null)
                        {
                            for (int j = 0; j < m_tempList2.Count; j++)
                            {
                                m_tempList2[j].Invoke(data.cmd, data.buffer);
                            }
                        }
                    }
                }
                // All queued messages are handled in one pass, so the list is emptied before the
                // lock is released.
                m_listMeassge.Clear();
            }
        }

        /// <summary>
        /// Bypasses the login cache by handing the buffer to the socket's SendLoginMessage. A null
        /// obj sends an empty buffer. Without a game socket the message is dropped without a log,
        /// and the buffer is closed in either case.
        /// </summary>
        public void SendLoginMessage(ushort cmd, object obj)
        {
            ByteBuffer buffer = new ByteBuffer();
            if (obj != null)
            {
                ByteBufferHelper.ObjToBuffer(buffer, obj);
            }
            if (m_gameSocket != null)
            {
                m_gameSocket.SendLoginMessage(cmd, buffer);
            }
            buffer.Close();
        }

        /// <summary>
        /// Sends the command with ByteBuffer.emptyBytes as its payload, through the same login gate
        /// as other game messages.
        /// </summary>
        public void SendMessage(ushort cmd)
        {
            SendMessage(cmd, ByteBuffer.emptyBytes);
        }

        public void SendMessage(ushort cmd, object obj)
        {
            ByteBuffer buffer = new ByteBuffer();
            ByteBufferHelper.ObjToBuffer(buffer, obj);
            SendMessage(cmd, buffer.ToBytes());
            buffer.Close();
        }

        /// <summary>
        /// The buffer is closed after its bytes are taken, so the caller must not use it again.
        /// </summary>
        public void SendBuffer(ushort cmd, ByteBuffer buffer)
        {
            SendMessage(cmd, buffer.ToBytes());
            buffer.Close();
        }

        /// <summary>
        /// Unlike SendBuffer, this goes straight to the socket and skips the login cache; it is
        /// meant for messages that must go out before login has succeeded.
        /// </summary>
        public void SendLoginBuffer(ushort cmd, ByteBuffer buffer)
        {
            if (m_gameSocket != null)
            {
                m_gameSocket.SendMessage(cmd, buffer.ToBytes());
            }
            else
            {
                Debugger.LogError("login game socket is null : " + cmd);
            }
            buffer.Close();
        }

        public void SendChatLoginMessage(ushort cmd, object obj)
        {
            ByteBuffer buffer = new ByteBuffer();
            if (obj != null)
            {
                ByteBufferHelper.ObjToBuffer(buffer, obj);
            }
            if (m_chatSocket != null)
            {
                m_chatSocket.SendLoginMessage(cmd, buffer);
            }
            buffer.Close();
        }

        public void SendChatMessage(ushort cmd)
        {
            SendChatMessage(cmd, ByteBuffer.emptyBytes);
        }

        public void SendChatMessage(ushort cmd, object obj)
        {
            ByteBuffer buffer = new ByteBuffer();
            ByteBufferHelper.ObjToBuffer(buffer, obj);
            SendChatMessage(cmd, buffer.ToBytes());
            buffer.Close();
        }

        public void SendChatBuffer(ushort cmd, ByteBuffer buffer)
        {
            SendChatMessage(cmd, buffer.ToBytes());
            buffer.Close();
        }

        public void SendLoginChatBuffer(ushort cmd, ByteBuffer buffer)
        {
            if (m_chatSocket != null)
            {
                m_chatSocket.SendMessage(cmd, buffer.ToBytes());
            }
            else
            {
                Debugger.LogError("login chat socket is null : " + cmd);
            }
            buffer.Close();
        }

        /// <summary>
        /// Until bLoginGameSus is true, messages are only cached; they are sent later by
        /// OnGameLoginSendMessage, or discarded if the flag is set to false.
        /// </summary>
        private void SendMessage(ushort cmd, byte[] bytes)
        {
            if (!m_bLoginGameSus)
            {
                m_listGameCProtoCache.Add(new CProtoData(cmd, bytes));
                return;
            }
            if (m_gameSocket != null)
            {
                m_gameSocket.SendMessage(cmd, bytes);
            }
            else
            {
                Debugger.LogError("game socket is null : " + cmd);
            }
        }

        private void SendChatMessage(ushort cmd, byte[] bytes)
        {
            if (!m_bLoginChatSus)
            {
                m_listChatCProtoCache.Add(new CProtoData(cmd, bytes));
                return;
            }
            if (m_chatSocket != null)
            {
                m_chatSocket.SendMessage(cmd, bytes);
            }
            else
            {
                Debugger.LogError("chat socket is null : " + cmd);
            }
        }

        /// <summary>
        /// Decodes with the entry's special converter first, then its type name; with neither, a
        /// null value is queued so handlers are still called. After decoding, unread bytes are
        /// logged as a length error only for commands above 1000. A decode exception is logged and
        /// the message is dropped. Unregistered commands are logged and not queued.
        /// </summary>
        private void OnMessage(ushort cmd, ByteBuffer buffer)
        {
            m_cmd = cmd;
            // The connect message comes from the connect thread: queue under Update's lock.
            lock (m_listMeassge)
            if (m_protoHandlers.ContainsKey(cmd))
            {
                try
                {
                    SocketProtoHandlerData data = m_protoHandlers[cmd];
                    ByteBuffer lData = (data.m_onLuaMessage.Count == 0 ? null : buffer);
                    if (data.m_onSpecialToObj != null)
                    {
                        m_listMeassge.Add(new SocketData(cmd, data.m_onSpecialToObj.Invoke(buffer), lData));
                        if (!buffer.isReadEnd && 1000 < cmd)
                        {
                            UnityEngine.Debug.LogError(string.Format("proto length error:{0}", cmd));
                        }
                    }
                    else if (data.m_typeName != null)
                    {
                        m_listMeassge.Add(new SocketData(cmd, ByteBufferHelper.BufferToObj(buffer, data.m_typeName), lData));
                        if (!buffer.isReadEnd && 1000 < cmd)
                        {
                            UnityEngine.Debug.LogError(string.Format("proto length error:{0}", cmd));
                        }
                    }
                    else
                    {
                        m_listMeassge.Add(new SocketData(cmd, null, lData));
                    }
                }
                catch (Exception e)
                {
                    UnityEngine.Debug.LogError(string.Format("error cmd:{0},{1}", cmd, e.ToString()));
                }
            }
            else
            {
                Debugger.LogError(string.Format("@net 协议{0}没监听", cmd));
            }
        }

        /// <summary>
        /// Marks the game socket as current so converters running inside OnMessage can tell which
        /// connection the bytes came from.
        /// </summary>
        private void OnGameMessage(ushort cmd, ByteBuffer buffer)
        {
            current = m_gameSocket;
            OnMessage(cmd, buffer);
            current = null;
        }

        private void OnChatMessage(ushort cmd, ByteBuffer buffer)
        {
            current = m_chatSocket;
            OnMessage(cmd, buffer);
            current = null;
        }

        /// <summary>
        /// Picks the stored callback by the socket name in Pt100; the names match the "game" and
        /// "chat" strings given to the clients when they are created.
        /// </summary>
        private void OnConnentMessage(object obj)
        {
            Pt100 pt = (Pt100)obj;
            if ("game" == pt.strSocketName)
            {
                if (m_gameAction != null)
                    m_gameAction();
            }
            else if ("chat" == pt.strSocketName)
            {
                if (m_chatAction != null)
                    m_chatAction();
            }
        }
    }
}
