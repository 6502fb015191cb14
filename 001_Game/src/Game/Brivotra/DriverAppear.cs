/*
 * Integer codes 0 to 4 kept as constants; ReBorn is 4 though it is listed second.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class DriverAppear
    {
        public const int Dead = 0;
        public const int ReBorn = 4;
        public const int NormalSkillPerform = 1;
        public const int AssitSkillPerform = 2;
        public const int SufferTrigger = 3;
    }
}
