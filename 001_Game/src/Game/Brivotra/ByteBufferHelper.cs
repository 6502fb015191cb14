/*
 * Writes objects into a ByteBuffer and rebuilds them from one, by reflection over their public
 * fields in the order GetFields returns them. ObjToBuffer writes each field through ValueToBytes,
 * recursing into nested objects and into non-primitive array elements; each array is preceded by a
 * 2-byte element count. BufferToObj mirrors this: it creates the named class from the executing
 * assembly, then fills fields in the same order, using BytesToValue for primitives and strings and
 * recursion for nested classes. Both sides must see the same field list for a type, or every later
 * value shifts.
 */
using System;
using System.Reflection;
using UnityEngine;
using Game.Brivotra;



namespace Game.Brivotra
{
    public class ByteBufferHelper
    {
        /// <summary>
        /// Assembly in which BufferToObj looks up class names, including the names of nested field
        /// types.
        /// </summary>
        static Assembly m_assembly = Assembly.GetExecutingAssembly();
        /// <summary>
        /// Last class name passed to BufferToObj. Nested calls overwrite it, so the string error
        /// log names the innermost class being read.
        /// </summary>
        static string m_debugClassName;

        public static void ObjToBuffer(ByteBuffer buffer,System.Object obj)
        {
            FieldInfo[] fields = obj.GetType().GetFields();
            foreach (var item in fields)
            {
                string name = item.Name;
                object value = item.GetValue(obj);
                // Array layout is a ushort count followed by each element. A null array writes
                // count 0, so it comes back as an empty array rather than null.
                if (item.FieldType.IsArray)
                {
                    if (value == null)
                    {
                        buffer.WriteUShort(0);
                    }
                    else
                    {
                        Array list = value as Array;
                        // The count is kept in 16 bits, matching the ReadUShort on the reading
                        // side.
                        UInt16 size = (UInt16)list.Length;
                        buffer.WriteUShort(size);
                        for (int i = 0; i < size; i++)
                        {
                            var subObj = list.GetValue(i);
                            // Dispatch uses each element's runtime type, so an object[] holding
                            // mixed types writes each element by its own type.
                            Type valueType = subObj.GetType();
                            if (valueType.IsValueType || valueType.Name == "String")//如果数组的类型为基本类型（包括String）则直接写入数据流中
                            {
                                ValueToBytes(buffer, valueType.Name, subObj);
                            }
                            else
                            {
                                ObjToBuffer(buffer, subObj);
                            }
                        }
                    }
                    continue;
                }


                // Non-array fields are written by their declared type name; a null string field
                // writes a zero length.
                ValueToBytes(buffer,item.FieldType.Name, value);                
            }
        }



        static void ValueToBytes(ByteBuffer buffer, string name, object value)
        {
            switch (name)
            {
                case "Boolean":
                    buffer.WriteBoolean((bool)value);
                    break;
                case "Byte":
                    buffer.WriteByte((byte)value);
                    break;
                case "SByte":
                    buffer.WriteSByte((sbyte)value);
                    break;
                case "Int16":
                    buffer.WriteShort((Int16)value);
                    break;
                case "UInt16":
                    buffer.WriteUShort((UInt16)value);
                    break;
                case "Int32":
                    buffer.WriteInt((Int32)value);
                    break;
                case "UInt32":
                    buffer.WriteUInt((UInt32)value);
                    break;
                case "Int64":
                    buffer.WriteLong((Int64)value);
                    break;
                case "UInt64":
                    buffer.WriteULong((UInt64)value);
                    break;
                case "String":
                    buffer.WriteString((string)value);
                    break;
                // Names not listed here fall through. Values of non-primitive types are written
                // field by field, while other primitives such as Single or Double write nothing,
                // and BytesToValue likewise reads nothing for them.
                default:                    
                    if (!value.GetType().IsPrimitive)
                        ObjToBuffer(buffer, value);
                    break;
            }
        }


        public static System.Object BufferToObj(ByteBuffer buffer,string className)
        {
            //创建对象
            System.Object obj = m_assembly.CreateInstance(className);
            m_debugClassName = className;
            // For an unknown class name it logs and returns null. When this happens for a nested
            // field, that field stays null and no bytes are read for it.
            if (obj == null)
            {
                Debugger.LogError("@net协议类缺少====" + className);
                return null;
            }
            FieldInfo[] fields = obj.GetType().GetFields();
            for (int i = 0; i < fields.Length; i++)
            {
                // Once the data runs out, the remaining fields keep their constructor defaults, so
                // shorter messages still decode.
                if(buffer.isReadEnd)
                    break;

                FieldInfo field = fields[i];
                if (field.FieldType.IsArray)
                {
                    UInt16 count = buffer.ReadUShort();
                    string typeName = field.FieldType.ToString().Replace("[]", String.Empty);// 数组类型名时去除[] 比如MsgCoord[] 处理成MsgCoord
                    // Type.GetType with a name that carries no assembly looks in this assembly and
                    // the core library, so both system element types such as System.Int32 and
                    // message classes resolve.
                    Type type = Type.GetType(typeName);
                    var array = Array.CreateInstance(type, count);//创建数组是类型和大小要同时指定
                    if (type.IsValueType || "String" == type.Name)
                    {
                        for (int j = 0; j < count; j++)
                        {                            
                            array.SetValue(BytesToValue(buffer,type.Name,field.Name), j);//当类型为基本类型和字符串的时候，直接在集合中存入新构造对象(解决Coord[]类型强制转换不成功问题)
                        }
                    }
                    else
                    {
                        for (int j = 0; j < count; j++)
                        {
                            // Each element object is rebuilt by a recursive call that reads its
                            // own fields from the same cursor.
                            array.SetValue(BufferToObj(buffer,typeName), j);                           
                        }
                    }
                    field.SetValue(obj, array);
                    continue;
                }

                if (field.FieldType.IsValueType || "String" == field.FieldType.Name)
                {
                    var value = BytesToValue(buffer,field.FieldType.Name, field.Name);
                    // A null result means the data ended or the type name has no case in
                    // BytesToValue; the field then keeps its default.
                    if (value != null)
                        field.SetValue(obj, value);
                    continue;
                }

                // A nested class field is built by a recursive call, using the full type name,
                // that reads its fields from the current position.
                field.SetValue(obj, BufferToObj(buffer, field.FieldType.ToString()));
            } 
            return obj;

        }


        /// <summary>
        /// Reads one value for a type name. It returns null without reading when the buffer is
        /// already at its end or when the name has no case, so callers treat null as "not read".
        /// </summary>
        static System.Object BytesToValue(ByteBuffer buffer, string typeName, string filedName="")
        {
            //当缓冲数据读取完毕后，不要再读取。
            if(buffer.isReadEnd)
                return null;

            System.Object value = null;
            switch (typeName)
            {
                case "Boolean":
                    value = buffer.ReadBoolean();
                    break;

                case "Byte": 
                    value = buffer.ReadByte();
                    break;

                case "SByte":
                    value = buffer.ReadSByte();
                    break;

                case "Int16":
                    value = buffer.ReadShort();
                    break;

                case "UInt16":
                    value = buffer.ReadUShort();
                    break;

                case "Int32":
                    value = buffer.ReadInt();
                    break;

                case "UInt32":
                    value = buffer.ReadUInt();
                    break;

                case "Int64":
                    value = buffer.ReadLong();
                    break;

                case "UInt64":
                    value = buffer.ReadULong();
                    break;

                case "String":
                    try
                    {
                        value = buffer.ReadString();
                        
                    }
                    catch (Exception)
                    {
                        // Logs the class, the field and the current m_cmd from
                        // GameNetWork.Instance; value stays null, so the field is left unset.
                        Debug.LogError("error!!" + m_debugClassName + "==" + filedName+ "==cmd="+ GameNetWork.Instance.m_cmd);
                    }

                    break;
                default:
                    break;
            }

            return value;
            
        }


    }
}
