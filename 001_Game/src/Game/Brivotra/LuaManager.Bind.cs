namespace Game.Brivotra
{
    // Apart from LuaManager.cs so that LuaManager builds while LuaBinder's wrapped types are still missing.
    public partial class LuaManager
    {
        partial void Bind(LuaInterface.LuaState lua)
        {
            LuaBinder.Bind(lua);
        }
    }
}
