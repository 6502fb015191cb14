namespace Game.Brivotra
{
    // Ids of SceneManager's static scene, map and player objects; NxObjIDGenerator hands out ids from 501 up.
    public class ESpriteStruct
    {
        public const int ESS_ALONE_0 = 0;
        public const int ESS_ALONE2_1 = 1;
        public const int ESS_PLAYER_2 = 2;
    }
}
