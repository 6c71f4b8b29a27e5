/*
 * Shared packet base: a type code, an operate value, and GetData replacing pktData with an empty
 * list.
 */
using System.Collections;

public class BasePacket
{
    public int pktType;
    public ArrayList pktData;
    public int operate;

    public BasePacket()
    {

    }

    public virtual ArrayList GetData()
    {
        pktData = new ArrayList();
        return pktData;
    }
}
