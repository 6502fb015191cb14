/*
 * Command ids 101 to 104 for socket events; TcpSocketClient reports Connect, Exception and
 * Disconnect through its message callback.
 */
using System;


namespace Game.Brivotra
{
    //系统消息
    public class Protocal
    {
        public const UInt16 Connect = 101;           //连接服务器
        public const ushort Exception = 102;  
        public const ushort Disconnect = 103;
        public const ushort ConnectTimeOut = 104;

        public Protocal()
        {
           
        }
    }
}
