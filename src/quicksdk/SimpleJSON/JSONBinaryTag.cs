/*
 * Numbers each JSON node kind starting at 1, so no member has the value 0.
 */
namespace quicksdk.SimpleJSON
{
    public enum JSONBinaryTag
    {
        Array = 1,
        Class = 2,
        Value = 3,
        IntValue = 4,
        DoubleValue = 5,
        BoolValue = 6,
        FloatValue = 7,
    }
}
