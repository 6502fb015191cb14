/*
 * Proxy named "Charge", which ChargeManager retrieves through the facade by that name.
 */
using PureMVC.Interfaces;
namespace Game.Brivotra
{
    public class ChargeProxy : SerializeProxy
    {
        public ChargeProxy()
            : base("Charge")
        {
        }
    }
}
