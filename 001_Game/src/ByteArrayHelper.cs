/*
 * Encodes integers and booleans into byte arrays in big-endian order and decodes them back, and
 * can also dump bytes as hex text. The write overloads always fill the target from index 0, so
 * ByteBuffer passes a small scratch array and then copies the first N bytes into its stream. The
 * to* readers take an index, so they can decode in place from a received packet. Nothing here
 * checks ranges, so callers must supply arrays long enough for the width.
 */
using System;
using System.Text;
using UnityEngine;

public class ByteArrayHelper
{
    public ByteArrayHelper()
    {

    }


    public static void write(byte[] buffer, bool value)
    {
        buffer[0] = value ? (byte)1 : (byte)0;
    }

    public static void write(byte[] buffer, byte value)
    {
        buffer[0] = value;
    }

    /// <summary>
    /// The most significant byte goes first: 0x1234 becomes [0x12, 0x34]. The buffer must hold at
    /// least 2 bytes.
    /// </summary>
    public static void write(byte[] buffer, Int16 value)
    {
        buffer[1] = (byte)value;
        buffer[0] = (byte)(value >> 8);
    }

    public static void write(byte[] buffer, UInt16 value)
    {
        buffer[1] = (byte)value;
        buffer[0] = (byte)(value >> 8);
    }

    /// <summary>
    /// Example: 0x01020304 is stored as [01, 02, 03, 04]. A negative value still yields the right
    /// bytes, because each cast keeps only the low 8 bits of the shifted value.
    /// </summary>
    public static void write(byte[] buffer, Int32 value)
    {
        buffer[3] = (byte)value;
        buffer[2] = (byte)(value >> 8);
        buffer[1] = (byte)(value >> 16);
        buffer[0] = (byte)(value >> 24);
    }

    public static void write(byte[] buffer, UInt32 value)
    {
        buffer[3] = (byte)value;
        buffer[2] = (byte)(value >> 8);
        buffer[1] = (byte)(value >> 16);
        buffer[0] = (byte)(value >> 24);
    }

    /// <summary>
    /// Eight bytes, highest first, so index 0 holds bits 56 to 63.
    /// </summary>
    public static void write(byte[] buffer, Int64 value)
    {
        buffer[7] = (byte)value;
        buffer[6] = (byte)(value >> 8);
        buffer[5] = (byte)(value >> 16);
        buffer[4] = (byte)(value >> 24);
        buffer[3] = (byte)(value >> 32);
        buffer[2] = (byte)(value >> 40);
        buffer[1] = (byte)(value >> 48);
        buffer[0] = (byte)(value >> 56);
    }


    public static bool toBool(byte[] buffer, uint index)
    {
        return buffer[index] != 0;
    }

    public static byte toByte(byte[] buffer, uint index)
    {
        return (byte)buffer[index];
    }

    public static sbyte toSByte(byte[] buffer, uint index)
    {
        return (sbyte)buffer[index];
    }

    /// <summary>
    /// The bytes are combined as an int and the cast reinterprets the 16 bits: [0xFF, 0xFE] gives
    /// 0xFFFE, which is -2.
    /// </summary>
    public static Int16 toShort(byte[] buffer, uint index)
    {
        int by2 = buffer[index + 1];
        int by1 = buffer[index + 0] << 8;
        return (Int16)(by2 | by1);
    }

    public static UInt16 toUShort(byte[] buffer, uint index)
    {
        int by2 = buffer[index + 1];
        int by1 = buffer[index + 0] << 8;
        return (UInt16)(by2 | by1);
    }

    /// <summary>
    /// buffer[index] &lt;&lt; 24 can set the sign bit, so [0xFF, 0xFF, 0xFF, 0xFE] returns -2.
    /// </summary>
    public static Int32 toInt(byte[] buffer, uint index)
    {
        int by4 = buffer[index + 3];
        int by3 = buffer[index + 2] << 8;
        int by2 = buffer[index + 1] << 16;
        int by1 = buffer[index + 0] << 24;
        return  by4 | by3 | by2 | by1;
    }

    public static UInt32 toUInt(byte[] buffer, uint index)
    {
        UInt32 by4 = buffer[index + 3];
        UInt32 by3 = (UInt32)buffer[index + 2] << 8;
        UInt32 by2 = (UInt32)buffer[index + 1] << 16;
        UInt32 by1 = (UInt32)buffer[index + 0] << 24;
        return  by4 | by3 | by2 | by1;
    }


    /// <summary>
    /// The high word comes from index..index+3 and the low word from index+4..index+7. Each half is
    /// built as a uint, so the low half is not sign-extended when the two are joined. Example:
    /// [0,0,0,1,0,0,0,2] gives 0x0000000100000002.
    /// </summary>
    public static Int64 toLong(byte[] buffer, uint index)
    {
        uint by4 = buffer[index + 7];
        uint by3 = (uint)(buffer[index + 6] << 8);
        uint by2 = (uint)(buffer[index + 5] << 16);
        uint by1 = (uint)(buffer[index + 4] << 24);

        uint by8 = buffer[index + 3];
        uint by7 = (uint)(buffer[index + 2] << 8);
        uint by6 = (uint)(buffer[index + 1] << 16);
        uint by5 = (uint)(buffer[index + 0] << 24);

        return (Int64)((UInt64)(by5 | by6 | by7 | by8) << 32 | (by4 | by3 | by2 | by1));
    }

    public static UInt64 toULong(byte[] buffer, uint index)
    {
        uint by4 = buffer[index + 7];
        uint by3 = (uint)(buffer[index + 6] << 8);
        uint by2 = (uint)(buffer[index + 5] << 16);
        uint by1 = (uint)(buffer[index + 4] << 24);

        uint by8 = buffer[index + 3];
        uint by7 = (uint)(buffer[index + 2] << 8);
        uint by6 = (uint)(buffer[index + 1] << 16);
        uint by5 = (uint)(buffer[index + 0] << 24);

        return (UInt64)(by5 | by6 | by7 | by8) << 32 | (by4 | by3 | by2 | by1);
    }

    //可用于打印二进制字符数组
    public static string ByteToString(byte[] InBytes)
    {
        // Each byte becomes two uppercase hex digits plus a space, so [0x0A, 0xFF] yields "0A FF "
        // with a trailing space, and an empty array yields "".
        StringBuilder StringBuilder = new StringBuilder();
        for (int i = 0; i < InBytes.Length; i++)
        {
            StringBuilder.Append(string.Format("{0:X2} ", InBytes[i]));
        }
        return StringBuilder.ToString();
    }

   
}
