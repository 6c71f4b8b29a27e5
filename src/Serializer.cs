/*
 * Builds an outgoing packet in sendBuff. SendData converts a packet object to bytes through
 * ClientPacketMgr, allocates a buffer eight bytes larger, writes an eight-byte header and copies
 * the body after it. Each private Write helper stores a value at nowWriteIndex through ByteCode
 * and advances the index by that value's byte size. WriteData picks the helper by runtime type and
 * recurses into ArrayLists.
 */
using System;
using System.IO;
using System.Collections;
using System.Text;

namespace net {
/// <summary>
/// 自己实现的序列化类
///	本着为后期对消息可以压缩的原则
///	采用顺序写的方法
/// 通过一系列endIndex来进行转向
///	将数据分为消息头与具体的消息
/// </summary>
public class Serializer
{
    // 常量
    public const int buffSize = 1024;
    // 数据缓冲区
    public byte[] sendBuff;
    // 当前写入的流的位置
    public int nowWriteIndex;

    /// <summary>
    /// 构造书函数
    /// </summary>
    public Serializer()
    {
    }

	public void SendData(BasePacket testData, int pktType)
	{
		MemoryStream ms = ClientPacketMgr.getInstance().ConvertClsToArr(testData, pktType);
		// GetBuffer returns the stream's internal array, which can be longer than Length, so only
		// Length bytes are copied.
		byte[] sbuff = ms.GetBuffer();
		byte[] dataBuff = new byte[ms.Length];
		ByteCode.copyByte(sbuff, 0, dataBuff, 0, dataBuff.Length);
		sendBuff = new byte[dataBuff.Length + 8];
		// The header is a 2-byte packet type, a 4-byte zero and a 2-byte zero, totalling the 8
		// bytes reserved before the body is copied at offset 8.
		WriteInt16((short)pktType);
        WriteInt32(0);
		WriteInt16(0);
		ByteCode.copyByte(dataBuff, 0, sendBuff, 8, dataBuff.Length);
		// The index is advanced past the body because the copy itself does not move it.
		nowWriteIndex += dataBuff.Length;
	}

    private void WriteArray(ArrayList data)
    {
        // 将数组中的每个元素进行写入
        for (int i = 0; i < data.Count; i++)
        {
            WriteData(data[i]);
        }
    }

    private void WriteData(object data)
    {
        if (data is Int16)
        {
            // 调用写入Int16的方法
            WriteInt16((Int16)data);
        }
        else if (data is Int32) 
        {
            WriteInt32((Int32)data);
        }
        else if (data is Int64)
        {
            WriteInt64((Int64)data);
        }
        else if (data is double)
        {
            double dvalue = Convert.ToDouble(data.ToString());
            WriteDouble(dvalue);
        }
        else if (data is bool)
        {
            WriteBool((bool)data);
        }
        else if (data is string)
        {
            // 写入UTF8格式的字符串
            WriteLongString((string)data);
        }
        else if (data is char)
        {
            // 写入字符串格式的Char
            WriteLongString(data.ToString());
        }
        else if (data != null && data != DBNull.Value)
        {
            // Only an ArrayList is written here. Null, DBNull and unmatched types such as float or
            // byte write nothing and leave the index unchanged.
            if (data is ArrayList)
            {
                WriteArray((ArrayList)data);
            }
        }
        
    }

    /// <summary>
    /// 写入16位的数据
    /// </summary>
    /// <param name="value"></param>
    private void WriteInt16(Int16 value)
    {
        ByteCode.putShort(sendBuff, value, nowWriteIndex);
        nowWriteIndex = nowWriteIndex + 2;
    }

    //写入32位的数据
    private void WriteInt32(Int32 value)
    {
        ByteCode.putInt(sendBuff, value, nowWriteIndex);
        nowWriteIndex = nowWriteIndex + 4;
    }

    //写入64位数据
    private void WriteInt64(Int64 value)
    {
        ByteCode.putLong(sendBuff, value, nowWriteIndex);
        nowWriteIndex = nowWriteIndex + 8;
    }

    private void WriteBool(bool value)
    {
        ByteCode.putBoolean(sendBuff, value, nowWriteIndex);
        nowWriteIndex = nowWriteIndex + 1;
    }

    private void WriteDouble(double value)
    {
        ByteCode.putDouble(sendBuff, value, nowWriteIndex);
        nowWriteIndex = nowWriteIndex + 8;
    }

    /// <summary>
    /// 写入长文本的字符串
    /// </summary>
    /// <param name="value"></param>
    private void WriteLongString(string value)
    {
        //先将string的byte长度计算出来
        byte[] tempByte = System.Text.Encoding.UTF8.GetBytes(value);
        // The prefix is the UTF-8 byte count, not the character count; for example, "é" writes 2.
        // The index advances by that count after putString.
        int len = tempByte.Length;
        //写入string长度
        WriteInt32(len);
        //写入string
        ByteCode.putString(sendBuff, value, nowWriteIndex);
        //指针移动
        nowWriteIndex = nowWriteIndex + len;
    }

    private bool IsNumber(object data)
    {
        // Returns true for the ten listed numeric types; decimal and char are not among them.
        return (data is int) || (data is long) || (data is short) ||
            (data is float) || (data is byte) || (data is sbyte) ||
            (data is uint) || (data is ulong) || (data is ushort) || (data is double);
    }
}
}
