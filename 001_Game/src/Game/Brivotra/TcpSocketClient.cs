/*
 * Runs one TCP connection: it connects asynchronously, reads framed packets from a blocking socket
 * when Update is polled, and sends framed messages synchronously. Incoming frames have a 7-byte
 * header (a 4-byte big-endian total length that includes the header, a 2-byte command and a 1-byte
 * compression flag). Update keeps partial-body state in fields between calls. Outgoing frames use
 * a 2-byte length and a 2-byte command. Connection outcomes become messages with Protocal ids,
 * carrying the socket name and a text, delivered through the same callback as server packets.
 */
using System;
using System.Net.Sockets;
using UnityEngine;
using System.Collections;
using LuaInterface;
using System.Collections.Generic;

namespace Game.Brivotra
{
    public class TcpSocketClient
    {
        /// <summary>
        /// Gets the command id and a ByteBuffer over the packet body. The client also calls it with
        /// Protocal ids for connect and disconnect events.
        /// </summary>
        public delegate void OnMessage(UInt16 cmd, ByteBuffer buffer);

        /// <summary>
        /// Header size added to outgoing lengths: a 2-byte length plus a 2-byte command.
        /// </summary>
        public const int intHeadLen = 4;
        /// <summary>
        /// Incoming header size: a 4-byte length, a 2-byte command and a 1-byte compression flag.
        /// The length field counts these 7 bytes too.
        /// </summary>
        public const int intHeadSLen = 7;
        public enum ConnectState
        {
            None,
            Connnecting,
            Connected,
            ConnectFail,
            OffLine,
            Disconnect
        };

         private static bool _converIPv6 = true;

        //是否开启IPV6地址的自动转换
        public static void SetConverIPv6(bool value)
        {
            _converIPv6 = value;
        }

        /// <summary>
        /// Counter shared by all instances. Each constructor pre-increments it, so ids start at 1.
        /// </summary>
        private static int __id = 0;
        private int socketId = 0;
        private ConnectState m_connectState = ConnectState.None;
        public string strSocketName;
        private OnMessage m_onMessage;
        private TcpClient m_client = null;

        private bool m_isZip = false;
        /// <summary>
        /// Command of the packet whose body is being received; 0 means Update expects a header
        /// next.
        /// </summary>
        private UInt16 m_intCmd = 0;
        /// <summary>
        /// Body length taken from the header: the total length minus 7.
        /// </summary>
        private int m_intBodyLen = 0;

        private int m_intFailConnectCount = 0;

        /// <summary>
        /// m_recvBody holds the body received so far, m_recvOffset is how many bytes are in it, and
        /// m_recvSize is how many are still missing.
        /// </summary>
        private byte[] m_recvBody;
        private int m_recvOffset;
        private int m_recvSize;

        int m_intPort;
        string m_strIp;

        float m_fltDelayTime;   //断开后等待重连时间

        public float fltDelayTime
        {
            get { return m_fltDelayTime; }
        }

        public string strIp
        {
            get { return m_strIp; }
        }

        public int intPort
        {
            get { return m_intPort; }
        }

        public int intFailConnectCount
        {
            get { return m_intFailConnectCount; }
        }


        /// <summary>
        /// True only when the state, the client object and the underlying socket all agree.
        /// </summary>
        public bool bConnected
        {
            get { return m_connectState==ConnectState.Connected && m_client != null && m_client.Connected; }
        }

        public ConnectState connectState
        {
            get { return m_connectState; }
        }

        public OnMessage onMessage
        {
            set { m_onMessage = value; }
        }

        public TcpSocketClient() 
        {
            socketId = ++__id;

            Debug.Log("New Socket,id=" + socketId);
        }


        public TcpSocketClient(string socketName)
        {
            this.strSocketName = socketName;

            socketId = ++__id;
            string str = string.Format("New Socket id={0}, socketName:{1}", socketId, strSocketName);
            Debug.Log(str);
        }

        public void SendConnect(string ip, int port)
        {
        	ConnectServer(ip, port);
        }

		/// <summary>
		/// Sets Disconnect first, so that OnDisconnected sends Protocal.Disconnect with an empty
		/// message after closing the socket.
		/// </summary>
		public void DoDisconnect()
		{
			m_connectState = ConnectState.Disconnect;
			OnDisconnected(DisType.Disconnect, string.Empty);
		}

        public void Close()
        {
            if (m_client != null)
            {
				m_client.Close();
				m_client = null;
            }
        }

        /// <summary>
        /// While Connected, this drains as many whole packets as the socket has buffered, doing one
        /// header or body step per loop pass. It returns as soon as the next step would need more
        /// bytes than Available.
        /// </summary>
        public void Update(float curTime, float tick)
        {
            if (m_connectState == ConnectState.Connected)
            {
                bool isRecieve = false;
                while (!isRecieve)
                {
                    if (m_intCmd == 0)
                    {
                        // The header is read only when all 7 bytes are present, so Receive does
                        // not wait on the blocking socket.
                        if (TcpSocketClient.intHeadSLen <= m_client.Client.Available)
                        {
                            byte[] byLenMsgId = new byte[TcpSocketClient.intHeadSLen];
                            int numberOfBytesRead = m_client.Client.Receive(byLenMsgId, TcpSocketClient.intHeadSLen, SocketFlags.None);

                            // Example: a header 00 00 00 0F 01 F4 00 gives a total of 15, an
                            // 8-byte body, command 500, and no compression.
                            m_intBodyLen = ByteArrayHelper.toInt(byLenMsgId, 0) - (int)TcpSocketClient.intHeadSLen;
                            m_intCmd = ByteArrayHelper.toUShort(byLenMsgId, 4);
                            m_isZip = ByteArrayHelper.toBool(byLenMsgId, 6);
                            // A length below 7 cannot frame a body, so the connection is dropped
                            // as an exception instead of reading on from an unknown position.
                            if (m_intBodyLen < 0)
                            {
                                string err = string.Format("socketId:{0} socketName:{1} invalid packet length:{2}", socketId, strSocketName, m_intBodyLen);
                                m_intCmd = 0;
                                m_isZip = false;
                                m_intBodyLen = 0;
                                m_connectState = ConnectState.OffLine;
                                OnDisconnected(DisType.Exception, err);
                                return;
                            }
                            // body storage grows with the bytes actually received
                            m_recvBody = new byte[0];
                            m_recvSize = m_intBodyLen;
                            m_recvOffset = 0;
                        }
                        else
                        {
                            // no enough data, wait for next update
                            isRecieve = true;
                        }
                    }
                    else
                    {
                        // The whole remaining body is buffered, so it is read and dispatched. A
                        // zero-length body skips Receive and dispatches an empty buffer.
                        if (m_recvSize <= m_client.Client.Available)
                        {
                            if (0 < m_recvSize)
                            {
                                // Resizing to the full body length keeps the bytes already stored
                                // at the front, so the final Receive can append the rest at
                                // m_recvOffset.
                                if (m_recvBody.Length < m_intBodyLen)
                                {
                                    Array.Resize(ref m_recvBody, m_intBodyLen);
                                }
                                int numberOfBytesRead = m_client.Client.Receive(m_recvBody, m_recvOffset, m_recvSize, SocketFlags.None);
                                // Decompression replaces the array, so the handler sees the
                                // inflated bytes, whose length can differ from m_intBodyLen.
                                m_recvBody = m_isZip ? DeComPress(m_recvBody) : m_recvBody;
                            }

                            ByteBuffer buffer = new ByteBuffer(m_recvBody);  
                            if (null != m_onMessage)
                            {
                            	m_onMessage(m_intCmd, buffer);
                            }
                            buffer.Close();

                            // Reset so the next loop pass reads a header; m_recvBody is replaced
                            // at that header.
                            m_intCmd = 0;
                            m_isZip = false;
                            m_intBodyLen = 0;
                        }
                        else
                        {
                            //continue receive
                            int available = m_client.Client.Available;
                            // Partial body: take everything currently available, growing the array
                            // to fit, then wait for the next Update. Available is smaller than
                            // m_recvSize here, so this never reads into the next packet.
                            if (m_recvBody.Length < m_recvOffset + available)
                            {
                                Array.Resize(ref m_recvBody, m_recvOffset + available);
                            }
                            // Receive can return fewer bytes than asked for, so the offset and the
                            // remaining count move by the actual amount.
                            int offset = m_client.Client.Receive(m_recvBody, m_recvOffset, available, SocketFlags.None);
                            m_recvOffset += offset;
                            m_recvSize -= offset;

                            //no enough data, wait for next update
                            isRecieve = true;
                        }
                    }
                }
            }
           
        }

        /// <summary>
        /// Frames the bytes as a 2-byte length (body plus 4), a 2-byte command and the body, then
        /// sends them in one call; it does nothing without a client. Example: a 10-byte body with
        /// command 500 gets the header 00 0E 01 F4.
        /// </summary>
        public void SendMessage(UInt16 cmd, byte[] bytes)
        {
            if(m_client != null)
            {
            	ByteBuffer buffer = new ByteBuffer();
                buffer.WriteUShort((UInt16)(bytes.Length + TcpSocketClient.intHeadLen));
                buffer.WriteUShort(cmd);
                buffer.WriteBytes(bytes);
                WriteMessage(cmd, buffer.ToBytes());
                buffer.Close();
            }
            
        }
 

        /// <summary>
        /// Same framing as SendMessage, but the body comes from a ByteBuffer that is closed here,
        /// so callers must not write to it afterwards.
        /// </summary>
        public void SendLoginMessage(UInt16 cmd, ByteBuffer buffer)
        {
            if (m_client != null && m_client.Client!=null)
            {
                var data = buffer.ToBytes();
                buffer.Close();
                ByteBuffer newBuffer = new ByteBuffer();
                newBuffer.WriteUShort((UInt16)(data.Length + TcpSocketClient.intHeadLen));
                newBuffer.WriteUShort(cmd);
                newBuffer.WriteBytes(data);
                WriteMessage(cmd, newBuffer.ToBytes());
                newBuffer.Close();
            }
        }

        private void OnLog(object obj)
        {
            string str = (string)obj;
            Debugger.Log(str);
        }

        private void OnLogError(object obj)
        {
            string str = (string)obj;
            Debugger.LogError(str);
        }

        /// <summary>
        /// Remembers the requested host and port for strIp and intPort, picks the address and
        /// family, configures a blocking TcpClient and starts an asynchronous connect whose result
        /// arrives in OnConnect.
        /// </summary>
        private void ConnectServer(string host, int port)
        {
            m_intPort = port;
            m_strIp = host;

            string newIp = string.Empty;
            AddressFamily newIP = AddressFamily.InterNetwork;

            //判断是否需要进行IP类型的判断 转换
            if(_converIPv6)
            {
                // IPv6SupportMidleware supplies the address string and family to connect with.
                // With conversion off, the host is used as given with the IPv4 family.
                IPv6SupportMidleware.getIPType(host, port.ToString(), out newIp, out newIP);
            }
            else
            {
                newIp = host;
            }

            string str = string.Format("Socket AddressFamily :{0} host:{1} strNewIp:{2} port:{3}",newIP.ToString(), host, newIp, port);
            Loom.Instance.RunOnMainThread(OnLog, str);

            m_client = new TcpClient(newIP);
            // Blocking send and receive time out after 1000 ms; the buffers are 10 KB for sending
            // and 40 KB for receiving.
            m_client.SendTimeout = 1000;
            m_client.ReceiveTimeout = 1000;
            m_client.NoDelay = true;
            m_client.SendBufferSize = 10 * 1024;
            m_client.ReceiveBufferSize = 40 * 1024;
            m_client.Client.Blocking = true;
            // Connecting is set before BeginConnect, so Update ignores the socket until OnConnect
            // marks it Connected.
            m_connectState = ConnectState.Connnecting;

            try
            {
               m_client.BeginConnect(newIp, port, OnConnect, m_client);
            }
            catch (Exception e)
            {
				// Only errors raised while starting the connect land here; later failures are
				// handled in OnConnect.
				Close();
                m_intFailConnectCount++;
                m_connectState = ConnectState.ConnectFail;
                OnDisconnected(DisType.Failed, e.ToString());
            }
        }

        /// <summary>
        /// Completion callback of BeginConnect. On success it resets the failure count and sends a
        /// Protocal.Connect message carrying the socket name and "Sus". An error, or a client that
        /// is not connected, counts as a failure and is reported through OnDisconnected.
        /// </summary>
        private void OnConnect(IAsyncResult asr)
        {
            try
            {
                TcpClient client = asr.AsyncState as TcpClient;
                client.EndConnect(asr);

                if (client.Connected)
                {
                    m_intFailConnectCount = 0;
                    client.Client.SetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.NoDelay, true);

                    ByteBuffer buffer = new ByteBuffer();
                    buffer.WriteString(strSocketName);
                    buffer.WriteString("Sus");
                    // GetBuffer exposes the stream's whole internal array, so the reader sees the
                    // two strings followed by zero padding, which reads back as empty strings.
                    ByteBuffer nb = new ByteBuffer(buffer.GetBuffer());
                    buffer.Close();
                    if (m_onMessage != null)
                    {
                        m_onMessage(Protocal.Connect, nb);
                    }
                    nb.Close();
                    
                    // The state turns Connected only after the callback has run, so Update starts
                    // reading packets after the Connect message.
                    m_connectState = ConnectState.Connected;

                    Loom.Instance.RunOnMainThread(OnLog, string.Format("@net Connected ip={0},prot={1}", m_strIp, m_intPort));
                }
                else
                {
                    m_intFailConnectCount++;
                    m_connectState = ConnectState.ConnectFail;
                    OnDisconnected(DisType.Failed, "TcpClient is not Connected");
                    
                }
            }
            catch (Exception e)
            {
                Loom.Instance.RunOnMainThread(OnLogError, strSocketName + ":OnConnect error: " + e.Message);
                m_intFailConnectCount++;
                m_connectState = ConnectState.ConnectFail;
                OnDisconnected(DisType.Exception, e.ToString());

            }
        }

		/// <summary>
		/// Blocking send of the whole frame. Any socket error marks the client OffLine and reports
		/// Exception, which also closes the socket.
		/// </summary>
		private void WriteMessage(int cmd, byte[] message)
        {
            try
            {
                if(m_client != null && m_client.Client != null)
                {                    
                    m_client.Client.Send(message, 0, message.Length, SocketFlags.None);
                }
                else
                {
                    Loom.Instance.RunOnMainThread(OnLogError, strSocketName + " network is dispose! ");
                }
            }
            catch (Exception e)
            {
                string str = string.Format("socketId:{0} socketName:{1} cmd:{2} WriteMessage error:{3}", socketId, strSocketName, cmd, e.Message);
                Loom.Instance.RunOnMainThread(OnLogError, str);
                m_connectState = ConnectState.OffLine;
                OnDisconnected(DisType.Exception, e.ToString());
            }
        }

        /// <summary>
        /// Always closes the socket first, then tells the handler: Exception and Failed map to
        /// Protocal.Exception, and Disconnect maps to Protocal.Disconnect. The payload is the
        /// socket name and msg as two strings. Disconnect and Failed are logged with a stack trace.
        /// </summary>
        private void OnDisconnected(DisType dis, string msg)
        {
            Close();
            ushort cmd = (dis == DisType.Exception || dis == DisType.Failed) ? Protocal.Exception : Protocal.Disconnect;

            ByteBuffer buffer = new ByteBuffer();
            buffer.WriteString(strSocketName);
            buffer.WriteString(msg);
            ByteBuffer nb = new ByteBuffer(buffer.GetBuffer());
            buffer.Close();
            if (m_onMessage != null)
            {
                m_onMessage(cmd, nb);
            }
            nb.Close();
            
            if(DisType.Disconnect == dis)
            {
                string str = string.Format("@net Connection was closed, socket Id={0}, Stack Track:\n{1}", socketId, StackTraceUtility.ExtractStackTrace());
                Loom.Instance.RunOnMainThread(OnLog, str);

            }
            else if(DisType.Exception == dis)
            {
                string str = string.Format("socket Id:{0} Distype: {1}, {2}: Connection was closed by the server: {3} ", socketId, dis, strSocketName, msg);
                Loom.Instance.RunOnMainThread(OnLog, str);
            }
            else if(DisType.Failed == dis)
            {
                string str = string.Format("@net Connection Failed, socket  Id:{0},  msg:{1}, Stack Track:\n{2}", socketId, msg, StackTraceUtility.ExtractStackTrace());
                Loom.Instance.RunOnMainThread(OnLog, str);
            }
        }


        /// <summary>
        /// Inflates the body with ZlibCompress; Update calls this when the header's compression
        /// flag is set.
        /// </summary>
        private byte[] DeComPress(byte[] bytes)
        {
            return ZlibCompress.DecompressBytes(bytes); 
        }




    }
}
