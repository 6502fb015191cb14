/*
 * Holds the keys for the PhoneTools proxy data and the names of the notifications raised after
 * that data changes; each value equals its own constant name.
 */
namespace Game.Brivotra
{
    public class PhoneToolsNameDef
    {
        public const string Battery_Total = "Battery_Total";
        public const string Battery_Current = "Battery_Current";
        public const string Battery_IsCharge = "Battery_IsCharge";
        /// <summary>
        /// Raised only after all three battery keys are written.
        /// </summary>
        public const string Battery_State_Change = "Battery_State_Change";

        //wifi
        public const string Wifi_IsConnect = "Wifi_IsConnect";
        public const string Wifi_strength = "Wifi_strength";
        public const string Wifi_State_Change = "Wifi_State_Change";

        //TakePhoto
        public const string TakePhotoPath = "TakePhotoPath";
        /// <summary>
        /// Raised after TakePhotoPath is set.
        /// </summary>
        public const string TakePhotoFinish = "TakePhotoFinish";
    }
}
