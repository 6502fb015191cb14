/*
 * Exposes GameNetWork's receive and send calls to Lua as static methods. Raw protos pass Lua
 * handlers straight through. NxData protos wrap each handler in a C# delegate kept in a static
 * map, so a later remove can hand GameNetWork the same delegate instance. Each send method picks a
 * game or chat channel, normal or login variant, with or without a ByteBuffer body.
 */
using System.Collections.Generic;

namespace Game.Brivotra
{
    /// <summary>
    /// The socket API of the Lua scripts, over GameNetWork. Lua handlers get (cmd, ByteBuffer), or
    /// (cmd, NxData) of the decoded message when added as NxData protos.
    /// </summary>
    public class NetLuaInterface
    {
        /// <summary>
        /// Keyed by the Lua handler. Removing a handler from GameNetWork needs the identical
        /// wrapper delegate, not a new one.
        /// </summary>
        private static Dictionary<OnLuaSocketMessage, OnSocketMessage> m_dicNxDataProto = new Dictionary<OnLuaSocketMessage, OnSocketMessage>();

        public static void AddProto(ushort cmd, OnLuaSocketMessage handler)
        {
            GameNetWork.Instance.AddLuaProto(cmd, handler);
        }

        public static void RemoveProto(ushort cmd, OnLuaSocketMessage handler)
        {
            GameNetWork.Instance.RemoveLuaProto(cmd, handler);
        }

        public static void AddNxDataProto(ushort cmd, OnLuaSocketMessage handler)
        {
            OnSocketMessage onMessage;
            // The wrapper is built on the first add for a handler and reused on later adds and
            // removes.
            if (!m_dicNxDataProto.TryGetValue(handler, out onMessage))
            {
                onMessage = delegate(object data)
                {
                    BasicNxDataProto proto = data as BasicNxDataProto;
                    // A message that is not a BasicNxDataProto reaches the handler unconverted.
                    handler(cmd, proto != null ? proto.ToNxData(new NxData()) : data);
                };
                m_dicNxDataProto[handler] = onMessage;
            }
            GameNetWork.Instance.AddProto(cmd, onMessage, null);
        }

        public static void RemoveNxDataProto(ushort cmd, OnLuaSocketMessage handler)
        {
            OnSocketMessage onMessage;
            // A handler never added through AddNxDataProto is ignored. The map entry is kept, so
            // adding the handler again reuses its wrapper.
            if (m_dicNxDataProto.TryGetValue(handler, out onMessage))
            {
                GameNetWork.Instance.RemoveProto(cmd, onMessage);
            }
        }

        public static void SendMessage(ushort cmd)
        {
            GameNetWork.Instance.SendMessage(cmd);
        }

        public static void SendMessage(ushort cmd, ByteBuffer buffer)
        {
            GameNetWork.Instance.SendBuffer(cmd, buffer);
        }

        /// <summary>
        /// The bodyless login variant passes a null body.
        /// </summary>
        public static void SendLoginMessage(ushort cmd)
        {
            GameNetWork.Instance.SendLoginMessage(cmd, null);
        }

        public static void SendLoginMessage(ushort cmd, ByteBuffer buffer)
        {
            GameNetWork.Instance.SendLoginBuffer(cmd, buffer);
        }

        public static void SendChatMessage(ushort cmd)
        {
            GameNetWork.Instance.SendChatMessage(cmd);
        }

        public static void SendChatMessage(ushort cmd, ByteBuffer buffer)
        {
            GameNetWork.Instance.SendChatBuffer(cmd, buffer);
        }

        public static void SendLoginChatMessage(ushort cmd)
        {
            GameNetWork.Instance.SendChatLoginMessage(cmd, null);
        }

        public static void SendLoginChatMessage(ushort cmd, ByteBuffer buffer)
        {
            GameNetWork.Instance.SendLoginChatBuffer(cmd, buffer);
        }
    }
}
