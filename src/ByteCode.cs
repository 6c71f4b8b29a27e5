using System;
using System.Buffers.Binary;
using System.Text;

/// <summary>
/// Byte helpers of Serializer and Deserializer. Numbers are written and read in big-endian (network)
/// order, the same order as the 4-byte frame length NetworkManager puts in front of each packet;
/// strings are UTF-8.
/// </summary>
public class ByteCode
{
    public static void copyByte(byte[] src, int srcIndex, byte[] dst, int dstIndex, int length)
    {
        Array.Copy(src, srcIndex, dst, dstIndex, length);
    }

    public static void putShort(byte[] b, short value, int index) { BinaryPrimitives.WriteInt16BigEndian(b.AsSpan(index), value); }

    public static void putInt(byte[] b, int value, int index) { BinaryPrimitives.WriteInt32BigEndian(b.AsSpan(index), value); }

    public static void putLong(byte[] b, long value, int index) { BinaryPrimitives.WriteInt64BigEndian(b.AsSpan(index), value); }

    public static void putDouble(byte[] b, double value, int index) { BinaryPrimitives.WriteDoubleBigEndian(b.AsSpan(index), value); }

    public static void putBoolean(byte[] b, bool value, int index) { b[index] = (byte)(value ? 1 : 0); }

    /// <summary>Writes the UTF-8 bytes only; Serializer writes their count before them.</summary>
    public static void putString(byte[] b, string value, int index)
    {
        byte[] s = Encoding.UTF8.GetBytes(value);
        copyByte(s, 0, b, index, s.Length);
    }

    public static short getShort(byte[] b, int index) { return BinaryPrimitives.ReadInt16BigEndian(b.AsSpan(index)); }

    public static int getInt(byte[] b, int index) { return BinaryPrimitives.ReadInt32BigEndian(b.AsSpan(index)); }

    public static long getLong(byte[] b, int index) { return BinaryPrimitives.ReadInt64BigEndian(b.AsSpan(index)); }

    public static double getDouble(byte[] b, int index) { return BinaryPrimitives.ReadDoubleBigEndian(b.AsSpan(index)); }

    public static bool getBoolean(byte[] b, int index) { return b[index] != 0; }

    public static string getString(byte[] b) { return Encoding.UTF8.GetString(b); }
}
