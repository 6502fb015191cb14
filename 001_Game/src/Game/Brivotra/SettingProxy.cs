/*
 * Proxy registered as "Setting" that answers the "GetDeviceModel" data request with Unity's
 * SystemInfo.deviceModel; QualitySetting writes setting values into its data.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;
using LuaInterface;

namespace Game.Brivotra
{
    public class SettingProxy : SerializeProxy
    {
        public SettingProxy():base("Setting") 
        {
            RegRequest("GetDeviceModel", new OnDataRequest((RequestArgs args) =>
            {
                return SystemInfo.deviceModel;
            }));
        }
    }
}
