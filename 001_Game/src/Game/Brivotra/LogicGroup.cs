/*
 * Integer keys for logic slots. The first block, Move through AIGuard, runs 0 to 20 and fits
 * NxObj's 21-entry logic array. The scene, sprite and map blocks restart from 0, so their values
 * overlap the first block and each other.
 */
namespace Game.Brivotra
{
    using System;

    public class LogicGroup
    {
        public const int Move = 0;
        public const int Appear = 1;
        public const int Force = 2;
        public const int View = 3;
        public const int Hangup = 4;
        public const int Inertia = 5;
        public const int Gravtiy = 6;
        public const int Involve = 7;
        public const int Buffer = 8;
        public const int Robot = 9;
        public const int SkillArm = 10;
        public const int PlayerTarget = 11;
        public const int BindMapClick = 12;
        public const int Quality = 13;
        public const int Occlusion = 14;
        public const int Exit = 15;
        public const int YNavi = 16;
        public const int MixNavi = 17;
        public const int DropPickup = 18;
        public const int Hurt = 19;
        public const int AIGuard = 20;
        /// <summary>
        /// From here the numbering restarts. Two names with the same value select the same slot if
        /// both are used on one object, and AddObjLogic keeps only the first logic added to that
        /// slot.
        /// </summary>
        public const int SceneState = 0;
        public const int SceneCustom = 1;
        public const int CameraZoom = 2;
        //精灵逻辑
        public const int TerrianBarrier = 0;
        public const int TerrainDrift = 1;
        public const int MapSpritePush = 2;
        //地图逻辑 
        public const int TerrainBox = 3;
        public const int TerrainForms = 4;
        public const int MapClick = 5;
        public const int MapCamera = 6;
        public const int MapAction = 7;
        public const int MapView = 8;
        public const int MapJump = 9;

    }
}
