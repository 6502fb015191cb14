/*
 * Four field attributes name the keys under which NxData.Commit copies a public field into an
 * NxData and NxData.Update copies it back. NxProp is for a plain value, NxList for a list of
 * nested records, NxTable for a dictionary of nested records and NxFace for one nested record.
 * NxAttribute and TestNode are sample classes that carry one of each, with TestNode as the element
 * type.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

namespace Game.Brivotra
{
    /// <summary>
    /// AllowMultiple is false, so NxData can take attributes[0] as the only instance on the field.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    public class NxPropAttribute : Attribute
    {
        private string m_strPropName;
        public NxPropAttribute()
        {

        }
        public NxPropAttribute(string strPropName)
        {
            m_strPropName = strPropName;
        }

        public string strPropName
        {
            get
            {
                return m_strPropName;
            }
        }

    }

    [AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    public class NxListAttribute : Attribute
    {
        private string m_strListName;
        private Type m_Type;
        public NxListAttribute()
        {

        }
        public NxListAttribute(string strListName)
        {
            m_strListName = strListName;
        }

        public string strListName
        {
            get
            {
                return m_strListName;
            }
        }

        public Type type 
        {
            get
            {
                return m_Type;
            }
        }
    }

    [AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    public class NxTableAttribute : Attribute
    {
        private string m_strTableName;
        public NxTableAttribute()
        {

        }
        public NxTableAttribute(string strTableName)
        {
            m_strTableName = strTableName;
        }

        public string strTableName
        {
            get
            {
                return m_strTableName;
            }
        }
    }

    [AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    public class NxFaceAttribute : Attribute
    {
        private string m_strFaceName;
        public NxFaceAttribute()
        {

        }
        public NxFaceAttribute(string strFaceName)
        {
            m_strFaceName = strFaceName;
        }

        public string strFaceName
        {
            get
            {
                return m_strFaceName;
            }
        }
    }

    /// <summary>
    /// Commit on an instance stores strTest under "test", rebuilds list "list1" and table "table1"
    /// from the collections, and commits node into face "face1".
    /// </summary>
    public class NxAttribute
    {
        [NxPropAttribute("test")]
        public string strTest = "this is a test";
        [NxListAttribute("list1")]
        public List<TestNode> list = new List<TestNode>();
        [NxTableAttribute("table1")]
        public Dictionary<string, TestNode> table = new Dictionary<string, TestNode>();
        [NxFaceAttribute("face1")]
        public TestNode node = new TestNode();

    }

    public class TestNode
    {
        /// <summary>
        /// Each TestNode committed through a list, table or face becomes its own NxData holding
        /// these ints under "hello1" and "hello2".
        /// </summary>
        [NxPropAttribute("hello1")]
        public int intQuality = -1;
        [NxPropAttribute("hello2")]
        public int intCustom = -1;
    }
}
