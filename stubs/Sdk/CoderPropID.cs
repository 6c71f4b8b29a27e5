// Stand-in for the LZMA SDK (SevenZip): CoderPropID, the ids of coder settings named by src/SevenZip/ICoder.cs.
namespace SevenZip
{
    public enum CoderPropID
    {
    }
}
