/*
 * Turns a received byte buffer into a header plus a payload and hands both to the network channel
 * as a finish event. DeserializerData reads an 8-byte header through the shared read cursor, then
 * copies everything past it as a raw payload. The private readers share ReadBuff and nowReadIndex:
 * each ReadInternal call takes the next bytes and advances the cursor, so calls must follow wire
 * order. ReadArray and ReadData walk a list of DataType descriptors to decode typed values,
 * recursing into nested lists.
 */
using System.Collections;

public class Deserializer
{
    private byte[] ReadBuff;
    private int nowReadIndex;

    public Deserializer()
    {
    }

    public void DeserializerData(byte[] bytes, NetworkManager.NetChanelUnit netUnit)
    {
        ReadBuff = bytes;

        int pktType = ReadInt16();
        int operate = ReadInt32();

        int size = ReadInt16();

        // The header is 2+4+2 = 8 bytes, so a 12-byte buffer yields a 4-byte payload copied from
        // offset 8.
        byte[] temp = new byte[ReadBuff.Length - 8];
        ByteCode.copyByte(ReadBuff, 8, temp, 0, ReadBuff.Length - 8);

        netUnit.AddEvent((int)ConstServer.DESIALIZE_FINISH, new object[] { netUnit.netType, new object[] { pktType, size, temp } });
    }

    private ArrayList DeserializerData(ArrayList ary)
    {
        return ReadArray(ary);
    }

    private ArrayList ReadArray(ArrayList ary)
    {
        ArrayList newArray = new ArrayList();
        for (int i = 0; i < ary.Count; i++)
        {
            object o = ary[i];
            string type = o.GetType().ToString();
            // An Array marker is followed in the descriptor list by the element descriptor, which
            // i++ skips. The output gets the int32 count first and then the list of decoded
            // elements.
            if (type == "DataType" && (DataType)o == DataType.Array)
            {
                int size = ReadInt32();
                i++;
                object o1 = ary[i];

                ArrayList iArray = new ArrayList();
                for (int j = 0; j < size; j++)
                {
                    iArray.Add(ReadData(o1));
                }

                newArray.Add(size);
                newArray.Add(iArray);
            }
            else
            {
                newArray.Add(ReadData(o));
            }
        }

        return newArray;
    }

    private object ReadData(object type)
    {
        if (type is ArrayList)
        {
            return ReadArray((ArrayList)type);
        }
       
        DataType o = (DataType)type;
        switch (o)
        {
            case DataType.INT16: return ReadInt16();
            case DataType.INT32: return ReadInt32();
            case DataType.INT64: return ReadInt64();
            case DataType.Number: return ReadDouble();
            case DataType.Boolean: return ReadBool();
            case DataType.String: return ReadLongString();
            // Null consumes no bytes, so the cursor stays where it was.
            case DataType.Null: return null;
        }

        return null;
    }

    private short ReadInt16()
    {
        return ByteCode.getShort(ReadInternal(2), 0);
    }

    private int ReadInt32()
    {
        return ByteCode.getInt(ReadInternal(4), 0);
    }

    private long ReadInt64()
    {
        return ByteCode.getLong(ReadInternal(8), 0);
    }

    private double ReadDouble()
    {
        return ByteCode.getDouble(ReadInternal(8), 0);
    }

    private bool ReadBool()
    {
        return ByteCode.getBoolean(ReadInternal(1),0);
    }

    private byte[] ReadInternal(int size)
    {
        byte[] data = new byte[size];

        // Too few bytes left returns a zero-filled buffer without moving the cursor. For example,
        // asking for 4 bytes at index 6 of an 8-byte buffer yields four zeros.
        if (nowReadIndex + size > ReadBuff.Length) 
        {
            return data;
        }

        ByteCode.copyByte(ReadBuff, nowReadIndex, data, 0, size);
        nowReadIndex += size;

        return data;
    }

    private string ReadLongString()
    {
        // Strings are an int32 byte length followed by that many bytes.
        int length = ReadInt32();
        return ReadString((int)length);
    }

    private string ReadString(int length)
    {
        byte[] data = ReadInternal(length);
        return ByteCode.getString(data);
    }
}
