using System;

namespace Game.Brivotra
{
    /// <summary>
    /// Marks a mediator or proxy as a component to load: its kind, the view group it belongs to
    /// (e.g. "V_PERVASIVE"), its priority and an extra argument.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public class ComLoadAttribute : Attribute
    {
        private ComType m_comType;
        private string m_strGroup;
        private PriorityLevel m_priority;
        private string m_strArg;

        public ComLoadAttribute(ComType comType, string strGroup, PriorityLevel priority, string strArg)
        {
            m_comType = comType;
            m_strGroup = strGroup;
            m_priority = priority;
            m_strArg = strArg;
        }
    }
}
