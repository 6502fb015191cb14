namespace Game.Brivotra
{
    // Kinds LuaMapObj.AddLuaSpriteObj builds; the value is also the sprite's group tag.
    public enum SpriteConstructType
    {
        SCT_Player = SpriteGroup.SelfPlayer,
        SCT_Portal = SpriteGroup.Exit,
        SCT_Collection = SpriteGroup.Collect,
        SCT_Material = SpriteGroup.Porp,
    }
}
