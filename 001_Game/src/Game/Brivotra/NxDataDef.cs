/*
 * Shared string constants used as data and event names.
 */
namespace Game.Brivotra
{
    public class NxDataDef
    {
        static public string Fashion = "Fashion";
    }

    public class FashionDataDef
    {
        static public string Update = "Update";
    }
}
