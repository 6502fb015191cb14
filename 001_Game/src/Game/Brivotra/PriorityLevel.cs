namespace Game.Brivotra
{
    /// <summary>
    /// Load priority of a ComLoadAttribute component.
    /// </summary>
    public enum PriorityLevel
    {
        HIGH,
    }
}
