/*
 * Wraps a list of loosely typed arguments, such as values passed in from Lua, and reads them back
 * by index. When asked for a specific numeric type, GetArg<T> converts Lua numbers, which arrive
 * as Double, into that type. Reads past the end return a fallback or null instead of throwing.
 * GetArgs copies out the tail of the list.
 */
using System;

namespace Game.Brivotra
{
    /*
     * 参数对象
     */
    public class LuaElements
    {
        /// <summary>
        /// Holds the array passed to the constructor. ArgCount treats null as zero arguments, but
        /// the GetArg overloads read its Length directly.
        /// </summary>
        public object[] m_args;

        public LuaElements(params object[] args)
        {
            m_args = args;
        }

        public int ArgCount
        {
            get { return m_args != null ? m_args.Length : 0; }
        }

        [LuaInterface.NoToLuaAttribute]
        public T GetArg<T>(int intIndex, object normal=null)
        {
            if (intIndex < m_args.Length)
            {
                // A Double is narrowed by an explicit cast chosen from the name of T, so integer
                // targets truncate toward zero. For example, 3.7 requested as Int32 gives 3. When
                // T is Object, the boxed Double is returned unchanged.
                if (m_args[intIndex] is Double)//lua number  only double
                {
                    System.Type type = typeof(T);
                    object obj = null;
                    Double tempDouble = (Double)m_args[intIndex];

                    switch (type.Name)
                    {
                        case "Byte":  obj = (byte)tempDouble;break;
                        case "SByte": obj = (sbyte)tempDouble;break;
                        case "Int16": obj = (short)tempDouble;break;
                        case "UInt16": obj = (ushort)tempDouble;break;
                        case "Int32": obj = (int)tempDouble;break;
                        case "UInt32": obj = (uint)tempDouble;break;
                        case "Int64": obj = (long)tempDouble;break;
                        case "UInt64": obj = (ulong)tempDouble;break;
                        case "Single": obj = (float)tempDouble;break;
                        case "Double": case "Object": obj = tempDouble;break;
                    }

                    return (T)obj;
                }

                // Values that are not Double must already be of type T, or convertible to it by
                // unboxing or a reference cast.
                return (T)m_args[intIndex];
            }
            else
            {
                // A null fallback yields default(T), which is 0 for numbers; any other fallback is
                // cast to T.
                return normal == null? default(T):(T)normal;
            }
        }

        public object GetArg(int intIndex)
        {
            if (intIndex < m_args.Length)
            {
                return m_args[intIndex];
            }

            return null;
        }

        public object GetArg(int intIndex, object normal)
        {
            if (intIndex < m_args.Length)
            {
                return m_args[intIndex];
            }
            return normal;
        }

        public object[] GetArgs(int startIndex = 0)
        {
            if (m_args == null || m_args.Length == 0)
            {
                return null;
            }
            if(startIndex >= m_args.Length)
            {
                return null;
            }

            // Copies the elements from startIndex to the end. With 4 arguments and startIndex 1,
            // count is 3 and the result holds elements 1, 2 and 3.
            int count = m_args.Length - startIndex;
            object[] param = new object[count];
            int index = 0;

            for (int i = startIndex; i < m_args.Length; i++)
            {
                param[index] = m_args[i];
                index++;
            }

            return param;
        }
    }
}
