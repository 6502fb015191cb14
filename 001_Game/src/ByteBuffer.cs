/*
 * Packs values into a growing stream, or reads them back from a fixed array, using the big-endian
 * layout from ByteArrayHelper. The parameterless constructor creates a MemoryStream and a 16-byte
 * scratch array for writing. The byte[] constructor wraps existing data and moves a read cursor
 * through it. Write methods need the stream, so they work only on a buffer built for writing. The
 * integer and boolean reads that would run past the end return 0 or false and leave the cursor
 * where it was.
 */
using System;
using UnityEngine;
using System.Text;
using System.IO;
using LuaInterface;

public class ByteBuffer
{
    #region 静态
    public static byte[] emptyBytes = new byte[0];
    public enum ByteBufferType
    {
        Read=0,
        Write=1
    }
    #endregion

    MemoryStream m_stream;
    /// <summary>
    /// In write mode this is a 16-byte scratch space that each Write* fills from index 0 before
    /// copying its width into the stream; in read mode it is the data being read.
    /// </summary>
    byte[] m_data;
    /// <summary>
    /// Offset of the next unread byte in m_data. It is exposed through intReadIndex so callers can
    /// rewind or skip.
    /// </summary>
    uint m_readIndex = 0;
    ByteBufferType m_bufferTyep = ByteBufferType.Write;
    public ByteBuffer()
    {
        m_bufferTyep = ByteBufferType.Write;
        m_stream = new MemoryStream();
        m_stream.Seek(0, SeekOrigin.Begin);
        m_data = new byte[16];
    }

    public ByteBuffer(byte[] data)
    {
        m_bufferTyep = ByteBufferType.Read;
        m_data = data;
        m_readIndex = 0;
    }

    public void Close()
    {
        if (m_stream != null)
        {
            m_stream.Close();
            m_stream = null;
        }
    }

    #region 写入数据
    public void WriteBoolean(bool value)
    {
        ByteArrayHelper.write(m_data, value);
        m_stream.Write(m_data, 0, 1);
    }


    public void WriteByte(byte value)
    {
        ByteArrayHelper.write(m_data, value);
        m_stream.Write(m_data, 0, 1);
    }

    public void WriteSByte(sbyte value)
    {
        ByteArrayHelper.write(m_data, (byte)value);
        m_stream.Write(m_data, 0, 1);
    }

    public void WriteShort(short value)
    {
        ByteArrayHelper.write(m_data, value);
        m_stream.Write(m_data, 0, 2);
    }

    /// <summary>
    /// The cast keeps the same 16 bits, so 0xFFFE is written as [0xFF, 0xFE], exactly like -2.
    /// </summary>
    public void WriteUShort(UInt16 value)
    {
        ByteArrayHelper.write(m_data, (Int16)(value));
        m_stream.Write(m_data, 0, 2);
    }

    public void WriteInt(int value)
    {
        ByteArrayHelper.write(m_data, value);
        m_stream.Write(m_data, 0, 4);
    }

    public void WriteUInt(UInt32 value)
    {
        ByteArrayHelper.write(m_data, (Int32)value);
        m_stream.Write(m_data, 0, 4);
    }

    public void WriteLong(Int64 value)
    {
        ByteArrayHelper.write(m_data, value);
        m_stream.Write(m_data, 0, 8);
    }


    public void WriteULong(UInt64 value)
    {
        ByteArrayHelper.write(m_data, (Int64)value);
        m_stream.Write(m_data, 0, 8);
    }


    /// <summary>
    /// The format is a 2-byte big-endian byte count followed by the UTF-8 bytes, so "hi" becomes 00
    /// 02 68 69. Null and "" both write only a zero count.
    /// </summary>
    public void WriteString(string value)
    {
        if ((value!=null) && value.Length > 0)
        {
            byte[] data = System.Text.Encoding.UTF8.GetBytes(value);
            ByteArrayHelper.write(m_data, (Int16)data.Length);
            m_stream.Write(m_data,0,2);
            m_stream.Write(data, 0, data.Length);
        }
        else
        {
            ByteArrayHelper.write(m_data, (Int16)0);
            m_stream.Write(m_data, 0, 2);
        }
    }

    /// <summary>
    /// Writes the raw bytes with no length prefix, so the reader must already know the size.
    /// </summary>
    public void WriteBytes(byte[] value)
    {
        m_stream.Write(value, 0, value.Length);
    }
    #endregion

    public uint intReadIndex
    {
        get { return m_readIndex; }
        set { m_readIndex=value; }
    }

    /// <summary>
    /// True once the cursor reaches the end. A buffer over an empty array is at its end from the
    /// start.
    /// </summary>
    public bool isReadEnd
    {
        get { return m_readIndex >= m_data.Length; }
    }


    #region 读取数据

    public bool ReadBoolean()
    {
        if (m_readIndex < m_data.Length)
        {
            bool ret = ByteArrayHelper.toBool(m_data, m_readIndex);
            m_readIndex += 1;
            return ret;
        }
        return false;
    }

    public byte ReadByte()
    {
        if (m_readIndex < m_data.Length)
        {
            byte ret = ByteArrayHelper.toByte(m_data, m_readIndex);
            m_readIndex += 1;
            return ret;
        }
        return 0;
    }

    public sbyte ReadSByte()
    {
        if (m_readIndex < m_data.Length)
        {
            sbyte ret = ByteArrayHelper.toSByte(m_data, m_readIndex);
            m_readIndex += 1;
            return ret;
        }
        return 0;
    }

    public Int16 ReadShort()
    {
        // Needs two unread bytes; with only one left it returns 0 and does not move.
        if (m_readIndex + 2 <= m_data.Length)
        {
            Int16 ret = ByteArrayHelper.toShort(m_data, m_readIndex);
            m_readIndex += 2;
            return ret;
        }
        return 0;
    }

    public UInt16 ReadUShort()
    {
        if (m_readIndex + 2 <= m_data.Length)
        {
            UInt16 ret = ByteArrayHelper.toUShort(m_data, m_readIndex);
            m_readIndex += 2;
            return ret;
        }
        return 0;
    }

    public Int32 ReadInt()
    {
        if (m_readIndex + 4 <= m_data.Length)
        {
            Int32 ret = ByteArrayHelper.toInt(m_data, m_readIndex);
            m_readIndex += 4;
            return ret;
        }
        return 0;
    }

    public uint ReadUInt()
    {
        if (m_readIndex + 4 <= m_data.Length)
        {
            uint ret = ByteArrayHelper.toUInt(m_data, m_readIndex);
            m_readIndex += 4;
            return ret;
        }
        return 0;
    }

    public Int64 ReadLong()
    {
        if (m_readIndex + 8 <= m_data.Length)
        {
            Int64 ret = ByteArrayHelper.toLong(m_data, m_readIndex);
            m_readIndex += 8;
            return ret;
        }
        return 0;
    }

    public UInt64 ReadULong()
    {
        if (m_readIndex + 8 <= m_data.Length)
        {
            UInt64 ret = ByteArrayHelper.toULong(m_data, m_readIndex);
            m_readIndex += 8;
            return ret;
        }
        return 0;
    }

    public LuaInteger64 ReadLongLua()
    {
        if (m_readIndex + 8 <= m_data.Length)
        {
            Int64 ret = ByteArrayHelper.toLong(m_data, m_readIndex);
            m_readIndex += 8;
            return new LuaInteger64(ret);
        }
        return new LuaInteger64(0);
    }

    /// <summary>
    /// If fewer than two bytes remain, the length stays 0 and nothing is consumed. Otherwise the
    /// prefix is always consumed. A count that is zero, reads as negative, or is larger than what
    /// remains then returns an empty string without reading the body.
    /// </summary>
    public string ReadString()
    {
        int len = 0;
        if (m_readIndex + 2 <= m_data.Length)
        {
            len = ByteArrayHelper.toShort(m_data, m_readIndex);
            m_readIndex += 2;
        }

        if (len > 0 && m_readIndex + len <= m_data.Length)
        {
            byte[] data = new byte[len];
            System.Array.Copy(m_data, m_readIndex, data, 0, len);
            m_readIndex += (uint)len;
            return System.Text.Encoding.UTF8.GetString(data);
        }
        return string.Empty;
    }

    

    #endregion

    /// <summary>
    /// Copies exactly the bytes written so far, unlike GetBuffer.
    /// </summary>
    public byte[] ToBytes()
    {
        return m_stream.ToArray();
    }
    /// <summary>
    /// Hex dump of the written bytes, in the ByteArrayHelper.ByteToString format.
    /// </summary>
    public string ToString()
    {
        byte[] array = ToBytes();
        return ByteArrayHelper.ByteToString(array);
    }

    /// <summary>
    /// Returns the stream's internal array, which can be longer than what was written. The tail
    /// past the written length holds zero bytes, which the integer reads and ReadString decode as 0
    /// or an empty string.
    /// </summary>
    public byte[] GetBuffer()
    {
        return m_stream.GetBuffer();
    }

    public MemoryStream stream
    {
        get { return m_stream; }
    }
    
}
