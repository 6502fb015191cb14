/*
 * Plain creation data read by NxObjectManager.AddNxObject and NxObj.Create.
 */
namespace Game.Brivotra
{
    using System;

    public class NxObjectVO
    {
        public String name;
        public ObjType nClassType;
        public NxData nxData;
        public int nObjectID;
    }
}
