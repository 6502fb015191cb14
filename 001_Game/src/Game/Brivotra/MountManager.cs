/*
 * Sends ride and dismount requests for the player's mount through the "Mount" proxy, gated on the
 * mount status stored in the role's basic data. The lazily created singleton looks up the proxy
 * once, on first access, so that proxy must be registered with the facade before Instance is first
 * used. Status 1 allows riding and status 2 allows leaving; ForceLeave also resets the local
 * status and mount resource before sending.
 */
using LuaInterface;
using PureMVC.Patterns;

namespace Game.Brivotra
{
    public class MountManager
    {
        private static MountManager manager;
        private MountProxy m_proxy;

        public static MountManager Instance
        {
            get
            {
                if (manager == null)
                {
                    manager = new MountManager();
                    manager.Init();
                }
                return manager;
            }
        }

        private void Init()
        {
            m_proxy = Facade.Instance.RetrieveProxy("Mount") as MountProxy;
        }

        public void Ride()
        {
            int status = RoleInfoModel.Instance.roleBasicInfo.Get<int>(RoleExteriorNxDataDef.intMountStatus, 0);
            if (status == 1)
            {
                m_proxy.Send51017();
            }
        }

        public void Leave()
        {
            int status = RoleInfoModel.Instance.roleBasicInfo.Get<int>(RoleExteriorNxDataDef.intMountStatus, 0);
            if (status == 2)
            {
                m_proxy.Send51018();
            }
        }

        public void ForceLeave()
        {
            int status = RoleInfoModel.Instance.roleBasicInfo.Get<int>(RoleExteriorNxDataDef.intMountStatus, 0);
            if (status == 2)
            {
                // Local status and resource are changed before the request goes out, so code
                // reading them sees the dismount at once.
                RoleInfoModel.Instance.roleBasicInfo.Set<int>(RoleExteriorNxDataDef.intMountStatus, 1);
                RoleInfoModel.Instance.roleBasicInfo.Set<string>(RoleExteriorNxDataDef.strMountRes, string.Empty);
                m_proxy.Send51018();
            }
        }
  
    }
}
