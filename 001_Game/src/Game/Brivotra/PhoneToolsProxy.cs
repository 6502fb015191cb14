/*
 * Names its proxy "PhoneTools", the key that the platform callbacks use to retrieve it.
 */
namespace Game.Brivotra
{
    public class PhoneToolsProxy : SerializeProxy
    {
        public PhoneToolsProxy()
            : base("PhoneTools")
        {
        }
    }
}
