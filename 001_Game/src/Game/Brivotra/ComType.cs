namespace Game.Brivotra
{
    /// <summary>
    /// Kind of component a ComLoadAttribute marks.
    /// </summary>
    public enum ComType
    {
        Mediator,
        Proxy,
    }
}
