namespace Game.Brivotra
{
    /// <summary>
    /// Positional arguments of a request; LuaElements already has the shape.
    /// </summary>
    public class RequestArgs : LuaElements
    {
        public RequestArgs(params object[] args)
            : base(args)
        {
        }
    }
}
