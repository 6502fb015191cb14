/*
 * A lazily created singleton that also offers static helpers building string ids, each a type
 * prefix followed by a number or role id.
 */
using System.Collections.Generic;
using LuaInterface;


namespace Game.Brivotra
{
    public class NxDataManager
    {
        private static NxDataManager m_instance;
        /// <summary>
        /// Created on first access; later reads return the same instance.
        /// </summary>
        public static NxDataManager Instance
        {
            get
            {
                if (null == m_instance)
                {
                    m_instance = new NxDataManager();
                }
                return m_instance;
            }
        }

        private Dictionary<string,NxData> m_listData = new Dictionary<string,NxData>();

        public static string CreateSceneUid(int intSceneId)
        {
            return string.Format("scene_{0}",intSceneId);
        }

        public static string CreateMapUid(int intMapId)
        {
            return string.Format("map_{0}",intMapId);
        }

        public static string CreatePlayerUid(string platform,int serverID,int id)
        {
            // With no platform the raw id is used, e.g. "player_42".
            if (string.IsNullOrEmpty(platform))
                return string.Format("player_{0}",id);

            // Mixes the first character's code with the server id into a leading multiplier.
            // Example: platform "a" (code 97), serverID 3, id 42: (97 + 3) % 19 = 5, plus 1 gives
            // 6, times 10000000 plus 42 gives "player_60000042".
            return string.Format("player_{0}", ((platform[0] + serverID) % 19 + 1) * 10000000 + id);
        }

        public static string CreateNpcUid(int id)
        {
            return string.Format("npc_{0}", id);
        }
        public static string CreateExitUid(int id)
        {
            return string.Format("exit_{0}", id);
        }
        public static string CreateMonUid(int id)
        {
            return string.Format("monster_{0}", id);
        }
        public static string CreateSimpleMonUid(int id)
        {
            return string.Format("monsterS_{0}", id);
        }
        /// <summary>
        /// Example: strRoleUid "player_42" gives "convey_player_42".
        /// </summary>
        public static string CreateConveyMonUid(string strRoleUid, int id = 0)
        {
            return string.Format("convey_{0}", strRoleUid);
        }

        public static string CreateDropUid(int id)
        {
            return string.Format("drop_{0}", id);
        }

        public static string CreateStatusUid(int intPosition)
        {
            return string.Format("status_{0}", intPosition);
        }
    }
}
