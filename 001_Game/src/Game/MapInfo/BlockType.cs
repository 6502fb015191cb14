namespace Game.MapInfo
{
    // Block ids of terrain cells; cells outside every block element keep 0 (GameScene export, NxMapObj without map).
    public enum BlockType
    {
        NO_BLOCK = 0,
    }
}
