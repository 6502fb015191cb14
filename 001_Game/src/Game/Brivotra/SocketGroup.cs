/*
 * Names two socket groups and defines SocketProtoHandlerData, a per-command record. Each record
 * holds the command id, a type name, an optional custom converter, and two listener lists, one of
 * OnSocketMessage and one of OnLuaSocketMessage delegates; both lists start empty.
 */
using System;
using System.Collections.Generic;

using Game.Brivotra;


namespace Game.Brivotra
{
    public class SocketGroup
    {

        public const string Game = "game";
        public const string Chat = "chat";
        public SocketGroup()
        {
        }

    }


    public class SocketProtoHandlerData
    {
        public UInt16 m_cmd;
        public string m_typeName;
        public OnBytesToObject m_onSpecialToObj;
        public List<OnSocketMessage> m_onMessage;
        public List<OnLuaSocketMessage> m_onLuaMessage;

        public SocketProtoHandlerData(UInt16 cmd, string type,OnBytesToObject onSpecialToObj)
        {
            m_cmd = cmd;
            m_typeName = type;
            m_onSpecialToObj = onSpecialToObj;
            m_onMessage = new List<OnSocketMessage>();
            m_onLuaMessage = new List<OnLuaSocketMessage>();
        }



    }

}
