/*
 * Defines integer codes for map element kinds and string names for map cell kinds. MapElementType
 * holds compile-time constants. MapCellType holds public static strings that can be reassigned.
 */
using System;
using UnityEngine;
using ProtoBuf;

namespace Game.Brivotra
{
    internal class MapElementType
    {
        public const int walkable = 1;
        public const int barrier = 2;
        public const int safe = 5;
        public const int camera = 100;
        public const int block = 101;
        public const int action = 102;
        // Named scope cells SceneMapConstruct files by configVo.name; no editor layer exports them yet.
        public const int scopeValid = 103;
        public const int scopeInvalid = 104;
    }

    internal class MapCellType
    {
        public static string Safe = "Safe";
        public static string Obstacle = "Obstacle";
        public static string Action = "Action";
    }
}
